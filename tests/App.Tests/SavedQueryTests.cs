/*
 * Tests the saved-query screen. One test fills the two value boxes of a stored query and runs it.
 * It also runs typed SQL, prints the result and checks that a bad statement brings up a single
 * error. The other test saves a new query from the note form and runs it back on the query screen.
 * The data holds one sale of quantity 2, one payment, one caption row and one saved query that
 * reads two values.
 */
using System.Windows.Forms;
using Xunit;

public class SavedQueryTests
{
    /// <summary>
    /// The BilgiAyar row pairs the query name with two captions and leaves the other two empty. The
    /// Sorgular row pairs the same name with SQL that refers to KoyUcret1 and KoyUcret2.
    /// </summary>
    private const string Data =
        "INSERT INTO Fatura (faturaTur, faturaTarih, faturaBirim, faturaMiktar, faturaFiyat) VALUES ('SATIŞ', '2026-12-01', 'Adet', 2, 50), ('ÖDEME', '2026-12-02', 'Adet', 1, 30);" +
        "INSERT INTO BilgiAyar VALUES ('Türe göre', 'Fatura türü', 'En az miktar', '', '');" +
        "INSERT INTO Sorgular VALUES ('Türe göre', 'SELECT faturaNo FROM Fatura WHERE faturaTur = İKoyUcret1İ AND faturaMiktar >= KoyUcret2');";

    [Fact]
    public void RunsASavedQueryWithItsValuesOrTypedSqlAndShowsAnError()
    {
        UI.Run(() =>
        {
            using (new RunFolder(Data))
            {
                DataQueryForm form = new DataQueryForm();
                form.Show();
                ComboBox queries = UI.Field<ComboBox>(form, "comboBox1");
                // The combo lists exactly the one saved name.
                Assert.Equal(new object[] { "Türe göre" }, new System.Collections.ArrayList(queries.Items).ToArray());
                // With no query chosen, and with a name that has no saved query, nothing runs.
                UI.Click(form, "button3_Click");
                queries.Text = "Yok";
                // The name "Yok" has no saved query, and the grid must stay empty.
                UI.Answering(DialogResult.OK, () => UI.Click(form, "button3_Click"));
                Assert.Equal(0, UI.Field<DataGridView>(form, "dataGridView1").RowCount);
                queries.Text = "Türe göre";
                // Choosing the name fills both captions from its BilgiAyar row.
                Assert.Equal("Fatura türü", UI.Field<Label>(form, "caption1Label").Text);
                Assert.Equal("En az miktar", UI.Field<Label>(form, "caption2Label").Text);
                UI.Field<TextBox>(form, "value1TextBox").Text = "SATIŞ";
                UI.Field<TextBox>(form, "value2TextBox").Text = "2";
                UI.Click(form, "button3_Click");
                DataGridView grid = UI.Field<DataGridView>(form, "dataGridView1");
                // With SATIŞ and 2, only invoice 1 (a sale of quantity 2) matches the type and the
                // "quantity ≥ 2" condition, so one row comes back.
                Assert.Equal(1, grid.RowCount);

                // Ticking the box makes the run use the SQL typed into textBox1 instead of the
                // saved query. Ordering by faturaNo puts the payment second.
                UI.Field<CheckBox>(form, "checkBox1").Checked = true;
                UI.Field<TextBox>(form, "textBox1").Text = "SELECT faturaTur FROM Fatura ORDER BY faturaNo";
                UI.Click(form, "button3_Click");
                grid = UI.Field<DataGridView>(form, "dataGridView1");
                Assert.Equal("ÖDEME", grid.Rows[1].Cells[0].Value);
                System.Collections.Generic.List<System.Drawing.Bitmap> pages = UI.Print(form, "document");
                Assert.True(UI.Inked(pages[0], 110, 125));

                UI.Field<TextBox>(form, "textBox1").Text = "SELECT * FROM Yok";
                // A query on a table that does not exist is expected to yield exactly one item,
                // the error.
                Assert.Single(UI.Answering(DialogResult.OK, () => UI.Click(form, "button3_Click")));
            }
        });
    }

    [Fact]
    public void NewSavedQueryRunsInTheQueryScreen()
    {
        UI.Run(() =>
        {
            using (new RunFolder(Data))
            {
                DataQueryForm form = new DataQueryForm();
                form.Show();
                // This button disposes the query form and opens the note form in its place.
                UI.Click(form, "button2_Click");
                Assert.True(form.IsDisposed);
                NoteForm note = UI.Opened<NoteForm>();
                UI.Field<TextBox>(note, "nameTextBox").Text = "Ödemeler";
                // Here the placeholder is quoted inside the SQL text itself. The first caption box
                // gives it the label "Tür".
                UI.Field<TextBox>(note, "queryTextBox").Text = "SELECT faturaNo FROM Fatura WHERE faturaTur = 'KoyUcret1'";
                UI.Field<TextBox[]>(note, "captionTextBoxes")[0].Text = "Tür";
                UI.Click(note, "saveButton_Click");

                // Saving reopens the query screen, and the new name can be chosen at once.
                form = UI.Opened<DataQueryForm>();
                UI.Field<ComboBox>(form, "comboBox1").Text = "Ödemeler";
                Assert.Equal("Tür", UI.Field<Label>(form, "caption1Label").Text);
                UI.Field<TextBox>(form, "value1TextBox").Text = "ÖDEME";
                UI.Click(form, "button3_Click");
                // ÖDEME matches only the second invoice, so the single result is invoice number 2.
                Assert.Equal("2", UI.Field<DataGridView>(form, "dataGridView1").Rows[0].Cells[0].Value.ToString());
            }
        });
    }
}

/*
 * Seeds three accounts and drives the search window through its handlers, checking which titles
 * the results grid shows. The tests cover the unit and search-field filters, and show that the
 * active-accounts button lists every account. They delete the selected row and check that a
 * double-click or Enter passes the selected account's number, title and unit to a registered
 * listener. The last test prints the list through the helper and checks which bands of each page
 * have ink.
 */
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

public class AccountSearchTests
{
    /// <summary>
    /// Two units, Merkez and Şube, and two account numbers that start with 120, so the filters have
    /// something to narrow.
    /// </summary>
    private const string Accounts =
        "INSERT INTO TblCari (CAR_HesapNo, CAR_Unvan, CAR_Telefon, CAR_Birim, CAR_Bakiye) VALUES " +
        "('120.01', 'Yılmaz Ticaret', '111', 'Merkez', 750), ('120.02', 'Kaya Ltd', '222', 'Şube', 90), ('320.01', 'Demir Gıda', '333', 'Şube', 1200);";

    /// <summary>
    /// Reads column 1, the title, of every row. A cell with a null value would throw in ToString.
    /// </summary>
    private static List<string> Titles(DataGridView grid)
    {
        List<string> titles = new List<string>();
        foreach (DataGridViewRow row in grid.Rows)
            titles.Add(row.Cells[1].Value.ToString());
        return titles;
    }

    [Fact]
    public void SearchesByNumberAndTitleWithTheUnitFilter()
    {
        UI.Run(() =>
        {
            using (new RunFolder(Accounts))
            {
                RecordSearchForm form = new RecordSearchForm();
                form.Show();
                ComboBox units = UI.Field<ComboBox>(form, "unitComboBox");
                // The unit box lists each unit once, in the order shown.
                Assert.Equal(new object[] { "Merkez", "Şube" }, new List<object>(units.Items.Cast<object>()).ToArray());
                DataGridView grid = UI.Field<DataGridView>(form, "resultsGrid");
                TextBox text = UI.Field<TextBox>(form, "searchTextBox");

                text.Text = "120";
                UI.Click(form, "SearchButton_Click");
                // "120" matches 120.01 and 120.02. The test expects Kaya Ltd before Yılmaz
                // Ticaret.
                Assert.Equal(new[] { "Kaya Ltd", "Yılmaz Ticaret" }, Titles(grid));

                units.Text = "Şube";
                UI.Click(form, "SearchButton_Click");
                // Adding the Şube unit leaves only 120.02.
                Assert.Equal(new[] { "Kaya Ltd" }, Titles(grid));

                UI.Field<ComboBox>(form, "searchFieldComboBox").Text = "Hesap No";
                text.Text = "Gıda";
                UI.Click(form, "SearchButton_Click");
                // With the field set to "Hesap No" and the unit still Şube, the text "Gıda" is
                // expected to find Demir Gıda alone.
                Assert.Equal(new[] { "Demir Gıda" }, Titles(grid));

                UI.Click(form, "ActiveAccountsButton_Click");
                // The active list shows all three accounts whatever the unit filter is, and column
                // 11 is hidden.
                Assert.Equal(3, grid.RowCount);
                Assert.False(grid.Columns[11].Visible);
            }
        });
    }

    [Fact]
    public void DeletesTheChosenAccountAndHandsASelectionToListeners()
    {
        UI.Run(() =>
        {
            // A second Kaya Ltd, numbered 120.03, makes four rows, so the delete can be counted.
            using (RunFolder folder = new RunFolder(Accounts + "INSERT INTO TblCari (CAR_HesapNo, CAR_Unvan) VALUES ('120.03', 'Kaya Ltd');"))
            {
                RecordSearchForm form = new RecordSearchForm();
                form.Show();
                // The menu on the empty grid of a new search does nothing.
                foreach (string item in new[] { "EditMenuItem_Click", "DeleteMenuItem_Click", "QuickPaymentMenuItem_Click" })
                    UI.Click(form, item);
                DataGridView grid = UI.Field<DataGridView>(form, "resultsGrid");
                UI.Click(form, "ActiveAccountsButton_Click");
                grid.CurrentCell = grid.Rows[1].Cells[1];
                UI.Answering(DialogResult.OK, () => UI.Click(form, "DeleteMenuItem_Click"));
                // After the confirmed delete, three of the four rows remain and one Kaya Ltd is
                // gone.
                Assert.Equal(new[] { "Yılmaz Ticaret", "Demir Gıda", "Kaya Ltd" }, folder.Query("SELECT CAR_Unvan FROM TblCari ORDER BY CAR_ID"));

                UI.Click(form, "ActiveAccountsButton_Click");
                string chosen = null;
                // The listener gets the account number, title and unit of the chosen row.
                form.AddSelectionListener((code, name, unit) => chosen = code + "|" + name + "|" + unit);
                grid.CurrentCell = grid.Rows[1].Cells[0];
                // After the delete, row 1 of the refreshed list is Demir Gıda, and the
                // double-click passes on its number, title and unit.
                UI.Call(form, "ResultsGrid_CellMouseDoubleClick", grid, new DataGridViewCellMouseEventArgs(0, 1, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
                Assert.Equal("320.01|Demir Gıda|Şube", chosen);

                // Enter, which has moved the current row down, hands on the row above.
                form = new RecordSearchForm();
                form.Show();
                form.AddSelectionListener((code, name, unit) => chosen = code + "|" + name + "|" + unit);
                UI.Click(form, "ActiveAccountsButton_Click");
                grid = UI.Field<DataGridView>(form, "resultsGrid");
                grid.CurrentCell = grid.Rows[1].Cells[0];
                // Enter opens no message box. With row 1 current, it passes on row 0, 120.01.
                Assert.Empty(UI.Answering(DialogResult.OK, () => UI.Call(form, "ResultsGrid_KeyPress", grid, new KeyPressEventArgs('\r'))));
                Assert.Equal("120.01|Yılmaz Ticaret|Merkez", chosen);
            }
        });
    }

    [Fact]
    public void PrintsTheListedAccounts()
    {
        UI.Run(() =>
        {
            using (new RunFolder(Accounts))
            {
                RecordSearchForm form = new RecordSearchForm();
                form.Show();
                UI.Click(form, "ActiveAccountsButton_Click");
                // The print helper calls the document's PrintPage handler directly and returns one
                // bitmap per page.
                List<System.Drawing.Bitmap> pages = UI.Print(form, "printDocument");
                Assert.Single(pages);
                Assert.True(UI.Inked(pages[0], 110, 125));
                // Three accounts fit on one page, and nothing is drawn below height 140.
                Assert.False(UI.Inked(pages[0], 140, 1100));
            }
            // A long list stops at the bottom margin (1000) and goes on on the next page.
            string more = "";
            // 39 more rows bring the list to 42.
            for (int i = 0; i < 39; i++)
                more += "INSERT INTO TblCari (CAR_HesapNo, CAR_Unvan, CAR_Telefon, CAR_Birim) VALUES ('" + (200 + i) + "', 'Cari', '', '');";
            using (new RunFolder(Accounts + more))
            {
                RecordSearchForm form = new RecordSearchForm();
                form.Show();
                UI.Click(form, "ActiveAccountsButton_Click");
                List<System.Drawing.Bitmap> pages = UI.Print(form, "printDocument");
                Assert.Equal(2, pages.Count);
                // Nothing is drawn past the bottom margin on page 1.
                Assert.False(UI.Inked(pages[0], 1015, 1100));
                Assert.True(UI.Inked(pages[1], 135, 150));
                // Page 2 holds the rest of the rows and ends by height 160.
                Assert.False(UI.Inked(pages[1], 160, 1100));
            }
        });
    }
}

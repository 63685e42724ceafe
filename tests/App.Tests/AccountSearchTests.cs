using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

public class AccountSearchTests
{
    private const string Accounts =
        "INSERT INTO TblCari (CAR_HesapNo, CAR_Unvan, CAR_Telefon, CAR_Birim, CAR_Bakiye) VALUES " +
        "('120.01', 'Yılmaz Ticaret', '111', 'Merkez', 750), ('120.02', 'Kaya Ltd', '222', 'Şube', 90), ('320.01', 'Demir Gıda', '333', 'Şube', 1200);";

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
                Assert.Equal(new object[] { "Merkez", "Şube" }, new List<object>(units.Items.Cast<object>()).ToArray());
                DataGridView grid = UI.Field<DataGridView>(form, "resultsGrid");
                TextBox text = UI.Field<TextBox>(form, "searchTextBox");

                text.Text = "120";
                UI.Click(form, "SearchButton_Click");
                Assert.Equal(new[] { "Kaya Ltd", "Yılmaz Ticaret" }, Titles(grid));

                units.Text = "Şube";
                UI.Click(form, "SearchButton_Click");
                Assert.Equal(new[] { "Kaya Ltd" }, Titles(grid));

                UI.Field<ComboBox>(form, "searchFieldComboBox").Text = "Hesap No";
                text.Text = "Gıda";
                UI.Click(form, "SearchButton_Click");
                Assert.Equal(new[] { "Demir Gıda" }, Titles(grid));

                UI.Click(form, "ActiveAccountsButton_Click");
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
            using (RunFolder folder = new RunFolder(Accounts))
            {
                RecordSearchForm form = new RecordSearchForm();
                form.Show();
                DataGridView grid = UI.Field<DataGridView>(form, "resultsGrid");
                UI.Click(form, "ActiveAccountsButton_Click");
                grid.CurrentCell = grid.Rows[1].Cells[1];
                UI.Answering(DialogResult.OK, () => UI.Click(form, "DeleteMenuItem_Click"));
                Assert.Equal(new[] { "Yılmaz Ticaret", "Demir Gıda" }, folder.Query("SELECT CAR_Unvan FROM TblCari ORDER BY CAR_ID"));

                UI.Click(form, "ActiveAccountsButton_Click");
                string chosen = null;
                form.AddSelectionListener((code, name, unit) => chosen = code + "|" + name + "|" + unit);
                grid.CurrentCell = grid.Rows[1].Cells[0];
                UI.Call(form, "ResultsGrid_CellMouseDoubleClick", grid, new DataGridViewCellMouseEventArgs(0, 1, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
                Assert.Equal("320.01|Demir Gıda|Şube", chosen);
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
                List<System.Drawing.Bitmap> pages = UI.Print(form, "printDocument");
                Assert.Single(pages);
                Assert.True(UI.Inked(pages[0], 110, 125));
                Assert.False(UI.Inked(pages[0], 140, 1100));
            }
        });
    }
}

/*
 * Tests the voucher list form against two accounts, two vouchers and three movement lines. One
 * test filters by kind and deletes both vouchers, checking account balances and emptied tables.
 * Another adds a trigger that refuses deletion and checks that nothing changes. The last opens a
 * chosen voucher in the entry form with its lines. The Filtered helper shows the form, sets the
 * kind combo and clicks the filter button.
 */
using System.Windows.Forms;
using Xunit;

public class VoucherTests
{
    /// <summary>
    /// Kasa starts at 2000 and Banka at 5000. Voucher 1 (ALIŞLAR, 300) has two movement lines, and
    /// voucher 2 (SATIŞLAR, 450) has one.
    /// </summary>
    private const string Vouchers =
        "INSERT INTO HESAPKARTI (ADI, BAKIYE) VALUES ('Kasa', 2000), ('Banka', 5000);" +
        "INSERT INTO MUHASEBEFISI (HESAPADI, ACIKLAMA, TARIH, TUTAR, BORCLU, BORCTUTARI, ALACAKLI, ISLEMCINSI, FISCINS) VALUES " +
        "('Kasa', 'Mal alışı', '2026-12-01', 300, 'Kasa', 300, 'Yılmaz', 'A', 'ALIŞLAR'), ('Banka', 'Mal satışı', '2026-12-05', 450, 'Demir', 450, 'Banka', 'B', 'SATIŞLAR');" +
        "INSERT INTO MUHASEBEHAREKETLERI (ISLEMID, HESAPADI, BORC, ALACAK) VALUES (1, 'Kasa', 300, 0), (1, 'Yılmaz', 0, 300), (2, 'Demir', 450, 0);";

    private static RecordsForm2 Filtered(string kind)
    {
        RecordsForm2 form = new RecordsForm2();
        form.Show();
        UI.Field<ComboBox>(form, "comboBox1").Text = kind;
        UI.Click(form, "FilterButton_Click");
        return form;
    }

    [Fact]
    public void FiltersByKindAndDeletesAVoucherPuttingItsAmountBack()
    {
        UI.Run(() =>
        {
            using (RunFolder folder = new RunFolder(Vouchers))
            {
                RecordsForm2 form = Filtered("SATIŞLAR");
                DataGridView grid = UI.Field<DataGridView>(form, "dgw");
                // Only voucher 2 is of kind SATIŞLAR.
                Assert.Equal(1, grid.RowCount);
                Assert.Equal("Mal satışı", grid.Rows[0].Cells[2].Value);

                form = Filtered("TÜMÜ");
                grid = UI.Field<DataGridView>(form, "dgw");
                // Under TÜMÜ, voucher 2 is the first row.
                Assert.Equal("2", grid.Rows[0].Cells[0].Value.ToString());
                UI.Answering(DialogResult.Yes, () => UI.Click(form, "RemoveButton_Click"));
                grid.CurrentCell = grid.Rows[1].Cells[2];
                UI.Answering(DialogResult.Yes, () => UI.Click(form, "RemoveButton_Click"));
                // Deleting both vouchers moves Kasa from 2000 to 2300 (+300) and Banka from 5000
                // to 4550 (−450).
                Assert.Equal(new[] { "2300", "4550" }, folder.Query("SELECT CAST(BAKIYE AS INTEGER) FROM HESAPKARTI ORDER BY ID"));
                Assert.Empty(folder.Query("SELECT * FROM MUHASEBEFISI"));
                // The movement lines of both vouchers go with them, all three of them.
                Assert.Empty(folder.Query("SELECT * FROM MUHASEBEHAREKETLERI"));
            }
        });
    }

    [Fact]
    public void AFailedDeleteChangesNothingAndLeavesTheFormUsable()
    {
        UI.Run(() =>
        {
            // A purchase that closed the voucher refuses its deletion.
            using (RunFolder folder = new RunFolder(Vouchers +
                "CREATE TRIGGER kapali BEFORE DELETE ON MUHASEBEFISI WHEN old.FISCINS = 'ALIŞLAR' BEGIN SELECT RAISE(ABORT, 'kapalı'); END;"))
            {
                // No filter is applied here before the buttons are clicked.
                RecordsForm2 form = new RecordsForm2();
                form.Show();
                UI.Click(form, "SelectButton_Click");
                Assert.Null(UI.Opened<EntryForm>());
                // Selecting opens no entry form. The remove click is expected to yield two items,
                // both here and again after the refused delete.
                Assert.Equal(2, UI.Answering(DialogResult.Yes, () => UI.Click(form, "RemoveButton_Click")).Count);

                UI.Field<ComboBox>(form, "comboBox1").Text = "ALIŞLAR";
                UI.Click(form, "FilterButton_Click");
                Assert.Equal(2, UI.Answering(DialogResult.Yes, () => UI.Click(form, "RemoveButton_Click")).Count);
                // Balances stay at 2000 and 5000, and both vouchers remain. So a refused delete
                // leaves no partial change behind.
                Assert.Equal(new[] { "2000", "5000" }, folder.Query("SELECT CAST(BAKIYE AS INTEGER) FROM HESAPKARTI ORDER BY ID"));
                Assert.Equal(2, folder.Query("SELECT * FROM MUHASEBEFISI").Count);
            }
        });
    }

    [Fact]
    public void ChosenVoucherOpensWithItsLines()
    {
        UI.Run(() =>
        {
            using (new RunFolder(Vouchers))
            {
                RecordsForm2 form = Filtered("ALIŞLAR");
                UI.Click(form, "SelectButton_Click");
                EntryForm entry = UI.Opened<EntryForm>();
                Assert.Contains("Mal alışı", UI.Field<Label>(entry, "headerLabel").Text);
                DataGridView lines = UI.Field<DataGridView>(entry, "linesGrid");
                // Voucher 1 has two movement lines, Kasa and Yılmaz, in that order.
                Assert.Equal(2, lines.RowCount);
                Assert.Equal("Yılmaz", lines.Rows[1].Cells[0].Value);
                // The title carries the voucher's ISLEMCINSI value, A.
                Assert.Equal("Muhasebe Fişi (A)", entry.Text);
            }
        });
    }
}

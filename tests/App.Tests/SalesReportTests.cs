using System;
using System.Windows.Forms;
using Xunit;

public class SalesReportTests
{
    private const string Invoices =
        "INSERT INTO Fatura (faturaTur, faturaTarih, faturaBirim, faturaMiktar, faturaFiyat) VALUES " +
        "('SATIŞ', '2026-11-30 00:00:00', 'Adet', 9, 9), ('SATIŞ', '2026-12-01 00:00:00', 'Adet', 2, 50), ('TAHSİLAT', '2026-12-03 00:00:00', 'Adet', 1, 30);" +
        "INSERT INTO tblAlisFaturaKaydi VALUES (2, 35), (3, 20);";

    private static SalesReportForm FromFirstOfDecember()
    {
        SalesReportForm form = new SalesReportForm();
        form.Show();
        UI.Field<DateTimePicker>(form, "tarihTimePicker").Value = new DateTime(2026, 12, 1, 15, 30, 0);
        return form;
    }

    [Fact]
    public void ListsInvoicesFromTheDateWithTheirBalanceAndProfit()
    {
        UI.Run(() =>
        {
            using (new RunFolder(Invoices))
            {
                SalesReportForm form = FromFirstOfDecember();
                DataGridView grid = UI.Field<DataGridView>(form, "faturaGridView");
                Assert.Equal(2, grid.RowCount);
                Assert.EndsWith("Toplam bakiye: 70 TL", UI.Field<Label>(form, "bilgiLabel").Text);

                UI.Field<CheckBox>(form, "faturaMiktarCheckBox").Checked = true;
                UI.Click(form, "faturaKarZararHesaplaButton_Click");
                grid = UI.Field<DataGridView>(form, "faturaGridView");
                Assert.Equal(30d, grid.Rows[0].Cells["aiKarZarar"].Value);
                Assert.Equal(-10d, grid.Rows[1].Cells["aiKarZarar"].Value);
                Assert.Equal("20 TL", UI.Field<Label>(form, "acikLabel").Text);
            }
        });
    }

    [Fact]
    public void PrintsTheRowsAndTheSummary()
    {
        UI.Run(() =>
        {
            using (new RunFolder(Invoices))
            {
                SalesReportForm form = FromFirstOfDecember();
                System.Collections.Generic.List<System.Drawing.Bitmap> pages = UI.Print(form, "printDocument");
                Assert.Single(pages);
                Assert.True(UI.Inked(pages[0], 85, 100));
                Assert.True(UI.Inked(pages[0], 160, 175));
                Assert.False(UI.Inked(pages[0], 200, 1100));
            }
        });
    }
}

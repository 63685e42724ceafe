/*
 * Tests the sales report form against a fixed set of invoices, starting from a chosen date. One
 * test checks the listed rows, the balance line and the profit column. The other checks the
 * printed pages, including how a long list spills onto a second page. Both open the form through
 * the same helper that sets the date.
 */
using System;
using System.Windows.Forms;
using Xunit;

public class SalesReportTests
{
    /// <summary>
    /// The invoices are dated 30 November, 1 December, 3 December and 4 December. Only the last
    /// three fall on or after the chosen date. The purchase table has two rows, keyed 2 and 3.
    /// </summary>
    private const string Invoices =
        "INSERT INTO Fatura (faturaTur, faturaTarih, faturaBirim, faturaMiktar, faturaFiyat) VALUES " +
        "('SATIŞ', '2026-11-30 00:00:00', 'Adet', 9, 9), ('SATIŞ', '2026-12-01 00:00:00', 'Adet', 2, 50), ('TAHSİLAT', '2026-12-03 00:00:00', 'Adet', 1, 30)," +
        "('SATIŞ', '2026-12-04 00:00:00', 'Adet', 1, 10);" +
        "INSERT INTO tblAlisFaturaKaydi VALUES (2, 35), (3, 20);";

    private static SalesReportForm FromFirstOfDecember()
    {
        SalesReportForm form = new SalesReportForm();
        form.Show();
        // The time is 15:30, yet the invoice at 00:00 on 1 December is still listed. So only the
        // day part of the picker counts.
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
                // The three rows are the invoices of 1, 3 and 4 December. The sale of 30 November
                // is left out.
                Assert.Equal(3, grid.RowCount);
                // The 80 comes from the sales of 100 (2 × 50) and 10, less the collection of 30.
                // Adding the excluded 81 would give 161 instead.
                Assert.EndsWith("Toplam bakiye: 80 TL", UI.Field<Label>(form, "bilgiLabel").Text);

                UI.Field<CheckBox>(form, "faturaMiktarCheckBox").Checked = true;
                UI.Click(form, "faturaKarZararHesaplaButton_Click");
                grid = UI.Field<DataGridView>(form, "faturaGridView");
                Assert.Equal(30d, grid.Rows[0].Cells["aiKarZarar"].Value);
                Assert.Equal(-10d, grid.Rows[1].Cells["aiKarZarar"].Value);
                // The last invoice has no purchase records: it cost nothing.
                Assert.Equal(10d, grid.Rows[2].Cells["aiKarZarar"].Value);
                // The total equals the sum of the profit column: 30 − 10 + 10 = 30.
                Assert.Equal("30 TL", UI.Field<Label>(form, "acikLabel").Text);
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
                // The bands 110–125 and 185–200 must be inked, and nothing may appear from 225
                // down to 1100.
                Assert.True(UI.Inked(pages[0], 110, 125));
                Assert.True(UI.Inked(pages[0], 185, 200));
                Assert.False(UI.Inked(pages[0], 225, 1100));
            }
            // A long list stops at the bottom margin (1000); the summary follows the last row only.
            string more = "";
            // Forty extra one-unit sales, plus the three December invoices, make 43 rows after the
            // chosen date.
            for (int i = 0; i < 40; i++)
                more += "INSERT INTO Fatura (faturaTur, faturaTarih, faturaBirim, faturaMiktar, faturaFiyat) VALUES ('SATIŞ', '2026-12-05 00:00:00', 'Adet', 1, 1);";
            using (new RunFolder(Invoices + more))
            {
                SalesReportForm form = FromFirstOfDecember();
                System.Collections.Generic.List<System.Drawing.Bitmap> pages = UI.Print(form, "printDocument");
                Assert.Equal(2, pages.Count);
                Assert.False(UI.Inked(pages[0], 1000, 1100));
                // The second page carries ink at 185–200 and is blank from 260 down.
                Assert.True(UI.Inked(pages[1], 185, 200));
                Assert.False(UI.Inked(pages[1], 260, 1100));
            }
        });
    }
}

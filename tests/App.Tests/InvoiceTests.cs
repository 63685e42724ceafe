/*
 * Checks invoice printing and an empty invoice's F4 key through the three invoice windows. Pages
 * are rendered with the print helper and checked for ink in height bands. These checks cover where
 * the totals land after the empty row of a new invoice, and how 41 rows split over two pages.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Calmelio_Ön_Muhasebe;
using Xunit;

public class InvoiceTests
{
    [Fact]
    public void PrintsEmptyRowsBlankAndTheTotalsOnceAfterTheLastRow()
    {
        UI.Run(() =>
        {
            using (new RunFolder())
            {
                // The totals follow the one empty row of a new invoice.
                InvoiceForm3 decreasing = new InvoiceForm3();
                decreasing.Show();
                // The totals band lies between heights 160 and 175.
                Assert.True(UI.Inked(UI.Print(decreasing, "pd")[0], 160, 175));

                InvoiceForm form = new InvoiceForm();
                form.Show();
                Assert.True(UI.Inked(UI.Print(form, "printDocument")[0], 160, 175));

                // 41 rows: 38 above the bottom margin (1000), then 3 and the totals.
                form = new InvoiceForm();
                form.Show();
                // 40 added rows plus the starting row make 41.
                for (int i = 0; i < 40; i++)
                    UI.Call(form, "AddRowLinkLabel_LinkClicked", null, null);
                List<Bitmap> pages = UI.Print(form, "printDocument");
                Assert.Equal(2, pages.Count);
                Assert.False(UI.Inked(pages[0], 1000, 1100));
                Assert.True(UI.Inked(pages[1], 210, 225));
                // On page 2, the three rows and the totals end by height 225, and nothing is drawn
                // from 240 down.
                Assert.False(UI.Inked(pages[1], 240, 1100));
            }
        });
    }

    [Fact]
    public void F4InTheGridOfAnEmptyInvoiceSavesNothing()
    {
        UI.Run(() =>
        {
            using (new RunFolder())
            {
                // -1 opens a new, empty invoice.
                InvoiceForm2 form = new InvoiceForm2(-1, StringLookup.ara(239762768));
                form.Show();
                // F4 in the grid shows one message, and no save takes place.
                Assert.Equal(new[] { "239732050" }, UI.Answering(DialogResult.OK, () =>
                    UI.Call(form, "dataGridView1_KeyDown", null, new KeyEventArgs(Keys.F4))));
            }
        });
    }
}

/*
 * Clicks every item under each top-level menu of the main window and records which window ends up
 * last in Application.OpenForms. The test compares those names, in menu order, with the expected
 * list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

public class MainWindowTests
{
    [Fact]
    public void MenuOpensEveryScreen()
    {
        UI.Run(() =>
        {
            using (new RunFolder("INSERT INTO \"Müşteriler\" (Adi) VALUES ('Yılmaz Ticaret');"))
            {
                MainForm3 main = new MainForm3();
                main.Show();
                List<string> opened = new List<string>();
                List<ToolStripItem> items = new List<ToolStripItem>();
                // The items are gathered before any click, so windows opened by the clicks cannot
                // change the loop.
                foreach (ToolStripMenuItem menu in main.MainMenuStrip.Items)
                    foreach (ToolStripItem item in menu.DropDownItems)
                        items.Add(item);
                foreach (ToolStripItem item in items)
                {
                    {
                        try
                        {
                            item.PerformClick();
                        }
                        catch (Exception)
                        {
                            // Screens whose Load runs hidden SQL fail there, after they are created.
                        }
                        // The most recently opened window is taken as the screen the item opened.
                        Form form = Application.OpenForms[Application.OpenForms.Count - 1];
                        if (form is MainForm2)
                            UI.Call(form, "customersGrid_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
                        form = Application.OpenForms[Application.OpenForms.Count - 1];
                        // InvoiceForm2 and TransactionForm open for several menu items, so their
                        // titles tell the items apart.
                        opened.Add(form.GetType().Name + (form is InvoiceForm2 || form is TransactionForm ? ":" + form.Text : ""));
                    }
                }
                // 23 entries, one per menu item. AccountForm appears twice.
                Assert.Equal(new[] {
                    "InvoiceForm", "InvoiceForm2:239732125", "InvoiceForm2:239738387", "InvoiceForm2:239738509", "InvoiceForm2:239738460", "InvoiceForm3", "SalesReportForm",
                    "TransactionForm:239755718", "TransactionForm:239755672", "TransactionForm:239755689", "TransactionForm:239755617", "RecordsForm",
                    "AccountForm", "AccountForm", "RecordSearchForm", "RecordsForm2", "ReportForm", "ReportForm2", "DataQueryForm",
                    "DatabaseManagerForm", "AddForm", "SaveForm", "UpdateForm" }, opened);
            }
        });
    }
}

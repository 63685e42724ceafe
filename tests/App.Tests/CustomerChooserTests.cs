/*
 * Checks that picking the second customer in the cash transaction's chooser fills the customer
 * number and name, hides the chooser, and that saving without an amount stops at a message.
 */
using System.Windows.Forms;
using Xunit;

public class CustomerChooserTests
{
    [Fact]
    public void ChosenCustomerNameShowsInTheCashTransaction()
    {
        UI.Run(() =>
        {
            using (new RunFolder("INSERT INTO \"Müşteriler\" (Adi) VALUES ('Yılmaz Ticaret'), ('Demir Gıda');"))
            {
                TransactionForm form = new TransactionForm(StringLookup.ara(239755718), -1);
                form.Show();
                MainForm2 chooser = UI.Field<MainForm2>(form, "customerChooser");
                chooser.Show();
                Assert.Equal(2, UI.Field<DataGridView>(chooser, "customersGrid").RowCount);
                // Row 1 is the second seeded customer, so the number reads 2.
                UI.Call(chooser, "customersGrid_CellDoubleClick", null, new DataGridViewCellEventArgs(1, 1));
                Assert.Equal("2", UI.Field<TextBox>(form, "textBox1").Text);
                Assert.Equal("Demir Gıda", UI.Field<Label>(form, "label3").Text);
                Assert.False(chooser.Visible);

                // Without an amount the save stops at its message.
                Assert.Equal(new[] { "239736865" }, UI.Answering(DialogResult.OK, () => UI.Click(form, "button2_Click")));
            }
        });
    }
}

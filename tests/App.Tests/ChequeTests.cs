/*
 * Saves and loads cheques through AccountForm, checking the firm totals, the senedodeme rows and
 * the cekodeme rows. A customer is picked through the form's own chooser by calling its
 * double-click handler on a row. Row 0 picks firm 1 and row 1 picks firm 2. The tests cover
 * received and given cheques, an amount that is not a number, repeated saves and the loading of an
 * existing cheque.
 */
using System.Windows.Forms;
using Xunit;

public class ChequeTests
{
    /// <summary>
    /// Two customers. Only firm 2 has a bank in senetcek. Firm totals start at 1000 for firm 1 and
    /// 500 for firm 2.
    /// </summary>
    private const string Firms =
        "INSERT INTO \"Müşteriler\" (Adi) VALUES ('Yılmaz Ticaret'), ('Demir Gıda');" +
        "INSERT INTO senetcek VALUES (2, 'Ziraat Bankası');" +
        "INSERT INTO firma VALUES (1, 1000), (2, 500);";

    /// <summary>Chooses the customer on the chooser's row, types the amount and saves.</summary>
    private static AccountForm SaveNewCheque(string type, int row, string amount)
    {
        // -1 opens an empty form for a new cheque of the given type.
        AccountForm form = new AccountForm(type, -1);
        form.Show();
        ChooseFirm(form, row);
        UI.Field<TextBox>(form, "amountTextBox").Text = amount;
        UI.Answering(DialogResult.OK, () => UI.Click(form, "saveButton_Click"));
        return form;
    }

    private static void ChooseFirm(AccountForm form, int row)
    {
        // The chooser is the MainForm2 held in the form's firmSelectionForm field. It is shown
        // before its handler runs.
        MainForm2 chooser = UI.Field<MainForm2>(form, "firmSelectionForm");
        chooser.Show();
        UI.Call(chooser, "customersGrid_CellDoubleClick", null, new DataGridViewCellEventArgs(0, row));
    }

    [Fact]
    public void ReceivedChequeLowersAndGivenChequeRaisesTheFirmTotal()
    {
        UI.Run(() =>
        {
            using (RunFolder folder = new RunFolder(Firms))
            {
                // A received cheque of 200 on firm 2 gives 500 - 200 = 300.
                SaveNewCheque("ALINAN", 1, "200");
                // A given cheque of 50 on firm 1 gives 1000 + 50 = 1050.
                SaveNewCheque("VERILEN", 0, "50");
                Assert.Equal(new[] { "1050", "300" }, folder.Query("SELECT toplam FROM firma ORDER BY firmano"));
                // Firm 2's row carries its bank from senetcek. Firm 1 has no bank, so banko reads
                // as empty.
                Assert.Equal(new[] { "2|Ziraat Bankası|ALINAN|200.0", "1||VERILEN|50.0" },
                    folder.Query("SELECT merchantnumber || '|' || ifnull(banko, '') || '|' || tur || '|' || tutar FROM senedodeme ORDER BY numara"));
            }
        });
    }

    [Fact]
    public void AmountThatIsNotANumberSavesNothing()
    {
        UI.Run(() =>
        {
            using (RunFolder folder = new RunFolder(Firms))
            {
                AccountForm form = new AccountForm("ALINAN", -1);
                form.Show();
                UI.Field<TextBox>(form, "amountTextBox").Text = "abc";
                Assert.Equal(new[] { "Lütfen geçerli bir tutar giriniz" }, UI.Answering(DialogResult.OK, () => UI.Click(form, "saveButton_Click")));
                // No cheque row is written after the message.
                Assert.Empty(folder.Query("SELECT * FROM cekodeme"));

                // A save before a firm is chosen fails, and leaves the connection closed for the choice.
                UI.Field<TextBox>(form, "amountTextBox").Text = "10";
                // The save throws while no firm is chosen.
                Assert.ThrowsAny<System.Exception>(() => UI.Answering(DialogResult.OK, () => UI.Click(form, "saveButton_Click")));
                ChooseFirm(form, 1);
                // Choosing firm 2 afterwards still reads its bank into the form.
                Assert.Equal("Ziraat Bankası", UI.Field<TextBox>(form, "bankTextBox").Text);
            }
        });
    }

    [Fact]
    public void SavingAgainCountsTheChequeOnceAndANewOneNeedsItsOwnFirm()
    {
        UI.Run(() =>
        {
            using (RunFolder folder = new RunFolder(Firms))
            {
                AccountForm form = SaveNewCheque("ALINAN", 0, "200");
                UI.Answering(DialogResult.OK, () => UI.Click(form, "saveButton_Click"));
                // The second save does not subtract again: firm 1 stays at 1000 - 200 = 800.
                Assert.Equal(new[] { "800", "500" }, folder.Query("SELECT toplam FROM firma ORDER BY firmano"));

                // New clears the chosen firm, so the next save of 50 leaves both totals as they
                // were.
                UI.Click(form, "newButton_Click");
                UI.Field<TextBox>(form, "amountTextBox").Text = "50";
                UI.Answering(DialogResult.OK, () => UI.Click(form, "saveButton_Click"));
                Assert.Equal(new[] { "800", "500" }, folder.Query("SELECT toplam FROM firma ORDER BY firmano"));
            }
        });
    }

    [Fact]
    public void ExistingChequeLoads()
    {
        UI.Run(() =>
        {
            using (RunFolder folder = new RunFolder(Firms +
                "INSERT INTO cekodeme VALUES (7, 2, 'Ziraat Bankası', '0042', 200, 'A-1', 'Ziraat', '12/20/2026', 'ALINAN', 'ilk ödeme');" +
                "INSERT INTO senedodeme (merchantnumber, banko, tur, tutar, numara, kayittarihi) VALUES (2, 'Ziraat Bankası', 'ALINAN', 200, 7, 'ilk ödeme');"))
            {
                // 7 loads cheque number 7 from the cekodeme seed.
                AccountForm form = new AccountForm("ALINAN", 7);
                form.Show();
                // The title is the type followed by "SEÇİMİ".
                Assert.Equal("ALINAN SEÇİMİ", form.Text);
                Assert.Equal("2", UI.Field<TextBox>(form, "accountCodeTextBox").Text);
                Assert.Equal("200", UI.Field<TextBox>(form, "amountTextBox").Text);
                Assert.Equal("0042", UI.Field<TextBox>(form, "branchTextBox").Text);
                Assert.Equal("A-1", UI.Field<TextBox>(form, "chequeNumberTextBox").Text);
                Assert.Equal("Ziraat", UI.Field<TextBox>(form, "bankNameTextBox").Text);
                Assert.Equal("ilk ödeme", UI.Field<TextBox>(form, "descriptionTextBox").Text);
                // An existing cheque cannot have its firm changed.
                Assert.False(UI.Field<Button>(form, "selectButton").Enabled);

                // Saving the edit twice moves the firm total by the difference once: 500 - 150 + 200.
                UI.Field<TextBox>(form, "amountTextBox").Text = "150";
                UI.Answering(DialogResult.OK, () => UI.Click(form, "saveButton_Click"));
                UI.Answering(DialogResult.OK, () => UI.Click(form, "saveButton_Click"));
                Assert.Equal(new[] { "1000", "550" }, folder.Query("SELECT toplam FROM firma ORDER BY firmano"));
                // The cheque number, branch and bank name are saved back as they were loaded.
                Assert.Equal(new[] { "A-1|0042|Ziraat" }, folder.Query("SELECT cekno || '|' || subeno || '|' || bankaadi FROM cekodeme"));
            }
        });
    }
}

/*
 * Drives the account card and search windows through their click handlers, then checks the company
 * database with SQL. Each test runs on the shared UI thread inside a fresh run folder that is
 * seeded with one account. The tests cover three cases: adding and editing an account, rejecting a
 * balance that is not a number, and lowering a balance with a quick payment.
 */
using System.Windows.Forms;
using Xunit;

public class AccountCardTests
{
    /// <summary>
    /// One account, 120.01, with a balance of 750, a debit of 750 and a credit of 0.
    /// </summary>
    private const string Account =
        "INSERT INTO TblCari (CAR_HesapNo, CAR_Unvan, CAR_Birim, CAR_Bakiye, CAR_Borc, CAR_Alacak) VALUES ('120.01', 'Yılmaz Ticaret', 'Merkez', 750, 750, 0);";

    [Fact]
    public void CardAddsANewAccountAndEditsAnExistingOne()
    {
        UI.Run(() =>
        {
            using (RunFolder folder = new RunFolder(Account))
            {
                // With -1 the card starts empty, and saving it inserts a new row.
                RecordForm2 card = new RecordForm2(-1);
                card.Show();
                TextBox[] fields = UI.Field<TextBox[]>(card, "fieldTextBoxes");
                fields[0].Text = "320.01";
                fields[1].Text = "Demir Gıda";
                // Text box 6 holds the balance, which is read back as CAR_Bakiye.
                fields[6].Text = "1200";
                UI.Click(card, "saveButton_Click");
                // A save that succeeds disposes the card, so the test does not close it.
                Assert.True(card.IsDisposed);

                RecordSearchForm search = new RecordSearchForm();
                search.Show();
                UI.Click(search, "ActiveAccountsButton_Click");
                UI.Click(search, "EditMenuItem_Click");
                // The edit menu opens its own card, so the test picks up the most recently opened
                // RecordForm2.
                card = UI.Opened<RecordForm2>();
                fields = UI.Field<TextBox[]>(card, "fieldTextBoxes");
                Assert.Equal("Yılmaz Ticaret", fields[1].Text);
                fields[2].Text = "0312 111 22 33";
                UI.Click(card, "saveButton_Click");
                // Edits keep the balance and add only the phone, so the existing row reads 750.0.
                // The new row has no phone and a balance of 1200.0.
                Assert.Equal(new[] { "120.01|Yılmaz Ticaret|0312 111 22 33|750.0", "320.01|Demir Gıda||1200.0" },
                    folder.Query("SELECT CAR_HesapNo || '|' || CAR_Unvan || '|' || CAR_Telefon || '|' || CAR_Bakiye FROM ViewCari ORDER BY CAR_ID"));
            }
        });
    }

    [Fact]
    public void BalanceThatIsNotANumberKeepsTheCardOpen()
    {
        UI.Run(() =>
        {
            using (RunFolder folder = new RunFolder())
            {
                RecordForm2 card = new RecordForm2(-1);
                card.Show();
                UI.Field<TextBox[]>(card, "fieldTextBoxes")[6].Text = "çok";
                // Exactly one message box opens and is answered.
                Assert.Single(UI.Answering(DialogResult.OK, () => UI.Click(card, "saveButton_Click")));
                Assert.False(card.IsDisposed);
                // The card stays open and no row is written.
                Assert.Empty(folder.Query("SELECT * FROM TblCari"));
            }
        });
    }

    [Fact]
    public void QuickPaymentLowersTheBalance()
    {
        UI.Run(() =>
        {
            using (RunFolder folder = new RunFolder(Account))
            {
                RecordSearchForm search = new RecordSearchForm();
                search.Show();
                UI.Click(search, "ActiveAccountsButton_Click");
                UI.Click(search, "QuickPaymentMenuItem_Click");
                DetailsForm details = UI.Opened<DetailsForm>();
                Assert.Equal("Yılmaz Ticaret", UI.Field<Label>(details, "titleLabel").Text);
                UI.Field<TextBox>(details, "amountTextBox").Text = "200";
                UI.Click(details, "paymentButton_Click");
                // A payment of 200 is taken from the balance and added to the credit: 750 - 200 =
                // 550, and 0 + 200 = 200.
                Assert.Equal(new[] { "550|200" }, folder.Query("SELECT CAST(CAR_Bakiye AS INTEGER) || '|' || CAST(CAR_Alacak AS INTEGER) FROM TblCari"));
                // The details window shows the new balance without being reopened.
                Assert.Contains("550", UI.Field<Label>(details, "balanceLabel").Text);
            }
        });
    }
}

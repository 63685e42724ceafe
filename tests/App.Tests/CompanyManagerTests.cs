/*
 * Opens the company manager against a fresh run folder and checks what its three company boxes
 * list. Sending before companies are chosen is expected to show a prompt and restore the cursor.
 * Choosing a company whose .bgn file exists must give a source connection that opens and closes.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

public class CompanyManagerTests
{
    [Fact]
    public void ListsTheCompaniesOfTheSystemDatabase()
    {
        UI.Run(() =>
        {
            using (RunFolder run = new RunFolder())
            {
                DatabaseManagerForm form = new DatabaseManagerForm();
                form.Show();
                // All three boxes list the single company Ornek held in the system database.
                foreach (string box in new[] { "cmbfirmaAd", "cmbfirmaAd2", "cmbsilfirma" })
                    Assert.Equal(new object[] { "Ornek" }, new System.Collections.ArrayList(UI.Field<ComboBox>(form, box).Items).ToArray());

                // Sending before both companies are chosen asks for them.
                UI.Field<CheckBox>(form, "chkyedek").Checked = true;
                Assert.Equal(new[] { "Kaynak ve hedef firmayı seçiniz." }, UI.Answering(DialogResult.OK, () => UI.Click(form, "btngonder_Click")));
                // The cursor is back to the default after the message.
                Assert.Equal(Cursors.Default, form.Cursor);

                // A chosen company is the .bgn file beside the system database.
                string folder = Path.Combine(run.Root, "C:", "PocketSMM");
                // Test.bgn is copied to Ornek.bgn so that the chosen company has a file.
                File.Copy(Path.Combine(folder, "Test.bgn"), Path.Combine(folder, "Ornek.bgn"));
                UI.Field<ComboBox>(form, "cmbfirmaAd").SelectedIndex = 0;
                object source = UI.Field<object>(form, "sourceConnection");
                // The test only requires that the connection set up by the choice opens and closes
                // without throwing.
                UI.Call(source, "Open");
                UI.Call(source, "Close");
            }
        });
    }
}

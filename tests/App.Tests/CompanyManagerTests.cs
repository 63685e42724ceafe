using System.Windows.Forms;
using Xunit;

public class CompanyManagerTests
{
    [Fact]
    public void ListsTheCompaniesOfTheSystemDatabase()
    {
        UI.Run(() =>
        {
            using (new RunFolder())
            {
                DatabaseManagerForm form = new DatabaseManagerForm();
                form.Show();
                foreach (string box in new[] { "cmbfirmaAd", "cmbfirmaAd2", "cmbsilfirma" })
                    Assert.Equal(new object[] { "Ornek" }, new System.Collections.ArrayList(UI.Field<ComboBox>(form, box).Items).ToArray());
            }
        });
    }
}

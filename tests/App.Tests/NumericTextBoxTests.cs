/*
 * Checks that the numeric box lets through 7, the culture's decimal separator, minus and
 * backspace, and marks only the space and the letter as handled.
 */
using System.Windows.Forms;
using Calmelio_Ön_Muhasebe;
using Xunit;

public class NumericTextBoxTests
{
    [Fact]
    public void LetsThroughDigitsSeparatorsMinusAndBackspaceOnly()
    {
        UI.Run(() =>
        {
            NumericTextBox box = new NumericTextBox();
            // The separator is read at run time, so the test holds whether the culture uses a
            // comma or a dot.
            string separator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            foreach (char key in "7" + separator + "-\b a")
            {
                KeyPressEventArgs e = new KeyPressEventArgs(key);
                UI.Call(box, "OnKeyPress", e);
                Assert.Equal(key == ' ' || key == 'a', e.Handled);
            }
        });
    }
}

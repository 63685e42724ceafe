/*
 * Checks that AmountToWords writes Turkish lira and kuruş words for thousands, millions and
 * amounts below one lira.
 */
using Xunit;

public class AmountWordsTests
{
    [Theory]
    [InlineData(1234.50, "bin iki yüz otuz dört lira elli kuruş")]
    [InlineData(100, "yüz lira")]
    [InlineData(1001001, "bir milyon bin bir lira")]
    [InlineData(2300000.05, "iki milyon üç yüz bin lira beş kuruş")]
    [InlineData(0.99, "sıfır lira doksan dokuz kuruş")]
    public void WritesTurkishWords(double amount, string words)
    {
        Assert.Equal(words, AmountWordsConverter.AmountToWords(amount));
    }
}

using System;

public static class AmountWordsConverter
{
    private static readonly string[] ones = { "", "bir", "iki", "üç", "dört", "beş", "altı", "yedi", "sekiz", "dokuz" };
    private static readonly string[] tens = { "", "on", "yirmi", "otuz", "kırk", "elli", "altmış", "yetmiş", "seksen", "doksan" };
    private static readonly string[] scales = { "", "bin", "milyon", "milyar", "trilyon" };

    /// <summary>
    /// The amount in Turkish words, lira then kuruş: 1234.50 gives "bin iki yüz otuz dört lira elli
    /// kuruş". "yüz" and "bin" take no "bir" before them; a whole amount has no kuruş part.
    /// </summary>
    public static string AmountToWords(double amount)
    {
        long totalKurus = (long)Math.Round(amount * 100, MidpointRounding.AwayFromZero);
        long lira = totalKurus / 100;
        int kurus = (int)(totalKurus % 100);
        string words = (lira == 0 ? "sıfır" : IntegerToWords(lira)) + " lira";
        if (kurus > 0)
            words += " " + IntegerToWords(kurus) + " kuruş";
        return words;
    }

    private static string IntegerToWords(long number)
    {
        string words = string.Empty;
        for (int scale = 0; number > 0; scale++, number /= 1000)
        {
            int group = (int)(number % 1000);
            if (group == 0)
                continue;
            string groupWords = (group / 100 > 1 ? ones[group / 100] + " " : "") + (group >= 100 ? "yüz " : "")
                + tens[group / 10 % 10] + " " + (scale == 1 && group == 1 ? "" : ones[group % 10]) + " " + scales[scale];
            words = groupWords + " " + words;
        }
        return string.Join(" ", words.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
    }
}

using System;
using System.Linq;

namespace ElneVio.Utilities
{
    /// <summary>
    /// String extensions for Turkish text and currency amounts written with a comma decimal
    /// separator.
    /// </summary>
    public static class StringHelper
    {
        public static string KarakterDuzelt(this string cumle)
        {
            cumle = cumle.Replace("\\u011f", "ğ");
            cumle = cumle.Replace("\\u011e", "Ğ");
            cumle = cumle.Replace("\\u0131", "ı");
            cumle = cumle.Replace("\\u0130", "İ");
            cumle = cumle.Replace("\\u00f6", "ö");
            cumle = cumle.Replace("\\u00d6", "Ö");
            cumle = cumle.Replace("\\u00fc", "ü");
            cumle = cumle.Replace("\\u00dc", "Ü");
            cumle = cumle.Replace("\\u015f", "ş");
            cumle = cumle.Replace("\\u015e", "Ş");
            cumle = cumle.Replace("\\u00e7", "ç");
            cumle = cumle.Replace("\\u00c7", "Ç");
            cumle = cumle.Replace("\\u2018", "'");
            cumle = cumle.Replace("\\u2019", "'");

            return cumle;


        }
        public static string ParaDuzenle(this double miktar)
        {
            // Expects a culture that uses a comma as the decimal separator; 1234.5 becomes
            // "1234,5", then "1234,50", then "1.234,50".
            string paraStr = Math.Round(miktar, 2).ToString();
            if (paraStr.Contains(','))
            {
                // Adds a trailing zero when only one decimal digit follows the comma.
                if (paraStr.Length - paraStr.IndexOf(',') <= 2)
                {
                    paraStr = paraStr.PadRight(paraStr.Length + 1, '0');
                }
            }
            else
            {
                paraStr = paraStr.Insert(paraStr.Length, ",00");
            }
            int sifirSayac = 0;
            // Walks left from just before ",xx" and adds a dot after every three integer digits.
            for (int i = paraStr.Length - 3; i > 0; i--)
            {
                if (sifirSayac == 3)
                {
                    paraStr = paraStr.Insert(i, ".");
                    sifirSayac = 0;
                }
                sifirSayac++;
            }
            return paraStr;
        }
        public static double TlToDouble(this string para)
        {
            // Removes "TL" and the thousand dots and parses with the current culture, so "1.234,50
            // TL" becomes 1234.5.
            return Convert.ToDouble(para.Replace("TL", "").Replace(".", "").TrimEnd());
        }
        public static string ToTitleCase(this string text)
        {
            // Lowercases first so text that is all in capitals is also title-cased.
            text = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text.ToLower());
            return text;
        }
        public static bool IsNumeric(this string text)
        {
            // Returns true as soon as a comma appears, so the characters after the first comma are
            // not checked; an empty string also returns true.
            if (text == ",")
                return false;
            foreach (var item in text)
            {
                if (item == ',')
                {
                    return true;
                }
                if (!char.IsNumber(item))
                    return false;
            }
            return true;
        }
    }
}

// Stand-in for the SelroTro host: the host's database is replaced by the text files in the folder dane of
// the working folder (formats in README.md). This reads them for the other stand-ins.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace SelroTro
{
    internal static class Dane
    {
        /// <summary>
        /// The records of dane/plik, each split on '|'; blank lines are skipped and an absent file gives none.
        /// </summary>
        internal static List<String[]> Wiersze(String plik)
        {
            String sciezka = Sciezka(plik);
            if (!File.Exists(sciezka)) return new List<String[]>();
            return File.ReadAllLines(sciezka).Where(l => l.Trim() != "").Select(l => l.Split('|')).ToList();
        }

        internal static String Sciezka(String plik)
        {
            return Path.Combine("dane", plik);
        }

        /// <summary>
        /// A number of the data files, which use '.' as decimal point.
        /// </summary>
        internal static Decimal Liczba(String tekst)
        {
            return Decimal.Parse(tekst, NumberStyles.Number, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A number of the data files in the form the module parses it, with the current culture;
        /// a text that is no number stays as it is.
        /// </summary>
        internal static String WFormieModulu(String tekst)
        {
            Decimal liczba;
            if (!Decimal.TryParse(tekst, NumberStyles.Number, CultureInfo.InvariantCulture, out liczba)) return tekst;
            return liczba.ToString(CultureInfo.CurrentCulture);
        }
    }
}

// Stand-in for the SelroTro host: its common library (observers of an export, the settings store and the
// cipher). The settings are kept in dane/konfig.txt and dane/konfig_niejawna.txt, lines klucz|wartosc.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SelroTro.Ogolne
{
    public interface IObserwator
    {
        void Powiadom(String info);
    }

    public class CLExportFile
    {
        private readonly List<IObserwator> obserwatorzy = new List<IObserwator>();

        public CLExportFile(String sciezka)
        {
            Sciezka = sciezka;
        }

        public String Sciezka { get; set; }

        public List<String> Komunikaty { get; } = new List<String>();

        public void WyrazZainteresowanie(IObserwator obserwator)
        {
            obserwatorzy.Add(obserwator);
        }

        public void Powiadomienie(String info)
        {
            Powiadomienie(info, false);
        }

        /// <summary>
        /// Tells every registered observer; with konsola the text is also kept in Komunikaty and written to
        /// the console.
        /// </summary>
        public void Powiadomienie(String info, Boolean konsola)
        {
            foreach (IObserwator obserwator in obserwatorzy)
                obserwator.Powiadom(info);
            if (konsola)
            {
                Komunikaty.Add(info);
                Console.WriteLine(info);
            }
        }

        /// <summary>
        /// A field for the ';'-separated, '"'-quoted lines of a CSV file: no ';' or '"' is left in it.
        /// </summary>
        public String FormatCSV(String pole)
        {
            return pole.Replace(";", " ").Replace("\"", " ").Trim();
        }
    }

    /// <summary>
    /// The host's cipher is not rebuilt: an empty text stands for no password, any other is refused.
    /// </summary>
    public static class HSzyfr
    {
        public static String DecryptString(String tekst, String klucz)
        {
            if (String.IsNullOrEmpty(tekst)) return "";
            throw new NotSupportedException("Stand-in hosta SelroTro nie odszyfrowuje tekstów");
        }
    }

    public static class CLConfig
    {
        private const String plikJawny = "konfig.txt";
        private const String plikNiejawny = "konfig_niejawna.txt";

        public static String OdczytajWartosc(String klucz)
        {
            return Odczytaj(plikJawny, klucz);
        }

        public static String OdczytajWartoscNiejawna(String klucz)
        {
            return Odczytaj(plikNiejawny, klucz);
        }

        public static void ZapiszWartoscNiejawna(String klucz, String wartosc)
        {
            List<String> wiersze = Dane.Wiersze(plikNiejawny).Where(w => w[0] != klucz).Select(w => String.Join("|", w)).ToList();
            wiersze.Add(klucz + "|" + wartosc);
            File.WriteAllLines(Dane.Sciezka(plikNiejawny), wiersze);
        }

        private static String Odczytaj(String plik, String klucz)
        {
            String[] wiersz = Dane.Wiersze(plik).FirstOrDefault(w => w[0] == klucz);
            return wiersz == null ? "" : String.Join("|", wiersz.Skip(1));
        }
    }
}

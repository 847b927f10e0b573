// Stand-in for the SelroTro host: its data objects (currencies, rates, branches, the supplier), read from
// waluty.txt, prefiksy.txt, filie.txt and dostawca.txt in the folder dane of the working folder.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelroTro.ObiektyDanych
{
    /// <summary>
    /// waluty.txt: id|symbol|nazwa|kursExportowy|kursDetaliczny|domyslna(T/N)
    /// </summary>
    public static class Waluty
    {
        public static Dictionary<Int32, String> ZwrocNazwyWalut()
        {
            return Dane.Wiersze("waluty.txt").ToDictionary(w => Int32.Parse(w[0]), w => w[1]);
        }
    }

    public static class KursExportowy
    {
        public static Dictionary<String, Decimal> ZwrocKursyExportowe()
        {
            return Dane.Wiersze("waluty.txt").ToDictionary(w => w[1], w => Dane.Liczba(w[3]));
        }
    }

    public static class KursDetaliczny
    {
        public static Dictionary<String, Decimal> ZwrocKursyDetaliczne()
        {
            return Dane.Wiersze("waluty.txt").ToDictionary(w => w[1], w => Dane.Liczba(w[4]));
        }
    }

    /// <summary>
    /// prefiksy.txt: prefiks|oferowany(T/N)|przelicznik
    /// </summary>
    public static class PrzelicznikiPrefiks
    {
        public static Dictionary<String, Decimal> ZwrocPrzelicznikPrefiks()
        {
            return Dane.Wiersze("prefiksy.txt").ToDictionary(w => w[0], w => Dane.Liczba(w[2]));
        }
    }

    public class CLFilia
    {
        public Int32 FiliaId { get; set; }
        public String Nazwa { get; set; }
        public String SkrotKatalog { get; set; }
    }

    /// <summary>
    /// filie.txt: filiaId|nazwa|skrotKatalog|centrala(T/N). The stand-in has one user, who sees every branch,
    /// so the host's flags change nothing.
    /// </summary>
    public static class CLListaFilii
    {
        public static Dictionary<Int32, CLFilia> ZwrocWszystkieFilie()
        {
            return Dane.Wiersze("filie.txt")
                .Select(w => new CLFilia { FiliaId = Int32.Parse(w[0]), Nazwa = w[1], SkrotKatalog = w[2] })
                .OrderBy(f => f.FiliaId)
                .ToDictionary(f => f.FiliaId);
        }

        /// <summary>
        /// Id to name, in name order.
        /// </summary>
        public static Dictionary<Int32, String> ZwrocFilieDlaUzytkownika(Boolean flaga)
        {
            return ZwrocWszystkieFilie().Values.OrderBy(f => f.Nazwa).ToDictionary(f => f.FiliaId, f => f.Nazwa);
        }

        public static Int32 DajIdCentrali(Boolean flaga)
        {
            return Int32.Parse(Dane.Wiersze("filie.txt").First(w => w[3] == "T")[0]);
        }
    }

    /// <summary>
    /// dostawca.txt: ws1|ws2|nrFiks|nrMotonet|pin|towarMp(T/N)
    /// </summary>
    public class CLDostawcaOnLine
    {
        public String WS1 { get; set; }
        public String WS2 { get; set; }
        public String NrFiks { get; set; }
        public String NrMotonet { get; set; }
        public String Pin { get; set; }

        /// <summary>
        /// The supplier of dostawca.txt, the same for every branch; null when none is defined.
        /// </summary>
        public static CLDostawcaOnLine ZwrocDostawceMPF(Int32 idFilii)
        {
            String[] w = Dane.Wiersze("dostawca.txt").FirstOrDefault();
            if (w == null) return null;
            return new CLDostawcaOnLine { WS1 = w[0], WS2 = w[1], NrFiks = w[2], NrMotonet = w[3], Pin = w[4] };
        }
    }
}

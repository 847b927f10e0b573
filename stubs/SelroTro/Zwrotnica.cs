// Stand-in for the SelroTro server's offer service. The server and its database cannot be had; the answers
// are worked out from artykuly.txt, prefiksy.txt, stany.txt, zamienniki.txt, grupy_rabatowe.txt, waluty.txt
// and filie.txt in the folder dane of the working folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SelroTro.ObiektyDanych;

namespace SelroTro.Zwrotnica
{
    public class ZWGenerowanieOferty
    {
        /// <summary>
        /// "domyslna|nazwa|symbol|kursExportowy" of the currency, "" when the symbol is unknown.
        /// </summary>
        public String DajDaneKursoweCenyDetalicznej(String waluta)
        {
            String[] w = Dane.Wiersze("waluty.txt").FirstOrDefault(x => x[1] == waluta);
            if (w == null) return "";
            return String.Join("|", w[5], w[2], w[1], Dane.WFormieModulu(w[3]));
        }

        /// <summary>
        /// "artId|cena|stan|nrMotonet" per article: the net price times the prefix's multiplier, and the
        /// stock at branch idFilii.
        /// </summary>
        public String[] DajOferteCenyStan(String waluta, String[] prefiksy, Int32 idFilii, Boolean oferowane,
            Dictionary<String, Decimal> kursyExportowe, Dictionary<String, Decimal> kursyDetaliczne,
            Dictionary<String, Decimal> przeliczniki, Boolean oferowaneArtykul)
        {
            List<String[]> stany = Dane.Wiersze("stany.txt");
            return Artykuly(prefiksy, oferowane, oferowaneArtykul)
                .Select(a => String.Join("|", a[0], Cena(a, przeliczniki).ToString(CultureInfo.InvariantCulture),
                    Stan(stany, a[0], idFilii).ToString(CultureInfo.InvariantCulture), a[6]))
                .ToArray();
        }

        /// <summary>
        /// The header "artId|K1|K2..." (the short name of each branch that has one, in id order), then the
        /// stock of each article at those branches.
        /// </summary>
        public String[] ZwrocStanyNaFiliach(String[] prefiksy, Boolean oferowane, Boolean oferowaneArtykul)
        {
            List<CLFilia> filie = CLListaFilii.ZwrocWszystkieFilie().Values.Where(f => f.SkrotKatalog != "").ToList();
            List<String[]> stany = Dane.Wiersze("stany.txt");
            List<String> wynik = new List<String> { String.Join("|", new[] { "artId" }.Concat(filie.Select(f => f.SkrotKatalog))) };
            foreach (String[] a in Artykuly(prefiksy, oferowane, oferowaneArtykul))
            {
                wynik.Add(String.Join("|", new[] { a[0] }.Concat(filie.Select(f => Stan(stany, a[0], f.FiliaId).ToString(CultureInfo.InvariantCulture)))));
            }
            return wynik.ToArray();
        }

        /// <summary>
        /// The 25 offer fields of each article; zamienniki gets the "artId|zamiennik" lines of those articles.
        /// </summary>
        public String[] DajOferteArtykuly(String[] prefiksy, Boolean oferowane, Boolean oferowaneArtykul, ref String[] zamienniki)
        {
            List<String[]> artykuly = Artykuly(prefiksy, oferowane, oferowaneArtykul);
            HashSet<String> idArtykulow = new HashSet<String>(artykuly.Select(a => a[0]));
            zamienniki = Dane.Wiersze("zamienniki.txt").Where(z => idArtykulow.Contains(z[0])).Select(z => String.Join("|", z)).ToArray();
            return artykuly.Select(a =>
            {
                String[] pola = a.Take(25).ToArray();
                pola[18] = Dane.WFormieModulu(pola[18]);
                pola[23] = Dane.WFormieModulu(pola[23]);
                return String.Join("|", pola);
            }).ToArray();
        }

        public String[] DajOferteGrupyRabatowe()
        {
            return Dane.Wiersze("grupy_rabatowe.txt").Select(w =>
            {
                if (w.Length == 3) w[2] = Dane.WFormieModulu(w[2]);
                return String.Join("|", w);
            }).ToArray();
        }

        /// <summary>
        /// "prefiks|indeks|nazwa|cena|stan" per article: the net price times the multiplier divided by the
        /// export rate, and the stock at branch nrMagazynu; null for an unknown currency.
        /// </summary>
        public String[] DajOferteCenyExportSkr(Int32 idKontrahenta, String waluta, String[] prefiksy, Boolean oferowane,
            Int32 nrMagazynu, Boolean niezerowe, Boolean oferowaneArtykul)
        {
            Decimal kurs;
            if (!KursExportowy.ZwrocKursyExportowe().TryGetValue(waluta, out kurs)) return null;
            Dictionary<String, Decimal> przeliczniki = PrzelicznikiPrefiks.ZwrocPrzelicznikPrefiks();
            List<String[]> stany = Dane.Wiersze("stany.txt");
            List<String> wynik = new List<String>();
            foreach (String[] a in Artykuly(prefiksy, oferowane, oferowaneArtykul))
            {
                Decimal stan = Stan(stany, a[0], nrMagazynu);
                if (niezerowe && stan <= 0) continue;
                Decimal cena = Math.Round(Cena(a, przeliczniki) / kurs, 2, MidpointRounding.AwayFromZero);
                wynik.Add(String.Join("|", a[4], a[5], a[2], cena.ToString("0.00"), stan.ToString()));
            }
            return wynik.ToArray();
        }

        /// <summary>
        /// The records of artykuly.txt (25 offer fields, oferowany(T/N), cenaNetto) that pass the filter: the
        /// prefix is in the list (an empty list takes all); with oferowane the prefix is offered; with
        /// oferowaneArtykul the article is offered.
        /// </summary>
        private static List<String[]> Artykuly(String[] prefiksy, Boolean oferowane, Boolean oferowaneArtykul)
        {
            HashSet<String> oferowanePrefiksy = new HashSet<String>(Dane.Wiersze("prefiksy.txt").Where(w => w[1] == "T").Select(w => w[0]));
            return Dane.Wiersze("artykuly.txt")
                .Where(a => (prefiksy.Length == 0 || prefiksy.Contains(a[4]))
                    && (!oferowane || oferowanePrefiksy.Contains(a[4]))
                    && (!oferowaneArtykul || a[25] == "T"))
                .ToList();
        }

        private static Decimal Cena(String[] artykul, Dictionary<String, Decimal> przeliczniki)
        {
            Decimal przelicznik;
            if (!przeliczniki.TryGetValue(artykul[4], out przelicznik)) przelicznik = 1;
            return Dane.Liczba(artykul[26]) * przelicznik;
        }

        /// <summary>
        /// stany.txt: artId|filiaId|stan; 0 when the article has no stock at the branch.
        /// </summary>
        private static Decimal Stan(List<String[]> stany, String artId, Int32 idFilii)
        {
            return stany.Where(s => s[0] == artId && Int32.Parse(s[1]) == idFilii).Sum(s => Dane.Liczba(s[2]));
        }
    }
}

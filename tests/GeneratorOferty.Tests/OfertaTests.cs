/*
 * Tests the offer export end to end. Each test gets a throwaway working folder from FolderRoboczy,
 * then writes or deletes data files under dane/. It runs the export either as the SelroTroHost.exe
 * process through Host.Uruchom or by calling SQLiExport directly. It then opens the SQLite
 * databases packed inside the produced archives and compares rows as text. Konfig builds the
 * shared configuration with the whole offer and BazaCzyCSV always set, so tests differ only in
 * folder, currency, branch and prefixes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using SelroTro.GeneratorOferty;
using SelroTro.GeneratorOferty.cl;
using SelroTro.GeneratorOferty.cl.Interfaces;
using Xunit;

namespace GeneratorOferty.Tests
{
    public class OfertaTests
    {
        /// <summary>
        /// A price row whose values leave out the stock column.
        /// </summary>
        private class CenaBezStanu : MpCzesciOfertaCenyCL, IPolaCL
        {
            /// <summary>
            /// Because it is declared with new and IPolaCL is listed again on the class, a caller
            /// holding this row as IPolaCL gets these values, not the base class's.
            /// </summary>
            public new String[] DajWartosciPol()
            {
                // Two values are fewer than the price table declares, so KopiujTabele is expected
                // to throw on this row.
                return new[] { "1", "2" };
            }
        }

        /// <summary>
        /// A branch of -1 means no branch is chosen, and CzyWybranaFilia is derived from it.
        /// Konfig(path, "PLN", 1) sets NrFilii 1 and CzyWybranaFilia true, while the default gives
        /// -1 and false.
        /// </summary>
        private static GeneratorOfertyConf Konfig(String sciezka, String waluta = "EUR", Int32 nrFilii = -1, String prefiksy = "")
        {
            return new GeneratorOfertyConf
            {
                Waluta = waluta, Sciezka = sciezka, Prefiksy = prefiksy, CzyCalaOferta = true, NrFilii = nrFilii,
                CzyWybranaFilia = nrFilii != -1, BazaCzyCSV = true
            };
        }

        [Fact]
        public void Oferta_NienadzorowanaZGOKonfig_ZapisujeArchiwaIRaport()
        {
            using (FolderRoboczy f = new FolderRoboczy())
            {
                // An archive already in the export folder is expected to end up unchanged under
                // poprzednia_oferta once the new offer is written.
                File.WriteAllText(f.Plik("bazah002EUR.exe"), "poprzednia");
                // The second field carries the supplier stock that the price checks expect: 9 for
                // article 101 and 2 for article 104.
                f.Dane("stany_dostawcy.txt", "MN1001|9|11|21|31", "MN1004|2|14|24|34");
                // Zapisz reports success as a bool; the saved file is the only argument the host's
                // oferta command gets.
                Assert.True(Konfig(f.Oferta).Zapisz(f.Plik("GOKonfig.xml")));

                String wyjscie;
                Assert.Equal(0, Host.Uruchom(out wyjscie, "oferta", f.Plik("GOKonfig.xml")));

                Assert.Equal("poprzednia", File.ReadAllText(Path.Combine(f.Oferta, "poprzednia_oferta", "bazah002EUR.exe")));
                // Single fails if the pattern matches no report file or more than one.
                Assert.Contains("Pliki zostały spakowane", File.ReadAllText(Directory.GetFiles(f.Oferta, "Raport wykonania_*.txt").Single()));
                // The database is packed into the archive and must not be left loose beside it.
                Assert.False(File.Exists(f.Plik("bazah002.db")));

                // Wiersze extracts the named database from the archive into rozpakowane/ and
                // returns every value as invariant-culture text.
                var artykuly = f.Wiersze("bazah002EUR.exe", "bazah002.db", "select artId, elId, mpNazwa, mpPrefiks, genid from MpCzesciOferta order by artId");
                Assert.Equal(new[] { "101", "102", "103", "104", "105" }, artykuly.Select(a => a[0]));
                Assert.Equal(new[] { "101", "11", "Filtr oleju", "BOS", "31" }, artykuly[0]);
                Assert.Equal(3, f.Wiersze("bazah002EUR.exe", "bazah002.db", "select * from MpCzesciOfertaZamienniki").Count);
                Assert.Equal(2, f.Wiersze("bazah002EUR.exe", "bazah002.db", "select * from MbizGrupyRabatowe").Count);

                Assert.Equal(new[] { "EUR", "Euro" }, f.Wiersze("bazah004EUR.exe", "bazah004.db", "select walutaSymbol, walutaNazwa from MpCzesciOfertaWaluta").Single());
                // 10.00 x 1.2 (BOS) / 4.30 = 2.79; the whole network takes the supplier's stock alone, 9 capped at 6.
                var ceny = f.Wiersze("bazah004EUR.exe", "bazah004.db", "select artId, mpCenaNetto, mpStan from MpCzesciOfertaCeny order by artId");
                Assert.Equal(new[] { "101", "2.79", "6" }, ceny[0]);
                Assert.Equal(new[] { "104", "69.77", "2" }, ceny[3]);
                // Rows are joined with "|" so all three branch rows compare as one sequence, with
                // the -1 row first.
                Assert.Equal(new[] { "-1|MP|T", "1|WAW|N", "2|GDA|N" },
                    f.Wiersze("bazah004EUR.exe", "bazah004.db", "select filiaId, filiaKod, filiaPokaz from phFilie order by filiaId").Select(w => String.Join("|", w)));
                // phStany holds one column per branch code; article 101 has 5 at WAW and 3 at GDA.
                Assert.Equal(new[] { "101", "5", "3" }, f.Wiersze("bazah004EUR.exe", "bazah004.db", "select artId, WAW, GDA from phStany where artId = 101").Single());

                // A file that does not read is reported and the exit code is not 0.
                Assert.NotEqual(0, Host.Uruchom(out wyjscie, "oferta", f.Plik("brak.xml")));
                // The failing file's name must appear in the host's combined output and error
                // text.
                Assert.Contains("brak.xml", wyjscie);
            }
        }

        [Fact]
        public void GenerujOferte_PomijaNierozpoznanaGrupeRabatowa()
        {
            using (FolderRoboczy f = new FolderRoboczy())
            {
                // The second row lacks its third field, so only group 1 may be written and the run
                // must count 1 unrecognised out of 2.
                f.Dane("grupy_rabatowe.txt", "1|Standard|5", "2|Premium");

                SQLiExport sql = new SQLiExport();
                // The worker and the event arguments are fresh and unused; the results are read
                // straight after the call returns.
                sql.GenerujOferte(Konfig(f.Oferta), new BackgroundWorker(), new DoWorkEventArgs(null));

                Assert.Equal(new[] { "1" }, f.Wiersze("bazah002EUR.exe", "bazah002.db", "select rabatId from MbizGrupyRabatowe").Select(w => w[0]));
                Assert.Contains("Ilość niezidentyfikowanych/wszystkie:1/2", sql.Komunikaty);
            }
        }

        /// <summary>
        /// Each case breaks one data file, either by deleting it (null row) or by replacing it with
        /// a single bad row. The run must then end on the given message and produce no bazah
        /// archive.
        /// </summary>
        [Theory]
        [InlineData("dostawca.txt", null, "Brak zdefiniowanego dostawcy SelroTro.")]
        [InlineData("stany_dostawcy.txt", null, "Nie udało się pobrać listy stanów z SelroTro")]
        [InlineData("waluty.txt", "2|EUR|Euro|brak|4.35|N", "Wystąpił problem z pobraniem kursu wskazanej waluty")]
        [InlineData("waluty.txt", "2|EUR|Euro|0.25|0.26|N", "Błędny kurs. Sprawdź ustawienia kursów")]
        public void GenerujOferte_ZatrzymujeSieZKomunikatem(String plik, String wiersz, String komunikat)
        {
            using (FolderRoboczy f = new FolderRoboczy())
            {
                // The relative path resolves against the working folder FolderRoboczy made
                // current, so only its copy of the file is deleted.
                if (wiersz == null) File.Delete(Path.Combine("dane", plik)); else f.Dane(plik, wiersz);

                SQLiExport sql = new SQLiExport();
                sql.GenerujOferte(Konfig(f.Oferta), new BackgroundWorker(), new DoWorkEventArgs(null));

                // Only the final message is compared, because earlier progress messages may come
                // before it.
                Assert.Equal(komunikat, sql.Komunikaty.Last());
                Assert.Empty(Directory.GetFiles(f.Oferta, "bazah*"));
            }
        }

        [Fact]
        public void GenerujOferte_DlaFiliiDodajeStanDostawcyDoLokalnego()
        {
            using (FolderRoboczy f = new FolderRoboczy())
            {
                new SQLiExport().GenerujOferte(Konfig(f.Oferta, "PLN", 1), new BackgroundWorker(), new DoWorkEventArgs(null));

                // 101: 5 at branch 1 + 4 from the supplier, capped at 6; 104: 1 + 2; 103: none at branch 1.
                Assert.Equal(new[] { "101|6", "102|2", "103|0", "104|3", "105|6" },
                    f.Wiersze("bazah004PLN.exe", "bazah004.db", "select artId, mpStan from MpCzesciOfertaCeny order by artId").Select(w => String.Join("|", w)));
                // With a branch chosen, neither branch table is created in the database.
                Assert.Empty(f.Wiersze("bazah004PLN.exe", "bazah004.db", "select name from sqlite_master where name in ('phFilie', 'phStany')"));
            }
        }

        [Fact]
        public void Cennik_ZapisujeCennikSkrWybranychPrefiksow()
        {
            using (FolderRoboczy f = new FolderRoboczy())
            {
                String wyjscie;
                // The firm name holds a quote and a semicolon. The expected lines show each of
                // them turned into a space: "Auto \"Serwis\"; Kraków" becomes "Auto  Serwis
                // Kraków".
                Assert.Equal(0, Host.Uruchom(out wyjscie, "cennik", "7", "1", "EUR", "Auto \"Serwis\"; Kraków", f.Oferta, "N", "N", "BOS"));

                // Only rows with the BOS prefix are written, and the file is read as ISO-8859-2.
                Assert.Equal(new[]
                {
                    ";\"BOS\";\"F026407\";\"Filtr oleju\";2.79;5;Auto  Serwis   Kraków",
                    ";\"BOS\";\"BP1234\";\"Klocki hamulcowe\";27.91;2;Auto  Serwis   Kraków"
                }, File.ReadAllLines(f.Plik("cennikSkr.csv"), Encoding.GetEncoding("iso-8859-2")));
            }
        }

        [Fact]
        public void KopiujTabele_TworzyTabeleIOdrzucaNiezgodneWartosci()
        {
            using (FolderRoboczy f = new FolderRoboczy())
            {
                SQLiExport sql = new SQLiExport();
                sql.Polacz(f.Plik("test.db"), "");
                // A type that is not a data class makes KopiujTabele return false instead of
                // throwing.
                Assert.False(sql.KopiujTabele(new List<IPolaCL>(), typeof(String)));
                // An empty list still creates the table and its indexes, as the sqlite_master
                // check below shows.
                Assert.True(sql.KopiujTabele(new List<IPolaCL>(), typeof(MpCzesciOfertaZamiennikiCL)));
                // The price table is created before the short row is rejected, which is why it
                // exists but stays empty.
                Assert.Equal("Lista wartości nie zgadza się z deklaracją",
                    Assert.Throws<Exception>(() => sql.KopiujTabele(new List<IPolaCL> { new CenaBezStanu() }, typeof(MpCzesciOfertaCenyCL))).Message);
                // The connection is closed before the file is queried again through a separate
                // connection.
                sql.ZakonczPoloczenie();

                Assert.Equal(new[] { "MpCzesciOfertaCeny", "MpCzesciOfertaZamienniki", "ix_mpCzesciOfertaZamienniki_artId", "ix_mpCzesciOfertaZamienniki_mpZamiennik" },
                    FolderRoboczy.Zapytanie(f.Plik("test.db"), "select name from sqlite_master order by name").Select(w => w[0]));
                // UNION ALL needs equal column counts, so this also proves
                // MpCzesciOfertaZamienniki has exactly two columns. Both tables must also be
                // empty.
                Assert.Empty(FolderRoboczy.Zapytanie(f.Plik("test.db"), "select * from MpCzesciOfertaZamienniki union all select artId, mpStan from MpCzesciOfertaCeny"));
            }
        }
    }
}

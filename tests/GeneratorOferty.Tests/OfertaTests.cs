using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using SelroTro.GeneratorOferty;
using Xunit;

namespace GeneratorOferty.Tests
{
    public class OfertaTests
    {
        private static GeneratorOfertyConf Konfig(String sciezka, String waluta = "EUR", Int32 nrFilii = -1, String prefiksy = "")
        {
            return new GeneratorOfertyConf
            {
                Waluta = waluta, Sciezka = sciezka, Prefiksy = prefiksy, CzyCalaOferta = true, NrFilii = nrFilii,
                CzyWybranaFilia = nrFilii != -1, BazaCzyCSV = true
            };
        }

        [Fact]
        public void GenerujOferte_Nienadzorowana_ZapisujeArchiwaIRaport()
        {
            using (FolderRoboczy f = new FolderRoboczy())
            {
                File.WriteAllText(f.Plik("bazah002EUR.exe"), "poprzednia");
                f.Dane("stany_dostawcy.txt", "MN1001|9|11|21|31", "MN1004|2|14|24|34");

                SQLiExport sql = new SQLiExport();
                sql.GenerujOferte(Konfig(f.Oferta), Worker.Nowy(), new DoWorkEventArgs(null));

                Assert.Equal("poprzednia", File.ReadAllText(Path.Combine(f.Oferta, "poprzednia_oferta", "bazah002EUR.exe")));
                Assert.Contains("Pliki zostały spakowane", File.ReadAllText(Directory.GetFiles(f.Oferta, "Raport wykonania_*.txt").Single()));
                Assert.False(File.Exists(f.Plik("bazah002.db")));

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
                Assert.Equal(new[] { "-1|MP|T", "1|WAW|N", "2|GDA|N" },
                    f.Wiersze("bazah004EUR.exe", "bazah004.db", "select filiaId, filiaKod, filiaPokaz from phFilie order by filiaId").Select(w => String.Join("|", w)));
                Assert.Equal(new[] { "101", "5", "3" }, f.Wiersze("bazah004EUR.exe", "bazah004.db", "select artId, WAW, GDA from phStany where artId = 101").Single());
            }
        }

        [Fact]
        public void GenerujOferte_PomijaNierozpoznanaGrupeRabatowa()
        {
            using (FolderRoboczy f = new FolderRoboczy())
            {
                f.Dane("grupy_rabatowe.txt", "1|Standard|5", "2|Premium");

                SQLiExport sql = new SQLiExport();
                sql.GenerujOferte(Konfig(f.Oferta), Worker.Nowy(), new DoWorkEventArgs(null));

                Assert.Equal(new[] { "1" }, f.Wiersze("bazah002EUR.exe", "bazah002.db", "select rabatId from MbizGrupyRabatowe").Select(w => w[0]));
                Assert.Contains("Ilość niezidentyfikowanych/wszystkie:1/2", sql.Komunikaty);
            }
        }

        [Fact]
        public void GenerujArtykulyExportSkr_ZapisujeCennikWybranychPrefiksow()
        {
            using (FolderRoboczy f = new FolderRoboczy())
            {
                new SQLiExport().GenerujArtykulyExportSkr(7, 1, new[] { "BOS" }, false, false, "EUR", "Auto \"Serwis\"; Kraków", f.Oferta, Worker.Nowy(), new DoWorkEventArgs(null));

                Assert.Equal(new[]
                {
                    ";\"BOS\";\"F026407\";\"Filtr oleju\";2.79;5;Auto  Serwis   Kraków",
                    ";\"BOS\";\"BP1234\";\"Klocki hamulcowe\";27.91;2;Auto  Serwis   Kraków"
                }, File.ReadAllLines(f.Plik("cennikSkr.csv"), Encoding.GetEncoding("iso-8859-2")));
            }
        }
    }
}

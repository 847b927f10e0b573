using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelroTro.GeneratorOferty;
using Xunit;

namespace GeneratorOferty.Tests
{
    public class OknoTests
    {
        private static void GrupyPrefiksow(params DataTable[] grupy)
        {
            DataSet ds = new DataSet();
            ds.Tables.AddRange(grupy);
            ds.WriteXml("GrupyPrefiksow.xml", XmlWriteMode.WriteSchema);
        }

        private static DataTable Grupa(String nazwa, params String[] prefiksy)
        {
            DataTable dt = new DataTable(nazwa);
            dt.Columns.Add("Prefiks");
            foreach (String p in prefiksy) dt.Rows.Add(p);
            return dt;
        }

        private static void Generuj(FmGeneratorOferty fm)
        {
            Okno.Kontrolka<Button>(fm, "tbGeneruj").PerformClick();
            Okno.Czekaj(() => Okno.Kontrolka<Button>(fm, "tbGeneruj").Enabled);
        }

        private static String[] Raport(FmGeneratorOferty fm)
        {
            return Okno.Kontrolka<ListBox>(fm, "lbRaport").Items.Cast<String>().ToArray();
        }

        [Fact]
        public void Otwarcie_PrzywracaOstatnieUstawienia()
        {
            using (FolderRoboczy f = new FolderRoboczy())
            {
                GrupyPrefiksow(Grupa("Alfa", "BOS"), Grupa("Beta", "FEB"));
                new GeneratorOfertyConf
                {
                    Waluta = "EUR", Sciezka = f.Oferta, CzyCalaOferta = false, CzyOferowane = true, CzyOferowaneArtykul = true,
                    CzyWybranaFilia = true, NrFilii = 2, CzyWybranePrefiksy = true, NrPrefiksow = 1, BazaCzyCSV = true
                }.Zapisz("konfiguracja.xml");

                using (FmGeneratorOferty fm = Okno.Pokaz(new FmGeneratorOferty()))
                {
                    Assert.Equal(new[] { "PLN", "EUR", "HUF" }, Okno.Kontrolka<ComboBox>(fm, "cBWaluty").Items.Cast<KeyValuePair<Int32, String>>().Select(w => w.Value));
                    Assert.Equal("EUR", Okno.Kontrolka<ComboBox>(fm, "cBWaluty").Text);
                    Assert.Equal(f.Oferta, Okno.Kontrolka<TextBox>(fm, "tbKatalogExportu").Text);
                    Assert.True(Okno.Kontrolka<RadioButton>(fm, "rbCenyStany").Checked);
                    Assert.True(Okno.Kontrolka<RadioButton>(fm, "rBOferowane").Checked);
                    Assert.True(Okno.Kontrolka<CheckBox>(fm, "cbOferowaneArt").Checked);
                    Assert.Equal(2, Okno.Kontrolka<ComboBox>(fm, "cbFilia").SelectedValue);
                    Assert.Equal("Beta", Okno.Kontrolka<ComboBox>(fm, "cBPrefiksGrupy").Text);
                }

                // Without konfiguracja.xml the folder last chosen with "..." is shown.
                File.Delete("konfiguracja.xml");
                f.Dane("konfig_niejawna.txt", "GenOfertaParam4|" + f.Sciezka);
                using (FmGeneratorOferty fm = Okno.Pokaz(new FmGeneratorOferty()))
                    Assert.Equal(f.Sciezka, Okno.Kontrolka<TextBox>(fm, "tbKatalogExportu").Text);
            }
        }

        [Fact]
        public void Generuj_ZapisujeOferteIKonfiguracje()
        {
            using (FolderRoboczy f = new FolderRoboczy())
            {
                GrupyPrefiksow(Grupa("Pusta"));
                using (FmGeneratorOferty fm = Okno.Pokaz(new FmGeneratorOferty()))
                {
                    Okno.Kontrolka<ComboBox>(fm, "cBWaluty").SelectedIndex = 1;
                    Okno.Kontrolka<TextBox>(fm, "tbKatalogExportu").Text = f.Oferta;

                    Okno.Kontrolka<CheckBox>(fm, "cbCzyGrupyPrefiksow").Checked = true;
                    Okno.Kontrolka<ComboBox>(fm, "cBPrefiksGrupy").SelectedIndex = 0;
                    Generuj(fm);
                    Assert.Contains("Brak wskazanych prefiksów", Raport(fm).Last());
                    Assert.Empty(Directory.GetFiles(f.Oferta));

                    Okno.Kontrolka<CheckBox>(fm, "cbCzyGrupyPrefiksow").Checked = false;
                    Generuj(fm);
                    Assert.StartsWith("00:00:", Raport(fm).Last());
                    Assert.Contains("Generowanie oferty - koniec", Raport(fm).Last());
                    Assert.True(File.Exists(f.Plik("bazah002EUR.exe")));
                    Assert.True(File.Exists(f.Plik("bazah004EUR.exe")));
                    GeneratorOfertyConf cfg = GeneratorOfertyConf.Czytaj("konfiguracja.xml");
                    Assert.Equal("EUR", cfg.Waluta);
                    Assert.Equal(f.Oferta, cfg.Sciezka);
                }
            }
        }

        [Fact]
        public void Przerwij_ZatrzymujeGenerowanieZanimPowstanaPliki()
        {
            using (FolderRoboczy f = new FolderRoboczy())
            using (FmGeneratorOferty fm = Okno.Pokaz(new FmGeneratorOferty()))
            {
                Okno.Kontrolka<TextBox>(fm, "tbKatalogExportu").Text = f.Oferta;
                // The worker waits for this thread to list its first message, so the request to cancel
                // is there before it starts.
                Okno.Kontrolka<Button>(fm, "tbGeneruj").PerformClick();
                Okno.Kontrolka<Button>(fm, "btPrzerwij").PerformClick();
                Okno.Czekaj(() => Okno.Kontrolka<Button>(fm, "tbGeneruj").Enabled);

                Assert.Contains("Generowanie oferty zostało przerwane", Raport(fm).Last());
                Assert.Empty(Directory.GetFiles(f.Oferta));
            }
        }

        [Fact]
        public void Esc_ZamykaOknoGdyKontrolkaMaFokus()
        {
            using (FolderRoboczy f = new FolderRoboczy())
            {
                FmGeneratorOferty fm = Okno.Pokaz(new FmGeneratorOferty());
                TextBox tb = Okno.Kontrolka<TextBox>(fm, "tbKatalogExportu");
                tb.Focus();
                Message m = Message.Create(tb.Handle, 0x0100, (IntPtr)Keys.Escape, IntPtr.Zero);
                typeof(Control).GetMethod("ProcessKeyMessage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tb, new object[] { m });
                Application.DoEvents();

                Assert.True(fm.IsDisposed);
            }
        }

        [Fact]
        public void ZapiszKonfiguracje_SprawdzaIZapisujeUstawienia()
        {
            using (FolderRoboczy f = new FolderRoboczy())
            {
                String problemy;
                Assert.False(new GeneratorOfertyConf { Waluta = "EURO", Prefiksy = "BOS|FEBI" }.CzyPoprawne(out problemy));
                Assert.Contains("Nieprawidłowy symbol waluty", problemy);
                Assert.Contains("Błąd w liscie prefiksów", problemy);

                GeneratorOfertyConf cfg = new GeneratorOfertyConf
                {
                    Waluta = "PLN", Sciezka = f.Oferta, Prefiksy = "BOS|FEB", CzyCalaOferta = true, CzyOferowane = true,
                    CzyWybranaFilia = true, NrFilii = 2, BazaCzyCSV = true, CzyWybranePrefiksy = true, NrPrefiksow = 3, CzyOferowaneArtykul = true
                };
                Assert.True(cfg.CzyPoprawne());
                Assert.True(cfg.Zapisz(f.Plik("GOKonfig.xml")));
                GeneratorOfertyConf odczytana = GeneratorOfertyConf.Czytaj(f.Plik("GOKonfig.xml"));
                foreach (PropertyInfo p in typeof(GeneratorOfertyConf).GetProperties())
                    Assert.Equal(p.GetValue(cfg), p.GetValue(odczytana));
            }
        }
    }
}

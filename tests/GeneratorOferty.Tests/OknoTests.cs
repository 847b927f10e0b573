/*
 * Drives the generator's window in-process. Each test makes a working folder, may seed
 * GrupyPrefiksow.xml or konfiguracja.xml in the current folder, and shows the form through
 * Okno.Pokaz. It then finds controls by name and sets or clicks them. A run ends when btGeneruj is
 * enabled again, and Okno.Czekaj pumps messages until then. Results are read from lbRaport, from
 * the archives in the export folder and from the saved configuration. Modal dialogs are driven by
 * a timer, and Esc is delivered through the control's own key handling.
 */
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
        /// <summary>
        /// Each table becomes one prefix group named after the table, and its rows are the
        /// prefixes. Table order is the order the form lists the groups in.
        /// </summary>
        private static void GrupyPrefiksow(params DataTable[] grupy)
        {
            DataSet ds = new DataSet();
            ds.Tables.AddRange(grupy);
            ds.WriteXml("GrupyPrefiksow.xml", XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// The group's only column is Prefiks, with one row per prefix and no rows when none are
        /// given.
        /// </summary>
        private static DataTable Grupa(String nazwa, params String[] prefiksy)
        {
            DataTable dt = new DataTable(nazwa);
            dt.Columns.Add("Prefiks");
            foreach (String p in prefiksy) dt.Rows.Add(p);
            return dt;
        }

        /// <summary>
        /// The run continues on a background worker, so the click returns at once. Czekaj then
        /// pumps messages until the button is enabled again, or throws after 60 seconds.
        /// </summary>
        private static void Generuj(FmGeneratorOferty fm)
        {
            Okno.Kontrolka<Button>(fm, "btGeneruj").PerformClick();
            Okno.Czekaj(() => Okno.Kontrolka<Button>(fm, "btGeneruj").Enabled);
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
                // The saved settings select branch 2 and group index 1; the form must show both
                // when it opens.
                new GeneratorOfertyConf
                {
                    Waluta = "EUR", Sciezka = f.Oferta, CzyCalaOferta = false, CzyOferowane = true, CzyOferowaneArtykul = true,
                    CzyWybranaFilia = true, NrFilii = 2, CzyWybranePrefiksy = true, NrPrefiksow = 1, BazaCzyCSV = true
                }.Zapisz("konfiguracja.xml");

                using (FmGeneratorOferty fm = Okno.Pokaz(new FmGeneratorOferty()))
                {
                    // Currency items are key/value pairs and only their shown values are compared.
                    Assert.Equal(new[] { "PLN", "EUR", "HUF" }, Okno.Kontrolka<ComboBox>(fm, "cBWaluty").Items.Cast<KeyValuePair<Int32, String>>().Select(w => w.Value));
                    Assert.Equal("EUR", Okno.Kontrolka<ComboBox>(fm, "cBWaluty").Text);
                    Assert.Equal(f.Oferta, Okno.Kontrolka<TextBox>(fm, "tbKatalogExportu").Text);
                    Assert.True(Okno.Kontrolka<RadioButton>(fm, "rbCenyStany").Checked);
                    Assert.True(Okno.Kontrolka<RadioButton>(fm, "rBOferowane").Checked);
                    Assert.True(Okno.Kontrolka<CheckBox>(fm, "cbOferowaneArt").Checked);
                    Assert.Equal(2, Okno.Kontrolka<ComboBox>(fm, "cbFilia").SelectedValue);
                    Assert.Equal("Filia Gdańsk", Okno.Kontrolka<ComboBox>(fm, "cbFilia").Text);
                    // NrPrefiksow is a zero-based index, so 1 selects the second group, Beta.
                    Assert.Equal("Beta", Okno.Kontrolka<ComboBox>(fm, "cBPrefiksGrupy").Text);
                }

                // A saved group index past the groups now in GrupyPrefiksow.xml selects none.
                GrupyPrefiksow(Grupa("Alfa", "BOS"));
                using (FmGeneratorOferty fm = Okno.Pokaz(new FmGeneratorOferty()))
                    Assert.Equal(-1, Okno.Kontrolka<ComboBox>(fm, "cBPrefiksGrupy").SelectedIndex);

                // Without konfiguracja.xml the folder last chosen with "..." is shown.
                File.Delete("konfiguracja.xml");
                // The line is key|value; this key supplies the export folder when konfiguracja.xml
                // is missing.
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
                    // Index 1 is EUR, given the list order checked in the opening test.
                    Okno.Kontrolka<ComboBox>(fm, "cBWaluty").SelectedIndex = 1;
                    Okno.Kontrolka<TextBox>(fm, "tbKatalogExportu").Text = f.Oferta;

                    Okno.Kontrolka<CheckBox>(fm, "cbCzyGrupyPrefiksow").Checked = true;
                    // Group Pusta has no prefixes, so the run must stop with a message and leave
                    // the export folder empty.
                    Okno.Kontrolka<ComboBox>(fm, "cBPrefiksGrupy").SelectedIndex = 0;
                    Generuj(fm);
                    Assert.Contains("Brak wskazanych prefiksów", Raport(fm).Last());
                    Assert.Empty(Directory.GetFiles(f.Oferta));

                    // With the group filter off, the same settings must produce both archives.
                    Okno.Kontrolka<CheckBox>(fm, "cbCzyGrupyPrefiksow").Checked = false;
                    Generuj(fm);
                    Assert.Contains("Generowanie oferty - koniec", Raport(fm).Last());
                    Assert.True(File.Exists(f.Plik("bazah002EUR.exe")));
                    Assert.True(File.Exists(f.Plik("bazah004EUR.exe")));
                    // A finished run saves its settings to konfiguracja.xml in the current folder.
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
                Okno.Kontrolka<Button>(fm, "btGeneruj").PerformClick();
                // The cancel request is made on the UI thread right after the start, before any
                // archive is written.
                Okno.Kontrolka<Button>(fm, "btPrzerwij").PerformClick();
                Okno.Czekaj(() => Okno.Kontrolka<Button>(fm, "btGeneruj").Enabled);

                Assert.Contains("Generowanie oferty zostało przerwane", Raport(fm).Last());
                // A cancelled run must leave no file at all in the export folder.
                Assert.Empty(Directory.GetFiles(f.Oferta));
            }
        }

        /// <summary>
        /// Builds a WM_KEYDOWN message (0x0100) for Esc and passes it to the control's non-public
        /// ProcessKeyMessage through reflection. This lets the key go through the normal key
        /// handling without a real keyboard.
        /// </summary>
        private static void Esc(Control kontrolka)
        {
            Message m = Message.Create(kontrolka.Handle, 0x0100, (IntPtr)Keys.Escape, IntPtr.Zero);
            typeof(Control).GetMethod("ProcessKeyMessage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(kontrolka, new object[] { m });
        }

        [Fact]
        public void Esc_ZamykaOknoGdyKontrolkaMaFokus()
        {
            using (FolderRoboczy f = new FolderRoboczy())
            {
                // No using block here, because Esc itself is expected to close and dispose the
                // form.
                FmGeneratorOferty fm = Okno.Pokaz(new FmGeneratorOferty());
                TextBox tb = Okno.Kontrolka<TextBox>(fm, "tbKatalogExportu");
                tb.Focus();
                Esc(tb);
                // Lets the close that Esc requested be processed before IsDisposed is checked.
                Application.DoEvents();

                Assert.True(fm.IsDisposed);

                // During a run Esc cancels it, and the window closes once the run has ended.
                fm = Okno.Pokaz(new FmGeneratorOferty());
                Okno.Kontrolka<TextBox>(fm, "tbKatalogExportu").Text = f.Oferta;
                Okno.Kontrolka<Button>(fm, "btGeneruj").PerformClick();
                Esc(Okno.Kontrolka<Button>(fm, "btPrzerwij"));
                // Esc during a run only cancels it; the form must still be open right after the
                // key.
                Assert.False(fm.IsDisposed);
                Okno.Czekaj(() => fm.IsDisposed);
                Assert.Empty(Directory.GetFiles(f.Oferta));
                // A cancel by Esc must not leave the error file behind in the working folder.
                Assert.False(File.Exists("bledy_genof.txt"));
            }
        }

        /// <summary>
        /// Types a prefix into the grid's new row, as a user does.
        /// </summary>
        private static void Wpisz(DataGridView dgv, String prefiks)
        {
            // Putting the current cell on the new row makes the text go into a fresh row instead
            // of editing an existing one.
            dgv.CurrentCell = dgv.Rows[dgv.NewRowIndex].Cells[0];
            dgv.BeginEdit(true);
            dgv.EditingControl.Text = prefiks;
            // EndEdit commits the text, which adds the row to the grid.
            dgv.EndEdit();
        }

        [Fact]
        public void GrupyPrefiksow_NowaGrupaOgraniczaOferte()
        {
            using (FolderRoboczy f = new FolderRoboczy())
            using (FmGeneratorOferty fm = Okno.Pokaz(new FmGeneratorOferty()))
            {
                Okno.Kontrolka<TextBox>(fm, "tbKatalogExportu").Text = f.Oferta;
                Okno.Kontrolka<CheckBox>(fm, "cbCzyGrupyPrefiksow").Checked = true;

                // The dialog is modal: a timer drives it once it is open.
                Exception blad = null;
                // A Windows Forms timer ticks on the UI thread, and the modal dialog's message
                // loop keeps pumping it while the click below blocks.
                Timer timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    // The timer can fire before the dialog exists, so ticks return until it is
                    // open.
                    FmPrefiksy dialog = Application.OpenForms.OfType<FmPrefiksy>().FirstOrDefault();
                    if (dialog == null) return;
                    // Stopping first makes sure only one tick drives the dialog.
                    timer.Stop();
                    try
                    {
                        Okno.Kontrolka<TextBox>(dialog, "tbNazwaGrupy").Text = "Hamulce";
                        Okno.Kontrolka<Button>(dialog, "btDodajGrupe").PerformClick();
                        Wpisz(Okno.Kontrolka<DataGridView>(dialog, "dgvPrefiksy"), "BOS");
                        Wpisz(Okno.Kontrolka<DataGridView>(dialog, "dgvPrefiksy"), "VAL");
                        Okno.Kontrolka<Button>(dialog, "btZapisz").PerformClick();
                    }
                    catch (Exception ex)
                    {
                        // Closing the dialog on an error lets the blocking click return, so the
                        // test fails on the assertion instead of hanging.
                        blad = ex;
                        dialog.Close();
                    }
                };
                timer.Start();
                // This click blocks until the dialog is closed, by btZapisz or by the error path.
                Okno.Kontrolka<Button>(fm, "bPrefiksGrupy").PerformClick();
                timer.Dispose();
                Assert.Null(blad);

                ComboBox grupy = Okno.Kontrolka<ComboBox>(fm, "cBPrefiksGrupy");
                // The saved group must be the only one offered, since the folder started without
                // GrupyPrefiksow.xml.
                Assert.Equal(new[] { "Hamulce" }, grupy.Items.Cast<String>());
                grupy.SelectedIndex = 0;
                Generuj(fm);
                // Only articles whose prefix is BOS or VAL remain: 101, 102 and 105.
                Assert.Equal(new[] { "101", "102", "105" },
                    f.Wiersze("bazah002PLN.exe", "bazah002.db", "select artId from MpCzesciOferta order by artId").Select(w => w[0]));
            }
        }

        [Fact]
        public void GrupyPrefiksow_OdrzucaPustaIPowtorzonaNazwe()
        {
            using (FolderRoboczy f = new FolderRoboczy())
            {
                GrupyPrefiksow(Grupa("Alfa", "BOS"));
                using (FmPrefiksy dialog = Okno.Pokaz(new FmPrefiksy()))
                {
                    TextBox nazwa = Okno.Kontrolka<TextBox>(dialog, "tbNazwaGrupy");
                    // A blank name and a name that already exists must each set a message and add
                    // no group.
                    foreach (String tekst in new[] { "  ", "Alfa" })
                    {
                        // The label is cleared first, so each pass checks a message set by that
                        // attempt alone.
                        Okno.Kontrolka<Label>(dialog, "lKomunikat").Text = "";
                        nazwa.Text = tekst;
                        Okno.Kontrolka<Button>(dialog, "btDodajGrupe").PerformClick();
                        Assert.NotEqual("", Okno.Kontrolka<Label>(dialog, "lKomunikat").Text);
                    }
                    Assert.Equal(new[] { "Alfa" }, Okno.Kontrolka<ListBox>(dialog, "lbGrupy").Items.Cast<String>());
                    Okno.Kontrolka<Button>(dialog, "btZapisz").PerformClick();
                }
                DataSet ds = new DataSet();
                ds.ReadXml("GrupyPrefiksow.xml");
                // Saving after the rejected attempts must leave the file with the single group
                // Alfa.
                Assert.Equal("Alfa", ds.Tables.Cast<DataTable>().Single().TableName);
            }
        }

        [Fact]
        public void ZapiszKonfiguracje_SprawdzaIZapisujeUstawienia()
        {
            using (FolderRoboczy f = new FolderRoboczy())
            {
                String problemy;
                // Both problems are reported together in one string, not only the first one found.
                Assert.False(new GeneratorOfertyConf { Waluta = "EURO", Prefiksy = "BOS|FEBI" }.CzyPoprawne(out problemy));
                Assert.Contains("Nieprawidłowy symbol waluty", problemy);
                Assert.Contains("Błąd w liscie prefiksów", problemy);

                GeneratorOfertyConf cfg = new GeneratorOfertyConf
                {
                    Waluta = "PLN", Sciezka = f.Oferta, Prefiksy = "BOS|FEB", CzyCalaOferta = true, CzyOferowane = true,
                    CzyWybranaFilia = true, NrFilii = 2, BazaCzyCSV = true, CzyWybranePrefiksy = true, NrPrefiksow = 3, CzyOferowaneArtykul = true
                };
                // The overload without the out parameter is checked on settings that are all
                // valid.
                Assert.True(cfg.CzyPoprawne());
                Assert.True(cfg.Zapisz(f.Plik("GOKonfig.xml")));
                GeneratorOfertyConf odczytana = GeneratorOfertyConf.Czytaj(f.Plik("GOKonfig.xml"));
                // Every public property must survive the save and read round trip, so any property
                // that fails to serialise fails this check.
                foreach (PropertyInfo p in typeof(GeneratorOfertyConf).GetProperties())
                    Assert.Equal(p.GetValue(cfg), p.GetValue(odczytana));
            }
        }
    }
}

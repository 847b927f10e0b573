/*
 * Collects offer-generation options (currency, export folder, prefix group, branch, offer scope
 * and output kind) and runs SQLiExport.GenerujOferte on the bwGenerowanieOferty worker, with
 * progress text coming back through Powiadom, which marshals each line onto the report list with
 * Invoke. On load it fills the prefix groups from GrupyPrefiksow.xml, the branches and the
 * currencies, then restores the last settings from konfiguracja.xml, which every Generate click
 * rewrites. PrzelaczGenerowanie and PrzelaczBezczynnosc switch the form between running and idle,
 * and btPrzerwij.Enabled serves as the "run in progress" flag read by the Escape key and closing
 * handlers. A close requested mid-run is deferred until RunWorkerCompleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using SelroTro.FormatkiOgolne;
using System.IO;
using SelroTro.ModulBazowy;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;

namespace SelroTro.GeneratorOferty
{
    public partial class FmGeneratorOferty : FmModulBazowy, IObserwator
    {
        /// <summary>
        /// Set when DoWork starts; Powiadom stamps each report line with the time elapsed since
        /// this moment.
        /// </summary>
        DateTime start;
        /// <summary>
        /// Prefix groups read from GrupyPrefiksow.xml, one DataTable per group, whose first column
        /// holds the prefixes; DajPrefiksy looks a table up by the group combo's text.
        /// </summary>
        DataSet ds;
        private string katalogExportu = string.Empty;
        private string fiksKlucz = "GenOfertaParam1";
        private string cyvedorKlucz = "GenOfertaParam2";
        private string pinKlucz = "GenOfertaParam3";
        /// <summary>
        /// Key of the hidden setting holding the export folder, written by btWybierzPlik_Click and
        /// read back by CzytajKonfiguracje.
        /// </summary>
        private string katalogExportuKlucz = "GenOfertaParam4";
        /// <summary>
        /// Snapshot of the chosen group's prefixes taken on the UI thread before the worker starts;
        /// DoWork reads this field rather than the combo.
        /// </summary>
        private string[] wybranePrefiksy;
        /// <summary>
        /// Set by FormClosing when the user closes during a run, so RunWorkerCompleted closes the
        /// form once the worker has ended.
        /// </summary>
        private bool zamknijPoGenerowaniu = false;

        public FmGeneratorOferty()
        {
            KonstruktorModulu();
            InitializeComponent();
        }

        public FmGeneratorOferty(object o)
        {
            KonstruktorModulu();
            InitializeComponent();
        }

        /// <summary>
        /// Fills the module description inherited from FmModulBazowy; both constructors call it
        /// before the controls are built.
        /// </summary>
        private void KonstruktorModulu()
        {
            Nazwa = "Generator oferty";
            Opis = "Generowanie oferty";
            Wersja = "1.0";
            Instalacja = true;
            TypModulu = "Inne";
            Ikona = ListaIkon["Raport"];
        }

        /// <summary>
        /// Order matters: groups are loaded before OdswiezStatusGrupPrefiksow, which clears the
        /// selection while the group box is unchecked; CzytajKonfiguracje sets the folder from the
        /// hidden value, and konfiguracja.xml, if it can be read, then overrides it and the other
        /// options.
        /// </summary>
        private void FmGeneratorOferty_Load(object sender, EventArgs e)
        {
            ds = new DataSet();
            WczytajGrupy();
            OdswiezStatusGrupPrefiksow();
            ZaladujFilie();
            cBWaluty.DataSource = new BindingSource(Waluty.ZwrocNazwyWalut(), null);
            cBWaluty.DisplayMember = "Value";
            cBWaluty.ValueMember = "Key";
            // First currency is the default whenever no stored currency matches.
            cBWaluty.SelectedIndex = 0;
            CzytajKonfiguracje();
            PrzelaczBezczynnosc();

            // Relative name, so the file is looked up in the process's current working directory.
            GeneratorOfertyConf cfg = GeneratorOfertyConf.Czytaj("konfiguracja.xml");
            if (cfg != null)
            {
                Boolean poprawnywybor = false;
                // DajKonfig stores cBWaluty.Text, the displayed Value of the pair, so matching on
                // Value round-trips the saved choice; with no match the first currency stays
                // selected.
                for (int i = 0; i < cBWaluty.Items.Count; i++)
                {
                    if (((KeyValuePair<int,string>)cBWaluty.Items[i]).Value == cfg.Waluta)
                    {
                        cBWaluty.SelectedIndex = i;
                        poprawnywybor = true;
                        break;
                    }
                }
                if (!poprawnywybor)
                {
                    cBWaluty.SelectedIndex = 0;
                }
                tbKatalogExportu.Text = cfg.Sciezka;

                if (cfg.CzyCalaOferta)
                    rbCalaOferta.Checked = true;
                else
                    rbCenyStany.Checked = true;

                if (cfg.CzyOferowane)
                    rBOferowane.Checked = true;
                else
                    rBWszystkie.Checked = true;

                cbOferowaneArt.Checked = cfg.CzyOferowaneArtykul;

                // Checking the box first lets its handler select the first branch, after which the
                // stored branch key replaces that fallback.
                cbWyborFili.Checked = cfg.CzyWybranaFilia;
                cbFilia.SelectedValue = cfg.NrFilii;

                // The checkbox is set before the index because its handler clears the selection
                // when unchecked. The index refers to a position in the sorted group list, so it
                // can point to a different group if GrupyPrefiksow.xml changes; an index past the
                // list selects none.
                cbCzyGrupyPrefiksow.Checked = cfg.CzyWybranePrefiksy;
                if (cfg.NrPrefiksow < cBPrefiksGrupy.Items.Count)
                    cBPrefiksGrupy.SelectedIndex = cfg.NrPrefiksow;
            }
        }

        /// <summary>
        /// If no folder is set, the folder dialog opens first, and with none chosen nothing is
        /// generated. The current settings are written to konfiguracja.xml before the worker
        /// starts, so they are restored on the next load.
        /// </summary>
        private void btGeneruj_Click(object sender, EventArgs e)
        {
            lbRaport.Items.Clear();

            // An empty array results when no group is selected or its table is missing.
            wybranePrefiksy = DajPrefiksy();
            if (tbKatalogExportu.Text.Trim() == "")
                btWybierzPlik_Click(null, null);
            if (tbKatalogExportu.Text.Trim() == "")
                return;

            PrzelaczGenerowanie();

            DajKonfig().Zapisz("konfiguracja.xml");

            // Generuj is disabled by PrzelaczGenerowanie just above, so this button cannot start
            // the worker a second time while it is busy.
            bwGenerowanieOferty.RunWorkerAsync();
        }

        public bool CzyTylkoOferowane()
        {
            if (rBOferowane.Checked)
                return true;
            return false;
        }

        public bool CzyOferowaneArtykul()
        {
            return cbOferowaneArt.Checked;
        }

        private void bPrefiksGrupy_Click(object sender, EventArgs e)
        {
            FmPrefiksy fm = new FmPrefiksy();
            fm.ShowDialog();
            fm.Dispose();
            // The group list is rebuilt after the editor closes, which drops the current
            // selection; the refresh keeps the controls enabled because the group box is still
            // checked.
            WczytajGrupy();
            OdswiezStatusGrupPrefiksow();
        }

        /// <summary>
        /// Each table in the XML becomes one group name; since the combo is sorted, indexes follow
        /// alphabetical order, not file order. Without the file, ds and the list keep their earlier
        /// contents.
        /// </summary>
        private void WczytajGrupy()
        {
            if (File.Exists("GrupyPrefiksow.xml"))
            {
                ds = new DataSet();
                ds.Clear();
                ds.ReadXml("GrupyPrefiksow.xml");
                cBPrefiksGrupy.Items.Clear();
                foreach (DataTable dt in ds.Tables)
                {
                    cBPrefiksGrupy.Items.Add(dt.TableName);
                }
            }
        }

        private string[] DajPrefiksy()
        {
            // The table indexer gives null for an unknown name, so no selection (empty text)
            // yields an empty array; only the first column of each row is taken.
            DataTable dt = ds.Tables[cBPrefiksGrupy.Text];
            List<string> lista = new List<string>();
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    lista.Add(row[0].ToString());
                }
            }
            return lista.ToArray();
        }

        private void cbGrupyPrefiksow_CheckedChanged(object sender, EventArgs e)
        {
            OdswiezStatusGrupPrefiksow();
        }

        /// <summary>
        /// Unchecking clears the group selection, so DajPrefiksy then returns an empty array.
        /// </summary>
        private void OdswiezStatusGrupPrefiksow()
        {
            bPrefiksGrupy.Enabled = false;
            cBPrefiksGrupy.Enabled = false;
            if (cbCzyGrupyPrefiksow.Checked)
            {
                bPrefiksGrupy.Enabled = true;
                cBPrefiksGrupy.Enabled = true;
            }
            else
                cBPrefiksGrupy.SelectedIndex = -1;
        }

        /// <summary>
        /// Runs for both checking and unchecking; when the list shows no branch, the first one is
        /// selected.
        /// </summary>
        private void cbWyborFili_CheckedChanged(object sender, EventArgs e)
        {
            OdswiezCBListaFili();

            if (cbFilia.SelectedIndex == -1)
            {
                cbFilia.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Returns the selected branch key, or -1 when the branch option is off, the list is empty
        /// or the selected item cannot be cast (for example when nothing is selected).
        /// </summary>
        public int DajFilie()
        {
            int idFilii = -1;
            if (cbWyborFili.Checked == true && cbFilia.Items.Count > 0)
            {
                try
                {
                    idFilii = ((KeyValuePair<int,String>)cbFilia.SelectedItem).Key;
                }
                catch
                {

                }
            }
            return idFilii;
        }

        private void OdswiezCBListaFili()
        {
            cbFilia.Enabled = false;
            if (cbWyborFili.Checked == true)
            {
                cbFilia.Enabled = true;
            }
        }

        public void ZaladujFilie()
        {
            cbFilia.DataSource = new BindingSource(CLListaFilii.ZwrocFilieDlaUzytkownika(true), null);
            cbFilia.DisplayMember = "Value";
            cbFilia.ValueMember = "Key";        
        }

        /// <summary>
        /// Returns the selected currency's displayed name, or an empty string when nothing is
        /// selected; DoWork rejects anything that is not three characters long, so an empty result
        /// stops the run.
        /// </summary>
        public string DajWalute()
        {
            string wynikKonwersji = string.Empty;
            try
            {
                wynikKonwersji = ((KeyValuePair<int,string>)cBWaluty.SelectedItem).Value;
            }
            catch
            {

            }
            return wynikKonwersji;
        }

        /// <summary>
        /// Delegate types used to call DajWalute and DajFilie on the UI thread through Invoke.
        /// </summary>
        delegate string zwrocWaluta();
        delegate int zwrocIdFilia();

        /// <summary>
        /// Runs on the worker thread. Each validation failure only logs and returns, so
        /// RunWorkerCompleted still restores the idle state, with neither Error nor Cancelled set.
        /// </summary>
        private void bwGenerowanieOferty_DoWork(object sender, DoWorkEventArgs e)
        {
            start = DateTime.Now;
            Powiadom("Generowanie oferty - start: " + start.ToString());
            string[] prefs = this.wybranePrefiksy;
            bool czyTylkoOferowane = CzyTylkoOferowane();
            bool czyTylkoCenyStany = rbCalaOferta.Checked;
            bool czyTylkoOferowaneArtykul = CzyOferowaneArtykul();

            bool wyborFili = cbWyborFili.Checked;

            zwrocWaluta zw = new zwrocWaluta(DajWalute);
            // Currency, branch and folder are read through Invoke, so the controls are queried on
            // the UI thread.
            string waluta = (string)this.Invoke(zw);

            zwrocIdFilia zwidf = new zwrocIdFilia(DajFilie);
            int idFilii = (int)this.Invoke(zwidf);
            // Example: branch option checked but no usable item gives -1 and the run stops; with
            // the option unchecked the -1 is passed on as the branch id.
            if (idFilii < 0 && (wyborFili == true))
            {
                Powiadom("Brak poprawnie wskazanej filii");
                return;
            }        
            
            if (waluta.Length != 3)
            {
                Powiadom("Brak poprawnie wskazanej waluty");
                return;
            }
            // Stops when the group option is on but the chosen group has no rows or no table.
            if (prefs.Length == 0 && cbCzyGrupyPrefiksow.Checked == true)
            {
                Powiadom("Brak wskazanych prefiksów");
                return;
            }

            SQLiExport sql = new SQLiExport();
            sql.WyrazZainteresowanie(this);
            string katalog = (string)this.Invoke(new Func<string>(() => tbKatalogExportu.Text));
            sql.GenerujOferte(prefs, czyTylkoOferowane, czyTylkoCenyStany, waluta, idFilii, katalog,rbOferta.Checked, false, bwGenerowanieOferty, e, czyTylkoOferowaneArtykul);
            Powiadom("Generowanie oferty - koniec: " + System.DateTime.Now.ToString());
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns or throws; an exception surfaces here as
        /// e.Error and is reported as a generic message.
        /// </summary>
        private void bwGenerowanieOferty_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Powiadom("Wystąpił błąd podczas generowania oferty. Skontaktuj się z administratorem");
            }
            if (e.Cancelled == true)
            {
                Powiadom("Generowanie oferty zostało przerwane");
            }

            PrzelaczBezczynnosc();
            if (zamknijPoGenerowaniu)
                this.Close();
        }


        /// <summary>
        /// An empty selection is ignored; otherwise the folder is also stored as a hidden setting,
        /// so CzytajKonfiguracje restores it on the next load.
        /// </summary>
        private void btWybierzPlik_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fd = new FolderBrowserDialog();

            if (fd.ShowDialog() == DialogResult.OK)
            {
                string selectedPath = fd.SelectedPath;
                if (selectedPath != string.Empty)
                {
                    tbKatalogExportu.Text = selectedPath;
                    CLConfig.ZapiszWartoscNiejawna(katalogExportuKlucz, selectedPath);
                }
            }

        }

        /// <summary>
        /// The stored export path is the hidden value under katalogExportuKlucz, where
        /// btWybierzPlik_Click stores it.
        /// </summary>
        private void CzytajKonfiguracje()
        {
            CLConfig.OdczytajWartosc(fiksKlucz);
            CLConfig.OdczytajWartosc(cyvedorKlucz);
            CLConfig.OdczytajWartosc(pinKlucz);
            CLConfig.OdczytajWartosc(katalogExportuKlucz);
            CLConfig.OdczytajWartosc("Waluta");
            tbKatalogExportu.Text = CLConfig.OdczytajWartoscNiejawna(katalogExportuKlucz);
        }

        /// <summary>
        /// Writes GOKonfig.xml into the chosen folder, and only when CzyPoprawne accepts the
        /// settings; otherwise its message is shown as an error.
        /// </summary>
        private void btZapiszKonfig_Click(object sender, EventArgs e)
        {
            Teksty.Uwaga(982);

            FolderBrowserDialog fd = new FolderBrowserDialog();
            fd.ShowNewFolderButton = true;

            if (fd.ShowDialog() != DialogResult.OK)
                return;

            string plikDocelowy = fd.SelectedPath + "\\GOKonfig.xml";

            GeneratorOfertyConf cfg = DajKonfig();
            string blad = string.Empty;
            if (cfg.CzyPoprawne(out blad) == true)
                cfg.Zapisz(plikDocelowy);
            else
                Teksty.Blad(blad);
        }

        /// <summary>
        /// Snapshot of the current controls; prefixes are joined with '|', so ["AB","CD"] becomes
        /// "AB|CD". Any exception while building it yields null.
        /// </summary>
        private GeneratorOfertyConf DajKonfig()
        {
            try
            {
                GeneratorOfertyConf cfg = new GeneratorOfertyConf()
                {
                    Waluta = cBWaluty.Text,
                    Sciezka = tbKatalogExportu.Text,
                    Prefiksy = String.Join("|", DajPrefiksy()),
                    CzyCalaOferta = rbCalaOferta.Checked,
                    CzyOferowane = CzyTylkoOferowane(),
                    CzyWybranaFilia = cbWyborFili.Checked,
                    NrFilii = DajFilie(),
                    BazaCzyCSV = rbOferta.Checked,
                    CzyWybranePrefiksy = cbCzyGrupyPrefiksow.Checked,
                    NrPrefiksow = cBPrefiksGrupy.SelectedIndex,
                    CzyOferowaneArtykul = cbOferowaneArt.Checked
                };
                return cfg;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Idle state: options and Generate enabled, Cancel disabled; the reverse of
        /// PrzelaczGenerowanie.
        /// </summary>
        private void PrzelaczBezczynnosc()
        {
            groupBox1.Enabled = true;
            groupBox2.Enabled = true;
            btZapiszKonfig.Enabled = true;
            groupBox7.Enabled = true;
            btGeneruj.Enabled = true;
            btPrzerwij.Enabled = false;
        }
        private void PrzelaczGenerowanie()
        {
            groupBox1.Enabled = false;
            groupBox2.Enabled = false;
            btZapiszKonfig.Enabled = false;
            groupBox7.Enabled = false;
            btGeneruj.Enabled = false;
            btPrzerwij.Enabled = true;
        }

        /// <summary>
        /// The worker supports cancellation, so this only raises CancellationPending; the run ends,
        /// and the UI returns to idle, only when DoWork returns.
        /// </summary>
        private void btPrzerwij_Click(object sender, EventArgs e)
        {
            bwGenerowanieOferty.CancelAsync();
            Powiadom(" Czekaj, trwa anulowanie generowania oferty ....");
        }

        /// <summary>
        /// Callable from any thread; Invoke blocks until the line is added on the UI thread. The
        /// stamp uses the hours component only, so 1 h 2 min 5 s gives "01:02:05" and 25 h would
        /// show "01".
        /// </summary>
        public void Powiadom(string info)
        {
            TimeSpan ts = System.DateTime.Now - start;

            string czas = string.Format("{0:D2}:{1:D2}:{2:D2}",
                                            ts.Hours,
                                            ts.Minutes,
                                            ts.Seconds);
            powiadom delg = new powiadom(DodajTekstLbRaport);
            this.Invoke(delg, new object[] {czas + " - " + info });
        }

        delegate void powiadom(string tekst);

        public void DodajTekstLbRaport(string tekst)
        {
            lbRaport.Items.Add(tekst);
        }

        private void btTest_Click(object sender, EventArgs e)
        {
            lbRaport.Items.Clear();
            wybranePrefiksy = DajPrefiksy();
            if (wybranePrefiksy.Length == 0)
            {
                MessageBox.Show("Brak wskazanych prefiksów");
                Powiadom("Brak wskazanych prefiksów");
                return;
            }

            PrzelaczGenerowanie();

            SQLiExport sql = new SQLiExport();
            sql.WyrazZainteresowanie(this); //aby wysyłać informacje o statusie działania
            bwGenerowanieOferty.RunWorkerAsync();
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches the form from any control; during a run it requests
        /// cancellation, and Close is then turned by FormClosing into a close after the run.
        /// </summary>
        private void FmGeneratorOferty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (btPrzerwij.Enabled == true)
                    this.btPrzerwij_Click(null, null);

                this.Close();
            }
        }

        /// <summary>
        /// While a generation runs the form stays open: the run is asked to cancel and the form
        /// closes when it has ended.
        /// </summary>
        private void FmGeneratorOferty_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (btPrzerwij.Enabled == true)
            {
                bwGenerowanieOferty.CancelAsync();
                zamknijPoGenerowaniu = true;
                e.Cancel = true;
            }
        }
    }
}

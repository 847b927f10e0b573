using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace SelroTro.GeneratorOferty
{
    /// <summary>
    /// Edits the prefix groups of GrupyPrefiksow.xml in the shape FmGeneratorOferty reads: each table is
    /// a group named by the table, the first column of each row a prefix. Only Zapisz writes the file.
    /// </summary>
    public partial class FmPrefiksy : Form
    {
        private const string plikGrup = "GrupyPrefiksow.xml";
        private DataSet ds = new DataSet();
        private string grupaWSiatce;

        public FmPrefiksy()
        {
            InitializeComponent();
        }

        private void FmPrefiksy_Load(object sender, EventArgs e)
        {
            if (File.Exists(plikGrup))
                ds.ReadXml(plikGrup);
            foreach (DataTable dt in ds.Tables)
            {
                lbGrupy.Items.Add(dt.TableName);
            }
        }

        /// <summary>
        /// An empty name, or one already in the file, is refused with a message under the list.
        /// </summary>
        private void btDodajGrupe_Click(object sender, EventArgs e)
        {
            string nazwa = tbNazwaGrupy.Text.Trim();
            if (nazwa == "")
            {
                lKomunikat.Text = "Podaj nazwę grupy";
                return;
            }
            if (ds.Tables.Contains(nazwa))
            {
                lKomunikat.Text = "Grupa " + nazwa + " już istnieje";
                return;
            }
            lKomunikat.Text = "";
            ds.Tables.Add(nazwa).Columns.Add("Prefiks", typeof(string));
            lbGrupy.SelectedIndex = lbGrupy.Items.Add(nazwa);
            tbNazwaGrupy.Clear();
        }

        private void btUsunGrupe_Click(object sender, EventArgs e)
        {
            if (lbGrupy.SelectedItem == null)
                return;
            string nazwa = (string)lbGrupy.SelectedItem;
            ds.Tables.Remove(nazwa);
            lbGrupy.Items.Remove(nazwa);
        }

        /// <summary>
        /// The grid holds the prefixes of the selected group; those of the group shown before are
        /// taken back into its table first. The grid is filled rather than bound to the table, since
        /// under Mono a bound grid loses the row being typed.
        /// </summary>
        private void lbGrupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            PrzepiszPrefiksy();
            dgvPrefiksy.Rows.Clear();
            grupaWSiatce = (string)lbGrupy.SelectedItem;
            if (grupaWSiatce == null)
                return;
            foreach (DataRow row in ds.Tables[grupaWSiatce].Rows)
            {
                dgvPrefiksy.Rows.Add(row[0]);
            }
        }

        private void PrzepiszPrefiksy()
        {
            if (grupaWSiatce == null || !ds.Tables.Contains(grupaWSiatce))
                return;
            dgvPrefiksy.EndEdit();
            DataTable dt = ds.Tables[grupaWSiatce];
            dt.Rows.Clear();
            foreach (DataGridViewRow row in dgvPrefiksy.Rows)
            {
                if (!row.IsNewRow)
                    dt.Rows.Add(row.Cells[0].Value);
            }
        }

        /// <summary>
        /// The schema is written with the data, so that a group with no prefix yet stays in the file.
        /// </summary>
        private void btZapisz_Click(object sender, EventArgs e)
        {
            PrzepiszPrefiksy();
            ds.WriteXml(plikGrup, XmlWriteMode.WriteSchema);
            Close();
        }
    }
}

namespace SelroTro.GeneratorOferty
{
    partial class FmGeneratorOferty
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btWybierzPlik = new System.Windows.Forms.Button();
            this.tbKatalogExportu = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cBWaluty = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbOferowaneArt = new System.Windows.Forms.CheckBox();
            this.cbWyborFili = new System.Windows.Forms.CheckBox();
            this.cbFilia = new System.Windows.Forms.ComboBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.rbCenyStany = new System.Windows.Forms.RadioButton();
            this.rbCalaOferta = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rBOferowane = new System.Windows.Forms.RadioButton();
            this.rBWszystkie = new System.Windows.Forms.RadioButton();
            this.cbCzyGrupyPrefiksow = new System.Windows.Forms.CheckBox();
            this.cBPrefiksGrupy = new System.Windows.Forms.ComboBox();
            this.bPrefiksGrupy = new System.Windows.Forms.Button();
            this.lbRaport = new System.Windows.Forms.ListBox();
            this.btPrzerwij = new System.Windows.Forms.Button();
            this.btGeneruj = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btZapiszKonfig = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.rbOferta = new System.Windows.Forms.RadioButton();
            this.rbPlikCSV = new System.Windows.Forms.RadioButton();
            this.bwGenerowanieOferty = new System.ComponentModel.BackgroundWorker();
            this.ofdOtworz = new System.Windows.Forms.OpenFileDialog();
            this.sfdKonfig = new System.Windows.Forms.SaveFileDialog();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.btWybierzPlik);
            this.groupBox2.Controls.Add(this.tbKatalogExportu);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.cBWaluty);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox2.Location = new System.Drawing.Point(14, 56);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox2.Size = new System.Drawing.Size(273, 119);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Parametry";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 13);
            this.label3.TabIndex = 32;
            this.label3.Text = "Katalog exportu oferty:";
            // 
            // btWybierzPlik
            // 
            this.btWybierzPlik.Location = new System.Drawing.Point(231, 81);
            this.btWybierzPlik.Name = "btWybierzPlik";
            this.btWybierzPlik.Size = new System.Drawing.Size(30, 21);
            this.btWybierzPlik.TabIndex = 30;
            this.btWybierzPlik.Text = "...";
            this.btWybierzPlik.UseVisualStyleBackColor = true;
            this.btWybierzPlik.Click += new System.EventHandler(this.btWybierzPlik_Click);
            // 
            // tbKatalogExportu
            // 
            this.tbKatalogExportu.Location = new System.Drawing.Point(13, 82);
            this.tbKatalogExportu.Name = "tbKatalogExportu";
            this.tbKatalogExportu.Size = new System.Drawing.Size(206, 20);
            this.tbKatalogExportu.TabIndex = 31;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Waluta:";
            // 
            // cBWaluty
            // 
            this.cBWaluty.AllowDrop = true;
            this.cBWaluty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cBWaluty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cBWaluty.BackColor = System.Drawing.Color.White;
            this.cBWaluty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBWaluty.Location = new System.Drawing.Point(79, 27);
            this.cBWaluty.Name = "cBWaluty";
            this.cBWaluty.Size = new System.Drawing.Size(83, 21);
            this.cBWaluty.TabIndex = 22;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbOferowaneArt);
            this.groupBox1.Controls.Add(this.cbWyborFili);
            this.groupBox1.Controls.Add(this.cbFilia);
            this.groupBox1.Controls.Add(this.groupBox6);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.cbCzyGrupyPrefiksow);
            this.groupBox1.Controls.Add(this.cBPrefiksGrupy);
            this.groupBox1.Controls.Add(this.bPrefiksGrupy);
            this.groupBox1.Location = new System.Drawing.Point(14, 186);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox1.Size = new System.Drawing.Size(273, 309);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ograniczenia";
            // 
            // cbOferowaneArt
            // 
            this.cbOferowaneArt.AutoSize = true;
            this.cbOferowaneArt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbOferowaneArt.Location = new System.Drawing.Point(22, 139);
            this.cbOferowaneArt.Name = "cbOferowaneArt";
            this.cbOferowaneArt.Size = new System.Drawing.Size(120, 17);
            this.cbOferowaneArt.TabIndex = 30;
            this.cbOferowaneArt.Text = "Oferowane (artykuł)";
            this.cbOferowaneArt.UseVisualStyleBackColor = true;
            // 
            // cbWyborFili
            // 
            this.cbWyborFili.AutoSize = true;
            this.cbWyborFili.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbWyborFili.Location = new System.Drawing.Point(14, 247);
            this.cbWyborFili.Name = "cbWyborFili";
            this.cbWyborFili.Size = new System.Drawing.Size(131, 17);
            this.cbWyborFili.TabIndex = 29;
            this.cbWyborFili.Text = "Oferta dla wybranej filii";
            this.cbWyborFili.UseVisualStyleBackColor = true;
            this.cbWyborFili.CheckedChanged += new System.EventHandler(this.cbWyborFili_CheckedChanged);
            // 
            // cbFilia
            // 
            this.cbFilia.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbFilia.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbFilia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFilia.Enabled = false;
            this.cbFilia.Location = new System.Drawing.Point(14, 270);
            this.cbFilia.Name = "cbFilia";
            this.cbFilia.Size = new System.Drawing.Size(245, 21);
            this.cbFilia.Sorted = true;
            this.cbFilia.TabIndex = 28;
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox6.Controls.Add(this.rbCenyStany);
            this.groupBox6.Controls.Add(this.rbCalaOferta);
            this.groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 0.01F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox6.Location = new System.Drawing.Point(13, 173);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(246, 54);
            this.groupBox6.TabIndex = 27;
            this.groupBox6.TabStop = false;
            // 
            // rbCenyStany
            // 
            this.rbCenyStany.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rbCenyStany.Location = new System.Drawing.Point(9, 30);
            this.rbCenyStany.Name = "rbCenyStany";
            this.rbCenyStany.Size = new System.Drawing.Size(104, 17);
            this.rbCenyStany.TabIndex = 20;
            this.rbCenyStany.Text = "Ceny i stany";
            this.rbCenyStany.UseVisualStyleBackColor = true;
            // 
            // rbCalaOferta
            // 
            this.rbCalaOferta.Checked = true;
            this.rbCalaOferta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rbCalaOferta.Location = new System.Drawing.Point(9, 7);
            this.rbCalaOferta.Name = "rbCalaOferta";
            this.rbCalaOferta.Size = new System.Drawing.Size(116, 17);
            this.rbCalaOferta.TabIndex = 21;
            this.rbCalaOferta.TabStop = true;
            this.rbCalaOferta.Text = "Cała oferta";
            this.rbCalaOferta.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox3.Controls.Add(this.rBOferowane);
            this.groupBox3.Controls.Add(this.rBWszystkie);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 0.01F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox3.Location = new System.Drawing.Point(13, 79);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(246, 54);
            this.groupBox3.TabIndex = 26;
            this.groupBox3.TabStop = false;
            // 
            // rBOferowane
            // 
            this.rBOferowane.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rBOferowane.Location = new System.Drawing.Point(9, 30);
            this.rBOferowane.Name = "rBOferowane";
            this.rBOferowane.Size = new System.Drawing.Size(230, 18);
            this.rBOferowane.TabIndex = 20;
            this.rBOferowane.Text = "Tylko oferowane (prefiks)";
            this.rBOferowane.UseVisualStyleBackColor = true;
            // 
            // rBWszystkie
            // 
            this.rBWszystkie.Checked = true;
            this.rBWszystkie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rBWszystkie.Location = new System.Drawing.Point(9, 7);
            this.rBWszystkie.Name = "rBWszystkie";
            this.rBWszystkie.Size = new System.Drawing.Size(116, 17);
            this.rBWszystkie.TabIndex = 21;
            this.rBWszystkie.TabStop = true;
            this.rBWszystkie.Text = "Wszystkie aktywne";
            this.rBWszystkie.UseVisualStyleBackColor = true;
            // 
            // cbCzyGrupyPrefiksow
            // 
            this.cbCzyGrupyPrefiksow.AutoSize = true;
            this.cbCzyGrupyPrefiksow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbCzyGrupyPrefiksow.Location = new System.Drawing.Point(13, 27);
            this.cbCzyGrupyPrefiksow.Name = "cbCzyGrupyPrefiksow";
            this.cbCzyGrupyPrefiksow.Size = new System.Drawing.Size(102, 17);
            this.cbCzyGrupyPrefiksow.TabIndex = 25;
            this.cbCzyGrupyPrefiksow.Text = "Grupy prefiksow";
            this.cbCzyGrupyPrefiksow.UseVisualStyleBackColor = true;
            this.cbCzyGrupyPrefiksow.CheckedChanged += new System.EventHandler(this.cbGrupyPrefiksow_CheckedChanged);
            // 
            // cBPrefiksGrupy
            // 
            this.cBPrefiksGrupy.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cBPrefiksGrupy.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cBPrefiksGrupy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBPrefiksGrupy.Enabled = false;
            this.cBPrefiksGrupy.Location = new System.Drawing.Point(13, 48);
            this.cBPrefiksGrupy.Name = "cBPrefiksGrupy";
            this.cBPrefiksGrupy.Size = new System.Drawing.Size(246, 21);
            this.cBPrefiksGrupy.Sorted = true;
            this.cBPrefiksGrupy.TabIndex = 24;
            // 
            // bPrefiksGrupy
            // 
            this.bPrefiksGrupy.Enabled = false;
            this.bPrefiksGrupy.Location = new System.Drawing.Point(231, 23);
            this.bPrefiksGrupy.Name = "bPrefiksGrupy";
            this.bPrefiksGrupy.Size = new System.Drawing.Size(30, 21);
            this.bPrefiksGrupy.TabIndex = 23;
            this.bPrefiksGrupy.Text = "...";
            this.bPrefiksGrupy.UseVisualStyleBackColor = true;
            this.bPrefiksGrupy.Click += new System.EventHandler(this.bPrefiksGrupy_Click);
            // 
            // lbRaport
            // 
            this.lbRaport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbRaport.FormattingEnabled = true;
            this.lbRaport.Location = new System.Drawing.Point(298, 13);
            this.lbRaport.Name = "lbRaport";
            this.lbRaport.Size = new System.Drawing.Size(676, 628);
            this.lbRaport.TabIndex = 30;
            // 
            // btPrzerwij
            // 
            this.btPrzerwij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btPrzerwij.Location = new System.Drawing.Point(93, 621);
            this.btPrzerwij.Name = "btPrzerwij";
            this.btPrzerwij.Size = new System.Drawing.Size(75, 23);
            this.btPrzerwij.TabIndex = 28;
            this.btPrzerwij.Text = "Przerwij";
            this.btPrzerwij.UseVisualStyleBackColor = true;
            this.btPrzerwij.Click += new System.EventHandler(this.btPrzerwij_Click);
            // 
            // btGeneruj
            // 
            this.btGeneruj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btGeneruj.Location = new System.Drawing.Point(12, 621);
            this.btGeneruj.Name = "btGeneruj";
            this.btGeneruj.Size = new System.Drawing.Size(75, 23);
            this.btGeneruj.TabIndex = 27;
            this.btGeneruj.Text = "Generuj";
            this.btGeneruj.UseVisualStyleBackColor = true;
            this.btGeneruj.Click += new System.EventHandler(this.btGeneruj_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btZapiszKonfig);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Controls.Add(this.groupBox7);
            this.panel2.Controls.Add(this.btPrzerwij);
            this.panel2.Controls.Add(this.btGeneruj);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(5);
            this.panel2.Size = new System.Drawing.Size(293, 652);
            this.panel2.TabIndex = 29;
            // 
            // btZapiszKonfig
            // 
            this.btZapiszKonfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btZapiszKonfig.Location = new System.Drawing.Point(83, 501);
            this.btZapiszKonfig.Name = "btZapiszKonfig";
            this.btZapiszKonfig.Size = new System.Drawing.Size(133, 23);
            this.btZapiszKonfig.TabIndex = 0;
            this.btZapiszKonfig.Text = "Zapisz Konfigurację";
            this.btZapiszKonfig.UseVisualStyleBackColor = true;
            this.btZapiszKonfig.Click += new System.EventHandler(this.btZapiszKonfig_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBox7.Controls.Add(this.rbOferta);
            this.groupBox7.Controls.Add(this.rbPlikCSV);
            this.groupBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 0.01F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox7.Location = new System.Drawing.Point(14, 13);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(273, 37);
            this.groupBox7.TabIndex = 31;
            this.groupBox7.TabStop = false;
            // 
            // rbOferta
            // 
            this.rbOferta.Checked = true;
            this.rbOferta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rbOferta.Location = new System.Drawing.Point(34, 5);
            this.rbOferta.Name = "rbOferta";
            this.rbOferta.Size = new System.Drawing.Size(76, 26);
            this.rbOferta.TabIndex = 20;
            this.rbOferta.TabStop = true;
            this.rbOferta.Text = "Pliki oferty";
            this.rbOferta.UseVisualStyleBackColor = true;
            // 
            // rbPlikCSV
            // 
            this.rbPlikCSV.Enabled = false;
            this.rbPlikCSV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rbPlikCSV.Location = new System.Drawing.Point(169, 7);
            this.rbPlikCSV.Name = "rbPlikCSV";
            this.rbPlikCSV.Size = new System.Drawing.Size(83, 23);
            this.rbPlikCSV.TabIndex = 21;
            this.rbPlikCSV.Text = "Plik CSV";
            this.rbPlikCSV.UseVisualStyleBackColor = true;
            // 
            // bwGenerowanieOferty
            // 
            this.bwGenerowanieOferty.WorkerSupportsCancellation = true;
            this.bwGenerowanieOferty.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwGenerowanieOferty_DoWork);
            this.bwGenerowanieOferty.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwGenerowanieOferty_RunWorkerCompleted);
            // 
            // ofdOtworz
            // 
            this.ofdOtworz.AddExtension = false;
            this.ofdOtworz.CheckFileExists = false;
            this.ofdOtworz.CheckPathExists = false;
            this.ofdOtworz.DefaultExt = "db";
            this.ofdOtworz.SupportMultiDottedExtensions = true;
            // 
            // FmGeneratorOferty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(986, 652);
            this.KeyPreview = true;
            this.Controls.Add(this.lbRaport);
            this.Controls.Add(this.panel2);
            this.Name = "FmGeneratorOferty";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Generator oferty";
            this.Load += new System.EventHandler(this.FmGeneratorOferty_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmGeneratorOferty_KeyDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmGeneratorOferty_FormClosing);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cBPrefiksGrupy;
        private System.Windows.Forms.Button bPrefiksGrupy;
        private System.Windows.Forms.ComboBox cBWaluty;
        private System.Windows.Forms.RadioButton rBOferowane;
        private System.Windows.Forms.RadioButton rBWszystkie;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox cbCzyGrupyPrefiksow;
        private System.Windows.Forms.Button btPrzerwij;
        private System.Windows.Forms.Button btGeneruj;
        private System.Windows.Forms.ListBox lbRaport;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.RadioButton rbCenyStany;
        private System.Windows.Forms.RadioButton rbCalaOferta;
        private System.Windows.Forms.CheckBox cbWyborFili;
        private System.Windows.Forms.ComboBox cbFilia;
        private System.ComponentModel.BackgroundWorker bwGenerowanieOferty;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btWybierzPlik;
        private System.Windows.Forms.TextBox tbKatalogExportu;
        private System.Windows.Forms.OpenFileDialog ofdOtworz;
        private System.Windows.Forms.Button btZapiszKonfig;
        private System.Windows.Forms.SaveFileDialog sfdKonfig;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.RadioButton rbOferta;
        private System.Windows.Forms.RadioButton rbPlikCSV;
        private System.Windows.Forms.CheckBox cbOferowaneArt;
    }
}

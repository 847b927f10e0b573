namespace SelroTro.GeneratorOferty
{
    partial class FmPrefiksy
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
            this.label1 = new System.Windows.Forms.Label();
            this.lbGrupy = new System.Windows.Forms.ListBox();
            this.tbNazwaGrupy = new System.Windows.Forms.TextBox();
            this.btDodajGrupe = new System.Windows.Forms.Button();
            this.btUsunGrupe = new System.Windows.Forms.Button();
            this.lKomunikat = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dgvPrefiksy = new System.Windows.Forms.DataGridView();
            this.colPrefiks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btZapisz = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrefiksy)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Grupy prefiksów:";
            // 
            // lbGrupy
            // 
            this.lbGrupy.FormattingEnabled = true;
            this.lbGrupy.Location = new System.Drawing.Point(12, 25);
            this.lbGrupy.Name = "lbGrupy";
            this.lbGrupy.Size = new System.Drawing.Size(180, 225);
            this.lbGrupy.TabIndex = 1;
            this.lbGrupy.SelectedIndexChanged += new System.EventHandler(this.lbGrupy_SelectedIndexChanged);
            // 
            // tbNazwaGrupy
            // 
            this.tbNazwaGrupy.Location = new System.Drawing.Point(12, 260);
            this.tbNazwaGrupy.Name = "tbNazwaGrupy";
            this.tbNazwaGrupy.Size = new System.Drawing.Size(180, 20);
            this.tbNazwaGrupy.TabIndex = 2;
            // 
            // btDodajGrupe
            // 
            this.btDodajGrupe.Location = new System.Drawing.Point(12, 286);
            this.btDodajGrupe.Name = "btDodajGrupe";
            this.btDodajGrupe.Size = new System.Drawing.Size(85, 23);
            this.btDodajGrupe.TabIndex = 3;
            this.btDodajGrupe.Text = "Dodaj grupę";
            this.btDodajGrupe.UseVisualStyleBackColor = true;
            this.btDodajGrupe.Click += new System.EventHandler(this.btDodajGrupe_Click);
            // 
            // btUsunGrupe
            // 
            this.btUsunGrupe.Location = new System.Drawing.Point(107, 286);
            this.btUsunGrupe.Name = "btUsunGrupe";
            this.btUsunGrupe.Size = new System.Drawing.Size(85, 23);
            this.btUsunGrupe.TabIndex = 4;
            this.btUsunGrupe.Text = "Usuń grupę";
            this.btUsunGrupe.UseVisualStyleBackColor = true;
            this.btUsunGrupe.Click += new System.EventHandler(this.btUsunGrupe_Click);
            // 
            // lKomunikat
            // 
            this.lKomunikat.ForeColor = System.Drawing.Color.Red;
            this.lKomunikat.Location = new System.Drawing.Point(12, 315);
            this.lKomunikat.Name = "lKomunikat";
            this.lKomunikat.Size = new System.Drawing.Size(290, 20);
            this.lKomunikat.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(205, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Prefiksy:";
            // 
            // dgvPrefiksy
            // 
            this.dgvPrefiksy.AllowUserToAddRows = true;
            this.dgvPrefiksy.AllowUserToDeleteRows = true;
            this.dgvPrefiksy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPrefiksy.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPrefiks});
            this.dgvPrefiksy.Location = new System.Drawing.Point(205, 25);
            this.dgvPrefiksy.Name = "dgvPrefiksy";
            this.dgvPrefiksy.Size = new System.Drawing.Size(250, 284);
            this.dgvPrefiksy.TabIndex = 7;
            // 
            // colPrefiks
            // 
            this.colPrefiks.HeaderText = "Prefiks";
            this.colPrefiks.Name = "colPrefiks";
            // 
            // btZapisz
            // 
            this.btZapisz.Location = new System.Drawing.Point(380, 340);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 23);
            this.btZapisz.TabIndex = 8;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.UseVisualStyleBackColor = true;
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // FmPrefiksy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 375);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbGrupy);
            this.Controls.Add(this.tbNazwaGrupy);
            this.Controls.Add(this.btDodajGrupe);
            this.Controls.Add(this.btUsunGrupe);
            this.Controls.Add(this.lKomunikat);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dgvPrefiksy);
            this.Controls.Add(this.btZapisz);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmPrefiksy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Grupy prefiksów";
            this.Load += new System.EventHandler(this.FmPrefiksy_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrefiksy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lbGrupy;
        private System.Windows.Forms.TextBox tbNazwaGrupy;
        private System.Windows.Forms.Button btDodajGrupe;
        private System.Windows.Forms.Button btUsunGrupe;
        private System.Windows.Forms.Label lKomunikat;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dgvPrefiksy;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrefiks;
        private System.Windows.Forms.Button btZapisz;
    }
}

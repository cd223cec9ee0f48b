namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class Zusatzstoffeverwaltung
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Zusatzstoffeverwaltung));
            this.lblKennziffer = new System.Windows.Forms.Label();
            this.btnLoeschen = new System.Windows.Forms.Button();
            this.btnNeu = new System.Windows.Forms.Button();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.txbBezeichnung = new System.Windows.Forms.TextBox();
            this.lblBezeichnung = new System.Windows.Forms.Label();
            this.lblUeberschrift = new System.Windows.Forms.Label();
            this.txbKennziffer = new System.Windows.Forms.TextBox();
            this.btnSchliessen = new System.Windows.Forms.Button();
            this.chbAllergen = new System.Windows.Forms.CheckBox();
            this.chbDominant = new System.Windows.Forms.CheckBox();
            this.dgvZusatzstoffe = new System.Windows.Forms.DataGridView();
            this.Kurzbezeichnung = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKuerzel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBezeichnung = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKennziffer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAllergen = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDominant = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.grbAuswahl = new System.Windows.Forms.GroupBox();
            this.txb_Kurzbezeichnung = new System.Windows.Forms.TextBox();
            this.lbl_Kurzbezeichnung = new System.Windows.Forms.Label();
            this.lblKuerzel = new System.Windows.Forms.Label();
            this.txbKuerzel = new System.Windows.Forms.TextBox();
            this.btnBearbeiten = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZusatzstoffe)).BeginInit();
            this.grbAuswahl.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblKennziffer
            // 
            this.lblKennziffer.AutoSize = true;
            this.lblKennziffer.Location = new System.Drawing.Point(3, 114);
            this.lblKennziffer.Name = "lblKennziffer";
            this.lblKennziffer.Size = new System.Drawing.Size(74, 17);
            this.lblKennziffer.TabIndex = 33;
            this.lblKennziffer.Text = "Kennziffer";
            this.lblKennziffer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnLoeschen
            // 
            this.btnLoeschen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLoeschen.AutoSize = true;
            this.btnLoeschen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLoeschen.ImageIndex = 0;
            this.btnLoeschen.Location = new System.Drawing.Point(168, 538);
            this.btnLoeschen.Name = "btnLoeschen";
            this.btnLoeschen.Size = new System.Drawing.Size(91, 31);
            this.btnLoeschen.TabIndex = 7;
            this.btnLoeschen.Text = "Löschen";
            this.btnLoeschen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnLoeschen.UseVisualStyleBackColor = true;
            this.btnLoeschen.Click += new System.EventHandler(this.btnLoeschen_Click);
            // 
            // btnNeu
            // 
            this.btnNeu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNeu.AutoSize = true;
            this.btnNeu.Location = new System.Drawing.Point(12, 538);
            this.btnNeu.Name = "btnNeu";
            this.btnNeu.Size = new System.Drawing.Size(53, 31);
            this.btnNeu.TabIndex = 6;
            this.btnNeu.Text = "Neu";
            this.btnNeu.UseVisualStyleBackColor = true;
            this.btnNeu.Click += new System.EventHandler(this.btnNeu_Click);
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSpeichern.AutoSize = true;
            this.btnSpeichern.Location = new System.Drawing.Point(12, 538);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(104, 31);
            this.btnSpeichern.TabIndex = 5;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // txbBezeichnung
            // 
            this.txbBezeichnung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txbBezeichnung.Location = new System.Drawing.Point(129, 73);
            this.txbBezeichnung.MaxLength = 500;
            this.txbBezeichnung.Name = "txbBezeichnung";
            this.txbBezeichnung.Size = new System.Drawing.Size(320, 25);
            this.txbBezeichnung.TabIndex = 3;
            // 
            // lblBezeichnung
            // 
            this.lblBezeichnung.AutoSize = true;
            this.lblBezeichnung.Location = new System.Drawing.Point(0, 81);
            this.lblBezeichnung.Name = "lblBezeichnung";
            this.lblBezeichnung.Size = new System.Drawing.Size(93, 17);
            this.lblBezeichnung.TabIndex = 32;
            this.lblBezeichnung.Text = "Bezeichnung";
            this.lblBezeichnung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUeberschrift
            // 
            this.lblUeberschrift.AutoSize = true;
            this.lblUeberschrift.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUeberschrift.Location = new System.Drawing.Point(12, 9);
            this.lblUeberschrift.Name = "lblUeberschrift";
            this.lblUeberschrift.Size = new System.Drawing.Size(193, 22);
            this.lblUeberschrift.TabIndex = 22;
            this.lblUeberschrift.Text = "Zusatzstoffverwaltung";
            this.lblUeberschrift.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txbKennziffer
            // 
            this.txbKennziffer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txbKennziffer.Location = new System.Drawing.Point(129, 111);
            this.txbKennziffer.MaxLength = 3;
            this.txbKennziffer.Name = "txbKennziffer";
            this.txbKennziffer.Size = new System.Drawing.Size(320, 25);
            this.txbKennziffer.TabIndex = 4;
            this.txbKennziffer.TextChanged += new System.EventHandler(this.txbKennziffer_TextChanged);
            // 
            // btnSchliessen
            // 
            this.btnSchliessen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSchliessen.Location = new System.Drawing.Point(327, 538);
            this.btnSchliessen.Name = "btnSchliessen";
            this.btnSchliessen.Size = new System.Drawing.Size(137, 31);
            this.btnSchliessen.TabIndex = 8;
            this.btnSchliessen.Text = "Schließen";
            this.btnSchliessen.UseVisualStyleBackColor = true;
            this.btnSchliessen.Click += new System.EventHandler(this.btnSchliessen_Click);
            // 
            // chbAllergen
            // 
            this.chbAllergen.AutoSize = true;
            this.chbAllergen.Checked = true;
            this.chbAllergen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbAllergen.Location = new System.Drawing.Point(6, 174);
            this.chbAllergen.Name = "chbAllergen";
            this.chbAllergen.Size = new System.Drawing.Size(79, 21);
            this.chbAllergen.TabIndex = 41;
            this.chbAllergen.Text = "Allergen";
            this.chbAllergen.UseVisualStyleBackColor = true;
            this.chbAllergen.CheckedChanged += new System.EventHandler(this.chbAllergen_CheckedChanged);
            // 
            // chbDominant
            // 
            this.chbDominant.AutoSize = true;
            this.chbDominant.Checked = true;
            this.chbDominant.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbDominant.Location = new System.Drawing.Point(6, 201);
            this.chbDominant.Name = "chbDominant";
            this.chbDominant.Size = new System.Drawing.Size(90, 21);
            this.chbDominant.TabIndex = 42;
            this.chbDominant.Text = "Dominant";
            this.chbDominant.UseVisualStyleBackColor = true;
            this.chbDominant.CheckedChanged += new System.EventHandler(this.chbDominant_CheckedChanged);
            // 
            // dgvZusatzstoffe
            // 
            this.dgvZusatzstoffe.AllowUserToAddRows = false;
            this.dgvZusatzstoffe.AllowUserToDeleteRows = false;
            this.dgvZusatzstoffe.AllowUserToResizeColumns = false;
            this.dgvZusatzstoffe.AllowUserToResizeRows = false;
            this.dgvZusatzstoffe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvZusatzstoffe.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvZusatzstoffe.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvZusatzstoffe.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvZusatzstoffe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvZusatzstoffe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Kurzbezeichnung,
            this.colKuerzel,
            this.colBezeichnung,
            this.colKennziffer,
            this.colAllergen,
            this.colDominant});
            this.dgvZusatzstoffe.Location = new System.Drawing.Point(12, 48);
            this.dgvZusatzstoffe.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.dgvZusatzstoffe.MultiSelect = false;
            this.dgvZusatzstoffe.Name = "dgvZusatzstoffe";
            this.dgvZusatzstoffe.ReadOnly = true;
            this.dgvZusatzstoffe.RowHeadersVisible = false;
            this.dgvZusatzstoffe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvZusatzstoffe.Size = new System.Drawing.Size(452, 237);
            this.dgvZusatzstoffe.TabIndex = 43;
            this.dgvZusatzstoffe.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvZusatzstoffe_RowsAdded);
            this.dgvZusatzstoffe.SelectionChanged += new System.EventHandler(this.dgvZusatzstoffe_SelectionChanged);
            // 
            // Kurzbezeichnung
            // 
            this.Kurzbezeichnung.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Kurzbezeichnung.DataPropertyName = "Kurzbezeichnung";
            this.Kurzbezeichnung.HeaderText = "Kurzbez.";
            this.Kurzbezeichnung.Name = "Kurzbezeichnung";
            this.Kurzbezeichnung.ReadOnly = true;
            this.Kurzbezeichnung.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Kurzbezeichnung.Width = 73;
            // 
            // colKuerzel
            // 
            this.colKuerzel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colKuerzel.DataPropertyName = "Kuerzel";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colKuerzel.DefaultCellStyle = dataGridViewCellStyle1;
            this.colKuerzel.HeaderText = "Kürzel";
            this.colKuerzel.Name = "colKuerzel";
            this.colKuerzel.ReadOnly = true;
            this.colKuerzel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colKuerzel.Width = 56;
            // 
            // colBezeichnung
            // 
            this.colBezeichnung.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colBezeichnung.DataPropertyName = "Zusatzstoff_Bez";
            this.colBezeichnung.HeaderText = "Bezeichnung";
            this.colBezeichnung.Name = "colBezeichnung";
            this.colBezeichnung.ReadOnly = true;
            this.colBezeichnung.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colKennziffer
            // 
            this.colKennziffer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colKennziffer.DataPropertyName = "Kennziffer";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colKennziffer.DefaultCellStyle = dataGridViewCellStyle2;
            this.colKennziffer.HeaderText = "Kennziffer";
            this.colKennziffer.Name = "colKennziffer";
            this.colKennziffer.ReadOnly = true;
            this.colKennziffer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colKennziffer.Width = 80;
            // 
            // colAllergen
            // 
            this.colAllergen.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colAllergen.DataPropertyName = "Ist_Allergen";
            this.colAllergen.HeaderText = "Allergen";
            this.colAllergen.Name = "colAllergen";
            this.colAllergen.ReadOnly = true;
            this.colAllergen.Width = 66;
            // 
            // colDominant
            // 
            this.colDominant.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colDominant.DataPropertyName = "Ist_Dominant";
            this.colDominant.HeaderText = "Dominant";
            this.colDominant.Name = "colDominant";
            this.colDominant.ReadOnly = true;
            this.colDominant.Width = 77;
            // 
            // grbAuswahl
            // 
            this.grbAuswahl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbAuswahl.Controls.Add(this.txb_Kurzbezeichnung);
            this.grbAuswahl.Controls.Add(this.lbl_Kurzbezeichnung);
            this.grbAuswahl.Controls.Add(this.lblKuerzel);
            this.grbAuswahl.Controls.Add(this.txbKuerzel);
            this.grbAuswahl.Controls.Add(this.chbAllergen);
            this.grbAuswahl.Controls.Add(this.lblBezeichnung);
            this.grbAuswahl.Controls.Add(this.txbBezeichnung);
            this.grbAuswahl.Controls.Add(this.lblKennziffer);
            this.grbAuswahl.Controls.Add(this.txbKennziffer);
            this.grbAuswahl.Controls.Add(this.chbDominant);
            this.grbAuswahl.Location = new System.Drawing.Point(12, 304);
            this.grbAuswahl.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.grbAuswahl.Name = "grbAuswahl";
            this.grbAuswahl.Size = new System.Drawing.Size(452, 228);
            this.grbAuswahl.TabIndex = 44;
            this.grbAuswahl.TabStop = false;
            this.grbAuswahl.Text = "Ausgewählter Zusatzstoff";
            // 
            // txb_Kurzbezeichnung
            // 
            this.txb_Kurzbezeichnung.Location = new System.Drawing.Point(129, 39);
            this.txb_Kurzbezeichnung.MaxLength = 20;
            this.txb_Kurzbezeichnung.Name = "txb_Kurzbezeichnung";
            this.txb_Kurzbezeichnung.Size = new System.Drawing.Size(320, 25);
            this.txb_Kurzbezeichnung.TabIndex = 46;
            this.txb_Kurzbezeichnung.TextChanged += new System.EventHandler(this.txbKurzbezeichnung_TextChanged);
            // 
            // lbl_Kurzbezeichnung
            // 
            this.lbl_Kurzbezeichnung.AutoSize = true;
            this.lbl_Kurzbezeichnung.Location = new System.Drawing.Point(0, 47);
            this.lbl_Kurzbezeichnung.Name = "lbl_Kurzbezeichnung";
            this.lbl_Kurzbezeichnung.Size = new System.Drawing.Size(122, 17);
            this.lbl_Kurzbezeichnung.TabIndex = 45;
            this.lbl_Kurzbezeichnung.Text = "Kurzbezeichnung";
            // 
            // lblKuerzel
            // 
            this.lblKuerzel.AutoSize = true;
            this.lblKuerzel.Location = new System.Drawing.Point(3, 144);
            this.lblKuerzel.Name = "lblKuerzel";
            this.lblKuerzel.Size = new System.Drawing.Size(50, 17);
            this.lblKuerzel.TabIndex = 44;
            this.lblKuerzel.Text = "Kürzel";
            // 
            // txbKuerzel
            // 
            this.txbKuerzel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txbKuerzel.Location = new System.Drawing.Point(129, 141);
            this.txbKuerzel.Name = "txbKuerzel";
            this.txbKuerzel.ReadOnly = true;
            this.txbKuerzel.Size = new System.Drawing.Size(317, 25);
            this.txbKuerzel.TabIndex = 43;
            // 
            // btnBearbeiten
            // 
            this.btnBearbeiten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBearbeiten.AutoSize = true;
            this.btnBearbeiten.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBearbeiten.ImageIndex = 0;
            this.btnBearbeiten.Location = new System.Drawing.Point(71, 538);
            this.btnBearbeiten.Name = "btnBearbeiten";
            this.btnBearbeiten.Size = new System.Drawing.Size(91, 31);
            this.btnBearbeiten.TabIndex = 45;
            this.btnBearbeiten.Text = "Bearbeiten";
            this.btnBearbeiten.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBearbeiten.UseVisualStyleBackColor = true;
            this.btnBearbeiten.Click += new System.EventHandler(this.btnBearbeiten_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAbbrechen.AutoSize = true;
            this.btnAbbrechen.Location = new System.Drawing.Point(122, 538);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(104, 31);
            this.btnAbbrechen.TabIndex = 46;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "Ist_Allergen";
            this.dataGridViewCheckBoxColumn1.HeaderText = "Allergen";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.dataGridViewCheckBoxColumn2.DataPropertyName = "Ist_Dominant";
            this.dataGridViewCheckBoxColumn2.HeaderText = "Dominant";
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewCheckBoxColumn3
            // 
            this.dataGridViewCheckBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.dataGridViewCheckBoxColumn3.DataPropertyName = "Ist_Benutzerdefiniert";
            this.dataGridViewCheckBoxColumn3.HeaderText = "Eigener";
            this.dataGridViewCheckBoxColumn3.Name = "dataGridViewCheckBoxColumn3";
            this.dataGridViewCheckBoxColumn3.ReadOnly = true;
            // 
            // Zusatzstoffeverwaltung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(473, 581);
            this.Controls.Add(this.btnBearbeiten);
            this.Controls.Add(this.grbAuswahl);
            this.Controls.Add(this.dgvZusatzstoffe);
            this.Controls.Add(this.lblUeberschrift);
            this.Controls.Add(this.btnNeu);
            this.Controls.Add(this.btnLoeschen);
            this.Controls.Add(this.btnSchliessen);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnSpeichern);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(450, 400);
            this.Name = "Zusatzstoffeverwaltung";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zusatzstoffeverwaltung";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Zusatzstoffeverwaltung_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvZusatzstoffe)).EndInit();
            this.grbAuswahl.ResumeLayout(false);
            this.grbAuswahl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblKennziffer;
        private System.Windows.Forms.Button btnLoeschen;
        private System.Windows.Forms.Button btnNeu;
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.TextBox txbBezeichnung;
        private System.Windows.Forms.Label lblBezeichnung;
        private System.Windows.Forms.Label lblUeberschrift;
        private System.Windows.Forms.TextBox txbKennziffer;
        private System.Windows.Forms.Button btnSchliessen;
        private System.Windows.Forms.CheckBox chbAllergen;
        private System.Windows.Forms.CheckBox chbDominant;
        private System.Windows.Forms.GroupBox grbAuswahl;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
        private System.Windows.Forms.Label lblKuerzel;
        private System.Windows.Forms.TextBox txbKuerzel;
        private System.Windows.Forms.Button btnBearbeiten;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.DataGridView dgvZusatzstoffe;
        private System.Windows.Forms.Label lbl_Kurzbezeichnung;
        private System.Windows.Forms.TextBox txb_Kurzbezeichnung;
        private System.Windows.Forms.DataGridViewTextBoxColumn Kurzbezeichnung;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKuerzel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBezeichnung;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKennziffer;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colAllergen;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colDominant;
    }
}

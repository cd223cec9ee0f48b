namespace TELROBEX.ALLEVIO.FormsControlLibrary.LMSuche
{
    partial class UC_LebensmittelAnsichtGrid
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvErgebnis = new EigenesDataGridView();
            this.pnlListenAnsicht = new System.Windows.Forms.Panel();
            this.txbProMenge = new System.Windows.Forms.TextBox();
            this.lblProAnzeige = new System.Windows.Forms.Label();
            this.cmbProEinheit = new System.Windows.Forms.ComboBox();
            this.cmbNaehrstoffschema = new System.Windows.Forms.ComboBox();
            this.lblNaehrstoffschema = new System.Windows.Forms.Label();
            this.cmsAktionen = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsiAuswahlAnzeigen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiAusblenden = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiRueckgaengig = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiWiederholen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiAlleEinblenden = new System.Windows.Forms.ToolStripMenuItem();
            this.tssAuswahlExport = new System.Windows.Forms.ToolStripSeparator();
            this.tsiOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiUebertragen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiExportieren = new System.Windows.Forms.ToolStripMenuItem();
            this.tssExportAenderung = new System.Windows.Forms.ToolStripSeparator();
            this.tsiLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.tltHinweis = new System.Windows.Forms.ToolTip(this.components);
            this.colAuswahl = new AuswahlSpalte();
            this.colSchluessel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPortion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNaehrstoff = new NaehrstoffSpalte();
            this.colZusatzstoff = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvErgebnis)).BeginInit();
            this.pnlListenAnsicht.SuspendLayout();
            this.cmsAktionen.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvErgebnis
            // 
            this.dgvErgebnis.AllowUserToAddRows = false;
            this.dgvErgebnis.AllowUserToDeleteRows = false;
            this.dgvErgebnis.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.dgvErgebnis.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvErgebnis.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvErgebnis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvErgebnis.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvErgebnis.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvErgebnis.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvErgebnis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvErgebnis.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAuswahl,
            this.colSchluessel,
            this.colName,
            this.colPortion,
            this.colNaehrstoff,
            this.colZusatzstoff});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvErgebnis.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvErgebnis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvErgebnis.Location = new System.Drawing.Point(0, 0);
            this.dgvErgebnis.Margin = new System.Windows.Forms.Padding(4);
            this.dgvErgebnis.Name = "dgvErgebnis";
            this.dgvErgebnis.ReadOnly = true;
            this.dgvErgebnis.RowHeadersVisible = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.NullValue = null;
            this.dgvErgebnis.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvErgebnis.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvErgebnis.Size = new System.Drawing.Size(476, 349);
            this.dgvErgebnis.StandardTab = true;
            this.dgvErgebnis.TabIndex = 6;
            this.dgvErgebnis.EigenerMouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvErgebnis_EigenerMouseDown);
            this.dgvErgebnis.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvErgebnis_ColumnHeaderMouseClick);
            this.dgvErgebnis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvErgebnis_KeyDown);
            this.dgvErgebnis.MouseLeave += new System.EventHandler(this.dgvErgebnis_MouseLeave);
            this.dgvErgebnis.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgvErgebnis_MouseMove);
            this.dgvErgebnis.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgvErgebnis_MouseUp);
            // 
            // pnlListenAnsicht
            // 
            this.pnlListenAnsicht.Controls.Add(this.txbProMenge);
            this.pnlListenAnsicht.Controls.Add(this.lblProAnzeige);
            this.pnlListenAnsicht.Controls.Add(this.cmbProEinheit);
            this.pnlListenAnsicht.Controls.Add(this.cmbNaehrstoffschema);
            this.pnlListenAnsicht.Controls.Add(this.lblNaehrstoffschema);
            this.pnlListenAnsicht.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlListenAnsicht.Location = new System.Drawing.Point(0, 349);
            this.pnlListenAnsicht.Margin = new System.Windows.Forms.Padding(0);
            this.pnlListenAnsicht.Name = "pnlListenAnsicht";
            this.pnlListenAnsicht.Size = new System.Drawing.Size(476, 34);
            this.pnlListenAnsicht.TabIndex = 7;
            // 
            // txbProMenge
            // 
            this.txbProMenge.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbProMenge.Location = new System.Drawing.Point(253, 2);
            this.txbProMenge.Margin = new System.Windows.Forms.Padding(4);
            this.txbProMenge.MaxLength = 10;
            this.txbProMenge.Name = "txbProMenge";
            this.txbProMenge.Size = new System.Drawing.Size(74, 22);
            this.txbProMenge.TabIndex = 2;
            this.txbProMenge.Text = "100";
            this.txbProMenge.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbProMenge.TextChanged += new System.EventHandler(this.txbProMengeAnzeige_TextChanged);
            // 
            // lblProAnzeige
            // 
            this.lblProAnzeige.AutoSize = true;
            this.lblProAnzeige.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProAnzeige.Location = new System.Drawing.Point(230, 6);
            this.lblProAnzeige.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblProAnzeige.Name = "lblProAnzeige";
            this.lblProAnzeige.Size = new System.Drawing.Size(26, 16);
            this.lblProAnzeige.TabIndex = 8;
            this.lblProAnzeige.Text = "pro";
            // 
            // cmbProEinheit
            // 
            this.cmbProEinheit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProEinheit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbProEinheit.FormattingEnabled = true;
            this.cmbProEinheit.Location = new System.Drawing.Point(328, 2);
            this.cmbProEinheit.Margin = new System.Windows.Forms.Padding(4);
            this.cmbProEinheit.Name = "cmbProEinheit";
            this.cmbProEinheit.Size = new System.Drawing.Size(52, 24);
            this.cmbProEinheit.TabIndex = 3;
            this.cmbProEinheit.SelectedValueChanged += new System.EventHandler(this.cmbProEinheitAnzeige_SelectedValueChanged);
            this.cmbProEinheit.MouseHover += new System.EventHandler(this.cmbProEinheitAnzeige_MouseHover);
            // 
            // cmbNaehrstoffschema
            // 
            this.cmbNaehrstoffschema.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNaehrstoffschema.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbNaehrstoffschema.FormattingEnabled = true;
            this.cmbNaehrstoffschema.Location = new System.Drawing.Point(56, 2);
            this.cmbNaehrstoffschema.Margin = new System.Windows.Forms.Padding(4);
            this.cmbNaehrstoffschema.Name = "cmbNaehrstoffschema";
            this.cmbNaehrstoffschema.Size = new System.Drawing.Size(171, 24);
            this.cmbNaehrstoffschema.TabIndex = 1;
            this.cmbNaehrstoffschema.SelectedValueChanged += new System.EventHandler(this.cmbNaehrstoffschema_SelectedValueChanged);
            this.cmbNaehrstoffschema.MouseHover += new System.EventHandler(this.cmbNaehrstoffschema_MouseHover);
            // 
            // lblNaehrstoffschema
            // 
            this.lblNaehrstoffschema.AutoSize = true;
            this.lblNaehrstoffschema.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNaehrstoffschema.Location = new System.Drawing.Point(1, 7);
            this.lblNaehrstoffschema.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNaehrstoffschema.Name = "lblNaehrstoffschema";
            this.lblNaehrstoffschema.Size = new System.Drawing.Size(56, 16);
            this.lblNaehrstoffschema.TabIndex = 2;
            this.lblNaehrstoffschema.Text = "Schema";
            this.lblNaehrstoffschema.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmsAktionen
            // 
            this.cmsAktionen.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmsAktionen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsiAuswahlAnzeigen,
            this.tsiAusblenden,
            this.tsiRueckgaengig,
            this.tsiWiederholen,
            this.tsiAlleEinblenden,
            this.tssAuswahlExport,
            this.tsiOeffnen,
            this.tsiUebertragen,
            this.tsiExportieren,
            this.tssExportAenderung,
            this.tsiLoeschen});
            this.cmsAktionen.Name = "contextMenuStrip1";
            this.cmsAktionen.ShowImageMargin = false;
            this.cmsAktionen.Size = new System.Drawing.Size(216, 214);
            this.cmsAktionen.Opening += new System.ComponentModel.CancelEventHandler(this.cmsAktionen_Opening);
            // 
            // tsiAuswahlAnzeigen
            // 
            this.tsiAuswahlAnzeigen.Name = "tsiAuswahlAnzeigen";
            this.tsiAuswahlAnzeigen.ShortcutKeyDisplayString = "Einfg";
            this.tsiAuswahlAnzeigen.Size = new System.Drawing.Size(215, 22);
            this.tsiAuswahlAnzeigen.Text = "Nur Auswahl anzeigen";
            this.tsiAuswahlAnzeigen.Click += new System.EventHandler(this.tsiAuswahlAnzeigen_Click);
            // 
            // tsiAusblenden
            // 
            this.tsiAusblenden.Name = "tsiAusblenden";
            this.tsiAusblenden.ShortcutKeyDisplayString = "Entf";
            this.tsiAusblenden.Size = new System.Drawing.Size(215, 22);
            this.tsiAusblenden.Text = "Auswahl Ausblenden";
            this.tsiAusblenden.Click += new System.EventHandler(this.tsiAusblenden_Click);
            // 
            // tsiRueckgaengig
            // 
            this.tsiRueckgaengig.Name = "tsiRueckgaengig";
            this.tsiRueckgaengig.ShortcutKeyDisplayString = "Strg+Z";
            this.tsiRueckgaengig.Size = new System.Drawing.Size(215, 22);
            this.tsiRueckgaengig.Text = "Rückgängig";
            this.tsiRueckgaengig.Click += new System.EventHandler(this.tsiRueckgaengig_Click);
            // 
            // tsiWiederholen
            // 
            this.tsiWiederholen.Name = "tsiWiederholen";
            this.tsiWiederholen.ShortcutKeyDisplayString = "Strg+Y";
            this.tsiWiederholen.Size = new System.Drawing.Size(215, 22);
            this.tsiWiederholen.Text = "Wiederholen";
            this.tsiWiederholen.Click += new System.EventHandler(this.tsiWiederholen_Click);
            // 
            // tsiAlleEinblenden
            // 
            this.tsiAlleEinblenden.Name = "tsiAlleEinblenden";
            this.tsiAlleEinblenden.ShortcutKeyDisplayString = "Lösch";
            this.tsiAlleEinblenden.Size = new System.Drawing.Size(215, 22);
            this.tsiAlleEinblenden.Text = "Alle wieder einblenden";
            this.tsiAlleEinblenden.Click += new System.EventHandler(this.tsiAlleEinblenden_Click);
            // 
            // tssAuswahlExport
            // 
            this.tssAuswahlExport.Name = "tssAuswahlExport";
            this.tssAuswahlExport.Size = new System.Drawing.Size(212, 6);
            // 
            // tsiOeffnen
            // 
            this.tsiOeffnen.Name = "tsiOeffnen";
            this.tsiOeffnen.ShortcutKeyDisplayString = "Eingabe";
            this.tsiOeffnen.Size = new System.Drawing.Size(215, 22);
            this.tsiOeffnen.Text = "Öffnen";
            this.tsiOeffnen.Click += new System.EventHandler(this.tsiOeffnen_Click);
            // 
            // tsiUebertragen
            // 
            this.tsiUebertragen.Name = "tsiUebertragen";
            this.tsiUebertragen.ShortcutKeyDisplayString = "Eingabe";
            this.tsiUebertragen.Size = new System.Drawing.Size(215, 22);
            this.tsiUebertragen.Text = "Übertragen";
            this.tsiUebertragen.Click += new System.EventHandler(this.tsiUebertragen_Click);
            // 
            // tsiExportieren
            // 
            this.tsiExportieren.Name = "tsiExportieren";
            this.tsiExportieren.ShortcutKeyDisplayString = "Strg+E";
            this.tsiExportieren.Size = new System.Drawing.Size(215, 22);
            this.tsiExportieren.Text = "Exportieren";
            this.tsiExportieren.Click += new System.EventHandler(this.tsiExportieren_Click);
            // 
            // tssExportAenderung
            // 
            this.tssExportAenderung.Name = "tssExportAenderung";
            this.tssExportAenderung.Size = new System.Drawing.Size(212, 6);
            // 
            // tsiLoeschen
            // 
            this.tsiLoeschen.Name = "tsiLoeschen";
            this.tsiLoeschen.ShortcutKeyDisplayString = "";
            this.tsiLoeschen.Size = new System.Drawing.Size(215, 22);
            this.tsiLoeschen.Text = "Löschen";
            this.tsiLoeschen.Click += new System.EventHandler(this.tsiLoeschen_Click);
            // 
            // colAuswahl
            // 
            this.colAuswahl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colAuswahl.Frozen = true;
            this.colAuswahl.HeaderText = "☑";
            this.colAuswahl.Name = "colAuswahl";
            this.colAuswahl.ReadOnly = true;
            this.colAuswahl.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colAuswahl.Width = 25;
            // 
            // colSchluessel
            // 
            this.colSchluessel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colSchluessel.DataPropertyName = "LM_Schluessel";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colSchluessel.DefaultCellStyle = dataGridViewCellStyle5;
            this.colSchluessel.Frozen = true;
            this.colSchluessel.HeaderText = "Schlüssel";
            this.colSchluessel.Name = "colSchluessel";
            this.colSchluessel.ReadOnly = true;
            this.colSchluessel.Width = 75;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colName.DataPropertyName = "LM_Name";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colName.DefaultCellStyle = dataGridViewCellStyle6;
            this.colName.Frozen = true;
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = 200;
            // 
            // colPortion
            // 
            this.colPortion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colPortion.DataPropertyName = "GP";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.Format = "N1";
            dataGridViewCellStyle7.NullValue = null;
            this.colPortion.DefaultCellStyle = dataGridViewCellStyle7;
            this.colPortion.Frozen = true;
            this.colPortion.HeaderText = "Portion\n[g]";
            this.colPortion.Name = "colPortion";
            this.colPortion.ReadOnly = true;
            this.colPortion.Width = 55;
            // 
            // colNaehrstoff
            // 
            this.colNaehrstoff.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.Format = "N2";
            dataGridViewCellStyle8.NullValue = "0.0";
            this.colNaehrstoff.DefaultCellStyle = dataGridViewCellStyle8;
            this.colNaehrstoff.Einheit = null;
            this.colNaehrstoff.HeaderText = "\nNährstoff";
            this.colNaehrstoff.Naehrstoff = null;
            this.colNaehrstoff.Name = "colNaehrstoff";
            this.colNaehrstoff.ReadOnly = true;
            this.colNaehrstoff.Visible = false;
            this.colNaehrstoff.Width = 75;
            // 
            // colZusatzstoff
            // 
            this.colZusatzstoff.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colZusatzstoff.HeaderText = " Zusatzstoff";
            this.colZusatzstoff.Name = "colZusatzstoff";
            this.colZusatzstoff.ReadOnly = true;
            this.colZusatzstoff.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colZusatzstoff.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colZusatzstoff.Visible = false;
            this.colZusatzstoff.Width = 45;
            // 
            // UC_LebensmittelAnsichtGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvErgebnis);
            this.Controls.Add(this.pnlListenAnsicht);
            this.Name = "UC_LebensmittelAnsichtGrid";
            this.Size = new System.Drawing.Size(476, 383);
            ((System.ComponentModel.ISupportInitialize)(this.dgvErgebnis)).EndInit();
            this.pnlListenAnsicht.ResumeLayout(false);
            this.pnlListenAnsicht.PerformLayout();
            this.cmsAktionen.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private EigenesDataGridView dgvErgebnis;
        private System.Windows.Forms.Panel pnlListenAnsicht;
        private System.Windows.Forms.Label lblProAnzeige;
        private System.Windows.Forms.TextBox txbProMenge;
        private System.Windows.Forms.ComboBox cmbProEinheit;
        private System.Windows.Forms.ComboBox cmbNaehrstoffschema;
        private System.Windows.Forms.Label lblNaehrstoffschema;
        private System.Windows.Forms.ContextMenuStrip cmsAktionen;
        private System.Windows.Forms.ToolStripMenuItem tsiAuswahlAnzeigen;
        private System.Windows.Forms.ToolStripMenuItem tsiAusblenden;
        private System.Windows.Forms.ToolStripMenuItem tsiRueckgaengig;
        private System.Windows.Forms.ToolStripMenuItem tsiWiederholen;
        private System.Windows.Forms.ToolStripMenuItem tsiAlleEinblenden;
        private System.Windows.Forms.ToolStripSeparator tssAuswahlExport;
        private System.Windows.Forms.ToolStripMenuItem tsiOeffnen;
        private System.Windows.Forms.ToolStripMenuItem tsiExportieren;
        private System.Windows.Forms.ToolStripSeparator tssExportAenderung;
        private System.Windows.Forms.ToolStripMenuItem tsiLoeschen;
        private System.Windows.Forms.ToolTip tltHinweis;
        private System.Windows.Forms.ToolStripMenuItem tsiUebertragen;
        private AuswahlSpalte colAuswahl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSchluessel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPortion;
        private NaehrstoffSpalte colNaehrstoff;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colZusatzstoff;
    }
}

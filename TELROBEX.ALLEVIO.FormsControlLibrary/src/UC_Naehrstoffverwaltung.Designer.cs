namespace TELROBEX.ALLEVIO.FormsControlLibrary {
	partial class UC_Naehrstoffverwaltung {
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlEinstellungen = new System.Windows.Forms.Panel();
            this.lblEnergieeinheit = new System.Windows.Forms.Label();
            this.chbProportionalRechnung = new System.Windows.Forms.CheckBox();
            this.cmbEnergieeinheit = new System.Windows.Forms.ComboBox();
            this.dgvNaehrstoffe = new System.Windows.Forms.DataGridView();
            this.colEbene = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colObject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNaehrstoff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKuerzel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMenge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEinheit = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colEnergie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlEinstellungen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNaehrstoffe)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlEinstellungen
            // 
            this.pnlEinstellungen.Controls.Add(this.lblEnergieeinheit);
            this.pnlEinstellungen.Controls.Add(this.chbProportionalRechnung);
            this.pnlEinstellungen.Controls.Add(this.cmbEnergieeinheit);
            this.pnlEinstellungen.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlEinstellungen.Location = new System.Drawing.Point(0, 286);
            this.pnlEinstellungen.Name = "pnlEinstellungen";
            this.pnlEinstellungen.Size = new System.Drawing.Size(624, 26);
            this.pnlEinstellungen.TabIndex = 0;
            // 
            // lblEnergieeinheit
            // 
            this.lblEnergieeinheit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEnergieeinheit.AutoSize = true;
            this.lblEnergieeinheit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnergieeinheit.Location = new System.Drawing.Point(437, 5);
            this.lblEnergieeinheit.Name = "lblEnergieeinheit";
            this.lblEnergieeinheit.Size = new System.Drawing.Size(71, 16);
            this.lblEnergieeinheit.TabIndex = 2;
            this.lblEnergieeinheit.Text = "Energie in:";
            // 
            // chbProportionalRechnung
            // 
            this.chbProportionalRechnung.AutoSize = true;
            this.chbProportionalRechnung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbProportionalRechnung.Location = new System.Drawing.Point(3, 4);
            this.chbProportionalRechnung.Name = "chbProportionalRechnung";
            this.chbProportionalRechnung.Size = new System.Drawing.Size(323, 20);
            this.chbProportionalRechnung.TabIndex = 1;
            this.chbProportionalRechnung.Text = "Untergeordnete Nährstoffe proportional anpassen";
            this.chbProportionalRechnung.UseVisualStyleBackColor = true;
            this.chbProportionalRechnung.CheckedChanged += new System.EventHandler(this.chbProportionalRechnung_CheckedChanged);
            // 
            // cmbEnergieeinheit
            // 
            this.cmbEnergieeinheit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbEnergieeinheit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEnergieeinheit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbEnergieeinheit.FormattingEnabled = true;
            this.cmbEnergieeinheit.Location = new System.Drawing.Point(514, 2);
            this.cmbEnergieeinheit.Name = "cmbEnergieeinheit";
            this.cmbEnergieeinheit.Size = new System.Drawing.Size(107, 24);
            this.cmbEnergieeinheit.TabIndex = 0;
            this.cmbEnergieeinheit.SelectionChangeCommitted += new System.EventHandler(this.cmbEnergieeinheit_SelectionChangeCommitted);
            // 
            // dgvNaehrstoffe
            // 
            this.dgvNaehrstoffe.AllowUserToAddRows = false;
            this.dgvNaehrstoffe.AllowUserToDeleteRows = false;
            this.dgvNaehrstoffe.AllowUserToResizeRows = false;
            this.dgvNaehrstoffe.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvNaehrstoffe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvNaehrstoffe.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNaehrstoffe.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvNaehrstoffe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNaehrstoffe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colEbene,
            this.colObject,
            this.colNaehrstoff,
            this.colKuerzel,
            this.colMenge,
            this.colEinheit,
            this.colEnergie});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNaehrstoffe.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvNaehrstoffe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNaehrstoffe.Location = new System.Drawing.Point(0, 0);
            this.dgvNaehrstoffe.Name = "dgvNaehrstoffe";
            this.dgvNaehrstoffe.RowHeadersVisible = false;
            this.dgvNaehrstoffe.RowTemplate.Height = 24;
            this.dgvNaehrstoffe.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvNaehrstoffe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvNaehrstoffe.Size = new System.Drawing.Size(624, 286);
            this.dgvNaehrstoffe.TabIndex = 1;
            this.dgvNaehrstoffe.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNaehrstoffe_CellClick);
            this.dgvNaehrstoffe.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNaehrstoffe_CellEndEdit);
            this.dgvNaehrstoffe.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvNaehrstoffe_RowsAdded);
            this.dgvNaehrstoffe.SelectionChanged += new System.EventHandler(this.dgvNaehrstoffe_SelectionChanged);
            this.dgvNaehrstoffe.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvNaehrstoffe_KeyDown);
            // 
            // colEbene
            // 
            this.colEbene.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colEbene.FillWeight = 1F;
            this.colEbene.HeaderText = "Ebene";
            this.colEbene.MinimumWidth = 2;
            this.colEbene.Name = "colEbene";
            this.colEbene.ReadOnly = true;
            this.colEbene.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colEbene.Visible = false;
            this.colEbene.Width = 2;
            // 
            // colObject
            // 
            this.colObject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colObject.FillWeight = 1F;
            this.colObject.HeaderText = "Object";
            this.colObject.MinimumWidth = 2;
            this.colObject.Name = "colObject";
            this.colObject.Visible = false;
            this.colObject.Width = 2;
            // 
            // colNaehrstoff
            // 
            this.colNaehrstoff.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colNaehrstoff.FillWeight = 350F;
            this.colNaehrstoff.HeaderText = "Nährstoff";
            this.colNaehrstoff.MinimumWidth = 150;
            this.colNaehrstoff.Name = "colNaehrstoff";
            this.colNaehrstoff.ReadOnly = true;
            this.colNaehrstoff.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colNaehrstoff.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colKuerzel
            // 
            this.colKuerzel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            this.colKuerzel.DefaultCellStyle = dataGridViewCellStyle3;
            this.colKuerzel.FillWeight = 25F;
            this.colKuerzel.HeaderText = "Kürzel";
            this.colKuerzel.MinimumWidth = 50;
            this.colKuerzel.Name = "colKuerzel";
            this.colKuerzel.ReadOnly = true;
            this.colKuerzel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMenge
            // 
            this.colMenge.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            this.colMenge.DefaultCellStyle = dataGridViewCellStyle4;
            this.colMenge.FillWeight = 50F;
            this.colMenge.HeaderText = "Menge / 100g";
            this.colMenge.MaxInputLength = 10;
            this.colMenge.MinimumWidth = 100;
            this.colMenge.Name = "colMenge";
            this.colMenge.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colEinheit
            // 
            this.colEinheit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.colEinheit.DefaultCellStyle = dataGridViewCellStyle5;
            this.colEinheit.FillWeight = 25F;
            this.colEinheit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.colEinheit.HeaderText = "Einheit";
            this.colEinheit.MinimumWidth = 50;
            this.colEinheit.Name = "colEinheit";
            this.colEinheit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colEnergie
            // 
            this.colEnergie.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.colEnergie.DefaultCellStyle = dataGridViewCellStyle6;
            this.colEnergie.FillWeight = 50F;
            this.colEnergie.HeaderText = "Energie";
            this.colEnergie.MaxInputLength = 10;
            this.colEnergie.MinimumWidth = 100;
            this.colEnergie.Name = "colEnergie";
            this.colEnergie.ReadOnly = true;
            this.colEnergie.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UC_Naehrstoffverwaltung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvNaehrstoffe);
            this.Controls.Add(this.pnlEinstellungen);
            this.Name = "UC_Naehrstoffverwaltung";
            this.Size = new System.Drawing.Size(624, 312);
            this.pnlEinstellungen.ResumeLayout(false);
            this.pnlEinstellungen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNaehrstoffe)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel pnlEinstellungen;
		private System.Windows.Forms.DataGridView dgvNaehrstoffe;
		private System.Windows.Forms.Label lblEnergieeinheit;
		private System.Windows.Forms.CheckBox chbProportionalRechnung;
		private System.Windows.Forms.ComboBox cmbEnergieeinheit;
		private System.Windows.Forms.DataGridViewTextBoxColumn colEbene;
		private System.Windows.Forms.DataGridViewTextBoxColumn colObject;
		private System.Windows.Forms.DataGridViewTextBoxColumn colNaehrstoff;
		private System.Windows.Forms.DataGridViewTextBoxColumn colKuerzel;
		private System.Windows.Forms.DataGridViewTextBoxColumn colMenge;
		private System.Windows.Forms.DataGridViewComboBoxColumn colEinheit;
		private System.Windows.Forms.DataGridViewTextBoxColumn colEnergie;
	}
}

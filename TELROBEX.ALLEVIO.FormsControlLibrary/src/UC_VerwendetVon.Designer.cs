namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class UC_VerwendetVon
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle alternatingCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.bLSUntergruppeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dgvAbhaengigkeiten = new System.Windows.Forms.DataGridView();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTyp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBeschreibung = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSammlung = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBenutzer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bLSUntergruppeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAbhaengigkeiten)).BeginInit();
            this.SuspendLayout();
            // 
            // bLSUntergruppeBindingSource
            // 
            this.bLSUntergruppeBindingSource.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.BLS_Untergruppe);
            // 
            // dgvAbhaengigkeiten
            // 
            this.dgvAbhaengigkeiten.AllowUserToAddRows = false;
            this.dgvAbhaengigkeiten.AllowUserToDeleteRows = false;
            this.dgvAbhaengigkeiten.AllowUserToOrderColumns = true;
            this.dgvAbhaengigkeiten.AllowUserToResizeRows = false;
            alternatingCellStyle.BackColor = System.Drawing.Color.LightGray;
            this.dgvAbhaengigkeiten.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
            this.dgvAbhaengigkeiten.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAbhaengigkeiten.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvAbhaengigkeiten.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvAbhaengigkeiten.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAbhaengigkeiten.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvAbhaengigkeiten.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvAbhaengigkeiten.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAbhaengigkeiten.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colID,
            this.colTyp,
            this.colName,
            this.colBeschreibung,
            this.colSammlung,
            this.colBenutzer});
            this.dgvAbhaengigkeiten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAbhaengigkeiten.Location = new System.Drawing.Point(0, 0);
            this.dgvAbhaengigkeiten.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvAbhaengigkeiten.Name = "dgvAbhaengigkeiten";
            this.dgvAbhaengigkeiten.ReadOnly = true;
            this.dgvAbhaengigkeiten.RowHeadersVisible = false;
            this.dgvAbhaengigkeiten.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAbhaengigkeiten.Size = new System.Drawing.Size(823, 506);
            this.dgvAbhaengigkeiten.TabIndex = 1;
            this.dgvAbhaengigkeiten.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvAbhaengigkeiten_KeyDown);
            // 
            // colID
            // 
            this.colID.DataPropertyName = "id";
            this.colID.FillWeight = 50F;
            this.colID.HeaderText = "ID";
            this.colID.MinimumWidth = 2;
            this.colID.Name = "colID";
            this.colID.ReadOnly = true;
            this.colID.Visible = false;
            // 
            // colTyp
            // 
            this.colTyp.DataPropertyName = "typ";
            this.colTyp.FillWeight = 75F;
            this.colTyp.HeaderText = "Typ";
            this.colTyp.MinimumWidth = 2;
            this.colTyp.Name = "colTyp";
            this.colTyp.ReadOnly = true;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.DataPropertyName = "name";
            this.colName.FillWeight = 200F;
            this.colName.HeaderText = "Name";
            this.colName.MinimumWidth = 2;
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colBeschreibung
            // 
            this.colBeschreibung.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colBeschreibung.DataPropertyName = "beschreibung";
            this.colBeschreibung.FillWeight = 200F;
            this.colBeschreibung.HeaderText = "Beschreibung";
            this.colBeschreibung.MinimumWidth = 2;
            this.colBeschreibung.Name = "colBeschreibung";
            this.colBeschreibung.ReadOnly = true;
            // 
            // colSammlung
            // 
            this.colSammlung.DataPropertyName = "sammlungsName";
            this.colSammlung.HeaderText = "Sammlung";
            this.colSammlung.MinimumWidth = 2;
            this.colSammlung.Name = "colSammlung";
            this.colSammlung.ReadOnly = true;
            // 
            // colBenutzer
            // 
            this.colBenutzer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colBenutzer.DataPropertyName = "besitzer";
            this.colBenutzer.FillWeight = 75F;
            this.colBenutzer.HeaderText = "Benutzer";
            this.colBenutzer.MinimumWidth = 2;
            this.colBenutzer.Name = "colBenutzer";
            this.colBenutzer.ReadOnly = true;
            // 
            // UC_VerwendetVon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvAbhaengigkeiten);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UC_VerwendetVon";
            this.Size = new System.Drawing.Size(823, 506);
            ((System.ComponentModel.ISupportInitialize)(this.bLSUntergruppeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAbhaengigkeiten)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.BindingSource bLSUntergruppeBindingSource;
        private System.Windows.Forms.DataGridView dgvAbhaengigkeiten;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTyp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBeschreibung;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSammlung;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBenutzer;
    }
}

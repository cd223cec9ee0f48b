namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class Inhaltsstoff_Uebersicht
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
            this.lbl_Bezeichnung = new System.Windows.Forms.Label();
            this.lbl_Mengenangabe = new System.Windows.Forms.Label();
            this.gv_Inhaltsstoffe = new System.Windows.Forms.DataGridView();
            this.col_Inhaltsstoff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Kuerzel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Je100g = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Menge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Einheit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_Schliessen = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Inhaltsstoffe)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Bezeichnung
            // 
            this.lbl_Bezeichnung.AutoSize = true;
            this.lbl_Bezeichnung.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Bezeichnung.Location = new System.Drawing.Point(12, 12);
            this.lbl_Bezeichnung.Name = "lbl_Bezeichnung";
            this.lbl_Bezeichnung.Size = new System.Drawing.Size(100, 19);
            this.lbl_Bezeichnung.TabIndex = 0;
            // 
            // lbl_Mengenangabe
            // 
            this.lbl_Mengenangabe.AutoSize = true;
            this.lbl_Mengenangabe.Location = new System.Drawing.Point(12, 40);
            this.lbl_Mengenangabe.Name = "lbl_Mengenangabe";
            this.lbl_Mengenangabe.Size = new System.Drawing.Size(100, 17);
            this.lbl_Mengenangabe.TabIndex = 1;
            // 
            // gv_Inhaltsstoffe
            // 
            this.gv_Inhaltsstoffe.AllowUserToAddRows = false;
            this.gv_Inhaltsstoffe.AllowUserToDeleteRows = false;
            this.gv_Inhaltsstoffe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gv_Inhaltsstoffe.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_Inhaltsstoffe.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gv_Inhaltsstoffe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Inhaltsstoff,
            this.col_Kuerzel,
            this.col_Je100g,
            this.col_Menge,
            this.col_Einheit});
            this.gv_Inhaltsstoffe.Location = new System.Drawing.Point(12, 68);
            this.gv_Inhaltsstoffe.Name = "gv_Inhaltsstoffe";
            this.gv_Inhaltsstoffe.ReadOnly = true;
            this.gv_Inhaltsstoffe.RowHeadersVisible = false;
            this.gv_Inhaltsstoffe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv_Inhaltsstoffe.Size = new System.Drawing.Size(560, 400);
            this.gv_Inhaltsstoffe.TabIndex = 2;
            // 
            // col_Inhaltsstoff
            // 
            this.col_Inhaltsstoff.FillWeight = 200F;
            this.col_Inhaltsstoff.HeaderText = "Inhaltsstoff";
            this.col_Inhaltsstoff.Name = "col_Inhaltsstoff";
            this.col_Inhaltsstoff.ReadOnly = true;
            // 
            // col_Kuerzel
            // 
            this.col_Kuerzel.FillWeight = 60F;
            this.col_Kuerzel.HeaderText = "Kürzel";
            this.col_Kuerzel.Name = "col_Kuerzel";
            this.col_Kuerzel.ReadOnly = true;
            // 
            // col_Je100g
            // 
            this.col_Je100g.HeaderText = "je 100 g";
            this.col_Je100g.Name = "col_Je100g";
            this.col_Je100g.ReadOnly = true;
            // 
            // col_Menge
            // 
            this.col_Menge.HeaderText = "Menge";
            this.col_Menge.Name = "col_Menge";
            this.col_Menge.ReadOnly = true;
            // 
            // col_Einheit
            // 
            this.col_Einheit.FillWeight = 60F;
            this.col_Einheit.HeaderText = "Einheit";
            this.col_Einheit.Name = "col_Einheit";
            this.col_Einheit.ReadOnly = true;
            // 
            // btn_Schliessen
            // 
            this.btn_Schliessen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Schliessen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Schliessen.Location = new System.Drawing.Point(467, 478);
            this.btn_Schliessen.Name = "btn_Schliessen";
            this.btn_Schliessen.Size = new System.Drawing.Size(105, 32);
            this.btn_Schliessen.TabIndex = 3;
            this.btn_Schliessen.Text = "Schließen";
            this.btn_Schliessen.UseVisualStyleBackColor = true;
            this.btn_Schliessen.Click += new System.EventHandler(this.btn_Schliessen_Click);
            // 
            // Inhaltsstoff_Uebersicht
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Schliessen;
            this.ClientSize = new System.Drawing.Size(584, 522);
            this.Controls.Add(this.btn_Schliessen);
            this.Controls.Add(this.gv_Inhaltsstoffe);
            this.Controls.Add(this.lbl_Mengenangabe);
            this.Controls.Add(this.lbl_Bezeichnung);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimumSize = new System.Drawing.Size(450, 350);
            this.Name = "Inhaltsstoff_Uebersicht";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Inhaltsstoffe";
            ((System.ComponentModel.ISupportInitialize)(this.gv_Inhaltsstoffe)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_Bezeichnung;
        private System.Windows.Forms.Label lbl_Mengenangabe;
        private System.Windows.Forms.DataGridView gv_Inhaltsstoffe;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Inhaltsstoff;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Kuerzel;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Je100g;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Menge;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Einheit;
        private System.Windows.Forms.Button btn_Schliessen;
    }
}

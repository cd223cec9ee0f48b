namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class Energieschema_Verwaltung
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Energieschema_Verwaltung));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Ueberschrift = new System.Windows.Forms.Label();
            this.gv_Schema = new System.Windows.Forms.DataGridView();
            this.Schema_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Energie_Protein = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Energie_Fett = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Energie_Kohlenhydrat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Loeschen = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.cbx_DACHGruppe = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Schema)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.lbl_Ueberschrift, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.gv_Schema, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(754, 430);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbl_Ueberschrift
            // 
            this.lbl_Ueberschrift.AutoSize = true;
            this.lbl_Ueberschrift.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Ueberschrift.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Ueberschrift.Location = new System.Drawing.Point(23, 0);
            this.lbl_Ueberschrift.Name = "lbl_Ueberschrift";
            this.lbl_Ueberschrift.Size = new System.Drawing.Size(708, 50);
            this.lbl_Ueberschrift.TabIndex = 0;
            this.lbl_Ueberschrift.Text = "Schema-Verwaltung";
            this.lbl_Ueberschrift.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gv_Schema
            // 
            this.gv_Schema.AllowUserToAddRows = false;
            this.gv_Schema.AllowUserToDeleteRows = false;
            this.gv_Schema.AllowUserToResizeColumns = false;
            this.gv_Schema.AllowUserToResizeRows = false;
            this.gv_Schema.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_Schema.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.gv_Schema.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gv_Schema.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_Schema.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Schema_Name,
            this.Energie_Protein,
            this.Energie_Fett,
            this.Energie_Kohlenhydrat});
            this.gv_Schema.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_Schema.Location = new System.Drawing.Point(23, 53);
            this.gv_Schema.Name = "gv_Schema";
            this.gv_Schema.ReadOnly = true;
            this.gv_Schema.RowHeadersVisible = false;
            this.gv_Schema.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv_Schema.Size = new System.Drawing.Size(708, 344);
            this.gv_Schema.TabIndex = 1;
            // 
            // Schema_Name
            // 
            this.Schema_Name.FillWeight = 20F;
            this.Schema_Name.HeaderText = "Name";
            this.Schema_Name.Name = "Schema_Name";
            this.Schema_Name.ReadOnly = true;
            this.Schema_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Energie_Protein
            // 
            this.Energie_Protein.FillWeight = 12F;
            this.Energie_Protein.HeaderText = "Proteinanteil [%]";
            this.Energie_Protein.Name = "Energie_Protein";
            this.Energie_Protein.ReadOnly = true;
            this.Energie_Protein.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Energie_Fett
            // 
            this.Energie_Fett.FillWeight = 10F;
            this.Energie_Fett.HeaderText = "Fettanteil [%]";
            this.Energie_Fett.Name = "Energie_Fett";
            this.Energie_Fett.ReadOnly = true;
            this.Energie_Fett.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Energie_Kohlenhydrat
            // 
            this.Energie_Kohlenhydrat.FillWeight = 15F;
            this.Energie_Kohlenhydrat.HeaderText = "Kohlenhydratanteil [%]";
            this.Energie_Kohlenhydrat.Name = "Energie_Kohlenhydrat";
            this.Energie_Kohlenhydrat.ReadOnly = true;
            this.Energie_Kohlenhydrat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btn_Cancel);
            this.flowLayoutPanel1.Controls.Add(this.btn_Loeschen);
            this.flowLayoutPanel1.Controls.Add(this.btn_OK);
            this.flowLayoutPanel1.Controls.Add(this.cbx_DACHGruppe);
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(20, 400);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(714, 30);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(619, 3);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(92, 27);
            this.btn_Cancel.TabIndex = 1;
            this.btn_Cancel.Text = "Abbrechen";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Loeschen
            // 
            this.btn_Loeschen.Location = new System.Drawing.Point(538, 3);
            this.btn_Loeschen.Name = "btn_Loeschen";
            this.btn_Loeschen.Size = new System.Drawing.Size(75, 27);
            this.btn_Loeschen.TabIndex = 0;
            this.btn_Loeschen.Text = "Löschen";
            this.btn_Loeschen.UseVisualStyleBackColor = true;
            this.btn_Loeschen.Click += new System.EventHandler(this.btn_Loeschen_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(457, 3);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 27);
            this.btn_OK.TabIndex = 2;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // cbx_DACHGruppe
            // 
            this.cbx_DACHGruppe.FormattingEnabled = true;
            this.cbx_DACHGruppe.Location = new System.Drawing.Point(134, 3);
            this.cbx_DACHGruppe.Margin = new System.Windows.Forms.Padding(3, 3, 60, 3);
            this.cbx_DACHGruppe.Name = "cbx_DACHGruppe";
            this.cbx_DACHGruppe.Size = new System.Drawing.Size(260, 25);
            this.cbx_DACHGruppe.TabIndex = 3;
            this.cbx_DACHGruppe.SelectedIndexChanged += new System.EventHandler(this.cbx_DACHGruppe_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 3);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 17);
            this.label1.TabIndex = 4;
            this.label1.Text = "D-A-CH Gruppe";
            // 
            // Energieschema_Verwaltung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(754, 430);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Energieschema_Verwaltung";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Energieschema_Verwaltung";
            this.Load += new System.EventHandler(this.Energieschema_Verwaltung_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Schema)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbl_Ueberschrift;
        private System.Windows.Forms.DataGridView gv_Schema;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Loeschen;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.ComboBox cbx_DACHGruppe;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Schema_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Energie_Protein;
        private System.Windows.Forms.DataGridViewTextBoxColumn Energie_Fett;
        private System.Windows.Forms.DataGridViewTextBoxColumn Energie_Kohlenhydrat;
    }
}

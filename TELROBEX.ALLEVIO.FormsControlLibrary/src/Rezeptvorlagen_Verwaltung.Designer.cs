namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class Rezeptvorlagen_Verwaltung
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Rezeptvorlagen_Verwaltung));
            this.btn_Vorlage_Export = new System.Windows.Forms.Button();
            this.btn_Vorlage_Loeschen = new System.Windows.Forms.Button();
            this.btn_Vorlage_Import = new System.Windows.Forms.Button();
            this.lb_Rezeptvorlagen = new System.Windows.Forms.ListBox();
            this.vorlagenBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog_Vorlage = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog_Vorlage = new System.Windows.Forms.SaveFileDialog();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.vorlagenBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Vorlage_Export
            // 
            this.btn_Vorlage_Export.Location = new System.Drawing.Point(17, 312);
            this.btn_Vorlage_Export.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Vorlage_Export.Name = "btn_Vorlage_Export";
            this.btn_Vorlage_Export.Size = new System.Drawing.Size(148, 30);
            this.btn_Vorlage_Export.TabIndex = 1;
            this.btn_Vorlage_Export.Text = "Vorlage exportieren";
            this.btn_Vorlage_Export.UseVisualStyleBackColor = true;
            this.btn_Vorlage_Export.Click += new System.EventHandler(this.btn_Vorlage_Export_Click);
            // 
            // btn_Vorlage_Loeschen
            // 
            this.btn_Vorlage_Loeschen.Location = new System.Drawing.Point(17, 407);
            this.btn_Vorlage_Loeschen.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Vorlage_Loeschen.Name = "btn_Vorlage_Loeschen";
            this.btn_Vorlage_Loeschen.Size = new System.Drawing.Size(148, 30);
            this.btn_Vorlage_Loeschen.TabIndex = 3;
            this.btn_Vorlage_Loeschen.Text = "Vorlage löschen";
            this.btn_Vorlage_Loeschen.UseVisualStyleBackColor = true;
            this.btn_Vorlage_Loeschen.Click += new System.EventHandler(this.btn_Vorlage_Loeschen_Click);
            // 
            // btn_Vorlage_Import
            // 
            this.btn_Vorlage_Import.Location = new System.Drawing.Point(17, 360);
            this.btn_Vorlage_Import.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Vorlage_Import.Name = "btn_Vorlage_Import";
            this.btn_Vorlage_Import.Size = new System.Drawing.Size(148, 30);
            this.btn_Vorlage_Import.TabIndex = 2;
            this.btn_Vorlage_Import.Text = "Vorlage importieren";
            this.btn_Vorlage_Import.UseVisualStyleBackColor = true;
            this.btn_Vorlage_Import.Click += new System.EventHandler(this.btn_Vorlage_Import_Click);
            // 
            // lb_Rezeptvorlagen
            // 
            this.lb_Rezeptvorlagen.DataSource = this.vorlagenBindingSource;
            this.lb_Rezeptvorlagen.DisplayMember = "Dateiname";
            this.lb_Rezeptvorlagen.FormattingEnabled = true;
            this.lb_Rezeptvorlagen.ItemHeight = 17;
            this.lb_Rezeptvorlagen.Location = new System.Drawing.Point(195, 78);
            this.lb_Rezeptvorlagen.Margin = new System.Windows.Forms.Padding(4);
            this.lb_Rezeptvorlagen.Name = "lb_Rezeptvorlagen";
            this.lb_Rezeptvorlagen.Size = new System.Drawing.Size(299, 344);
            this.lb_Rezeptvorlagen.TabIndex = 3;
            this.lb_Rezeptvorlagen.ValueMember = "Vorlage_ID";
            // 
            // vorlagenBindingSource
            // 
            this.vorlagenBindingSource.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.VorlagenMenge);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(227, 22);
            this.label1.TabIndex = 4;
            this.label1.Text = "Rezeptvorlagen verwalten";
            // 
            // openFileDialog_Vorlage
            // 
            this.openFileDialog_Vorlage.DefaultExt = "odt";
            this.openFileDialog_Vorlage.FileName = "Vorlage.odt";
            // 
            // saveFileDialog_Vorlage
            // 
            this.saveFileDialog_Vorlage.DefaultExt = "odt";
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = ".\\SolriNixHilfe.chm";
            // 
            // Rezeptvorlagen_Verwaltung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 473);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lb_Rezeptvorlagen);
            this.Controls.Add(this.btn_Vorlage_Import);
            this.Controls.Add(this.btn_Vorlage_Loeschen);
            this.Controls.Add(this.btn_Vorlage_Export);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Rezeptvorlagen_Verwaltung";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rezeptvorlagen_Verwaltung";
            this.Load += new System.EventHandler(this.Rezeptvorlagen_Verwaltung_Load);
            ((System.ComponentModel.ISupportInitialize)(this.vorlagenBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btn_Vorlage_Export;
        private System.Windows.Forms.Button btn_Vorlage_Loeschen;
        private System.Windows.Forms.Button btn_Vorlage_Import;
        private System.Windows.Forms.ListBox lb_Rezeptvorlagen;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Vorlage;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_Vorlage;
        private System.Windows.Forms.BindingSource vorlagenBindingSource;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}

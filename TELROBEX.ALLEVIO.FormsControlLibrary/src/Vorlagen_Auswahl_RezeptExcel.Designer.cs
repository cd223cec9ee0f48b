namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class Vorlagen_Auswahl_RezeptExcel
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
            this.lbl_Vorlagen = new System.Windows.Forms.Label();
            this.lb_Vorlagen = new System.Windows.Forms.ListBox();
            this.bindingSource_Vorlagen = new System.Windows.Forms.BindingSource(this.components);
            this.lbl_Schema = new System.Windows.Forms.Label();
            this.cb_Schema = new System.Windows.Forms.ComboBox();
            this.bindingSource_Schema = new System.Windows.Forms.BindingSource(this.components);
            this.rb_Gesamtmenge = new System.Windows.Forms.RadioButton();
            this.rb_Portion = new System.Windows.Forms.RadioButton();
            this.rb_100Gramm = new System.Windows.Forms.RadioButton();
            this.btn_Erstellen = new System.Windows.Forms.Button();
            this.btn_Abbrechen = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Vorlagen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Schema)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Vorlagen
            // 
            this.lbl_Vorlagen.AutoSize = true;
            this.lbl_Vorlagen.Location = new System.Drawing.Point(16, 12);
            this.lbl_Vorlagen.Name = "lbl_Vorlagen";
            this.lbl_Vorlagen.Size = new System.Drawing.Size(70, 17);
            this.lbl_Vorlagen.TabIndex = 0;
            this.lbl_Vorlagen.Text = "Vorlagen";
            // 
            // lb_Vorlagen
            // 
            this.lb_Vorlagen.DataSource = this.bindingSource_Vorlagen;
            this.lb_Vorlagen.DisplayMember = "Dateiname";
            this.lb_Vorlagen.IntegralHeight = false;
            this.lb_Vorlagen.Location = new System.Drawing.Point(19, 35);
            this.lb_Vorlagen.Name = "lb_Vorlagen";
            this.lb_Vorlagen.Size = new System.Drawing.Size(400, 150);
            this.lb_Vorlagen.TabIndex = 1;
            this.lb_Vorlagen.ValueMember = "Vorlage_ID";
            // 
            // lbl_Schema
            // 
            this.lbl_Schema.AutoSize = true;
            this.lbl_Schema.Location = new System.Drawing.Point(16, 198);
            this.lbl_Schema.Name = "lbl_Schema";
            this.lbl_Schema.Size = new System.Drawing.Size(60, 17);
            this.lbl_Schema.TabIndex = 2;
            this.lbl_Schema.Text = "Schema";
            // 
            // cb_Schema
            // 
            this.cb_Schema.DataSource = this.bindingSource_Schema;
            this.cb_Schema.DisplayMember = "Schema_Name";
            this.cb_Schema.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Schema.Location = new System.Drawing.Point(110, 195);
            this.cb_Schema.Name = "cb_Schema";
            this.cb_Schema.Size = new System.Drawing.Size(309, 25);
            this.cb_Schema.TabIndex = 3;
            this.cb_Schema.ValueMember = "Inhaltstoff_Konfig_ID";
            // 
            // rb_Gesamtmenge
            // 
            this.rb_Gesamtmenge.AutoSize = true;
            this.rb_Gesamtmenge.Checked = true;
            this.rb_Gesamtmenge.Location = new System.Drawing.Point(19, 235);
            this.rb_Gesamtmenge.Name = "rb_Gesamtmenge";
            this.rb_Gesamtmenge.Size = new System.Drawing.Size(130, 21);
            this.rb_Gesamtmenge.TabIndex = 4;
            this.rb_Gesamtmenge.TabStop = true;
            this.rb_Gesamtmenge.Text = "Gesamtmenge";
            // 
            // rb_Portion
            // 
            this.rb_Portion.AutoSize = true;
            this.rb_Portion.Location = new System.Drawing.Point(19, 262);
            this.rb_Portion.Name = "rb_Portion";
            this.rb_Portion.Size = new System.Drawing.Size(130, 21);
            this.rb_Portion.TabIndex = 5;
            this.rb_Portion.Text = "je Portion";
            // 
            // rb_100Gramm
            // 
            this.rb_100Gramm.AutoSize = true;
            this.rb_100Gramm.Location = new System.Drawing.Point(19, 289);
            this.rb_100Gramm.Name = "rb_100Gramm";
            this.rb_100Gramm.Size = new System.Drawing.Size(130, 21);
            this.rb_100Gramm.TabIndex = 6;
            this.rb_100Gramm.Text = "je 100 g";
            // 
            // btn_Erstellen
            // 
            this.btn_Erstellen.Location = new System.Drawing.Point(19, 325);
            this.btn_Erstellen.Name = "btn_Erstellen";
            this.btn_Erstellen.Size = new System.Drawing.Size(110, 30);
            this.btn_Erstellen.TabIndex = 7;
            this.btn_Erstellen.Text = "Erstellen";
            this.btn_Erstellen.UseVisualStyleBackColor = true;
            this.btn_Erstellen.Click += new System.EventHandler(this.btn_Erstellen_Click);
            // 
            // btn_Abbrechen
            // 
            this.btn_Abbrechen.Location = new System.Drawing.Point(304, 325);
            this.btn_Abbrechen.Name = "btn_Abbrechen";
            this.btn_Abbrechen.Size = new System.Drawing.Size(115, 30);
            this.btn_Abbrechen.TabIndex = 8;
            this.btn_Abbrechen.Text = "Abbrechen";
            this.btn_Abbrechen.UseVisualStyleBackColor = true;
            this.btn_Abbrechen.Click += new System.EventHandler(this.btn_Abbrechen_Click);
            // 
            // Vorlagen_Auswahl_RezeptExcel
            // 
            this.AcceptButton = this.btn_Erstellen;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Abbrechen;
            this.ClientSize = new System.Drawing.Size(438, 370);
            this.Controls.Add(this.btn_Abbrechen);
            this.Controls.Add(this.btn_Erstellen);
            this.Controls.Add(this.rb_100Gramm);
            this.Controls.Add(this.rb_Portion);
            this.Controls.Add(this.rb_Gesamtmenge);
            this.Controls.Add(this.cb_Schema);
            this.Controls.Add(this.lbl_Schema);
            this.Controls.Add(this.lb_Vorlagen);
            this.Controls.Add(this.lbl_Vorlagen);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Vorlagen_Auswahl_RezeptExcel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rezept als Excel-Datei";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Vorlagen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Schema)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_Vorlagen;
        private System.Windows.Forms.ListBox lb_Vorlagen;
        private System.Windows.Forms.BindingSource bindingSource_Vorlagen;
        private System.Windows.Forms.Label lbl_Schema;
        private System.Windows.Forms.ComboBox cb_Schema;
        private System.Windows.Forms.BindingSource bindingSource_Schema;
        private System.Windows.Forms.RadioButton rb_Gesamtmenge;
        private System.Windows.Forms.RadioButton rb_Portion;
        private System.Windows.Forms.RadioButton rb_100Gramm;
        private System.Windows.Forms.Button btn_Erstellen;
        private System.Windows.Forms.Button btn_Abbrechen;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}

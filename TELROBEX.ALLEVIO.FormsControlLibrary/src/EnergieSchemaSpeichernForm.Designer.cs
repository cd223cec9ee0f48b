namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class EnergieSchemaSpeichernForm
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
            this.lbl_Name = new System.Windows.Forms.Label();
            this.txt_Name = new System.Windows.Forms.TextBox();
            this.lbl_DachGruppe = new System.Windows.Forms.Label();
            this.txt_DachGruppe = new System.Windows.Forms.TextBox();
            this.lbl_Fett = new System.Windows.Forms.Label();
            this.txt_Fett = new System.Windows.Forms.TextBox();
            this.lbl_Eiweiss = new System.Windows.Forms.Label();
            this.txt_Eiweiss = new System.Windows.Forms.TextBox();
            this.lbl_Kohlenhydrate = new System.Windows.Forms.Label();
            this.txt_Kohlenhydrate = new System.Windows.Forms.TextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Abbrechen = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Name
            // 
            this.lbl_Name.AutoSize = true;
            this.lbl_Name.Location = new System.Drawing.Point(16, 19);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Size = new System.Drawing.Size(110, 17);
            this.lbl_Name.TabIndex = 0;
            this.lbl_Name.Text = "Schemaname";
            // 
            // txt_Name
            // 
            this.txt_Name.Location = new System.Drawing.Point(140, 16);
            this.txt_Name.Name = "txt_Name";
            this.txt_Name.Size = new System.Drawing.Size(260, 25);
            this.txt_Name.TabIndex = 1;
            // 
            // lbl_DachGruppe
            // 
            this.lbl_DachGruppe.AutoSize = true;
            this.lbl_DachGruppe.Location = new System.Drawing.Point(16, 55);
            this.lbl_DachGruppe.Name = "lbl_DachGruppe";
            this.lbl_DachGruppe.Size = new System.Drawing.Size(110, 17);
            this.lbl_DachGruppe.TabIndex = 2;
            this.lbl_DachGruppe.Text = "D-A-CH-Gruppe";
            // 
            // txt_DachGruppe
            // 
            this.txt_DachGruppe.Location = new System.Drawing.Point(140, 52);
            this.txt_DachGruppe.Name = "txt_DachGruppe";
            this.txt_DachGruppe.ReadOnly = true;
            this.txt_DachGruppe.Size = new System.Drawing.Size(260, 25);
            this.txt_DachGruppe.TabIndex = 3;
            // 
            // lbl_Fett
            // 
            this.lbl_Fett.AutoSize = true;
            this.lbl_Fett.Location = new System.Drawing.Point(16, 91);
            this.lbl_Fett.Name = "lbl_Fett";
            this.lbl_Fett.Size = new System.Drawing.Size(110, 17);
            this.lbl_Fett.TabIndex = 4;
            this.lbl_Fett.Text = "Fett";
            // 
            // txt_Fett
            // 
            this.txt_Fett.Location = new System.Drawing.Point(140, 88);
            this.txt_Fett.Name = "txt_Fett";
            this.txt_Fett.ReadOnly = true;
            this.txt_Fett.Size = new System.Drawing.Size(260, 25);
            this.txt_Fett.TabIndex = 5;
            // 
            // lbl_Eiweiss
            // 
            this.lbl_Eiweiss.AutoSize = true;
            this.lbl_Eiweiss.Location = new System.Drawing.Point(16, 127);
            this.lbl_Eiweiss.Name = "lbl_Eiweiss";
            this.lbl_Eiweiss.Size = new System.Drawing.Size(110, 17);
            this.lbl_Eiweiss.TabIndex = 6;
            this.lbl_Eiweiss.Text = "Eiweiß";
            // 
            // txt_Eiweiss
            // 
            this.txt_Eiweiss.Location = new System.Drawing.Point(140, 124);
            this.txt_Eiweiss.Name = "txt_Eiweiss";
            this.txt_Eiweiss.ReadOnly = true;
            this.txt_Eiweiss.Size = new System.Drawing.Size(260, 25);
            this.txt_Eiweiss.TabIndex = 7;
            // 
            // lbl_Kohlenhydrate
            // 
            this.lbl_Kohlenhydrate.AutoSize = true;
            this.lbl_Kohlenhydrate.Location = new System.Drawing.Point(16, 163);
            this.lbl_Kohlenhydrate.Name = "lbl_Kohlenhydrate";
            this.lbl_Kohlenhydrate.Size = new System.Drawing.Size(110, 17);
            this.lbl_Kohlenhydrate.TabIndex = 8;
            this.lbl_Kohlenhydrate.Text = "Kohlenhydrate";
            // 
            // txt_Kohlenhydrate
            // 
            this.txt_Kohlenhydrate.Location = new System.Drawing.Point(140, 160);
            this.txt_Kohlenhydrate.Name = "txt_Kohlenhydrate";
            this.txt_Kohlenhydrate.ReadOnly = true;
            this.txt_Kohlenhydrate.Size = new System.Drawing.Size(260, 25);
            this.txt_Kohlenhydrate.TabIndex = 9;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(140, 200);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(110, 30);
            this.btn_OK.TabIndex = 10;
            this.btn_OK.Text = "Speichern";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Abbrechen
            // 
            this.btn_Abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Abbrechen.Location = new System.Drawing.Point(285, 200);
            this.btn_Abbrechen.Name = "btn_Abbrechen";
            this.btn_Abbrechen.Size = new System.Drawing.Size(115, 30);
            this.btn_Abbrechen.TabIndex = 11;
            this.btn_Abbrechen.Text = "Abbrechen";
            this.btn_Abbrechen.UseVisualStyleBackColor = true;
            this.btn_Abbrechen.Click += new System.EventHandler(this.btn_Abbrechen_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // EnergieSchemaSpeichernForm
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Abbrechen;
            this.ClientSize = new System.Drawing.Size(430, 250);
            this.Controls.Add(this.btn_Abbrechen);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.txt_Name);
            this.Controls.Add(this.lbl_Name);
            this.Controls.Add(this.txt_DachGruppe);
            this.Controls.Add(this.lbl_DachGruppe);
            this.Controls.Add(this.txt_Fett);
            this.Controls.Add(this.lbl_Fett);
            this.Controls.Add(this.txt_Eiweiss);
            this.Controls.Add(this.lbl_Eiweiss);
            this.Controls.Add(this.txt_Kohlenhydrate);
            this.Controls.Add(this.lbl_Kohlenhydrate);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Energieschema speichern";
            this.Load += new System.EventHandler(this.EnergieSchemaSpeichernForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_Name;
        private System.Windows.Forms.TextBox txt_Name;
        private System.Windows.Forms.Label lbl_DachGruppe;
        private System.Windows.Forms.TextBox txt_DachGruppe;
        private System.Windows.Forms.Label lbl_Fett;
        private System.Windows.Forms.TextBox txt_Fett;
        private System.Windows.Forms.Label lbl_Eiweiss;
        private System.Windows.Forms.TextBox txt_Eiweiss;
        private System.Windows.Forms.Label lbl_Kohlenhydrate;
        private System.Windows.Forms.TextBox txt_Kohlenhydrate;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Abbrechen;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}

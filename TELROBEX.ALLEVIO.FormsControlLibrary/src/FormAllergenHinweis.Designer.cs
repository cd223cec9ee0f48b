namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class FormAllergenHinweis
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
            this.lbl_Hinweis = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Hinweis
            // 
            this.lbl_Hinweis.Location = new System.Drawing.Point(16, 16);
            this.lbl_Hinweis.Name = "lbl_Hinweis";
            this.lbl_Hinweis.Size = new System.Drawing.Size(490, 190);
            this.lbl_Hinweis.TabIndex = 0;
            this.lbl_Hinweis.Text = "Die Kennzeichnung von Allergenen und Zusatzstoffen wird aus den Angaben der Lebensmittel und ihrer Variationen übernommen "
                + "und ist nur so vollständig wie diese Angaben.\r\n\r\n"
                + "Prüfen Sie vor der Kennzeichnung die Zutatenlisten und Allergenhinweise der Hersteller und tragen Sie fehlende Angaben "
                + "bei den Lebensmitteln und Variationen nach. Die 14 Hauptallergene nach Anhang II der Lebensmittelinformations-Verordnung "
                + "(LMIV) sind kennzeichnungspflichtig.";
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(401, 215);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(105, 32);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "Schließen";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // FormAllergenHinweis
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(522, 262);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.lbl_Hinweis);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAllergenHinweis";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Hinweis zur Allergenkennzeichnung";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbl_Hinweis;
        private System.Windows.Forms.Button btn_OK;
    }
}

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class Import_Protokoll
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
            this.lbl_Importiert = new System.Windows.Forms.Label();
            this.txt_Importiert = new System.Windows.Forms.TextBox();
            this.lbl_Existiert = new System.Windows.Forms.Label();
            this.txt_Existiert = new System.Windows.Forms.TextBox();
            this.lbl_Unbekannt = new System.Windows.Forms.Label();
            this.txt_Unbekannt = new System.Windows.Forms.TextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Importiert
            // 
            this.lbl_Importiert.AutoSize = true;
            this.lbl_Importiert.Location = new System.Drawing.Point(16, 12);
            this.lbl_Importiert.Name = "lbl_Importiert";
            this.lbl_Importiert.Size = new System.Drawing.Size(100, 22);
            this.lbl_Importiert.TabIndex = 0;
            // 
            // txt_Importiert
            // 
            this.txt_Importiert.Location = new System.Drawing.Point(16, 40);
            this.txt_Importiert.Multiline = true;
            this.txt_Importiert.Name = "txt_Importiert";
            this.txt_Importiert.ReadOnly = true;
            this.txt_Importiert.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Importiert.Size = new System.Drawing.Size(491, 120);
            this.txt_Importiert.TabIndex = 1;
            // 
            // lbl_Existiert
            // 
            this.lbl_Existiert.AutoSize = true;
            this.lbl_Existiert.Location = new System.Drawing.Point(16, 172);
            this.lbl_Existiert.Name = "lbl_Existiert";
            this.lbl_Existiert.Size = new System.Drawing.Size(100, 22);
            this.lbl_Existiert.TabIndex = 2;
            // 
            // txt_Existiert
            // 
            this.txt_Existiert.Location = new System.Drawing.Point(16, 200);
            this.txt_Existiert.Multiline = true;
            this.txt_Existiert.Name = "txt_Existiert";
            this.txt_Existiert.ReadOnly = true;
            this.txt_Existiert.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Existiert.Size = new System.Drawing.Size(491, 120);
            this.txt_Existiert.TabIndex = 3;
            // 
            // lbl_Unbekannt
            // 
            this.lbl_Unbekannt.AutoSize = true;
            this.lbl_Unbekannt.Location = new System.Drawing.Point(16, 332);
            this.lbl_Unbekannt.Name = "lbl_Unbekannt";
            this.lbl_Unbekannt.Size = new System.Drawing.Size(100, 22);
            this.lbl_Unbekannt.TabIndex = 4;
            // 
            // txt_Unbekannt
            // 
            this.txt_Unbekannt.Location = new System.Drawing.Point(16, 360);
            this.txt_Unbekannt.Multiline = true;
            this.txt_Unbekannt.Name = "txt_Unbekannt";
            this.txt_Unbekannt.ReadOnly = true;
            this.txt_Unbekannt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Unbekannt.Size = new System.Drawing.Size(491, 120);
            this.txt_Unbekannt.TabIndex = 5;
            // 
            // btn_OK
            // 
            this.btn_OK.AutoSize = true;
            this.btn_OK.Location = new System.Drawing.Point(16, 494);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(105, 32);
            this.btn_OK.TabIndex = 6;
            this.btn_OK.Text = "Schließen";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // Import_Protokoll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 22F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 538);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.txt_Importiert);
            this.Controls.Add(this.lbl_Importiert);
            this.Controls.Add(this.txt_Existiert);
            this.Controls.Add(this.lbl_Existiert);
            this.Controls.Add(this.txt_Unbekannt);
            this.Controls.Add(this.lbl_Unbekannt);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Import_Protokoll";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Importprotokoll";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_Importiert;
        private System.Windows.Forms.TextBox txt_Importiert;
        private System.Windows.Forms.Label lbl_Existiert;
        private System.Windows.Forms.TextBox txt_Existiert;
        private System.Windows.Forms.Label lbl_Unbekannt;
        private System.Windows.Forms.TextBox txt_Unbekannt;
        private System.Windows.Forms.Button btn_OK;
    }
}

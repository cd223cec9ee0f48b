namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class Form_Umbenennen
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Umbenennen));
            this.btn_OK = new System.Windows.Forms.Button();
            this.lbl_Beschreibung = new System.Windows.Forms.Label();
            this.txt_Eingabe = new System.Windows.Forms.TextBox();
            this.btn_abbrechen = new System.Windows.Forms.Button();
            this.errorProviderEingabe = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderEingabe)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(45, 136);
            this.btn_OK.Margin = new System.Windows.Forms.Padding(4);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(110, 30);
            this.btn_OK.TabIndex = 0;
            this.btn_OK.Text = "Speichern";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // lbl_Beschreibung
            // 
            this.lbl_Beschreibung.AutoSize = true;
            this.lbl_Beschreibung.Location = new System.Drawing.Point(19, 36);
            this.lbl_Beschreibung.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Beschreibung.Name = "lbl_Beschreibung";
            this.lbl_Beschreibung.Size = new System.Drawing.Size(47, 17);
            this.lbl_Beschreibung.TabIndex = 1;
            this.lbl_Beschreibung.Text = "Name";
            // 
            // txt_Eingabe
            // 
            this.txt_Eingabe.Location = new System.Drawing.Point(22, 79);
            this.txt_Eingabe.Margin = new System.Windows.Forms.Padding(4);
            this.txt_Eingabe.Name = "txt_Eingabe";
            this.txt_Eingabe.Size = new System.Drawing.Size(324, 25);
            this.txt_Eingabe.TabIndex = 2;
            this.txt_Eingabe.TextChanged += new System.EventHandler(this.txt_Eingabe_TextChanged);
            this.txt_Eingabe.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Eingabe_Validating);
            // 
            // btn_abbrechen
            // 
            this.btn_abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_abbrechen.Location = new System.Drawing.Point(231, 136);
            this.btn_abbrechen.Margin = new System.Windows.Forms.Padding(4);
            this.btn_abbrechen.Name = "btn_abbrechen";
            this.btn_abbrechen.Size = new System.Drawing.Size(115, 30);
            this.btn_abbrechen.TabIndex = 3;
            this.btn_abbrechen.Text = "Abbrechen";
            this.btn_abbrechen.UseVisualStyleBackColor = true;
            this.btn_abbrechen.Click += new System.EventHandler(this.btn_abbrechen_Click);
            // 
            // errorProviderEingabe
            // 
            this.errorProviderEingabe.ContainerControl = this;
            // 
            // Form_Umbenennen
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.CancelButton = this.btn_abbrechen;
            this.ClientSize = new System.Drawing.Size(384, 206);
            this.Controls.Add(this.btn_abbrechen);
            this.Controls.Add(this.txt_Eingabe);
            this.Controls.Add(this.lbl_Beschreibung);
            this.Controls.Add(this.btn_OK);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximumSize = new System.Drawing.Size(425, 325);
            this.MinimumSize = new System.Drawing.Size(400, 175);
            this.Name = "Form_Umbenennen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Texteingabe";
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderEingabe)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Label lbl_Beschreibung;
        public System.Windows.Forms.TextBox txt_Eingabe;
        private System.Windows.Forms.Button btn_abbrechen;
        private System.Windows.Forms.ErrorProvider errorProviderEingabe;
    }
}

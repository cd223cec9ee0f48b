namespace TELROBEX.ALLEVIO.FormsControlLibrary {
    partial class Form_Texteingabe {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Texteingabe));
            this.btn_OK = new System.Windows.Forms.Button();
            this.lbl_Beschreibung = new System.Windows.Forms.Label();
            this.txt_Eingabe = new System.Windows.Forms.TextBox();
            this.btn_abbrechen = new System.Windows.Forms.Button();
            this.errorProviderEingabe = new System.Windows.Forms.ErrorProvider(this.components);
            this.cbSammlungen = new System.Windows.Forms.ComboBox();
            this.lMSammlungBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderEingabe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lMSammlungBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(113, 144);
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
            this.lbl_Beschreibung.Location = new System.Drawing.Point(19, 81);
            this.lbl_Beschreibung.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Beschreibung.Name = "lbl_Beschreibung";
            this.lbl_Beschreibung.Size = new System.Drawing.Size(47, 17);
            this.lbl_Beschreibung.TabIndex = 1;
            this.lbl_Beschreibung.Text = "Name";
            //
            // txt_Eingabe
            //
            this.txt_Eingabe.Location = new System.Drawing.Point(22, 111);
            this.txt_Eingabe.Margin = new System.Windows.Forms.Padding(4);
            this.txt_Eingabe.MaxLength = 50;
            this.txt_Eingabe.Name = "txt_Eingabe";
            this.txt_Eingabe.Size = new System.Drawing.Size(324, 25);
            this.txt_Eingabe.TabIndex = 2;
            this.txt_Eingabe.TextChanged += new System.EventHandler(this.txt_Eingabe_TextChanged);
            this.txt_Eingabe.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Eingabe_Validating);
            //
            // btn_abbrechen
            //
            this.btn_abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_abbrechen.Location = new System.Drawing.Point(231, 144);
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
            // cbSammlungen
            //
            this.cbSammlungen.DataSource = this.lMSammlungBindingSource;
            this.cbSammlungen.DisplayMember = "SammlungName";
            this.cbSammlungen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSammlungen.FormattingEnabled = true;
            this.cbSammlungen.Location = new System.Drawing.Point(22, 41);
            this.cbSammlungen.Name = "cbSammlungen";
            this.cbSammlungen.Size = new System.Drawing.Size(324, 25);
            this.cbSammlungen.TabIndex = 4;
            this.cbSammlungen.ValueMember = "LM_Sammlung_ID";
            //
            // lMSammlungBindingSource
            //
            this.lMSammlungBindingSource.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.LM_Sammlung);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 15);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 17);
            this.label1.TabIndex = 5;
            this.label1.Text = "Sammlung";
            //
            // Form_Texteingabe
            //
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.CancelButton = this.btn_abbrechen;
            this.ClientSize = new System.Drawing.Size(384, 185);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbSammlungen);
            this.Controls.Add(this.btn_abbrechen);
            this.Controls.Add(this.txt_Eingabe);
            this.Controls.Add(this.lbl_Beschreibung);
            this.Controls.Add(this.btn_OK);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximumSize = new System.Drawing.Size(425, 250);
            this.MinimumSize = new System.Drawing.Size(400, 175);
            this.Name = "Form_Texteingabe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Texteingabe";
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderEingabe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lMSammlungBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Label lbl_Beschreibung;
        public System.Windows.Forms.TextBox txt_Eingabe;
        private System.Windows.Forms.Button btn_abbrechen;
        private System.Windows.Forms.ErrorProvider errorProviderEingabe;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbSammlungen;
        private System.Windows.Forms.BindingSource lMSammlungBindingSource;
    }
}

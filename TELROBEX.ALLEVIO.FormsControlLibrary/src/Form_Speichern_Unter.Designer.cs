namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class Form_Speichern_Unter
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
            this.btn_OK = new System.Windows.Forms.Button();
            this.lbl_Beschreibung = new System.Windows.Forms.Label();
            this.txt_Eingabe = new System.Windows.Forms.TextBox();
            this.lbl_Sammlung = new System.Windows.Forms.Label();
            this.cb_Sammlung = new System.Windows.Forms.ComboBox();
            this.bindingSource_Sammlung = new System.Windows.Forms.BindingSource(this.components);
            this.lbl_Untergruppe = new System.Windows.Forms.Label();
            this.cb_Untergruppe = new System.Windows.Forms.ComboBox();
            this.bindingSource_Untergruppe = new System.Windows.Forms.BindingSource(this.components);
            this.btn_abbrechen = new System.Windows.Forms.Button();
            this.errorProviderEingabe = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Sammlung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Untergruppe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderEingabe)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Beschreibung
            // 
            this.lbl_Beschreibung.AutoSize = true;
            this.lbl_Beschreibung.Location = new System.Drawing.Point(19, 20);
            this.lbl_Beschreibung.Name = "lbl_Beschreibung";
            this.lbl_Beschreibung.Size = new System.Drawing.Size(47, 17);
            this.lbl_Beschreibung.TabIndex = 0;
            this.lbl_Beschreibung.Text = "Name";
            // 
            // txt_Eingabe
            // 
            this.txt_Eingabe.Location = new System.Drawing.Point(22, 45);
            this.txt_Eingabe.Name = "txt_Eingabe";
            this.txt_Eingabe.Size = new System.Drawing.Size(324, 25);
            this.txt_Eingabe.TabIndex = 1;
            this.txt_Eingabe.TextChanged += new System.EventHandler(this.txt_Eingabe_TextChanged);
            this.txt_Eingabe.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Eingabe_Validating);
            // 
            // lbl_Sammlung
            // 
            this.lbl_Sammlung.AutoSize = true;
            this.lbl_Sammlung.Location = new System.Drawing.Point(19, 85);
            this.lbl_Sammlung.Name = "lbl_Sammlung";
            this.lbl_Sammlung.Size = new System.Drawing.Size(75, 17);
            this.lbl_Sammlung.TabIndex = 2;
            this.lbl_Sammlung.Text = "Sammlung";
            // 
            // cb_Sammlung
            // 
            this.cb_Sammlung.DataSource = this.bindingSource_Sammlung;
            this.cb_Sammlung.DisplayMember = "SammlungName";
            this.cb_Sammlung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Sammlung.Location = new System.Drawing.Point(22, 108);
            this.cb_Sammlung.Name = "cb_Sammlung";
            this.cb_Sammlung.Size = new System.Drawing.Size(324, 25);
            this.cb_Sammlung.TabIndex = 3;
            this.cb_Sammlung.ValueMember = "LM_Sammlung_ID";
            // 
            // bindingSource_Sammlung
            // 
            this.bindingSource_Sammlung.CurrentChanged += new System.EventHandler(this.bindingSource_Sammlung_CurrentChanged);
            // 
            // lbl_Untergruppe
            // 
            this.lbl_Untergruppe.AutoSize = true;
            this.lbl_Untergruppe.Location = new System.Drawing.Point(19, 145);
            this.lbl_Untergruppe.Name = "lbl_Untergruppe";
            this.lbl_Untergruppe.Size = new System.Drawing.Size(90, 17);
            this.lbl_Untergruppe.TabIndex = 4;
            this.lbl_Untergruppe.Text = "Untergruppe";
            // 
            // cb_Untergruppe
            // 
            this.cb_Untergruppe.DataSource = this.bindingSource_Untergruppe;
            this.cb_Untergruppe.DisplayMember = "LM_UgruppeName";
            this.cb_Untergruppe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Untergruppe.Location = new System.Drawing.Point(22, 168);
            this.cb_Untergruppe.Name = "cb_Untergruppe";
            this.cb_Untergruppe.Size = new System.Drawing.Size(324, 25);
            this.cb_Untergruppe.TabIndex = 5;
            this.cb_Untergruppe.ValueMember = "LM_Ugruppe_ID";
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(22, 215);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(110, 30);
            this.btn_OK.TabIndex = 6;
            this.btn_OK.Text = "Speichern";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_abbrechen
            // 
            this.btn_abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_abbrechen.Location = new System.Drawing.Point(231, 215);
            this.btn_abbrechen.Name = "btn_abbrechen";
            this.btn_abbrechen.Size = new System.Drawing.Size(115, 30);
            this.btn_abbrechen.TabIndex = 7;
            this.btn_abbrechen.Text = "Abbrechen";
            this.btn_abbrechen.UseVisualStyleBackColor = true;
            this.btn_abbrechen.Click += new System.EventHandler(this.btn_abbrechen_Click);
            // 
            // errorProviderEingabe
            // 
            this.errorProviderEingabe.ContainerControl = this;
            // 
            // Form_Speichern_Unter
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.CancelButton = this.btn_abbrechen;
            this.ClientSize = new System.Drawing.Size(384, 265);
            this.Controls.Add(this.btn_abbrechen);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.cb_Untergruppe);
            this.Controls.Add(this.lbl_Untergruppe);
            this.Controls.Add(this.cb_Sammlung);
            this.Controls.Add(this.lbl_Sammlung);
            this.Controls.Add(this.txt_Eingabe);
            this.Controls.Add(this.lbl_Beschreibung);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Speichern_Unter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Speichern unter";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Sammlung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Untergruppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderEingabe)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Label lbl_Beschreibung;
        public System.Windows.Forms.TextBox txt_Eingabe;
        private System.Windows.Forms.Label lbl_Sammlung;
        private System.Windows.Forms.ComboBox cb_Sammlung;
        private System.Windows.Forms.BindingSource bindingSource_Sammlung;
        private System.Windows.Forms.Label lbl_Untergruppe;
        private System.Windows.Forms.ComboBox cb_Untergruppe;
        private System.Windows.Forms.BindingSource bindingSource_Untergruppe;
        private System.Windows.Forms.Button btn_abbrechen;
        private System.Windows.Forms.ErrorProvider errorProviderEingabe;
    }
}

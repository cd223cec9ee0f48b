namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class SerienbriefMail_Auswahl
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
            this.rb_Brief = new System.Windows.Forms.RadioButton();
            this.rb_Email = new System.Windows.Forms.RadioButton();
            this.lbl_Vorlagen = new System.Windows.Forms.Label();
            this.lb_Vorlagen = new System.Windows.Forms.ListBox();
            this.bindingSource_Vorlagen = new System.Windows.Forms.BindingSource(this.components);
            this.lbl_Betreff = new System.Windows.Forms.Label();
            this.txt_Betreff = new System.Windows.Forms.TextBox();
            this.lbl_Emailtext = new System.Windows.Forms.Label();
            this.txt_Emailtext = new System.Windows.Forms.TextBox();
            this.btn_Ausfuehren = new System.Windows.Forms.Button();
            this.btn_Abbrechen = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Vorlagen)).BeginInit();
            this.SuspendLayout();
            // 
            // rb_Brief
            // 
            this.rb_Brief.AutoSize = true;
            this.rb_Brief.Checked = true;
            this.rb_Brief.Location = new System.Drawing.Point(19, 12);
            this.rb_Brief.Name = "rb_Brief";
            this.rb_Brief.Size = new System.Drawing.Size(100, 21);
            this.rb_Brief.TabIndex = 0;
            this.rb_Brief.TabStop = true;
            this.rb_Brief.Text = "Serienbrief";
            // 
            // rb_Email
            // 
            this.rb_Email.AutoSize = true;
            this.rb_Email.Location = new System.Drawing.Point(160, 12);
            this.rb_Email.Name = "rb_Email";
            this.rb_Email.Size = new System.Drawing.Size(100, 21);
            this.rb_Email.TabIndex = 1;
            this.rb_Email.Text = "E-Mail";
            this.rb_Email.CheckedChanged += new System.EventHandler(this.rb_Email_CheckedChanged);
            // 
            // lbl_Vorlagen
            // 
            this.lbl_Vorlagen.AutoSize = true;
            this.lbl_Vorlagen.Location = new System.Drawing.Point(16, 45);
            this.lbl_Vorlagen.Name = "lbl_Vorlagen";
            this.lbl_Vorlagen.Size = new System.Drawing.Size(70, 17);
            this.lbl_Vorlagen.TabIndex = 2;
            this.lbl_Vorlagen.Text = "Vorlage";
            // 
            // lb_Vorlagen
            // 
            this.lb_Vorlagen.DataSource = this.bindingSource_Vorlagen;
            this.lb_Vorlagen.DisplayMember = "Dateiname";
            this.lb_Vorlagen.IntegralHeight = false;
            this.lb_Vorlagen.Location = new System.Drawing.Point(19, 68);
            this.lb_Vorlagen.Name = "lb_Vorlagen";
            this.lb_Vorlagen.Size = new System.Drawing.Size(460, 120);
            this.lb_Vorlagen.TabIndex = 3;
            this.lb_Vorlagen.ValueMember = "Vorlage_ID";
            // 
            // lbl_Betreff
            // 
            this.lbl_Betreff.AutoSize = true;
            this.lbl_Betreff.Location = new System.Drawing.Point(16, 203);
            this.lbl_Betreff.Name = "lbl_Betreff";
            this.lbl_Betreff.Size = new System.Drawing.Size(60, 17);
            this.lbl_Betreff.TabIndex = 4;
            this.lbl_Betreff.Text = "Betreff";
            // 
            // txt_Betreff
            // 
            this.txt_Betreff.Location = new System.Drawing.Point(110, 200);
            this.txt_Betreff.Name = "txt_Betreff";
            this.txt_Betreff.Size = new System.Drawing.Size(369, 25);
            this.txt_Betreff.TabIndex = 5;
            // 
            // lbl_Emailtext
            // 
            this.lbl_Emailtext.AutoSize = true;
            this.lbl_Emailtext.Location = new System.Drawing.Point(16, 238);
            this.lbl_Emailtext.Name = "lbl_Emailtext";
            this.lbl_Emailtext.Size = new System.Drawing.Size(80, 17);
            this.lbl_Emailtext.TabIndex = 6;
            this.lbl_Emailtext.Text = "E-Mail-Text";
            // 
            // txt_Emailtext
            // 
            this.txt_Emailtext.Enabled = false;
            this.txt_Emailtext.Location = new System.Drawing.Point(19, 261);
            this.txt_Emailtext.Multiline = true;
            this.txt_Emailtext.Name = "txt_Emailtext";
            this.txt_Emailtext.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Emailtext.Size = new System.Drawing.Size(460, 120);
            this.txt_Emailtext.TabIndex = 7;
            // 
            // btn_Ausfuehren
            // 
            this.btn_Ausfuehren.Location = new System.Drawing.Point(19, 395);
            this.btn_Ausfuehren.Name = "btn_Ausfuehren";
            this.btn_Ausfuehren.Size = new System.Drawing.Size(110, 30);
            this.btn_Ausfuehren.TabIndex = 8;
            this.btn_Ausfuehren.Text = "Ausführen";
            this.btn_Ausfuehren.UseVisualStyleBackColor = true;
            this.btn_Ausfuehren.Click += new System.EventHandler(this.btn_Ausfuehren_Click);
            // 
            // btn_Abbrechen
            // 
            this.btn_Abbrechen.Location = new System.Drawing.Point(364, 395);
            this.btn_Abbrechen.Name = "btn_Abbrechen";
            this.btn_Abbrechen.Size = new System.Drawing.Size(115, 30);
            this.btn_Abbrechen.TabIndex = 9;
            this.btn_Abbrechen.Text = "Abbrechen";
            this.btn_Abbrechen.UseVisualStyleBackColor = true;
            this.btn_Abbrechen.Click += new System.EventHandler(this.btn_Abbrechen_Click);
            // 
            // SerienbriefMail_Auswahl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Abbrechen;
            this.ClientSize = new System.Drawing.Size(498, 440);
            this.Controls.Add(this.btn_Abbrechen);
            this.Controls.Add(this.btn_Ausfuehren);
            this.Controls.Add(this.txt_Emailtext);
            this.Controls.Add(this.lbl_Emailtext);
            this.Controls.Add(this.txt_Betreff);
            this.Controls.Add(this.lbl_Betreff);
            this.Controls.Add(this.lb_Vorlagen);
            this.Controls.Add(this.lbl_Vorlagen);
            this.Controls.Add(this.rb_Email);
            this.Controls.Add(this.rb_Brief);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SerienbriefMail_Auswahl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Brief/E-Mail versenden";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Vorlagen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton rb_Brief;
        private System.Windows.Forms.RadioButton rb_Email;
        private System.Windows.Forms.Label lbl_Vorlagen;
        private System.Windows.Forms.ListBox lb_Vorlagen;
        private System.Windows.Forms.BindingSource bindingSource_Vorlagen;
        private System.Windows.Forms.Label lbl_Betreff;
        private System.Windows.Forms.TextBox txt_Betreff;
        private System.Windows.Forms.Label lbl_Emailtext;
        private System.Windows.Forms.TextBox txt_Emailtext;
        private System.Windows.Forms.Button btn_Ausfuehren;
        private System.Windows.Forms.Button btn_Abbrechen;
    }
}

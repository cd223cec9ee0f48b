namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class Grundparameter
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Grundparameter));
            this.lbl_Gewicht = new System.Windows.Forms.Label();
            this.lbl_Groesse = new System.Windows.Forms.Label();
            this.lbl_PAL = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl_Uberschrift = new System.Windows.Forms.Label();
            this.txt_Gewicht = new System.Windows.Forms.TextBox();
            this.txt_Groesse = new System.Windows.Forms.TextBox();
            this.txt_PAL = new System.Windows.Forms.TextBox();
            this.txt_Opt_Parameter1 = new System.Windows.Forms.TextBox();
            this.txt_Opt_Parameter2 = new System.Windows.Forms.TextBox();
            this.txt_Opt_Parameter3 = new System.Windows.Forms.TextBox();
            this.btn_Speichern = new System.Windows.Forms.Button();
            this.btn_Abbrechen = new System.Windows.Forms.Button();
            this.lbl_Opt_Parameter1 = new System.Windows.Forms.Label();
            this.lbl_Opt_Parameter2 = new System.Windows.Forms.Label();
            this.lbl_Opt_Parameter3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dp_Standard_Datum = new System.Windows.Forms.DateTimePicker();
            this.ep_StandardParams = new System.Windows.Forms.ErrorProvider(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.ep_StandardParams)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_Gewicht
            // 
            this.lbl_Gewicht.AutoSize = true;
            this.lbl_Gewicht.Location = new System.Drawing.Point(8, 101);
            this.lbl_Gewicht.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Gewicht.Name = "lbl_Gewicht";
            this.lbl_Gewicht.Size = new System.Drawing.Size(95, 17);
            this.lbl_Gewicht.TabIndex = 0;
            this.lbl_Gewicht.Text = "Gewicht in kg";
            // 
            // lbl_Groesse
            // 
            this.lbl_Groesse.AutoSize = true;
            this.lbl_Groesse.Location = new System.Drawing.Point(8, 143);
            this.lbl_Groesse.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Groesse.Name = "lbl_Groesse";
            this.lbl_Groesse.Size = new System.Drawing.Size(89, 17);
            this.lbl_Groesse.TabIndex = 1;
            this.lbl_Groesse.Text = "Größe in cm";
            // 
            // lbl_PAL
            // 
            this.lbl_PAL.AutoSize = true;
            this.lbl_PAL.Location = new System.Drawing.Point(8, 187);
            this.lbl_PAL.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_PAL.Name = "lbl_PAL";
            this.lbl_PAL.Size = new System.Drawing.Size(71, 17);
            this.lbl_PAL.TabIndex = 2;
            this.lbl_PAL.Text = "PAL-Wert";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(8, 232);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(182, 15);
            this.label4.TabIndex = 3;
            this.label4.Text = "mögliche zusätzliche Parameter";
            // 
            // lbl_Uberschrift
            // 
            this.lbl_Uberschrift.AutoSize = true;
            this.lbl_Uberschrift.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Uberschrift.Location = new System.Drawing.Point(7, 12);
            this.lbl_Uberschrift.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Uberschrift.Name = "lbl_Uberschrift";
            this.lbl_Uberschrift.Size = new System.Drawing.Size(172, 22);
            this.lbl_Uberschrift.TabIndex = 5;
            this.lbl_Uberschrift.Text = "Standardparameter";
            // 
            // txt_Gewicht
            // 
            this.ep_StandardParams.SetIconAlignment(this.txt_Gewicht, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txt_Gewicht.Location = new System.Drawing.Point(266, 98);
            this.txt_Gewicht.Name = "txt_Gewicht";
            this.txt_Gewicht.Size = new System.Drawing.Size(159, 25);
            this.txt_Gewicht.TabIndex = 2;
            this.txt_Gewicht.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Gewicht.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Gewicht_Validating);
            // 
            // txt_Groesse
            // 
            this.ep_StandardParams.SetIconAlignment(this.txt_Groesse, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txt_Groesse.Location = new System.Drawing.Point(266, 140);
            this.txt_Groesse.Name = "txt_Groesse";
            this.txt_Groesse.Size = new System.Drawing.Size(159, 25);
            this.txt_Groesse.TabIndex = 3;
            this.txt_Groesse.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Groesse.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Groesse_Validating);
            // 
            // txt_PAL
            // 
            this.ep_StandardParams.SetIconAlignment(this.txt_PAL, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txt_PAL.Location = new System.Drawing.Point(90, -1);
            this.txt_PAL.Name = "txt_PAL";
            this.txt_PAL.Size = new System.Drawing.Size(159, 25);
            this.txt_PAL.TabIndex = 4;
            this.txt_PAL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_PAL.Validating += new System.ComponentModel.CancelEventHandler(this.txt_PAL_Validating);
            // 
            // txt_Opt_Parameter1
            // 
            this.txt_Opt_Parameter1.Enabled = false;
            this.ep_StandardParams.SetIconAlignment(this.txt_Opt_Parameter1, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txt_Opt_Parameter1.Location = new System.Drawing.Point(266, 271);
            this.txt_Opt_Parameter1.Name = "txt_Opt_Parameter1";
            this.txt_Opt_Parameter1.Size = new System.Drawing.Size(159, 25);
            this.txt_Opt_Parameter1.TabIndex = 6;
            this.txt_Opt_Parameter1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Opt_Parameter1.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Opt_Parameter1_Validating);
            // 
            // txt_Opt_Parameter2
            // 
            this.txt_Opt_Parameter2.Enabled = false;
            this.ep_StandardParams.SetIconAlignment(this.txt_Opt_Parameter2, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txt_Opt_Parameter2.Location = new System.Drawing.Point(266, 312);
            this.txt_Opt_Parameter2.Name = "txt_Opt_Parameter2";
            this.txt_Opt_Parameter2.Size = new System.Drawing.Size(159, 25);
            this.txt_Opt_Parameter2.TabIndex = 7;
            this.txt_Opt_Parameter2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Opt_Parameter2.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Opt_Parameter2_Validating);
            // 
            // txt_Opt_Parameter3
            // 
            this.txt_Opt_Parameter3.Enabled = false;
            this.ep_StandardParams.SetIconAlignment(this.txt_Opt_Parameter3, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txt_Opt_Parameter3.Location = new System.Drawing.Point(266, 356);
            this.txt_Opt_Parameter3.Name = "txt_Opt_Parameter3";
            this.txt_Opt_Parameter3.Size = new System.Drawing.Size(159, 25);
            this.txt_Opt_Parameter3.TabIndex = 8;
            this.txt_Opt_Parameter3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Opt_Parameter3.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Opt_Parameter3_Validating);
            // 
            // btn_Speichern
            // 
            this.btn_Speichern.AutoSize = true;
            this.btn_Speichern.Location = new System.Drawing.Point(12, 420);
            this.btn_Speichern.Name = "btn_Speichern";
            this.btn_Speichern.Size = new System.Drawing.Size(106, 32);
            this.btn_Speichern.TabIndex = 9;
            this.btn_Speichern.Text = "Speichern";
            this.btn_Speichern.UseVisualStyleBackColor = true;
            this.btn_Speichern.Click += new System.EventHandler(this.btn_Speichern_Click);
            // 
            // btn_Abbrechen
            // 
            this.btn_Abbrechen.AutoSize = true;
            this.btn_Abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Abbrechen.Location = new System.Drawing.Point(312, 420);
            this.btn_Abbrechen.Name = "btn_Abbrechen";
            this.btn_Abbrechen.Size = new System.Drawing.Size(113, 32);
            this.btn_Abbrechen.TabIndex = 10;
            this.btn_Abbrechen.Text = "Abbrechen";
            this.btn_Abbrechen.UseVisualStyleBackColor = true;
            this.btn_Abbrechen.Click += new System.EventHandler(this.btn_Abbrechen_Click);
            this.btn_Abbrechen.MouseEnter += new System.EventHandler(this.btn_Abbrechen_MouseEnter);
            this.btn_Abbrechen.MouseLeave += new System.EventHandler(this.btn_Abbrechen_MouseLeave);
            // 
            // lbl_Opt_Parameter1
            // 
            this.lbl_Opt_Parameter1.AutoSize = true;
            this.lbl_Opt_Parameter1.Location = new System.Drawing.Point(8, 274);
            this.lbl_Opt_Parameter1.Name = "lbl_Opt_Parameter1";
            this.lbl_Opt_Parameter1.Size = new System.Drawing.Size(117, 17);
            this.lbl_Opt_Parameter1.TabIndex = 23;
            this.lbl_Opt_Parameter1.Text = "Opt. Parameter1";
            // 
            // lbl_Opt_Parameter2
            // 
            this.lbl_Opt_Parameter2.AutoSize = true;
            this.lbl_Opt_Parameter2.Location = new System.Drawing.Point(8, 315);
            this.lbl_Opt_Parameter2.Name = "lbl_Opt_Parameter2";
            this.lbl_Opt_Parameter2.Size = new System.Drawing.Size(117, 17);
            this.lbl_Opt_Parameter2.TabIndex = 24;
            this.lbl_Opt_Parameter2.Text = "Opt. Parameter2";
            // 
            // lbl_Opt_Parameter3
            // 
            this.lbl_Opt_Parameter3.AutoSize = true;
            this.lbl_Opt_Parameter3.Location = new System.Drawing.Point(8, 359);
            this.lbl_Opt_Parameter3.Name = "lbl_Opt_Parameter3";
            this.lbl_Opt_Parameter3.Size = new System.Drawing.Size(117, 17);
            this.lbl_Opt_Parameter3.TabIndex = 25;
            this.lbl_Opt_Parameter3.Text = "Opt. Parameter3";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 17);
            this.label1.TabIndex = 26;
            this.label1.Text = "Datum";
            // 
            // dp_Standard_Datum
            // 
            this.dp_Standard_Datum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ep_StandardParams.SetIconAlignment(this.dp_Standard_Datum, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.dp_Standard_Datum.Location = new System.Drawing.Point(266, 53);
            this.dp_Standard_Datum.Name = "dp_Standard_Datum";
            this.dp_Standard_Datum.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dp_Standard_Datum.Size = new System.Drawing.Size(159, 25);
            this.dp_Standard_Datum.TabIndex = 1;
            this.dp_Standard_Datum.Validating += new System.ComponentModel.CancelEventHandler(this.dp_Standard_Datum_Validating);
            // 
            // ep_StandardParams
            // 
            this.ep_StandardParams.ContainerControl = this;
            // 
            // splitContainer1
            // 
            this.ep_StandardParams.SetIconAlignment(this.splitContainer1, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.splitContainer1.Location = new System.Drawing.Point(176, 185);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.txt_PAL);
            this.splitContainer1.Panel2Collapsed = true;
            this.splitContainer1.Size = new System.Drawing.Size(249, 25);
            this.splitContainer1.SplitterDistance = 45;
            this.splitContainer1.TabIndex = 4;
            // 
            // Grundparameter
            // 
            this.AcceptButton = this.btn_Speichern;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.CancelButton = this.btn_Abbrechen;
            this.ClientSize = new System.Drawing.Size(437, 468);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.dp_Standard_Datum);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbl_Opt_Parameter3);
            this.Controls.Add(this.lbl_Opt_Parameter2);
            this.Controls.Add(this.lbl_Opt_Parameter1);
            this.Controls.Add(this.btn_Abbrechen);
            this.Controls.Add(this.btn_Speichern);
            this.Controls.Add(this.txt_Opt_Parameter3);
            this.Controls.Add(this.txt_Opt_Parameter2);
            this.Controls.Add(this.txt_Opt_Parameter1);
            this.Controls.Add(this.txt_Groesse);
            this.Controls.Add(this.txt_Gewicht);
            this.Controls.Add(this.lbl_Uberschrift);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbl_PAL);
            this.Controls.Add(this.lbl_Groesse);
            this.Controls.Add(this.lbl_Gewicht);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(354, 506);
            this.Name = "Grundparameter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Standardparameter-Anlage";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Grundparameter_FormClosing);
            this.Load += new System.EventHandler(this.Grundparameter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ep_StandardParams)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_Gewicht;
        private System.Windows.Forms.Label lbl_Groesse;
        private System.Windows.Forms.Label lbl_PAL;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbl_Uberschrift;
        private System.Windows.Forms.TextBox txt_Gewicht;
        private System.Windows.Forms.TextBox txt_Groesse;
        private System.Windows.Forms.TextBox txt_PAL;
        private System.Windows.Forms.TextBox txt_Opt_Parameter1;
        private System.Windows.Forms.TextBox txt_Opt_Parameter2;
        private System.Windows.Forms.TextBox txt_Opt_Parameter3;
        private System.Windows.Forms.Button btn_Speichern;
        private System.Windows.Forms.Button btn_Abbrechen;
        private System.Windows.Forms.Label lbl_Opt_Parameter1;
        private System.Windows.Forms.Label lbl_Opt_Parameter2;
        private System.Windows.Forms.Label lbl_Opt_Parameter3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dp_Standard_Datum;
        private System.Windows.Forms.ErrorProvider ep_StandardParams;
        private System.Windows.Forms.SplitContainer splitContainer1;
    }
}

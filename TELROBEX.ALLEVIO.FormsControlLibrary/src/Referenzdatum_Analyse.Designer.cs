namespace TELROBEX.ALLEVIO.FormsControlLibrary {
    partial class Referenzdatum_Analyse {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Referenzdatum_Analyse));
            this.rb_Aktuell = new System.Windows.Forms.RadioButton();
            this.rb_Eigen = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_Uebernehmen = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.dp_Bezug = new System.Windows.Forms.DateTimePicker();
            this.lbl_Aktuell_desc = new System.Windows.Forms.Label();
            this.lbl_Aktuell = new System.Windows.Forms.Label();
            this.lbl_Bezug_desc = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rb_Aktuell
            // 
            this.rb_Aktuell.AutoSize = true;
            this.rb_Aktuell.Location = new System.Drawing.Point(25, 62);
            this.rb_Aktuell.Name = "rb_Aktuell";
            this.rb_Aktuell.Size = new System.Drawing.Size(14, 13);
            this.rb_Aktuell.TabIndex = 0;
            this.rb_Aktuell.UseVisualStyleBackColor = true;
            // 
            // rb_Eigen
            // 
            this.rb_Eigen.AutoSize = true;
            this.rb_Eigen.Checked = true;
            this.rb_Eigen.Location = new System.Drawing.Point(25, 114);
            this.rb_Eigen.Name = "rb_Eigen";
            this.rb_Eigen.Size = new System.Drawing.Size(14, 13);
            this.rb_Eigen.TabIndex = 1;
            this.rb_Eigen.TabStop = true;
            this.rb_Eigen.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 22);
            this.label1.TabIndex = 2;
            this.label1.Text = "Bezugsdatum";
            // 
            // btn_Uebernehmen
            // 
            this.btn_Uebernehmen.Location = new System.Drawing.Point(16, 157);
            this.btn_Uebernehmen.Name = "btn_Uebernehmen";
            this.btn_Uebernehmen.Size = new System.Drawing.Size(108, 28);
            this.btn_Uebernehmen.TabIndex = 3;
            this.btn_Uebernehmen.Text = "Übernehmen";
            this.btn_Uebernehmen.UseVisualStyleBackColor = true;
            this.btn_Uebernehmen.Click += new System.EventHandler(this.btnUebernehmen_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(180, 157);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(104, 28);
            this.btn_Cancel.TabIndex = 4;
            this.btn_Cancel.Text = "Abbrechen";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // dp_Bezug
            // 
            this.dp_Bezug.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dp_Bezug.Location = new System.Drawing.Point(57, 106);
            this.dp_Bezug.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dp_Bezug.Name = "dp_Bezug";
            this.dp_Bezug.Size = new System.Drawing.Size(116, 25);
            this.dp_Bezug.TabIndex = 6;
            // 
            // lbl_Aktuell_desc
            // 
            this.lbl_Aktuell_desc.AutoSize = true;
            this.lbl_Aktuell_desc.Location = new System.Drawing.Point(194, 60);
            this.lbl_Aktuell_desc.Name = "lbl_Aktuell_desc";
            this.lbl_Aktuell_desc.Size = new System.Drawing.Size(67, 17);
            this.lbl_Aktuell_desc.TabIndex = 7;
            this.lbl_Aktuell_desc.Text = "( aktuell )";
            // 
            // lbl_Aktuell
            // 
            this.lbl_Aktuell.AutoSize = true;
            this.lbl_Aktuell.Location = new System.Drawing.Point(54, 60);
            this.lbl_Aktuell.Name = "lbl_Aktuell";
            this.lbl_Aktuell.Size = new System.Drawing.Size(0, 17);
            this.lbl_Aktuell.TabIndex = 8;
            // 
            // lbl_Bezug_desc
            // 
            this.lbl_Bezug_desc.AutoSize = true;
            this.lbl_Bezug_desc.Location = new System.Drawing.Point(194, 112);
            this.lbl_Bezug_desc.Name = "lbl_Bezug_desc";
            this.lbl_Bezug_desc.Size = new System.Drawing.Size(68, 17);
            this.lbl_Bezug_desc.TabIndex = 9;
            this.lbl_Bezug_desc.Text = "( Bezug )";
            // 
            // Referenzdatum_Analyse
            // 
            this.AcceptButton = this.btn_Uebernehmen;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(296, 197);
            this.Controls.Add(this.lbl_Bezug_desc);
            this.Controls.Add(this.lbl_Aktuell);
            this.Controls.Add(this.lbl_Aktuell_desc);
            this.Controls.Add(this.dp_Bezug);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Uebernehmen);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rb_Eigen);
            this.Controls.Add(this.rb_Aktuell);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Referenzdatum_Analyse";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Auswahl Zeitpunkt-Referenzwerte";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rb_Aktuell;
        private System.Windows.Forms.RadioButton rb_Eigen;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_Uebernehmen;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.DateTimePicker dp_Bezug;
        private System.Windows.Forms.Label lbl_Aktuell_desc;
        private System.Windows.Forms.Label lbl_Aktuell;
        private System.Windows.Forms.Label lbl_Bezug_desc;
    }
}

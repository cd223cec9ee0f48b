namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class Auswertungszeitraum_Sitzungsprotokoll
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.btnUebernehmen = new System.Windows.Forms.Button();
            this.btnVorlageVorschau = new System.Windows.Forms.Button();
            this.dpVon = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.cbx_Kontakte = new System.Windows.Forms.ComboBox();
            this.dpBis = new System.Windows.Forms.DateTimePicker();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.lb_Vorlagen = new System.Windows.Forms.ListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Vorlagen_bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Vorlagen_bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.btnAbbrechen);
            this.flowLayoutPanel2.Controls.Add(this.btnUebernehmen);
            this.flowLayoutPanel2.Controls.Add(this.btnVorlageVorschau);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 202);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.flowLayoutPanel2.Size = new System.Drawing.Size(472, 59);
            this.flowLayoutPanel2.TabIndex = 13;
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.AutoSize = true;
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAbbrechen.Location = new System.Drawing.Point(356, 13);
            this.btnAbbrechen.Margin = new System.Windows.Forms.Padding(3, 13, 3, 3);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(113, 32);
            this.btnAbbrechen.TabIndex = 6;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // btnUebernehmen
            // 
            this.btnUebernehmen.AutoSize = true;
            this.btnUebernehmen.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUebernehmen.Location = new System.Drawing.Point(221, 13);
            this.btnUebernehmen.Margin = new System.Windows.Forms.Padding(3, 13, 3, 3);
            this.btnUebernehmen.Name = "btnUebernehmen";
            this.btnUebernehmen.Size = new System.Drawing.Size(129, 32);
            this.btnUebernehmen.TabIndex = 5;
            this.btnUebernehmen.Text = "Übernehmen";
            this.btnUebernehmen.UseVisualStyleBackColor = true;
            this.btnUebernehmen.Click += new System.EventHandler(this.btnUebernehmen_Click);
            // 
            // btnVorlageVorschau
            // 
            this.btnVorlageVorschau.AutoSize = true;
            this.btnVorlageVorschau.Font = new System.Drawing.Font("Arial", 11F);
            this.btnVorlageVorschau.Location = new System.Drawing.Point(102, 13);
            this.btnVorlageVorschau.Margin = new System.Windows.Forms.Padding(3, 13, 3, 3);
            this.btnVorlageVorschau.Name = "btnVorlageVorschau";
            this.btnVorlageVorschau.Size = new System.Drawing.Size(113, 32);
            this.btnVorlageVorschau.TabIndex = 16;
            this.btnVorlageVorschau.Text = "Vorschau";
            this.btnVorlageVorschau.UseVisualStyleBackColor = true;
            this.btnVorlageVorschau.Click += new System.EventHandler(this.btnVorlageVorschau_Click);
            // 
            // dpVon
            // 
            this.dpVon.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dpVon.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dpVon.Location = new System.Drawing.Point(116, 165);
            this.dpVon.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dpVon.Name = "dpVon";
            this.dpVon.Size = new System.Drawing.Size(152, 25);
            this.dpVon.TabIndex = 22;
            this.dpVon.ValueChanged += new System.EventHandler(this.dpVon_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 11.25F);
            this.label2.Location = new System.Drawing.Point(12, 117);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "Kontakt";
            // 
            // cbx_Kontakte
            // 
            this.cbx_Kontakte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_Kontakte.Font = new System.Drawing.Font("Arial", 11.25F);
            this.cbx_Kontakte.FormattingEnabled = true;
            this.cbx_Kontakte.Location = new System.Drawing.Point(116, 117);
            this.cbx_Kontakte.Name = "cbx_Kontakte";
            this.cbx_Kontakte.Size = new System.Drawing.Size(321, 25);
            this.cbx_Kontakte.Sorted = true;
            this.cbx_Kontakte.TabIndex = 1;
            this.cbx_Kontakte.SelectedIndexChanged += new System.EventHandler(this.cbx_Kontakte_SelectedIndexChanged);
            // 
            // dpBis
            // 
            this.dpBis.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dpBis.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dpBis.Location = new System.Drawing.Point(324, 165);
            this.dpBis.Margin = new System.Windows.Forms.Padding(0);
            this.dpBis.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dpBis.Name = "dpBis";
            this.dpBis.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dpBis.Size = new System.Drawing.Size(113, 25);
            this.dpBis.TabIndex = 23;
            this.dpBis.ValueChanged += new System.EventHandler(this.dpBis_ValueChanged);
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.lb_Vorlagen);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(6, 3);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(463, 100);
            this.flowLayoutPanel4.TabIndex = 16;
            // 
            // lb_Vorlagen
            // 
            this.lb_Vorlagen.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_Vorlagen.FormattingEnabled = true;
            this.lb_Vorlagen.ItemHeight = 17;
            this.lb_Vorlagen.Location = new System.Drawing.Point(3, 3);
            this.lb_Vorlagen.Name = "lb_Vorlagen";
            this.lb_Vorlagen.Size = new System.Drawing.Size(460, 89);
            this.lb_Vorlagen.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 11.25F);
            this.label3.Location = new System.Drawing.Point(12, 165);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 17);
            this.label3.TabIndex = 24;
            this.label3.Text = "Zeitraum";
            // 
            // Auswertungszeitraum_Sitzungsprotokoll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 261);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dpBis);
            this.Controls.Add(this.dpVon);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbx_Kontakte);
            this.Controls.Add(this.flowLayoutPanel4);
            this.Controls.Add(this.flowLayoutPanel2);
            this.Name = "Auswertungszeitraum_Sitzungsprotokoll";
            this.Text = "Auswertungszeitraum Sitzungsprotokoll";
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Vorlagen_bindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.Button btnUebernehmen;
        private System.Windows.Forms.Button btnVorlageVorschau;
        private System.Windows.Forms.DateTimePicker dpVon;
        private System.Windows.Forms.DateTimePicker dpBis;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbx_Kontakte;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.ListBox lb_Vorlagen;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.BindingSource Vorlagen_bindingSource;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;

    }
}

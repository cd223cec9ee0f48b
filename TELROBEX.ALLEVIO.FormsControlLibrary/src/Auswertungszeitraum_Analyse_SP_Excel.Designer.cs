namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class Auswertungszeitraum_Analyse_SP_Excel : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.btnUebernehmen = new System.Windows.Forms.Button();
            this.btnVorlageVorschau = new System.Windows.Forms.Button();
            this.lb_Vorlagen = new System.Windows.Forms.ListBox();
            this.vorlagenBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vorlagenBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.btnAbbrechen);
            this.flowLayoutPanel2.Controls.Add(this.btnUebernehmen);
            this.flowLayoutPanel2.Controls.Add(this.btnVorlageVorschau);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 170);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.flowLayoutPanel2.Size = new System.Drawing.Size(409, 58);
            this.flowLayoutPanel2.TabIndex = 21;
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.AutoSize = true;
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAbbrechen.Location = new System.Drawing.Point(293, 13);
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
            this.btnUebernehmen.Location = new System.Drawing.Point(158, 13);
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
            this.btnVorlageVorschau.Location = new System.Drawing.Point(39, 13);
            this.btnVorlageVorschau.Margin = new System.Windows.Forms.Padding(3, 13, 3, 3);
            this.btnVorlageVorschau.Name = "btnVorlageVorschau";
            this.btnVorlageVorschau.Size = new System.Drawing.Size(113, 32);
            this.btnVorlageVorschau.TabIndex = 16;
            this.btnVorlageVorschau.Text = "Vorschau";
            this.btnVorlageVorschau.UseVisualStyleBackColor = true;
            this.btnVorlageVorschau.Click += new System.EventHandler(this.btnVorlageVorschau_Click);
            // 
            // lb_Vorlagen
            // 
            this.lb_Vorlagen.DataSource = this.vorlagenBindingSource;
            this.lb_Vorlagen.DisplayMember = "Dateiname";
            this.lb_Vorlagen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_Vorlagen.Font = new System.Drawing.Font("Arial", 11F);
            this.lb_Vorlagen.FormattingEnabled = true;
            this.lb_Vorlagen.ItemHeight = 17;
            this.lb_Vorlagen.Location = new System.Drawing.Point(0, 0);
            this.lb_Vorlagen.Name = "lb_Vorlagen";
            this.lb_Vorlagen.Size = new System.Drawing.Size(409, 170);
            this.lb_Vorlagen.TabIndex = 22;
            this.lb_Vorlagen.ValueMember = "Vorlage_ID";
            // 
            // vorlagenBindingSource
            // 
            this.vorlagenBindingSource.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.VorlagenMenge);
            // 
            // Auswertungszeitraum_Analyse_SP_Excel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 228);
            this.Controls.Add(this.lb_Vorlagen);
            this.Controls.Add(this.flowLayoutPanel2);
            this.Name = "Auswertungszeitraum_Analyse_SP_Excel";
            this.Text = "Auswertungszeitraum für Analyse Speisenplan als Excel-Datei";
            this.Load += new System.EventHandler(this.Auswertungszeitraum_Analyse_SP_Excel_Load);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vorlagenBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.Button btnUebernehmen;
        private System.Windows.Forms.Button btnVorlageVorschau;
        private System.Windows.Forms.ListBox lb_Vorlagen;
        private System.Windows.Forms.BindingSource vorlagenBindingSource;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}

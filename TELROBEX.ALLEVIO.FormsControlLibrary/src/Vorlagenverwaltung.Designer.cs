namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class Vorlagenverwaltung
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Vorlagenverwaltung));
            this.btn_Vorlage_Loeschen = new System.Windows.Forms.Button();
            this.lb_Rezeptvorlagen = new System.Windows.Forms.ListBox();
            this.vorlagenBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog_Vorlage = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog_Vorlage = new System.Windows.Forms.SaveFileDialog();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.cb_VorlagenAsuwahl = new System.Windows.Forms.ComboBox();
            this.btn_Vorlage_Bearbeiten = new System.Windows.Forms.Button();
            this.btn_Vorlage_Schliessen = new System.Windows.Forms.Button();
            this.btn_VorlageImport = new System.Windows.Forms.Button();
            this.rbtnAlleVorlagen = new System.Windows.Forms.RadioButton();
            this.rbtnEigeneVorlagen = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.vorlagenBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Vorlage_Loeschen
            // 
            this.btn_Vorlage_Loeschen.AutoSize = true;
            this.btn_Vorlage_Loeschen.Enabled = false;
            this.btn_Vorlage_Loeschen.Location = new System.Drawing.Point(418, 444);
            this.btn_Vorlage_Loeschen.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Vorlage_Loeschen.Name = "btn_Vorlage_Loeschen";
            this.btn_Vorlage_Loeschen.Size = new System.Drawing.Size(93, 32);
            this.btn_Vorlage_Loeschen.TabIndex = 3;
            this.btn_Vorlage_Loeschen.Text = "Löschen";
            this.btn_Vorlage_Loeschen.UseVisualStyleBackColor = true;
            this.btn_Vorlage_Loeschen.Click += new System.EventHandler(this.btn_Vorlage_Loeschen_Click);
            // 
            // lb_Rezeptvorlagen
            // 
            this.lb_Rezeptvorlagen.DataSource = this.vorlagenBindingSource;
            this.lb_Rezeptvorlagen.DisplayMember = "Dateiname";
            this.lb_Rezeptvorlagen.FormattingEnabled = true;
            this.lb_Rezeptvorlagen.ItemHeight = 17;
            this.lb_Rezeptvorlagen.Location = new System.Drawing.Point(12, 109);
            this.lb_Rezeptvorlagen.Margin = new System.Windows.Forms.Padding(4);
            this.lb_Rezeptvorlagen.Name = "lb_Rezeptvorlagen";
            this.lb_Rezeptvorlagen.Size = new System.Drawing.Size(499, 310);
            this.lb_Rezeptvorlagen.TabIndex = 3;
            this.lb_Rezeptvorlagen.ValueMember = "Vorlage_ID";
            this.lb_Rezeptvorlagen.SelectedIndexChanged += new System.EventHandler(this.lb_Rezeptvorlagen_SelectedIndexChanged);
            // 
            // vorlagenBindingSource
            // 
            this.vorlagenBindingSource.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.VorlagenMenge);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(169, 22);
            this.label1.TabIndex = 4;
            this.label1.Text = "Vorlagen verwalten";
            // 
            // openFileDialog_Vorlage
            // 
            this.openFileDialog_Vorlage.DefaultExt = "odt";
            // 
            // saveFileDialog_Vorlage
            // 
            this.saveFileDialog_Vorlage.DefaultExt = "odt";
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = ".\\SolriNixHilfe.chm";
            // 
            // cb_VorlagenAsuwahl
            // 
            this.cb_VorlagenAsuwahl.FormattingEnabled = true;
            this.cb_VorlagenAsuwahl.Location = new System.Drawing.Point(12, 74);
            this.cb_VorlagenAsuwahl.Name = "cb_VorlagenAsuwahl";
            this.cb_VorlagenAsuwahl.Size = new System.Drawing.Size(499, 25);
            this.cb_VorlagenAsuwahl.TabIndex = 5;
            this.cb_VorlagenAsuwahl.Text = "-- Wählen Sie eine Vorlage aus --";
            this.cb_VorlagenAsuwahl.SelectedIndexChanged += new System.EventHandler(this.cb_VorlagenAsuwahl_SelectedIndexChanged);
            // 
            // btn_Vorlage_Bearbeiten
            // 
            this.btn_Vorlage_Bearbeiten.AutoSize = true;
            this.btn_Vorlage_Bearbeiten.Enabled = false;
            this.btn_Vorlage_Bearbeiten.Location = new System.Drawing.Point(132, 444);
            this.btn_Vorlage_Bearbeiten.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Vorlage_Bearbeiten.Name = "btn_Vorlage_Bearbeiten";
            this.btn_Vorlage_Bearbeiten.Size = new System.Drawing.Size(112, 32);
            this.btn_Vorlage_Bearbeiten.TabIndex = 6;
            this.btn_Vorlage_Bearbeiten.Text = "Vorschau";
            this.btn_Vorlage_Bearbeiten.UseVisualStyleBackColor = true;
            this.btn_Vorlage_Bearbeiten.Click += new System.EventHandler(this.btn_Vorlage_Bearbeiten_Click);
            // 
            // btn_Vorlage_Schliessen
            // 
            this.btn_Vorlage_Schliessen.AutoSize = true;
            this.btn_Vorlage_Schliessen.Location = new System.Drawing.Point(12, 484);
            this.btn_Vorlage_Schliessen.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Vorlage_Schliessen.Name = "btn_Vorlage_Schliessen";
            this.btn_Vorlage_Schliessen.Size = new System.Drawing.Size(105, 32);
            this.btn_Vorlage_Schliessen.TabIndex = 7;
            this.btn_Vorlage_Schliessen.Text = "Schließen";
            this.btn_Vorlage_Schliessen.UseVisualStyleBackColor = true;
            this.btn_Vorlage_Schliessen.Click += new System.EventHandler(this.btn_Vorlage_Schliessen_Click);
            // 
            // btn_VorlageImport
            // 
            this.btn_VorlageImport.AutoSize = true;
            this.btn_VorlageImport.Enabled = false;
            this.btn_VorlageImport.Location = new System.Drawing.Point(12, 444);
            this.btn_VorlageImport.Margin = new System.Windows.Forms.Padding(4);
            this.btn_VorlageImport.Name = "btn_VorlageImport";
            this.btn_VorlageImport.Size = new System.Drawing.Size(105, 32);
            this.btn_VorlageImport.TabIndex = 9;
            this.btn_VorlageImport.Text = "Import";
            this.btn_VorlageImport.UseVisualStyleBackColor = true;
            this.btn_VorlageImport.Click += new System.EventHandler(this.btn_VorlageSuchen_Click);
            // 
            // rbtnAlleVorlagen
            // 
            this.rbtnAlleVorlagen.AutoSize = true;
            this.rbtnAlleVorlagen.Location = new System.Drawing.Point(402, 47);
            this.rbtnAlleVorlagen.Name = "rbtnAlleVorlagen";
            this.rbtnAlleVorlagen.Size = new System.Drawing.Size(109, 21);
            this.rbtnAlleVorlagen.TabIndex = 11;
            this.rbtnAlleVorlagen.Text = "Alle Vorlagen";
            this.rbtnAlleVorlagen.UseVisualStyleBackColor = true;
            this.rbtnAlleVorlagen.CheckedChanged += new System.EventHandler(this.rbtnAlleVorlagen_CheckedChanged);
            // 
            // rbtnEigeneVorlagen
            // 
            this.rbtnEigeneVorlagen.AutoSize = true;
            this.rbtnEigeneVorlagen.Checked = true;
            this.rbtnEigeneVorlagen.Location = new System.Drawing.Point(16, 47);
            this.rbtnEigeneVorlagen.Name = "rbtnEigeneVorlagen";
            this.rbtnEigeneVorlagen.Size = new System.Drawing.Size(131, 21);
            this.rbtnEigeneVorlagen.TabIndex = 12;
            this.rbtnEigeneVorlagen.TabStop = true;
            this.rbtnEigeneVorlagen.Text = "Eigene Vorlagen";
            this.rbtnEigeneVorlagen.UseVisualStyleBackColor = true;
            this.rbtnEigeneVorlagen.CheckedChanged += new System.EventHandler(this.rbtnEigeneVorlagen_CheckedChanged);
            // 
            // Vorlagenverwaltung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 530);
            this.Controls.Add(this.rbtnEigeneVorlagen);
            this.Controls.Add(this.rbtnAlleVorlagen);
            this.Controls.Add(this.btn_VorlageImport);
            this.Controls.Add(this.btn_Vorlage_Schliessen);
            this.Controls.Add(this.btn_Vorlage_Bearbeiten);
            this.Controls.Add(this.cb_VorlagenAsuwahl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lb_Rezeptvorlagen);
            this.Controls.Add(this.btn_Vorlage_Loeschen);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(463, 568);
            this.Name = "Vorlagenverwaltung";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Vorlagen Verwaltung";
            this.Load += new System.EventHandler(this.Rezeptvorlagen_Verwaltung_Load);
            ((System.ComponentModel.ISupportInitialize)(this.vorlagenBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_Vorlage_Loeschen;
        private System.Windows.Forms.ListBox lb_Rezeptvorlagen;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Vorlage;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_Vorlage;
        private System.Windows.Forms.BindingSource vorlagenBindingSource;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.ComboBox cb_VorlagenAsuwahl;
        private System.Windows.Forms.Button btn_Vorlage_Bearbeiten;
        private System.Windows.Forms.Button btn_Vorlage_Schliessen;
        private System.Windows.Forms.Button btn_VorlageImport;
        private System.Windows.Forms.RadioButton rbtnAlleVorlagen;
        private System.Windows.Forms.RadioButton rbtnEigeneVorlagen;
    }
}

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class Auswertung_Speisenplan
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

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lb_Vorlagen = new System.Windows.Forms.ListBox();
            this.Vorlagen_bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.txtAnzahlTage = new System.Windows.Forms.TextBox();
            this.btnVorlageVorschau = new System.Windows.Forms.Button();
            this.btnUebernehmen = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.lblStatusInfo = new System.Windows.Forms.Label();
            this.dp_Bezug = new System.Windows.Forms.DateTimePicker();
            this.lblBezug = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.Vorlagen_bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // lb_Vorlagen
            // 
            this.lb_Vorlagen.DataSource = this.Vorlagen_bindingSource;
            this.lb_Vorlagen.DisplayMember = "Dateiname";
            this.lb_Vorlagen.Font = new System.Drawing.Font("Arial", 11F);
            this.lb_Vorlagen.FormattingEnabled = true;
            this.lb_Vorlagen.ItemHeight = 17;
            this.lb_Vorlagen.Location = new System.Drawing.Point(12, 12);
            this.lb_Vorlagen.Name = "lb_Vorlagen";
            this.lb_Vorlagen.Size = new System.Drawing.Size(491, 174);
            this.lb_Vorlagen.TabIndex = 9;
            this.lb_Vorlagen.ValueMember = "Vorlage_ID";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 224);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(491, 27);
            this.progressBar1.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 11F);
            this.label1.Location = new System.Drawing.Point(22, 262);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 17);
            this.label1.TabIndex = 13;
            this.label1.Text = "Anzahl Tage";
            // 
            // txtAnzahlTage
            // 
            this.txtAnzahlTage.Font = new System.Drawing.Font("Arial", 11F);
            this.txtAnzahlTage.Location = new System.Drawing.Point(114, 259);
            this.txtAnzahlTage.Name = "txtAnzahlTage";
            this.txtAnzahlTage.ReadOnly = true;
            this.txtAnzahlTage.Size = new System.Drawing.Size(158, 24);
            this.txtAnzahlTage.TabIndex = 16;
            // 
            // btnVorlageVorschau
            // 
            this.btnVorlageVorschau.AutoSize = true;
            this.btnVorlageVorschau.Font = new System.Drawing.Font("Arial", 11F);
            this.btnVorlageVorschau.Location = new System.Drawing.Point(12, 350);
            this.btnVorlageVorschau.Name = "btnVorlageVorschau";
            this.btnVorlageVorschau.Size = new System.Drawing.Size(113, 32);
            this.btnVorlageVorschau.TabIndex = 17;
            this.btnVorlageVorschau.Text = "Vorschau";
            this.btnVorlageVorschau.UseVisualStyleBackColor = true;
            this.btnVorlageVorschau.Click += new System.EventHandler(this.btnVorlageVorschau_Click);
            // 
            // btnUebernehmen
            // 
            this.btnUebernehmen.AutoSize = true;
            this.btnUebernehmen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnUebernehmen.Font = new System.Drawing.Font("Arial", 11F);
            this.btnUebernehmen.Location = new System.Drawing.Point(181, 350);
            this.btnUebernehmen.Name = "btnUebernehmen";
            this.btnUebernehmen.Size = new System.Drawing.Size(134, 32);
            this.btnUebernehmen.TabIndex = 18;
            this.btnUebernehmen.Text = "Übernehmen";
            this.btnUebernehmen.UseVisualStyleBackColor = true;
            this.btnUebernehmen.Click += new System.EventHandler(this.btnUebernehmen_Click);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.AutoSize = true;
            this.btnAbbrechen.Font = new System.Drawing.Font("Arial", 11F);
            this.btnAbbrechen.Location = new System.Drawing.Point(373, 350);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(130, 32);
            this.btnAbbrechen.TabIndex = 19;
            this.btnAbbrechen.Text = "Schließen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // lblStatusInfo
            // 
            this.lblStatusInfo.AutoSize = true;
            this.lblStatusInfo.Location = new System.Drawing.Point(22, 254);
            this.lblStatusInfo.Name = "lblStatusInfo";
            this.lblStatusInfo.Size = new System.Drawing.Size(0, 13);
            this.lblStatusInfo.TabIndex = 20;
            // 
            // dp_Bezug
            // 
            this.dp_Bezug.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dp_Bezug.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dp_Bezug.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dp_Bezug.Location = new System.Drawing.Point(114, 295);
            this.dp_Bezug.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dp_Bezug.Name = "dp_Bezug";
            this.dp_Bezug.Size = new System.Drawing.Size(116, 25);
            this.dp_Bezug.TabIndex = 21;
            // 
            // lblBezug
            // 
            this.lblBezug.AutoSize = true;
            this.lblBezug.Font = new System.Drawing.Font("Arial", 11F);
            this.lblBezug.Location = new System.Drawing.Point(22, 298);
            this.lblBezug.Name = "lblBezug";
            this.lblBezug.Size = new System.Drawing.Size(50, 17);
            this.lblBezug.TabIndex = 22;
            this.lblBezug.Text = "Bezug";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork_1);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // Auswertung_Speisenplan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 400);
            this.Controls.Add(this.lblBezug);
            this.Controls.Add(this.dp_Bezug);
            this.Controls.Add(this.lblStatusInfo);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnUebernehmen);
            this.Controls.Add(this.btnVorlageVorschau);
            this.Controls.Add(this.txtAnzahlTage);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lb_Vorlagen);
            this.Name = "Auswertung_Speisenplan";
            this.Text = "Auswertung Speisenplan";
            this.Load += new System.EventHandler(this.Auswertung_Speisenplan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Vorlagen_bindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox lb_Vorlagen;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtAnzahlTage;
        private System.Windows.Forms.Button btnVorlageVorschau;
        private System.Windows.Forms.Button btnUebernehmen;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.Label lblStatusInfo;
        private System.Windows.Forms.BindingSource Vorlagen_bindingSource;
        private System.Windows.Forms.DateTimePicker dp_Bezug;
        private System.Windows.Forms.Label lblBezug;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}

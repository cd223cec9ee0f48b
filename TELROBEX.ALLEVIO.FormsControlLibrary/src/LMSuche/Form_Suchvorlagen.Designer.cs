using TELROBEX.ALLEVIO.DB_Access;

namespace TELROBEX.ALLEVIO.FormsControlLibrary.LMSuche
{
    partial class Form_Suchvorlagen
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstVorlagen = new System.Windows.Forms.ListBox();
            this.lblFilter = new System.Windows.Forms.Label();
            this.txbFilter = new System.Windows.Forms.TextBox();
            this.pnlVorlagenUnten = new System.Windows.Forms.Panel();
            this.btnLoeschen = new System.Windows.Forms.Button();
            this.btnStandard = new System.Windows.Forms.Button();
            this.btnUmbenennen = new System.Windows.Forms.Button();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.pnlKombinationUnten = new System.Windows.Forms.Panel();
            this.btnAlleEntfernen = new System.Windows.Forms.Button();
            this.btnBenutzen = new System.Windows.Forms.Button();
            this.txbName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.pnlKombinationOben = new System.Windows.Forms.Panel();
            this.pnlKombination = new System.Windows.Forms.Panel();
            this.pnlKombinationsEintraege = new System.Windows.Forms.Panel();
            this.pnlKombinationsBeschriftung = new System.Windows.Forms.Panel();
            this.lblNaehrstoffBezug = new System.Windows.Forms.Label();
            this.lblNaehrstoffeKleiner = new System.Windows.Forms.Label();
            this.lblNaehrstoffeGroesser = new System.Windows.Forms.Label();
            this.lblSuchraeumePlus = new System.Windows.Forms.Label();
            this.lblEinstellungen = new System.Windows.Forms.Label();
            this.lblSuchraeumeMinus = new System.Windows.Forms.Label();
            this.lblSuchraeume = new System.Windows.Forms.Label();
            this.lblNaehrstoffe = new System.Windows.Forms.Label();
            this.lblSuchbegriff = new System.Windows.Forms.Label();
            this.lblVorlage = new System.Windows.Forms.Label();
            this.tblAufteilung = new System.Windows.Forms.TableLayoutPanel();
            this.btnHinzufuegen = new System.Windows.Forms.Button();
            this.pnlVorlagenUnten.SuspendLayout();
            this.pnlFilter.SuspendLayout();
            this.pnlKombinationUnten.SuspendLayout();
            this.pnlKombinationOben.SuspendLayout();
            this.pnlKombination.SuspendLayout();
            this.pnlKombinationsBeschriftung.SuspendLayout();
            this.tblAufteilung.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstVorlagen
            // 
            this.lstVorlagen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstVorlagen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstVorlagen.FormattingEnabled = true;
            this.lstVorlagen.IntegralHeight = false;
            this.lstVorlagen.ItemHeight = 16;
            this.lstVorlagen.Location = new System.Drawing.Point(3, 31);
            this.lstVorlagen.Name = "lstVorlagen";
            this.lstVorlagen.Size = new System.Drawing.Size(211, 300);
            this.lstVorlagen.TabIndex = 0;
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Location = new System.Drawing.Point(3, 6);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(37, 16);
            this.lblFilter.TabIndex = 8;
            this.lblFilter.Text = "Filter";
            // 
            // txbFilter
            // 
            this.txbFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txbFilter.Location = new System.Drawing.Point(46, 3);
            this.txbFilter.Name = "txbFilter";
            this.txbFilter.Size = new System.Drawing.Size(168, 22);
            this.txbFilter.TabIndex = 10;
            this.txbFilter.TextChanged += new System.EventHandler(this.txbFilter_TextChanged);
            // 
            // pnlVorlagenUnten
            // 
            this.pnlVorlagenUnten.Controls.Add(this.btnLoeschen);
            this.pnlVorlagenUnten.Controls.Add(this.btnStandard);
            this.pnlVorlagenUnten.Controls.Add(this.btnUmbenennen);
            this.pnlVorlagenUnten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVorlagenUnten.Location = new System.Drawing.Point(0, 334);
            this.pnlVorlagenUnten.Margin = new System.Windows.Forms.Padding(0);
            this.pnlVorlagenUnten.Name = "pnlVorlagenUnten";
            this.pnlVorlagenUnten.Size = new System.Drawing.Size(217, 28);
            this.pnlVorlagenUnten.TabIndex = 1;
            // 
            // btnLoeschen
            // 
            this.btnLoeschen.Location = new System.Drawing.Point(3, 3);
            this.btnLoeschen.Name = "btnLoeschen";
            this.btnLoeschen.Size = new System.Drawing.Size(68, 22);
            this.btnLoeschen.TabIndex = 0;
            this.btnLoeschen.Text = "Löschen";
            this.btnLoeschen.UseVisualStyleBackColor = true;
            this.btnLoeschen.Click += new System.EventHandler(this.btnLoeschen_Click);
            // 
            // btnStandard
            // 
            this.btnStandard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStandard.Location = new System.Drawing.Point(143, 3);
            this.btnStandard.Name = "btnStandard";
            this.btnStandard.Size = new System.Drawing.Size(72, 22);
            this.btnStandard.TabIndex = 2;
            this.btnStandard.Text = "Standard";
            this.btnStandard.UseVisualStyleBackColor = true;
            this.btnStandard.Click += new System.EventHandler(this.btnStandard_Click);
            // 
            // btnUmbenennen
            // 
            this.btnUmbenennen.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnUmbenennen.Location = new System.Drawing.Point(58, 3);
            this.btnUmbenennen.Name = "btnUmbenennen";
            this.btnUmbenennen.Size = new System.Drawing.Size(98, 22);
            this.btnUmbenennen.TabIndex = 1;
            this.btnUmbenennen.Text = "Umbenennen";
            this.btnUmbenennen.UseVisualStyleBackColor = true;
            this.btnUmbenennen.Visible = false;
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.txbFilter);
            this.pnlFilter.Controls.Add(this.lblFilter);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlFilter.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(217, 28);
            this.pnlFilter.TabIndex = 0;
            // 
            // pnlKombinationUnten
            // 
            this.pnlKombinationUnten.Controls.Add(this.btnAlleEntfernen);
            this.pnlKombinationUnten.Controls.Add(this.btnBenutzen);
            this.pnlKombinationUnten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlKombinationUnten.Location = new System.Drawing.Point(247, 334);
            this.pnlKombinationUnten.Margin = new System.Windows.Forms.Padding(0);
            this.pnlKombinationUnten.Name = "pnlKombinationUnten";
            this.pnlKombinationUnten.Size = new System.Drawing.Size(437, 28);
            this.pnlKombinationUnten.TabIndex = 1;
            // 
            // btnAlleEntfernen
            // 
            this.btnAlleEntfernen.Location = new System.Drawing.Point(3, 3);
            this.btnAlleEntfernen.Name = "btnAlleEntfernen";
            this.btnAlleEntfernen.Size = new System.Drawing.Size(99, 22);
            this.btnAlleEntfernen.TabIndex = 1;
            this.btnAlleEntfernen.Text = "Alle Entfernen";
            this.btnAlleEntfernen.UseVisualStyleBackColor = true;
            this.btnAlleEntfernen.Click += new System.EventHandler(this.btnAlleEntfernen_Click);
            // 
            // btnBenutzen
            // 
            this.btnBenutzen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBenutzen.Location = new System.Drawing.Point(356, 3);
            this.btnBenutzen.Name = "btnBenutzen";
            this.btnBenutzen.Size = new System.Drawing.Size(78, 22);
            this.btnBenutzen.TabIndex = 0;
            this.btnBenutzen.Text = "Benutzen";
            this.btnBenutzen.UseVisualStyleBackColor = true;
            this.btnBenutzen.Click += new System.EventHandler(this.btnBenutzen_Click);
            // 
            // txbName
            // 
            this.txbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txbName.Location = new System.Drawing.Point(54, 3);
            this.txbName.MaxLength = 51;
            this.txbName.Name = "txbName";
            this.txbName.Size = new System.Drawing.Size(296, 22);
            this.txbName.TabIndex = 3;
            this.txbName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbName_KeyDown);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(3, 6);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(45, 16);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Name";
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSpeichern.Location = new System.Drawing.Point(356, 3);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(78, 22);
            this.btnSpeichern.TabIndex = 1;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // pnlKombinationOben
            // 
            this.pnlKombinationOben.Controls.Add(this.txbName);
            this.pnlKombinationOben.Controls.Add(this.btnSpeichern);
            this.pnlKombinationOben.Controls.Add(this.lblName);
            this.pnlKombinationOben.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlKombinationOben.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlKombinationOben.Location = new System.Drawing.Point(247, 0);
            this.pnlKombinationOben.Margin = new System.Windows.Forms.Padding(0);
            this.pnlKombinationOben.Name = "pnlKombinationOben";
            this.pnlKombinationOben.Size = new System.Drawing.Size(437, 28);
            this.pnlKombinationOben.TabIndex = 2;
            // 
            // pnlKombination
            // 
            this.pnlKombination.AutoScroll = true;
            this.pnlKombination.Controls.Add(this.pnlKombinationsEintraege);
            this.pnlKombination.Controls.Add(this.pnlKombinationsBeschriftung);
            this.pnlKombination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlKombination.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlKombination.Location = new System.Drawing.Point(247, 28);
            this.pnlKombination.Margin = new System.Windows.Forms.Padding(0);
            this.pnlKombination.Name = "pnlKombination";
            this.pnlKombination.Size = new System.Drawing.Size(437, 306);
            this.pnlKombination.TabIndex = 3;
            // 
            // pnlKombinationsEintraege
            // 
            this.pnlKombinationsEintraege.AutoSize = true;
            this.pnlKombinationsEintraege.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlKombinationsEintraege.Location = new System.Drawing.Point(0, 36);
            this.pnlKombinationsEintraege.Margin = new System.Windows.Forms.Padding(0);
            this.pnlKombinationsEintraege.Name = "pnlKombinationsEintraege";
            this.pnlKombinationsEintraege.Size = new System.Drawing.Size(437, 0);
            this.pnlKombinationsEintraege.TabIndex = 1;
            // 
            // pnlKombinationsBeschriftung
            // 
            this.pnlKombinationsBeschriftung.Controls.Add(this.lblNaehrstoffBezug);
            this.pnlKombinationsBeschriftung.Controls.Add(this.lblNaehrstoffeKleiner);
            this.pnlKombinationsBeschriftung.Controls.Add(this.lblNaehrstoffeGroesser);
            this.pnlKombinationsBeschriftung.Controls.Add(this.lblSuchraeumePlus);
            this.pnlKombinationsBeschriftung.Controls.Add(this.lblEinstellungen);
            this.pnlKombinationsBeschriftung.Controls.Add(this.lblSuchraeumeMinus);
            this.pnlKombinationsBeschriftung.Controls.Add(this.lblSuchraeume);
            this.pnlKombinationsBeschriftung.Controls.Add(this.lblNaehrstoffe);
            this.pnlKombinationsBeschriftung.Controls.Add(this.lblSuchbegriff);
            this.pnlKombinationsBeschriftung.Controls.Add(this.lblVorlage);
            this.pnlKombinationsBeschriftung.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlKombinationsBeschriftung.Location = new System.Drawing.Point(0, 0);
            this.pnlKombinationsBeschriftung.Margin = new System.Windows.Forms.Padding(0);
            this.pnlKombinationsBeschriftung.Name = "pnlKombinationsBeschriftung";
            this.pnlKombinationsBeschriftung.Size = new System.Drawing.Size(437, 36);
            this.pnlKombinationsBeschriftung.TabIndex = 0;
            // 
            // lblNaehrstoffBezug
            // 
            this.lblNaehrstoffBezug.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNaehrstoffBezug.AutoSize = true;
            this.lblNaehrstoffBezug.Location = new System.Drawing.Point(245, 19);
            this.lblNaehrstoffBezug.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblNaehrstoffBezug.Name = "lblNaehrstoffBezug";
            this.lblNaehrstoffBezug.Size = new System.Drawing.Size(30, 16);
            this.lblNaehrstoffBezug.TabIndex = 0;
            this.lblNaehrstoffBezug.Text = "bez";
            // 
            // lblNaehrstoffeKleiner
            // 
            this.lblNaehrstoffeKleiner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNaehrstoffeKleiner.AutoSize = true;
            this.lblNaehrstoffeKleiner.Location = new System.Drawing.Point(217, 19);
            this.lblNaehrstoffeKleiner.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblNaehrstoffeKleiner.Name = "lblNaehrstoffeKleiner";
            this.lblNaehrstoffeKleiner.Size = new System.Drawing.Size(15, 16);
            this.lblNaehrstoffeKleiner.TabIndex = 5;
            this.lblNaehrstoffeKleiner.Text = "<";
            // 
            // lblNaehrstoffeGroesser
            // 
            this.lblNaehrstoffeGroesser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNaehrstoffeGroesser.AutoSize = true;
            this.lblNaehrstoffeGroesser.Location = new System.Drawing.Point(233, 19);
            this.lblNaehrstoffeGroesser.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblNaehrstoffeGroesser.Name = "lblNaehrstoffeGroesser";
            this.lblNaehrstoffeGroesser.Size = new System.Drawing.Size(15, 16);
            this.lblNaehrstoffeGroesser.TabIndex = 4;
            this.lblNaehrstoffeGroesser.Text = ">";
            // 
            // lblSuchraeumePlus
            // 
            this.lblSuchraeumePlus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSuchraeumePlus.AutoSize = true;
            this.lblSuchraeumePlus.Location = new System.Drawing.Point(299, 19);
            this.lblSuchraeumePlus.Name = "lblSuchraeumePlus";
            this.lblSuchraeumePlus.Size = new System.Drawing.Size(15, 16);
            this.lblSuchraeumePlus.TabIndex = 0;
            this.lblSuchraeumePlus.Text = "+";
            // 
            // lblEinstellungen
            // 
            this.lblEinstellungen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEinstellungen.AutoSize = true;
            this.lblEinstellungen.Location = new System.Drawing.Point(346, 3);
            this.lblEinstellungen.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
            this.lblEinstellungen.Name = "lblEinstellungen";
            this.lblEinstellungen.Size = new System.Drawing.Size(88, 16);
            this.lblEinstellungen.TabIndex = 0;
            this.lblEinstellungen.Text = "Einstellungen";
            // 
            // lblSuchraeumeMinus
            // 
            this.lblSuchraeumeMinus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSuchraeumeMinus.AutoSize = true;
            this.lblSuchraeumeMinus.Location = new System.Drawing.Point(316, 19);
            this.lblSuchraeumeMinus.Name = "lblSuchraeumeMinus";
            this.lblSuchraeumeMinus.Size = new System.Drawing.Size(12, 16);
            this.lblSuchraeumeMinus.TabIndex = 1;
            this.lblSuchraeumeMinus.Text = "-";
            // 
            // lblSuchraeume
            // 
            this.lblSuchraeume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSuchraeume.AutoSize = true;
            this.lblSuchraeume.Location = new System.Drawing.Point(268, 3);
            this.lblSuchraeume.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblSuchraeume.Name = "lblSuchraeume";
            this.lblSuchraeume.Size = new System.Drawing.Size(76, 16);
            this.lblSuchraeume.TabIndex = 3;
            this.lblSuchraeume.Text = "Suchräume";
            // 
            // lblNaehrstoffe
            // 
            this.lblNaehrstoffe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNaehrstoffe.AutoSize = true;
            this.lblNaehrstoffe.Location = new System.Drawing.Point(197, 3);
            this.lblNaehrstoffe.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblNaehrstoffe.Name = "lblNaehrstoffe";
            this.lblNaehrstoffe.Size = new System.Drawing.Size(69, 16);
            this.lblNaehrstoffe.TabIndex = 2;
            this.lblNaehrstoffe.Text = "Nährstoffe";
            // 
            // lblSuchbegriff
            // 
            this.lblSuchbegriff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSuchbegriff.AutoSize = true;
            this.lblSuchbegriff.Location = new System.Drawing.Point(120, 3);
            this.lblSuchbegriff.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lblSuchbegriff.Name = "lblSuchbegriff";
            this.lblSuchbegriff.Size = new System.Drawing.Size(75, 16);
            this.lblSuchbegriff.TabIndex = 1;
            this.lblSuchbegriff.Text = "Suchbegriff";
            // 
            // lblVorlage
            // 
            this.lblVorlage.AutoSize = true;
            this.lblVorlage.Location = new System.Drawing.Point(3, 3);
            this.lblVorlage.Margin = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.lblVorlage.Name = "lblVorlage";
            this.lblVorlage.Size = new System.Drawing.Size(56, 16);
            this.lblVorlage.TabIndex = 0;
            this.lblVorlage.Text = "Vorlage";
            // 
            // tblAufteilung
            // 
            this.tblAufteilung.ColumnCount = 3;
            this.tblAufteilung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblAufteilung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblAufteilung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66667F));
            this.tblAufteilung.Controls.Add(this.lstVorlagen, 0, 1);
            this.tblAufteilung.Controls.Add(this.pnlFilter, 0, 0);
            this.tblAufteilung.Controls.Add(this.pnlVorlagenUnten, 0, 2);
            this.tblAufteilung.Controls.Add(this.pnlKombinationOben, 2, 0);
            this.tblAufteilung.Controls.Add(this.pnlKombinationUnten, 2, 2);
            this.tblAufteilung.Controls.Add(this.btnHinzufuegen, 1, 1);
            this.tblAufteilung.Controls.Add(this.pnlKombination, 2, 1);
            this.tblAufteilung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblAufteilung.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tblAufteilung.Location = new System.Drawing.Point(0, 0);
            this.tblAufteilung.Margin = new System.Windows.Forms.Padding(0);
            this.tblAufteilung.Name = "tblAufteilung";
            this.tblAufteilung.RowCount = 3;
            this.tblAufteilung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tblAufteilung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblAufteilung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tblAufteilung.Size = new System.Drawing.Size(684, 362);
            this.tblAufteilung.TabIndex = 15;
            // 
            // btnHinzufuegen
            // 
            this.btnHinzufuegen.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnHinzufuegen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHinzufuegen.Location = new System.Drawing.Point(217, 136);
            this.btnHinzufuegen.Margin = new System.Windows.Forms.Padding(0);
            this.btnHinzufuegen.Name = "btnHinzufuegen";
            this.btnHinzufuegen.Size = new System.Drawing.Size(30, 90);
            this.btnHinzufuegen.TabIndex = 4;
            this.btnHinzufuegen.Text = ">";
            this.btnHinzufuegen.UseVisualStyleBackColor = true;
            this.btnHinzufuegen.Click += new System.EventHandler(this.btnHinzufuegen_Click);
            // 
            // Form_Suchvorlagen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 362);
            this.Controls.Add(this.tblAufteilung);
            this.MinimumSize = new System.Drawing.Size(700, 200);
            this.Name = "Form_Suchvorlagen";
            this.Text = "Suchvorlagen Verwaltung";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Suchvorlagen_FormClosing);
            this.Shown += new System.EventHandler(this.Form_Suchvorlagen_Shown);
            this.pnlVorlagenUnten.ResumeLayout(false);
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.pnlKombinationUnten.ResumeLayout(false);
            this.pnlKombinationOben.ResumeLayout(false);
            this.pnlKombinationOben.PerformLayout();
            this.pnlKombination.ResumeLayout(false);
            this.pnlKombination.PerformLayout();
            this.pnlKombinationsBeschriftung.ResumeLayout(false);
            this.pnlKombinationsBeschriftung.PerformLayout();
            this.tblAufteilung.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox lstVorlagen;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.TextBox txbFilter;
        private System.Windows.Forms.Panel pnlFilter;
        private System.Windows.Forms.Panel pnlVorlagenUnten;
        private System.Windows.Forms.Button btnLoeschen;
        private System.Windows.Forms.Panel pnlKombinationUnten;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.Button btnBenutzen;
        private System.Windows.Forms.TextBox txbName;
        private System.Windows.Forms.Panel pnlKombination;
        private System.Windows.Forms.Panel pnlKombinationsBeschriftung;
        private System.Windows.Forms.Panel pnlKombinationOben;
        private System.Windows.Forms.Button btnAlleEntfernen;
        private System.Windows.Forms.TableLayoutPanel tblAufteilung;
        private System.Windows.Forms.Button btnHinzufuegen;
        private System.Windows.Forms.Button btnUmbenennen;
        private System.Windows.Forms.Button btnStandard;
        private System.Windows.Forms.Label lblNaehrstoffBezug;
        private System.Windows.Forms.Label lblNaehrstoffeKleiner;
        private System.Windows.Forms.Label lblNaehrstoffeGroesser;
        private System.Windows.Forms.Label lblSuchraeumePlus;
        private System.Windows.Forms.Label lblEinstellungen;
        private System.Windows.Forms.Label lblSuchraeumeMinus;
        private System.Windows.Forms.Label lblSuchraeume;
        private System.Windows.Forms.Label lblNaehrstoffe;
        private System.Windows.Forms.Label lblSuchbegriff;
        private System.Windows.Forms.Label lblVorlage;
        private System.Windows.Forms.Panel pnlKombinationsEintraege;
    }
}

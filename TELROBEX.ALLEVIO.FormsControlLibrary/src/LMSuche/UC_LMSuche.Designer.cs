namespace TELROBEX.ALLEVIO.FormsControlLibrary.LMSuche {
    partial class UC_LMSuche {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_LMSuche));
            this.tltHinweis = new System.Windows.Forms.ToolTip(this.components);
            this.btnSammlungMinus = new System.Windows.Forms.Button();
            this.btnSammlungPlus = new System.Windows.Forms.Button();
            this.btnHauptgruppeMinus = new System.Windows.Forms.Button();
            this.btnHauptgruppePlus = new System.Windows.Forms.Button();
            this.btnUntergruppeMinus = new System.Windows.Forms.Button();
            this.btnUntergruppePlus = new System.Windows.Forms.Button();
            this.btnSpeisenplanMinus = new System.Windows.Forms.Button();
            this.btnSpeisenplanPlus = new System.Windows.Forms.Button();
            this.btnVerzehrprotokollMinus = new System.Windows.Forms.Button();
            this.btnVerzehrprotokollPlus = new System.Windows.Forms.Button();
            this.btnVorauswahlMinus = new System.Windows.Forms.Button();
            this.btnVorauswahlPlus = new System.Windows.Forms.Button();
            this.scAufteilung = new System.Windows.Forms.SplitContainer();
            this.tblEingabe = new System.Windows.Forms.TableLayoutPanel();
            this.pnlVorlagen = new System.Windows.Forms.Panel();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.lblVorlage = new System.Windows.Forms.Label();
            this.btnBearbeiten = new System.Windows.Forms.Button();
            this.cmbVorlage = new System.Windows.Forms.ComboBox();
            this.pnlSucheingabe = new System.Windows.Forms.Panel();
            this.btnSuchen = new System.Windows.Forms.Button();
            this.lblSuche = new System.Windows.Forms.Label();
            this.txbSuche = new System.Windows.Forms.TextBox();
            this.tcErweiterteEinstellungen = new System.Windows.Forms.TabControl();
            this.tabAusblenden = new System.Windows.Forms.TabPage();
            this.tabNaehrstoffe = new System.Windows.Forms.TabPage();
            this.tabZusatzstoffe = new System.Windows.Forms.TabPage();
            this.tabAllergene = new System.Windows.Forms.TabPage();
            this.tabSuchraeume = new System.Windows.Forms.TabPage();
            this.tabEinstellungen = new System.Windows.Forms.TabPage();
            this.pnlNaehrstoffe = new System.Windows.Forms.Panel();
            this.pnlNaehrstoffMitte = new System.Windows.Forms.Panel();
            this.pnlNaehrstoffOben = new System.Windows.Forms.Panel();
            this.lblEinheit = new System.Windows.Forms.Label();
            this.lblMenge = new System.Windows.Forms.Label();
            this.lblNaehrstoff = new System.Windows.Forms.Label();
            this.lblKuerzel = new System.Windows.Forms.Label();
            this.pnlNaehrstoffUnten = new System.Windows.Forms.Panel();
            this.cmbProEinheit = new System.Windows.Forms.ComboBox();
            this.txbProMenge = new System.Windows.Forms.TextBox();
            this.lblPro = new System.Windows.Forms.Label();
            this.pnlZusatzstoffe = new System.Windows.Forms.Panel();
            this.pnlZusatzstoffListe = new System.Windows.Forms.Panel();
            this.pnlNeuerZusatzstoff = new System.Windows.Forms.Panel();
            this.cmbZusatzstoffKuerzel = new System.Windows.Forms.ComboBox();
            this.cmbZusatzstoff = new System.Windows.Forms.ComboBox();
            this.btnZusatzstoffEnthalten = new System.Windows.Forms.Button();
            this.btnZusatzstoffNichtEnthalten = new System.Windows.Forms.Button();
            this.pnlEinstellungen = new System.Windows.Forms.Panel();
            this.grbSuchbegriff = new System.Windows.Forms.GroupBox();
            this.chbInVariationen = new System.Windows.Forms.CheckBox();
            this.chbSynonymeVerwenden = new System.Windows.Forms.CheckBox();
            this.chbInNamenSuchen = new System.Windows.Forms.CheckBox();
            this.chbInBLSSchluesselSuchen = new System.Windows.Forms.CheckBox();
            this.chbInRezeptenVerwendete = new System.Windows.Forms.CheckBox();
            this.gbRezepte = new System.Windows.Forms.GroupBox();
            this.chbInBeschreibung = new System.Windows.Forms.CheckBox();
            this.chbInRezepteSuchen = new System.Windows.Forms.CheckBox();
            this.chbInZubereitung = new System.Windows.Forms.CheckBox();
            this.chbInAnrichtinformation = new System.Windows.Forms.CheckBox();
            this.gbLebensmittel = new System.Windows.Forms.GroupBox();
            this.chbInLebensmittelSuchen = new System.Windows.Forms.CheckBox();
            this.tblSuchraeume = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSuchraumAktionen = new System.Windows.Forms.Panel();
            this.btnEintragEntfernen = new System.Windows.Forms.Button();
            this.cmbSuchraumAuswahl = new System.Windows.Forms.ComboBox();
            this.btnEintragUmkehren = new System.Windows.Forms.Button();
            this.pnlSammlungsSuchraum = new System.Windows.Forms.Panel();
            this.txbSammlung = new System.Windows.Forms.TextBox();
            this.lstSammlungen = new System.Windows.Forms.ListBox();
            this.pnlHauptgruppenSuchraum = new System.Windows.Forms.Panel();
            this.txbHauptgruppe = new System.Windows.Forms.TextBox();
            this.lstHauptgruppen = new System.Windows.Forms.ListBox();
            this.pnlUntergruppenSuchraum = new System.Windows.Forms.Panel();
            this.txbUntergruppe = new System.Windows.Forms.TextBox();
            this.txbUntergruppenHauptgruppe = new System.Windows.Forms.TextBox();
            this.lstUntergruppen = new System.Windows.Forms.ListBox();
            this.lstUntergruppenHauptgruppen = new System.Windows.Forms.ListBox();
            this.pnlSpeisenplanSuchraum = new System.Windows.Forms.Panel();
            this.txbSpeisenplan = new System.Windows.Forms.TextBox();
            this.lstSpeisenplaene = new System.Windows.Forms.ListBox();
            this.pnlVerzehrprotokollSuchraum = new System.Windows.Forms.Panel();
            this.txbKlient = new System.Windows.Forms.TextBox();
            this.lstKlienten = new System.Windows.Forms.ListBox();
            this.pnlVorauswahlSuchraum = new System.Windows.Forms.Panel();
            this.lstVorauswahl = new System.Windows.Forms.ListBox();
            this.txbVorauswahl = new System.Windows.Forms.TextBox();
            this.lstSuchraum = new System.Windows.Forms.ListBox();
            this.pnlAllergene = new System.Windows.Forms.Panel();
            this.pnlAllergenListe = new System.Windows.Forms.Panel();
            this.pnlNeuesAllergen = new System.Windows.Forms.Panel();
            this.btnAllergenNichtEnthalten = new System.Windows.Forms.Button();
            this.btnAllergenEnthalten = new System.Windows.Forms.Button();
            this.cmbAllergen = new System.Windows.Forms.ComboBox();
            this.cmbAllergenKuerzel = new System.Windows.Forms.ComboBox();
            this.gridAnsicht = new UC_LebensmittelAnsichtGrid();
            this.baumAnsicht = new UC_LebensmittelAnsichtBaum();
            this.pnlAktionen = new System.Windows.Forms.Panel();
            this.lblSuchvorgang = new System.Windows.Forms.Label();
            this.lblAnzahlSuchtreffer = new System.Windows.Forms.Label();
            this.lblSuchtreffer = new System.Windows.Forms.Label();
            this.btnAktionen = new System.Windows.Forms.Button();
            this.btnZuruecksetzen = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.scAufteilung)).BeginInit();
            this.scAufteilung.Panel1.SuspendLayout();
            this.scAufteilung.Panel2.SuspendLayout();
            this.scAufteilung.SuspendLayout();
            this.tblEingabe.SuspendLayout();
            this.pnlVorlagen.SuspendLayout();
            this.pnlSucheingabe.SuspendLayout();
            this.tcErweiterteEinstellungen.SuspendLayout();
            this.pnlNaehrstoffe.SuspendLayout();
            this.pnlNaehrstoffOben.SuspendLayout();
            this.pnlNaehrstoffUnten.SuspendLayout();
            this.pnlZusatzstoffe.SuspendLayout();
            this.pnlNeuerZusatzstoff.SuspendLayout();
            this.pnlEinstellungen.SuspendLayout();
            this.grbSuchbegriff.SuspendLayout();
            this.gbRezepte.SuspendLayout();
            this.gbLebensmittel.SuspendLayout();
            this.tblSuchraeume.SuspendLayout();
            this.pnlSuchraumAktionen.SuspendLayout();
            this.pnlSammlungsSuchraum.SuspendLayout();
            this.pnlHauptgruppenSuchraum.SuspendLayout();
            this.pnlUntergruppenSuchraum.SuspendLayout();
            this.pnlSpeisenplanSuchraum.SuspendLayout();
            this.pnlVerzehrprotokollSuchraum.SuspendLayout();
            this.pnlVorauswahlSuchraum.SuspendLayout();
            this.pnlAllergene.SuspendLayout();
            this.pnlNeuesAllergen.SuspendLayout();
            this.pnlAktionen.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSammlungMinus
            // 
            this.btnSammlungMinus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSammlungMinus.Location = new System.Drawing.Point(78, 32);
            this.btnSammlungMinus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSammlungMinus.Name = "btnSammlungMinus";
            this.btnSammlungMinus.Size = new System.Drawing.Size(28, 30);
            this.btnSammlungMinus.TabIndex = 4;
            this.btnSammlungMinus.Text = "-";
            this.tltHinweis.SetToolTip(this.btnSammlungMinus, "Ausschließen");
            this.btnSammlungMinus.UseVisualStyleBackColor = true;
            this.btnSammlungMinus.Click += new System.EventHandler(this.btnSammlungMinus_Click);
            // 
            // btnSammlungPlus
            // 
            this.btnSammlungPlus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSammlungPlus.Location = new System.Drawing.Point(46, 32);
            this.btnSammlungPlus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSammlungPlus.Name = "btnSammlungPlus";
            this.btnSammlungPlus.Size = new System.Drawing.Size(28, 30);
            this.btnSammlungPlus.TabIndex = 3;
            this.btnSammlungPlus.Text = "+";
            this.tltHinweis.SetToolTip(this.btnSammlungPlus, "Einschließen");
            this.btnSammlungPlus.UseVisualStyleBackColor = true;
            this.btnSammlungPlus.Click += new System.EventHandler(this.btnSammlungPlus_Click);
            // 
            // btnHauptgruppeMinus
            // 
            this.btnHauptgruppeMinus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHauptgruppeMinus.Location = new System.Drawing.Point(78, 32);
            this.btnHauptgruppeMinus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnHauptgruppeMinus.Name = "btnHauptgruppeMinus";
            this.btnHauptgruppeMinus.Size = new System.Drawing.Size(28, 30);
            this.btnHauptgruppeMinus.TabIndex = 4;
            this.btnHauptgruppeMinus.Text = "-";
            this.tltHinweis.SetToolTip(this.btnHauptgruppeMinus, "Ausschließen");
            this.btnHauptgruppeMinus.UseVisualStyleBackColor = true;
            this.btnHauptgruppeMinus.Click += new System.EventHandler(this.btnHauptgruppeMinus_Click);
            // 
            // btnHauptgruppePlus
            // 
            this.btnHauptgruppePlus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHauptgruppePlus.Location = new System.Drawing.Point(46, 32);
            this.btnHauptgruppePlus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnHauptgruppePlus.Name = "btnHauptgruppePlus";
            this.btnHauptgruppePlus.Size = new System.Drawing.Size(28, 30);
            this.btnHauptgruppePlus.TabIndex = 3;
            this.btnHauptgruppePlus.Text = "+";
            this.tltHinweis.SetToolTip(this.btnHauptgruppePlus, "Einschließen");
            this.btnHauptgruppePlus.UseVisualStyleBackColor = true;
            this.btnHauptgruppePlus.Click += new System.EventHandler(this.btnHauptgruppePlus_Click);
            // 
            // btnUntergruppeMinus
            // 
            this.btnUntergruppeMinus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUntergruppeMinus.Location = new System.Drawing.Point(260, 68);
            this.btnUntergruppeMinus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnUntergruppeMinus.Name = "btnUntergruppeMinus";
            this.btnUntergruppeMinus.Size = new System.Drawing.Size(28, 30);
            this.btnUntergruppeMinus.TabIndex = 6;
            this.btnUntergruppeMinus.Text = "-";
            this.tltHinweis.SetToolTip(this.btnUntergruppeMinus, "Ausschließen");
            this.btnUntergruppeMinus.UseVisualStyleBackColor = true;
            this.btnUntergruppeMinus.Click += new System.EventHandler(this.btnUntergruppeMinus_Click);
            // 
            // btnUntergruppePlus
            // 
            this.btnUntergruppePlus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUntergruppePlus.Location = new System.Drawing.Point(260, 34);
            this.btnUntergruppePlus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnUntergruppePlus.Name = "btnUntergruppePlus";
            this.btnUntergruppePlus.Size = new System.Drawing.Size(28, 30);
            this.btnUntergruppePlus.TabIndex = 5;
            this.btnUntergruppePlus.Text = "+";
            this.tltHinweis.SetToolTip(this.btnUntergruppePlus, "Einschließen");
            this.btnUntergruppePlus.UseVisualStyleBackColor = true;
            this.btnUntergruppePlus.Click += new System.EventHandler(this.btnUntergruppePlus_Click);
            // 
            // btnSpeisenplanMinus
            // 
            this.btnSpeisenplanMinus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSpeisenplanMinus.Location = new System.Drawing.Point(78, 32);
            this.btnSpeisenplanMinus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSpeisenplanMinus.Name = "btnSpeisenplanMinus";
            this.btnSpeisenplanMinus.Size = new System.Drawing.Size(28, 30);
            this.btnSpeisenplanMinus.TabIndex = 4;
            this.btnSpeisenplanMinus.Text = "-";
            this.tltHinweis.SetToolTip(this.btnSpeisenplanMinus, "Ausschließen");
            this.btnSpeisenplanMinus.UseVisualStyleBackColor = true;
            this.btnSpeisenplanMinus.Click += new System.EventHandler(this.btnSpeisenplanMinus_Click);
            // 
            // btnSpeisenplanPlus
            // 
            this.btnSpeisenplanPlus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSpeisenplanPlus.Location = new System.Drawing.Point(46, 32);
            this.btnSpeisenplanPlus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSpeisenplanPlus.Name = "btnSpeisenplanPlus";
            this.btnSpeisenplanPlus.Size = new System.Drawing.Size(28, 30);
            this.btnSpeisenplanPlus.TabIndex = 3;
            this.btnSpeisenplanPlus.Text = "+";
            this.tltHinweis.SetToolTip(this.btnSpeisenplanPlus, "Einschließen");
            this.btnSpeisenplanPlus.UseVisualStyleBackColor = true;
            this.btnSpeisenplanPlus.Click += new System.EventHandler(this.btnSpeisenplanPlus_Click);
            // 
            // btnVerzehrprotokollMinus
            // 
            this.btnVerzehrprotokollMinus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVerzehrprotokollMinus.Location = new System.Drawing.Point(78, 32);
            this.btnVerzehrprotokollMinus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnVerzehrprotokollMinus.Name = "btnVerzehrprotokollMinus";
            this.btnVerzehrprotokollMinus.Size = new System.Drawing.Size(28, 30);
            this.btnVerzehrprotokollMinus.TabIndex = 4;
            this.btnVerzehrprotokollMinus.Text = "-";
            this.tltHinweis.SetToolTip(this.btnVerzehrprotokollMinus, "Ausschließen");
            this.btnVerzehrprotokollMinus.UseVisualStyleBackColor = true;
            this.btnVerzehrprotokollMinus.Click += new System.EventHandler(this.btnVerzehrprotokollMinus_Click);
            // 
            // btnVerzehrprotokollPlus
            // 
            this.btnVerzehrprotokollPlus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVerzehrprotokollPlus.Location = new System.Drawing.Point(46, 32);
            this.btnVerzehrprotokollPlus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnVerzehrprotokollPlus.Name = "btnVerzehrprotokollPlus";
            this.btnVerzehrprotokollPlus.Size = new System.Drawing.Size(28, 30);
            this.btnVerzehrprotokollPlus.TabIndex = 3;
            this.btnVerzehrprotokollPlus.Text = "+";
            this.tltHinweis.SetToolTip(this.btnVerzehrprotokollPlus, "Einschließen");
            this.btnVerzehrprotokollPlus.UseVisualStyleBackColor = true;
            this.btnVerzehrprotokollPlus.Click += new System.EventHandler(this.btnVerzehrprotokollPlus_Click);
            // 
            // btnVorauswahlMinus
            // 
            this.btnVorauswahlMinus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVorauswahlMinus.Location = new System.Drawing.Point(78, 32);
            this.btnVorauswahlMinus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnVorauswahlMinus.Name = "btnVorauswahlMinus";
            this.btnVorauswahlMinus.Size = new System.Drawing.Size(28, 30);
            this.btnVorauswahlMinus.TabIndex = 4;
            this.btnVorauswahlMinus.Text = "-";
            this.tltHinweis.SetToolTip(this.btnVorauswahlMinus, "Ausschließen");
            this.btnVorauswahlMinus.UseVisualStyleBackColor = true;
            this.btnVorauswahlMinus.Click += new System.EventHandler(this.btnVorauswahlMinus_Click);
            // 
            // btnVorauswahlPlus
            // 
            this.btnVorauswahlPlus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVorauswahlPlus.Location = new System.Drawing.Point(46, 32);
            this.btnVorauswahlPlus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnVorauswahlPlus.Name = "btnVorauswahlPlus";
            this.btnVorauswahlPlus.Size = new System.Drawing.Size(28, 30);
            this.btnVorauswahlPlus.TabIndex = 3;
            this.btnVorauswahlPlus.Text = "+";
            this.tltHinweis.SetToolTip(this.btnVorauswahlPlus, "Einschließen");
            this.btnVorauswahlPlus.UseVisualStyleBackColor = true;
            this.btnVorauswahlPlus.Click += new System.EventHandler(this.btnVorauswahlPlus_Click);
            // 
            // scAufteilung
            // 
            this.scAufteilung.BackColor = System.Drawing.SystemColors.Window;
            this.scAufteilung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scAufteilung.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scAufteilung.IsSplitterFixed = true;
            this.scAufteilung.Location = new System.Drawing.Point(0, 0);
            this.scAufteilung.Margin = new System.Windows.Forms.Padding(0);
            this.scAufteilung.Name = "scAufteilung";
            this.scAufteilung.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scAufteilung.Panel1
            // 
            this.scAufteilung.Panel1.AutoScroll = true;
            this.scAufteilung.Panel1.Controls.Add(this.tblEingabe);
            this.scAufteilung.Panel1MinSize = 92;
            // 
            // scAufteilung.Panel2
            // 
            this.scAufteilung.Panel2.Controls.Add(this.gridAnsicht);
            this.scAufteilung.Panel2.Controls.Add(this.baumAnsicht);
            this.scAufteilung.Panel2.Controls.Add(this.pnlAktionen);
            this.scAufteilung.Panel2MinSize = 200;
            this.scAufteilung.Size = new System.Drawing.Size(486, 740);
            this.scAufteilung.SplitterDistance = 400;
            this.scAufteilung.SplitterWidth = 1;
            this.scAufteilung.TabIndex = 16;
            this.scAufteilung.SizeChanged += new System.EventHandler(this.scAufteilung_SizeChanged);
            // 
            // tblEingabe
            // 
            this.tblEingabe.AutoScrollMargin = new System.Drawing.Size(50, 0);
            this.tblEingabe.AutoSize = true;
            this.tblEingabe.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblEingabe.BackColor = System.Drawing.SystemColors.Window;
            this.tblEingabe.ColumnCount = 3;
            this.tblEingabe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent));
            this.tblEingabe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblEingabe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent));
            this.tblEingabe.Controls.Add(this.pnlVorlagen, 1, 1);
            this.tblEingabe.Controls.Add(this.pnlSucheingabe, 1, 0);
            this.tblEingabe.Controls.Add(this.tcErweiterteEinstellungen, 1, 2);
            this.tblEingabe.Controls.Add(this.pnlNaehrstoffe, 1, 3);
            this.tblEingabe.Controls.Add(this.pnlZusatzstoffe, 1, 4);
            this.tblEingabe.Controls.Add(this.pnlEinstellungen, 1, 7);
            this.tblEingabe.Controls.Add(this.tblSuchraeume, 1, 6);
            this.tblEingabe.Controls.Add(this.pnlAllergene, 1, 5);
            this.tblEingabe.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblEingabe.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tblEingabe.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tblEingabe.Location = new System.Drawing.Point(0, 0);
            this.tblEingabe.Margin = new System.Windows.Forms.Padding(0);
            this.tblEingabe.Name = "tblEingabe";
            this.tblEingabe.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.tblEingabe.RowCount = 8;
            this.tblEingabe.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblEingabe.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblEingabe.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tblEingabe.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblEingabe.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblEingabe.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblEingabe.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblEingabe.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblEingabe.Size = new System.Drawing.Size(469, 1175);
            this.tblEingabe.TabIndex = 1;
            this.tblEingabe.Resize += new System.EventHandler(this.tlpEingabe_Resize);
            // 
            // pnlVorlagen
            // 
            this.pnlVorlagen.Controls.Add(this.btnSpeichern);
            this.pnlVorlagen.Controls.Add(this.lblVorlage);
            this.pnlVorlagen.Controls.Add(this.btnBearbeiten);
            this.pnlVorlagen.Controls.Add(this.cmbVorlage);
            this.pnlVorlagen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVorlagen.Location = new System.Drawing.Point(0, 34);
            this.pnlVorlagen.Margin = new System.Windows.Forms.Padding(0);
            this.pnlVorlagen.Name = "pnlVorlagen";
            this.pnlVorlagen.Size = new System.Drawing.Size(469, 34);
            this.pnlVorlagen.TabIndex = 2;
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSpeichern.Location = new System.Drawing.Point(389, 2);
            this.btnSpeichern.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(94, 30);
            this.btnSpeichern.TabIndex = 3;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // lblVorlage
            // 
            this.lblVorlage.Location = new System.Drawing.Point(3, 6);
            this.lblVorlage.Margin = new System.Windows.Forms.Padding(0);
            this.lblVorlage.Name = "lblVorlage";
            this.lblVorlage.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.lblVorlage.Size = new System.Drawing.Size(60, 20);
            this.lblVorlage.TabIndex = 3;
            this.lblVorlage.Text = "Vorlage";
            this.lblVorlage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblVorlage.Click += new System.EventHandler(this.lblVorlage_Click);
            // 
            // btnBearbeiten
            // 
            this.btnBearbeiten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBearbeiten.Location = new System.Drawing.Point(288, 2);
            this.btnBearbeiten.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnBearbeiten.Name = "btnBearbeiten";
            this.btnBearbeiten.Size = new System.Drawing.Size(97, 30);
            this.btnBearbeiten.TabIndex = 2;
            this.btnBearbeiten.Text = "Bearbeiten";
            this.btnBearbeiten.UseVisualStyleBackColor = true;
            this.btnBearbeiten.Click += new System.EventHandler(this.btnBearbeiten_Click);
            // 
            // cmbVorlage
            // 
            this.cmbVorlage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbVorlage.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbVorlage.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbVorlage.FormattingEnabled = true;
            this.cmbVorlage.Location = new System.Drawing.Point(67, 4);
            this.cmbVorlage.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbVorlage.Name = "cmbVorlage";
            this.cmbVorlage.Size = new System.Drawing.Size(215, 24);
            this.cmbVorlage.TabIndex = 1;
            this.cmbVorlage.SelectedValueChanged += new System.EventHandler(this.cmbVorlage_SelectedValueChanged);
            this.cmbVorlage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbVorlage_KeyDown);
            // 
            // pnlSucheingabe
            // 
            this.pnlSucheingabe.Controls.Add(this.btnSuchen);
            this.pnlSucheingabe.Controls.Add(this.lblSuche);
            this.pnlSucheingabe.Controls.Add(this.txbSuche);
            this.pnlSucheingabe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSucheingabe.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlSucheingabe.Location = new System.Drawing.Point(0, 0);
            this.pnlSucheingabe.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSucheingabe.Name = "pnlSucheingabe";
            this.pnlSucheingabe.Size = new System.Drawing.Size(469, 34);
            this.pnlSucheingabe.TabIndex = 1;
            // 
            // btnSuchen
            // 
            this.btnSuchen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSuchen.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSuchen.Location = new System.Drawing.Point(389, 2);
            this.btnSuchen.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSuchen.Name = "btnSuchen";
            this.btnSuchen.Size = new System.Drawing.Size(94, 30);
            this.btnSuchen.TabIndex = 2;
            this.btnSuchen.Text = "Suchen";
            this.btnSuchen.UseVisualStyleBackColor = true;
            this.btnSuchen.Click += new System.EventHandler(this.btnSuchen_Click);
            // 
            // lblSuche
            // 
            this.lblSuche.Location = new System.Drawing.Point(3, 6);
            this.lblSuche.Margin = new System.Windows.Forms.Padding(0);
            this.lblSuche.Name = "lblSuche";
            this.lblSuche.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.lblSuche.Size = new System.Drawing.Size(60, 20);
            this.lblSuche.TabIndex = 99;
            this.lblSuche.Text = "Suche";
            this.lblSuche.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSuche.Click += new System.EventHandler(this.lblSuche_Click);
            // 
            // txbSuche
            // 
            this.txbSuche.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txbSuche.Location = new System.Drawing.Point(67, 4);
            this.txbSuche.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txbSuche.Name = "txbSuche";
            this.txbSuche.Size = new System.Drawing.Size(316, 22);
            this.txbSuche.TabIndex = 1;
            this.txbSuche.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbSuche_KeyDown);
            // 
            // tcErweiterteEinstellungen
            // 
            this.tcErweiterteEinstellungen.Controls.Add(this.tabAusblenden);
            this.tcErweiterteEinstellungen.Controls.Add(this.tabNaehrstoffe);
            this.tcErweiterteEinstellungen.Controls.Add(this.tabZusatzstoffe);
            this.tcErweiterteEinstellungen.Controls.Add(this.tabAllergene);
            this.tcErweiterteEinstellungen.Controls.Add(this.tabSuchraeume);
            this.tcErweiterteEinstellungen.Controls.Add(this.tabEinstellungen);
            this.tcErweiterteEinstellungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcErweiterteEinstellungen.Location = new System.Drawing.Point(0, 68);
            this.tcErweiterteEinstellungen.Margin = new System.Windows.Forms.Padding(0);
            this.tcErweiterteEinstellungen.Name = "tcErweiterteEinstellungen";
            this.tcErweiterteEinstellungen.SelectedIndex = 0;
            this.tcErweiterteEinstellungen.Size = new System.Drawing.Size(469, 24);
            this.tcErweiterteEinstellungen.TabIndex = 9;
            this.tcErweiterteEinstellungen.Selected += new System.Windows.Forms.TabControlEventHandler(this.tcErweiterteEinstellungen_Selected);
            // 
            // tabAusblenden
            // 
            this.tabAusblenden.Location = new System.Drawing.Point(4, 25);
            this.tabAusblenden.Name = "tabAusblenden";
            this.tabAusblenden.Padding = new System.Windows.Forms.Padding(3);
            this.tabAusblenden.Size = new System.Drawing.Size(461, 0);
            this.tabAusblenden.TabIndex = 0;
            this.tabAusblenden.Text = "Ausblenden";
            this.tabAusblenden.UseVisualStyleBackColor = true;
            // 
            // tabNaehrstoffe
            // 
            this.tabNaehrstoffe.Location = new System.Drawing.Point(4, 25);
            this.tabNaehrstoffe.Name = "tabNaehrstoffe";
            this.tabNaehrstoffe.Padding = new System.Windows.Forms.Padding(3);
            this.tabNaehrstoffe.Size = new System.Drawing.Size(461, 0);
            this.tabNaehrstoffe.TabIndex = 1;
            this.tabNaehrstoffe.Text = "Nährstoffe";
            this.tabNaehrstoffe.UseVisualStyleBackColor = true;
            // 
            // tabZusatzstoffe
            // 
            this.tabZusatzstoffe.Location = new System.Drawing.Point(4, 25);
            this.tabZusatzstoffe.Name = "tabZusatzstoffe";
            this.tabZusatzstoffe.Size = new System.Drawing.Size(461, 0);
            this.tabZusatzstoffe.TabIndex = 2;
            this.tabZusatzstoffe.Text = "Zusatzstoffe";
            this.tabZusatzstoffe.UseVisualStyleBackColor = true;
            // 
            // tabAllergene
            // 
            this.tabAllergene.Location = new System.Drawing.Point(4, 25);
            this.tabAllergene.Name = "tabAllergene";
            this.tabAllergene.Padding = new System.Windows.Forms.Padding(3);
            this.tabAllergene.Size = new System.Drawing.Size(461, 0);
            this.tabAllergene.TabIndex = 5;
            this.tabAllergene.Text = "Allergene";
            this.tabAllergene.UseVisualStyleBackColor = true;
            // 
            // tabSuchraeume
            // 
            this.tabSuchraeume.Location = new System.Drawing.Point(4, 25);
            this.tabSuchraeume.Name = "tabSuchraeume";
            this.tabSuchraeume.Size = new System.Drawing.Size(461, 0);
            this.tabSuchraeume.TabIndex = 3;
            this.tabSuchraeume.Text = "Suchräume";
            this.tabSuchraeume.UseVisualStyleBackColor = true;
            // 
            // tabEinstellungen
            // 
            this.tabEinstellungen.Location = new System.Drawing.Point(4, 25);
            this.tabEinstellungen.Name = "tabEinstellungen";
            this.tabEinstellungen.Size = new System.Drawing.Size(461, 0);
            this.tabEinstellungen.TabIndex = 4;
            this.tabEinstellungen.Text = "Einstellungen";
            this.tabEinstellungen.UseVisualStyleBackColor = true;
            // 
            // pnlNaehrstoffe
            // 
            this.pnlNaehrstoffe.AutoSize = true;
            this.pnlNaehrstoffe.Controls.Add(this.pnlNaehrstoffMitte);
            this.pnlNaehrstoffe.Controls.Add(this.pnlNaehrstoffOben);
            this.pnlNaehrstoffe.Controls.Add(this.pnlNaehrstoffUnten);
            this.pnlNaehrstoffe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNaehrstoffe.Location = new System.Drawing.Point(3, 95);
            this.pnlNaehrstoffe.Name = "pnlNaehrstoffe";
            this.pnlNaehrstoffe.Size = new System.Drawing.Size(463, 59);
            this.pnlNaehrstoffe.TabIndex = 28;
            this.pnlNaehrstoffe.Visible = false;
            // 
            // pnlNaehrstoffMitte
            // 
            this.pnlNaehrstoffMitte.AutoSize = true;
            this.pnlNaehrstoffMitte.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlNaehrstoffMitte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNaehrstoffMitte.Location = new System.Drawing.Point(0, 25);
            this.pnlNaehrstoffMitte.Margin = new System.Windows.Forms.Padding(0);
            this.pnlNaehrstoffMitte.Name = "pnlNaehrstoffMitte";
            this.pnlNaehrstoffMitte.Size = new System.Drawing.Size(463, 0);
            this.pnlNaehrstoffMitte.TabIndex = 3;
            // 
            // pnlNaehrstoffOben
            // 
            this.pnlNaehrstoffOben.Controls.Add(this.lblEinheit);
            this.pnlNaehrstoffOben.Controls.Add(this.lblMenge);
            this.pnlNaehrstoffOben.Controls.Add(this.lblNaehrstoff);
            this.pnlNaehrstoffOben.Controls.Add(this.lblKuerzel);
            this.pnlNaehrstoffOben.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNaehrstoffOben.Location = new System.Drawing.Point(0, 0);
            this.pnlNaehrstoffOben.Margin = new System.Windows.Forms.Padding(0);
            this.pnlNaehrstoffOben.Name = "pnlNaehrstoffOben";
            this.pnlNaehrstoffOben.Size = new System.Drawing.Size(463, 25);
            this.pnlNaehrstoffOben.TabIndex = 11;
            // 
            // lblEinheit
            // 
            this.lblEinheit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEinheit.AutoSize = true;
            this.lblEinheit.Location = new System.Drawing.Point(405, 2);
            this.lblEinheit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblEinheit.Name = "lblEinheit";
            this.lblEinheit.Size = new System.Drawing.Size(48, 16);
            this.lblEinheit.TabIndex = 1;
            this.lblEinheit.Text = "Einheit";
            // 
            // lblMenge
            // 
            this.lblMenge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMenge.AutoSize = true;
            this.lblMenge.Location = new System.Drawing.Point(327, 2);
            this.lblMenge.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblMenge.Name = "lblMenge";
            this.lblMenge.Size = new System.Drawing.Size(47, 16);
            this.lblMenge.TabIndex = 0;
            this.lblMenge.Text = "Menge";
            // 
            // lblNaehrstoff
            // 
            this.lblNaehrstoff.AutoSize = true;
            this.lblNaehrstoff.Location = new System.Drawing.Point(94, 2);
            this.lblNaehrstoff.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblNaehrstoff.Name = "lblNaehrstoff";
            this.lblNaehrstoff.Size = new System.Drawing.Size(59, 16);
            this.lblNaehrstoff.TabIndex = 0;
            this.lblNaehrstoff.Text = "Nährstoff";
            // 
            // lblKuerzel
            // 
            this.lblKuerzel.AutoSize = true;
            this.lblKuerzel.Location = new System.Drawing.Point(0, 2);
            this.lblKuerzel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblKuerzel.Name = "lblKuerzel";
            this.lblKuerzel.Size = new System.Drawing.Size(45, 16);
            this.lblKuerzel.TabIndex = 0;
            this.lblKuerzel.Text = "Kürzel";
            // 
            // pnlNaehrstoffUnten
            // 
            this.pnlNaehrstoffUnten.Controls.Add(this.cmbProEinheit);
            this.pnlNaehrstoffUnten.Controls.Add(this.txbProMenge);
            this.pnlNaehrstoffUnten.Controls.Add(this.lblPro);
            this.pnlNaehrstoffUnten.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlNaehrstoffUnten.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlNaehrstoffUnten.Location = new System.Drawing.Point(0, 25);
            this.pnlNaehrstoffUnten.Margin = new System.Windows.Forms.Padding(0);
            this.pnlNaehrstoffUnten.Name = "pnlNaehrstoffUnten";
            this.pnlNaehrstoffUnten.Size = new System.Drawing.Size(463, 34);
            this.pnlNaehrstoffUnten.TabIndex = 9;
            // 
            // cmbProEinheit
            // 
            this.cmbProEinheit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbProEinheit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProEinheit.FormattingEnabled = true;
            this.cmbProEinheit.Location = new System.Drawing.Point(397, 2);
            this.cmbProEinheit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbProEinheit.Name = "cmbProEinheit";
            this.cmbProEinheit.Size = new System.Drawing.Size(64, 24);
            this.cmbProEinheit.TabIndex = 5;
            this.cmbProEinheit.SelectedValueChanged += new System.EventHandler(this.cmbProEinheit_SelectedValueChanged);
            this.cmbProEinheit.MouseHover += new System.EventHandler(this.cmbEinheit_MouseHover);
            // 
            // txbProMenge
            // 
            this.txbProMenge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txbProMenge.Location = new System.Drawing.Point(318, 2);
            this.txbProMenge.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txbProMenge.MaxLength = 10;
            this.txbProMenge.Name = "txbProMenge";
            this.txbProMenge.Size = new System.Drawing.Size(74, 22);
            this.txbProMenge.TabIndex = 4;
            this.txbProMenge.Text = "100";
            this.txbProMenge.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txbProMenge.TextChanged += new System.EventHandler(this.txbProMenge_TextChanged);
            this.txbProMenge.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbProMenge_KeyDown);
            // 
            // lblPro
            // 
            this.lblPro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPro.AutoSize = true;
            this.lblPro.Location = new System.Drawing.Point(281, 6);
            this.lblPro.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblPro.Name = "lblPro";
            this.lblPro.Size = new System.Drawing.Size(26, 16);
            this.lblPro.TabIndex = 0;
            this.lblPro.Text = "pro";
            this.lblPro.Click += new System.EventHandler(this.lblPro_Click);
            // 
            // pnlZusatzstoffe
            // 
            this.pnlZusatzstoffe.AutoSize = true;
            this.pnlZusatzstoffe.Controls.Add(this.pnlZusatzstoffListe);
            this.pnlZusatzstoffe.Controls.Add(this.pnlNeuerZusatzstoff);
            this.pnlZusatzstoffe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlZusatzstoffe.Location = new System.Drawing.Point(3, 160);
            this.pnlZusatzstoffe.Name = "pnlZusatzstoffe";
            this.pnlZusatzstoffe.Size = new System.Drawing.Size(463, 36);
            this.pnlZusatzstoffe.TabIndex = 2;
            this.pnlZusatzstoffe.Visible = false;
            // 
            // pnlZusatzstoffListe
            // 
            this.pnlZusatzstoffListe.AutoSize = true;
            this.pnlZusatzstoffListe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlZusatzstoffListe.Location = new System.Drawing.Point(0, 36);
            this.pnlZusatzstoffListe.Name = "pnlZusatzstoffListe";
            this.pnlZusatzstoffListe.Size = new System.Drawing.Size(463, 0);
            this.pnlZusatzstoffListe.TabIndex = 6;
            // 
            // pnlNeuerZusatzstoff
            // 
            this.pnlNeuerZusatzstoff.Controls.Add(this.cmbZusatzstoffKuerzel);
            this.pnlNeuerZusatzstoff.Controls.Add(this.cmbZusatzstoff);
            this.pnlNeuerZusatzstoff.Controls.Add(this.btnZusatzstoffEnthalten);
            this.pnlNeuerZusatzstoff.Controls.Add(this.btnZusatzstoffNichtEnthalten);
            this.pnlNeuerZusatzstoff.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNeuerZusatzstoff.Location = new System.Drawing.Point(0, 0);
            this.pnlNeuerZusatzstoff.Name = "pnlNeuerZusatzstoff";
            this.pnlNeuerZusatzstoff.Size = new System.Drawing.Size(463, 36);
            this.pnlNeuerZusatzstoff.TabIndex = 5;
            // 
            // cmbZusatzstoffKuerzel
            // 
            this.cmbZusatzstoffKuerzel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZusatzstoffKuerzel.FormattingEnabled = true;
            this.cmbZusatzstoffKuerzel.Location = new System.Drawing.Point(4, 7);
            this.cmbZusatzstoffKuerzel.Name = "cmbZusatzstoffKuerzel";
            this.cmbZusatzstoffKuerzel.Size = new System.Drawing.Size(54, 24);
            this.cmbZusatzstoffKuerzel.TabIndex = 5;
            this.cmbZusatzstoffKuerzel.SelectedIndexChanged += new System.EventHandler(this.cmbZusatzstoffKuerzel_SelectedIndexChanged);
            this.cmbZusatzstoffKuerzel.MouseHover += new System.EventHandler(this.cmbZusatzstoff_MouseHover);
            // 
            // cmbZusatzstoff
            // 
            this.cmbZusatzstoff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbZusatzstoff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZusatzstoff.FormattingEnabled = true;
            this.cmbZusatzstoff.Location = new System.Drawing.Point(64, 7);
            this.cmbZusatzstoff.Name = "cmbZusatzstoff";
            this.cmbZusatzstoff.Size = new System.Drawing.Size(176, 24);
            this.cmbZusatzstoff.TabIndex = 1;
            this.cmbZusatzstoff.SelectedIndexChanged += new System.EventHandler(this.cmbZusatzstoff_SelectedIndexChanged);
            this.cmbZusatzstoff.MouseHover += new System.EventHandler(this.cmbZusatzstoff_MouseHover);
            // 
            // btnZusatzstoffEnthalten
            // 
            this.btnZusatzstoffEnthalten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZusatzstoffEnthalten.Location = new System.Drawing.Point(246, 3);
            this.btnZusatzstoffEnthalten.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnZusatzstoffEnthalten.Name = "btnZusatzstoffEnthalten";
            this.btnZusatzstoffEnthalten.Size = new System.Drawing.Size(105, 30);
            this.btnZusatzstoffEnthalten.TabIndex = 3;
            this.btnZusatzstoffEnthalten.Text = "Enthalten";
            this.btnZusatzstoffEnthalten.UseVisualStyleBackColor = true;
            this.btnZusatzstoffEnthalten.Click += new System.EventHandler(this.btnZusatzstoffEnthalten_Click);
            // 
            // btnZusatzstoffNichtEnthalten
            // 
            this.btnZusatzstoffNichtEnthalten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZusatzstoffNichtEnthalten.Location = new System.Drawing.Point(357, 3);
            this.btnZusatzstoffNichtEnthalten.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnZusatzstoffNichtEnthalten.Name = "btnZusatzstoffNichtEnthalten";
            this.btnZusatzstoffNichtEnthalten.Size = new System.Drawing.Size(105, 30);
            this.btnZusatzstoffNichtEnthalten.TabIndex = 4;
            this.btnZusatzstoffNichtEnthalten.Text = "nicht Enthalten";
            this.btnZusatzstoffNichtEnthalten.UseVisualStyleBackColor = true;
            this.btnZusatzstoffNichtEnthalten.Click += new System.EventHandler(this.btnZusatzstoffNichtEnthalten_Click);
            // 
            // pnlEinstellungen
            // 
            this.pnlEinstellungen.AutoSize = true;
            this.pnlEinstellungen.Controls.Add(this.grbSuchbegriff);
            this.pnlEinstellungen.Controls.Add(this.chbInRezeptenVerwendete);
            this.pnlEinstellungen.Controls.Add(this.gbRezepte);
            this.pnlEinstellungen.Controls.Add(this.gbLebensmittel);
            this.pnlEinstellungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEinstellungen.Location = new System.Drawing.Point(3, 926);
            this.pnlEinstellungen.Name = "pnlEinstellungen";
            this.pnlEinstellungen.Size = new System.Drawing.Size(463, 242);
            this.pnlEinstellungen.TabIndex = 2;
            this.pnlEinstellungen.Visible = false;
            // 
            // grbSuchbegriff
            // 
            this.grbSuchbegriff.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.grbSuchbegriff.Controls.Add(this.chbInVariationen);
            this.grbSuchbegriff.Controls.Add(this.chbSynonymeVerwenden);
            this.grbSuchbegriff.Controls.Add(this.chbInNamenSuchen);
            this.grbSuchbegriff.Controls.Add(this.chbInBLSSchluesselSuchen);
            this.grbSuchbegriff.Location = new System.Drawing.Point(29, 1);
            this.grbSuchbegriff.Margin = new System.Windows.Forms.Padding(4);
            this.grbSuchbegriff.Name = "grbSuchbegriff";
            this.grbSuchbegriff.Padding = new System.Windows.Forms.Padding(4);
            this.grbSuchbegriff.Size = new System.Drawing.Size(398, 71);
            this.grbSuchbegriff.TabIndex = 3;
            this.grbSuchbegriff.TabStop = false;
            this.grbSuchbegriff.Text = "Suchbegriff";
            // 
            // chbInVariationen
            // 
            this.chbInVariationen.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbInVariationen.Checked = true;
            this.chbInVariationen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbInVariationen.Location = new System.Drawing.Point(207, 19);
            this.chbInVariationen.Margin = new System.Windows.Forms.Padding(0);
            this.chbInVariationen.Name = "chbInVariationen";
            this.chbInVariationen.Size = new System.Drawing.Size(190, 20);
            this.chbInVariationen.TabIndex = 3;
            this.chbInVariationen.Text = "In Variationen suchen";
            this.chbInVariationen.UseVisualStyleBackColor = true;
            // 
            // chbSynonymeVerwenden
            // 
            this.chbSynonymeVerwenden.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbSynonymeVerwenden.Checked = true;
            this.chbSynonymeVerwenden.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbSynonymeVerwenden.Location = new System.Drawing.Point(207, 43);
            this.chbSynonymeVerwenden.Margin = new System.Windows.Forms.Padding(0);
            this.chbSynonymeVerwenden.Name = "chbSynonymeVerwenden";
            this.chbSynonymeVerwenden.Size = new System.Drawing.Size(190, 20);
            this.chbSynonymeVerwenden.TabIndex = 4;
            this.chbSynonymeVerwenden.Text = "Synonyme verwenden";
            this.chbSynonymeVerwenden.UseVisualStyleBackColor = true;
            // 
            // chbInNamenSuchen
            // 
            this.chbInNamenSuchen.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbInNamenSuchen.Checked = true;
            this.chbInNamenSuchen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbInNamenSuchen.Location = new System.Drawing.Point(4, 43);
            this.chbInNamenSuchen.Margin = new System.Windows.Forms.Padding(0);
            this.chbInNamenSuchen.Name = "chbInNamenSuchen";
            this.chbInNamenSuchen.Size = new System.Drawing.Size(190, 20);
            this.chbInNamenSuchen.TabIndex = 2;
            this.chbInNamenSuchen.Text = "In Namen suchen";
            this.chbInNamenSuchen.UseVisualStyleBackColor = true;
            // 
            // chbInBLSSchluesselSuchen
            // 
            this.chbInBLSSchluesselSuchen.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbInBLSSchluesselSuchen.Checked = true;
            this.chbInBLSSchluesselSuchen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbInBLSSchluesselSuchen.Location = new System.Drawing.Point(4, 19);
            this.chbInBLSSchluesselSuchen.Margin = new System.Windows.Forms.Padding(0);
            this.chbInBLSSchluesselSuchen.Name = "chbInBLSSchluesselSuchen";
            this.chbInBLSSchluesselSuchen.Size = new System.Drawing.Size(190, 20);
            this.chbInBLSSchluesselSuchen.TabIndex = 1;
            this.chbInBLSSchluesselSuchen.Text = "In Schlüssel suchen";
            this.chbInBLSSchluesselSuchen.UseVisualStyleBackColor = true;
            // 
            // chbInRezeptenVerwendete
            // 
            this.chbInRezeptenVerwendete.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chbInRezeptenVerwendete.Location = new System.Drawing.Point(124, 80);
            this.chbInRezeptenVerwendete.Margin = new System.Windows.Forms.Padding(4);
            this.chbInRezeptenVerwendete.Name = "chbInRezeptenVerwendete";
            this.chbInRezeptenVerwendete.Size = new System.Drawing.Size(225, 25);
            this.chbInRezeptenVerwendete.TabIndex = 4;
            this.chbInRezeptenVerwendete.Text = "nur in Rezepten verwendete Lebensmittel";
            this.chbInRezeptenVerwendete.UseVisualStyleBackColor = true;
            // 
            // gbRezepte
            // 
            this.gbRezepte.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.gbRezepte.Controls.Add(this.chbInBeschreibung);
            this.gbRezepte.Controls.Add(this.chbInRezepteSuchen);
            this.gbRezepte.Controls.Add(this.chbInZubereitung);
            this.gbRezepte.Controls.Add(this.chbInAnrichtinformation);
            this.gbRezepte.Location = new System.Drawing.Point(232, 113);
            this.gbRezepte.Margin = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.gbRezepte.Name = "gbRezepte";
            this.gbRezepte.Padding = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.gbRezepte.Size = new System.Drawing.Size(195, 129);
            this.gbRezepte.TabIndex = 6;
            this.gbRezepte.TabStop = false;
            this.gbRezepte.Text = "Rezepte";
            // 
            // chbInBeschreibung
            // 
            this.chbInBeschreibung.Location = new System.Drawing.Point(4, 52);
            this.chbInBeschreibung.Margin = new System.Windows.Forms.Padding(0);
            this.chbInBeschreibung.Name = "chbInBeschreibung";
            this.chbInBeschreibung.Size = new System.Drawing.Size(190, 25);
            this.chbInBeschreibung.TabIndex = 2;
            this.chbInBeschreibung.Text = "In Beschreibung suchen";
            this.chbInBeschreibung.UseVisualStyleBackColor = true;
            // 
            // chbInRezepteSuchen
            // 
            this.chbInRezepteSuchen.Checked = true;
            this.chbInRezepteSuchen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbInRezepteSuchen.Location = new System.Drawing.Point(4, 20);
            this.chbInRezepteSuchen.Margin = new System.Windows.Forms.Padding(0);
            this.chbInRezepteSuchen.Name = "chbInRezepteSuchen";
            this.chbInRezepteSuchen.Size = new System.Drawing.Size(190, 25);
            this.chbInRezepteSuchen.TabIndex = 1;
            this.chbInRezepteSuchen.Text = "In Rezepten suchen";
            this.chbInRezepteSuchen.UseVisualStyleBackColor = true;
            this.chbInRezepteSuchen.CheckedChanged += new System.EventHandler(this.chbRezepteSuchen_CheckedChanged);
            // 
            // chbInZubereitung
            // 
            this.chbInZubereitung.Location = new System.Drawing.Point(4, 76);
            this.chbInZubereitung.Margin = new System.Windows.Forms.Padding(0);
            this.chbInZubereitung.Name = "chbInZubereitung";
            this.chbInZubereitung.Size = new System.Drawing.Size(190, 25);
            this.chbInZubereitung.TabIndex = 3;
            this.chbInZubereitung.Text = "In Zubereitung suchen";
            this.chbInZubereitung.UseVisualStyleBackColor = true;
            // 
            // chbInAnrichtinformation
            // 
            this.chbInAnrichtinformation.Location = new System.Drawing.Point(4, 101);
            this.chbInAnrichtinformation.Margin = new System.Windows.Forms.Padding(0);
            this.chbInAnrichtinformation.Name = "chbInAnrichtinformation";
            this.chbInAnrichtinformation.Size = new System.Drawing.Size(190, 25);
            this.chbInAnrichtinformation.TabIndex = 4;
            this.chbInAnrichtinformation.Text = "In Anrichtinformation suchen";
            this.chbInAnrichtinformation.UseVisualStyleBackColor = true;
            // 
            // gbLebensmittel
            // 
            this.gbLebensmittel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.gbLebensmittel.Controls.Add(this.chbInLebensmittelSuchen);
            this.gbLebensmittel.Location = new System.Drawing.Point(29, 113);
            this.gbLebensmittel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.gbLebensmittel.Name = "gbLebensmittel";
            this.gbLebensmittel.Padding = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.gbLebensmittel.Size = new System.Drawing.Size(195, 129);
            this.gbLebensmittel.TabIndex = 5;
            this.gbLebensmittel.TabStop = false;
            this.gbLebensmittel.Text = "Lebensmittel";
            // 
            // chbInLebensmittelSuchen
            // 
            this.chbInLebensmittelSuchen.Checked = true;
            this.chbInLebensmittelSuchen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbInLebensmittelSuchen.Location = new System.Drawing.Point(4, 20);
            this.chbInLebensmittelSuchen.Margin = new System.Windows.Forms.Padding(0);
            this.chbInLebensmittelSuchen.Name = "chbInLebensmittelSuchen";
            this.chbInLebensmittelSuchen.Size = new System.Drawing.Size(190, 20);
            this.chbInLebensmittelSuchen.TabIndex = 1;
            this.chbInLebensmittelSuchen.Text = "In Lebensmittel suchen";
            this.chbInLebensmittelSuchen.UseVisualStyleBackColor = true;
            this.chbInLebensmittelSuchen.CheckedChanged += new System.EventHandler(this.chbLebensmittelSuchen_CheckedChanged);
            // 
            // tblSuchraeume
            // 
            this.tblSuchraeume.AutoSize = true;
            this.tblSuchraeume.ColumnCount = 1;
            this.tblSuchraeume.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblSuchraeume.Controls.Add(this.pnlSuchraumAktionen, 0, 1);
            this.tblSuchraeume.Controls.Add(this.pnlSammlungsSuchraum, 0, 2);
            this.tblSuchraeume.Controls.Add(this.pnlHauptgruppenSuchraum, 0, 3);
            this.tblSuchraeume.Controls.Add(this.pnlUntergruppenSuchraum, 0, 4);
            this.tblSuchraeume.Controls.Add(this.pnlSpeisenplanSuchraum, 0, 5);
            this.tblSuchraeume.Controls.Add(this.pnlVerzehrprotokollSuchraum, 0, 6);
            this.tblSuchraeume.Controls.Add(this.pnlVorauswahlSuchraum, 0, 8);
            this.tblSuchraeume.Controls.Add(this.lstSuchraum, 0, 0);
            this.tblSuchraeume.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSuchraeume.Location = new System.Drawing.Point(4, 245);
            this.tblSuchraeume.Margin = new System.Windows.Forms.Padding(4);
            this.tblSuchraeume.Name = "tblSuchraeume";
            this.tblSuchraeume.RowCount = 9;
            this.tblSuchraeume.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tblSuchraeume.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tblSuchraeume.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblSuchraeume.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblSuchraeume.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblSuchraeume.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblSuchraeume.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblSuchraeume.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblSuchraeume.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblSuchraeume.Size = new System.Drawing.Size(461, 674);
            this.tblSuchraeume.TabIndex = 27;
            this.tblSuchraeume.Visible = false;
            // 
            // pnlSuchraumAktionen
            // 
            this.pnlSuchraumAktionen.Controls.Add(this.btnEintragEntfernen);
            this.pnlSuchraumAktionen.Controls.Add(this.cmbSuchraumAuswahl);
            this.pnlSuchraumAktionen.Controls.Add(this.btnEintragUmkehren);
            this.pnlSuchraumAktionen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSuchraumAktionen.Location = new System.Drawing.Point(0, 86);
            this.pnlSuchraumAktionen.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSuchraumAktionen.Name = "pnlSuchraumAktionen";
            this.pnlSuchraumAktionen.Size = new System.Drawing.Size(461, 34);
            this.pnlSuchraumAktionen.TabIndex = 4;
            // 
            // btnEintragEntfernen
            // 
            this.btnEintragEntfernen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEintragEntfernen.Location = new System.Drawing.Point(371, 2);
            this.btnEintragEntfernen.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnEintragEntfernen.Name = "btnEintragEntfernen";
            this.btnEintragEntfernen.Size = new System.Drawing.Size(88, 30);
            this.btnEintragEntfernen.TabIndex = 3;
            this.btnEintragEntfernen.Text = "Entfernen";
            this.btnEintragEntfernen.UseVisualStyleBackColor = true;
            this.btnEintragEntfernen.Click += new System.EventHandler(this.btnEintragEntfernen_Click);
            // 
            // cmbSuchraumAuswahl
            // 
            this.cmbSuchraumAuswahl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSuchraumAuswahl.FormattingEnabled = true;
            this.cmbSuchraumAuswahl.Location = new System.Drawing.Point(3, 2);
            this.cmbSuchraumAuswahl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmbSuchraumAuswahl.Name = "cmbSuchraumAuswahl";
            this.cmbSuchraumAuswahl.Size = new System.Drawing.Size(162, 24);
            this.cmbSuchraumAuswahl.TabIndex = 1;
            this.cmbSuchraumAuswahl.SelectedValueChanged += new System.EventHandler(this.cmbSuchraumAuswahl_SelectedValueChanged);
            // 
            // btnEintragUmkehren
            // 
            this.btnEintragUmkehren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEintragUmkehren.Location = new System.Drawing.Point(263, 2);
            this.btnEintragUmkehren.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnEintragUmkehren.Name = "btnEintragUmkehren";
            this.btnEintragUmkehren.Size = new System.Drawing.Size(102, 30);
            this.btnEintragUmkehren.TabIndex = 2;
            this.btnEintragUmkehren.Text = "Umkehren";
            this.btnEintragUmkehren.UseVisualStyleBackColor = true;
            this.btnEintragUmkehren.Click += new System.EventHandler(this.btnEintragUmkehren_Click);
            // 
            // pnlSammlungsSuchraum
            // 
            this.pnlSammlungsSuchraum.Controls.Add(this.btnSammlungMinus);
            this.pnlSammlungsSuchraum.Controls.Add(this.btnSammlungPlus);
            this.pnlSammlungsSuchraum.Controls.Add(this.txbSammlung);
            this.pnlSammlungsSuchraum.Controls.Add(this.lstSammlungen);
            this.pnlSammlungsSuchraum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSammlungsSuchraum.Location = new System.Drawing.Point(0, 120);
            this.pnlSammlungsSuchraum.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSammlungsSuchraum.Name = "pnlSammlungsSuchraum";
            this.pnlSammlungsSuchraum.Size = new System.Drawing.Size(461, 87);
            this.pnlSammlungsSuchraum.TabIndex = 5;
            this.pnlSammlungsSuchraum.Visible = false;
            // 
            // txbSammlung
            // 
            this.txbSammlung.Location = new System.Drawing.Point(3, 2);
            this.txbSammlung.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txbSammlung.Name = "txbSammlung";
            this.txbSammlung.Size = new System.Drawing.Size(165, 22);
            this.txbSammlung.TabIndex = 1;
            this.txbSammlung.TextChanged += new System.EventHandler(this.txbSammlung_TextChanged);
            // 
            // lstSammlungen
            // 
            this.lstSammlungen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstSammlungen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstSammlungen.FormattingEnabled = true;
            this.lstSammlungen.ItemHeight = 16;
            this.lstSammlungen.Location = new System.Drawing.Point(174, 2);
            this.lstSammlungen.Margin = new System.Windows.Forms.Padding(4);
            this.lstSammlungen.Name = "lstSammlungen";
            this.lstSammlungen.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstSammlungen.Size = new System.Drawing.Size(285, 82);
            this.lstSammlungen.TabIndex = 2;
            this.lstSammlungen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstSammlungen_MouseDown);
            // 
            // pnlHauptgruppenSuchraum
            // 
            this.pnlHauptgruppenSuchraum.Controls.Add(this.btnHauptgruppeMinus);
            this.pnlHauptgruppenSuchraum.Controls.Add(this.btnHauptgruppePlus);
            this.pnlHauptgruppenSuchraum.Controls.Add(this.txbHauptgruppe);
            this.pnlHauptgruppenSuchraum.Controls.Add(this.lstHauptgruppen);
            this.pnlHauptgruppenSuchraum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHauptgruppenSuchraum.Location = new System.Drawing.Point(0, 207);
            this.pnlHauptgruppenSuchraum.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHauptgruppenSuchraum.Name = "pnlHauptgruppenSuchraum";
            this.pnlHauptgruppenSuchraum.Size = new System.Drawing.Size(461, 87);
            this.pnlHauptgruppenSuchraum.TabIndex = 6;
            this.pnlHauptgruppenSuchraum.Visible = false;
            // 
            // txbHauptgruppe
            // 
            this.txbHauptgruppe.Location = new System.Drawing.Point(3, 2);
            this.txbHauptgruppe.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txbHauptgruppe.Name = "txbHauptgruppe";
            this.txbHauptgruppe.Size = new System.Drawing.Size(165, 22);
            this.txbHauptgruppe.TabIndex = 1;
            this.txbHauptgruppe.TextChanged += new System.EventHandler(this.txbHauptgruppe_TextChanged);
            // 
            // lstHauptgruppen
            // 
            this.lstHauptgruppen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstHauptgruppen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstHauptgruppen.FormattingEnabled = true;
            this.lstHauptgruppen.ItemHeight = 16;
            this.lstHauptgruppen.Location = new System.Drawing.Point(174, 2);
            this.lstHauptgruppen.Margin = new System.Windows.Forms.Padding(4);
            this.lstHauptgruppen.Name = "lstHauptgruppen";
            this.lstHauptgruppen.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstHauptgruppen.Size = new System.Drawing.Size(285, 82);
            this.lstHauptgruppen.TabIndex = 2;
            this.lstHauptgruppen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstHauptgruppen_MouseDown);
            // 
            // pnlUntergruppenSuchraum
            // 
            this.pnlUntergruppenSuchraum.Controls.Add(this.btnUntergruppeMinus);
            this.pnlUntergruppenSuchraum.Controls.Add(this.btnUntergruppePlus);
            this.pnlUntergruppenSuchraum.Controls.Add(this.txbUntergruppe);
            this.pnlUntergruppenSuchraum.Controls.Add(this.txbUntergruppenHauptgruppe);
            this.pnlUntergruppenSuchraum.Controls.Add(this.lstUntergruppen);
            this.pnlUntergruppenSuchraum.Controls.Add(this.lstUntergruppenHauptgruppen);
            this.pnlUntergruppenSuchraum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlUntergruppenSuchraum.Location = new System.Drawing.Point(0, 294);
            this.pnlUntergruppenSuchraum.Margin = new System.Windows.Forms.Padding(0);
            this.pnlUntergruppenSuchraum.Name = "pnlUntergruppenSuchraum";
            this.pnlUntergruppenSuchraum.Size = new System.Drawing.Size(461, 119);
            this.pnlUntergruppenSuchraum.TabIndex = 7;
            this.pnlUntergruppenSuchraum.Visible = false;
            // 
            // txbUntergruppe
            // 
            this.txbUntergruppe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txbUntergruppe.Location = new System.Drawing.Point(294, 2);
            this.txbUntergruppe.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txbUntergruppe.Name = "txbUntergruppe";
            this.txbUntergruppe.Size = new System.Drawing.Size(164, 22);
            this.txbUntergruppe.TabIndex = 3;
            this.txbUntergruppe.TextChanged += new System.EventHandler(this.txbUntergruppe_TextChanged);
            // 
            // txbUntergruppenHauptgruppe
            // 
            this.txbUntergruppenHauptgruppe.Location = new System.Drawing.Point(3, 2);
            this.txbUntergruppenHauptgruppe.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txbUntergruppenHauptgruppe.Name = "txbUntergruppenHauptgruppe";
            this.txbUntergruppenHauptgruppe.Size = new System.Drawing.Size(252, 22);
            this.txbUntergruppenHauptgruppe.TabIndex = 1;
            this.txbUntergruppenHauptgruppe.TextChanged += new System.EventHandler(this.txbUntergruppenHauptgruppe_TextChanged);
            // 
            // lstUntergruppen
            // 
            this.lstUntergruppen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstUntergruppen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstUntergruppen.FormattingEnabled = true;
            this.lstUntergruppen.ItemHeight = 16;
            this.lstUntergruppen.Location = new System.Drawing.Point(294, 33);
            this.lstUntergruppen.Margin = new System.Windows.Forms.Padding(4);
            this.lstUntergruppen.Name = "lstUntergruppen";
            this.lstUntergruppen.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstUntergruppen.Size = new System.Drawing.Size(164, 82);
            this.lstUntergruppen.TabIndex = 4;
            this.lstUntergruppen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstUntergruppen_MouseDown);
            // 
            // lstUntergruppenHauptgruppen
            // 
            this.lstUntergruppenHauptgruppen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstUntergruppenHauptgruppen.FormattingEnabled = true;
            this.lstUntergruppenHauptgruppen.ItemHeight = 16;
            this.lstUntergruppenHauptgruppen.Location = new System.Drawing.Point(4, 33);
            this.lstUntergruppenHauptgruppen.Margin = new System.Windows.Forms.Padding(4);
            this.lstUntergruppenHauptgruppen.Name = "lstUntergruppenHauptgruppen";
            this.lstUntergruppenHauptgruppen.Size = new System.Drawing.Size(250, 82);
            this.lstUntergruppenHauptgruppen.TabIndex = 2;
            this.lstUntergruppenHauptgruppen.UseTabStops = false;
            this.lstUntergruppenHauptgruppen.SelectedIndexChanged += new System.EventHandler(this.lstUntergruppenHauptgruppen_SelectedIndexChanged);
            // 
            // pnlSpeisenplanSuchraum
            // 
            this.pnlSpeisenplanSuchraum.Controls.Add(this.btnSpeisenplanMinus);
            this.pnlSpeisenplanSuchraum.Controls.Add(this.btnSpeisenplanPlus);
            this.pnlSpeisenplanSuchraum.Controls.Add(this.txbSpeisenplan);
            this.pnlSpeisenplanSuchraum.Controls.Add(this.lstSpeisenplaene);
            this.pnlSpeisenplanSuchraum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSpeisenplanSuchraum.Location = new System.Drawing.Point(0, 413);
            this.pnlSpeisenplanSuchraum.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSpeisenplanSuchraum.Name = "pnlSpeisenplanSuchraum";
            this.pnlSpeisenplanSuchraum.Size = new System.Drawing.Size(461, 87);
            this.pnlSpeisenplanSuchraum.TabIndex = 8;
            this.pnlSpeisenplanSuchraum.Visible = false;
            // 
            // txbSpeisenplan
            // 
            this.txbSpeisenplan.Location = new System.Drawing.Point(3, 2);
            this.txbSpeisenplan.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txbSpeisenplan.Name = "txbSpeisenplan";
            this.txbSpeisenplan.Size = new System.Drawing.Size(165, 22);
            this.txbSpeisenplan.TabIndex = 1;
            this.txbSpeisenplan.TextChanged += new System.EventHandler(this.txbSpeisenplan_TextChanged);
            // 
            // lstSpeisenplaene
            // 
            this.lstSpeisenplaene.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstSpeisenplaene.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstSpeisenplaene.FormattingEnabled = true;
            this.lstSpeisenplaene.ItemHeight = 16;
            this.lstSpeisenplaene.Location = new System.Drawing.Point(174, 2);
            this.lstSpeisenplaene.Margin = new System.Windows.Forms.Padding(4);
            this.lstSpeisenplaene.Name = "lstSpeisenplaene";
            this.lstSpeisenplaene.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstSpeisenplaene.Size = new System.Drawing.Size(285, 82);
            this.lstSpeisenplaene.TabIndex = 2;
            this.lstSpeisenplaene.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstSpeisenplaene_MouseDown);
            // 
            // pnlVerzehrprotokollSuchraum
            // 
            this.pnlVerzehrprotokollSuchraum.Controls.Add(this.btnVerzehrprotokollMinus);
            this.pnlVerzehrprotokollSuchraum.Controls.Add(this.btnVerzehrprotokollPlus);
            this.pnlVerzehrprotokollSuchraum.Controls.Add(this.txbKlient);
            this.pnlVerzehrprotokollSuchraum.Controls.Add(this.lstKlienten);
            this.pnlVerzehrprotokollSuchraum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVerzehrprotokollSuchraum.Location = new System.Drawing.Point(0, 500);
            this.pnlVerzehrprotokollSuchraum.Margin = new System.Windows.Forms.Padding(0);
            this.pnlVerzehrprotokollSuchraum.Name = "pnlVerzehrprotokollSuchraum";
            this.pnlVerzehrprotokollSuchraum.Size = new System.Drawing.Size(461, 87);
            this.pnlVerzehrprotokollSuchraum.TabIndex = 9;
            this.pnlVerzehrprotokollSuchraum.Visible = false;
            // 
            // txbKlient
            // 
            this.txbKlient.Location = new System.Drawing.Point(3, 2);
            this.txbKlient.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txbKlient.Name = "txbKlient";
            this.txbKlient.Size = new System.Drawing.Size(165, 22);
            this.txbKlient.TabIndex = 1;
            this.txbKlient.TextChanged += new System.EventHandler(this.txbKlient_TextChanged);
            // 
            // lstKlienten
            // 
            this.lstKlienten.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstKlienten.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstKlienten.FormattingEnabled = true;
            this.lstKlienten.ItemHeight = 16;
            this.lstKlienten.Location = new System.Drawing.Point(174, 2);
            this.lstKlienten.Margin = new System.Windows.Forms.Padding(4);
            this.lstKlienten.Name = "lstKlienten";
            this.lstKlienten.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstKlienten.Size = new System.Drawing.Size(285, 82);
            this.lstKlienten.TabIndex = 2;
            this.lstKlienten.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstKlienten_MouseDown);
            // 
            // pnlVorauswahlSuchraum
            // 
            this.pnlVorauswahlSuchraum.Controls.Add(this.btnVorauswahlMinus);
            this.pnlVorauswahlSuchraum.Controls.Add(this.btnVorauswahlPlus);
            this.pnlVorauswahlSuchraum.Controls.Add(this.lstVorauswahl);
            this.pnlVorauswahlSuchraum.Controls.Add(this.txbVorauswahl);
            this.pnlVorauswahlSuchraum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVorauswahlSuchraum.Location = new System.Drawing.Point(0, 587);
            this.pnlVorauswahlSuchraum.Margin = new System.Windows.Forms.Padding(0);
            this.pnlVorauswahlSuchraum.Name = "pnlVorauswahlSuchraum";
            this.pnlVorauswahlSuchraum.Size = new System.Drawing.Size(461, 87);
            this.pnlVorauswahlSuchraum.TabIndex = 10;
            this.pnlVorauswahlSuchraum.Visible = false;
            // 
            // lstVorauswahl
            // 
            this.lstVorauswahl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstVorauswahl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstVorauswahl.FormattingEnabled = true;
            this.lstVorauswahl.ItemHeight = 16;
            this.lstVorauswahl.Location = new System.Drawing.Point(174, 2);
            this.lstVorauswahl.Margin = new System.Windows.Forms.Padding(4);
            this.lstVorauswahl.Name = "lstVorauswahl";
            this.lstVorauswahl.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstVorauswahl.Size = new System.Drawing.Size(285, 82);
            this.lstVorauswahl.TabIndex = 2;
            this.lstVorauswahl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstVorauswahl_MouseDown);
            // 
            // txbVorauswahl
            // 
            this.txbVorauswahl.Location = new System.Drawing.Point(3, 2);
            this.txbVorauswahl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txbVorauswahl.Name = "txbVorauswahl";
            this.txbVorauswahl.Size = new System.Drawing.Size(165, 22);
            this.txbVorauswahl.TabIndex = 1;
            this.txbVorauswahl.TextChanged += new System.EventHandler(this.txbVorauswahl_TextChanged);
            // 
            // lstSuchraum
            // 
            this.lstSuchraum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lstSuchraum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstSuchraum.FormattingEnabled = true;
            this.lstSuchraum.ItemHeight = 16;
            this.lstSuchraum.Location = new System.Drawing.Point(3, 2);
            this.lstSuchraum.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lstSuchraum.Name = "lstSuchraum";
            this.lstSuchraum.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstSuchraum.Size = new System.Drawing.Size(455, 82);
            this.lstSuchraum.TabIndex = 3;
            this.lstSuchraum.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstSuchraum_MouseDown);
            // 
            // pnlAllergene
            // 
            this.pnlAllergene.AutoSize = true;
            this.pnlAllergene.Controls.Add(this.pnlAllergenListe);
            this.pnlAllergene.Controls.Add(this.pnlNeuesAllergen);
            this.pnlAllergene.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAllergene.Location = new System.Drawing.Point(3, 202);
            this.pnlAllergene.Name = "pnlAllergene";
            this.pnlAllergene.Size = new System.Drawing.Size(463, 36);
            this.pnlAllergene.TabIndex = 29;
            this.pnlAllergene.Visible = false;
            // 
            // pnlAllergenListe
            // 
            this.pnlAllergenListe.AutoSize = true;
            this.pnlAllergenListe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAllergenListe.Location = new System.Drawing.Point(0, 36);
            this.pnlAllergenListe.Name = "pnlAllergenListe";
            this.pnlAllergenListe.Size = new System.Drawing.Size(463, 0);
            this.pnlAllergenListe.TabIndex = 1;
            // 
            // pnlNeuesAllergen
            // 
            this.pnlNeuesAllergen.Controls.Add(this.btnAllergenNichtEnthalten);
            this.pnlNeuesAllergen.Controls.Add(this.btnAllergenEnthalten);
            this.pnlNeuesAllergen.Controls.Add(this.cmbAllergen);
            this.pnlNeuesAllergen.Controls.Add(this.cmbAllergenKuerzel);
            this.pnlNeuesAllergen.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNeuesAllergen.Location = new System.Drawing.Point(0, 0);
            this.pnlNeuesAllergen.Name = "pnlNeuesAllergen";
            this.pnlNeuesAllergen.Size = new System.Drawing.Size(463, 36);
            this.pnlNeuesAllergen.TabIndex = 0;
            // 
            // btnAllergenNichtEnthalten
            // 
            this.btnAllergenNichtEnthalten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAllergenNichtEnthalten.Location = new System.Drawing.Point(357, 3);
            this.btnAllergenNichtEnthalten.Name = "btnAllergenNichtEnthalten";
            this.btnAllergenNichtEnthalten.Size = new System.Drawing.Size(104, 30);
            this.btnAllergenNichtEnthalten.TabIndex = 3;
            this.btnAllergenNichtEnthalten.Text = "nicht Enthalten";
            this.btnAllergenNichtEnthalten.UseVisualStyleBackColor = true;
            this.btnAllergenNichtEnthalten.Click += new System.EventHandler(this.btnAllergenNichtEnthalten_Click);
            // 
            // btnAllergenEnthalten
            // 
            this.btnAllergenEnthalten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAllergenEnthalten.Location = new System.Drawing.Point(246, 3);
            this.btnAllergenEnthalten.Name = "btnAllergenEnthalten";
            this.btnAllergenEnthalten.Size = new System.Drawing.Size(105, 30);
            this.btnAllergenEnthalten.TabIndex = 2;
            this.btnAllergenEnthalten.Text = "Enthalten";
            this.btnAllergenEnthalten.UseVisualStyleBackColor = true;
            this.btnAllergenEnthalten.Click += new System.EventHandler(this.btnAllergenEnthalten_Click);
            // 
            // cmbAllergen
            // 
            this.cmbAllergen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAllergen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAllergen.FormattingEnabled = true;
            this.cmbAllergen.Location = new System.Drawing.Point(64, 7);
            this.cmbAllergen.Name = "cmbAllergen";
            this.cmbAllergen.Size = new System.Drawing.Size(176, 24);
            this.cmbAllergen.TabIndex = 1;
            this.cmbAllergen.SelectedIndexChanged += new System.EventHandler(this.cmbAllergen_SelectedIndexChanged);
            this.cmbAllergen.MouseHover += new System.EventHandler(this.cmbZusatzstoff_MouseHover);
            // 
            // cmbAllergenKuerzel
            // 
            this.cmbAllergenKuerzel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAllergenKuerzel.FormattingEnabled = true;
            this.cmbAllergenKuerzel.Location = new System.Drawing.Point(4, 7);
            this.cmbAllergenKuerzel.Name = "cmbAllergenKuerzel";
            this.cmbAllergenKuerzel.Size = new System.Drawing.Size(54, 24);
            this.cmbAllergenKuerzel.TabIndex = 0;
            this.cmbAllergenKuerzel.SelectedIndexChanged += new System.EventHandler(this.cmbAllergenKuerzel_SelectedIndexChanged);
            this.cmbAllergenKuerzel.MouseHover += new System.EventHandler(this.cmbZusatzstoff_MouseHover);
            // 
            // gridAnsicht
            // 
            this.gridAnsicht.BezugsMenge = 100D;
            this.gridAnsicht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAnsicht.LebensmittelListe = null;
            this.gridAnsicht.Location = new System.Drawing.Point(0, 0);
            this.gridAnsicht.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridAnsicht.NaehrstoffSpaltenKonfiguration = ((System.Collections.Generic.IList<System.Collections.Generic.KeyValuePair<TELROBEX.ALLEVIO.Lib.NaehrstoffDaten, TELROBEX.ALLEVIO.Lib.Einheiten.Einheit>>)(resources.GetObject("gridAnsicht.NaehrstoffSpaltenKonfiguration")));
            this.gridAnsicht.Name = "gridAnsicht";
            this.gridAnsicht.Size = new System.Drawing.Size(486, 305);
            this.gridAnsicht.TabIndex = 8;
            this.gridAnsicht.ZusatzstoffSpaltenKonfiguration = ((System.Collections.Generic.ISet<TELROBEX.ALLEVIO.DB_Access.Zusatzstoffe>)(resources.GetObject("gridAnsicht.ZusatzstoffSpaltenKonfiguration")));
            this.gridAnsicht.Loeschen += new TELROBEX.ALLEVIO.FormsControlLibrary.LebensmittelEventHandler(this.gridUndBaumAnsicht_Loeschen);
            // 
            // baumAnsicht
            // 
            this.baumAnsicht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baumAnsicht.LebensmittelListe = null;
            this.baumAnsicht.Location = new System.Drawing.Point(0, 0);
            this.baumAnsicht.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.baumAnsicht.Name = "baumAnsicht";
            this.baumAnsicht.Size = new System.Drawing.Size(486, 305);
            this.baumAnsicht.TabIndex = 7;
            this.baumAnsicht.Loeschen += new TELROBEX.ALLEVIO.FormsControlLibrary.LebensmittelEventHandler(this.gridUndBaumAnsicht_Loeschen);
            // 
            // pnlAktionen
            // 
            this.pnlAktionen.Controls.Add(this.lblSuchvorgang);
            this.pnlAktionen.Controls.Add(this.lblAnzahlSuchtreffer);
            this.pnlAktionen.Controls.Add(this.lblSuchtreffer);
            this.pnlAktionen.Controls.Add(this.btnAktionen);
            this.pnlAktionen.Controls.Add(this.btnZuruecksetzen);
            this.pnlAktionen.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAktionen.Location = new System.Drawing.Point(0, 305);
            this.pnlAktionen.Margin = new System.Windows.Forms.Padding(4);
            this.pnlAktionen.Name = "pnlAktionen";
            this.pnlAktionen.Size = new System.Drawing.Size(486, 34);
            this.pnlAktionen.TabIndex = 6;
            // 
            // lblSuchvorgang
            // 
            this.lblSuchvorgang.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSuchvorgang.AutoSize = true;
            this.lblSuchvorgang.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSuchvorgang.ForeColor = System.Drawing.Color.Blue;
            this.lblSuchvorgang.Location = new System.Drawing.Point(178, 7);
            this.lblSuchvorgang.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSuchvorgang.Name = "lblSuchvorgang";
            this.lblSuchvorgang.Size = new System.Drawing.Size(126, 16);
            this.lblSuchvorgang.TabIndex = 22;
            this.lblSuchvorgang.Text = "Suchvorgang aktiv";
            this.lblSuchvorgang.Visible = false;
            // 
            // lblAnzahlSuchtreffer
            // 
            this.lblAnzahlSuchtreffer.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblAnzahlSuchtreffer.AutoSize = true;
            this.lblAnzahlSuchtreffer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnzahlSuchtreffer.Location = new System.Drawing.Point(257, 7);
            this.lblAnzahlSuchtreffer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAnzahlSuchtreffer.Name = "lblAnzahlSuchtreffer";
            this.lblAnzahlSuchtreffer.Size = new System.Drawing.Size(47, 16);
            this.lblAnzahlSuchtreffer.TabIndex = 11;
            this.lblAnzahlSuchtreffer.Text = "88.888";
            // 
            // lblSuchtreffer
            // 
            this.lblSuchtreffer.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSuchtreffer.AutoSize = true;
            this.lblSuchtreffer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSuchtreffer.Location = new System.Drawing.Point(179, 7);
            this.lblSuchtreffer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSuchtreffer.Name = "lblSuchtreffer";
            this.lblSuchtreffer.Size = new System.Drawing.Size(74, 16);
            this.lblSuchtreffer.TabIndex = 10;
            this.lblSuchtreffer.Text = "Suchtreffer:";
            // 
            // btnAktionen
            // 
            this.btnAktionen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAktionen.Location = new System.Drawing.Point(394, 2);
            this.btnAktionen.Margin = new System.Windows.Forms.Padding(4);
            this.btnAktionen.Name = "btnAktionen";
            this.btnAktionen.Size = new System.Drawing.Size(88, 30);
            this.btnAktionen.TabIndex = 2;
            this.btnAktionen.Text = "Aktionen";
            this.btnAktionen.UseVisualStyleBackColor = true;
            this.btnAktionen.Click += new System.EventHandler(this.btnAktionen_Click);
            // 
            // btnZuruecksetzen
            // 
            this.btnZuruecksetzen.Location = new System.Drawing.Point(3, 2);
            this.btnZuruecksetzen.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnZuruecksetzen.Name = "btnZuruecksetzen";
            this.btnZuruecksetzen.Size = new System.Drawing.Size(111, 30);
            this.btnZuruecksetzen.TabIndex = 1;
            this.btnZuruecksetzen.Text = "Zurücksetzen";
            this.btnZuruecksetzen.UseVisualStyleBackColor = true;
            this.btnZuruecksetzen.Click += new System.EventHandler(this.btnZuruecksetzen_Click);
            // 
            // UC_LMSuche
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.scAufteilung);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(486, 554);
            this.Name = "UC_LMSuche";
            this.Size = new System.Drawing.Size(486, 740);
            this.scAufteilung.Panel1.ResumeLayout(false);
            this.scAufteilung.Panel1.PerformLayout();
            this.scAufteilung.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scAufteilung)).EndInit();
            this.scAufteilung.ResumeLayout(false);
            this.tblEingabe.ResumeLayout(false);
            this.tblEingabe.PerformLayout();
            this.pnlVorlagen.ResumeLayout(false);
            this.pnlSucheingabe.ResumeLayout(false);
            this.pnlSucheingabe.PerformLayout();
            this.tcErweiterteEinstellungen.ResumeLayout(false);
            this.pnlNaehrstoffe.ResumeLayout(false);
            this.pnlNaehrstoffe.PerformLayout();
            this.pnlNaehrstoffOben.ResumeLayout(false);
            this.pnlNaehrstoffOben.PerformLayout();
            this.pnlNaehrstoffUnten.ResumeLayout(false);
            this.pnlNaehrstoffUnten.PerformLayout();
            this.pnlZusatzstoffe.ResumeLayout(false);
            this.pnlZusatzstoffe.PerformLayout();
            this.pnlNeuerZusatzstoff.ResumeLayout(false);
            this.pnlEinstellungen.ResumeLayout(false);
            this.grbSuchbegriff.ResumeLayout(false);
            this.gbRezepte.ResumeLayout(false);
            this.gbLebensmittel.ResumeLayout(false);
            this.tblSuchraeume.ResumeLayout(false);
            this.pnlSuchraumAktionen.ResumeLayout(false);
            this.pnlSammlungsSuchraum.ResumeLayout(false);
            this.pnlSammlungsSuchraum.PerformLayout();
            this.pnlHauptgruppenSuchraum.ResumeLayout(false);
            this.pnlHauptgruppenSuchraum.PerformLayout();
            this.pnlUntergruppenSuchraum.ResumeLayout(false);
            this.pnlUntergruppenSuchraum.PerformLayout();
            this.pnlSpeisenplanSuchraum.ResumeLayout(false);
            this.pnlSpeisenplanSuchraum.PerformLayout();
            this.pnlVerzehrprotokollSuchraum.ResumeLayout(false);
            this.pnlVerzehrprotokollSuchraum.PerformLayout();
            this.pnlVorauswahlSuchraum.ResumeLayout(false);
            this.pnlVorauswahlSuchraum.PerformLayout();
            this.pnlAllergene.ResumeLayout(false);
            this.pnlAllergene.PerformLayout();
            this.pnlNeuesAllergen.ResumeLayout(false);
            this.pnlAktionen.ResumeLayout(false);
            this.pnlAktionen.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class UC_Lebensmittelverwaltung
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Lebensmittelverwaltung));
            this.bindingSourceHauptgruppe = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceUntergruppe = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSourceLebensmittel = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageUebersicht = new System.Windows.Forms.TabPage();
            this.lb_Dialog = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Name = new System.Windows.Forms.Label();
            this.lbl_Nameengl = new System.Windows.Forms.Label();
            this.txt_name = new System.Windows.Forms.TextBox();
            this.txt_nameEngl = new System.Windows.Forms.TextBox();
            this.lbl_Portion = new System.Windows.Forms.Label();
            this.txt_menge = new System.Windows.Forms.TextBox();
            this.txt_schluessel = new System.Windows.Forms.TextBox();
            this.lbl_schluessel = new System.Windows.Forms.Label();
            this.lb_portEinheit = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_Porteinheit = new System.Windows.Forms.ComboBox();
            this.bindingSourcePortion = new System.Windows.Forms.BindingSource(this.components);
            this.cb_eigKategorie = new System.Windows.Forms.ComboBox();
            this.lb_eigKategorie = new System.Windows.Forms.Label();
            this.lbl_Untergruppe = new System.Windows.Forms.Label();
            this.lbl_Hauptgruppe = new System.Windows.Forms.Label();
            this.lb_sammlung = new System.Windows.Forms.Label();
            this.cb_sammlg = new System.Windows.Forms.ComboBox();
            this.bindingSourceSammlung = new System.Windows.Forms.BindingSource(this.components);
            this.cb_Hauptgruppe = new System.Windows.Forms.ComboBox();
            this.cb_Untergruppe = new System.Windows.Forms.ComboBox();
            this.txt_bemerkung = new System.Windows.Forms.TextBox();
            this.lb_Bemerk = new System.Windows.Forms.Label();
            this.tabPageNaehrstoffe = new System.Windows.Forms.TabPage();
            this.uC_Naehrstoffverwaltung = new TELROBEX.ALLEVIO.FormsControlLibrary.UC_Naehrstoffverwaltung();
            this.tabPageEnergie = new System.Windows.Forms.TabPage();
            this.uC_Energiekreis = new TELROBEX.ALLEVIO.FormsControlLibrary.UC_Energiekreis();
            this.tabPageZusatzstoffe = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.uC_Override_Zusatzstoffe = new TELROBEX.ALLEVIO.FormsControlLibrary.UC_Override_Zusatzstoffe();
            this.tabPageVerwendetVon = new System.Windows.Forms.TabPage();
            this.uC_VerwendetVon = new TELROBEX.ALLEVIO.FormsControlLibrary.UC_VerwendetVon();
            this.lbl_Ueberschrift = new System.Windows.Forms.Label();
            this.lb_funktion = new System.Windows.Forms.Label();
            this.InhaltstoffBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.errorProviderLebensmittel = new System.Windows.Forms.ErrorProvider(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceHauptgruppe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceUntergruppe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceLebensmittel)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageUebersicht.SuspendLayout();
            this.lb_Dialog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePortion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSammlung)).BeginInit();
            this.tabPageNaehrstoffe.SuspendLayout();
            this.tabPageEnergie.SuspendLayout();
            this.tabPageZusatzstoffe.SuspendLayout();
            this.tabPageVerwendetVon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InhaltstoffBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderLebensmittel)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSourceHauptgruppe
            // 
            this.bindingSourceHauptgruppe.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.BLS_Hauptgruppe);
            // 
            // bindingSourceUntergruppe
            // 
            this.bindingSourceUntergruppe.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.BLS_Untergruppe);
            // 
            // bindingSourceLebensmittel
            // 
            this.bindingSourceLebensmittel.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.BLS_LM_Inhaltstoffe);
            this.bindingSourceLebensmittel.DataSourceChanged += new System.EventHandler(this.bindingSourceLebensmittel_DataSourceChanged);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.53813F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70.46187F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.tableLayoutPanel2, "9003");
            this.helpProvider1.SetHelpNavigator(this.tableLayoutPanel2, System.Windows.Forms.HelpNavigator.TopicId);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.helpProvider1.SetShowHelp(this.tableLayoutPanel2, true);
            this.tableLayoutPanel2.Size = new System.Drawing.Size(931, 605);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel2.SetColumnSpan(this.tableLayoutPanel3, 2);
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 272F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.tabControl1, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.lbl_Ueberschrift, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lb_funktion, 3, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel2.SetRowSpan(this.tableLayoutPanel3, 2);
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(923, 597);
            this.tableLayoutPanel3.TabIndex = 10;
            // 
            // tabControl1
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.tabControl1, 3);
            this.tabControl1.Controls.Add(this.tabPageUebersicht);
            this.tabControl1.Controls.Add(this.tabPageNaehrstoffe);
            this.tabControl1.Controls.Add(this.tabPageEnergie);
            this.tabControl1.Controls.Add(this.tabPageZusatzstoffe);
            this.tabControl1.Controls.Add(this.tabPageVerwendetVon);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(11, 60);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(909, 534);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageUebersicht
            // 
            this.tabPageUebersicht.Controls.Add(this.lb_Dialog);
            this.tabPageUebersicht.Location = new System.Drawing.Point(4, 26);
            this.tabPageUebersicht.Name = "tabPageUebersicht";
            this.tabPageUebersicht.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUebersicht.Size = new System.Drawing.Size(901, 504);
            this.tabPageUebersicht.TabIndex = 0;
            this.tabPageUebersicht.Text = "Übersicht";
            this.tabPageUebersicht.UseVisualStyleBackColor = true;
            // 
            // lb_Dialog
            // 
            this.lb_Dialog.ColumnCount = 10;
            this.lb_Dialog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.lb_Dialog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.lb_Dialog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.lb_Dialog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lb_Dialog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.lb_Dialog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.lb_Dialog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.lb_Dialog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.lb_Dialog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.lb_Dialog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.lb_Dialog.Controls.Add(this.lbl_Name, 0, 1);
            this.lb_Dialog.Controls.Add(this.lbl_Nameengl, 0, 2);
            this.lb_Dialog.Controls.Add(this.txt_name, 2, 1);
            this.lb_Dialog.Controls.Add(this.txt_nameEngl, 2, 2);
            this.lb_Dialog.Controls.Add(this.lbl_Portion, 0, 11);
            this.lb_Dialog.Controls.Add(this.txt_menge, 2, 11);
            this.lb_Dialog.Controls.Add(this.txt_schluessel, 8, 1);
            this.lb_Dialog.Controls.Add(this.lbl_schluessel, 7, 1);
            this.lb_Dialog.Controls.Add(this.lb_portEinheit, 0, 12);
            this.lb_Dialog.Controls.Add(this.label2, 4, 11);
            this.lb_Dialog.Controls.Add(this.cb_Porteinheit, 2, 12);
            this.lb_Dialog.Controls.Add(this.cb_eigKategorie, 2, 9);
            this.lb_Dialog.Controls.Add(this.lb_eigKategorie, 0, 9);
            this.lb_Dialog.Controls.Add(this.lbl_Untergruppe, 0, 8);
            this.lb_Dialog.Controls.Add(this.lbl_Hauptgruppe, 0, 7);
            this.lb_Dialog.Controls.Add(this.lb_sammlung, 0, 6);
            this.lb_Dialog.Controls.Add(this.cb_sammlg, 2, 6);
            this.lb_Dialog.Controls.Add(this.cb_Hauptgruppe, 2, 7);
            this.lb_Dialog.Controls.Add(this.cb_Untergruppe, 2, 8);
            this.lb_Dialog.Controls.Add(this.txt_bemerkung, 2, 4);
            this.lb_Dialog.Controls.Add(this.lb_Bemerk, 0, 4);
            this.lb_Dialog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_Dialog.Location = new System.Drawing.Point(3, 3);
            this.lb_Dialog.Margin = new System.Windows.Forms.Padding(4);
            this.lb_Dialog.Name = "lb_Dialog";
            this.lb_Dialog.RowCount = 15;
            this.lb_Dialog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.lb_Dialog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.lb_Dialog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.lb_Dialog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.lb_Dialog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.lb_Dialog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.lb_Dialog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.lb_Dialog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.lb_Dialog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.lb_Dialog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.lb_Dialog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lb_Dialog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.lb_Dialog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.lb_Dialog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lb_Dialog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.lb_Dialog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lb_Dialog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.lb_Dialog.Size = new System.Drawing.Size(895, 498);
            this.lb_Dialog.TabIndex = 0;
            // 
            // lbl_Name
            // 
            this.lbl_Name.AutoSize = true;
            this.lbl_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Name.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Name.Location = new System.Drawing.Point(3, 27);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Size = new System.Drawing.Size(160, 35);
            this.lbl_Name.TabIndex = 5;
            this.lbl_Name.Text = "Name";
            this.lbl_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Nameengl
            // 
            this.lbl_Nameengl.AutoSize = true;
            this.lbl_Nameengl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Nameengl.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Nameengl.Location = new System.Drawing.Point(3, 62);
            this.lbl_Nameengl.Name = "lbl_Nameengl";
            this.lbl_Nameengl.Size = new System.Drawing.Size(160, 35);
            this.lbl_Nameengl.TabIndex = 11;
            this.lbl_Nameengl.Text = "Name engl.";
            this.lbl_Nameengl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_name
            // 
            this.lb_Dialog.SetColumnSpan(this.txt_name, 4);
            this.txt_name.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceLebensmittel, "LM_Name", true));
            this.txt_name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_name.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_name.Location = new System.Drawing.Point(190, 30);
            this.txt_name.Name = "txt_name";
            this.txt_name.Size = new System.Drawing.Size(379, 26);
            this.txt_name.TabIndex = 1;
            this.txt_name.Validating += new System.ComponentModel.CancelEventHandler(this.txt_name_Validating);
            // 
            // txt_nameEngl
            // 
            this.lb_Dialog.SetColumnSpan(this.txt_nameEngl, 4);
            this.txt_nameEngl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceLebensmittel, "LM_NameEngl", true));
            this.txt_nameEngl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_nameEngl.Location = new System.Drawing.Point(190, 65);
            this.txt_nameEngl.Name = "txt_nameEngl";
            this.txt_nameEngl.Size = new System.Drawing.Size(379, 25);
            this.txt_nameEngl.TabIndex = 2;
            // 
            // lbl_Portion
            // 
            this.lbl_Portion.AutoSize = true;
            this.lbl_Portion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Portion.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Portion.Location = new System.Drawing.Point(3, 318);
            this.lbl_Portion.Name = "lbl_Portion";
            this.lbl_Portion.Size = new System.Drawing.Size(160, 35);
            this.lbl_Portion.TabIndex = 37;
            this.lbl_Portion.Text = "Portionsmenge";
            this.lbl_Portion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_menge
            // 
            this.txt_menge.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceLebensmittel, "GP", true));
            this.txt_menge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_menge.Location = new System.Drawing.Point(190, 321);
            this.txt_menge.Name = "txt_menge";
            this.txt_menge.Size = new System.Drawing.Size(109, 25);
            this.txt_menge.TabIndex = 7;
            this.txt_menge.TextChanged += new System.EventHandler(this.txt_menge_TextChanged);
            this.txt_menge.Validating += new System.ComponentModel.CancelEventHandler(this.txt_menge_Validating);
            // 
            // txt_schluessel
            // 
            this.txt_schluessel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceLebensmittel, "LM_Schluessel", true));
            this.txt_schluessel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_schluessel.Location = new System.Drawing.Point(668, 30);
            this.txt_schluessel.Name = "txt_schluessel";
            this.txt_schluessel.ReadOnly = true;
            this.txt_schluessel.Size = new System.Drawing.Size(119, 25);
            this.txt_schluessel.TabIndex = 19;
            // 
            // lbl_schluessel
            // 
            this.lbl_schluessel.AutoSize = true;
            this.lbl_schluessel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_schluessel.Location = new System.Drawing.Point(585, 27);
            this.lbl_schluessel.Name = "lbl_schluessel";
            this.lbl_schluessel.Size = new System.Drawing.Size(77, 35);
            this.lbl_schluessel.TabIndex = 7;
            this.lbl_schluessel.Text = "Schlüssel:";
            this.lbl_schluessel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_portEinheit
            // 
            this.lb_portEinheit.AutoSize = true;
            this.lb_portEinheit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_portEinheit.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_portEinheit.Location = new System.Drawing.Point(3, 353);
            this.lb_portEinheit.Name = "lb_portEinheit";
            this.lb_portEinheit.Size = new System.Drawing.Size(160, 35);
            this.lb_portEinheit.TabIndex = 38;
            this.lb_portEinheit.Text = "Portionsbezeichnung";
            this.lb_portEinheit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(325, 318);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(194, 35);
            this.label2.TabIndex = 34;
            this.label2.Text = "Gramm";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_Porteinheit
            // 
            this.cb_Porteinheit.DataSource = this.bindingSourcePortion;
            this.cb_Porteinheit.DisplayMember = "EinheitEZ";
            this.cb_Porteinheit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_Porteinheit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Porteinheit.FormattingEnabled = true;
            this.cb_Porteinheit.Location = new System.Drawing.Point(190, 356);
            this.cb_Porteinheit.Name = "cb_Porteinheit";
            this.cb_Porteinheit.Size = new System.Drawing.Size(109, 25);
            this.cb_Porteinheit.TabIndex = 8;
            this.cb_Porteinheit.ValueMember = "GP_Einheit_ID";
            this.cb_Porteinheit.Validating += new System.ComponentModel.CancelEventHandler(this.cb_Porteinheit_Validating);
            this.cb_Porteinheit.Validated += new System.EventHandler(this.cb_Porteinheit_Validated);
            // 
            // bindingSourcePortion
            // 
            this.bindingSourcePortion.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.GP_Einheit);
            // 
            // cb_eigKategorie
            // 
            this.lb_Dialog.SetColumnSpan(this.cb_eigKategorie, 3);
            this.cb_eigKategorie.DisplayMember = "LM_Kategorie_ID";
            this.cb_eigKategorie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_eigKategorie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_eigKategorie.FormattingEnabled = true;
            this.cb_eigKategorie.Location = new System.Drawing.Point(190, 301);
            this.cb_eigKategorie.Name = "cb_eigKategorie";
            this.cb_eigKategorie.Size = new System.Drawing.Size(329, 25);
            this.cb_eigKategorie.TabIndex = 25;
            this.cb_eigKategorie.ValueMember = "LM_Kategorie_ID";
            this.cb_eigKategorie.Visible = false;
            // 
            // lb_eigKategorie
            // 
            this.lb_eigKategorie.AutoSize = true;
            this.lb_eigKategorie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_eigKategorie.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_eigKategorie.Location = new System.Drawing.Point(3, 298);
            this.lb_eigKategorie.Name = "lb_eigKategorie";
            this.lb_eigKategorie.Size = new System.Drawing.Size(160, 1);
            this.lb_eigKategorie.TabIndex = 13;
            this.lb_eigKategorie.Text = "Kategorie";
            this.lb_eigKategorie.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_eigKategorie.Visible = false;
            // 
            // lbl_Untergruppe
            // 
            this.lbl_Untergruppe.AutoSize = true;
            this.lbl_Untergruppe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Untergruppe.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Untergruppe.Location = new System.Drawing.Point(3, 263);
            this.lbl_Untergruppe.Name = "lbl_Untergruppe";
            this.lbl_Untergruppe.Size = new System.Drawing.Size(160, 35);
            this.lbl_Untergruppe.TabIndex = 2;
            this.lbl_Untergruppe.Text = "Untergruppe";
            this.lbl_Untergruppe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Hauptgruppe
            // 
            this.lbl_Hauptgruppe.AutoSize = true;
            this.lbl_Hauptgruppe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Hauptgruppe.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Hauptgruppe.Location = new System.Drawing.Point(3, 228);
            this.lbl_Hauptgruppe.Name = "lbl_Hauptgruppe";
            this.lbl_Hauptgruppe.Size = new System.Drawing.Size(160, 35);
            this.lbl_Hauptgruppe.TabIndex = 1;
            this.lbl_Hauptgruppe.Text = "Hauptgruppe";
            this.lbl_Hauptgruppe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_sammlung
            // 
            this.lb_sammlung.AutoSize = true;
            this.lb_sammlung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_sammlung.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_sammlung.Location = new System.Drawing.Point(3, 193);
            this.lb_sammlung.Name = "lb_sammlung";
            this.lb_sammlung.Size = new System.Drawing.Size(160, 35);
            this.lb_sammlung.TabIndex = 36;
            this.lb_sammlung.Text = "Sammlung";
            this.lb_sammlung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_sammlg
            // 
            this.lb_Dialog.SetColumnSpan(this.cb_sammlg, 3);
            this.cb_sammlg.DataSource = this.bindingSourceSammlung;
            this.cb_sammlg.DisplayMember = "SammlungName";
            this.cb_sammlg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_sammlg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_sammlg.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_sammlg.FormattingEnabled = true;
            this.cb_sammlg.Location = new System.Drawing.Point(190, 196);
            this.cb_sammlg.Name = "cb_sammlg";
            this.cb_sammlg.Size = new System.Drawing.Size(329, 25);
            this.cb_sammlg.TabIndex = 3;
            this.cb_sammlg.ValueMember = "LM_Sammlung_ID";
            this.cb_sammlg.Validating += new System.ComponentModel.CancelEventHandler(this.cb_sammlg_Validating);
            this.cb_sammlg.Validated += new System.EventHandler(this.cb_sammlg_Validated);
            // 
            // bindingSourceSammlung
            // 
            this.bindingSourceSammlung.AllowNew = true;
            // 
            // cb_Hauptgruppe
            // 
            this.lb_Dialog.SetColumnSpan(this.cb_Hauptgruppe, 3);
            this.cb_Hauptgruppe.DataSource = this.bindingSourceHauptgruppe;
            this.cb_Hauptgruppe.DisplayMember = "LM_HgruppeName";
            this.cb_Hauptgruppe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_Hauptgruppe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Hauptgruppe.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Hauptgruppe.FormattingEnabled = true;
            this.cb_Hauptgruppe.Location = new System.Drawing.Point(190, 231);
            this.cb_Hauptgruppe.Name = "cb_Hauptgruppe";
            this.cb_Hauptgruppe.Size = new System.Drawing.Size(329, 25);
            this.cb_Hauptgruppe.TabIndex = 4;
            this.cb_Hauptgruppe.ValueMember = "LM_Hgruppe_ID";
            this.cb_Hauptgruppe.SelectedIndexChanged += new System.EventHandler(this.cb_Hauptgruppe_SelectedIndexChanged);
            this.cb_Hauptgruppe.Validating += new System.ComponentModel.CancelEventHandler(this.cb_Hauptgruppe_Validating);
            // 
            // cb_Untergruppe
            // 
            this.lb_Dialog.SetColumnSpan(this.cb_Untergruppe, 3);
            this.cb_Untergruppe.DataSource = this.bindingSourceUntergruppe;
            this.cb_Untergruppe.DisplayMember = "LM_UgruppeName";
            this.cb_Untergruppe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_Untergruppe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Untergruppe.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Untergruppe.FormattingEnabled = true;
            this.cb_Untergruppe.Location = new System.Drawing.Point(190, 266);
            this.cb_Untergruppe.Name = "cb_Untergruppe";
            this.cb_Untergruppe.Size = new System.Drawing.Size(329, 25);
            this.cb_Untergruppe.TabIndex = 5;
            this.cb_Untergruppe.ValueMember = "LM_Ugruppe_ID";
            this.cb_Untergruppe.Validating += new System.ComponentModel.CancelEventHandler(this.cb_Untergruppe_Validating);
            this.cb_Untergruppe.Validated += new System.EventHandler(this.cb_Untergruppe_Validated);
            // 
            // txt_bemerkung
            // 
            this.lb_Dialog.SetColumnSpan(this.txt_bemerkung, 7);
            this.txt_bemerkung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceLebensmittel, "Beschreibung", true));
            this.txt_bemerkung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_bemerkung.Location = new System.Drawing.Point(190, 118);
            this.txt_bemerkung.Multiline = true;
            this.txt_bemerkung.Name = "txt_bemerkung";
            this.txt_bemerkung.Size = new System.Drawing.Size(597, 54);
            this.txt_bemerkung.TabIndex = 33;
            // 
            // lb_Bemerk
            // 
            this.lb_Bemerk.AutoSize = true;
            this.lb_Bemerk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_Bemerk.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_Bemerk.Location = new System.Drawing.Point(3, 115);
            this.lb_Bemerk.Name = "lb_Bemerk";
            this.lb_Bemerk.Size = new System.Drawing.Size(160, 60);
            this.lb_Bemerk.TabIndex = 32;
            this.lb_Bemerk.Text = "Beschreibung:";
            this.lb_Bemerk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPageNaehrstoffe
            // 
            this.tabPageNaehrstoffe.Controls.Add(this.uC_Naehrstoffverwaltung);
            this.tabPageNaehrstoffe.Location = new System.Drawing.Point(4, 26);
            this.tabPageNaehrstoffe.Name = "tabPageNaehrstoffe";
            this.tabPageNaehrstoffe.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNaehrstoffe.Size = new System.Drawing.Size(901, 504);
            this.tabPageNaehrstoffe.TabIndex = 5;
            this.tabPageNaehrstoffe.Text = "Nährstoffe";
            this.tabPageNaehrstoffe.UseVisualStyleBackColor = true;
            // 
            // uC_Naehrstoffverwaltung
            // 
            this.uC_Naehrstoffverwaltung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_Naehrstoffverwaltung.Lebensmittel = ((TELROBEX.ALLEVIO.DB_Access.BLS_LM_Inhaltstoffe)(resources.GetObject("uC_Naehrstoffverwaltung.Lebensmittel")));
            this.uC_Naehrstoffverwaltung.Location = new System.Drawing.Point(3, 3);
            this.uC_Naehrstoffverwaltung.Margin = new System.Windows.Forms.Padding(4);
            this.uC_Naehrstoffverwaltung.Name = "uC_Naehrstoffverwaltung";
            this.uC_Naehrstoffverwaltung.Schreibgeschuetzt = false;
            this.uC_Naehrstoffverwaltung.Size = new System.Drawing.Size(895, 498);
            this.uC_Naehrstoffverwaltung.TabIndex = 0;
            // 
            // tabPageEnergie
            // 
            this.tabPageEnergie.Controls.Add(this.uC_Energiekreis);
            this.tabPageEnergie.Location = new System.Drawing.Point(4, 26);
            this.tabPageEnergie.Name = "tabPageEnergie";
            this.tabPageEnergie.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEnergie.Size = new System.Drawing.Size(901, 504);
            this.tabPageEnergie.TabIndex = 2;
            this.tabPageEnergie.Text = "Energiekreis";
            this.tabPageEnergie.UseVisualStyleBackColor = true;
            // 
            // uC_Energiekreis
            // 
            this.uC_Energiekreis.Location = new System.Drawing.Point(3, 64);
            this.uC_Energiekreis.Margin = new System.Windows.Forms.Padding(2);
            this.uC_Energiekreis.Name = "uC_Energiekreis";
            this.uC_Energiekreis.Size = new System.Drawing.Size(814, 362);
            this.uC_Energiekreis.TabIndex = 0;
            // 
            // tabPageZusatzstoffe
            // 
            this.tabPageZusatzstoffe.Controls.Add(this.label1);
            this.tabPageZusatzstoffe.Controls.Add(this.uC_Override_Zusatzstoffe);
            this.tabPageZusatzstoffe.Location = new System.Drawing.Point(4, 26);
            this.tabPageZusatzstoffe.Name = "tabPageZusatzstoffe";
            this.tabPageZusatzstoffe.Size = new System.Drawing.Size(901, 504);
            this.tabPageZusatzstoffe.TabIndex = 3;
            this.tabPageZusatzstoffe.Text = "Variation";
            this.tabPageZusatzstoffe.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(27, 25);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(638, 36);
            this.label1.TabIndex = 6;
            this.label1.Text = "Änderungen an den Variationen sind nicht möglich, solange ungespeicherte Änderungen bei der restlichen Lebensmittelverwaltung vorhanden sind!";
            this.label1.Visible = false;
            // 
            // uC_Override_Zusatzstoffe
            // 
            this.uC_Override_Zusatzstoffe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_Override_Zusatzstoffe.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uC_Override_Zusatzstoffe.Location = new System.Drawing.Point(0, 0);
            this.uC_Override_Zusatzstoffe.Margin = new System.Windows.Forms.Padding(4);
            this.uC_Override_Zusatzstoffe.Name = "uC_Override_Zusatzstoffe";
            this.uC_Override_Zusatzstoffe.Padding = new System.Windows.Forms.Padding(20);
            this.uC_Override_Zusatzstoffe.ReadOnlyExtern = false;
            this.uC_Override_Zusatzstoffe.Size = new System.Drawing.Size(901, 504);
            this.uC_Override_Zusatzstoffe.TabIndex = 0;
            // 
            // tabPageVerwendetVon
            // 
            this.tabPageVerwendetVon.Controls.Add(this.uC_VerwendetVon);
            this.tabPageVerwendetVon.Location = new System.Drawing.Point(4, 26);
            this.tabPageVerwendetVon.Name = "tabPageVerwendetVon";
            this.tabPageVerwendetVon.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageVerwendetVon.Size = new System.Drawing.Size(901, 504);
            this.tabPageVerwendetVon.TabIndex = 4;
            this.tabPageVerwendetVon.Text = "Verwendet von";
            this.tabPageVerwendetVon.UseVisualStyleBackColor = true;
            // 
            // uC_VerwendetVon
            // 
            this.uC_VerwendetVon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_VerwendetVon.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uC_VerwendetVon.LebensmittelID = 0;
            this.uC_VerwendetVon.Location = new System.Drawing.Point(3, 3);
            this.uC_VerwendetVon.Margin = new System.Windows.Forms.Padding(4);
            this.uC_VerwendetVon.Name = "uC_VerwendetVon";
            this.uC_VerwendetVon.Size = new System.Drawing.Size(895, 498);
            this.uC_VerwendetVon.TabIndex = 0;
            // 
            // lbl_Ueberschrift
            // 
            this.lbl_Ueberschrift.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.lbl_Ueberschrift, 3);
            this.lbl_Ueberschrift.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Ueberschrift.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Ueberschrift.Location = new System.Drawing.Point(11, 0);
            this.lbl_Ueberschrift.Name = "lbl_Ueberschrift";
            this.lbl_Ueberschrift.Size = new System.Drawing.Size(909, 57);
            this.lbl_Ueberschrift.TabIndex = 0;
            this.lbl_Ueberschrift.Text = "Lebensmittelverwaltung";
            this.lbl_Ueberschrift.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_funktion
            // 
            this.lb_funktion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_funktion.AutoSize = true;
            this.lb_funktion.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_funktion.Location = new System.Drawing.Point(3, 318);
            this.lb_funktion.Name = "lb_funktion";
            this.lb_funktion.Size = new System.Drawing.Size(2, 17);
            this.lb_funktion.TabIndex = 2;
            // 
            // InhaltstoffBindingSource
            // 
            this.InhaltstoffBindingSource.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.BLS_LM_Inhaltstoffe);
            // 
            // errorProviderLebensmittel
            // 
            this.errorProviderLebensmittel.ContainerControl = this;
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = ".\\SolriNixHilfe.chm";
            // 
            // UC_Lebensmittelverwaltung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UC_Lebensmittelverwaltung";
            this.Size = new System.Drawing.Size(931, 605);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceHauptgruppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceUntergruppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceLebensmittel)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageUebersicht.ResumeLayout(false);
            this.lb_Dialog.ResumeLayout(false);
            this.lb_Dialog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePortion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSammlung)).EndInit();
            this.tabPageNaehrstoffe.ResumeLayout(false);
            this.tabPageEnergie.ResumeLayout(false);
            this.tabPageZusatzstoffe.ResumeLayout(false);
            this.tabPageVerwendetVon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.InhaltstoffBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderLebensmittel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource bindingSourceHauptgruppe;
        private System.Windows.Forms.BindingSource bindingSourceUntergruppe;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label lbl_Ueberschrift;
        private System.Windows.Forms.BindingSource bindingSourceLebensmittel;
        private System.Windows.Forms.BindingSource InhaltstoffBindingSource;
        private System.Windows.Forms.BindingSource bindingSourceSammlung;
        private System.Windows.Forms.ErrorProvider errorProviderLebensmittel;
        private System.Windows.Forms.BindingSource bindingSourcePortion;
        private System.Windows.Forms.Label lb_funktion;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageUebersicht;
        private System.Windows.Forms.TableLayoutPanel lb_Dialog;
        private System.Windows.Forms.Label lbl_Name;
        private System.Windows.Forms.Label lbl_Nameengl;
        private System.Windows.Forms.TextBox txt_name;
        private System.Windows.Forms.TextBox txt_nameEngl;
        private System.Windows.Forms.Label lbl_Portion;
        private System.Windows.Forms.TextBox txt_menge;
        private System.Windows.Forms.TextBox txt_schluessel;
        private System.Windows.Forms.Label lbl_schluessel;
        private System.Windows.Forms.Label lb_portEinheit;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cb_Porteinheit;
        private System.Windows.Forms.TextBox txt_bemerkung;
        private System.Windows.Forms.ComboBox cb_eigKategorie;
        private System.Windows.Forms.Label lb_eigKategorie;
        private System.Windows.Forms.Label lbl_Untergruppe;
        private System.Windows.Forms.Label lbl_Hauptgruppe;
        private System.Windows.Forms.Label lb_sammlung;
        private System.Windows.Forms.ComboBox cb_sammlg;
        private System.Windows.Forms.ComboBox cb_Hauptgruppe;
        private System.Windows.Forms.ComboBox cb_Untergruppe;
        private System.Windows.Forms.TabPage tabPageNaehrstoffe;
        private UC_Naehrstoffverwaltung uC_Naehrstoffverwaltung;
        private System.Windows.Forms.TabPage tabPageEnergie;
        private UC_Energiekreis uC_Energiekreis;
        private System.Windows.Forms.TabPage tabPageZusatzstoffe;
        private UC_Override_Zusatzstoffe uC_Override_Zusatzstoffe;
        private System.Windows.Forms.TabPage tabPageVerwendetVon;
        private UC_VerwendetVon uC_VerwendetVon;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lb_Bemerk;
    }
}

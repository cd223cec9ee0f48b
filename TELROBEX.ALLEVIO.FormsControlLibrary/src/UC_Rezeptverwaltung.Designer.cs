namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class UC_Rezeptverwaltung
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Rezeptverwaltung));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Ueberschrift = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageUebersicht = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Rezeptname = new System.Windows.Forms.Label();
            this.txt_Rezeptname = new System.Windows.Forms.TextBox();
            this.bindingSource_Lebensmittel = new System.Windows.Forms.BindingSource(this.components);
            this.lbl_Beschreibung = new System.Windows.Forms.Label();
            this.txt_Beschreibung = new System.Windows.Forms.TextBox();
            this.bindingSource_RezeptMenge = new System.Windows.Forms.BindingSource(this.components);
            this.cb_Untergruppe = new System.Windows.Forms.ComboBox();
            this.bindingSource_Untergruppe = new System.Windows.Forms.BindingSource(this.components);
            this.cb_sammlung = new System.Windows.Forms.ComboBox();
            this.bindingSource_Sammlung = new System.Windows.Forms.BindingSource(this.components);
            this.lbl_Untergruppe = new System.Windows.Forms.Label();
            this.lbl_Sammlung = new System.Windows.Forms.Label();
            this.tabPageLebensmittel = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Gesamtmenge = new System.Windows.Forms.Label();
            this.lbl_Personen = new System.Windows.Forms.Label();
            this.lbl_Portionsmenge = new System.Windows.Forms.Label();
            this.txt_Gesamtmenge = new System.Windows.Forms.TextBox();
            this.txt_Personen = new System.Windows.Forms.TextBox();
            this.txt_PortionMenge = new System.Windows.Forms.TextBox();
            this.btn_Portionen = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.activeRezeptGrid = new TELROBEX.ALLEVIO.Lib.ActiveRezeptGrid();
            this.schluesselDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.portionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.einheitDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bezeichnungDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mengeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.istUeberschriftDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.lMIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lMOIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSource_ActiveGridRow = new System.Windows.Forms.BindingSource(this.components);
            this.tabPageZubereitung = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.txt_Zubereitung = new System.Windows.Forms.TextBox();
            this.pb_Bild = new System.Windows.Forms.PictureBox();
            this.tabPageAnrichtinfo = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.txt_Anrichttext = new System.Windows.Forms.TextBox();
            this.pb_GVBild = new System.Windows.Forms.PictureBox();
            this.tabPageInhaltsstoffe = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.gv_Inhaltsstoffe = new System.Windows.Forms.DataGridView();
            this.Kürzel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Inhaltsstoff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Wert = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Einheit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.cb_Schema = new System.Windows.Forms.ComboBox();
            this.bindingSource_Schema = new System.Windows.Forms.BindingSource(this.components);
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.rbVariable = new System.Windows.Forms.RadioButton();
            this.textBoxProGramm = new System.Windows.Forms.TextBox();
            this.labelg = new System.Windows.Forms.Label();
            this.rb_100Gramm = new System.Windows.Forms.RadioButton();
            this.rb_proPortion = new System.Windows.Forms.RadioButton();
            this.tabPageEnergie = new System.Windows.Forms.TabPage();
            this.uC_Energiekreis = new UC_Energiekreis();
            this.tabPageVariation = new System.Windows.Forms.TabPage();
            this.uC_Override_Zusatzstoffe = new UC_Override_Zusatzstoffe();
            this.tabPageVerwendetVon = new System.Windows.Forms.TabPage();
            this.uC_VerwendetVon = new UC_VerwendetVon();
            this.imageListSuche = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog_Rezept = new System.Windows.Forms.OpenFileDialog();
            this.errorProvider_Rezept = new System.Windows.Forms.ErrorProvider(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageUebersicht.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Lebensmittel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_RezeptMenge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Untergruppe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Sammlung)).BeginInit();
            this.tabPageLebensmittel.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.activeRezeptGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_ActiveGridRow)).BeginInit();
            this.tabPageZubereitung.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Bild)).BeginInit();
            this.tabPageAnrichtinfo.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_GVBild)).BeginInit();
            this.tabPageInhaltsstoffe.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Inhaltsstoffe)).BeginInit();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Schema)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.tabPageEnergie.SuspendLayout();
            this.tabPageVariation.SuspendLayout();
            this.tabPageVerwendetVon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_Rezept)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lbl_Ueberschrift, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.tableLayoutPanel1, "7003");
            this.helpProvider1.SetHelpNavigator(this.tableLayoutPanel1, System.Windows.Forms.HelpNavigator.TopicId);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.helpProvider1.SetShowHelp(this.tableLayoutPanel1, true);
            this.tableLayoutPanel1.Size = new System.Drawing.Size(866, 619);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbl_Ueberschrift
            // 
            this.lbl_Ueberschrift.AutoSize = true;
            this.lbl_Ueberschrift.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Ueberschrift.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Ueberschrift.Location = new System.Drawing.Point(4, 0);
            this.lbl_Ueberschrift.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Ueberschrift.Name = "lbl_Ueberschrift";
            this.lbl_Ueberschrift.Size = new System.Drawing.Size(858, 50);
            this.lbl_Ueberschrift.TabIndex = 0;
            this.lbl_Ueberschrift.Text = "Rezeptverwaltung";
            this.lbl_Ueberschrift.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageUebersicht);
            this.tabControl1.Controls.Add(this.tabPageLebensmittel);
            this.tabControl1.Controls.Add(this.tabPageZubereitung);
            this.tabControl1.Controls.Add(this.tabPageAnrichtinfo);
            this.tabControl1.Controls.Add(this.tabPageInhaltsstoffe);
            this.tabControl1.Controls.Add(this.tabPageEnergie);
            this.tabControl1.Controls.Add(this.tabPageVariation);
            this.tabControl1.Controls.Add(this.tabPageVerwendetVon);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 53);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(860, 563);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageUebersicht
            // 
            this.tabPageUebersicht.Controls.Add(this.tableLayoutPanel2);
            this.tabPageUebersicht.Location = new System.Drawing.Point(4, 26);
            this.tabPageUebersicht.Name = "tabPageUebersicht";
            this.tabPageUebersicht.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUebersicht.Size = new System.Drawing.Size(852, 533);
            this.tabPageUebersicht.TabIndex = 3;
            this.tabPageUebersicht.Text = "Übersicht";
            this.tabPageUebersicht.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoScroll = true;
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.Controls.Add(this.lbl_Rezeptname, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.txt_Rezeptname, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbl_Beschreibung, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.txt_Beschreibung, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.cb_Untergruppe, 1, 8);
            this.tableLayoutPanel2.Controls.Add(this.cb_sammlung, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.lbl_Untergruppe, 0, 8);
            this.tableLayoutPanel2.Controls.Add(this.lbl_Sammlung, 0, 6);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 12;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(846, 527);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // lbl_Rezeptname
            // 
            this.lbl_Rezeptname.AutoSize = true;
            this.lbl_Rezeptname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Rezeptname.Location = new System.Drawing.Point(3, 30);
            this.lbl_Rezeptname.Name = "lbl_Rezeptname";
            this.lbl_Rezeptname.Size = new System.Drawing.Size(108, 30);
            this.lbl_Rezeptname.TabIndex = 6;
            this.lbl_Rezeptname.Text = "Rezeptname";
            this.lbl_Rezeptname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_Rezeptname
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.txt_Rezeptname, 4);
            this.txt_Rezeptname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Lebensmittel, "LM_Name", true));
            this.txt_Rezeptname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Rezeptname.Enabled = false;
            this.errorProvider_Rezept.SetIconPadding(this.txt_Rezeptname, 3);
            this.txt_Rezeptname.Location = new System.Drawing.Point(117, 33);
            this.txt_Rezeptname.MaxLength = 100;
            this.txt_Rezeptname.Name = "txt_Rezeptname";
            this.txt_Rezeptname.Size = new System.Drawing.Size(696, 25);
            this.txt_Rezeptname.TabIndex = 2;
            this.txt_Rezeptname.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Rezeptname_Validating);
            // 
            // bindingSource_Lebensmittel
            // 
            this.bindingSource_Lebensmittel.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.BLS_Lebensmittel);
            // 
            // lbl_Beschreibung
            // 
            this.lbl_Beschreibung.AutoSize = true;
            this.lbl_Beschreibung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Beschreibung.Location = new System.Drawing.Point(3, 90);
            this.lbl_Beschreibung.Name = "lbl_Beschreibung";
            this.lbl_Beschreibung.Size = new System.Drawing.Size(108, 30);
            this.lbl_Beschreibung.TabIndex = 7;
            this.lbl_Beschreibung.Text = "Beschreibung";
            this.lbl_Beschreibung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_Beschreibung
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.txt_Beschreibung, 4);
            this.txt_Beschreibung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_RezeptMenge, "Beschreibung", true));
            this.txt_Beschreibung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorProvider_Rezept.SetIconPadding(this.txt_Beschreibung, 3);
            this.txt_Beschreibung.Location = new System.Drawing.Point(117, 93);
            this.txt_Beschreibung.MaxLength = 250;
            this.txt_Beschreibung.Multiline = true;
            this.txt_Beschreibung.Name = "txt_Beschreibung";
            this.tableLayoutPanel2.SetRowSpan(this.txt_Beschreibung, 2);
            this.txt_Beschreibung.Size = new System.Drawing.Size(696, 54);
            this.txt_Beschreibung.TabIndex = 3;
            // 
            // bindingSource_RezeptMenge
            // 
            this.bindingSource_RezeptMenge.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.Rezept);
            // 
            // cb_Untergruppe
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.cb_Untergruppe, 3);
            this.cb_Untergruppe.DataSource = this.bindingSource_Untergruppe;
            this.cb_Untergruppe.DisplayMember = "LM_UgruppeName";
            this.cb_Untergruppe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_Untergruppe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Untergruppe.FormattingEnabled = true;
            this.cb_Untergruppe.Location = new System.Drawing.Point(117, 243);
            this.cb_Untergruppe.Name = "cb_Untergruppe";
            this.cb_Untergruppe.Size = new System.Drawing.Size(456, 25);
            this.cb_Untergruppe.TabIndex = 4;
            this.cb_Untergruppe.ValueMember = "LM_Ugruppe_ID";
            this.cb_Untergruppe.SelectedIndexChanged += new System.EventHandler(this.cb_Untergruppe_SelectedIndexChanged);
            // 
            // bindingSource_Untergruppe
            // 
            this.bindingSource_Untergruppe.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.BLS_Untergruppe);
            // 
            // cb_sammlung
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.cb_sammlung, 3);
            this.cb_sammlung.DataSource = this.bindingSource_Sammlung;
            this.cb_sammlung.DisplayMember = "SammlungName";
            this.cb_sammlung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_sammlung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_sammlung.FormattingEnabled = true;
            this.cb_sammlung.Location = new System.Drawing.Point(117, 183);
            this.cb_sammlung.Name = "cb_sammlung";
            this.cb_sammlung.Size = new System.Drawing.Size(456, 25);
            this.cb_sammlung.TabIndex = 5;
            this.cb_sammlung.ValueMember = "LM_Sammlung_ID";
            this.cb_sammlung.SelectedIndexChanged += new System.EventHandler(this.cb_sammlung_SelectedIndexChanged);
            // 
            // bindingSource_Sammlung
            // 
            this.bindingSource_Sammlung.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.LM_Sammlung);
            // 
            // lbl_Untergruppe
            // 
            this.lbl_Untergruppe.AutoSize = true;
            this.lbl_Untergruppe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Untergruppe.Location = new System.Drawing.Point(3, 240);
            this.lbl_Untergruppe.Name = "lbl_Untergruppe";
            this.lbl_Untergruppe.Size = new System.Drawing.Size(108, 30);
            this.lbl_Untergruppe.TabIndex = 10;
            this.lbl_Untergruppe.Text = "Rezeptgruppen";
            this.lbl_Untergruppe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Sammlung
            // 
            this.lbl_Sammlung.AutoSize = true;
            this.lbl_Sammlung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Sammlung.Location = new System.Drawing.Point(3, 180);
            this.lbl_Sammlung.Name = "lbl_Sammlung";
            this.lbl_Sammlung.Size = new System.Drawing.Size(108, 30);
            this.lbl_Sammlung.TabIndex = 2;
            this.lbl_Sammlung.Text = "Sammlung";
            this.lbl_Sammlung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPageLebensmittel
            // 
            this.tabPageLebensmittel.Controls.Add(this.tableLayoutPanel3);
            this.tabPageLebensmittel.Location = new System.Drawing.Point(4, 26);
            this.tabPageLebensmittel.Name = "tabPageLebensmittel";
            this.tabPageLebensmittel.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLebensmittel.Size = new System.Drawing.Size(852, 533);
            this.tabPageLebensmittel.TabIndex = 0;
            this.tabPageLebensmittel.Text = "Lebensmittel";
            this.tabPageLebensmittel.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.activeRezeptGrid, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 112F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(846, 527);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 5;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 398F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.Controls.Add(this.lbl_Gesamtmenge, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.lbl_Personen, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.lbl_Portionsmenge, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.txt_Gesamtmenge, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.txt_Personen, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.txt_PortionMenge, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.btn_Portionen, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.label1, 2, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 418);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(840, 106);
            this.tableLayoutPanel4.TabIndex = 10;
            // 
            // lbl_Gesamtmenge
            // 
            this.lbl_Gesamtmenge.AutoSize = true;
            this.lbl_Gesamtmenge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Gesamtmenge.Location = new System.Drawing.Point(3, 0);
            this.lbl_Gesamtmenge.Name = "lbl_Gesamtmenge";
            this.lbl_Gesamtmenge.Size = new System.Drawing.Size(125, 35);
            this.lbl_Gesamtmenge.TabIndex = 0;
            this.lbl_Gesamtmenge.Text = "Gesamtmenge [g]";
            this.lbl_Gesamtmenge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Personen
            // 
            this.lbl_Personen.AutoSize = true;
            this.lbl_Personen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Personen.Location = new System.Drawing.Point(3, 35);
            this.lbl_Personen.Name = "lbl_Personen";
            this.lbl_Personen.Size = new System.Drawing.Size(125, 35);
            this.lbl_Personen.TabIndex = 1;
            this.lbl_Personen.Text = "Anzahl Personen";
            this.lbl_Personen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Portionsmenge
            // 
            this.lbl_Portionsmenge.AutoSize = true;
            this.lbl_Portionsmenge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Portionsmenge.Location = new System.Drawing.Point(3, 70);
            this.lbl_Portionsmenge.Name = "lbl_Portionsmenge";
            this.lbl_Portionsmenge.Size = new System.Drawing.Size(125, 36);
            this.lbl_Portionsmenge.TabIndex = 2;
            this.lbl_Portionsmenge.Text = "Portion, Menge [g]";
            this.lbl_Portionsmenge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_Gesamtmenge
            // 
            this.txt_Gesamtmenge.CausesValidation = false;
            this.txt_Gesamtmenge.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_RezeptMenge, "Gesamtgewicht", true));
            this.txt_Gesamtmenge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Gesamtmenge.Enabled = false;
            this.txt_Gesamtmenge.Location = new System.Drawing.Point(134, 3);
            this.txt_Gesamtmenge.Name = "txt_Gesamtmenge";
            this.txt_Gesamtmenge.ReadOnly = true;
            this.txt_Gesamtmenge.Size = new System.Drawing.Size(94, 25);
            this.txt_Gesamtmenge.TabIndex = 5;
            // 
            // txt_Personen
            // 
            this.txt_Personen.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_RezeptMenge, "PersonenAnzahl", true));
            this.txt_Personen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Personen.Location = new System.Drawing.Point(134, 38);
            this.txt_Personen.Name = "txt_Personen";
            this.txt_Personen.Size = new System.Drawing.Size(94, 25);
            this.txt_Personen.TabIndex = 2;
            this.txt_Personen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Personen_KeyDown);
            this.txt_Personen.Leave += new System.EventHandler(this.txt_Personen_Leave);
            this.txt_Personen.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Personen_Validating);
            this.txt_Personen.Validated += new System.EventHandler(this.txt_Personen_Validated);
            // 
            // txt_PortionMenge
            // 
            this.txt_PortionMenge.CausesValidation = false;
            this.txt_PortionMenge.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Lebensmittel, "GP", true));
            this.txt_PortionMenge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_PortionMenge.Enabled = false;
            this.txt_PortionMenge.Location = new System.Drawing.Point(134, 73);
            this.txt_PortionMenge.Name = "txt_PortionMenge";
            this.txt_PortionMenge.ReadOnly = true;
            this.txt_PortionMenge.Size = new System.Drawing.Size(94, 25);
            this.txt_PortionMenge.TabIndex = 6;
            // 
            // btn_Portionen
            // 
            this.btn_Portionen.AutoSize = true;
            this.btn_Portionen.Location = new System.Drawing.Point(754, 2);
            this.btn_Portionen.Margin = new System.Windows.Forms.Padding(2);
            this.btn_Portionen.Name = "btn_Portionen";
            this.btn_Portionen.Size = new System.Drawing.Size(84, 31);
            this.btn_Portionen.TabIndex = 6;
            this.btn_Portionen.Text = "Portion";
            this.btn_Portionen.UseVisualStyleBackColor = true;
            this.btn_Portionen.Click += new System.EventHandler(this.btn_Portionen_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(234, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(392, 35);
            this.label1.TabIndex = 7;
            this.label1.Text = "Gesamtmenge konstant bei Änderung der Personenzahl";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // activeRezeptGrid
            // 
            this.activeRezeptGrid.AllowDrop = true;
            this.activeRezeptGrid.AllowUserToAddRows = false;
            this.activeRezeptGrid.AllowUserToDeleteRows = false;
            this.activeRezeptGrid.AllowUserToResizeColumns = false;
            this.activeRezeptGrid.AllowUserToResizeRows = false;
            this.activeRezeptGrid.AutoGenerateColumns = false;
            this.activeRezeptGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.activeRezeptGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            this.activeRezeptGrid.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.activeRezeptGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.activeRezeptGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.schluesselDataGridViewTextBoxColumn,
            this.portionDataGridViewTextBoxColumn,
            this.einheitDataGridViewTextBoxColumn,
            this.bezeichnungDataGridViewTextBoxColumn,
            this.mengeDataGridViewTextBoxColumn,
            this.istUeberschriftDataGridViewCheckBoxColumn,
            this.lMIDDataGridViewTextBoxColumn,
            this.lMOIDDataGridViewTextBoxColumn});
            this.activeRezeptGrid.DataSource = this.bindingSource_ActiveGridRow;
            this.activeRezeptGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.activeRezeptGrid.Location = new System.Drawing.Point(3, 3);
            this.activeRezeptGrid.Name = "activeRezeptGrid";
            this.activeRezeptGrid.RowHeadersVisible = false;
            this.activeRezeptGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.activeRezeptGrid.Size = new System.Drawing.Size(840, 409);
            this.activeRezeptGrid.TabIndex = 1;
            this.activeRezeptGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv_Lebensmitteluebersicht_CellDoubleClick);
            this.activeRezeptGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv_Lebensmitteluebersicht_CellEndEdit);
            this.activeRezeptGrid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.activeRezeptGrid_RowEnter);
            this.activeRezeptGrid.DragDrop += new System.Windows.Forms.DragEventHandler(this.gv_Lebensmitteluebersicht_DragDrop);
            this.activeRezeptGrid.DragOver += new System.Windows.Forms.DragEventHandler(this.gv_Lebensmitteluebersicht_DragOver);
            this.activeRezeptGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gv_Lebensmitteluebersicht_KeyUp);
            this.activeRezeptGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.activeRezeptGrid_MouseDown);
            this.activeRezeptGrid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.activeRezeptGrid_MouseMove);
            // 
            // schluesselDataGridViewTextBoxColumn
            // 
            this.schluesselDataGridViewTextBoxColumn.DataPropertyName = "Schluessel";
            this.schluesselDataGridViewTextBoxColumn.FillWeight = 15F;
            this.schluesselDataGridViewTextBoxColumn.HeaderText = "Schlüssel";
            this.schluesselDataGridViewTextBoxColumn.Name = "schluesselDataGridViewTextBoxColumn";
            this.schluesselDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // portionDataGridViewTextBoxColumn
            // 
            this.portionDataGridViewTextBoxColumn.DataPropertyName = "Portion";
            this.portionDataGridViewTextBoxColumn.FillWeight = 10F;
            this.portionDataGridViewTextBoxColumn.HeaderText = "Port.";
            this.portionDataGridViewTextBoxColumn.Name = "portionDataGridViewTextBoxColumn";
            this.portionDataGridViewTextBoxColumn.ReadOnly = true;
            this.portionDataGridViewTextBoxColumn.Visible = false;
            // 
            // einheitDataGridViewTextBoxColumn
            // 
            this.einheitDataGridViewTextBoxColumn.DataPropertyName = "Einheit";
            this.einheitDataGridViewTextBoxColumn.FillWeight = 15F;
            this.einheitDataGridViewTextBoxColumn.HeaderText = "Einheit";
            this.einheitDataGridViewTextBoxColumn.Name = "einheitDataGridViewTextBoxColumn";
            this.einheitDataGridViewTextBoxColumn.ReadOnly = true;
            this.einheitDataGridViewTextBoxColumn.Visible = false;
            // 
            // bezeichnungDataGridViewTextBoxColumn
            // 
            this.bezeichnungDataGridViewTextBoxColumn.DataPropertyName = "Bezeichnung";
            this.bezeichnungDataGridViewTextBoxColumn.FillWeight = 30F;
            this.bezeichnungDataGridViewTextBoxColumn.HeaderText = "Bezeichnung";
            this.bezeichnungDataGridViewTextBoxColumn.Name = "bezeichnungDataGridViewTextBoxColumn";
            this.bezeichnungDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // mengeDataGridViewTextBoxColumn
            // 
            this.mengeDataGridViewTextBoxColumn.DataPropertyName = "Menge";
            this.mengeDataGridViewTextBoxColumn.FillWeight = 10F;
            this.mengeDataGridViewTextBoxColumn.HeaderText = "Menge [g]";
            this.mengeDataGridViewTextBoxColumn.Name = "mengeDataGridViewTextBoxColumn";
            // 
            // istUeberschriftDataGridViewCheckBoxColumn
            // 
            this.istUeberschriftDataGridViewCheckBoxColumn.DataPropertyName = "IstUeberschrift";
            this.istUeberschriftDataGridViewCheckBoxColumn.HeaderText = "IstUeberschrift";
            this.istUeberschriftDataGridViewCheckBoxColumn.Name = "istUeberschriftDataGridViewCheckBoxColumn";
            this.istUeberschriftDataGridViewCheckBoxColumn.ReadOnly = true;
            this.istUeberschriftDataGridViewCheckBoxColumn.Visible = false;
            // 
            // lMIDDataGridViewTextBoxColumn
            // 
            this.lMIDDataGridViewTextBoxColumn.DataPropertyName = "LM_ID";
            this.lMIDDataGridViewTextBoxColumn.HeaderText = "LM_ID";
            this.lMIDDataGridViewTextBoxColumn.Name = "lMIDDataGridViewTextBoxColumn";
            this.lMIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.lMIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // lMOIDDataGridViewTextBoxColumn
            // 
            this.lMOIDDataGridViewTextBoxColumn.DataPropertyName = "LMO_ID";
            this.lMOIDDataGridViewTextBoxColumn.HeaderText = "LMO_ID";
            this.lMOIDDataGridViewTextBoxColumn.Name = "lMOIDDataGridViewTextBoxColumn";
            this.lMOIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.lMOIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // bindingSource_ActiveGridRow
            // 
            this.bindingSource_ActiveGridRow.DataSource = typeof(TELROBEX.ALLEVIO.Lib.ActiveRezeptGrid.ActiveRezeptGridRow);
            // 
            // tabPageZubereitung
            // 
            this.tabPageZubereitung.Controls.Add(this.tableLayoutPanel5);
            this.tabPageZubereitung.Location = new System.Drawing.Point(4, 26);
            this.tabPageZubereitung.Name = "tabPageZubereitung";
            this.tabPageZubereitung.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageZubereitung.Size = new System.Drawing.Size(852, 533);
            this.tabPageZubereitung.TabIndex = 1;
            this.tabPageZubereitung.Text = "Zubereitung";
            this.tabPageZubereitung.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel5.Controls.Add(this.txt_Zubereitung, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.pb_Bild, 1, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(846, 527);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // txt_Zubereitung
            // 
            this.txt_Zubereitung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_RezeptMenge, "Zubereitung", true));
            this.txt_Zubereitung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Zubereitung.Location = new System.Drawing.Point(3, 3);
            this.txt_Zubereitung.MaxLength = 3000;
            this.txt_Zubereitung.Multiline = true;
            this.txt_Zubereitung.Name = "txt_Zubereitung";
            this.tableLayoutPanel5.SetRowSpan(this.txt_Zubereitung, 2);
            this.txt_Zubereitung.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Zubereitung.Size = new System.Drawing.Size(558, 521);
            this.txt_Zubereitung.TabIndex = 1;
            // 
            // pb_Bild
            // 
            this.pb_Bild.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_Bild.Location = new System.Drawing.Point(567, 3);
            this.pb_Bild.Name = "pb_Bild";
            this.pb_Bild.Size = new System.Drawing.Size(276, 244);
            this.pb_Bild.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_Bild.TabIndex = 2;
            this.pb_Bild.TabStop = false;
            this.pb_Bild.DoubleClick += new System.EventHandler(this.pb_Bild_DoubleClick);
            // 
            // tabPageAnrichtinfo
            // 
            this.tabPageAnrichtinfo.Controls.Add(this.tableLayoutPanel9);
            this.tabPageAnrichtinfo.Location = new System.Drawing.Point(4, 26);
            this.tabPageAnrichtinfo.Name = "tabPageAnrichtinfo";
            this.tabPageAnrichtinfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAnrichtinfo.Size = new System.Drawing.Size(852, 533);
            this.tabPageAnrichtinfo.TabIndex = 4;
            this.tabPageAnrichtinfo.Text = "Anrichtinformation";
            this.tabPageAnrichtinfo.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 2;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel9.Controls.Add(this.txt_Anrichttext, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.pb_GVBild, 1, 0);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 2;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(846, 527);
            this.tableLayoutPanel9.TabIndex = 1;
            // 
            // txt_Anrichttext
            // 
            this.txt_Anrichttext.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_RezeptMenge, "Anrichtinformation", true));
            this.txt_Anrichttext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Anrichttext.Location = new System.Drawing.Point(3, 3);
            this.txt_Anrichttext.MaxLength = 3000;
            this.txt_Anrichttext.Multiline = true;
            this.txt_Anrichttext.Name = "txt_Anrichttext";
            this.tableLayoutPanel9.SetRowSpan(this.txt_Anrichttext, 2);
            this.txt_Anrichttext.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Anrichttext.Size = new System.Drawing.Size(558, 521);
            this.txt_Anrichttext.TabIndex = 1;
            // 
            // pb_GVBild
            // 
            this.pb_GVBild.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_GVBild.Location = new System.Drawing.Point(567, 3);
            this.pb_GVBild.Name = "pb_GVBild";
            this.pb_GVBild.Size = new System.Drawing.Size(276, 244);
            this.pb_GVBild.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_GVBild.TabIndex = 2;
            this.pb_GVBild.TabStop = false;
            this.pb_GVBild.DoubleClick += new System.EventHandler(this.pb_GVBild_DoubleClick);
            // 
            // tabPageInhaltsstoffe
            // 
            this.tabPageInhaltsstoffe.Controls.Add(this.tableLayoutPanel7);
            this.tabPageInhaltsstoffe.Location = new System.Drawing.Point(4, 26);
            this.tabPageInhaltsstoffe.Name = "tabPageInhaltsstoffe";
            this.tabPageInhaltsstoffe.Size = new System.Drawing.Size(852, 533);
            this.tabPageInhaltsstoffe.TabIndex = 2;
            this.tabPageInhaltsstoffe.Text = "Nährstoffe (Rezept)";
            this.tabPageInhaltsstoffe.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel7.Controls.Add(this.gv_Inhaltsstoffe, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel8, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.flowLayoutPanel1, 1, 1);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 3;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(852, 533);
            this.tableLayoutPanel7.TabIndex = 0;
            // 
            // gv_Inhaltsstoffe
            // 
            this.gv_Inhaltsstoffe.AllowUserToAddRows = false;
            this.gv_Inhaltsstoffe.AllowUserToDeleteRows = false;
            this.gv_Inhaltsstoffe.AllowUserToResizeColumns = false;
            this.gv_Inhaltsstoffe.AllowUserToResizeRows = false;
            this.gv_Inhaltsstoffe.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_Inhaltsstoffe.BackgroundColor = System.Drawing.Color.White;
            this.gv_Inhaltsstoffe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gv_Inhaltsstoffe.CausesValidation = false;
            this.gv_Inhaltsstoffe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_Inhaltsstoffe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Kürzel,
            this.Inhaltsstoff,
            this.Wert,
            this.Einheit});
            this.tableLayoutPanel7.SetColumnSpan(this.gv_Inhaltsstoffe, 2);
            this.gv_Inhaltsstoffe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_Inhaltsstoffe.Location = new System.Drawing.Point(3, 3);
            this.gv_Inhaltsstoffe.Name = "gv_Inhaltsstoffe";
            this.gv_Inhaltsstoffe.ReadOnly = true;
            this.gv_Inhaltsstoffe.RowHeadersVisible = false;
            this.gv_Inhaltsstoffe.Size = new System.Drawing.Size(846, 467);
            this.gv_Inhaltsstoffe.TabIndex = 0;
            // 
            // Kürzel
            // 
            this.Kürzel.FillWeight = 10F;
            this.Kürzel.HeaderText = "Kürzel";
            this.Kürzel.Name = "Kürzel";
            this.Kürzel.ReadOnly = true;
            // 
            // Inhaltsstoff
            // 
            this.Inhaltsstoff.FillWeight = 30F;
            this.Inhaltsstoff.HeaderText = "Nährstoff";
            this.Inhaltsstoff.Name = "Inhaltsstoff";
            this.Inhaltsstoff.ReadOnly = true;
            // 
            // Wert
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.NullValue = null;
            this.Wert.DefaultCellStyle = dataGridViewCellStyle1;
            this.Wert.FillWeight = 10F;
            this.Wert.HeaderText = "Wert";
            this.Wert.Name = "Wert";
            this.Wert.ReadOnly = true;
            // 
            // Einheit
            // 
            this.Einheit.FillWeight = 10F;
            this.Einheit.HeaderText = "Einheit";
            this.Einheit.Name = "Einheit";
            this.Einheit.ReadOnly = true;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 4;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel8.Controls.Add(this.cb_Schema, 2, 0);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(3, 476);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(334, 34);
            this.tableLayoutPanel8.TabIndex = 1;
            // 
            // cb_Schema
            // 
            this.cb_Schema.CausesValidation = false;
            this.cb_Schema.DataSource = this.bindingSource_Schema;
            this.cb_Schema.DisplayMember = "Schema_Name";
            this.cb_Schema.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_Schema.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Schema.FormattingEnabled = true;
            this.cb_Schema.Location = new System.Drawing.Point(37, 3);
            this.cb_Schema.Name = "cb_Schema";
            this.cb_Schema.Size = new System.Drawing.Size(194, 25);
            this.cb_Schema.TabIndex = 4;
            this.cb_Schema.ValueMember = "Inhaltstoff_Konfig_ID";
            this.cb_Schema.SelectedIndexChanged += new System.EventHandler(this.cb_Schema_SelectedIndexChanged);
            // 
            // bindingSource_Schema
            // 
            this.bindingSource_Schema.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.Inhaltsstoff_Konfig);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.rbVariable);
            this.flowLayoutPanel1.Controls.Add(this.textBoxProGramm);
            this.flowLayoutPanel1.Controls.Add(this.labelg);
            this.flowLayoutPanel1.Controls.Add(this.rb_100Gramm);
            this.flowLayoutPanel1.Controls.Add(this.rb_proPortion);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(343, 476);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(506, 34);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // rbVariable
            // 
            this.rbVariable.AutoSize = true;
            this.rbVariable.CausesValidation = false;
            this.rbVariable.Location = new System.Drawing.Point(3, 3);
            this.rbVariable.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.rbVariable.Name = "rbVariable";
            this.rbVariable.Size = new System.Drawing.Size(47, 21);
            this.rbVariable.TabIndex = 5;
            this.rbVariable.Text = "pro";
            this.rbVariable.UseVisualStyleBackColor = true;
            // 
            // textBoxProGramm
            // 
            this.textBoxProGramm.Location = new System.Drawing.Point(53, 3);
            this.textBoxProGramm.Name = "textBoxProGramm";
            this.textBoxProGramm.Size = new System.Drawing.Size(57, 25);
            this.textBoxProGramm.TabIndex = 5;
            this.textBoxProGramm.Text = "100";
            this.textBoxProGramm.Click += new System.EventHandler(this.textBoxProGramm_Click);
            this.textBoxProGramm.TextChanged += new System.EventHandler(this.textBoxProGramm_TextChanged);
            // 
            // labelg
            // 
            this.labelg.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelg.AutoSize = true;
            this.labelg.Location = new System.Drawing.Point(116, 7);
            this.labelg.Name = "labelg";
            this.labelg.Size = new System.Drawing.Size(16, 17);
            this.labelg.TabIndex = 6;
            this.labelg.Text = "g";
            // 
            // rb_100Gramm
            // 
            this.rb_100Gramm.AutoSize = true;
            this.rb_100Gramm.CausesValidation = false;
            this.rb_100Gramm.Checked = true;
            this.rb_100Gramm.Location = new System.Drawing.Point(138, 3);
            this.rb_100Gramm.Name = "rb_100Gramm";
            this.rb_100Gramm.Size = new System.Drawing.Size(87, 21);
            this.rb_100Gramm.TabIndex = 3;
            this.rb_100Gramm.TabStop = true;
            this.rb_100Gramm.Text = "pro 100 g";
            this.rb_100Gramm.UseVisualStyleBackColor = true;
            this.rb_100Gramm.CheckedChanged += new System.EventHandler(this.rb_100Gramm_CheckedChanged);
            // 
            // rb_proPortion
            // 
            this.rb_proPortion.AutoSize = true;
            this.rb_proPortion.CausesValidation = false;
            this.rb_proPortion.Location = new System.Drawing.Point(231, 3);
            this.rb_proPortion.Name = "rb_proPortion";
            this.rb_proPortion.Size = new System.Drawing.Size(97, 21);
            this.rb_proPortion.TabIndex = 4;
            this.rb_proPortion.Text = "pro Portion";
            this.rb_proPortion.UseVisualStyleBackColor = true;
            this.rb_proPortion.CheckedChanged += new System.EventHandler(this.rb_100Gramm_CheckedChanged);
            // 
            // tabPageEnergie
            // 
            this.tabPageEnergie.Controls.Add(this.uC_Energiekreis);
            this.tabPageEnergie.Location = new System.Drawing.Point(4, 26);
            this.tabPageEnergie.Name = "tabPageEnergie";
            this.tabPageEnergie.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEnergie.Size = new System.Drawing.Size(852, 533);
            this.tabPageEnergie.TabIndex = 5;
            this.tabPageEnergie.Text = "Energiekreis";
            this.tabPageEnergie.UseVisualStyleBackColor = true;
            // 
            // uC_Energiekreis
            // 
            this.uC_Energiekreis.Location = new System.Drawing.Point(3, 78);
            this.uC_Energiekreis.Margin = new System.Windows.Forms.Padding(2);
            this.uC_Energiekreis.Name = "uC_Energiekreis";
            this.uC_Energiekreis.Size = new System.Drawing.Size(846, 360);
            this.uC_Energiekreis.TabIndex = 0;
            // 
            // tabPageVariation
            // 
            this.tabPageVariation.Controls.Add(this.uC_Override_Zusatzstoffe);
            this.tabPageVariation.Location = new System.Drawing.Point(4, 26);
            this.tabPageVariation.Name = "tabPageVariation";
            this.tabPageVariation.Size = new System.Drawing.Size(852, 533);
            this.tabPageVariation.TabIndex = 6;
            this.tabPageVariation.Text = "Variation";
            this.tabPageVariation.UseVisualStyleBackColor = true;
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
            this.uC_Override_Zusatzstoffe.Size = new System.Drawing.Size(852, 533);
            this.uC_Override_Zusatzstoffe.TabIndex = 0;
            // 
            // tabPageVerwendetVon
            // 
            this.tabPageVerwendetVon.Controls.Add(this.uC_VerwendetVon);
            this.tabPageVerwendetVon.Location = new System.Drawing.Point(4, 26);
            this.tabPageVerwendetVon.Name = "tabPageVerwendetVon";
            this.tabPageVerwendetVon.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageVerwendetVon.Size = new System.Drawing.Size(852, 533);
            this.tabPageVerwendetVon.TabIndex = 7;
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
            this.uC_VerwendetVon.Size = new System.Drawing.Size(846, 527);
            this.uC_VerwendetVon.TabIndex = 0;
            // 
            // imageListSuche
            // 
            this.imageListSuche.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSuche.ImageStream")));
            this.imageListSuche.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSuche.Images.SetKeyName(0, "112_Minus_Blue_24x24_72.png");
            this.imageListSuche.Images.SetKeyName(1, "112_Plus_Blue_24x24_72.png");
            // 
            // openFileDialog_Rezept
            // 
            this.openFileDialog_Rezept.FileName = "Rezeptbild";
            // 
            // errorProvider_Rezept
            // 
            this.errorProvider_Rezept.ContainerControl = this;
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = ".\\SolriNixHilfe.chm";
            // 
            // UC_Rezeptverwaltung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UC_Rezeptverwaltung";
            this.helpProvider1.SetShowHelp(this, true);
            this.Size = new System.Drawing.Size(866, 619);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageUebersicht.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Lebensmittel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_RezeptMenge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Untergruppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Sammlung)).EndInit();
            this.tabPageLebensmittel.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.activeRezeptGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_ActiveGridRow)).EndInit();
            this.tabPageZubereitung.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Bild)).EndInit();
            this.tabPageAnrichtinfo.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_GVBild)).EndInit();
            this.tabPageInhaltsstoffe.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_Inhaltsstoffe)).EndInit();
            this.tableLayoutPanel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Schema)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tabPageEnergie.ResumeLayout(false);
            this.tabPageVariation.ResumeLayout(false);
            this.tabPageVerwendetVon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_Rezept)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

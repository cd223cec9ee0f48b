namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class UC_SpeisenplanSuche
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_SpeisenplanSuche));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainerSpeisenplan = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblStandardsuche = new System.Windows.Forms.Label();
            this.txtSpeisenplanStandardsuche = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_reset_standard = new System.Windows.Forms.Button();
            this.btnSpeisenplanStandardsuche = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbKategorie = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanelKategorie = new System.Windows.Forms.TableLayoutPanel();
            this.lblKategoriensuche = new System.Windows.Forms.Label();
            this.lblEinheit3 = new System.Windows.Forms.Label();
            this.lblEinheit2 = new System.Windows.Forms.Label();
            this.lblEinheit1 = new System.Windows.Forms.Label();
            this.lblBeschreibung = new System.Windows.Forms.Label();
            this.txtBeschreibung = new System.Windows.Forms.TextBox();
            this.txtSpeiseplanname = new System.Windows.Forms.TextBox();
            this.lblRezeptname = new System.Windows.Forms.Label();
            this.lblSammlung = new System.Windows.Forms.Label();
            this.cbSammlung = new System.Windows.Forms.ComboBox();
            this.bindingSourceSammlung = new System.Windows.Forms.BindingSource(this.components);
            this.lbl_Bereich = new System.Windows.Forms.Label();
            this.lbl_DACH_Gruppe = new System.Windows.Forms.Label();
            this.cb_Bereich = new System.Windows.Forms.ComboBox();
            this.bindingSource_Bereich = new System.Windows.Forms.BindingSource(this.components);
            this.cb_DACH = new System.Windows.Forms.ComboBox();
            this.bindingSource_DACH = new System.Windows.Forms.BindingSource(this.components);
            this.lbl_Personen = new System.Windows.Forms.Label();
            this.lbl_PAL = new System.Windows.Forms.Label();
            this.btnKategorienSuche = new System.Windows.Forms.Button();
            this.btn_Reset = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.rBtnEigeneSpeisen = new System.Windows.Forms.RadioButton();
            this.rbtnAlleSpeisen = new System.Windows.Forms.RadioButton();
            this.txt_Dauer = new System.Windows.Forms.TextBox();
            this.txt_PAL = new System.Windows.Forms.TextBox();
            this.SucheLeer = new System.Windows.Forms.Label();
            this.gv_Speisenplaene = new System.Windows.Forms.DataGridView();
            this.colSpeisenplan_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Beschreibung = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Zeitstempel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSpeisenplan)).BeginInit();
            this.splitContainerSpeisenplan.Panel1.SuspendLayout();
            this.splitContainerSpeisenplan.Panel2.SuspendLayout();
            this.splitContainerSpeisenplan.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanelKategorie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSammlung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Bereich)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_DACH)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Speisenplaene)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainerSpeisenplan);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.SucheLeer);
            this.splitContainer1.Panel2.Controls.Add(this.gv_Speisenplaene);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.helpProvider1.SetShowHelp(this.splitContainer1, true);
            this.splitContainer1.Size = new System.Drawing.Size(1024, 710);
            this.splitContainer1.SplitterDistance = 370;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 4;
            // 
            // splitContainerSpeisenplan
            // 
            this.splitContainerSpeisenplan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerSpeisenplan.IsSplitterFixed = true;
            this.splitContainerSpeisenplan.Location = new System.Drawing.Point(0, 0);
            this.splitContainerSpeisenplan.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainerSpeisenplan.Name = "splitContainerSpeisenplan";
            this.splitContainerSpeisenplan.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerSpeisenplan.Panel1
            // 
            this.splitContainerSpeisenplan.Panel1.Controls.Add(this.tableLayoutPanel2);
            // 
            // splitContainerSpeisenplan.Panel2
            // 
            this.splitContainerSpeisenplan.Panel2.Controls.Add(this.tableLayoutPanelKategorie);
            this.splitContainerSpeisenplan.Size = new System.Drawing.Size(1024, 370);
            this.splitContainerSpeisenplan.SplitterDistance = 80;
            this.splitContainerSpeisenplan.SplitterWidth = 5;
            this.splitContainerSpeisenplan.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.lblStandardsuche, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtSpeisenplanStandardsuche, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpProvider1.SetHelpKeyword(this.tableLayoutPanel2, "6001");
            this.helpProvider1.SetHelpNavigator(this.tableLayoutPanel2, System.Windows.Forms.HelpNavigator.TopicId);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.helpProvider1.SetShowHelp(this.tableLayoutPanel2, true);
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1024, 79);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // lblStandardsuche
            // 
            this.lblStandardsuche.AutoSize = true;
            this.lblStandardsuche.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStandardsuche.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblStandardsuche.Location = new System.Drawing.Point(4, 7);
            this.lblStandardsuche.Margin = new System.Windows.Forms.Padding(4, 7, 4, 0);
            this.lblStandardsuche.Name = "lblStandardsuche";
            this.lblStandardsuche.Size = new System.Drawing.Size(198, 32);
            this.lblStandardsuche.TabIndex = 0;
            this.lblStandardsuche.Text = "Standardsuche";
            // 
            // txtSpeisenplanStandardsuche
            // 
            this.txtSpeisenplanStandardsuche.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSpeisenplanStandardsuche.Location = new System.Drawing.Point(210, 46);
            this.txtSpeisenplanStandardsuche.Margin = new System.Windows.Forms.Padding(4, 7, 4, 4);
            this.txtSpeisenplanStandardsuche.Name = "txtSpeisenplanStandardsuche";
            this.txtSpeisenplanStandardsuche.Size = new System.Drawing.Size(325, 25);
            this.txtSpeisenplanStandardsuche.TabIndex = 1;
            this.txtSpeisenplanStandardsuche.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchAfterEnter);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btn_reset_standard);
            this.panel2.Controls.Add(this.btnSpeisenplanStandardsuche);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(542, 42);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(479, 34);
            this.panel2.TabIndex = 99;
            // 
            // btn_reset_standard
            // 
            this.btn_reset_standard.AutoSize = true;
            this.btn_reset_standard.Font = new System.Drawing.Font("Arial", 11F);
            this.btn_reset_standard.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_reset_standard.ImageKey = "1322180843_23.png";
            this.btn_reset_standard.Location = new System.Drawing.Point(112, 4);
            this.btn_reset_standard.Margin = new System.Windows.Forms.Padding(4);
            this.btn_reset_standard.Name = "btn_reset_standard";
            this.btn_reset_standard.Size = new System.Drawing.Size(106, 27);
            this.btn_reset_standard.TabIndex = 99;
            this.btn_reset_standard.Tag = "0";
            this.btn_reset_standard.Text = "Zurücksetzen";
            this.btn_reset_standard.UseVisualStyleBackColor = true;
            this.btn_reset_standard.Click += new System.EventHandler(this.btn_reset_standard_Click);
            // 
            // btnSpeisenplanStandardsuche
            // 
            this.btnSpeisenplanStandardsuche.AutoSize = true;
            this.btnSpeisenplanStandardsuche.Font = new System.Drawing.Font("Arial", 11F);
            this.btnSpeisenplanStandardsuche.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSpeisenplanStandardsuche.ImageKey = "1322180843_23.png";
            this.btnSpeisenplanStandardsuche.Location = new System.Drawing.Point(1, 4);
            this.btnSpeisenplanStandardsuche.Margin = new System.Windows.Forms.Padding(4);
            this.btnSpeisenplanStandardsuche.Name = "btnSpeisenplanStandardsuche";
            this.btnSpeisenplanStandardsuche.Size = new System.Drawing.Size(105, 27);
            this.btnSpeisenplanStandardsuche.TabIndex = 97;
            this.btnSpeisenplanStandardsuche.Tag = "0";
            this.btnSpeisenplanStandardsuche.Text = "Suche";
            this.btnSpeisenplanStandardsuche.UseVisualStyleBackColor = true;
            this.btnSpeisenplanStandardsuche.Click += new System.EventHandler(this.btnSpeisenplanStandardsuche_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbKategorie);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 42);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 34);
            this.panel1.TabIndex = 101;
            // 
            // cmbKategorie
            // 
            this.cmbKategorie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKategorie.FormattingEnabled = true;
            this.cmbKategorie.Location = new System.Drawing.Point(3, 6);
            this.cmbKategorie.Name = "cmbKategorie";
            this.cmbKategorie.Size = new System.Drawing.Size(194, 25);
            this.cmbKategorie.TabIndex = 100;
            this.cmbKategorie.SelectedIndexChanged += new System.EventHandler(this.cmbKategorie_SelectedIndexChanged);
            // 
            // tableLayoutPanelKategorie
            // 
            this.tableLayoutPanelKategorie.ColumnCount = 5;
            this.tableLayoutPanelKategorie.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelKategorie.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 282F));
            this.tableLayoutPanelKategorie.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanelKategorie.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelKategorie.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelKategorie.Controls.Add(this.lblKategoriensuche, 0, 0);
            this.tableLayoutPanelKategorie.Controls.Add(this.lblEinheit3, 2, 5);
            this.tableLayoutPanelKategorie.Controls.Add(this.lblEinheit2, 2, 4);
            this.tableLayoutPanelKategorie.Controls.Add(this.lblEinheit1, 2, 3);
            this.tableLayoutPanelKategorie.Controls.Add(this.lblBeschreibung, 0, 3);
            this.tableLayoutPanelKategorie.Controls.Add(this.txtBeschreibung, 1, 3);
            this.tableLayoutPanelKategorie.Controls.Add(this.txtSpeiseplanname, 1, 2);
            this.tableLayoutPanelKategorie.Controls.Add(this.lblRezeptname, 0, 2);
            this.tableLayoutPanelKategorie.Controls.Add(this.lblSammlung, 0, 1);
            this.tableLayoutPanelKategorie.Controls.Add(this.cbSammlung, 1, 1);
            this.tableLayoutPanelKategorie.Controls.Add(this.lbl_Bereich, 3, 1);
            this.tableLayoutPanelKategorie.Controls.Add(this.lbl_DACH_Gruppe, 3, 2);
            this.tableLayoutPanelKategorie.Controls.Add(this.cb_Bereich, 4, 1);
            this.tableLayoutPanelKategorie.Controls.Add(this.cb_DACH, 4, 2);
            this.tableLayoutPanelKategorie.Controls.Add(this.lbl_Personen, 3, 3);
            this.tableLayoutPanelKategorie.Controls.Add(this.lbl_PAL, 3, 4);
            this.tableLayoutPanelKategorie.Controls.Add(this.btnKategorienSuche, 0, 5);
            this.tableLayoutPanelKategorie.Controls.Add(this.btn_Reset, 1, 5);
            this.tableLayoutPanelKategorie.Controls.Add(this.label1, 0, 6);
            this.tableLayoutPanelKategorie.Controls.Add(this.flowLayoutPanel1, 1, 6);
            this.tableLayoutPanelKategorie.Controls.Add(this.txt_Dauer, 4, 3);
            this.tableLayoutPanelKategorie.Controls.Add(this.txt_PAL, 4, 4);
            this.tableLayoutPanelKategorie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.tableLayoutPanelKategorie, "6002");
            this.helpProvider1.SetHelpNavigator(this.tableLayoutPanelKategorie, System.Windows.Forms.HelpNavigator.TopicId);
            this.tableLayoutPanelKategorie.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelKategorie.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelKategorie.Name = "tableLayoutPanelKategorie";
            this.tableLayoutPanelKategorie.RowCount = 7;
            this.tableLayoutPanelKategorie.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanelKategorie.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanelKategorie.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanelKategorie.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanelKategorie.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tableLayoutPanelKategorie.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanelKategorie.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.helpProvider1.SetShowHelp(this.tableLayoutPanelKategorie, true);
            this.tableLayoutPanelKategorie.Size = new System.Drawing.Size(1024, 285);
            this.tableLayoutPanelKategorie.TabIndex = 2;
            // 
            // lblKategoriensuche
            // 
            this.lblKategoriensuche.AutoSize = true;
            this.tableLayoutPanelKategorie.SetColumnSpan(this.lblKategoriensuche, 2);
            this.lblKategoriensuche.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblKategoriensuche.Location = new System.Drawing.Point(4, 7);
            this.lblKategoriensuche.Margin = new System.Windows.Forms.Padding(4, 7, 4, 0);
            this.lblKategoriensuche.Name = "lblKategoriensuche";
            this.lblKategoriensuche.Size = new System.Drawing.Size(169, 22);
            this.lblKategoriensuche.TabIndex = 1;
            this.lblKategoriensuche.Text = "Kategoriensuche";
            // 
            // lblEinheit3
            // 
            this.lblEinheit3.AutoSize = true;
            this.lblEinheit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.lblEinheit3.Location = new System.Drawing.Point(392, 225);
            this.lblEinheit3.Margin = new System.Windows.Forms.Padding(4, 7, 4, 0);
            this.lblEinheit3.Name = "lblEinheit3";
            this.lblEinheit3.Size = new System.Drawing.Size(0, 18);
            this.lblEinheit3.TabIndex = 23;
            // 
            // lblEinheit2
            // 
            this.lblEinheit2.AutoSize = true;
            this.lblEinheit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.lblEinheit2.Location = new System.Drawing.Point(392, 176);
            this.lblEinheit2.Margin = new System.Windows.Forms.Padding(4, 7, 4, 0);
            this.lblEinheit2.Name = "lblEinheit2";
            this.lblEinheit2.Size = new System.Drawing.Size(0, 18);
            this.lblEinheit2.TabIndex = 22;
            // 
            // lblEinheit1
            // 
            this.lblEinheit1.AutoSize = true;
            this.lblEinheit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.lblEinheit1.Location = new System.Drawing.Point(392, 137);
            this.lblEinheit1.Margin = new System.Windows.Forms.Padding(4, 7, 4, 0);
            this.lblEinheit1.Name = "lblEinheit1";
            this.lblEinheit1.Size = new System.Drawing.Size(0, 18);
            this.lblEinheit1.TabIndex = 13;
            // 
            // lblBeschreibung
            // 
            this.lblBeschreibung.AutoSize = true;
            this.lblBeschreibung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBeschreibung.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBeschreibung.Location = new System.Drawing.Point(4, 137);
            this.lblBeschreibung.Margin = new System.Windows.Forms.Padding(4, 7, 4, 0);
            this.lblBeschreibung.Name = "lblBeschreibung";
            this.lblBeschreibung.Size = new System.Drawing.Size(98, 32);
            this.lblBeschreibung.TabIndex = 7;
            this.lblBeschreibung.Text = "Beschreibung";
            // 
            // txtBeschreibung
            // 
            this.txtBeschreibung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBeschreibung.Location = new System.Drawing.Point(110, 134);
            this.txtBeschreibung.Margin = new System.Windows.Forms.Padding(4);
            this.txtBeschreibung.Name = "txtBeschreibung";
            this.txtBeschreibung.Size = new System.Drawing.Size(274, 25);
            this.txtBeschreibung.TabIndex = 8;
            this.txtBeschreibung.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchAfterEnter);
            // 
            // txtSpeiseplanname
            // 
            this.txtSpeiseplanname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSpeiseplanname.Location = new System.Drawing.Point(110, 95);
            this.txtSpeiseplanname.Margin = new System.Windows.Forms.Padding(4);
            this.txtSpeiseplanname.Name = "txtSpeiseplanname";
            this.txtSpeiseplanname.Size = new System.Drawing.Size(274, 25);
            this.txtSpeiseplanname.TabIndex = 7;
            this.txtSpeiseplanname.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchAfterEnter);
            // 
            // lblRezeptname
            // 
            this.lblRezeptname.AutoSize = true;
            this.lblRezeptname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRezeptname.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRezeptname.Location = new System.Drawing.Point(4, 98);
            this.lblRezeptname.Margin = new System.Windows.Forms.Padding(4, 7, 4, 0);
            this.lblRezeptname.Name = "lblRezeptname";
            this.lblRezeptname.Size = new System.Drawing.Size(98, 32);
            this.lblRezeptname.TabIndex = 6;
            this.lblRezeptname.Text = "Name";
            // 
            // lblSammlung
            // 
            this.lblSammlung.AutoSize = true;
            this.lblSammlung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSammlung.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSammlung.Location = new System.Drawing.Point(4, 59);
            this.lblSammlung.Margin = new System.Windows.Forms.Padding(4, 7, 4, 0);
            this.lblSammlung.Name = "lblSammlung";
            this.lblSammlung.Size = new System.Drawing.Size(98, 32);
            this.lblSammlung.TabIndex = 102;
            this.lblSammlung.Text = "Sammlung";
            // 
            // cbSammlung
            // 
            this.cbSammlung.DataSource = this.bindingSourceSammlung;
            this.cbSammlung.DisplayMember = "SammlungName";
            this.cbSammlung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbSammlung.FormattingEnabled = true;
            this.cbSammlung.Location = new System.Drawing.Point(110, 56);
            this.cbSammlung.Margin = new System.Windows.Forms.Padding(4);
            this.cbSammlung.Name = "cbSammlung";
            this.cbSammlung.Size = new System.Drawing.Size(274, 25);
            this.cbSammlung.TabIndex = 5;
            this.cbSammlung.ValueMember = "LM_Sammlung_ID";
            this.cbSammlung.DropDown += new System.EventHandler(this.cbSammlung_DropDown);
            this.cbSammlung.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchAfterEnter);
            // 
            // bindingSourceSammlung
            // 
            this.bindingSourceSammlung.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.LM_Sammlung);
            // 
            // lbl_Bereich
            // 
            this.lbl_Bereich.AutoSize = true;
            this.lbl_Bereich.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Bereich.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Bereich.Location = new System.Drawing.Point(433, 59);
            this.lbl_Bereich.Margin = new System.Windows.Forms.Padding(4, 7, 4, 0);
            this.lbl_Bereich.Name = "lbl_Bereich";
            this.lbl_Bereich.Size = new System.Drawing.Size(93, 32);
            this.lbl_Bereich.TabIndex = 14;
            this.lbl_Bereich.Text = "Bereich";
            // 
            // lbl_DACH_Gruppe
            // 
            this.lbl_DACH_Gruppe.AutoSize = true;
            this.lbl_DACH_Gruppe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_DACH_Gruppe.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DACH_Gruppe.Location = new System.Drawing.Point(433, 98);
            this.lbl_DACH_Gruppe.Margin = new System.Windows.Forms.Padding(4, 7, 4, 0);
            this.lbl_DACH_Gruppe.Name = "lbl_DACH_Gruppe";
            this.lbl_DACH_Gruppe.Size = new System.Drawing.Size(93, 32);
            this.lbl_DACH_Gruppe.TabIndex = 15;
            this.lbl_DACH_Gruppe.Text = "Altersgruppe";
            // 
            // cb_Bereich
            // 
            this.cb_Bereich.DataSource = this.bindingSource_Bereich;
            this.cb_Bereich.DisplayMember = "Name";
            this.cb_Bereich.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_Bereich.FormattingEnabled = true;
            this.cb_Bereich.Location = new System.Drawing.Point(534, 56);
            this.cb_Bereich.Margin = new System.Windows.Forms.Padding(4);
            this.cb_Bereich.MaxDropDownItems = 20;
            this.cb_Bereich.MaximumSize = new System.Drawing.Size(280, 0);
            this.cb_Bereich.Name = "cb_Bereich";
            this.cb_Bereich.Size = new System.Drawing.Size(280, 25);
            this.cb_Bereich.TabIndex = 9;
            this.cb_Bereich.ValueMember = "GV_Bereich_ID";
            this.cb_Bereich.DropDown += new System.EventHandler(this.cb_Bereich_DropDown);
            // 
            // bindingSource_Bereich
            // 
            this.bindingSource_Bereich.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.GV_BereichMenge);
            // 
            // cb_DACH
            // 
            this.cb_DACH.DataSource = this.bindingSource_DACH;
            this.cb_DACH.DisplayMember = "Bezeichnung";
            this.cb_DACH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_DACH.FormattingEnabled = true;
            this.cb_DACH.Location = new System.Drawing.Point(534, 95);
            this.cb_DACH.Margin = new System.Windows.Forms.Padding(4);
            this.cb_DACH.MaxDropDownItems = 20;
            this.cb_DACH.MaximumSize = new System.Drawing.Size(280, 0);
            this.cb_DACH.Name = "cb_DACH";
            this.cb_DACH.Size = new System.Drawing.Size(280, 25);
            this.cb_DACH.TabIndex = 12;
            this.cb_DACH.ValueMember = "DACH_Gruppe_ID";
            this.cb_DACH.DropDown += new System.EventHandler(this.cb_DACH_DropDown);
            // 
            // bindingSource_DACH
            // 
            this.bindingSource_DACH.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.DACH_GruppeMenge);
            // 
            // lbl_Personen
            // 
            this.lbl_Personen.AutoSize = true;
            this.lbl_Personen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Personen.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Personen.Location = new System.Drawing.Point(433, 137);
            this.lbl_Personen.Margin = new System.Windows.Forms.Padding(4, 7, 4, 0);
            this.lbl_Personen.Name = "lbl_Personen";
            this.lbl_Personen.Size = new System.Drawing.Size(93, 32);
            this.lbl_Personen.TabIndex = 33;
            this.lbl_Personen.Text = "Dauer (Tage)";
            // 
            // lbl_PAL
            // 
            this.lbl_PAL.AutoSize = true;
            this.lbl_PAL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_PAL.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_PAL.Location = new System.Drawing.Point(433, 176);
            this.lbl_PAL.Margin = new System.Windows.Forms.Padding(4, 7, 4, 0);
            this.lbl_PAL.Name = "lbl_PAL";
            this.lbl_PAL.Size = new System.Drawing.Size(93, 42);
            this.lbl_PAL.TabIndex = 31;
            this.lbl_PAL.Text = "PAL-Wert";
            // 
            // btnKategorienSuche
            // 
            this.btnKategorienSuche.AutoSize = true;
            this.btnKategorienSuche.Font = new System.Drawing.Font("Arial", 11F);
            this.btnKategorienSuche.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnKategorienSuche.ImageKey = "1322180843_23.png";
            this.btnKategorienSuche.Location = new System.Drawing.Point(4, 222);
            this.btnKategorienSuche.Margin = new System.Windows.Forms.Padding(4);
            this.btnKategorienSuche.Name = "btnKategorienSuche";
            this.btnKategorienSuche.Size = new System.Drawing.Size(68, 27);
            this.btnKategorienSuche.TabIndex = 15;
            this.btnKategorienSuche.Tag = "0";
            this.btnKategorienSuche.Text = "Suchen";
            this.btnKategorienSuche.UseVisualStyleBackColor = true;
            this.btnKategorienSuche.Click += new System.EventHandler(this.btnKategorienSuche_Click);
            // 
            // btn_Reset
            // 
            this.btn_Reset.AutoSize = true;
            this.btn_Reset.Font = new System.Drawing.Font("Arial", 11F);
            this.btn_Reset.ImageIndex = 1;
            this.btn_Reset.Location = new System.Drawing.Point(110, 222);
            this.btn_Reset.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(106, 27);
            this.btn_Reset.TabIndex = 16;
            this.btn_Reset.Text = "Zurücksetzen";
            this.btn_Reset.UseVisualStyleBackColor = true;
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 255);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 31);
            this.label1.TabIndex = 103;
            this.label1.Text = KATEGORIE_SPEISENPLAENE;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.rBtnEigeneSpeisen);
            this.flowLayoutPanel1.Controls.Add(this.rbtnAlleSpeisen);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(109, 258);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(276, 25);
            this.flowLayoutPanel1.TabIndex = 104;
            // 
            // rBtnEigeneSpeisen
            // 
            this.rBtnEigeneSpeisen.AutoSize = true;
            this.rBtnEigeneSpeisen.Checked = true;
            this.rBtnEigeneSpeisen.Location = new System.Drawing.Point(3, 3);
            this.rBtnEigeneSpeisen.Name = "rBtnEigeneSpeisen";
            this.rBtnEigeneSpeisen.Size = new System.Drawing.Size(71, 21);
            this.rBtnEigeneSpeisen.TabIndex = 0;
            this.rBtnEigeneSpeisen.TabStop = true;
            this.rBtnEigeneSpeisen.Text = "Eigene";
            this.rBtnEigeneSpeisen.UseVisualStyleBackColor = true;
            // 
            // rbtnAlleSpeisen
            // 
            this.rbtnAlleSpeisen.AutoSize = true;
            this.rbtnAlleSpeisen.Location = new System.Drawing.Point(80, 3);
            this.rbtnAlleSpeisen.Name = "rbtnAlleSpeisen";
            this.rbtnAlleSpeisen.Size = new System.Drawing.Size(49, 21);
            this.rbtnAlleSpeisen.TabIndex = 1;
            this.rbtnAlleSpeisen.Text = "Alle";
            this.rbtnAlleSpeisen.UseVisualStyleBackColor = true;
            // 
            // txt_Dauer
            // 
            this.txt_Dauer.Location = new System.Drawing.Point(533, 133);
            this.txt_Dauer.Name = "txt_Dauer";
            this.txt_Dauer.Size = new System.Drawing.Size(281, 25);
            this.txt_Dauer.TabIndex = 105;
            // 
            // txt_PAL
            // 
            this.txt_PAL.Location = new System.Drawing.Point(533, 172);
            this.txt_PAL.Name = "txt_PAL";
            this.txt_PAL.Size = new System.Drawing.Size(281, 25);
            this.txt_PAL.TabIndex = 106;
            // 
            // SucheLeer
            // 
            this.SucheLeer.AutoSize = true;
            this.SucheLeer.Enabled = false;
            this.SucheLeer.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SucheLeer.Location = new System.Drawing.Point(8, 14);
            this.SucheLeer.Name = "SucheLeer";
            this.SucheLeer.Size = new System.Drawing.Size(175, 20);
            this.SucheLeer.TabIndex = 3;
            this.SucheLeer.Text = "Kein Eintrag wurde gefunden";
            this.SucheLeer.Visible = false;
            // 
            // gv_Speisenplaene
            // 
            this.gv_Speisenplaene.AllowUserToAddRows = false;
            this.gv_Speisenplaene.AllowUserToDeleteRows = false;
            this.gv_Speisenplaene.AllowUserToResizeRows = false;
            this.gv_Speisenplaene.BackgroundColor = System.Drawing.Color.White;
            this.gv_Speisenplaene.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gv_Speisenplaene.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_Speisenplaene.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSpeisenplan_ID,
            this.colName,
            this.Beschreibung,
            this.Zeitstempel});
            this.gv_Speisenplaene.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_Speisenplaene.Location = new System.Drawing.Point(0, 0);
            this.gv_Speisenplaene.Margin = new System.Windows.Forms.Padding(4, 4, 8, 4);
            this.gv_Speisenplaene.Name = "gv_Speisenplaene";
            this.gv_Speisenplaene.ReadOnly = true;
            this.gv_Speisenplaene.RowHeadersVisible = false;
            this.gv_Speisenplaene.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.gv_Speisenplaene.RowTemplate.Height = 24;
            this.gv_Speisenplaene.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv_Speisenplaene.Size = new System.Drawing.Size(1021, 335);
            this.gv_Speisenplaene.TabIndex = 2;
            this.gv_Speisenplaene.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv_Speisenplaene_CellDoubleClick);
            this.gv_Speisenplaene.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gv_Speisenplaene_ColumnHeaderMouseClick);
            this.gv_Speisenplaene.SelectionChanged += new System.EventHandler(this.gv_Speisenplaene_SelectionChanged);
            this.gv_Speisenplaene.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gv_Speisenplaene_KeyDown);
            // 
            // colSpeisenplan_ID
            // 
            this.colSpeisenplan_ID.DataPropertyName = "Speisenplan_ID";
            this.colSpeisenplan_ID.HeaderText = "Speisenplan_ID";
            this.colSpeisenplan_ID.Name = "colSpeisenplan_ID";
            this.colSpeisenplan_ID.ReadOnly = true;
            this.colSpeisenplan_ID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSpeisenplan_ID.Visible = false;
            this.colSpeisenplan_ID.Width = 10;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.DataPropertyName = "Name";
            this.colName.FillWeight = 152.2843F;
            this.colName.HeaderText = "Name";
            this.colName.MinimumWidth = 100;
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // Beschreibung
            // 
            this.Beschreibung.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Beschreibung.DataPropertyName = "Beschreibung";
            this.Beschreibung.FillWeight = 65.0772F;
            this.Beschreibung.HeaderText = "Beschreibung";
            this.Beschreibung.MinimumWidth = 150;
            this.Beschreibung.Name = "Beschreibung";
            this.Beschreibung.ReadOnly = true;
            // 
            // Zeitstempel
            // 
            this.Zeitstempel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Zeitstempel.DataPropertyName = "Zeitstempel";
            this.Zeitstempel.FillWeight = 82.63854F;
            this.Zeitstempel.HeaderText = "Zeitstempel";
            this.Zeitstempel.MinimumWidth = 10;
            this.Zeitstempel.Name = "Zeitstempel";
            this.Zeitstempel.ReadOnly = true;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "1322180843_23.png");
            this.imageList1.Images.SetKeyName(1, "undo_256.png");
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = ".\\SolriNixHilfe.chm";
            // 
            // UC_SpeisenplanSuche
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this, "6001");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UC_SpeisenplanSuche";
            this.helpProvider1.SetShowHelp(this, true);
            this.Size = new System.Drawing.Size(1024, 710);
            this.Load += new System.EventHandler(this.UC_SpeisenplanSuche_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainerSpeisenplan.Panel1.ResumeLayout(false);
            this.splitContainerSpeisenplan.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSpeisenplan)).EndInit();
            this.splitContainerSpeisenplan.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanelKategorie.ResumeLayout(false);
            this.tableLayoutPanelKategorie.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceSammlung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Bereich)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_DACH)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Speisenplaene)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        public System.Windows.Forms.SplitContainer splitContainerSpeisenplan;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblStandardsuche;
        private System.Windows.Forms.TextBox txtSpeisenplanStandardsuche;
        private System.Windows.Forms.Button btnSpeisenplanStandardsuche;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelKategorie;
        private System.Windows.Forms.Label lblKategoriensuche;
        private System.Windows.Forms.Button btnKategorienSuche;
        private System.Windows.Forms.Label lbl_DACH_Gruppe;
        private System.Windows.Forms.ComboBox cb_DACH;
        private System.Windows.Forms.Label lbl_Bereich;
        private System.Windows.Forms.ComboBox cb_Bereich;
        private System.Windows.Forms.Label lblEinheit3;
        private System.Windows.Forms.Label lblEinheit2;
        private System.Windows.Forms.Label lblEinheit1;
        private System.Windows.Forms.Label lbl_PAL;
        private System.Windows.Forms.Button btn_Reset;
        private System.Windows.Forms.Label lblBeschreibung;
        private System.Windows.Forms.TextBox txtBeschreibung;
        private System.Windows.Forms.TextBox txtSpeiseplanname;
        private System.Windows.Forms.Label lblRezeptname;
        private System.Windows.Forms.DataGridView gv_Speisenplaene;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lblSammlung;
        private System.Windows.Forms.ComboBox cbSammlung;
        private System.Windows.Forms.BindingSource bindingSourceSammlung;
        private System.Windows.Forms.Label lbl_Personen;
        private System.Windows.Forms.BindingSource bindingSource_Bereich;
        private System.Windows.Forms.BindingSource bindingSource_DACH;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TextBox txt_Dauer;
        private System.Windows.Forms.TextBox txt_PAL;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btn_reset_standard;
        private System.Windows.Forms.Label SucheLeer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSpeisenplan_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Beschreibung;
        private System.Windows.Forms.DataGridViewTextBoxColumn Zeitstempel;
        private System.Windows.Forms.ComboBox cmbKategorie;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rBtnEigeneSpeisen;
        private System.Windows.Forms.RadioButton rbtnAlleSpeisen;
    }
}

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class UC_KlientenSuche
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_KlientenSuche));
            this.splitContainerSuche = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSuche = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_reset_standard = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tlpErweiterteSuche = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitel = new System.Windows.Forms.Label();
            this.lblAnrede = new System.Windows.Forms.Label();
            this.lblGeschlecht = new System.Windows.Forms.Label();
            this.txtNachname = new System.Windows.Forms.TextBox();
            this.txtVorname = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblOrt = new System.Windows.Forms.Label();
            this.txtKrankenkasse = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtGeburtsname = new System.Windows.Forms.TextBox();
            this.lblStrasse = new System.Windows.Forms.Label();
            this.txtAlterVon = new System.Windows.Forms.TextBox();
            this.lblNachname = new System.Windows.Forms.Label();
            this.lblVorname = new System.Windows.Forms.Label();
            this.txtPLZ = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAlterBis = new System.Windows.Forms.TextBox();
            this.txtStrasse = new System.Windows.Forms.TextBox();
            this.txtOrt = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cb_Merkmale = new System.Windows.Forms.ComboBox();
            this.attributAllgemeinBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gv_Attribut_Allgemein = new System.Windows.Forms.DataGridView();
            this.Merkmale_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Attribute_Kat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_loeschen_Allg = new System.Windows.Forms.Button();
            this.lbl_Kostform = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cb_Kostform = new System.Windows.Forms.ComboBox();
            this.attributKostformBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btn_loeschen_Diaet = new System.Windows.Forms.Button();
            this.gv_Kostform = new System.Windows.Forms.DataGridView();
            this.Attribut_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Attribute = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkMaennlich = new System.Windows.Forms.CheckBox();
            this.chkWeiblich = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.rBtnEigeneKlienten = new System.Windows.Forms.RadioButton();
            this.rBtnAlleKlienten = new System.Windows.Forms.RadioButton();
            this.btnErweiterteSuche = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.SucheLeer = new System.Windows.Forms.Label();
            this.gvSuche = new System.Windows.Forms.DataGridView();
            this.Kontakt_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vorname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nachname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Geburtsname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strasseDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pLZDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ortDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.berufDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.krankenkasseDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.klientBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewComboBoxColumn2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.errorProviderKlientSuche = new System.Windows.Forms.ErrorProvider(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSuche)).BeginInit();
            this.splitContainerSuche.Panel1.SuspendLayout();
            this.splitContainerSuche.Panel2.SuspendLayout();
            this.splitContainerSuche.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tlpErweiterteSuche.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.attributAllgemeinBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Attribut_Allgemein)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.attributKostformBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Kostform)).BeginInit();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvSuche)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.klientBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderKlientSuche)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerSuche
            // 
            this.splitContainerSuche.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.splitContainerSuche, "5002");
            this.helpProvider1.SetHelpNavigator(this.splitContainerSuche, System.Windows.Forms.HelpNavigator.TopicId);
            this.splitContainerSuche.IsSplitterFixed = true;
            this.splitContainerSuche.Location = new System.Drawing.Point(0, 0);
            this.splitContainerSuche.Name = "splitContainerSuche";
            this.splitContainerSuche.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerSuche.Panel1
            // 
            this.splitContainerSuche.Panel1.Controls.Add(this.tableLayoutPanel13);
            this.helpProvider1.SetHelpKeyword(this.splitContainerSuche.Panel1, "5001");
            this.helpProvider1.SetHelpNavigator(this.splitContainerSuche.Panel1, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetShowHelp(this.splitContainerSuche.Panel1, true);
            this.splitContainerSuche.Panel1MinSize = 0;
            // 
            // splitContainerSuche.Panel2
            // 
            this.splitContainerSuche.Panel2.Controls.Add(this.splitContainer1);
            this.helpProvider1.SetHelpKeyword(this.splitContainerSuche.Panel2, "5002");
            this.helpProvider1.SetHelpNavigator(this.splitContainerSuche.Panel2, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetShowHelp(this.splitContainerSuche.Panel2, true);
            this.helpProvider1.SetShowHelp(this.splitContainerSuche, true);
            this.splitContainerSuche.Size = new System.Drawing.Size(1127, 706);
            this.splitContainerSuche.SplitterDistance = 77;
            this.splitContainerSuche.TabIndex = 94;
            this.splitContainerSuche.Tag = "0";
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tableLayoutPanel13.ColumnCount = 3;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 233F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 333F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 561F));
            this.tableLayoutPanel13.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.txtSuche, 1, 1);
            this.tableLayoutPanel13.Controls.Add(this.panel1, 2, 1);
            this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel13.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel13.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.tableLayoutPanel13.RowCount = 2;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel13.Size = new System.Drawing.Size(1127, 77);
            this.tableLayoutPanel13.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel13.SetColumnSpan(this.label2, 2);
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(4, 7);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(558, 22);
            this.label2.TabIndex = 9;
            this.label2.Tag = "0";
            this.label2.Text = "Standardsuche";
            // 
            // txtSuche
            // 
            this.txtSuche.Location = new System.Drawing.Point(237, 33);
            this.txtSuche.Margin = new System.Windows.Forms.Padding(4);
            this.txtSuche.Name = "txtSuche";
            this.txtSuche.Size = new System.Drawing.Size(325, 24);
            this.txtSuche.TabIndex = 6;
            this.txtSuche.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchAfterEnterGlobal);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_reset_standard);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Location = new System.Drawing.Point(569, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(515, 45);
            this.panel1.TabIndex = 97;
            // 
            // btn_reset_standard
            // 
            this.btn_reset_standard.AutoSize = true;
            this.btn_reset_standard.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_reset_standard.ImageKey = "1322180843_23.png";
            this.btn_reset_standard.Location = new System.Drawing.Point(114, 0);
            this.btn_reset_standard.Name = "btn_reset_standard";
            this.btn_reset_standard.Size = new System.Drawing.Size(106, 27);
            this.btn_reset_standard.TabIndex = 97;
            this.btn_reset_standard.Tag = "0";
            this.btn_reset_standard.Text = "Zurücksetzen";
            this.btn_reset_standard.UseVisualStyleBackColor = true;
            this.btn_reset_standard.Click += new System.EventHandler(this.btn_reset_standard_Click);
            // 
            // button1
            // 
            this.button1.AutoSize = true;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.ImageKey = "1322180843_23.png";
            this.button1.Location = new System.Drawing.Point(3, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(105, 27);
            this.button1.TabIndex = 96;
            this.button1.Tag = "0";
            this.button1.Text = "Suchen";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnSuche_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tlpErweiterteSuche);
            this.splitContainer1.Panel1MinSize = 0;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.SucheLeer);
            this.splitContainer1.Panel2.Controls.Add(this.gvSuche);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.splitContainer1.Size = new System.Drawing.Size(1127, 625);
            this.splitContainer1.SplitterDistance = 382;
            this.splitContainer1.TabIndex = 93;
            this.splitContainer1.Tag = "0";
            // 
            // tlpErweiterteSuche
            // 
            this.tlpErweiterteSuche.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tlpErweiterteSuche.ColumnCount = 7;
            this.tlpErweiterteSuche.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpErweiterteSuche.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 119F));
            this.tlpErweiterteSuche.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpErweiterteSuche.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            this.tlpErweiterteSuche.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpErweiterteSuche.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpErweiterteSuche.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpErweiterteSuche.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpErweiterteSuche.Controls.Add(this.lblTitel, 0, 3);
            this.tlpErweiterteSuche.Controls.Add(this.lblAnrede, 0, 2);
            this.tlpErweiterteSuche.Controls.Add(this.lblGeschlecht, 0, 1);
            this.tlpErweiterteSuche.Controls.Add(this.txtNachname, 1, 3);
            this.tlpErweiterteSuche.Controls.Add(this.txtVorname, 1, 2);
            this.tlpErweiterteSuche.Controls.Add(this.label3, 5, 1);
            this.tlpErweiterteSuche.Controls.Add(this.lblOrt, 0, 8);
            this.tlpErweiterteSuche.Controls.Add(this.txtKrankenkasse, 1, 8);
            this.tlpErweiterteSuche.Controls.Add(this.label4, 0, 4);
            this.tlpErweiterteSuche.Controls.Add(this.txtGeburtsname, 1, 4);
            this.tlpErweiterteSuche.Controls.Add(this.lblStrasse, 0, 5);
            this.tlpErweiterteSuche.Controls.Add(this.txtAlterVon, 1, 5);
            this.tlpErweiterteSuche.Controls.Add(this.lblNachname, 0, 7);
            this.tlpErweiterteSuche.Controls.Add(this.lblVorname, 0, 6);
            this.tlpErweiterteSuche.Controls.Add(this.txtPLZ, 1, 7);
            this.tlpErweiterteSuche.Controls.Add(this.label6, 2, 5);
            this.tlpErweiterteSuche.Controls.Add(this.txtAlterBis, 3, 5);
            this.tlpErweiterteSuche.Controls.Add(this.txtStrasse, 1, 6);
            this.tlpErweiterteSuche.Controls.Add(this.txtOrt, 2, 7);
            this.tlpErweiterteSuche.Controls.Add(this.tableLayoutPanel2, 6, 1);
            this.tlpErweiterteSuche.Controls.Add(this.lbl_Kostform, 5, 5);
            this.tlpErweiterteSuche.Controls.Add(this.tableLayoutPanel1, 6, 5);
            this.tlpErweiterteSuche.Controls.Add(this.label5, 0, 0);
            this.tlpErweiterteSuche.Controls.Add(this.label1, 2, 1);
            this.tlpErweiterteSuche.Controls.Add(this.flowLayoutPanel2, 1, 1);
            this.tlpErweiterteSuche.Controls.Add(this.flowLayoutPanel3, 0, 10);
            this.tlpErweiterteSuche.Controls.Add(this.btnErweiterteSuche, 0, 9);
            this.tlpErweiterteSuche.Controls.Add(this.btnReset, 1, 9);
            this.tlpErweiterteSuche.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpErweiterteSuche.Location = new System.Drawing.Point(0, 0);
            this.tlpErweiterteSuche.Margin = new System.Windows.Forms.Padding(4);
            this.tlpErweiterteSuche.MinimumSize = new System.Drawing.Size(0, 320);
            this.tlpErweiterteSuche.Name = "tlpErweiterteSuche";
            this.tlpErweiterteSuche.RowCount = 11;
            this.tlpErweiterteSuche.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpErweiterteSuche.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpErweiterteSuche.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpErweiterteSuche.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpErweiterteSuche.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpErweiterteSuche.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpErweiterteSuche.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpErweiterteSuche.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tlpErweiterteSuche.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tlpErweiterteSuche.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tlpErweiterteSuche.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpErweiterteSuche.Size = new System.Drawing.Size(1127, 382);
            this.tlpErweiterteSuche.TabIndex = 92;
            // 
            // lblTitel
            // 
            this.lblTitel.AutoSize = true;
            this.lblTitel.BackColor = System.Drawing.Color.Transparent;
            this.lblTitel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitel.Location = new System.Drawing.Point(5, 104);
            this.lblTitel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.lblTitel.Size = new System.Drawing.Size(144, 32);
            this.lblTitel.TabIndex = 21;
            this.lblTitel.Tag = "0";
            this.lblTitel.Text = "Nachname";
            // 
            // lblAnrede
            // 
            this.lblAnrede.AutoSize = true;
            this.lblAnrede.BackColor = System.Drawing.Color.Transparent;
            this.lblAnrede.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAnrede.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnrede.Location = new System.Drawing.Point(4, 72);
            this.lblAnrede.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAnrede.Name = "lblAnrede";
            this.lblAnrede.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.lblAnrede.Size = new System.Drawing.Size(146, 32);
            this.lblAnrede.TabIndex = 77;
            this.lblAnrede.Tag = "0";
            this.lblAnrede.Text = "Vorname";
            // 
            // lblGeschlecht
            // 
            this.lblGeschlecht.AutoSize = true;
            this.lblGeschlecht.BackColor = System.Drawing.Color.Transparent;
            this.lblGeschlecht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGeschlecht.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGeschlecht.Location = new System.Drawing.Point(5, 40);
            this.lblGeschlecht.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblGeschlecht.Name = "lblGeschlecht";
            this.lblGeschlecht.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.lblGeschlecht.Size = new System.Drawing.Size(144, 32);
            this.lblGeschlecht.TabIndex = 73;
            this.lblGeschlecht.Tag = "0";
            this.lblGeschlecht.Text = "Geschlecht";
            // 
            // txtNachname
            // 
            this.tlpErweiterteSuche.SetColumnSpan(this.txtNachname, 3);
            this.txtNachname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNachname.Location = new System.Drawing.Point(157, 107);
            this.txtNachname.MinimumSize = new System.Drawing.Size(150, 4);
            this.txtNachname.Name = "txtNachname";
            this.txtNachname.Size = new System.Drawing.Size(274, 24);
            this.txtNachname.TabIndex = 4;
            this.txtNachname.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchAfterEnterDetail);
            // 
            // txtVorname
            // 
            this.tlpErweiterteSuche.SetColumnSpan(this.txtVorname, 3);
            this.txtVorname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtVorname.Location = new System.Drawing.Point(157, 75);
            this.txtVorname.MinimumSize = new System.Drawing.Size(150, 4);
            this.txtVorname.Name = "txtVorname";
            this.txtVorname.Size = new System.Drawing.Size(274, 24);
            this.txtVorname.TabIndex = 3;
            this.txtVorname.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchAfterEnterDetail);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(469, 40);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.tlpErweiterteSuche.SetRowSpan(this.label3, 2);
            this.label3.Size = new System.Drawing.Size(114, 64);
            this.label3.TabIndex = 124;
            this.label3.Text = "Kategorien/ Merkmale";
            // 
            // lblOrt
            // 
            this.lblOrt.AutoSize = true;
            this.lblOrt.BackColor = System.Drawing.Color.Transparent;
            this.lblOrt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOrt.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrt.Location = new System.Drawing.Point(5, 267);
            this.lblOrt.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblOrt.Name = "lblOrt";
            this.lblOrt.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.lblOrt.Size = new System.Drawing.Size(144, 47);
            this.lblOrt.TabIndex = 47;
            this.lblOrt.Tag = "0";
            this.lblOrt.Text = "Krankenkasse";
            // 
            // txtKrankenkasse
            // 
            this.tlpErweiterteSuche.SetColumnSpan(this.txtKrankenkasse, 3);
            this.txtKrankenkasse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtKrankenkasse.Location = new System.Drawing.Point(157, 270);
            this.txtKrankenkasse.Name = "txtKrankenkasse";
            this.txtKrankenkasse.Size = new System.Drawing.Size(274, 24);
            this.txtKrankenkasse.TabIndex = 11;
            this.txtKrankenkasse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchAfterEnterDetail);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(5, 136);
            this.label4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.label4.Size = new System.Drawing.Size(144, 32);
            this.label4.TabIndex = 126;
            this.label4.Tag = "0";
            this.label4.Text = "Geburtsname";
            // 
            // txtGeburtsname
            // 
            this.tlpErweiterteSuche.SetColumnSpan(this.txtGeburtsname, 3);
            this.txtGeburtsname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtGeburtsname.Location = new System.Drawing.Point(157, 139);
            this.txtGeburtsname.MinimumSize = new System.Drawing.Size(150, 4);
            this.txtGeburtsname.Name = "txtGeburtsname";
            this.txtGeburtsname.Size = new System.Drawing.Size(274, 24);
            this.txtGeburtsname.TabIndex = 5;
            // 
            // lblStrasse
            // 
            this.lblStrasse.AutoSize = true;
            this.lblStrasse.BackColor = System.Drawing.Color.Transparent;
            this.lblStrasse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStrasse.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStrasse.Location = new System.Drawing.Point(5, 168);
            this.lblStrasse.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblStrasse.Name = "lblStrasse";
            this.lblStrasse.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.lblStrasse.Size = new System.Drawing.Size(144, 34);
            this.lblStrasse.TabIndex = 46;
            this.lblStrasse.Tag = "0";
            this.lblStrasse.Text = "Alter";
            // 
            // txtAlterVon
            // 
            this.txtAlterVon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAlterVon.Location = new System.Drawing.Point(157, 171);
            this.txtAlterVon.Name = "txtAlterVon";
            this.txtAlterVon.Size = new System.Drawing.Size(113, 24);
            this.txtAlterVon.TabIndex = 6;
            this.txtAlterVon.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchAfterEnterDetail);
            // 
            // lblNachname
            // 
            this.lblNachname.AutoSize = true;
            this.lblNachname.BackColor = System.Drawing.Color.Transparent;
            this.lblNachname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNachname.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNachname.Location = new System.Drawing.Point(5, 236);
            this.lblNachname.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblNachname.Name = "lblNachname";
            this.lblNachname.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.lblNachname.Size = new System.Drawing.Size(144, 31);
            this.lblNachname.TabIndex = 25;
            this.lblNachname.Tag = "0";
            this.lblNachname.Text = "PLZ, Ort";
            // 
            // lblVorname
            // 
            this.lblVorname.AutoSize = true;
            this.lblVorname.BackColor = System.Drawing.Color.Transparent;
            this.lblVorname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVorname.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVorname.Location = new System.Drawing.Point(5, 202);
            this.lblVorname.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblVorname.Name = "lblVorname";
            this.lblVorname.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.lblVorname.Size = new System.Drawing.Size(144, 34);
            this.lblVorname.TabIndex = 23;
            this.lblVorname.Tag = "0";
            this.lblVorname.Text = "Straße";
            // 
            // txtPLZ
            // 
            this.txtPLZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPLZ.Location = new System.Drawing.Point(157, 239);
            this.txtPLZ.Name = "txtPLZ";
            this.txtPLZ.Size = new System.Drawing.Size(113, 24);
            this.txtPLZ.TabIndex = 9;
            this.txtPLZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchAfterEnterDetail);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(276, 168);
            this.label6.Name = "label6";
            this.label6.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label6.Size = new System.Drawing.Size(38, 34);
            this.label6.TabIndex = 120;
            this.label6.Text = "bis";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtAlterBis
            // 
            this.txtAlterBis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAlterBis.Location = new System.Drawing.Point(320, 171);
            this.txtAlterBis.Name = "txtAlterBis";
            this.txtAlterBis.Size = new System.Drawing.Size(111, 24);
            this.txtAlterBis.TabIndex = 7;
            this.txtAlterBis.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchAfterEnterDetail);
            // 
            // txtStrasse
            // 
            this.tlpErweiterteSuche.SetColumnSpan(this.txtStrasse, 3);
            this.txtStrasse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtStrasse.Location = new System.Drawing.Point(157, 205);
            this.txtStrasse.MinimumSize = new System.Drawing.Size(150, 4);
            this.txtStrasse.Name = "txtStrasse";
            this.txtStrasse.Size = new System.Drawing.Size(274, 24);
            this.txtStrasse.TabIndex = 8;
            this.txtStrasse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchAfterEnterDetail);
            // 
            // txtOrt
            // 
            this.tlpErweiterteSuche.SetColumnSpan(this.txtOrt, 2);
            this.txtOrt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOrt.Location = new System.Drawing.Point(276, 239);
            this.txtOrt.Name = "txtOrt";
            this.txtOrt.Size = new System.Drawing.Size(155, 24);
            this.txtOrt.TabIndex = 10;
            this.txtOrt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchAfterEnterDetail);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.cb_Merkmale, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.gv_Attribut_Allgemein, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.btn_loeschen_Allg, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(589, 43);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tlpErweiterteSuche.SetRowSpan(this.tableLayoutPanel2, 4);
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(535, 122);
            this.tableLayoutPanel2.TabIndex = 123;
            // 
            // cb_Merkmale
            // 
            this.cb_Merkmale.DataSource = this.attributAllgemeinBindingSource;
            this.cb_Merkmale.DisplayMember = "Attributname";
            this.cb_Merkmale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_Merkmale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Merkmale.FormattingEnabled = true;
            this.cb_Merkmale.Location = new System.Drawing.Point(112, 3);
            this.cb_Merkmale.MaximumSize = new System.Drawing.Size(280, 0);
            this.cb_Merkmale.Name = "cb_Merkmale";
            this.cb_Merkmale.Size = new System.Drawing.Size(280, 25);
            this.cb_Merkmale.TabIndex = 13;
            this.cb_Merkmale.ValueMember = "Attribut_ID";
            this.cb_Merkmale.SelectionChangeCommitted += new System.EventHandler(this.cb_Merkmale_SelectedIndexChanged);
            this.cb_Merkmale.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchAfterEnterDetail);
            // 
            // attributAllgemeinBindingSource
            // 
            this.attributAllgemeinBindingSource.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.Attribut);
            // 
            // gv_Attribut_Allgemein
            // 
            this.gv_Attribut_Allgemein.AllowDrop = true;
            this.gv_Attribut_Allgemein.AllowUserToAddRows = false;
            this.gv_Attribut_Allgemein.AllowUserToDeleteRows = false;
            this.gv_Attribut_Allgemein.AllowUserToResizeColumns = false;
            this.gv_Attribut_Allgemein.AllowUserToResizeRows = false;
            this.gv_Attribut_Allgemein.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_Attribut_Allgemein.BackgroundColor = System.Drawing.Color.White;
            this.gv_Attribut_Allgemein.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gv_Attribut_Allgemein.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_Attribut_Allgemein.ColumnHeadersVisible = false;
            this.gv_Attribut_Allgemein.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Merkmale_ID,
            this.Attribute_Kat});
            this.tableLayoutPanel2.SetColumnSpan(this.gv_Attribut_Allgemein, 2);
            this.gv_Attribut_Allgemein.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_Attribut_Allgemein.Location = new System.Drawing.Point(4, 35);
            this.gv_Attribut_Allgemein.Margin = new System.Windows.Forms.Padding(4);
            this.gv_Attribut_Allgemein.MultiSelect = false;
            this.gv_Attribut_Allgemein.Name = "gv_Attribut_Allgemein";
            this.gv_Attribut_Allgemein.ReadOnly = true;
            this.gv_Attribut_Allgemein.RowHeadersVisible = false;
            this.gv_Attribut_Allgemein.RowTemplate.Height = 24;
            this.gv_Attribut_Allgemein.Size = new System.Drawing.Size(527, 83);
            this.gv_Attribut_Allgemein.TabIndex = 4;
            // 
            // Merkmale_ID
            // 
            this.Merkmale_ID.HeaderText = "Merkmale_ID";
            this.Merkmale_ID.Name = "Merkmale_ID";
            this.Merkmale_ID.ReadOnly = true;
            this.Merkmale_ID.Visible = false;
            // 
            // Attribute_Kat
            // 
            this.Attribute_Kat.HeaderText = "Attribute_Kat";
            this.Attribute_Kat.Name = "Attribute_Kat";
            this.Attribute_Kat.ReadOnly = true;
            // 
            // btn_loeschen_Allg
            // 
            this.btn_loeschen_Allg.AutoSize = true;
            this.btn_loeschen_Allg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_loeschen_Allg.ImageIndex = 0;
            this.btn_loeschen_Allg.Location = new System.Drawing.Point(2, 2);
            this.btn_loeschen_Allg.Margin = new System.Windows.Forms.Padding(2);
            this.btn_loeschen_Allg.Name = "btn_loeschen_Allg";
            this.btn_loeschen_Allg.Size = new System.Drawing.Size(105, 27);
            this.btn_loeschen_Allg.TabIndex = 12;
            this.btn_loeschen_Allg.Text = "Entfernen";
            this.btn_loeschen_Allg.UseVisualStyleBackColor = true;
            this.btn_loeschen_Allg.Click += new System.EventHandler(this.btn_loeschen_Allg_Click);
            // 
            // lbl_Kostform
            // 
            this.lbl_Kostform.AutoSize = true;
            this.lbl_Kostform.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Kostform.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Kostform.Location = new System.Drawing.Point(469, 168);
            this.lbl_Kostform.Name = "lbl_Kostform";
            this.lbl_Kostform.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.tlpErweiterteSuche.SetRowSpan(this.lbl_Kostform, 2);
            this.lbl_Kostform.Size = new System.Drawing.Size(114, 68);
            this.lbl_Kostform.TabIndex = 0;
            this.lbl_Kostform.Text = "Diätetische  Vorgaben";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.cb_Kostform, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_loeschen_Diaet, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gv_Kostform, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(589, 171);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tlpErweiterteSuche.SetRowSpan(this.tableLayoutPanel1, 4);
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(535, 140);
            this.tableLayoutPanel1.TabIndex = 125;
            // 
            // cb_Kostform
            // 
            this.cb_Kostform.DataSource = this.attributKostformBindingSource;
            this.cb_Kostform.DisplayMember = "Attributname";
            this.cb_Kostform.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_Kostform.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Kostform.FormattingEnabled = true;
            this.cb_Kostform.Location = new System.Drawing.Point(112, 3);
            this.cb_Kostform.MaximumSize = new System.Drawing.Size(280, 0);
            this.cb_Kostform.Name = "cb_Kostform";
            this.cb_Kostform.Size = new System.Drawing.Size(280, 25);
            this.cb_Kostform.TabIndex = 15;
            this.cb_Kostform.ValueMember = "Attribut_ID";
            this.cb_Kostform.SelectionChangeCommitted += new System.EventHandler(this.cb_Kostform_SelectedIndexChanged);
            this.cb_Kostform.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchAfterEnterDetail);
            // 
            // attributKostformBindingSource
            // 
            this.attributKostformBindingSource.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.Attribut);
            // 
            // btn_loeschen_Diaet
            // 
            this.btn_loeschen_Diaet.AutoSize = true;
            this.btn_loeschen_Diaet.BackColor = System.Drawing.Color.Transparent;
            this.btn_loeschen_Diaet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_loeschen_Diaet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_loeschen_Diaet.ImageIndex = 0;
            this.btn_loeschen_Diaet.Location = new System.Drawing.Point(2, 2);
            this.btn_loeschen_Diaet.Margin = new System.Windows.Forms.Padding(2);
            this.btn_loeschen_Diaet.Name = "btn_loeschen_Diaet";
            this.btn_loeschen_Diaet.Size = new System.Drawing.Size(105, 27);
            this.btn_loeschen_Diaet.TabIndex = 14;
            this.btn_loeschen_Diaet.Text = "Entfernen";
            this.btn_loeschen_Diaet.UseVisualStyleBackColor = false;
            this.btn_loeschen_Diaet.Click += new System.EventHandler(this.btn_loeschen_Diaet_Click);
            // 
            // gv_Kostform
            // 
            this.gv_Kostform.AllowDrop = true;
            this.gv_Kostform.AllowUserToAddRows = false;
            this.gv_Kostform.AllowUserToDeleteRows = false;
            this.gv_Kostform.AllowUserToResizeColumns = false;
            this.gv_Kostform.AllowUserToResizeRows = false;
            this.gv_Kostform.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_Kostform.BackgroundColor = System.Drawing.Color.White;
            this.gv_Kostform.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gv_Kostform.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_Kostform.ColumnHeadersVisible = false;
            this.gv_Kostform.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Attribut_ID,
            this.Attribute});
            this.tableLayoutPanel1.SetColumnSpan(this.gv_Kostform, 2);
            this.gv_Kostform.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_Kostform.Location = new System.Drawing.Point(3, 34);
            this.gv_Kostform.MultiSelect = false;
            this.gv_Kostform.Name = "gv_Kostform";
            this.gv_Kostform.ReadOnly = true;
            this.gv_Kostform.RowHeadersVisible = false;
            this.gv_Kostform.RowTemplate.Height = 24;
            this.gv_Kostform.Size = new System.Drawing.Size(529, 103);
            this.gv_Kostform.TabIndex = 5;
            // 
            // Attribut_ID
            // 
            this.Attribut_ID.HeaderText = "Attribut_ID";
            this.Attribut_ID.Name = "Attribut_ID";
            this.Attribut_ID.ReadOnly = true;
            this.Attribut_ID.Visible = false;
            // 
            // Attribute
            // 
            this.Attribute.HeaderText = "Attribute";
            this.Attribute.Name = "Attribute";
            this.Attribute.ReadOnly = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.tlpErweiterteSuche.SetColumnSpan(this.label5, 2);
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(4, 0);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.label5.Size = new System.Drawing.Size(265, 40);
            this.label5.TabIndex = 11;
            this.label5.Tag = "0";
            this.label5.Text = "Kategoriensuche";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(437, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 17);
            this.label1.TabIndex = 88;
            // 
            // flowLayoutPanel2
            // 
            this.tlpErweiterteSuche.SetColumnSpan(this.flowLayoutPanel2, 3);
            this.flowLayoutPanel2.Controls.Add(this.chkMaennlich);
            this.flowLayoutPanel2.Controls.Add(this.chkWeiblich);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(154, 40);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(280, 32);
            this.flowLayoutPanel2.TabIndex = 136;
            // 
            // chkMaennlich
            // 
            this.chkMaennlich.AutoSize = true;
            this.chkMaennlich.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkMaennlich.Location = new System.Drawing.Point(3, 5);
            this.chkMaennlich.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.chkMaennlich.Name = "chkMaennlich";
            this.chkMaennlich.Size = new System.Drawing.Size(86, 21);
            this.chkMaennlich.TabIndex = 0;
            this.chkMaennlich.Text = "männlich";
            this.chkMaennlich.UseVisualStyleBackColor = true;
            this.chkMaennlich.CheckedChanged += new System.EventHandler(this.chkMaennlich_CheckedChanged);
            // 
            // chkWeiblich
            // 
            this.chkWeiblich.AutoSize = true;
            this.chkWeiblich.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkWeiblich.Location = new System.Drawing.Point(95, 5);
            this.chkWeiblich.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.chkWeiblich.Name = "chkWeiblich";
            this.chkWeiblich.Size = new System.Drawing.Size(79, 21);
            this.chkWeiblich.TabIndex = 1;
            this.chkWeiblich.Text = "weiblich";
            this.chkWeiblich.UseVisualStyleBackColor = true;
            this.chkWeiblich.CheckedChanged += new System.EventHandler(this.chkWeiblich_CheckedChanged);
            // 
            // flowLayoutPanel3
            // 
            this.tlpErweiterteSuche.SetColumnSpan(this.flowLayoutPanel3, 2);
            this.flowLayoutPanel3.Controls.Add(this.label7);
            this.flowLayoutPanel3.Controls.Add(this.rBtnEigeneKlienten);
            this.flowLayoutPanel3.Controls.Add(this.rBtnAlleKlienten);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(0, 358);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(273, 27);
            this.flowLayoutPanel3.TabIndex = 137;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Font = new System.Drawing.Font("Arial", 9F);
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 25);
            this.label7.TabIndex = 135;
            this.label7.Text = "Klienten:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rBtnEigeneKlienten
            // 
            this.rBtnEigeneKlienten.AutoSize = true;
            this.rBtnEigeneKlienten.Checked = true;
            this.rBtnEigeneKlienten.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rBtnEigeneKlienten.Location = new System.Drawing.Point(58, 3);
            this.rBtnEigeneKlienten.Name = "rBtnEigeneKlienten";
            this.rBtnEigeneKlienten.Size = new System.Drawing.Size(64, 19);
            this.rBtnEigeneKlienten.TabIndex = 133;
            this.rBtnEigeneKlienten.TabStop = true;
            this.rBtnEigeneKlienten.Text = "Eigene";
            this.rBtnEigeneKlienten.UseVisualStyleBackColor = true;
            // 
            // rBtnAlleKlienten
            // 
            this.rBtnAlleKlienten.AutoSize = true;
            this.rBtnAlleKlienten.Font = new System.Drawing.Font("Arial", 9F);
            this.rBtnAlleKlienten.Location = new System.Drawing.Point(128, 3);
            this.rBtnAlleKlienten.Name = "rBtnAlleKlienten";
            this.rBtnAlleKlienten.Size = new System.Drawing.Size(45, 19);
            this.rBtnAlleKlienten.TabIndex = 134;
            this.rBtnAlleKlienten.Text = "Alle";
            this.rBtnAlleKlienten.UseVisualStyleBackColor = true;
            // 
            // btnErweiterteSuche
            // 
            this.btnErweiterteSuche.AutoSize = true;
            this.btnErweiterteSuche.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnErweiterteSuche.ImageKey = "1322180843_23.png";
            this.btnErweiterteSuche.Location = new System.Drawing.Point(3, 317);
            this.btnErweiterteSuche.Name = "btnErweiterteSuche";
            this.btnErweiterteSuche.Size = new System.Drawing.Size(105, 27);
            this.btnErweiterteSuche.TabIndex = 18;
            this.btnErweiterteSuche.Tag = "0";
            this.btnErweiterteSuche.Text = "Suchen";
            this.btnErweiterteSuche.UseVisualStyleBackColor = true;
            this.btnErweiterteSuche.Click += new System.EventHandler(this.btnErweiterteSuche_Click);
            // 
            // btnReset
            // 
            this.btnReset.AutoSize = true;
            this.btnReset.Location = new System.Drawing.Point(157, 317);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(106, 27);
            this.btnReset.TabIndex = 19;
            this.btnReset.Tag = "0";
            this.btnReset.Text = "Zurücksetzen";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // SucheLeer
            // 
            this.SucheLeer.AutoSize = true;
            this.SucheLeer.Enabled = false;
            this.SucheLeer.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SucheLeer.Location = new System.Drawing.Point(4, 37);
            this.SucheLeer.Name = "SucheLeer";
            this.SucheLeer.Size = new System.Drawing.Size(175, 20);
            this.SucheLeer.TabIndex = 17;
            this.SucheLeer.Text = "Kein Eintrag wurde gefunden";
            this.SucheLeer.Visible = false;
            // 
            // gvSuche
            // 
            this.gvSuche.AllowUserToAddRows = false;
            this.gvSuche.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gvSuche.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gvSuche.AutoGenerateColumns = false;
            this.gvSuche.BackgroundColor = System.Drawing.Color.White;
            this.gvSuche.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gvSuche.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvSuche.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Kontakt_ID,
            this.Vorname,
            this.Nachname,
            this.Geburtsname,
            this.strasseDataGridViewTextBoxColumn,
            this.pLZDataGridViewTextBoxColumn,
            this.ortDataGridViewTextBoxColumn,
            this.berufDataGridViewTextBoxColumn,
            this.krankenkasseDataGridViewTextBoxColumn});
            this.gvSuche.DataSource = this.klientBindingSource;
            this.gvSuche.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvSuche.Location = new System.Drawing.Point(0, 0);
            this.gvSuche.Margin = new System.Windows.Forms.Padding(4);
            this.gvSuche.Name = "gvSuche";
            this.gvSuche.ReadOnly = true;
            this.gvSuche.RowHeadersVisible = false;
            this.gvSuche.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.gvSuche.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gvSuche.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvSuche.Size = new System.Drawing.Size(1124, 239);
            this.gvSuche.TabIndex = 16;
            this.gvSuche.Tag = "0";
            this.gvSuche.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv_Suche_DoubleClick);
            this.gvSuche.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvSuche_ColumnHeaderMouseClick_1);
            this.gvSuche.SelectionChanged += new System.EventHandler(this.gvSuche_SelectionChanged);
            this.gvSuche.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gv_Suche_KeyDown);
            // 
            // Kontakt_ID
            // 
            this.Kontakt_ID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Kontakt_ID.DataPropertyName = "Kontakt_ID";
            this.Kontakt_ID.HeaderText = "Kontakt_ID";
            this.Kontakt_ID.Name = "Kontakt_ID";
            this.Kontakt_ID.ReadOnly = true;
            this.Kontakt_ID.Visible = false;
            // 
            // Vorname
            // 
            this.Vorname.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Vorname.DataPropertyName = "Vorname";
            this.Vorname.FillWeight = 30F;
            this.Vorname.HeaderText = "Vorname";
            this.Vorname.Name = "Vorname";
            this.Vorname.ReadOnly = true;
            // 
            // Nachname
            // 
            this.Nachname.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Nachname.DataPropertyName = "Nachname";
            this.Nachname.FillWeight = 30F;
            this.Nachname.HeaderText = "Nachname";
            this.Nachname.Name = "Nachname";
            this.Nachname.ReadOnly = true;
            // 
            // Geburtsname
            // 
            this.Geburtsname.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Geburtsname.DataPropertyName = "Geburtsname";
            this.Geburtsname.FillWeight = 15F;
            this.Geburtsname.HeaderText = "Geburtsname";
            this.Geburtsname.Name = "Geburtsname";
            this.Geburtsname.ReadOnly = true;
            // 
            // strasseDataGridViewTextBoxColumn
            // 
            this.strasseDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.strasseDataGridViewTextBoxColumn.DataPropertyName = "Strasse";
            this.strasseDataGridViewTextBoxColumn.FillWeight = 15F;
            this.strasseDataGridViewTextBoxColumn.HeaderText = "Straße";
            this.strasseDataGridViewTextBoxColumn.Name = "strasseDataGridViewTextBoxColumn";
            this.strasseDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // pLZDataGridViewTextBoxColumn
            // 
            this.pLZDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.pLZDataGridViewTextBoxColumn.DataPropertyName = "PLZ";
            this.pLZDataGridViewTextBoxColumn.FillWeight = 10F;
            this.pLZDataGridViewTextBoxColumn.HeaderText = "PLZ";
            this.pLZDataGridViewTextBoxColumn.Name = "pLZDataGridViewTextBoxColumn";
            this.pLZDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ortDataGridViewTextBoxColumn
            // 
            this.ortDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ortDataGridViewTextBoxColumn.DataPropertyName = "Ort";
            this.ortDataGridViewTextBoxColumn.FillWeight = 15F;
            this.ortDataGridViewTextBoxColumn.HeaderText = "Ort";
            this.ortDataGridViewTextBoxColumn.Name = "ortDataGridViewTextBoxColumn";
            this.ortDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // berufDataGridViewTextBoxColumn
            // 
            this.berufDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.berufDataGridViewTextBoxColumn.DataPropertyName = "Beruf";
            this.berufDataGridViewTextBoxColumn.FillWeight = 15F;
            this.berufDataGridViewTextBoxColumn.HeaderText = "Beruf";
            this.berufDataGridViewTextBoxColumn.Name = "berufDataGridViewTextBoxColumn";
            this.berufDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // krankenkasseDataGridViewTextBoxColumn
            // 
            this.krankenkasseDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.krankenkasseDataGridViewTextBoxColumn.DataPropertyName = "Krankenkasse";
            this.krankenkasseDataGridViewTextBoxColumn.FillWeight = 10F;
            this.krankenkasseDataGridViewTextBoxColumn.HeaderText = "KK";
            this.krankenkasseDataGridViewTextBoxColumn.Name = "krankenkasseDataGridViewTextBoxColumn";
            this.krankenkasseDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // klientBindingSource
            // 
            this.klientBindingSource.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.Klient);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "1322180843_23.png");
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "delete-icon.png");
            // 
            // dataGridViewComboBoxColumn1
            // 
            this.dataGridViewComboBoxColumn1.DataPropertyName = "Parameter";
            this.dataGridViewComboBoxColumn1.HeaderText = "Parameter";
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            this.dataGridViewComboBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewComboBoxColumn2
            // 
            this.dataGridViewComboBoxColumn2.DataPropertyName = "Parameter";
            this.dataGridViewComboBoxColumn2.HeaderText = "Parameter";
            this.dataGridViewComboBoxColumn2.Name = "dataGridViewComboBoxColumn2";
            this.dataGridViewComboBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewComboBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // errorProviderKlientSuche
            // 
            this.errorProviderKlientSuche.ContainerControl = this;
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = ".\\SolriNixHilfe.chm";
            // 
            // UC_KlientenSuche
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.splitContainerSuche);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this, "");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UC_KlientenSuche";
            this.helpProvider1.SetShowHelp(this, true);
            this.Size = new System.Drawing.Size(1127, 706);
            this.Load += new System.EventHandler(this.UC_KlientenSuche_Load);
            this.splitContainerSuche.Panel1.ResumeLayout(false);
            this.splitContainerSuche.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSuche)).EndInit();
            this.splitContainerSuche.ResumeLayout(false);
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tlpErweiterteSuche.ResumeLayout(false);
            this.tlpErweiterteSuche.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.attributAllgemeinBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Attribut_Allgemein)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.attributKostformBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Kostform)).EndInit();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvSuche)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.klientBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderKlientSuche)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSuche;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        public System.Windows.Forms.SplitContainer splitContainerSuche;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tlpErweiterteSuche;
        private System.Windows.Forms.Label lblTitel;
        private System.Windows.Forms.Label lblVorname;
        private System.Windows.Forms.Label lblNachname;
        private System.Windows.Forms.Label lblAnrede;
        private System.Windows.Forms.Label lblGeschlecht;
        private System.Windows.Forms.Label lblOrt;
        private System.Windows.Forms.Label lblStrasse;
        private System.Windows.Forms.TextBox txtNachname;
        private System.Windows.Forms.TextBox txtStrasse;
        private System.Windows.Forms.TextBox txtKrankenkasse;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnErweiterteSuche;
        private System.Windows.Forms.TextBox txtPLZ;
        private System.Windows.Forms.TextBox txtOrt;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn2;
        private System.Windows.Forms.TextBox txtVorname;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtAlterVon;
        private System.Windows.Forms.TextBox txtAlterBis;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbl_Kostform;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.BindingSource attributKostformBindingSource;
        private System.Windows.Forms.BindingSource attributAllgemeinBindingSource;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.BindingSource klientBindingSource;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtGeburtsname;
        private System.Windows.Forms.DataGridView gvSuche;
        private System.Windows.Forms.ErrorProvider errorProviderKlientSuche;
         private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.RadioButton rBtnEigeneKlienten;
        private System.Windows.Forms.RadioButton rBtnAlleKlienten;
        private System.Windows.Forms.CheckBox chkMaennlich;
        private System.Windows.Forms.CheckBox chkWeiblich;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ComboBox cb_Merkmale;
        private System.Windows.Forms.DataGridView gv_Attribut_Allgemein;
        private System.Windows.Forms.DataGridViewTextBoxColumn Merkmale_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Attribute_Kat;
        private System.Windows.Forms.Button btn_loeschen_Allg;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ComboBox cb_Kostform;
        private System.Windows.Forms.Button btn_loeschen_Diaet;
        private System.Windows.Forms.DataGridView gv_Kostform;
        private System.Windows.Forms.DataGridViewTextBoxColumn Attribut_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Attribute;
        private System.Windows.Forms.DataGridViewTextBoxColumn Kontakt_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Vorname;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nachname;
        private System.Windows.Forms.DataGridViewTextBoxColumn Geburtsname;
        private System.Windows.Forms.DataGridViewTextBoxColumn strasseDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pLZDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ortDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn berufDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn krankenkasseDataGridViewTextBoxColumn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_reset_standard;
        private System.Windows.Forms.Label SucheLeer;
    }
}

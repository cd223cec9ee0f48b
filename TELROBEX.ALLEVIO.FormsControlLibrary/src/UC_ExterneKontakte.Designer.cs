namespace TELROBEX.ALLEVIO.FormsControlLibrary {
    partial class UC_ExterneKontakte {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.errorProvider_ExterneKontakte = new System.Windows.Forms.ErrorProvider(this.components);
            this.sC_ExtKontakte = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.gv_ExterneKontakte = new System.Windows.Forms.DataGridView();
            this.Ext_Kontakt_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Firma = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vorname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nachname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strasseDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pLZDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ortDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.extKontakt_BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lbl_Uebersicht = new System.Windows.Forms.Label();
            this.lblKategorie = new System.Windows.Forms.Label();
            this.txtFreitext = new System.Windows.Forms.TextBox();
            this.cbKategorie = new System.Windows.Forms.ComboBox();
            this.bs_KategorieExterneKontakte = new System.Windows.Forms.BindingSource(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSuchen = new System.Windows.Forms.Button();
            this.btn_reset_standard = new System.Windows.Forms.Button();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cbAnrede = new System.Windows.Forms.ComboBox();
            this.lblTitel = new System.Windows.Forms.Label();
            this.lblVorname = new System.Windows.Forms.Label();
            this.lblNachname = new System.Windows.Forms.Label();
            this.txtNachname = new System.Windows.Forms.TextBoxEx();
            this.lblAnrede = new System.Windows.Forms.Label();
            this.txtVorname = new System.Windows.Forms.TextBoxEx();
            this.txtTitel = new System.Windows.Forms.TextBoxEx();
            this.lblMobil = new System.Windows.Forms.Label();
            this.txtMobil = new System.Windows.Forms.TextBoxEx();
            this.lblTelefon = new System.Windows.Forms.Label();
            this.txtTel = new System.Windows.Forms.TextBoxEx();
            this.lbl_extKontakt = new System.Windows.Forms.Label();
            this.lblStrasse = new System.Windows.Forms.Label();
            this.txtStraße = new System.Windows.Forms.TextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.txtAdresszusatz = new System.Windows.Forms.TextBoxEx();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.txtPLZ = new System.Windows.Forms.TextBoxEx();
            this.txtOrt = new System.Windows.Forms.TextBoxEx();
            this.lblOrt = new System.Windows.Forms.Label();
            this.lblLand = new System.Windows.Forms.Label();
            this.cbCountry = new System.Windows.Forms.ComboBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lbl_Fax = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBoxEx();
            this.txt_Fax = new System.Windows.Forms.TextBoxEx();
            this.lbl_Firmenname = new System.Windows.Forms.Label();
            this.txt_Firmenname = new System.Windows.Forms.TextBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.cbKategorieAuswahl = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_ExterneKontakte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sC_ExtKontakte)).BeginInit();
            this.sC_ExtKontakte.Panel1.SuspendLayout();
            this.sC_ExtKontakte.Panel2.SuspendLayout();
            this.sC_ExtKontakte.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_ExterneKontakte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extKontakt_BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_KategorieExterneKontakte)).BeginInit();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider_ExterneKontakte
            // 
            this.errorProvider_ExterneKontakte.ContainerControl = this;
            // 
            // sC_ExtKontakte
            // 
            this.sC_ExtKontakte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sC_ExtKontakte.Location = new System.Drawing.Point(0, 0);
            this.sC_ExtKontakte.Name = "sC_ExtKontakte";
            // 
            // sC_ExtKontakte.Panel1
            // 
            this.sC_ExtKontakte.Panel1.Controls.Add(this.tableLayoutPanel2);
            // 
            // sC_ExtKontakte.Panel2
            // 
            this.sC_ExtKontakte.Panel2.Controls.Add(this.tableLayoutPanel4);
            this.sC_ExtKontakte.Panel2Collapsed = true;
            this.sC_ExtKontakte.Size = new System.Drawing.Size(1024, 601);
            this.sC_ExtKontakte.SplitterDistance = 341;
            this.sC_ExtKontakte.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 7;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 205F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 192F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 362F));
            this.tableLayoutPanel2.Controls.Add(this.gv_ExterneKontakte, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.lbl_Uebersicht, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblKategorie, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtFreitext, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.cbKategorie, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.label2, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 5, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1024, 601);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // gv_ExterneKontakte
            // 
            this.gv_ExterneKontakte.AllowUserToAddRows = false;
            this.gv_ExterneKontakte.AllowUserToDeleteRows = false;
            this.gv_ExterneKontakte.AllowUserToResizeColumns = false;
            this.gv_ExterneKontakte.AllowUserToResizeRows = false;
            this.gv_ExterneKontakte.AutoGenerateColumns = false;
            this.gv_ExterneKontakte.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_ExterneKontakte.BackgroundColor = System.Drawing.Color.White;
            this.gv_ExterneKontakte.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gv_ExterneKontakte.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_ExterneKontakte.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Ext_Kontakt_ID,
            this.Firma,
            this.Vorname,
            this.Nachname,
            this.strasseDataGridViewTextBoxColumn,
            this.pLZDataGridViewTextBoxColumn,
            this.ortDataGridViewTextBoxColumn});
            this.tableLayoutPanel2.SetColumnSpan(this.gv_ExterneKontakte, 7);
            this.gv_ExterneKontakte.DataSource = this.extKontakt_BindingSource;
            this.gv_ExterneKontakte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_ExterneKontakte.Location = new System.Drawing.Point(3, 109);
            this.gv_ExterneKontakte.MultiSelect = false;
            this.gv_ExterneKontakte.Name = "gv_ExterneKontakte";
            this.gv_ExterneKontakte.ReadOnly = true;
            this.gv_ExterneKontakte.RowHeadersVisible = false;
            this.gv_ExterneKontakte.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv_ExterneKontakte.Size = new System.Drawing.Size(1018, 464);
            this.gv_ExterneKontakte.TabIndex = 1;
            this.gv_ExterneKontakte.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gv_ExterneKontakte_CellMouseDoubleClick);
            this.gv_ExterneKontakte.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gv_ExterneKontakte_ColumnHeaderMouseClick);
            this.gv_ExterneKontakte.Paint += new System.Windows.Forms.PaintEventHandler(this.gv_ExterneKontakte_Paint);
            this.gv_ExterneKontakte.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gv_ExterneKontakte_KeyDown);
            // 
            // Ext_Kontakt_ID
            // 
            this.Ext_Kontakt_ID.DataPropertyName = "Kontakt_ID";
            this.Ext_Kontakt_ID.HeaderText = "Kontakt_ID";
            this.Ext_Kontakt_ID.Name = "Ext_Kontakt_ID";
            this.Ext_Kontakt_ID.ReadOnly = true;
            this.Ext_Kontakt_ID.Visible = false;
            // 
            // Firma
            // 
            this.Firma.DataPropertyName = "Firma";
            this.Firma.HeaderText = "Firma";
            this.Firma.Name = "Firma";
            this.Firma.ReadOnly = true;
            // 
            // Vorname
            // 
            this.Vorname.DataPropertyName = "Vorname";
            this.Vorname.HeaderText = "Vorname";
            this.Vorname.Name = "Vorname";
            this.Vorname.ReadOnly = true;
            // 
            // Nachname
            // 
            this.Nachname.DataPropertyName = "Nachname";
            this.Nachname.HeaderText = "Nachname";
            this.Nachname.Name = "Nachname";
            this.Nachname.ReadOnly = true;
            // 
            // strasseDataGridViewTextBoxColumn
            // 
            this.strasseDataGridViewTextBoxColumn.DataPropertyName = "Strasse";
            this.strasseDataGridViewTextBoxColumn.HeaderText = "Straße";
            this.strasseDataGridViewTextBoxColumn.Name = "strasseDataGridViewTextBoxColumn";
            this.strasseDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // pLZDataGridViewTextBoxColumn
            // 
            this.pLZDataGridViewTextBoxColumn.DataPropertyName = "PLZ";
            this.pLZDataGridViewTextBoxColumn.HeaderText = "PLZ";
            this.pLZDataGridViewTextBoxColumn.Name = "pLZDataGridViewTextBoxColumn";
            this.pLZDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ortDataGridViewTextBoxColumn
            // 
            this.ortDataGridViewTextBoxColumn.DataPropertyName = "Ort";
            this.ortDataGridViewTextBoxColumn.HeaderText = "Ort";
            this.ortDataGridViewTextBoxColumn.Name = "ortDataGridViewTextBoxColumn";
            this.ortDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // extKontakt_BindingSource
            // 
            this.extKontakt_BindingSource.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.Externe_Kontakte);
            // 
            // lbl_Uebersicht
            // 
            this.lbl_Uebersicht.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.lbl_Uebersicht, 2);
            this.lbl_Uebersicht.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Uebersicht.Location = new System.Drawing.Point(3, 0);
            this.lbl_Uebersicht.Name = "lbl_Uebersicht";
            this.lbl_Uebersicht.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lbl_Uebersicht.Size = new System.Drawing.Size(84, 32);
            this.lbl_Uebersicht.TabIndex = 0;
            this.lbl_Uebersicht.Text = "Kontakte";
            // 
            // lblKategorie
            // 
            this.lblKategorie.AutoSize = true;
            this.lblKategorie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblKategorie.Location = new System.Drawing.Point(3, 50);
            this.lblKategorie.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.lblKategorie.Name = "lblKategorie";
            this.lblKategorie.Size = new System.Drawing.Size(88, 31);
            this.lblKategorie.TabIndex = 3;
            this.lblKategorie.Text = "Suche nach";
            // 
            // txtFreitext
            // 
            this.txtFreitext.Location = new System.Drawing.Point(97, 48);
            this.txtFreitext.Name = "txtFreitext";
            this.txtFreitext.Size = new System.Drawing.Size(199, 25);
            this.txtFreitext.TabIndex = 4;
            this.txtFreitext.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchAfterEnter);
            // 
            // cbKategorie
            // 
            this.cbKategorie.DataSource = this.bs_KategorieExterneKontakte;
            this.cbKategorie.DisplayMember = "Kategoriename";
            this.cbKategorie.FormattingEnabled = true;
            this.cbKategorie.Location = new System.Drawing.Point(327, 48);
            this.cbKategorie.Name = "cbKategorie";
            this.cbKategorie.Size = new System.Drawing.Size(186, 25);
            this.cbKategorie.TabIndex = 5;
            this.cbKategorie.ValueMember = "Kategorie_ID";
            this.cbKategorie.DropDown += new System.EventHandler(this.cbKategorie_DropDown);
            // 
            // bs_KategorieExterneKontakte
            // 
            this.bs_KategorieExterneKontakte.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.Kategorie_ExterneKontakte);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(302, 50);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 31);
            this.label2.TabIndex = 7;
            this.label2.Text = "in";
            // 
            // panel1
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.panel1, 2);
            this.panel1.Controls.Add(this.btnSuchen);
            this.panel1.Controls.Add(this.btn_reset_standard);
            this.panel1.Location = new System.Drawing.Point(576, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(445, 30);
            this.panel1.TabIndex = 99;
            // 
            // btnSuchen
            // 
            this.btnSuchen.Location = new System.Drawing.Point(3, -1);
            this.btnSuchen.Name = "btnSuchen";
            this.btnSuchen.Size = new System.Drawing.Size(85, 30);
            this.btnSuchen.TabIndex = 6;
            this.btnSuchen.Text = "Suche";
            this.btnSuchen.UseVisualStyleBackColor = true;
            this.btnSuchen.Click += new System.EventHandler(this.btnSuchen_Click);
            // 
            // btn_reset_standard
            // 
            this.btn_reset_standard.AutoSize = true;
            this.btn_reset_standard.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_reset_standard.ImageKey = "1322180843_23.png";
            this.btn_reset_standard.Location = new System.Drawing.Point(106, 0);
            this.btn_reset_standard.Name = "btn_reset_standard";
            this.btn_reset_standard.Size = new System.Drawing.Size(106, 30);
            this.btn_reset_standard.TabIndex = 98;
            this.btn_reset_standard.Tag = "0";
            this.btn_reset_standard.Text = "Zurücksetzen";
            this.btn_reset_standard.UseVisualStyleBackColor = true;
            this.btn_reset_standard.Click += new System.EventHandler(this.btn_reset_standard_Click);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 601F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 601F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(96, 100);
            this.tableLayoutPanel4.TabIndex = 91;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel4.SetColumnSpan(this.tableLayoutPanel1, 5);
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanel1.Controls.Add(this.cbAnrede, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblTitel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblVorname, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblNachname, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtNachname, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblAnrede, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtVorname, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtTitel, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblMobil, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.txtMobil, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblTelefon, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.txtTel, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.lbl_extKontakt, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblStrasse, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtStraße, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.label1, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtAdresszusatz, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblOrt, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblLand, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.cbCountry, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblEmail, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Fax, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.txtEmail, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.txt_Fax, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Firmenname, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.txt_Firmenname, 4, 7);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbKategorieAuswahl, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 12;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(90, 595);
            this.tableLayoutPanel1.TabIndex = 89;
            // 
            // cbAnrede
            // 
            this.cbAnrede.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.extKontakt_BindingSource, "Anrede", true));
            this.cbAnrede.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbAnrede.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAnrede.FormattingEnabled = true;
            this.cbAnrede.Items.AddRange(new object[] {
            "Herr",
            "Frau"});
            this.cbAnrede.Location = new System.Drawing.Point(133, 73);
            this.cbAnrede.MaxLength = 10;
            this.cbAnrede.Name = "cbAnrede";
            this.cbAnrede.Size = new System.Drawing.Size(1, 25);
            this.cbAnrede.TabIndex = 1;
            // 
            // lblTitel
            // 
            this.lblTitel.AutoSize = true;
            this.lblTitel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitel.Location = new System.Drawing.Point(4, 104);
            this.lblTitel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblTitel.Size = new System.Drawing.Size(122, 34);
            this.lblTitel.TabIndex = 21;
            this.lblTitel.Text = "Titel";
            // 
            // lblVorname
            // 
            this.lblVorname.AutoSize = true;
            this.lblVorname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVorname.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVorname.Location = new System.Drawing.Point(4, 138);
            this.lblVorname.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVorname.Name = "lblVorname";
            this.lblVorname.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblVorname.Size = new System.Drawing.Size(122, 34);
            this.lblVorname.TabIndex = 23;
            this.lblVorname.Text = "Vorname";
            // 
            // lblNachname
            // 
            this.lblNachname.AutoSize = true;
            this.lblNachname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNachname.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNachname.Location = new System.Drawing.Point(4, 172);
            this.lblNachname.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNachname.Name = "lblNachname";
            this.lblNachname.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblNachname.Size = new System.Drawing.Size(122, 34);
            this.lblNachname.TabIndex = 25;
            this.lblNachname.Text = "Nachname";
            // 
            // txtNachname
            // 
            this.txtNachname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.extKontakt_BindingSource, "Nachname", true));
            this.txtNachname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNachname.Location = new System.Drawing.Point(133, 175);
            this.txtNachname.MaxLength = 50;
            this.txtNachname.Name = "txtNachname";
            this.txtNachname.Size = new System.Drawing.Size(1, 25);
            this.txtNachname.TabIndex = 4;
            // 
            // lblAnrede
            // 
            this.lblAnrede.AutoSize = true;
            this.lblAnrede.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAnrede.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnrede.Location = new System.Drawing.Point(4, 70);
            this.lblAnrede.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAnrede.Name = "lblAnrede";
            this.lblAnrede.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblAnrede.Size = new System.Drawing.Size(122, 34);
            this.lblAnrede.TabIndex = 77;
            this.lblAnrede.Text = "Anrede";
            // 
            // txtVorname
            // 
            this.txtVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.extKontakt_BindingSource, "Vorname", true));
            this.txtVorname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtVorname.Location = new System.Drawing.Point(133, 141);
            this.txtVorname.MaxLength = 50;
            this.txtVorname.Name = "txtVorname";
            this.txtVorname.Size = new System.Drawing.Size(1, 25);
            this.txtVorname.TabIndex = 3;
            // 
            // txtTitel
            // 
            this.txtTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.extKontakt_BindingSource, "Titel", true));
            this.txtTitel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTitel.Location = new System.Drawing.Point(133, 107);
            this.txtTitel.MaxLength = 50;
            this.txtTitel.Name = "txtTitel";
            this.txtTitel.Size = new System.Drawing.Size(1, 25);
            this.txtTitel.TabIndex = 2;
            // 
            // lblMobil
            // 
            this.lblMobil.AutoSize = true;
            this.lblMobil.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMobil.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMobil.Location = new System.Drawing.Point(4, 274);
            this.lblMobil.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMobil.Name = "lblMobil";
            this.lblMobil.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblMobil.Size = new System.Drawing.Size(122, 34);
            this.lblMobil.TabIndex = 51;
            this.lblMobil.Text = "Mobil:";
            // 
            // txtMobil
            // 
            this.txtMobil.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.extKontakt_BindingSource, "Handy", true));
            this.txtMobil.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMobil.Location = new System.Drawing.Point(133, 277);
            this.txtMobil.MaxLength = 50;
            this.txtMobil.Name = "txtMobil";
            this.txtMobil.Size = new System.Drawing.Size(1, 25);
            this.txtMobil.TabIndex = 6;
            // 
            // lblTelefon
            // 
            this.lblTelefon.AutoSize = true;
            this.lblTelefon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTelefon.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTelefon.Location = new System.Drawing.Point(4, 240);
            this.lblTelefon.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTelefon.Name = "lblTelefon";
            this.lblTelefon.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblTelefon.Size = new System.Drawing.Size(122, 34);
            this.lblTelefon.TabIndex = 50;
            this.lblTelefon.Text = "Telefon";
            // 
            // txtTel
            // 
            this.txtTel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.extKontakt_BindingSource, "Telefon", true));
            this.txtTel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTel.Location = new System.Drawing.Point(133, 243);
            this.txtTel.MaxLength = 50;
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(1, 25);
            this.txtTel.TabIndex = 5;
            // 
            // lbl_extKontakt
            // 
            this.lbl_extKontakt.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lbl_extKontakt, 2);
            this.lbl_extKontakt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_extKontakt.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_extKontakt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lbl_extKontakt.Location = new System.Drawing.Point(3, 0);
            this.lbl_extKontakt.Name = "lbl_extKontakt";
            this.lbl_extKontakt.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lbl_extKontakt.Size = new System.Drawing.Size(5, 38);
            this.lbl_extKontakt.TabIndex = 91;
            this.lbl_extKontakt.Text = "Externer Kontakt";
            // 
            // lblStrasse
            // 
            this.lblStrasse.AutoSize = true;
            this.lblStrasse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStrasse.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStrasse.Location = new System.Drawing.Point(45, 70);
            this.lblStrasse.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStrasse.Name = "lblStrasse";
            this.lblStrasse.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblStrasse.Size = new System.Drawing.Size(122, 34);
            this.lblStrasse.TabIndex = 46;
            this.lblStrasse.Text = "Straße, Nr.";
            // 
            // txtStraße
            // 
            this.txtStraße.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.extKontakt_BindingSource, "Strasse", true));
            this.txtStraße.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtStraße.Location = new System.Drawing.Point(174, 73);
            this.txtStraße.MaxLength = 50;
            this.txtStraße.Name = "txtStraße";
            this.txtStraße.Size = new System.Drawing.Size(1, 25);
            this.txtStraße.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(45, 104);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.label1.Size = new System.Drawing.Size(122, 34);
            this.label1.TabIndex = 81;
            this.label1.Text = "Adresszusatz";
            // 
            // txtAdresszusatz
            // 
            this.txtAdresszusatz.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.extKontakt_BindingSource, "Adresszusatz", true));
            this.txtAdresszusatz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAdresszusatz.Location = new System.Drawing.Point(174, 107);
            this.txtAdresszusatz.MaxLength = 50;
            this.txtAdresszusatz.Name = "txtAdresszusatz";
            this.txtAdresszusatz.Size = new System.Drawing.Size(1, 25);
            this.txtAdresszusatz.TabIndex = 10;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel3, 2);
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel3.Controls.Add(this.txtPLZ, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.txtOrt, 2, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(172, 141);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1, 28);
            this.tableLayoutPanel3.TabIndex = 11;
            // 
            // txtPLZ
            // 
            this.txtPLZ.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.extKontakt_BindingSource, "PLZ", true));
            this.txtPLZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPLZ.Location = new System.Drawing.Point(3, 3);
            this.txtPLZ.MaxLength = 10;
            this.txtPLZ.Name = "txtPLZ";
            this.txtPLZ.Size = new System.Drawing.Size(74, 25);
            this.txtPLZ.TabIndex = 12;
            this.txtPLZ.Validating += new System.ComponentModel.CancelEventHandler(this.txtPLZ_Validating);
            // 
            // txtOrt
            // 
            this.txtOrt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.extKontakt_BindingSource, "Ort", true));
            this.txtOrt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOrt.Location = new System.Drawing.Point(93, 3);
            this.txtOrt.MaxLength = 50;
            this.txtOrt.Name = "txtOrt";
            this.txtOrt.Size = new System.Drawing.Size(1, 25);
            this.txtOrt.TabIndex = 13;
            // 
            // lblOrt
            // 
            this.lblOrt.AutoSize = true;
            this.lblOrt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOrt.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrt.Location = new System.Drawing.Point(45, 138);
            this.lblOrt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOrt.Name = "lblOrt";
            this.lblOrt.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblOrt.Size = new System.Drawing.Size(122, 34);
            this.lblOrt.TabIndex = 47;
            this.lblOrt.Text = "PLZ, Ort";
            // 
            // lblLand
            // 
            this.lblLand.AutoSize = true;
            this.lblLand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLand.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLand.Location = new System.Drawing.Point(45, 172);
            this.lblLand.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLand.Name = "lblLand";
            this.lblLand.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblLand.Size = new System.Drawing.Size(122, 34);
            this.lblLand.TabIndex = 96;
            this.lblLand.Text = "Land";
            // 
            // cbCountry
            // 
            this.cbCountry.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.extKontakt_BindingSource, "Land", true));
            this.cbCountry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCountry.FormattingEnabled = true;
            this.cbCountry.Location = new System.Drawing.Point(174, 178);
            this.cbCountry.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.cbCountry.Name = "cbCountry";
            this.cbCountry.Size = new System.Drawing.Size(1, 25);
            this.cbCountry.TabIndex = 14;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEmail.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmail.Location = new System.Drawing.Point(4, 308);
            this.lblEmail.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblEmail.Size = new System.Drawing.Size(122, 34);
            this.lblEmail.TabIndex = 69;
            this.lblEmail.Text = "E-Mail";
            // 
            // lbl_Fax
            // 
            this.lbl_Fax.AutoSize = true;
            this.lbl_Fax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Fax.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Fax.Location = new System.Drawing.Point(4, 342);
            this.lbl_Fax.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Fax.Name = "lbl_Fax";
            this.lbl_Fax.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lbl_Fax.Size = new System.Drawing.Size(122, 34);
            this.lbl_Fax.TabIndex = 92;
            this.lbl_Fax.Text = "Fax";
            // 
            // txtEmail
            // 
            this.txtEmail.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.extKontakt_BindingSource, "Email", true));
            this.txtEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEmail.Location = new System.Drawing.Point(133, 311);
            this.txtEmail.MaxLength = 100;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(1, 25);
            this.txtEmail.TabIndex = 7;
            this.txtEmail.Validating += new System.ComponentModel.CancelEventHandler(this.txtEmail_Validating);
            // 
            // txt_Fax
            // 
            this.txt_Fax.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.extKontakt_BindingSource, "FaxNr", true));
            this.txt_Fax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Fax.Location = new System.Drawing.Point(133, 345);
            this.txt_Fax.MaxLength = 50;
            this.txt_Fax.Name = "txt_Fax";
            this.txt_Fax.Size = new System.Drawing.Size(1, 25);
            this.txt_Fax.TabIndex = 8;
            // 
            // lbl_Firmenname
            // 
            this.lbl_Firmenname.AutoSize = true;
            this.lbl_Firmenname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Firmenname.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Firmenname.Location = new System.Drawing.Point(45, 240);
            this.lbl_Firmenname.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Firmenname.Name = "lbl_Firmenname";
            this.tableLayoutPanel1.SetRowSpan(this.lbl_Firmenname, 3);
            this.lbl_Firmenname.Size = new System.Drawing.Size(122, 102);
            this.lbl_Firmenname.TabIndex = 106;
            this.lbl_Firmenname.Text = "Firma / Praxis";
            // 
            // txt_Firmenname
            // 
            this.txt_Firmenname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.extKontakt_BindingSource, "Firma", true));
            this.txt_Firmenname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Firmenname.Location = new System.Drawing.Point(174, 243);
            this.txt_Firmenname.MaxLength = 50;
            this.txt_Firmenname.Name = "txt_Firmenname";
            this.txt_Firmenname.Size = new System.Drawing.Size(1, 25);
            this.txt_Firmenname.TabIndex = 15;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(4, 38);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.label3.Size = new System.Drawing.Size(78, 28);
            this.label3.TabIndex = 107;
            this.label3.Text = "Kategorie";
            // 
            // cbKategorieAuswahl
            // 
            this.cbKategorieAuswahl.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.extKontakt_BindingSource, "Ext_Kontakte_Kategorie_ID", true));
            this.cbKategorieAuswahl.DataSource = this.bs_KategorieExterneKontakte;
            this.cbKategorieAuswahl.DisplayMember = "Kategoriename";
            this.cbKategorieAuswahl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbKategorieAuswahl.FormattingEnabled = true;
            this.cbKategorieAuswahl.Location = new System.Drawing.Point(133, 41);
            this.cbKategorieAuswahl.Name = "cbKategorieAuswahl";
            this.cbKategorieAuswahl.Size = new System.Drawing.Size(1, 25);
            this.cbKategorieAuswahl.TabIndex = 108;
            this.cbKategorieAuswahl.ValueMember = "Kategorie_ID";
            // 
            // UC_ExterneKontakte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sC_ExtKontakte);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UC_ExterneKontakte";
            this.Size = new System.Drawing.Size(1024, 601);
            this.Load += new System.EventHandler(this.UC_ExterneKontakte_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_ExterneKontakte)).EndInit();
            this.sC_ExtKontakte.Panel1.ResumeLayout(false);
            this.sC_ExtKontakte.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sC_ExtKontakte)).EndInit();
            this.sC_ExtKontakte.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_ExterneKontakte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extKontakt_BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs_KategorieExterneKontakte)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ErrorProvider errorProvider_ExterneKontakte;
        private System.Windows.Forms.BindingSource extKontakt_BindingSource;
        private System.Windows.Forms.SplitContainer sC_ExtKontakte;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ComboBox cbAnrede;
        private System.Windows.Forms.Label lblTitel;
        private System.Windows.Forms.Label lblVorname;
        private System.Windows.Forms.Label lblNachname;
        private System.Windows.Forms.TextBoxEx txtNachname;
        private System.Windows.Forms.Label lblAnrede;
        private System.Windows.Forms.TextBoxEx txtVorname;
        private System.Windows.Forms.TextBoxEx txtTitel;
        private System.Windows.Forms.Label lblMobil;
        private System.Windows.Forms.TextBoxEx txtMobil;
        private System.Windows.Forms.Label lblTelefon;
        private System.Windows.Forms.TextBoxEx txtTel;
        private System.Windows.Forms.Label lbl_extKontakt;
        private System.Windows.Forms.Label lblStrasse;
        private System.Windows.Forms.TextBoxEx txtStraße;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBoxEx txtAdresszusatz;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TextBoxEx txtPLZ;
        private System.Windows.Forms.TextBoxEx txtOrt;
        private System.Windows.Forms.Label lblOrt;
        private System.Windows.Forms.Label lblLand;
        private System.Windows.Forms.ComboBox cbCountry;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lbl_Fax;
        private System.Windows.Forms.TextBoxEx txtEmail;
        private System.Windows.Forms.TextBoxEx txt_Fax;
        private System.Windows.Forms.Label lbl_Firmenname;
        private System.Windows.Forms.TextBoxEx txt_Firmenname;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lbl_Uebersicht;
        private System.Windows.Forms.TextBox txtFreitext;
        private System.Windows.Forms.Label lblKategorie;
        private System.Windows.Forms.ComboBox cbKategorie;
        private System.Windows.Forms.Button btnSuchen;
        private System.Windows.Forms.BindingSource bs_KategorieExterneKontakte;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView gv_ExterneKontakte;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbKategorieAuswahl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ext_Kontakt_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Firma;
        private System.Windows.Forms.DataGridViewTextBoxColumn Vorname;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nachname;
        private System.Windows.Forms.DataGridViewTextBoxColumn strasseDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pLZDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ortDataGridViewTextBoxColumn;
        private System.Windows.Forms.Button btn_reset_standard;
        private System.Windows.Forms.Panel panel1;
        public System.Delegate setToolstripStatusFunctionPointer;
    }
}

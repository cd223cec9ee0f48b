namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
	partial class Merkmalverwaltung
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Merkmalverwaltung));
			this.lbl_Ueberschrift = new System.Windows.Forms.Label();
			this.imgListMerkmal = new System.Windows.Forms.ImageList(this.components);
			this.gv_Attribute = new System.Windows.Forms.DataGridView();
			this.attributIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.attributschluesselDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.attributnameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.kategorieIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.attributBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.gv_DiaetVorgaben = new System.Windows.Forms.DataGridView();
			this.Inhaltsstoff_Kuerzel = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Inhaltsstoff = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.VorgabenTyp = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.Menge = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Einheit = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DachGruppe = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.dachbindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.btn_Neu = new System.Windows.Forms.Button();
			this.btn_loeschen = new System.Windows.Forms.Button();
			this.btn_Schliessen = new System.Windows.Forms.Button();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.lbl_Merkmalnamen = new System.Windows.Forms.Label();
			this.txt_Merkmal = new System.Windows.Forms.TextBox();
			this.ck_Diaet = new System.Windows.Forms.CheckBox();
			this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
			this.lbl_Inhaltsstoff = new System.Windows.Forms.Label();
			this.cb_Inhaltstoffe = new System.Windows.Forms.ComboBox();
			this.cb_Vorgabentyp = new System.Windows.Forms.ComboBox();
			this.txt_Menge = new System.Windows.Forms.TextBox();
			this.lbl_Einheit = new System.Windows.Forms.Label();
			this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
			this.btn_Speichern = new System.Windows.Forms.Button();
			this.btn_Abbrechen = new System.Windows.Forms.Button();
			this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
			this.lbl_DachGrp = new System.Windows.Forms.Label();
			this.cb_Dachgruppen = new System.Windows.Forms.ComboBox();
			this.btn_hinzufuegen_Inh = new System.Windows.Forms.Button();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.typbindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.errorProviderMerkmal = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.gv_Attribute)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.attributBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gv_DiaetVorgaben)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dachbindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			this.flowLayoutPanel3.SuspendLayout();
			this.flowLayoutPanel4.SuspendLayout();
			this.flowLayoutPanel5.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.typbindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderMerkmal)).BeginInit();
			this.SuspendLayout();
			// 
			// lbl_Ueberschrift
			// 
			this.lbl_Ueberschrift.AutoSize = true;
			this.lbl_Ueberschrift.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_Ueberschrift.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Ueberschrift.Location = new System.Drawing.Point(20, 0);
			this.lbl_Ueberschrift.Margin = new System.Windows.Forms.Padding(20, 0, 4, 0);
			this.lbl_Ueberschrift.Name = "lbl_Ueberschrift";
			this.lbl_Ueberschrift.Size = new System.Drawing.Size(740, 50);
			this.lbl_Ueberschrift.TabIndex = 1;
			this.lbl_Ueberschrift.Text = "Merkmal-Verwaltung";
			this.lbl_Ueberschrift.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// imgListMerkmal
			// 
			this.imgListMerkmal.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListMerkmal.ImageStream")));
			this.imgListMerkmal.TransparentColor = System.Drawing.Color.Transparent;
			this.imgListMerkmal.Images.SetKeyName(0, "delete-icon.png");
			// 
			// gv_Attribute
			// 
			this.gv_Attribute.AllowUserToAddRows = false;
			this.gv_Attribute.AllowUserToDeleteRows = false;
			this.gv_Attribute.AllowUserToResizeColumns = false;
			this.gv_Attribute.AllowUserToResizeRows = false;
			this.gv_Attribute.AutoGenerateColumns = false;
			this.gv_Attribute.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.gv_Attribute.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
			this.gv_Attribute.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gv_Attribute.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.attributIDDataGridViewTextBoxColumn,
			this.attributschluesselDataGridViewTextBoxColumn,
			this.attributnameDataGridViewTextBoxColumn,
			this.kategorieIDDataGridViewTextBoxColumn});
			this.gv_Attribute.DataSource = this.attributBindingSource;
			this.gv_Attribute.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gv_Attribute.Location = new System.Drawing.Point(20, 3);
			this.gv_Attribute.Margin = new System.Windows.Forms.Padding(20, 3, 20, 3);
			this.gv_Attribute.MultiSelect = false;
			this.gv_Attribute.Name = "gv_Attribute";
			this.gv_Attribute.ReadOnly = true;
			this.gv_Attribute.RowHeadersVisible = false;
			this.gv_Attribute.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gv_Attribute.Size = new System.Drawing.Size(718, 404);
			this.gv_Attribute.TabIndex = 6;
			this.gv_Attribute.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv_Attribute_CellDoubleClick);
			this.gv_Attribute.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gv_Attribute_ColumnHeaderMouseClick);
			this.gv_Attribute.SelectionChanged += new System.EventHandler(this.gv_Attribute_SelectionChanged);
			// 
			// attributIDDataGridViewTextBoxColumn
			// 
			this.attributIDDataGridViewTextBoxColumn.DataPropertyName = "Attribut_ID";
			this.attributIDDataGridViewTextBoxColumn.HeaderText = "Attribut_ID";
			this.attributIDDataGridViewTextBoxColumn.Name = "attributIDDataGridViewTextBoxColumn";
			this.attributIDDataGridViewTextBoxColumn.ReadOnly = true;
			this.attributIDDataGridViewTextBoxColumn.Visible = false;
			// 
			// attributschluesselDataGridViewTextBoxColumn
			// 
			this.attributschluesselDataGridViewTextBoxColumn.DataPropertyName = "Attributschluessel";
			this.attributschluesselDataGridViewTextBoxColumn.HeaderText = "Attributschluessel";
			this.attributschluesselDataGridViewTextBoxColumn.Name = "attributschluesselDataGridViewTextBoxColumn";
			this.attributschluesselDataGridViewTextBoxColumn.ReadOnly = true;
			this.attributschluesselDataGridViewTextBoxColumn.Visible = false;
			// 
			// attributnameDataGridViewTextBoxColumn
			// 
			this.attributnameDataGridViewTextBoxColumn.DataPropertyName = "Attributname";
			this.attributnameDataGridViewTextBoxColumn.HeaderText = "Merkmal / Diät";
			this.attributnameDataGridViewTextBoxColumn.Name = "attributnameDataGridViewTextBoxColumn";
			this.attributnameDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// kategorieIDDataGridViewTextBoxColumn
			// 
			this.kategorieIDDataGridViewTextBoxColumn.DataPropertyName = "Kategorie_ID";
			this.kategorieIDDataGridViewTextBoxColumn.HeaderText = "Kategorie_ID";
			this.kategorieIDDataGridViewTextBoxColumn.Name = "kategorieIDDataGridViewTextBoxColumn";
			this.kategorieIDDataGridViewTextBoxColumn.ReadOnly = true;
			this.kategorieIDDataGridViewTextBoxColumn.Visible = false;
			// 
			// attributBindingSource
			// 
			this.attributBindingSource.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.Attribut);
			// 
			// gv_DiaetVorgaben
			// 
			this.gv_DiaetVorgaben.AllowUserToAddRows = false;
			this.gv_DiaetVorgaben.AllowUserToDeleteRows = false;
			this.gv_DiaetVorgaben.AllowUserToResizeRows = false;
			this.gv_DiaetVorgaben.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.gv_DiaetVorgaben.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
			this.gv_DiaetVorgaben.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gv_DiaetVorgaben.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Inhaltsstoff_Kuerzel,
			this.Inhaltsstoff,
			this.VorgabenTyp,
			this.Menge,
			this.Einheit,
			this.DachGruppe});
			this.tableLayoutPanel3.SetColumnSpan(this.gv_DiaetVorgaben, 2);
			this.gv_DiaetVorgaben.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gv_DiaetVorgaben.Enabled = false;
			this.gv_DiaetVorgaben.Location = new System.Drawing.Point(20, 43);
			this.gv_DiaetVorgaben.Margin = new System.Windows.Forms.Padding(20, 3, 20, 3);
			this.gv_DiaetVorgaben.MultiSelect = false;
			this.gv_DiaetVorgaben.Name = "gv_DiaetVorgaben";
			this.gv_DiaetVorgaben.ReadOnly = true;
			this.gv_DiaetVorgaben.RowHeadersVisible = false;
			this.gv_DiaetVorgaben.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gv_DiaetVorgaben.Size = new System.Drawing.Size(56, 1);
			this.gv_DiaetVorgaben.TabIndex = 7;
			this.gv_DiaetVorgaben.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gv_DiaetVorgaben_KeyUp);
			// 
			// Inhaltsstoff_Kuerzel
			// 
			this.Inhaltsstoff_Kuerzel.HeaderText = "Kürzel";
			this.Inhaltsstoff_Kuerzel.Name = "Inhaltsstoff_Kuerzel";
			this.Inhaltsstoff_Kuerzel.ReadOnly = true;
			this.Inhaltsstoff_Kuerzel.Visible = false;
			// 
			// Inhaltsstoff
			// 
			this.Inhaltsstoff.FillWeight = 20F;
			this.Inhaltsstoff.HeaderText = "Nährstoff";
			this.Inhaltsstoff.Name = "Inhaltsstoff";
			this.Inhaltsstoff.ReadOnly = true;
			// 
			// VorgabenTyp
			// 
			this.VorgabenTyp.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.VorgabenTyp.FillWeight = 5F;
			this.VorgabenTyp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.VorgabenTyp.HeaderText = "Typ";
			this.VorgabenTyp.Name = "VorgabenTyp";
			this.VorgabenTyp.ReadOnly = true;
			this.VorgabenTyp.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.VorgabenTyp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// Menge
			// 
			this.Menge.FillWeight = 10F;
			this.Menge.HeaderText = "Menge";
			this.Menge.Name = "Menge";
			this.Menge.ReadOnly = true;
			// 
			// Einheit
			// 
			this.Einheit.FillWeight = 10F;
			this.Einheit.HeaderText = "Einheit";
			this.Einheit.Name = "Einheit";
			this.Einheit.ReadOnly = true;
			// 
			// DachGruppe
			// 
			this.DachGruppe.DataSource = this.dachbindingSource;
			this.DachGruppe.DisplayMember = "Bezeichnung";
			this.DachGruppe.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.DachGruppe.FillWeight = 15F;
			this.DachGruppe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.DachGruppe.HeaderText = "D-A-CH Gruppe";
			this.DachGruppe.Name = "DachGruppe";
			this.DachGruppe.ReadOnly = true;
			this.DachGruppe.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.DachGruppe.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.DachGruppe.ValueMember = "DACH_Gruppe_ID";
			// 
			// dachbindingSource
			// 
			this.dachbindingSource.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.DACH_GruppeMenge);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(3, 53);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel2);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel3);
			this.splitContainer1.Panel2Collapsed = true;
			this.splitContainer1.Size = new System.Drawing.Size(758, 445);
			this.splitContainer1.SplitterDistance = 247;
			this.splitContainer1.TabIndex = 11;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 1;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.gv_Attribute, 0, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 2;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(758, 445);
			this.tableLayoutPanel2.TabIndex = 7;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.btn_Neu);
			this.flowLayoutPanel1.Controls.Add(this.btn_loeschen);
			this.flowLayoutPanel1.Controls.Add(this.btn_Schliessen);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 410);
			this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(758, 35);
			this.flowLayoutPanel1.TabIndex = 17;
			// 
			// btn_Neu
			// 
			this.btn_Neu.AutoSize = true;
			this.btn_Neu.Location = new System.Drawing.Point(20, 3);
			this.btn_Neu.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
			this.btn_Neu.Name = "btn_Neu";
			this.btn_Neu.Size = new System.Drawing.Size(71, 27);
			this.btn_Neu.TabIndex = 15;
			this.btn_Neu.Text = "Neu";
			this.btn_Neu.UseVisualStyleBackColor = true;
			this.btn_Neu.Click += new System.EventHandler(this.btn_Neu_Click);
			// 
			// btn_loeschen
			// 
			this.btn_loeschen.AutoSize = true;
			this.btn_loeschen.Enabled = false;
			this.btn_loeschen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_loeschen.ImageIndex = 0;
			this.btn_loeschen.Location = new System.Drawing.Point(97, 3);
			this.btn_loeschen.Name = "btn_loeschen";
			this.btn_loeschen.Size = new System.Drawing.Size(88, 27);
			this.btn_loeschen.TabIndex = 16;
			this.btn_loeschen.Text = "Löschen";
			this.btn_loeschen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_loeschen.UseVisualStyleBackColor = true;
			this.btn_loeschen.Click += new System.EventHandler(this.btn_loeschen_Click);
			// 
			// btn_Schliessen
			// 
			this.btn_Schliessen.Location = new System.Drawing.Point(191, 3);
			this.btn_Schliessen.Name = "btn_Schliessen";
			this.btn_Schliessen.Size = new System.Drawing.Size(103, 27);
			this.btn_Schliessen.TabIndex = 17;
			this.btn_Schliessen.Text = "Schließen";
			this.btn_Schliessen.UseVisualStyleBackColor = true;
			this.btn_Schliessen.Click += new System.EventHandler(this.btn_Schliessen_Click);
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.ColumnCount = 2;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.Controls.Add(this.gv_DiaetVorgaben, 0, 2);
			this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel2, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel3, 0, 4);
			this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel4, 0, 8);
			this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel5, 0, 6);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 9;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(96, 100);
			this.tableLayoutPanel3.TabIndex = 8;
			// 
			// flowLayoutPanel2
			// 
			this.tableLayoutPanel3.SetColumnSpan(this.flowLayoutPanel2, 2);
			this.flowLayoutPanel2.Controls.Add(this.lbl_Merkmalnamen);
			this.flowLayoutPanel2.Controls.Add(this.txt_Merkmal);
			this.flowLayoutPanel2.Controls.Add(this.ck_Diaet);
			this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new System.Drawing.Size(96, 30);
			this.flowLayoutPanel2.TabIndex = 8;
			// 
			// lbl_Merkmalnamen
			// 
			this.lbl_Merkmalnamen.AutoSize = true;
			this.lbl_Merkmalnamen.Dock = System.Windows.Forms.DockStyle.Left;
			this.lbl_Merkmalnamen.Location = new System.Drawing.Point(20, 0);
			this.lbl_Merkmalnamen.Margin = new System.Windows.Forms.Padding(20, 0, 10, 0);
			this.lbl_Merkmalnamen.Name = "lbl_Merkmalnamen";
			this.lbl_Merkmalnamen.Size = new System.Drawing.Size(51, 17);
			this.lbl_Merkmalnamen.TabIndex = 0;
			this.lbl_Merkmalnamen.Text = "Name:";
			this.lbl_Merkmalnamen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txt_Merkmal
			// 
			this.txt_Merkmal.Location = new System.Drawing.Point(3, 20);
			this.txt_Merkmal.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
			this.txt_Merkmal.Name = "txt_Merkmal";
			this.txt_Merkmal.Size = new System.Drawing.Size(259, 25);
			this.txt_Merkmal.TabIndex = 1;
			// 
			// ck_Diaet
			// 
			this.ck_Diaet.AutoSize = true;
			this.ck_Diaet.Location = new System.Drawing.Point(3, 51);
			this.ck_Diaet.Name = "ck_Diaet";
			this.ck_Diaet.Size = new System.Drawing.Size(111, 21);
			this.ck_Diaet.TabIndex = 2;
			this.ck_Diaet.Text = "Diät-Vorgabe";
			this.ck_Diaet.UseVisualStyleBackColor = true;
			this.ck_Diaet.Visible = false;
			this.ck_Diaet.CheckedChanged += new System.EventHandler(this.ck_Diaet_CheckedChanged);
			// 
			// flowLayoutPanel3
			// 
			this.tableLayoutPanel3.SetColumnSpan(this.flowLayoutPanel3, 2);
			this.flowLayoutPanel3.Controls.Add(this.lbl_Inhaltsstoff);
			this.flowLayoutPanel3.Controls.Add(this.cb_Inhaltstoffe);
			this.flowLayoutPanel3.Controls.Add(this.cb_Vorgabentyp);
			this.flowLayoutPanel3.Controls.Add(this.txt_Menge);
			this.flowLayoutPanel3.Controls.Add(this.lbl_Einheit);
			this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel3.Location = new System.Drawing.Point(0, 47);
			this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel3.Name = "flowLayoutPanel3";
			this.flowLayoutPanel3.Size = new System.Drawing.Size(96, 1);
			this.flowLayoutPanel3.TabIndex = 9;
			// 
			// lbl_Inhaltsstoff
			// 
			this.lbl_Inhaltsstoff.AutoSize = true;
			this.lbl_Inhaltsstoff.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_Inhaltsstoff.Location = new System.Drawing.Point(20, 7);
			this.lbl_Inhaltsstoff.Margin = new System.Windows.Forms.Padding(20, 7, 43, 0);
			this.lbl_Inhaltsstoff.Name = "lbl_Inhaltsstoff";
			this.lbl_Inhaltsstoff.Size = new System.Drawing.Size(33, 51);
			this.lbl_Inhaltsstoff.TabIndex = 3;
			this.lbl_Inhaltsstoff.Text = "Nährstoff";
			this.lbl_Inhaltsstoff.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbl_Inhaltsstoff.Visible = false;
			// 
			// cb_Inhaltstoffe
			// 
			this.cb_Inhaltstoffe.Dock = System.Windows.Forms.DockStyle.Left;
			this.cb_Inhaltstoffe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_Inhaltstoffe.Enabled = false;
			this.cb_Inhaltstoffe.FormattingEnabled = true;
			this.cb_Inhaltstoffe.Location = new System.Drawing.Point(3, 61);
			this.cb_Inhaltstoffe.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
			this.cb_Inhaltstoffe.Name = "cb_Inhaltstoffe";
			this.cb_Inhaltstoffe.Size = new System.Drawing.Size(221, 25);
			this.cb_Inhaltstoffe.TabIndex = 0;
			this.cb_Inhaltstoffe.Visible = false;
			this.cb_Inhaltstoffe.SelectedIndexChanged += new System.EventHandler(this.cb_Inhaltstoffe_SelectedIndexChanged);
			// 
			// cb_Vorgabentyp
			// 
			this.cb_Vorgabentyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_Vorgabentyp.Enabled = false;
			this.cb_Vorgabentyp.FormattingEnabled = true;
			this.cb_Vorgabentyp.Location = new System.Drawing.Point(3, 67);
			this.cb_Vorgabentyp.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
			this.cb_Vorgabentyp.Name = "cb_Vorgabentyp";
			this.cb_Vorgabentyp.Size = new System.Drawing.Size(46, 25);
			this.cb_Vorgabentyp.TabIndex = 7;
			this.cb_Vorgabentyp.Visible = false;
			// 
			// txt_Menge
			// 
			this.txt_Menge.Dock = System.Windows.Forms.DockStyle.Left;
			this.txt_Menge.Enabled = false;
			this.txt_Menge.Location = new System.Drawing.Point(3, 98);
			this.txt_Menge.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
			this.txt_Menge.Name = "txt_Menge";
			this.txt_Menge.Size = new System.Drawing.Size(100, 25);
			this.txt_Menge.TabIndex = 1;
			this.txt_Menge.Visible = false;
			this.txt_Menge.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Menge_Validating);
			// 
			// lbl_Einheit
			// 
			this.lbl_Einheit.AutoSize = true;
			this.lbl_Einheit.Dock = System.Windows.Forms.DockStyle.Left;
			this.lbl_Einheit.Location = new System.Drawing.Point(3, 101);
			this.lbl_Einheit.Margin = new System.Windows.Forms.Padding(3, 0, 10, 0);
			this.lbl_Einheit.Name = "lbl_Einheit";
			this.lbl_Einheit.Size = new System.Drawing.Size(0, 17);
			this.lbl_Einheit.TabIndex = 2;
			this.lbl_Einheit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// flowLayoutPanel4
			// 
			this.tableLayoutPanel3.SetColumnSpan(this.flowLayoutPanel4, 2);
			this.flowLayoutPanel4.Controls.Add(this.btn_Speichern);
			this.flowLayoutPanel4.Controls.Add(this.btn_Abbrechen);
			this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel4.Location = new System.Drawing.Point(0, 65);
			this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel4.Name = "flowLayoutPanel4";
			this.flowLayoutPanel4.Size = new System.Drawing.Size(96, 35);
			this.flowLayoutPanel4.TabIndex = 10;
			// 
			// btn_Speichern
			// 
			this.btn_Speichern.Location = new System.Drawing.Point(20, 3);
			this.btn_Speichern.Margin = new System.Windows.Forms.Padding(20, 3, 10, 3);
			this.btn_Speichern.Name = "btn_Speichern";
			this.btn_Speichern.Size = new System.Drawing.Size(87, 27);
			this.btn_Speichern.TabIndex = 0;
			this.btn_Speichern.Text = "Speichern";
			this.btn_Speichern.UseVisualStyleBackColor = true;
			this.btn_Speichern.Click += new System.EventHandler(this.btn_Bearbeiten_Click);
			// 
			// btn_Abbrechen
			// 
			this.btn_Abbrechen.Location = new System.Drawing.Point(3, 36);
			this.btn_Abbrechen.Name = "btn_Abbrechen";
			this.btn_Abbrechen.Size = new System.Drawing.Size(102, 27);
			this.btn_Abbrechen.TabIndex = 1;
			this.btn_Abbrechen.Text = "Abbrechen";
			this.btn_Abbrechen.UseVisualStyleBackColor = true;
			this.btn_Abbrechen.Click += new System.EventHandler(this.btn_Abbrechen_Click);
			// 
			// flowLayoutPanel5
			// 
			this.tableLayoutPanel3.SetColumnSpan(this.flowLayoutPanel5, 2);
			this.flowLayoutPanel5.Controls.Add(this.lbl_DachGrp);
			this.flowLayoutPanel5.Controls.Add(this.cb_Dachgruppen);
			this.flowLayoutPanel5.Controls.Add(this.btn_hinzufuegen_Inh);
			this.flowLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel5.Location = new System.Drawing.Point(0, 49);
			this.flowLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel5.Name = "flowLayoutPanel5";
			this.flowLayoutPanel5.Size = new System.Drawing.Size(96, 1);
			this.flowLayoutPanel5.TabIndex = 11;
			// 
			// lbl_DachGrp
			// 
			this.lbl_DachGrp.AutoSize = true;
			this.lbl_DachGrp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_DachGrp.Location = new System.Drawing.Point(20, 3);
			this.lbl_DachGrp.Margin = new System.Windows.Forms.Padding(20, 3, 10, 0);
			this.lbl_DachGrp.Name = "lbl_DachGrp";
			this.lbl_DachGrp.Size = new System.Drawing.Size(63, 34);
			this.lbl_DachGrp.TabIndex = 4;
			this.lbl_DachGrp.Text = "D-A-CH Gruppe";
			this.lbl_DachGrp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbl_DachGrp.Visible = false;
			// 
			// cb_Dachgruppen
			// 
			this.cb_Dachgruppen.Dock = System.Windows.Forms.DockStyle.Left;
			this.cb_Dachgruppen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_Dachgruppen.Enabled = false;
			this.cb_Dachgruppen.FormattingEnabled = true;
			this.cb_Dachgruppen.Location = new System.Drawing.Point(3, 40);
			this.cb_Dachgruppen.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
			this.cb_Dachgruppen.Name = "cb_Dachgruppen";
			this.cb_Dachgruppen.Size = new System.Drawing.Size(188, 25);
			this.cb_Dachgruppen.TabIndex = 5;
			this.cb_Dachgruppen.Visible = false;
			// 
			// btn_hinzufuegen_Inh
			// 
			this.btn_hinzufuegen_Inh.Enabled = false;
			this.btn_hinzufuegen_Inh.Location = new System.Drawing.Point(3, 46);
			this.btn_hinzufuegen_Inh.Name = "btn_hinzufuegen_Inh";
			this.btn_hinzufuegen_Inh.Size = new System.Drawing.Size(33, 23);
			this.btn_hinzufuegen_Inh.TabIndex = 3;
			this.btn_hinzufuegen_Inh.Text = "+";
			this.btn_hinzufuegen_Inh.UseVisualStyleBackColor = true;
			this.btn_hinzufuegen_Inh.Visible = false;
			this.btn_hinzufuegen_Inh.Click += new System.EventHandler(this.btn_hinzufuegen_Inh_Click);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.lbl_Ueberschrift, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(764, 501);
			this.tableLayoutPanel1.TabIndex = 12;
			// 
			// errorProviderMerkmal
			// 
			this.errorProviderMerkmal.ContainerControl = this;
			// 
			// Merkmalverwaltung
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(764, 501);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MinimumSize = new System.Drawing.Size(622, 430);
			this.Name = "Merkmalverwaltung";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Merkmalverwaltung";
			this.Load += new System.EventHandler(this.Merkmalverwaltung_Load);
			((System.ComponentModel.ISupportInitialize)(this.gv_Attribute)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.attributBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gv_DiaetVorgaben)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dachbindingSource)).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.flowLayoutPanel2.ResumeLayout(false);
			this.flowLayoutPanel2.PerformLayout();
			this.flowLayoutPanel3.ResumeLayout(false);
			this.flowLayoutPanel3.PerformLayout();
			this.flowLayoutPanel4.ResumeLayout(false);
			this.flowLayoutPanel5.ResumeLayout(false);
			this.flowLayoutPanel5.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.typbindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProviderMerkmal)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.BindingSource attributBindingSource;
		private System.Windows.Forms.Label lbl_Ueberschrift;
		private System.Windows.Forms.ImageList imgListMerkmal;
		private System.Windows.Forms.DataGridView gv_Attribute;
		private System.Windows.Forms.DataGridView gv_DiaetVorgaben;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Button btn_Neu;
		private System.Windows.Forms.Button btn_loeschen;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
		private System.Windows.Forms.Label lbl_Merkmalnamen;
		private System.Windows.Forms.TextBox txt_Merkmal;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
		private System.Windows.Forms.ComboBox cb_Inhaltstoffe;
		private System.Windows.Forms.TextBox txt_Menge;
		private System.Windows.Forms.Label lbl_Einheit;
		private System.Windows.Forms.Button btn_hinzufuegen_Inh;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
		private System.Windows.Forms.Button btn_Speichern;
		private System.Windows.Forms.Button btn_Abbrechen;
		private System.Windows.Forms.CheckBox ck_Diaet;
		private System.Windows.Forms.Label lbl_Inhaltsstoff;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
		private System.Windows.Forms.Label lbl_DachGrp;
		private System.Windows.Forms.ComboBox cb_Dachgruppen;
		private System.Windows.Forms.ComboBox cb_Vorgabentyp;
		private System.Windows.Forms.BindingSource dachbindingSource;
		private System.Windows.Forms.BindingSource typbindingSource;
		private System.Windows.Forms.DataGridViewTextBoxColumn Inhaltsstoff_Kuerzel;
		private System.Windows.Forms.DataGridViewTextBoxColumn Inhaltsstoff;
		private System.Windows.Forms.DataGridViewComboBoxColumn VorgabenTyp;
		private System.Windows.Forms.DataGridViewTextBoxColumn Menge;
		private System.Windows.Forms.DataGridViewTextBoxColumn Einheit;
		private System.Windows.Forms.DataGridViewComboBoxColumn DachGruppe;
		private System.Windows.Forms.ErrorProvider errorProviderMerkmal;
		private System.Windows.Forms.Button btn_Schliessen;
		private System.Windows.Forms.DataGridViewTextBoxColumn attributIDDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn attributschluesselDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn attributnameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn kategorieIDDataGridViewTextBoxColumn;
	}
}

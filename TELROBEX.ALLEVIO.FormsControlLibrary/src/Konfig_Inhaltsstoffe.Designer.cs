namespace TELROBEX.ALLEVIO.FormsControlLibrary {
    partial class Konfig_Inhaltsstoffe {

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Konfig_Inhaltsstoffe));
            this.lbl_Ueberschrift = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Vorlagen = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_NeuAnlage = new System.Windows.Forms.Button();
            this.btn_Vorlage = new System.Windows.Forms.Button();
            this.btn_Löschen = new System.Windows.Forms.Button();
            this.btn_Schliessen = new System.Windows.Forms.Button();
            this.gv_Schema = new System.Windows.Forms.DataGridView();
            this.Konfig_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Namen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Eigentuemer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl_Naehrstoffe = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btn_Entfernen = new System.Windows.Forms.Button();
            this.btn_Hinzufuegen = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.gv_Zugewiesene_Inh = new System.Windows.Forms.DataGridView();
            this.Position = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Zugw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Kuerzel_Zugw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Einheit = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Nachkomma = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.gv_Verfuegbare_Inh = new System.Windows.Forms.DataGridView();
            this.Kuerzel_Verf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Verf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rb_Dach = new System.Windows.Forms.RadioButton();
            this.rb_Alphabetisch = new System.Windows.Forms.RadioButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.GridViewZusatzstoffe = new System.Windows.Forms.DataGridView();
            this.Chb_Zusatzstoff = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Kurzbezeichnung = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txb_Kennziffer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txb_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Objekt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.GridViewAllergene = new System.Windows.Forms.DataGridView();
            this.Chb_Allergen = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Kurzbezeichnung_Allergene = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_Schema_Ausgabe = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_Abbrechen = new System.Windows.Forms.Button();
            this.btn_Speichern = new System.Windows.Forms.Button();
            this.btn_AlsVorlage = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.bindingSource_Inhaltsstoffe = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource_Schema_Eingabe = new System.Windows.Forms.BindingSource(this.components);
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Schema)).BeginInit();
            this.tabControl_Naehrstoffe.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Zugewiesene_Inh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Verfuegbare_Inh)).BeginInit();
            this.panel3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewZusatzstoffe)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewAllergene)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Inhaltsstoffe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Schema_Eingabe)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Ueberschrift
            // 
            this.lbl_Ueberschrift.AutoSize = true;
            this.lbl_Ueberschrift.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Ueberschrift.Location = new System.Drawing.Point(3, 0);
            this.lbl_Ueberschrift.Name = "lbl_Ueberschrift";
            this.lbl_Ueberschrift.Size = new System.Drawing.Size(204, 22);
            this.lbl_Ueberschrift.TabIndex = 2;
            this.lbl_Ueberschrift.Text = "Nährstoff-Konfiguration";
            this.lbl_Ueberschrift.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Controls.Add(this.lbl_Ueberschrift, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.splitContainer1, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1132, 680);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(3, 53);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel7);
            this.splitContainer1.Panel1Collapsed = true;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl_Naehrstoffe);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Size = new System.Drawing.Size(1126, 624);
            this.splitContainer1.SplitterDistance = 308;
            this.splitContainer1.TabIndex = 3;
            this.splitContainer1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Paint);
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 3;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel7.Controls.Add(this.lbl_Vorlagen, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.flowLayoutPanel2, 1, 3);
            this.tableLayoutPanel7.Controls.Add(this.gv_Schema, 1, 2);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 4;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(308, 100);
            this.tableLayoutPanel7.TabIndex = 0;
            // 
            // lbl_Vorlagen
            // 
            this.lbl_Vorlagen.AutoSize = true;
            this.lbl_Vorlagen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Vorlagen.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Vorlagen.Location = new System.Drawing.Point(53, 40);
            this.lbl_Vorlagen.Name = "lbl_Vorlagen";
            this.lbl_Vorlagen.Size = new System.Drawing.Size(202, 30);
            this.lbl_Vorlagen.TabIndex = 7;
            this.lbl_Vorlagen.Text = "Verfügbare Schemas";
            this.lbl_Vorlagen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.btn_NeuAnlage);
            this.flowLayoutPanel2.Controls.Add(this.btn_Vorlage);
            this.flowLayoutPanel2.Controls.Add(this.btn_Löschen);
            this.flowLayoutPanel2.Controls.Add(this.btn_Schliessen);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(50, 58);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(208, 42);
            this.flowLayoutPanel2.TabIndex = 9;
            // 
            // btn_NeuAnlage
            // 
            this.btn_NeuAnlage.AutoSize = true;
            this.btn_NeuAnlage.Location = new System.Drawing.Point(3, 3);
            this.btn_NeuAnlage.Name = "btn_NeuAnlage";
            this.btn_NeuAnlage.Size = new System.Drawing.Size(54, 32);
            this.btn_NeuAnlage.TabIndex = 2;
            this.btn_NeuAnlage.Text = "Neu";
            this.btn_NeuAnlage.UseVisualStyleBackColor = true;
            this.btn_NeuAnlage.Click += new System.EventHandler(this.btn_NeuAnlage_Click);
            // 
            // btn_Vorlage
            // 
            this.btn_Vorlage.AutoSize = true;
            this.btn_Vorlage.Location = new System.Drawing.Point(63, 3);
            this.btn_Vorlage.Name = "btn_Vorlage";
            this.btn_Vorlage.Size = new System.Drawing.Size(110, 32);
            this.btn_Vorlage.TabIndex = 7;
            this.btn_Vorlage.Text = "Kopie anlegen";
            this.btn_Vorlage.UseVisualStyleBackColor = true;
            this.btn_Vorlage.Click += new System.EventHandler(this.btn_Vorlage_Click);
            // 
            // btn_Löschen
            // 
            this.btn_Löschen.AutoSize = true;
            this.btn_Löschen.Location = new System.Drawing.Point(3, 41);
            this.btn_Löschen.Name = "btn_Löschen";
            this.btn_Löschen.Size = new System.Drawing.Size(93, 32);
            this.btn_Löschen.TabIndex = 4;
            this.btn_Löschen.Text = "Löschen";
            this.btn_Löschen.UseVisualStyleBackColor = true;
            this.btn_Löschen.Click += new System.EventHandler(this.btn_Loeschen_Click);
            // 
            // btn_Schliessen
            // 
            this.btn_Schliessen.AutoSize = true;
            this.btn_Schliessen.Location = new System.Drawing.Point(3, 79);
            this.btn_Schliessen.Name = "btn_Schliessen";
            this.btn_Schliessen.Size = new System.Drawing.Size(105, 32);
            this.btn_Schliessen.TabIndex = 6;
            this.btn_Schliessen.Text = "Schließen";
            this.btn_Schliessen.UseVisualStyleBackColor = true;
            this.btn_Schliessen.Click += new System.EventHandler(this.btn_Schliessen_Click);
            // 
            // gv_Schema
            // 
            this.gv_Schema.AllowUserToAddRows = false;
            this.gv_Schema.AllowUserToDeleteRows = false;
            this.gv_Schema.AllowUserToResizeRows = false;
            this.gv_Schema.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_Schema.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gv_Schema.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_Schema.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Konfig_ID,
            this.Namen,
            this.Eigentuemer});
            this.gv_Schema.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_Schema.Location = new System.Drawing.Point(53, 73);
            this.gv_Schema.MultiSelect = false;
            this.gv_Schema.Name = "gv_Schema";
            this.gv_Schema.ReadOnly = true;
            this.gv_Schema.RowHeadersVisible = false;
            this.gv_Schema.RowTemplate.Height = 24;
            this.gv_Schema.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv_Schema.Size = new System.Drawing.Size(202, 1);
            this.gv_Schema.TabIndex = 10;
            this.gv_Schema.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gv_Schema_CellMouseDoubleClick);
            this.gv_Schema.SelectionChanged += new System.EventHandler(this.gv_Schema_SelectionChanged);
            // 
            // Konfig_ID
            // 
            this.Konfig_ID.HeaderText = "Konfig_ID";
            this.Konfig_ID.Name = "Konfig_ID";
            this.Konfig_ID.ReadOnly = true;
            this.Konfig_ID.Visible = false;
            // 
            // Namen
            // 
            this.Namen.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Namen.HeaderText = "Namen";
            this.Namen.Name = "Namen";
            this.Namen.ReadOnly = true;
            // 
            // Eigentuemer
            // 
            this.Eigentuemer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Eigentuemer.FillWeight = 75F;
            this.Eigentuemer.HeaderText = "Eigentümer";
            this.Eigentuemer.Name = "Eigentuemer";
            this.Eigentuemer.ReadOnly = true;
            // 
            // tabControl_Naehrstoffe
            // 
            this.tabControl_Naehrstoffe.Controls.Add(this.tabPage1);
            this.tabControl_Naehrstoffe.Controls.Add(this.tabPage2);
            this.tabControl_Naehrstoffe.Controls.Add(this.tabPage3);
            this.tabControl_Naehrstoffe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_Naehrstoffe.Location = new System.Drawing.Point(0, 47);
            this.tabControl_Naehrstoffe.Name = "tabControl_Naehrstoffe";
            this.tabControl_Naehrstoffe.SelectedIndex = 0;
            this.tabControl_Naehrstoffe.Size = new System.Drawing.Size(1126, 523);
            this.tabControl_Naehrstoffe.TabIndex = 4;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1118, 493);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Nährstoffe";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.gv_Zugewiesene_Inh, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.gv_Verfuegbare_Inh, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 5, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1112, 487);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(53, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(616, 30);
            this.label2.TabIndex = 0;
            this.label2.Text = "Zugewiesene Nährstoffe";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(815, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(244, 30);
            this.label3.TabIndex = 1;
            this.label3.Text = "Verfügbare Nährstoffe";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.btn_Entfernen, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.btn_Hinzufuegen, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(695, 74);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(94, 369);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // btn_Entfernen
            // 
            this.btn_Entfernen.AutoSize = true;
            this.btn_Entfernen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Entfernen.Enabled = false;
            this.btn_Entfernen.Location = new System.Drawing.Point(3, 202);
            this.btn_Entfernen.Name = "btn_Entfernen";
            this.btn_Entfernen.Size = new System.Drawing.Size(88, 32);
            this.btn_Entfernen.TabIndex = 7;
            this.btn_Entfernen.Text = ">>";
            this.btn_Entfernen.UseVisualStyleBackColor = true;
            this.btn_Entfernen.Click += new System.EventHandler(this.btn_Entfernen_Click);
            // 
            // btn_Hinzufuegen
            // 
            this.btn_Hinzufuegen.AutoSize = true;
            this.btn_Hinzufuegen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Hinzufuegen.Enabled = false;
            this.btn_Hinzufuegen.Location = new System.Drawing.Point(3, 134);
            this.btn_Hinzufuegen.Name = "btn_Hinzufuegen";
            this.btn_Hinzufuegen.Size = new System.Drawing.Size(88, 32);
            this.btn_Hinzufuegen.TabIndex = 6;
            this.btn_Hinzufuegen.Text = "<<";
            this.btn_Hinzufuegen.UseVisualStyleBackColor = true;
            this.btn_Hinzufuegen.Click += new System.EventHandler(this.btn_Hinzufuegen_Click);
            // 
            // flowLayoutPanel1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel1, 5);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(50, 446);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1012, 41);
            this.flowLayoutPanel1.TabIndex = 8;
            // 
            // gv_Zugewiesene_Inh
            // 
            this.gv_Zugewiesene_Inh.AllowDrop = true;
            this.gv_Zugewiesene_Inh.AllowUserToAddRows = false;
            this.gv_Zugewiesene_Inh.AllowUserToDeleteRows = false;
            this.gv_Zugewiesene_Inh.AllowUserToResizeColumns = false;
            this.gv_Zugewiesene_Inh.AllowUserToResizeRows = false;
            this.gv_Zugewiesene_Inh.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_Zugewiesene_Inh.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.gv_Zugewiesene_Inh.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gv_Zugewiesene_Inh.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_Zugewiesene_Inh.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Position,
            this.Name_Zugw,
            this.Kuerzel_Zugw,
            this.Einheit,
            this.Nachkomma});
            this.gv_Zugewiesene_Inh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_Zugewiesene_Inh.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gv_Zugewiesene_Inh.Location = new System.Drawing.Point(53, 74);
            this.gv_Zugewiesene_Inh.Name = "gv_Zugewiesene_Inh";
            this.gv_Zugewiesene_Inh.RowHeadersVisible = false;
            this.gv_Zugewiesene_Inh.RowTemplate.Height = 24;
            this.gv_Zugewiesene_Inh.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv_Zugewiesene_Inh.Size = new System.Drawing.Size(616, 369);
            this.gv_Zugewiesene_Inh.TabIndex = 9;
            this.gv_Zugewiesene_Inh.SelectionChanged += new System.EventHandler(this.gv_Zugewiesene_Inh_SelectionChanged);
            this.gv_Zugewiesene_Inh.DragDrop += new System.Windows.Forms.DragEventHandler(this.gv_Zugewiesene_Inh_DragDrop);
            this.gv_Zugewiesene_Inh.DragOver += new System.Windows.Forms.DragEventHandler(this.gv_Zugewiesene_Inh_DragOver);
            this.gv_Zugewiesene_Inh.DoubleClick += new System.EventHandler(this.btn_Entfernen_Click);
            this.gv_Zugewiesene_Inh.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gv_Zugewiesene_Inh_MouseDown);
            this.gv_Zugewiesene_Inh.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gv_Zugewiesene_Inh_MouseMove);
            // 
            // Position
            // 
            this.Position.FillWeight = 5F;
            this.Position.HeaderText = "Pos";
            this.Position.Name = "Position";
            this.Position.ReadOnly = true;
            // 
            // Name_Zugw
            // 
            this.Name_Zugw.FillWeight = 20F;
            this.Name_Zugw.HeaderText = "Name";
            this.Name_Zugw.Name = "Name_Zugw";
            this.Name_Zugw.ReadOnly = true;
            // 
            // Kuerzel_Zugw
            // 
            this.Kuerzel_Zugw.FillWeight = 7F;
            this.Kuerzel_Zugw.HeaderText = "Kürzel";
            this.Kuerzel_Zugw.Name = "Kuerzel_Zugw";
            this.Kuerzel_Zugw.ReadOnly = true;
            // 
            // Einheit
            // 
            this.Einheit.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.Einheit.FillWeight = 7F;
            this.Einheit.HeaderText = "Einheit";
            this.Einheit.Name = "Einheit";
            this.Einheit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Einheit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Nachkomma
            // 
            this.Nachkomma.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.Nachkomma.FillWeight = 5F;
            this.Nachkomma.HeaderText = "NK";
            this.Nachkomma.Name = "Nachkomma";
            this.Nachkomma.ToolTipText = "Nachkommastellen";
            // 
            // gv_Verfuegbare_Inh
            // 
            this.gv_Verfuegbare_Inh.AllowUserToAddRows = false;
            this.gv_Verfuegbare_Inh.AllowUserToDeleteRows = false;
            this.gv_Verfuegbare_Inh.AllowUserToResizeColumns = false;
            this.gv_Verfuegbare_Inh.AllowUserToResizeRows = false;
            this.gv_Verfuegbare_Inh.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_Verfuegbare_Inh.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gv_Verfuegbare_Inh.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_Verfuegbare_Inh.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Kuerzel_Verf,
            this.Name_Verf});
            this.gv_Verfuegbare_Inh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_Verfuegbare_Inh.Location = new System.Drawing.Point(815, 74);
            this.gv_Verfuegbare_Inh.Name = "gv_Verfuegbare_Inh";
            this.gv_Verfuegbare_Inh.ReadOnly = true;
            this.gv_Verfuegbare_Inh.RowHeadersVisible = false;
            this.gv_Verfuegbare_Inh.RowTemplate.Height = 24;
            this.gv_Verfuegbare_Inh.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv_Verfuegbare_Inh.Size = new System.Drawing.Size(244, 369);
            this.gv_Verfuegbare_Inh.TabIndex = 10;
            this.gv_Verfuegbare_Inh.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gv_Verfuegbare_Inh_ColumnHeaderMouseClick);
            this.gv_Verfuegbare_Inh.SelectionChanged += new System.EventHandler(this.gv_Verfuegbare_Inh_SelectionChanged);
            this.gv_Verfuegbare_Inh.DoubleClick += new System.EventHandler(this.btn_Hinzufuegen_Click);
            // 
            // Kuerzel_Verf
            // 
            this.Kuerzel_Verf.FillWeight = 35F;
            this.Kuerzel_Verf.HeaderText = "Kürzel";
            this.Kuerzel_Verf.Name = "Kuerzel_Verf";
            this.Kuerzel_Verf.ReadOnly = true;
            // 
            // Name_Verf
            // 
            this.Name_Verf.HeaderText = "Name";
            this.Name_Verf.Name = "Name_Verf";
            this.Name_Verf.ReadOnly = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rb_Dach);
            this.panel3.Controls.Add(this.rb_Alphabetisch);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(815, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(244, 35);
            this.panel3.TabIndex = 11;
            // 
            // rb_Dach
            // 
            this.rb_Dach.AutoSize = true;
            this.rb_Dach.Checked = true;
            this.rb_Dach.Location = new System.Drawing.Point(118, 11);
            this.rb_Dach.Name = "rb_Dach";
            this.rb_Dach.Size = new System.Drawing.Size(77, 21);
            this.rb_Dach.TabIndex = 11;
            this.rb_Dach.TabStop = true;
            this.rb_Dach.Text = "D-A-CH";
            this.rb_Dach.UseVisualStyleBackColor = true;
            this.rb_Dach.CheckedChanged += new System.EventHandler(this.rb_Dach_CheckedChanged);
            // 
            // rb_Alphabetisch
            // 
            this.rb_Alphabetisch.AutoSize = true;
            this.rb_Alphabetisch.Location = new System.Drawing.Point(27, 11);
            this.rb_Alphabetisch.Name = "rb_Alphabetisch";
            this.rb_Alphabetisch.Size = new System.Drawing.Size(48, 21);
            this.rb_Alphabetisch.TabIndex = 10;
            this.rb_Alphabetisch.Text = "A-Z";
            this.rb_Alphabetisch.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.GridViewZusatzstoffe);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1118, 493);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Zusatzstoffe";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // GridViewZusatzstoffe
            // 
            this.GridViewZusatzstoffe.AllowUserToAddRows = false;
            this.GridViewZusatzstoffe.AllowUserToDeleteRows = false;
            this.GridViewZusatzstoffe.AllowUserToResizeColumns = false;
            this.GridViewZusatzstoffe.AllowUserToResizeRows = false;
            this.GridViewZusatzstoffe.BackgroundColor = System.Drawing.SystemColors.Control;
            this.GridViewZusatzstoffe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GridViewZusatzstoffe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridViewZusatzstoffe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Chb_Zusatzstoff,
            this.Kurzbezeichnung,
            this.txb_Kennziffer,
            this.txb_Name,
            this.Objekt});
            this.GridViewZusatzstoffe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridViewZusatzstoffe.Location = new System.Drawing.Point(3, 3);
            this.GridViewZusatzstoffe.Name = "GridViewZusatzstoffe";
            this.GridViewZusatzstoffe.RowHeadersVisible = false;
            this.GridViewZusatzstoffe.Size = new System.Drawing.Size(1112, 487);
            this.GridViewZusatzstoffe.TabIndex = 0;
            // 
            // Chb_Zusatzstoff
            // 
            this.Chb_Zusatzstoff.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Chb_Zusatzstoff.HeaderText = "Anzeigen";
            this.Chb_Zusatzstoff.Name = "Chb_Zusatzstoff";
            this.Chb_Zusatzstoff.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Chb_Zusatzstoff.Width = 74;
            // 
            // Kurzbezeichnung
            // 
            this.Kurzbezeichnung.FillWeight = 120F;
            this.Kurzbezeichnung.HeaderText = "Kurzbezeichnung";
            this.Kurzbezeichnung.Name = "Kurzbezeichnung";
            this.Kurzbezeichnung.ReadOnly = true;
            this.Kurzbezeichnung.Width = 125;
            // 
            // txb_Kennziffer
            // 
            this.txb_Kennziffer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.txb_Kennziffer.HeaderText = "Kennziffer";
            this.txb_Kennziffer.Name = "txb_Kennziffer";
            this.txb_Kennziffer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.txb_Kennziffer.Width = 80;
            // 
            // txb_Name
            // 
            this.txb_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txb_Name.HeaderText = "Zusatzstoffname";
            this.txb_Name.Name = "txb_Name";
            this.txb_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Objekt
            // 
            this.Objekt.HeaderText = "Objekt";
            this.Objekt.Name = "Objekt";
            this.Objekt.ReadOnly = true;
            this.Objekt.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Objekt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Objekt.Visible = false;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.GridViewAllergene);
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1118, 493);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Allergene";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // GridViewAllergene
            // 
            this.GridViewAllergene.AllowUserToAddRows = false;
            this.GridViewAllergene.AllowUserToDeleteRows = false;
            this.GridViewAllergene.AllowUserToResizeColumns = false;
            this.GridViewAllergene.AllowUserToResizeRows = false;
            this.GridViewAllergene.BackgroundColor = System.Drawing.SystemColors.Control;
            this.GridViewAllergene.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GridViewAllergene.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridViewAllergene.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Chb_Allergen,
            this.Kurzbezeichnung_Allergene,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            this.GridViewAllergene.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridViewAllergene.Location = new System.Drawing.Point(3, 3);
            this.GridViewAllergene.Name = "GridViewAllergene";
            this.GridViewAllergene.RowHeadersVisible = false;
            this.GridViewAllergene.Size = new System.Drawing.Size(1112, 487);
            this.GridViewAllergene.TabIndex = 1;
            // 
            // Chb_Allergen
            // 
            this.Chb_Allergen.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Chb_Allergen.HeaderText = "Anzeigen";
            this.Chb_Allergen.Name = "Chb_Allergen";
            this.Chb_Allergen.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Chb_Allergen.Width = 74;
            // 
            // Kurzbezeichnung_Allergene
            // 
            this.Kurzbezeichnung_Allergene.HeaderText = "Kurzbezeichnung";
            this.Kurzbezeichnung_Allergene.Name = "Kurzbezeichnung_Allergene";
            this.Kurzbezeichnung_Allergene.ReadOnly = true;
            this.Kurzbezeichnung_Allergene.Width = 125;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.dataGridViewTextBoxColumn1.HeaderText = "Kennziffer";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 80;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "Allergenname";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Objekt";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txt_Schema_Ausgabe);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1126, 47);
            this.panel1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 17);
            this.label1.TabIndex = 6;
            this.label1.Text = "Schema";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_Schema_Ausgabe
            // 
            this.txt_Schema_Ausgabe.Location = new System.Drawing.Point(81, 12);
            this.txt_Schema_Ausgabe.Name = "txt_Schema_Ausgabe";
            this.txt_Schema_Ausgabe.ReadOnly = true;
            this.txt_Schema_Ausgabe.Size = new System.Drawing.Size(244, 25);
            this.txt_Schema_Ausgabe.TabIndex = 9;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btn_Abbrechen);
            this.panel2.Controls.Add(this.btn_Speichern);
            this.panel2.Controls.Add(this.btn_AlsVorlage);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 570);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1126, 54);
            this.panel2.TabIndex = 3;
            // 
            // btn_Abbrechen
            // 
            this.btn_Abbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Abbrechen.AutoSize = true;
            this.btn_Abbrechen.Location = new System.Drawing.Point(124, 10);
            this.btn_Abbrechen.Name = "btn_Abbrechen";
            this.btn_Abbrechen.Size = new System.Drawing.Size(113, 32);
            this.btn_Abbrechen.TabIndex = 5;
            this.btn_Abbrechen.Text = "Abbrechen";
            this.btn_Abbrechen.UseVisualStyleBackColor = true;
            this.btn_Abbrechen.Click += new System.EventHandler(this.btn_Abbrechen_Click);
            // 
            // btn_Speichern
            // 
            this.btn_Speichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Speichern.AutoSize = true;
            this.btn_Speichern.Enabled = false;
            this.btn_Speichern.Location = new System.Drawing.Point(12, 10);
            this.btn_Speichern.Name = "btn_Speichern";
            this.btn_Speichern.Size = new System.Drawing.Size(106, 32);
            this.btn_Speichern.TabIndex = 3;
            this.btn_Speichern.Text = "Speichern";
            this.btn_Speichern.UseVisualStyleBackColor = true;
            this.btn_Speichern.Click += new System.EventHandler(this.btn_Speichern_Click);
            // 
            // btn_AlsVorlage
            // 
            this.btn_AlsVorlage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_AlsVorlage.AutoSize = true;
            this.btn_AlsVorlage.Location = new System.Drawing.Point(12, 10);
            this.btn_AlsVorlage.Name = "btn_AlsVorlage";
            this.btn_AlsVorlage.Size = new System.Drawing.Size(106, 32);
            this.btn_AlsVorlage.TabIndex = 3;
            this.btn_AlsVorlage.Text = "Verändern";
            this.btn_AlsVorlage.UseVisualStyleBackColor = true;
            this.btn_AlsVorlage.Click += new System.EventHandler(this.btn_Vorlage_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = ".\\SolriNixHilfe.chm";
            // 
            // bindingSource_Inhaltsstoffe
            // 
            this.bindingSource_Inhaltsstoffe.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.BLS_Inhaltstoff);
            // 
            // bindingSource_Schema_Eingabe
            // 
            this.bindingSource_Schema_Eingabe.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.Inhaltsstoff_Konfig);
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.dataGridViewCheckBoxColumn1.HeaderText = "";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.dataGridViewCheckBoxColumn2.HeaderText = "Anzeigen";
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Konfig_Inhaltsstoffe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1132, 680);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(800, 455);
            this.Name = "Konfig_Inhaltsstoffe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nährstoff-Konfiguration";
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Schema)).EndInit();
            this.tabControl_Naehrstoffe.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Zugewiesene_Inh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Verfuegbare_Inh)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridViewZusatzstoffe)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridViewAllergene)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Inhaltsstoffe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Schema_Eingabe)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbl_Ueberschrift;
        private System.Windows.Forms.BindingSource bindingSource_Inhaltsstoffe;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.BindingSource bindingSource_Schema_Eingabe;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btn_Entfernen;
        private System.Windows.Forms.Button btn_Hinzufuegen;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_Vorlagen;
        private System.Windows.Forms.TextBox txt_Schema_Ausgabe;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Button btn_NeuAnlage;
        private System.Windows.Forms.Button btn_Löschen;
        private System.Windows.Forms.Button btn_Speichern;
        private System.Windows.Forms.Button btn_Abbrechen;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btn_Schliessen;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.DataGridView gv_Schema;
        private System.Windows.Forms.DataGridViewTextBoxColumn Konfig_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Namen;
        private System.Windows.Forms.DataGridViewTextBoxColumn Eigentuemer;
        private System.Windows.Forms.DataGridView gv_Zugewiesene_Inh;
        private System.Windows.Forms.DataGridView gv_Verfuegbare_Inh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Kuerzel_Verf;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Verf;
        private System.Windows.Forms.DataGridViewTextBoxColumn Position;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Zugw;
        private System.Windows.Forms.DataGridViewTextBoxColumn Kuerzel_Zugw;
        private System.Windows.Forms.DataGridViewComboBoxColumn Einheit;
        private System.Windows.Forms.DataGridViewComboBoxColumn Nachkomma;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabControl tabControl_Naehrstoffe;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView GridViewZusatzstoffe;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.DataGridView GridViewAllergene;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private System.Windows.Forms.Button btn_Vorlage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rb_Dach;
        private System.Windows.Forms.RadioButton rb_Alphabetisch;
        private System.Windows.Forms.Button btn_AlsVorlage;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Chb_Zusatzstoff;
        private System.Windows.Forms.DataGridViewTextBoxColumn Kurzbezeichnung;
        private System.Windows.Forms.DataGridViewTextBoxColumn txb_Kennziffer;
        private System.Windows.Forms.DataGridViewTextBoxColumn txb_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Objekt;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Chb_Allergen;
        private System.Windows.Forms.DataGridViewTextBoxColumn Kurzbezeichnung_Allergene;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
    }
}

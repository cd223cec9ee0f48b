namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class UC_Parameter
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Parameter));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Ueberschrift = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.gv_Parameterwerte = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.pNeuParameter = new System.Windows.Forms.Panel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.btn_Einfuegen = new System.Windows.Forms.Button();
            this.btn_Abbrechen = new System.Windows.Forms.Button();
            this.lbl_Freitext = new System.Windows.Forms.Label();
            this.txt_Freitext = new System.Windows.Forms.TextBoxEx();
            this.lbl_Parameter = new System.Windows.Forms.Label();
            this.cb_Parameter = new System.Windows.Forms.ComboBox();
            this.parameterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lbl_Wert = new System.Windows.Forms.Label();
            this.lbl_Datum = new System.Windows.Forms.Label();
            this.dpDatum = new System.Windows.Forms.DateTimePicker();
            this.lbl_Einheit = new System.Windows.Forms.Label();
            this.lbl_Richtwert = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.txt_Wert = new System.Windows.Forms.TextBoxEx();
            this.cb_PALwerte = new System.Windows.Forms.ComboBox();
            this.attributAllgemeinBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.attributKostformBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kategorieBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.errProvider_Parameter = new System.Windows.Forms.ErrorProvider(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Parameterwerte)).BeginInit();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.pNeuParameter.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.parameterBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.attributAllgemeinBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.attributKostformBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kategorieBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProvider_Parameter)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 127F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lbl_Ueberschrift, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.tableLayoutPanel1, "5004");
            this.helpProvider1.SetHelpNavigator(this.tableLayoutPanel1, System.Windows.Forms.HelpNavigator.TopicId);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.helpProvider1.SetShowHelp(this.tableLayoutPanel1, true);
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1280, 752);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbl_Ueberschrift
            // 
            this.lbl_Ueberschrift.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lbl_Ueberschrift, 2);
            this.lbl_Ueberschrift.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Ueberschrift.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Ueberschrift.Location = new System.Drawing.Point(4, 0);
            this.lbl_Ueberschrift.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Ueberschrift.Name = "lbl_Ueberschrift";
            this.lbl_Ueberschrift.Padding = new System.Windows.Forms.Padding(0, 7, 0, 0);
            this.lbl_Ueberschrift.Size = new System.Drawing.Size(1272, 65);
            this.lbl_Ueberschrift.TabIndex = 0;
            this.lbl_Ueberschrift.Text = "Parameter";
            // 
            // splitContainer1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.splitContainer1, 2);
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(3, 68);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel4);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel5);
            this.splitContainer1.Size = new System.Drawing.Size(1274, 641);
            this.splitContainer1.SplitterDistance = 350;
            this.splitContainer1.TabIndex = 6;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Controls.Add(this.gv_Parameterwerte, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(1274, 350);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // gv_Parameterwerte
            // 
            this.gv_Parameterwerte.AllowUserToAddRows = false;
            this.gv_Parameterwerte.AllowUserToDeleteRows = false;
            this.gv_Parameterwerte.AllowUserToResizeColumns = false;
            this.gv_Parameterwerte.AllowUserToResizeRows = false;
            this.gv_Parameterwerte.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_Parameterwerte.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.gv_Parameterwerte.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gv_Parameterwerte.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_Parameterwerte.Location = new System.Drawing.Point(3, 3);
            this.gv_Parameterwerte.Name = "gv_Parameterwerte";
            this.gv_Parameterwerte.ReadOnly = true;
            this.gv_Parameterwerte.RowHeadersVisible = false;
            this.gv_Parameterwerte.RowTemplate.Height = 24;
            this.gv_Parameterwerte.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv_Parameterwerte.Size = new System.Drawing.Size(1070, 344);
            this.gv_Parameterwerte.TabIndex = 2;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 3;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 658F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(1274, 287);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.pNeuParameter, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(90, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 76.65505F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 23.34495F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(658, 287);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // pNeuParameter
            // 
            this.pNeuParameter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pNeuParameter.Controls.Add(this.tableLayoutPanel6);
            this.pNeuParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pNeuParameter.Location = new System.Drawing.Point(3, 3);
            this.pNeuParameter.Name = "pNeuParameter";
            this.pNeuParameter.Size = new System.Drawing.Size(652, 213);
            this.pNeuParameter.TabIndex = 0;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 5;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.5F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.5F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel7, 0, 5);
            this.tableLayoutPanel6.Controls.Add(this.lbl_Freitext, 0, 4);
            this.tableLayoutPanel6.Controls.Add(this.txt_Freitext, 1, 4);
            this.tableLayoutPanel6.Controls.Add(this.lbl_Parameter, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.cb_Parameter, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.lbl_Wert, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.lbl_Datum, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.dpDatum, 3, 0);
            this.tableLayoutPanel6.Controls.Add(this.lbl_Einheit, 2, 2);
            this.tableLayoutPanel6.Controls.Add(this.lbl_Richtwert, 3, 2);
            this.tableLayoutPanel6.Controls.Add(this.splitContainer2, 1, 2);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 6;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 28.57143F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 28.57143F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 42.85714F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(650, 211);
            this.tableLayoutPanel6.TabIndex = 1;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 4;
            this.tableLayoutPanel6.SetColumnSpan(this.tableLayoutPanel7, 4);
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel7.Controls.Add(this.btn_Einfuegen, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.btn_Abbrechen, 3, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(3, 173);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(570, 35);
            this.tableLayoutPanel7.TabIndex = 10;
            // 
            // btn_Einfuegen
            // 
            this.btn_Einfuegen.AutoSize = true;
            this.btn_Einfuegen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Einfuegen.Location = new System.Drawing.Point(113, 3);
            this.btn_Einfuegen.Name = "btn_Einfuegen";
            this.btn_Einfuegen.Size = new System.Drawing.Size(104, 29);
            this.btn_Einfuegen.TabIndex = 6;
            this.btn_Einfuegen.Text = "Einfügen";
            this.btn_Einfuegen.UseVisualStyleBackColor = true;
            this.btn_Einfuegen.Click += new System.EventHandler(this.btn_Einfuegen_Click);
            // 
            // btn_Abbrechen
            // 
            this.btn_Abbrechen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Abbrechen.Location = new System.Drawing.Point(463, 3);
            this.btn_Abbrechen.Name = "btn_Abbrechen";
            this.btn_Abbrechen.Size = new System.Drawing.Size(104, 29);
            this.btn_Abbrechen.TabIndex = 7;
            this.btn_Abbrechen.Text = "Schließen";
            this.btn_Abbrechen.UseVisualStyleBackColor = true;
            this.btn_Abbrechen.Click += new System.EventHandler(this.btn_Abbrechen_Click);
            this.btn_Abbrechen.MouseEnter += new System.EventHandler(this.btn_Abbrechen_MouseEnter);
            this.btn_Abbrechen.MouseLeave += new System.EventHandler(this.btn_Abbrechen_MouseLeave);
            // 
            // lbl_Freitext
            // 
            this.lbl_Freitext.AutoSize = true;
            this.lbl_Freitext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Freitext.Location = new System.Drawing.Point(3, 108);
            this.lbl_Freitext.Name = "lbl_Freitext";
            this.lbl_Freitext.Size = new System.Drawing.Size(104, 62);
            this.lbl_Freitext.TabIndex = 14;
            this.lbl_Freitext.Text = "Freitext";
            // 
            // txt_Freitext
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.txt_Freitext, 3);
            this.txt_Freitext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Freitext.Location = new System.Drawing.Point(113, 111);
            this.txt_Freitext.Multiline = true;
            this.txt_Freitext.Name = "txt_Freitext";
            this.txt_Freitext.Size = new System.Drawing.Size(460, 56);
            this.txt_Freitext.TabIndex = 5;
            // 
            // lbl_Parameter
            // 
            this.lbl_Parameter.AutoSize = true;
            this.lbl_Parameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Parameter.Location = new System.Drawing.Point(3, 0);
            this.lbl_Parameter.Name = "lbl_Parameter";
            this.lbl_Parameter.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lbl_Parameter.Size = new System.Drawing.Size(104, 41);
            this.lbl_Parameter.TabIndex = 1;
            this.lbl_Parameter.Text = "Parameter:";
            // 
            // cb_Parameter
            // 
            this.cb_Parameter.DataSource = this.parameterBindingSource;
            this.cb_Parameter.DisplayMember = "Name";
            this.cb_Parameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_Parameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Parameter.FormattingEnabled = true;
            this.cb_Parameter.Location = new System.Drawing.Point(113, 3);
            this.cb_Parameter.Name = "cb_Parameter";
            this.cb_Parameter.Size = new System.Drawing.Size(239, 25);
            this.cb_Parameter.TabIndex = 2;
            this.cb_Parameter.ValueMember = "Einheit";
            this.cb_Parameter.SelectedIndexChanged += new System.EventHandler(this.cb_Parameter_SelectedIndexChanged);
            // 
            // parameterBindingSource
            // 
            this.parameterBindingSource.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.Parameter);
            // 
            // lbl_Wert
            // 
            this.lbl_Wert.AutoSize = true;
            this.lbl_Wert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Wert.Location = new System.Drawing.Point(3, 54);
            this.lbl_Wert.Name = "lbl_Wert";
            this.lbl_Wert.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lbl_Wert.Size = new System.Drawing.Size(104, 41);
            this.lbl_Wert.TabIndex = 2;
            this.lbl_Wert.Text = "Wert:";
            // 
            // lbl_Datum
            // 
            this.lbl_Datum.AutoSize = true;
            this.lbl_Datum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Datum.Location = new System.Drawing.Point(358, 0);
            this.lbl_Datum.Name = "lbl_Datum";
            this.lbl_Datum.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lbl_Datum.Size = new System.Drawing.Size(68, 41);
            this.lbl_Datum.TabIndex = 3;
            this.lbl_Datum.Text = "Datum:";
            // 
            // dpDatum
            // 
            this.dpDatum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dpDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dpDatum.Location = new System.Drawing.Point(432, 3);
            this.dpDatum.Name = "dpDatum";
            this.dpDatum.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dpDatum.Size = new System.Drawing.Size(141, 25);
            this.dpDatum.TabIndex = 3;
            this.dpDatum.Value = new System.DateTime(2012, 2, 8, 0, 0, 0, 0);
            this.dpDatum.Validating += new System.ComponentModel.CancelEventHandler(this.dpDatum_Validating);
            // 
            // lbl_Einheit
            // 
            this.lbl_Einheit.AutoSize = true;
            this.lbl_Einheit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Einheit.Location = new System.Drawing.Point(358, 54);
            this.lbl_Einheit.Name = "lbl_Einheit";
            this.lbl_Einheit.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lbl_Einheit.Size = new System.Drawing.Size(68, 41);
            this.lbl_Einheit.TabIndex = 15;
            // 
            // lbl_Richtwert
            // 
            this.lbl_Richtwert.AutoSize = true;
            this.tableLayoutPanel6.SetColumnSpan(this.lbl_Richtwert, 2);
            this.lbl_Richtwert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Richtwert.Location = new System.Drawing.Point(432, 54);
            this.lbl_Richtwert.Name = "lbl_Richtwert";
            this.lbl_Richtwert.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lbl_Richtwert.Size = new System.Drawing.Size(215, 41);
            this.lbl_Richtwert.TabIndex = 15;
            this.lbl_Richtwert.Text = "Richtwert:";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(113, 57);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.txt_Wert);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.cb_PALwerte);
            this.splitContainer2.Panel2Collapsed = true;
            this.splitContainer2.Size = new System.Drawing.Size(239, 35);
            this.splitContainer2.SplitterDistance = 79;
            this.splitContainer2.TabIndex = 16;
            // 
            // txt_Wert
            // 
            this.txt_Wert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errProvider_Parameter.SetIconAlignment(this.txt_Wert, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.txt_Wert.Location = new System.Drawing.Point(0, 0);
            this.txt_Wert.Name = "txt_Wert";
            this.txt_Wert.Size = new System.Drawing.Size(239, 25);
            this.txt_Wert.TabIndex = 4;
            this.txt_Wert.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Wert_Validating);
            // 
            // cb_PALwerte
            // 
            this.cb_PALwerte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_PALwerte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_PALwerte.FormattingEnabled = true;
            this.cb_PALwerte.Location = new System.Drawing.Point(0, 0);
            this.cb_PALwerte.Name = "cb_PALwerte";
            this.cb_PALwerte.Size = new System.Drawing.Size(96, 25);
            this.cb_PALwerte.TabIndex = 0;
            // 
            // attributAllgemeinBindingSource
            // 
            this.attributAllgemeinBindingSource.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.Attribut);
            // 
            // attributKostformBindingSource
            // 
            this.attributKostformBindingSource.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.Attribut);
            // 
            // kategorieBindingSource
            // 
            this.kategorieBindingSource.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.Kategorie);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "delete-icon.png");
            // 
            // errProvider_Parameter
            // 
            this.errProvider_Parameter.ContainerControl = this;
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = ".\\SolriNixHilfe.chm";
            // 
            // UC_Parameter
            // 

            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this, "5004");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UC_Parameter";
            this.helpProvider1.SetShowHelp(this, true);
            this.Size = new System.Drawing.Size(1280, 752);
            this.Load += new System.EventHandler(this.UC_Parameter_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_Parameterwerte)).EndInit();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.pNeuParameter.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.parameterBindingSource)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.attributAllgemeinBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.attributKostformBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kategorieBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errProvider_Parameter)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbl_Ueberschrift;
        private System.Windows.Forms.DataGridView gv_Parameterwerte;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Panel pNeuParameter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label lbl_Parameter;
        private System.Windows.Forms.Label lbl_Wert;
        private System.Windows.Forms.Label lbl_Datum;
        private System.Windows.Forms.DateTimePicker dpDatum;
        private System.Windows.Forms.BindingSource kategorieBindingSource;
        private System.Windows.Forms.ComboBox cb_Parameter;
        private System.Windows.Forms.BindingSource parameterBindingSource;
        private System.Windows.Forms.TextBoxEx txt_Wert;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Button btn_Einfuegen;
        private System.Windows.Forms.Button btn_Abbrechen;
        private System.Windows.Forms.Label lbl_Freitext;
        private System.Windows.Forms.TextBoxEx txt_Freitext;
        private System.Windows.Forms.BindingSource attributAllgemeinBindingSource;
        private System.Windows.Forms.BindingSource attributKostformBindingSource;
        private System.Windows.Forms.ErrorProvider errProvider_Parameter;
        private System.Windows.Forms.Label lbl_Einheit;
        private System.Windows.Forms.Label lbl_Richtwert;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ComboBox cb_PALwerte;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    }
}

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class Anzeige_Optionen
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Anzeige_Optionen));
            this.lbl_Optionen = new System.Windows.Forms.Label();
            this.tab_Anzeige = new System.Windows.Forms.TabControl();
            this.page_Uebersicht = new System.Windows.Forms.TabPage();
            this.ck_Uebersicht_Messwert1 = new System.Windows.Forms.CheckBox();
            this.ck_Uebersicht_Messwert2 = new System.Windows.Forms.CheckBox();
            this.ck_Uebersicht_Messwert3 = new System.Windows.Forms.CheckBox();
            this.cb_Messwert3 = new System.Windows.Forms.ComboBox();
            this.Anzeigen_OptionenBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.parameterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cb_Messwert2 = new System.Windows.Forms.ComboBox();
            this.cb_Messwert1 = new System.Windows.Forms.ComboBox();
            this.lbl_Uebersicht_Messwert3 = new System.Windows.Forms.Label();
            this.lbl_Uebersicht_Messwert2 = new System.Windows.Forms.Label();
            this.lbl_Uebersicht_Messwert1 = new System.Windows.Forms.Label();
            this.lbl_Messwerte = new System.Windows.Forms.Label();
            this.page_Protokoll = new System.Windows.Forms.TabPage();
            this.cb_Protokoll_Messwert4 = new System.Windows.Forms.ComboBox();
            this.ck_Sitzungsprotokoll_Messwert4 = new System.Windows.Forms.CheckBox();
            this.ck_Sitzungsprotokoll_Messwert5 = new System.Windows.Forms.CheckBox();
            this.ck_Sitzungsprotokoll_Messwert6 = new System.Windows.Forms.CheckBox();
            this.cb_Protokoll_Messwert6 = new System.Windows.Forms.ComboBox();
            this.cb_Protokoll_Messwert5 = new System.Windows.Forms.ComboBox();
            this.lbl_Protokoll_Messwert6 = new System.Windows.Forms.Label();
            this.lbl_Protokoll_Messwert5 = new System.Windows.Forms.Label();
            this.lbl_Protokoll_Messwert4 = new System.Windows.Forms.Label();
            this.ck_Sitzungsprotokoll_Messwert1 = new System.Windows.Forms.CheckBox();
            this.ck_Sitzungsprotokoll_Messwert2 = new System.Windows.Forms.CheckBox();
            this.ck_Sitzungsprotokoll_Messwert3 = new System.Windows.Forms.CheckBox();
            this.cb_Protokoll_Messwert3 = new System.Windows.Forms.ComboBox();
            this.cb_Protokoll_Messwert2 = new System.Windows.Forms.ComboBox();
            this.cb_Protokoll_Messwert1 = new System.Windows.Forms.ComboBox();
            this.lbl_Protokoll_Messwert3 = new System.Windows.Forms.Label();
            this.lbl_Protokoll_Messwert2 = new System.Windows.Forms.Label();
            this.lbl_Protokoll_Messwert1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.page_Standardparamter = new System.Windows.Forms.TabPage();
            this.ck_Parameter1 = new System.Windows.Forms.CheckBox();
            this.ck_Parameter2 = new System.Windows.Forms.CheckBox();
            this.ck_Parameter3 = new System.Windows.Forms.CheckBox();
            this.lbl_Parameter3 = new System.Windows.Forms.Label();
            this.lbl_Parameter2 = new System.Windows.Forms.Label();
            this.lbl_Parameter1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cb_Opt_Parameter3 = new System.Windows.Forms.ComboBox();
            this.cb_Opt_Parameter2 = new System.Windows.Forms.ComboBox();
            this.cb_Opt_Parameter1 = new System.Windows.Forms.ComboBox();
            this.btn_Speichern = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Abbrechen = new System.Windows.Forms.Button();
            this.tab_Anzeige.SuspendLayout();
            this.page_Uebersicht.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Anzeigen_OptionenBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parameterBindingSource)).BeginInit();
            this.page_Protokoll.SuspendLayout();
            this.page_Standardparamter.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_Optionen
            // 
            this.lbl_Optionen.AutoSize = true;
            this.lbl_Optionen.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_Optionen.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Optionen.Location = new System.Drawing.Point(0, 0);
            this.lbl_Optionen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Optionen.Name = "lbl_Optionen";
            this.lbl_Optionen.Padding = new System.Windows.Forms.Padding(0, 0, 0, 25);
            this.lbl_Optionen.Size = new System.Drawing.Size(172, 47);
            this.lbl_Optionen.TabIndex = 0;
            this.lbl_Optionen.Text = "Anzeige - Optionen";
            // 
            // tab_Anzeige
            // 
            this.tab_Anzeige.Controls.Add(this.page_Uebersicht);
            this.tab_Anzeige.Controls.Add(this.page_Protokoll);
            this.tab_Anzeige.Controls.Add(this.page_Standardparamter);
            this.tab_Anzeige.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_Anzeige.Location = new System.Drawing.Point(0, 47);
            this.tab_Anzeige.MaximumSize = new System.Drawing.Size(0, 396);
            this.tab_Anzeige.Name = "tab_Anzeige";
            this.tab_Anzeige.SelectedIndex = 0;
            this.tab_Anzeige.Size = new System.Drawing.Size(381, 396);
            this.tab_Anzeige.TabIndex = 7;
            this.tab_Anzeige.SelectedIndexChanged += new System.EventHandler(this.tab_Anzeige_SelectedIndexChanged);
            // 
            // page_Uebersicht
            // 
            this.page_Uebersicht.Controls.Add(this.ck_Uebersicht_Messwert1);
            this.page_Uebersicht.Controls.Add(this.ck_Uebersicht_Messwert2);
            this.page_Uebersicht.Controls.Add(this.ck_Uebersicht_Messwert3);
            this.page_Uebersicht.Controls.Add(this.cb_Messwert3);
            this.page_Uebersicht.Controls.Add(this.cb_Messwert2);
            this.page_Uebersicht.Controls.Add(this.cb_Messwert1);
            this.page_Uebersicht.Controls.Add(this.lbl_Uebersicht_Messwert3);
            this.page_Uebersicht.Controls.Add(this.lbl_Uebersicht_Messwert2);
            this.page_Uebersicht.Controls.Add(this.lbl_Uebersicht_Messwert1);
            this.page_Uebersicht.Controls.Add(this.lbl_Messwerte);
            this.page_Uebersicht.Location = new System.Drawing.Point(4, 26);
            this.page_Uebersicht.Name = "page_Uebersicht";
            this.page_Uebersicht.Padding = new System.Windows.Forms.Padding(3);
            this.page_Uebersicht.Size = new System.Drawing.Size(373, 366);
            this.page_Uebersicht.TabIndex = 0;
            this.page_Uebersicht.Text = "KlientÜbersicht";
            this.page_Uebersicht.UseVisualStyleBackColor = true;
            // 
            // ck_Uebersicht_Messwert1
            // 
            this.ck_Uebersicht_Messwert1.AutoSize = true;
            this.ck_Uebersicht_Messwert1.Location = new System.Drawing.Point(139, 74);
            this.ck_Uebersicht_Messwert1.Name = "ck_Uebersicht_Messwert1";
            this.ck_Uebersicht_Messwert1.Size = new System.Drawing.Size(15, 14);
            this.ck_Uebersicht_Messwert1.TabIndex = 1;
            this.ck_Uebersicht_Messwert1.UseVisualStyleBackColor = true;
            this.ck_Uebersicht_Messwert1.CheckedChanged += new System.EventHandler(this.ck_Uebersicht_Messwert1_CheckedChanged);
            // 
            // ck_Uebersicht_Messwert2
            // 
            this.ck_Uebersicht_Messwert2.AutoSize = true;
            this.ck_Uebersicht_Messwert2.Location = new System.Drawing.Point(139, 114);
            this.ck_Uebersicht_Messwert2.Name = "ck_Uebersicht_Messwert2";
            this.ck_Uebersicht_Messwert2.Size = new System.Drawing.Size(15, 14);
            this.ck_Uebersicht_Messwert2.TabIndex = 3;
            this.ck_Uebersicht_Messwert2.UseVisualStyleBackColor = true;
            this.ck_Uebersicht_Messwert2.CheckedChanged += new System.EventHandler(this.ck_Uebersicht_Messwert2_CheckedChanged);
            // 
            // ck_Uebersicht_Messwert3
            // 
            this.ck_Uebersicht_Messwert3.AutoSize = true;
            this.ck_Uebersicht_Messwert3.Location = new System.Drawing.Point(139, 154);
            this.ck_Uebersicht_Messwert3.Name = "ck_Uebersicht_Messwert3";
            this.ck_Uebersicht_Messwert3.Size = new System.Drawing.Size(15, 14);
            this.ck_Uebersicht_Messwert3.TabIndex = 5;
            this.ck_Uebersicht_Messwert3.UseVisualStyleBackColor = true;
            this.ck_Uebersicht_Messwert3.CheckedChanged += new System.EventHandler(this.ck_Uebersicht_Messwert3_CheckedChanged);
            // 
            // cb_Messwert3
            // 
            this.cb_Messwert3.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.Anzeigen_OptionenBindingSource, "Klient_Uebersicht_Messwert3", true));
            this.cb_Messwert3.DataSource = this.parameterBindingSource;
            this.cb_Messwert3.DisplayMember = "Name";
            this.cb_Messwert3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Messwert3.Enabled = false;
            this.cb_Messwert3.FormattingEnabled = true;
            this.cb_Messwert3.Location = new System.Drawing.Point(164, 147);
            this.cb_Messwert3.Name = "cb_Messwert3";
            this.cb_Messwert3.Size = new System.Drawing.Size(200, 25);
            this.cb_Messwert3.TabIndex = 6;
            this.cb_Messwert3.ValueMember = "Schluessel";
            // 
            // Anzeigen_OptionenBindingSource
            // 
            this.Anzeigen_OptionenBindingSource.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.Anzeige_Option);
            // 
            // parameterBindingSource
            // 
            this.parameterBindingSource.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.Parameter);
            // 
            // cb_Messwert2
            // 
            this.cb_Messwert2.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.Anzeigen_OptionenBindingSource, "Klient_Uebersicht_Messwert2", true));
            this.cb_Messwert2.DataSource = this.parameterBindingSource;
            this.cb_Messwert2.DisplayMember = "Name";
            this.cb_Messwert2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Messwert2.Enabled = false;
            this.cb_Messwert2.FormattingEnabled = true;
            this.cb_Messwert2.Location = new System.Drawing.Point(164, 107);
            this.cb_Messwert2.Name = "cb_Messwert2";
            this.cb_Messwert2.Size = new System.Drawing.Size(200, 25);
            this.cb_Messwert2.TabIndex = 4;
            this.cb_Messwert2.ValueMember = "Schluessel";
            // 
            // cb_Messwert1
            // 
            this.cb_Messwert1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.Anzeigen_OptionenBindingSource, "Klient_Uebersicht_Messwert1", true));
            this.cb_Messwert1.DataSource = this.parameterBindingSource;
            this.cb_Messwert1.DisplayMember = "Name";
            this.cb_Messwert1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Messwert1.Enabled = false;
            this.cb_Messwert1.FormattingEnabled = true;
            this.cb_Messwert1.Location = new System.Drawing.Point(164, 67);
            this.cb_Messwert1.Name = "cb_Messwert1";
            this.cb_Messwert1.Size = new System.Drawing.Size(200, 25);
            this.cb_Messwert1.TabIndex = 2;
            this.cb_Messwert1.ValueMember = "Schluessel";
            // 
            // lbl_Uebersicht_Messwert3
            // 
            this.lbl_Uebersicht_Messwert3.AutoSize = true;
            this.lbl_Uebersicht_Messwert3.Location = new System.Drawing.Point(7, 150);
            this.lbl_Uebersicht_Messwert3.Name = "lbl_Uebersicht_Messwert3";
            this.lbl_Uebersicht_Messwert3.Size = new System.Drawing.Size(87, 17);
            this.lbl_Uebersicht_Messwert3.TabIndex = 3;
            this.lbl_Uebersicht_Messwert3.Text = "3. Messwert";
            // 
            // lbl_Uebersicht_Messwert2
            // 
            this.lbl_Uebersicht_Messwert2.AutoSize = true;
            this.lbl_Uebersicht_Messwert2.Location = new System.Drawing.Point(7, 110);
            this.lbl_Uebersicht_Messwert2.Name = "lbl_Uebersicht_Messwert2";
            this.lbl_Uebersicht_Messwert2.Size = new System.Drawing.Size(87, 17);
            this.lbl_Uebersicht_Messwert2.TabIndex = 2;
            this.lbl_Uebersicht_Messwert2.Text = "2. Messwert";
            // 
            // lbl_Uebersicht_Messwert1
            // 
            this.lbl_Uebersicht_Messwert1.AutoSize = true;
            this.lbl_Uebersicht_Messwert1.Location = new System.Drawing.Point(7, 70);
            this.lbl_Uebersicht_Messwert1.Name = "lbl_Uebersicht_Messwert1";
            this.lbl_Uebersicht_Messwert1.Size = new System.Drawing.Size(87, 17);
            this.lbl_Uebersicht_Messwert1.TabIndex = 1;
            this.lbl_Uebersicht_Messwert1.Text = "1. Messwert";
            // 
            // lbl_Messwerte
            // 
            this.lbl_Messwerte.AutoSize = true;
            this.lbl_Messwerte.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_Messwerte.Location = new System.Drawing.Point(3, 3);
            this.lbl_Messwerte.Name = "lbl_Messwerte";
            this.lbl_Messwerte.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.lbl_Messwerte.Size = new System.Drawing.Size(209, 37);
            this.lbl_Messwerte.TabIndex = 0;
            this.lbl_Messwerte.Text = "Übersicht-Messwerte anzeigen";
            // 
            // page_Protokoll
            // 
            this.page_Protokoll.Controls.Add(this.cb_Protokoll_Messwert4);
            this.page_Protokoll.Controls.Add(this.ck_Sitzungsprotokoll_Messwert4);
            this.page_Protokoll.Controls.Add(this.ck_Sitzungsprotokoll_Messwert5);
            this.page_Protokoll.Controls.Add(this.ck_Sitzungsprotokoll_Messwert6);
            this.page_Protokoll.Controls.Add(this.cb_Protokoll_Messwert6);
            this.page_Protokoll.Controls.Add(this.cb_Protokoll_Messwert5);
            this.page_Protokoll.Controls.Add(this.lbl_Protokoll_Messwert6);
            this.page_Protokoll.Controls.Add(this.lbl_Protokoll_Messwert5);
            this.page_Protokoll.Controls.Add(this.lbl_Protokoll_Messwert4);
            this.page_Protokoll.Controls.Add(this.ck_Sitzungsprotokoll_Messwert1);
            this.page_Protokoll.Controls.Add(this.ck_Sitzungsprotokoll_Messwert2);
            this.page_Protokoll.Controls.Add(this.ck_Sitzungsprotokoll_Messwert3);
            this.page_Protokoll.Controls.Add(this.cb_Protokoll_Messwert3);
            this.page_Protokoll.Controls.Add(this.cb_Protokoll_Messwert2);
            this.page_Protokoll.Controls.Add(this.cb_Protokoll_Messwert1);
            this.page_Protokoll.Controls.Add(this.lbl_Protokoll_Messwert3);
            this.page_Protokoll.Controls.Add(this.lbl_Protokoll_Messwert2);
            this.page_Protokoll.Controls.Add(this.lbl_Protokoll_Messwert1);
            this.page_Protokoll.Controls.Add(this.label6);
            this.page_Protokoll.Location = new System.Drawing.Point(4, 26);
            this.page_Protokoll.Name = "page_Protokoll";
            this.page_Protokoll.Padding = new System.Windows.Forms.Padding(3);
            this.page_Protokoll.Size = new System.Drawing.Size(0, 366);
            this.page_Protokoll.TabIndex = 1;
            this.page_Protokoll.Text = "Sitzungsprotokoll";
            this.page_Protokoll.UseVisualStyleBackColor = true;
            // 
            // cb_Protokoll_Messwert4
            // 
            this.cb_Protokoll_Messwert4.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.Anzeigen_OptionenBindingSource, "Klient_Sitzungsprotokoll_Messwert4", true));
            this.cb_Protokoll_Messwert4.DataSource = this.parameterBindingSource;
            this.cb_Protokoll_Messwert4.DisplayMember = "Name";
            this.cb_Protokoll_Messwert4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Protokoll_Messwert4.Enabled = false;
            this.cb_Protokoll_Messwert4.FormattingEnabled = true;
            this.cb_Protokoll_Messwert4.Location = new System.Drawing.Point(164, 187);
            this.cb_Protokoll_Messwert4.Name = "cb_Protokoll_Messwert4";
            this.cb_Protokoll_Messwert4.Size = new System.Drawing.Size(200, 25);
            this.cb_Protokoll_Messwert4.TabIndex = 21;
            this.cb_Protokoll_Messwert4.ValueMember = "Schluessel";
            // 
            // ck_Sitzungsprotokoll_Messwert4
            // 
            this.ck_Sitzungsprotokoll_Messwert4.AutoSize = true;
            this.ck_Sitzungsprotokoll_Messwert4.Location = new System.Drawing.Point(139, 195);
            this.ck_Sitzungsprotokoll_Messwert4.Name = "ck_Sitzungsprotokoll_Messwert4";
            this.ck_Sitzungsprotokoll_Messwert4.Size = new System.Drawing.Size(15, 14);
            this.ck_Sitzungsprotokoll_Messwert4.TabIndex = 15;
            this.ck_Sitzungsprotokoll_Messwert4.UseVisualStyleBackColor = true;
            this.ck_Sitzungsprotokoll_Messwert4.CheckedChanged += new System.EventHandler(this.ck_Sitzungsprotokoll_Messwert4_CheckedChanged);
            // 
            // ck_Sitzungsprotokoll_Messwert5
            // 
            this.ck_Sitzungsprotokoll_Messwert5.AutoSize = true;
            this.ck_Sitzungsprotokoll_Messwert5.Location = new System.Drawing.Point(139, 235);
            this.ck_Sitzungsprotokoll_Messwert5.Name = "ck_Sitzungsprotokoll_Messwert5";
            this.ck_Sitzungsprotokoll_Messwert5.Size = new System.Drawing.Size(15, 14);
            this.ck_Sitzungsprotokoll_Messwert5.TabIndex = 17;
            this.ck_Sitzungsprotokoll_Messwert5.UseVisualStyleBackColor = true;
            this.ck_Sitzungsprotokoll_Messwert5.CheckedChanged += new System.EventHandler(this.ck_Sitzungsprotokoll_Messwert5_CheckedChanged);
            // 
            // ck_Sitzungsprotokoll_Messwert6
            // 
            this.ck_Sitzungsprotokoll_Messwert6.AutoSize = true;
            this.ck_Sitzungsprotokoll_Messwert6.Location = new System.Drawing.Point(139, 275);
            this.ck_Sitzungsprotokoll_Messwert6.Name = "ck_Sitzungsprotokoll_Messwert6";
            this.ck_Sitzungsprotokoll_Messwert6.Size = new System.Drawing.Size(15, 14);
            this.ck_Sitzungsprotokoll_Messwert6.TabIndex = 19;
            this.ck_Sitzungsprotokoll_Messwert6.UseVisualStyleBackColor = true;
            this.ck_Sitzungsprotokoll_Messwert6.CheckedChanged += new System.EventHandler(this.ck_Sitzungsprotokoll_Messwert6_CheckedChanged);
            // 
            // cb_Protokoll_Messwert6
            // 
            this.cb_Protokoll_Messwert6.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.Anzeigen_OptionenBindingSource, "Klient_Sitzungsprotokoll_Messwert6", true));
            this.cb_Protokoll_Messwert6.DataSource = this.parameterBindingSource;
            this.cb_Protokoll_Messwert6.DisplayMember = "Name";
            this.cb_Protokoll_Messwert6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Protokoll_Messwert6.Enabled = false;
            this.cb_Protokoll_Messwert6.FormattingEnabled = true;
            this.cb_Protokoll_Messwert6.Location = new System.Drawing.Point(164, 267);
            this.cb_Protokoll_Messwert6.Name = "cb_Protokoll_Messwert6";
            this.cb_Protokoll_Messwert6.Size = new System.Drawing.Size(200, 25);
            this.cb_Protokoll_Messwert6.TabIndex = 20;
            this.cb_Protokoll_Messwert6.ValueMember = "Schluessel";
            // 
            // cb_Protokoll_Messwert5
            // 
            this.cb_Protokoll_Messwert5.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.Anzeigen_OptionenBindingSource, "Klient_Sitzungsprotokoll_Messwert5", true));
            this.cb_Protokoll_Messwert5.DataSource = this.parameterBindingSource;
            this.cb_Protokoll_Messwert5.DisplayMember = "Name";
            this.cb_Protokoll_Messwert5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Protokoll_Messwert5.Enabled = false;
            this.cb_Protokoll_Messwert5.FormattingEnabled = true;
            this.cb_Protokoll_Messwert5.Location = new System.Drawing.Point(164, 227);
            this.cb_Protokoll_Messwert5.Name = "cb_Protokoll_Messwert5";
            this.cb_Protokoll_Messwert5.Size = new System.Drawing.Size(200, 25);
            this.cb_Protokoll_Messwert5.TabIndex = 18;
            this.cb_Protokoll_Messwert5.ValueMember = "Schluessel";
            // 
            // lbl_Protokoll_Messwert6
            // 
            this.lbl_Protokoll_Messwert6.AutoSize = true;
            this.lbl_Protokoll_Messwert6.Location = new System.Drawing.Point(7, 270);
            this.lbl_Protokoll_Messwert6.Name = "lbl_Protokoll_Messwert6";
            this.lbl_Protokoll_Messwert6.Size = new System.Drawing.Size(87, 17);
            this.lbl_Protokoll_Messwert6.TabIndex = 19;
            this.lbl_Protokoll_Messwert6.Text = "6. Messwert";
            // 
            // lbl_Protokoll_Messwert5
            // 
            this.lbl_Protokoll_Messwert5.AutoSize = true;
            this.lbl_Protokoll_Messwert5.Location = new System.Drawing.Point(7, 230);
            this.lbl_Protokoll_Messwert5.Name = "lbl_Protokoll_Messwert5";
            this.lbl_Protokoll_Messwert5.Size = new System.Drawing.Size(87, 17);
            this.lbl_Protokoll_Messwert5.TabIndex = 18;
            this.lbl_Protokoll_Messwert5.Text = "5. Messwert";
            // 
            // lbl_Protokoll_Messwert4
            // 
            this.lbl_Protokoll_Messwert4.AutoSize = true;
            this.lbl_Protokoll_Messwert4.Location = new System.Drawing.Point(7, 190);
            this.lbl_Protokoll_Messwert4.Name = "lbl_Protokoll_Messwert4";
            this.lbl_Protokoll_Messwert4.Size = new System.Drawing.Size(87, 17);
            this.lbl_Protokoll_Messwert4.TabIndex = 17;
            this.lbl_Protokoll_Messwert4.Text = "4. Messwert";
            // 
            // ck_Sitzungsprotokoll_Messwert1
            // 
            this.ck_Sitzungsprotokoll_Messwert1.AutoSize = true;
            this.ck_Sitzungsprotokoll_Messwert1.Location = new System.Drawing.Point(139, 75);
            this.ck_Sitzungsprotokoll_Messwert1.Name = "ck_Sitzungsprotokoll_Messwert1";
            this.ck_Sitzungsprotokoll_Messwert1.Size = new System.Drawing.Size(15, 14);
            this.ck_Sitzungsprotokoll_Messwert1.TabIndex = 8;
            this.ck_Sitzungsprotokoll_Messwert1.UseVisualStyleBackColor = true;
            this.ck_Sitzungsprotokoll_Messwert1.CheckedChanged += new System.EventHandler(this.ck_Sitzungsprotokoll_Messwert1_CheckedChanged);
            // 
            // ck_Sitzungsprotokoll_Messwert2
            // 
            this.ck_Sitzungsprotokoll_Messwert2.AutoSize = true;
            this.ck_Sitzungsprotokoll_Messwert2.Location = new System.Drawing.Point(139, 115);
            this.ck_Sitzungsprotokoll_Messwert2.Name = "ck_Sitzungsprotokoll_Messwert2";
            this.ck_Sitzungsprotokoll_Messwert2.Size = new System.Drawing.Size(15, 14);
            this.ck_Sitzungsprotokoll_Messwert2.TabIndex = 10;
            this.ck_Sitzungsprotokoll_Messwert2.UseVisualStyleBackColor = true;
            this.ck_Sitzungsprotokoll_Messwert2.CheckedChanged += new System.EventHandler(this.ck_Sitzungsprotokoll_Messwert2_CheckedChanged);
            // 
            // ck_Sitzungsprotokoll_Messwert3
            // 
            this.ck_Sitzungsprotokoll_Messwert3.AutoSize = true;
            this.ck_Sitzungsprotokoll_Messwert3.Location = new System.Drawing.Point(139, 155);
            this.ck_Sitzungsprotokoll_Messwert3.Name = "ck_Sitzungsprotokoll_Messwert3";
            this.ck_Sitzungsprotokoll_Messwert3.Size = new System.Drawing.Size(15, 14);
            this.ck_Sitzungsprotokoll_Messwert3.TabIndex = 12;
            this.ck_Sitzungsprotokoll_Messwert3.UseVisualStyleBackColor = true;
            this.ck_Sitzungsprotokoll_Messwert3.CheckedChanged += new System.EventHandler(this.ck_Sitzungsprotokoll_Messwert3_CheckedChanged);
            // 
            // cb_Protokoll_Messwert3
            // 
            this.cb_Protokoll_Messwert3.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.Anzeigen_OptionenBindingSource, "Klient_Sitzungsprotokoll_Messwert3", true));
            this.cb_Protokoll_Messwert3.DataSource = this.parameterBindingSource;
            this.cb_Protokoll_Messwert3.DisplayMember = "Name";
            this.cb_Protokoll_Messwert3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Protokoll_Messwert3.Enabled = false;
            this.cb_Protokoll_Messwert3.FormattingEnabled = true;
            this.cb_Protokoll_Messwert3.Location = new System.Drawing.Point(164, 147);
            this.cb_Protokoll_Messwert3.Name = "cb_Protokoll_Messwert3";
            this.cb_Protokoll_Messwert3.Size = new System.Drawing.Size(200, 25);
            this.cb_Protokoll_Messwert3.TabIndex = 14;
            this.cb_Protokoll_Messwert3.ValueMember = "Schluessel";
            // 
            // cb_Protokoll_Messwert2
            // 
            this.cb_Protokoll_Messwert2.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.Anzeigen_OptionenBindingSource, "Klient_Sitzungsprotokoll_Messwert2", true));
            this.cb_Protokoll_Messwert2.DataSource = this.parameterBindingSource;
            this.cb_Protokoll_Messwert2.DisplayMember = "Name";
            this.cb_Protokoll_Messwert2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Protokoll_Messwert2.Enabled = false;
            this.cb_Protokoll_Messwert2.FormattingEnabled = true;
            this.cb_Protokoll_Messwert2.Location = new System.Drawing.Point(164, 107);
            this.cb_Protokoll_Messwert2.Name = "cb_Protokoll_Messwert2";
            this.cb_Protokoll_Messwert2.Size = new System.Drawing.Size(200, 25);
            this.cb_Protokoll_Messwert2.TabIndex = 11;
            this.cb_Protokoll_Messwert2.ValueMember = "Schluessel";
            // 
            // cb_Protokoll_Messwert1
            // 
            this.cb_Protokoll_Messwert1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.Anzeigen_OptionenBindingSource, "Klient_Sitzungsprotokoll_Messwert1", true));
            this.cb_Protokoll_Messwert1.DataSource = this.parameterBindingSource;
            this.cb_Protokoll_Messwert1.DisplayMember = "Name";
            this.cb_Protokoll_Messwert1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Protokoll_Messwert1.Enabled = false;
            this.cb_Protokoll_Messwert1.FormattingEnabled = true;
            this.cb_Protokoll_Messwert1.Location = new System.Drawing.Point(164, 67);
            this.cb_Protokoll_Messwert1.Name = "cb_Protokoll_Messwert1";
            this.cb_Protokoll_Messwert1.Size = new System.Drawing.Size(200, 25);
            this.cb_Protokoll_Messwert1.TabIndex = 9;
            this.cb_Protokoll_Messwert1.ValueMember = "Schluessel";
            // 
            // lbl_Protokoll_Messwert3
            // 
            this.lbl_Protokoll_Messwert3.AutoSize = true;
            this.lbl_Protokoll_Messwert3.Location = new System.Drawing.Point(7, 150);
            this.lbl_Protokoll_Messwert3.Name = "lbl_Protokoll_Messwert3";
            this.lbl_Protokoll_Messwert3.Size = new System.Drawing.Size(87, 17);
            this.lbl_Protokoll_Messwert3.TabIndex = 10;
            this.lbl_Protokoll_Messwert3.Text = "3. Messwert";
            // 
            // lbl_Protokoll_Messwert2
            // 
            this.lbl_Protokoll_Messwert2.AutoSize = true;
            this.lbl_Protokoll_Messwert2.Location = new System.Drawing.Point(7, 110);
            this.lbl_Protokoll_Messwert2.Name = "lbl_Protokoll_Messwert2";
            this.lbl_Protokoll_Messwert2.Size = new System.Drawing.Size(87, 17);
            this.lbl_Protokoll_Messwert2.TabIndex = 9;
            this.lbl_Protokoll_Messwert2.Text = "2. Messwert";
            // 
            // lbl_Protokoll_Messwert1
            // 
            this.lbl_Protokoll_Messwert1.AutoSize = true;
            this.lbl_Protokoll_Messwert1.Location = new System.Drawing.Point(7, 70);
            this.lbl_Protokoll_Messwert1.Name = "lbl_Protokoll_Messwert1";
            this.lbl_Protokoll_Messwert1.Size = new System.Drawing.Size(87, 17);
            this.lbl_Protokoll_Messwert1.TabIndex = 8;
            this.lbl_Protokoll_Messwert1.Text = "1. Messwert";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Location = new System.Drawing.Point(3, 3);
            this.label6.Name = "label6";
            this.label6.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.label6.Size = new System.Drawing.Size(258, 37);
            this.label6.TabIndex = 7;
            this.label6.Text = "Sitzungsprotokoll-Messwerte anzeigen";
            // 
            // page_Standardparamter
            // 
            this.page_Standardparamter.Controls.Add(this.ck_Parameter1);
            this.page_Standardparamter.Controls.Add(this.ck_Parameter2);
            this.page_Standardparamter.Controls.Add(this.ck_Parameter3);
            this.page_Standardparamter.Controls.Add(this.lbl_Parameter3);
            this.page_Standardparamter.Controls.Add(this.lbl_Parameter2);
            this.page_Standardparamter.Controls.Add(this.lbl_Parameter1);
            this.page_Standardparamter.Controls.Add(this.label4);
            this.page_Standardparamter.Controls.Add(this.cb_Opt_Parameter3);
            this.page_Standardparamter.Controls.Add(this.cb_Opt_Parameter2);
            this.page_Standardparamter.Controls.Add(this.cb_Opt_Parameter1);
            this.page_Standardparamter.Location = new System.Drawing.Point(4, 26);
            this.page_Standardparamter.Name = "page_Standardparamter";
            this.page_Standardparamter.Padding = new System.Windows.Forms.Padding(3);
            this.page_Standardparamter.Size = new System.Drawing.Size(0, 366);
            this.page_Standardparamter.TabIndex = 2;
            this.page_Standardparamter.Text = "Standardparamter";
            this.page_Standardparamter.UseVisualStyleBackColor = true;
            // 
            // ck_Parameter1
            // 
            this.ck_Parameter1.AutoSize = true;
            this.ck_Parameter1.Location = new System.Drawing.Point(139, 73);
            this.ck_Parameter1.Name = "ck_Parameter1";
            this.ck_Parameter1.Size = new System.Drawing.Size(15, 14);
            this.ck_Parameter1.TabIndex = 22;
            this.ck_Parameter1.UseVisualStyleBackColor = true;
            this.ck_Parameter1.CheckedChanged += new System.EventHandler(this.ck_Parameter1_CheckedChanged);
            // 
            // ck_Parameter2
            // 
            this.ck_Parameter2.AutoSize = true;
            this.ck_Parameter2.Location = new System.Drawing.Point(139, 113);
            this.ck_Parameter2.Name = "ck_Parameter2";
            this.ck_Parameter2.Size = new System.Drawing.Size(15, 14);
            this.ck_Parameter2.TabIndex = 25;
            this.ck_Parameter2.UseVisualStyleBackColor = true;
            this.ck_Parameter2.CheckedChanged += new System.EventHandler(this.ck_Parameter2_CheckedChanged);
            // 
            // ck_Parameter3
            // 
            this.ck_Parameter3.AutoSize = true;
            this.ck_Parameter3.Location = new System.Drawing.Point(139, 153);
            this.ck_Parameter3.Name = "ck_Parameter3";
            this.ck_Parameter3.Size = new System.Drawing.Size(15, 14);
            this.ck_Parameter3.TabIndex = 27;
            this.ck_Parameter3.UseVisualStyleBackColor = true;
            this.ck_Parameter3.CheckedChanged += new System.EventHandler(this.ck_Parameter3_CheckedChanged);
            // 
            // lbl_Parameter3
            // 
            this.lbl_Parameter3.AutoSize = true;
            this.lbl_Parameter3.Location = new System.Drawing.Point(6, 149);
            this.lbl_Parameter3.Name = "lbl_Parameter3";
            this.lbl_Parameter3.Size = new System.Drawing.Size(93, 17);
            this.lbl_Parameter3.TabIndex = 26;
            this.lbl_Parameter3.Text = "3. Parameter";
            // 
            // lbl_Parameter2
            // 
            this.lbl_Parameter2.AutoSize = true;
            this.lbl_Parameter2.Location = new System.Drawing.Point(6, 109);
            this.lbl_Parameter2.Name = "lbl_Parameter2";
            this.lbl_Parameter2.Size = new System.Drawing.Size(93, 17);
            this.lbl_Parameter2.TabIndex = 24;
            this.lbl_Parameter2.Text = "2. Parameter";
            // 
            // lbl_Parameter1
            // 
            this.lbl_Parameter1.AutoSize = true;
            this.lbl_Parameter1.Location = new System.Drawing.Point(6, 69);
            this.lbl_Parameter1.Name = "lbl_Parameter1";
            this.lbl_Parameter1.Size = new System.Drawing.Size(93, 17);
            this.lbl_Parameter1.TabIndex = 23;
            this.lbl_Parameter1.Text = "1. Parameter";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(3, 3);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.label4.Size = new System.Drawing.Size(197, 37);
            this.label4.TabIndex = 21;
            this.label4.Text = "Standardparameter anzeigen";
            // 
            // cb_Opt_Parameter3
            // 
            this.cb_Opt_Parameter3.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.Anzeigen_OptionenBindingSource, "Standardparameter3", true));
            this.cb_Opt_Parameter3.DataSource = this.parameterBindingSource;
            this.cb_Opt_Parameter3.DisplayMember = "Name";
            this.cb_Opt_Parameter3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Opt_Parameter3.Enabled = false;
            this.cb_Opt_Parameter3.FormattingEnabled = true;
            this.cb_Opt_Parameter3.Location = new System.Drawing.Point(164, 146);
            this.cb_Opt_Parameter3.Name = "cb_Opt_Parameter3";
            this.cb_Opt_Parameter3.Size = new System.Drawing.Size(200, 25);
            this.cb_Opt_Parameter3.TabIndex = 20;
            this.cb_Opt_Parameter3.ValueMember = "Schluessel";
            // 
            // cb_Opt_Parameter2
            // 
            this.cb_Opt_Parameter2.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.Anzeigen_OptionenBindingSource, "Standardparameter2", true));
            this.cb_Opt_Parameter2.DataSource = this.parameterBindingSource;
            this.cb_Opt_Parameter2.DisplayMember = "Name";
            this.cb_Opt_Parameter2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Opt_Parameter2.Enabled = false;
            this.cb_Opt_Parameter2.FormattingEnabled = true;
            this.cb_Opt_Parameter2.Location = new System.Drawing.Point(164, 106);
            this.cb_Opt_Parameter2.Name = "cb_Opt_Parameter2";
            this.cb_Opt_Parameter2.Size = new System.Drawing.Size(200, 25);
            this.cb_Opt_Parameter2.TabIndex = 19;
            this.cb_Opt_Parameter2.ValueMember = "Schluessel";
            // 
            // cb_Opt_Parameter1
            // 
            this.cb_Opt_Parameter1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.Anzeigen_OptionenBindingSource, "Standardparameter1", true));
            this.cb_Opt_Parameter1.DataSource = this.parameterBindingSource;
            this.cb_Opt_Parameter1.DisplayMember = "Name";
            this.cb_Opt_Parameter1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Opt_Parameter1.Enabled = false;
            this.cb_Opt_Parameter1.FormattingEnabled = true;
            this.cb_Opt_Parameter1.Location = new System.Drawing.Point(164, 66);
            this.cb_Opt_Parameter1.Name = "cb_Opt_Parameter1";
            this.cb_Opt_Parameter1.Size = new System.Drawing.Size(200, 25);
            this.cb_Opt_Parameter1.TabIndex = 18;
            this.cb_Opt_Parameter1.ValueMember = "Schluessel";
            // 
            // btn_Speichern
            // 
            this.btn_Speichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Speichern.AutoSize = true;
            this.btn_Speichern.Location = new System.Drawing.Point(145, 6);
            this.btn_Speichern.Name = "btn_Speichern";
            this.btn_Speichern.Size = new System.Drawing.Size(106, 32);
            this.btn_Speichern.TabIndex = 23;
            this.btn_Speichern.Text = "Speichern";
            this.btn_Speichern.UseVisualStyleBackColor = true;
            this.btn_Speichern.Click += new System.EventHandler(this.btn_Speichern_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Abbrechen);
            this.panel1.Controls.Add(this.btn_Speichern);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 414);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(381, 41);
            this.panel1.TabIndex = 5;
            // 
            // btn_Abbrechen
            // 
            this.btn_Abbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Abbrechen.AutoSize = true;
            this.btn_Abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Abbrechen.Location = new System.Drawing.Point(257, 5);
            this.btn_Abbrechen.Name = "btn_Abbrechen";
            this.btn_Abbrechen.Size = new System.Drawing.Size(113, 32);
            this.btn_Abbrechen.TabIndex = 24;
            this.btn_Abbrechen.Text = "Abbrechen";
            this.btn_Abbrechen.UseVisualStyleBackColor = true;
            this.btn_Abbrechen.Click += new System.EventHandler(this.btn_Abbrechen_Click);
            // 
            // Anzeige_Optionen
            // 
            this.AcceptButton = this.btn_Speichern;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Abbrechen;
            this.ClientSize = new System.Drawing.Size(381, 455);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tab_Anzeige);
            this.Controls.Add(this.lbl_Optionen);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(397, 493);
            this.Name = "Anzeige_Optionen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Anzeige_Optionen";
            this.Load += new System.EventHandler(this.Anzeige_Optionen_Load);
            this.tab_Anzeige.ResumeLayout(false);
            this.page_Uebersicht.ResumeLayout(false);
            this.page_Uebersicht.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Anzeigen_OptionenBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parameterBindingSource)).EndInit();
            this.page_Protokoll.ResumeLayout(false);
            this.page_Protokoll.PerformLayout();
            this.page_Standardparamter.ResumeLayout(false);
            this.page_Standardparamter.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_Optionen;
        private System.Windows.Forms.TabControl tab_Anzeige;
        private System.Windows.Forms.TabPage page_Uebersicht;
        private System.Windows.Forms.ComboBox cb_Messwert1;
        private System.Windows.Forms.Label lbl_Uebersicht_Messwert3;
        private System.Windows.Forms.Label lbl_Uebersicht_Messwert2;
        private System.Windows.Forms.Label lbl_Uebersicht_Messwert1;
        private System.Windows.Forms.Label lbl_Messwerte;
        private System.Windows.Forms.TabPage page_Protokoll;
        private System.Windows.Forms.ComboBox cb_Messwert3;
        private System.Windows.Forms.ComboBox cb_Messwert2;
        private System.Windows.Forms.ComboBox cb_Protokoll_Messwert3;
        private System.Windows.Forms.ComboBox cb_Protokoll_Messwert2;
        private System.Windows.Forms.ComboBox cb_Protokoll_Messwert1;
        private System.Windows.Forms.Label lbl_Protokoll_Messwert3;
        private System.Windows.Forms.Label lbl_Protokoll_Messwert2;
        private System.Windows.Forms.Label lbl_Protokoll_Messwert1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btn_Speichern;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_Abbrechen;
        private System.Windows.Forms.BindingSource parameterBindingSource;
        private System.Windows.Forms.BindingSource Anzeigen_OptionenBindingSource;
        private System.Windows.Forms.CheckBox ck_Uebersicht_Messwert1;
        private System.Windows.Forms.CheckBox ck_Uebersicht_Messwert2;
        private System.Windows.Forms.CheckBox ck_Uebersicht_Messwert3;
        private System.Windows.Forms.CheckBox ck_Sitzungsprotokoll_Messwert1;
        private System.Windows.Forms.CheckBox ck_Sitzungsprotokoll_Messwert2;
        private System.Windows.Forms.CheckBox ck_Sitzungsprotokoll_Messwert3;
        private System.Windows.Forms.CheckBox ck_Sitzungsprotokoll_Messwert4;
        private System.Windows.Forms.CheckBox ck_Sitzungsprotokoll_Messwert5;
        private System.Windows.Forms.CheckBox ck_Sitzungsprotokoll_Messwert6;
        private System.Windows.Forms.ComboBox cb_Protokoll_Messwert6;
        private System.Windows.Forms.ComboBox cb_Protokoll_Messwert5;
        private System.Windows.Forms.Label lbl_Protokoll_Messwert6;
        private System.Windows.Forms.Label lbl_Protokoll_Messwert5;
        private System.Windows.Forms.Label lbl_Protokoll_Messwert4;
        private System.Windows.Forms.ComboBox cb_Protokoll_Messwert4;
        private System.Windows.Forms.TabPage page_Standardparamter;
        private System.Windows.Forms.CheckBox ck_Parameter1;
        private System.Windows.Forms.CheckBox ck_Parameter2;
        private System.Windows.Forms.CheckBox ck_Parameter3;
        private System.Windows.Forms.Label lbl_Parameter3;
        private System.Windows.Forms.Label lbl_Parameter2;
        private System.Windows.Forms.Label lbl_Parameter1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cb_Opt_Parameter3;
        private System.Windows.Forms.ComboBox cb_Opt_Parameter2;
        private System.Windows.Forms.ComboBox cb_Opt_Parameter1;
    }
}

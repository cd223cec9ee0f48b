namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class UC_Kontaktdaten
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Kontaktdaten));
            this.klientBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cbAnrede = new System.Windows.Forms.ComboBox();
            this.lblTitel = new System.Windows.Forms.Label();
            this.txtKasse = new System.Windows.Forms.TextBoxEx();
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
            this.txtGeburtsname = new System.Windows.Forms.TextBoxEx();
            this.lblGeburtsname = new System.Windows.Forms.Label();
            this.lbl_Kontaktdaten = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBoxEx();
            this.lbl_Fax = new System.Windows.Forms.Label();
            this.txt_Fax = new System.Windows.Forms.TextBoxEx();
            this.lblBeruf = new System.Windows.Forms.Label();
            this.txtBeruf = new System.Windows.Forms.TextBoxEx();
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
            this.lblKassenNr = new System.Windows.Forms.Label();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.txtKassenNr = new System.Windows.Forms.TextBoxEx();
            this.dpGueltigBis = new System.Windows.Forms.DateTimePicker();
            this.lblGueltigBis = new System.Windows.Forms.Label();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.textBox1 = new System.Windows.Forms.TextBoxEx();
            this.txtVers = new System.Windows.Forms.TextBoxEx();
            this.lblStatus = new System.Windows.Forms.Label();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.dpGB = new System.Windows.Forms.DateTimePicker();
            this.lblGebdatum = new System.Windows.Forms.Label();
            this.lblGeschlecht = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.rbFrau = new System.Windows.Forms.RadioButton();
            this.rbMann = new System.Windows.Forms.RadioButton();
            this.lblKrankenkasse = new System.Windows.Forms.Label();
            this.lblVersNr = new System.Windows.Forms.Label();
            this.lblKundennr = new System.Windows.Forms.Label();
            this.textBoxEx1 = new System.Windows.Forms.TextBoxEx();
            this.uC_AuswahlListeMerkmal = new UC_AuswahlListe();
            this.errorProvider_Kontaktdaten = new System.Windows.Forms.ErrorProvider(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.klientBindingSource)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_Kontaktdaten)).BeginInit();
            this.SuspendLayout();
            // 
            // klientBindingSource
            // 
            this.klientBindingSource.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.Klient);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.tableLayoutPanel4, "topic25.html");
            this.helpProvider1.SetHelpNavigator(this.tableLayoutPanel4, System.Windows.Forms.HelpNavigator.Topic);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.helpProvider1.SetShowHelp(this.tableLayoutPanel4, true);
            this.tableLayoutPanel4.Size = new System.Drawing.Size(1024, 615);
            this.tableLayoutPanel4.TabIndex = 90;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel4.SetColumnSpan(this.tableLayoutPanel1, 5);
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.Controls.Add(this.cbAnrede, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblTitel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtKasse, 4, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblVorname, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblNachname, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtNachname, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblAnrede, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtVorname, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtTitel, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblMobil, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.txtMobil, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblTelefon, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.txtTel, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.txtGeburtsname, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblGeburtsname, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Kontaktdaten, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblEmail, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.txtEmail, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Fax, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.txt_Fax, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblBeruf, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.txtBeruf, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.lblStrasse, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtStraße, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtAdresszusatz, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblOrt, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblLand, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.cbCountry, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblKassenNr, 3, 11);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel7, 4, 11);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel8, 4, 10);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel6, 4, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblGebdatum, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblGeschlecht, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 4, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblKrankenkasse, 3, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblVersNr, 3, 10);
            this.tableLayoutPanel1.Controls.Add(this.lblKundennr, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxEx1, 4, 5);
            this.tableLayoutPanel1.Controls.Add(this.uC_AuswahlListeMerkmal, 1, 13);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 14;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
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
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1018, 604);
            this.tableLayoutPanel1.TabIndex = 89;
            // 
            // cbAnrede
            // 
            this.cbAnrede.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.klientBindingSource, "Anrede", true));
            this.cbAnrede.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbAnrede.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAnrede.FormattingEnabled = true;
            this.errorProvider_Kontaktdaten.SetIconPadding(this.cbAnrede, 5);
            this.cbAnrede.Items.AddRange(new object[] {
            "Herr",
            "Frau"});
            this.cbAnrede.Location = new System.Drawing.Point(115, 53);
            this.cbAnrede.MaxLength = 10;
            this.cbAnrede.Name = "cbAnrede";
            this.cbAnrede.Size = new System.Drawing.Size(356, 25);
            this.cbAnrede.TabIndex = 1;
            this.cbAnrede.SelectedValueChanged += new System.EventHandler(this.cbAnrede_SelectedValueChanged);
            this.cbAnrede.Validating += new System.ComponentModel.CancelEventHandler(this.cbAnrede_Validating);
            // 
            // lblTitel
            // 
            this.lblTitel.AutoSize = true;
            this.lblTitel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitel.Location = new System.Drawing.Point(4, 84);
            this.lblTitel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblTitel.Size = new System.Drawing.Size(104, 34);
            this.lblTitel.TabIndex = 21;
            this.lblTitel.Text = "Titel";
            // 
            // txtKasse
            // 
            this.txtKasse.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.klientBindingSource, "Krankenkasse", true));
            this.txtKasse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtKasse.Location = new System.Drawing.Point(624, 325);
            this.txtKasse.MaxLength = 28;
            this.txtKasse.Name = "txtKasse";
            this.txtKasse.Size = new System.Drawing.Size(356, 25);
            this.txtKasse.TabIndex = 22;
            // 
            // lblVorname
            // 
            this.lblVorname.AutoSize = true;
            this.lblVorname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVorname.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVorname.Location = new System.Drawing.Point(4, 118);
            this.lblVorname.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVorname.Name = "lblVorname";
            this.lblVorname.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblVorname.Size = new System.Drawing.Size(104, 34);
            this.lblVorname.TabIndex = 23;
            this.lblVorname.Text = "Vorname";
            // 
            // lblNachname
            // 
            this.lblNachname.AutoSize = true;
            this.lblNachname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNachname.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNachname.Location = new System.Drawing.Point(4, 152);
            this.lblNachname.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNachname.Name = "lblNachname";
            this.lblNachname.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblNachname.Size = new System.Drawing.Size(104, 34);
            this.lblNachname.TabIndex = 25;
            this.lblNachname.Text = "Nachname";
            // 
            // txtNachname
            // 
            this.txtNachname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.klientBindingSource, "Nachname", true));
            this.txtNachname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorProvider_Kontaktdaten.SetIconPadding(this.txtNachname, 3);
            this.txtNachname.Location = new System.Drawing.Point(115, 155);
            this.txtNachname.MaxLength = 50;
            this.txtNachname.Name = "txtNachname";
            this.txtNachname.Size = new System.Drawing.Size(356, 25);
            this.txtNachname.TabIndex = 4;
            this.txtNachname.Validating += new System.ComponentModel.CancelEventHandler(this.txtNachname_Validating);
            // 
            // lblAnrede
            // 
            this.lblAnrede.AutoSize = true;
            this.lblAnrede.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAnrede.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnrede.Location = new System.Drawing.Point(4, 50);
            this.lblAnrede.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAnrede.Name = "lblAnrede";
            this.lblAnrede.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblAnrede.Size = new System.Drawing.Size(104, 34);
            this.lblAnrede.TabIndex = 77;
            this.lblAnrede.Text = "Anrede";
            // 
            // txtVorname
            // 
            this.txtVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.klientBindingSource, "Vorname", true));
            this.txtVorname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtVorname.Location = new System.Drawing.Point(115, 121);
            this.txtVorname.MaxLength = 50;
            this.txtVorname.Name = "txtVorname";
            this.txtVorname.Size = new System.Drawing.Size(356, 25);
            this.txtVorname.TabIndex = 3;
            // 
            // txtTitel
            // 
            this.txtTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.klientBindingSource, "Titel", true));
            this.txtTitel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTitel.Location = new System.Drawing.Point(115, 87);
            this.txtTitel.MaxLength = 50;
            this.txtTitel.Name = "txtTitel";
            this.txtTitel.Size = new System.Drawing.Size(356, 25);
            this.txtTitel.TabIndex = 2;
            // 
            // lblMobil
            // 
            this.lblMobil.AutoSize = true;
            this.lblMobil.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMobil.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMobil.Location = new System.Drawing.Point(4, 288);
            this.lblMobil.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMobil.Name = "lblMobil";
            this.lblMobil.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblMobil.Size = new System.Drawing.Size(104, 34);
            this.lblMobil.TabIndex = 51;
            this.lblMobil.Text = "Mobil";
            // 
            // txtMobil
            // 
            this.txtMobil.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.klientBindingSource, "Handy", true));
            this.txtMobil.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorProvider_Kontaktdaten.SetIconPadding(this.txtMobil, 5);
            this.txtMobil.Location = new System.Drawing.Point(115, 291);
            this.txtMobil.MaxLength = 50;
            this.txtMobil.Name = "txtMobil";
            this.txtMobil.Size = new System.Drawing.Size(356, 25);
            this.txtMobil.TabIndex = 7;
            this.txtMobil.Validating += new System.ComponentModel.CancelEventHandler(this.txtMobil_Validating);
            // 
            // lblTelefon
            // 
            this.lblTelefon.AutoSize = true;
            this.lblTelefon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTelefon.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTelefon.Location = new System.Drawing.Point(4, 254);
            this.lblTelefon.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTelefon.Name = "lblTelefon";
            this.lblTelefon.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblTelefon.Size = new System.Drawing.Size(104, 34);
            this.lblTelefon.TabIndex = 50;
            this.lblTelefon.Text = "Telefon";
            // 
            // txtTel
            // 
            this.txtTel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.klientBindingSource, "Telefon", true));
            this.txtTel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorProvider_Kontaktdaten.SetIconPadding(this.txtTel, 5);
            this.txtTel.Location = new System.Drawing.Point(115, 257);
            this.txtTel.MaxLength = 50;
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(356, 25);
            this.txtTel.TabIndex = 6;
            this.txtTel.Validating += new System.ComponentModel.CancelEventHandler(this.txtTel_Validating);
            // 
            // txtGeburtsname
            // 
            this.txtGeburtsname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.klientBindingSource, "Geburtsname", true));
            this.txtGeburtsname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtGeburtsname.Location = new System.Drawing.Point(115, 189);
            this.txtGeburtsname.MaxLength = 50;
            this.txtGeburtsname.Name = "txtGeburtsname";
            this.txtGeburtsname.Size = new System.Drawing.Size(356, 25);
            this.txtGeburtsname.TabIndex = 5;
            // 
            // lblGeburtsname
            // 
            this.lblGeburtsname.AutoSize = true;
            this.lblGeburtsname.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGeburtsname.Location = new System.Drawing.Point(4, 186);
            this.lblGeburtsname.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblGeburtsname.Name = "lblGeburtsname";
            this.lblGeburtsname.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblGeburtsname.Size = new System.Drawing.Size(104, 28);
            this.lblGeburtsname.TabIndex = 85;
            this.lblGeburtsname.Text = "Geburtsname";
            // 
            // lbl_Kontaktdaten
            // 
            this.lbl_Kontaktdaten.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lbl_Kontaktdaten, 5);
            this.lbl_Kontaktdaten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Kontaktdaten.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Kontaktdaten.ForeColor = System.Drawing.Color.Black;
            this.lbl_Kontaktdaten.Location = new System.Drawing.Point(3, 0);
            this.lbl_Kontaktdaten.Name = "lbl_Kontaktdaten";
            this.lbl_Kontaktdaten.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lbl_Kontaktdaten.Size = new System.Drawing.Size(977, 50);
            this.lbl_Kontaktdaten.TabIndex = 91;
            this.lbl_Kontaktdaten.Text = "Kontaktdaten";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEmail.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmail.Location = new System.Drawing.Point(4, 356);
            this.lblEmail.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblEmail.Size = new System.Drawing.Size(104, 34);
            this.lblEmail.TabIndex = 69;
            this.lblEmail.Text = "E-Mail";
            // 
            // txtEmail
            // 
            this.txtEmail.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.klientBindingSource, "Email", true));
            this.txtEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorProvider_Kontaktdaten.SetIconPadding(this.txtEmail, 5);
            this.txtEmail.Location = new System.Drawing.Point(115, 359);
            this.txtEmail.MaxLength = 100;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(356, 25);
            this.txtEmail.TabIndex = 9;
            this.txtEmail.Leave += new System.EventHandler(this.txtEmail_Leave);
            this.txtEmail.Validating += new System.ComponentModel.CancelEventHandler(this.txtEmail_Validating);
            // 
            // lbl_Fax
            // 
            this.lbl_Fax.AutoSize = true;
            this.lbl_Fax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Fax.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Fax.Location = new System.Drawing.Point(4, 322);
            this.lbl_Fax.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_Fax.Name = "lbl_Fax";
            this.lbl_Fax.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lbl_Fax.Size = new System.Drawing.Size(104, 34);
            this.lbl_Fax.TabIndex = 92;
            this.lbl_Fax.Text = "Fax";
            // 
            // txt_Fax
            // 
            this.txt_Fax.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.klientBindingSource, "FaxNr", true));
            this.txt_Fax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Fax.Location = new System.Drawing.Point(115, 325);
            this.txt_Fax.MaxLength = 50;
            this.txt_Fax.Name = "txt_Fax";
            this.txt_Fax.Size = new System.Drawing.Size(356, 25);
            this.txt_Fax.TabIndex = 8;
            this.txt_Fax.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Fax_Validating);
            // 
            // lblBeruf
            // 
            this.lblBeruf.AutoSize = true;
            this.lblBeruf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBeruf.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBeruf.Location = new System.Drawing.Point(4, 390);
            this.lblBeruf.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBeruf.Name = "lblBeruf";
            this.lblBeruf.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblBeruf.Size = new System.Drawing.Size(104, 34);
            this.lblBeruf.TabIndex = 55;
            this.lblBeruf.Text = "Beruf";
            // 
            // txtBeruf
            // 
            this.txtBeruf.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.klientBindingSource, "Beruf", true));
            this.txtBeruf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBeruf.Location = new System.Drawing.Point(115, 393);
            this.txtBeruf.MaxLength = 50;
            this.txtBeruf.Name = "txtBeruf";
            this.txtBeruf.Size = new System.Drawing.Size(356, 25);
            this.txtBeruf.TabIndex = 10;
            // 
            // lblStrasse
            // 
            this.lblStrasse.AutoSize = true;
            this.lblStrasse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStrasse.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStrasse.Location = new System.Drawing.Point(508, 50);
            this.lblStrasse.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStrasse.Name = "lblStrasse";
            this.lblStrasse.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblStrasse.Size = new System.Drawing.Size(109, 34);
            this.lblStrasse.TabIndex = 46;
            this.lblStrasse.Text = "Straße, Nr.";
            // 
            // txtStraße
            // 
            this.txtStraße.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.klientBindingSource, "Strasse", true));
            this.txtStraße.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtStraße.Location = new System.Drawing.Point(624, 53);
            this.txtStraße.MaxLength = 50;
            this.txtStraße.Name = "txtStraße";
            this.txtStraße.Size = new System.Drawing.Size(356, 25);
            this.txtStraße.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(508, 84);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.label1.Size = new System.Drawing.Size(109, 34);
            this.label1.TabIndex = 81;
            this.label1.Text = "Adresszusatz";
            // 
            // txtAdresszusatz
            // 
            this.txtAdresszusatz.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.klientBindingSource, "Adresszusatz", true));
            this.txtAdresszusatz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAdresszusatz.Location = new System.Drawing.Point(624, 87);
            this.txtAdresszusatz.Name = "txtAdresszusatz";
            this.txtAdresszusatz.Size = new System.Drawing.Size(356, 25);
            this.txtAdresszusatz.TabIndex = 12;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.txtPLZ, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.txtOrt, 2, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(621, 118);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(362, 34);
            this.tableLayoutPanel3.TabIndex = 13;
            // 
            // txtPLZ
            // 
            this.txtPLZ.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.klientBindingSource, "PLZ", true));
            this.txtPLZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorProvider_Kontaktdaten.SetIconPadding(this.txtPLZ, 5);
            this.txtPLZ.Location = new System.Drawing.Point(3, 3);
            this.txtPLZ.MaxLength = 10;
            this.txtPLZ.Name = "txtPLZ";
            this.txtPLZ.Size = new System.Drawing.Size(74, 25);
            this.txtPLZ.TabIndex = 14;
            this.txtPLZ.Validating += new System.ComponentModel.CancelEventHandler(this.txtPLZ_Validating);
            // 
            // txtOrt
            // 
            this.txtOrt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.klientBindingSource, "Ort", true));
            this.txtOrt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorProvider_Kontaktdaten.SetIconPadding(this.txtOrt, 5);
            this.txtOrt.Location = new System.Drawing.Point(93, 3);
            this.txtOrt.MaxLength = 50;
            this.txtOrt.Name = "txtOrt";
            this.txtOrt.Size = new System.Drawing.Size(266, 25);
            this.txtOrt.TabIndex = 15;
            // 
            // lblOrt
            // 
            this.lblOrt.AutoSize = true;
            this.lblOrt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOrt.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrt.Location = new System.Drawing.Point(508, 118);
            this.lblOrt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOrt.Name = "lblOrt";
            this.lblOrt.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblOrt.Size = new System.Drawing.Size(109, 34);
            this.lblOrt.TabIndex = 47;
            this.lblOrt.Text = "PLZ, Ort";
            // 
            // lblLand
            // 
            this.lblLand.AutoSize = true;
            this.lblLand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLand.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLand.Location = new System.Drawing.Point(508, 152);
            this.lblLand.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLand.Name = "lblLand";
            this.lblLand.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblLand.Size = new System.Drawing.Size(109, 34);
            this.lblLand.TabIndex = 96;
            this.lblLand.Text = "Land";
            // 
            // cbCountry
            // 
            this.cbCountry.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.klientBindingSource, "Land", true));
            this.cbCountry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCountry.FormattingEnabled = true;
            this.cbCountry.Location = new System.Drawing.Point(624, 158);
            this.cbCountry.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.cbCountry.Name = "cbCountry";
            this.cbCountry.Size = new System.Drawing.Size(356, 25);
            this.cbCountry.TabIndex = 16;
            // 
            // lblKassenNr
            // 
            this.lblKassenNr.AutoSize = true;
            this.lblKassenNr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblKassenNr.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKassenNr.Location = new System.Drawing.Point(508, 390);
            this.lblKassenNr.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblKassenNr.Name = "lblKassenNr";
            this.lblKassenNr.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblKassenNr.Size = new System.Drawing.Size(109, 34);
            this.lblKassenNr.TabIndex = 86;
            this.lblKassenNr.Text = "Kassen-Nr.";
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 3;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel7.Controls.Add(this.txtKassenNr, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.dpGueltigBis, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.lblGueltigBis, 1, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(621, 390);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(362, 34);
            this.tableLayoutPanel7.TabIndex = 26;
            // 
            // txtKassenNr
            // 
            this.txtKassenNr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.klientBindingSource, "Krankenkassen_Nr", true));
            this.txtKassenNr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtKassenNr.Location = new System.Drawing.Point(3, 3);
            this.txtKassenNr.MaxLength = 20;
            this.txtKassenNr.Name = "txtKassenNr";
            this.txtKassenNr.Size = new System.Drawing.Size(197, 25);
            this.txtKassenNr.TabIndex = 27;
            // 
            // dpGueltigBis
            // 
            this.dpGueltigBis.CustomFormat = "MMyy";
            this.dpGueltigBis.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.klientBindingSource, "Krankenkasse_GueltigBis", true));
            this.dpGueltigBis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dpGueltigBis.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpGueltigBis.Location = new System.Drawing.Point(265, 3);
            this.dpGueltigBis.Name = "dpGueltigBis";
            this.dpGueltigBis.ShowCheckBox = true;
            this.dpGueltigBis.Size = new System.Drawing.Size(94, 25);
            this.dpGueltigBis.TabIndex = 28;
            this.dpGueltigBis.Value = new System.DateTime(2012, 2, 8, 0, 0, 0, 0);
            // 
            // lblGueltigBis
            // 
            this.lblGueltigBis.AutoSize = true;
            this.lblGueltigBis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGueltigBis.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGueltigBis.Location = new System.Drawing.Point(207, 0);
            this.lblGueltigBis.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblGueltigBis.Name = "lblGueltigBis";
            this.lblGueltigBis.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblGueltigBis.Size = new System.Drawing.Size(51, 34);
            this.lblGueltigBis.TabIndex = 89;
            this.lblGueltigBis.Text = "Gültig";
            this.lblGueltigBis.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 3;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 97F));
            this.tableLayoutPanel8.Controls.Add(this.textBox1, 2, 0);
            this.tableLayoutPanel8.Controls.Add(this.txtVers, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.lblStatus, 1, 0);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(621, 356);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(362, 34);
            this.tableLayoutPanel8.TabIndex = 23;
            // 
            // textBox1
            // 
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.klientBindingSource, "Krankenkassen_Status", true));
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Location = new System.Drawing.Point(268, 3);
            this.textBox1.MaxLength = 10;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(91, 25);
            this.textBox1.TabIndex = 25;
            // 
            // txtVers
            // 
            this.txtVers.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.klientBindingSource, "Versicherungs_Nr", true));
            this.txtVers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtVers.Location = new System.Drawing.Point(3, 3);
            this.txtVers.MaxLength = 12;
            this.txtVers.Name = "txtVers";
            this.txtVers.Size = new System.Drawing.Size(198, 25);
            this.txtVers.TabIndex = 24;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(208, 0);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblStatus.Size = new System.Drawing.Size(53, 34);
            this.lblStatus.TabIndex = 87;
            this.lblStatus.Text = "Status";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 364F));
            this.tableLayoutPanel6.Controls.Add(this.dpGB, 0, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(621, 288);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(362, 34);
            this.tableLayoutPanel6.TabIndex = 20;
            // 
            // dpGB
            // 
            this.dpGB.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.klientBindingSource, "Geburtstag", true));
            this.dpGB.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.errorProvider_Kontaktdaten.SetIconPadding(this.dpGB, 3);
            this.dpGB.Location = new System.Drawing.Point(3, 3);
            this.dpGB.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dpGB.Name = "dpGB";
            this.dpGB.Size = new System.Drawing.Size(150, 25);
            this.dpGB.TabIndex = 21;
            this.dpGB.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dpGB.Validating += new System.ComponentModel.CancelEventHandler(this.dpGB_Validating);
            // 
            // lblGebdatum
            // 
            this.lblGebdatum.AutoSize = true;
            this.lblGebdatum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGebdatum.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGebdatum.Location = new System.Drawing.Point(508, 288);
            this.lblGebdatum.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblGebdatum.Name = "lblGebdatum";
            this.lblGebdatum.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblGebdatum.Size = new System.Drawing.Size(109, 34);
            this.lblGebdatum.TabIndex = 60;
            this.lblGebdatum.Text = "Geburtsdatum";
            // 
            // lblGeschlecht
            // 
            this.lblGeschlecht.AutoSize = true;
            this.lblGeschlecht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGeschlecht.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGeschlecht.Location = new System.Drawing.Point(508, 254);
            this.lblGeschlecht.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblGeschlecht.Name = "lblGeschlecht";
            this.lblGeschlecht.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblGeschlecht.Size = new System.Drawing.Size(109, 34);
            this.lblGeschlecht.TabIndex = 73;
            this.lblGeschlecht.Text = "Geschlecht";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.rbFrau, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.rbMann, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Enabled = false;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(621, 254);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(362, 34);
            this.tableLayoutPanel2.TabIndex = 17;
            // 
            // rbFrau
            // 
            this.rbFrau.AutoSize = true;
            this.rbFrau.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbFrau.Enabled = false;
            this.rbFrau.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbFrau.Location = new System.Drawing.Point(102, 4);
            this.rbFrau.Margin = new System.Windows.Forms.Padding(4);
            this.rbFrau.Name = "rbFrau";
            this.rbFrau.Size = new System.Drawing.Size(86, 26);
            this.rbFrau.TabIndex = 19;
            this.rbFrau.Text = "Weiblich";
            this.rbFrau.UseVisualStyleBackColor = true;
            // 
            // rbMann
            // 
            this.rbMann.AutoSize = true;
            this.rbMann.Checked = true;
            this.rbMann.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbMann.Enabled = false;
            this.rbMann.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbMann.Location = new System.Drawing.Point(4, 4);
            this.rbMann.Margin = new System.Windows.Forms.Padding(4);
            this.rbMann.Name = "rbMann";
            this.rbMann.Size = new System.Drawing.Size(90, 26);
            this.rbMann.TabIndex = 18;
            this.rbMann.TabStop = true;
            this.rbMann.Text = "Männlich";
            this.rbMann.UseVisualStyleBackColor = true;
            // 
            // lblKrankenkasse
            // 
            this.lblKrankenkasse.AutoSize = true;
            this.lblKrankenkasse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblKrankenkasse.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKrankenkasse.Location = new System.Drawing.Point(508, 322);
            this.lblKrankenkasse.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblKrankenkasse.Name = "lblKrankenkasse";
            this.lblKrankenkasse.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblKrankenkasse.Size = new System.Drawing.Size(109, 34);
            this.lblKrankenkasse.TabIndex = 65;
            this.lblKrankenkasse.Text = "Krankenkasse";
            // 
            // lblVersNr
            // 
            this.lblVersNr.AutoSize = true;
            this.lblVersNr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVersNr.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersNr.Location = new System.Drawing.Point(508, 356);
            this.lblVersNr.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVersNr.Name = "lblVersNr";
            this.lblVersNr.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblVersNr.Size = new System.Drawing.Size(109, 34);
            this.lblVersNr.TabIndex = 63;
            this.lblVersNr.Text = "Vers. Nr.";
            // 
            // lblKundennr
            // 
            this.lblKundennr.AutoSize = true;
            this.lblKundennr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblKundennr.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKundennr.Location = new System.Drawing.Point(508, 186);
            this.lblKundennr.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblKundennr.Name = "lblKundennr";
            this.lblKundennr.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblKundennr.Size = new System.Drawing.Size(109, 34);
            this.lblKundennr.TabIndex = 97;
            this.lblKundennr.Text = "Klienten-Nr.";
            // 
            // textBoxEx1
            // 
            this.textBoxEx1.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxEx1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.klientBindingSource, "Kontakt_ID", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.textBoxEx1.Location = new System.Drawing.Point(624, 189);
            this.textBoxEx1.MaxLength = 12;
            this.textBoxEx1.Name = "textBoxEx1";
            this.textBoxEx1.ReadOnly = true;
            this.textBoxEx1.Size = new System.Drawing.Size(150, 25);
            this.textBoxEx1.TabIndex = 98;
            // 
            // uC_AuswahlListeMerkmal
            // 
            this.uC_AuswahlListeMerkmal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_AuswahlListeMerkmal.DropDownItems = ((System.Collections.Generic.List<string>)(resources.GetObject("uC_AuswahlListeMerkmal.DropDownItems")));
            this.uC_AuswahlListeMerkmal.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uC_AuswahlListeMerkmal.Location = new System.Drawing.Point(116, 448);
            this.uC_AuswahlListeMerkmal.Margin = new System.Windows.Forms.Padding(4);
            this.uC_AuswahlListeMerkmal.Name = "uC_AuswahlListeMerkmal";
            this.uC_AuswahlListeMerkmal.Size = new System.Drawing.Size(354, 152);
            this.uC_AuswahlListeMerkmal.TabIndex = 99;
            this.uC_AuswahlListeMerkmal.Title = "Merkmale";
            this.uC_AuswahlListeMerkmal.ItemAdded += new System.Action<object, UC_AuswahlListe.MessageEventArgs>(this.uC_AuswahlListeMerkmal_ItemAdded);
            this.uC_AuswahlListeMerkmal.ItemRemoved += new System.Action<object, UC_AuswahlListe.MessageEventArgs>(this.uC_AuswahlListeMerkmal_ItemRemoved);
            this.uC_AuswahlListeMerkmal.DropDownOpening += new System.Action<object, System.EventArgs>(this.uC_AuswahlListe_DropDownOpening);
            // 
            // errorProvider_Kontaktdaten
            // 
            this.errorProvider_Kontaktdaten.ContainerControl = this;
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = ".\\SolriNixHilfe.chm";
            // 
            // UC_Kontaktdaten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.tableLayoutPanel4);
            // own context, so that the text boxes attach now: Mono hands a parent's context on only to controls that have none yet,
            // and the embedded selection list fetches one for the panels above it before the boxes get theirs
            this.BindingContext = new System.Windows.Forms.BindingContext();
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this, "5003");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UC_Kontaktdaten";
            this.helpProvider1.SetShowHelp(this, true);
            this.Size = new System.Drawing.Size(1024, 615);
            this.Load += new System.EventHandler(this.UC_Kontaktdaten_Load);
            ((System.ComponentModel.ISupportInitialize)(this.klientBindingSource)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_Kontaktdaten)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblGeschlecht;
        private System.Windows.Forms.RadioButton rbFrau;
        private System.Windows.Forms.RadioButton rbMann;
        private System.Windows.Forms.TextBoxEx txtEmail;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBoxEx txtKasse;
        private System.Windows.Forms.Label lblKrankenkasse;
        private System.Windows.Forms.TextBoxEx txtVers;
        private System.Windows.Forms.Label lblVersNr;
        private System.Windows.Forms.Label lblGebdatum;
        private System.Windows.Forms.TextBoxEx txtOrt;
        private System.Windows.Forms.TextBoxEx txtMobil;
        private System.Windows.Forms.TextBoxEx txtTel;
        private System.Windows.Forms.Label lblTelefon;
        private System.Windows.Forms.Label lblMobil;
        private System.Windows.Forms.TextBoxEx txtPLZ;
        private System.Windows.Forms.TextBoxEx txtStraße;
        private System.Windows.Forms.Label lblStrasse;
        private System.Windows.Forms.Label lblOrt;
        private System.Windows.Forms.TextBoxEx txtNachname;
        private System.Windows.Forms.Label lblTitel;
        private System.Windows.Forms.Label lblVorname;
        private System.Windows.Forms.Label lblNachname;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.DateTimePicker dpGB;
        private System.Windows.Forms.Label lblAnrede;
        private System.Windows.Forms.ComboBox cbAnrede;
        private System.Windows.Forms.BindingSource klientBindingSource;
        private System.Windows.Forms.TextBoxEx txtVorname;
        private System.Windows.Forms.TextBoxEx txtTitel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBoxEx txtAdresszusatz;
        private System.Windows.Forms.TextBoxEx txtGeburtsname;
        private System.Windows.Forms.Label lblGeburtsname;
        private System.Windows.Forms.Label lblKassenNr;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.TextBoxEx txtKassenNr;
        private System.Windows.Forms.Label lblGueltigBis;
        private System.Windows.Forms.Label lbl_Fax;
        private System.Windows.Forms.TextBoxEx txt_Fax;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.DateTimePicker dpGueltigBis;
        private System.Windows.Forms.ErrorProvider errorProvider_Kontaktdaten;
        private System.Windows.Forms.Label lbl_Kontaktdaten;
        private System.Windows.Forms.Label lblBeruf;
        private System.Windows.Forms.ComboBox cbCountry;
        private System.Windows.Forms.TextBoxEx txtBeruf;
        private System.Windows.Forms.Label lblLand;
        private System.Windows.Forms.TextBoxEx textBox1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Label lblKundennr;
        private System.Windows.Forms.TextBoxEx textBoxEx1;
        private UC_AuswahlListe uC_AuswahlListeMerkmal;
    }
}

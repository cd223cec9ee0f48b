namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class UC_Erinnerungen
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblErinnerung = new System.Windows.Forms.Label();
            this.gv_Erinnerungen = new System.Windows.Forms.DataGridView();
            this.erinnerungIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.usercontrolDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.klientIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.datumDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.benutzerIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kontaktMengeBenutzerDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.erinnerungenBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gv_Geburtstage = new System.Windows.Forms.DataGridView();
            this.lblAllgemeineErinnerungen = new System.Windows.Forms.Label();
            this.lblGeburtstag = new System.Windows.Forms.Label();
            this.klientenBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Erinnerungen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.erinnerungenBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Geburtstage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.klientenBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 275F));
            this.tableLayoutPanel2.Controls.Add(this.lblErinnerung, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.gv_Erinnerungen, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.gv_Geburtstage, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.lblAllgemeineErinnerungen, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblGeburtstag, 0, 4);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 6;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 193F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(805, 555);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // lblErinnerung
            // 
            this.lblErinnerung.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.lblErinnerung, 4);
            this.lblErinnerung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblErinnerung.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErinnerung.Location = new System.Drawing.Point(3, 0);
            this.lblErinnerung.Name = "lblErinnerung";
            this.lblErinnerung.Size = new System.Drawing.Size(432, 35);
            this.lblErinnerung.TabIndex = 6;
            this.lblErinnerung.Text = "Meine Erinnerungen";
            // 
            // gv_Erinnerungen
            // 
            this.gv_Erinnerungen.AllowUserToAddRows = false;
            this.gv_Erinnerungen.AllowUserToDeleteRows = false;
            this.gv_Erinnerungen.AllowUserToResizeRows = false;
            this.gv_Erinnerungen.AutoGenerateColumns = false;
            this.gv_Erinnerungen.BackgroundColor = System.Drawing.Color.White;
            this.gv_Erinnerungen.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gv_Erinnerungen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_Erinnerungen.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.erinnerungIDDataGridViewTextBoxColumn,
            this.usercontrolDataGridViewTextBoxColumn,
            this.klientIDDataGridViewTextBoxColumn,
            this.datumDataGridViewTextBoxColumn,
            this.textDataGridViewTextBoxColumn,
            this.benutzerIDDataGridViewTextBoxColumn,
            this.kontaktMengeBenutzerDataGridViewTextBoxColumn});
            this.tableLayoutPanel2.SetColumnSpan(this.gv_Erinnerungen, 6);
            this.gv_Erinnerungen.DataSource = this.erinnerungenBindingSource;
            this.gv_Erinnerungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_Erinnerungen.Location = new System.Drawing.Point(3, 66);
            this.gv_Erinnerungen.Name = "gv_Erinnerungen";
            this.gv_Erinnerungen.RowHeadersVisible = false;
            this.tableLayoutPanel2.SetRowSpan(this.gv_Erinnerungen, 2);
            this.gv_Erinnerungen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv_Erinnerungen.Size = new System.Drawing.Size(799, 263);
            this.gv_Erinnerungen.TabIndex = 4;
            this.gv_Erinnerungen.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv_Erinnerungen_DoubleClick);
            this.gv_Erinnerungen.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gv_Erinnerungen_ColumnHeaderMouseClick);
            this.gv_Erinnerungen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gv_Erinnerungen_KeyDown);
            // 
            // erinnerungIDDataGridViewTextBoxColumn
            // 
            this.erinnerungIDDataGridViewTextBoxColumn.DataPropertyName = "Erinnerung_ID";
            this.erinnerungIDDataGridViewTextBoxColumn.HeaderText = "Erinnerung_ID";
            this.erinnerungIDDataGridViewTextBoxColumn.Name = "erinnerungIDDataGridViewTextBoxColumn";
            this.erinnerungIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.erinnerungIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // usercontrolDataGridViewTextBoxColumn
            // 
            this.usercontrolDataGridViewTextBoxColumn.DataPropertyName = "Usercontrol";
            this.usercontrolDataGridViewTextBoxColumn.HeaderText = "Usercontrol";
            this.usercontrolDataGridViewTextBoxColumn.Name = "usercontrolDataGridViewTextBoxColumn";
            this.usercontrolDataGridViewTextBoxColumn.ReadOnly = true;
            this.usercontrolDataGridViewTextBoxColumn.Visible = false;
            // 
            // klientIDDataGridViewTextBoxColumn
            // 
            this.klientIDDataGridViewTextBoxColumn.DataPropertyName = "Klient_ID";
            this.klientIDDataGridViewTextBoxColumn.HeaderText = "Klient_ID";
            this.klientIDDataGridViewTextBoxColumn.Name = "klientIDDataGridViewTextBoxColumn";
            this.klientIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.klientIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // datumDataGridViewTextBoxColumn
            // 
            this.datumDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.datumDataGridViewTextBoxColumn.DataPropertyName = "Datum";
            dataGridViewCellStyle1.Format = "d";
            dataGridViewCellStyle1.NullValue = null;
            this.datumDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.datumDataGridViewTextBoxColumn.HeaderText = "Datum";
            this.datumDataGridViewTextBoxColumn.Name = "datumDataGridViewTextBoxColumn";
            // 
            // textDataGridViewTextBoxColumn
            // 
            this.textDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.textDataGridViewTextBoxColumn.DataPropertyName = "Text";
            this.textDataGridViewTextBoxColumn.HeaderText = "Text";
            this.textDataGridViewTextBoxColumn.MinimumWidth = 100;
            this.textDataGridViewTextBoxColumn.Name = "textDataGridViewTextBoxColumn";
            // 
            // benutzerIDDataGridViewTextBoxColumn
            // 
            this.benutzerIDDataGridViewTextBoxColumn.DataPropertyName = "Benutzer_ID";
            this.benutzerIDDataGridViewTextBoxColumn.HeaderText = "Benutzer_ID";
            this.benutzerIDDataGridViewTextBoxColumn.Name = "benutzerIDDataGridViewTextBoxColumn";
            this.benutzerIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.benutzerIDDataGridViewTextBoxColumn.Visible = false;
            // 
            // kontaktMengeBenutzerDataGridViewTextBoxColumn
            // 
            this.kontaktMengeBenutzerDataGridViewTextBoxColumn.DataPropertyName = "KontaktMenge_Benutzer";
            this.kontaktMengeBenutzerDataGridViewTextBoxColumn.HeaderText = "KontaktMenge_Benutzer";
            this.kontaktMengeBenutzerDataGridViewTextBoxColumn.Name = "kontaktMengeBenutzerDataGridViewTextBoxColumn";
            this.kontaktMengeBenutzerDataGridViewTextBoxColumn.ReadOnly = true;
            this.kontaktMengeBenutzerDataGridViewTextBoxColumn.Visible = false;
            // 
            // erinnerungenBindingSource
            // 
            this.erinnerungenBindingSource.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.Klient_Erinnerung);
            // 
            // gv_Geburtstage
            // 
            this.gv_Geburtstage.AllowUserToAddRows = false;
            this.gv_Geburtstage.AllowUserToDeleteRows = false;
            this.gv_Geburtstage.BackgroundColor = System.Drawing.Color.White;
            this.gv_Geburtstage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gv_Geburtstage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_Geburtstage.ColumnHeadersVisible = false;
            this.tableLayoutPanel2.SetColumnSpan(this.gv_Geburtstage, 6);
            this.gv_Geburtstage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_Geburtstage.Location = new System.Drawing.Point(3, 365);
            this.gv_Geburtstage.Name = "gv_Geburtstage";
            this.gv_Geburtstage.ReadOnly = true;
            this.gv_Geburtstage.RowHeadersVisible = false;
            this.gv_Geburtstage.Size = new System.Drawing.Size(799, 187);
            this.gv_Geburtstage.TabIndex = 7;
            this.gv_Geburtstage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gv_Geburtstage_KeyDown);
            // 
            // lblAllgemeineErinnerungen
            // 
            this.lblAllgemeineErinnerungen.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.lblAllgemeineErinnerungen, 3);
            this.lblAllgemeineErinnerungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAllgemeineErinnerungen.Location = new System.Drawing.Point(4, 35);
            this.lblAllgemeineErinnerungen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAllgemeineErinnerungen.Name = "lblAllgemeineErinnerungen";
            this.lblAllgemeineErinnerungen.Padding = new System.Windows.Forms.Padding(0, 5, 5, 5);
            this.lblAllgemeineErinnerungen.Size = new System.Drawing.Size(352, 28);
            this.lblAllgemeineErinnerungen.TabIndex = 1;
            this.lblAllgemeineErinnerungen.Text = "Allgemeine Erinnerungen";
            // 
            // lblGeburtstag
            // 
            this.lblGeburtstag.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.lblGeburtstag, 3);
            this.lblGeburtstag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGeburtstag.Location = new System.Drawing.Point(3, 335);
            this.lblGeburtstag.Margin = new System.Windows.Forms.Padding(3);
            this.lblGeburtstag.Name = "lblGeburtstag";
            this.lblGeburtstag.Padding = new System.Windows.Forms.Padding(3);
            this.lblGeburtstag.Size = new System.Drawing.Size(354, 24);
            this.lblGeburtstag.TabIndex = 5;
            this.lblGeburtstag.Text = "Geburtstage";
            // 
            // klientenBindingSource
            // 
            this.klientenBindingSource.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.Kontakt);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = ".\\SolriNixHilfe.chm";
            // 
            // UC_Erinnerungen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UC_Erinnerungen";
            this.Size = new System.Drawing.Size(805, 555);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Erinnerungen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.erinnerungenBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Geburtstage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.klientenBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.BindingSource erinnerungenBindingSource;
        private System.Windows.Forms.BindingSource klientenBindingSource;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblAllgemeineErinnerungen;
        private System.Windows.Forms.Label lblGeburtstag;
        private System.Windows.Forms.DataGridView gv_Erinnerungen;
        private System.Windows.Forms.DataGridView gv_Geburtstage;
        private System.Windows.Forms.HelpProvider helpProvider1;
        public System.Windows.Forms.Label lblErinnerung;
        private System.Windows.Forms.DataGridViewTextBoxColumn erinnerungIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn usercontrolDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn klientIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn datumDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn textDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn benutzerIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kontaktMengeBenutzerDataGridViewTextBoxColumn;
    }
}

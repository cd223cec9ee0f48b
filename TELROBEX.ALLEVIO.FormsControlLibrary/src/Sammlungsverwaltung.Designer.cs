namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class Sammlungsverwaltung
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sammlungsverwaltung));
            this.lbl_Ueberschrift = new System.Windows.Forms.Label();
            this.btn_loeschen = new System.Windows.Forms.Button();
            this.btn_Neu = new System.Windows.Forms.Button();
            this.txt_Sammlungsname = new System.Windows.Forms.TextBox();
            this.bindingSource_Sammlung = new System.Windows.Forms.BindingSource(this.components);
            this.lbl_Sammlungsname = new System.Windows.Forms.Label();
            this.lb_Sammlungen = new System.Windows.Forms.ListBox();
            this.bindingSource_SammlungListbox = new System.Windows.Forms.BindingSource(this.components);
            this.lbl_Beschreibung = new System.Windows.Forms.Label();
            this.txt_Beschreibung = new System.Windows.Forms.TextBox();
            this.lbl_Sammlungstyp = new System.Windows.Forms.Label();
            this.cb_sammlungstyp = new System.Windows.Forms.ComboBox();
            this.btn_Speichern = new System.Windows.Forms.Button();
            this.btn_Schliessen = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Bearbeiten = new System.Windows.Forms.Button();
            this.btn_Abbrechen = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Sammlung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_SammlungListbox)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_Ueberschrift
            // 
            this.lbl_Ueberschrift.AutoSize = true;
            this.lbl_Ueberschrift.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Ueberschrift.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Ueberschrift.Location = new System.Drawing.Point(3, 0);
            this.lbl_Ueberschrift.Name = "lbl_Ueberschrift";
            this.lbl_Ueberschrift.Size = new System.Drawing.Size(309, 40);
            this.lbl_Ueberschrift.TabIndex = 0;
            this.lbl_Ueberschrift.Text = "Sammlungen";
            this.lbl_Ueberschrift.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_loeschen
            // 
            this.btn_loeschen.AutoSize = true;
            this.btn_loeschen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_loeschen.ImageIndex = 0;
            this.btn_loeschen.Location = new System.Drawing.Point(186, 3);
            this.btn_loeschen.Name = "btn_loeschen";
            this.btn_loeschen.Size = new System.Drawing.Size(100, 32);
            this.btn_loeschen.TabIndex = 8;
            this.btn_loeschen.Text = "Löschen";
            this.btn_loeschen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_loeschen.UseVisualStyleBackColor = true;
            this.btn_loeschen.Click += new System.EventHandler(this.btn_loeschen_Click);
            // 
            // btn_Neu
            // 
            this.btn_Neu.AutoSize = true;
            this.btn_Neu.Location = new System.Drawing.Point(3, 3);
            this.btn_Neu.Name = "btn_Neu";
            this.btn_Neu.Size = new System.Drawing.Size(58, 32);
            this.btn_Neu.TabIndex = 7;
            this.btn_Neu.Text = "Neu";
            this.btn_Neu.UseVisualStyleBackColor = true;
            this.btn_Neu.Click += new System.EventHandler(this.btn_Neu_Click);
            // 
            // txt_Sammlungsname
            // 
            this.txt_Sammlungsname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Sammlung, "SammlungName", true));
            this.txt_Sammlungsname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Sammlungsname.Enabled = false;
            this.txt_Sammlungsname.Location = new System.Drawing.Point(430, 78);
            this.txt_Sammlungsname.MaxLength = 50;
            this.txt_Sammlungsname.Name = "txt_Sammlungsname";
            this.txt_Sammlungsname.Size = new System.Drawing.Size(316, 25);
            this.txt_Sammlungsname.TabIndex = 2;
            // 
            // bindingSource_Sammlung
            // 
            this.bindingSource_Sammlung.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.LM_Sammlung);
            // 
            // lbl_Sammlungsname
            // 
            this.lbl_Sammlungsname.AutoSize = true;
            this.lbl_Sammlungsname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Sammlungsname.Location = new System.Drawing.Point(318, 75);
            this.lbl_Sammlungsname.Name = "lbl_Sammlungsname";
            this.lbl_Sammlungsname.Size = new System.Drawing.Size(106, 35);
            this.lbl_Sammlungsname.TabIndex = 11;
            this.lbl_Sammlungsname.Text = "Name";
            this.lbl_Sammlungsname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_Sammlungen
            // 
            this.lb_Sammlungen.DataSource = this.bindingSource_SammlungListbox;
            this.lb_Sammlungen.DisplayMember = "SammlungName";
            this.lb_Sammlungen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_Sammlungen.FormattingEnabled = true;
            this.lb_Sammlungen.ItemHeight = 17;
            this.lb_Sammlungen.Location = new System.Drawing.Point(3, 43);
            this.lb_Sammlungen.Name = "lb_Sammlungen";
            this.tableLayoutPanel1.SetRowSpan(this.lb_Sammlungen, 3);
            this.lb_Sammlungen.Size = new System.Drawing.Size(309, 323);
            this.lb_Sammlungen.TabIndex = 9;
            this.lb_Sammlungen.ValueMember = "LM_Sammlung_ID";
            this.lb_Sammlungen.SelectedIndexChanged += new System.EventHandler(this.lb_Sammlungen_SelectedIndexChanged);
            // 
            // bindingSource_SammlungListbox
            // 
            this.bindingSource_SammlungListbox.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.LM_Sammlung);
            // 
            // lbl_Beschreibung
            // 
            this.lbl_Beschreibung.AutoSize = true;
            this.lbl_Beschreibung.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_Beschreibung.Location = new System.Drawing.Point(318, 110);
            this.lbl_Beschreibung.Name = "lbl_Beschreibung";
            this.lbl_Beschreibung.Size = new System.Drawing.Size(106, 17);
            this.lbl_Beschreibung.TabIndex = 18;
            this.lbl_Beschreibung.Text = "Beschreibung";
            // 
            // txt_Beschreibung
            // 
            this.txt_Beschreibung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Sammlung, "Bemerkung", true));
            this.txt_Beschreibung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Beschreibung.Enabled = false;
            this.txt_Beschreibung.Location = new System.Drawing.Point(430, 113);
            this.txt_Beschreibung.MaxLength = 4000;
            this.txt_Beschreibung.Multiline = true;
            this.txt_Beschreibung.Name = "txt_Beschreibung";
            this.txt_Beschreibung.Size = new System.Drawing.Size(316, 253);
            this.txt_Beschreibung.TabIndex = 3;
            // 
            // lbl_Sammlungstyp
            // 
            this.lbl_Sammlungstyp.AutoSize = true;
            this.lbl_Sammlungstyp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Sammlungstyp.Location = new System.Drawing.Point(318, 40);
            this.lbl_Sammlungstyp.Name = "lbl_Sammlungstyp";
            this.lbl_Sammlungstyp.Size = new System.Drawing.Size(106, 35);
            this.lbl_Sammlungstyp.TabIndex = 21;
            this.lbl_Sammlungstyp.Text = "Sammlungstyp";
            this.lbl_Sammlungstyp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_sammlungstyp
            // 
            this.cb_sammlungstyp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_sammlungstyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_sammlungstyp.FormattingEnabled = true;
            this.cb_sammlungstyp.Items.AddRange(new object[] {
            "Lebensmittel",
            "Rezept",
            "Speisenplan",
            "Verzehrprotokollvorlagen"});
            this.cb_sammlungstyp.Location = new System.Drawing.Point(430, 43);
            this.cb_sammlungstyp.Name = "cb_sammlungstyp";
            this.cb_sammlungstyp.Size = new System.Drawing.Size(316, 25);
            this.cb_sammlungstyp.TabIndex = 1;
            this.cb_sammlungstyp.SelectedIndexChanged += new System.EventHandler(this.cb_sammlungstyp_SelectedIndexChanged);
            // 
            // btn_Speichern
            // 
            this.btn_Speichern.AutoSize = true;
            this.btn_Speichern.Location = new System.Drawing.Point(102, 3);
            this.btn_Speichern.Name = "btn_Speichern";
            this.btn_Speichern.Size = new System.Drawing.Size(106, 32);
            this.btn_Speichern.TabIndex = 6;
            this.btn_Speichern.Text = "Speichern";
            this.btn_Speichern.UseVisualStyleBackColor = true;
            this.btn_Speichern.Click += new System.EventHandler(this.btn_Speichern_Click);
            // 
            // btn_Schliessen
            // 
            this.btn_Schliessen.AutoSize = true;
            this.btn_Schliessen.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_Schliessen.Location = new System.Drawing.Point(214, 3);
            this.btn_Schliessen.Name = "btn_Schliessen";
            this.btn_Schliessen.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_Schliessen.Size = new System.Drawing.Size(105, 32);
            this.btn_Schliessen.TabIndex = 22;
            this.btn_Schliessen.Text = "Schließen";
            this.btn_Schliessen.UseVisualStyleBackColor = true;
            this.btn_Schliessen.Click += new System.EventHandler(this.btn_Schliessen_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = ".\\SolriNixHilfe.chm";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 322F));
            this.tableLayoutPanel1.Controls.Add(this.lbl_Ueberschrift, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lb_Sammlungen, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txt_Beschreibung, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.cb_sammlungstyp, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Sammlungstyp, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Sammlungsname, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Beschreibung, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.txt_Sammlungsname, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel3, 0, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 259F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(749, 417);
            this.tableLayoutPanel1.TabIndex = 23;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.btn_Schliessen);
            this.flowLayoutPanel2.Controls.Add(this.btn_Speichern);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(427, 369);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(322, 48);
            this.flowLayoutPanel2.TabIndex = 23;
            // 
            // flowLayoutPanel3
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel3, 2);
            this.flowLayoutPanel3.Controls.Add(this.btn_Neu);
            this.flowLayoutPanel3.Controls.Add(this.btn_Bearbeiten);
            this.flowLayoutPanel3.Controls.Add(this.btn_loeschen);
            this.flowLayoutPanel3.Controls.Add(this.btn_Abbrechen);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(0, 369);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(427, 48);
            this.flowLayoutPanel3.TabIndex = 24;
            // 
            // btn_Bearbeiten
            // 
            this.btn_Bearbeiten.Location = new System.Drawing.Point(67, 3);
            this.btn_Bearbeiten.Name = "btn_Bearbeiten";
            this.btn_Bearbeiten.Size = new System.Drawing.Size(113, 32);
            this.btn_Bearbeiten.TabIndex = 9;
            this.btn_Bearbeiten.Text = "Bearbeiten";
            this.btn_Bearbeiten.UseVisualStyleBackColor = true;
            this.btn_Bearbeiten.Click += new System.EventHandler(this.btn_Bearbeiten_Click);
            // 
            // btn_Abbrechen
            // 
            this.btn_Abbrechen.Enabled = false;
            this.btn_Abbrechen.Location = new System.Drawing.Point(292, 3);
            this.btn_Abbrechen.Name = "btn_Abbrechen";
            this.btn_Abbrechen.Size = new System.Drawing.Size(113, 32);
            this.btn_Abbrechen.TabIndex = 23;
            this.btn_Abbrechen.Text = "Abbrechen";
            this.btn_Abbrechen.UseVisualStyleBackColor = true;
            this.btn_Abbrechen.Click += new System.EventHandler(this.btn_Abbrechen_Click);
            // 
            // Sammlungsverwaltung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(749, 417);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximumSize = new System.Drawing.Size(765, 455);
            this.MinimumSize = new System.Drawing.Size(765, 455);
            this.Name = "Sammlungsverwaltung";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sammlungsverwaltung";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Sammlung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_SammlungListbox)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbl_Ueberschrift;
        private System.Windows.Forms.Button btn_loeschen;
        private System.Windows.Forms.Button btn_Neu;
        private System.Windows.Forms.TextBox txt_Sammlungsname;
        private System.Windows.Forms.Label lbl_Sammlungsname;
        private System.Windows.Forms.ListBox lb_Sammlungen;
        private System.Windows.Forms.Label lbl_Beschreibung;
        private System.Windows.Forms.TextBox txt_Beschreibung;
        private System.Windows.Forms.Label lbl_Sammlungstyp;
        private System.Windows.Forms.ComboBox cb_sammlungstyp;
        private System.Windows.Forms.BindingSource bindingSource_Sammlung;
        private System.Windows.Forms.Button btn_Speichern;
        private System.Windows.Forms.BindingSource bindingSource_SammlungListbox;
        private System.Windows.Forms.Button btn_Schliessen;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Button btn_Bearbeiten;
        private System.Windows.Forms.Button btn_Abbrechen;
    }
}

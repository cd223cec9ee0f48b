namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class Untergruppenverwaltung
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Untergruppenverwaltung));
            this.lbl_Sammlungstyp = new System.Windows.Forms.Label();
            this.lbl_Beschreibung = new System.Windows.Forms.Label();
            this.btn_loeschen = new System.Windows.Forms.Button();
            this.btn_Neu = new System.Windows.Forms.Button();
            this.btn_Speichern = new System.Windows.Forms.Button();
            this.txt_Gruppenname = new System.Windows.Forms.TextBox();
            this.bindingSource_Untergruppe = new System.Windows.Forms.BindingSource(this.components);
            this.lbl_Sammlungsname = new System.Windows.Forms.Label();
            this.lb_Gruppen = new System.Windows.Forms.ListBox();
            this.bindingSourceUntergruppeListbox = new System.Windows.Forms.BindingSource(this.components);
            this.lbl_Ueberschrift = new System.Windows.Forms.Label();
            this.txt_Gruppenbez = new System.Windows.Forms.TextBox();
            this.cb_sammlungstyp = new System.Windows.Forms.ComboBox();
            this.bindingSource_Sammlung = new System.Windows.Forms.BindingSource(this.components);
            this.lbl_sammlung = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btn_Schliessen = new System.Windows.Forms.Button();
            this.txt_Sammlungstyp = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Untergruppe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceUntergruppeListbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Sammlung)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_Sammlungstyp
            // 
            this.lbl_Sammlungstyp.AutoSize = true;
            this.lbl_Sammlungstyp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Sammlungstyp.Location = new System.Drawing.Point(269, 115);
            this.lbl_Sammlungstyp.Name = "lbl_Sammlungstyp";
            this.lbl_Sammlungstyp.Size = new System.Drawing.Size(403, 25);
            this.lbl_Sammlungstyp.TabIndex = 34;
            this.lbl_Sammlungstyp.Text = "Sammlungstyp";
            this.lbl_Sammlungstyp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Beschreibung
            // 
            this.lbl_Beschreibung.AutoSize = true;
            this.lbl_Beschreibung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Beschreibung.Location = new System.Drawing.Point(269, 250);
            this.lbl_Beschreibung.Name = "lbl_Beschreibung";
            this.lbl_Beschreibung.Size = new System.Drawing.Size(403, 30);
            this.lbl_Beschreibung.TabIndex = 33;
            this.lbl_Beschreibung.Text = "Gruppenbezeichnung (2 Zeichen)";
            this.lbl_Beschreibung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_loeschen
            // 
            this.btn_loeschen.AutoSize = true;
            this.btn_loeschen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_loeschen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_loeschen.ImageIndex = 0;
            this.btn_loeschen.Location = new System.Drawing.Point(172, 3);
            this.btn_loeschen.Name = "btn_loeschen";
            this.btn_loeschen.Size = new System.Drawing.Size(91, 31);
            this.btn_loeschen.TabIndex = 7;
            this.btn_loeschen.Text = "Löschen";
            this.btn_loeschen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_loeschen.UseVisualStyleBackColor = true;
            this.btn_loeschen.Click += new System.EventHandler(this.btn_loeschen_Click);
            // 
            // btn_Neu
            // 
            this.btn_Neu.AutoSize = true;
            this.btn_Neu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Neu.Location = new System.Drawing.Point(113, 3);
            this.btn_Neu.Name = "btn_Neu";
            this.btn_Neu.Size = new System.Drawing.Size(53, 31);
            this.btn_Neu.TabIndex = 6;
            this.btn_Neu.Text = "Neu";
            this.btn_Neu.UseVisualStyleBackColor = true;
            this.btn_Neu.Click += new System.EventHandler(this.btn_Neu_Click);
            // 
            // btn_Speichern
            // 
            this.btn_Speichern.AutoSize = true;
            this.btn_Speichern.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Speichern.Location = new System.Drawing.Point(3, 3);
            this.btn_Speichern.Name = "btn_Speichern";
            this.btn_Speichern.Size = new System.Drawing.Size(104, 31);
            this.btn_Speichern.TabIndex = 5;
            this.btn_Speichern.Text = "Speichern";
            this.btn_Speichern.UseVisualStyleBackColor = true;
            this.btn_Speichern.Click += new System.EventHandler(this.btn_Speichern_Click);
            // 
            // txt_Gruppenname
            // 
            this.txt_Gruppenname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Untergruppe, "LM_UgruppeName", true));
            this.txt_Gruppenname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Gruppenname.Enabled = false;
            this.txt_Gruppenname.Location = new System.Drawing.Point(269, 223);
            this.txt_Gruppenname.MaxLength = 50;
            this.txt_Gruppenname.Name = "txt_Gruppenname";
            this.txt_Gruppenname.Size = new System.Drawing.Size(403, 25);
            this.txt_Gruppenname.TabIndex = 3;
            // 
            // bindingSource_Untergruppe
            // 
            this.bindingSource_Untergruppe.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.BLS_Untergruppe);
            // 
            // lbl_Sammlungsname
            // 
            this.lbl_Sammlungsname.AutoSize = true;
            this.lbl_Sammlungsname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Sammlungsname.Location = new System.Drawing.Point(269, 190);
            this.lbl_Sammlungsname.Name = "lbl_Sammlungsname";
            this.lbl_Sammlungsname.Size = new System.Drawing.Size(403, 30);
            this.lbl_Sammlungsname.TabIndex = 32;
            this.lbl_Sammlungsname.Text = "Name der eigenen Gruppe";
            this.lbl_Sammlungsname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_Gruppen
            // 
            this.lb_Gruppen.DataSource = this.bindingSourceUntergruppeListbox;
            this.lb_Gruppen.DisplayMember = "LM_UgruppeName";
            this.lb_Gruppen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_Gruppen.FormattingEnabled = true;
            this.lb_Gruppen.ItemHeight = 17;
            this.lb_Gruppen.Location = new System.Drawing.Point(4, 54);
            this.lb_Gruppen.Margin = new System.Windows.Forms.Padding(4);
            this.lb_Gruppen.Name = "lb_Gruppen";
            this.tableLayoutPanel1.SetRowSpan(this.lb_Gruppen, 11);
            this.lb_Gruppen.Size = new System.Drawing.Size(242, 312);
            this.lb_Gruppen.TabIndex = 8;
            this.lb_Gruppen.ValueMember = "LM_Ugruppe_ID";
            this.lb_Gruppen.SelectedIndexChanged += new System.EventHandler(this.lb_Gruppen_SelectedIndexChanged);
            // 
            // bindingSourceUntergruppeListbox
            // 
            this.bindingSourceUntergruppeListbox.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.BLS_Untergruppe);
            // 
            // lbl_Ueberschrift
            // 
            this.lbl_Ueberschrift.AutoSize = true;
            this.lbl_Ueberschrift.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Ueberschrift.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Ueberschrift.Location = new System.Drawing.Point(3, 0);
            this.lbl_Ueberschrift.Name = "lbl_Ueberschrift";
            this.lbl_Ueberschrift.Size = new System.Drawing.Size(244, 50);
            this.lbl_Ueberschrift.TabIndex = 22;
            this.lbl_Ueberschrift.Text = "Eigene Gruppen";
            this.lbl_Ueberschrift.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_Gruppenbez
            // 
            this.txt_Gruppenbez.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource_Untergruppe, "LM_UGruppe_Bez", true));
            this.txt_Gruppenbez.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Gruppenbez.Enabled = false;
            this.txt_Gruppenbez.Location = new System.Drawing.Point(269, 283);
            this.txt_Gruppenbez.MaxLength = 2;
            this.txt_Gruppenbez.Name = "txt_Gruppenbez";
            this.txt_Gruppenbez.Size = new System.Drawing.Size(403, 25);
            this.txt_Gruppenbez.TabIndex = 4;
            // 
            // cb_sammlungstyp
            // 
            this.cb_sammlungstyp.DataSource = this.bindingSource_Sammlung;
            this.cb_sammlungstyp.DisplayMember = "SammlungName";
            this.cb_sammlungstyp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cb_sammlungstyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_sammlungstyp.FormattingEnabled = true;
            this.cb_sammlungstyp.Location = new System.Drawing.Point(269, 83);
            this.cb_sammlungstyp.Name = "cb_sammlungstyp";
            this.cb_sammlungstyp.Size = new System.Drawing.Size(403, 25);
            this.cb_sammlungstyp.TabIndex = 1;
            this.cb_sammlungstyp.ValueMember = "LM_Sammlung_ID";
            this.cb_sammlungstyp.SelectedIndexChanged += new System.EventHandler(this.cb_sammlungstyp_SelectedIndexChanged);
            // 
            // bindingSource_Sammlung
            // 
            this.bindingSource_Sammlung.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.LM_Sammlung);
            // 
            // lbl_sammlung
            // 
            this.lbl_sammlung.AutoSize = true;
            this.lbl_sammlung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_sammlung.Location = new System.Drawing.Point(269, 50);
            this.lbl_sammlung.Name = "lbl_sammlung";
            this.lbl_sammlung.Size = new System.Drawing.Size(403, 30);
            this.lbl_sammlung.TabIndex = 38;
            this.lbl_sammlung.Text = "Sammlung";
            this.lbl_sammlung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.lbl_Ueberschrift, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txt_Gruppenbez, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.cb_sammlungstyp, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Beschreibung, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.lb_Gruppen, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Sammlungstyp, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbl_sammlung, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.txt_Gruppenname, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Sammlungsname, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.txt_Sammlungstyp, 2, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 13;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(675, 397);
            this.tableLayoutPanel1.TabIndex = 39;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 97F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.btn_Speichern, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn_loeschen, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn_Neu, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn_Schliessen, 3, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(266, 333);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(409, 37);
            this.tableLayoutPanel2.TabIndex = 39;
            // 
            // btn_Schliessen
            // 
            this.btn_Schliessen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Schliessen.Location = new System.Drawing.Point(269, 3);
            this.btn_Schliessen.Name = "btn_Schliessen";
            this.btn_Schliessen.Size = new System.Drawing.Size(137, 31);
            this.btn_Schliessen.TabIndex = 8;
            this.btn_Schliessen.Text = "Schließen";
            this.btn_Schliessen.UseVisualStyleBackColor = true;
            this.btn_Schliessen.Click += new System.EventHandler(this.btn_Schliessen_Click);
            // 
            // txt_Sammlungstyp
            // 
            this.txt_Sammlungstyp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Sammlungstyp.Location = new System.Drawing.Point(269, 143);
            this.txt_Sammlungstyp.Name = "txt_Sammlungstyp";
            this.txt_Sammlungstyp.ReadOnly = true;
            this.txt_Sammlungstyp.Size = new System.Drawing.Size(403, 25);
            this.txt_Sammlungstyp.TabIndex = 2;
            // 
            // Untergruppenverwaltung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(675, 397);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(691, 435);
            this.Name = "Untergruppenverwaltung";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gruppenverwaltung";
            this.Load += new System.EventHandler(this.Untergruppenverwaltung_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Untergruppe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceUntergruppeListbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Sammlung)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lbl_Sammlungstyp;
        private System.Windows.Forms.Label lbl_Beschreibung;
        private System.Windows.Forms.Button btn_loeschen;
        private System.Windows.Forms.Button btn_Neu;
        private System.Windows.Forms.Button btn_Speichern;
        private System.Windows.Forms.TextBox txt_Gruppenname;
        private System.Windows.Forms.Label lbl_Sammlungsname;
        private System.Windows.Forms.ListBox lb_Gruppen;
        private System.Windows.Forms.Label lbl_Ueberschrift;
        private System.Windows.Forms.TextBox txt_Gruppenbez;
        private System.Windows.Forms.BindingSource bindingSource_Untergruppe;
        private System.Windows.Forms.ComboBox cb_sammlungstyp;
        private System.Windows.Forms.Label lbl_sammlung;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.BindingSource bindingSource_Sammlung;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.BindingSource bindingSourceUntergruppeListbox;
        private System.Windows.Forms.TextBox txt_Sammlungstyp;
        private System.Windows.Forms.Button btn_Schliessen;
    }
}

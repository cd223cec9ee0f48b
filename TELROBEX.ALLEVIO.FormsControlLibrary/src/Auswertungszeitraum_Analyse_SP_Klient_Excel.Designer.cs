namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class Auswertungszeitraum_Analyse_SP_Klient_Excel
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
            this.lb_Vorlagen = new System.Windows.Forms.ListBox();
            this.vorlagenBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.rb_Eigen = new System.Windows.Forms.RadioButton();
            this.rb_Aktuell = new System.Windows.Forms.RadioButton();
            this.lbl_Aktuell = new System.Windows.Forms.Label();
            this.lbl_Aktuell_desc = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dp_Bezug = new System.Windows.Forms.DateTimePicker();
            this.lbl_Bezug_desc = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.btnUebernehmen = new System.Windows.Forms.Button();
            this.btnVorlageVorschau = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.vorlagenBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb_Vorlagen
            // 
            this.lb_Vorlagen.DataSource = this.vorlagenBindingSource;
            this.lb_Vorlagen.DisplayMember = "Dateiname";
            this.lb_Vorlagen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_Vorlagen.Font = new System.Drawing.Font("Arial", 11F);
            this.lb_Vorlagen.FormattingEnabled = true;
            this.lb_Vorlagen.ItemHeight = 17;
            this.lb_Vorlagen.Location = new System.Drawing.Point(0, 0);
            this.lb_Vorlagen.Name = "lb_Vorlagen";
            this.lb_Vorlagen.Size = new System.Drawing.Size(409, 192);
            this.lb_Vorlagen.TabIndex = 20;
            this.lb_Vorlagen.ValueMember = "Vorlage_ID";
            // 
            // vorlagenBindingSource
            // 
            this.vorlagenBindingSource.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.VorlagenMenge);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.00734F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 57.21272F));
            this.tableLayoutPanel1.Controls.Add(this.rb_Eigen, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.rb_Aktuell, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Aktuell, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Aktuell_desc, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.dp_Bezug, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Bezug_desc, 2, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 192);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(409, 122);
            this.tableLayoutPanel1.TabIndex = 19;
            // 
            // rb_Eigen
            // 
            this.rb_Eigen.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.rb_Eigen.AutoSize = true;
            this.rb_Eigen.Checked = true;
            this.rb_Eigen.Location = new System.Drawing.Point(23, 94);
            this.rb_Eigen.Name = "rb_Eigen";
            this.rb_Eigen.Size = new System.Drawing.Size(14, 13);
            this.rb_Eigen.TabIndex = 12;
            this.rb_Eigen.TabStop = true;
            this.rb_Eigen.UseVisualStyleBackColor = true;
            // 
            // rb_Aktuell
            // 
            this.rb_Aktuell.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.rb_Aktuell.AutoSize = true;
            this.rb_Aktuell.Location = new System.Drawing.Point(23, 53);
            this.rb_Aktuell.Name = "rb_Aktuell";
            this.rb_Aktuell.Size = new System.Drawing.Size(14, 13);
            this.rb_Aktuell.TabIndex = 1;
            this.rb_Aktuell.UseVisualStyleBackColor = true;
            // 
            // lbl_Aktuell
            // 
            this.lbl_Aktuell.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_Aktuell.AutoSize = true;
            this.lbl_Aktuell.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Aktuell.Location = new System.Drawing.Point(43, 51);
            this.lbl_Aktuell.Name = "lbl_Aktuell";
            this.lbl_Aktuell.Size = new System.Drawing.Size(34, 17);
            this.lbl_Aktuell.TabIndex = 9;
            this.lbl_Aktuell.Text = "Text";
            // 
            // lbl_Aktuell_desc
            // 
            this.lbl_Aktuell_desc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_Aktuell_desc.AutoSize = true;
            this.lbl_Aktuell_desc.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Aktuell_desc.Location = new System.Drawing.Point(177, 51);
            this.lbl_Aktuell_desc.Name = "lbl_Aktuell_desc";
            this.lbl_Aktuell_desc.Size = new System.Drawing.Size(67, 17);
            this.lbl_Aktuell_desc.TabIndex = 10;
            this.lbl_Aktuell_desc.Text = "( aktuell )";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(43, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 17);
            this.label4.TabIndex = 11;
            this.label4.Text = "Bezugsdatum";
            // 
            // dp_Bezug
            // 
            this.dp_Bezug.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dp_Bezug.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dp_Bezug.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dp_Bezug.Location = new System.Drawing.Point(43, 88);
            this.dp_Bezug.MaxDate = new System.DateTime(2100, 12, 31, 0, 0, 0, 0);
            this.dp_Bezug.Name = "dp_Bezug";
            this.dp_Bezug.Size = new System.Drawing.Size(116, 25);
            this.dp_Bezug.TabIndex = 13;
            // 
            // lbl_Bezug_desc
            // 
            this.lbl_Bezug_desc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_Bezug_desc.AutoSize = true;
            this.lbl_Bezug_desc.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Bezug_desc.Location = new System.Drawing.Point(177, 92);
            this.lbl_Bezug_desc.Name = "lbl_Bezug_desc";
            this.lbl_Bezug_desc.Size = new System.Drawing.Size(68, 17);
            this.lbl_Bezug_desc.TabIndex = 14;
            this.lbl_Bezug_desc.Text = "( Bezug )";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.btnAbbrechen);
            this.flowLayoutPanel2.Controls.Add(this.btnUebernehmen);
            this.flowLayoutPanel2.Controls.Add(this.btnVorlageVorschau);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 314);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.flowLayoutPanel2.Size = new System.Drawing.Size(409, 62);
            this.flowLayoutPanel2.TabIndex = 18;
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.AutoSize = true;
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAbbrechen.Location = new System.Drawing.Point(293, 13);
            this.btnAbbrechen.Margin = new System.Windows.Forms.Padding(3, 13, 3, 3);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(113, 32);
            this.btnAbbrechen.TabIndex = 6;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // btnUebernehmen
            // 
            this.btnUebernehmen.AutoSize = true;
            this.btnUebernehmen.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUebernehmen.Location = new System.Drawing.Point(158, 13);
            this.btnUebernehmen.Margin = new System.Windows.Forms.Padding(3, 13, 3, 3);
            this.btnUebernehmen.Name = "btnUebernehmen";
            this.btnUebernehmen.Size = new System.Drawing.Size(129, 32);
            this.btnUebernehmen.TabIndex = 5;
            this.btnUebernehmen.Text = "Übernehmen";
            this.btnUebernehmen.UseVisualStyleBackColor = true;
            this.btnUebernehmen.Click += new System.EventHandler(this.btnUebernehmen_Click);
            // 
            // btnVorlageVorschau
            // 
            this.btnVorlageVorschau.AutoSize = true;
            this.btnVorlageVorschau.Font = new System.Drawing.Font("Arial", 11F);
            this.btnVorlageVorschau.Location = new System.Drawing.Point(39, 13);
            this.btnVorlageVorschau.Margin = new System.Windows.Forms.Padding(3, 13, 3, 3);
            this.btnVorlageVorschau.Name = "btnVorlageVorschau";
            this.btnVorlageVorschau.Size = new System.Drawing.Size(113, 32);
            this.btnVorlageVorschau.TabIndex = 16;
            this.btnVorlageVorschau.Text = "Vorschau";
            this.btnVorlageVorschau.UseVisualStyleBackColor = true;
            this.btnVorlageVorschau.Click += new System.EventHandler(this.btnVorlageVorschau_Click);
            // 
            // Auswertungszeitraum_Analyse_SP_Klient_Excel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 376);
            this.Controls.Add(this.lb_Vorlagen);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.flowLayoutPanel2);
            this.Name = "Auswertungszeitraum_Analyse_SP_Klient_Excel";
            this.Text = "Auswertungszeitraum für Analyse Speisenplan Klient als Excel-Datei";
            this.Load += new System.EventHandler(this.Auswertungszeitraum_Analyse_SP_Klient_Excel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.vorlagenBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox lb_Vorlagen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RadioButton rb_Eigen;
        private System.Windows.Forms.RadioButton rb_Aktuell;
        private System.Windows.Forms.Label lbl_Aktuell;
        private System.Windows.Forms.Label lbl_Aktuell_desc;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dp_Bezug;
        private System.Windows.Forms.Label lbl_Bezug_desc;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.Button btnUebernehmen;
        private System.Windows.Forms.Button btnVorlageVorschau;
        private System.Windows.Forms.BindingSource vorlagenBindingSource;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class Kantinenplan_Auswahl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Kantinenplan_Auswahl));
            this.speisenplanVollkostBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.speisenplanLeichteKostBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.vorlagenMengeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.speisenplanVegetarischeKostBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.btnUebernehmen = new System.Windows.Forms.Button();
            this.cbVorlagen = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dpZeitraumVon = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.cbMenue1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbMenue2 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbMenue3 = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.speisenplanVollkostBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speisenplanLeichteKostBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vorlagenMengeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speisenplanVegetarischeKostBindingSource)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // speisenplanVollkostBindingSource
            // 
            this.speisenplanVollkostBindingSource.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.Speisenplan);
            // 
            // speisenplanLeichteKostBindingSource
            // 
            this.speisenplanLeichteKostBindingSource.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.Speisenplan);
            // 
            // vorlagenMengeBindingSource
            // 
            this.vorlagenMengeBindingSource.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.VorlagenMenge);
            // 
            // speisenplanVegetarischeKostBindingSource
            // 
            this.speisenplanVegetarischeKostBindingSource.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.Speisenplan);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnAbbrechen);
            this.flowLayoutPanel1.Controls.Add(this.btnUebernehmen);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 183);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(424, 49);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Location = new System.Drawing.Point(309, 10);
            this.btnAbbrechen.Margin = new System.Windows.Forms.Padding(10);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnAbbrechen.Size = new System.Drawing.Size(105, 30);
            this.btnAbbrechen.TabIndex = 22;
            this.btnAbbrechen.Text = "Schließen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
            // 
            // btnUebernehmen
            // 
            this.btnUebernehmen.Location = new System.Drawing.Point(184, 10);
            this.btnUebernehmen.Margin = new System.Windows.Forms.Padding(10);
            this.btnUebernehmen.Name = "btnUebernehmen";
            this.btnUebernehmen.Size = new System.Drawing.Size(105, 30);
            this.btnUebernehmen.TabIndex = 21;
            this.btnUebernehmen.Text = "Übernehmen";
            this.btnUebernehmen.UseVisualStyleBackColor = true;
            this.btnUebernehmen.Click += new System.EventHandler(this.btnUebernehmen_Click);
            // 
            // cbVorlagen
            // 
            this.cbVorlagen.DataSource = this.vorlagenMengeBindingSource;
            this.cbVorlagen.DisplayMember = "Dateiname";
            this.cbVorlagen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbVorlagen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVorlagen.FormattingEnabled = true;
            this.cbVorlagen.Location = new System.Drawing.Point(135, 15);
            this.cbVorlagen.Margin = new System.Windows.Forms.Padding(5);
            this.cbVorlagen.Name = "cbVorlagen";
            this.cbVorlagen.Size = new System.Drawing.Size(274, 25);
            this.cbVorlagen.TabIndex = 14;
            this.cbVorlagen.ValueMember = "Vorlage_ID";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(20, 46);
            this.label4.Margin = new System.Windows.Forms.Padding(10, 6, 3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(107, 24);
            this.label4.TabIndex = 24;
            this.label4.Text = "Beginn";
            // 
            // dpZeitraumVon
            // 
            this.dpZeitraumVon.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dpZeitraumVon.Location = new System.Drawing.Point(134, 44);
            this.dpZeitraumVon.Margin = new System.Windows.Forms.Padding(4);
            this.dpZeitraumVon.Name = "dpZeitraumVon";
            this.dpZeitraumVon.Size = new System.Drawing.Size(116, 24);
            this.dpZeitraumVon.TabIndex = 23;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(20, 76);
            this.label1.Margin = new System.Windows.Forms.Padding(10, 6, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 24);
            this.label1.TabIndex = 16;
            this.label1.Text = "Menü 1";
            // 
            // cbMenue1
            // 
            this.cbMenue1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbMenue1.FormattingEnabled = true;
            this.cbMenue1.Location = new System.Drawing.Point(134, 74);
            this.cbMenue1.Margin = new System.Windows.Forms.Padding(4);
            this.cbMenue1.Name = "cbMenue1";
            this.cbMenue1.Size = new System.Drawing.Size(276, 25);
            this.cbMenue1.TabIndex = 15;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(20, 106);
            this.label2.Margin = new System.Windows.Forms.Padding(10, 6, 3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 24);
            this.label2.TabIndex = 18;
            this.label2.Text = "Menü 2";
            // 
            // cbMenue2
            // 
            this.cbMenue2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbMenue2.FormattingEnabled = true;
            this.cbMenue2.Location = new System.Drawing.Point(134, 104);
            this.cbMenue2.Margin = new System.Windows.Forms.Padding(4);
            this.cbMenue2.Name = "cbMenue2";
            this.cbMenue2.Size = new System.Drawing.Size(276, 25);
            this.cbMenue2.TabIndex = 17;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(20, 136);
            this.label3.Margin = new System.Windows.Forms.Padding(10, 6, 3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 24);
            this.label3.TabIndex = 20;
            this.label3.Text = "Menü 3";
            // 
            // cbMenue3
            // 
            this.cbMenue3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbMenue3.FormattingEnabled = true;
            this.cbMenue3.Location = new System.Drawing.Point(134, 134);
            this.cbMenue3.Margin = new System.Windows.Forms.Padding(4);
            this.cbMenue3.Name = "cbMenue3";
            this.cbMenue3.Size = new System.Drawing.Size(276, 25);
            this.cbMenue3.TabIndex = 19;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbMenue3, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.cbMenue2, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.cbMenue1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbVorlagen, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.dpZeitraumVon, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(424, 183);
            this.tableLayoutPanel1.TabIndex = 25;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(20, 16);
            this.label5.Margin = new System.Windows.Forms.Padding(10, 6, 3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(107, 24);
            this.label5.TabIndex = 25;
            this.label5.Text = "Vorlage";
            // 
            // Kantinenplan_Auswahl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 232);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(440, 270);
            this.Name = "Kantinenplan_Auswahl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kantinenplan Auswahl";
            ((System.ComponentModel.ISupportInitialize)(this.speisenplanVollkostBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speisenplanLeichteKostBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vorlagenMengeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speisenplanVegetarischeKostBindingSource)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.BindingSource vorlagenMengeBindingSource;
        private System.Windows.Forms.BindingSource speisenplanVollkostBindingSource;
        private System.Windows.Forms.BindingSource speisenplanLeichteKostBindingSource;
        private System.Windows.Forms.BindingSource speisenplanVegetarischeKostBindingSource;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.ComboBox cbVorlagen;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dpZeitraumVon;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbMenue1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbMenue2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbMenue3;
        private System.Windows.Forms.Button btnUebernehmen;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label5;
    }
}

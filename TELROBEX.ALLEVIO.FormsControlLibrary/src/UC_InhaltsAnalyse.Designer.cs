namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class UC_InhaltsAnalyse
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvInhalt = new System.Windows.Forms.DataGridView();
            this.posDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inhaltsstoffDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mengeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.referenzDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prozentDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.barDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inhaltRowBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtAnalyseobjekt = new System.Windows.Forms.TextBox();
            this.txtReferenzbezeichnung = new System.Windows.Forms.TextBox();
            this.labelAnalyse = new System.Windows.Forms.Label();
            this.labelReferenz = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.cb_Profil = new System.Windows.Forms.ComboBox();
            this.inhaltKonfigBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelInhaltsprofil = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.rb_Tag = new System.Windows.Forms.RadioButton();
            this.rb_Zeiraum = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInhalt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inhaltRowBindingSource)).BeginInit();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inhaltKonfigBindingSource)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvInhalt
            // 
            this.dgvInhalt.AllowUserToAddRows = false;
            this.dgvInhalt.AllowUserToDeleteRows = false;
            this.dgvInhalt.AutoGenerateColumns = false;
            this.dgvInhalt.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvInhalt.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvInhalt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInhalt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.posDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.inhaltsstoffDataGridViewTextBoxColumn,
            this.mengeDataGridViewTextBoxColumn,
            this.referenzDataGridViewTextBoxColumn,
            this.prozentDataGridViewTextBoxColumn,
            this.barDataGridViewTextBoxColumn});
            this.dgvInhalt.DataSource = this.inhaltRowBindingSource;
            this.dgvInhalt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInhalt.Location = new System.Drawing.Point(0, 60);
            this.dgvInhalt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvInhalt.Name = "dgvInhalt";
            this.dgvInhalt.ReadOnly = true;
            this.dgvInhalt.RowHeadersVisible = false;
            this.dgvInhalt.Size = new System.Drawing.Size(772, 498);
            this.dgvInhalt.TabIndex = 1;
            this.dgvInhalt.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvInhalt_CellPainting);
            // 
            // posDataGridViewTextBoxColumn
            // 
            this.posDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.posDataGridViewTextBoxColumn.DataPropertyName = "Pos";
            this.posDataGridViewTextBoxColumn.HeaderText = "Pos";
            this.posDataGridViewTextBoxColumn.Name = "posDataGridViewTextBoxColumn";
            this.posDataGridViewTextBoxColumn.ReadOnly = true;
            this.posDataGridViewTextBoxColumn.Width = 56;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            this.nameDataGridViewTextBoxColumn.Width = 50;
            // 
            // inhaltsstoffDataGridViewTextBoxColumn
            // 
            this.inhaltsstoffDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.inhaltsstoffDataGridViewTextBoxColumn.DataPropertyName = "Inhaltsstoff";
            this.inhaltsstoffDataGridViewTextBoxColumn.HeaderText = "Nährstoff";
            this.inhaltsstoffDataGridViewTextBoxColumn.Name = "inhaltsstoffDataGridViewTextBoxColumn";
            this.inhaltsstoffDataGridViewTextBoxColumn.ReadOnly = true;
            this.inhaltsstoffDataGridViewTextBoxColumn.Width = 84;
            // 
            // mengeDataGridViewTextBoxColumn
            // 
            this.mengeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.mengeDataGridViewTextBoxColumn.DataPropertyName = "Menge";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.mengeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.mengeDataGridViewTextBoxColumn.HeaderText = "Menge";
            this.mengeDataGridViewTextBoxColumn.Name = "mengeDataGridViewTextBoxColumn";
            this.mengeDataGridViewTextBoxColumn.ReadOnly = true;
            this.mengeDataGridViewTextBoxColumn.Width = 5;
            // 
            // referenzDataGridViewTextBoxColumn
            // 
            this.referenzDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.referenzDataGridViewTextBoxColumn.DataPropertyName = "Referenz";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.referenzDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.referenzDataGridViewTextBoxColumn.HeaderText = "Referenz";
            this.referenzDataGridViewTextBoxColumn.Name = "referenzDataGridViewTextBoxColumn";
            this.referenzDataGridViewTextBoxColumn.ReadOnly = true;
            this.referenzDataGridViewTextBoxColumn.Width = 84;
            // 
            // prozentDataGridViewTextBoxColumn
            // 
            this.prozentDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.prozentDataGridViewTextBoxColumn.DataPropertyName = "Prozent";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.prozentDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.prozentDataGridViewTextBoxColumn.HeaderText = "%";
            this.prozentDataGridViewTextBoxColumn.Name = "prozentDataGridViewTextBoxColumn";
            this.prozentDataGridViewTextBoxColumn.ReadOnly = true;
            this.prozentDataGridViewTextBoxColumn.Width = 35;
            // 
            // barDataGridViewTextBoxColumn
            // 
            this.barDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.barDataGridViewTextBoxColumn.DataPropertyName = "Bar";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.barDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.barDataGridViewTextBoxColumn.HeaderText = "100%";
            this.barDataGridViewTextBoxColumn.MinimumWidth = 25;
            this.barDataGridViewTextBoxColumn.Name = "barDataGridViewTextBoxColumn";
            this.barDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // inhaltRowBindingSource
            // 
            this.inhaltRowBindingSource.DataSource = typeof(TELROBEX.ALLEVIO.Lib.AnalyseEintrag);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(772, 60);
            this.panel1.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.txtAnalyseobjekt, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtReferenzbezeichnung, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelAnalyse, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelReferenz, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(772, 60);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // txtAnalyseobjekt
            // 
            this.txtAnalyseobjekt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAnalyseobjekt.Location = new System.Drawing.Point(103, 3);
            this.txtAnalyseobjekt.Name = "txtAnalyseobjekt";
            this.txtAnalyseobjekt.ReadOnly = true;
            this.txtAnalyseobjekt.Size = new System.Drawing.Size(666, 22);
            this.txtAnalyseobjekt.TabIndex = 0;
            // 
            // txtReferenzbezeichnung
            // 
            this.txtReferenzbezeichnung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtReferenzbezeichnung.Location = new System.Drawing.Point(103, 31);
            this.txtReferenzbezeichnung.Name = "txtReferenzbezeichnung";
            this.txtReferenzbezeichnung.ReadOnly = true;
            this.txtReferenzbezeichnung.Size = new System.Drawing.Size(666, 22);
            this.txtReferenzbezeichnung.TabIndex = 1;
            // 
            // labelAnalyse
            // 
            this.labelAnalyse.AutoSize = true;
            this.labelAnalyse.Location = new System.Drawing.Point(3, 3);
            this.labelAnalyse.Margin = new System.Windows.Forms.Padding(3);
            this.labelAnalyse.Name = "labelAnalyse";
            this.labelAnalyse.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.labelAnalyse.Size = new System.Drawing.Size(90, 21);
            this.labelAnalyse.TabIndex = 2;
            this.labelAnalyse.Text = "Analyseobjekt";
            // 
            // labelReferenz
            // 
            this.labelReferenz.AutoSize = true;
            this.labelReferenz.Location = new System.Drawing.Point(3, 31);
            this.labelReferenz.Margin = new System.Windows.Forms.Padding(3);
            this.labelReferenz.Name = "labelReferenz";
            this.labelReferenz.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.labelReferenz.Size = new System.Drawing.Size(59, 21);
            this.labelReferenz.TabIndex = 3;
            this.labelReferenz.Text = "Referenz";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.cb_Profil);
            this.flowLayoutPanel1.Controls.Add(this.labelInhaltsprofil);
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel2);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 558);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.flowLayoutPanel1.Size = new System.Drawing.Size(772, 31);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // cb_Profil
            // 
            this.cb_Profil.DataSource = this.inhaltKonfigBindingSource;
            this.cb_Profil.DisplayMember = "Schema_Name";
            this.cb_Profil.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Profil.FormattingEnabled = true;
            this.cb_Profil.Location = new System.Drawing.Point(512, 3);
            this.cb_Profil.Name = "cb_Profil";
            this.cb_Profil.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cb_Profil.Size = new System.Drawing.Size(257, 24);
            this.cb_Profil.TabIndex = 0;
            this.cb_Profil.ValueMember = "Inhaltstoff_Konfig_ID";
            this.cb_Profil.SelectedIndexChanged += new System.EventHandler(this.cb_Profil_SelectedIndexChanged);
            // 
            // inhaltKonfigBindingSource
            // 
            this.inhaltKonfigBindingSource.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.Inhaltsstoff_Konfig);
            // 
            // labelInhaltsprofil
            // 
            this.labelInhaltsprofil.AutoSize = true;
            this.labelInhaltsprofil.Location = new System.Drawing.Point(450, 3);
            this.labelInhaltsprofil.Margin = new System.Windows.Forms.Padding(3);
            this.labelInhaltsprofil.Name = "labelInhaltsprofil";
            this.labelInhaltsprofil.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.labelInhaltsprofil.Size = new System.Drawing.Size(56, 21);
            this.labelInhaltsprofil.TabIndex = 1;
            this.labelInhaltsprofil.Text = "Schema";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 225F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.rb_Tag, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.rb_Zeiraum, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(7, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(440, 30);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // rb_Tag
            // 
            this.rb_Tag.AutoSize = true;
            this.rb_Tag.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rb_Tag.Checked = true;
            this.rb_Tag.Dock = System.Windows.Forms.DockStyle.Left;
            this.rb_Tag.Location = new System.Drawing.Point(37, 3);
            this.rb_Tag.Name = "rb_Tag";
            this.rb_Tag.Size = new System.Drawing.Size(205, 24);
            this.rb_Tag.TabIndex = 0;
            this.rb_Tag.TabStop = true;
            this.rb_Tag.Text = "Durchschnitt pro Tag u. Person";
            this.rb_Tag.UseVisualStyleBackColor = true;
            this.rb_Tag.Visible = false;
            this.rb_Tag.CheckedChanged += new System.EventHandler(this.rb_Tag_CheckedChanged);
            // 
            // rb_Zeiraum
            // 
            this.rb_Zeiraum.AutoSize = true;
            this.rb_Zeiraum.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rb_Zeiraum.Dock = System.Windows.Forms.DockStyle.Left;
            this.rb_Zeiraum.Location = new System.Drawing.Point(252, 3);
            this.rb_Zeiraum.Name = "rb_Zeiraum";
            this.rb_Zeiraum.Size = new System.Drawing.Size(115, 24);
            this.rb_Zeiraum.TabIndex = 1;
            this.rb_Zeiraum.Text = "Gesamtsumme";
            this.rb_Zeiraum.UseVisualStyleBackColor = true;
            this.rb_Zeiraum.Visible = false;
            // 
            // UC_InhaltsAnalyse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvInhalt);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UC_InhaltsAnalyse";
            this.Size = new System.Drawing.Size(772, 589);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInhalt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inhaltRowBindingSource)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inhaltKonfigBindingSource)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvInhalt;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.BindingSource inhaltRowBindingSource;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox txtAnalyseobjekt;
        private System.Windows.Forms.TextBox txtReferenzbezeichnung;
        private System.Windows.Forms.Label labelAnalyse;
        private System.Windows.Forms.Label labelReferenz;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.ComboBox cb_Profil;
        private System.Windows.Forms.Label labelInhaltsprofil;
        private System.Windows.Forms.BindingSource inhaltKonfigBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn posDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn inhaltsstoffDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mengeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn referenzDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn prozentDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn barDataGridViewTextBoxColumn;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        public System.Windows.Forms.RadioButton rb_Tag;
        public System.Windows.Forms.RadioButton rb_Zeiraum;
    }
}

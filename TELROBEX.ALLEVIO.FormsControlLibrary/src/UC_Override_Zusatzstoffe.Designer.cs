namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class UC_Override_Zusatzstoffe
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

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gv_Override = new System.Windows.Forms.DataGridView();
            this.LMO_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameOvr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Einheit = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bindingSource_Einheiten = new System.Windows.Forms.BindingSource(this.components);
            this.Portionsmenge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gv_Zusatzstoffe = new System.Windows.Forms.DataGridView();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.linkLabelHinweis = new System.Windows.Forms.LinkLabel();
            this.rb_Lebensmittel = new System.Windows.Forms.RadioButton();
            this.rb_Override = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LM_Name = new System.Windows.Forms.Label();
            this.Zusatzstoff_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Aktiv = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Kurzbezeichnung = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Kennziffer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Zusatzstoff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Override)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Einheiten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Zusatzstoffe)).BeginInit();
            this.flowLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(20, 55);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gv_Override);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gv_Zusatzstoffe);
            this.splitContainer1.Panel2.Controls.Add(this.flowLayoutPanel2);
            this.splitContainer1.Size = new System.Drawing.Size(856, 528);
            this.splitContainer1.SplitterDistance = 101;
            this.splitContainer1.SplitterWidth = 20;
            this.splitContainer1.TabIndex = 6;
            // 
            // gv_Override
            // 
            this.gv_Override.AllowUserToAddRows = false;
            this.gv_Override.AllowUserToDeleteRows = false;
            this.gv_Override.AllowUserToResizeColumns = false;
            this.gv_Override.AllowUserToResizeRows = false;
            this.gv_Override.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_Override.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.gv_Override.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gv_Override.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_Override.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LMO_ID,
            this.NameOvr,
            this.Einheit,
            this.Portionsmenge});
            this.gv_Override.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_Override.Location = new System.Drawing.Point(0, 0);
            this.gv_Override.Margin = new System.Windows.Forms.Padding(20);
            this.gv_Override.MultiSelect = false;
            this.gv_Override.Name = "gv_Override";
            this.gv_Override.RowHeadersVisible = false;
            this.gv_Override.RowTemplate.Height = 24;
            this.gv_Override.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv_Override.Size = new System.Drawing.Size(856, 101);
            this.gv_Override.TabIndex = 1;
            this.gv_Override.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv_Override_CellEndEdit_1);
            this.gv_Override.SelectionChanged += new System.EventHandler(this.gv_Override_SelectionChanged);
            this.gv_Override.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gv_Override_KeyUp);
            // 
            // LMO_ID
            // 
            this.LMO_ID.HeaderText = "LMO_ID";
            this.LMO_ID.Name = "LMO_ID";
            this.LMO_ID.ReadOnly = true;
            this.LMO_ID.Visible = false;
            // 
            // NameOvr
            // 
            this.NameOvr.FillWeight = 50F;
            this.NameOvr.HeaderText = "Name";
            this.NameOvr.Name = "NameOvr";
            // 
            // Einheit
            // 
            this.Einheit.DataSource = this.bindingSource_Einheiten;
            this.Einheit.DisplayMember = "EinheitEZ";
            this.Einheit.FillWeight = 20F;
            this.Einheit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Einheit.HeaderText = "Einheit";
            this.Einheit.Name = "Einheit";
            this.Einheit.ValueMember = "GP_Einheit_ID";
            // 
            // bindingSource_Einheiten
            // 
            this.bindingSource_Einheiten.DataSource = typeof(TELROBEX.ALLEVIO.DB_Access.GP_Einheit);
            // 
            // Portionsmenge
            // 
            this.Portionsmenge.FillWeight = 15F;
            this.Portionsmenge.HeaderText = "Menge [g]";
            this.Portionsmenge.Name = "Portionsmenge";
            // 
            // gv_Zusatzstoffe
            // 
            this.gv_Zusatzstoffe.AllowUserToAddRows = false;
            this.gv_Zusatzstoffe.AllowUserToDeleteRows = false;
            this.gv_Zusatzstoffe.AllowUserToResizeRows = false;
            this.gv_Zusatzstoffe.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_Zusatzstoffe.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gv_Zusatzstoffe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_Zusatzstoffe.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Zusatzstoff_ID,
            this.Aktiv,
            this.Kurzbezeichnung,
            this.Kennziffer,
            this.Zusatzstoff});
            this.gv_Zusatzstoffe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_Zusatzstoffe.Location = new System.Drawing.Point(0, 27);
            this.gv_Zusatzstoffe.Name = "gv_Zusatzstoffe";
            this.gv_Zusatzstoffe.RowHeadersVisible = false;
            this.gv_Zusatzstoffe.RowTemplate.Height = 24;
            this.gv_Zusatzstoffe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv_Zusatzstoffe.Size = new System.Drawing.Size(856, 380);
            this.gv_Zusatzstoffe.TabIndex = 2;
            this.gv_Zusatzstoffe.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv_Zusatzstoffe_CellEndEdit);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel2.Controls.Add(this.linkLabelHinweis);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(856, 27);
            this.flowLayoutPanel2.TabIndex = 3;
            // 
            // linkLabelHinweis
            // 
            this.linkLabelHinweis.AutoSize = true;
            this.linkLabelHinweis.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelHinweis.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.linkLabelHinweis.Location = new System.Drawing.Point(3, 0);
            this.linkLabelHinweis.Name = "linkLabelHinweis";
            this.linkLabelHinweis.Size = new System.Drawing.Size(428, 18);
            this.linkLabelHinweis.TabIndex = 0;
            this.linkLabelHinweis.TabStop = true;
            this.linkLabelHinweis.Text = "Bitte beachten Sie den Hinweis zur Allergenkennzeichnung";
            this.linkLabelHinweis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // rb_Lebensmittel
            // 
            this.rb_Lebensmittel.AutoSize = true;
            this.rb_Lebensmittel.Checked = true;
            this.rb_Lebensmittel.Dock = System.Windows.Forms.DockStyle.Right;
            this.rb_Lebensmittel.Enabled = false;
            this.rb_Lebensmittel.Location = new System.Drawing.Point(683, 0);
            this.rb_Lebensmittel.Name = "rb_Lebensmittel";
            this.rb_Lebensmittel.Size = new System.Drawing.Size(76, 35);
            this.rb_Lebensmittel.TabIndex = 4;
            this.rb_Lebensmittel.TabStop = true;
            this.rb_Lebensmittel.Text = "Original";
            this.rb_Lebensmittel.UseVisualStyleBackColor = true;
            this.rb_Lebensmittel.CheckedChanged += new System.EventHandler(this.rb_Lebensmittel_CheckedChanged);
            // 
            // rb_Override
            // 
            this.rb_Override.AutoSize = true;
            this.rb_Override.Dock = System.Windows.Forms.DockStyle.Right;
            this.rb_Override.Enabled = false;
            this.rb_Override.Location = new System.Drawing.Point(759, 0);
            this.rb_Override.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.rb_Override.Name = "rb_Override";
            this.rb_Override.Size = new System.Drawing.Size(97, 35);
            this.rb_Override.TabIndex = 3;
            this.rb_Override.Text = "Variationen";
            this.rb_Override.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.LM_Name);
            this.panel1.Controls.Add(this.rb_Lebensmittel);
            this.panel1.Controls.Add(this.rb_Override);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(20, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(856, 35);
            this.panel1.TabIndex = 9;
            // 
            // LM_Name
            // 
            this.LM_Name.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.LM_Name.AutoSize = true;
            this.LM_Name.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LM_Name.Location = new System.Drawing.Point(3, 9);
            this.LM_Name.Name = "LM_Name";
            this.LM_Name.Size = new System.Drawing.Size(0, 18);
            this.LM_Name.TabIndex = 5;
            // 
            // Zusatzstoff_ID
            // 
            this.Zusatzstoff_ID.HeaderText = "Zusatzstoff_ID";
            this.Zusatzstoff_ID.Name = "Zusatzstoff_ID";
            this.Zusatzstoff_ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Zusatzstoff_ID.Visible = false;
            // 
            // Aktiv
            // 
            this.Aktiv.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Aktiv.FillWeight = 6F;
            this.Aktiv.HeaderText = "Anwahl";
            this.Aktiv.Name = "Aktiv";
            this.Aktiv.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Aktiv.Width = 61;
            // 
            // Kurzbezeichnung
            // 
            this.Kurzbezeichnung.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Kurzbezeichnung.HeaderText = "Kurzbezeichnung";
            this.Kurzbezeichnung.Name = "Kurzbezeichnung";
            this.Kurzbezeichnung.ReadOnly = true;
            this.Kurzbezeichnung.Width = 147;
            // 
            // Kennziffer
            // 
            this.Kennziffer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Kennziffer.DefaultCellStyle = dataGridViewCellStyle1;
            this.Kennziffer.FillWeight = 8F;
            this.Kennziffer.HeaderText = "Kennziffer";
            this.Kennziffer.Name = "Kennziffer";
            this.Kennziffer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Kennziffer.Width = 80;
            // 
            // Zusatzstoff
            // 
            this.Zusatzstoff.FillWeight = 50F;
            this.Zusatzstoff.HeaderText = "Zusatzstoff";
            this.Zusatzstoff.Name = "Zusatzstoff";
            this.Zusatzstoff.ReadOnly = true;
            this.Zusatzstoff.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UC_Override_Zusatzstoffe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UC_Override_Zusatzstoffe";
            this.Padding = new System.Windows.Forms.Padding(20);
            this.Size = new System.Drawing.Size(896, 603);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_Override)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Einheiten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Zusatzstoffe)).EndInit();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.DataGridView gv_Override;
        private System.Windows.Forms.DataGridView gv_Zusatzstoffe;
        private System.Windows.Forms.BindingSource bindingSource_Einheiten;
        private System.Windows.Forms.RadioButton rb_Override;
        private System.Windows.Forms.RadioButton rb_Lebensmittel;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridViewTextBoxColumn LMO_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameOvr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Portionsmenge;
        private System.Windows.Forms.DataGridViewComboBoxColumn Einheit;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.LinkLabel linkLabelHinweis;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label LM_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Zusatzstoff_ID;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Aktiv;
        private System.Windows.Forms.DataGridViewTextBoxColumn Kurzbezeichnung;
        private System.Windows.Forms.DataGridViewTextBoxColumn Kennziffer;
        private System.Windows.Forms.DataGridViewTextBoxColumn Zusatzstoff;
    }
}

namespace TELROBEX.ALLEVIO.FormsControlLibrary {
    partial class UC_Sonderzeilen {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.dg_Sonderzeilen = new System.Windows.Forms.DataGridView();
            this.iDDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zeilentypDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bezeichnungDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.styleDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.foregroundColorDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.backgroundColorDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.anteilTageszufuhrDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sonderzeileBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Sonderzeilen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sonderzeileBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.SystemColors.Window;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.dg_Sonderzeilen, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(703, 554);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(697, 25);
            this.label2.TabIndex = 0;
            this.label2.Text = "Sonderzeilen";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dg_Sonderzeilen
            // 
            this.dg_Sonderzeilen.AllowUserToAddRows = false;
            this.dg_Sonderzeilen.AllowUserToDeleteRows = false;
            this.dg_Sonderzeilen.AllowUserToResizeRows = false;
            this.dg_Sonderzeilen.AutoGenerateColumns = false;
            this.dg_Sonderzeilen.BackgroundColor = System.Drawing.Color.White;
            this.dg_Sonderzeilen.ColumnHeadersVisible = false;
            this.dg_Sonderzeilen.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.iDDataGridViewTextBoxColumn1,
            this.zeilentypDataGridViewTextBoxColumn1,
            this.bezeichnungDataGridViewTextBoxColumn1,
            this.styleDataGridViewTextBoxColumn1,
            this.foregroundColorDataGridViewTextBoxColumn1,
            this.backgroundColorDataGridViewTextBoxColumn1,
            this.anteilTageszufuhrDataGridViewTextBoxColumn1});
            this.dg_Sonderzeilen.DataSource = this.sonderzeileBindingSource;
            this.dg_Sonderzeilen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_Sonderzeilen.Location = new System.Drawing.Point(3, 28);
            this.dg_Sonderzeilen.MultiSelect = false;
            this.dg_Sonderzeilen.Name = "dg_Sonderzeilen";
            this.dg_Sonderzeilen.ReadOnly = true;
            this.dg_Sonderzeilen.RowHeadersVisible = false;
            this.dg_Sonderzeilen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_Sonderzeilen.Size = new System.Drawing.Size(697, 523);
            this.dg_Sonderzeilen.TabIndex = 1;
            this.dg_Sonderzeilen.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_Sonderzeilen_CellDoubleClick);
            this.dg_Sonderzeilen.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dg_Sonderzeilen_CellMouseDown);
            this.dg_Sonderzeilen.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dg_Sonderzeilen_RowsAdded);
            this.dg_Sonderzeilen.DragEnter += new System.Windows.Forms.DragEventHandler(this.dg_Sonderzeilen_DragEnter);
            this.dg_Sonderzeilen.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dg_Sonderzeilen_MouseMove);
            // 
            // iDDataGridViewTextBoxColumn1
            // 
            this.iDDataGridViewTextBoxColumn1.DataPropertyName = "ID";
            this.iDDataGridViewTextBoxColumn1.HeaderText = "ID";
            this.iDDataGridViewTextBoxColumn1.Name = "iDDataGridViewTextBoxColumn1";
            this.iDDataGridViewTextBoxColumn1.ReadOnly = true;
            this.iDDataGridViewTextBoxColumn1.Visible = false;
            // 
            // zeilentypDataGridViewTextBoxColumn1
            // 
            this.zeilentypDataGridViewTextBoxColumn1.DataPropertyName = "Zeilentyp";
            this.zeilentypDataGridViewTextBoxColumn1.HeaderText = "Zeilentyp";
            this.zeilentypDataGridViewTextBoxColumn1.Name = "zeilentypDataGridViewTextBoxColumn1";
            this.zeilentypDataGridViewTextBoxColumn1.ReadOnly = true;
            this.zeilentypDataGridViewTextBoxColumn1.Visible = false;
            // 
            // bezeichnungDataGridViewTextBoxColumn1
            // 
            this.bezeichnungDataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.bezeichnungDataGridViewTextBoxColumn1.DataPropertyName = "Bezeichnung";
            this.bezeichnungDataGridViewTextBoxColumn1.HeaderText = "Bezeichnung";
            this.bezeichnungDataGridViewTextBoxColumn1.Name = "bezeichnungDataGridViewTextBoxColumn1";
            this.bezeichnungDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // styleDataGridViewTextBoxColumn1
            // 
            this.styleDataGridViewTextBoxColumn1.DataPropertyName = "Style";
            this.styleDataGridViewTextBoxColumn1.HeaderText = "Style";
            this.styleDataGridViewTextBoxColumn1.Name = "styleDataGridViewTextBoxColumn1";
            this.styleDataGridViewTextBoxColumn1.ReadOnly = true;
            this.styleDataGridViewTextBoxColumn1.Visible = false;
            // 
            // foregroundColorDataGridViewTextBoxColumn1
            // 
            this.foregroundColorDataGridViewTextBoxColumn1.DataPropertyName = "ForegroundColor";
            this.foregroundColorDataGridViewTextBoxColumn1.HeaderText = "ForegroundColor";
            this.foregroundColorDataGridViewTextBoxColumn1.Name = "foregroundColorDataGridViewTextBoxColumn1";
            this.foregroundColorDataGridViewTextBoxColumn1.ReadOnly = true;
            this.foregroundColorDataGridViewTextBoxColumn1.Visible = false;
            // 
            // backgroundColorDataGridViewTextBoxColumn1
            // 
            this.backgroundColorDataGridViewTextBoxColumn1.DataPropertyName = "BackgroundColor";
            this.backgroundColorDataGridViewTextBoxColumn1.HeaderText = "BackgroundColor";
            this.backgroundColorDataGridViewTextBoxColumn1.Name = "backgroundColorDataGridViewTextBoxColumn1";
            this.backgroundColorDataGridViewTextBoxColumn1.ReadOnly = true;
            this.backgroundColorDataGridViewTextBoxColumn1.Visible = false;
            // 
            // anteilTageszufuhrDataGridViewTextBoxColumn1
            // 
            this.anteilTageszufuhrDataGridViewTextBoxColumn1.DataPropertyName = "AnteilTageszufuhr";
            this.anteilTageszufuhrDataGridViewTextBoxColumn1.HeaderText = "% GDA";
            this.anteilTageszufuhrDataGridViewTextBoxColumn1.Name = "anteilTageszufuhrDataGridViewTextBoxColumn1";
            this.anteilTageszufuhrDataGridViewTextBoxColumn1.ReadOnly = true;
            this.anteilTageszufuhrDataGridViewTextBoxColumn1.Visible = false;
            // 
            // sonderzeileBindingSource
            // 
            this.sonderzeileBindingSource.DataSource = typeof(TELROBEX.ALLEVIO.Lib.Sonderzeile);
            // 
            // UC_Sonderzeilen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "UC_Sonderzeilen";
            this.Size = new System.Drawing.Size(703, 554);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_Sonderzeilen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sonderzeileBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dg_Sonderzeilen;
        private System.Windows.Forms.BindingSource sonderzeileBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn zeilentypDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn bezeichnungDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn styleDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn foregroundColorDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn backgroundColorDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn anteilTageszufuhrDataGridViewTextBoxColumn1;
    }
}

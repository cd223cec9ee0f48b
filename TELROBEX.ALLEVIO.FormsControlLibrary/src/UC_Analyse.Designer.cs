namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class UC_Analyse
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
            this.tc_Analyse = new System.Windows.Forms.TabControl();
            this.tabp_Reference = new System.Windows.Forms.TabPage();
            this.uC_InhaltsAnalyse = new TELROBEX.ALLEVIO.FormsControlLibrary.UC_InhaltsAnalyse();
            this.tabp_Circle = new System.Windows.Forms.TabPage();
            this.uC_Energiekreis = new TELROBEX.ALLEVIO.FormsControlLibrary.UC_Energiekreis();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Ueberschrift = new System.Windows.Forms.Label();
            this.lbl_Meldung = new System.Windows.Forms.Label();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tc_Analyse.SuspendLayout();
            this.tabp_Reference.SuspendLayout();
            this.tabp_Circle.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tc_Analyse
            // 
            this.tc_Analyse.Controls.Add(this.tabp_Reference);
            this.tc_Analyse.Controls.Add(this.tabp_Circle);
            this.tc_Analyse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_Analyse.Location = new System.Drawing.Point(4, 54);
            this.tc_Analyse.Margin = new System.Windows.Forms.Padding(4);
            this.tc_Analyse.Name = "tc_Analyse";
            this.tc_Analyse.SelectedIndex = 0;
            this.tc_Analyse.Size = new System.Drawing.Size(809, 441);
            this.tc_Analyse.TabIndex = 0;
            // 
            // tabp_Reference
            // 
            this.tabp_Reference.Controls.Add(this.uC_InhaltsAnalyse);
            this.tabp_Reference.Location = new System.Drawing.Point(4, 26);
            this.tabp_Reference.Margin = new System.Windows.Forms.Padding(4);
            this.tabp_Reference.Name = "tabp_Reference";
            this.tabp_Reference.Padding = new System.Windows.Forms.Padding(4);
            this.tabp_Reference.Size = new System.Drawing.Size(801, 411);
            this.tabp_Reference.TabIndex = 0;
            this.tabp_Reference.Text = "Referenzwerte";
            this.tabp_Reference.UseVisualStyleBackColor = true;
            // 
            // uC_InhaltsAnalyse
            // 
            this.uC_InhaltsAnalyse.ContextAnalyse = null;
            this.uC_InhaltsAnalyse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_InhaltsAnalyse.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.uC_InhaltsAnalyse, "8000");
            this.helpProvider1.SetHelpNavigator(this.uC_InhaltsAnalyse, System.Windows.Forms.HelpNavigator.TopicId);
            this.uC_InhaltsAnalyse.IstWerte = null;
            this.uC_InhaltsAnalyse.KlientContext = null;
            this.uC_InhaltsAnalyse.Location = new System.Drawing.Point(4, 4);
            this.uC_InhaltsAnalyse.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uC_InhaltsAnalyse.Name = "uC_InhaltsAnalyse";
            this.uC_InhaltsAnalyse.ReferenzWerte = null;
            this.helpProvider1.SetShowHelp(this.uC_InhaltsAnalyse, true);
            this.uC_InhaltsAnalyse.Size = new System.Drawing.Size(793, 403);
            this.uC_InhaltsAnalyse.TabIndex = 0;
            // 
            // tabp_Circle
            // 
            this.tabp_Circle.Controls.Add(this.uC_Energiekreis);
            this.tabp_Circle.Location = new System.Drawing.Point(4, 26);
            this.tabp_Circle.Margin = new System.Windows.Forms.Padding(4);
            this.tabp_Circle.Name = "tabp_Circle";
            this.tabp_Circle.Padding = new System.Windows.Forms.Padding(4);
            this.tabp_Circle.Size = new System.Drawing.Size(801, 411);
            this.tabp_Circle.TabIndex = 1;
            this.tabp_Circle.Text = "Energiekreis";
            this.tabp_Circle.UseVisualStyleBackColor = true;
            // 
            // uC_Energiekreis
            // 
            this.uC_Energiekreis.Location = new System.Drawing.Point(2, 25);
            this.uC_Energiekreis.Margin = new System.Windows.Forms.Padding(2);
            this.uC_Energiekreis.Name = "uC_Energiekreis";
            this.uC_Energiekreis.Size = new System.Drawing.Size(796, 360);
            this.uC_Energiekreis.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tc_Analyse, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(817, 499);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.90752F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75.09248F));
            this.tableLayoutPanel2.Controls.Add(this.lbl_Ueberschrift, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbl_Meldung, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(811, 44);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // lbl_Ueberschrift
            // 
            this.lbl_Ueberschrift.AutoSize = true;
            this.lbl_Ueberschrift.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Ueberschrift.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Ueberschrift.Location = new System.Drawing.Point(3, 0);
            this.lbl_Ueberschrift.Name = "lbl_Ueberschrift";
            this.lbl_Ueberschrift.Size = new System.Drawing.Size(195, 44);
            this.lbl_Ueberschrift.TabIndex = 1;
            this.lbl_Ueberschrift.Text = "Analyse";
            this.lbl_Ueberschrift.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Meldung
            // 
            this.lbl_Meldung.AutoSize = true;
            this.lbl_Meldung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Meldung.Location = new System.Drawing.Point(204, 0);
            this.lbl_Meldung.Name = "lbl_Meldung";
            this.lbl_Meldung.Size = new System.Drawing.Size(604, 44);
            this.lbl_Meldung.TabIndex = 2;
            this.lbl_Meldung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = ".\\SolriNixHilfe.chm";
            // 
            // UC_Analyse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UC_Analyse";
            this.Size = new System.Drawing.Size(817, 499);
            this.tc_Analyse.ResumeLayout(false);
            this.tabp_Reference.ResumeLayout(false);
            this.tabp_Circle.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TabControl tc_Analyse;
        private System.Windows.Forms.TabPage tabp_Reference;
        private System.Windows.Forms.TabPage tabp_Circle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbl_Ueberschrift;
        private UC_InhaltsAnalyse uC_InhaltsAnalyse;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lbl_Meldung;
        private UC_Energiekreis uC_Energiekreis;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class UC_AuswahlListe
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_AuswahlListe));
            this.tspAuswahl = new System.Windows.Forms.ToolStrip();
            this.Titel = new System.Windows.Forms.ToolStripLabel();
            this.tspbEntfernen = new System.Windows.Forms.ToolStripButton();
            this.ddHinzufügen = new System.Windows.Forms.ToolStripDropDownButton();
            this.lbZugeordnet = new System.Windows.Forms.ListBox();
            this.tspAuswahl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tspAuswahl
            // 
            this.tspAuswahl.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tspAuswahl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Titel,
            this.tspbEntfernen,
            this.ddHinzufügen});
            this.tspAuswahl.Location = new System.Drawing.Point(0, 0);
            this.tspAuswahl.Name = "tspAuswahl";
            this.tspAuswahl.Size = new System.Drawing.Size(163, 25);
            this.tspAuswahl.TabIndex = 0;
            this.tspAuswahl.Text = "toolStrip1";
            // 
            // Titel
            // 
            this.Titel.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Titel.Name = "Titel";
            this.Titel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Titel.Size = new System.Drawing.Size(40, 22);
            this.Titel.Text = "Titel";
            // 
            // tspbEntfernen
            // 
            this.tspbEntfernen.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tspbEntfernen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tspbEntfernen.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tspbEntfernen.Image = ((System.Drawing.Image)(resources.GetObject("tspbEntfernen.Image")));
            this.tspbEntfernen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspbEntfernen.Name = "tspbEntfernen";
            this.tspbEntfernen.Size = new System.Drawing.Size(23, 22);
            this.tspbEntfernen.Text = "entfernen";
            this.tspbEntfernen.ToolTipText = "entfernen";
            this.tspbEntfernen.Click += new System.EventHandler(this.tspbEntfernen_Click);
            // 
            // ddHinzufügen
            // 
            this.ddHinzufügen.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ddHinzufügen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ddHinzufügen.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddHinzufügen.Image = ((System.Drawing.Image)(resources.GetObject("ddHinzufügen.Image")));
            this.ddHinzufügen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ddHinzufügen.Name = "ddHinzufügen";
            this.ddHinzufügen.ShowDropDownArrow = false;
            this.ddHinzufügen.Size = new System.Drawing.Size(20, 22);
            this.ddHinzufügen.Text = "hinzufügen";
            this.ddHinzufügen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ddHinzufügen.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.ddHinzufügen.ToolTipText = "hinzufügen";
            this.ddHinzufügen.DropDownOpening += new System.EventHandler(this.ddHinzufügen_DropDownOpening);
            this.ddHinzufügen.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ddHinzufügen_DropDownItemClicked);
            // 
            // lbZugeordnet
            // 
            this.lbZugeordnet.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbZugeordnet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbZugeordnet.FormattingEnabled = true;
            this.lbZugeordnet.ItemHeight = 17;
            this.lbZugeordnet.Location = new System.Drawing.Point(0, 25);
            this.lbZugeordnet.Name = "lbZugeordnet";
            this.lbZugeordnet.Size = new System.Drawing.Size(163, 117);
            this.lbZugeordnet.TabIndex = 1;
            // 
            // UC_AuswahlListe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbZugeordnet);
            this.Controls.Add(this.tspAuswahl);
            this.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "UC_AuswahlListe";
            this.Size = new System.Drawing.Size(163, 142);
            this.tspAuswahl.ResumeLayout(false);
            this.tspAuswahl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tspAuswahl;
        private System.Windows.Forms.ToolStripButton tspbEntfernen;
        private System.Windows.Forms.ToolStripDropDownButton ddHinzufügen;
        private System.Windows.Forms.ToolStripLabel Titel;
        public System.Windows.Forms.ListBox lbZugeordnet;
    }
}

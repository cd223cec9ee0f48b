namespace TELROBEX.ALLEVIO.FormsControlLibrary.LMSuche
{
    partial class UC_SuchFilterKombinationsEintrag
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.chbSuchraeumeGesamt = new System.Windows.Forms.CheckBox();
            this.chbSuchbegriff = new System.Windows.Forms.CheckBox();
            this.chbNaehrstoffeGesamt = new System.Windows.Forms.CheckBox();
            this.chbNaehrstoffeKleiner = new System.Windows.Forms.CheckBox();
            this.chbNaehrstoffeGroesser = new System.Windows.Forms.CheckBox();
            this.chbSuchraeumeMinus = new System.Windows.Forms.CheckBox();
            this.chbSuchraeumePlus = new System.Windows.Forms.CheckBox();
            this.rbNaehrstoffeBezug = new System.Windows.Forms.RadioButton();
            this.rbEinstellungen = new System.Windows.Forms.RadioButton();
            this.btnEntfernen = new System.Windows.Forms.Button();
            this.pnlGruppierungEinstellungen = new System.Windows.Forms.Panel();
            this.pnlGruppierungEinstellungen.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblName.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(27, 3);
            this.lblName.Margin = new System.Windows.Forms.Padding(0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(34, 16);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Name";
            // 
            // chbSuchraeumeGesamt
            // 
            this.chbSuchraeumeGesamt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chbSuchraeumeGesamt.AutoSize = true;
            this.chbSuchraeumeGesamt.Location = new System.Drawing.Point(196, 5);
            this.chbSuchraeumeGesamt.Margin = new System.Windows.Forms.Padding(1);
            this.chbSuchraeumeGesamt.Name = "chbSuchraeumeGesamt";
            this.chbSuchraeumeGesamt.Size = new System.Drawing.Size(15, 14);
            this.chbSuchraeumeGesamt.TabIndex = 3;
            this.chbSuchraeumeGesamt.UseVisualStyleBackColor = true;
            this.chbSuchraeumeGesamt.ThreeState = true;
            this.chbSuchraeumeGesamt.CheckedChanged += new System.EventHandler(this.chbSuchraeumeGesamt_CheckedChanged);
            this.chbSuchraeumeGesamt.Click += new System.EventHandler(this.chbSuchraeumeGesamt_Click);
            // 
            // chbSuchbegriff
            // 
            this.chbSuchbegriff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chbSuchbegriff.AutoSize = true;
            this.chbSuchbegriff.Location = new System.Drawing.Point(63, 5);
            this.chbSuchbegriff.Margin = new System.Windows.Forms.Padding(1);
            this.chbSuchbegriff.Name = "chbSuchbegriff";
            this.chbSuchbegriff.Size = new System.Drawing.Size(15, 14);
            this.chbSuchbegriff.TabIndex = 4;
            this.chbSuchbegriff.UseVisualStyleBackColor = true;
            // 
            // chbNaehrstoffeGesamt
            // 
            this.chbNaehrstoffeGesamt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chbNaehrstoffeGesamt.AutoSize = true;
            this.chbNaehrstoffeGesamt.Location = new System.Drawing.Point(114, 5);
            this.chbNaehrstoffeGesamt.Margin = new System.Windows.Forms.Padding(1);
            this.chbNaehrstoffeGesamt.Name = "chbNaehrstoffeGesamt";
            this.chbNaehrstoffeGesamt.Size = new System.Drawing.Size(15, 14);
            this.chbNaehrstoffeGesamt.TabIndex = 5;
            this.chbNaehrstoffeGesamt.UseVisualStyleBackColor = true;
            this.chbNaehrstoffeGesamt.ThreeState = true;
            this.chbNaehrstoffeGesamt.CheckedChanged += new System.EventHandler(this.chbNaehrstoffeGesamt_CheckedChanged);
            this.chbNaehrstoffeGesamt.Click += new System.EventHandler(this.chbNaehrstoffeGesamt_Click);
            // 
            // chbNaehrstoffeKleiner
            // 
            this.chbNaehrstoffeKleiner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chbNaehrstoffeKleiner.AutoSize = true;
            this.chbNaehrstoffeKleiner.Location = new System.Drawing.Point(130, 5);
            this.chbNaehrstoffeKleiner.Margin = new System.Windows.Forms.Padding(1);
            this.chbNaehrstoffeKleiner.Name = "chbNaehrstoffeKleiner";
            this.chbNaehrstoffeKleiner.Size = new System.Drawing.Size(15, 14);
            this.chbNaehrstoffeKleiner.TabIndex = 6;
            this.chbNaehrstoffeKleiner.UseVisualStyleBackColor = true;
            this.chbNaehrstoffeKleiner.CheckedChanged+=new System.EventHandler(chbNaehrstoffeKleinerGroesser_CheckedChanged);
            // 
            // chbNaehrstoffeGroesser
            // 
            this.chbNaehrstoffeGroesser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chbNaehrstoffeGroesser.AutoSize = true;
            this.chbNaehrstoffeGroesser.Location = new System.Drawing.Point(146, 5);
            this.chbNaehrstoffeGroesser.Margin = new System.Windows.Forms.Padding(1);
            this.chbNaehrstoffeGroesser.Name = "chbNaehrstoffeGroesser";
            this.chbNaehrstoffeGroesser.Size = new System.Drawing.Size(15, 14);
            this.chbNaehrstoffeGroesser.TabIndex = 8;
            this.chbNaehrstoffeGroesser.UseVisualStyleBackColor = true;
            this.chbNaehrstoffeGroesser.CheckedChanged+=new System.EventHandler(chbNaehrstoffeKleinerGroesser_CheckedChanged);
            // 
            // chbSuchraeumeMinus
            // 
            this.chbSuchraeumeMinus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chbSuchraeumeMinus.AutoSize = true;
            this.chbSuchraeumeMinus.Location = new System.Drawing.Point(228, 5);
            this.chbSuchraeumeMinus.Margin = new System.Windows.Forms.Padding(1);
            this.chbSuchraeumeMinus.Name = "chbSuchraeumeMinus";
            this.chbSuchraeumeMinus.Size = new System.Drawing.Size(15, 14);
            this.chbSuchraeumeMinus.TabIndex = 9;
            this.chbSuchraeumeMinus.UseVisualStyleBackColor = true;
            this.chbSuchraeumeMinus.CheckedChanged += new System.EventHandler(this.chbSuchraeumePlusMinus_CheckedChanged);
            // 
            // chbSuchraeumePlus
            // 
            this.chbSuchraeumePlus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chbSuchraeumePlus.AutoSize = true;
            this.chbSuchraeumePlus.Location = new System.Drawing.Point(212, 5);
            this.chbSuchraeumePlus.Margin = new System.Windows.Forms.Padding(1);
            this.chbSuchraeumePlus.Name = "chbSuchraeumePlus";
            this.chbSuchraeumePlus.Size = new System.Drawing.Size(15, 14);
            this.chbSuchraeumePlus.TabIndex = 10;
            this.chbSuchraeumePlus.UseVisualStyleBackColor = true;
            this.chbSuchraeumePlus.CheckedChanged+=new System.EventHandler(chbSuchraeumePlusMinus_CheckedChanged);
            // 
            // rbNaehrstoffeBezug
            // 
            this.rbNaehrstoffeBezug.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbNaehrstoffeBezug.AutoSize = true;
            this.rbNaehrstoffeBezug.Location = new System.Drawing.Point(162, 4);
            this.rbNaehrstoffeBezug.Margin = new System.Windows.Forms.Padding(1);
            this.rbNaehrstoffeBezug.Name = "rbNaehrstoffeBezug";
            this.rbNaehrstoffeBezug.Size = new System.Drawing.Size(14, 13);
            this.rbNaehrstoffeBezug.TabIndex = 11;
            this.rbNaehrstoffeBezug.TabStop = true;
            this.rbNaehrstoffeBezug.UseVisualStyleBackColor = true;
            this.rbNaehrstoffeBezug.CheckedChanged += new System.EventHandler(this.rbNaehrstoffeBezug_CheckedChanged);
            // 
            // rbEinstellungen
            // 
            this.rbEinstellungen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbEinstellungen.AutoSize = true;
            this.rbEinstellungen.Location = new System.Drawing.Point(25, 4);
            this.rbEinstellungen.Margin = new System.Windows.Forms.Padding(1);
            this.rbEinstellungen.Name = "rbEinstellungen";
            this.rbEinstellungen.Size = new System.Drawing.Size(14, 13);
            this.rbEinstellungen.TabIndex = 12;
            this.rbEinstellungen.TabStop = true;
            this.rbEinstellungen.UseVisualStyleBackColor = true;
            this.rbEinstellungen.CheckedChanged += new System.EventHandler(this.rbEinstellungen_CheckedChanged);
            // 
            // btnEntfernen
            // 
            this.btnEntfernen.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEntfernen.Location = new System.Drawing.Point(3, 1);
            this.btnEntfernen.Name = "btnEntfernen";
            this.btnEntfernen.Size = new System.Drawing.Size(23, 21);
            this.btnEntfernen.TabIndex = 13;
            this.btnEntfernen.Text = "<";
            this.btnEntfernen.UseVisualStyleBackColor = true;
            this.btnEntfernen.Click += new System.EventHandler(this.btnEntfernen_Click);
            // 
            // pnlGruppierungEinstellungen
            // 
            this.pnlGruppierungEinstellungen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlGruppierungEinstellungen.Controls.Add(this.rbEinstellungen);
            this.pnlGruppierungEinstellungen.Location = new System.Drawing.Point(271, 0);
            this.pnlGruppierungEinstellungen.Margin = new System.Windows.Forms.Padding(0);
            this.pnlGruppierungEinstellungen.Name = "pnlGruppierungEinstellungen";
            this.pnlGruppierungEinstellungen.Size = new System.Drawing.Size(79, 23);
            this.pnlGruppierungEinstellungen.TabIndex = 14;
            // 
            // UC_SuchFilterKombinationsEintrag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlGruppierungEinstellungen);
            this.Controls.Add(this.btnEntfernen);
            this.Controls.Add(this.rbNaehrstoffeBezug);
            this.Controls.Add(this.chbSuchraeumePlus);
            this.Controls.Add(this.chbSuchraeumeMinus);
            this.Controls.Add(this.chbNaehrstoffeGroesser);
            this.Controls.Add(this.chbNaehrstoffeKleiner);
            this.Controls.Add(this.chbNaehrstoffeGesamt);
            this.Controls.Add(this.chbSuchbegriff);
            this.Controls.Add(this.chbSuchraeumeGesamt);
            this.Controls.Add(this.lblName);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(350, 23);
            this.Name = "UC_SuchFilterKombinationsEintrag";
            this.Size = new System.Drawing.Size(350, 23);
            this.pnlGruppierungEinstellungen.ResumeLayout(false);
            this.pnlGruppierungEinstellungen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.CheckBox chbSuchraeumeGesamt;
        private System.Windows.Forms.CheckBox chbSuchbegriff;
        private System.Windows.Forms.CheckBox chbNaehrstoffeGesamt;
        private System.Windows.Forms.CheckBox chbNaehrstoffeKleiner;
        private System.Windows.Forms.CheckBox chbNaehrstoffeGroesser;
        private System.Windows.Forms.CheckBox chbSuchraeumeMinus;
        private System.Windows.Forms.CheckBox chbSuchraeumePlus;
        private System.Windows.Forms.RadioButton rbNaehrstoffeBezug;
        private System.Windows.Forms.RadioButton rbEinstellungen;
        private System.Windows.Forms.Button btnEntfernen;
        private System.Windows.Forms.Panel pnlGruppierungEinstellungen;
    }
}

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public class UC_InhaltsstoffeEnegieKreis : System.Windows.Forms.UserControl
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
            this.uC_Energiekreis = new TELROBEX.ALLEVIO.FormsControlLibrary.UC_Energiekreis();
            this.SuspendLayout();
            // 
            // uC_Energiekreis
            // 
            this.uC_Energiekreis.Location = new System.Drawing.Point(6, 95);
            this.uC_Energiekreis.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.uC_Energiekreis.Name = "uC_Energiekreis";
            this.uC_Energiekreis.Size = new System.Drawing.Size(734, 360);
            this.uC_Energiekreis.TabIndex = 1;
            // 
            // UC_InhaltsstoffeEnegieKreis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uC_Energiekreis);
            this.Name = "UC_InhaltsstoffeEnegieKreis";
            this.Size = new System.Drawing.Size(750, 570);
            this.ResumeLayout(false);

        }
        #endregion

        private UC_Energiekreis uC_Energiekreis;

        public UC_InhaltsstoffeEnegieKreis()
        {
            InitializeComponent();
        }
    }
}

namespace TELROBEX.ALLEVIO
{
    partial class Hauptfenster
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
            this.menue = new System.Windows.Forms.MenuStrip();
            this.menueDatei = new System.Windows.Forms.ToolStripMenuItem();
            this.menueSeiten = new System.Windows.Forms.ToolStripMenuItem();
            this.menueAuswertung = new System.Windows.Forms.ToolStripMenuItem();
            this.menueExtras = new System.Windows.Forms.ToolStripMenuItem();
            this.werkzeugleiste = new System.Windows.Forms.ToolStrip();
            this.toolStripSpeichern = new System.Windows.Forms.ToolStripButton();
            this.toolStripKopieren = new System.Windows.Forms.ToolStripButton();
            this.toolStripEinfuegen = new System.Windows.Forms.ToolStripButton();
            this.toolStripRueckgaengig = new System.Windows.Forms.ToolStripButton();
            this.toolStripWiederholen = new System.Windows.Forms.ToolStripButton();
            this.toolStripDrucken = new System.Windows.Forms.ToolStripButton();
            this.inhalt = new System.Windows.Forms.Panel();
            this.uC_Sonderzeilen = new TELROBEX.ALLEVIO.FormsControlLibrary.UC_Sonderzeilen();
            this.menue.SuspendLayout();
            this.werkzeugleiste.SuspendLayout();
            this.SuspendLayout();
            //
            // menue
            //
            this.menue.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.menueDatei, this.menueSeiten, this.menueAuswertung, this.menueExtras });
            this.menue.Name = "menue";
            this.menueDatei.Text = "Datei";
            this.menueSeiten.Text = "Seiten";
            this.menueAuswertung.Text = "Auswertung";
            this.menueExtras.Text = "Extras";
            //
            // werkzeugleiste
            //
            this.werkzeugleiste.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripSpeichern, this.toolStripKopieren, this.toolStripEinfuegen, this.toolStripRueckgaengig, this.toolStripWiederholen, this.toolStripDrucken });
            this.werkzeugleiste.Name = "werkzeugleiste";
            this.toolStripSpeichern.Text = "Speichern";
            this.toolStripSpeichern.Click += new System.EventHandler(this.toolStripSpeichern_Click);
            this.toolStripKopieren.Text = "Kopieren";
            this.toolStripKopieren.Click += new System.EventHandler(this.toolStripKopieren_Click);
            this.toolStripEinfuegen.Text = "Einfügen";
            this.toolStripEinfuegen.Click += new System.EventHandler(this.toolStripEinfuegen_Click);
            this.toolStripRueckgaengig.Text = "Rückgängig";
            this.toolStripRueckgaengig.Click += new System.EventHandler(this.toolStripRueckgaengig_Click);
            this.toolStripWiederholen.Text = "Wiederholen";
            this.toolStripWiederholen.Click += new System.EventHandler(this.toolStripWiederholen_Click);
            this.toolStripDrucken.Text = "Drucken";
            this.toolStripDrucken.Click += new System.EventHandler(this.toolStripDrucken_Click);
            //
            // inhalt
            //
            this.inhalt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inhalt.Name = "inhalt";
            //
            // uC_Sonderzeilen
            //
            this.uC_Sonderzeilen.Dock = System.Windows.Forms.DockStyle.Right;
            this.uC_Sonderzeilen.Name = "uC_Sonderzeilen";
            this.uC_Sonderzeilen.Visible = false;
            this.uC_Sonderzeilen.BubbleClick += new TELROBEX.ALLEVIO.FormsControlLibrary.DataObjectEventHandler(this.uC_Sonderzeilen_BubbleClick);
            //
            // Hauptfenster
            //
            this.ClientSize = new System.Drawing.Size(1200, 800);
            this.Controls.Add(this.inhalt);
            this.Controls.Add(this.uC_Sonderzeilen);
            this.Controls.Add(this.werkzeugleiste);
            this.Controls.Add(this.menue);
            this.MainMenuStrip = this.menue;
            this.Name = "Hauptfenster";
            this.Text = "ALLEVIO";
            this.Shown += new System.EventHandler(this.Hauptfenster_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Hauptfenster_FormClosing);
            this.menue.ResumeLayout(false);
            this.werkzeugleiste.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menue;
        private System.Windows.Forms.ToolStripMenuItem menueDatei;
        private System.Windows.Forms.ToolStripMenuItem menueSeiten;
        private System.Windows.Forms.ToolStripMenuItem menueAuswertung;
        private System.Windows.Forms.ToolStripMenuItem menueExtras;
        private System.Windows.Forms.ToolStrip werkzeugleiste;
        private System.Windows.Forms.ToolStripButton toolStripSpeichern;
        private System.Windows.Forms.ToolStripButton toolStripKopieren;
        private System.Windows.Forms.ToolStripButton toolStripEinfuegen;
        private System.Windows.Forms.ToolStripButton toolStripRueckgaengig;
        private System.Windows.Forms.ToolStripButton toolStripWiederholen;
        private System.Windows.Forms.ToolStripButton toolStripDrucken;
        private System.Windows.Forms.Panel inhalt;
        private TELROBEX.ALLEVIO.FormsControlLibrary.UC_Sonderzeilen uC_Sonderzeilen;
    }
}

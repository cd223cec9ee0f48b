using System.Drawing;
using System.Windows.Forms;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// Zeigt ein Bild (z. B. das Rezeptbild) vergrößert an.
    /// </summary>
    public partial class Bildvorschau : Form
    {
        public Bildvorschau()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.TELROBEX;
        }

        public void zeigeBild(Image bild)
        {
            pb_Bild.Image = bild;
            if (bild != null)
            {
                // Das Fenster nimmt die Bildgröße an, höchstens aber den Arbeitsbereich des Bildschirms.
                Rectangle bereich = Screen.PrimaryScreen.WorkingArea;
                this.ClientSize = new Size(System.Math.Min(bild.Width, bereich.Width - 50), System.Math.Min(bild.Height, bereich.Height - 50));
            }
        }
    }
}

using System;
using System.Windows.Forms;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// Hinweis zur Allergenkennzeichnung, aufgerufen über den Link bei den Zusatzstoffen eines Lebensmittels.
    /// </summary>
    public partial class FormAllergenHinweis : Form
    {
        public FormAllergenHinweis()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.TELROBEX;
        }

        /// <summary>
        /// Zeigt den Hinweis an; modal wartet, bis er geschlossen wird.
        /// </summary>
        public static void Anzeigen(bool modal)
        {
            FormAllergenHinweis hinweis = new FormAllergenHinweis();
            if (modal)
            {
                hinweis.ShowDialog();
                hinweis.Dispose();
            }
            else
            {
                hinweis.Show();
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

/*
 * Check box column whose new cells are built from an AuswahlZelle template.
 */
using System.Windows.Forms;

namespace TELROBEX.ALLEVIO.FormsControlLibrary.LMSuche
{
    public class AuswahlSpalte : DataGridViewCheckBoxColumn
    {
        public AuswahlSpalte()
            : base()
        {
            this.CellTemplate = new AuswahlZelle();
        }
    }
}

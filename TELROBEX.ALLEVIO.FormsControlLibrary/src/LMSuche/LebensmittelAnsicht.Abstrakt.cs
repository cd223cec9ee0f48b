#region Using
using System.Collections.Generic;
using System.Windows.Forms;

using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
#endregion Using
namespace TELROBEX.ALLEVIO.FormsControlLibrary.LMSuche
{
    /// <summary>
    /// What each view of the search results (list or tree) supplies.
    /// </summary>
    public abstract partial class LebensmittelAnsicht : UserControl
    {
        public abstract ContextMenuStrip gibAktionsMenue();

        public abstract IList<BLS_LM_Inhaltstoffe> gibAusgewaehlteLebensmittel();

        public abstract UniversalCopyPasteObjects gibAusgewaehlteObjekte();

        /// <summary>
        /// Zeigt die LebensmittelListe neu an.
        /// </summary>
        protected abstract void aktualisiereLebensmittel();
    }
}

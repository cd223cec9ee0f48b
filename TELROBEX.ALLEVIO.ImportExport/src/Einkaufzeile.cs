/*
 * Plain data holder for one food line; LM_ID and LM_Ugruppe_ID start at -1, LMO_ID at null, Menge
 * at 0.
 */
namespace TELROBEX.ALLEVIO.ImportExport
{
    public class Einkaufzeile
    {
        public int LM_ID = -1;
        public string LM_Name = null;
        public int? LMO_ID = null;
        public int LM_Ugruppe_ID = -1;
        public string LM_Ugruppe_Name = null;
        public double Menge = 0;
    }
}

/*
 * Maps template, client and collection records onto one small name-and-ID type, each through its
 * own static converter. Two further helpers return only a client's first or last name. None of
 * these methods touches shared state.
 */
#region -- using --

using System.Data.Entity;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
                 

#endregion

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Rechteverwaltung : UC_Vorlage 
    {


        private static BesitzbaresObjekt VorlageZuObjekt(VorlagenMenge vorlage)
        {
            return new BesitzbaresObjekt()
            {
                Name = vorlage.Dateiname,
                ID = vorlage.Vorlage_ID
            };
        }

        private static string KlientVorname(Klient klient)
        {
            return klient.Vorname;
        }

        private static string KlientNachname(Klient klient)
        {
            return klient.Nachname;
        }

        /// <summary>
        /// Builds the name as last name, comma, first name, so last name "X" and first name "Y"
        /// give "X, Y". A null part becomes empty text, so a missing last name gives ", Y".
        /// </summary>
        private static BesitzbaresObjekt KlientZuObjekt(Klient klient)
        {
            return new BesitzbaresObjekt()
            {
                Name = klient.Nachname + ", " + klient.Vorname,
                ID = klient.Kontakt_ID
            };
        }

        private static BesitzbaresObjekt SammlungZuObjekt(LM_Sammlung sammlung)
        {
            return new BesitzbaresObjekt()
            {
                Name = sammlung.SammlungName,
                ID = sammlung.LM_Sammlung_ID
            };
        }
    }
    /// <summary>
    /// Holds only a display name and an integer ID, as public fields.
    /// </summary>
    internal class BesitzbaresObjekt
    {
        public string Name;
        public int ID;
    }
}

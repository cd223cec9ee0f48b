/*
 * Supplies a grid-entry holder plus regex and quantity helpers for the control.
 */
using System;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.Lib;
using static TELROBEX.ALLEVIO.Lib.Queries;
using TELROBEX.ALLEVIO.DB_Access;
using System.Text.RegularExpressions;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Verzehrsprotokoll : UC_Vorlage
    {

        private class GridEintrag
        {
            public int? Klient_Vorlage_ID = null;
            /// <summary>
            /// Stays -1 until a position is assigned.
            /// </summary>
            public int Index = -1;
        }

        /// <summary>
        /// Returns an empty string when group one did not match.
        /// </summary>
        private static string GetErsteGruppe(Match m) => m.Groups[1].Value;

        /// <summary>
        /// False only when Menge is exactly zero; null counts as true.
        /// </summary>
        private static bool HatMengeOderLeer(VP_Vorlage_LM_Temp_Werte vpa) => vpa.Menge != 0 || vpa.Menge == null;

        private static bool HatMengeOderLeer(VP_Aufbau vpa) => vpa.Menge != 0 || vpa.Menge == null;

    }
}

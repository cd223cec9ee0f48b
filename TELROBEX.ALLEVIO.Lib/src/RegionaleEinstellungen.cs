using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace TELROBEX.ALLEVIO.Lib
{
    /// <summary>
    /// Diese Klasse hat statische Funktionen die Zugriff auf regionale Eistellungen ermöglichen.
    /// </summary>
    public static class RegionaleEinstellungen
    {
        /// <summary>
        /// Gibt eine sortierte Liste aller verfügbaren Regionen zurück.
        /// </summary>
        /// <returns>Liste aller verfügbaren Regionen</returns>
        public static List<string> gibLaenderListe()
        {
            List<string> laender = new List<string>();
            // Installed Windows cultures are included as well, so the list can vary from machine
            // to machine.
            CultureInfo[] cultures = CultureInfo.GetCultures(CultureTypes.SpecificCultures | CultureTypes.InstalledWin32Cultures);
			RegionInfo regionInfo;
			foreach (CultureInfo cul in cultures)
            {
                // Skips the invariant culture (LCID 0x007F), neutral cultures and user-defined
                // cultures. A RegionInfo cannot be built for the first two, and the last may have
                // no valid LCID.
                if (cul.LCID != 0x007F && !cul.IsNeutralCulture && (cul.CultureTypes & CultureTypes.UserCustomCulture) != CultureTypes.UserCustomCulture)
                {
					regionInfo = new RegionInfo(cul.Name);
					// Several cultures share one region (for example, two languages in one
					// country), so display names would otherwise repeat.
					if (!laender.Contains(regionInfo.DisplayName))              // Filter out the Duplicates
						laender.Add(regionInfo.DisplayName);
                }
            }
            // Sorts with the current culture's string comparison, because display names are
            // localized.
            laender.Sort();
            return laender;
        }
    }
}

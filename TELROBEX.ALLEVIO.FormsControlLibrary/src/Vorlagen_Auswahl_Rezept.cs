using System;
using System.IO;
using TELROBEX.ALLEVIO.DB_Access;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// Gemeinsames der Vorlagenauswahl für Rezeptdokumente.
    /// </summary>
    public static class Vorlagen_Auswahl_Rezept
    {
        /// <summary>
        /// Art des zu erzeugenden Dokuments (z. B. "Rezept"); Vorschlag für den Namen der Ausgabedatei.
        /// </summary>
        public static string documetGenerateType = string.Empty;

        /// <summary>
        /// Schreibt den Inhalt einer Vorlage in den Temp-Ordner und gibt den Pfad der Datei zurück.
        /// </summary>
        internal static string speichereVorlage(VorlagenMenge vorlage)
        {
            string pfad = Path.Combine(Path.GetTempPath(), vorlage.Dateiname);
            File.WriteAllBytes(pfad, vorlage.Inhalt);
            return pfad;
        }
    }
}

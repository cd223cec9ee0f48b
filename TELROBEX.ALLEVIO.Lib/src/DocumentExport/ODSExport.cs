/*
 * Supplies the OpenDocument spreadsheet variant of the spreadsheet export. It reports the file
 * suffix and the template file names for recipe, menu plan, consumption analysis, menu plan
 * analysis and food list documents. It does this by overriding base members to return private
 * constants. The constructor hands its arguments straight to the base class, so this class keeps
 * no state of its own.
 */
using System;
using TELROBEX.ALLEVIO.DB_Access;

namespace TELROBEX.ALLEVIO.Lib.DocumentExport
{
    public class ODSExport : SpreadsheetDocumentExport
    {
        /// <summary>
        /// The value includes the leading dot.
        /// </summary>
        public const string STANDARD_SUFFIX = ".ods";

        private const string STANDARD_REZEPT_AUFBAU_VORLAGE = @"RezeptExportExcelVorlage.ods";

        private const string STANDARD_SPEISENPLAN_VORLAGE = "Speisenplan.ods";

        /// <summary>
        /// This has the same file name as the menu plan analysis template below, so both analysis
        /// kinds resolve to one template file.
        /// </summary>
        private const string STANDARD_ANALYSE_VERZEHR_VORLAGE = "AnalyseDiagramm.ods";

        private const string STANDARD_ANALYSE_SPEISENPLAN_VORLAGE = "AnalyseDiagramm.ods";

        private const string STANDARD_LEBENSMITTEL_VORLAGE = "Lebensmittel.ods";

        /// <summary>
        /// Path and replace flag go unchanged to the base constructor.
        /// </summary>
        public ODSExport(string path, bool replace)
            : base(path, replace)
        {
        }

        #region DocumentExport

        #region abstract Members

        /// <summary>
        /// Each property override returns its matching constant, so the values never change between
        /// calls.
        /// </summary>
        public override string StandardSuffix
        {
            get { return STANDARD_SUFFIX; }
        }

        public override string StandardRezeptAufbauVorlage
        {
            get { return STANDARD_REZEPT_AUFBAU_VORLAGE; }
        }

        public override string StandardSpeisenplanVorlage
        {
            get { return STANDARD_SPEISENPLAN_VORLAGE; }
        }

        public override string StandardAnalyseVerzehrVorlage
        {
            get { return STANDARD_ANALYSE_VERZEHR_VORLAGE; }
        }

        public override string StandardAnalyseSpeisenplanVorlage
        {
            get { return STANDARD_ANALYSE_SPEISENPLAN_VORLAGE; }
        }

        public override string StandardLebensmittelListenVorlage
        {
            get { return STANDARD_LEBENSMITTEL_VORLAGE; }
        }

        public override void Finish()
        {
        }

        public override void erzeugeRezeptAufbauDokument(string vorlagenPfad, Rezept rezept)
        {
        }

        public override void erzeugeSpeisenplanDokument(string vorlagenPfad, Speisenplan speisenplan)
        {
        }

        public override void erzeugeAnalyseVerzehr(string vorlagenPfad, Inhaltsstoff_Konfig schema, Klient klient, DateTime von, DateTime bis, int tage, DateTime referenzDatum, bool gesamtsumme)
        {
        }

        public override void erzeugeAnalyseSpeisenplan(string vorlagenPfad, Inhaltsstoff_Konfig schema, Klient klient, DateTime referenzDatum, bool gesamtsumme)
        {
            // This overload takes only a client, so the client must have a menu plan ID. A null
            // SP_ID throws ArgumentException before anything else runs. The overload below instead
            // receives the menu plan directly.
            if (!klient.SP_ID.HasValue)
            {
                throw new ArgumentException("Dem Benutzer ist kein Speisenplan zugeordnet!");
            }
        }

        public override void erzeugeAnalyseSpeisenplan(string vorlagenPfad, Inhaltsstoff_Konfig schema, Speisenplan speisenplan, bool gesamtsumme)
        {
        }

        public override void erzeugeLebensmittelListe(string vorlagenPfad, LM_Suchfilter suchfilter, Inhaltsstoff_Konfig schema, String suchtext)
        {
        }

        #endregion abstract Members

        #endregion DocumentExport
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using DocumentFormat.OpenXml.Packaging;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib.DocumentExport.Processing;

namespace TELROBEX.ALLEVIO.Lib.DocumentExport
{
    /// <summary>
    /// Stellt einen Excel 2007-Dokument-Export dar.
    /// 
    /// Kapselt dabei die Excel-Processor-Funktionen in Funktionen, die
    /// spezifisch für die TELROBEX-Datenbank sind.
    /// 
    /// Die Datei dieses Dokumentgenerators ist als XLSX-Template und ein 
    /// Vorlagendokument ohne reinen Textinhalt gedacht. D. h. jegliche
    /// Vorlage sollte als Excel-Dokument vorliegen.
    /// </summary>
    public class XLSXExport : SpreadsheetDocumentExport
    {
        // Standard-Suffix
        /// <summary>
        /// Die Endung (".xlsx"), die vom XLSXExport standardmäßig verwendet wird.
        /// </summary>
        public const string STANDARD_SUFFIX = ".xlsx";

        // Standard-Vorlagen
        /// <summary>
        /// Der Standarddateiname der XLSX-Rezeptvorlage.
        /// </summary>
        private const string STANDARD_REZEPT_AUFBAU_VORLAGE = "RezeptExportExcelVorlage.xlsx";

        /// <summary>
        /// Der Standarddateiname der XLSX-Speisenplanvorlage.
        /// </summary>
        private const string STANDARD_SPEISENPLAN_VORLAGE = "Speisenplan.xlsx";

        /// <summary>
        /// Der Standarddateiname der XLSX-Nährstoffkomponentenvorlage.
        /// </summary>
        private const string STANDARD_ANALYSE_VERZEHR_VORLAGE = "AnalyseDiagramm.xlsx";

        /// <summary>
        /// Der Standarddateiname der XLSX-Nährstoffkomponentenvorlage für Speisenpläne.
        /// </summary>
        private const string STANDARD_ANALYSE_SPEISENPLAN_VORLAGE = "AnalyseDiagramm.xlsx";

        /// <summary>
        /// Der Standarddateiname der XLSX-Lebensmittellistenvorlage.
        /// </summary>
        private const string STANDARD_LEBENSMITTEL_VORLAGE = "Lebensmittel.xlsx";

        // Dokument-Processorinstanz
        /// <summary>
        /// Gibt den verwendeten Dokument-Processor des XLSX-Exports wieder..
        /// </summary>
        private SpreadsheetDocumentProcessor documentProcessor;

        /// <summary>
        /// Target file and overwrite flag are kept for loadTemplate, which only opens the document
        /// on first use.
        /// </summary>
        private string path;
        private bool replace;

        /// <summary>
        /// Erzeugt einen XLSX-Dokumentexport.
        /// </summary>
        /// <param name="path">Der Pfad, an dem die XLSX-Datei gespeichert werden soll..</param>
        /// <param name="replace"> gibt an, ob ein bereits vorhandenes Dokument 
        /// überschrieben werden soll.</param>
        public XLSXExport(string path, bool replace = true):base(path,replace)
        {
            // This check runs after the base constructor has already received the path.
            if (path == null)
            {
                throw new ArgumentNullException("Der Pfad darf nicht null sein!");
            }
            this.replace = replace;
            this.path = path;
        }

        /// <summary>
        /// Gibt den standardmäßigen Dateiendung (".xlsx") dieses Dokumentgenerators wieder.
        /// </summary>
        public override string StandardSuffix
        {
            get { return STANDARD_SUFFIX; }
        }

        /// <summary>
        /// Gibt den Pfad einer standardmäßigen Rezeptvorlage (RezeptExportExcelVorlage.xlsx)
        /// wieder.
        /// </summary>
        public override string StandardRezeptAufbauVorlage
        {
            get { return STANDARD_REZEPT_AUFBAU_VORLAGE; }
        }

        /// <summary>
        /// Gibt den Pfad einer standardmäßigen Speisenplanvorlage (Speisenplan.xlsx) wieder.
        /// </summary>
        public override string StandardSpeisenplanVorlage
        {
            get { return STANDARD_SPEISENPLAN_VORLAGE; }
        }

        /// <summary>
        /// Gibt den Pfad einer standardmäßigen Nährstoffkomponentenvorlage 
        /// (AnalyseDiagramm.xlsx) für Verzehrprotokolle wieder.
        /// </summary>
        public override string StandardAnalyseVerzehrVorlage
        {
            get { return STANDARD_ANALYSE_VERZEHR_VORLAGE; }
        }

        /// <summary>
        /// Gibt den Pfad einer standardmäßigen Nährstoffkomponentenvorlage 
        /// (AnalyseDiagramm.xlsx) für Speisenpläne wieder.
        /// </summary>
        public override string StandardAnalyseSpeisenplanVorlage
        {
            get { return STANDARD_ANALYSE_SPEISENPLAN_VORLAGE; }
        }

        /// <summary>
        /// Gibt den Pfad einer standardmäßigen Lebensmittellistenvorlage 
        /// (Lebensmittel.xlsx) wieder.
        /// </summary>
        public override string StandardLebensmittelListenVorlage
        {
            get { return STANDARD_LEBENSMITTEL_VORLAGE; }
        }

        /// <summary>
        /// Gibt den Pfad der XLSX-Datei wieder.
        /// </summary>
        public string Path
        {
            get { return this.path; }
        }


        /// <summary>
        /// Gibt den Excel-Processor wieder.
        /// </summary>
        public SpreadsheetDocumentProcessor DocumentProcessor
        {
            get
            {
                return this.documentProcessor;
            }
        }

        /// <summary>
        /// Schließt das Dokument.
        /// </summary>
        public override void Finish()
        {
            // Throws NullReferenceException if no template was ever loaded, because the processor
            // is created only in loadTemplate.
            this.DocumentProcessor.Finish();
        }

        /// <summary>
        /// Only loads the template into the target file; the recipe is not written into it.
        /// </summary>
        public override void erzeugeRezeptAufbauDokument(string vorlagenPfad, Rezept rezept)
        {
            loadTemplate(vorlagenPfad);
        }

        /// <summary>
        /// Only loads the template into the target file; the menu plan is not written into it.
        /// </summary>
        public override void erzeugeSpeisenplanDokument(string vorlagenPfad, Speisenplan speisenplan)
        {
            loadTemplate(vorlagenPfad);
        }

        /// <summary>
        /// Erzeugt einen Analysebericht für ein Verzehrprotokoll/Klient und die übergebenen Parameter.
        /// </summary>
        /// <param name="vorlagenPfad">Der Pfad der zu verwendenden Analysebericht-Excel-Vorlage.</param>
        /// <param name="klient">Der Klient, zu welchem die Analyse erstellt wird.</param>
        /// <param name="von">Beginnt den Analysezeitraum bei diesem Datum.</param>
        /// <param name="bis">Beendet den Analysezeitraum bei diesem Datum.</param>
        /// <param name="tage">Gibt die Anzahl der Tage an, über welche gemittelt wird.</param>
        /// <param name="referenzDatum">Gibt das Datum an, welches zur Auflistung der Daten im Analysebericht dient, welche alle 
        /// Woche wiederkehren (bspw. Mittagessen, Abendessen).</param>
        /// <param name="gesamtsumme">Falls wahr, wird die Gesamtmenge eines jeden Nährstoffs innerhalb eines 
        /// Nährstoffkomponente berechnet. Falls falsch wird die Einzelmenge und die Gesamtmenge berechnet.
        /// </param>
        public override void erzeugeAnalyseVerzehr(string vorlagenPfad, Inhaltsstoff_Konfig schema, Klient klient, DateTime von, DateTime bis,
            int tage, DateTime referenzDatum, bool gesamtsumme)
        {
            List<AnalyseEintrag> analyseEintraege = new List<AnalyseEintrag>();
            Dictionary<string, double> kreisDiagramWerte = new Dictionary<string, double>();

            string referenz, analyseobject;
            // Fills entries, pie-chart values, reference text and analysis object from the intake
            // log for the period and averaging days.
            AnalyseEintrag.AusVerzehrprotokoll(schema.Inhaltstoff_Konfig_ID, klient.Kontakt_ID, von, bis, tage,
                referenzDatum, gesamtsumme, out analyseEintraege, out kreisDiagramWerte, out referenz, out analyseobject);
         
            this.erzeugeAnalyseDokument(vorlagenPfad, referenz, analyseobject, analyseEintraege, kreisDiagramWerte);
        }

        /// <summary>
        /// Generiert eine Analyse eines Speisenplans für einen Klient:
        /// 
        /// muss der Klient dem Speisenplan zugeordnet sein.
        /// </summary>
        /// <param name="vorlagenPfad">Der Pfad der Speisenplananalysevorlage.</param>
        /// <param name="schema">Das Schema, welches die Inhaltsstoffe beschreibt.
        /// </param>
        /// <param name="klient">Der Klient. Dem Klienten muss ein Speisenplan zugeordnet sein.</param>
        /// <param name="referenzDatum">Das Datum für den Speisenplan.</param>
        /// <param name="gesamtsumme">Falls wahr, wird nur die nach Nährstoffkomponente aufaddierte Nährstoffmenge 
        /// berechnet, jedoch nicht die Einzelwerte. Falls falsch, werden auch die Einzelwerte berechnet.</param>
        public override void erzeugeAnalyseSpeisenplan(string vorlagenPfad, Inhaltsstoff_Konfig schema, Klient klient, DateTime referenzDatum,
            bool gesamtsumme)
        {
            // Without an assigned menu plan there is nothing to analyse, so the call fails before
            // any database access.
            if (!klient.SP_ID.HasValue)
            {
                throw new ArgumentException("Dem Benutzer ist kein Speisenplan zugeordnet!");
            }

            Dictionary<string, string> zusatzinformationen = new Dictionary<string, string>();
            List<AnalyseEintrag> analyseEintraege = new List<AnalyseEintrag>();
            Dictionary<string, double> kreisDiagramWerte = new Dictionary<string, double>();

            string referenz, analyseobject;
            // Passed as the day identifier to AusSpeisenplan; its meaning is defined there.
            int kennungFuerSpeiseplanTag = -1;

            // The additional information returned here is not used in the document.
            AnalyseEintrag.AusSpeisenplan(schema.Inhaltstoff_Konfig_ID, klient.Kontakt_ID, kennungFuerSpeiseplanTag,
                referenzDatum, gesamtsumme, out analyseEintraege, out kreisDiagramWerte,
                out referenz, out analyseobject, out zusatzinformationen);

            this.erzeugeAnalyseDokument(vorlagenPfad, referenz, analyseobject, analyseEintraege, kreisDiagramWerte);
        }

        /// <summary>
        /// Overload for analysing a menu plan directly, without a client.
        /// </summary>
        public override void erzeugeAnalyseSpeisenplan(string vorlagenPfad, Inhaltsstoff_Konfig schema, Speisenplan speisenplan,
            bool gesamtsumme)
        {
            List<AnalyseEintrag> analyseEintraege = new List<AnalyseEintrag>();
            Dictionary<string, double> kreisDiagramWerte = new Dictionary<string, double>();
            string referenz, analyseobject;

            AnalyseEintrag.AusSpeisenplan(schema.Inhaltstoff_Konfig_ID, speisenplan.SP_ID, gesamtsumme,
                out analyseEintraege, out kreisDiagramWerte, out referenz, out analyseobject);

            this.erzeugeAnalyseDokument(vorlagenPfad, referenz, analyseobject, analyseEintraege, kreisDiagramWerte);
        }

        /// <summary>
        /// Erzeugt eine Lebensmittelliste aus der übergebenen Vorlage.
        /// </summary>
        /// <param name="vorlagenPfad">Der Pfad der zu verwendenden Lebensmittellisten-Excel-Vorlage.</param>
        /// <param name="suchfilter">Der zu verwendende Suchfilter.</param>
        public override void erzeugeLebensmittelListe(string vorlagenPfad, 
            LM_Suchfilter suchfilter, Inhaltsstoff_Konfig schema, string suchtext)
        {
            // Only loads the template; filter, schema and search text are not applied.
            this.loadTemplate(vorlagenPfad);
        }
        
        /// <summary>
        /// Loads the template; the given analysis data is not written into the sheets.
        /// </summary>
        private void erzeugeAnalyseDokument(string vorlagenPfad, string referenz, 
            string analyseobject, IList<AnalyseEintrag> analyseEintraege,
            Dictionary<string, double> kreisDiagramWerte)
        {

            this.loadTemplate(vorlagenPfad);
        }


        /// <summary>
        /// The first call creates the output: with replace false and an existing file it opens that
        /// file and merges the template into it, otherwise it copies the template over the target.
        /// Later calls merge further templates into the same open document. Returns the worksheets
        /// now present.
        /// </summary>
        private IEnumerable<WorksheetPart> loadTemplate(string templatePath)
        {
            IEnumerable<WorksheetPart> worksheetParts;
            if (this.documentProcessor == null)
            {
                if (!this.replace && File.Exists(this.path))
                {
                    this.documentProcessor = SpreadsheetDocumentProcessor.Open(this.path);
                    worksheetParts = this.documentProcessor.Merge(templatePath);
                }
                else
                {
                    // Overwrites any existing file at the target path.
                    File.Copy(templatePath, this.path, true);
                    this.documentProcessor = SpreadsheetDocumentProcessor.Open(this.path);
                    worksheetParts = this.documentProcessor.GetAllWorksheetParts();
                }
            }
            else
            {
                worksheetParts = this.documentProcessor.Merge(templatePath);
            }
            return worksheetParts;
        }
    }
}

/*
 * Reads an XML control document and turns each file element in it into exported text or
 * spreadsheet documents built from database records. A Load overload or a matching constructor
 * parses the XML into ControlFile. ProcessDocument then requires a loaded document, opens the
 * database context on first use and walks the tree: the root element, its file elements (DOCX,
 * ODT, XLSX and ODS are exported, PDF and ZIP only report), and the report elements inside each.
 * Those report elements resolve clients, contacts, schemas, search filters, diet plans, recipes
 * and templates by ID, name or file name. Every message, whatever its kind, runs through
 * onMessage, which stores it, may echo it to the console according to OutputLevel, and raises
 * events. The visitors share per-run state (message lists, target directory, template cache,
 * temporary template files); Load and ProcessDocument both clear the messages first, and
 * ProcessDocument deletes the temporary templates when it ends.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.TELROBEXSystem;

namespace TELROBEX.ALLEVIO.Lib.DocumentExport.Batch
{

    /// <summary>
    /// Stellt einen Interpreter für XML Export Control Files bereit.
    /// </summary>
    public class SolriNixBatchExportInterpreter
    {

        #region Enums

        /// <summary>
        /// Stellt die möglichen Werte für die Ausgabestufe dar.
        /// </summary>
        [Flags]
        public enum OutputLevelValue : ushort
        {
            
            /// <summary>
            /// Stellt die niedrigste Ausgabestufe dar: Keine Ausgabe.
            /// </summary>
            Silent = 0,

            /// <summary>
            /// Stellt die Ausgabestufe zur Ausgabe von Fehlermeldungen dar.
            /// </summary>
            Errors = 1,
            
            /// <summary>
            /// Stellt die Ausgabestufe zur Ausgabe von Explorationsmeldungen dar.
            /// </summary>
            Infos = 2,

            /// <summary>
            /// Stellt die Ausgabestufe zur Ausgabe von nicht kategorisierten Meldungen dar.
            /// </summary>
            Others = 4,
            
            /// <summary>
            /// Stellt die höchste Ausgabestufe dar: Ausgabe von allen Meldungen.
            /// </summary>
            Verbose = 7
            
        }

        #endregion

        #region Fields

        #region Constant Fields

        #region Node Names

        /// <summary>
        /// Der Name des XML Deklarationsknotens.
        /// </summary>
        private const string XML_NODE = "xml";

        /// <summary>
        /// Der Name des XML Kommentarknotens.
        /// </summary>
        private const string COMMENT_NODE = "#comment";

        
        /// <summary>
        /// Der Name des Hauptknotens innerhalb einer Export Control Datei.
        /// </summary>
        private const string ROOT_NODE = "SolriNix_Ausleitung";
        
        /// <summary>
        /// Der Name des Pfadknotens innerhalb einer Export Control Datei.
        /// </summary>
        private const string DIRECTORY_PATH_NODE = "Pfad";
        
        /// <summary>
        /// Der Name des ODT-Knotens innerhalb einer Export Control Datei.
        /// </summary>
        private const string ODT_FILE_NODE = "ODT_Datei";
        
        /// <summary>
        /// Der Name des ODS-Knotens innerhalb einer Export Control Datei.
        /// </summary>
        private const string ODS_FILE_NODE = "ODS_Datei";
        
        /// <summary>
        /// Der Name des DOCX-Knotens innerhalb einer Export Control Datei.
        /// </summary>
        private const string DOCX_FILE_NODE = "DOCX_Datei";
        
        /// <summary>
        /// Der Name des XLSX-Knotens innerhalb einer Export Control Datei.
        /// </summary>
        private const string XLSX_FILE_NODE = "XLSX_Datei";
        
        /// <summary>
        /// Der Name des PDF-Knotens innerhalb einer Export Control Datei.
        /// </summary>
        private const string PDF_FILE_NODE = "PDF_Datei";
        
        /// <summary>
        /// Der Name des ZIP-Knotens innerhalb einer Export Control Datei.
        /// </summary>
        private const string ZIP_FILE_NODE = "ZIP_Datei";
        
        
        /// <summary>
        /// Der Name des Kurzauswertungsknotens innerhalb einer Export Control Datei.
        /// </summary>
        private const string EATING_EVALUATION_SHORT_NODE = "Auswertung_Verzehr_Kurz";
        
        /// <summary>
        /// Der Name des Auswertungsknotens innerhalb einer Export Control Datei.
        /// </summary>
        private const string EATING_EVALUATION_NODE = "Auswertung_Verzehr";
        
        /// <summary>
        /// Der Name des Parameterauswertungsknotens innerhalb einer Export Control Datei.
        /// </summary>
        private const string PARAMETER_EVALUATION_NODE = "Auswertung_Parameter";
        
        /// <summary>
        /// Der Name des Sitzungsprotokollknotens innerhalb einer Export Control Datei.
        /// </summary>
        private const string SESSION_PROTOCOL_NODE = "Sitzungsprotokoll";
        
        /// <summary>
        /// Der Name des Serienbriefknotens innerhalb einer Export Control Datei.
        /// </summary>
        private const string SERIAL_LETTER_NODE = "Serienbrief";
        
        /// <summary>
        /// Der Name des Menueplanknotens innerhalb einer Export Control Datei.
        /// </summary>
        private const string MENUE_PLAN_NODE = "Menue_Plan";
        
        /// <summary>
        /// Der Name des Rezeptbroschuerenknotens innerhalb einer Export Control Datei.
        /// </summary>
        private const string RECIPE_BOOKLET_NODE = "Rezeptbroschuere";
        
        /// <summary>
        /// Der Name des Einkaufslistenknotens innerhalb einer Export Control Datei.
        /// </summary>
        private const string SHOPPING_LIST_NODE = "Einkaufsliste";
        
        /// <summary>
        /// Der Name des Rezeptdokumentknotens innerhalb einer Export Control Datei.
        /// </summary>
        private const string RECIPE_DOCUMENT_NODE = "Rezept_Dokument";
        
        /// <summary>
        /// Der Name des Rezeptaufbauknotens innerhalb einer Export Control Datei.
        /// </summary>
        private const string RECIPE_SETUP_NODE = "Rezept_Aufbau";
        
        /// <summary>
        /// Der Name des Speisenplans Dokument Knotens innerhalb einer Export Control Datei.
        /// </summary>
        private const string DIET_PLAN_NODE = "Speisenplan_Dokument";
        
        /// <summary>
        /// Der Name des Analyse Verzehr Knotens innerhalb einer Export Control Datei.
        /// </summary>
        private const string EATING_ANALYSE_NODE = "Analyse_Verzehr";
        
        /// <summary>
        /// Der Name des Analyse Speisenplan Knotens innerhalb einer Export Control Datei.
        /// </summary>
        private const string DIET_ANALYSE_NODE = "Analyse_Speisenplan";
        
        /// <summary>
        /// Der Name des Lebensmittel Listen Knotens innerhalb einer Export Control Datei.
        /// </summary>
        private const string FOOD_LIST_NODE = "Lebensmittel_Liste";

        
        /// <summary>
        /// Der Name des Pfadknotens innerhalb eines Knotens einer Export Control Datei.
        /// </summary>
        private const string FILE_PATH_NODE = "Pfad";

        /// <summary>
        /// Der Name des Vorlagenknotens innerhalb eines Knotens einer Export Control Datei.
        /// </summary>
        private const string TEMPLATE_NODE = "Vorlage";
        
        /// <summary>
        /// Der Name des Vorlagenknotens für Broschüren innerhalb eines Knotens einer Export Control Datei.
        /// </summary>
        private const string TEMPLATE_BOOKLET_NODE = "Vorlage_Broschuere";
        
        /// <summary>
        /// Der Name des Vorlagenknotens für Rezepte innerhalb eines Knotens einer Export Control Datei.
        /// </summary>
        private const string TEMPLATE_RECIPE_NODE = "Vorlage_Rezept";
        
        /// <summary>
        /// Der Name des Titelknotens innerhalb eines Knotens einer Export Control Datei.
        /// </summary>
        private const string TITLE_NODE = "Titel";
        
        /// <summary>
        /// Der Name des Klientknotens innerhalb eines Knotens einer Export Control Datei.
        /// </summary>
        private const string CLIENT_NODE = "Klient";
        
        /// <summary>
        /// Der Name des Absenderknotens innerhalb eines Knotens einer Export Control Datei.
        /// </summary>
        private const string SENDER_NODE = "Absender";
        
        /// <summary>
        /// Der Name des Schemaknotens innerhalb eines Knotens einer Export Control Datei.
        /// </summary>
        private const string SCHEMA_NODE = "Schema";
        
        /// <summary>
        /// Der Name des Referenzdatumknotens innerhalb eines Knotens einer Export Control Datei.
        /// </summary>
        private const string REFERENCE_DATE_NODE = "Referenzdatum";
        
        /// <summary>
        /// Der Name des Datumknotens innerhalb eines Knotens einer Export Control Datei.
        /// </summary>
        private const string DATE_NODE = "Datum";
        
        /// <summary>
        /// Der Name des Suchvorlagenknotens innerhalb eines Knotens einer Export Control Datei.
        /// </summary>
        private const string SEARCH_TEMPLATE_NODE = "Suchvorlage";
        
        /// <summary>
        /// Der Name des Suchtextknotens innerhalb eines Knotens einer Export Control Datei.
        /// </summary>
        private const string SEARCH_TEXT_NODE = "Suchtext";
        
        /// <summary>
        /// Der Name des Gesamtsummeknotens innerhalb eines Knotens einer Export Control Datei.
        /// </summary>
        private const string SUM_NODE = "Gesamtsumme";
        
        /// <summary>
        /// Der Name des Rezeptknotens innerhalb eines Knotens einer Export Control Datei.
        /// </summary>
        private const string RECIPE_NODE = "Rezept";
        
        /// <summary>
        /// Der Name des Speisenplanknotens innerhalb eines Knotens einer Export Control Datei.
        /// </summary>
        private const string DIET_NODE = "Speisenplan";
        
        /// <summary>
        /// Der Name des IDKnotens innerhalb eines Knotens einer Export Control Datei.
        /// </summary>
        private const string ID_NODE = "ID";
        
        /// <summary>
        /// Der Name des Suchschluesselknotens innerhalb eines Knotens einer Export Control Datei.
        /// </summary>
        private const string KEY_NODE = "Schluessel";
        
        /// <summary>
        /// Der Name des Namesknotens innerhalb eines Knotens einer Export Control Datei.
        /// </summary>
        private const string NAME_NODE = "Name";
        
        /// <summary>
        /// Der Name des Vornamesknotens innerhalb eines Knotens einer Export Control Datei.
        /// </summary>
        private const string FIRST_NAME_NODE = "Vorname";
        
        /// <summary>
        /// Der Name des Nachnamesknotens innerhalb eines Knotens einer Export Control Datei.
        /// </summary>
        private const string LAST_NAME_NODE = "Nachname";
        
        /// <summary>
        /// Der Name des Vonknotens innerhalb eines Knotens einer Export Control Datei.
        /// </summary>
        private const string FROM_NODE = "Von";
        
        /// <summary>
        /// Der Name des Bisknotens innerhalb eines Knotens einer Export Control Datei.
        /// </summary>
        private const string UNTIL_NODE = "Bis";
        
        /// <summary>
        /// Der Name des Tageknotens innerhalb eines Knotens einer Export Control Datei.
        /// </summary>
        private const string DAYS_NODE = "Tage";

        #endregion
        #region Message Prefixes

        /// <summary>
        /// Die Zeichenkette die eine Fehlermeldung indentifiziert.
        /// </summary>
        private const string ERROR_PREFIX = "Fehler: ";

        /// <summary>
        /// Die Zeichenkette die eine Explorationsmeldung indentifiziert.
        /// </summary>
        private const string INFO_PREFIX = "Info: ";

        #endregion
        #region Path

        /// <summary>
        /// Das Zeichen das die einzelnen Knoten innerhalb eines Pfades trennt.
        /// </summary>
        private const char PATH_DELIMITER = '\\';

        /// <summary>
        /// Das Zeichen das das Suffix einer Datei identifiziert.
        /// </summary>
        private const char FILE_SUFFIX_DELIMITER = '.';


        #endregion
        #region Filename

        /// <summary>
        /// Die Zeichenkette die den Dateinamen einleitet falls kein Name im Steuerdokument angegeben wird.
        /// </summary>
        private const string STANDARD_FILENAME_DATE_PREFIX = "Dokument - ";

        /// <summary>
        /// Die Formatierung des Datums innerhalb von Dateinamen falls kein Name im Steuerdokument angegeben wird.
        /// </summary>
        private const string STANDARD_FILENAME_DATE_FORMAT = "yyyy-MM-dd HH;mm";

        /// <summary>
        /// Die Zeichenkette die das Datum innerhalb von Dateinamen beschließt falls kein Name im Steuerdokument angegeben wird.
        /// </summary>
        private const string STANDARD_FILENAME_DATE_SUFFIX = "";

        /// <summary>
        /// Die Zeichenkette die die Zahl die die Duplikate von Dateinamen identifiziert einleitet falls kein Name im Steuerdokument angegeben wird.
        /// </summary>
        private const string STANDARD_FILENAME_DUPLICATE_PREFIX = " (";

        /// <summary>
        /// Die Zeichenkette die die Zahl die die Duplikate von Dateinamen identifiziert beschließt falls kein Name im Steuerdokument angegeben wird.
        /// </summary>
        private const string STANDARD_FILENAME_DUPLICATE_SUFFIX = ")";

        /// <summary>
        /// Die beginnende Zahl die Dateinamen im Fall von Duplikaten erhalten falls kein Name im Steuerdokument angegeben wird.
        /// </summary>
        private const int STANDARD_FILENAME_DUPLICATE_BEGINN = 2;


        #endregion
        #region Date

        /// <summary>
        /// Das Zeichen das zur Erkennung von universalen Datumsformatangaben verwendet wird.
        /// </summary>
        private const char UNIVERSAL_DATE_DETECT_CHAR = '-';

        /// <summary>
        /// Das universalen Datumsformat bestehend aus Jahr, Monat und Tag in durch UNIVERSAL_DATE_DETECT_CHAR getrennten Zahlen sortiert.
        /// </summary>
        private const string UNIVERSAL_DATE_FORMAT = "yyyy-MM-dd";

        #endregion


        #endregion


        
        /// <summary>
        /// Stellt die Export Control File im XML Format bereit.
        /// </summary>
        private XmlDocument controlFile;




        /// <summary>
        /// Speichert die Ausgabestufe.
        /// </summary>
        private OutputLevelValue outputLevel;

        /// <summary>
        /// Speichert die Liste der Meldungen.
        /// </summary>
        private IList<string> messages;

        /// <summary>
        /// Speichert die Liste der Explorationsmeldungen.
        /// </summary>
        private IList<string> infoMessages;
        
        /// <summary>
        /// Speichert die Liste der Fehlermeldungen.
        /// </summary>
        private IList<string> errorMessages;

        /// <summary>
        /// Speichert die Liste der sonstigen Meldungen.
        /// </summary>
        private IList<string> otherMessages;


        /// <summary>
        /// Stellt den TELROBEXSystem Datenbankkontext dar.
        /// </summary>
        private ALLEVIO_SQL_DatabaseEntities context;

        /// <summary>
        /// Stellt den Dateipfad des Steuerdokumentes dar.
        /// </summary>
        private string path;

        /// <summary>
        /// Stellt eine Verzeichnis der verwendeten Vorlagen dar.
        /// </summary>
        private Dictionary<string, string> templatePaths;

        /// <summary>
        /// Stellt eine Liste der temporär angelegten Vorlagen dar.
        /// </summary>
        private IList<string> tempTemplates;

        /// <summary>
        /// Stellt die Werte dar die in Kontrollfeldern als "Wahr" interpretiert werden.
        /// </summary>
        private static readonly string[] TRUE_VALUES = { "true", "1" };

        /// <summary>
        /// Stellt die Werte dar die in Kontrollfeldern als "Falsch" interpretiert werden.
        /// </summary>
        private static readonly string[] FALSE_VALUES = { "false", "0" };

        #endregion 
        #region Events
        
        /// <summary>
        /// Wird ausgelöst wenn eine neue Meldung existiert.
        /// </summary>
        public event EventHandler<BatchExportMessageEventArgs> Message;

        /// <summary>
        /// Wird ausgelöst wenn eine neue Explorationsmeldung existiert.
        /// </summary>
        public event EventHandler<BatchExportInfoEventArgs> InfoMessage;
        
        /// <summary>
        /// Wird ausgelöst wenn eine neue Fehlermeldung existiert.
        /// </summary>
        public event EventHandler<BatchExportErrorEventArgs> ErrorMessage;

        /// <summary>
        /// Wird ausgelöst wenn eine neue sonstige Meldung existiert.
        /// </summary>
        public event EventHandler<BatchExportMessageEventArgs> OtherMessage;
        
        #endregion
        #region Properties
        
        /// <summary>
        /// Stellt die Ausgabestufe bereit.
        /// </summary>
        /// <value>Die Ausgabestufe.</value>
        public OutputLevelValue OutputLevel
        {
            // OutputLevel is a flag set that onMessage reads for each message. Verbose is 7, which
            // is Errors (1), Infos (2) and Others (4) together, so every kind reaches the console;
            // Silent (0) matches no flag and prints nothing. The level only controls console
            // output: the message lists and events are filled at every level.
            get
            {
                return outputLevel;
            }
            // Any combination of the flags is accepted and takes effect from the next message on.
            // For example, Errors | Others (5) prints errors and uncategorised messages but no
            // info lines.
            set
            {
                outputLevel = value;
            }
        }
        /// <summary>
        /// Stellt bereit ob ein Dokument geladen ist.
        /// </summary>
        /// <value>Ob ein Dokument geladen ist.</value>
        public bool DocumentLoaded
        {
            get
            {
                // True only after a Load succeeded. A failed Load sets ControlFile back to null,
                // so this turns false even if an earlier document had been loaded.
                return ControlFile != null;
            }
        }
        
        /// <summary>
        /// Stellt die Mitteilungen bereit.
        /// </summary>
        /// <value>Die Mitteilungen.</value>
        public IList<string> AllMessages
        {
            get
            {
                // A new list is built on every read, so a caller can change it without touching
                // the interpreter, and it does not grow with later messages. Entries here carry
                // the "Fehler: " or "Info: " prefix; uncategorised messages have none.
                return new List<string>(messages);
            }
        }
        
        /// <summary>
        /// Stellt die Explorationsmitteilungen bereit.
        /// </summary>
        /// <value>Die Explorationsmitteilungen.</value>
        public IList<string> InfoMessages
        {
            get
            {
                // Copy of the info messages as passed in, without the "Info: " prefix that
                // AllMessages adds.
                return new List<string>(infoMessages);
            }
        }
        
        /// <summary>
        /// Stellt die Fehlermitteilungen bereit.
        /// </summary>
        /// <value>Die Fehlermitteilungen.</value>
        public IList<string> ErrorMessages
        {
            get
            {
                // Copy of the error messages without the "Fehler: " prefix; callers can check
                // Count to see whether a Load or a run reported any problem.
                return new List<string>(errorMessages);
            }
        }
        
        /// <summary>
        /// Stellt die sonstigen Mitteilungen bereit.
        /// </summary>
        /// <value>Die sonstigen Mitteilungen.</value>
        public IList<string> OtherMessages
        {
            get
            {
                // Copy of the uncategorised messages, for example the load messages of the Stream
                // and TextReader overloads.
                return new List<string>(otherMessages);
            }
        }
        

        /// <summary>
        /// Stellt alle Meldungen zusammengefasst bereit.
        /// </summary>
        /// <value>Die Mitteilungen.</value>
        public string CombinedMessages
        {
            get
            {
                // Joins the stored messages, prefixes included, each followed by a line break in
                // the order they arrived; with no messages the result is an empty string.
                StringBuilder all = new StringBuilder();
                foreach (string message in messages)
                {
                    all.AppendLine(message);
                }
                return all.ToString();
            }
        }
        
        /// <summary>
        /// Stellt die Explorationsmeldungen zusammengefasst bereit.
        /// </summary>
        /// <value>Die Explorationsmitteilungen.</value>
        public string CombinedInfoMessages
        {
            get
            {
                // Same joining as CombinedMessages, over the unprefixed info messages.
                StringBuilder all = new StringBuilder();
                foreach (string message in infoMessages)
                {
                    all.AppendLine(message);
                }
                return all.ToString();
            }
        }
        
        /// <summary>
        /// Stellt die Fehlermeldungen zusammengefasst bereit.
        /// </summary>
        /// <value>Die Fehlermitteilungen.</value>
        public string CombinedErrorMessages
        {
            get
            {
                // Same joining over the unprefixed error messages, handy for showing all problems
                // of one run in a single text.
                StringBuilder all = new StringBuilder();
                foreach (string message in errorMessages)
                {
                    all.AppendLine(message);
                }
                return all.ToString();
            }
        }
        
        /// <summary>
        /// Stellt die sonstigen Meldungen zusammengefasst bereit.
        /// </summary>
        /// <value>Die sonstigen Mitteilungen.</value>
        public string CombinedOtherMessages
        {
            get
            {
                // Same joining over the uncategorised messages.
                StringBuilder all = new StringBuilder();
                foreach (string message in otherMessages)
                {
                    all.AppendLine(message);
                }
                return all.ToString();
            }
        }

        /// <summary>
        /// Stellt das Steuerdokument für die Stapelverarbeitung von Exporten bereit.
        /// </summary>
        /// <value>Das Steuerdokument für die Stapelverarbeitung von Exporten.</value>
        public XmlDocument ControlFile
        {
            get
            {
                return controlFile;
            }

            // Private: only the constructor and the Load overloads change the document, so a
            // successful Load is the only way to make ProcessDocument usable.
            private set
            {
                controlFile = value;
            }
        }


        #endregion
        #region Constructors

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="SolriNixBatchExportInterpreter"/>.
        /// </summary>
        /// <param name="outputlevel">Die Ausgabestufe.</param>
        public SolriNixBatchExportInterpreter(OutputLevelValue outputlevel = OutputLevelValue.Verbose)
        {
            // All lists and the template cache are created here first because the other
            // constructors chain to this one and then call Load, which clears and fills the
            // message lists. The default level is Verbose.
            outputLevel = outputlevel;
            messages = new List<string>();
            infoMessages = new List<string>();
            errorMessages = new List<string>();
            otherMessages = new List<string>();
            templatePaths = new Dictionary<string, string>();
            tempTemplates = new List<string>();

            // With no document, ProcessDocument throws until a Load succeeds.
            ControlFile = null;
        }

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="SolriNixBatchExportInterpreter"/> basierend auf einem Export Control Dokument unter dem gegebenen Pfad.
        /// </summary>
        /// <param name="path">Der Pfad, unter dem sich das Dokument befindet.</param>
        /// <param name="outputlevel">Die Ausgabestufe.</param>
        public SolriNixBatchExportInterpreter(string path, OutputLevelValue outputlevel = OutputLevelValue.Verbose)
            : this(outputlevel)
        {
            // Malformed XML does not make construction fail: the instance is built with
            // DocumentLoaded false and the reason in ErrorMessages. Other load failures, such as
            // an unreadable file, are rethrown out of the constructor.
            Load(path);
        }

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="SolriNixBatchExportInterpreter"/> basierend auf einem Export Control Dokument im angegebenen Stream.
        /// </summary>
        /// <param name="stream">Der Stream, der das Dokument in XML enthält.</param>
        /// <param name="outputlevel">Die Ausgabestufe.</param>
        public SolriNixBatchExportInterpreter(Stream stream, OutputLevelValue outputlevel = OutputLevelValue.Verbose)
            : this(outputlevel)
        {
            // Same behaviour as the path constructor, reading from the stream instead.
            Load(stream);
        }

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="SolriNixBatchExportInterpreter"/> basierend auf einem Export Control Dokument im angegebenen TextReader.
        /// </summary>
        /// <param name="reader">Der TextReader, der das Dokument in XML enthält.</param>
        /// <param name="outputlevel">Die Ausgabestufe.</param>
        public SolriNixBatchExportInterpreter(TextReader reader, OutputLevelValue outputlevel = OutputLevelValue.Verbose)
            : this(outputlevel)
        {
            // Same behaviour as the path constructor, reading through the TextReader.
            Load(reader);
        }

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="SolriNixBatchExportInterpreter"/> basierend auf einem Export Control Dokument im angegebenen XmlReader.
        /// </summary>
        /// <param name="reader">Der XmlReader, der das Dokument in XML enthält.</param>
        /// <param name="outputlevel">Die Ausgabestufe.</param>
        public SolriNixBatchExportInterpreter(XmlReader reader, OutputLevelValue outputlevel = OutputLevelValue.Verbose)
            : this(outputlevel)
        {
            // Same behaviour as the path constructor, reading through the XmlReader.
            Load(reader);
        }

        #endregion


        #region Methods

        #region Load

        /// <summary>
        /// Lädt eine Export Control Datei eines SOLRINIX-Exportes im XML Format angegebenen Pfades.
        /// </summary>
        /// <param name="path">Der Pfad, unter dem sich das Dokument befindet.</param>
        public void Load(string path)
        {
            // Messages from an earlier load or run are discarded, so afterwards the lists hold
            // only what this load reported.
            clearMessages();
            XmlDocument document = new XmlDocument();
            // The path and XmlReader overloads report start and success as info messages, while
            // the Stream and TextReader overloads use uncategorised messages; those show up under
            // OtherMessages and are printed only when the Others flag is set.
            onInfoMessage("Beginne die Steuerdatei zu laden.");
            try
            {
                // The document is parsed into a local XmlDocument and only assigned to ControlFile
                // once parsing completed, so a half-read document is never kept.
                document.Load(path);
                ControlFile = document;
                onInfoMessage("Steuerdatei erfolgreich geladen.");
            }
            catch (XmlException exception)
            {
                // Malformed XML is reported and swallowed. ControlFile is reset so that a document
                // loaded earlier is not processed by mistake.
                ControlFile = null;
                onErrorMessage("Fehlerhafte XML Datei \"" + path + "\":\n" + exception.Message);
            }
            catch (Exception exception)
            {
                // Any other failure, such as a missing file or denied access, is recorded as an
                // error and then rethrown to the caller.
                ControlFile = null;
                onErrorMessage("Fehler beim Laden der Steuerdatei \"" + path + "\":\n" + exception.Message);
                throw exception;
            }
        }

        /// <summary>
        /// Lädt eine Export Control Datei eines SOLRINIX-Exportes im XML Format aus dem angegebenen Stream.
        /// </summary>
        /// <param name="stream">Der Stream, der das Dokument in XML enthält.</param>
        public void Load(Stream stream)
        {
            clearMessages();
            XmlDocument document = new XmlDocument();
            // Uncategorised message here, unlike the info messages of the path overload.
            onMessage("Beginne die Steuerdatei zu laden.");
            try
            {
                // Parsing starts at the stream's current position; ControlFile is set only after
                // the whole document was read.
                document.Load(stream);
                ControlFile = document;
                onMessage("Steuerdatei erfolgreich geladen.");
            }
            catch (XmlException exception)
            {
                // Malformed data is reported without the source name, since a stream has none; the
                // exception is not passed on.
                ControlFile = null;
                onErrorMessage("Fehlerhafte XML Daten:\n" + exception.Message);
            }
            catch (Exception exception)
            {
                // Non-XML failures are recorded and rethrown, leaving ControlFile null.
                ControlFile = null;
                onErrorMessage("Fehler beim Laden der Steuerdaten:\n" + exception.Message);
                throw exception;
            }
        }

        /// <summary>
        /// Lädt eine Export Control Datei eines SOLRINIX-Exportes im XML Format mit dem angegebenen TextReader.
        /// </summary>
        /// <param name="reader">Der TextReader, der das Dokument in XML enthält.</param>
        public void Load(TextReader reader)
        {
            clearMessages();
            XmlDocument document = new XmlDocument();
            // Uncategorised message, as in the Stream overload.
            onMessage("Beginne die Steuerdatei zu laden.");
            try
            {
                document.Load(reader);
                ControlFile = document;
                onMessage("Steuerdatei erfolgreich geladen.");
            }
            catch (XmlException exception)
            {
                // Same handling as the other overloads: malformed XML is reported, not thrown, and
                // no document stays loaded.
                ControlFile = null;
                onErrorMessage("Fehlerhafte XML Daten:\n" + exception.Message);
            }
            catch (Exception exception)
            {
                ControlFile = null;
                onErrorMessage("Fehler beim Laden der Steuerdaten:\n" + exception.Message);
                throw exception;
            }
        }

        /// <summary>
        /// Lädt eine Export Control Datei eines SOLRINIX-Exportes im XML Format mit dem angegebenen XmlReader.
        /// </summary>
        /// <param name="reader">Der XmlReader, der das Dokument in XML enthält.</param>
        public void Load(XmlReader reader)
        {
            clearMessages();
            XmlDocument document = new XmlDocument();
            // Info message, as in the path overload.
            onInfoMessage("Beginne die Steuerdatei zu laden.");
            try
            {
                // The XmlReader's own settings control how the document is read; its parse errors
                // arrive as XmlException and are handled below.
                document.Load(reader);
                ControlFile = document;
                onInfoMessage("Steuerdatei erfolgreich geladen.");
            }
            catch (XmlException exception)
            {
                ControlFile = null;
                onErrorMessage("Fehlerhafte XML Daten:\n" + exception.Message);
            }
            catch (Exception exception)
            {
                ControlFile = null;
                onErrorMessage("Fehler beim Laden der Steuerdaten:\n" + exception.Message);
                throw exception;
            }
        }

        #endregion
        #region Process

        /// <summary>
        /// Arbeitet die Steuerungsdatei ab.
        /// </summary>
        public void ProcessDocument()
        {
            
            
            // Clearing here also drops the messages of the preceding Load, so callers who need
            // them must read them before starting processing.
            clearMessages();
            
            // Precondition: a document must be loaded. The error is recorded in the message lists
            // and also thrown as InvalidOperationException.
            if (ControlFile == null)
            {
                onErrorMessage("Es wurde noch keine XML Datei zur Steuerung der Stapelverarbeitung geladen!");
                throw new InvalidOperationException("Es wurde noch keine XML Datei zur Steuerung der Stapelverarbeitung geladen!");
            }
            
            onInfoMessage("Beginne die Abarbeitung der Steuerdatei.");
            
            
            // The database context is created once and kept in the field, so later calls on the
            // same instance reuse it. If creating it fails, the error is reported and rethrown
            // before any node is visited, so no temporary templates exist yet.
            if (context == null)
            {
                onInfoMessage("Öffne Datenbankverbindung.");
                try
                {
                    context = ALLEVIO_SQL_DatabaseEntities.New();
                    onInfoMessage("Datenbankverbindung geöffnet.");
                }
                catch (Exception exception)
                {
                    onErrorMessage("Fehler beim öffnen der Datenbankverbindung:\n" + exception.Message);
                    throw exception;
                }
            }
            
            #region Control File
            
            // Takes the document's direct children apart from the XML declaration and comments. A
            // document with a declaration, a comment and one SolriNix_Ausleitung element leaves
            // exactly one node.
            IList<XmlNode> rootNodes = ControlFile.ChildNodes.OfType<XmlNode>().Where(node => node.Name != XML_NODE && node.Name != COMMENT_NODE).ToList();
            
            // A wrong count is only reported: with two root elements both are still visited below,
            // and with none there is nothing to do.
            if (rootNodes.Count != 1)
            {
                onErrorMessage("Die Steuerungsdatei darf nur genau ein Hauptelement enthalten!");
            }
            
            // Anything that escapes the root visitor becomes an error message instead of an
            // exception, so ProcessDocument returns normally and the finally block still cleans
            // up.
            try
            {
                foreach (XmlNode rootNode in rootNodes)
                {
                    VisitRootNode(rootNode);
                }
            }
            catch (Exception exception)
            {
                onErrorMessage(exception.Message);
            }
            finally
            {
                // Temporary template files are deleted even after an error. A file that cannot be
                // deleted is left behind silently. The template lookups are forgotten with them, so
                // a later run on this instance writes its templates anew.
                foreach (string path in tempTemplates)
                {
                    try
                    {
                        File.Delete(path);
                    }
                    catch (Exception)
                    {
                        
                    }
                }
                tempTemplates.Clear();
                templatePaths.Clear();
            }
            

            #endregion
            
            // Reached after any error caught above; only the missing-document and database
            // exceptions skip this message.
            onInfoMessage("Abarbeitung der Steuerdatei beendet.");
        }
        #endregion
        #region Visitors

        /// <summary>
        /// Only an element named SolriNix_Ausleitung, in any letter case, is processed. Any other
        /// top-level element is reported and skipped, so its children are never visited.
        /// </summary>
        private void VisitRootNode(XmlNode rootNode)
        {

            // A wrong root is reported and skipped, and its children are not looked at.
            if (!rootNode.Name.EqualsCaseInsensitive(ROOT_NODE))
            {
                onErrorMessage("Der Knoten \"" + rootNode.Name + "\" entspricht keinem Hauptknoten einer Steuerungsdatei der Stapelverarbeitung!");
                return;
            }
            
            // The directory must be set before any file element is visited, since
            // VisitFilePathNode builds every output path from the path field.
            VisitDirectoryPathNode(rootNode);

            // Children are handled in document order. The Pfad child is skipped here because it
            // was read above; DIRECTORY_PATH_NODE and FILE_PATH_NODE hold the same name. Comments
            // pass through VisitUnknownNode without a message, while stray text directly in the
            // root is reported as an unknown "#text" node.
            foreach (XmlNode node in rootNode.ChildNodes)
            {
                // Each file element has its own try block: if one file fails, its error is
                // recorded and the following files are still produced.
                try
                {
                    if (!node.Name.EqualsCaseInsensitive(FILE_PATH_NODE))
                    {
                        if (node.Name.EqualsCaseInsensitive(DOCX_FILE_NODE))
                        {
                            VisitDOCXFileNode(node);
                        }
                        else if (node.Name.EqualsCaseInsensitive(ODT_FILE_NODE))
                        {
                            VisitODTFileNode(node);
                        }
                        else if (node.Name.EqualsCaseInsensitive(XLSX_FILE_NODE))
                        {
                            VisitXLSXFileNode(node);
                        }
                        else if (node.Name.EqualsCaseInsensitive(ODS_FILE_NODE))
                        {
                            VisitODSFileNode(node);
                        }
                        else if (node.Name.EqualsCaseInsensitive(PDF_FILE_NODE))
                        {
                            VisitPDFFileNode(node);
                        }
                        else if (node.Name.EqualsCaseInsensitive(ZIP_FILE_NODE))
                        {
                            VisitZIPFileNode(node);
                        }
                        else
                        {
                            VisitUnknownNode(node);
                        }
                    }
                }
                catch (Exception exception)
                {
                    onErrorMessage(exception.Message);
                }
            }
            
        }

        private void VisitDirectoryPathNode(XmlNode parentNode)
        {
            // Pfad is optional here. If it appears more than once, VisitSingleNode reports it and
            // the first one is used.
            XmlNode node = VisitSingleNode(parentNode, DIRECTORY_PATH_NODE, true);
            path = string.Empty;
            if (node != null)
            {
                // Surrounding whitespace and trailing slashes or backslashes are removed so a
                // separator can be appended later. For example " C:\Export\ " becomes "C:\Export".
                path = node.InnerText.Trim().TrimEnd('\\', '\\', '/');
            }
            // A missing or blank Pfad falls back to the DokumentenPfad setting, trimmed the same
            // way. If that is empty too, the path stays empty and every output path starts with a
            // backslash.
            if (path == string.Empty)
            {
                path = TELROBEXSystem.Properties.Settings.Default.DokumentenPfad.Trim().TrimEnd('\\', '\\', '/');
            }
        }
        
        private string VisitFilePathNode(XmlNode parentNode, string standardSuffix)
        {
            // Each file element may carry its own Pfad; it names the file inside the directory and
            // is optional.
            XmlNode node = VisitSingleNode(parentNode, FILE_PATH_NODE, true);
            string filePath = string.Empty;
            // Without a file name the name is built from "Dokument - " and the current time to the
            // minute ("yyyy-MM-dd HH;mm", with a semicolon between hours and minutes), followed by
            // the default suffix such as ".docx".
            if (node == null)
            {
                string filename = path + PATH_DELIMITER + STANDARD_FILENAME_DATE_PREFIX + DateTime.Now.ToString(STANDARD_FILENAME_DATE_FORMAT) + STANDARD_FILENAME_DATE_SUFFIX;
                string suffix = standardSuffix;
                filePath = filename + suffix;
                
                // If that name is taken, a counter starting at 2 is inserted before the suffix and
                // raised until no file exists: "Dokument - <time>.docx" becomes "Dokument - <time>
                // (2).docx", then " (3)", and so on. Because each file element is finished before
                // the next one is visited, a second unnamed document in the same minute finds the
                // first on disk.
                if (File.Exists(filePath))
                {
                    int duplicate = STANDARD_FILENAME_DUPLICATE_BEGINN;
                    filename += STANDARD_FILENAME_DUPLICATE_PREFIX;
                    suffix = STANDARD_FILENAME_DUPLICATE_SUFFIX + suffix;
                    do
                    {
                        filePath = filename + duplicate + suffix;
                        ++duplicate;
                    } while (File.Exists(filePath));
                }
            }
            else
            {
                // A given name goes through ReplaceInvalidPathCharacters and is not checked for an
                // existing file, so the exporter receives that path even if the file is already
                // there.
                string fileName = node.InnerText.ReplaceInvalidPathCharacters();
                // Any dot counts as a suffix: "Bericht" becomes "Bericht.docx", while "Bericht.v2"
                // is used as is and gets no ".docx".
                if (fileName.Contains(FILE_SUFFIX_DELIMITER))
                {
                    filePath = path + PATH_DELIMITER + fileName;
                }
                else
                {
                    filePath = path + PATH_DELIMITER + fileName + standardSuffix;
                }
            }
            
            return filePath;
        }
        
        private void VisitZIPFileNode(XmlNode node)
        {
            // Only an info message is written. The children of a ZIP element are not inspected, so
            // mistakes inside it are not reported.
            onInfoMessage("Zip Funktionalität ist aktuell nicht implementiert!");
        }
        
        private void VisitPDFFileNode(XmlNode node)
        {
            // As with ZIP, only an info message; the element's content is ignored.
            onInfoMessage("PDF Funktionalität ist aktuell nicht implementiert!");
        }

        private void VisitDOCXFileNode(XmlNode docxNode)
        {
            // The target path is resolved before the exporter is created, since the exporter takes
            // it in its constructor.
            string filePath = VisitFilePathNode(docxNode, ".docx");
            
            // Order matters: create the exporter, let the child reports feed it, then Finish.
            // VisitTextDocumentNode catches errors per child, so Finish still runs when one report
            // fails; an exception from the constructor or Finish goes to the catch in
            // VisitRootNode.
            DOCXExport document = new DOCXExport(filePath, true);
            
            onInfoMessage("Erzeuge Dokument: \"" + filePath + "\"");
            VisitTextDocumentNode(document, docxNode);
            document.Finish();
            onInfoMessage("Erzeugung des Dokumentes abgeschlossen.");
        }
        
        private void VisitODTFileNode(XmlNode odtNode)
        {
            string filePath = VisitFilePathNode(odtNode, ".odt");
            
            // Same sequence as for DOCX, with ".odt" as default suffix and the ODT exporter.
            ODTExport document = new ODTExport(filePath, true);
            
            onInfoMessage("Erzeuge Dokument: \"" + filePath + "\"");
            VisitTextDocumentNode(document, odtNode);
            document.Finish();
            onInfoMessage("Erzeugung des Dokumentes abgeschlossen.");
        }
        
        private void VisitXLSXFileNode(XmlNode xlsxNode)
        {
            string filePath = VisitFilePathNode(xlsxNode, ".xlsx");
            
            // Same sequence with the XLSX exporter; spreadsheet files take the table reports from
            // VisitTableDocumentNode.
            XLSXExport document = new XLSXExport(filePath, true);
            
            onInfoMessage("Erzeuge Dokument: \"" + filePath + "\"");
            VisitTableDocumentNode(document, xlsxNode);
            document.Finish();
            onInfoMessage("Erzeugung des Dokumentes abgeschlossen.");
        }
        
        private void VisitODSFileNode(XmlNode odsNode)
        {
            string filePath = VisitFilePathNode(odsNode, ".ods");
            
            // Same sequence with the ODS exporter and ".ods" as default suffix.
            ODSExport document = new ODSExport(filePath, true);
            
            onInfoMessage("Erzeuge Dokument: \"" + filePath + "\"");
            VisitTableDocumentNode(document, odsNode);
            document.Finish();
            onInfoMessage("Erzeugung des Dokumentes abgeschlossen.");
        }
        
        private void VisitTextDocumentNode(TextDocumentExport documentGenerator, XmlNode textDocumentNode)
        {
            
            // Each child is dispatched by name, and every report goes to the same generator in
            // document order. Pfad is skipped because VisitFilePathNode already used it.
            // Spreadsheet report names such as Rezept_Aufbau are unknown here and are reported.
            foreach (XmlNode childNode in textDocumentNode)
            {
                // Per-child try: a report that throws is recorded and the remaining reports in the
                // same document are still processed.
                try
                {
                    if (!childNode.Name.EqualsCaseInsensitive(FILE_PATH_NODE))
                    {
                        if (childNode.Name.EqualsCaseInsensitive(EATING_EVALUATION_SHORT_NODE))
                        {
                            VisitEatingEvaluationShortNode(documentGenerator, childNode);
                        }
                        else if (childNode.Name.EqualsCaseInsensitive(EATING_EVALUATION_NODE))
                        {
                            VisitEatingEvaluationNode(documentGenerator, childNode);
                        }
                        else if (childNode.Name.EqualsCaseInsensitive(PARAMETER_EVALUATION_NODE))
                        {
                            VisitParameterEvaluationNode(documentGenerator, childNode);
                        }
                        else if (childNode.Name.EqualsCaseInsensitive(SESSION_PROTOCOL_NODE))
                        {
                            VisitSessionProtocollNode(documentGenerator, childNode);
                        }
                        else if (childNode.Name.EqualsCaseInsensitive(SERIAL_LETTER_NODE))
                        {
                            VisitSerialLetterNode(documentGenerator, childNode);
                        }
                        else if (childNode.Name.EqualsCaseInsensitive(MENUE_PLAN_NODE))
                        {
                            VisitMenuePlanNode(documentGenerator, childNode);
                        }
                        else if (childNode.Name.EqualsCaseInsensitive(RECIPE_BOOKLET_NODE))
                        {
                            VisitRecipeBookletNode(documentGenerator, childNode);
                        }
                        else if (childNode.Name.EqualsCaseInsensitive(SHOPPING_LIST_NODE))
                        {
                            VisitShoppingListNode(documentGenerator, childNode);
                        }
                        else if (childNode.Name.EqualsCaseInsensitive(RECIPE_DOCUMENT_NODE))
                        {
                            VisitRecipeDocumentNode(documentGenerator, childNode);
                        }
                        else
                        {
                            VisitUnknownNode(childNode);
                        }
                    }
                }
                catch (Exception exception)
                {
                    onErrorMessage(exception.Message);
                }
            }
        }

        private void VisitTableDocumentNode(SpreadsheetDocumentExport documentGenerator, XmlNode tableDocumentNode)
        {

            // Spreadsheet counterpart of VisitTextDocumentNode: the five table reports are known,
            // while text report names such as Serienbrief end up as unknown nodes.
            foreach (XmlNode childNode in tableDocumentNode)
            {
                // Per-child try, so one failing table report does not stop the others in the same
                // file.
                try
                {
                    if (!childNode.Name.EqualsCaseInsensitive(FILE_PATH_NODE))
                    {
                        if (childNode.Name.EqualsCaseInsensitive(RECIPE_SETUP_NODE))
                        {
                            VisitRecipeSetupNode(documentGenerator, childNode);
                        }
                        else if (childNode.Name.EqualsCaseInsensitive(DIET_PLAN_NODE))
                        {
                            VisitDietPlanNode(documentGenerator, childNode);
                        }
                        else if (childNode.Name.EqualsCaseInsensitive(EATING_ANALYSE_NODE))
                        {
                            VisitEatingAnalyseNode(documentGenerator, childNode);
                        }
                        else if (childNode.Name.EqualsCaseInsensitive(DIET_ANALYSE_NODE))
                        {
                            VisitDietAnalyseNode(documentGenerator, childNode);
                        }
                        else if (childNode.Name.EqualsCaseInsensitive(FOOD_LIST_NODE))
                        {
                            VisitFoodListNode(documentGenerator, childNode);
                        }
                        else
                        {
                            VisitUnknownNode(childNode);
                        }
                    }
                }
                catch (Exception exception)
                {
                    onErrorMessage(exception.Message);
                }
            }
        }
        
        
        
        
        
        private void VisitEatingEvaluationShortNode(TextDocumentExport documentGenerator, XmlNode eatingEvaluationShortNode)
        {
            // All children are read before anything is checked, so one pass reports every problem
            // in the node. Without a Vorlage the generator's standard short-evaluation template is
            // used; "K" is passed as the category for the database lookup.
            string template = VisitSingleTemplateNode(eatingEvaluationShortNode, documentGenerator.StandardSuffix, documentGenerator.StandardAuswertungVerzehrKurzVorlage, "K");
            // Klient and Von are required (a missing one is reported), while Bis and Tage are
            // optional.
            Klient client = VisitSingleClientNode(eatingEvaluationShortNode, false);
            DateTime? from = VisitSingleFromNode(eatingEvaluationShortNode, false);
            DateTime? until = VisitSingleUntilNode(eatingEvaluationShortNode, true);
            int? days = VisitSingleDaysNode(eatingEvaluationShortNode, true);
            
            // Any child other than the five listed is reported as invalid.
            VisitUnknownNodes(eatingEvaluationShortNode, TEMPLATE_NODE, CLIENT_NODE, FROM_NODE, UNTIL_NODE, DAYS_NODE);
            
            // If a required value could not be resolved, nothing is generated; the reasons were
            // already recorded by the readers.
            if (template != null && client != null && from != null)
            {
                // A Tage value that is not a whole number reads as null, the same as a missing
                // one, so "<Tage>abc</Tage>" without Bis ends here with this error.
                if (until == null && days == null)
                {
                    onErrorMessage("Beim \"" + EATING_EVALUATION_SHORT_NODE + "\"-Knoten muss mindestens entweder ein gültiger \"" + UNTIL_NODE + "\"-Knoten oder ein gültiger \"" + DAYS_NODE + "\"-Knoten angegeben werden!");
                    return;
                }
                
                // The overload follows what is present: with only Tage 7, the from-date and 7 days
                // are passed; with only Bis, the from-date and end date; with both, all three.
                if (until == null)
                {
                    documentGenerator.erzeugeAuswertungVerzehrKurz(template, client, from.Value, (int)days, true);
                }
                else if (days == null)
                {
                    documentGenerator.erzeugeAuswertungVerzehrKurz(template, client, from.Value, (DateTime)until, true);
                }
                else
                {
                    documentGenerator.erzeugeAuswertungVerzehrKurz(template, client, from.Value, (DateTime)until, (int)days, true);
                }
            }
        }
        
        private void VisitEatingEvaluationNode(TextDocumentExport documentGenerator, XmlNode eatingEvaluationNode)
        {
            // Same structure as the short evaluation, using the standard evaluation template and
            // "A" as category.
            string template = VisitSingleTemplateNode(eatingEvaluationNode, documentGenerator.StandardSuffix, documentGenerator.StandardAuswertungVerzehrVorlage, "A");
            Klient client = VisitSingleClientNode(eatingEvaluationNode, false);
            DateTime? from = VisitSingleFromNode(eatingEvaluationNode, false);
            DateTime? until = VisitSingleUntilNode(eatingEvaluationNode, true);
            int? days = VisitSingleDaysNode(eatingEvaluationNode, true);
            
            VisitUnknownNodes(eatingEvaluationNode, TEMPLATE_NODE, CLIENT_NODE, FROM_NODE, UNTIL_NODE, DAYS_NODE);
            
            // Template, client and from-date must all be resolved; otherwise no evaluation is
            // generated and only the earlier messages remain.
            if (template != null && client != null && from != null)
            {
                if (until == null && days == null)
                {
                    onErrorMessage("Beim \"" + EATING_EVALUATION_NODE + "\"-Knoten muss mindestens entweder ein gültiger \"" + UNTIL_NODE + "\"-Knoten oder ein gültiger \"" + DAYS_NODE + "\"-Knoten angegeben werden!");
                    return;
                }
                
                // Same overload choice as in the short evaluation: Tage alone, Bis alone, or both
                // together.
                if (until == null)
                {
                    documentGenerator.erzeugeAuswertungVerzehr(template, client, from.Value, (int)days, true);
                }
                else if (days == null)
                {
                    documentGenerator.erzeugeAuswertungVerzehr(template, client, from.Value, (DateTime)until, true);
                }
                else
                {
                    documentGenerator.erzeugeAuswertungVerzehr(template, client, from.Value, (DateTime)until, (int)days, true);
                }
            }
        }
        
        /// <summary>
        /// The date is read from Datum. Without a valid date, the overload without a reference date
        /// is used.
        /// </summary>
        private void VisitParameterEvaluationNode(TextDocumentExport documentGenerator, XmlNode parameterEvaluationNode)
        {
            // Template from Vorlage with category "M" or the standard parameter template; Klient
            // is required.
            string template = VisitSingleTemplateNode(parameterEvaluationNode, documentGenerator.StandardSuffix, documentGenerator.StandardAuswertungParameterVorlage, "M");
            Klient client = VisitSingleClientNode(parameterEvaluationNode, false);
            // An unreadable Datum yields null with no message of its own, so such a date is
            // silently treated as absent.
            DateTime? referenceDate = VisitSingleDateNode(parameterEvaluationNode, true);
            
            VisitUnknownNodes(parameterEvaluationNode, TEMPLATE_NODE, CLIENT_NODE, DATE_NODE);
            
            if (template != null && client != null)
            {
                if (referenceDate == null)
                {
                    documentGenerator.erzeugeAuswertungParameter(template, client, true);
                }
                else
                {
                    documentGenerator.erzeugeAuswertungParameter(template, client, (DateTime)referenceDate, true);
                }
            }
        }
        
        /// <summary>
        /// Von and Bis are both optional. Bis selects the range overload (from the first session
        /// when Von is missing), Von alone selects the open-ended one, and neither selects the full
        /// protocol.
        /// </summary>
        private void VisitSessionProtocollNode(TextDocumentExport documentGenerator, XmlNode sessionProtocollNode)
        {
            // Template with category "Z" or the standard session protocol template; only Klient is
            // required.
            string template = VisitSingleTemplateNode(sessionProtocollNode, documentGenerator.StandardSuffix, documentGenerator.StandardSitzungsprotokollVorlage, "Z");
            Klient client = VisitSingleClientNode(sessionProtocollNode, false);
            DateTime? from = VisitSingleFromNode(sessionProtocollNode, true);
            DateTime? until = VisitSingleUntilNode(sessionProtocollNode, true);
            
            VisitUnknownNodes(sessionProtocollNode, TEMPLATE_NODE, CLIENT_NODE, FROM_NODE, UNTIL_NODE);
            
            if (template != null && client != null)
            {
                if (until != null)
                {
                    // When Bis is given and Von is not, DateTime.MinValue is passed as the start.
                    documentGenerator.erzeugeSitzungsprotokoll(template, client, from ?? DateTime.MinValue, (DateTime)until, true);
                }
                else if (from != null)
                {
                    documentGenerator.erzeugeSitzungsprotokoll(template, client, (DateTime)from, true);
                }
                else
                {
                    documentGenerator.erzeugeSitzungsprotokoll(template, client, true);
                }
            }
        }
        
        private void VisitSerialLetterNode(TextDocumentExport documentGenerator, XmlNode serialLetterNode)
        {
            // Serienbrief needs both Klient and Absender; Titel is optional.
            string template = VisitSingleTemplateNode(serialLetterNode, documentGenerator.StandardSuffix, documentGenerator.StandardSerienbriefVorlage, "S");
            Klient client = VisitSingleClientNode(serialLetterNode, false);
            Kontakt sender = VisitSingleSenderNode(serialLetterNode, false);
            // Titel is read as trimmed text. A present but empty Titel gives an empty string, not
            // null, so the overload with a title is then used.
            string title = VisitSingleTitleNode(serialLetterNode, true);
            
            VisitUnknownNodes(serialLetterNode, TEMPLATE_NODE, TITLE_NODE, CLIENT_NODE, SENDER_NODE);
            
            // Letters are generated only when template, client and sender were all resolved.
            if (template != null && client != null && sender != null)
            {
                if (title == null)
                {
                    documentGenerator.erzeugeSerienbrief(template, client, sender, true);
                }
                else
                {
                    documentGenerator.erzeugeSerienbrief(template, client, sender, title, true);
                }
            }
        }
        
        private void VisitMenuePlanNode(TextDocumentExport documentGenerator, XmlNode menuePlanNode)
        {
            // Template with category "P" or the standard menu plan template.
            string template = VisitSingleTemplateNode(menuePlanNode, documentGenerator.StandardSuffix, documentGenerator.StandardMenuePlanVorlage, "P");
            // Any number of Speisenplan children is allowed here; those that cannot be resolved
            // are dropped after their own error messages.
            IEnumerable<Speisenplan> dietNodes = VisitDietNodesList(menuePlanNode);
            DateTime? date = VisitSingleDateNode(menuePlanNode, true);
            
            VisitUnknownNodes(menuePlanNode, TEMPLATE_NODE, DIET_NODE, DATE_NODE);
            
            // Checked before the template: if no plan could be resolved, this error is added and
            // nothing is generated.
            if (!dietNodes.Any())
            {
                onErrorMessage("Beim \"" + MENUE_PLAN_NODE + "\"-Knoten muss mindestens ein gültiger \"" + DIET_NODE + "\"-Knoten angegeben werden!");
                return;
            }
            
            // The date is optional; without a valid one the overload without a date is used.
            if (template != null)
            {
                if (date == null)
                {
                    documentGenerator.erzeugeMenuePlan(template, dietNodes, true);
                }
                else
                {
                    documentGenerator.erzeugeMenuePlan(template, (DateTime)date, dietNodes, true);
                }
            }
        }
        
        private void VisitRecipeBookletNode(TextDocumentExport documentGenerator, XmlNode recipeBookletNode)
        {
            // The booklet template comes from Vorlage_Broschuere with category "I". The element is
            // not optional, so a missing one is reported, yet the standard booklet template is
            // still resolved.
            string templateBooklet = VisitSingleTemplateBookletNode(recipeBookletNode, documentGenerator.StandardSuffix, documentGenerator.StandardRezeptBroschuerenVorlage);
            // The recipe template comes from Vorlage_Rezept. When that element is missing, null is
            // returned with an error, and then the booklet below is not generated.
            string templateRecipe = VisitSingleTemplateRecipeNode(recipeBookletNode, documentGenerator.StandardSuffix, documentGenerator.StandardRezeptDokumentVorlage);
            // Plans and recipes are both collected as lists; either may be empty, and unresolved
            // entries are dropped.
            IEnumerable<Speisenplan> dietNodes = VisitDietNodesList(recipeBookletNode);
            IEnumerable<Rezept> recipeNodes = VisitRecipeNodesList(recipeBookletNode);
            
            VisitUnknownNodes(recipeBookletNode, TEMPLATE_BOOKLET_NODE, TEMPLATE_RECIPE_NODE, RECIPE_NODE, DIET_NODE);
            
            // At least one plan or one recipe must have been resolved.
            if (!dietNodes.Any() && !recipeNodes.Any())
            {
                onErrorMessage("Beim \"" + RECIPE_BOOKLET_NODE + "\"-Knoten müssen entweder gültige \"" + DIET_NODE + "\"-Knoten oder gültige \"" + RECIPE_NODE + "\"-Knoten angegeben werden!");
                return;
            }
            
            if (templateBooklet != null && templateRecipe != null)
            {
                // Both lists go into one call, so a booklet can mix plans and single recipes.
                documentGenerator.erzeugeRezeptBroschuere(templateBooklet, templateRecipe, dietNodes, recipeNodes, true);
            }
        }
        
        private void VisitShoppingListNode(TextDocumentExport documentGenerator, XmlNode shoppingListNode)
        {
            // Template with category "E" or the standard shopping list template.
            string template = VisitSingleTemplateNode(shoppingListNode, documentGenerator.StandardSuffix, documentGenerator.StandardEinkaufslistenVorlage, "E");
            // Exactly one Speisenplan is expected; more than one is reported and the first is
            // used.
            Speisenplan dietNode = VisitSingleDietNode(shoppingListNode, false);
            
            VisitUnknownNodes(shoppingListNode, TEMPLATE_NODE, DIET_NODE);
            
            // Checked before the template, so a missing plan stops here with an error even if the
            // template resolved.
            if (dietNode == null)
            {
                onErrorMessage("Beim \"" + SHOPPING_LIST_NODE + "\"-Knoten muss ein gültiger \"" + DIET_NODE + "\"-Knoten angegeben werden!");
                return;
            }
            
            if (template != null)
            {
                documentGenerator.erzeugeEinkaufsliste(template, dietNode, true);
            }
        }
        
        private void VisitRecipeDocumentNode(TextDocumentExport documentGenerator, XmlNode recipeDocumentNode)
        {
            // Uses the same standard template and category "R" as the recipe template of a
            // booklet.
            string template = VisitSingleTemplateNode(recipeDocumentNode, documentGenerator.StandardSuffix, documentGenerator.StandardRezeptDokumentVorlage, "R");
            // Rezept is required. An unresolved recipe has already been reported by
            // VisitRecipeNode, so only the generation is skipped here.
            Rezept recipeNode = VisitSingleRecipeNode(recipeDocumentNode, false);
            
            VisitUnknownNodes(recipeDocumentNode, TEMPLATE_NODE, RECIPE_NODE);
            
            if (template != null && recipeNode != null)
            {
                documentGenerator.erzeugeRezeptDokument(template, recipeNode, true);
            }
        }
        
        private void VisitRecipeSetupNode(SpreadsheetDocumentExport documentGenerator, XmlNode recipeSetupNode)
        {
            // Spreadsheet report with category "C"; unlike the text reports, no trailing boolean
            // is passed to the generator.
            string template = VisitSingleTemplateNode(recipeSetupNode, documentGenerator.StandardSuffix, documentGenerator.StandardRezeptAufbauVorlage, "C");
            Rezept recipeNode = VisitSingleRecipeNode(recipeSetupNode, false);
            
            VisitUnknownNodes(recipeSetupNode, TEMPLATE_NODE, RECIPE_NODE);
            
            // The recipe is checked only after the template resolved, and a missing recipe adds
            // this error on top of those from the recipe lookup.
            if (template != null)
            {
                if (recipeNode == null)
                {
                    onErrorMessage("Beim \"" + RECIPE_SETUP_NODE + "\"-Knoten muss ein gültiger \"" + RECIPE_NODE + "\"-Knoten angegeben werden!");
                    return;
                }
                
                documentGenerator.erzeugeRezeptAufbauDokument(template, recipeNode);
            }
        }
        
        private void VisitDietPlanNode(SpreadsheetDocumentExport documentGenerator, XmlNode dietPlanNode)
        {
            // An empty category makes the database template search match any category.
            string template = VisitSingleTemplateNode(dietPlanNode, documentGenerator.StandardSuffix, documentGenerator.StandardSpeisenplanVorlage, string.Empty);
            // Klient and Speisenplan are both optional, but at least one is needed.
            Klient client = VisitSingleClientNode(dietPlanNode, true);
            Speisenplan dietNode = VisitSingleDietNode(dietPlanNode, true);
            
            VisitUnknownNodes(dietPlanNode, TEMPLATE_NODE, CLIENT_NODE, DIET_NODE);
            
            if (template != null)
            {
                // The misspelt wording of this error text is emitted as written.
                if (client == null && dietNode == null)
                {
                    onErrorMessage("Beim \"" + DIET_PLAN_NODE + "\"-Knoten muss mindestens entweder ein gültiger "
                        + "ein \"" + DIET_NODE + "\"-Knoten oder ein gültiger \"" + CLIENT_NODE + "\"-Knoten angegeben werden!");
                    return;
                }
                
                // With both present, two outputs are made: first for the plan, then for the
                // client.
                if (dietNode != null)
                {
                    documentGenerator.erzeugeSpeisenplanDokument(template, dietNode);
                }
                if (client != null)
                {
                    // Only the client call has its own try, so its failure is recorded while the
                    // plan output stays. A failure of the plan call goes to the caller's catch and
                    // the client call is skipped.
                    try
                    {
                        documentGenerator.erzeugeSpeisenplanDokument(template, client);
                    }
                    catch (Exception exception)
                    {
                        onErrorMessage(exception.Message);
                    }
                }
            }
        }
        
        private void VisitEatingAnalyseNode(SpreadsheetDocumentExport documentGenerator, XmlNode eatingAnalyseNode)
        {
            // Category "N", which the diet analysis uses as well.
            string template = VisitSingleTemplateNode(eatingAnalyseNode, documentGenerator.StandardSuffix, documentGenerator.StandardAnalyseVerzehrVorlage, "N");
            // Schema, Klient, Von and Bis are required; Referenzdatum, Tage and Gesamtsumme are
            // optional.
            Inhaltsstoff_Konfig schema = VisitSingleSchemaNode(eatingAnalyseNode, false);
            Klient client = VisitSingleClientNode(eatingAnalyseNode, false);
            DateTime? from = VisitSingleFromNode(eatingAnalyseNode, false);
            DateTime? until = VisitSingleUntilNode(eatingAnalyseNode, false);
            DateTime? referenceDate = VisitSingleReferenceDateNode(eatingAnalyseNode, true);
            int? days = VisitSingleDaysNode(eatingAnalyseNode, true);
            bool? sum = VisitSingleSumNode(eatingAnalyseNode, true);
            
            VisitUnknownNodes(eatingAnalyseNode, TEMPLATE_NODE, SCHEMA_NODE, CLIENT_NODE, FROM_NODE,
                              UNTIL_NODE, REFERENCE_DATE_NODE, DAYS_NODE, SUM_NODE);
            
            // All five required values must be resolved; otherwise nothing is generated.
            if (template != null && schema != null && client != null && from != null && until != null)
            {
                /* now we have 4 cases of <ReferenceDate> or <Days> or none, being optional 
                   we can have this       <Referencedate>   <Days>   
                   or this                <ReferenceDate>
                   or this                <Days>
                   or this                -   -  -*/
                
                if (days != null && referenceDate != null && sum != null)
                {
                    documentGenerator.erzeugeAnalyseVerzehr(template, schema, client, (DateTime)from, (DateTime)until,
                                                            (int)days, (DateTime)referenceDate, (bool)sum);
                }
                else if (days != null && referenceDate != null && sum == null)
                {
                    documentGenerator.erzeugeAnalyseVerzehr(template, schema, client, (DateTime)from, (DateTime)until,
                                                            (int)days, (DateTime)referenceDate);
                }
                else if (days != null && referenceDate == null && sum != null)
                {
                    documentGenerator.erzeugeAnalyseVerzehr(template, schema, client, (DateTime)from, (DateTime)until,
                                                            (int)days, (bool)sum);
                }
                else if (days != null && referenceDate == null && sum == null)
                {
                    documentGenerator.erzeugeAnalyseVerzehr(template, schema, client, (DateTime)from, (DateTime)until,
                                                            (int)days);
                }
                else if (days == null && referenceDate != null && sum != null)
                {
                    documentGenerator.erzeugeAnalyseVerzehr(template, schema, client, (DateTime)from, (DateTime)until,
                                                            (DateTime)referenceDate, (bool)sum);
                }
                else if (days == null && referenceDate != null && sum == null)
                {
                    documentGenerator.erzeugeAnalyseVerzehr(template, schema, client, (DateTime)from, (DateTime)until,
                                                            (DateTime)referenceDate);
                }
                else if (days == null && referenceDate == null && sum != null)
                {
                    documentGenerator.erzeugeAnalyseVerzehr(template, schema, client, (DateTime)from, (DateTime)until,
                                                            (bool)sum);
                }
                else
                {
                    documentGenerator.erzeugeAnalyseVerzehr(template, schema, client, (DateTime)from, (DateTime)until);
                }
            }
        }
        
        private void VisitDietAnalyseNode(SpreadsheetDocumentExport documentGenerator, XmlNode dietAnalyseNode)
        {
            // Template with category "N"; Schema is required, Speisenplan, Klient, Referenzdatum
            // and Gesamtsumme are optional.
            string template = VisitSingleTemplateNode(dietAnalyseNode, documentGenerator.StandardSuffix, documentGenerator.StandardAnalyseSpeisenplanVorlage, "N");
            Inhaltsstoff_Konfig schema = VisitSingleSchemaNode(dietAnalyseNode, false);
            Speisenplan dietNode = VisitSingleDietNode(dietAnalyseNode, true);
            Klient client = VisitSingleClientNode(dietAnalyseNode, true);
            DateTime? referenceDate = VisitSingleReferenceDateNode(dietAnalyseNode, true);
            bool? sum = VisitSingleSumNode(dietAnalyseNode, true);
            
            VisitUnknownNodes(dietAnalyseNode, TEMPLATE_NODE, SCHEMA_NODE, DIET_NODE, CLIENT_NODE, REFERENCE_DATE_NODE, SUM_NODE);
            
            // The schema is not checked before the calls, so an unresolved Schema reaches the
            // generator as null.
            if (template != null)
            {
                // After this error the method goes on; with neither client nor plan present,
                // neither branch below runs, so nothing is generated.
                if (client == null && dietNode == null)
                {
                    onErrorMessage("Beim \"" + DIET_ANALYSE_NODE + "\"-Knoten muss mindestens entweder ein gültiger \"" + DIET_NODE + "\"-Knoten oder ein gültiger \"" + CLIENT_NODE + "\"-Knoten angegeben werden!");
                }
                

                
                
                // The client analysis has its own try, so a failure is recorded and the plan
                // analysis below still runs.
                try
                {
                    if (client != null)
                    {
                        // Four overloads, picked by whether Referenzdatum and Gesamtsumme are
                        // present; a Gesamtsumme such as "ja" reads as null and counts as absent.
                        if (referenceDate == null && sum == null)
                        {
                            documentGenerator.erzeugeAnalyseSpeisenplan(template, schema, client);
                        }
                        else if (referenceDate == null && sum != null)
                        {
                            documentGenerator.erzeugeAnalyseSpeisenplan(template, schema, client, (bool)sum);
                        }
                        else if (referenceDate != null && sum == null)
                        {
                            documentGenerator.erzeugeAnalyseSpeisenplan(template, schema, client, (DateTime)referenceDate);
                        }
                        else
                        {
                            documentGenerator.erzeugeAnalyseSpeisenplan(template, schema, client, (DateTime)referenceDate, (bool)sum);
                        }
                    }
                }
                catch (Exception exception)
                {
                    onErrorMessage(exception.Message);
                }
                
                // The plan analysis takes the sum flag but no reference date, so Referenzdatum has
                // no effect on it. An exception here goes to the caller's catch.
                if (dietNode != null)
                {
                    if (sum != null)
                    {
                        documentGenerator.erzeugeAnalyseSpeisenplan(template, schema, dietNode, (bool)sum);
                    }
                    else
                    {
                        documentGenerator.erzeugeAnalyseSpeisenplan(template, schema, dietNode);
                    }
                }
            }
        }
        
        private void VisitFoodListNode(SpreadsheetDocumentExport documentGenerator, XmlNode foodListNode)
        {
            // An empty category, so the template search matches any category.
            string template = VisitSingleTemplateNode(foodListNode, documentGenerator.StandardSuffix, documentGenerator.StandardLebensmittelListenVorlage, string.Empty);
            Inhaltsstoff_Konfig schema = VisitSingleSchemaNode(foodListNode, false);
            // Suchvorlage is optional and may stay null; it is passed on as it is.
            LM_Suchfilter searchTemplate = VisitSingleSearchTemplateNode(foodListNode, true);
            string searchText = VisitSingleSearchTextNode(foodListNode, true);
            
            VisitUnknownNodes(foodListNode, TEMPLATE_NODE, SCHEMA_NODE, SEARCH_TEMPLATE_NODE, SEARCH_TEXT_NODE);
            
            if (template != null)
            {
                // Any present Suchtext, even an empty one, selects the overload with a search
                // text.
                if (searchText != null)
                {
                    documentGenerator.erzeugeLebensmittelListe(template, searchTemplate, schema, searchText);
                }
                else
                {
                    documentGenerator.erzeugeLebensmittelListe(template, searchTemplate, schema);
                }
            }
        }
        
        
        
        
        
        /// <summary>
        /// Collects all direct Rezept children, not just one, and resolves each through
        /// VisitRecipeNode.
        /// </summary>
        private IEnumerable<Rezept> VisitRecipeNodesList(XmlNode parentNode)
        {
            IList<Rezept> recipes = new List<Rezept>();
            
            IEnumerable<XmlNode> recipeNodes = parentNode.ChildNodes.OfType<XmlNode>().Where(node => node.Name.EqualsCaseInsensitive(RECIPE_NODE));
            Rezept recipe = null;
            
            // Children that cannot be resolved are skipped after their own error messages, so the
            // result may be shorter than the number of nodes or empty.
            foreach (XmlNode recipeNode in recipeNodes)
            {
                recipe = VisitRecipeNode(recipeNode);
                
                if (recipe != null)
                {
                    recipes.Add(recipe);
                }
            }
            
            // The result is a filled list, so the callers' Any() checks do not query the database
            // again.
            return recipes;
        }
        
        private IEnumerable<Speisenplan> VisitDietNodesList(XmlNode parentNode)
        {
            IList<Speisenplan> diets = new List<Speisenplan>();
            
            // Like VisitRecipeNodesList, but for Speisenplan children.
            IEnumerable<XmlNode> dietNodes = parentNode.ChildNodes.OfType<XmlNode>().Where(node => node.Name.EqualsCaseInsensitive(DIET_NODE));
            
            foreach (XmlNode dietNode in dietNodes)
            {
                Speisenplan diet = VisitDietNode(dietNode);
                
                if (diet != null)
                {
                    diets.Add(diet);
                }
            }
            
            // Unresolved plans are left out; an empty list tells the caller that no plan was
            // usable.
            return diets;
        }
        
        private string VisitSingleTemplateNode(XmlNode parentNode, string standardSuffix, string standardTemplate, string category)
        {
            // Vorlage is optional. Without it, GetTemplate receives null and resolves the standard
            // template passed in.
            XmlNode node = VisitSingleNode(parentNode, TEMPLATE_NODE, true);
            if (node == null)
            {
                return GetTemplate(null, standardSuffix, standardTemplate, category);
            }
            // A present but empty Vorlage gives an empty name, not null. GetTemplate then searches
            // for that name and only falls back to the standard template after reporting that
            // nothing matched.
            return GetTemplate(ReadStringValue(node), standardSuffix, standardTemplate, category);
        }
        
        private string VisitSingleTemplateBookletNode(XmlNode parentNode, string standardSuffix, string standardTemplate)
        {
            // Unlike Vorlage, this element is required, so its absence is reported even though the
            // standard template is still resolved below.
            XmlNode node = VisitSingleNode(parentNode, TEMPLATE_BOOKLET_NODE, false);
            if (node == null)
            {
                // "I" is the fixed category for booklet templates.
                return GetTemplate(null, standardSuffix, standardTemplate, "I");
            }
            return GetTemplate(ReadStringValue(node), standardSuffix, standardTemplate, "I");
        }
        
        private string VisitSingleTemplateRecipeNode(XmlNode parentNode, string standardSuffix, string standardTemplate)
        {
            // Also required, but with no fallback: a missing element makes the method return null,
            // which stops the booklet.
            XmlNode node = VisitSingleNode(parentNode, TEMPLATE_RECIPE_NODE, false);
            if (node == null)
            {
                return null;
            }
            return GetTemplate(ReadStringValue(node), standardSuffix, standardTemplate, "R");
        }
        
        private string VisitSingleTitleNode(XmlNode parentNode, bool optional)
        {
            // The optional flag is passed on, so the caller decides whether a missing Titel is
            // reported.
            XmlNode node = VisitSingleNode(parentNode, TITLE_NODE, optional);
            if (node == null)
            {
                return null;
            }
            return ReadStringValue(node);
        }
        
        private Klient VisitSingleClientNode(XmlNode parentNode, bool optional)
        {
            // Klient may hold ID, Vorname and Nachname, each optional; any other child is
            // reported.
            XmlNode clientNode = VisitSingleNode(parentNode, CLIENT_NODE, optional);
            Klient client = null;
            
            if (clientNode != null)
            {
                int? id = VisitSingleIDNode(clientNode, true);
                string firstName = VisitSingleFirstNameNode(clientNode, true);
                string lastName = VisitSingleLastNameNode(clientNode, true);
                
                VisitUnknownNodes(clientNode, ID_NODE, FIRST_NAME_NODE, LAST_NAME_NODE);
                
                // With none of the three given, the client stays null and the caller skips its
                // report.
                if (id == null && firstName == null && lastName == null)
                {
                    onErrorMessage("Beim \"" + CLIENT_NODE + "\"-Knoten muss mindestens entweder ein \"" + ID_NODE +
                                   "\"-Knoten mit einer gültigen ID angegeben werden oder ein \"" + FIRST_NAME_NODE + 
                                   "\"-Knoten sowie ein \"" + LAST_NAME_NODE + "\"-Knoten mit gültigen Werten angegeben werden!");
                }
                else if (id != null)
                {
                    // Only contacts of type Klient are searched, compared by Kontakt_ID.
                    client = context.KontaktMenge.OfType<Klient>().Where(c => c.Kontakt_ID == id).FirstOrDefault();
                    
                    if (client == null)
                    {
                        onErrorMessage("Ein Klient mit der ID \"" + id + "\" ist nicht vorhanden!");
                    }
                }
                else if (client == null)
                {
                    if (firstName != null || lastName != null)
                    {
                        // A missing name part matches anything, so a Nachname alone matches every
                        // client with that last name. Both sides are lower-cased before comparing,
                        // and the results are ordered by Kontakt_ID.
                        IEnumerable<Klient> clients = context.KontaktMenge.OfType<Klient>().Where
                            (c => (firstName == null || firstName.ToLower() == c.Vorname.ToLower()) && 
                             (lastName == null || lastName.ToLower() == c.Nachname.ToLower())).OrderBy(contact => contact.Kontakt_ID);
                        int contactsCount = clients.Count();

                        // Several matches only produce a warning-style error; the client with the
                        // lowest Kontakt_ID is still used below.
                        if (contactsCount > 1)
                        {
                            onErrorMessage("Es wurden mehrere Klienten mit dem Vornamen \"" + (firstName == null ? string.Empty : firstName) + 
                                           "\" und dem Nachnamen \"" + (lastName == null ? string.Empty : lastName) + "\" gefunden, es wird jedoch nur der erste Klient verwendet!");
                        }
                        else if (contactsCount == 0)
                        {
                            onErrorMessage("Es wurden keine Klienten mit dem Vornamen \"" + (firstName == null ? string.Empty : firstName) + 
                                           "\" und dem Nachnamen \"" + (lastName == null ? string.Empty : lastName) + "\" gefunden!");
                        }

                        if (contactsCount > 0)
                        {
                            // Runs the query a second time to fetch the first match after
                            // counting.
                            client = clients.FirstOrDefault();
                        }
                    }
                }
            }
            
            return client;
        }
        
        private Kontakt VisitSingleSenderNode(XmlNode parentNode, bool optional)
        {
            XmlNode senderNode = VisitSingleNode(parentNode, SENDER_NODE, optional);
            Kontakt sender = null;
            
            if (senderNode != null)
            {
                // Absender accepts ID, Name (a user name), Vorname and Nachname; ID wins over
                // Name, and Name wins over the two name parts.
                int? id = VisitSingleIDNode(senderNode, true);
                string name = VisitSingleNameNode(senderNode, true);
                string firstName = VisitSingleFirstNameNode(senderNode, true);
                string lastName = VisitSingleLastNameNode(senderNode, true);
                
                VisitUnknownNodes(senderNode, ID_NODE, NAME_NODE, FIRST_NAME_NODE, LAST_NAME_NODE);
                
                if (id == null && name == null && firstName == null && lastName == null)
                {
                    onErrorMessage("Beim \"" + SENDER_NODE + "\"-Knoten muss mindestens entweder ein \"" + ID_NODE +
                        "\"-Knoten mit einer gültigen ID angegeben werden, ein \"" + NAME_NODE + "\"-Knoten mit einem gültigen Benutzernamen oder ein "
                        + "\"" + FIRST_NAME_NODE + "\"-Knoten sowie ein \"" + LAST_NAME_NODE + "\"-Knoten mit gültigen Werten angegeben werden!");
                }
                else if (id != null)
                {
                    // The ID is looked up among external contacts and users; other contact types,
                    // including clients, are not considered.
                    sender = context.KontaktMenge.OfType<Externe_Kontakte>().Concat<Kontakt>(context.KontaktMenge.OfType<Benutzer>())
                        .Where(contact => contact.Kontakt_ID == id).FirstOrDefault();
                    
                    if (sender == null)
                    {
                        onErrorMessage("Ein Kontakt mit der ID \"" + id + "\" ist nicht vorhanden!");
                    }
                }
                else if (sender == null && name != null)
                {
                    // Name is compared with the user name of users only, lower-cased on both
                    // sides; for duplicates the lowest Kontakt_ID is taken without a message.
                    sender = context.KontaktMenge.OfType<Benutzer>().Where(benutzer => name.ToLower() == benutzer.Benutzername.ToLower()).
                        OrderBy(contact => contact.Kontakt_ID).FirstOrDefault();
                    
                    if (sender == null)
                    {
                        onErrorMessage("Ein Benutzer mit dem Benutzernamen \"" + name + "\" ist nicht vorhanden!");
                    }
                }
                else if (sender == null)
                {
                    if (firstName != null || lastName != null)
                    {
                        // Name parts search external contacts and users together, with the same
                        // rule as for clients that a missing part matches anything.
                        IQueryable<Kontakt> contacts = context.KontaktMenge.OfType<Externe_Kontakte>().Union<Kontakt>(context.KontaktMenge.OfType<Benutzer>()).
                            Where(contact => (firstName == null || firstName.ToLower() == contact.Vorname.ToLower()) && (lastName == null || lastName.ToLower() == contact.Nachname.ToLower()));
                        
                        int contactCount = contacts.OrderBy(contact => contact.Kontakt_ID).Count();
                        
                        // As with clients, several matches are reported, and the contact with the
                        // lowest Kontakt_ID is used.
                        if (contactCount > 1)
                        {
                            onErrorMessage("Es wurden mehrere Kontakte mit dem Vornamen \"" + (firstName == null ? string.Empty : firstName) + 
                                           "\" und dem Nachnamen \"" + (lastName == null ? string.Empty : lastName) + "\" gefunden, es wird jedoch nur der erste Kontakt verwendet!");
                        }
                        else if (contactCount == 0)
                        {
                            onErrorMessage("Es wurden keine Kontakte mit dem Vornamen \"" + (firstName == null ? string.Empty : firstName) + 
                                           "\" und dem Nachnamen \"" + (lastName == null ? string.Empty : lastName) + "\" gefunden!");
                        }

                        if (contactCount > 0)
                        {
                            // A second query fetches the first contact by Kontakt_ID after the
                            // count.
                            sender = contacts.OrderBy(contact => contact.Kontakt_ID).FirstOrDefault();
                        }
                    }
                }
            }
            
            return sender;
        }
        
        private Inhaltsstoff_Konfig VisitSingleSchemaNode(XmlNode parentNode, bool optional)
        {
            XmlNode schemaNode = VisitSingleNode(parentNode, SCHEMA_NODE, optional);
            Inhaltsstoff_Konfig schema = null;
            
            if (schemaNode != null)
            {
                // Schema is found by ID or by Name; the ID takes precedence.
                int? id = VisitSingleIDNode(schemaNode, true);
                string name = VisitSingleNameNode(schemaNode, true);
                
                VisitUnknownNodes(schemaNode, ID_NODE, NAME_NODE);
                
                if (id == null && name == null)
                {
                    onErrorMessage("Beim \"" + SCHEMA_NODE + "\"-Knoten muss mindestens entweder ein \"" + ID_NODE
                                   + "\"-Knoten mit einer gültigen ID angegeben werden oder ein gültiger \"" + NAME_NODE + "\"-Knoten!");
                }
                else if (id != null)
                {
                    // The ID is compared with Inhaltstoff_Konfig_ID; no match leaves the schema
                    // null with an error.
                    schema = context.Inhaltsstoff_Konfig.Where(s => s.Inhaltstoff_Konfig_ID == id).FirstOrDefault();
                    
                    if (schema == null)
                    {
                        onErrorMessage("Ein Schema mit der ID \"" + id + "\" ist nicht vorhanden!");
                    }
                }
                else if (schema == null && name != null)
                {
                    // Names are compared with Schema_Name after lower-casing both sides, ordered
                    // by ID so that for duplicates the lowest ID wins.
                    IEnumerable<Inhaltsstoff_Konfig> Schemas = context.Inhaltsstoff_Konfig.Where(s => name.ToLower() == s.Schema_Name.ToLower()).OrderBy(s => s.Inhaltstoff_Konfig_ID);
                    int schemaCount = Schemas.Count();
                    
                    if (schemaCount > 1)
                    {
                        // A duplicate name is reported, yet processing goes on with the first
                        // schema.
                        onErrorMessage("Es wurden mehrere Schemas mit dem Namen \"" + (name == null ? string.Empty : name) + "\" gefunden, es wird jedoch nur das erste Schema verwendet!");
                    }
                    else if (schemaCount == 0)
                    {
                        onErrorMessage("Es wurden keine Schemas mit dem Namen \"" + (name == null ? string.Empty : name) + "\" gefunden!");
                    }
                    
                    if (schemaCount > 0)
                    {
                        schema = Schemas.FirstOrDefault();
                    }
                }
            }
            return schema;
        }
        
        private DateTime? VisitSingleReferenceDateNode(XmlNode parentNode, bool optional)
        {
            // The reference date is optional for the callers. An unreadable value returns null
            // with no error of its own.
            XmlNode node = VisitSingleNode(parentNode, REFERENCE_DATE_NODE, optional);
            if (node == null)
            {
                return null;
            }
            return ReadDateValue(node);
        }
        
        private DateTime? VisitSingleDateNode(XmlNode parentNode, bool optional)
        {
            // Same as the reference date reader, for the Datum element.
            XmlNode node = VisitSingleNode(parentNode, DATE_NODE, optional);
            if (node == null)
            {
                return null;
            }
            return ReadDateValue(node);
        }
        
        private LM_Suchfilter VisitSingleSearchTemplateNode(XmlNode parentNode, bool optional)
        {
            XmlNode node = VisitSingleNode(parentNode, SEARCH_TEMPLATE_NODE, optional);
            LM_Suchfilter searchTemplate = null;
            
            if (node != null)
            {
                // Suchvorlage resolves by ID (Filter_ID) or by Name, the ID first, following the
                // same pattern as Schema.
                int? id = VisitSingleIDNode(node, true);
                string name = VisitSingleNameNode(node, true);
                
                VisitUnknownNodes(node, ID_NODE, NAME_NODE);
                
                if (id == null && name == null)
                {
                    onErrorMessage("Beim \"" + SEARCH_TEMPLATE_NODE + "\"-Knoten muss mindestens entweder ein \"" + ID_NODE +
                        "\"-Knoten mit einer gültigen ID angegeben werden oder ein gültiger \"" + NAME_NODE + "\"-Knoten!");
                }
                else if (id != null)
                {
                    // An unknown ID leaves the filter null with an error; the name is not tried
                    // then.
                    searchTemplate = context.LM_Suchfilter.Where(s => s.Filter_ID == id).FirstOrDefault();
                    
                    if (searchTemplate == null)
                    {
                        onErrorMessage("Ein Suchfilter mit der ID \"" + id + "\" ist nicht vorhanden!");
                    }
                }
                else if (searchTemplate == null && name != null)
                {
                    // Names are compared lower-cased; with duplicates the filter with the lowest
                    // Filter_ID is used and the duplication is reported.
                    IEnumerable<LM_Suchfilter> SearchTemplates = context.LM_Suchfilter.Where(s => name.ToLower() == s.Name.ToLower()).OrderBy(s => s.Filter_ID);
                    int searchTemplateCount = SearchTemplates.Count();
                    
                    if (searchTemplateCount > 1)
                    {
                        onErrorMessage("Es wurden mehrere Suchfilter mit dem Namen \"" + (name == null ? string.Empty : name) + "\" gefunden, es wird jedoch nur der erste Suchfilter verwendet!");
                    }
                    else if (searchTemplateCount == 0)
                    {
                        onErrorMessage("Es wurden keine Suchfilter mit dem Namen \"" + (name == null ? string.Empty : name) + "\" gefunden!");
                    }
                    
                    if (searchTemplateCount > 0)
                    {
                        searchTemplate = SearchTemplates.FirstOrDefault();
                    }
                }
            }
            return searchTemplate;
        }

        private string VisitSingleSearchTextNode(XmlNode parentNode, bool optional)
        {
            // Suchtext is returned trimmed, so whitespace around the search text in the XML is
            // ignored.
            XmlNode node = VisitSingleNode(parentNode, SEARCH_TEXT_NODE, optional);
            if (node == null)
            {
                return null;
            }
            return ReadStringValue(node);
        }
        
        private bool? VisitSingleSumNode(XmlNode parentNode, bool optional)
        {
            // Gesamtsumme accepts "true", "1", "false" or "0", compared through
            // EqualsCaseInsensitive. Any other text gives null with no message, which the callers
            // treat as if the element were missing.
            XmlNode node = VisitSingleNode(parentNode, SUM_NODE, optional);
            if (node == null)
            {
                return null;
            }
            return (bool?)ReadBoolvalue(node);
        }
        
        private int? VisitSingleIDNode(XmlNode parentNode, bool optional)
        {
            // An ID that is not a whole number gives null with no error, so the callers fall back
            // to their other lookups.
            XmlNode node = VisitSingleNode(parentNode, ID_NODE, optional);
            if (node == null)
            {
                return null;
            }
            return (int?)ReadIntValue(node);
        }
        
        private string VisitSingleKeyNode(XmlNode parentNode, bool optional)
        {
            // Schluessel is used only by recipe lookups and is returned as trimmed text.
            XmlNode node = VisitSingleNode(parentNode, KEY_NODE, optional);
            if (node == null)
            {
                return null;
            }
            return ReadStringValue(node);
        }
        
        private string VisitSingleNameNode(XmlNode parentNode, bool optional)
        {
            // Trimmed text; an empty element gives an empty string, which counts as a given name
            // in the lookups.
            XmlNode node = VisitSingleNode(parentNode, NAME_NODE, optional);
            if (node == null)
            {
                return null;
            }
            return ReadStringValue(node);
        }
        
        private string VisitSingleFirstNameNode(XmlNode parentNode, bool optional)
        {
            // Trimmed first name, or null when absent.
            XmlNode node = VisitSingleNode(parentNode, FIRST_NAME_NODE, optional);
            if (node == null)
            {
                return null;
            }
            return ReadStringValue(node);
        }
        
        private string VisitSingleLastNameNode(XmlNode parentNode, bool optional)
        {
            // Trimmed last name, or null when absent.
            XmlNode node = VisitSingleNode(parentNode, LAST_NAME_NODE, optional);
            if (node == null)
            {
                return null;
            }
            return ReadStringValue(node);
        }
        
        private DateTime? VisitSingleFromNode(XmlNode parentNode, bool optional)
        {
            // Von, read by ReadDateValue; an unreadable date becomes null, which required callers
            // treat as missing.
            XmlNode node = VisitSingleNode(parentNode, FROM_NODE, optional);
            if (node == null)
            {
                return null;
            }
            return ReadDateValue(node);
        }
        
        private DateTime? VisitSingleUntilNode(XmlNode parentNode, bool optional)
        {
            // Bis, read the same way as Von.
            XmlNode node = VisitSingleNode(parentNode, UNTIL_NODE, optional);
            if (node == null)
            {
                return null;
            }
            return ReadDateValue(node);
        }
        
        private int? VisitSingleDaysNode(XmlNode parentNode, bool optional)
        {
            // Tage as a whole number; text that does not parse becomes null.
            XmlNode node = VisitSingleNode(parentNode, DAYS_NODE, optional);
            if (node == null)
            {
                return null;
            }
            return ReadIntValue(node);
        }
        
        private Speisenplan VisitSingleDietNode(XmlNode parentNode, bool optional)
        {
            // Exactly one Speisenplan is read: duplicates are reported and the first is resolved
            // through VisitDietNode.
            XmlNode node = VisitSingleNode(parentNode, DIET_NODE, optional);
            
            if (node == null)
            {
                return null;
            }
            
            return VisitDietNode(node);
        }

        
        private Rezept VisitSingleRecipeNode(XmlNode parentNode, bool optional)
        {
            // One Rezept, resolved by VisitRecipeNode; further Rezept children are reported and
            // ignored.
            XmlNode node = VisitSingleNode(parentNode, RECIPE_NODE, optional);
            
            if (node == null)
            {
                return null;
            }
            
            return VisitRecipeNode(node);
        }
        
        /// <summary>
        /// Stellt eine Speiseplan bereit basierend auf den im angegebenen Knoten eines Steuerungsdokumentes für Exporte enthalten Daten zur Verfügung.
        /// </summary>
        /// <param name="dietNode">Der Knoten für den ein Speisenplan bestimmt werden soll.</param>
        /// <returns>Speisenplan für den angegebenen Knoten eines Steuerungsdokumentes für Exporte</returns>
        private Speisenplan VisitDietNode(XmlNode dietNode)
        {
            // ID and Name are both optional, and the ID takes precedence over the name.
            int? id = VisitSingleIDNode(dietNode, true);
            string name = VisitSingleNameNode(dietNode, true);
            Speisenplan diet = null;
            
            VisitUnknownNodes(dietNode, ID_NODE, NAME_NODE);

            if (id == null && name == null)
            {
                onErrorMessage("Beim \"" + DIET_NODE + "\"-Knoten muss mindestens entweder ein \"" + ID_NODE
                               + "\"-Knoten mit einer gültigen ID angegeben werden oder ein gültiger \"" + NAME_NODE + "\"-Knoten!");
            }
            else if (id != null)
            {
                // An ID is compared with SP_ID; no match yields null and an error, and the name is
                // not tried.
                diet = context.Speisenplan.Where(d => d.SP_ID == id).FirstOrDefault();
                
                if (diet == null)
                {
                    onErrorMessage("Ein Speisenplan mit der ID \"" + id + "\" ist nicht vorhanden!");
                }
            }
            else if (diet == null && name != null)
            {
                // Names are compared lower-cased; for duplicates the plan with the lowest SP_ID is
                // used after the warning.
                IEnumerable<Speisenplan> diets = context.Speisenplan.Where(d => name.ToLower() == d.Name.ToLower()).OrderBy(d => d.SP_ID);
                int dietCount = diets.Count();
                
                if (dietCount > 1)
                {
                    onErrorMessage("Es wurden mehrere Speisenpläne mit dem Namen \"" + (name == null ? string.Empty : name) + "\" gefunden, es wird jedoch nur der erste Speisenplan verwendet!");
                }
                else if (dietCount == 0)
                {
                    onErrorMessage("Es wurden keine Speisenpläne mit dem Namen \"" + (name == null ? string.Empty : name) + "\" gefunden!");
                }
                
                if (dietCount > 0)
                {
                    diet = diets.FirstOrDefault();
                }
            }
            return diet;
        }
        
        /// <summary>
        /// Stellt eine Rezeptur bereit basierend auf den im angegebenen Knoten eines Steuerungsdokumentes für Exporte enthalten Daten zur Verfügung.
        /// </summary>
        /// <param name="recipeNode">Der Knoten für den eine Rezeptur bestimmt werden soll.</param>
        /// <returns>Rezeptur für den angegebenen Knoten eines Steuerungsdokumentes für Exporte</returns>
        private Rezept VisitRecipeNode(XmlNode recipeNode)
        {
            // Recipes resolve by ID, then Schluessel, then Name, using the first one that was
            // given.
            int? id = VisitSingleIDNode(recipeNode, true);
            string key = VisitSingleKeyNode(recipeNode, true);
            string name = VisitSingleNameNode(recipeNode, true);
            Rezept recipe = null;
            
            VisitUnknownNodes(recipeNode, ID_NODE, KEY_NODE, NAME_NODE);
            
            if (id == null && key == null && name == null)
            {
                onErrorMessage("Beim \"" + RECIPE_NODE + "\"-Knoten muss mindestens entweder ein \"" + ID_NODE + 
                               "\"-Knoten mit einer gültigen ID angegeben werden, \"" + KEY_NODE + "\"-Knoten mit einem gültigen Schlüssel oder ein gültiger \"" + NAME_NODE + "\"-Knoten!");
            }
            else if (id != null)
            {
                // The ID is compared with the recipe's LM_ID.
                recipe = context.Rezept.Where(r => r.LM_ID == id).FirstOrDefault();
                
                if (recipe == null)
                {
                    onErrorMessage("Ein Rezept mit der ID \"" + id + "\" ist nicht vorhanden!");
                }
            }
            else if (recipe == null && key != null)
            {
                // The key is compared with LM_Schluessel of the linked food entry; the lowest
                // LM_ID is taken, and duplicates are not reported.
                recipe = context.Rezept.Where(r => key.ToLower() == r.BLS_LebensmittelMenge.LM_Schluessel.ToLower()).OrderBy(r => r.LM_ID).FirstOrDefault();
                
                if (recipe == null)
                {
                    onErrorMessage("Ein Rezept mit dem Schlüssel \"" + key + "\" ist nicht vorhanden!");
                }
            }
            else if (recipe == null && name != null)
            {
                // The name is compared with LM_Name of the linked food entry; unlike the key,
                // duplicates here produce a message.
                IEnumerable<Rezept> recipes = context.Rezept.Where(r => name.ToLower() == r.BLS_LebensmittelMenge.LM_Name.ToLower()).OrderBy(r => r.LM_ID);
                int recipeCount = recipes.Count();
                
                if (recipeCount > 1)
                {
                    onErrorMessage("Es wurden mehrere Rezept mit dem Namen \"" + (name == null ? string.Empty : name) + "\" gefunden, es wird jedoch nur das erste Rezept verwendet!");
                }
                else if (recipeCount == 0)
                {
                    onErrorMessage("Es wurden keine Rezepte mit dem Namen \"" + (name == null ? string.Empty : name) + "\" gefunden!");
                }
                
                if (recipeCount > 0)
                {
                    recipe = recipes.FirstOrDefault();
                }
            }
            return recipe;
        }
        
        private XmlNode VisitSingleNode(XmlNode parentNode, string nodeName, bool optional)
        {
            // Only direct children are searched, so a Klient nested one level deeper is not found.
            XmlNode[] childNodes = parentNode.ChildNodes.OfType<XmlNode>().Where(node => node.Name.EqualsCaseInsensitive(nodeName)).ToArray();
            
            // Duplicates are reported, but the first child is still returned, so processing
            // continues.
            if (childNodes.Length > 1)
            {
                onErrorMessage("Es sind mehrere \"" + nodeName + "\"-Knoten definiert obwohl maximal ein Knoten innerhalb eines \""
                               + parentNode.Name + "\"-Knotens definiert sein darf! Daher wird nur der erste Knoten berücksichtigt.");
            }
            
            // A missing required child is reported; optional ones are missing silently, and both
            // cases return null.
            if (!optional && childNodes.Length == 0)
            {
                onErrorMessage("In einem \"" + parentNode.Name + "\"-Knoten muss ein gültiger \"" + nodeName + "\"-Knoten definiert werden!");     
            }

            if (childNodes.Length == 0)
            {
                return null;
            }
            
            return childNodes[0];
        }

        private void VisitUnknownNodes(XmlNode parentNode, params string[] knownNodes)
        {
            // Each direct child whose name is not in knownNodes is reported. Text content counts
            // as a child too: "<Klient>42</Klient>" reports "#text" as invalid, and since no ID
            // child exists the client lookup fails as well.
            foreach (XmlNode node in parentNode.ChildNodes)
            {
                // A null list makes every child unknown; calling with no names passes an empty
                // array, which has the same effect.
                if (knownNodes == null || !knownNodes.Any((nodeName) => node.Name.EqualsCaseInsensitive(nodeName)))
                {
                    VisitUnknownNode(node);
                }
            }
        }

        private void VisitUnknownNode(XmlNode unknownNode)
        {
            // Only comment nodes are exempt; processing instructions and CDATA sections are
            // reported as invalid.
            if (unknownNode.Name != COMMENT_NODE)
            {
                onErrorMessage("Der Knoten \"" + unknownNode.Name + "\" ist innerhalb eines \"" + unknownNode.ParentNode.Name + "\"-Elternknotens ungültig!");
            }
        }
        
        #endregion
        #region Value readers

        private string ReadStringValue(XmlNode node)
        {
            // InnerText joins the text of all descendants before trimming, so "<Titel> A <b>B</b>
            // </Titel>" reads as "A B".
            return node.InnerText.Trim();
        }

        private bool? ReadBoolvalue(XmlNode node)
        {
            string valueString = ReadStringValue(node);
            
            // True values are checked first; a text that is neither true nor false gives null
            // rather than an error.
            if (TRUE_VALUES.Any((value) => valueString.EqualsCaseInsensitive(value)))
            {
                return true;
            }
            
            if (FALSE_VALUES.Any((value) => valueString.EqualsCaseInsensitive(value)))
            {
                return false;
            }
            
            return null;
        }
        
        private int? ReadIntValue(XmlNode node)
        {
            int value = 0;
            // Int32.TryParse with the current culture; leading or trailing whitespace and a sign
            // are accepted, while "1.5" or a value beyond Int32 gives null.
            bool success = Int32.TryParse(ReadStringValue(node), out value);
            
            if (success)
            {
                return value;
            }
            
            return null;
        }
        
        private DateTime? ReadDateValue(XmlNode node)
        {
            string dateString = ReadStringValue(node);
            // The starting value has no effect: TryParseExact and TryParse always set it, and the
            // method returns null when both fail.
            DateTime date = DateTime.Now;
            
            // Text with a hyphen is first tried as the exact invariant format year-month-day; if
            // that fails, for example because a time follows, the culture-dependent parse below
            // still gets a chance.
            if (dateString.Contains(UNIVERSAL_DATE_DETECT_CHAR) && DateTime.TryParseExact(dateString, UNIVERSAL_DATE_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return date.Date;
            }
            
            // The fallback uses the current culture, so the same text can give different dates on
            // machines with different culture settings.
            if (DateTime.TryParse(dateString, out date))
            {
                // Any time of day is dropped, so only whole days reach the generators.
                return date.Date;
            }
            
            return null;
        }

        private string GetTemplate(string path, string standardSuffix, string standardTemplate, string category)
        {
            // Null means the control file gave no template; the standard template name is then
            // resolved by the same steps as a given name.
            if (path == null)
            {
                onInfoMessage("Verwende Standardvorlage \"" + standardTemplate + "\".");
                return GetTemplate(standardTemplate, standardSuffix, standardTemplate, category);
                
            }
            
            string templatePath = null;
            // The cache key joins the lower-cased name and suffix; "Brief" with ".odt" becomes
            // "brief|.odt". The category is not part of the key.
            string templateKey = (path.ToLower() + '|' + standardSuffix.ToLower()).ToLower();

            // A cached result is reused without touching the disk or the database again. A null
            // result is cached as well, so a failed lookup is not repeated within this run.
            if (templatePaths.ContainsKey(templateKey))
            {
                templatePath = templatePaths[templateKey];
            }
            else
            {
                // Resolution order: an existing file at the given path, then that path with the
                // default suffix appended, and only then the template table in the database.
                if (File.Exists(path))
                {
                    templatePath = path;
                }
                else if (!path.EndsWith(standardSuffix) && File.Exists(path + standardSuffix))
                {
                    templatePath = path + standardSuffix;
                }
                else
                {
                    IEnumerable<VorlagenMenge> templates;
                    int templateCount;
                    // With the suffix already present, the stored Dateiname must equal the name,
                    // ignoring case; an empty category accepts every category.
                    if (path.EndsWith(standardSuffix))
                    {
                        templates = context.VorlagenMenge.Where
                            (
                                template => 
                                (
                                    (
                                    category == string.Empty ||
                                    category == template.Kategorie
                                    )
                                        
                                    &&
                                    (
                                    path.ToLower().Equals(template.Dateiname.ToLower())
                                    )
                                )    
                            ).OrderBy(template => template.Vorlage_ID);
                        
                        templateCount = templates.Count();
                    }
                    else
                    {
                        // Without the suffix, the name with the suffix is tried first and then the
                        // bare name: for "Brief" and ".odt", first "brief.odt" and then "brief".
                        templates = context.VorlagenMenge.Where
                            (
                                template => 
                                (
                                    (
                                    category == string.Empty ||
                                    category == template.Kategorie
                                    )
                                        
                                    &&
                                    (
                                    (path + standardSuffix).ToLower().Equals(template.Dateiname.ToLower())
                                    )
                                )    
                            ).OrderBy(template => template.Vorlage_ID);
                        
                        
                        templateCount = templates.Count();
                        
                        if (templateCount == 0)
                        {
                            templates = context.VorlagenMenge.Where
                                (
                                    template => 
                                    (
                                        (
                                        category == string.Empty ||
                                        category == template.Kategorie
                                        )
                                            
                                        &&
                                        (
                                        path.ToLower().Equals(template.Dateiname.ToLower())
                                        )
                                    )    
                                ).OrderBy(template => template.Vorlage_ID);
                            
                            
                            
                            templateCount = templates.Count();
                        }
                    }
                    
                    
                    
                    
                    
                    
                    // Several matches are reported; the template with the lowest Vorlage_ID is
                    // used.
                    if (templateCount > 1)
                    {
                        onErrorMessage("Es wurden mehrere Vorlagen mit dem Dateinamen \"" + (path == null ? string.Empty : path) + "\" gefunden, es wird jedoch nur die erste Vorlage verwendet!");
                    }
                    else if (templateCount == 0)
                    {
                        // If nothing matched, the standard template is resolved instead; when the
                        // missing one was the standard itself, the result stays null and the
                        // caller generates nothing.
                        onErrorMessage("Es wurden keine Vorlagen mit dem Dateinamen \"" + (path == null ? string.Empty : path) + "\" gefunden!");
                        
                        if (path != standardTemplate)
                        {
                            // The fallback goes through the full resolution and cache for the
                            // standard name, so its result is cached under that name as well.
                            templatePath = GetTemplate(standardTemplate, standardSuffix, standardTemplate, category);
                        }
                    }
                    
                    if (templateCount > 0)
                    {
                        // The stored file content is written to a new temporary file, because the
                        // exporters take a file path, not bytes.
                        VorlagenMenge template = templates.FirstOrDefault();
                        
                        try
                        {
                            // GetTempFileName creates an empty file with a unique name, which
                            // WriteAllBytes then fills.
                            string filePath = Path.GetTempFileName();
                            File.WriteAllBytes(filePath, template.Inhalt);
                            templatePath = filePath;
                            
                            // The file is registered so ProcessDocument can delete it at the end,
                            // whether or not the run failed.
                            tempTemplates.Add(templatePath);
                        }
                        catch (Exception exception)
                        {
                            // If writing fails, the error is recorded and the template path stays
                            // null, so the report that asked for it is skipped.
                            onErrorMessage("Fehler beim Erstellen der Vorlage:\n" + exception.Message);
                        }
                        
                    }
                }
                
                // The result is cached even when it is null, so a template that could not be found
                // is not searched again, and not reported again, in this run.
                templatePaths[templateKey] = templatePath;
            }
            
            return templatePath;
        }
        
        #endregion
        #region Message handling

        /// <summary>
        /// Löscht alle Meldungen.
        /// </summary>
        private void clearMessages()
        {
            // Only the message lists are emptied; the loaded document, the directory path and the
            // template cache are left as they are.
            messages.Clear();
            infoMessages.Clear();
            errorMessages.Clear();
            otherMessages.Clear();
        }
        
        #region onInfoMessage

        /// <summary>
        /// Speichert und gibt die Explorationsnachricht aus.
        /// </summary>
        /// <param name="message">Die auszugebene Nachricht.</param>
        private void onInfoMessage(string message)
        {
            // All info overloads end in onMessage with BatchExportInfoEventArgs, using this object
            // as sender unless one is given.
            onMessage(this, new BatchExportInfoEventArgs(message));
        }
        
        /// <summary>
        /// Speichert und gibt die Explorationsnachricht aus.
        /// </summary>
        /// <param name="sender">Das Nachrichtenquellenobjekt.</param>
        /// <param name="message">Die auszugebene Nachricht.</param>
        private void onInfoMessage(object sender, string message)
        {
            // Lets another object appear as the event sender while the message is stored in this
            // instance's lists.
            onMessage(sender, new BatchExportInfoEventArgs(message));
        }

        /// <summary>
        /// Speichert und gibt die Explorationsnachricht aus.
        /// </summary>
        /// <param name="e">Die Event Arguments.</param>
        private void onInfoMessage(BatchExportInfoEventArgs e)
        {
            onMessage(this, e);
        }

        /// <summary>
        /// Speichert und gibt die Explorationsnachricht aus.
        /// </summary>
        /// <param name="sender">Das Nachrichtenquellenobjekt.</param>
        /// <param name="e">Die Event Arguments.</param>
        private void onInfoMessage(object sender, BatchExportInfoEventArgs e)
        {
            onMessage(sender, e);
        }
        
        #endregion
        #region onErrorMessage

        /// <summary>
        /// Speichert und gibt die Fehlernachricht aus.
        /// </summary>
        /// <param name="message">Die auszugebene Nachricht.</param>
        private void onErrorMessage(string message)
        {
            // All error overloads end in onMessage with BatchExportErrorEventArgs, which makes
            // them count as errors.
            onMessage(this, new BatchExportErrorEventArgs(message));
        }

        /// <summary>
        /// Speichert und gibt die Fehlernachricht aus.
        /// </summary>
        /// <param name="sender">Das Nachrichtenquellenobjekt.</param>
        /// <param name="message">Die auszugebene Nachricht.</param>
        private void onErrorMessage(object sender, string message)
        {
            // Error with an explicit sender, otherwise the same as the string overload.
            onMessage(sender, new BatchExportErrorEventArgs(message));
        }

        /// <summary>
        /// Speichert und gibt die Fehlernachricht aus.
        /// </summary>
        /// <param name="e">Die Event Arguments.</param>
        private void onErrorMessage(BatchExportErrorEventArgs e)
        {
            onMessage(this, e);
        }

        /// <summary>
        /// Speichert und gibt die Fehlernachricht aus.
        /// </summary>
        /// <param name="sender">Das Nachrichtenquellenobjekt.</param>
        /// <param name="e">Die Event Arguments.</param>
        private void onErrorMessage(object sender, BatchExportErrorEventArgs e)
        {
            onMessage(sender, e);
        }
        
        #endregion
        #region onMessage
        
        /// <summary>
        /// Speichert und gibt die Nachricht aus.
        /// </summary>
        /// <param name="message">Die auszugebene Nachricht.</param>
        private void onMessage(string message)
        {
            // Plain BatchExportMessageEventArgs count as uncategorised messages.
            onMessage(this, new BatchExportMessageEventArgs(message));
        }
        
        /// <summary>
        /// Speichert und gibt die Nachricht aus.
        /// </summary>
        /// <param name="sender">Das Nachrichtenquellenobjekt.</param>
        /// <param name="message">Die auszugebene Nachricht.</param>
        private void onMessage(object sender, string message)
        {
            onMessage(sender, new BatchExportMessageEventArgs(message));
        }

        /// <summary>
        /// Speichert und gibt die Nachricht aus.
        /// </summary>
        /// <param name="e">Die Event Arguments.</param>
        private void onMessage(BatchExportMessageEventArgs e)
        {
            onMessage(this, e);
        }

        /// <summary>
        /// Speichert und gibt die Nachricht aus.
        /// </summary>
        /// <param name="sender">Das Nachrichtenquellenobjekt.</param>
        /// <param name="e">Die Event Arguments.</param>
        private void onMessage(object sender, BatchExportMessageEventArgs e)
        {
            // The kind is picked by the runtime type of the event args.
            string message = e.Message;
            
            if (e is BatchExportInfoEventArgs)
            {
                // The prefix goes only into the combined list: an info "X" is stored as "X" in
                // infoMessages and as "Info: X" in messages.
                string messageString = INFO_PREFIX + message;

                infoMessages.Add(message);
                messages.Add(messageString);

                // Info lines go to standard output only while the Infos flag is set.
                if (OutputLevel.HasFlag(OutputLevelValue.Infos))
                {
                    Console.WriteLine(messageString);
                }

                // Messages are stored before the handlers run, so a handler that reads AllMessages
                // already sees this message. The specific event fires before the general Message
                // event.
                InfoMessage.SaveInvoke(sender, (BatchExportInfoEventArgs)e);
            }
            else if (e is BatchExportErrorEventArgs)
            {
                // Error "X" is stored as "X" in errorMessages and as "Fehler: X" in messages.
                string messageString = ERROR_PREFIX + message;

                errorMessages.Add(message);
                messages.Add(messageString);

                if (OutputLevel.HasFlag(OutputLevelValue.Errors))
                {
                    // Errors go to the standard error stream, not standard output, while the
                    // Errors flag is set.
                    Console.Error.WriteLine(messageString);
                }

                ErrorMessage.SaveInvoke(sender, (BatchExportErrorEventArgs)e);
            }
            else
            {
                // Uncategorised messages get no prefix, so they look the same in both lists.
                otherMessages.Add(message);
                messages.Add(message);

                if (OutputLevel.HasFlag(OutputLevelValue.Others))
                {
                    Console.WriteLine(message);
                }
                
                OtherMessage.SaveInvoke(sender, e);
            }

            // The general event fires last for every kind, so a single handler here receives all
            // messages.
            Message.SaveInvoke(sender, e);
            
            
        }
        
        #endregion

        #endregion
        #endregion

    }

}

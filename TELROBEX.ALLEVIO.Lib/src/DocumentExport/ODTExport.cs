/*
 * Gives the OpenDocument Text (.odt) form of the text document exporter. The constructor hands the
 * target path and the replace flag to TextDocumentExport unchanged. Each template property the
 * base declares is answered with a fixed .odt file name. The generation methods and Finish keep
 * the base signatures, so callers can use this class through a TextDocumentExport reference
 * without knowing the concrete format.
 */
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using System;
using System.Collections.Generic;
namespace TELROBEX.ALLEVIO.Lib.DocumentExport
{
    /// <summary>
    /// Holds no instance fields of its own: all per-export state sits in the base, and this class
    /// contributes only constant names.
    /// </summary>
    public class ODTExport
        : TextDocumentExport
    {
        //Standard Endung
        new public const String STANDARD_SUFFIX = ".odt";

        //Standard Auswertung Verzehr Kurz Vorlage
        private const String STANDARD_AUSWERTUNG_VERZEHR_KURZ_VORLAGE = "Kurzbrief.odt";

        //Standard Auswertung Verzehr Vorlage
        private const String STANDARD_AUSWERTUNG_VERZEHR_VORLAGE = "Auswertung Verzehr.odt";

        //Standard Auswertung Parameter Vorlage
        private const String STANDARD_AUSWERTUNG_PARAMETER_VORLAGE = "Auswertung Parameter.odt";

        //Standard Sitzungsprotokoll Vorlage
        private const String STANDARD_SITZUNGSPROTOKOLL_VORLAGE = "Sitzungsprotokoll.odt";

        //Standard Serienbrief Vorlage
        private const String STANDARD_SERIENBRIEF_VORLAGE = "Serienbrief.odt";

        //Standard Menüplan Vorlage
        private const String STANDARD_MENUEPLAN_VORLAGE = "Menüplan 5 Tage.odt";

        //Standard Rezeptbroschüre Vorlage
        private const String STANDARD_REZEPTBROSCHUERE_VORLAGE = "Inhaltsverzeichnis Rezeptbuch.odt";

        //Standard Einkaufsliste Vorlage
        private const String STANDARD_EINKAUFSLISTE_VORLAGE = "Einkaufsliste.odt";

        //Standard Rezept Vorlage
        private const String STANDARD_REZEPT_DOKUMENT_VORLAGE = "Rezept.odt";

        
        /// <summary>
        /// Has no setup beyond the base call, so an instance is ready once TextDocumentExport has
        /// taken path and replace.
        /// </summary>
        public ODTExport(String path, bool replace)
            : base( path, replace)
        {   
        }

        //Standard Endung
        override public String StandardSuffix
        { get { return STANDARD_SUFFIX; } }
        //Standard Auswertung Verzehr Kurz Vorlage
        override public String StandardAuswertungVerzehrKurzVorlage
        { get { return STANDARD_AUSWERTUNG_VERZEHR_KURZ_VORLAGE; } }

        //Standard Auswertung Verzehr Vorlage
        override public String StandardAuswertungVerzehrVorlage
        { get { return STANDARD_AUSWERTUNG_VERZEHR_VORLAGE; } }

        //Standard Auswertung Parameter Vorlage
        override public String StandardAuswertungParameterVorlage
        { get { return STANDARD_AUSWERTUNG_PARAMETER_VORLAGE; } }

        //Standard Sitzungsprotokoll Vorlage
        override public String StandardSitzungsprotokollVorlage
        { get { return STANDARD_SITZUNGSPROTOKOLL_VORLAGE; } }

        //Standard Serienbrief Vorlage
        override public String StandardSerienbriefVorlage
        { get { return STANDARD_SERIENBRIEF_VORLAGE; } }

        /// <summary>
        /// The menu-plan template name contains an umlaut and spaces, so any code that builds a
        /// path or looks up the file from this value must handle non-ASCII characters and blanks.
        /// </summary>
        override public String StandardMenuePlanVorlage
        { get { return STANDARD_MENUEPLAN_VORLAGE; } }

        /// <summary>
        /// The brochure template is the table-of-contents file, not a recipe page.
        /// </summary>
        override public String StandardRezeptBroschuerenVorlage
        { get { return STANDARD_REZEPTBROSCHUERE_VORLAGE; } }

        /// <summary>
        /// The shopping-list template is returned as a bare file name with no folder, like every
        /// other template name here.
        /// </summary>
        override public String StandardEinkaufslistenVorlage
        { get { return STANDARD_EINKAUFSLISTE_VORLAGE; } }

        /// <summary>
        /// The recipe template is a second file name that applies to a single recipe, apart from
        /// the brochure template above.
        /// </summary>
        override public String StandardRezeptDokumentVorlage
        { get { return STANDARD_REZEPT_DOKUMENT_VORLAGE; } }

        /// <summary>
        /// Overrides the base's Finish, and this class adds no steps of its own when an export
        /// ends.
        /// </summary>
        public override void Finish()
        {
        }

        /// <summary>
        /// In C# a default value on an override is taken from the type the call is made through. A
        /// call through an ODTExport reference gets withPageBreak = true from here, while a call
        /// through TextDocumentExport uses the base declaration's default.
        /// </summary>
        override public void erzeugeAuswertungVerzehrKurz(   String vorlagenPfad,
                                                    Klient klient,
                                                    DateTime von,
                                                    DateTime bis,
                                                    int tage,
                                                    Boolean withPageBreak = true)
        {            
        }

        /// <summary>
        /// Has the same parameters as the short evaluation, including tage next to the von and bis
        /// bounds.
        /// </summary>
        override public void erzeugeAuswertungVerzehr(  String vorlagenPfad,
                                                    Klient klient,
                                                    DateTime von,
                                                    DateTime bis,
                                                    int tage,
                                                    Boolean withPageBreak = true)
        {
        }

        /// <summary>
        /// Takes a single datum rather than a von and bis range, unlike the two evaluations above.
        /// </summary>
        override public void erzeugeAuswertungParameter(   String vorlagenPfad,
                                                Klient klient,
                                                DateTime datum,
                                                Boolean withPageBreak = true)
        {
        }

        /// <summary>
        /// Takes a von and bis range but no tage count.
        /// </summary>
        override public void erzeugeSitzungsprotokoll(   String vorlagenPfad,
                                                Klient klient,
                                                DateTime von,
                                                DateTime bis,
                                                Boolean withPageBreak = true)
        {
        }

        /// <summary>
        /// Besides the Klient it takes the sending Kontakt and a titel string.
        /// </summary>
        override public void erzeugeSerienbrief(   String vorlagenPfad,
                                                    Klient klient,
                                                    Kontakt absender,
                                                    String titel,
                                                    Boolean withPageBreak = true)
        {
        }

        /// <summary>
        /// Takes a start date and any number of Speisenplan items, so an empty sequence is a valid
        /// argument at the signature level.
        /// </summary>
        override public void erzeugeMenuePlan(   String vorlagenPfad,
                                                    DateTime beginn,
                                                    IEnumerable<Speisenplan> speisenplaene,
                                                    Boolean withPageBreak = true)
        {
        }

        /// <summary>
        /// Is the only method that takes two template paths, one for the brochure and one for each
        /// recipe.
        /// </summary>
        override public void erzeugeRezeptBroschuere(   String vorlagenPfadBroschuere,
                                                        String vorlagenPfadRezept,
                                                        IEnumerable<Rezept> rezepte,
                                                        Boolean withPageBreak = true)
        {
        }

        /// <summary>
        /// Works on a single Speisenplan, not the sequence taken by erzeugeMenuePlan.
        /// </summary>
        override public void erzeugeEinkaufsliste(  String vorlagenPfad,
                                                    Speisenplan speisenplan,
                                                    Boolean withPageBreak = true)
        {
        }

        /// <summary>
        /// Takes one Rezept and its template path.
        /// </summary>
        override public void erzeugeRezeptDokument(  String vorlagenPfad,
                                                    Rezept rezept,
                                                    Boolean withPageBreak = true)
        {
        }

    }
}

/*
 * Builds a single .docx file at the path given to the constructor by stacking Word templates into
 * it one after another. Every erzeuge method calls loadTemplate, and erzeugeRezeptBroschuere calls
 * it once more for each recipe. The first load either starts the file from a copy of the template
 * or, when replace is false and the file already exists, appends the template to that file. Each
 * later load merges into the same WordprocessingDocumentProcessor, which is held in a field and
 * can also be set from outside. Finish passes the call on to that processor, so a processor must
 * exist before Finish is called.
 */
using System;
using System.Collections.Generic;
using TELROBEX.ALLEVIO.Lib.DocumentExport.Processing;
using System.IO;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using TELROBEX.ALLEVIO.DB_Access;
using System.Data.SqlClient;

namespace TELROBEX.ALLEVIO.Lib.DocumentExport
{
    public class DOCXExport : TextDocumentExport
    {
        /// <summary>
        /// StandardSuffix returns this public constant unchanged.
        /// </summary>
        public const string STANDARD_SUFFIX = ".docx";
        /// <summary>
        /// Each default template name below is returned unchanged by the matching Standard…Vorlage
        /// override.
        /// </summary>
        private const string STANDARD_AUSWERTUNG_VERZEHR_KURZ_VORLAGE = "Kurzbrief.docx";
        private const string STANDARD_AUSWERTUNG_VERZEHR_VORLAGE = "Auswertung Verzehr.docx";
        private const string STANDARD_AUSWERTUNG_PARAMETER_VORLAGE = "Auswertung Parameter.docx";
        private const string STANDARD_SITZUNGSPROTOKOLL_VORLAGE = "Sitzungsprotokoll.docx";
        private const string STANDARD_SERIENBRIEF_VORLAGE = "Serienbrief.docx";
        private const string STANDARD_MENUEPLAN_VORLAGE = "Menüplan 5 Tage.docx";
        /// <summary>
        /// This default names a .docx file like the other defaults and the suffix.
        /// </summary>
        private const string STANDARD_REZEPTBROSCHUERE_VORLAGE = "Inhaltsverzeichnis Rezeptbuch.docx";
        private const string STANDARD_EINKAUFSLISTE_VORLAGE = "Einkaufsliste.docx";
        private const string STANDARD_REZEPT_DOKUMENT_VORLAGE = "Rezept.docx";

        /// <summary>
        /// Stays null until the first loadTemplate call or until the DokumentProcessor setter
        /// assigns it. From then on, every template is merged into this one processor.
        /// </summary>
        private WordprocessingDocumentProcessor documentProcessor;
        private string path;
        /// <summary>
        /// Read only when the first template is loaded. It decides whether an existing file at path
        /// is overwritten or appended to.
        /// </summary>
        private bool replace;

        public DOCXExport(string path, bool replace)
            : base(path, replace)
        {
            // This check runs only after the base constructor has already received path.
            if (path == null)
                throw new ArgumentNullException("Der Pfad darf nicht null sein!");
            this.replace = replace;
            this.path = path;
        }

        public override string StandardSuffix
        {
            get { return STANDARD_SUFFIX; }
        }

        public override string StandardAuswertungVerzehrKurzVorlage
        {
            get { return STANDARD_AUSWERTUNG_VERZEHR_KURZ_VORLAGE; }
        }

        public override string StandardAuswertungVerzehrVorlage
        {
            get { return STANDARD_AUSWERTUNG_VERZEHR_VORLAGE; }
        }

        public override string StandardAuswertungParameterVorlage
        {
            get { return STANDARD_AUSWERTUNG_PARAMETER_VORLAGE; }
        }

        public override string StandardSitzungsprotokollVorlage
        {
            get { return STANDARD_SITZUNGSPROTOKOLL_VORLAGE; }
        }

        public override string StandardSerienbriefVorlage
        {
            get { return STANDARD_SERIENBRIEF_VORLAGE; }
        }

        public override string StandardMenuePlanVorlage
        {
            get { return STANDARD_MENUEPLAN_VORLAGE; }
        }

        public override string StandardRezeptBroschuerenVorlage
        {
            get { return STANDARD_REZEPTBROSCHUERE_VORLAGE; }
        }

        public override string StandardEinkaufslistenVorlage
        {
            get { return STANDARD_EINKAUFSLISTE_VORLAGE; }
        }

        public override string StandardRezeptDokumentVorlage
        {
            get { return STANDARD_REZEPT_DOKUMENT_VORLAGE; }
        }


        public string Path
        {
            get { return path; }
        }

        /// <summary>
        /// If a processor is set here before any template is loaded, loadTemplate skips copying and
        /// opening the file and merges straight into the given processor.
        /// </summary>
        public WordprocessingDocumentProcessor DokumentProcessor
        {
            get { return documentProcessor; }
            set { documentProcessor = value;  }
        }

        /// <summary>
        /// Throws if no template has been loaded and no processor has been set, because
        /// documentProcessor is still null.
        /// </summary>
        public override void Finish()
        {
            documentProcessor.Finish();           
        }

        /// <summary>
        /// Adds the given template to the output through loadTemplate. If the output is already
        /// open, the template is appended.
        /// </summary>
        public override void erzeugeAuswertungVerzehrKurz(String vorlagenPfad, Klient klient, DateTime von, DateTime bis, int tage, bool withPageBreak = true)
        {
            loadTemplate(vorlagenPfad, withPageBreak);
        }

        public override void erzeugeAuswertungVerzehr(String vorlagenPfad, Klient klient, DateTime von, DateTime bis, int tage, bool withPageBreak = true)
        {
            loadTemplate(vorlagenPfad, withPageBreak);
        }

        public override void erzeugeAuswertungParameter(String vorlagenPfad, Klient klient, DateTime datum, bool withPageBreak = true)
        {
            loadTemplate(vorlagenPfad, withPageBreak);
        }

        public override void erzeugeSitzungsprotokoll(String vorlagenPfad, Klient klient, DateTime von, DateTime bis, bool withPageBreak = true)
        {
            loadTemplate(vorlagenPfad, withPageBreak);
        }

        public override void erzeugeSerienbrief(String vorlagenPfad, Klient klient, Kontakt absender, String titel, bool withPageBreak = true)
        {
            loadTemplate(vorlagenPfad,withPageBreak);
        }

        public override void erzeugeMenuePlan(String vorlagenPfad, DateTime beginn, IEnumerable<Speisenplan> speisenplaene, bool withPageBreak = true)
        {
            loadTemplate(vorlagenPfad, withPageBreak);
        }

        /// <summary>
        /// Loads the booklet template first and then each recipe template in enumeration order. For
        /// example, three recipes give four template loads in a row; an empty sequence gives only
        /// the booklet template.
        /// </summary>
        public override void erzeugeRezeptBroschuere(String vorlagenPfadBroschuere, String vorlagenPfadRezept, IEnumerable<Rezept> rezepte, bool withPageBreak = true)
        {
            loadTemplate(vorlagenPfadBroschuere, withPageBreak);

            foreach (Rezept rez in rezepte)
            {
                erzeugeRezeptDokument(vorlagenPfadRezept, rez, withPageBreak);
            }
        }

        public override void erzeugeEinkaufsliste(String vorlagenPfad, Speisenplan speisenplan, bool withPageBreak = true)
        {
            loadTemplate(vorlagenPfad, withPageBreak);
        }

        public override void erzeugeRezeptDokument(string vorlagenPfad, Rezept rezept, bool withPageBreak = true)
        {

            loadTemplate(vorlagenPfad,  withPageBreak);
        }


        /// <summary>
        /// Chooses between starting the output and appending to it. For example, on the first call
        /// with replace true, the file is copied and opened. On the first call with replace false
        /// and an existing file, that file is opened and the template is merged into it. On any
        /// call after the first, the template is merged only.
        /// </summary>
        private IEnumerable<OpenXmlElement> loadTemplate(String templatePath, bool withPageBreak = true)
        {
            IEnumerable<OpenXmlElement> generatedDocContent;

            if (documentProcessor == null)
            {
                // Keeps what an earlier run wrote to the file and appends the template after it.
                if (!replace && System.IO.File.Exists(this.path))
                {
                    documentProcessor = WordprocessingDocumentProcessor.Open(path);
                    generatedDocContent = documentProcessor.Merge(templatePath);

                }
                else
                {
                    // The third argument allows File.Copy to overwrite, so any previous file at
                    // path is replaced by the template itself.
                    System.IO.File.Copy(templatePath, this.path, true);
                    documentProcessor = WordprocessingDocumentProcessor.Open(path);
                    // The copied template already is the content, so its paragraphs are returned
                    // instead of merge output.
                    generatedDocContent = documentProcessor.GetAllParagraphs();
                }
            }
            else
            {
                // Every call after the first lands here and appends the template to the document
                // that is already open.
                generatedDocContent = documentProcessor.Merge(templatePath);
            }

            return generatedDocContent;
        }
    }
}

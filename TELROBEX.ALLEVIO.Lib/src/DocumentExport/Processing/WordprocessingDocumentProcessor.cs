/*
 * Wraps one open Wordprocessing package and edits it: the factory methods create or open the file,
 * AddNewParagraph appends paragraphs to the body, and Merge copies another document's content into
 * it. A merge runs in a fixed order. Theme and styles come first. Then image, embedded-object,
 * embedded-package, header and footer parts are merged, each producing a map from source
 * relationship id to new target id. Footnotes and comments follow with numeric id maps. The source
 * body is then cloned, its bookmark, shape, drawing and section references are rewritten through
 * those maps in two tree passes, and the clones are appended to the target body. Footnote and
 * comment references in the appended clones are remapped last, and the inserted header, body and
 * footer elements are returned. InitialiseNewWordprocessingDocument, AddNewParagraph and both
 * Merge overloads first call CheckState.
 */
#region Using Directives

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Vml;
using DocumentFormat.OpenXml.Vml.Office;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Paragraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;
using ParagraphProperties = DocumentFormat.OpenXml.Wordprocessing.ParagraphProperties;
using Run = DocumentFormat.OpenXml.Wordprocessing.Run;
using Hyperlink = DocumentFormat.OpenXml.Wordprocessing.Hyperlink;
using Shape = DocumentFormat.OpenXml.Vml.Shape;

#endregion

namespace TELROBEX.ALLEVIO.Lib.DocumentExport.Processing
{
    /// <summary>
    /// OpenXML-Dokumentprozessor für WordprocessingDocument Objekte.
    /// </summary>
    public class WordprocessingDocumentProcessor : DocumentProcessor
    {
        #region Fields

        /// <summary>
        /// The package that every method reads and edits; it is set once in the constructor,
        /// exposed through Document and closed by Finish.
        /// </summary>
        private WordprocessingDocument document;

        /// <summary>
        /// Guard flag read by CheckState: while it is false the editing methods run, and when it is
        /// true they throw InvalidOperationException.
        /// </summary>
        private bool finished;

        #endregion // Fields

        #region Constructors

        /// <summary>
        /// Standardkonstruktor zum Initialisieren des
        /// <see cref="WordprocessingDocumentProcessor"/> Objekts.
        /// </summary>
        /// <param name="document">OpenXML-Wordprocessing-Dokument</param>
        public WordprocessingDocumentProcessor(WordprocessingDocument document)
        {
            // The caller's package instance is kept as it is; all later edits go to this instance.
            this.document = document;
        }

        #endregion // Constructors

        #region Properties

        /// <summary>
        /// Zugriff auf das OpenXML-WordprocessingDocument Objekt.
        /// </summary>
        /// <value>OpenXML-Wordprocessing-Dokument</value>
        public WordprocessingDocument Document
        {
            get { return this.document; }
        }

        #endregion // Properties

        #region Methods

        /// <summary>
        /// Initialisiert das <see cref="WordprocessingDocumentProcessor"/> Objekt
        /// mit einem neuen OpenXML-Wordprocessing-Dokument.
        /// </summary>
        /// <param name="path">Pfad zum neuen OpenXML-Wordprocessing-Dokument.</param>
        /// <returns>OpenXML-DocumentProcessor</returns>
        public static WordprocessingDocumentProcessor Create(string path)
        {
            // A new package of Document type is created at path and immediately given a main part
            // with an empty body, so that later calls have a body to append to.
            WordprocessingDocumentProcessor pro = new WordprocessingDocumentProcessor(WordprocessingDocument.Create(path, WordprocessingDocumentType.Document));
            pro.InitialiseNewWordprocessingDocument();

            return pro;
        }

        /// <summary>
        /// Initialisiert das <see cref="WordprocessingDocumentProcessor"/> Objekt
        /// mit einem existierendem OpenXML-Wordprocessing-Dokument.
        /// </summary>
        /// <param name="path">Pfad zum existierenden OpenXML-Wordprocessing-Dokument.</param>
        /// <returns>OpenXML-DocumentProcessor</returns>
        public static WordprocessingDocumentProcessor Open(string path)
        {
            // The second argument opens the package for editing, because AddNewParagraph and Merge
            // write into it; no skeleton is built here, and AddNewParagraph adds any missing main
            // part, Document or Body on demand.
            return new WordprocessingDocumentProcessor(WordprocessingDocument.Open(path, true));
        }

        /// <summary>
        /// Initialisiert das <see cref="WordprocessingDocumentProcessor"/> Objekt
        /// mit einem OpenXML-Wordprocessing-Dokument.
        /// </summary>
        /// <param name="path">Pfad zum existierenden OpenXML-Wordprocessing-Dokument.</param>
        /// <returns>OpenXML-DocumentProcessor</returns>
        public static WordprocessingDocumentProcessor CreateOrOpen(string path)
        {
            // The file's existence alone decides the path: an existing file is opened for editing,
            // otherwise a new document with its empty skeleton is created there.
            if (File.Exists(path))
                return Open(path);
            else
                return Create(path);
        }

        /// <summary>
        /// Erstellt die grundlegenden Gerüstelemente eines neues
        /// OpenXML-Wordprocessing-Dokumentes.
        /// </summary>
        public void InitialiseNewWordprocessingDocument()
        {
            // Throws before the package is touched when the processor is finished.
            CheckState();
            MainDocumentPart mainPart = document.AddMainDocumentPart();

            Document doc = new Document();
            Body body = new Body();

            // The main part's relationship id is replaced with the value GetNextReferenceId yields
            // for the package.
            document.ChangeIdOfPart(mainPart, document.GetNextReferenceId());
            doc.Body = body;

            // Assigning the Document with its empty Body completes the skeleton Document > Body,
            // which has no paragraphs yet.
            mainPart.Document = doc;
        }

        /// <summary>
        /// Legt am Ende des aktuell im <see cref="WordprocessingDocumentProcessor"/> Objekt
        /// initialisierten OpenXML-Wordprocessing-Dokumentes einen neuen <see cref="Paragraph"/>
        /// Knoten an.
        /// </summary>
        /// <returns>OpenXML-Paragraph</returns>
        public Paragraph AddNewParagraph()
        {
            CheckState();

            // Each missing level (main part, then Document, then Body) is created below, so the
            // method also works on a package that was opened without a main part.
            MainDocumentPart mainDocPart = document.MainDocumentPart;
            if (mainDocPart == null)
            {
                mainDocPart = document.AddMainDocumentPart();
                // A main part created here is renumbered the same way as in
                // InitialiseNewWordprocessingDocument.
                document.ChangeIdOfPart(mainDocPart, document.GetNextReferenceId());
            }

            Document mainDoc = mainDocPart.Document;
            if (mainDoc == null)
            {
                // A Document created here already contains a Body, so the Body check below finds
                // it and does not replace it.
                mainDoc = new Document(new Body());
                mainDocPart.Document = mainDoc;
            }

            Body mainDocBody = mainDoc.Body;
            if (mainDocBody == null)
            {
                mainDocBody = new Body();
                mainDoc.Body = mainDocBody;
            }

            // The new paragraph holds one empty Run so the caller can fill it with text or
            // properties right away; it is appended after all existing body children and returned.
            Paragraph paragraph = new Paragraph(new Run());

            mainDocBody.Append(paragraph);

            return paragraph;
        }

        /// <summary>
        /// Mergt die Body- und Footer- sowie Headerteile vom Quelldokument des im <paramref name="sourcePath"/>
        /// angegebenen Pfades in das aktuelle <see cref="MainDocumentPart"/>-Dokument/-Part, welches im 
        /// aktuell im <see cref="WordprocessingDocumentProcessor"/> Objekt initialisierten 
        /// OpenXML-Wordprocessing-Dokument vorhanden ist.
        /// </summary>
        /// <param name="sourcePath">Pfad zum Quell-OpenXML-Wordprocessing-Dokument.</param>
        /// <returns>ienumerable liste eingefügter openxml-elemente</returns>
        public IEnumerable<OpenXmlElement> Merge(string sourcePath)
        {
            CheckState();
            // The source is opened read-only and closed when this block ends; the merge result is
            // already a materialized list by then.
            using (WordprocessingDocument source = WordprocessingDocument.Open(sourcePath, false))
            {
                return this.Merge(source);
            }
        }

        /// <summary>
        /// Mergt die Body- und Footer- sowie Headerteile vom Quelldokument des im <paramref name="source"/>
        /// übergebenen OpenXML-Wordprocessing-Dokumentes in das aktuelle <see cref="MainDocumentPart"/>-Dokument/-Part, 
        /// welches im aktuell im <see cref="WordprocessingDocumentProcessor"/> Objekt initialisierten 
        /// OpenXML-Wordprocessing-Dokument vorhanden ist.
        /// </summary>
        /// <param name="source">Quell-OpenXML-Wordprocessing-Dokument.</param>
        /// <returns>ienumerable liste eingefügter openxml-elemente</returns>
        public IEnumerable<OpenXmlElement> Merge(WordprocessingDocument source)
        {
            CheckState();
            // A missing target or source package yields an empty list instead of an exception.
            if (this.document == null || source == null)
                return new List<OpenXmlElement>();

            // The target is always this processor's own package; only the source varies between
            // the two overloads.
            return MergeMainDocumentPart(document, source);
        }
        
        /// <summary>
        /// Iteriert über alle im OpenXML-Wordprocessing-Dokument (<see cref="WordprocessingDocument"/>-Objekt)
        /// vorhandenen Paragraphen. Normalerweise sind das alle in genau einem Dokumentabschnitt 
        /// (<see cref="BodyElement"/>) vorhandenen Paragraphen: Document > Body > Paragraph.
        /// </summary>
        /// <returns>eine Aufzählung der im Dokument vorhandenen 
        /// Paragraphen (<see cref="Paragraph"/>)
        /// </returns>
        public IEnumerable<Paragraph> GetAllParagraphs()
        {
            // Only paragraphs that are direct children of the body are returned; paragraphs nested
            // in tables or other containers are not included, because GetAllElements lists only
            // the body's children.
            return this.GetAllElements().OfType<Paragraph>();
        }

        /// <summary>
        /// Returns the body's direct children in document order, or an empty sequence when the main
        /// part, its Document or its Body is missing; unlike the editing methods it calls no
        /// CheckState and creates nothing.
        /// </summary>
        public IEnumerable<OpenXmlElement> GetAllElements()
        {
            IEnumerable<OpenXmlElement> elements = null;

            MainDocumentPart mainDocumentPart = document.MainDocumentPart;
            if (mainDocumentPart != null)
            {
                Document mainDocument = mainDocumentPart.Document;
                if (mainDocument != null)
                {
                    Body mainDocumentBody = mainDocument.Body;
                    if (mainDocumentBody != null)
                    {
                        elements = mainDocumentBody.Elements();
                    }
                }
            }

            if (elements == null)
            {
                elements = Enumerable.Empty<OpenXmlElement>();
            }

            return elements;
        }

        /// <summary>
        /// Schließt das Dokument, der <see cref="WordprocessingDocumentProcessor"/> kann dann nicht mehr
        /// genutzt werden.
        /// </summary>
        public void Finish()
        {
            // Closes the package that was passed to the constructor; after this the Document
            // property refers to a closed package.
            this.document.Close();
        }

        #endregion // Methods

        #region Merge

        /// <summary>
        /// Verbindet die <see cref="MainDocumentPart"/>-Ressourcen.
        /// </summary>
        /// <param name="target">Das OpenXML-Wordprocessing-Zieldokument.</param>
        /// <param name="source">Das OpenXML-Wordprocessing-Quelldokument.</param>
        /// <returns>ienumerable liste eingefügter openxml-elemente</returns>
        private IEnumerable<OpenXmlElement> MergeMainDocumentPart(WordprocessingDocument target, WordprocessingDocument source)
        {
            // Stays null on the two paths that build no element list, and is replaced by an empty
            // list at the end, so callers never receive null.
            IList<OpenXmlElement> newElements = null;

            if(source.MainDocumentPart != null)
            {
                if(target.MainDocumentPart == null)
                {
                    // When the target has no main part, the source main part is attached as a
                    // whole under the next free id, and no element list is built, so the result is
                    // empty.
                    target.AddPart(source.MainDocumentPart, target.GetNextReferenceId());
                }
                else
                {
                    IDictionary<string, string> imagePartIndexAssociation = null;
                    IDictionary<string, string> embeddedObjectPartIndexAssociation = null;
                    IDictionary<string, string> embeddedPackagePartIndexAssociation = null;
                    IDictionary<string, string> headerPartIndexAssociation = null;
                    IDictionary<string, string> footerPartIndexAssociation = null;
                    IDictionary<long, long> footnotesIndexAssociation = null;
                    IDictionary<uint, uint> commentIndexAssociation = null;
                    IList<OpenXmlElement> headerPartElements = null;
                    IList<OpenXmlElement> footerPartElements = null;
                    IList<OpenXmlElement> bodyElements = null;

                    // The order of these calls matters. The relationship-id maps from the part
                    // merges must exist before MergeDocument rewrites the cloned body. The
                    // footnote and comment maps are applied only after the cloned body has been
                    // appended.
                    MergeThemePart(target.MainDocumentPart, source.MainDocumentPart);
                    MergeStylesDefinitionsPart(target.MainDocumentPart, source.MainDocumentPart);
                    MergeImageParts(target.MainDocumentPart, source.MainDocumentPart, out imagePartIndexAssociation);
                    MergeEmbeddedObjects(target.MainDocumentPart, source.MainDocumentPart, out embeddedObjectPartIndexAssociation);
                    MergeEmbeddedPackageParts(target.MainDocumentPart, source.MainDocumentPart, out embeddedPackagePartIndexAssociation);
                    MergeHeaderParts(target.MainDocumentPart, source.MainDocumentPart, out headerPartIndexAssociation, out headerPartElements);
                    MergeFooterParts(target.MainDocumentPart, source.MainDocumentPart, out footerPartIndexAssociation, out footerPartElements);
                    this.MergeFootnotesPart(target.MainDocumentPart, source.MainDocumentPart, out footnotesIndexAssociation);
                    this.MergeWordprocessingCommentsPart(target.MainDocumentPart, source.MainDocumentPart, out commentIndexAssociation);
                    MergeDocument(target.MainDocumentPart, source.MainDocumentPart, imagePartIndexAssociation, embeddedObjectPartIndexAssociation, embeddedPackagePartIndexAssociation, headerPartIndexAssociation, footerPartIndexAssociation, out bodyElements);
                    // This works on bodyElements, the same objects that were just appended to the
                    // target body, so the renumbering takes effect in the target.
                    ReallocateFootnoteAndCommentReferences(bodyElements, footnotesIndexAssociation, commentIndexAssociation);

                    // The result lists the inserted header contents first, then the appended body
                    // elements, then the footer contents.
                    newElements = headerPartElements.Concat(bodyElements).Concat(footerPartElements).ToList();
                }
            }

            // Reached with null when the source has no main part or the target took the source
            // main part whole.
            if (newElements == null) { newElements = new List<OpenXmlElement>(); }

            return newElements;
        }

        #region Merge Auxiliary Stuff

        /// <summary>
        /// Rewrites footnote and comment ids inside elements that are already in the target body,
        /// using the maps from MergeFootnotes and MergeComments. Because the elements are edited in
        /// place, the changes land in the target document. Example: with the footnote map {1→5}, a
        /// reference with id 1 becomes 5, and ids missing from the map stay unchanged.
        /// </summary>
        private void ReallocateFootnoteAndCommentReferences(IList<OpenXmlElement> elements, IDictionary<long, long> footnotesIndexAssociation, IDictionary<uint, uint> commentIndexAssociation)
        {
            foreach (OpenXmlElement element in elements)
            {
                // ToList takes a snapshot of the references before any id is changed.
                foreach (FootnoteReference footnoteReference in element.Descendants<FootnoteReference>().ToList())
                {
                    long newFootnoteId;
                    // A reference is rewritten only when it has an id and that id is a key in the
                    // map.
                    if (footnoteReference.Id != null && footnoteReference.Id.HasValue && footnotesIndexAssociation.TryGetValue(footnoteReference.Id.Value, out newFootnoteId))
                        footnoteReference.Id.Value = newFootnoteId;
                }

                // Range starts, range ends and references to a comment carry the same id and are
                // rewritten alike; with the map {0→3}, all three markers of comment 0 end up
                // pointing to comment 3.
                foreach (OpenXmlElement commentElement in element.Descendants().Where(e => e is CommentRangeStart || e is CommentRangeEnd || e is CommentReference).ToList())
                {
                    StringValue commentId = commentElement is CommentRangeStart ? ((CommentRangeStart)commentElement).Id
                        : commentElement is CommentRangeEnd ? ((CommentRangeEnd)commentElement).Id : ((CommentReference)commentElement).Id;
                    uint previousCommentId, newCommentId;
                    // Only ids that parse as unsigned integers and appear in the map are
                    // rewritten; all others are left as they are.
                    if (commentId != null && uint.TryParse(commentId.Value, out previousCommentId) && commentIndexAssociation.TryGetValue(previousCommentId, out newCommentId))
                        commentId.Value = newCommentId.ToString();
                }
            }
        }

        /// <summary>
        /// Verbindet die <see cref="ThemePart"/>-Ressourcen.
        /// </summary>
        /// <param name="target">Das OpenXML-Wordprocessing-Zieldokument (<see cref="MainDocumentPart"/>-Part).</param>
        /// <param name="source">Das OpenXML-Wordprocessing-Quelldokument (<see cref="MainDocumentPart"/>-Part).</param>
        private void MergeThemePart(MainDocumentPart target, MainDocumentPart source)
        {
            // Dokumenttheme mergen
            if (source.ThemePart != null)
            {
                // With no theme in the target, the source theme part is attached under the next
                // reference id; otherwise MergeTheme decides on the content.
                if (target.ThemePart == null)
                {
                    target.AddPart(source.ThemePart, target.GetNextReferenceId());
                }
                else
                {
                    MergeTheme(target.ThemePart, source.ThemePart);
                }
            }
        }

        /// <summary>
        /// Verbindet das Dokumenttheme.
        /// </summary>
        /// <param name="target">Das OpenXML-Wordprocessing-Zieldokument (<see cref="ThemePart"/>-Part).</param>
        /// <param name="source">Das OpenXML-Wordprocessing-Quelldokument (<see cref="ThemePart"/>-Part).</param>
        private void MergeTheme(ThemePart target, ThemePart source)
        {
            // The target keeps its own theme whenever that theme has content; the source theme is
            // deep-cloned in only when the source has content and the target theme is missing or
            // empty.
            if (source.Theme != null && source.Theme.ChildElements.Count > 0)
            {
                if (target.Theme == null || target.Theme.ChildElements.Count == 0)
                {
                    target.Theme = (Theme)source.Theme.CloneNode(true);
                }
            }
        }

        /// <summary>
        /// Verbindet die <see cref="StyleDefinitionsPart"/>-Ressourcen.
        /// </summary>
        /// <param name="target">Das OpenXML-Wordprocessing-Zieldokument (<see cref="MainDocumentPart"/>-Part).</param>
        /// <param name="source">Das OpenXML-Wordprocessing-Quelldokument (<see cref="MainDocumentPart"/>-Part).</param>
        private void MergeStylesDefinitionsPart(MainDocumentPart target, MainDocumentPart source)
        {
            // Styles-Part mergen
            if (source.StyleDefinitionsPart != null)
            {
                // Same pattern as the theme: a missing styles part is taken over whole, and an
                // existing one goes to MergeStyles.
                if (target.StyleDefinitionsPart == null)
                {
                    target.AddPart(source.StyleDefinitionsPart, target.GetNextReferenceId());
                }
                else
                {
                    MergeStyles(target.StyleDefinitionsPart, source.StyleDefinitionsPart);
                }
            }
        }

        /// <summary>
        /// Verbindet die <see cref="Styles"/>-Ressourcen
        /// (<see cref="StylesPart"/> > <see cref="StyleDefinitionsPart"/>).
        /// </summary>
        /// <param name="target">Das OpenXML-Wordprocessing-Zieldokument (<see cref="StyleDefinitionsPart"/>-Part).</param>
        /// <param name="source">Das OpenXML-Wordprocessing-Quelldokument (<see cref="StyleDefinitionsPart"/>-Part).</param>
        private void MergeStyles(StyleDefinitionsPart target, StyleDefinitionsPart source)
        {
            // Style definitions are not combined: an existing target Styles element stays as it
            // is, so merged paragraphs resolve their style ids against the target's definitions. A
            // deep clone of the source Styles is used only when the target part has no Styles
            // element.
            if (source.Styles != null && target.Styles == null)
            {
                target.Styles = (Styles)source.Styles.CloneNode(true);
            }
        }

        /// <summary>
        /// Verbindet die eingebettete <see cref="ImagePart"/>-Ressourcen,
        /// also die angehängten Bilderdateien.
        /// </summary>
        /// <param name="target">Das OpenXML-Wordprocessing-Zieldokument (<see cref="MainDocumentPart"/>-Part).</param>
        /// <param name="source">Das OpenXML-Wordprocessing-Quelldokument (<see cref="MainDocumentPart"/>-Part).</param>
        /// <param name="imagePartIndexAssociation">Eine Index-Zuordnung der Bilder-Relationships.
        /// Der Schlüssel ist die Bilder-RelationshipID aus dem Quelldokument, der Wert die neue Bilder-RelationshipID 
        /// im Zieldokument.</param>
        private void MergeImageParts(MainDocumentPart target, MainDocumentPart source, out IDictionary<string, string> imagePartIndexAssociation)
        {
            // New ids count up from the value GetMaxReferenceId returns for the target; for
            // example, if it returns 7 and the source images are rId2 and rId5, they are added as
            // rId8 and rId9 with the map {rId2→rId8, rId5→rId9}.
            uint maxId = target.GetMaxReferenceId();
            imagePartIndexAssociation = new Dictionary<string, string>();

            // images
            foreach (IdPartPair imageIdPartPair in source.GetParts<ImagePart>())
            {
                maxId += 1;
                string newImageId = "rId" + maxId;
                target.AddPart(imageIdPartPair.OpenXmlPart, newImageId);
                // The map is keyed by the source relationship id; blip embed and image data id
                // attributes in the cloned body are rewritten through it later.
                imagePartIndexAssociation.Add(imageIdPartPair.RelationshipId, newImageId);
            }
        }

        /// <summary>
        /// Verbindet die eingebettete <see cref="EmbeddedObjectPart"/>-Ressourcen,
        /// also die angehängten Objekt-Dateien.
        /// </summary>
        /// <param name="target">Das OpenXML-Wordprocessing-Zieldokument (<see cref="MainDocumentPart"/>-Part).</param>
        /// <param name="source">Das OpenXML-Wordprocessing-Quelldokument (<see cref="MainDocumentPart"/>-Part).</param>
        /// <param name="embeddedObjectPartIndexAssociation">Eine Index-Zuordnung der Objekt-Relationships.
        /// Der Schlüssel ist die Objekt-RelationshipID aus dem Quelldokument, der Wert die neue Objekt-RelationshipID 
        /// im Zieldokument.</param>
        private void MergeEmbeddedObjects(MainDocumentPart target, MainDocumentPart source, out IDictionary<string, string> embeddedObjectPartIndexAssociation)
        {
            // Same numbering as in MergeImageParts, starting again from whatever GetMaxReferenceId
            // returns at this point.
            uint maxId = target.GetMaxReferenceId();
            embeddedObjectPartIndexAssociation = new Dictionary<string, string>();

            // embedded objects
            foreach (IdPartPair embeddedObjectIdPartPair in source.GetParts<EmbeddedObjectPart>())
            {
                maxId += 1;
                string newEmbeddedObjectId = "rId" + maxId;
                target.AddPart(embeddedObjectIdPartPair.OpenXmlPart, newEmbeddedObjectId);
                // OLE objects in the cloned body look up their id attribute in this map.
                embeddedObjectPartIndexAssociation.Add(embeddedObjectIdPartPair.RelationshipId, newEmbeddedObjectId);
            }
        }

        /// <summary>
        /// Verbindet die eingebettete <see cref="EmbeddedPackagePart"/>-Ressourcen.
        /// </summary>
        /// <param name="target">Das OpenXML-Wordprocessing-Zieldokument (<see cref="MainDocumentPart"/>-Part).</param>
        /// <param name="source">Das OpenXML-Wordprocessing-Quelldokument (<see cref="MainDocumentPart"/>-Part).</param>
        /// <param name="embeddedPackagePartIndexAssociation">Eine Index-Zuordnung der Paket-Relationships.
        /// Der Schlüssel ist die Objekt-RelationshipID aus dem Quelldokument, der Wert die neue Paket-RelationshipID 
        /// im Zieldokument.</param>
        private void MergeEmbeddedPackageParts(MainDocumentPart target, MainDocumentPart source, out IDictionary<string, string> embeddedPackagePartIndexAssociation)
        {
            // Same numbering scheme as for images and embedded objects, keyed by the source
            // relationship id.
            uint maxId = target.GetMaxReferenceId();
            embeddedPackagePartIndexAssociation = new Dictionary<string, string>();

            // embedded packages
            foreach (IdPartPair embeddedPackageIdPartPair in source.GetParts<EmbeddedPackagePart>())
            {
                maxId += 1;
                string newEmbeddedPackageId = "rId" + maxId;
                target.AddPart(embeddedPackageIdPartPair.OpenXmlPart, newEmbeddedPackageId);
                embeddedPackagePartIndexAssociation.Add(embeddedPackageIdPartPair.RelationshipId, newEmbeddedPackageId);
            }
        }

        /// <summary>
        /// Verbindet die <see cref="HeaderPart"/>-Ressourcen, also alle Kopfzeilen im Dokument.
        /// </summary>
        /// <remarks>Ein Dokument kann für jeden Abschnitt einen jeweils anderen Header definieren.</remarks>
        /// <param name="target">Das OpenXML-Wordprocessing-Zieldokument (<see cref="MainDocumentPart"/>-Part).</param>
        /// <param name="source">Das OpenXML-Wordprocessing-Quelldokument (<see cref="MainDocumentPart"/>-Part).</param>
        /// <param name="headerPartIndexAssociation">Eine Index-Zuordnung der Header-Relationships.
        /// Der Schlüssel ist die Header-RelationshipID aus dem Quelldokument, der Wert die neue Header-RelationshipID 
        /// im Zieldokument.</param>
        /// <param name="newElements">Die neu eingefügten OpenXML-Objekte.</param>
        private void MergeHeaderParts(MainDocumentPart target, MainDocumentPart source, out IDictionary<string, string> headerPartIndexAssociation, out IList<OpenXmlElement> newElements)
        {
            // Header parts are numbered like images; for each one, the children of the attached
            // header's root element are collected so the caller receives them as inserted content.
            uint maxId = target.GetMaxReferenceId();
            headerPartIndexAssociation = new Dictionary<string, string>();
            newElements = new List<OpenXmlElement>();

            // headers
            foreach (IdPartPair headerPartIdPartPair in source.GetParts<HeaderPart>())
            {
                maxId += 1;
                string newHeaderPartId = "rId" + maxId;
                target.AddPart(headerPartIdPartPair.OpenXmlPart, newHeaderPartId);
                // Section properties in the cloned body are later pointed at the new header ids
                // through this map.
                headerPartIndexAssociation.Add(headerPartIdPartPair.RelationshipId, newHeaderPartId);

                ((List<OpenXmlElement>)newElements).AddRange(((HeaderPart)target.GetPartById(newHeaderPartId)).Header);
            }
        }

        /// <summary>
        /// Verbindet die <see cref="FooterPart"/>-Ressourcen, also alle Fußzeilen im Dokument.
        /// </summary>
        /// <remarks>Ein Dokument kann für jeden Abschnitt einen jeweils anderen Footer definieren.</remarks>
        /// <param name="target">Das OpenXML-Wordprocessing-Zieldokument (<see cref="MainDocumentPart"/>-Part).</param>
        /// <param name="source">Das OpenXML-Wordprocessing-Quelldokument (<see cref="MainDocumentPart"/>-Part).</param>
        /// <param name="footerPartIndexAssociation">Eine Index-Zuordnung der Footer-Relationships.
        /// Der Schlüssel ist die Footer-RelationshipID aus dem Quelldokument, der Wert die neue Footer-RelationshipID 
        /// im Zieldokument.</param>
        /// <param name="newElements">Die neu eingefügten OpenXML-Objekte.</param>
        private void MergeFooterParts(MainDocumentPart target, MainDocumentPart source, out IDictionary<string, string> footerPartIndexAssociation, out IList<OpenXmlElement> newElements)
        {
            // Mirrors MergeHeaderParts for footers, with its own count starting from
            // GetMaxReferenceId.
            uint maxId = target.GetMaxReferenceId();
            footerPartIndexAssociation = new Dictionary<string, string>();
            newElements = new List<OpenXmlElement>();

            // footers
            foreach (IdPartPair footerPartIdPartPair in source.GetParts<FooterPart>())
            {
                maxId += 1;
                string newFooterPartId = "rId" + maxId;
                target.AddPart(footerPartIdPartPair.OpenXmlPart, newFooterPartId);
                // Footer references inside section properties of the cloned body are redirected
                // through this map.
                footerPartIndexAssociation.Add(footerPartIdPartPair.RelationshipId, newFooterPartId);

                ((List<OpenXmlElement>)newElements).AddRange(((FooterPart)target.GetPartById(newFooterPartId)).Footer);
            }
        }

        /// <summary>
        /// Verbindet die <see cref="FootnotesPart"/>-Ressource, also die Fußnoten im Dokument.
        /// </summary>
        /// <param name="target">Das OpenXML-Wordprocessing-Zieldokument (<see cref="MainDocumentPart"/>-Part).</param>
        /// <param name="source">Das OpenXML-Wordprocessing-Quelldokument (<see cref="MainDocumentPart"/>-Part).</param>
        /// <param name="footnotesIndexAssociation">Eine Index-Zuordnung der Fußnoten-ID-Nummern.
        /// Der Schlüssel ist die Fußnoten-ID im Quelldokument, der Wert die neue Fußnoten-ID (ein einheitlich fortlaufender Wert) 
        /// im Zieldokument.</param>
        private void MergeFootnotesPart(MainDocumentPart target, MainDocumentPart source, out IDictionary<long, long> footnotesIndexAssociation)
        {
            // Starts null so that every path which does not merge footnote by footnote falls
            // through to the check below and gets an empty map;
            // ReallocateFootnoteAndCommentReferences then finds no entries and leaves all
            // references unchanged.
            footnotesIndexAssociation = null;
            if (source.FootnotesPart != null)
            {
                if (target.FootnotesPart == null)
                {
                    // A target without footnotes takes the source part whole; source references
                    // keep their ids because nothing is renumbered.
                    target.AddPart(source.FootnotesPart, target.GetNextReferenceId());
                }
                else
                {
                    MergeFootnotes(target.FootnotesPart, source.FootnotesPart, out footnotesIndexAssociation);
                }
            }

            if (footnotesIndexAssociation == null)
            {
                footnotesIndexAssociation = new Dictionary<long, long>();
            }
        }

        /// <summary>
        /// Example: target footnotes with ids 0 to 3 give a maxId of 3; source footnotes 1 and 2
        /// are appended as 4 and 5 with the map {1→4, 2→5}. Footnotes without an id are skipped and
        /// not copied. A repeated source id makes Dictionary.Add throw.
        /// </summary>
        private void MergeFootnotes(FootnotesPart target, FootnotesPart source, out IDictionary<long, long> footnotesIndexAssociation)
        {
            // Every source footnote, including the separator entries, is cloned with the next
            // number after the target maximum. Body references are rewritten with this map
            // after the body has been merged.
            long maxId = this.GetMaxFootnoteId(target.Footnotes);

            footnotesIndexAssociation = new Dictionary<long, long>();

            foreach (Footnote sourceFootnote in source.Footnotes)
            {
                if (sourceFootnote.Id != null && sourceFootnote.Id.HasValue)
                {
                    long previousId = sourceFootnote.Id.Value;

                    maxId += 1;
                    // The clone is renumbered, not the source footnote, so the read-only source
                    // stays unchanged.
                    Footnote newFootnote = (Footnote)sourceFootnote.CloneNode(true);
                    newFootnote.Id.Value = maxId;

                    target.Footnotes.Append(newFootnote);

                    // The map is keyed by the old source id, which is what references in the
                    // cloned body still carry at this point.
                    footnotesIndexAssociation.Add(previousId, maxId);
                }
            }
        }

        /// <summary>
        /// Verbindet die <see cref="WordprocessingCommentsPart"/>-Ressource, 
        /// also die Kommentare im Dokument.
        /// </summary>
        /// <param name="target">Das OpenXML-Wordprocessing-Zieldokument (<see cref="MainDocumentPart"/>-Part).</param>
        /// <param name="source">Das OpenXML-Wordprocessing-Quelldokument (<see cref="MainDocumentPart"/>-Part).</param>
        /// <param name="commentIndexAssociation">Eine Index-Zuordnung der Kommentar-ID-Nummern.
        /// Der Schlüssel ist die Kommentar-ID im Quelldokument, der Wert die neue Kommentar-ID (ein einheitlich fortlaufender Wert) 
        /// im Zieldokument.</param>
        private void MergeWordprocessingCommentsPart(MainDocumentPart target, MainDocumentPart source, out IDictionary<uint, uint> commentIndexAssociation)
        {
            // Same null-then-empty pattern as in MergeFootnotesPart, so a missing or
            // wholesale-added comments part yields an empty map.
            commentIndexAssociation = null;

            if (source.WordprocessingCommentsPart != null)
            {
                if (target.WordprocessingCommentsPart == null)
                {
                    target.AddPart(source.WordprocessingCommentsPart, target.GetNextReferenceId());
                }
                else
                {
                    MergeComments(target.WordprocessingCommentsPart, source.WordprocessingCommentsPart, out commentIndexAssociation);
                }
            }

            if (commentIndexAssociation == null)
            {
                commentIndexAssociation = new Dictionary<uint, uint>();
            }
        }

        /// <summary>
        /// Example: if GetMaxChildId returns 1 and the source has comments 0 and 1, they are
        /// appended as 2 and 3 with the map {0→2, 1→3}. Comments whose id is not a number are still
        /// appended, with their id unchanged and no map entry.
        /// </summary>
        private void MergeComments(WordprocessingCommentsPart target, WordprocessingCommentsPart source, out IDictionary<uint, uint> commentIndexAssociation)
        {
            commentIndexAssociation = new Dictionary<uint, uint>();

            uint maxId = target.Comments.GetMaxChildId<Comment>();

            foreach (Comment sourceComment in source.Comments)
            {
                Comment currentComment = (Comment)sourceComment.CloneNode(true);

                uint previousId = 0;
                // The StringValue id converts to a string for parsing; only the success branch
                // renumbers and records the mapping.
                if (uint.TryParse(currentComment.Id, out previousId))
                {
                    maxId += 1;
                    currentComment.Id.Value = maxId.ToString();

                    // A repeated numeric source id makes Add throw.
                    commentIndexAssociation.Add(previousId, maxId);
                }

                // Every clone is appended, whether it was renumbered or not.
                target.Comments.AppendChild(currentComment);
            }
        }

        /// <summary>
        /// Clones the whole source Document into a target that has none, returning no element list;
        /// otherwise it delegates to MergeBody. The out list is replaced by an empty one when it
        /// would otherwise stay null.
        /// </summary>
        private void MergeDocument(MainDocumentPart target, MainDocumentPart source, 
            IDictionary<string, string> imagePartIndexAssociation, IDictionary<string, string> embeddedObjectPartIndexAssociation, 
            IDictionary<string, string> embeddedPackagePartIndexAssociation, IDictionary<string, string> headerPartIndexAssociation, 
            IDictionary<string, string> footerPartIndexAssociation, out IList<OpenXmlElement> newElements)
        {
            newElements = null;

            if(source.Document != null)
            {
                if(target.Document == null)
                {
                    target.Document = (Document)source.Document.CloneNode(true);
                }
                else
                {
                    MergeBody(target.Document, source.Document, imagePartIndexAssociation, embeddedObjectPartIndexAssociation, embeddedPackagePartIndexAssociation, 
                        headerPartIndexAssociation, footerPartIndexAssociation, out newElements);
                }
            }

            if (newElements == null) { newElements = new List<OpenXmlElement>(); }
        }

        /// <summary>
        /// Same pattern one level down: a missing target Body receives a deep clone of the source
        /// Body, and otherwise the final sections are lifted and the source elements appended.
        /// </summary>
        private void MergeBody(Document target, Document source, IDictionary<string, string> imagePartIndexAssociation,
            IDictionary<string, string> embeddedObjectPartIndexAssociation, IDictionary<string, string> embeddedPackagePartIndexAssociation,
            IDictionary<string, string> headerPartIndexAssociation, IDictionary<string, string> footerPartIndexAssociation, out IList<OpenXmlElement> newElements)
        {
            newElements = null;

            if (source.Body != null)
            {
                if (target.Body == null)
                {
                    target.Body = (Body)source.Body.CloneNode(true);
                }
                else
                {
                    // Lifting comes first so that the target's body-level section properties
                    // become a paragraph-level section break before the source elements are
                    // appended after them.
                    LiftFinalSections(target.Body);
                    MergeBodyElements(target.Body, source.Body, imagePartIndexAssociation, embeddedObjectPartIndexAssociation, embeddedPackagePartIndexAssociation,
                        headerPartIndexAssociation, footerPartIndexAssociation, out newElements);
                }
            }

            if (newElements == null) { newElements = new List<OpenXmlElement>(); }
        }

        /// <summary>
        /// Each SectionProperties that is a direct child of the body is moved into the properties
        /// of a new empty paragraph at the same position. That paragraph becomes a section break
        /// closing the target's existing content. The appended source content, with its own
        /// trailing section properties, then forms new sections.
        /// </summary>
        private void LiftFinalSections(Body target)
        {
            // ToList snapshots the direct children, because the loop removes and inserts body
            // children.
            IList<SectionProperties> sectionPropertiesList = target.OfType<SectionProperties>().ToList();
            foreach (SectionProperties finalSection in sectionPropertiesList)
            {
                // The next sibling is captured before Remove detaches the element; the new
                // paragraph is later inserted in front of it.
                OpenXmlElement finalSectionsParent = finalSection.NextSibling();

                finalSection.Remove();
                Paragraph paraWithFinalSection = new Paragraph(new ParagraphProperties(finalSection));

                // When the section properties were the last child there is no next sibling, and
                // the paragraph goes to the end of the body.
                if (finalSectionsParent == null)
                {
                    target.Append(paraWithFinalSection);
                }
                else
                {
                    target.InsertBefore(paraWithFinalSection, finalSectionsParent);
                }
            }
        }

        /// <summary>
        /// Source children are deep-cloned, renumbered against the target's current content and
        /// then appended in source order. The used-name lists and maximum ids are read from the
        /// target before anything is appended, so they describe only the existing content.
        /// </summary>
        private void MergeBodyElements(Body target, Body source, IDictionary<string, string> imagePartIndexAssociation,
            IDictionary<string, string> embeddedObjectPartIndexAssociation, IDictionary<string, string> embeddedPackagePartIndexAssociation,
            IDictionary<string, string> headerPartIndexAssociation, IDictionary<string, string> footerPartIndexAssociation, out IList<OpenXmlElement> newElements)
        {
            newElements = new List<OpenXmlElement>();

            // clone source body elements
            foreach (OpenXmlElement element in source)
            {
                // Cloning leaves the source body untouched and gives the target its own elements
                // to renumber.
                newElements.Add(element.CloneNode(true));
            }

            // The argument order matches ReallocateIndicesInElements: three used-name lists, five
            // part maps, then the two maxima that new bookmark and drawing ids count up from.
            ReallocateIndicesInElements(newElements, GetAllBookmarkNames(target), GetAllShapeTypeIndices(target), GetAllShapeIndices(target), 
                imagePartIndexAssociation, embeddedObjectPartIndexAssociation, embeddedPackagePartIndexAssociation, 
                headerPartIndexAssociation, footerPartIndexAssociation, 
                GetMaxBookmarkId(target), GetMaxDocPropertiesId(target));

            foreach (OpenXmlElement element in newElements)
            {
                // The appended objects are the same instances returned through newElements, which
                // lets later steps edit them in place.
                target.Append(element);
            }
        }

        /// <summary>
        /// Runs two pre-order passes over the clones. The first renumbers definitions and part
        /// references and fills the bookmark id, bookmark name and shape type maps. The second
        /// rewrites what depends on those maps: bookmark ends, hyperlink anchors and shape type
        /// references. With this split, a hyperlink or shape that appears before its bookmark or
        /// shape type in document order still finds a complete map.
        /// </summary>
        private void ReallocateIndicesInElements(IList<OpenXmlElement> elements, IList<string> usedBookmarkNames, 
            IList<string> usedShapeTypeIndices, IList<string> usedShapeIndices, 
            IDictionary<string, string> imagePartIndexAssociation, IDictionary<string, string> embeddedObjectPartIndexAssociation, IDictionary<string, string> embeddedPackagePartIndexAssociation, 
            IDictionary<string, string> headerPartIndexAssociation, IDictionary<string, string> footerPartIndexAssociation, uint maxBookmarkId, uint maxDocPropertiesIndex)
        {
            IDictionary<uint, uint> bookmarkIndexAssociation = new Dictionary<uint, uint>();
            IDictionary<string, string> bookmarkNameAssociation = new Dictionary<string, string>();
            IDictionary<string, string> shapeTypeIndexAssociation = new Dictionary<string, string>();

            // step 1 über alle Quellelmente iterieren und Indizes im prä-order anpassen
            foreach (var element in elements)
            {
                element.VisitNodesRecursivePreOrder(e =>
                {
                    if (e is BookmarkStart)
                    {
                        BookmarkStart bookmarkStart = (BookmarkStart)e;

                        // maxBookmarkId is a parameter captured by the lambda, so each
                        // BookmarkStart across all elements gets the next number; with a target
                        // maximum of 5, source bookmarks 0 and 1 become 6 and 7.
                        maxBookmarkId += 1;
                        ReallocateIndicesInBookmarkStart(bookmarkStart, usedBookmarkNames, bookmarkNameAssociation, bookmarkIndexAssociation, maxBookmarkId);
                    }
                    else if (e is OleObject)
                    {
                        // OLE objects look up their id attribute in the embedded-object map; image
                        // data and blips use the image map under the attribute names id and embed.
                        e.ReallocateIndicesInAttribute("id", embeddedObjectPartIndexAssociation);
                    }
                    else if (e is ImageData)
                    {
                        e.ReallocateIndicesInAttribute("id", imagePartIndexAssociation);
                    }
                    else if (e is Blip)
                    {
                        e.ReallocateIndicesInAttribute("embed", imagePartIndexAssociation);
                    }
                    else if (e is Shapetype)
                    {
                        // Shape type ids are checked against the target's ids, and renamed ones
                        // are recorded for pass two.
                        ReallocateShapetypeIndices((Shapetype)e, usedShapeTypeIndices, shapeTypeIndexAssociation);
                    }
                    else if (e is Shape)
                    {
                        // Shapes get their id checked against the target's shape ids too, but no
                        // map is kept for them.
                        ReallocateShapeIndices((Shape)e, usedShapeIndices);
                    }
                    else if (e is DocProperties)
                    {
                        // Each drawing's DocProperties gets the next id after the target's
                        // maximum, for example 4 and 5 when the target's highest is 3.
                        maxDocPropertiesIndex += 1;
                        ReallocateIndicesInDocProperties((DocProperties)e, headerPartIndexAssociation, footerPartIndexAssociation, maxDocPropertiesIndex);
                    }
                    else if (e is SectionProperties || e is PreviousSectionProperties)
                    {
                        // Header and footer references directly inside section properties are
                        // redirected to the parts added by MergeHeaderParts and MergeFooterParts.
                        ReallocateHeaderFooterReferences(e, headerPartIndexAssociation, footerPartIndexAssociation);
                    }
                });
            }

            // step 2 über alle Quellelmente iterieren und die abhängigen Referenzen im prä-order anpassen
            // (hier die Hyperlink-Referenzen auf die Bookmarkanchors)
            foreach (var element in elements)
            {
                element.VisitNodesRecursivePreOrder(e =>
                {
                    if (e is BookmarkEnd)
                    {
                        // Ends follow their starts through the id map filled in pass one.
                        ReallocateIndicesInBookmarkEnd((BookmarkEnd)e, bookmarkIndexAssociation);
                    }
                    else if (e is Hyperlink)
                    {
                        // Anchors follow renamed bookmarks through the name map.
                        ReallocateIndicesInHyperlink((Hyperlink)e, bookmarkNameAssociation);
                    }
                    else if (e is Shape)
                    {
                        // Shape type attributes that equal a renamed shape type id receive the new
                        // name.
                        ReallocateShapetypeIndicesInShape((Shape)e, shapeTypeIndexAssociation);
                    }
                });
            }
        }

        /// <summary>
        /// Example: a start with id "2" and name "Intro", given newBookmarkIndex 6, gets id "6" and
        /// adds {2→6} to the id map; if the name changes during uniqueness handling, the rename is
        /// stored in bookmarkNameAssociation.
        /// </summary>
        private void ReallocateIndicesInBookmarkStart(BookmarkStart bookmarkStart, IList<string> usedBookmarkNames, 
            IDictionary<string, string> bookmarkNameAssociation, IDictionary<uint, uint> bookmarkAssociation, uint newBookmarkIndex)
        {
            // A start without an id just receives the new number; no mapping is recorded, so no
            // end can be matched to it.
            if (bookmarkStart.Id == null) { bookmarkStart.Id = new StringValue(newBookmarkIndex.ToString()); }
            else
            {
                uint previousBookmarkId;
                if (bookmarkStart.Id.HasValue && uint.TryParse(bookmarkStart.Id.Value, out previousBookmarkId))
                {
                    // Add throws ArgumentException when two starts carry the same source id.
                    bookmarkAssociation.Add(previousBookmarkId, newBookmarkIndex);
                }

                // The new id is written even when the old one was not a number; in that case no
                // end is remapped.
                bookmarkStart.Id.Value = newBookmarkIndex.ToString();
            }
            if (bookmarkStart.Name != null && bookmarkStart.Name.HasValue)
            {
                string bookmarkName = bookmarkStart.Name.Value;

                // The name returned for the original is recorded as used at once, so a later
                // bookmark in the same merge is checked against it as well.
                string newName = StringErweiterung.GenerateNextUniqueString(usedBookmarkNames, bookmarkName, string.Empty, 2, string.Empty);
                usedBookmarkNames.Add(newName);

                if (bookmarkName != newName)
                {
                    bookmarkStart.Name = newName;
                    // The indexer overwrites an earlier entry for the same original name, so
                    // hyperlinks follow the last rename.
                    bookmarkNameAssociation[bookmarkName] = newName;
                }
            }
        }

        private void ReallocateShapetypeIndices(Shapetype shapeType, IList<string> usedShapeTypeNames, IDictionary<string, string> shapeTypeIndexAssociation)
        {
            if (shapeType.Id != null && shapeType.Id.HasValue)
            {
                // The returned name is compared with the original, and only renamed shape types
                // get a map entry, which pass two applies to the shapes' type attribute. A second
                // source shape type renamed from the same id makes Add throw.
                string newShapeTypeName = StringErweiterung.GenerateNextUniqueString(usedShapeTypeNames, shapeType.Id.Value, string.Empty, 2, string.Empty);
                if(newShapeTypeName != shapeType.Id.Value)
                {
                    shapeTypeIndexAssociation.Add(shapeType.Id.Value, newShapeTypeName);
                    shapeType.Id.Value = newShapeTypeName;
                }
            }
        }

        private void ReallocateShapeIndices(Shape shape, IList<string> usedShapeNames)
        {
            if (shape.Id != null && shape.Id.HasValue)
            {
                string newShapeName = StringErweiterung.GenerateNextUniqueString(usedShapeNames, shape.Id.Value, string.Empty, 2, string.Empty);
                // The shape's id is replaced by whatever GenerateNextUniqueString returns for it,
                // which may be the original id.
                shape.Id.Value = newShapeName;
            }
        }

        private void ReallocateIndicesInDocProperties(DocProperties docProperties, IDictionary<string, string> headerPartIndexAssociation,
            IDictionary<string, string> footerPartIndexAssociation, uint newDocPropertiesId)
        {
            // Only the numeric id is set, to the next value counted in
            // ReallocateIndicesInElements.
            docProperties.Id = newDocPropertiesId;
        }

        private void ReallocateHeaderFooterReferences(OpenXmlElement element, IDictionary<string, string> headerPartIndexAssociation, IDictionary<string, string> footerPartIndexAssociation)
        {
            // Iterates the element's direct children, where header and footer references sit.
            foreach (OpenXmlElement subElement in element)
            {
                if (subElement is HeaderReference)
                {
                    subElement.ReallocateIndicesInAttribute("id", headerPartIndexAssociation);
                }
                else if (subElement is FooterReference)
                {
                    subElement.ReallocateIndicesInAttribute("id", footerPartIndexAssociation);
                }
            }
        }

        private void ReallocateIndicesInBookmarkEnd(BookmarkEnd bookmarkEnd, IDictionary<uint, uint> bookmarkIndexAssociation)
        {
            uint previousId;
            // Ends whose id is missing, not numeric or not in the map keep their id.
            if (bookmarkEnd.Id != null && bookmarkEnd.Id.HasValue && uint.TryParse(bookmarkEnd.Id.Value, out previousId))
            {
                uint newBookmarksBookmarkIndex = 0;
                if (bookmarkIndexAssociation.TryGetValue(previousId, out newBookmarksBookmarkIndex))
                {
                    bookmarkEnd.Id.Value = newBookmarksBookmarkIndex.ToString();
                }
            }
        }

        private void ReallocateIndicesInHyperlink(Hyperlink hyperlink, IDictionary<string, string> bookmarkNameAssociation)
        {
            string newBookmarkName;
            // Anchors that name a bookmark which was not renamed stay as they are.
            if (hyperlink.Anchor != null && hyperlink.Anchor.HasValue && bookmarkNameAssociation.TryGetValue(hyperlink.Anchor.Value, out newBookmarkName))
            {
                hyperlink.Anchor.Value = newBookmarkName;
            }
        }

        private void ReallocateShapetypeIndicesInShape(Shape shape, IDictionary<string, string> shapeTypeIndexAssociation)
        {
            string newShapeTypeName = null;

            // Shapes whose type is not in the map keep it.
            if (shape.Type != null && shape.Type.HasValue && shapeTypeIndexAssociation.TryGetValue(shape.Type.Value, out newShapeTypeName))
            {
                shape.Type.Value = newShapeTypeName;
            }
        }

        /// <summary>
        /// Collects the names of all named bookmarks anywhere below element; null gives an empty
        /// list, which ReallocateIndicesInBookmarkStart then extends.
        /// </summary>
        private IList<string> GetAllBookmarkNames(OpenXmlElement element)
        {
            if (element == null) { return new List<string>(); }

            return element.Descendants<BookmarkStart>().Where(bookmarkStart => bookmarkStart.Name != null && bookmarkStart.Name.HasValue).Select(bookmarkStart => bookmarkStart.Name.Value).ToList();
        }

        /// <summary>
        /// Collects every shape type id below element; these ids are the ones new shape types are
        /// kept apart from.
        /// </summary>
        private IList<string> GetAllShapeTypeIndices(OpenXmlElement element)
        {
            if (element == null) { return new List<string>(); }

            return element.Descendants<Shapetype>().Where(shapeType => shapeType.Id != null && shapeType.Id.HasValue).Select(shapeType => shapeType.Id.Value).ToList();
        }

        /// <summary>
        /// Collects every VML shape id below element; null gives an empty list.
        /// </summary>
        private IList<string> GetAllShapeIndices(OpenXmlElement element)
        {
            if (element == null) { return new List<string>(); }

            return element.Descendants<Shape>().Where(shape => shape.Id != null && shape.Id.HasValue).Select(shape => shape.Id.Value).ToList();
        }

        private uint GetMaxBookmarkId(OpenXmlElement element)
        {
            if (element == null) { return 0; }

            uint id = 0;
            // The captured id is set by TryParse inside Where and read by Select for the same
            // element. This works because LINQ passes each element through Where and Select one at
            // a time. Starts and ends both count, after trimming; ids "3", " 7" and "x" give 7,
            // and when none parse, Max yields null and the result is 0.
            return element.Descendants()
                .Where(subElement => (subElement is BookmarkStart && ((BookmarkStart)subElement).Id.HasValue && uint.TryParse(((BookmarkStart)subElement).Id.Value.Trim(), out id)) || 
                        (subElement is BookmarkEnd && ((BookmarkEnd)subElement).Id.HasValue && uint.TryParse(((BookmarkEnd)subElement).Id.Value.Trim(), out id)))
                .Select(subElement => (uint?)id).Max() ?? 0;
        }

        private uint GetMaxDocPropertiesId(OpenXmlElement element)
        {
            if (element == null) { return 0; }

            // Max over nullable values is null when there is no DocProperties, giving 0, so the
            // first new drawing gets id 1.
            return element.Descendants().OfType<DocProperties>().Where(docProperties => docProperties.Id.HasValue).Select(DocProperties => (uint?)DocProperties.Id.Value).Max() ?? 0;
        }

        private long GetMaxFootnoteId(Footnotes footnotes)
        {
            if (footnotes == null) { return 0; }

            // Only direct Footnote children count; an empty or missing list gives 0, so renumbered
            // source footnotes start at 1.
            return footnotes.OfType<Footnote>().Where(footnote => footnote.Id != null && footnote.Id.HasValue).Select(footnote => (long?)footnote.Id.Value).Max() ?? 0;
        }
        #endregion // Merge Auxiliary Stuff
        #endregion // Merge

        #region Auxiliary Stuff

        /// <summary>
        /// Überprüft ob das WordprocessingDocumentProcessor-Dokument bereits geschlossen wurde.
        /// </summary>
        private void CheckState()
        {
            // Guard used at the start of InitialiseNewWordprocessingDocument, AddNewParagraph and
            // both Merge overloads.
            if (finished)
                throw new InvalidOperationException("Das Dokument wurde bereits abgeschloßen, keine weitere Verarbeitung möglich!");
        }

        #endregion // Auxiliary Stuff
    }
}

/*
 * Drives a hidden OpenOffice Writer instance over the UNO bridge to check templates for
 * placeholders, to fill them with text, tables, images and section deletions, and to save the
 * result as ODT, PDF or an intermediate file. Placeholders stand in the template as {<[name]>} and
 * are located with Writer's search descriptor. exportODT_AusVorlage loads a document and, when
 * needed, appends one template copy per record. It then hands each key of each record to
 * prepareDataToReplaceText, which chooses a handler by the value's type and the key. The static
 * count and progress fields are shared by all calls, so every export in the process uses one
 * rename counter and one progress callback.
 */
using System;
using System.IO;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;

using uno.util;
using unoidl.com.sun.star.awt;
using unoidl.com.sun.star.beans;
using unoidl.com.sun.star.container;
using unoidl.com.sun.star.document;
using unoidl.com.sun.star.drawing;
using unoidl.com.sun.star.frame;
using unoidl.com.sun.star.lang;
using unoidl.com.sun.star.table;
using unoidl.com.sun.star.text;
using unoidl.com.sun.star.uno;
using unoidl.com.sun.star.util;

/**
 * Mithilfe von OpenOffice 3.4 ODT Vorlagen können ersellt bzw editiert werden
 *
 * @since 22.01.2013
 */

namespace TELROBEX.UNO
{
    public static partial class ODTWriter
    {
        #region Fields (1) 

        /// <summary>
        /// Suffix appended to renamed tables and images so that their original name is free to
        /// match the next copy. exportODT_AusVorlage resets it to 1 and each rename increments it,
        /// e.g. table "Liste" becomes "Liste1", the next one "Liste2".
        /// </summary>
        private static int count = 1;
        /// <summary>
        /// Receives a percentage between 20 and 100 and a German status text.
        /// </summary>
        public delegate void reportProgressDelegate(int Percentage, string mitteilung);
        /// <summary>
        /// Optional subscriber; every call site checks it for null, so leaving it unset only skips
        /// reporting.
        /// </summary>
        public static reportProgressDelegate progress = null;

        #endregion Fields 

        #region Methods (7) 

        // Public Methods (4) 

        /**
         * Prüft ob die angegebenen Suchwörter in der Vorlage vorhanden sind
         * 
         * @param vorlagenPfad  Pfad zur OpenOffice Vorlage
         * @param listPlatzhalter Liste an Suchwörtern
         * @return Liste nicht vorhandenen Wörter
         */

        public static List<string> pruefeVorlage(string vorlagenPfad,
                                                 List<object> listPlatzhalter)
        {
            // get the remote office component context
            XComponentContext xContext = Bootstrap.bootstrap();

            XMultiServiceFactory xMCF =
                (XMultiServiceFactory)xContext.getServiceManager();

            // The Desktop service is the component loader used to open documents; a fresh UNO
            // context is bootstrapped on each call.
            XComponentLoader xComponentLoader =
                (XComponentLoader)xMCF.createInstance(
                    "com.sun.star.frame.Desktop");

            // Only SEHException is caught and rethrown with a message asking for OpenOffice 3.0 or
            // later; UNO exceptions from loading or searching pass through unchanged.
            try
            {
                // Reset for every key-value entry and records whether the named table or graphic
                // was seen.
                bool gefunden = false;
                List<string> nichtVorhanden = new List<string>();

                string sUrl = "file:///" + vorlagenPfad;

                // Hidden=true loads the document without showing a window.
                PropertyValue[] loadProps = new PropertyValue[1];
                loadProps[0] = new PropertyValue();
                loadProps[0].Name = "Hidden";
                loadProps[0].Value = new uno.Any(true);

                XComponent xComponent =
                xComponentLoader.loadComponentFromURL(sUrl, "_blank", 0, loadProps);

                // One descriptor is reused for all plain placeholders; only its search string
                // changes per entry.
                XSearchDescriptor moFind =
                    ((XSearchable)xComponent).createSearchDescriptor();

                foreach (object zeichenfolge in listPlatzhalter)
                {
                    // Entries of exactly type KeyValuePair<string,string> are not text markers:
                    // the Key picks the kind of object and the Value is its name in the document,
                    // e.g. ("DataTable", "Liste") checks for a text table named Liste. Pairs with
                    // other type arguments fall through to the text search.
                    if (zeichenfolge.GetType() == typeof(KeyValuePair<string, string>))
                    {
                        KeyValuePair<string, string> myKVP = (KeyValuePair<string, string>)zeichenfolge;
                        gefunden = false;
                        switch (myKVP.Key)
                        {
                            case "DataTable":
                                XTextTablesSupplier xTablesSupplier = (XTextTablesSupplier)xComponent;
                                XNameAccess xNamedTables = xTablesSupplier.getTextTables();
                                XIndexAccess xIndexTable = (XIndexAccess)xNamedTables;
                                // Linear scan of all table names, stopping at the first match.
                                foreach (string str in xNamedTables.getElementNames())
                                {
                                    if (str == ((KeyValuePair <string, string>)zeichenfolge).Value)
                                    {
                                        gefunden = true;
                                        break;
                                    }
                                }
                                // A continue inside the switch continues the foreach, so a found
                                // name is neither reported nor text-searched.
                                if (gefunden) continue;
                                nichtVorhanden.Add(((KeyValuePair<string, string>)zeichenfolge).Value);
                                break;
                            case "Bitmap":
                                XTextGraphicObjectsSupplier xTextGraphicObjectsSupplier = (XTextGraphicObjectsSupplier)xComponent;
                                XNameAccess xNamedGraphicObjects = xTextGraphicObjectsSupplier.getGraphicObjects();
                                XIndexAccess xIndexAccess = (XIndexAccess)xNamedGraphicObjects;
                                // When the document holds no graphic objects at all, this skips
                                // the entry without adding its name to the result.
                                if (!xIndexAccess.hasElements()) continue;
                                XNameAccess xCollection = xTextGraphicObjectsSupplier.getGraphicObjects();
                                string[] xNameString = xCollection.getElementNames();
                                foreach (string str in xNameString)
                                {
                                    if (str == ((KeyValuePair<string, string>)zeichenfolge).Value)
                                        gefunden = true;
                                }
                                // The loop above has no break, so all names are compared even
                                // after a match.
                                if (gefunden) continue;
                                nichtVorhanden.Add(((KeyValuePair<string, string>)zeichenfolge).Value);
                                break;
                            // Keys other than DataTable and Bitmap are ignored, neither searched
                            // nor reported.
                            default:
                                continue;
                        }
                        // Reached after a switch break; it keeps key-value entries away from the
                        // text search below.
                        continue;
                    }
                    // Any other entry is turned into a marker via ToString, e.g. "Name" searches
                    // for {<[Name]>}. A null entry already fails at the GetType call above.
                    moFind.setSearchString("{<[" + zeichenfolge + "]>}");
                    moFind.getSearchString();
                    object found = ((XSearchable)xComponent).findFirst(moFind);
                    // findFirst returns null when the marker does not occur anywhere in the
                    // document.
                    if (found == null) nichtVorhanden.Add(zeichenfolge.ToString());
                }
                xComponent.dispose();
                return nichtVorhanden;
            }
            catch (SEHException e)
            {
                throw new System.Exception("Sie müssen mindestens 'Open Office' ab Version 3.0 installieren um diesen Vorgang fortzusetzen!");
            }
        }

        /**
         * In der bestehenden Vorlage (<code>ODTVorlagenPfad</code>)
         * werden die definirten Platzhalter durch den jeweiligen Inhalt der
         * Liste ersetzt.
         *
         * @param vorlagenPfad   Pfad zur OpenOffice Vorlage
         * @param listDict       Liste an Suchwörtern und deren Werte
         * @param filterName     Dateiformat zum speicher-Pfad
         * @param docAusgabePfad gewünschter Pfad, die Vorlage mit den
         *                       Informationen zwischen zu speichern
         * @param serienbriefePfad Pfad zur Serienbrief-Vorlage
         */

        public static string exportODT_AusVorlage(string inhaltVorlagenPfad,
                                                string vorlagenPfad,
                                                string docAusgabePfad,
                                                string serienbriefePfad,
                                                List<Dictionary<string, object>> listDict,
                                                string filterName)
        {
            // Progress starts at 20 percent for loading; the remaining 80 are split across keys or
            // records.
            int prozent = 20;
            string infoLabel = string.Empty;
            // A single property whose Name and Value are never set; it serves as the argument list
            // for several dispatches and for the stores.
            PropertyValue[] loadProps = new PropertyValue[1];
            loadProps[0] = new PropertyValue();

            try
            {
                // get the remote office component context
                XComponentContext xContext = Bootstrap.bootstrap();

                XMultiServiceFactory xMCF =
                    (XMultiServiceFactory)xContext.getServiceManager();

                XComponentLoader xComponentLoader =
                    (XComponentLoader)xMCF.createInstance(
                        "com.sun.star.frame.Desktop");

                if (progress != null)
                    progress(prozent, "Vorlage wird geladen");

                // With a content template, that document becomes the base and the template at
                // vorlagenPfad is appended once per record; otherwise the template itself is
                // opened and filled.
                string sUrl = "file:///" +
                    (inhaltVorlagenPfad == null ? vorlagenPfad : inhaltVorlagenPfad);

                PropertyValue[] loadPropertyVals = new PropertyValue[1];
                loadPropertyVals[0] = new PropertyValue();
                loadPropertyVals[0].Name = "Hidden";
                loadPropertyVals[0].Value = new uno.Any(true);

                XComponent xComponent =
                    xComponentLoader.loadComponentFromURL(sUrl, "_blank", 0, loadPropertyVals);

                string sOutUrl = "file:///" + docAusgabePfad.Replace("\\", "/");

                XFrame oFrame1;

                // The frame is the dispatch provider for every .uno: command below; these commands
                // act on its cursor and selection.
                oFrame1 = ((XTextDocument)xComponent).getCurrentController().getFrame();

                XDispatchHelper dispatcher = (XDispatchHelper)xMCF.createInstance
                      ("com.sun.star.frame.DispatchHelper");

                // Resets the rename suffix so that each export numbers its tables and images from
                // 1.
                count = 1;
                int prozentWert;
                // With one record each key advances the bar; with several records each record
                // does. One record with 4 keys gives (100-20)/4 = 20, reporting 40, 60, 80 and
                // 100. Three records give 80/3 = 26, reporting 46, 72 and 98. Integer division
                // keeps the sum at most 100. An empty list, or a single record without keys,
                // divides by zero and throws DivideByZeroException.
                if (listDict.Count == 1)
                    prozentWert = (100 - prozent)/listDict[0].Count;
                else
                    prozentWert = (100 - prozent)/listDict.Count;

                foreach (Dictionary<string, object> dict in listDict)
                {
                    /***** Step 1: Use Writer's Ctrl-End command *****/
                    if (inhaltVorlagenPfad != null)
                    {
                        sUrl = "file:///" + vorlagenPfad;
                            
                        // The order matters: move to the end, start a new page, then insert the
                        // template there. Each record thus gets a fresh copy whose markers are the
                        // only unreplaced ones left.
                        dispatcher.executeDispatch(
                            (XDispatchProvider)oFrame1, ".uno:GoToEndOfDoc", "", 0, loadProps);
                        /***** Step 2: Use Writer's Insert Page Break command *****/
                        dispatcher.executeDispatch(
                            (XDispatchProvider)oFrame1, ".uno:InsertPagebreak", "", 0, loadProps);

                        // Name is the file to insert and Filter selects the Writer ODF import
                        // filter.
                        PropertyValue[] propertyValues = new PropertyValue[2];
                        propertyValues[0] = new PropertyValue();
                        propertyValues[1] = new PropertyValue();
                        //... File name
                        propertyValues[0].Name = "Name";
                        propertyValues[0].Value = new uno.Any(sUrl);
                        //... Filter name
                        propertyValues[1].Name = "Filter";
                        propertyValues[1].Value = new uno.Any("writer8");

                        /***** Step 3: Use Writer's Insert File command *****/
                        dispatcher.executeDispatch(
                            (XDispatchProvider)oFrame1, ".uno:InsertDoc", "", 0, propertyValues);
                    }

                    // Keys are handled in the dictionary's enumeration order. Every replacement
                    // searches the whole document, so markers from earlier records must already be
                    // gone.
                    List<string> texte = dict.Keys.ToList();

                    foreach (string text in texte)
                    {
                        //1. Fortschritt
                        if (listDict.Count == 1 && progress != null)
                        {
                            infoLabel = "Dokument wird generiert";
                            prozent += prozentWert;
                            progress(prozent, infoLabel);
                        }
                        // Failures inside are swallowed per key; the loop always moves on to the
                        // next key.
                        prepareDataToReplaceText(xMCF, xComponent, dict, text);
                    }
                    if (filterName != null)
                        //HTML
                        ((XStorable)xComponent).storeAsURL(sOutUrl.Replace("html", "odt"), loadProps);
                    else
                    {
                        //Fortschritt Seriendruck
                        if (listDict.Count > 1)
                        {
                            infoLabel = "Dokumente werden generiert";
                            
                            // Reached only for several records.
                            prozent += prozentWert;

                            if (progress != null)
                                progress(prozent, infoLabel);

                            //Serienbriefe nicht beim letzten Durchlauf angehängen
                            // With a content template, step 3 inserts the next copy instead.
                            if (inhaltVorlagenPfad == null && dict != listDict[listDict.Count - 1])
                            {
                                // Appending the unfilled template gives the next record a copy
                                // whose markers are the only unreplaced ones, so replaceText fills
                                // just that page. The last-record test compares dictionary
                                // references, not contents.
                                XTextDocument xTextDocument = (XTextDocument)xComponent;
                                XText xText = xTextDocument.getText();
                                XTextCursor xTextCursor = xText.createTextCursor();
                                XDocumentInsertable xInsertEndDocument =
                                    (XDocumentInsertable)xTextCursor;
                                // gotoEnd(false) collapses the cursor at the end of the body text,
                                // so the insertion replaces nothing.
                                xTextCursor.gotoEnd(false);
                                xInsertEndDocument.insertDocumentFromURL(sUrl, loadProps);
                            }

                        }
                    }
                }

                // With a content template, the table of contents is refreshed over the merged
                // pages; without one, the document is also exported as PDF.
                if (inhaltVorlagenPfad != null)
                    refreshInhaltsverzeichnis(dispatcher, oFrame1);
                else
                {
                    //Save to PDF
                    PropertyValue[] PropertyValue = new PropertyValue[2];
                    PropertyValue[0] = new PropertyValue();
                    PropertyValue[1] = new PropertyValue();
                    PropertyValue[0].Name = "URL";
                    PropertyValue[0].Value = new uno.Any(sOutUrl.Replace("odt", "pdf"));
                    PropertyValue[1].Name = "FilterName";
                    PropertyValue[1].Value = new uno.Any("writer_pdf_Export");
                    dispatcher.executeDispatch(
                        (XDispatchProvider)oFrame1, ".uno:ExportDirectToPDF", "", 0, PropertyValue);
                }

                // The final report is always 100, with the last status text, which is still empty
                // if no step set one.
                if (progress != null)
                    progress(100, infoLabel);

                /***** Step 5: Finally, save the modified file as the merged export file *****/
                ((XStorable)xComponent).storeAsURL(sOutUrl, loadProps);

                // Closes the hidden document once it has been stored under sOutUrl.
                xComponent.dispose();
                xComponent = null;
                return sOutUrl;
            }
            catch (SEHException e)
            {
                throw new System.Exception("Sie müssen mindestens 'Open Office' ab Version 3.0 installieren um diesen Vorgang fortzusetzen!");
            }
        }

        /// <summary>
        /// Refreshes a table of contents by putting the cursor inside it: jump to the start, run
        /// Writer's search for the text "Inhaltsverzeichnis", then update the index at the cursor.
        /// The search must come first because UpdateCurIndex acts on the index at the current
        /// position.
        /// </summary>
        private static void refreshInhaltsverzeichnis(XDispatchHelper dispatcher,
            XFrame frame)
        {
            PropertyValue[] propertyvalues = new PropertyValue[1];
            propertyvalues[0] = new PropertyValue();
            // The search term travels as the SearchItem.SearchString argument that ExecuteSearch
            // reads.
            propertyvalues[0].Name = "SearchItem.SearchString";
            propertyvalues[0].Value = new uno.Any("Inhaltsverzeichnis");
            dispatcher.executeDispatch((XDispatchProvider)frame, ".uno:GoToStartOfDoc", "",
                0, propertyvalues);
            dispatcher.executeDispatch((XDispatchProvider)frame, ".uno:ExecuteSearch",
                "", 0, propertyvalues);

            // UpdateCurIndex gets an array holding one empty property.
            PropertyValue[] propertyvalues2 = new PropertyValue[1];
            propertyvalues2[0] = new PropertyValue();

            //Verzeichnis auffrischen
            dispatcher.executeDispatch((XDispatchProvider)frame, ".uno:UpdateCurIndex", "",
                0, propertyvalues2);
        }

        /**
         * Bereitet die Platzhalter auf
         * 
         * @param oServMan  Multiserivce Factory
         * @param oDoc      Textdokument
         * @param dict      Zeichenfolge
         * @param text      Platzhalter
         */

        private static void prepareDataToReplaceText(XMultiServiceFactory oServMan, XComponent oDoc, Dictionary<string, object> dict, string text)
        {
            // Only deletePlaceholder uses this descriptor, and it sets the search string itself.
            XSearchDescriptor xSearchDecriptor =
                ((XSearchable)oDoc).createSearchDescriptor();
            // UNO exceptions from any handler are swallowed, so a failing key leaves its
            // placeholder unchanged and the export continues.
            try
            {
                // Dispatch goes by the value's runtime type name, not by the key. A DataTable
                // fills the existing table named by its TableName, a Bitmap replaces the graphic
                // named by the key, and anything else is treated as text. A null value throws
                // NullReferenceException here, which the UNO catch does not handle.
                switch (dict[text].GetType().Name)
                {
                    case "DataTable":
                        setRowsWithValuesInExistingTable(oDoc, (DataTable)dict[text]);
                        break;
                    case "Bitmap":
                        //Bilder werden dynamisch auf einmailigkeit geprüft
                        replaceImageUrlInDocument(oDoc, text, (Bitmap)dict[text]);
                        break;
                    default:
                        // The key test runs first. Keys containing "Delete section" remove the
                        // section whose name is the value. A value of exactly "Delete" removes the
                        // marker, e.g. {"Anrede": "Delete"} deletes {<[Anrede]>}. Any other value
                        // replaces every {<[key]>} marker.
                        if (text.Contains("Delete section"))
                            searchTextSections(oServMan, oDoc, dict[text].ToString());
                        else if (dict[text].ToString() == "Delete")
                            deletePlaceholder(oServMan, oDoc, xSearchDecriptor, text);
                        else
                            replaceText(oDoc, text, dict[text].ToString());
                        break;
                }
            }
            catch (unoidl.com.sun.star.uno.Exception e)
            {

            }
        }

        /// <summary>
        /// Removes a marker through UI dispatches rather than the text API. findFirst only confirms
        /// that the marker exists. The frame's cursor then goes to the start and ExecuteSearch
        /// selects the first match. The first Delete removes the selection and the second removes
        /// the following character, e.g. the paragraph end when the marker stands alone on its
        /// line. The return means one occurrence is removed per call.
        /// </summary>
        private static void deletePlaceholder(XMultiServiceFactory oServMan, XComponent oDoc, XSearchDescriptor xSearchDecriptor, string text)
        {

            // Array with one empty property, passed to GoToStartOfDoc.
            PropertyValue[] Propertyvalues = new PropertyValue[1];
            Propertyvalues[0] = new PropertyValue();
            xSearchDecriptor.setSearchString("{<[" + text + "]>}");
            object found = ((XSearchable)oDoc).findFirst(xSearchDecriptor);
            while (found != null)
            {
                if (found is XTextRange)
                {
                    // A DispatchHelper and the document's frame are obtained inside the method, so
                    // callers only pass the factory and the document.
                    XDispatchHelper dispatcher = (XDispatchHelper)oServMan.createInstance
              ("com.sun.star.frame.DispatchHelper");
                    XFrame oFrame1 = ((XModel)((XTextDocument)oDoc)).getCurrentController().getFrame();

                    PropertyValue[] Propertyvalues2 = new PropertyValue[1];
                    Propertyvalues2[0] = new PropertyValue();
                    Propertyvalues2[0].Name = "SearchItem.SearchString";
                    Propertyvalues2[0].Value = new uno.Any("{<[" + text + "]>}");

                    dispatcher.executeDispatch((XDispatchProvider)oFrame1, ".uno:GoToStartOfDoc", "", 0, Propertyvalues);
                    dispatcher.executeDispatch((XDispatchProvider)oFrame1, ".uno:ExecuteSearch", "", 0, Propertyvalues2);
                    dispatcher.executeDispatch((XDispatchProvider)oFrame1, ".uno:Delete", "", 0, Propertyvalues2);
                    dispatcher.executeDispatch((XDispatchProvider)oFrame1, ".uno:Delete", "", 0, Propertyvalues2);
                    return;
                }
            }
        }

        /**
         * Ersetzt einen Platzhalter im Dokument mit einem String
         *
         * @param oDoc          Office Text Dokument
         * @param textKey       Suchschlüssel - Platzhalter
         * @param textTotReplace    Zu ersetzender Wert
         */

        private static void replaceText(XComponent oDoc, string textKey, string textTotReplace)
        {
            // A fresh descriptor per call, so only this key's marker is searched.
            XSearchDescriptor xSearchDecriptor =
                ((XSearchable)oDoc).createSearchDescriptor();

            xSearchDecriptor.setSearchString("{<[" + textKey + "]>}");

            // Replaces every occurrence. findNext resumes after the range that was just rewritten,
            // so the inserted value is not searched again even if it contains the marker.
            object found = ((XSearchable)oDoc).findFirst(xSearchDecriptor);
            while (found != null)
            {
                if (found is XTextRange)
                {
                    XTextRange xTextRange = (XTextRange)found;
                    // Windows line ends \r\n are collapsed to \n, so a multi-line value keeps one
                    // break per line.
                    xTextRange.setString(textTotReplace.Replace("\r\n", "\n"));
                    found = ((XSearchable)oDoc).findNext(found, xSearchDecriptor);
                }
            }
            xSearchDecriptor = null;
        }

        /// <summary>
        /// Opens the template hidden, reads the names of its text sections and closes it. These
        /// names are what searchTextSections expects as values of "Delete section" keys.
        /// </summary>
        public static string[] getDokumentSections(string vorlagenPfad)
        {
            string[] returnValue = null;
            // get the remote office component context
            string sUrl = "file:///" + vorlagenPfad;
            XComponentContext xContext = Bootstrap.bootstrap();

            XMultiServiceFactory xMCF =
                (XMultiServiceFactory)xContext.getServiceManager();

            XComponentLoader xComponentLoader =
                (XComponentLoader)xMCF.createInstance(
                    "com.sun.star.frame.Desktop");

            PropertyValue[] loadPropertyVals = new PropertyValue[1];
            loadPropertyVals[0] = new PropertyValue();
            loadPropertyVals[0].Name = "Hidden";
            loadPropertyVals[0].Value = new uno.Any(true);

            XComponent xComponent =
                xComponentLoader.loadComponentFromURL(sUrl, "_blank", 0, loadPropertyVals);

            XSearchDescriptor xSearchDecriptor =
                ((XSearchable)xComponent).createSearchDescriptor();

            // Returns null, not an empty array, when the document has no sections.
            if (((XTextSectionsSupplier)xComponent).getTextSections().hasElements())
                returnValue = ((XTextSectionsSupplier)xComponent).getTextSections().getElementNames();

            xComponent.dispose();
            return returnValue;
        }

        /// <summary>
        /// Removes the section with the given name if there is one; an unknown name does nothing.
        /// The Any from getByName is unwrapped to the section object before removal.
        /// </summary>
        private static void searchTextSections(XMultiServiceFactory oServMan,
          XComponent oDoc, string gesuchterText)
        {
            if (((XTextSectionsSupplier)oDoc).getTextSections().hasByName(gesuchterText))
            {
                uno.Any aValues = ((XTextSectionsSupplier)oDoc).getTextSections().getByName(gesuchterText);
                object oTextSect = aValues.Value;
                if (oTextSect != null)
                    removeTextSection(oServMan, oDoc, oTextSect, gesuchterText);
            }
        }

        /// <summary>
        /// Removes the section together with its content: the content is emptied through the
        /// section's anchor, then the section itself is taken out of the text.
        /// </summary>
        private static void removeTextSection(XMultiServiceFactory oServMan,
          XComponent oDoc, object oTextSect, string sectionName)
        {
            XTextContent xTextSection = (XTextContent)oTextSect;
            xTextSection.getAnchor().setString("");
            ((XTextDocument)oDoc).getText().removeTextContent(xTextSection);
        }

        /**
         * Ersetzt den Bilderverweis abhängig von einmaligkeit
         * 
         *  @param oDoc             Office Text Dokument
         *  @param imageName        Name des Bildes in der Vorlage
         *  @param image            Bild mit temporärem Bilderpfad im Tag
         */

        private static void replaceImageUrlInDocument(XComponent oDoc, string imageName, Bitmap image)
        {
            // The graphic is looked up by the key's name. If there is no such graphic, nothing
            // happens and count does not advance.
            XTextGraphicObjectsSupplier xTextGraphicObjectsSupplier = (XTextGraphicObjectsSupplier)oDoc;
            XNameAccess xNamedGraphicObjects = xTextGraphicObjectsSupplier.getGraphicObjects();
            if (xNamedGraphicObjects.hasByName(imageName))
            {
                uno.Any aValue = xNamedGraphicObjects.getByName(imageName);
                object o = aValue.Value;

                // A Bitmap without a Tag keeps the template's picture, and the graphic is only
                // renamed. The rename lets the next lookup of imageName find the copy on the next
                // appended page. The bitmap is disposed in both branches, so callers must not use
                // it afterwards.
                if (image.Tag == null)
                {
                    XNamed xNamed = (XNamed)o;
                    xNamed.setName(imageName + count);

                    image.Dispose();
                }
                else
                {
                    // Tag holds a file path. The graphic is pointed at that file as a URL, and its
                    // frame is resized to keep the bitmap's aspect ratio.
                    XPropertySet xPropSetImage = o as XPropertySet;
                    uno.Any ImageHeight = xPropSetImage.getPropertyValue("Height");
                    int iHeight = (int)ImageHeight.Value;
                    uno.Any ImageWidth = xPropSetImage.getPropertyValue("Width");
                    int iWidth = (int)ImageWidth.Value;

                    string urlImagePath = "file:///" + image.Tag.ToString();
                    xPropSetImage.setPropertyValue("GraphicURL",
                        new uno.Any(urlImagePath.Replace("\\", "/")));

                    // The frame's Height is passed as both limits, so the bitmap's longer side
                    // takes that value. Height 4000 with an 800×400 bitmap gives 4000×2000, making
                    // the frame 4000 wide and 2000 high; a 300×600 bitmap gives 2000×4000. The
                    // resized bitmap only supplies these numbers and is disposed right away.
                    using (Bitmap resized = ProportionallyResizeBitmap(image, iHeight, iHeight))
                    {
                        xPropSetImage.setPropertyValue("Width",
                            new uno.Any(resized.Width));
                        xPropSetImage.setPropertyValue("Height",
                            new uno.Any(resized.Height));
                    }

                    image.Tag.ToString();

                    image.Dispose();

                    XNamed xNamed = (XNamed)o;
                    xNamed.setName(imageName + count);
                }
                // The counter is shared with table renames, so suffixes stay distinct across
                // tables and images.
                count++;
            }
          
        }

        /// <summary>
        /// Scales up or down. A wide image gets width maxWidth, a tall image gets height maxHeight,
        /// and the other side is the limit divided by the long-to-short ratio. A square uses
        /// maxWidth for both sides. E.g. 1024×768 with maxWidth 500 gives ratio 1.333 and height
        /// 375. The sizes are truncated to int, and the caller owns and must dispose the returned
        /// bitmap.
        /// </summary>
        public static Bitmap ProportionallyResizeBitmap(Bitmap sourceBitmap, int maxWidth, int maxHeight)
        {
            // Get source image width and height as integers
            int iSourceWidth = sourceBitmap.Width;
            int iSourceHeight = sourceBitmap.Height;

            // Longer and shorter side of the source, used for the ratio.
            int iSource = iSourceWidth > iSourceHeight ? iSourceWidth: iSourceHeight;
            int iSourceMin = iSourceWidth < iSourceHeight ? iSourceWidth: iSourceHeight;

            // Compute ratio of source width to source height
            double dRatio = (double)iSource / (double)(iSourceMin);

            // Declare target bitmap width and height variables, as doubles
            double dTargetWidth = maxWidth;
            // Default for landscape and square sources.
            double dTargetHeight = maxWidth / dRatio;

            // If source image is higher than wide, fit it to the maximum height instead
            if (iSourceWidth < iSourceHeight)
            {
                dTargetWidth = maxHeight / dRatio;
                dTargetHeight = maxHeight;
            }

            // Resize bitmap using computed target width and height values
            Bitmap targetBitmap;
            // DrawImage stretches the whole source into this pixel size.
            targetBitmap = new Bitmap((int)dTargetWidth, (int)dTargetHeight);
            // Using "using" statemnt below as Graphics object implements IDisposable so "using" statement will 
            // properly clean up underlying unmanage resources.
            using (Graphics oGraphic = Graphics.FromImage(targetBitmap))
            {
                // Draw the source image, using computed target width and height values
                oGraphic.DrawImage(sourceBitmap, 0, 0,
                    (int)dTargetWidth, (int)dTargetHeight);
            }
            return targetBitmap;
        }

        /// <summary>
        /// Fills the existing Writer table named by the DataTable's TableName. It then renames the
        /// table with the count suffix, so the next record's copy of the template table is found
        /// under the original name. getByName throws NoSuchElementException when no table has that
        /// name.
        /// </summary>
        public static void setRowsWithValuesInExistingTable(XComponent oDoc, DataTable dataTable)
        {
            XTextTablesSupplier xTablesSupplier = (XTextTablesSupplier)oDoc;
            XNameAccess xNamedTables = xTablesSupplier.getTextTables();
            XIndexAccess xIndexTable = (XIndexAccess)xNamedTables;

            uno.Any aTableValue = xNamedTables.getByName(dataTable.TableName);
            XTextTable oTable = (XTextTable)aTableValue.Value;

            XNamed xNamed = (XNamed)oTable;
            xNamed.setName(dataTable.TableName + count);
            count++;
            // Column letters for Writer cell names: ordinals 0 to 13 map to A to N, so at most 14
            // columns can be written.
            string[] reihenfolge = new string[] { "A", "B", "C", "D", "E",
                "F", "G", "H", "I", "J", "K", "L", "M", "N" };

            // rowPos counts written rows, starting at table row index 1. When the table has no row
            // at that index yet, one is inserted. For example, a two-row table gets a third row
            // for the second written data row.
            int rowPos = 1;
            foreach (DataRow dataRow in dataTable.Rows)
            {
                bool enthaelt = false;
                // A row counts as filled when any item is not null; DBNull values are not null and
                // count as present.
                foreach (object oString in dataRow.ItemArray)
                {
                    if (oString != null) enthaelt = true;
                }
                if (enthaelt)
                {
                    int iRows = oTable.getRows().getCount();

                    if (iRows <= rowPos)
                        oTable.getRows().insertByIndex(rowPos, 1);

                    foreach (DataColumn dataColumn in dataTable.Columns)
                    {
                        // The cell address uses the row's position in the DataTable plus one, so
                        // the first row fills A1, B1 and so on. ExtendedProperties must hold an
                        // int under FONTSIZE, or the unboxing cast throws.
                        insertIntoCell(reihenfolge[(int)dataColumn.Ordinal] +
                            (dataTable.Rows.IndexOf(dataRow) + 1),
                            dataRow[dataColumn].ToString().Replace("\r\n", "\n"),
                            oTable, (int)dataTable.ExtendedProperties["FONTSIZE"]);
                    }
                    rowPos++;
                }
            }
        }

        /// <summary>
        /// Builds a new table at the cursor with exactly the DataTable's row and column counts and
        /// fills it from A1 onward; no extra header row is added. The same 14-column limit applies.
        /// </summary>
        public static void setTable(XComponent oDoc, DataTable dataTable,
            string text, XTextCursor xCursor)
        {
            XText xText = ((XTextDocument)oDoc).getText();

            //Create a table using the document's service factory
            object oTable = null;
            // The document acts as the factory for the new table object.
            oTable = ((XMultiServiceFactory)oDoc).createInstance(
                "com.sun.star.text.TextTable");

            /*************************************************/
            //Do the usual operation to create a table...
            XTextTable xTable = (XTextTable)oTable;

            //Count of Rows
            xTable.initialize(dataTable.Rows.Count, dataTable.Columns.Count);

            //Insert the table
            xText.insertTextContent(xCursor, xTable, false);
            /*************************************************/

            string[] reihenfolge = new string[] { "A", "B", "C", "D", "E",
                "F", "G", "H", "I", "J", "K", "L", "M", "N" };

            // The table is initialized and inserted before this loop runs, so the cells named by
            // getCellByName exist.
            foreach (DataRow dataRow in dataTable.Rows)
            {
                foreach (DataColumn dataColumn in dataTable.Columns)
                {
                    insertIntoCell(reihenfolge[(int)dataColumn.Ordinal] +
                        (dataTable.Rows.IndexOf(dataRow) + 1), dataRow[dataColumn].ToString(),
                    xTable, (int)dataTable.ExtendedProperties["FONTSIZE"]);
                }
            }
        }

        /// <summary>
        /// Inserts a picture file at the cursor, anchored as a character so it moves with the
        /// surrounding text. The size is fixed at 5500 by 4000 whatever the picture's proportions.
        /// </summary>
        public static void setImage(XComponent oDoc, XText xText,
            XTextCursor xCursor, string bildPfad)
        {
            object oTextGraphic = null;
            oTextGraphic = ((XMultiServiceFactory)oDoc).createInstance(
              "com.sun.star.text.GraphicObject");

            XTextContent xTextContent = (XTextContent)oTextGraphic;

            // give the image a new size
            unoidl.com.sun.star.awt.Size aSize = new unoidl.com.sun.star.awt.Size();
            aSize.Width = 5500;
            aSize.Height = 4000;
            ((XShape)xTextContent).setSize(aSize);

            // If you don't need this variable you can implicitly cast the
            // xTextContent directly to the XPropertySet
            XPropertySet xPropSetImage = (XPropertySet)xTextContent;

            xPropSetImage.setPropertyValue("AnchorType", new uno.Any(typeof(
              TextContentAnchorType), TextContentAnchorType.AS_CHARACTER));
            // Backslashes become slashes so that a Windows path forms a file URL.
            string sImagePfad = "file:///" + bildPfad.Replace("\\", "/");

            xPropSetImage.setPropertyValue("GraphicURL",
                new uno.Any(sImagePfad));

            xText.insertTextContent(xCursor, xTextContent, false);
        }

        // Private Methods (2) 

        /**
         * Die Zelle erhält einen weißen Hintergrund und Text
         *
         * @param sCellName Name der Zelle
         * @param sText     Zellentext
         * @param xTable    TextTabelle
         * @param color     Symbol für Zeilenfarben
         */

        private static void insertIntoCell(string sCellName, string sText,
            XTextTable xTable, int color)
        {
            XCell xCell = xTable.getCellByName(sCellName);
            XText xCellText = (XText)xCell;
            // The new cursor sits at the start of the cell, so any text already in the cell ends
            // up after sText.
            XTextCursor xTextCursor = xCellText.createTextCursor();
            XPropertySet xCursorProps = (XPropertySet)xTextCursor;

            //Customize the cell background color...White
            XPropertySet xPropSet = (XPropertySet)xCellText;
            // 16777215 is 0xFFFFFF, the RGB value for white.
            xPropSet.setPropertyValue("BackColor", new uno.Any(16777215));
            xCellText.insertString(xTextCursor, sText, false);
        }

        #endregion Methods 
    }
}

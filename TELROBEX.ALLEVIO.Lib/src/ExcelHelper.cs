/*
 * Writes DataGridView contents, analysis entries and recipe tables into Excel workbooks through
 * the Open XML SDK. Create builds a new single-sheet workbook. In it, appendStyleSheetGridView
 * first registers a cell format for every visible grid cell and for the header, storing the ids in
 * cellFormat_Dict and style_id_Ueberschrift, and CreateSheetData then reads those ids while
 * emitting rows. Analyse_Export and Rezept_Export instead open an existing template and find their
 * target cells through workbook defined names. BeschriebeneZelle resolves a name into the shared
 * fields tableName, columnName and rowNr, which the following InsertCellInWorksheet call reads.
 * Cells are addressed by A1-style letters built with ColumnName and ColumnIndex, which convert in
 * opposite directions with an offset of one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Packaging;

using System.IO;
using System.Globalization;

namespace TELROBEX.ALLEVIO.Lib
{
    /// <summary>
    /// Most methods pass results through instance fields rather than return values, such as the
    /// resolved location, the bar values and the style ids. The order of calls on one instance
    /// therefore decides which location or value a method sees.
    /// </summary>
    public class ExcelHelper
    {
        /// <summary>
        /// Stylesheet for the workbook being built by Create; a new one is made on every Create
        /// call and saved into the styles part.
        /// </summary>
        private CustomStylesheet styles;
        /// <summary>
        /// Maps a key of Excel column letter (from the visible column's display position) plus
        /// zero-based grid row index to the format id registered for that grid cell. For example,
        /// "B0" is the second visible column of the first grid row, which lands in Excel row 2.
        /// Filled by appendStyleSheetGridView and read by CreateSheetData.
        /// </summary>
        private Dictionary<string, uint> cellFormat_Dict = new Dictionary<string, uint>();

        /// <summary>
        /// Format id for the header row, set by appendStyleSheetGridView and handed to
        /// CreateSheetData by Create.
        /// </summary>
        private uint style_id_Ueberschrift;
        public BindingList<AnalyseEintrag> InhaltRows = new BindingList<AnalyseEintrag>();
        /// <summary>
        /// columnName, tableName and rowNr hold the last location resolved by BeschriebeneZelle:
        /// column letters, sheet name and one-based row number. They keep their earlier values when
        /// a lookup finds no name.
        /// </summary>
        public string columnName = string.Empty;
        public string tableName = string.Empty;
        public uint rowNr;

        /// <summary>
        /// Last cell written by the export methods.
        /// </summary>
        public Cell cell = new Cell();

        /// <summary>
        /// balken and balken2 are set by RelativePosition and read by Analyse_Export; rohMenge
        /// holds the last number written for a named cell.
        /// </summary>
        public double balken,
                        balken2,
                        rohMenge;

        private AnalyseEintrag naehrstoff = new AnalyseEintrag();

        /// <summary>
        /// Chooses where a newly created cell copies its StyleIndex from; a cell that already
        /// exists keeps its own style whatever mode is given.
        /// </summary>
        private enum InheritStyleMode
        {
            none = 0,
            fromUpperCell = 1,
            fromLeftCell = 2
        }

        /// <summary>
        /// Builds a one-sheet workbook at fileName named sheetName. It contains a header row and
        /// one row per grid row, limited to visible columns in display order, with each cell
        /// carrying a format derived from the grid cell's style.
        /// </summary>
        public void Create(string fileName, 
                            string sheetName, 
                            DataGridView gridView, 
                            bool boolBereich)
        {
            using (SpreadsheetDocument spreadSheet = SpreadsheetDocument.Create(fileName, SpreadsheetDocumentType.Workbook))
            {
                // Create the Excel files.
                WorkbookPart workbookpart = spreadSheet.AddWorkbookPart();

                // BLock der sich um die Styles kümmert
                // Zuweisung der Styles
                WorkbookStylesPart sp = spreadSheet.WorkbookPart.AddNewPart<WorkbookStylesPart>();

                // The stylesheet and dictionary must be fresh before appendStyleSheetGridView
                // runs, because it Adds one key per cell and would throw on keys left from an
                // earlier Create call.
                styles = new CustomStylesheet();
                cellFormat_Dict.Clear();
                
                // Must run before CreateSheetData below, since it fills cellFormat_Dict and
                // style_id_Ueberschrift that the sheet data reads.
                appendStyleSheetGridView(styles, gridView);
                styles.Save(sp);

                //end

                //Die worksheetpart reagiert nun auf die vorheringen Stylenänderungen
                WorksheetPart worksheetPart = workbookpart.AddNewPart<WorksheetPart>();


                // Add sheets in the workbook.
                Workbook workbook = new Workbook();
                Sheets sheets = new Sheets();
                workbook.Append(sheets);

                // The relationship id links the Sheet entry in the workbook to the worksheet part
                // added above.
                string relationshipId = workbookpart.GetIdOfPart(worksheetPart);

                // If the seet is added to the end of the collection, then its id may be one greater then the greatest id
                // Important note: sheetId should start with 1, not 0.
                Sheet sheet = new Sheet() { Name = sheetName, SheetId = 1, Id = relationshipId };
                sheets.Append(sheet);
                workbook.Save(workbookpart);

                // Erstelle ein neues SheetData
                // Es wird das Dokument mit einem passenden Zellstyling ausgestattet
                Worksheet wsheet = new Worksheet();

                Columns cols = new Columns();
                // Maps DisplayIndex to Index for visible columns only, so the sheet follows the
                // order the user sees. The same mapping is rebuilt in CreateSheetData and
                // appendStyleSheetGridView, and all three must agree for widths, styles and values
                // to line up.
                Dictionary<int, int> dogridview = new Dictionary<int, int>();
                foreach (var column in gridView.Columns)
                {
                    if (((DataGridViewColumn)column).Visible)
                    {
                        dogridview.Add(((DataGridViewColumn)column).DisplayIndex, ((DataGridViewColumn)column).Index);
                    }
                }

                // Example: visible columns with Index 3, 0, 2 and DisplayIndex 0, 1, 2 give [3, 0,
                // 2], so Excel column A shows grid column 3.
                List<int> orderedlistKeys = dogridview.OrderBy(s => s.Key).Select(s => s.Value).ToList();

                for (int i = 0; i < orderedlistKeys.Count; i++)
                {
                    DataGridViewColumn dataGridviewColumn = gridView.Columns[orderedlistKeys[i]];

                    // Converts the grid column's pixel width into the width passed to
                    // CustomColumn, e.g. 140 pixels gives 20.0.
                    double width = dataGridviewColumn.Width / 7.0;

                    // Excel columns are one-based, so display position i becomes column i+1,
                    // passed as both bounds.
                    Column col = new CustomColumn((UInt32)i + 1, (UInt32)i + 1, width);
                    cols.Append(col);
                }
                // The column definitions are appended before the sheet data because the
                // spreadsheet schema requires cols to precede sheetData inside a worksheet.
                wsheet.Append(cols);
                //Wir haben ein aktuelles Grid, bzw, neue werte im grid, die in Excel abgebildet werden sollen
                SheetData sheetData = CreateSheetData(gridView, boolBereich, cellFormat_Dict, style_id_Ueberschrift);
               
                wsheet.Append(sheetData);
                //Wir haben ein sheet das wir filen
                //auf die Worksheet greifen wir aus der WorksheetPart-Klasse zu
                wsheet.Save(worksheetPart);
            }
        }

        /// <summary>
        /// Appends to the given list the eight defined names that Analyse_Export fills per entry,
        /// in this order, and returns that same list.
        /// </summary>
        public List<string> ZelleName(List<string> columnNamen)
        {
            columnNamen.Add("Pos");
            columnNamen.Add("Name");
            columnNamen.Add("Naehrstoff");
            columnNamen.Add("Menge");
            columnNamen.Add("Referenz");
            columnNamen.Add("Prozent");
            columnNamen.Add("Balken");
            columnNamen.Add("Balken2"); 

            return columnNamen;
        }

        /// <summary>
        /// Looks up a defined name equal to zelleName and, if found, stores its target in
        /// tableName, columnName and rowNr and returns true. A missing name returns false and
        /// leaves those fields unchanged. The name's text must be of the form Sheet!$B$3 with one
        /// absolute cell; a range such as Sheet!$B$3:$C$5 leaves "3:" as the row text and
        /// UInt32.Parse throws.
        /// </summary>
        public bool BeschriebeneZelle(string zelleName, SpreadsheetDocument spreadSheet)
        {
            bool isBeschrieben = true;

            // Only the first workbook part is searched, and only the first matching defined name
            // is used.
            var definedNames = spreadSheet.GetPartsOfType<WorkbookPart>().First().Workbook.Descendants<DefinedName>().Where(defn => (string)defn.Name == zelleName);

            // ################ Auslesen der Namen und Zellreferenzen ################
            // Auslesen der Namen und Zellreferenzen
            DefinedName rezeptSaveName = definedNames.FirstOrDefault();

            //Falls der Name nicht in der Datei vorhanden, breche ab
            if (rezeptSaveName == null)
                return isBeschrieben = false;

            //$B$3
            string[] cellReference = rezeptSaveName.InnerText.Split('!');

            // Quoted sheet names lose their outer quotes and doubled quotes become single, so
            // 'Data ''A''' gives Data 'A'.
            tableName = cellReference[0].Trim('\'').Replace("''", "'");

            // Splitting "$B$3" at '$' yields an empty first element, then "B" and "3", so indices
            // 1 and 2 hold column and row.
            string[] spaltenIntRow = cellReference[1].Split('$');

            //B
            columnName = spaltenIntRow[1];

            // One-based sheet row, e.g. 3 for $B$3.
            rowNr = UInt32.Parse(spaltenIntRow[2]);

            return isBeschrieben;

        }

        /// <summary>
        /// Konvertiert eine Name in einem Zahlenwert.
        /// Zb. "A" -> 1, "AB" -> 28, etc..
        /// </summary>
        /// <param name="reference"></param>
        /// <returns></returns>
        private static int ColumnIndex(string reference)
        {
            int num = 0;
            reference = reference.ToUpper();

            // Reads letters in base 26 with A = 1 and stops at the first character below 'A', so a
            // full reference such as "ab12" also gives 28; an empty string gives 0.
            for (int k = 0; k < reference.Length && reference[k] >= 'A'; k++)
            {
                // Example "AB": 0*26 + 1 = 1, then 1*26 + 2 = 28.
                num = num * 26 + ((int)reference[k] - 64);
            }

            return num;
        }



        /// <summary>
        /// Anhand der geänderten Position wird 
        /// positionierung der Ergebnissbalken bestimmt
        /// </summary>
        public double RelativePosition(int value, int centerValue)
        {
            // Maps value onto 0 to 1 with centerValue at 0.5: up to the center the result rises
            // linearly, above it it approaches 1 exponentially without reaching it. It also sets
            // balken and balken2, the fill fractions of two bar halves, which Analyse_Export reads
            // right after calling this.
            double relativePosition;

            if (value > centerValue)
            {
                // Example value 150, centerValue 100: exp(-0.5) is about 0.6065, so the result is
                // about 0.6967, balken is 1 and balken2 about 0.3935.
                relativePosition = 1 - 0.5 * Math.Exp(-(value - centerValue) * 0.010);
                balken = 1;
                balken2 = (relativePosition - 0.5) * 2;
            }
            else
            {
                // Example value 80, centerValue 100: result 0.4, balken 0.8, balken2 0. A
                // centerValue of 0 with value 0 or below divides by zero and yields NaN or
                // negative infinity.
                relativePosition = 0.5 * ((double)value / (double)centerValue);
                balken = relativePosition * 2;
                balken2 = 0;
            }
            return relativePosition;
        }

        /// <summary>
        /// Holt die WorksheetPart vom gewünschten Sheet
        /// </summary>
        /// <param name="document"></param>
        /// <param name="sheetName"></param>
        /// <returns></returns>
        public static WorksheetPart GetWorksheetPartByName(SpreadsheetDocument document, string sheetName)
        {
            IEnumerable<Sheet> sheets =
               document.WorkbookPart.Workbook.GetFirstChild<Sheets>().
                 Elements<Sheet>().Where(s => s.Name == sheetName);

            // No matching sheet gives null, for instance while tableName is still empty because no
            // name has been resolved yet.
            if (sheets.Count() == 0)
            {
                // The specified worksheet does not exist.
                return null;
            }

            string relationshipId = sheets.First().Id.Value;
            WorksheetPart worksheetPart =
                (WorksheetPart)document.WorkbookPart.GetPartById(relationshipId);
            return worksheetPart;
        }

        /// <summary>
        /// Fügt eine Zelle zu einer Worksheet hinzu
        /// </summary>
        /// <param name="columnName">Zellname</param>
        /// <param name="rowIndex">Zeilennr</param>
        /// <param name="worksheetPart">WorkSheetPart, die Variablen hält</param>
        /// <returns></returns>
        public static Cell InsertCellInWorksheet(string columnName, uint rowIndex, WorksheetPart worksheetPart)
        {
            // Uses no style inheritance, so a new cell gets no StyleIndex and an existing cell
            // keeps its own.
            return InsertCellInWorksheet(columnName, rowIndex, worksheetPart, InheritStyleMode.none);
        }

        /// <summary>
        /// Fügt eine Zelle zu einer Worksheet hinzu
        /// </summary>
        /// <param name="columnName">Zellname</param>
        /// <param name="rowIndex">Zeilennr</param>
        /// <param name="worksheetPart">WorkSheetPart, die Variablen hält</param>
        /// <param name="inheritStyleMode">InheritStyleMode, erzwingt das die Zelle ein uppercell.style übernimmt.</param>
        /// <returns></returns>
        private static Cell InsertCellInWorksheet(string columnName, uint rowIndex, WorksheetPart worksheetPart, InheritStyleMode inheritStyleMode)
        {
            // Returns the cell at columnName + rowIndex, creating the row and cell when needed. An
            // existing cell loses all child elements (value, inline string, formula) but keeps its
            // attributes, so a template's StyleIndex survives. A new cell gets a style only
            // through inheritStyleMode.
            Worksheet worksheet = worksheetPart.Worksheet;
            SheetData sheetData = worksheet.GetFirstChild<SheetData>();
            string cellReference = columnName + rowIndex;

            //Existiert die ZeilenNr?
            //Falls nicht, wird eine Row erstellt.
            Row row;

            // A missing row is appended after all existing rows, whatever its index.
            if (sheetData.Elements<Row>().Where(r => r.RowIndex == rowIndex).Count() != 0)
            {
                row = sheetData.Elements<Row>().Where(r => r.RowIndex == rowIndex).First();
            }
            else
            {
                row = new Row() { RowIndex = rowIndex };
                sheetData.Append(row);
            }

            //Existiert die Spalte?
            if (row.Elements<Cell>().Where(c => c.CellReference.Value == columnName + rowIndex).Count() > 0)
            {
                //Falls ja, wird die zeile gekappt
                Cell cells = row.Elements<Cell>().Where(c => c.CellReference.Value == cellReference).First();

                //remove ALLES!
                foreach (OpenXmlElement item in cells.Descendants())
                    item.Remove();

                return cells;
            }
            // Falls die Spalte nicht exisitert, wird diese erstellt!
            else
            {
                // The new cell goes before the first cell whose reference compares greater as a
                // case-insensitive string, so C5 in a row holding A5, B5 and D5 goes before D5.
                // With no greater reference refCell stays null and InsertBefore appends the cell
                // at the end.
                Cell refCell = null;
                foreach (Cell cell in row.Elements<Cell>())
                {
                    if (string.Compare(cell.CellReference.Value, cellReference, true) > 0)
                    {
                        refCell = cell;
                        break;
                    }
                }

                //Erzeuge eine neue Cell, mit einem Standartstyle
                Cell newCell = new Cell() { CellReference = cellReference };
                row.InsertBefore(newCell, refCell);

                //übernimmt den Style-Mode, Colomn wird nicht beachtet.
                switch (inheritStyleMode)
                {
                    // Copies the style of the cell directly above in the same column, only when
                    // that row and that cell both exist.
                    case InheritStyleMode.fromUpperCell:
                        //prüfen ob upper Element als StyleReferenz existiert
                        if (sheetData.Elements<Row>().Where(r => r.RowIndex == rowIndex - 1).Count() != 0)
                        {
                            Row rowInhertStyle = sheetData.Elements<Row>().Where(r => r.RowIndex == rowIndex - 1).First();

                            string upperCellReference = columnName + (rowIndex - 1);
                            
                            if (rowInhertStyle.Elements<Cell>().Where(c => c.CellReference.Value == upperCellReference).Count() > 0)
                            {
                                newCell.StyleIndex = rowInhertStyle.Elements<Cell>().Where(c => c.CellReference.Value == upperCellReference).First().StyleIndex;
                            }
                        }
                        break;
                    case InheritStyleMode.fromLeftCell:
                        // ColumnIndex is one-based and ColumnName zero-based, so subtracting 2
                        // steps one column left: "C" gives 3 - 2 = 1, which is "B". For "A" the
                        // index is -1, ColumnName returns an empty string, and the reference is
                        // only the row number, which matches no cell.
                        string leftCellReference = ColumnName(ColumnIndex(columnName) - 2) + rowIndex;
                        if (row.Elements<Cell>().Where(c => c.CellReference.Value == leftCellReference).Count() > 0)
                        {
                            newCell.StyleIndex = row.Elements<Cell>().Where(c => c.CellReference.Value == leftCellReference).First().StyleIndex;
                        }
                        break;

                    default:
                        break;
                }

                return newCell;
            }
        }

        /// <summary>
        /// Fills an existing template. referenz and analyseobject go to the cells named
        /// ReferenzText and AnalyseobjectText, and each value of beschriebeneZelleNamen goes to the
        /// cell named by its key. Each entry of liste fills one row under the eight names from
        /// ZelleName, with entry n landing n rows below each named cell; rows past liste.Count + 4
        /// are then removed.
        /// </summary>
        public void Analyse_Export(
            string docName, 
            Dictionary<string, double> beschriebeneZelleNamen, 
            IList<AnalyseEintrag> liste,
            string referenz,
            string analyseobject)
        {
            using (SpreadsheetDocument spreadSheet = SpreadsheetDocument.Open(docName, true))
            {
                List<string> defaultnames = new List<string>();
                defaultnames = ZelleName(defaultnames);
                // Uses whatever tableName an earlier resolution left; the part is looked up again
                // after every name below.
                WorksheetPart worksheetPart = GetWorksheetPartByName(spreadSheet, tableName);

                //Rows["ReferenzText"] = "Referenz: " || Sollte mit 1 addiert werden, sollten felder bis
                //Zum Inhalt besetzt werden.
                int letzteZeile = InhaltRows.Count;
                // Row offset of the current entry below each named cell; stays 0 for the two
                // header texts.
                uint iRow = 0;

                //Referenz
                BeschriebeneZelle("ReferenzText", spreadSheet);
                // The result of BeschriebeneZelle is not checked here, so a missing ReferenzText
                // name leaves the earlier location in the fields and the text is written there.
                worksheetPart = GetWorksheetPartByName(spreadSheet, tableName);
                columnName = columnName;

                cell = InsertCellInWorksheet(columnName, rowNr + iRow, worksheetPart);

                // Binden der InlineStrings an Cell
                cell.DataType = CellValues.InlineString;

                // An inline string keeps the text inside the cell itself, so no shared string
                // table entry is needed.
                cell.InlineString = new InlineString() { Text = new Text() { Text = referenz } };

                //AnalyseObjekt
                BeschriebeneZelle("AnalyseobjectText", spreadSheet);
                worksheetPart = GetWorksheetPartByName(spreadSheet, tableName);
                columnName = columnName;

                cell = InsertCellInWorksheet(columnName, rowNr + iRow, worksheetPart);

                // Binden der InlineStrings an Cell
                cell.DataType = CellValues.InlineString;

                cell.InlineString = new InlineString() { Text = new Text() { Text = analyseobject } };


                //VorheringeZellen checken
                foreach (KeyValuePair<string, double> zelleNameDiagram in beschriebeneZelleNamen)
                {
                    //Gibt es eine entsprechende Zelle
                    if (BeschriebeneZelle(zelleNameDiagram.Key, spreadSheet))
                    {
                        //suche Analysis.DateTable nach AnalyseEintrag mit passendem Namen
                        AnalyseEintrag analyseEintrag = liste.Where(n => n.Name == zelleNameDiagram.Key).FirstOrDefault();

                        //trage WertaufPosition 
                        //********************* ZELLINHALTE **********************************
                        worksheetPart = GetWorksheetPartByName(spreadSheet, tableName);

                        columnName = columnName;

                        // These named cells get the value at rowNr without the entry offset;
                        // invariant culture makes the stored number use a decimal point whatever
                        // the machine's culture.
                        cell = InsertCellInWorksheet(columnName, rowNr, worksheetPart);

                        rohMenge = zelleNameDiagram.Value;

                        cell.CellValue = new CellValue(rohMenge.ToString(CultureInfo.InvariantCulture));

                    }
                }

                foreach (AnalyseEintrag item in liste)
                {
                    // Fills balken and balken2 for this entry; when Prozent is null they still
                    // hold the previous entry's values, which is why the Balken cases below then
                    // write 0.
                    if (item.Prozent != null)
                        RelativePosition((int)item.Prozent, 100);


                    foreach (string name in defaultnames)
                    {
                        // Each name is resolved again, setting tableName, columnName and rowNr to
                        // the first data cell of that column.
                        BeschriebeneZelle(name, spreadSheet);
                        worksheetPart = GetWorksheetPartByName(spreadSheet, tableName);
                        switch (name)
                        {
                            case "Pos":
                                columnName = columnName;

                                cell = InsertCellInWorksheet(columnName, rowNr + iRow, worksheetPart);

                                // Pos is stored as CellValue text without setting DataType, so a
                                // new cell counts as numeric while an existing template cell keeps
                                // its earlier DataType.
                                cell.CellValue = new CellValue(item.Pos.ToString());

                                break;

                            case "Name":
                                columnName = columnName;

                                cell = InsertCellInWorksheet(columnName, rowNr + iRow, worksheetPart);

                                // Binden der InlineStrings an Cell
                                cell.DataType = CellValues.InlineString;

                                cell.InlineString = new InlineString() { Text = new Text() { Text = item.Name } };
                                break;

                            case "Naehrstoff":
                                columnName = columnName;

                                cell = InsertCellInWorksheet(columnName, rowNr + iRow, worksheetPart);

                                // Binden der InlineStrings an Cell
                                cell.DataType = CellValues.InlineString;

                                cell.InlineString = new InlineString() { Text = new Text() { Text = item.Inhaltsstoff } };
                                break;

                            case "Menge":
                                columnName = columnName;

                                cell = InsertCellInWorksheet(columnName, rowNr + iRow, worksheetPart);

                                // Binden der InlineStrings an Cell
                                cell.DataType = CellValues.InlineString;

                                cell.InlineString = new InlineString() { Text = new Text() { Text = item.Menge } };
                                break;

                            case "Referenz":
                                columnName = columnName;

                                cell = InsertCellInWorksheet(columnName, rowNr + iRow, worksheetPart);

                                // Binden der InlineStrings an Cell
                                cell.DataType = CellValues.InlineString;

                                cell.InlineString = new InlineString() { Text = new Text() { Text = item.Referenz } };
                                break;

                            case "Prozent":
                                // Prozent is cast to int and a null becomes 0, e.g. 80 is written
                                // as "80".
                                double value = item.Prozent != null ? (int)item.Prozent : 0;
                                string writeValue = value.ToString(CultureInfo.InvariantCulture);
                                columnName = columnName;

                                cell = InsertCellInWorksheet(columnName, rowNr + iRow, worksheetPart);

                                cell.CellValue = new CellValue(writeValue);
                                break;

                            case "Balken":
                                // Example: Prozent 80 writes 0.8 here and 0 in Balken2; Prozent
                                // 150 writes 1 here and about 0.3935 in Balken2.
                                double valueBalken = item.Prozent != null ? balken : 0;
                                string writeValueBalken = valueBalken.ToString(CultureInfo.InvariantCulture);
                                columnName = columnName;

                                cell = InsertCellInWorksheet(columnName, rowNr + iRow, worksheetPart);

                                cell.CellValue = new CellValue(writeValueBalken);
                                break;

                            case "Balken2":
                                double valueBalken2 = item.Prozent != null ? balken2 : 0;

                                string writeValueBalken2 = valueBalken2.ToString(CultureInfo.InvariantCulture);
                                columnName = columnName;

                                cell = InsertCellInWorksheet(columnName, rowNr + iRow, worksheetPart);

                                cell.CellValue = new CellValue(writeValueBalken2);
                                break;
                            default:
                                break;
                        }
                    }
                    // Next entry goes one row lower under every name, so entry n lands at rowNr +
                    // n.
                    iRow++;
                }

                //Huntecher bringen die gsamte Datei um.
                //Es müssen immer soviele Zeilen als Datensätze vorhanden sind, 
                //der Rest wenn nicht nötig muss gelöscht werden.
                Worksheet wsheet = worksheetPart.Worksheet;

                SheetData sheetdata = wsheet.GetFirstChild<SheetData>();

                // ToList copies the matching rows first, because removing elements while
                // enumerating the live child list would break the enumeration. Example: 10 entries
                // keep rows 1 to 14 and drop row 15 onward, only on the sheet of the last resolved
                // name.
                foreach (Row row in sheetdata.Elements<Row>().Where(r => r.RowIndex > liste.Count + 4).ToList())
                    row.Remove();

                worksheetPart.Worksheet.Save();
            }
        }

        /// <summary>
        /// Fills an existing template with recipe data. Each rezeptUeberschrift value goes to the
        /// cell named by its key. The DataTable's column titles are then written in one row
        /// starting at the cell named Rezepttitel, with one sheet row per DataRow directly below.
        /// </summary>
        public void Rezept_Export(
           string docName,
           DataTable lmRezept,
           string referenz,
           string analyseobject,
           Dictionary<string, string> rezeptUeberschrift)
        {
            using (SpreadsheetDocument spreadSheet = SpreadsheetDocument.Open(docName, true))
            {
                // ################ Schreiben des Gridview ################
                // Schreiben des Gridviews
                WorksheetPart worksheetPart = GetWorksheetPartByName(spreadSheet, tableName);

                foreach (KeyValuePair<string, string> keyValuePair in rezeptUeberschrift)
                {
                    // Keys with no matching defined name are skipped.
                    if (BeschriebeneZelle(keyValuePair.Key, spreadSheet))
                    {
                        worksheetPart = GetWorksheetPartByName(spreadSheet, tableName);

                        columnName = columnName;

                        cell = InsertCellInWorksheet(columnName, rowNr, worksheetPart);

                        cell.DataType = CellValues.InlineString;
                        cell.InlineString = new InlineString() { Text = new Text() { Text = keyValuePair.Value.ToString() } };
                    }
                }

                //Rezepttitel
                BeschriebeneZelle("Rezepttitel", spreadSheet);

                // Converts the one-based column of Rezepttitel to the zero-based index ColumnName
                // expects, e.g. $C$4 gives 2 so the titles start in column C.
                int columnInt = (ColumnIndex(columnName) - 1);

                // Title row number; the data rows start one below it.
                uint iRow = rowNr;
                int letzteZeile = InhaltRows.Count;

                //Zeilen Header Formatieren
                //Der Header in der ersten Zeile muss gesondert behandelt werden.

                string spaltenName = string.Empty;
                int column = columnInt;
                foreach (var item in lmRezept.Columns)

                {
                    // Resolving the same name again sets the fields to the same values; the
                    // worksheet part is then fetched again from tableName.
                    BeschriebeneZelle("Rezepttitel", spreadSheet);

                    worksheetPart = GetWorksheetPartByName(spreadSheet, tableName);

                    spaltenName = ColumnName(column);

                    // The first title cell keeps its own or no style; each further new title cell
                    // copies the style of the cell just written to its left.
                    InheritStyleMode inherit = column > columnInt ? InheritStyleMode.fromLeftCell : InheritStyleMode.none;

                    cell = InsertCellInWorksheet(spaltenName, rowNr, worksheetPart, inherit);

                    cell.DataType = CellValues.InlineString;
                    // item is a DataColumn, written as its ToString text.
                    cell.InlineString = new InlineString() { Text = new Text() { Text = item.ToString() } };

                    column++;
                }

                
                uint rowInt = iRow + 1;
                // itemArrayWert and itemArrayIndex count the row and column alongside the two
                // foreach loops and index into ItemArray.
                int itemArrayWert = 0;
                int itemArrayIndex = 0;

                // Formatieren für die Zelleninhalte
                foreach (DataRow dataRow in lmRezept.Rows)
                {
                    column = columnInt;

                    foreach (var item in lmRezept.Columns)
                    {
                        BeschriebeneZelle("Rezepttitel", spreadSheet);

                        worksheetPart = GetWorksheetPartByName(spreadSheet, tableName);

                        spaltenName = ColumnName(column);

                        // New cells in the first three data rows take the left neighbour's style
                        // (none in the first column); from the fourth data row on, new cells copy
                        // the cell above. Example with titles in row 4: rows 5 to 7 follow the
                        // template or the left cell, row 8 copies row 7, row 9 copies row 8, so
                        // the template's formatting repeats down the table.
                        InheritStyleMode inherit = rowInt <= iRow + 3 ? (column > columnInt ? InheritStyleMode.fromLeftCell : InheritStyleMode.none) : InheritStyleMode.fromUpperCell;

                        cell = InsertCellInWorksheet(spaltenName, rowInt, worksheetPart, inherit);

                        // Doubles are written as numbers with invariant culture; any other value,
                        // DBNull included, becomes an inline string of its ToString text.
                        if (lmRezept.Rows[itemArrayWert].ItemArray[itemArrayIndex] is double)
                        {
                            cell.CellValue = new CellValue((((double)lmRezept.Rows[itemArrayWert].ItemArray[itemArrayIndex]).ToString(CultureInfo.InvariantCulture)));
                        }
                        else
                        {
                            cell.DataType = CellValues.InlineString;
                            cell.InlineString = new InlineString() { Text = new Text() { Text = (lmRezept.Rows[itemArrayWert].ItemArray[itemArrayIndex]).ToString() } };
                        }
                        column++;
                        itemArrayIndex++;
                    }

                    itemArrayWert++;
                    rowInt++;
                    // Reset the column position for the next DataRow.
                    itemArrayIndex = 0;
                }

                // Saves the worksheet part resolved last.
                worksheetPart.Worksheet.Save();
            }
        }



        /// <summary>
        /// Wertet die Grid Werte aus und Schreibt alles in ein
        /// entsprechendes ExcelFormat
        /// </summary>
        /// <param name="gridview"></param>
        /// <returns></returns>
        private static SheetData CreateSheetData
        (DataGridView gridview, 
            bool boolBereich, 
            Dictionary<string, uint> cell_Format_Dict,
            uint style_id_Ueberschrift)
        {
            // Holds the header text of every column, hidden ones included, in Columns order, so it
            // is indexed by the column's Index j rather than by display position.
            List<string> sSpaltenNamen = getColumnNames(gridview);
            uint styleIndex = (uint)style_id_Ueberschrift;
            
            CultureInfo trans = new CultureInfo("en-US");

            uint cellStyleIndex;

            Dictionary<int, int> dogridview = new Dictionary<int, int>();
            foreach (var column in gridview.Columns)
            {
                if (((DataGridViewColumn)column).Visible)
                {
                    dogridview.Add(((DataGridViewColumn)column).DisplayIndex, ((DataGridViewColumn)column).Index);
                }
            }

            List<int> orderedlistKeys = dogridview.OrderBy(s => s.Key).Select(s => s.Value).ToList();

            SheetData sheetData = new SheetData();

            //create a new Row Instance
            Row row2 = new Row();
            int rowIndex = 1;
            row2.RowIndex = (uint)rowIndex;
           
            //paste grid Colomn-headerinformations
            for (int i = 0; i < orderedlistKeys.Count;i++)
            {
                int j = orderedlistKeys[i];
                // Header letters come from the display position i, not from the column's Index.
                UniversalCell itemCell = new UniversalCell(
                                                                ColumnName(i), 
                                                                sSpaltenNamen[j],
                                                                rowIndex, 
                                                                styleIndex);

                row2.Append(itemCell);
            }

            sheetData.Append(row2);

            //paste the data into the workbook

            //Start at zero, or at the first 'Not Null' value
            int ersteZeile = 0;

            //Beginnt erzeuge mit allen RowInstanzen

            for (int gridrowint = gridview.Rows.Count, i = ersteZeile; i < gridrowint; i++)
            {
                // Row 1 is the header, so grid row 0 becomes Excel row 2.
                rowIndex = rowIndex + 1;

                Row newRow = new Row() { RowIndex = (uint)rowIndex };

                for (int j = 0; j < orderedlistKeys.Count; j++)
                {
                    int k = orderedlistKeys[j];

                    DataGridViewCell gridviewcell = gridview.Rows[i].Cells[k];


                    // The key uses the display-position letter and the zero-based grid row,
                    // matching the keys appendStyleSheetGridView wrote; a cell for which no format
                    // was registered has no key and the indexer throws KeyNotFoundException.
                    cellStyleIndex = cell_Format_Dict[ColumnName(j) + i];

                    UniversalCell itemCell = new UniversalCell(ColumnName(j), gridviewcell.Value, rowIndex, cellStyleIndex);
                    newRow.Append(itemCell);
                }

                //append row to SheetData instance
                sheetData.Append(newRow);
            }

            return sheetData;
        }



        #region  *****************SPREADSHEETGEDÖNS******************


        //Erstellung des entsprechenden OpenXML Stylesheets
        private void appendStyleSheetGridView(CustomStylesheet customStyles, DataGridView gridView)
        {

            // Registers one cell format per visible grid cell, and one for the header, in
            // customStyles, recording the ids in cellFormat_Dict and style_id_Ueberschrift. Each
            // format combines number format, colours and font with the inherited alignment and a
            // thin border.
            int I_row = 0;

            SheetData sheetData = new SheetData();
            int grdrow = gridView.Rows.Count;
            int grdcol = gridView.ColumnCount;

            //Zuweisung der Styles im Grid zu entsprechenden CellStyles

            DataGridViewCell cell;

            // Thin border on all four sides, shared by every format registered here.
            DocumentFormat.OpenXml.Spreadsheet.Border border_BW = new DocumentFormat.OpenXml.Spreadsheet.Border()
            {
                LeftBorder = new DocumentFormat.OpenXml.Spreadsheet.LeftBorder()
                {
                    Style = BorderStyleValues.Thin
                },
                RightBorder = new DocumentFormat.OpenXml.Spreadsheet.RightBorder()
                {
                    Style = BorderStyleValues.Thin,
                },
                TopBorder = new DocumentFormat.OpenXml.Spreadsheet.TopBorder()
                {
                    Style = BorderStyleValues.Thin
                },
                BottomBorder = new DocumentFormat.OpenXml.Spreadsheet.BottomBorder()
                {
                    Style = BorderStyleValues.Thin
                }
            };

            var border = border_BW;

            uint style_id_value;

            Dictionary<int, int> dogridview = new Dictionary<int, int>();
            foreach (var column in gridView.Columns)
            {
                if (((DataGridViewColumn)column).Visible)
                {
                    dogridview.Add(((DataGridViewColumn)column).DisplayIndex, ((DataGridViewColumn)column).Index);
                }
            }

            List<int> orderedlistKeys = dogridview.OrderBy(s => s.Key).Select(s => s.Value).ToList();

            for (I_row = 0; I_row < grdrow; I_row++)
            {
                int rowInteger = I_row + 1;
                //erstelle ein neues Rowsheet
                Row row = new Row();
                row.RowIndex = (UInt32)rowInteger;

                //(Row 1 = Headername)

                for (int i = 0; i < orderedlistKeys.Count; i++)
                {
                    int j = orderedlistKeys[i];

                    cell = gridView.Rows[I_row].Cells[j];

                    //Werte zu den Farben bekommen.
                    if (cell.Style.Font != null)
                    {
                        style_id_value = customStyles.appendCellFormat(cell.Style.Format, cell.Style.ForeColor, cell.Style.BackColor, cell.Style.Font, cell.InheritedStyle.Alignment, border);

                        // Add throws on a key that already exists, which is why Create clears the
                        // dictionary first.
                        cellFormat_Dict.Add(ColumnName(i) + I_row, style_id_value);
                    }
                    else if (gridView.Rows[I_row].Cells[j].InheritedStyle.Font != null)
                    {
                        style_id_value = customStyles.appendCellFormat(cell.InheritedStyle.Format, cell.InheritedStyle.ForeColor, cell.InheritedStyle.BackColor, cell.InheritedStyle.Font, cell.InheritedStyle.Alignment, border);

                        // für JE-ZELLE: Speicherung der Zelien-bezogenen StyleID's in CellColor_Dictionary als Zuweisungtyp: ColumName:StyleIndex
                        // Aufbau : Name, jenewiligeZellinfomation
                        string columnCellPosition = ColumnName(i) + I_row;

                        cellFormat_Dict.Add(columnCellPosition, style_id_value);
                    }
                }
            }

            // The header style is built from the first grid cell, or from the grid's default cell
            // style when the grid has no rows.
            DataGridViewCellStyle headerStyle;
            // Whichever source is chosen, its format, colours and font are then overwritten with
            // an empty format, black on dark grey and Arial 11 before registration, so only its
            // alignment carries over.
            if (grdrow > 0)
            {
                cell = gridView.Rows[0].Cells[0];
                headerStyle = cell.InheritedStyle;
            }
            else
            {
                headerStyle = new DataGridViewCellStyle(gridView.DefaultCellStyle);
            }
            //definiere die Besonderen Überschriftinformationen

            System.Drawing.Font font_Arial = new System.Drawing.Font("Arial", 11);

            //Workaround mit Font und Format stacked eventuell, erfüllt kein Farben, somit ignoriert?
            style_id_Ueberschrift = customStyles.appendCellFormat(headerStyle.Format = string.Empty, headerStyle.ForeColor = System.Drawing.Color.Black, headerStyle.BackColor = System.Drawing.Color.DarkGray, headerStyle.Font = font_Arial, headerStyle.Alignment, border);
        }

        #endregion

        #region staticMethods

        ///<Summary> nimmt eine ID entegegen und wandelt diese in eine Nummerischen-AlphaBet-Name 
        /// zb. 2 ->C</summary>
        private static String ColumnName(int index)
        {
            // A negative index returns an empty string.
            String localValue = string.Empty;

            if (index >= 0)
            {
                int aVal = 26; //Anzahl der Buchstaben (A-Z = 26)
                // Works in bijective base 26: each pass takes index mod 26 as the next letter from
                // the right and carries the quotient. Example 27: index becomes 28, then 27 gives
                // 'B' and quotient 1, then 0 gives 'A', so the result is "AB"; 0 gives "A", 25
                // "Z", 26 "AA".
                index = index + 1;

                do
                {
                    index--;
                    localValue = Convert.ToChar(65 + index % aVal).ToString() + localValue;
                    index = index / aVal;
                }
                while (index > 0);
            }
            return localValue;
        }

        //Hilfsmehtode um Columnnamen in die Liste getTitleRow zu speichern
        private static List<string> getColumnNames(DataGridView gridView)
        {

            // Position k in the result matches the column whose Index is k, because the Columns
            // collection is in Index order.
            List<string> columnNamen = new List<string>();

            foreach (DataGridViewColumn item in gridView.Columns)
            {
                columnNamen.Add(item.HeaderText);
            }
            return columnNamen;
        }

        #endregion
    }
}

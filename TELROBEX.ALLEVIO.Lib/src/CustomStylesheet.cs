using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;

namespace TELROBEX.ALLEVIO.Lib {

    /// <summary>
    /// A class encapsulating an OpenXML style sheet.
    /// </summary>
    public class CustomStylesheet : Stylesheet{

		//constants
		private const int UserNumberFormatId = 164;

        //private members
        private CellStyle normalCellStyle;

        /// <summary>
        /// Create a style sheet containing no styles.
        /// </summary>
        public CustomStylesheet() : base() {
            // FormatId 0 points at the single cell style format added below at index 0, so this
            // style must stay tied to that entry.
            normalCellStyle = new CellStyle() { Name = StringValue.FromString("Normal"), FormatId = (UInt32Value)0U, BuiltinId = (UInt32Value)0U };

            Fonts = new Fonts();
            // Index 0 is the default font that any cell without a style falls back to.
            DocumentFormat.OpenXml.Spreadsheet.Font font = new DocumentFormat.OpenXml.Spreadsheet.Font() { FontName = new FontName() { Val = StringValue.FromString("Arial") }, FontSize = new FontSize() { Val = DoubleValue.FromDouble(11) } };
            Fonts.Append(font);
            Fonts.Count = (UInt32Value)(UInt32)(1);

            Fills = new Fills();
            Fill fill = new Fill() { PatternFill = new PatternFill() { PatternType = (PatternValues)PatternValues.None } };
            Fills.Append(fill);
            // Spreadsheet readers expect the none fill at index 0 and the gray125 fill at index 1.
            // New colour fills therefore start at index 2.
            fill = new Fill() { PatternFill = new PatternFill() { PatternType = (PatternValues)PatternValues.Gray125 } };
            Fills.Append(fill);
            Fills.Count = (UInt32Value)(UInt32)(2);

            Borders = new Borders();
            // An empty border with all four sides present is stored at index 0, for cells without
            // borders.
            Border border = new Border() { TopBorder = new TopBorder(), BottomBorder = new BottomBorder(), LeftBorder = new LeftBorder(), RightBorder = new RightBorder() };
            Borders.Append(border);
            Borders.Count = (UInt32Value)(UInt32)(1);

            CellStyleFormats = new CellStyleFormats();
            CellFormat cellStyleFormat00 = new CellFormat() { NumberFormatId = (UInt32Value)0U, FontId = (UInt32Value)0U, FillId = (UInt32Value)0U, BorderId = (UInt32Value)0U };
            CellStyleFormats.Append(cellStyleFormat00);
            // The count is taken from the children so that it matches what was appended.
            CellStyleFormats.Count = UInt32Value.FromUInt32((uint)CellStyleFormats.ChildElements.Count);

            //DifferentialFormats
            DifferentialFormats = new DifferentialFormats() { Count = (UInt32Value)0U };
            // These defaults only name built-in table and pivot styles; no table style entries are
            // stored.
            TableStyles = new TableStyles() { Count = (UInt32Value)0U, DefaultTableStyle = StringValue.FromString("TableStyleMedium9"), DefaultPivotStyle = StringValue.FromString("PivotStyleLight16") };
        }

        /// <summary>
        /// Create style format for the specified cell and add it in the style sheet or find the index of the existing style format if possible. Return the index of the new or exinsting style format
        /// </summary>
        /// <param name="formatCode">The format code</param>
        /// <param name="foreColor">Foreground color</param>
        /// <param name="backColor">Background color</param>
        /// <param name="font">The font</param>
        /// <param name="alignment">The horizontal alignment</param>
        /// <param name="border">The border</param>
        /// <returns>Index of the new or exinsting style format</returns>
        public uint appendCellFormat(string formatCode, System.Drawing.Color foreColor, System.Drawing.Color backColor, System.Drawing.Font font, DataGridViewContentAlignment alignment, Border border) {
            //create a cell format for required cell style
            CellFormat cellFormat = new CellFormat();

            //add the number format if required
            cellFormat.NumberFormatId = (UInt32Value)this.appendNumberingFormat(formatCode);

            //add the font if required
            cellFormat.FontId = (UInt32Value)this.appendFont(foreColor, font);

            //add the fill if required
            cellFormat.FillId = (UInt32Value)this.appendFill(PatternValues.Solid, backColor, foreColor);

            //add the border if required
            cellFormat.BorderId = (UInt32Value)this.appendBorder(border);

            //Add the CellStyle
            cellFormat.FormatId = this.appendCellStyle(this.normalCellStyle);
            // Without this flag, readers may ignore the number format id and show the general
            // format.
            cellFormat.ApplyNumberFormat = DocumentFormat.OpenXml.BooleanValue.FromBoolean(true);

            //Add the alignment
            if (alignment == DataGridViewContentAlignment.MiddleLeft) {
                // Only MiddleLeft and TopRight get an explicit alignment. Both wrap text and are
                // centred vertically, and every other grid alignment keeps the defaults.
                cellFormat.Alignment = new Alignment() { WrapText = true, Horizontal = HorizontalAlignmentValues.Left, Vertical = VerticalAlignmentValues.Center };
                cellFormat.ApplyAlignment = true;
            } else if (alignment == DataGridViewContentAlignment.TopRight) {
                // TopRight is still centred vertically, so it matches the row layout used for
                // MiddleLeft.
                cellFormat.Alignment = new Alignment() { WrapText = true, Horizontal = HorizontalAlignmentValues.Right, Vertical = VerticalAlignmentValues.Center };
                cellFormat.ApplyAlignment = true;
            }

            //create the cell format
            int cellFormatCount = this.findCellFormat(cellFormat);
            if (cellFormatCount < 0) {
                if (this.CellFormats == null) {
                    this.CellFormats = new CellFormats();
                    this.CellFormats.Count = (UInt32Value)0U;
                }
                // The index is read before appending, so it equals the new element's position.
                // This holds only while Count matches the number of child elements.
                cellFormatCount = (int)this.CellFormats.Count.Value;
                this.CellFormats.Append(cellFormat);
                // Count is kept equal to the number of children, because the next appended index
                // is read from it.
                this.CellFormats.Count++;
            }

            // The return value is the position in CellFormats that a cell uses as its style index.
            return (uint)cellFormatCount;
        }

        /// <summary>
        /// Add the specified cell style to the style sheet or return the index of this specified cell style
        /// </summary>
        /// <param name="cellStyle">The cell style to check</param>
        /// <returns>The index of the new style or the index of matching style if it exists</returns>
        public uint appendCellStyle(CellStyle cellStyle) {
            // The lookup compares name, format id and built-in id, so passing the same Normal
            // style again returns its existing index.
            int cellStyleCount = this.findCellStyle(cellStyle);
            if (cellStyleCount < 0) {
                if (this.CellStyles == null) {
                    this.CellStyles = new CellStyles();
                    this.CellStyles.Count = (UInt32Value)0U;
                }
                cellStyleCount = (int)this.CellStyles.Count.Value;
                this.CellStyles.Append(cellStyle);
                this.CellStyles.Count++;
            }
            // The index is never negative here, so the conversion cannot fail.
            return Convert.ToUInt32(cellStyleCount);
        }

        /// <summary>
        /// Add the font to the style sheet or return the index of the font if it already exist
        /// </summary>
        /// <param name="color">The font color.</param>
        /// <param name="font">The font</param>
        /// <returns>The index of the new font or the index of matching font if it exists</returns>
        public uint appendFont(System.Drawing.Color color, System.Drawing.Font font) {
            int fontCount = this.findFont(color, font);
            if (fontCount < 0) {
                if (this.Fonts == null) {
                    this.Fonts = new Fonts();
                    this.Fonts.Count = (UInt32Value)0U;
                }
                fontCount = (int)this.Fonts.Count.Value;
                this.Fonts.Append(new DocumentFormat.OpenXml.Spreadsheet.Font() {
                    FontName = new FontName() { Val = StringValue.FromString(font.Name) },
                    FontSize = new FontSize() { Val = DoubleValue.FromDouble(font.Size) },
                    Bold = new DocumentFormat.OpenXml.Spreadsheet.Bold() { Val = font.Bold },
                    Color = new DocumentFormat.OpenXml.Spreadsheet.Color() { Rgb = new HexBinaryValue(("FF" + (color.ToArgb() & 0xFFFFFF).ToString("X6"))) }
                });
                this.Fonts.Count++;
            }
            return Convert.ToUInt32(fontCount);
        }

        /// <summary>
        /// Add the border to the style sheet or return the index of the border if it already exist
        /// </summary>
        /// <param name="border">The border.</param>
        /// <returns>The index of the new border or the index of matching border if it exists</returns>
        public uint appendBorder(Border border) {
            int borderCount = this.findBorder(border);
			if (borderCount < 0) {
				if (this.Borders == null) {
					this.Borders = new Borders();
					this.Borders.Count = (UInt32Value)0U;
				}
				borderCount = (int)this.Borders.Count.Value;
                // A clone is stored because an Open XML element can belong to only one parent. The
                // caller's border stays free to be passed in again or used elsewhere.
                this.Borders.Append((Border)border.Clone());
				this.Borders.Count++;
			}
            return Convert.ToUInt32(borderCount);
        }

        /// <summary>
        /// Add the custom number format to the style sheet or return the number ID if it already exist
        /// </summary>
        /// <param name="formatCode">The format code.</param>
        /// <returns>The number ID of the new custom number format or the number ID of matching custom format if it exists</returns>
        public uint appendNumberingFormat(string formatCode) {
            // The grid format is translated first, so both the lookup and the stored code use
            // spreadsheet syntax.
            formatCode = this.convert_NumberingFormat(formatCode);
            var nfc = this.findNumberingFormat(formatCode);
            if (nfc < 0) {
                if (this.NumberingFormats == null) {
                    this.NumberingFormats = new NumberingFormats();
                    this.NumberingFormats.Count = (UInt32Value)0U;
                }
                // Custom number formats take ids from 164 upward, one per stored entry, so the id
                // is the current count plus 164. For example, with two custom formats already
                // stored, the next one gets id 166. findNumberingFormat turns a list position back
                // into an id by adding the same 164, so the two stay in step only while formats
                // are added through this method alone.
                nfc = (int)this.NumberingFormats.Count.Value + UserNumberFormatId; //specified custom numbering format starts at 164
                NumberingFormat numberingFormat = new NumberingFormat();
                numberingFormat.NumberFormatId = (UInt32Value)Convert.ToUInt32(nfc);
                numberingFormat.FormatCode = StringValue.FromString(formatCode);
                this.NumberingFormats.Append(numberingFormat);
                this.NumberingFormats.Count++;
            }
            return Convert.ToUInt32(nfc);
        }

        /// <summary>
        /// Convert the Forms Number format to the OpenXml numbering format
        /// </summary>
        /// <param name="formsFormatCode">The forms number format</param>
        /// <returns>The corresponding openXml number format</returns>
        public string convert_NumberingFormat(string formsFormatCode) {
            string formatCode = formsFormatCode;
            // Codes not listed here pass through unchanged and are stored as custom formats
            // exactly as given.
            switch (formsFormatCode) { 
                case "":
                    formatCode = "@"; //texte
                    break;
                case "C2":
                    // The currency sign is fixed as a literal suffix, whatever the culture of the
                    // grid.
                    formatCode = "#,##0.00€"; //devise 2 decimales
                    break;
                case "C4":
                    formatCode = "#,##0.0000€"; //devise 4 decimales
                    break;
                case "d":
                    formatCode = "d/m/yyyy"; //date
                    break;
                case "E2":
                    formatCode = "0.00E+00"; //scientifique 2 decimales
                    break;
                case "E4":
                    formatCode = "0.0000E+00"; //scientifique 4 decimales
                    break;
                case "N0":
                    formatCode = "#,##0"; // 0 decimale
                    break;
                case "N1":
                    formatCode = "#,##0.0"; // 1 decimale
                    break;
                case "N2":
                    formatCode = "#,##0.00"; // 2 decimales
                    break;
                case "N4":
                    formatCode = "#,##0.0000"; // 4 decimales
                    break;
            }
            return formatCode;
        }

        /// <summary>
        /// Add the fill to the style sheet or return the ID of the fill if it already exist
        /// </summary>
        /// <param name="patternType">Type of the fill.</param>
        /// <param name="backgroundColor">Color of the cell background.</param>
        /// <param name="foregroundColor">Color of the cell foreground.</param>
        /// <returns>The ID of the new fill or the ID of matching fill if it exists</returns>
        public uint appendFill(PatternValues patternType, System.Drawing.Color backgroundColor, System.Drawing.Color foregroundColor) {
            // The fill is shared by every cell with the same background colour.
            var fillCount = this.findFill(patternType, backgroundColor, foregroundColor);
            if (fillCount < 0) {
                if (this.Fills == null) {
                    this.Fills = new Fills();
                    this.Fills.Count = (UInt32Value)0U;
                }
                fillCount = (int)this.Fills.Count.Value;
                this.Fills.Append(new Fill() {
                    PatternFill = new PatternFill() {
                        PatternType = (EnumValue<PatternValues>)patternType,
                        ForegroundColor = new ForegroundColor() { Rgb = new HexBinaryValue(("FF" + (backgroundColor.ToArgb() & 0xFFFFFF).ToString("X6"))) }
                    }
                });
                this.Fills.Count++;
            }
            return Convert.ToUInt32(fillCount);
        }

        /// <summary>
        /// The match covers the number format, font, fill, border and style ids and the horizontal
        /// alignment. The apply flags are not compared.
        /// </summary>
        private int findCellFormat(CellFormat cellFormat) {
            int cellFormatCount = -1;
            if (this.CellFormats != null) {
                // The list position is the index a cell's style refers to, so it can be returned
                // directly.
                cellFormatCount = this.CellFormats.ChildElements.OfType<CellFormat>().ToList().
                    FindIndex(o => o.NumberFormatId.Value == cellFormat.NumberFormatId.Value && o.FontId.Value == cellFormat.FontId.Value &&
                    o.FillId.Value == cellFormat.FillId.Value && o.BorderId.Value == cellFormat.BorderId.Value && o.FormatId.Value == cellFormat.FormatId.Value &&
                    ((o.Alignment == null && cellFormat.Alignment == null) || (o.Alignment != null && cellFormat.Alignment != null &&
                    (o.Alignment.Horizontal == null ? "" : o.Alignment.Horizontal.Value.ToString()) == (cellFormat.Alignment.Horizontal == null ? "" : cellFormat.Alignment.Horizontal.Value.ToString()))));
            }
            return cellFormatCount;
        }

        private int findCellStyle(CellStyle cellStyle) {
            if (this.CellStyles != null) {
                var result = this.CellStyles.ChildElements.OfType<CellStyle>().ToList().
                    FindIndex(cs => cs.FormatId.Value == cellStyle.FormatId.Value && cs.Name.Value == cellStyle.Name.Value && cs.BuiltinId.Value == cellStyle.BuiltinId.Value);
                if (result >= 0) return result;
            }
            return -1;
        }

        private int findFont(System.Drawing.Color color, System.Drawing.Font font) {
            // The alpha byte is always forced to FF, so colours that differ only in transparency
            // map to the same font. For example, Color.Red gives ToArgb 0xFFFF0000; masked with
            // 0xFFFFFF that is FF0000, and the result is "FFFF0000".
            var colorRGB = "FF" + (color.ToArgb() & 0xFFFFFF).ToString("X6");

            if (this.Fonts != null) {
                var result = this.Fonts.ChildElements.OfType<DocumentFormat.OpenXml.Spreadsheet.Font>().ToList().
                    FindIndex(f => f.FontName != null && f.FontName.Val.Value == font.Name && f.FontSize != null && f.FontSize.Val.Value == font.Size && f.Bold != null && f.Bold.Val.Value == font.Bold && f.Color != null && f.Color.Rgb.Value == colorRGB);
                if (result >= 0) return result;
            }

            return -1;
        }

        private int findBorder(Border border) {
            if (this.Borders != null) {
				// Two borders match when every side is absent in both, or present in both with an
				// equal style or no style in both. The diagonal flags are compared only when both
				// diagonal sides carry a style.
				var result = this.Borders.ChildElements.OfType<Border>().ToList().
                    FindIndex(b =>
                 ((b.BottomBorder == null && border.BottomBorder == null) || (b.BottomBorder != null && border.BottomBorder != null &&
                  ((b.BottomBorder.Style == null && border.BottomBorder.Style == null) || (b.BottomBorder.Style != null && border.BottomBorder.Style != null &&
                   (b.BottomBorder.Style.Value).ToString() == (border.BottomBorder.Style.Value).ToString())))) &&
                 ((b.DiagonalBorder == null && border.DiagonalBorder == null) || (b.DiagonalBorder != null && border.DiagonalBorder != null &&
                  ((b.DiagonalBorder.Style == null && border.DiagonalBorder.Style == null) || (b.DiagonalBorder.Style != null && border.DiagonalBorder.Style != null &&
                   (b.DiagonalBorder.Style.Value).ToString() == (border.DiagonalBorder.Style.Value).ToString() &&
                   (b.DiagonalDown != null && b.DiagonalDown.Value) == (border.DiagonalDown != null && border.DiagonalDown.Value) &&
                   (b.DiagonalUp != null && b.DiagonalUp.Value) == (border.DiagonalUp != null && border.DiagonalUp.Value))))) &&
                 ((b.EndBorder == null && border.EndBorder == null) || (b.EndBorder != null && border.EndBorder != null &&
                  ((b.EndBorder.Style == null && border.EndBorder.Style == null) || (b.EndBorder.Style != null && border.EndBorder.Style != null &&
                   (b.EndBorder.Style.Value).ToString() == (border.EndBorder.Style.Value).ToString())))) &&
                 ((b.LeftBorder == null && border.LeftBorder == null) || (b.LeftBorder != null && border.LeftBorder != null &&
                  ((b.LeftBorder.Style == null && border.LeftBorder.Style == null) || (b.LeftBorder.Style != null && border.LeftBorder.Style != null &&
                   (b.LeftBorder.Style.Value).ToString() == (border.LeftBorder.Style.Value).ToString())))) &&
                 ((b.RightBorder == null && border.RightBorder == null) || (b.RightBorder != null && border.RightBorder != null &&
                  ((b.RightBorder.Style == null && border.RightBorder.Style == null) || (b.RightBorder.Style != null && border.RightBorder.Style != null &&
                   (b.RightBorder.Style.Value).ToString() == (border.RightBorder.Style.Value).ToString())))) &&
                 ((b.StartBorder == null && border.StartBorder == null) || (b.StartBorder != null && border.StartBorder != null &&
                  ((b.StartBorder.Style == null && border.StartBorder.Style == null) || (b.StartBorder.Style != null && border.StartBorder.Style != null &&
                   (b.StartBorder.Style.Value).ToString() == (border.StartBorder.Style.Value).ToString())))) &&
                 ((b.TopBorder == null && border.TopBorder == null) || (b.TopBorder != null && border.TopBorder != null &&
                  ((b.TopBorder.Style == null && border.TopBorder.Style == null) || (b.TopBorder.Style != null && border.TopBorder.Style != null &&
                   (b.TopBorder.Style.Value).ToString() == (border.TopBorder.Style.Value).ToString()))))
                        );
                if (result >= 0) return result;
            }
            return -1;
        }

        private int findNumberingFormat(string formatCode) {
            if (formatCode == String.Empty) return 0;
            if (formatCode == "0") return 1;
            if (formatCode == "0.00") return 2;
            if (formatCode == "0") return 3;
            if (formatCode == "0") return 4;
            if (formatCode == "0%") return 9;
            if (formatCode == "0.00%") return 10;
            if (formatCode == "0") return 11;
            if (formatCode == "# ?/?") return 12;
            if (formatCode == "# ??/??") return 13;
            // The "d" grid format becomes "d/m/yyyy" in convert_NumberingFormat, so it lands on
            // built-in id 14 and never creates a custom entry.
            if (formatCode == "d/m/yyyy") return 14;
            if (formatCode == "d-mmm-yy") return 15;
            if (formatCode == "d-mmm") return 16;
            if (formatCode == "mmm-yy") return 17;
            if (formatCode == "h:mm tt") return 18;
            if (formatCode == "h:mm:ss tt") return 19;
            if (formatCode == "H:mm") return 20;
            if (formatCode == "H:mm:ss") return 21;
            if (formatCode == "m/d/yyyy H:mm") return 22;
            if (formatCode == "#,##0 ;(#,##0)") return 37;
            if (formatCode == "#,##0 ;[Red](#,##0)") return 38;
            if (formatCode == "#,##0.00;(#,##0.00)") return 39;
            if (formatCode == "#,##0.00;[Red](#,##0.00)") return 40;
            if (formatCode == "mm:ss") return 45;
            if (formatCode == "[h]:mm:ss") return 46;
            if (formatCode == "mmss.0") return 47;
            if (formatCode == "##0.0E+0") return 48;
            // Text cells ("" from the grid, turned into "@") resolve to built-in id 49, so they
            // never take a custom id.
            if (formatCode == "@") return 49;

            if (this.NumberingFormats != null) {
                // The position in the list plus 164 equals the id assigned in
                // appendNumberingFormat, because ids are handed out in append order.
                var result = this.NumberingFormats.ChildElements.OfType<NumberingFormat>().ToList().FindIndex(n => n.FormatCode.Value == formatCode);

                //specified user number format starts at 164
                if (result >= 0) return result + UserNumberFormatId;
            }
            return -1;
        }

        private int findFill(PatternValues patternType, System.Drawing.Color backgroundColor, System.Drawing.Color foregroundColor) {
            var backgroundRGB = "FF" + (backgroundColor.ToArgb() & 0xFFFFFF).ToString("X6");

            if (this.Fills != null) {
                // Only the stored foreground colour is compared; the pattern type and the
                // foregroundColor argument play no part in the match. The two default fills carry
                // no ForegroundColor, so a colour request never resolves to index 0 or 1.
                var result = this.Fills.ChildElements.OfType<Fill>().ToList().FindIndex(n => n.PatternFill.ForegroundColor == null && backgroundRGB == null || n.PatternFill.ForegroundColor != null && n.PatternFill.ForegroundColor.Rgb.Value == backgroundRGB);
                if (result >= 0) return result;
            }
            return -1;
        }
    }
}

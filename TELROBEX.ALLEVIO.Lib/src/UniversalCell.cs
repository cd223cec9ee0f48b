/*
 * Builds OpenXML spreadsheet cells from any value. The constructor picks the stored form from the
 * runtime type of obj, then sets the cell address and style.
 */
using System;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Globalization;

namespace TELROBEX.ALLEVIO.Lib
{
    public class UniversalCell : Cell
    {
        /// <summary>
        /// header is put in front of index to form the address, so "C" and 7 give "C7"; style_id
        /// sets the cell's StyleIndex.
        /// </summary>
        public UniversalCell(string header, object obj, int index, uint style_id)
        {
            string text = string.Empty;
            if (obj == null)
            {
                // A null value becomes an empty inline string.
                this.DataType = CellValues.InlineString;
                this.InlineString = new InlineString() { Text = new Text() { Text = text } };
            }
            else if (obj is double)
            {
                double d = (double)obj;
                // The invariant culture keeps the decimal point that SpreadsheetML requires,
                // whatever the current culture is.
                text = d.ToString(CultureInfo.InvariantCulture);
                this.CellValue = new CellValue(text);
                this.DataType = CellValues.Number;

            }
            else if (obj is decimal)
            {
                text = ((decimal)obj).ToString(CultureInfo.InvariantCulture);
                this.CellValue = new CellValue(text);
                this.DataType = CellValues.Number;

            }
            else if (obj is int)
            {
                text = ((int)obj).ToString();
                this.CellValue = new CellValue(text);
                this.DataType = CellValues.Number;

            }
            else if (obj is DateTime)
            {
                // Stored as the OLE Automation serial number with no data type, which is read as a
                // plain number. It shows as a date only if style_id points to a date format; 1
                // January 2000 is stored as 36526.
                text = ((DateTime)obj).ToOADate().ToString(CultureInfo.InvariantCulture);
                this.CellValue = new CellValue(text);
            }
            else if (obj is string)
            {
                text = (string)obj;
                this.DataType = CellValues.InlineString;
                this.InlineString = new InlineString() { Text = new Text() { Text = text } };
            }
            else
            {
                // Other types fall back to their ToString text as an inline string.
                text = obj.ToString();
                this.DataType = CellValues.InlineString;
                this.InlineString = new InlineString() { Text = new Text() { Text = text } };
            }
            this.CellReference = header + index;
            this.StyleIndex = style_id;
        }
    }
}

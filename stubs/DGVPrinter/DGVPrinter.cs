// Stand-in for the DGVPrinter library (not served): prints a DataGridView through a print preview
// with subtitle, column headers, footer and page numbers; written from the members the program calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace DGVPrinterHelper
{
    /// <summary>
    /// Arguments of the OwnerDraw event: the cell to draw, where and with what; Handled skips the default drawing.
    /// </summary>
    public class DGVCellDrawingEventArgs : EventArgs
    {
        public Graphics g;
        public RectangleF DrawingBounds;
        public DataGridViewCellStyle CellStyle;
        public int row;
        public int column;
        public bool Handled;

        public DGVCellDrawingEventArgs(Graphics g, RectangleF bounds, DataGridViewCellStyle style, int row, int column)
        {
            this.g = g;
            this.DrawingBounds = bounds;
            this.CellStyle = style;
            this.row = row;
            this.column = column;
        }
    }

    /// <summary>
    /// Prints the visible rows and columns of a DataGridView, page by page, in a print preview.
    /// </summary>
    public class DGVPrinter
    {
        public string SubTitle { get; set; } = string.Empty;
        public StringAlignment SubTitleAlignment { get; set; } = StringAlignment.Center;
        public StringFormatFlags SubTitleFormatFlags { get; set; } = StringFormatFlags.LineLimit;
        public string Footer { get; set; } = string.Empty;
        public StringAlignment FooterAlignment { get; set; } = StringAlignment.Center;
        public float FooterSpacing { get; set; }
        public StringAlignment HeaderCellAlignment { get; set; } = StringAlignment.Near;
        public bool PageNumbers { get; set; } = true;
        public bool PageNumberInHeader { get; set; }
        public bool PorportionalColumns { get; set; }
        public bool PrintColumnHeaders { get; set; } = true;
        public Icon PreviewDialogIcon { get; set; }
        public List<string> HideColumns { get; } = new List<string>();
        public event CellOwnerDrawEventHandler OwnerDraw;

        private readonly PrintDocument dokument = new PrintDocument();
        private DataGridView grid;
        private List<DataGridViewColumn> spalten;
        private List<DataGridViewRow> zeilen;
        private int naechsteZeile;
        private int seite;

        public PageSettings PageSettings
        {
            get { return dokument.DefaultPageSettings; }
        }

        public DGVPrinter()
        {
            dokument.BeginPrint += (s, e) => { naechsteZeile = 0; seite = 0; };
            dokument.PrintPage += druckeSeite;
        }

        public void PrintPreviewDataGridView(DataGridView dgv)
        {
            grid = dgv;
            spalten = dgv.Columns.Cast<DataGridViewColumn>()
                .Where(c => c.Visible && !HideColumns.Contains(c.Name))
                .OrderBy(c => c.DisplayIndex).ToList();
            zeilen = dgv.Rows.Cast<DataGridViewRow>().Where(r => r.Visible && !r.IsNewRow).ToList();

            using (PrintPreviewDialog vorschau = new PrintPreviewDialog())
            {
                vorschau.Document = dokument;
                if (PreviewDialogIcon != null)
                    vorschau.Icon = PreviewDialogIcon;
                vorschau.WindowState = FormWindowState.Maximized;
                vorschau.ShowDialog();
            }
        }

        private void druckeSeite(object sender, PrintPageEventArgs e)
        {
            seite++;
            Graphics g = e.Graphics;
            RectangleF rand = e.MarginBounds;
            float y = rand.Top;
            Font schrift = grid.Font;
            string seitenText = "Seite " + seite;

            if (PageNumbers && PageNumberInHeader)
            {
                g.DrawString(seitenText, schrift, Brushes.Black, new RectangleF(rand.Left, y, rand.Width, schrift.Height), format(StringAlignment.Far, 0));
                y += schrift.Height;
            }
            if (!string.IsNullOrEmpty(SubTitle))
            {
                StringFormat sf = format(SubTitleAlignment, SubTitleFormatFlags);
                SizeF groesse = g.MeasureString(SubTitle, schrift, (int)rand.Width, sf);
                g.DrawString(SubTitle, schrift, Brushes.Black, new RectangleF(rand.Left, y, rand.Width, groesse.Height), sf);
                y += groesse.Height + schrift.Height;
            }

            // Column widths: the grid's widths, scaled to the page width when the columns are proportional
            // or do not fit.
            float summe = spalten.Sum(c => (float)c.Width);
            float faktor = (PorportionalColumns || summe > rand.Width) && summe > 0 ? rand.Width / summe : 1f;
            float fussHoehe = (string.IsNullOrEmpty(Footer) && !(PageNumbers && !PageNumberInHeader)) ? 0 : schrift.Height * 2 + FooterSpacing;
            float unten = rand.Bottom - fussHoehe;

            if (PrintColumnHeaders)
            {
                float x = rand.Left;
                float hoehe = grid.ColumnHeadersHeight;
                foreach (DataGridViewColumn spalte in spalten)
                {
                    RectangleF zelle = new RectangleF(x, y, spalte.Width * faktor, hoehe);
                    g.FillRectangle(Brushes.LightGray, zelle);
                    g.DrawRectangle(Pens.Black, zelle.X, zelle.Y, zelle.Width, zelle.Height);
                    g.DrawString(spalte.HeaderText, schrift, Brushes.Black, zelle, format(HeaderCellAlignment, StringFormatFlags.LineLimit));
                    x += zelle.Width;
                }
                y += hoehe;
            }

            while (naechsteZeile < zeilen.Count)
            {
                DataGridViewRow zeile = zeilen[naechsteZeile];
                float hoehe = Math.Max(zeile.Height, schrift.Height + 4);
                // A row that does not fit goes to the next page, unless it is the first row of this page.
                if (y + hoehe > unten && y > rand.Top + schrift.Height * 3)
                    break;
                float x = rand.Left;
                foreach (DataGridViewColumn spalte in spalten)
                {
                    DataGridViewCell zelle = zeile.Cells[spalte.Index];
                    RectangleF bereich = new RectangleF(x, y, spalte.Width * faktor, hoehe);
                    DataGridViewCellStyle stil = zelle.InheritedStyle;
                    DGVCellDrawingEventArgs args = new DGVCellDrawingEventArgs(g, bereich, stil, zeile.Index, spalte.Index);
                    if (OwnerDraw != null)
                        OwnerDraw(this, args);
                    if (!args.Handled)
                    {
                        if (stil.BackColor != Color.Empty && stil.BackColor != Color.White)
                            using (Brush hintergrund = new SolidBrush(stil.BackColor))
                                g.FillRectangle(hintergrund, bereich);
                        g.DrawRectangle(Pens.Black, bereich.X, bereich.Y, bereich.Width, bereich.Height);
                        object wert = zelle.FormattedValue;
                        string text = wert is bool ? ((bool)wert ? "X" : string.Empty) : Convert.ToString(wert);
                        using (Brush vordergrund = new SolidBrush(stil.ForeColor.IsEmpty ? Color.Black : stil.ForeColor))
                            g.DrawString(text, stil.Font ?? schrift, vordergrund, bereich, format(ausrichtung(stil.Alignment), StringFormatFlags.LineLimit));
                    }
                    x += bereich.Width;
                }
                y += hoehe;
                naechsteZeile++;
            }

            float fussY = rand.Bottom - schrift.Height * 2;
            if (!string.IsNullOrEmpty(Footer))
                g.DrawString(Footer, schrift, Brushes.Black, new RectangleF(rand.Left, fussY, rand.Width, schrift.Height), format(FooterAlignment, 0));
            if (PageNumbers && !PageNumberInHeader)
                g.DrawString(seitenText, schrift, Brushes.Black, new RectangleF(rand.Left, fussY + schrift.Height, rand.Width, schrift.Height), format(StringAlignment.Far, 0));

            e.HasMorePages = naechsteZeile < zeilen.Count;
        }

        private static StringFormat format(StringAlignment ausrichtung, StringFormatFlags flags)
        {
            return new StringFormat(flags) { Alignment = ausrichtung, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
        }

        private static StringAlignment ausrichtung(DataGridViewContentAlignment a)
        {
            switch (a)
            {
                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.MiddleRight:
                case DataGridViewContentAlignment.BottomRight:
                    return StringAlignment.Far;
                case DataGridViewContentAlignment.TopCenter:
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.BottomCenter:
                    return StringAlignment.Center;
                default:
                    return StringAlignment.Near;
            }
        }
    }
}

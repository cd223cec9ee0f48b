// Stand-in for the chart control of System.Windows.Forms.DataVisualization.Charting (Chart, ChartArea, Series,
// DataPoint, Legend, Title and their enums), whose Mono build throws NotImplementedException. Only the members part 003
// calls; the Chart draws its series as a plain pie with the title above and the legend at the right.
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartImageAlignmentStyle { Top }
    public enum ChartDashStyle { NotSet }
    public enum LegendSeparatorStyle { ThickLine }
    public enum LegendStyle { Column }
    public enum ChartColorPalette { None }
    /// <summary>
    /// Pie, the only value here, is therefore the default ChartType, while the library's default is
    /// Column. OnPaint draws every series as a pie whatever its type.
    /// </summary>
    public enum SeriesChartType { Pie }
    public enum ChartValueType { Double, String }

    public abstract class ChartNamedElement
    {
        public string Name { get; set; }
        internal Chart Chart;
    }

    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        private readonly Chart chart;

        internal ChartNamedElementCollection(Chart chart)
        {
            this.chart = chart;
        }

        public T this[string name]
        {
            get { return this.First(e => e.Name == name); }
        }

        protected override void InsertItem(int index, T item)
        {
            item.Chart = chart;
            base.InsertItem(index, item);
            chart.Invalidate();
        }
    }

    public class Axis
    {
        public string Title { get; set; }
    }

    public class ChartArea : ChartNamedElement
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Color BackColor { get; set; }
        public ChartImageAlignmentStyle BackImageAlignment { get; set; }
    }

    public class Legend : ChartNamedElement
    {
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public string DockedToChartArea { get; set; }
        public Font Font { get; set; }
        public bool IsDockedInsideChartArea { get; set; }
        public bool IsTextAutoFit { get; set; }
        public LegendSeparatorStyle ItemColumnSeparator { get; set; }
        public int ItemColumnSpacing { get; set; }
        public LegendStyle LegendStyle { get; set; }
        public float MaximumAutoSize { get; set; }
        public string Title { get; set; }
        public Color TitleBackColor { get; set; }
        public Font TitleFont { get; set; }
        public Color TitleSeparatorColor { get; set; }
    }

    public class Title : ChartNamedElement
    {
        public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;
        public Color BackColor { get; set; }
        public Font Font { get; set; }
        public bool IsDockedInsideChartArea { get; set; }
        public Color ShadowColor { get; set; }
        public string Text { get; set; }
    }

    public class DataPoint
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public string AxisLabel { get; set; }
        public Color Color { get; set; }
        public string Label { get; set; }
        public string LabelToolTip { get; set; }
        public string LegendText { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        /// <summary>Replaces the points by one per x value, with the y values at the same position.</summary>
        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            Clear();
            var ys = yValues.Select(y => y.Cast<object>().ToArray()).ToArray();
            int i = 0;
            foreach (object x in xValue)
            {
                var punkt = new DataPoint(x is string ? 0 : Convert.ToDouble(x), 0) { AxisLabel = x as string };
                punkt.YValues = ys.Select(y => Convert.ToDouble(y[i])).ToArray();
                Add(punkt);
                i++;
            }
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            series.Chart?.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            series.Chart?.Invalidate();
        }
    }

    public class Series : ChartNamedElement
    {
        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; }
        public string Legend { get; set; }
        public DataPointCollection Points { get; }
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
    }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            ChartAreas = new ChartNamedElementCollection<ChartArea>(this);
            Legends = new ChartNamedElementCollection<Legend>(this);
            Series = new ChartNamedElementCollection<Series>(this);
            Titles = new ChartNamedElementCollection<Title>(this);
            BackColor = Color.White;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; }
        public ChartNamedElementCollection<Legend> Legends { get; }
        public ChartNamedElementCollection<Series> Series { get; }
        public ChartNamedElementCollection<Title> Titles { get; }
        /// <summary>
        /// Never read: a point without a set Color is painted with Color.Empty, whose alpha is 0,
        /// so it stays invisible, while the library colours such points from the palette.
        /// </summary>
        public ChartColorPalette Palette { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Replaces the keyword #PERCENT (with an optional {format}) by the point's share of its series.</summary>
        private static string Text(string text, double anteil)
        {
            // Any {format} after #PERCENT is dropped and P2 is always used, and other keywords
            // such as #VALY stay as plain text, while the library applies the format and fills in
            // all its keywords.
            return text == null ? "" : Regex.Replace(text, @"#PERCENT(\{\w+\})?", double.IsNaN(anteil) ? "" : anteil.ToString("P2"));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle flaeche = ClientRectangle;
            foreach (Title titel in Titles)
            {
                Font schrift = titel.Font ?? Font;
                int hoehe = (int)Math.Ceiling(g.MeasureString(titel.Text ?? "", schrift).Height);
                // Only the horizontal part of Alignment counts: 0x444 covers the three Right
                // values and 0x222 the three Center ones. Titles always stack at the top, and no
                // BackColor of titles, areas or legends is drawn, unlike in the library.
                var format = new StringFormat { Alignment = ((int)titel.Alignment & 0x444) != 0 ? StringAlignment.Far : ((int)titel.Alignment & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Near };
                g.DrawString(titel.Text ?? "", schrift, Brushes.Black, new RectangleF(flaeche.X, flaeche.Y, flaeche.Width, hoehe), format);
                flaeche = new Rectangle(flaeche.X, flaeche.Y + hoehe, flaeche.Width, flaeche.Height - hoehe);
            }
            foreach (Series reihe in Series)
            {
                var punkte = reihe.Points.ToList();
                double summe = punkte.Sum(p => p.YValues[0] > 0 ? p.YValues[0] : 0);
                Legend legende = Legends.FirstOrDefault(l => l.Name == reihe.Legend);
                if (legende != null)
                {
                    Font schrift = legende.Font ?? Font;
                    int breite = punkte.Count == 0 ? 0 : (int)punkte.Max(p => g.MeasureString(Text(p.LegendText, p.YValues[0] / summe), schrift).Width) + 30;
                    int y = flaeche.Y + 10;
                    foreach (DataPoint p in punkte)
                    {
                        using (var pinsel = new SolidBrush(p.Color))
                            g.FillRectangle(pinsel, flaeche.Right - breite, y + 2, 12, 12);
                        g.DrawString(Text(p.LegendText, p.YValues[0] / summe), schrift, Brushes.Black, flaeche.Right - breite + 18, y);
                        y += schrift.Height + 4;
                    }
                    flaeche.Width -= breite;
                }
                int d = Math.Min(flaeche.Width, flaeche.Height) - 20;
                if (d <= 0 || !(summe > 0))
                    continue;
                var kreis = new Rectangle(flaeche.X + (flaeche.Width - d) / 2, flaeche.Y + (flaeche.Height - d) / 2, d, d);
                float winkel = -90;
                foreach (DataPoint p in punkte.Where(p => p.YValues[0] > 0))
                {
                    float bogen = (float)(p.YValues[0] / summe * 360);
                    using (var pinsel = new SolidBrush(p.Color))
                        g.FillPie(pinsel, kreis, winkel, bogen);
                    string beschriftung = Text(p.Label, p.YValues[0] / summe);
                    if (beschriftung.Trim().Length > 0)
                    {
                        double mitte = (winkel + bogen / 2) * Math.PI / 180;
                        g.DrawString(beschriftung, Font, Brushes.Black, (float)(kreis.X + d / 2 + Math.Cos(mitte) * d / 3), (float)(kreis.Y + d / 2 + Math.Sin(mitte) * d / 3));
                    }
                    winkel += bogen;
                }
            }
        }
    }
}

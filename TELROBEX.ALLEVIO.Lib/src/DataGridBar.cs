/*
 * Paints DataGridView cells as horizontal bars from inside a CellPainting handler, and sets
 * Handled so the grid skips its own painting. The current entry point takes an integer percentage.
 * It maps the value through RelativePosition so that 100 percent sits in the middle of the cell
 * and larger values move toward the right edge without reaching it. It then hands the result to a
 * private painter that draws the bar, a glass overlay and up to two markers. The gradient blends
 * are built once in the static constructor and shared by every call, while the pens, brushes and
 * paths created in a call are disposed in finally blocks. The older paintGridBar overloads all
 * lead into the array version, which fills a two-tone bar in proportion to the percentage and can
 * add a target marker.
 */
namespace TELROBEX.ALLEVIO.Lib
{
    #region using

    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    #endregion

    /// <summary>
    /// Diese Klasse enthält Methoden zum Darstellen von DataGridViewColumns als Balken.
    /// </summary>
    public static class DataGridBar
    {
        #region Konstanten

        /// <summary>
        /// Marker rectangles are MarkerWidth pixels wide. HalfMarkerWidth is subtracted from the
        /// marker position so that the marker is centred on it.
        /// </summary>
        const int MarkerWidth = 8;
        const int HalfMarkerWidth = 4;

        #endregion

        #region Felder

        /// <summary>
        /// Vertical blend laid over the coloured bar. Its two stops at 0.5 make a hard edge in the
        /// middle, with translucent white above and darker shading below.
        /// </summary>
        static readonly ColorBlend GlassBlend;

        /// <summary>
        /// Horizontal two-stop blends for the bar fill: BarBlend in the normal case, and
        /// BarExceedsThresholdBlend once the value passes the upper threshold.
        /// </summary>
        static readonly ColorBlend BarBlend;
        static readonly ColorBlend BarExceedsThresholdBlend;

        /// <summary>
        /// Point types for the five points built by GetMarkerPath: one Start, then four Line
        /// segments. The array length must match the point count passed to the GraphicsPath
        /// constructor.
        /// </summary>
        static readonly byte[] PathPointTypes = new byte[] { (byte)PathPointType.Start,
                                                             (byte)PathPointType.Line,
                                                             (byte)PathPointType.Line,
                                                             (byte)PathPointType.Line,
                                                             (byte)PathPointType.Line };

        #endregion

        #region Konstruktor

        /// <summary>
        /// ColorBlend(n) allocates Positions and Colors arrays of length n, so each blend fills
        /// exactly n entries. Positions run upward from 0.0 to 1.0.
        /// </summary>
        static DataGridBar()
        {
            BarBlend = new ColorBlend(2);
            BarBlend.Positions[0] = 0.0f;
            BarBlend.Positions[1] = 1.0f;
            BarBlend.Colors[0] = Color.FromArgb(10, 80, 110); ;
            BarBlend.Colors[1] = Color.FromArgb(30, 160, 160);

            BarExceedsThresholdBlend = new ColorBlend(2);
            BarExceedsThresholdBlend.Positions[0] = 0.0f;
            BarExceedsThresholdBlend.Positions[1] = 1.0f;
            BarExceedsThresholdBlend.Colors[0] = Color.FromArgb(255, 110, 0); ;
            BarExceedsThresholdBlend.Colors[1] = Color.FromArgb(255, 0, 0);

            // Six stops. From 0.0 to 0.5, white fades from alpha 160 to 64. The repeated 0.5 jumps
            // to black at alpha 64, which fades to fully transparent at 0.8 and returns to white
            // at alpha 160 at the bottom edge.
            GlassBlend = new ColorBlend(6);
            GlassBlend.Positions[0] = 0.0f;
            GlassBlend.Positions[1] = 0.2f;
            GlassBlend.Positions[2] = 0.50f;
            GlassBlend.Positions[3] = 0.50f;
            GlassBlend.Positions[4] = 0.8f;
            GlassBlend.Positions[5] = 1.0f;
            GlassBlend.Colors[0] = Color.FromArgb(160, Color.White);
            GlassBlend.Colors[1] = Color.FromArgb(128, Color.White);
            GlassBlend.Colors[2] = Color.FromArgb(64, Color.White);
            GlassBlend.Colors[3] = Color.FromArgb(64, Color.Black);
            GlassBlend.Colors[4] = Color.FromArgb(0, Color.Black);
            GlassBlend.Colors[5] = Color.FromArgb(160, Color.White);
        }

        #endregion

        #region private Methoden

        /// <summary>
        /// Gibt den relativen <see cref="Wert"/> bezogen auf die spezifizierte <see cref="centerValue"/> zurück. Dabei liegt das Ergebnis immer im Bereich (0, 1).
        /// </summary>
        /// <param name="value">Wert.</param>
        /// <param name="centerValue">Zentrumswert.</param>
        static double RelativePosition(int value, int centerValue)
        {
            // Up to centerValue the mapping is linear onto 0 to 0.5, and above it the distance to
            // 1 halves exponentially. With centerValue 100: value 50 gives 0.25, value 100 gives
            // 0.5, and value 150 gives 1 - 0.5 * e^-0.5 ≈ 0.697. Large values therefore stay below
            // 1. Negative values give negative results, which the callers clamp.
            if (value > centerValue)
            {
                return 1.0 - (0.5 * Math.Exp(-(value - centerValue) * 0.01));
            }
            return 0.5 * ((double)value / (double)centerValue);
        }

        static GraphicsPath GetMarkerPath(Rectangle barContainer, double relativePosition)
        {
            // Marker x is the container's left edge plus the rounded fraction of its width, moved
            // left by half the marker width. The marker runs from one pixel below the container
            // top down to its bottom.
            PointF topLeftLeft = new PointF(barContainer.X + (int)Math.Round(barContainer.Width * relativePosition) - HalfMarkerWidth, barContainer.Y + 1);
            PointF topLeftRight = new PointF(topLeftLeft.X + MarkerWidth, topLeftLeft.Y);
            PointF bottomLeftLeft = new PointF(topLeftLeft.X, barContainer.Bottom);
            PointF bottomLeftRight = new PointF(topLeftRight.X, bottomLeftLeft.Y);
            // The points go top-left, top-right, bottom-left, bottom-right and back to top-left.
            // The two diagonal edges therefore cross at the centre, and the filled path forms two
            // triangles pointing at each other from top and bottom.
            PointF[] markerArrowPathPoints = { topLeftLeft, topLeftRight, bottomLeftLeft, bottomLeftRight, topLeftLeft };
            var markerArrowPath = new GraphicsPath(markerArrowPathPoints, PathPointTypes);
            return markerArrowPath;
        }

        static void PaintBar(DataGridViewCellPaintingEventArgs e, Color gridColor, double value, double? upperThreshold = null)
        {
            // value and upperThreshold are fractions of the bar width, and both are clamped into 0
            // to 1 before layout.
            if (e == null)
            {
                return;
            }

            if (value < 0)
            {
                value = 0;
            }
            if (value > 1)
            {
                value = 1;
            }

            if (upperThreshold != null)
            {
                if (upperThreshold < 0 && upperThreshold != null)
                {
                    upperThreshold = 0.0;
                }
                if (upperThreshold > 1 && upperThreshold != null)
                {
                    upperThreshold = 1.0;
                }
            }

            GraphicsPath markerArrowPath = null;
            GraphicsPath upperMarkerArrowPath = null;

            SolidBrush backBrush = null;

            SolidBrush selBrush = null;

            SolidBrush gridBrush = null;

            Pen gridLinePen = null;

            LinearGradientBrush barBrush = null;

            LinearGradientBrush gradientBrush = null;

            Brush markerBrush = null;
            Brush upperMarkerBrush = null;



            try
            {

                var overAllBarArea = Rectangle.Empty;
                RectangleF barBar = RectangleF.Empty;

                var thresholdBar = Rectangle.Empty;
                var gridBarArea = Rectangle.Empty;
                var cellArea = e.CellBounds;

                // The bar container is inset 3 pixels from the cell, with width and height reduced
                // by 7, and the filled bar sits one pixel further inside. Example: a cell 101
                // pixels wide gives a container width of 94, and value 0.25 gives a bar (94 - 1) *
                // 0.25 = 23.25 pixels wide.
                overAllBarArea = new Rectangle(cellArea.X + 3, cellArea.Y + 3, cellArea.Width - 7, cellArea.Height - 7);
                // With value 0 barBar stays empty. Every later use of the bar and overlay brushes
                // checks IsEmpty, so no zero-size gradient brush is created.
                if (value > 0)
                {
                    barBar = new RectangleF(overAllBarArea.X + 1, overAllBarArea.Y + 1, (float)((overAllBarArea.Width - 1) * value), overAllBarArea.Height - 1);
                }
                // The fixed marker at 0.5 marks the centre value, which the public overload maps
                // to 100 percent. In the 94-pixel example it starts at x offset 3 + 47 - 4 = 46
                // and is 8 pixels wide.
                markerArrowPath = GetMarkerPath(overAllBarArea, 0.5);
                if (upperThreshold != null)
                {
                    upperMarkerArrowPath = GetMarkerPath(overAllBarArea, (double)upperThreshold);
                }
                else
                {
                    thresholdBar = Rectangle.Empty;
                }

                markerBrush = Brushes.Lime;
                if (!barBar.IsEmpty)
                {
                    gradientBrush = new LinearGradientBrush(barBar, Color.Black, Color.White, LinearGradientMode.Vertical);
                    gradientBrush.InterpolationColors = GlassBlend;
                }

                // Without a cell style, the window and highlight system colours are used for the
                // background and the selection.
                if (e.CellStyle == null)
                {
                    backBrush = new SolidBrush(SystemColors.Window);
                    selBrush = new SolidBrush(SystemColors.Highlight);
                }
                else
                {
                    backBrush = new SolidBrush(e.CellStyle.BackColor);
                    selBrush = new SolidBrush(e.CellStyle.SelectionBackColor);
                }
                gridBrush = new SolidBrush(gridColor);
                gridLinePen = new Pen(gridBrush);

                // The lifted comparison is false when upperThreshold is null, so this branch runs
                // only when a threshold is given. The threshold is at least 0, so a value above it
                // is positive and barBar is not empty. The bar then takes the exceed blend and the
                // threshold marker turns yellow; otherwise the marker is red.
                if (value > upperThreshold && upperThreshold != null)
                {
                    barBrush = new LinearGradientBrush(barBar, Color.Black, Color.White, LinearGradientMode.Horizontal);
                    barBrush.InterpolationColors = BarExceedsThresholdBlend;
                    upperMarkerBrush = Brushes.Yellow;
                }
                else
                {
                    if (!barBar.IsEmpty)
                    {
                        barBrush = new LinearGradientBrush(barBar, Color.Black, Color.White, LinearGradientMode.Horizontal);
                        barBrush.InterpolationColors = BarBlend;
                    }
                    upperMarkerBrush = Brushes.Red;
                }

                #region Paint

                // Painting order matters: cell background first, then the white container and its
                // outline, the coloured bar, the translucent overlay, and the markers last so they
                // stay visible over the bar.
                if (e.State.HasFlag(DataGridViewElementStates.Selected))
                {
                    e.Graphics.FillRectangle(selBrush, cellArea);
                }
                else
                {
                   e.Graphics.FillRectangle(backBrush, cellArea);                    
                }

                e.Graphics.FillRectangle(Brushes.White, overAllBarArea);

                e.Graphics.DrawRectangle(Pens.DimGray, overAllBarArea);
                if (!barBar.IsEmpty)
                {
                    e.Graphics.FillRectangle(barBrush, barBar);
                    e.Graphics.FillRectangle(gradientBrush, barBar);
                }

                e.Graphics.FillPath(markerBrush, markerArrowPath);

                if (upperThreshold != null)
                {
                    e.Graphics.FillPath(upperMarkerBrush, upperMarkerArrowPath);
                }

                // DrawRectangle covers Width + 1 pixels. Moving the rectangle one pixel up and
                // left puts its right and bottom edges on the cell's last pixel column and row.
                cellArea.Offset(-1, -1);
                e.Graphics.DrawRectangle(gridLinePen, cellArea);

                #endregion
                // Handled is set only after all drawing has finished. If anything throws before
                // this line, the grid still paints the cell itself.
                e.Handled = true;
            }
            finally
            {
                // Only objects created in this call are disposed. The marker brushes taken from
                // Brushes are shared static brushes and are left alone.
                if (markerArrowPath != null)
                {
                    markerArrowPath.Dispose();
                }
                if (upperMarkerArrowPath != null)
                {
                    upperMarkerArrowPath.Dispose();
                }
                if (backBrush != null)
                {
                    backBrush.Dispose();
                }
                if (selBrush != null)
                {
                    selBrush.Dispose();
                }
                if (gridBrush != null)
                {
                    gridBrush.Dispose();
                }
                if (gridLinePen != null)
                {
                    gridLinePen.Dispose();
                }
                if (barBrush != null)
                {
                    barBrush.Dispose();
                }
                if (gradientBrush != null)
                {
                    gradientBrush.Dispose();
                }
            }
        }


        #endregion

        #region public Methoden

        /// <summary>
        /// Stellt den Balken in einer ZelleZeichnet
        /// </summary>
        /// <param name="e">Die Instanz von DataGridViewCellPaintingEventArgs, die dieses event enthält.</param>
        /// <param name="view">Die View der darzustellenden Zelle.</param>
        /// <param name="percentage">Wert in Prozent.</param>
        public static void PaintBar(DataGridViewCellPaintingEventArgs e, DataGridView view, int percentage, int? upperThreshold = null)
        {
            // Negative percentages become 0, and any threshold below 100 is raised to 100, so the
            // threshold marker never lies left of the centre marker. For example, threshold 120
            // maps to 1 - 0.5 * e^-0.2 ≈ 0.59 of the width.
            if (percentage < 0)
            {
                percentage = 0;
            }
            if (upperThreshold < 100 && upperThreshold != null)
            {
                upperThreshold = 100;
            }

            // Every exception is swallowed here, including one caused by a null view. A failed
            // paint therefore leaves Handled false, and the grid falls back to its default cell
            // painting.
            try
            {
                if (upperThreshold != null)
                {
                    PaintBar(e, view.GridColor, RelativePosition(percentage, 100), RelativePosition((int)upperThreshold, 100));
                }
                else{
                    PaintBar(e, view.GridColor, RelativePosition(percentage, 100), null);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Zeichnet einen Balken
        /// </summary>
        /// <param name="color">Farbe des Balkens.</param>
        /// <param name="e">Die Instanz von DataGridViewCellPaintingEventArgs, die dieses event enthält.</param>
        [Obsolete("Use PaintBar(...)")]
        public static void paintGridBar(Color color, DataGridViewCellPaintingEventArgs e)
        {
            // -1 stands for "no percentage" in the overload below.
            paintGridBar(color, e, -1);
        }

        /// <summary>
        /// Zeichnet einen Balken
        /// </summary>
        /// <param name="color">Farbe des Balkens.</param>
        /// <param name="e">Die Instanz von DataGridViewCellPaintingEventArgs, die dieses event enthält.</param>
        /// <param name="percentage">Balkenstärke in Prozent</param>
        [Obsolete("Use PaintBar(...)")]
        public static void paintGridBar(Color color, DataGridViewCellPaintingEventArgs e, int percentage)
        {
            var colors = new[] { color };
            var percentages = new[] { percentage };

            // With -1 an empty percentages array is passed. The array overload then fills the
            // whole cell with the gradient and leaves out the inner outline.
            if (percentage == -1)
            {
                var constPer = new int[0];
                paintGridBar(colors, e, constPer);
            }
            else
            {
                paintGridBar(colors, e, percentages);
            }

        }

        /// <summary>
        /// Zeichnet einen Balken mit Zielwert.
        /// </summary>
        /// <param name="color">Farbe des Balkens.</param>
        /// <param name="e">Die Instanz von DataGridViewCellPaintingEventArgs, die dieses event enthält.</param>
        /// <param name="percentage">Balkenstärke in Prozent</param>
        /// <param name="targetPercentage">Zielwert</param>
        /// <param name="targetColor">Farbe des Zielwert-Balkens.</param>
        [Obsolete("Use PaintBar(...)")]
        public static void paintGridBar(Color color, DataGridViewCellPaintingEventArgs e, int percentage, int targetPercentage, Color targetColor)
        {
            // colors[1] and percentages[1] drive the target marker in the array overload.
            Color[] colors = { color, targetColor };
            int[] percentages = { percentage, targetPercentage };
            paintGridBar(colors, e, percentages);
        }

        /// <summary>
        /// Zeichnet einen verlaufenden Balken in einer ZelleZeichnet in Abhängigkeit von der Prozentanzahl. 
        /// </summary>
        /// <param name="colors">Array aus exakt zwei Farben.</param>
        /// <param name="e">Die Instanz von DataGridViewCellPaintingEventArgs, die dieses event enthält.</param>
        /// <param name="percentages">%-Zahlen.</param>
        /// <example>
        /// <code>
        /// private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        /// {
        ///     if ((e.RowIndex != -1) && (e.ColumnIndex == 2))
        ///     
        ///         if (SetBackColor == true)
        ///         {
        ///             Color[] colors = { System.Drawing.Color.LightSkyBlue, System.Drawing.Color.Blue };
        ///             const int targetPercentage = 100;
        ///             var percentages = new int[1];
        ///             
        ///             switch (comboBox1.ToString())
        ///             {
        ///                 case "ein":
        ///                     percentages[0] = ((int)dataGridView1.Rows[e.RowIndex].Cells[6].Value);
        ///                     break;
        ///                 case "zwei":
        ///                     percentages[0] = ((int)dataGridView1.Rows[e.RowIndex].Cells[7].Value);
        ///                     break;
        ///                 case "drei":
        ///                     percentages[0] = ((int)dataGridView1.Rows[e.RowIndex].Cells[8].Value);
        ///                     break;
        ///                 case "vier":             
        ///                     percentages[0] = ((int)dataGridView1.Rows[e.RowIndex].Cells[9].Value);
        ///                     break;
        ///                 case "fünf":            
        ///                     percentages[0] = ((int)dataGridView1.Rows[e.RowIndex].Cells[10].Value);
        ///                     break;
        ///                 case "sechs":
        ///                     percentages[0] = ((int)dataGridView1.Rows[e.RowIndex].Cells[11].Value);
        ///                     break;                  
        ///             }
        ///             
        ///             DataGridBar.paintGridBar(colors, e, percentages);
        ///             
        ///             if ((percentages[0] > 100) | (targetPercentage > 100))
        ///                 dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "über 100%";
        ///             else
        ///                 dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = percentages[0] + "%";
        ///         }
        /// }
        /// </code>
        /// </example>
        [Obsolete("Use PaintBar(...)")]
        public static void paintGridBar(Color[] colors, DataGridViewCellPaintingEventArgs e, int[] percentages)
        {
            // The three gradient brushes start as null so that the finally block can dispose
            // whichever ones were created before an exception.
            LinearGradientBrush targetbarBrush = null;
            LinearGradientBrush upperbarBrush = null;
            LinearGradientBrush lowerbarBrush = null;
            Color baseColor = colors[0];
            try
            {
                // The working rectangle is the cell bounds moved one pixel up and left, matching
                // the position of the grid line.
                var actualRect = new Rectangle(
                                    e.CellBounds.X - 1,
                                    e.CellBounds.Y - 1,
                                    e.CellBounds.Width,
                                    e.CellBounds.Height);

                // Values above 100 are capped by writing back into the caller's array, so the
                // caller sees the capped value afterwards. Values below 0 are not raised.
                for (int i = 0; i <= percentages.Length - 1; i++)
                {
                    if (percentages[i] > 100)
                    {
                        percentages[i] = 100;
                    }
                }

                var upperRect = new Rectangle();
                var lowerRect = new Rectangle();
                var targetRect = new Rectangle();
                var actualBarRect = new Rectangle();
                var basicRect = new Rectangle();

                int percentage = 0;
                var percentageDefined = false;
                if (percentages.Length > 0)
                {
                    percentageDefined = true;
                    percentage = percentages[0];
                    // A zero or negative percentage leaves both bar brushes null, so only the
                    // background, the target marker and the outlines are drawn.
                    if (percentage > 0)
                    {
                        // Bar width is (Width - 7) * percentage / 100, rounded after adding 0.49,
                        // and the upper part takes half of Height - 8. Example: for a 100 x 24
                        // cell at 50 percent, 93 * 0.5 + 0.49 = 46.99 gives a bar 47 pixels wide,
                        // and the upper part is 8 pixels high.
                        upperRect = new Rectangle(
                            actualRect.X + 4,
                            actualRect.Y + 4,
                            (int)Math.Round((actualRect.Width - 7) * percentage * 0.01 + 0.49),
                            (int)Math.Round((actualRect.Height - 8) / 2d));
                        // The 0.49 offset can round up past the inner width, so the width is
                        // capped at Width - 7.
                        if (upperRect.Width > actualRect.Width - 7)
                        {
                            upperRect.Width = actualRect.Width - 7;
                        }
                        // The lower part starts one pixel above the upper part's bottom,
                        // overlapping it by one row, and takes the remaining height: in the
                        // 24-pixel example, 24 - 6 - 8 = 10 pixels.
                        lowerRect = new Rectangle(
                            actualRect.X + 4,
                            upperRect.Bottom - 1,
                            upperRect.Width,
                            actualRect.Height - 6 - upperRect.Height);

                        basicRect = new Rectangle(actualRect.X + 4, actualRect.Y + 4, actualRect.Width - 7, actualRect.Height - 7);

                        // The upper part fades from white to the base colour at alpha 180, and the
                        // lower part from the opaque base colour to alpha 70, which gives the
                        // two-tone look.
                        upperbarBrush = new LinearGradientBrush(upperRect, Color.White, Color.FromArgb(180, baseColor), LinearGradientMode.Vertical);
                        lowerbarBrush = new LinearGradientBrush(lowerRect, baseColor, Color.FromArgb(70, baseColor), LinearGradientMode.Vertical);
                    }
                    if (percentages.Length > 1)
                    {
                        var targetPercentage = percentages[1];
                        // x is the target position, computed with the same rounding as the bar
                        // width. The marker covers up to 4 pixels ending at x, and its left edge
                        // is held at the bar's inner left edge, so it gets narrower near the left
                        // end.
                        int x = (int)(actualRect.X + 4 + Math.Round((actualRect.Width - 7) * targetPercentage * 0.01 + 0.49));
                        int y = x - 4;
                        if (y < actualRect.X + 4)
                            y = actualRect.X + 4;
                        targetRect = new Rectangle(
                            y,
                            actualRect.Y + 3,
                            x - y,
                            actualRect.Height - 6);
                        // Both gradient colours are colors[1], so the target marker is a solid
                        // colour. colors must hold at least two entries whenever a target is
                        // given.
                        targetbarBrush = new LinearGradientBrush(targetRect, colors[1], colors[1], LinearGradientMode.Horizontal);
                    }
                    actualBarRect = new Rectangle(actualRect.X + 3, actualRect.Y + 3, actualRect.Width - 6, actualRect.Height - 6);
                }
                else
                {
                    // Without percentages, the gradient pair covers the whole working rectangle
                    // instead of a proportional bar.
                    upperRect = new Rectangle(
                        actualRect.X + 1,
                        actualRect.Y + 1,
                        actualRect.Width - 1,
                        (int)Math.Round((actualRect.Height / 2d)));
                    lowerRect = new Rectangle(
                        actualRect.X + 1,
                        upperRect.Bottom - 1,
                        actualRect.Width - 1,
                        actualRect.Height - upperRect.Height);

                    basicRect = new Rectangle(actualRect.X + 1, actualRect.Y + 1, actualRect.Width - 1, actualRect.Height);

                    upperbarBrush = new LinearGradientBrush(upperRect, Color.White, Color.FromArgb(180, baseColor), LinearGradientMode.Vertical);
                    lowerbarBrush = new LinearGradientBrush(lowerRect, baseColor, Color.FromArgb(70, baseColor), LinearGradientMode.Vertical);
                }

                var gridRect = new Rectangle(
                                    e.CellBounds.X - 1,
                                    e.CellBounds.Y - 1,
                                    e.CellBounds.Width,
                                    e.CellBounds.Height);

                // Unlike PaintBar, the background comes from system brushes whatever the cell
                // style is.
                if (e.State.HasFlag(DataGridViewElementStates.Selected))
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, gridRect);
                else
                    e.Graphics.FillRectangle(SystemBrushes.Window, gridRect);

                // Paint (if applicable)
                if (upperbarBrush != null)
                {
                    e.Graphics.FillRectangle(Brushes.White, basicRect);
                    e.Graphics.FillRectangle(upperbarBrush, upperRect);
                    e.Graphics.FillRectangle(lowerbarBrush, lowerRect);
                }
                if (targetbarBrush != null)
                    e.Graphics.FillRectangle(targetbarBrush, targetRect);

                if (percentageDefined)
                    e.Graphics.DrawRectangle(Pens.DimGray, actualBarRect);
                e.Graphics.DrawRectangle(Pens.DimGray, gridRect);

                e.Handled = true;
            }
            catch (Exception ex)
            {
                // Exceptions are logged as warnings and not rethrown, so Handled stays false and
                // the grid paints the cell itself.
                BrivoFen.TelrobexLogger.getInstance().logWarning(ex.ToString());
            }
            finally
            {
                if (upperbarBrush != null)
                {
                    upperbarBrush.Dispose();
                    upperbarBrush = null;
                }
                if (lowerbarBrush != null)
                {
                    lowerbarBrush.Dispose();
                    lowerbarBrush = null;
                }
                if (targetbarBrush != null)
                {
                    targetbarBrush.Dispose();
                    targetbarBrush = null;
                }
            }
        }



        #endregion


    }
}

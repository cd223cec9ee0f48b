namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    partial class UC_Energiekreis
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint1 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 0D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint2 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(2D, 0D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint3 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(3D, 0D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint4 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 0D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint5 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 0D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint6 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 0D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint7 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 0D);
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.pie_Energie2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.pie_Energie2)).BeginInit();
            this.SuspendLayout();
            // 
            // pie_Energie2
            // 
            chartArea1.AxisX.Title = "X Achse?";
            chartArea1.AxisY.Title = "Y-Achse";
            chartArea1.BackColor = System.Drawing.Color.Transparent;
            chartArea1.BackImageAlignment = System.Windows.Forms.DataVisualization.Charting.ChartImageAlignmentStyle.Top;
            chartArea1.Name = "ChartArea1";
            this.pie_Energie2.ChartAreas.Add(chartArea1);
            this.pie_Energie2.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.BorderColor = System.Drawing.Color.Transparent;
            legend1.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            legend1.DockedToChartArea = "ChartArea1";
            legend1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend1.IsDockedInsideChartArea = false;
            legend1.IsTextAutoFit = false;
            legend1.ItemColumnSeparator = System.Windows.Forms.DataVisualization.Charting.LegendSeparatorStyle.ThickLine;
            legend1.ItemColumnSpacing = 30;
            legend1.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Column;
            legend1.MaximumAutoSize = 40F;
            legend1.Name = "Legend1";
            legend1.Title = " ";
            legend1.TitleBackColor = System.Drawing.Color.Transparent;
            legend1.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend1.TitleSeparatorColor = System.Drawing.Color.Transparent;
            this.pie_Energie2.Legends.Add(legend1);
            this.pie_Energie2.Location = new System.Drawing.Point(0, 0);
            this.pie_Energie2.Margin = new System.Windows.Forms.Padding(2);
            this.pie_Energie2.Name = "pie_Energie2";
            this.pie_Energie2.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Pie;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            dataPoint1.AxisLabel = "";
            dataPoint1.Color = System.Drawing.Color.Yellow;
            dataPoint1.Label = "#PERCENT{D2}";
            dataPoint1.LabelToolTip = "";
            dataPoint1.LegendText = "Protein = #PERCENT";
            dataPoint2.AxisLabel = "";
            dataPoint2.Color = System.Drawing.Color.Lime;
            dataPoint2.Label = "#PERCENT{D2}";
            dataPoint2.LegendText = "Fett = #PERCENT";
            dataPoint3.AxisLabel = "";
            dataPoint3.Color = System.Drawing.Color.Red;
            dataPoint3.Label = "#PERCENT{D2}";
            dataPoint3.LegendText = "Kohlehydrate = #PERCENT";
            dataPoint4.AxisLabel = "";
            dataPoint4.Color = System.Drawing.Color.DodgerBlue;
            dataPoint4.Label = "#PERCENT{D2}";
            dataPoint4.LegendText = "Zuckeralkohole = #PERCENT";
            dataPoint5.AxisLabel = "";
            dataPoint5.Color = System.Drawing.Color.Fuchsia;
            dataPoint5.Label = "#PERCENT{D2}";
            dataPoint5.LegendText = "Alkohol = #PERCENT";
            dataPoint6.AxisLabel = "";
            dataPoint6.Color = System.Drawing.Color.Silver;
            dataPoint6.Label = "#PERCENT{D2}";
            dataPoint6.LabelToolTip = "organ. Säuren";
            dataPoint6.LegendText = "organ.Säuren = #PERCENT";
            dataPoint7.Color = System.Drawing.Color.Green;
            dataPoint7.LegendText = "Ballaststoffe = #PERCENT";
            series1.Points.Add(dataPoint1);
            series1.Points.Add(dataPoint2);
            series1.Points.Add(dataPoint3);
            series1.Points.Add(dataPoint4);
            series1.Points.Add(dataPoint5);
            series1.Points.Add(dataPoint6);
            series1.Points.Add(dataPoint7);
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.String;
            series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.pie_Energie2.Series.Add(series1);
            this.pie_Energie2.Size = new System.Drawing.Size(720, 360);
            this.pie_Energie2.TabIndex = 43;
            this.pie_Energie2.Text = "Energielieferanten";
            title1.Alignment = System.Drawing.ContentAlignment.TopLeft;
            title1.BackColor = System.Drawing.Color.White;
            title1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title1.IsDockedInsideChartArea = false;
            title1.Name = "tit_Überschrift";
            title1.ShadowColor = System.Drawing.Color.White;
            this.pie_Energie2.Titles.Add(title1);
            // 
            // UC_Energiekreis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pie_Energie2);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "UC_Energiekreis";
            this.Size = new System.Drawing.Size(720, 360);
            ((System.ComponentModel.ISupportInitialize)(this.pie_Energie2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataVisualization.Charting.Chart pie_Energie2;
    }
}

/*
 * Shows how energy is split among nutrient amounts as a seven-slice pie on the chart pie_Energie2.
 * zeige_Kuchendiagramm multiplies the amount stored under each key by a fixed factor. It then
 * rebinds the series Series1 to seven names and the resulting values, and sets slice colors, blank
 * labels, the title and legend texts, giving each share as a percentage of the sum.
 * diagrammloeschen clears the points of that series; a later zeige_Kuchendiagramm call binds new
 * ones.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;


namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Energiekreis : UserControl
    {
        public UC_Energiekreis()
        {
            InitializeComponent();           
        }

        /// <summary>
        /// A key missing from werte leaves its value at 0, so that slice gets no share; an amount
        /// of 10 under ZE, for example, becomes 10 * 17 = 170.
        /// </summary>
        public void zeige_Kuchendiagramm(Dictionary<string, double> werte)
        {
            double fs_Protein = 0;
            double fs_Kohlenhydrat = 0;
            double fs_Fett = 0;
            double fs_KHZuckeralkohole = 0;
            double fs_Zuckeralkohole = 0;
            double fs_Alkohol = 0;
            double zs_Zuckeralkohole = 0;
            double fs_Ballaststoffe = 0;
            double ballaststoffe_Menge = 0;
            double fs_organSäuren = 0;


            if (werte.ContainsKey("ZE"))
            {
                fs_Protein = (Convert.ToDouble(werte["ZE"]) * 17.0);
            }
            if (werte.ContainsKey("ZF"))
            {
                fs_Fett = (Convert.ToDouble(werte["ZF"]) * 37);
            }
            // The plain KA amount is kept in zs_Zuckeralkohole because the ZKZB and ZK steps below
            // subtract it, as ZKZB also does with the ZB amount, so these blocks must run first.
            if (werte.ContainsKey("KA"))
            {
                zs_Zuckeralkohole = Convert.ToDouble(werte["KA"]);
                fs_Zuckeralkohole = (Convert.ToDouble(werte["KA"]) * 10);
            }

            if (werte.ContainsKey("ZB"))
            {
                ballaststoffe_Menge = Convert.ToDouble(werte["ZB"]);
                fs_Ballaststoffe = (Convert.ToDouble(werte["ZB"]) * 8);
            }
            // Subtracts the ZB and KA amounts before applying the factor 17: ZKZB 60, ZB 8, KA 5
            // gives (60 - 8 - 5) * 17 = 799. The result is negative when the subtracted amounts
            // exceed ZKZB.
            if (werte.ContainsKey("ZKZB"))
            {
                fs_KHZuckeralkohole = ((Convert.ToDouble(werte["ZKZB"]) - ballaststoffe_Menge - zs_Zuckeralkohole) * 17.0);
            }



            // Counts only when ZK exceeds the KA amount, so fs_Kohlenhydrat never drops below 0:
            // ZK 50, KA 5 gives 45 * 17 = 765, while ZK 4, KA 5 leaves 0.
            if (werte.ContainsKey("ZK"))
            {
                if (Convert.ToDouble(werte["ZK"]) > zs_Zuckeralkohole)
                {
                    fs_Kohlenhydrat = ((Convert.ToDouble(werte["ZK"]) - zs_Zuckeralkohole) * 17.0);
                }
            }

            if (werte.ContainsKey("ZO"))
            {
                fs_organSäuren = ((Convert.ToDouble(werte["ZO"])) * 13.0);
            }
         
            if (werte.ContainsKey("ZA"))
            {
                fs_Alkohol = ((Convert.ToDouble(werte["ZA"])) * 29);
            }


            // Only the larger of the two carbohydrate values enters the chart; with the numbers
            // above, max(765, 799) = 799.
            double zs_Gesamt = Math.Max(fs_Kohlenhydrat,fs_KHZuckeralkohole); 
            // The percentage base is the sum of the same seven values that are bound to the chart.
            double fs_Summe = fs_Protein + fs_Fett + zs_Gesamt + fs_Zuckeralkohole + fs_Alkohol + fs_organSäuren + fs_Ballaststoffe;
           
            // Both arrays share one order, which the index-based color, label and legend steps
            // below rely on; reordering one array means reordering all of them.
            double[] energiemengen = {fs_Protein,fs_Fett,zs_Gesamt,fs_Ballaststoffe,fs_Zuckeralkohole,fs_Alkohol,fs_organSäuren };
            string[] bezeichnungen = { "Protein", "Fett", "Kohlehydrate", "Ballaststoffe", "Zuckeralk.", "Alkohol", "organ.Säure" };

            // DataBindXY replaces the series points with seven new ones, dropping the colors,
            // labels and legend texts set in the designer, so they are set again below.
            pie_Energie2.Series["Series1"].Points.DataBindXY(bezeichnungen, energiemengen);

            // Colors are assigned by point index after each bind.
            pie_Energie2.Series["Series1"].Points[0].Color = System.Drawing.Color.Red;
            pie_Energie2.Series["Series1"].Points[1].Color = System.Drawing.Color.Yellow;
            pie_Energie2.Series["Series1"].Points[2].Color = System.Drawing.Color.Lime;
            pie_Energie2.Series["Series1"].Points[3].Color = System.Drawing.Color.Green;
            pie_Energie2.Series["Series1"].Points[4].Color = System.Drawing.Color.Silver;
            pie_Energie2.Series["Series1"].Points[5].Color = System.Drawing.Color.DodgerBlue;
            pie_Energie2.Series["Series1"].Points[6].Color = System.Drawing.Color.Fuchsia;

            // A single space as label keeps the slices free of text; the percentages appear only
            // in the legend.
            pie_Energie2.Series["Series1"].Points[0].Label = " ";
            pie_Energie2.Series["Series1"].Points[1].Label = " ";
            pie_Energie2.Series["Series1"].Points[2].Label = " ";
            pie_Energie2.Series["Series1"].Points[3].Label = " ";
            pie_Energie2.Series["Series1"].Points[4].Label = " ";
            pie_Energie2.Series["Series1"].Points[5].Label = " ";
            pie_Energie2.Series["Series1"].Points[6].Label = " ";


            pie_Energie2.Titles["tit_Überschrift"].Text = "Energielieferanten";
                      

            //Hier die Legende zum Diagramm
            pie_Energie2.Series["Series1"].Points[0].LegendText = "Protein = " + Math.Round(fs_Protein*100/fs_Summe,2) + "%";
            // Each share is value * 100 / fs_Summe rounded to two places: with protein 170 and a
            // total of 170 + 799 + 64 + 50 = 1083 from the values above, the legend shows 15.7%.
            pie_Energie2.Series["Series1"].Points[1].LegendText = "Fett = " + Math.Round(fs_Fett*100/ fs_Summe, 2) + "%";
            pie_Energie2.Series["Series1"].Points[2].LegendText = "Kohlenhydrate = " + Math.Round(zs_Gesamt*100 / fs_Summe, 2) + "%";
            pie_Energie2.Series["Series1"].Points[3].LegendText = "Ballaststoffe = " + Math.Round(fs_Ballaststoffe*100 / fs_Summe, 2) + "%";
            pie_Energie2.Series["Series1"].Points[4].LegendText = "Zuckeralkohole = " + Math.Round(fs_Zuckeralkohole*100 / fs_Summe, 2) + "%";
            pie_Energie2.Series["Series1"].Points[5].LegendText = "Alkohol = " + Math.Round(fs_Alkohol*100 / fs_Summe, 2) + "%";
            pie_Energie2.Series["Series1"].Points[6].LegendText = "organ.Säuren = " + Math.Round(fs_organSäuren*100 / fs_Summe, 2) + "%";
            
        }

        

        /// <summary>
        /// Removes only the slices; the series, title and legend stay in place.
        /// </summary>
        public void diagrammloeschen()
        {
            pie_Energie2.Series["Series1"].Points.Clear();

        }
    }
}

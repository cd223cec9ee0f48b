/*
 * Hosts two tabs: one shows a nutrient analysis comparing actual values with reference values, the
 * other draws a pie chart. The constructor hands the database and client contexts to the inner
 * analysis control, and Show then passes both value dictionaries on for display. Refresh
 * notifications only set a flag that callers read through BenoetigtNeueReferenzwerte, and each
 * Show clears it again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Analyse : UC_Vorlage
    {
        private ALLEVIO_SQL_DatabaseEntities contextAnalyse;
        private KlientContext klientContext;
        /// <summary>
        /// Stays 0 until the first Show call, then becomes 1, so bindeSchema runs only once per
        /// instance.
        /// </summary>
        private int flag;
        private bool benoetigtNeueReferenzwerte;
        /// <summary>
        /// Scratch list for aktualisiereAnzeige; it is cleared at the end of each call, so no flags
        /// carry over to the next call.
        /// </summary>
        private List<Aktualisieren> aktualisierenFlags = new List<Aktualisieren>();

        public UC_Analyse()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to this() builds the child controls first, so uC_InhaltsAnalyse exists before
        /// it receives the contexts.
        /// </summary>
        public UC_Analyse(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientContext)
            : this()
        {
            contextAnalyse = context;
            this.klientContext = klientContext;

            uC_InhaltsAnalyse.ContextAnalyse = contextAnalyse;
            uC_InhaltsAnalyse.KlientContext = this.klientContext;
        }

        public bool IsAnalysisVisible
        {
            get
            {
                // True while the reference-value tab is selected, false on the pie chart tab.
                return tc_Analyse.SelectedTab == tabp_Reference;
            }
        }

        public int SchemaID
        {
            get { return uC_InhaltsAnalyse.SchemaID; }
        }

        public bool Gesamtsumme
        {
            get { return uC_InhaltsAnalyse.Gesamtsumme; }
        }

        /// <summary>
        /// Nothing needs preparing here, so this always reports success.
        /// </summary>
        public override bool vorbereiten_Daten()
        {
            return true;
        }

        public void Show(ALLEVIO_SQL_DatabaseEntities alleVio_SQL_DatabaseEntities, KlientContext klientContext, Char typ, int anzahlTage, Dictionary<string, double> analyseInhaltsstoffe, Dictionary<string, double> analyseInhaltsstoffe_2, string analyseBezeichnung, string p)
        {
            // Show clears the flag, and a later Vorgaben notification sets it again.
            benoetigtNeueReferenzwerte = false;

            if (flag == 0)
            {
                uC_InhaltsAnalyse.bindeSchema();
                flag = 1;
            }

            // For type 'S', the reference values are turned into daily averages rounded to 2
            // places, for example 700 over 7 days gives 100.
            if (typ == 'S')
            {
                BLS_LM_Inhaltstoffe blsLmInh = new BLS_LM_Inhaltstoffe();
                blsLmInh.InhaltstoffeSetzen(analyseInhaltsstoffe_2);
                blsLmInh.Dividieren(anzahlTage);
                blsLmInh.Runden(2);
                analyseInhaltsstoffe_2 = blsLmInh.NewInhaltstoffeDictionary();
            }

            uC_InhaltsAnalyse.rb_Tag.Visible = true;
            uC_InhaltsAnalyse.rb_Zeiraum.Visible = true;
            uC_InhaltsAnalyse.IstWerte = analyseInhaltsstoffe;
            uC_InhaltsAnalyse.ReferenzWerte = analyseInhaltsstoffe_2;
            uC_InhaltsAnalyse.zeige_Analyse(alleVio_SQL_DatabaseEntities, klientContext, anzahlTage, analyseBezeichnung, p);
            // The pie chart is built from the actual values only.
            uC_Energiekreis.zeige_Kuchendiagramm(analyseInhaltsstoffe);
        }

        public void Excel_Export_VP(ALLEVIO_SQL_DatabaseEntities alleVio_SQL_DatabaseEntities, KlientContext klientContext, Char typ, int anzahlTage, DateTime zeitraum_Von, DateTime zeitraum_Bis, DateTime referenzDatum, string p, string vorlagePfad, string ausgabe_Pfad)
        {
            uC_InhaltsAnalyse.analyse_Excel_Expotieren(alleVio_SQL_DatabaseEntities, klientContext, typ, anzahlTage, zeitraum_Von, zeitraum_Bis, referenzDatum, p, 1, vorlagePfad, ausgabe_Pfad);
        }

        public override void aktualisiereAnzeige(Control sender, List<Aktualisieren> flags)
        {
            foreach (Aktualisieren a in flags)
            {
                if (!aktualisierenFlags.Contains(a))
                {
                    aktualisierenFlags.Add(a);
                }
            }

            // Only a Vorgaben notification sets the flag; every other notification is ignored.
            if (aktualisierenFlags.Contains(Aktualisieren.Vorgaben))
            {
                benoetigtNeueReferenzwerte = true;
            }

            aktualisierenFlags.Clear();
        }

        public void setzeMeldung(string ausgabe)
        {
            lbl_Meldung.Text = ausgabe;
        }

        public void resetAnalyse()
        {
            uC_InhaltsAnalyse.resetInhAnalyse();
        }

        public void PrintAnalysis()
        {
            uC_InhaltsAnalyse.Print();
        }

        public bool BenoetigtNeueReferenzwerte
        {
            get { return benoetigtNeueReferenzwerte; }
            set { benoetigtNeueReferenzwerte = value; }
        }
    }
}

/*
 * Shows a nutrient analysis as a grid of rows, each comparing an actual value with a reference
 * value for one nutrient, and can also print it or export it to Excel. The caller fills IstWerte
 * and ReferenzWerte, keyed by nutrient code, and must set the context and client context and call
 * bindeSchema before any zeige_Analyse call. This is because zeige_Analyse reads both dictionaries
 * and casts the combobox selection. The selected schema holds a comma-separated list of nutrient
 * codes that chooses and orders the rows added to InhaltRows, which the grid shows. Changing the
 * schema or the day/total radio button runs the matching zeige_Analyse overload again with the
 * stored state. The bar column is drawn by the same cell-painting handler both on screen and in
 * the print preview.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using System.Data.Entity.Core.EntityClient;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_InhaltsAnalyse : UserControl
    {
        /// <summary>
        /// Set by the constructor, by the property, or again on every zeige_Analyse call; every
        /// database query in this control goes through it.
        /// </summary>
        private ALLEVIO_SQL_DatabaseEntities contextAnalyse;
        private KlientContext klientContext;
        /// <summary>
        /// Actual values keyed by nutrient code; the code must match both a schema entry and
        /// Inh_Buchstaben in the nutrient master data.
        /// </summary>
        private Dictionary<string, double> istWerte;
        /// <summary>
        /// Reference values with the same keys as istWerte; the schema and radio-button handlers
        /// recompute only when both dictionaries are non-null.
        /// </summary>
        private Dictionary<string, double> referenzWerte;
        /// <summary>
        /// Title passed to the day-count overload, kept so rb_Tag_CheckedChanged can rebuild the
        /// heading with the matching suffix.
        /// </summary>
        private string analyseobjekt = string.Empty;
        /// <summary>
        /// Replaces the designer's binding source as the grid's data source in the constructor, so
        /// rows added here appear directly.
        /// </summary>
        public BindingList<AnalyseEintrag> InhaltRows = new BindingList<AnalyseEintrag>();
        private uint rowNr;
        private double balken;
        private double balken2;
        private string columnName = string.Empty;
        private string tableName = string.Empty;
        /// <summary>
        /// Day count from the last day-count zeige_Analyse call, reused when the combobox or radio
        /// button triggers a redraw; it stays 0 until that overload runs.
        /// </summary>
        private int tageszahl = 0;

        /// <summary>
        /// Entity Framework Datenquelle
        /// </summary>
        public ALLEVIO_SQL_DatabaseEntities ContextAnalyse
        {
            get { return this.contextAnalyse; }
            set { this.contextAnalyse = value; }
        }

        /// <summary>
        /// Referenz auf das Kontext der laufenden Anwendung
        /// </summary>
        public KlientContext KlientContext
        {
            get { return this.klientContext; }
            set { this.klientContext = value; }
        }

        /// <summary>
        /// Istwert
        /// </summary>
        public Dictionary<string, double> IstWerte
        {
            get { return this.istWerte; }
            set { this.istWerte = value; }
        }

        /// <summary>
        /// Referenzwert
        /// </summary>
        public Dictionary<string, double> ReferenzWerte
        {
            get { return this.referenzWerte; }
            set { this.referenzWerte = value; }
        }

        /// <summary>
        /// ID des gewählten Schemas
        /// </summary>
        public int SchemaID
        {
            get
            {
                // Returns 0 when nothing is selected or the selection is not an
                // Inhaltsstoff_Konfig, so callers get no exception before bindeSchema.
                Inhaltsstoff_Konfig selectedItem = cb_Profil.SelectedItem as Inhaltsstoff_Konfig;
                if (selectedItem == null) return 0;
                return selectedItem.Inhaltstoff_Konfig_ID;
            }
        }

        /// <summary>
        /// Auswahl, ob Auswertung als Gesamtsumme gerechnet wird.
        /// </summary>
        public bool Gesamtsumme { get { return this.rb_Zeiraum.Checked; } }

        #region Konstruktoren
        /// <summary>
        /// Parameterloser Konstruktor
        /// </summary>
        public UC_InhaltsAnalyse()
        {
            // InitializeComponent must run first because it creates dgvInhalt; only then can its
            // data source be swapped to InhaltRows.
            InitializeComponent();
            this.dgvInhalt.DataSource = InhaltRows;
        }

        /// <summary>
        /// Konstruktor für Speisenplan und Verzehrprotokoll.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="klientcontext"></param>
        public UC_InhaltsAnalyse(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientcontext)
            : this()
        {
            tageszahl = 0;
            this.contextAnalyse = context;
            this.klientContext = klientcontext;
        }
        #endregion
       
        #region Auswertung + Ausgabe

        /// <summary>
        /// Anzeige auf Auswertungspanel.
        /// Für die Auswertung eines Speisenplan.
        /// </summary>
        /// <param name="contextAnalyse"></param>
        /// <param name="klientContext"></param>
        /// <param name="analyseobjekt"></param>
        /// <param name="referenz"></param>
        public void zeige_Analyse(ALLEVIO_SQL_DatabaseEntities contextAnalyse, KlientContext klientContext, string analyseobjekt, string referenz)
        {
            // Kontext erstmal belegen...
            this.contextAnalyse = contextAnalyse;
            // Both contexts are stored so that later event-driven redraws use the same database
            // context and client as this call.
            this.klientContext = klientContext;

            // ++++++++++++ Variable definieren ++++++++++++
            int lfdNr = 1; // lfd Nr Liste
            string istWert = string.Empty;
            string referenzWert = string.Empty;
            string[] TypInhalt; 
            // ++++++++++++ END ++++++++++++

            // Werte zwischenspeichern
            Dictionary<string, double> tmp_istWerte = istWerte;
            // These locals hold references to the same dictionaries as the fields, not copies.
            Dictionary<string, double> tmp_referenzWerte = referenzWerte;

            // gesetzte Überschriften neu laden
            this.txtAnalyseobjekt.Text = analyseobjekt;
            this.txtReferenzbezeichnung.Text = referenz;

            // The list is emptied before rebuilding, so only rows for the current schema remain.
            this.InhaltRows.Clear();

            // ID des InhaltsstoffKonfigs aus der ComboBox holen
            Inhaltsstoff_Konfig konfig = (Inhaltsstoff_Konfig)this.cb_Profil.SelectedItem;
            // Precondition: the combobox must hold a selection, otherwise the cast result is null
            // and reading its ID fails.
            int konfig_id = konfig.Inhaltstoff_Konfig_ID;
            // The query runs again each time FirstOrDefault is called on it below.
            IQueryable<Inhaltsstoff_Konfig> iq_Konfig = this.contextAnalyse.Inhaltsstoff_Konfig.Where(standard => standard.Inhaltstoff_Konfig_ID == konfig_id);

            // Prüfen ob Inhaltsstoff im String vorhanden...
            if (iq_Konfig.FirstOrDefault().Inhaltsstoffe != null && iq_Konfig.FirstOrDefault().Inhaltsstoffe != string.Empty)
            {
                // Splitting on commas does not trim, so entries must match the dictionary keys
                // exactly: "A,B" yields "A" and "B", but "A, B" yields "A" and " B".
                TypInhalt = iq_Konfig.FirstOrDefault().Inhaltsstoffe.Split(',');

                // In TypInhalt steht jetzt jeder in der Konfig eingetragene Inhaltsstoff
                foreach (string inh in TypInhalt)
                {
                    // prüfen ob das inh zufällig im Prot vorkommt...
                    // ...sonst crash! undefined essence
                    if (tmp_istWerte.ContainsKey(inh) && tmp_referenzWerte.ContainsKey(inh))
                    {
                        // Master data for the nutrient supplies the display name and the unit used
                        // for formatting both values.
                        BLS_Inhaltstoff InhaltstoffDaten = this.contextAnalyse.BLS_InhaltstoffMenge.Where(i => i.Inh_Buchstaben == inh).FirstOrDefault();

                        TelrobexFormat.AutoFormat(tmp_istWerte[inh], InhaltstoffDaten.Inh_Einheit, out istWert);
                        TelrobexFormat.AutoFormat(tmp_referenzWerte[inh], InhaltstoffDaten.Inh_Einheit, out referenzWert);

                        // In eine Liste einfügen
                        this.InhaltRows.Add(new AnalyseEintrag(lfdNr, inh, InhaltstoffDaten.Inh_Name,
                        istWert, tmp_istWerte[inh], tmp_referenzWerte[inh], referenzWert));
                        // Only added rows advance the counter, so positions stay consecutive:
                        // schema "A,B,C" with B absent from the values gives rows 1 and 2.
                        lfdNr++;
                    }
                }
            }
            dgvInhalt.Update();
            dgvInhalt.Focus();
        }

        // Für's Verzehrprotokoll
        /// <summary>
        /// Anzeige auf Auswertungspanel - Überladung für's Verzehrprotokoll
        /// </summary>
        /// <param name="contextAnalyse"></param>
        /// <param name="klientContext"></param>
        /// <param name="anzahlTage"></param>
        /// <param name="analyseobjekt"></param>
        /// <param name="referenz"></param>
        public void zeige_Analyse(ALLEVIO_SQL_DatabaseEntities contextAnalyse, KlientContext klientContext, int anzahlTage, string analyseobjekt, string referenz)
        {
            // Kontext erstmal belegen...
            this.contextAnalyse = contextAnalyse;
            // As in the other overload, both contexts are kept for redraws triggered by the
            // combobox or radio button.
            this.klientContext = klientContext;

            // ++++++++++++ Variable definieren ++++++++++++
            int lfdNr = 1; // lfd Nr Liste
            string istWert = string.Empty;
            string referenzWert = string.Empty;
            string[] TypInhalt;
            // ++++++++++++ END ++++++++++++

            tageszahl = anzahlTage;

            // Werte zwischenspeichern
            Dictionary<string, double> tmp_istWerte = istWerte;
            // Reassigning these locals in the branches below leaves the fields untouched, so each
            // redraw starts from the caller's raw values.
            Dictionary<string,double> tmp_referenzWerte = referenzWerte;

            // gesetzte Überschriften neu laden
            this.analyseobjekt = analyseobjekt;
            // Only the reference label is set here; the analysis label is set in the branches so
            // it can carry a suffix.
            this.txtReferenzbezeichnung.Text = referenz;

            // Cleared before rebuilding, as in the other overload.
            this.InhaltRows.Clear();

            // Schnitt oder Gesamtsumme auswählen
            if (this.rb_Tag.Checked)
            {
                //Tageswerte--> Durch Anzahl Tage dividieren
                BLS_LM_Inhaltstoffe iInhalte = new BLS_LM_Inhaltstoffe();
                iInhalte.InhaltstoffeSetzen(tmp_istWerte);
                iInhalte.Dividieren(anzahlTage);
                iInhalte.Runden(2);
                // Only the actual values become a daily average; the reference values stay per
                // day, so both columns compare daily amounts.
                tmp_istWerte = iInhalte.NewInhaltstoffeDictionary();

                // The suffix is added only if the title does not already contain it, because
                // combobox redraws pass the textbox text, which may already carry it.
                if (!this.analyseobjekt.Contains("(Durchschnitt)"))
                    txtAnalyseobjekt.Text = string.Concat(this.analyseobjekt, " (Durchschnitt)");
            }
            else
            {
                //Gesamtsumme--> Istwerte runden, Referenzwerte mit der Anzahl Tage multiplizieren
                BLS_LM_Inhaltstoffe istInhalte = new BLS_LM_Inhaltstoffe();
                istInhalte.InhaltstoffeSetzen(tmp_istWerte);
                istInhalte.Runden(2);
                // In total mode the actual values are only rounded, while the reference values
                // below are scaled to the whole period.
                tmp_istWerte = istInhalte.NewInhaltstoffeDictionary();

                BLS_LM_Inhaltstoffe gInaltsstoffe = new BLS_LM_Inhaltstoffe();
                gInaltsstoffe.InhaltstoffeSetzen(tmp_referenzWerte);
                gInaltsstoffe.Multiplizieren(anzahlTage);
                gInaltsstoffe.Runden(2);
                tmp_referenzWerte = gInaltsstoffe.NewInhaltstoffeDictionary();

                // Same guard against appending the total suffix twice.
                if (!this.analyseobjekt.Contains("(Gesamtsumme)"))
                    txtAnalyseobjekt.Text = string.Concat(this.analyseobjekt, " (Gesamtsumme)");
            }

            // ID des InhaltsstoffKonfigs aus der ComboBox holen
            Inhaltsstoff_Konfig konfig = (Inhaltsstoff_Konfig)this.cb_Profil.SelectedItem;
            // Same precondition as above: a schema must be selected.
            int konfig_id = konfig.Inhaltstoff_Konfig_ID;
            IQueryable<Inhaltsstoff_Konfig> iq_Konfig = this.contextAnalyse.Inhaltsstoff_Konfig.Where(standard => standard.Inhaltstoff_Konfig_ID == konfig_id);

            // Prüfen ob Inhaltsstoff im String vorhanden...
            if (iq_Konfig.FirstOrDefault().Inhaltsstoffe != null && iq_Konfig.FirstOrDefault().Inhaltsstoffe != string.Empty)
            {
                // Same comma split without trimming; the row-building loop below is identical to
                // the other overload.
                TypInhalt = iq_Konfig.FirstOrDefault().Inhaltsstoffe.Split(',');

                // In TypInhalt steht jetzt jeder in der Konfig eingetragene Inhaltsstoff
                foreach (string inh in TypInhalt)
                {
                    // prüfen ob das inh zufällig im Prot vorkommt...
                    // ...sonst crash! undefined essence
                    if (tmp_istWerte.ContainsKey(inh) && tmp_referenzWerte.ContainsKey(inh))
                    {
                        BLS_Inhaltstoff InhaltstoffDaten = this.contextAnalyse.BLS_InhaltstoffMenge.Where(i => i.Inh_Buchstaben == inh).FirstOrDefault();

                        TelrobexFormat.AutoFormat(tmp_istWerte[inh], InhaltstoffDaten.Inh_Einheit, out istWert);
                        TelrobexFormat.AutoFormat(tmp_referenzWerte[inh], InhaltstoffDaten.Inh_Einheit, out referenzWert);

                        // In eine Liste einfügen
                        this.InhaltRows.Add(new AnalyseEintrag(lfdNr, inh, InhaltstoffDaten.Inh_Name,
                        istWert, tmp_istWerte[inh], tmp_referenzWerte[inh], referenzWert));
                        lfdNr++;
                    }
                }
            }
            dgvInhalt.Update();
            dgvInhalt.Focus();
        }

        /// <summary>
        /// Excelausgabe
        /// </summary>
        /// <param name="contextAnalyse"></param>
        /// <param name="klientContext"></param>
        /// <param name="typ"></param>
        /// <param name="anzahlTage"></param>
        /// <param name="zeitraum_Von"></param>
        /// <param name="zeitraum_Bis"></param>
        /// <param name="referenzDatum"></param>
        /// <param name="referenz"></param>
        /// <param name="sp_ID"></param>
        /// <param name="vorlagePfad"></param>
        /// <param name="ausgabe_Pfad"></param>
        public void analyse_Excel_Expotieren(ALLEVIO_SQL_DatabaseEntities contextAnalyse, KlientContext klientContext, char typ, int anzahlTage, DateTime zeitraum_Von, DateTime zeitraum_Bis, DateTime referenzDatum, string referenz, int sp_ID, string vorlagePfad, string ausgabe_Pfad)
        {
            // Precondition: a schema must be selected, because the cast result is used without a
            // null check.
            int konfig_id = ((Inhaltsstoff_Konfig)this.cb_Profil.SelectedItem).Inhaltstoff_Konfig_ID;

            // The type code chooses the export path; a character other than 'K', 'V' or 'S'
            // exports nothing.
            if (typ == 'K')
            {
                // Passes rb_Zeiraum.Checked as the total flag, the same choice the on-screen
                // analysis uses.
                AusleitungsHelper.AusleitungAnalyseSpeisenplan(konfig_id, klientContext.Kontakt_ID, sp_ID, referenzDatum, this.rb_Zeiraum.Checked, vorlagePfad, ausgabe_Pfad);
            }
            else if (typ == 'V')
            {
                // The protocol export also needs the period bounds and the day count to compute
                // averages or totals.
                AusleitungsHelper.AusleitungAnalyseVerzehrprotokoll(konfig_id, klientContext.Kontakt_ID, zeitraum_Von, zeitraum_Bis, anzahlTage, referenzDatum, this.rb_Zeiraum.Checked, vorlagePfad, ausgabe_Pfad);
            }
            else if (typ == 'S')
            {
                // The plan is loaded by ID to decide, from its area ID, which export overload
                // applies.
                Speisenplan sidePLSP = contextAnalyse.Speisenplan.Where(sp => sp.SP_ID == sp_ID).FirstOrDefault();

                // Von Rezepttauschliste aufgerufen?
                if (sidePLSP.GV_Bereich_ID == 0)
                {
                    // Area ID 0 uses the overload with the client's contact ID and reference date.
                    AusleitungsHelper.AusleitungAnalyseSpeisenplan(konfig_id, klientContext.Kontakt_ID, sp_ID, referenzDatum, this.rb_Zeiraum.Checked, vorlagePfad, ausgabe_Pfad);
                }
                else
                {
                    // Otherwise the overload without client or reference date is used.
                    AusleitungsHelper.AusleitungAnalyseSpeisenplan(konfig_id, sp_ID, this.rb_Zeiraum.Checked, vorlagePfad, ausgabe_Pfad);
                }
            }
        }
        #endregion
        
        /// <summary>
        /// Eingaben und Anzeige zurücksetzen.
        /// </summary>
        public void resetInhAnalyse()
        {
            txtAnalyseobjekt.Text = string.Empty;
            txtReferenzbezeichnung.Text = string.Empty;
            // Nulling both dictionaries makes the combobox and radio-button handlers skip
            // recomputation until new values are assigned.
            istWerte = null;
            referenzWerte = null;
            dgvInhalt.Rows.Clear();
        }

        /// <summary>
        /// Alle Schemeninhalte in ComboBox binden.
        /// </summary>
        public void bindeSchema()
        {
            // Needs contextAnalyse and klientContext to be set first; it loads the schemas
            // available to the current user.
            this.inhaltKonfigBindingSource.DataSource = Queries.gibSchemas(contextAnalyse,klientContext.Benutzer_ID);
            // SelectedValue is matched against the ValueMember ID, so the user's default schema
            // becomes selected; this can raise SelectedIndexChanged, which redraws only if values
            // are present.
            this.cb_Profil.SelectedValue = Queries.gibAnzeigeOptionen(contextAnalyse, klientContext.Benutzer_ID).Standardtabellenschema;
        }

        #region Ereignisbehandler UI

        /// <summary>
        /// Quelle: http://bytes.com/topic/c-sharp/answers/791556-autosizing-datagridview-column-width-percentages
        /// Zeichnet den som Prozentbalken gestalteten Balken mit Informationen in die Zelle der RAW.
        /// Zurückgebracht werden als Wert hier Prozentzahlen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvInhalt_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells have index -1 and keep their default painting.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            // Only the bar column is custom-drawn; all other cells paint normally.
            if (e.ColumnIndex != barDataGridViewTextBoxColumn.Index)
                return;

            AnalyseEintrag analyseEintrag = dgvInhalt.Rows[e.RowIndex].DataBoundItem as AnalyseEintrag;
            if (analyseEintrag == null)
                return;

            // A row without a percentage keeps its default painting.
            int? prozent = analyseEintrag.Prozent;
            if (prozent == null)
                return;

            // Marked handled before drawing so the grid does not paint its default content over
            // the bar.
            e.Handled = true;

            int val = analyseEintrag.Prozent.Value;

            DataGridBar.PaintBar(e, dgvInhalt, val);
        }
        #endregion

        #region Combobox
        private void cb_Profil_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selection can be null while the data source is being rebound, so no redraw
            // happens then.
            if (this.cb_Profil.SelectedItem != null)
            {
                this.InhaltRows.Clear();

                if (this.istWerte != null  && this.referenzWerte != null)
                {
                    // The visibility of rb_Tag decides the mode: when visible, the day-count
                    // overload runs with the stored tageszahl; otherwise the plan overload runs.
                    if(this.rb_Tag.Visible == true)
                    {
                        zeige_Analyse(this.contextAnalyse, this.klientContext, tageszahl, this.txtAnalyseobjekt.Text, this.txtReferenzbezeichnung.Text);
                    }
                    else
                    {
                        zeige_Analyse(this.contextAnalyse, this.klientContext, this.txtAnalyseobjekt.Text, this.txtReferenzbezeichnung.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Drucken
        /// </summary>
        public void Print()
        {
            DGVPrinterHelper.DGVPrinter printer = new DGVPrinterHelper.DGVPrinter();
            printer.PageSettings.Landscape = true;
            printer.SubTitleAlignment = StringAlignment.Near;
            printer.FooterAlignment = StringAlignment.Center;
            printer.SubTitle = "Analyse: " + txtAnalyseobjekt.Text;
            printer.SubTitle += Environment.NewLine + "Referenz: " + txtReferenzbezeichnung.Text;
            // The schema line is added only when a schema is selected, so the cast below has a
            // value.
            if (cb_Profil.SelectedItem != null)
                printer.SubTitle += Environment.NewLine +Environment.NewLine + "Schema: " + (cb_Profil.SelectedItem as Inhaltsstoff_Konfig).Schema_Name;
            printer.PreviewDialogIcon = Properties.Resources.TELROBEX;
            printer.SubTitleFormatFlags = StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            printer.PageNumbers = true;
            printer.PageNumberInHeader = false;
            printer.PorportionalColumns = true;
            printer.HeaderCellAlignment = StringAlignment.Near;
            printer.Footer = "SolriNix";
            printer.FooterSpacing = 15;
            // The position column is left out of the printout.
            printer.HideColumns.Add(posDataGridViewTextBoxColumn.Name);
            // Owner drawing sends printed cells through the same bar painter as the screen.
            printer.OwnerDraw += new DGVPrinterHelper.CellOwnerDrawEventHandler(printer_OwnerDraw);
            printer.PrintPreviewDataGridView(dgvInhalt);
        }

        /// <summary>
        /// One shared border style for the synthetic painting arguments built when printing.
        /// </summary>
        private static readonly DataGridViewAdvancedBorderStyle cellBorderStyle = new DataGridViewAdvancedBorderStyle { All = DataGridViewAdvancedCellBorderStyle.Single };
        private void printer_OwnerDraw(object sender, DGVPrinterHelper.DGVCellDrawingEventArgs e)
        {
            // The printer gives bounds as fractional numbers, and the painting arguments need a
            // whole-pixel Rectangle, so each coordinate is rounded up.
            Rectangle drawingBounds = new Rectangle((int)Math.Ceiling(e.DrawingBounds.X), (int)Math.Ceiling(e.DrawingBounds.Y),
                (int)Math.Ceiling(e.DrawingBounds.Width), (int)Math.Ceiling(e.DrawingBounds.Height));
            // Builds painting arguments from the printer's graphics and the cell's row and column
            // indexes, so the bar-column and row checks in dgvInhalt_CellPainting work unchanged.
            DataGridViewCellPaintingEventArgs er = new
                DataGridViewCellPaintingEventArgs(dgvInhalt, e.g, drawingBounds, drawingBounds, e.row, e.column, DataGridViewElementStates.Visible, string.Empty, string.Empty, string.Empty, e.CellStyle, cellBorderStyle, DataGridViewPaintParts.All);
            dgvInhalt_CellPainting(sender, er);
            // The printer skips its own drawing only for cells where the bar was actually drawn.
            if (er.Handled == true)
                e.Handled = true;
        }
        #endregion

        private void rb_Tag_CheckedChanged(object sender, EventArgs e)
        {
            // Switching between the two radio buttons unchecks or checks rb_Tag, so this handler
            // runs on either change, but only when values are loaded.
            if (this.istWerte != null && this.referenzWerte != null)
            {
                // Uses the stored title rather than the textbox text, so the suffix matches the
                // newly chosen mode.
                zeige_Analyse(this.contextAnalyse, this.klientContext, tageszahl, this.analyseobjekt, this.txtReferenzbezeichnung.Text);
            }
        }
    }
}

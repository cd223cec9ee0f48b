/*
 * Hosts the editing page for a client's energy and nutrient targets: several DataGridViews, a date
 * picker and sport and protein inputs, bound to two Entity Framework contexts passed in at
 * construction. The constructor builds the grid rows with the disable_event flag raised, and
 * addGridRow records each fixed row in gridRow under its VorgabenEnum key so later code can reach
 * it by enum. Cell validation writes messages into ErrorText instead of cancelling the edit.
 * pruefen_Daten then commits pending edits, runs ValidateChildren with events muted and scans the
 * relevant value columns for those messages. vorbereiten_Daten and aktualisiereAnzeige build on
 * this to recalculate, update dependent references and save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
using System.Globalization;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Data.Entity;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_KlientVorgaben : UC_Vorlage
    {
        private const string constEigeneVorgabe = "Eigene Vorgabe";

        #region fields

        private int letzte_klient_ID;
        private bool eigeneEnergievorgaben;

        private ALLEVIO_SQL_DatabaseEntities contextVorgaben;
        private KlientContext klientContext;

        private Klient klient;
        private Klient_Energievorgaben vorgaben;
        private KontaktMenge_Kind kinder;

        /// <summary>
        /// Shared guard flag: the constructor raises it while the grids are filled, and
        /// pruefen_Daten raises it around ValidateChildren, then restores the previous value, so
        /// nested callers keep their own setting.
        /// </summary>
        private bool disable_event;

        private IQueryable<Attribut> attribute_query;
        private String[] diaet_attribute;

        private double Protein_Empfehlung_g_pro_kgKG;
        private double Protein_Empfehlung_Prozent;
        private double Protein_obereGrenze_g_pro_kgKG;

        private double Fett_Richtwert_Prozent;

        private int alterJahre;
        private int alterMonate;

        private double Fett_Richtwert_FU;

        private int dachaltergruppe_id;
        private int dachgruppe_id;

        private IQueryable<DACH_ReferenzMenge> dachreferenz;
        private IQueryable<DACH_ReferenzMenge> dachalterreferenz;

        private string dachgruppe_bez = null;
        private string geschlecht = null;

        public Delegate aktualisiereSeiteFunctionPointer;

        private string[] inhaltsstoffeEnergieFett = {GenDatabaseDefinition.Inhaltsstoff.GJZB,GenDatabaseDefinition.Inhaltsstoff.GCALZB,GenDatabaseDefinition.Inhaltsstoff.GJ,GenDatabaseDefinition.Inhaltsstoff.GCAL,GenDatabaseDefinition.Inhaltsstoff.ZKZB,GenDatabaseDefinition.Inhaltsstoff.ZK,GenDatabaseDefinition.Inhaltsstoff.ZE,GenDatabaseDefinition.Inhaltsstoff.ZF,GenDatabaseDefinition.Inhaltsstoff.FU,GenDatabaseDefinition.Inhaltsstoff.FS,GenDatabaseDefinition.Inhaltsstoff.FP,GenDatabaseDefinition.Inhaltsstoff.F182,
GenDatabaseDefinition.Inhaltsstoff.F183,GenDatabaseDefinition.Inhaltsstoff.PK,GenDatabaseDefinition.Inhaltsstoff.PB,GenDatabaseDefinition.Inhaltsstoff.PKB,GenDatabaseDefinition.Inhaltsstoff.PE,GenDatabaseDefinition.Inhaltsstoff.PF,GenDatabaseDefinition.Inhaltsstoff.PFU,GenDatabaseDefinition.Inhaltsstoff.PFS,GenDatabaseDefinition.Inhaltsstoff.PFP,GenDatabaseDefinition.Inhaltsstoff.PF182,GenDatabaseDefinition.Inhaltsstoff.PF183,GenDatabaseDefinition.Inhaltsstoff.PKD,GenDatabaseDefinition.Inhaltsstoff.PKDS,GenDatabaseDefinition.Inhaltsstoff.PKM,GenDatabaseDefinition.Inhaltsstoff.PKMD,GenDatabaseDefinition.Inhaltsstoff.QF182};
        private string[] inhaltsstoffSchwangenStillenALterAbhängig = {GenDatabaseDefinition.Inhaltsstoff.ZW,GenDatabaseDefinition.Inhaltsstoff.MCA,GenDatabaseDefinition.Inhaltsstoff.MP,GenDatabaseDefinition.Inhaltsstoff.MMG};
        #endregion

        #region Steuerelemente

        private IContainer components;
        private TabControl tabControl1;
        private TabPage tabPageEnergiebilanz;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lbl_Ueberschrift;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label lbl_Betrachtungszeitpunkt;
        private DateTimePicker dp_Vorgaben;
        private SplitContainer splitContainer1;
        private DataGridView gv_Energiebilanz;
        private TableLayoutPanel tableLayoutPanel2;
        private DataGridView gv_Energierechner;
        private Label lbl_Bemerkung;
        private TextBox txt_Bemerkung;
        private FlowLayoutPanel flowLayoutPanel2;
        private Label lbl_Anzeige;
        private RadioButton rb_Anz_kcal;
        private RadioButton rb_Anz_kJ;
        private TabPage tabPageKinder;
        private DataGridView gv_Kinder;
        private TabPage tabPageSportrechner;
        private TableLayoutPanel tableLayoutPanel3;
        private ComboBox cb_SportArt1;
        private Label lbl_Sportarten;
        private Label lbl_Dauer;
        private TextBox txt_Dauer_Sport1;
        private ComboBox cb_SportArt2;
        private ComboBox cb_SportArt3;
        private ComboBox cb_SportArt4;
        private TextBox txt_Dauer_Sport2;
        private TextBox txt_Dauer_Sport3;
        private TextBox txt_Dauer_Sport4;
        private TextBox txt_Verbrauch_Sport1;
        private TextBox txt_Verbrauch_Sport2;
        private TextBox txt_Verbrauch_Sport3;
        private TextBox txt_Verbrauch_Sport4;
        private Label lbl_Kcal;
        private Label lbl_Summe;
        private TextBox txt_SummeMinuten;
        private TextBox txt_SummeVerbrauch;
        private ErrorProvider errorProviderEnergie;
        private Label lbl_kcalTag;
        private TextBox txt_kcalTag;
        private TabPage tabPageEnergieaufteilung;
        private TableLayoutPanel tableLayoutPanel4;
        private DataGridView gv_Energieaufteilung_Allg;
        private DataGridView gv_Energieaufteilung_Fette;
        private FlowLayoutPanel flowLayoutPanel3;
        private Label lbl_Proteinvorgabe;
        private CheckBox ck_Proteinvorgabe;
        private TextBox txt_Proteineingabe;
        private Label lbl_Einheit;
        private FlowLayoutPanel flowLayoutPanel4;
        private Label label1;
        private TextBox txt_GespeichertAm;
        private Button btnLeft;
        private Button btnRight;
        private Panel panel1;
        private DataGridViewTextBoxColumn ES_ID_Kind;
        private DataGridViewTextBoxColumn ES_Eigenschaft_Kind;
        private DataGridViewTextBoxColumn ES_Wert_Kind;
        private DataGridViewTextBoxColumn ES_Einheit_Kind;
        private DataGridViewCheckBoxColumn istAusgeblendet_Kind;
        private DataGridViewTextBoxColumn ES_ID;
        private DataGridViewTextBoxColumn ES;
        private DataGridViewTextBoxColumn ES_Wert;
        private DataGridViewTextBoxColumn ES_Einheit;
        private DataGridViewCheckBoxColumn istAusgeblendet;
        private DataGridViewTextBoxColumn ES_ID_Energierechner;
        private DataGridViewTextBoxColumn Eigenschaft_Energierechner;
        private DataGridViewTextBoxColumn ES_Wert_Energierechner;
        private DataGridViewTextBoxColumn ES_Einheit_Energierechner;
        private DataGridViewTextBoxColumn istAusgeblendet_Energierechner;
        private DataGridViewTextBoxColumn Energieaufteilung_All_Enum;
        private DataGridViewTextBoxColumn Inhaltstoff;
        private DataGridViewTextBoxColumn Referenz;
        private DataGridViewCheckBoxColumn istGeaendert;
        private DataGridViewTextBoxColumn Gewicht;
        private DataGridViewTextBoxColumn Energie_kcal;
        private DataGridViewTextBoxColumn Energie_Prozent;
        private DataGridViewCheckBoxColumn istFixiert;
        private TabPage tabPageReferenzwerte;
        private TableLayoutPanel tableLayoutPanel5;
        private DataGridView gv_Referenzwerte;
        private DataGridView gv_Omega_Saeuren;
        private DataGridViewTextBoxColumn Energieaufteilung_Fett_Enum;
        private DataGridViewTextBoxColumn Fettsaeuren;
        private DataGridViewTextBoxColumn Fettreferenz;
        private DataGridViewCheckBoxColumn istFetteGeaendert;
        private DataGridViewTextBoxColumn FetteGewicht;
        private DataGridViewTextBoxColumn FetteEnergie_kcal;
        private DataGridViewTextBoxColumn FetteEnergie_Prozent;
        private DataGridViewCheckBoxColumn istFetteFixiert;
        private UC_AuswahlListe uC_AuswahlListeDiaet;
        private DataGridViewTextBoxColumn Enum_Omega;
        private DataGridViewTextBoxColumn OmegaFettsaeuren;
        private DataGridViewTextBoxColumn OmegaReferenz;
        private DataGridViewCheckBoxColumn OmegaistGeandert;
        private DataGridViewTextBoxColumn OmegaGewicht;
        private DataGridViewTextBoxColumn OmegaEnergie_kcal;
        private DataGridViewTextBoxColumn OmegaEnergie_Prozent;
        private DataGridViewTextBoxColumn OmegaistFixiert;
        private DataGridViewTextBoxColumn Leerzeile;
        private DataGridViewTextBoxColumn Inhaltstoff_Kuerzel;
        private DataGridViewTextBoxColumn Inhaltsstoff_Name;
        private DataGridViewTextBoxColumn Toleranz;
        private DataGridViewTextBoxColumn obererGrenzwert;
        private DataGridViewTextBoxColumn wirksameVorgabe;
        private DataGridViewTextBoxColumn Einheit_Inhaltsstoff;
        private DataGridViewTextBoxColumn EigeneVorgaben;
        private DataGridViewTextBoxColumn Einheit_Faktor;
        private FlowLayoutPanel flowLayoutPanel5;
        private Label textAltersgruppe;
        private Label textSchwangerStillen;
        private HelpProvider helpProvider1;
        private CheckBox cbProteinvorgabe_Ueberwachen;
        private FlowLayoutPanel flowLayoutPanel6;
        private Label label2;
        private RadioButton rb_Anz_kcal_Kind;
        private RadioButton rb_Anz_kJ_Kind;

        #endregion

        private string ToolTipText_J_N = "Bitte verwenden Sie zum Umschalten 'J', 'N' oder die Leertaste";
        private string ToolTipText_Toggle = "Bitte verwenden Sie zum Umschalten die Leertaste";
        private string ToolTipText_0_1_2 = "Bitte verwenden Sie zum Umschalten '0', '1', '2' oder die Leertaste";
        private string ToolTipText_m_g_s = "Bitte verwenden Sie zum Umschalten 'n', 'g', 's' oder die Leertaste";
        private string ToolTipText_m_g = "Bitte verwenden Sie zum Umschalten 'n', 'g' oder die Leertaste";
        private string Warnung_Milchmenge_txt = "Bitte kontrollieren Sie die Milchmenge (>600 ml Frauenmilch) und passen Sie ggf. den individuellen Energiezuschlag an.\n\n(Bei einer durchschnittlich produzierten Milchmenge von 600 ml/Tag und einem Energiegehalt von Frauenmilch von 70 kcal/100 ml bzw. 298 kJ/100 ml). (Mittelwert aus Souci et al. mit 69 kcal/100 ml bzw. 288 kJ/100 ml und Stam et al. mit 62–80 kcal/100 ml bzw. 260–335 kcal/100 ml)";

        /// <summary>
        /// Der Datagridview energiebilanz, der Fett Richtwert und der Datagridview AllgFette haben jeder für sich eine feste Anzahl Zeilen,
        /// das heisst die Anzahl der Zeilen ändert sich auch nicht bei einer Aktion des Benutzers. Die Immer gleichbleibende Anzahl der Zeilen ist hier in
        /// diesem Dictionary aufgeführt. Aufgrund der immer gleichbleibenden Zeilenanzahl kann im Programm auf diese Zeilenzahlen über das passende Enum zugegriffen werden, 
        /// anstatt sie fest im Programm einzutragen.
        /// </summary>
        private Dictionary<VorgabenEnum, DataGridViewRow> gridRow = new Dictionary<VorgabenEnum, DataGridViewRow>();

        //Cache für Referenzwerte.
        /// <summary>
        /// Ein Referenzwert wird hier einmalig aus der Datenbank ausgelesen. Bei jeder späteren Referenzwertsuche wird hier zuerst geschaut, ob sich der Refernzwert bereits im Cache befindet. 
        /// Nur wenn dieser noch nicht vorhanden ist, wird der Wert aus der Datenbank gelesen und anschliessend im Cache eingetragen.
        /// Der Key setzt sich immer aus der Referenzwert Bezeichnung und der Schwangerschaft zusammen. Auf diese Weise kann besondere Festlegungen für Schwangerschaft realisiert werden.
        /// Beispiel key: "VITE_501" (VITE für Ref.wert-Bezeichnung aus Ref.wert-Tabelle und 501 innen ist die DACH_Altersgruppe_ID aus der schwangerschaft).
        /// </summary>
        private Dictionary<string, int> dictReferenzwerte = new Dictionary<string, int>();

        /// <summary>
        /// Der Kontext in Klientenverzeichnis ist ein anderer Kontext als der hier verwendete Kontext. Die Änderungen an den Referenzwerten sind aber trotzdem in Klientenverzeichnis im Kontext
        /// vorhanden. Grund dafür ist das die Instanz verwendet wird. Das bedeutet also das der Klientenkontext die referenzwerte referenziert und ändert anch Änderungen in seinem Kontext.
        /// Folglich findet also eine Änderung an den Referenzwerten Parallel und Automatisch durch einfaches verwenden von der Entity statt. Damit die Änderung hier gefunden wird, 
        /// muss trotzdem die Datenbank hier neu gefragt werden. Danach werden die Änderungen ebenfalls im hier vorhandenen Kontext geändert.
        /// </summary>
        private Dictionary<string, double> dictKlientContextReferenzwerte = new Dictionary<string, double>();
        private Dictionary<string, double> dictKlientContextGrenzwerte = new Dictionary<string, double>();
        DateTime betrachtungsDatum = DateTime.Today;    // beim Konstruktor fixiert

        ParameterTabelle parametertab = new ParameterTabelle();
        Verzehrvorgaben verzehrvorgaben = new Verzehrvorgaben();

        List<Aktualisieren> aktualisierungen = new List<Aktualisieren>();

        /// <summary>
        /// Exposes only the date part of the picker's value, so times of day never reach callers or
        /// the picker.
        /// </summary>
        public DateTime Datum
        {
            get
            {
                // Formatting to a short date string and parsing it back drops the time, so a value
                // of 14:30 on some day becomes midnight of that day. Both steps use the current
                // culture, so they agree with each other.
                return Convert.ToDateTime(dp_Vorgaben.Value.ToShortDateString());
            }
            set
            {
                // The same round trip on the way in means the picker always holds a midnight
                // value, whatever time the caller passes.
                dp_Vorgaben.Value = Convert.ToDateTime(value.ToShortDateString());
            }
        }

        private string registername = string.Empty;

        private List<Aktualisieren> aktualisierenFlags = new List<Aktualisieren>();

        /// <summary>
        /// Only builds the controls; both contexts stay null and no grid rows are created, so the
        /// calculation paths that rely on them are not ready after this constructor.
        /// </summary>
        public UC_KlientVorgaben()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Main constructor: it takes the data context for the targets and the client context and
        /// keeps both in fields for every later load and save.
        /// </summary>
        public UC_KlientVorgaben(ALLEVIO_SQL_DatabaseEntities contextvorgaben, KlientContext klientcontext)
        {
            // The contexts are stored before InitializeComponent and lade_Gridviews run, so they
            // are already set when the grids are built.
            contextVorgaben = contextvorgaben;
            klientContext = klientcontext;

            InitializeComponent();
            // The grids raise value changes while their rows are built; the calculations wait for
            // zeigeVorgaben.
            disable_event = true;
            lade_Gridviews();
            disable_event = false;
        }

        #region Helpers

        /// <summary>
        /// Returns true as soon as any row has a non-empty ErrorText in the given column. An empty
        /// grid, or one where all cells in that column are clean, yields false.
        /// </summary>
        private Boolean hasErrorText(DataGridView dgv, int column)
        {
            Boolean retVal = false;
            foreach (DataGridViewRow r in dgv.Rows)
            {
                if (!String.IsNullOrEmpty(r.Cells[column].ErrorText))
                {
                    retVal = true;
                    break;
                }
            }
            return retVal;
        }

        private double? convertToNullableDouble(object obj)
        {
            double? returnDouble = null;
            if(obj != null)
            {
                // Any conversion exception is caught here, so bad input never escapes this helper
                // and simply leaves the result null.
                try
                {
                    returnDouble = Convert.ToDouble(obj);
                }
                catch(Exception)
                {

                }
            }
            return returnDouble;
        }

        /// <summary>
        /// Appends a five-cell row (enum key, description, value, unit, hidden flag) and registers
        /// it in gridRow. The column order of the target grid must match this array order.
        /// </summary>
        private void addGridRow(DataGridView dgv, VorgabenEnum vge, string beschreibung, object wert, string einheit, bool istAusgeblendet, bool readOnly, bool visible)
        {
            dgv.Rows.Add(new object[] { vge, beschreibung, wert, einheit, istAusgeblendet });
            // A row is shown only if the caller wants it visible and it is not flagged as hidden.
            // For example, visible=true with istAusgeblendet=true still hides it.
            dgv.Rows[dgv.Rows.Count - 1].Visible = visible && !istAusgeblendet;
            dgv.Rows[dgv.Rows.Count - 1].ReadOnly = readOnly;
            // Dictionary.Add throws on a key that already exists, so each VorgabenEnum value can
            // be registered only once across all grids sharing gridRow.
            gridRow.Add(vge,dgv.Rows[dgv.Rows.Count - 1]);
        }

        /// <summary>
        /// Variant for the energy split grids: it adds seven cells (key, nutrient, changed, weight,
        /// kcal, percent, fixed) and leaves row visibility untouched. It shares the same gridRow
        /// map and the same one-entry-per-key rule.
        /// </summary>
        private void addGridRow(DataGridView dgv, VorgabenEnum vge, string inhaltstoff, bool geaendert, double gewicht, double energie_kcal, double energie_prozent, bool fixiert, bool readOnly) 
        {
            dgv.Rows.Add(new object[] { vge, inhaltstoff, geaendert, gewicht, energie_kcal, energie_prozent, fixiert });
            dgv.Rows[dgv.Rows.Count - 1].ReadOnly = readOnly;
            gridRow.Add(vge, dgv.Rows[dgv.Rows.Count - 1]);
        }

        #endregion

        /// <summary>
        /// Runs before the page's data is used: it validates every tab and, only on success,
        /// recalculates, updates dependent references and saves. Any exception is reported to the
        /// user and turns into false rather than escaping.
        /// </summary>
        public override bool vorbereiten_Daten()
        {
            bool retVal = true;
            try
            {
                // Passing "Alle" makes pruefen_Daten check the error columns of every grid, not
                // just one tab.
                retVal = pruefen_Daten("Alle");
                if (retVal)
                {
                    berechnenAlles();     // Nachfassen.
                    // Runs after the full recalculation, so dependent references are updated from
                    // freshly computed values before speichern_Daten writes them.
                    aktualisiereAbhaengigeReferenzen();
                    speichern_Daten(false);
                }
            }
            catch (Exception e)
            {
                BrivoFen.TelrobexLogger.showMessage("Beim vorbereiten der Daten ist Fehler aufgetreten", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, e);
                retVal = false;
            }

            return retVal;
        }


        /// <summary>
        /// Validates either one tab, named by its TabPage name, or all of them with "Alle". It
        /// returns false on the first failing check, and also on any exception after showing a
        /// message.
        /// </summary>
        public bool pruefen_Daten(string tabpage_Name)
        {
            bool retVal = true;

            try
            {
                // Commits any cell still in edit mode so that its value and its validation take
                // effect before the ErrorText checks below.
                gv_Energiebilanz.EndEdit();
                gv_Energierechner.EndEdit();
                gv_Kinder.EndEdit();
                gv_Energieaufteilung_Allg.EndEdit();
                gv_Energieaufteilung_Fette.EndEdit();
                gv_Referenzwerte.EndEdit();

                //Validieren ohne Events
                Boolean backup = false;
                Boolean isValid = false;
                // The old flag value is kept so that a caller that already muted events still has
                // them muted after the finally block restores it.
                backup = disable_event;
                disable_event = true;
                try
                {
                    // ValidateChildren fires the controls' Validating handlers. With disable_event
                    // raised, handlers that check the flag skip their recalculation side effects
                    // while validation runs.
                    isValid = this.ValidateChildren();
                }
                finally
                {
                    // Restored in finally so the flag is reset even if a validating handler
                    // throws.
                    disable_event = backup;
                }

                // Child validation failing ends the check at once, before any grid's error texts
                // are inspected.
                if (!isValid)
                    return false;

                //Schleife iterieren und Errortextes prüfen
                if ((tabpage_Name == "tabPageEnergiebilanz" || tabpage_Name == "Alle"))
                {
                    // Only the value column is scanned; error texts in other columns of this grid
                    // do not block saving.
                    if (hasErrorText(gv_Energiebilanz, ES_Wert.Index))
                        return false;
                    if (hasErrorText(gv_Energierechner, ES_Wert_Energierechner.Index))
                        return false;
                }

                // Each tab maps to fixed grids and one checked column per grid. An unknown tab
                // name matches none of these blocks and returns true once child validation has
                // passed.
                if ((tabpage_Name == "tabPageKinder" || tabpage_Name == "Alle"))
                {
                    if (hasErrorText(gv_Kinder, ES_Wert_Kind.Index))
                        return false;
                }
                if ((tabpage_Name == "tabPageEnergieaufteilung" || tabpage_Name == "Alle"))
                {
                    // For the energy split grids the percent columns are the ones checked.
                    if (hasErrorText(gv_Energieaufteilung_Allg, Energie_Prozent.Index))
                        return false;
                    if (hasErrorText(gv_Energieaufteilung_Fette, FetteEnergie_Prozent.Index))
                        return false;
                }
                if ((tabpage_Name == "tabPageReferenzwerte" || tabpage_Name == "Alle"))
                {
                    // In the reference values grid only the effective target column counts for
                    // validation.
                    if (hasErrorText(gv_Referenzwerte, wirksameVorgabe.Index))
                        return false;
                }
            }
            catch (Exception e)
            {
                // The exception goes to the logger's message box and the method reports the data
                // as invalid instead of throwing.
                BrivoFen.TelrobexLogger.showMessage("Beim vorbereiten der Daten ist Fehler aufgetreten", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, e);
                retVal = false;
            }

            return retVal;
        }

        #region PropertyChanged

        /// <summary>
        /// Raised through OnPropertyChanged with the changed property name. Nothing happens when no
        /// handler is attached.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public string Registername
        {
            get
            {
                return registername;
            }
            set
            {
                registername = value;
            }
        }

        /// <summary>
        /// Copies the delegate to a local first, so that a handler removed between the null check
        /// and the call cannot cause a null invocation.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion

        public void verlasseSeite()
        {
        }

        /// <summary>
        /// Merges the incoming flags into aktualisierenFlags without duplicates, then reloads the
        /// targets and saves when parameters or client data changed. Other flags are collected but
        /// trigger nothing here.
        /// </summary>
        public override void aktualisiereAnzeige(Control sender, List<Aktualisieren> flags)
        {
            foreach (Aktualisieren akt in flags)
            {
                // Contains keeps each Aktualisieren value at most once even if the caller passes
                // duplicates.
                if ((aktualisierenFlags.Contains(akt) == false))
                {
                    aktualisierenFlags.Add(akt);
                }
            }

            // Aktualisieren wird in Sprechstundenbedarf verwendet, aber auch bei anderen Parametern/Klientendaten
            if (aktualisierenFlags.Contains(Aktualisieren.Parameter) || aktualisierenFlags.Contains(Aktualisieren.Klientdaten))
            {
                // Reload first, then save, so the saved state reflects the refreshed targets.
                aktualisiereVorgaben();
                speichern_Daten(false);
            }
            // The list is emptied at the end of every call, so the decision above depends only on
            // the flags of the current call.
            aktualisierenFlags.Clear();  
        }

        /// <summary>
        /// Toggles a cell between editable and read-only and gives it a white background when
        /// editable and the system control color when locked, so the user can see which cells
        /// accept input.
        /// </summary>
        private void makeCellWritable(DataGridViewCell dgvc, bool writeFlag)
        {
            dgvc.ReadOnly = !writeFlag;
            dgvc.Style.BackColor = writeFlag ? Color.White : Color.FromKnownColor(KnownColor.Control);
        }

        /// <summary>
        /// Parses the formatted cell text with the current culture and sets an ErrorText when it is
        /// below minValue, above maxValue or not parseable; otherwise it clears the text. It never
        /// cancels the edit, so the error stays visible and pruefen_Daten later blocks on it
        /// through hasErrorText.
        /// </summary>
        private void dgvcValidateDouble(DataGridViewCellValidatingEventArgs e, DataGridViewCell valueCell, double minValue, double maxValue)
        {
            try
            {
                // NumberStyles.AllowDecimalPoint alone allows no sign, no group separators and no
                // surrounding spaces. Under a culture with a comma decimal separator "2,5" parses
                // as 2.5, while "-1" or " 3" throw and end in the invalid-input message.
                double num = double.Parse(e.FormattedValue.ToString(), NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture);
                if (num < minValue)
                {
                    // Bounds are inclusive: with minValue 0 and maxValue 100, both 0 and 100 pass
                    // and only values outside them get a message.
                    valueCell.ErrorText =
                        String.Format("der eingegebene Wert {0} ist zu klein, der kleinste zulässige Wert beträgt: {1}", num, minValue);
                }
                else if (num > maxValue)
                {
                    valueCell.ErrorText =
                        String.Format("der eingegebene Wert {0} ist zu groß, der größte zulässige Wert beträgt: {1}", num, maxValue);
                }
                else
                    valueCell.ErrorText = String.Empty;
            }
            catch (Exception)
            {
                // Any parse failure, including empty text, lands here and shows the raw formatted
                // value in the message.
                valueCell.ErrorText = String.Format("{0} ist eine ungültige Eingabe", e.FormattedValue);
            }
        }

    }
}

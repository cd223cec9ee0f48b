/*
 * Shows a food list in a grid and lets the user shape the view: which nutrient and additive
 * columns appear, which rows are hidden or compared, and the amount and unit the nutrient values
 * refer to. Rows come from a LebensmittelSuchBindung, which is both the grid's data source and the
 * keeper of the hide/show history and the reference amount. The constructor builds the grid and
 * combo boxes. Changes to the nutrient schema combo box and to the two configuration properties
 * all go through erneuereSpaltenKonfiguration, which sets column visibility and display order in
 * one pass. Mouse, keyboard and context-menu handlers act on the selected rows, raising the base
 * class's open, transfer and delete events or starting a copy drag. The flag
 * aktiveSpaltenErneuerung blocks column rebuilds while the schema combo box is being cleared and
 * refilled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.Lib.Einheiten;
using TELROBEX.ALLEVIO.Lib.LMSuche;

namespace TELROBEX.ALLEVIO.FormsControlLibrary.LMSuche
{
    /// <summary>
    /// UserControl zum Anzeigen von Lebensmitteln im DataGridView und Anpassen der Anzeige.
    /// </summary>
    public partial class UC_LebensmittelAnsichtGrid : LebensmittelAnsicht
    {
        /// <summary>Anzeige für eine markierte Checkbox im Header einer Spalte.</summary>
        private const string CHECKBOX_AKTIV = "☑";

        /// <summary>Anzeige für eine nicht markierte Checkbox im Header einer Spalte.</summary>
        private const string CHECKBOX_INAKTIV = "☐";

        /// <summary>Anzeige zum Abwählen von Nährstoffkonfigurationen.</summary>
        private const string KEIN_SCHEMA = "";

        /// <summary>Format zur anzeige von Zahlen.</summary>
        private const string ZAHLENFORMAT = "0.###";

        /// <summary>Initialeinheit für Nährstoffmittelwerte.</summary>
        private static readonly Einheit STANDARD_PRO_EINHEIT = Gramm.Instanz;

        /// <summary>Initialwert für Nährstoffmittelwerte.</summary>
        private const double STANDARD_PRO_GRAMM = 100d;

        /// <summary>Initialwert für Nährstoffmittelwerte.</summary>
        private const double STANDARD_PRO_KILOJOULE = 100d;

        /// <summary>Initialwert für Nährstoffmittelwerte.</summary>
        private const double STANDARD_PRO_PORTION = 1d;

        /// <summary>Mausbewegung szum Starten der Gezogen-Events.</summary>
        private const int ZIEHEN_STARTEN_DELTA = 2;

        /// <summary>ID des Benutzers der die Anzeige verwendet.</summary>
        private int benutzerID;

        /// <summary>Angabe wo die Ziehen-Aktion eines Elements begonnen hat.</summary>
        private System.Nullable<Point> ziehAnfang = null;

        /// <summary>Datenbindung der Lebensmittelliste an DataGridView</summary>
        private LebensmittelSuchBindung lebensmittelBindung;

        /// <summary>Anzuzeigende Nährstoffdaten.</summary>
        private IList<KeyValuePair<NaehrstoffDaten, Einheit>> naehrstoffKonfiguration;

        /// <summary>Anzuzeigede Zusatzstoffe</summary>
        private ISet<Zusatzstoffe> zusatzstoffSpaltenKonfiguration;

        /// <summary>Liste der angezeigten Nährstoffspalten.</summary>
        private IDictionary<NaehrstoffDaten, NaehrstoffSpalte> naehrstoffSpalten;

        /// <summary>Liste der angezeigten Zusatzstoffspalten.</summary>
        private IDictionary<string, DataGridViewCheckBoxColumn> zusatzstoffSpalten;

        /// <summary>Enthält die EInheit sowie den Namen der Einheit zur Anzeige der Phrase "Pro ..."</summary>
        private EinheitenWert aktuellerProWert;

        /// <summary>Einheiten und Namen der Einheiten zur Anzeige beim Festlegen "des Pro ..."</summary>
        private IList<EinheitenWert> proWerte;

        /// <summary>Angabe ob Änderungsereignisse in den Ansichten ausgeführt werden sollen.</summary>
        private bool aktiveSpaltenErneuerung;

        #region Konstruktion

        /// <summary>
        /// Erstellt ein UC_LebensmittelAnsichtGrid für den aktuellen Bentuzer bzw. den gastbenutzer.
        /// </summary>
        public UC_LebensmittelAnsichtGrid() : this(SystemVariablen.Benutzer_ID)
        {
        }

        /// <summary>
        /// Erstellt ein UC_LebensmittelAnsichtGrid für den Benutzer mit benutzerID.
        /// </summary>
        /// <param name="benutzerID">Kontakt_ID des Benutzers</param>
        public UC_LebensmittelAnsichtGrid(Int32 benutzerID)
        {
            // The designer controls must exist first, because every following step reads or fills
            // them.
            InitializeComponent();

            ALLEVIO_SQL_DatabaseEntities context = ALLEVIO_SQL_DatabaseEntities.New();
            // mitIDOderNeu hands back a user even for an unknown ID, and the ID stored below is
            // taken from that user, so it can differ from the argument.
            Benutzer benutzer = DB_Access.Abfragen.Benutzer.mitIDOderNeu(context, benutzerID);

            this.benutzerID = benutzer.Kontakt_ID;
            // The binding is created before the grid is configured, because
            // konfiguriereDgvErgebnis assigns it as DataSource and the unit combo's change handler
            // writes into it.
            lebensmittelBindung = new LebensmittelSuchBindung();

            // proWerte has to be filled before the unit combo gets a selection, since selecting
            // fires cmbProEinheitAnzeige_SelectedValueChanged, which searches this list.
            initialisiereProWerte();
            initialisiereCmbProEinheit(benutzer);
            konfiguriereDgvErgebnis();
            setzeCheckboxHeader();

            // aktiveSpaltenErneuerung is still false here, so these two setters only create empty
            // collections and their rebuild returns at once; the first real rebuild comes from the
            // schema selection inside aktualisiereSchemas.
            this.NaehrstoffSpaltenKonfiguration = null;
            this.ZusatzstoffSpaltenKonfiguration = null;
            aktualisiereSchemas(context, benutzer);
        }

        /// <summary>
        /// Reloads the schema list from a fresh context for the stored user and keeps the current
        /// choice if that schema still exists.
        /// </summary>
        public void aktualisiereSchemas()
        {
            ALLEVIO_SQL_DatabaseEntities context = ALLEVIO_SQL_DatabaseEntities.New();
            Benutzer benutzer = DB_Access.Abfragen.Benutzer.mitIDOderNeu(context, benutzerID);
            aktualisiereSchemas(context, benutzer);
        }

        #endregion

        #region Methoden

        #region public

        /// <summary>
        /// Hands out the same context menu the grid shows on right click, so callers get the same
        /// items and enable rules.
        /// </summary>
        public override ContextMenuStrip gibAktionsMenue()
        {
            return cmsAktionen;
        }

        public override bool AuswahlVorhanden
        {
            // True as soon as at least one row is selected.
            get { return (dgvErgebnis.SelectedRowsCount > 0); }
        }

        public override IList<BLS_LM_Inhaltstoffe> gibAusgewaehlteLebensmittel()
        {
            // The binding turns the selected grid row indexes into its food objects, so the result
            // follows the rows as currently shown, hidden rows excluded.
            return (lebensmittelBindung.gibLebensmittel(dgvErgebnis.GetSelectedRowIndexes()));
        }

        public override UniversalCopyPasteObjects gibAusgewaehlteObjekte()
        {
            // Each selected food is wrapped in its own UniversalCopyPasteObject; with no selection
            // the collection is empty. Drag and drop and the raised events both use this
            // collection.
            UniversalCopyPasteObjects kopierteObjekte = new UniversalCopyPasteObjects();
            foreach (BLS_LM_Inhaltstoffe lebensmittel in gibAusgewaehlteLebensmittel())
            {
                kopierteObjekte.Add(new UniversalCopyPasteObject(lebensmittel));
            }
            return kopierteObjekte;
        }

        public void vergleicheAusgewaehlte()
        {
            // Keeps only the selected rows visible; the binding records this as a step that
            // ausblendungRueckgaengig can undo.
            lebensmittelBindung.zeigeNur(dgvErgebnis.GetSelectedRowIndexes());
        }

        public void blendeAusgewaehlteAus()
        {
            // Hides the selected rows as one undoable step in the binding.
            lebensmittelBindung.blendeAus(dgvErgebnis.GetSelectedRowIndexes());
        }

        public void ausblendungWiederholen()
        {
            // Moves forward again in the binding's history of show/hide steps.
            lebensmittelBindung.naechsteAuswahl();
        }

        public void ausblendungRueckgaengig()
        {
            // Steps back one entry in the binding's history of show/hide steps.
            lebensmittelBindung.vorherigeAuswahl();
        }

        public void alleEinblenden()
        {
            // Shows every hidden row again through the binding.
            lebensmittelBindung.blendeAlleWiederEin();
        }

        /// <summary>
        /// Öffnet ein SaveFileDialog und ruft exportierenLebensmittel auf.
        /// </summary>
        public void exportiereAusgewaehlte()
        {
            bool lmGefiltert = false;
            SaveFileDialog dlgLMExportExcel = new SaveFileDialog();
            dlgLMExportExcel.Title = "Export Lebensmittelliste nach Excel";
            dlgLMExportExcel.Filter = "Excel (*.xlsx) |*.xlsx";

            // With two or more rows selected, the grid is narrowed to the selection for the
            // export; with none or one, all visible rows are exported. zeigeNur reports whether it
            // actually filtered.
            if (dgvErgebnis.SelectedRowsCount > 1)
            {
                lmGefiltert = lebensmittelBindung.zeigeNur(dgvErgebnis.GetSelectedRowIndexes());
            }

            // The selection column belongs to the grid, not the data, so it is hidden while the
            // grid itself is handed to the export, and Refresh redraws before the dialog opens.
            colAuswahl.Visible = false;
            dgvErgebnis.Refresh();
            if (dlgLMExportExcel.ShowDialog() != DialogResult.Cancel)
            {
                // Passing 0 makes exportierenLebensmittel export without the reduced table.
                exportierenLebensmittel(dlgLMExportExcel.FileName, 0);
            }
            colAuswahl.Visible = true;
			
            // The temporary narrowing is undone with one backward history step, so the user's
            // earlier hide/show state returns.
            if (lmGefiltert)
            {
                lebensmittelBindung.vorherigeAuswahl();
            }
        }

        #endregion

        #region properties

        /// <summary>
        /// Anzuzeigende Nährstoffe mit deren Einheiten.
        /// </summary>
        public IList<KeyValuePair<NaehrstoffDaten, Einheit>> NaehrstoffSpaltenKonfiguration
        {
            get
            {
                // Returns the stored copy, not the list that was assigned.
                return (naehrstoffKonfiguration);
            }
            set
            {
                // Null is stored as an empty list, so the column rebuild can always loop over it;
                // any other list is copied, so later changes by the caller don't reach the grid.
                if (value == null)
                {
                    naehrstoffKonfiguration = new List<KeyValuePair<NaehrstoffDaten, Einheit>>();
                }
                else
                {
                    naehrstoffKonfiguration = new List<KeyValuePair<NaehrstoffDaten, Einheit>>(value);
                }
                // Rebuilds columns at once; while aktiveSpaltenErneuerung is false this returns
                // without doing anything.
                erneuereSpaltenKonfiguration();
            }
        }

        /// <summary>
        /// Anzuzeigende Zusatzstoffe.
        /// </summary>
        public ISet<Zusatzstoffe> ZusatzstoffSpaltenKonfiguration
        {
            get
            {
                return (zusatzstoffSpaltenKonfiguration);
            }
            set
            {
                // Null becomes an empty set; otherwise the values are copied into a new HashSet,
                // which drops duplicates.
                if (value == null)
                {
                    zusatzstoffSpaltenKonfiguration = new HashSet<Zusatzstoffe>();
                }
                else
                {
                    zusatzstoffSpaltenKonfiguration = new HashSet<Zusatzstoffe>(value);
                }
                erneuereSpaltenKonfiguration();
            }
        }

        /// <summary>
        /// Einheit mit der Nährstoffe verglichen werden.
        /// </summary>
        public Einheit BezugsEinheit
        {
            get
            {
                // aktuellerProWert is set by the unit combo's change handler, so this reflects the
                // unit last picked there.
                return (aktuellerProWert.Einheit);
            }
            set
            {
                // A unit that isn't in the combo box is ignored; a valid one is selected, and the
                // change handler then updates the binding and the amount text.
                if (value != null && cmbProEinheit.Items.Contains(value))
                {
                    cmbProEinheit.SelectedItem = value;
                }
            }
        }

        /// <summary>
        /// Wert mit dem Nährstoffe verglichen werden.
        /// </summary>
        public double BezugsMenge
        {
            get
            {
                return (aktuellerProWert.Wert);
            }
            set
            {
                // The amount goes through the text box, so its TextChanged handler validates it
                // and passes it to the binding; for example 12.5 is written as "12.5" and 100 as
                // "100" by the 0.### format.
                txbProMenge.Text = value.ToString(ZAHLENFORMAT);
            }
        }

        #endregion
       
        /// <summary>
        /// Übergibt Suchtext und Lebensmittelliste an die Datenbindung.
        /// </summary>
        protected override void aktualisiereLebensmittel()
        {
            // The binding gets the current search text and food list from the base class and
            // rebuilds its rows from them.
            lebensmittelBindung.setzeListe(SuchText, LebensmittelListe);
        }
        
        /// <summary>
        /// Löst das Ereignis eventFunktion mit den ausgewählten Objekten als Event aus
        /// </summary>
        /// <param name="eventFunktion">Funktion die das Ereignis auslöst</param>
        private void eventFuerMarkierteAusloesen(LebensmittelEventHandler eventFunktion, Object sender = null)
        {
            // Without an explicit sender the control itself is reported as the source.
            if (sender == null)
            {
                sender = this;
            }

            UniversalCopyPasteObjects kopierteObjekte = gibAusgewaehlteObjekte();
            eventFunktion(sender, new LebensmittelEventArgs(kopierteObjekte));
        }

        #region Initialisierung

        /// <summary>
        /// Initialisiert die ComboBox mit den Nährstoffschemas.
        /// </summary>
        private void aktualisiereSchemas(ALLEVIO_SQL_DatabaseEntities context, Benutzer benutzer)
        {
            // Schemas are sorted by name, so the combo box lists them alphabetically after the
            // empty entry.
            Inhaltsstoff_Konfig[] schemas = Queries.gibSchemas(context, benutzer.Kontakt_ID).OrderBy(schema => schema.Schema_Name).ToArray();
            // The previous choice is kept before Items.Clear removes it from the combo box.
            Object auswahl = cmbNaehrstoffschema.SelectedItem;

            // Clearing and refilling the items can fire SelectedValueChanged; with the flag off,
            // those calls don't rebuild columns from a half-filled list.
            aktiveSpaltenErneuerung = false;
            cmbNaehrstoffschema.Items.Clear();
            cmbNaehrstoffschema.Items.Add(KEIN_SCHEMA);
            cmbNaehrstoffschema.Items.AddRange(schemas);
            cmbNaehrstoffschema.DisplayMember = "Schema_Name";
            aktiveSpaltenErneuerung = true;

            // On the first fill nothing was chosen yet, so the user's stored default schema is
            // used; without a match the result is null and the empty entry is chosen below.
            if (auswahl == null)
            {
                auswahl = schemas.Where(schema => schema.Inhaltstoff_Konfig_ID == benutzer.Suche_Standard_Schema).FirstOrDefault();
            }
            else if (auswahl is Inhaltsstoff_Konfig)
            {
                // The old item comes from an earlier query, so it is looked up by its ID in the
                // new array; a schema removed in the meantime yields null.
                var auswahlID = ((Inhaltsstoff_Konfig)auswahl).Inhaltstoff_Konfig_ID;
                auswahl = schemas.Where(schema => schema.Inhaltstoff_Konfig_ID == auswahlID).FirstOrDefault();
            }

            // A previously chosen empty entry is a string and is found again as the empty string;
            // this selection fires the change handler with the flag on, which saves the choice and
            // rebuilds the columns.
            if (auswahl != null && cmbNaehrstoffschema.Items.Contains(auswahl))
            {
                cmbNaehrstoffschema.SelectedItem = auswahl;
            }
            else
            {
                cmbNaehrstoffschema.SelectedItem = KEIN_SCHEMA;
            }
        }

        /// <summary>
        /// Initialisiert die ComboBox mit den angezeigten Mengenangaben.
        /// </summary>
        /// <param name="benutzer"></param>
        private void initialisiereCmbProEinheit(Benutzer benutzer)
        {
            // Mass units compatible with gram are offered except microgram, then all energy units
            // compatible with joule, and finally Portion.
            cmbProEinheit.Items.Clear();
            foreach (Einheit einheit in EinheitenFabrik.Instanz.getKompatibleEinheit(Gramm.Instanz))
            {
                if (!(einheit is MikroGramm))
                {
                    cmbProEinheit.Items.Add(einheit);
                }
            }

            foreach (Einheit einheit in EinheitenFabrik.Instanz.getKompatibleEinheit(Joule.Instanz))
            {
                cmbProEinheit.Items.Add(einheit);
            }
            cmbProEinheit.Items.Add(Portion.Instanz);

            // The user's stored unit is restored; without one gram is preselected. Each selection
            // runs cmbProEinheitAnzeige_SelectedValueChanged.
            if (benutzer.Suche_Pro_Einheit != null)
            {
                cmbProEinheit.SelectedItem = EinheitenFabrik.Instanz.getEinheit(benutzer.Suche_Pro_Einheit);
            }
            else
            {
                cmbProEinheit.SelectedItem = STANDARD_PRO_EINHEIT;
            }

            cmbProEinheit.DisplayMember = "Kuerzel";
        }

        /// <summary>
        /// Initialisiert die Liste der auswählbaren Mengenangaben.
        /// </summary>
        private void initialisiereProWerte()
        {
            // One stored amount per unit family: 100 for gram, 100 for kilojoule, 1 for portion.
            // The unit handler picks the entry compatible with the chosen unit, so each family
            // keeps its own amount when the user switches back and forth.
            proWerte = new List<EinheitenWert>() {      new EinheitenWert(Gramm.Instanz, STANDARD_PRO_GRAMM), 
															new EinheitenWert(KiloJoule.Instanz, STANDARD_PRO_KILOJOULE),
                                                            new EinheitenWert(Portion.Instanz, STANDARD_PRO_PORTION),
                                                        };
        }

        private void konfiguriereDgvErgebnis()
        {
            // Header alignment differs from the grid-wide right-aligned header style for the
            // selection, key, name and additive columns.
            dgvErgebnis.Columns[colAuswahl.Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvErgebnis.Columns[colSchluessel.Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgvErgebnis.Columns[colName.Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgvErgebnis.Columns[colZusatzstoff.Index].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The sort mode is set on the template before additive columns are cloned from it, so
            // every clone gets the same mode.
            if (SystemVariablen.Ist_SQLCE)
            {
                colZusatzstoff.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            else
            {
                colZusatzstoff.SortMode = DataGridViewColumnSortMode.Automatic;
            }

            // Columns are defined by hand, so automatic generation is turned off before the data
            // source is attached.
            dgvErgebnis.AutoGenerateColumns = false;
            dgvErgebnis.DataSource = lebensmittelBindung;

            // Every known nutrient gets its own hidden clone of the designer column colNaehrstoff,
            // keyed by its NaehrstoffDaten; erneuereSpaltenKonfiguration only toggles visibility
            // and order of these, it never adds nutrient columns.
            naehrstoffSpalten = new Dictionary<NaehrstoffDaten, NaehrstoffSpalte>();

            foreach (KeyValuePair<String, NaehrstoffDaten> inhaltsstoff in NaehrstoffDatenFabrik.Instanz.getAlleInhaltsstoffe())
            {
                NaehrstoffSpalte spalte = (NaehrstoffSpalte)colNaehrstoff.Clone();
                spalte.Naehrstoff = inhaltsstoff.Value;
                spalte.Visible = false;

                naehrstoffSpalten.Add(inhaltsstoff.Value, spalte);
                dgvErgebnis.Columns.Add(spalte);
            }

            // The dictionary must exist before erneuereZusatzstoffSpalten, which reads and fills
            // it.
            zusatzstoffSpalten = new Dictionary<string, DataGridViewCheckBoxColumn>();
            erneuereZusatzstoffSpalten();
        }

        public void erneuereZusatzstoffSpalten()
        {
            // Brings the additive columns in line with the additives now in the database: columns
            // of removed additives are taken out, existing ones get fresh header texts and new
            // ones are cloned from colZusatzstoff.
            ALLEVIO_SQL_DatabaseEntities context = ALLEVIO_SQL_DatabaseEntities.New();

            IList<Zusatzstoffe> aktuelleKonfiguration = context.Zusatzstoffe.ToList();
            IList<String> aktKonfigTexte = aktuelleKonfiguration.Select(zusatzstoff => zusatzstoff.Kuerzel).ToList();
            IList<DataGridViewCheckBoxColumn> alteZusatzstoffSpalten = new List<DataGridViewCheckBoxColumn>();

            // The data source is detached while columns are added and removed, and reattached at
            // the end after the binding has refreshed its properties.
            dgvErgebnis.DataSource = null;
            lebensmittelBindung.ErneuereEigenschaften();

            // Removals are gathered first and done in a second loop, because removing from Columns
            // while iterating over it breaks the enumeration. Any checkbox column whose name is no
            // current additive code is removed, including the designer template colZusatzstoff,
            // which stays usable for cloning.
            foreach (DataGridViewColumn spalte in dgvErgebnis.Columns)
            {
                if (spalte != colAuswahl && spalte is DataGridViewCheckBoxColumn)
                {
                    DataGridViewCheckBoxColumn checkboxSpalte = (DataGridViewCheckBoxColumn)spalte;
                    if (!aktKonfigTexte.Contains(checkboxSpalte.Name))
                    {
                        alteZusatzstoffSpalten.Add(checkboxSpalte);
                    }
                }
            }

            foreach (DataGridViewCheckBoxColumn checkboxSpalte in alteZusatzstoffSpalten)
            {
                dgvErgebnis.Columns.Remove(checkboxSpalte);
            }

            // The header text depends on the currently logged-in user's setting, not on the user
            // passed to the constructor.
            Benutzer benutzer = DB_Access.Abfragen.Benutzer.aktuellerBenutzer(context);

            foreach (Zusatzstoffe zusatzstoff in aktuelleKonfiguration)
            {
                DataGridViewCheckBoxColumn checkboxSpalte;

                // A column for this code already exists, so only its header is updated; the
                // dictionary must hold the same column under that code.
                if (dgvErgebnis.Columns.Contains(zusatzstoff.Kuerzel))
                {
                    checkboxSpalte = zusatzstoffSpalten[zusatzstoff.Kuerzel];
                    if (benutzer != null && benutzer.Benutzerdefinierte_Allergenkennzeichen)
                    {
                        checkboxSpalte.HeaderText = zusatzstoff.Kurzbezeichnung;
                    }
                    else
                    {
                        checkboxSpalte.HeaderText = zusatzstoff.Kuerzel;
                    }
                }
                else
                {
                    // Clones are bound by DataPropertyName to the additive code and named after
                    // it, which is how the removal check above and the Contains test recognise
                    // them on later calls.
                    checkboxSpalte = (DataGridViewCheckBoxColumn)colZusatzstoff.Clone();
                    checkboxSpalte.DataPropertyName = zusatzstoff.Kuerzel;
                    if (benutzer != null && benutzer.Benutzerdefinierte_Allergenkennzeichen)
                    {
                        checkboxSpalte.HeaderText = zusatzstoff.Kurzbezeichnung;
                    }
                    else
                    {
                        checkboxSpalte.HeaderText = zusatzstoff.Kuerzel;
                    }
                    checkboxSpalte.ToolTipText = zusatzstoff.Zusatzstoff_Bez;
                    checkboxSpalte.Name = zusatzstoff.Kuerzel;

                    zusatzstoffSpalten.Add(zusatzstoff.Kuerzel, checkboxSpalte);
                    dgvErgebnis.Columns.Add(checkboxSpalte);
                }
            }

            dgvErgebnis.DataSource = lebensmittelBindung;
        }
        #endregion

        #region Ereignisse

        private void dgvErgebnis_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The header text shows what a click will do: ☑ selects every row, ☐ clears the
            // selection.
            if (e.ColumnIndex == colAuswahl.Index)
            {
                if (colAuswahl.HeaderText == CHECKBOX_AKTIV) // alle Markieren.
                {
                    dgvErgebnis.SelectAll();
                }
                else // Alle abwählen.
                {
                    dgvErgebnis.ClearSelection();
                }
            }
            // Runs for any header click, so sorting by another column also brings the header text
            // up to date.
            setzeCheckboxHeader();
        }

        /// <summary>
        /// Aktualisiert den Text im Header der Checkbox-Spalte
        /// für den aktuellen Zustand der Auswahl
        /// </summary>
        private void setzeCheckboxHeader()
        {
            // With none or one row selected the header offers "select all"; with every row
            // selected it offers "clear"; any count in between leaves the text as it was.
            if (dgvErgebnis.SelectedRowsCount <= 1)
            {
                colAuswahl.HeaderText = CHECKBOX_AKTIV;
            }
            else if (dgvErgebnis.SelectedRowsCount == dgvErgebnis.Rows.Count)
            {
                colAuswahl.HeaderText = CHECKBOX_INAKTIV;
            }
        }

        private void dgvErgebnis_EigenerMouseDown(object sender, MouseEventArgs e)
        {
            // The hit test turns the pointer position into row and column indexes; header and
            // empty area give a row index below zero and are skipped.
            DataGridView.HitTestInfo info = dgvErgebnis.HitTest(e.X, e.Y);

            if ((info.RowIndex >= 0) && info.RowIndex < dgvErgebnis.RowCount)
            {
                // A left click in the selection column toggles that row alone, keeping other
                // selected rows; the handled flag stops the grid's default click from replacing
                // the selection.
                if (e.Button == MouseButtons.Left && info.ColumnIndex == colAuswahl.Index)
                {
                    ((HandledMouseEventArgs)e).Handled = true;
                    dgvErgebnis.SelectRow(info.RowIndex, !dgvErgebnis.IsRowSelected(info.RowIndex));
                }
                else if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
                {
                    // Double-click and drag only start on a row that is already selected.
                    if (dgvErgebnis.IsRowSelected(info.RowIndex))
                    {
                        // A left double-click opens the selection if an open handler is attached,
                        // otherwise it transfers it.
                        if (e.Clicks == 2 && e.Button == MouseButtons.Left)
                        {
                            if (OeffnenEventVorhanden && dgvErgebnis.SelectedRowsCount > 0)
                            {
                                eventFuerMarkierteAusloesen(oeffnenEventAusloesen);
                            }
                            else
                            {
                                eventFuerMarkierteAusloesen(uebertragenEventAusloesen);
                            }
                        }
                        else
                        {
                            // A single press on a selected row remembers the point; MouseMove or
                            // MouseLeave then decide whether a drag starts.
                            ziehAnfang = new Point(e.X, e.Y);
                        }

                        // After a left click the selection may have changed, so the header text is
                        // recomputed.
                        if (e.Button == MouseButtons.Left)
                        {
                            setzeCheckboxHeader();
                        }
                    }
                }
            }
        }

        private void dgvErgebnis_KeyDown(object sender, KeyEventArgs e)
        {
            // Insert, Delete, Ctrl+Y or Ctrl+Shift+Z, Ctrl+Z, Backspace, Enter and Ctrl+E match
            // the shortcut texts on the menu items.
            if (e.KeyCode == Keys.Insert)
            {
                vergleicheAusgewaehlte();
            }
            else if (e.KeyCode == Keys.Delete)
            {
                blendeAusgewaehlteAus();
            }
            else if ((e.KeyCode == Keys.Y && e.Control)
                || (e.Control && e.Shift && e.KeyCode == Keys.Z))
            {
                // Ctrl+Shift+Z is tested before plain Ctrl+Z, so with Shift held it redoes instead
                // of undoing.
                ausblendungWiederholen();
            }
            else if (e.KeyCode == Keys.Z && e.Control)
            {
                ausblendungRueckgaengig();
            }
            else if (e.KeyCode == Keys.Back)
            {
                alleEinblenden();
            }
            else if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                // Enter raises both the open and the transfer event for the selection, one after
                // the other.
                eventFuerMarkierteAusloesen(oeffnenEventAusloesen);
                eventFuerMarkierteAusloesen(uebertragenEventAusloesen);
                // Suppressing the key press keeps the grid from also moving the current cell down
                // a row.
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.E && e.Control)
            {
                // Ctrl+E runs the same export as the menu item.
                exportiereAusgewaehlte();
            }
        }

        private void exportierenLebensmittel(string pfad, int irgendwasButton)
        {
            try
            {
                // The numeric argument picks the export form: 1 means reduced table, 0 and any
                // other value mean full table.
                bool exportTabReduziert = false;

                if (irgendwasButton == 0)
                {
                    exportTabReduziert = false;
                }
                else if (irgendwasButton == 1)
                {
                    exportTabReduziert = true;
                }

                // The grid itself is passed to ExcelHelper.Create along with the path and the
                // sheet name.
                ExcelHelper test = new ExcelHelper();
                test.Create(pfad, "Lebensmittelliste", dgvErgebnis, exportTabReduziert);

                MessageBox.Show("Ausleitung erfolgreich abgeschlossen", "Erfolgreich");

            }
            catch (Exception ex)
            {
                // Any failure while writing the file is reported through the logger's message box
                // instead of being thrown to the caller.
                BrivoFen.TelrobexLogger.showMessage("Fehler beim Export der Lebensmittel", "Fehler", ex);
            }
        }

        private void dgvErgebnis_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the grid while a press on a selected row is pending starts the drag at once.
            if (ziehAnfang != null)
            {
                uebergebeGezogeneObjekte();
            }
        }

        private void uebergebeGezogeneObjekte()
        {
            // The pending start is cleared before DoDragDrop, so a later move or leave event
            // doesn't start a second drag; the selected foods are offered as a copy.
            ziehAnfang = null;
            dgvErgebnis.DoDragDrop(gibAusgewaehlteObjekte(), DragDropEffects.Copy);
        }

        private void dgvErgebnis_MouseMove(object sender, MouseEventArgs e)
        {
            // Without a left or right button held, no drag can be in progress, so a stale start
            // point is dropped.
            if (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right)
            {
                ziehAnfang = null;
            }
            setzeCheckboxHeader();

            // Moving into another row cancels the pending drag, so dragging across rows selects
            // instead of dragging.
            if (ziehAnfang != null)
            {
                DataGridView.HitTestInfo anfang = dgvErgebnis.HitTest(ziehAnfang.Value.X, ziehAnfang.Value.Y);
                DataGridView.HitTestInfo aktuell = dgvErgebnis.HitTest(e.X, e.Y);
                if (anfang.RowIndex != aktuell.RowIndex)
                {
                    ziehAnfang = null;
                }
            }
            if (ziehAnfang != null)
            {
                // Only horizontal distance counts: a press at X=10 starts the drag at X=12 or X=8,
                // since the difference reaches 2. With the right button any move within the row
                // starts it.
                if (Math.Abs(ziehAnfang.Value.X - e.X) >= ZIEHEN_STARTEN_DELTA 
                        || e.Button == MouseButtons.Right)
                {
                    uebergebeGezogeneObjekte();
                }
            }
        }

        private void dgvErgebnis_MouseUp(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo info = dgvErgebnis.HitTest(e.X, e.Y);

            // A right click on a row outside the selection selects that row alone first, so the
            // menu acts on what was clicked; a click inside the selection keeps it.
            if (e.Button == MouseButtons.Right)
            {
                if (info.RowIndex >= 0 && !dgvErgebnis.GetSelectedRowIndexes().Contains(info.RowIndex))
                {
                    dgvErgebnis.ClearSelection();
                    dgvErgebnis.SelectRow(info.RowIndex, true);
                }
                // The menu opens at the screen position of the cursor, and its Opening handler
                // sets which items are enabled.
                cmsAktionen.Show(Control.MousePosition);
            }
        }

        private void cmbProEinheitAnzeige_MouseHover(object sender, EventArgs e)
        {
            // The tooltip shows the selected unit's ToString text, which can be longer than the
            // abbreviation shown in the narrow box.
            ComboBox tempcmb = (ComboBox)sender;
            if (tempcmb.SelectedItem != null)
            {
                tltHinweis.SetToolTip(tempcmb, tempcmb.SelectedItem.ToString());
            }
        }

        private void cmbNaehrstoffschema_MouseHover(object sender, EventArgs e)
        {
            ComboBox tempcmb = (ComboBox)sender;
            // The tooltip repeats the schema name, which may be cut off in the box; for the empty
            // entry no tooltip is set.
            if (tempcmb.Text != String.Empty)
            {
                tltHinweis.SetToolTip(tempcmb, tempcmb.Text);
            }
        }

        private void cmbNaehrstoffschema_SelectedValueChanged(object sender, EventArgs e)
        {
            // mitID is used here, so for an unknown user nothing is stored, but the columns are
            // still rebuilt.
            ALLEVIO_SQL_DatabaseEntities context = ALLEVIO_SQL_DatabaseEntities.New();
            Benutzer benutzer = DB_Access.Abfragen.Benutzer.mitID(context, benutzerID);
            // Focus goes back to the grid, so keyboard shortcuts work right after choosing a
            // schema.
            dgvErgebnis.Focus();
            Object selectedItem = cmbNaehrstoffschema.SelectedItem;
            if (benutzer != null)
            {
                // A real schema is saved as the user's default by its ID; the empty entry clears
                // the default.
                if (selectedItem != null && selectedItem is Inhaltsstoff_Konfig)
                {
                    benutzer.Suche_Standard_Schema = ((Inhaltsstoff_Konfig)selectedItem).Inhaltstoff_Konfig_ID;
                    context.SaveChanges();
                }
                else if (selectedItem != null && selectedItem is String && (String)selectedItem == KEIN_SCHEMA)
                {
                    benutzer.Suche_Standard_Schema = null;
                    context.SaveChanges();
                }
            }
            // Returns at once while aktualisiereSchemas is refilling the list.
            erneuereSpaltenKonfiguration();

        }

        /// <summary>
        /// Übernimnt die Änderungen im ausgewählten Schema in die 
        /// Anzeige der Nährstoffspalten im dataGridView.
        /// </summary>
        private void erneuereSpaltenKonfiguration()
        {
            // Skipped while the schema combo box is being refilled; the selection made after
            // refilling triggers the real rebuild.
            if (!aktiveSpaltenErneuerung)
            {
                return;
            }

            Dictionary<string, NaehrstoffDaten> inhaltsstoffKuerzelWerte = NaehrstoffDatenFabrik.Instanz.getAlleInhaltsstoffe();
            EinheitenFabrik einheitenFabrik = EinheitenFabrik.Instanz;

            IList<DataGridViewColumn> neueSpalten = new List<DataGridViewColumn>();

            // The empty entry is a string, so it leaves the schema null and only the explicit
            // configurations apply.
            Inhaltsstoff_Konfig ausgewaehltesSchema = null;
            if (cmbNaehrstoffschema.SelectedItem != null && cmbNaehrstoffschema.SelectedItem is Inhaltsstoff_Konfig)
            {
                ausgewaehltesSchema = (Inhaltsstoff_Konfig)cmbNaehrstoffschema.SelectedItem;
            }

            NaehrstoffSpalte naehrstoffSpalte;
            NaehrstoffDaten inhaltsstoff;
            Einheit einheit;

            // Additives from the property and from the schema are merged with Union, which drops
            // repeated objects, then sorted with ZusatzstoffComparer.
            IEnumerable<Zusatzstoffe> angezeigteZusatzstoffspalten = zusatzstoffSpaltenKonfiguration;
            if (ausgewaehltesSchema != null)
            {
                angezeigteZusatzstoffspalten = angezeigteZusatzstoffspalten.Union(ausgewaehltesSchema.Inhaltsstoff_Zusatzstoff_Konfig.Select(zusatzstoff => zusatzstoff.Zusatzstoffe));
            }

            angezeigteZusatzstoffspalten = angezeigteZusatzstoffspalten.OrderBy(zusatzstoff => zusatzstoff, new ZusatzstoffComparer());

            // neueSpalten ends up as the full visible column order: the four fixed columns,
            // nutrients from NaehrstoffSpaltenKonfiguration in list order, nutrients from the
            // schema by Position, then additives.
            neueSpalten.Add(colAuswahl);
            neueSpalten.Add(colSchluessel);
            neueSpalten.Add(colName);
            neueSpalten.Add(colPortion);

            // Layout and binding updates pause while many columns change, and resume together at
            // the end.
            dgvErgebnis.SuspendLayout();
            lebensmittelBindung.deaktiviereAktualisierungen();

            // A nutrient listed twice is added once; the first entry decides its unit. Each
            // nutrient here must have a column from konfiguriereDgvErgebnis, otherwise the
            // dictionary lookup throws.
            foreach (KeyValuePair<NaehrstoffDaten, Einheit> werte in naehrstoffKonfiguration)
            {
                naehrstoffSpalte = naehrstoffSpalten[werte.Key];
                if (!neueSpalten.Contains(naehrstoffSpalte))
                {
                    if (naehrstoffSpalte.Einheit != werte.Value)
                    {
                        naehrstoffSpalte.Einheit = werte.Value;
                    }
                    neueSpalten.Add(naehrstoffSpalte);
                    // The binding is told the unit of each shown nutrient, so it supplies values
                    // in that unit.
                    lebensmittelBindung[werte.Key] = werte.Value;
                }
            }
            // Schema nutrients already taken from the explicit configuration are skipped, so that
            // configuration's unit wins. Example: configuration holds A in kJ, schema lists B at
            // position 1 and A at position 2; the result is A in kJ, then B in the schema's unit.
            // Every schema code must be known to NaehrstoffDatenFabrik.
            if (ausgewaehltesSchema != null)
            {
                foreach (Inhaltsstoff_Anzeige inhaltsstoff_anzeige in ausgewaehltesSchema.Inhaltsstoff_Anzeige.OrderBy(anzeige => anzeige.Position))
                {
                    inhaltsstoff = inhaltsstoffKuerzelWerte[inhaltsstoff_anzeige.Inh_Kuerzel];
                    naehrstoffSpalte = naehrstoffSpalten[inhaltsstoff];
                    if (!neueSpalten.Contains(naehrstoffSpalte))
                    {
                        einheit = einheitenFabrik.getEinheit(inhaltsstoff_anzeige.Inh_Einheit);
                        if (naehrstoffSpalte.Einheit != einheit)
                        {
                            naehrstoffSpalte.Einheit = einheit;
                        }
                        neueSpalten.Add(naehrstoffSpalte);
                        lebensmittelBindung[inhaltsstoff] = einheit;
                    }
                }
            }

            // Each additive needs a column in zusatzstoffSpalten under its code, otherwise the
            // lookup throws.
            foreach (Zusatzstoffe zusatzstoff in angezeigteZusatzstoffspalten)
            {
                neueSpalten.Add(zusatzstoffSpalten[zusatzstoff.Kuerzel]);
            }

            // Every column of the grid, templates included, is shown exactly when it is in the new
            // list; only differing values are written.
            for (int oldColIndex = dgvErgebnis.Columns.Count - 1; oldColIndex >= 0; oldColIndex--)
            {
                DataGridViewColumn spalte = dgvErgebnis.Columns[oldColIndex];
                Boolean visible = neueSpalten.Contains(spalte);

                if (spalte.Visible != visible)
                {
                    spalte.Visible = visible;
                }
            }

            // Display indexes follow the list order, position 0 first, so the order shown matches
            // the order built above.
            for (int columnOrderIndex = 0; columnOrderIndex < neueSpalten.Count; columnOrderIndex++)
            {
                if (neueSpalten[columnOrderIndex].DisplayIndex != columnOrderIndex)
                {
                    neueSpalten[columnOrderIndex].DisplayIndex = columnOrderIndex;
                }
            }

            lebensmittelBindung.aktiviereAktualiserungen();
            dgvErgebnis.ResumeLayout();
        }

        private void cmbProEinheitAnzeige_SelectedValueChanged(object sender, EventArgs e)
        {
            // Focus returns to the grid after a unit is chosen.
            dgvErgebnis.Focus();
            Einheit einheit = (Einheit)cmbProEinheit.SelectedItem;
            // The current amount object is kept when the new unit is compatible with it; otherwise
            // the stored entry of the matching family is taken. Example: 250 typed for gram, then
            // Portion shows 1 (its initial value), and back to gram shows 250.
            if (aktuellerProWert == null || !aktuellerProWert.istKompatibel(einheit))
            {
                aktuellerProWert = sucheEinheitenWert(proWerte, einheit);
            }
            // The unit is set even when the object was kept, so switching between compatible units
            // changes the unit on the same stored amount.
            aktuellerProWert.Einheit = einheit;
            // The binding gets the amount and unit together; the text box is then set to the
            // amount, which runs its TextChanged validation.
            lebensmittelBindung.BezugsEinheitenWert = aktuellerProWert;
            txbProMenge.Text = aktuellerProWert.Wert.ToString(ZAHLENFORMAT);
        }

        private EinheitenWert sucheEinheitenWert(IList<EinheitenWert> einheitenWerte, Einheit einheit)
        {
            int i;

            // Linear search for the first entry compatible with the unit; null when none of them
            // is.
            for (i = 0; i < einheitenWerte.Count && !einheitenWerte[i].istKompatibel(einheit); i++)
            {
            }

            if (i < einheitenWerte.Count)
            {
                return (einheitenWerte[i]);
            }
            else
            {
                return null;
            }
        }

        private void txbProMengeAnzeige_TextChanged(object sender, EventArgs e)
        {
            double wert;
            // Parsing uses the current culture's number format.
            Boolean okay = double.TryParse(txbProMenge.Text, out wert);
            // Read as (parsed and not negative) or empty. An empty box counts as amount 0 and is
            // accepted, so the user can delete the text before typing.
            if (okay && wert >= 0 || txbProMenge.Text == String.Empty)
            {
                if (!okay)
                {
                    wert = 0;
                }
                // The amount is written into the shared object, which is also the proWerte entry,
                // so the value stays with its unit family.
                aktuellerProWert.Wert = wert;
                lebensmittelBindung.BezugsEinheitenWert = aktuellerProWert;
            }
            else
            {
                // Bad input such as "abc" or "-5" puts the previous amount back, for example
                // "100"; setting Text runs this handler again, which then accepts the valid text.
                wert = aktuellerProWert.Wert;
                txbProMenge.Text = wert.ToString(ZAHLENFORMAT);
            }
        }
        #endregion

        #region Ereignisse ContextMenu

        private void cmsAktionen_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Items acting on the selection need at least one selected row.
            Boolean verfuegbar = dgvErgebnis.SelectedRowsCount > 0;
            tsiAuswahlAnzeigen.Enabled = verfuegbar;
            tsiAusblenden.Enabled = verfuegbar;
            // Undo and redo follow how many steps the binding holds in each direction; "show all"
            // needs hidden rows.
            tsiRueckgaengig.Enabled = lebensmittelBindung.AnzahlVorherigerAuswahlen > 0;
            tsiWiederholen.Enabled = lebensmittelBindung.AnzahlNaechsterAuswahlen > 0;
            tsiAlleEinblenden.Enabled = lebensmittelBindung.AusgeblendeteVorhanden;

            // Open, transfer and delete are only visible when a handler for that event is
            // attached. Open needs exactly one row, transfer and delete at least one; export needs
            // at least one row in the binding.
            tsiOeffnen.Visible = OeffnenEventVorhanden;
            tsiOeffnen.Enabled = dgvErgebnis.SelectedRowsCount == 1;
            tsiUebertragen.Visible = UebertragenEventVorhanden;
            tsiUebertragen.Enabled = verfuegbar;
            tsiExportieren.Enabled = lebensmittelBindung.Count > 0;

            tssExportAenderung.Visible = LoeschenEventVorhanden;
            tsiLoeschen.Visible = LoeschenEventVorhanden;
            tsiLoeschen.Enabled = verfuegbar;
        }

        private void tsiAuswahlAnzeigen_Click(object sender, EventArgs e)
        {
            vergleicheAusgewaehlte();
        }

        private void tsiAusblenden_Click(object sender, EventArgs e)
        {
            blendeAusgewaehlteAus();
        }

        private void tsiRueckgaengig_Click(object sender, EventArgs e)
        {
            ausblendungRueckgaengig();
        }

        private void tsiWiederholen_Click(object sender, EventArgs e)
        {
            ausblendungWiederholen();
        }

        private void tsiAlleEinblenden_Click(object sender, EventArgs e)
        {
            alleEinblenden();
        }

        private void tsiOeffnen_Click(object sender, EventArgs e)
        {
            eventFuerMarkierteAusloesen(oeffnenEventAusloesen);
        }

        private void tsiUebertragen_Click(object sender, EventArgs e)
        {
            eventFuerMarkierteAusloesen(uebertragenEventAusloesen);
        }

        private void tsiExportieren_Click(object sender, EventArgs e)
        {
            exportiereAusgewaehlte();
        }

        private void tsiLoeschen_Click(object sender, EventArgs e)
        {
            eventFuerMarkierteAusloesen(loeschenEventAusloesen);
        }

        #endregion
        #endregion
    }
}

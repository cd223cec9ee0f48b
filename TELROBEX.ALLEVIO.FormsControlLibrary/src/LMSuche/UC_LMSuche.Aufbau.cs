/*
 * Builds and drives a food and recipe search view. The constructor creates a database context,
 * loads the user, sets the mode and fills the additive, allergen, unit and template lists, then
 * runs a first search. The Konfiguration property reads every filter control into a
 * SuchKonfiguration, or writes one back into the controls. starteSuche hands that configuration to
 * the Suche object and gives its result to both the grid view and the tree view.
 * aktualisiereAnzeige reacts to change flags: it renews the shared context and user, then reloads
 * only the lists that the flags affect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.Lib.Einheiten;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.DB_Access.Abfragen;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.Lib.LMSuche;

using Zusatzstoffe = TELROBEX.ALLEVIO.DB_Access.Zusatzstoffe;
using BenutzerAbfragen = TELROBEX.ALLEVIO.DB_Access.Abfragen.Benutzer;

namespace TELROBEX.ALLEVIO.FormsControlLibrary.LMSuche
{
    /// <summary>
    /// Das MVC-View zur Suchoberfläche.
    /// </summary>
	public partial class UC_LMSuche : UC_Vorlage
	{
        #region Events
        /// <summary>
        /// Löst das Event der untergordneten View Arten aus.
        /// </summary>
        public event LebensmittelEventHandler Oeffnen 
        {
            // The handler is attached to both gridAnsicht and baumAnsicht, so a subscriber gets
            // the event whichever view is visible; the remove accessor must detach from the same
            // two views.
            add           
			 {
                gridAnsicht.Oeffnen += value;
                baumAnsicht.Oeffnen += value;
            }
            remove
            {
                gridAnsicht.Oeffnen -= value;
                baumAnsicht.Oeffnen -= value;
            }
        }

        /// <summary>
        /// Löst das Event der untergordneten View Arten aus.
        /// </summary>
        public event LebensmittelEventHandler Uebertragen
        {
            // Forwards to both child views in the same way as Oeffnen, so one subscription covers
            // the list view and the tree view.
            add
            {
                gridAnsicht.Uebertragen += value;
                baumAnsicht.Uebertragen += value;
            }
            remove
            {
                gridAnsicht.Uebertragen -= value;
                baumAnsicht.Uebertragen -= value;
            }
        }
        #endregion Events

        #region Konstruktoren
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="modus">Der Such-Modus</param>
        public UC_LMSuche(SuchModus modus) : this(modus, TELROBEX.ALLEVIO.TELROBEXSystem.SystemVariablen.Benutzer_ID) { }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="modus">Der Such-Modus</param>
        /// <param name="benutzerID">Die ID des verwendeten Benutzers</param>
        public UC_LMSuche(SuchModus modus, int benutzerID)
        {
            // Must run first, because every later step, including the Modus setter, reads or
            // changes designer-created controls such as gridAnsicht, cmbVorlage and the group
            // boxes.
            this.InitializeComponent();

            // This context serves the user lookup, the additive and allergen queries and the
            // template lists; aktualisiereAnzeige replaces it when data changes.
            this.context = ALLEVIO_SQL_DatabaseEntities.New();
            // The user is looked up through this context by benutzerID; later refreshes reload it
            // by its Kontakt_ID.
            this.benutzer = BenutzerAbfragen.mitIDOderNeu(this.context, benutzerID);
            // Assigned through the property so that the setter validates the enum value and shows,
            // hides, checks and enables the mode-dependent controls.
            this.Modus = modus;
            // The grid is the initial view; the Darstellung getter identifies the view by
            // comparing against these two instances.
            this.aktuelleAnsicht = this.gridAnsicht;

            this.aktiveFilterWahl = true;
            this.naehrstoffEingaben = new List<UC_NaehrstoffSuchEingabe>();
            // The template form is created here because the AktualisiereSeiteFunctionPointer
            // setter forwards to it and would fail on a null field.
            this.frmVorlagen = new Form_Suchvorlagen(this.benutzer.Kontakt_ID);
            // Both selection dictionaries must exist before initialisiereZusatzstoffe and
            // initialisiereAllergene run, because those methods enumerate them to drop selections
            // whose entries are no longer in the database.
            this.zusatzstoffAuswahlen = new Dictionary<Zusatzstoffe, UC_ZusatzstoffAuswahl>();
            this.allergenAuswahlen = new Dictionary<Zusatzstoffe, UC_ZusatzstoffAuswahl>();

            this.initialisiereZusatzstoffe();
            this.initialisiereAllergene();
            // The template name length follows the size of the Name column of LM_Suchfilter as
            // reported by the context, falling back to 50 characters when no length is returned.
            this.cmbVorlage.MaxLength = this.context.GetMaxLength("LM_Suchfilter", "Name") ?? 50;
            this.initialisiereProWerte();
            this.neueNaehrstoffEingabe();
            this.befuelleListen();
            this.initialisiereSuchraumListe();
            this.initialisiereComboBoxen();

            // Without the GV licence feature, the additive tab page is removed from the settings
            // tab control.
            if (!TELROBEX.ALLEVIO.TELROBEXSystem.LizenzFeatures.IstGVlizenz)
            { this.tcErweiterteEinstellungen.TabPages.Remove(this.tabZusatzstoffe); }

            // Suche receives its own new context rather than this.context; after the first
            // qualifying refresh in aktualisiereAnzeige, both use the same context.
            this.suche = new Lib.LMSuche.Suche(ALLEVIO_SQL_DatabaseEntities.New());
            this.suche.Benutzer = this.benutzer;

            // starteSuche reads the Konfiguration getter, so every list and combo box above must
            // already be filled before the initial search runs.
            this.starteSuche();
        }
        #endregion Konstruktoren

        #region public-Methoden & -Eigenschaften

        /// <summary>
        /// Die SuchkomponentenController-Funktion, die beim durchsuchen der Lebensmittel-Collection aufgerufen wird, nachdem ein Lebensmittel gefunden wurde.
        /// </summary>
        /// <remarks>
        /// Überschreibt das Geerbte, jedoch wird der SeitenController Pointer weitergereicht.
        /// </remarks>
        public new System.Delegate AktualisiereSeiteFunctionPointer
        {
            // The property is declared with new, so it hides the inherited member. Code that
            // assigns through a UC_Vorlage reference reaches the base property and bypasses this
            // forwarding setter.
            get { return this.aktualisiereSeiteFunctionPointer; }
            set
            {
                // The template form gets the same delegate, so it can trigger the same page
                // refresh as this view.
                this.frmVorlagen.AktualisiereSeiteFunctionPointer = value;
                this.aktualisiereSeiteFunctionPointer = value;
            }
        }

        /// <summary>
        /// Liefert oder setzt die Art der Darstellung der Suchergebnisse.
        /// </summary>
        public SuchErgebnisDarstellung Darstellung
        {
            get
            {
                // Maps the active view instance to the enum; if aktuelleAnsicht is neither child
                // view, the getter throws InvalidOperationException.
                if (this.aktuelleAnsicht == this.baumAnsicht)
                    { return SuchErgebnisDarstellung.Baumansicht; }
                else if (this.aktuelleAnsicht == this.gridAnsicht)
                    { return SuchErgebnisDarstellung.Listenansicht; }

                throw new InvalidOperationException("Eine ungültige Ansicht ist aktiv.");
            }
            set
            {
                // Undefined enum values are rejected. Requesting the view that is already active
                // changes nothing, so visibility is only toggled on a real switch and only one
                // view is visible at a time.
                if (!Enum.IsDefined(typeof(SuchErgebnisDarstellung), value))
                    { throw new ArgumentException("Die gewählte Darstellung ist ungültig!"); }

                if ((value == SuchErgebnisDarstellung.Listenansicht) && (this.aktuelleAnsicht != this.gridAnsicht))
                {
                    this.baumAnsicht.Visible = false;
                    this.gridAnsicht.Visible = true;
                    this.aktuelleAnsicht = this.gridAnsicht;
                }
                else if ((value == SuchErgebnisDarstellung.Baumansicht) && (this.aktuelleAnsicht != this.baumAnsicht))
                {
                    this.gridAnsicht.Visible = false;
                    this.baumAnsicht.Visible = true;
                    this.aktuelleAnsicht = this.baumAnsicht;
                }
            }
        }

        /// <summary>
        /// Der Such-Modus.
        /// </summary>
        public SuchModus Modus
        {
            get { return this.modus; }
            private set
            {
                // Example traces: Schnellsuche shows both group boxes and the actions button, and
                // leaves both checkboxes unchecked and editable. Rezeptsuche shows only gbRezepte
                // and checks the recipe box but disables it. Lebensmittelsuche hides both boxes
                // and checks the food box but disables it.
                if (!Enum.IsDefined(typeof(SuchModus), value))
                    { throw new ArgumentException("Ungültiger Such-Modus!"); }

                this.gbRezepte.Visible = (value == SuchModus.Schnellsuche) || (value == SuchModus.Rezeptsuche);
                this.gbLebensmittel.Visible = value == SuchModus.Schnellsuche;
                this.chbInRezepteSuchen.Checked = (value == SuchModus.Rezeptsuche) && (value != SuchModus.Lebensmittelsuche);
                this.chbInLebensmittelSuchen.Checked = (value == SuchModus.Lebensmittelsuche) && (value != SuchModus.Rezeptsuche);

                this.chbInRezepteSuchen.Enabled = value == SuchModus.Schnellsuche;
                this.chbInLebensmittelSuchen.Enabled = value == SuchModus.Schnellsuche;
                this.btnAktionen.Visible = value == SuchModus.Schnellsuche;

                // The setter is private, so the mode is fixed once the constructor has set it.
                this.modus = value;
            }
        }

        /// <summary>
        /// Aktualisiert die Anzeige.
        /// </summary>
        /// <param name="sender">Die aktualisierende Komponente.</param>
        /// <param name="flags">Die vorgenommenen Änderungen am Datenbestand.</param>
        public override void aktualisiereAnzeige(Control sender, List<Aktualisieren> flags)
        {            
            // The base class handles the flags first; the steps below only add work for this view.
            base.aktualisiereAnzeige(sender, flags);

            // Any of these flags discards the old context and reloads the user by its Kontakt_ID.
            // Suche gets the same new context, so later searches and the list reloads below read
            // current data.
            if (flags.Contains(Aktualisieren.Benutzer) || flags.Contains(Aktualisieren.Rechte) ||
                flags.Contains(Aktualisieren.Sammlungen) || flags.Contains(Aktualisieren.Untergruppen) ||
                flags.Contains(Aktualisieren.KlientSuche) || flags.Contains(Aktualisieren.Klientdaten) ||
                flags.Contains(Aktualisieren.LMkategoriensuche) || flags.Contains(Aktualisieren.Lebensmittelsuche) ||
                flags.Contains(Aktualisieren.RezeptSuche) || flags.Contains(Aktualisieren.SpeisenplanSuche) ||
                flags.Contains(Aktualisieren.LMSchnellsuche) || flags.Contains(Aktualisieren.Suchvorlagen) ||
                flags.Contains(Aktualisieren.Zusatzstoffe) || flags.Contains(Aktualisieren.InhKonfig))
            {
                this.context = ALLEVIO_SQL_DatabaseEntities.New();
                this.benutzer = BenutzerAbfragen.mitIDOderNeu(this.context, this.benutzer.Kontakt_ID);
                this.suche.Context = this.context;
            }
            // Only the template combo box depends on Suchvorlagen, so it is rebuilt only for that
            // flag.
            if (flags.Contains(Aktualisieren.Suchvorlagen))
            { this.erneuereCmbVorlagen(); }
            if (flags.Contains(Aktualisieren.InhKonfig))
            { this.gridAnsicht.aktualisiereSchemas(); }

            // Both flags also satisfy the first condition, so the context has already been renewed
            // and the dictionaries are reloaded from fresh data before the columns are rebuilt.
            if (flags.Contains(Aktualisieren.Zusatzstoffe) || flags.Contains(Aktualisieren.InhKonfig))
            {
                this.initialisiereZusatzstoffe();
                this.initialisiereAllergene();
                this.gridAnsicht.erneuereZusatzstoffSpalten();
                this.erneuereZusatzstoffSpalten();
            }

            // These flags affect the collection, group, menu plan and client lists, so
            // befuelleListen runs only for them.
            if (flags.Contains(Aktualisieren.Benutzer) || flags.Contains(Aktualisieren.Rechte) ||
                flags.Contains(Aktualisieren.Sammlungen) || flags.Contains(Aktualisieren.Untergruppen) ||
                flags.Contains(Aktualisieren.KlientSuche) || flags.Contains(Aktualisieren.Klientdaten) ||
                flags.Contains(Aktualisieren.SpeisenplanSuche))
            { this.befuelleListen(); }
        }

        /// <summary>
        /// Liefert oder setzt die Oberflächenkonfiguration mit der aktuellen Suche.
        /// </summary>
        public SuchKonfiguration Konfiguration
        {
            get
            {
                // Builds a new configuration from the current state of the controls on every read,
                // so each call returns a separate snapshot.
                SuchKonfiguration konfig = new SuchKonfiguration();
                NaehrstoffSuchFilter filter;
                NaehrstoffFilterBezug bezug;
                double menge;
                // The amount is parsed with the current culture. If the text cannot be parsed, for
                // example when it is empty, bezug stays null and no nutrient filter is added at
                // all.
                bool mengeIstGueltig = double.TryParse(this.txbProMenge.Text, out menge);
                object item = this.cmbProEinheit.SelectedItem;

                konfig.Suchbegriff = this.txbSuche.Text;
                bezug = null;

                // Example: amount "100" with Gramm selected gives
                // NaehrstoffFilterGewichtsBezug(100, Gramm); Portion ignores the chosen unit and
                // keeps only the amount.
                if (mengeIstGueltig)
                {
                    if (item is GewichtsEinheit)
                        { bezug = new NaehrstoffFilterGewichtsBezug(menge, (GewichtsEinheit)item); }
                    else if (this.cmbProEinheit.SelectedItem is EnergieEinheit)
                        { bezug = new NaehrstoffFilterEnergieBezug(menge, (EnergieEinheit)item); }
                    else if (this.cmbProEinheit.SelectedItem is Portion)
                        { bezug = new NaehrstoffFilterPortionsBezug(menge); }
                }

                // Naehrstoffe hinzufügen
                if (bezug != null)
                {
                    // All nutrient filters that are not ratio filters share this single bezug
                    // instance.
                    foreach (var naehrstoff in this.naehrstoffEingaben)
                    {
                        // Input rows with no nutrient selected are skipped, so an empty trailing
                        // row adds no filter.
                        if (naehrstoff.Naehrstoff != null)
                        {
                            // A row whose unit is a VerhaeltnisEinheit gets
                            // NaehrstoffFilterOhneBezug instead of the shared reference amount.
                            if (naehrstoff.Einheit is VerhaeltnisEinheit)
                                { filter = new NaehrstoffSuchFilter(naehrstoff.Naehrstoff, naehrstoff.Vergleich, new NaehrstoffFilterOhneBezug()); }
                            else
                                { filter = new NaehrstoffSuchFilter(naehrstoff.Naehrstoff, naehrstoff.Vergleich, bezug); }

                            filter.Einheit = naehrstoff.Einheit;
                            filter.Menge = naehrstoff.Menge;
                            konfig.NaehrstoffFilterHinzufuegen(filter);
                        }
                    }
                }

                // Additives and allergens are both stored through ZusatzstoffHinzufuegen, keyed by
                // Kuerzel. The setter separates them again by looking each key up in both
                // dictionaries.
                foreach (var az in this.zusatzstoffAuswahlen)
                    { konfig.ZusatzstoffHinzufuegen(az.Key.Kuerzel, az.Value.Enthalten); }
                foreach (var allergen in this.allergenAuswahlen)
                    { konfig.ZusatzstoffHinzufuegen(allergen.Key.Kuerzel, allergen.Value.Enthalten); }

                // Each search-area restriction currently in suchraum is copied into the
                // configuration.
                foreach (SuchraumEingrenzung bereich in this.suchraum)
                    { konfig.SuchraumHinzufuegen(bereich); }

                // EnstellungsFlags setzen
                konfig.Einstellungen = 0;
                // The mode forces the flag: in Rezeptsuche, REZEPTE_SUCHEN is set even when the
                // checkbox is unchecked; Lebensmittelsuche does the same for LEBENSMITTEL_SUCHEN.
                if (this.chbInRezepteSuchen.Checked || (this.modus == SuchModus.Rezeptsuche))
                    { konfig.Einstellungen |= EinstellungsFlags.REZEPTE_SUCHEN; }
                if (this.chbInLebensmittelSuchen.Checked || (this.modus == SuchModus.Lebensmittelsuche))
                    { konfig.Einstellungen |= EinstellungsFlags.LEBENSMITTEL_SUCHEN; }
                if (this.chbInVariationen.Checked)
                    { konfig.Einstellungen |= EinstellungsFlags.VARIATIONEN_SUCHEN; }
                if (this.chbInRezeptenVerwendete.Checked)
                    { konfig.Einstellungen |= EinstellungsFlags.NUR_IN_REZEPTEN_VERWENDETE; }
                if (this.chbInBLSSchluesselSuchen.Checked)
                    { konfig.Einstellungen |= EinstellungsFlags.SUCHBEGRIFF_IN_BLS_SCHLUESSEL; }
                if (this.chbInNamenSuchen.Checked)
                    { konfig.Einstellungen |= EinstellungsFlags.SUCHBEGRIFF_IN_NAMEN; }
                if (this.chbInBeschreibung.Checked)
                    { konfig.Einstellungen |= EinstellungsFlags.SUCHBEGRIFF_IN_BESCHREIBUNG; }
                if (this.chbInZubereitung.Checked)
                    { konfig.Einstellungen |= EinstellungsFlags.SUCHBEGRIFF_IN_ZUBEREITUNG; }
                if (this.chbInAnrichtinformation.Checked)
                    { konfig.Einstellungen |= EinstellungsFlags.SUCHBEGRIFF_IN_ANRICHTINFORMATION; }
                if (this.chbSynonymeVerwenden.Checked)
                    { konfig.Einstellungen |= EinstellungsFlags.SYNONYME_VERWENDEN; }

                return konfig;
            }
            set
            {
                // A null configuration is rejected before any control is touched.
                if (value == null)
                    { throw new ArgumentNullException("Die Konfiguration darf nicht null sein!"); }

                // The configuration supplies the nutrient filter list to restore and the reference
                // amount.
                IList<NaehrstoffSuchFilter> filter = value.GibNaehrstoffFilterListe();
                // If the configuration has no Bezug, it defaults to 100 of STANDARD_PRO_EINHEIT.
                // The cast requires that constant to be a GewichtsEinheit; otherwise it throws
                // InvalidCastException.
                NaehrstoffFilterBezug bezug = value.Bezug ?? new NaehrstoffFilterGewichtsBezug(100, (GewichtsEinheit)STANDARD_PRO_EINHEIT);

                this.txbSuche.Text = value.Suchbegriff;
                // The flag stays off while the nutrient inputs and the per unit are rewritten and
                // is set again afterwards; the columns are rebuilt once at the end.
                this.aktiveSpaltenErneuerung = false;

                // Clears the current nutrient input rows before the filters from the configuration
                // are written into the list.
                this.entferneAlleNaehrstoffEingaben();

                // Indexing requires naehrstoffEingaben to hold at least filter.Count rows after
                // the removal; a List index at or beyond Count throws ArgumentOutOfRangeException.
                // Only the configuration-wide Bezug is restored, not a per-filter one.
                for (int i = 0; i < filter.Count; i++)
                {
                    this.naehrstoffEingaben[i].Naehrstoff = filter[i].Naehrstoff;
                    this.naehrstoffEingaben[i].Vergleich = filter[i].Vergleich;
                    this.naehrstoffEingaben[i].Einheit = filter[i].Einheit;
                    this.naehrstoffEingaben[i].Menge = filter[i].Menge;
                }
                // Resets proWerte to the three defaults before the per unit is selected.
                this.initialisiereProWerte();
                // The unit follows the type of the reference: weight and energy references restore
                // their unit, a portion reference selects Portion.Instanz, and any other reference
                // falls back to the standard unit.
                if (bezug is NaehrstoffFilterGewichtsBezug)
                    { this.cmbProEinheit.SelectedItem = ((NaehrstoffFilterGewichtsBezug)bezug).Einheit; }
                else if (bezug is NaehrstoffFilterEnergieBezug)
                    { this.cmbProEinheit.SelectedItem = ((NaehrstoffFilterEnergieBezug)bezug).Einheit; }
                else if (bezug is NaehrstoffFilterPortionsBezug)
                    { this.cmbProEinheit.SelectedItem = Portion.Instanz; }
                else
                    { this.cmbProEinheit.SelectedItem = STANDARD_PRO_EINHEIT; }                    
                // Example: with the default reference, the text becomes 100 formatted with
                // ZAHLENFORMAT.
                this.txbProMenge.Text = bezug.Menge.ToString(ZAHLENFORMAT);

                this.aktiveSpaltenErneuerung = true;

                // Existing selections are cleared. Each key is looked up in both dictionaries: a
                // Kuerzel found in neither is dropped silently, and one found in both is added to
                // both lists.
                this.zusatzstoffAuswahlenEntfernen();
                this.allergenAuswahlenEntfernen();
                Zusatzstoffe az = null;
                foreach (var kv in value.GibZusatzstoffListe())
                {
                    az = null;
                    this.zusatzstoffe.TryGetValue(kv.Key, out az);
                    if (az != null)
                        { this.zusatzstoffAuswahlHinzufuegen(az, kv.Value); }
                    az = null;
                    this.allergene.TryGetValue(kv.Key, out az);
                    if (az != null)
                        { this.allergenAuswahlHinzufuegen(az, kv.Value); }
                }

                // Binding is suspended while the list is cleared and refilled, and resumed once
                // all restrictions are added.
                this.suchraum.SuspendBinding();
                this.suchraum.Clear();
                foreach (SuchraumEingrenzung eingrenzung in value.GibAlleSuchraeume())
                    { this.suchraum.Add(eingrenzung); }
                this.suchraum.ResumeBinding();

                // The search-area entry boxes are emptied, because the loaded configuration
                // defines the restrictions only through suchraum.
                this.txbSammlung.Text = string.Empty;
                this.txbHauptgruppe.Text = string.Empty;
                this.txbUntergruppe.Text = string.Empty;
                this.txbSpeisenplan.Text = string.Empty;
                this.txbKlient.Text = string.Empty;
                this.txbVorauswahl.Text = string.Empty;

                // The mode overrides the stored flags. Example: a configuration with only
                // LEBENSMITTEL_SUCHEN loaded in Rezeptsuche checks recipes and unchecks food.
                this.chbInRezepteSuchen.Checked = ((value.Einstellungen.HasFlag(EinstellungsFlags.REZEPTE_SUCHEN)) || (this.modus == SuchModus.Rezeptsuche))
                                                  && (this.modus != SuchModus.Lebensmittelsuche);
                this.chbInLebensmittelSuchen.Checked = ((value.Einstellungen.HasFlag(EinstellungsFlags.LEBENSMITTEL_SUCHEN)) || (this.modus == SuchModus.Lebensmittelsuche))
                                                        && (this.modus != SuchModus.Rezeptsuche);
                this.chbInVariationen.Checked = value.Einstellungen.HasFlag(EinstellungsFlags.VARIATIONEN_SUCHEN);
                this.chbInRezeptenVerwendete.Checked = value.Einstellungen.HasFlag(EinstellungsFlags.NUR_IN_REZEPTEN_VERWENDETE);
                this.chbInBLSSchluesselSuchen.Checked = value.Einstellungen.HasFlag(EinstellungsFlags.SUCHBEGRIFF_IN_BLS_SCHLUESSEL);
                this.chbInNamenSuchen.Checked = value.Einstellungen.HasFlag(EinstellungsFlags.SUCHBEGRIFF_IN_NAMEN);
                this.chbInBeschreibung.Checked = value.Einstellungen.HasFlag(EinstellungsFlags.SUCHBEGRIFF_IN_BESCHREIBUNG);
                this.chbInZubereitung.Checked = value.Einstellungen.HasFlag(EinstellungsFlags.SUCHBEGRIFF_IN_ZUBEREITUNG);
                this.chbInAnrichtinformation.Checked = value.Einstellungen.HasFlag(EinstellungsFlags.SUCHBEGRIFF_IN_ANRICHTINFORMATION);
                this.chbSynonymeVerwenden.Checked = value.Einstellungen.HasFlag(EinstellungsFlags.SYNONYME_VERWENDEN);

                // The nutrient and additive columns are rebuilt once, after all controls hold the
                // new values.
                this.erneuereNaehrstoffSpalten();
                this.erneuereZusatzstoffSpalten();
            }
        }
        
        /// <summary>
        /// Liefert, ob in der aktuellen Ansicht eine Auswahl vorhanden ist.
        /// </summary>
        public bool AuswahlVorhanden
        {
            // Delegates to whichever view is active, so the answer changes when Darstellung
            // switches.
            get { return this.aktuelleAnsicht.AuswahlVorhanden; }
        }
        
        /// <summary>
        /// Exportiert alle ausgewählten Objekte.
        /// </summary>
        public void exportiereAusgewaehlte()
        {
            // Export exists only for the grid view; when the tree view is active, the call does
            // nothing.
            if (this.aktuelleAnsicht == this.gridAnsicht)
            { this.gridAnsicht.exportiereAusgewaehlte(); }
        }

        /// <summary>
        /// Löscht alle ausgewählten Objekte.
        /// </summary>
        public void loescheAusgewaehlte()
            { this.loeschenLebensmittel(this.aktuelleAnsicht.gibAusgewaehlteObjekte()); }

        /// <summary>
        /// Erzeugt einen anhand der ausgewählten Objekte einen WHERE Teil für ein SQL-Statement
        /// </summary>
        /// <returns>Der zusammengesetzte String</returns>
        public string erzeugeWhereStringFuerExport()
        {
            // Builds an OR chain of LM_ID comparisons. Example: two non-BLS selections with IDs 12
            // and 37 give "it.LM_ID = 12 OR it.LM_ID = 37".
            string where = string.Empty;
            string nichtExport = string.Empty;

            foreach (BLS_LM_Inhaltstoffe blsLM in this.aktuelleAnsicht.gibAusgewaehlteLebensmittel())
            {
                // 4 = BLS-Sammlung
                if (blsLM.LM_Sammlung_ID != 4)
                {
                    // The separator is added only between clauses, so the string never starts or
                    // ends with OR.
                    if (where.Length > 0) { where = where + " OR "; }
                    where = where + "it.LM_ID = " + blsLM.LM_ID;
                }
                else
                {
                    // Names of skipped BLS foods are collected, one per line, for the confirmation
                    // message.
                    nichtExport = nichtExport + blsLM.LM_Name + Environment.NewLine;
                }
            }

            // With no BLS items selected, the chain is returned without a prompt; with no
            // selection at all, the result is an empty string.
            if (nichtExport.Length > 0)
            {
                // Any single clause is longer than four characters, so this checks that at least
                // one exportable item exists. If only BLS items were selected, an Exception aborts
                // the export.
                if (where.Length > 4)
                {
                    DialogResult antwort = MessageBox.Show("Folgende Lebensmittel aus dem BLS-Bestand werden nicht exportiert: \n" + nichtExport + "\nExport trotzdem fortfahren?",
                                                           string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question); 
                    // Declining the prompt returns an empty string rather than a partial
                    // condition.
                    if (antwort == DialogResult.No) { where = string.Empty; }
                }
                else { throw new Exception("Export abgebrochen da BLS Lebensmittel nicht exportiert werden."); }
            }
            // The caller receives either the full OR chain or an empty string.
            return where;
        }
        #endregion public-Methoden & -Eigenschaften
        #region private-Methoden

        /// <summary>
        /// Initialisiert die Zusatzstoff-Liste
        /// </summary>
        private void initialisiereZusatzstoffe()
        {
            // Stale selections are first collected in a separate list, because removing entries
            // from zusatzstoffAuswahlen while enumerating it would throw
            // InvalidOperationException.
            IList<UC_ZusatzstoffAuswahl> nichtMehrBenoetigterAZ = new List<UC_ZusatzstoffAuswahl>();

            // Only non-allergen additives are queried. AsEnumerable moves the ordering into
            // memory, because LINQ to Entities cannot translate a custom IComparer such as
            // ZusatzstoffComparer.
            var azListe = this.context.Zusatzstoffe
                              .Where(zusatzstoff => !zusatzstoff.Ist_Allergen)
                              .AsEnumerable()
                              .OrderBy(zusatzstoff => zusatzstoff, new ZusatzstoffComparer());
            
            // The dictionary is created on the first call and cleared on refreshes. A duplicate
            // Kuerzel makes Add throw ArgumentException.
            if (this.zusatzstoffe == null) { this.zusatzstoffe = new Dictionary<string, Zusatzstoffe>(); }
            else { this.zusatzstoffe.Clear(); }

            foreach (var az in azListe)
                { this.zusatzstoffe.Add(az.Kuerzel, az); }

            // A selection is stale when its Kuerzel is missing from the freshly loaded additives;
            // its control is also removed from the panel.
            foreach (var azAuswahl in this.zusatzstoffAuswahlen)
            {
                if (!this.zusatzstoffe.ContainsKey(azAuswahl.Key.Kuerzel))
                    { nichtMehrBenoetigterAZ.Add(azAuswahl.Value); }
            }

            foreach (var azAuswahl in nichtMehrBenoetigterAZ)
            {
                this.zusatzstoffAuswahlen.Remove(azAuswahl.Zusatzstoff);
                this.pnlZusatzstoffListe.Controls.Remove(azAuswahl);
            }

            // The additive combo box is rebuilt from the reloaded dictionary.
            this.erneuereCmbZusatzstoffe();
        }

        /// <summary>
        /// Initialisiert die Allergen-Liste
        /// </summary>
        private void initialisiereAllergene()
        {
            // Mirrors initialisiereZusatzstoffe for records with Ist_Allergen set, using the
            // allergen dictionary, its selections and pnlAllergenListe.
            IList<UC_ZusatzstoffAuswahl> nichtMehrBenoetigteAllergene = new List<UC_ZusatzstoffAuswahl>();

            var azListe = this.context.Zusatzstoffe
                              .Where(allergen => allergen.Ist_Allergen)
                              .AsEnumerable()
                              .OrderBy(allergen => allergen, new ZusatzstoffComparer());
            
            // Created on the first call and cleared on refreshes; keys are Kuerzel values, and
            // duplicates make Add throw ArgumentException.
            if (this.allergene == null) { this.allergene = new Dictionary<string, Zusatzstoffe>(); }
            else { this.allergene.Clear(); }

            foreach (var allergen in azListe)
                { this.allergene.Add(allergen.Kuerzel, allergen); }

            foreach (var azAuswahl in this.allergenAuswahlen)
            {
                if (!this.allergene.ContainsKey(azAuswahl.Key.Kuerzel))
                    { nichtMehrBenoetigteAllergene.Add(azAuswahl.Value); }
            }

            foreach (var azAuswahl in nichtMehrBenoetigteAllergene)
            {
                this.allergenAuswahlen.Remove(azAuswahl.Zusatzstoff);
                this.pnlAllergenListe.Controls.Remove(azAuswahl);
            }

            // The allergen combo box is rebuilt from the reloaded dictionary.
            this.erneuereCmbAllergene();
        }

        /// <summary>
        /// Initialisiert die Liste der "pro"-Werte.
        /// </summary>
        private void initialisiereProWerte()
        {
            // A new list replaces any earlier one, so each call resets the per values for gram,
            // kilojoule and portion to their standard constants.
            this.proWerte = new List<EinheitenWert>
                                {
                                    new EinheitenWert(Gramm.Instanz, STANDARD_PRO_GRAMM),
                                    new EinheitenWert(KiloJoule.Instanz, STANDARD_PRO_KILOJOULE),
                                    new EinheitenWert(Portion.Instanz, STANDARD_PRO_PORTION)
                                };
        }

        /// <summary>
        /// Startet die aktuelle Suche.
        /// </summary>
        private void starteSuche()
        {
            // The progress label is shown and repainted immediately with Refresh, because the
            // synchronous search below blocks the UI thread and no normal paint would happen until
            // it ends.
            this.lblSuchvorgang.Visible = true;
            this.lblSuchtreffer.Visible = false;
            this.lblAnzahlSuchtreffer.Visible = false;
            this.lblSuchvorgang.Refresh();

            this.txbSuche.SelectAll();
            // The search uses a fresh snapshot of all controls, taken by the Konfiguration getter.
            this.suche.Konfiguration = this.Konfiguration;
            this.suche.starten();

            this.gridAnsicht.SuchText = this.txbSuche.Text;
            this.baumAnsicht.SuchText = this.txbSuche.Text;

            // Both views receive the same result, so switching Darstellung afterwards needs no new
            // search.
            this.gridAnsicht.LebensmittelListe = this.suche.Ergebnis;
            this.baumAnsicht.LebensmittelListe = this.suche.Ergebnis;
            
            this.lblAnzahlSuchtreffer.Text = this.suche.Suchtreffer.ToString(ZAHLENFORMAT_GANZZAHL);
            // Zero hits colour both labels with NULL_TREFFER; any positive count uses
            // MEHR_ALS_NULL_TREFFER.
            if (this.suche.Suchtreffer > 0)
            {
                this.lblSuchtreffer.ForeColor = MEHR_ALS_NULL_TREFFER;
                this.lblAnzahlSuchtreffer.ForeColor = MEHR_ALS_NULL_TREFFER;
            }
            else
            {
                this.lblSuchtreffer.ForeColor = NULL_TREFFER;
                this.lblAnzahlSuchtreffer.ForeColor = NULL_TREFFER;
            }

            this.lblSuchtreffer.Visible = true;
            this.lblAnzahlSuchtreffer.Visible = true;
            this.lblSuchvorgang.Visible = false;
        }

        /// <summary>
        /// Fügt die entsprechenden Einheiten zum comboBox cmbProEinheit hinzu
        /// </summary>
        private void initialisiereCmbProEinheit()
        {
            // The previous selection is kept and restored after the rebuild if it is still among
            // the items; otherwise STANDARD_PRO_EINHEIT is selected.
            object ausgewaehltes = this.cmbProEinheit.SelectedItem;
            this.cmbProEinheit.Items.Clear();

            // Weight units compatible with Gramm are listed except MikroGramm, followed by energy
            // units compatible with Joule and finally Portion.
            foreach (Einheit e in EinheitenFabrik.Instanz.getKompatibleEinheit(Gramm.Instanz))
            {
                if (!(e is MikroGramm)) { this.cmbProEinheit.Items.Add(e); }
            }

            foreach (Einheit e in EinheitenFabrik.Instanz.getKompatibleEinheit(Joule.Instanz))
                { this.cmbProEinheit.Items.Add(e); }

            this.cmbProEinheit.Items.Add(Portion.Instanz);
            if ((ausgewaehltes != null) && this.cmbProEinheit.Items.Contains(ausgewaehltes))
                { this.cmbProEinheit.SelectedItem = ausgewaehltes; }
            else
                { this.cmbProEinheit.SelectedItem = STANDARD_PRO_EINHEIT; }

            this.cmbProEinheit.DisplayMember = "Kuerzel"; // Damit nur der Kürzel angezeigt wird
        }
        
        /// <summary>
        /// Fügt die Such-Raum Auswahl comboBox sucheNach die einzellnen Optionen hinzu.
        /// </summary>
        private void initialisiereCmbSuchraumAuswahl()
        {
            // The literal "Sammlungen" is both the first item and the default when nothing was
            // selected before the rebuild.
            object ausgewaehltes = this.cmbSuchraumAuswahl.SelectedItem;

            this.cmbSuchraumAuswahl.Items.Clear();
            this.cmbSuchraumAuswahl.Items.Add("Sammlungen");
            this.cmbSuchraumAuswahl.Items.Add(SUCHRAUM_HAUPTGRUPPEN);
            this.cmbSuchraumAuswahl.Items.Add(SUCHRAUM_UNTERGRUPPEN);
            this.cmbSuchraumAuswahl.Items.Add(SUCHRAUM_SPEISENPLAENE);
            this.cmbSuchraumAuswahl.Items.Add(SUCHRAUM_VERZEHRPROTOKOLLE);
            this.cmbSuchraumAuswahl.Items.Add(SUCHRAUM_VORAUSWAHL);

            if (ausgewaehltes == null)
                { this.cmbSuchraumAuswahl.SelectedItem = "Sammlungen"; }
            else
                { this.cmbSuchraumAuswahl.SelectedItem = ausgewaehltes; }
        }

        /// <summary>
        /// Erneuert die ComboBox cmbVorlage mit den dem Benutzer zugänglichen Vorlagen.
        /// </summary>
        /// <param name="ausgewaehltesObjekt">Das zu wählende Objekt.</param>
        private void erneuereCmbVorlagen(object ausgewaehltesObjekt = null)
        {
            // Fallback order for the selection: the argument, then the current selection, then the
            // user's standard filter, and finally the empty entry.
            LM_Suchfilter standardFilter = Suchfilter.standardFilter(this.context, this.benutzer);
            IEnumerable<LM_Suchfilter> zugaenglicheFilter = Suchfilter.mitZugriffsrecht(this.context, this.benutzer);
            
            if (ausgewaehltesObjekt == null)
            {
                ausgewaehltesObjekt = this.cmbVorlage.SelectedItem;
                if (ausgewaehltesObjekt == null)
                {
                    ausgewaehltesObjekt = standardFilter;
                    if (ausgewaehltesObjekt == null)
                    {
                        ausgewaehltesObjekt = "";
                    }
                }
            }
            // The flag is off while the items are cleared and reselected, and is set again at the
            // end.
            this.sucheNachFilterWahl = false;

            this.cmbVorlage.Items.Clear();
            // The empty entry is always first and the standard filter second; the loop skips the
            // standard filter so it is not listed twice.
            this.cmbVorlage.Items.Add("");
            if (standardFilter != null) { this.cmbVorlage.Items.Add(standardFilter); }
            foreach (LM_Suchfilter filter in zugaenglicheFilter)
            {
                if (filter != standardFilter)
                    { this.cmbVorlage.Items.Add(filter); }
            }

            this.cmbVorlage.DisplayMember = "Name";
            this.cmbVorlage.ValueMember = string.Empty;
            // A string target, such as the empty entry, is not looked up; it and any target that
            // is no longer listed both end on the empty entry.
            if ((ausgewaehltesObjekt != null) && !(ausgewaehltesObjekt is string) && this.cmbVorlage.Items.Contains(ausgewaehltesObjekt))
                { this.cmbVorlage.SelectedItem = ausgewaehltesObjekt; }
            else
                { this.cmbVorlage.SelectedItem = ""; }
            
            this.sucheNachFilterWahl = true;
        }
        #endregion private-Methoden
    }
}

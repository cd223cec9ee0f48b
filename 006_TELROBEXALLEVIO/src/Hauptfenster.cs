/*
 * Hosts the application's pages in one panel and is the host they call back. Each page is created
 * on first access through its property, registered in seiten by neueSeite, and then kept and
 * reused. zeigeSeite swaps a page into the panel only after verlasseAktiveSeite has let the
 * previous page go. Pages report back through delegates built once in the constructor: refreshing
 * other pages, enabling named toolbar buttons, and opening clients, plans and reminders. Toolbar
 * buttons act on aktiveSeite, while transfers from the food search go to einfuegeZiel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.FormsControlLibrary;
using TELROBEX.ALLEVIO.FormsControlLibrary.LMSuche;
using TELROBEX.ALLEVIO.ImportExport;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO
{
    /// <summary>
    /// Das Hauptfenster: zeigt jede Seite (UC_Vorlage) einmal erzeugt mit dem gemeinsamen Kontext
    /// und KlientContext und erfüllt ihren Vertrag mit dem Host (Aktualisieren, Klient und
    /// Speisenplan öffnen, Werkzeugleiste, Speichern, Seite verlassen).
    /// </summary>
    public partial class Hauptfenster : Form
    {
        /// <summary>
        /// One data context and one client context are shared by every page and dialog of the
        /// window.
        /// </summary>
        private readonly ALLEVIO_SQL_DatabaseEntities context;
        private readonly KlientContext klientContext;
        /// <summary>
        /// Created once in the constructor and handed to the pages as a Delegate. Pages call it to
        /// refresh all the other pages.
        /// </summary>
        private readonly Delegate aktualisierePointer;
        /// <summary>
        /// Handed to the pages that enable or disable toolbar buttons by name.
        /// </summary>
        private readonly Delegate werkzeugPointer;
        /// <summary>
        /// Holds only the pages created so far, in creation order; aktualisiereSeiten walks this
        /// list.
        /// </summary>
        private readonly List<UC_Vorlage> seiten = new List<UC_Vorlage>();
        /// <summary>
        /// Maps a page class name to the getter of that page; springeZuErinnerung uses it to reach
        /// a page from a name string.
        /// </summary>
        private readonly Dictionary<string, Func<UC_Vorlage>> seitenNachTyp = new Dictionary<string, Func<UC_Vorlage>>();
        /// <summary>
        /// Menu entries that stay disabled until zeigeKlient runs for an opened client.
        /// </summary>
        private readonly List<ToolStripMenuItem> klientSeitenMenue = new List<ToolStripMenuItem>();
        /// <summary>
        /// Null until the first zeigeSeite; verlasseAktiveSeite treats null as nothing to leave.
        /// </summary>
        private UC_Vorlage aktiveSeite;
        /// <summary>Zuletzt gezeigtes Rezept, Speisenplan oder Verzehrprotokoll: Ziel von Uebertragen und Sonderzeilen.</summary>
        private UC_Vorlage einfuegeZiel;

        /// <summary>
        /// Backing fields of the page properties, null until the property is first read. Code that
        /// reads a field directly relies on the property having run before.
        /// </summary>
        private UC_KlientenSuche klientenSuche;
        private UC_Kontaktdaten kontaktdaten;
        private UC_KlientVorgaben klientVorgaben;
        private UC_Parameter parameter;
        private UC_Verzehrsprotokoll verzehrsprotokoll;
        private UC_LMSuche lmSuche;
        private UC_Lebensmittelverwaltung lebensmittelverwaltung;
        private UC_Rezeptverwaltung rezeptverwaltung;
        private UC_SpeisenplanSuche speisenplanSuche;
        private UC_Speisenplanverwaltung speisenplanverwaltung;
        private UC_Analyse analyse;
        private UC_Rechteverwaltung rechteverwaltung;
        private UC_ExterneKontakte externeKontakte;
        private UC_Erinnerungen erinnerungen;

        public Hauptfenster(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientContext)
        {
            this.context = context;
            this.klientContext = klientContext;
            // Each delegate is built once, so every page calls the same handler instance.
            aktualisierePointer = new Action<Control, List<Aktualisieren>>(aktualisiereSeiten);
            werkzeugPointer = new Action<object[], bool>(setzeWerkzeugstatus);
            // Must run before the toolbar and menus are filled below, because it creates
            // werkzeugleiste, menueSeiten and the other menu items.
            InitializeComponent();

            // Each key is a button text and also the button's Name, which setzeWerkzeugstatus
            // looks up. The actions reach pages through their properties, so a click can create a
            // page. The export and mail button serves both the client search and external
            // contacts, and the active page decides which one acts. A duplicate key would make
            // this initializer throw.
            Dictionary<string, Action> aktionen = new Dictionary<string, Action>
            {
                { "Klient löschen", () => KlientenSuche.loesche_Klient() },
                { "Klient exportieren", () => exportiere("Klient", KlientenSuche.klientenAusSuche()) },
                { "Brief/E-Mail versenden", () => { if (aktiveSeite == externeKontakte) ExterneKontakte.exportiereSerienbriefMail(); else KlientenSuche.exportiereSerienbriefMail(); } },
                { "Kontakt löschen", () => ExterneKontakte.loesche_Klient() },
                { "Kontakt speichern", () => toolStripSpeichern_Click(this, EventArgs.Empty) },
                { "Plan exportieren", () => exportiere("Speisenplan", SpeisenplanSuche.speisenplaeneAusSuche()) },
                { "Plan löschen", () => SpeisenplanSuche.loescheSpeisenplan() },
                { "VP exportieren", verzehrprotokollExportieren },
                { "Zeile löschen", () => Verzehrsprotokoll.loeschenLebensmittel() },
                // die markierte Zeile wird neu eingefügt: auf einem eigenen Lebensmittel fragt das Protokoll nach der Variation
                { "Variation anwenden", () => { Verzehrsprotokoll.copyLebensmittelToClipboard(); toolStripEinfuegen_Click(this, EventArgs.Empty); } },
                { "Speisenplan aus Verzehrprotokol", () => Verzehrsprotokoll.verzehrZuSpeisenplan() },
                { "Rechte bearbeiten", () => Rechteverwaltung.starten_Bearbeiten() },
                { "Rechte speichern", () => toolStripSpeichern_Click(this, EventArgs.Empty) },
                { "Bearbeiten abbrechen", () => Rechteverwaltung.abbrechen_Bearbeiten(true) },
                // die Aktionen der Lebensmittel- und Rezeptverwaltung, freigegeben nach ihren PropertyChanged-Werten (setzeEditoraktionen)
                { "Lebensmittel ändern", () => { Lebensmittelverwaltung.aendernLebensmittel(); setzeEditoraktionen(); } },
                { "Kopie als Vorlage", () => { Lebensmittelverwaltung.verwendenVorlage(); setzeEditoraktionen(); } },
                { "Nährstoffe verteilen", () => Lebensmittelverwaltung.naehrstoffVerteilen() },
                { "Nährstoffe ausgleichen", () => Lebensmittelverwaltung.naehrstoffAusgleichen() },
                { "Neue Variation", () => { if (aktiveSeite == rezeptverwaltung) rezeptverwaltung.neue_Variation(); else Lebensmittelverwaltung.neue_Variation(); } },
                { "Gesamtmenge umrechnen", () => Rezeptverwaltung.mengePortionAusrechnen() },
                // auf der Anrichtinformation das Anricht-Foto (GV), sonst das Bild der Zubereitung
                { "Bild einfügen", () => { if (Rezeptverwaltung.Registername == "tabPageAnrichtinfo") rezeptverwaltung.einfuegenGVBild(); else rezeptverwaltung.einfuegenBild(); } },
                { "Bild löschen", () => Rezeptverwaltung.loescheBild(rezeptverwaltung.Registername == "tabPageAnrichtinfo") }
            };
            // Separates the fixed buttons created by InitializeComponent from the page actions.
            werkzeugleiste.Items.Add(new ToolStripSeparator());
            foreach (KeyValuePair<string, Action> aktion in aktionen)
            {
                // A local per iteration, so each button's handler captures its own action.
                Action ausfuehren = aktion.Value;
                // All start disabled; the pages and setzeEditoraktionen enable them by Name.
                werkzeugleiste.Items.Add(new ToolStripButton(aktion.Key, null, (s, e) => ausfuehren()) { Name = aktion.Key, Enabled = false });
            }

            // Registration only: the getters are not called here, so no page exists yet. true
            // marks a page that needs an opened client, which starts disabled.
            seite("Klientensuche", () => KlientenSuche, false);
            seite("Kontaktdaten", () => Kontaktdaten, true);
            seite("Vorgaben", () => KlientVorgaben, true);
            seite("Parameter", () => Parameter, true);
            seite("Verzehrprotokoll", () => Verzehrsprotokoll, true);
            seite("Lebensmittelsuche", () => LMSuche, false);
            seite("Lebensmittel", () => Lebensmittelverwaltung, false);
            seite("Rezepte", () => Rezeptverwaltung, false);
            seite("Speisenplansuche", () => SpeisenplanSuche, false);
            seite("Speisenplan", () => Speisenplanverwaltung, false);
            seite("Analyse", () => Analyse, false);
            seite("Rechteverwaltung", () => Rechteverwaltung, false);
            seite("Externe Kontakte", () => ExterneKontakte, false);
            seite("Erinnerungen", () => Erinnerungen, false);
            // Builds the File, Evaluation and Extras menus, which add their client-bound entries
            // to the same klientSeitenMenue list.
            erzeugeMenue();
        }

        #region Seiten

        internal UC_KlientenSuche KlientenSuche
        {
            get
            {
                // The create-once pattern: ?? returns the existing page. Otherwise the new page is
                // registered through neueSeite, stored in the field and returned.
                return klientenSuche ?? (klientenSuche = neueSeite(new UC_KlientenSuche(context, klientContext)
                {
                    AktualisiereSeiteFunctionPointer = aktualisierePointer,
                    KlientSucheFunctionPointer = new Action<int, int, string>(oeffneKlient),
                    SetToolstripStatusFunctionPointer = werkzeugPointer
                }));
            }
        }

        internal UC_Kontaktdaten Kontaktdaten
        {
            get
            {
                // KlientVorgaben is evaluated as an argument first, so opening the contact data
                // also creates the targets page, which enters seiten before this one.
                return kontaktdaten ?? (kontaktdaten = neueSeite(new UC_Kontaktdaten(context, klientContext, KlientVorgaben)
                {
                    AktualisiereSeiteFunctionPointer = aktualisierePointer,
                    KontaktDatenFunctionPointer = new Action<int, int, string>(zeigeKlient)
                }));
            }
        }

        internal UC_KlientVorgaben KlientVorgaben
        {
            get { return klientVorgaben ?? (klientVorgaben = neueSeite(new UC_KlientVorgaben(context, klientContext) { aktualisiereSeiteFunctionPointer = aktualisierePointer })); }
        }

        internal UC_Parameter Parameter
        {
            get { return parameter ?? (parameter = neueSeite(new UC_Parameter(context, klientContext) { aktualisiereSeiteFunctionPointer = aktualisierePointer })); }
        }

        internal UC_Verzehrsprotokoll Verzehrsprotokoll
        {
            get
            {
                if (verzehrsprotokoll == null)
                {
                    // The page is created and its event wired only once. Its quick-search request
                    // shows the food search page.
                    verzehrsprotokoll = neueSeite(new UC_Verzehrsprotokoll(context, klientContext) { setToolstripStatusFunctionPointer = werkzeugPointer });
                    verzehrsprotokoll.Schnellsuche_anzeigen += (s, e) => zeigeSeite(LMSuche);
                }
                return verzehrsprotokoll;
            }
        }

        internal UC_LMSuche LMSuche
        {
            get
            {
                if (lmSuche == null)
                {
                    // The search is built with the quick-search mode and the user ID, not with the
                    // shared context.
                    lmSuche = neueSeite(new UC_LMSuche(SuchModus.Schnellsuche, klientContext.Benutzer_ID) { AktualisiereSeiteFunctionPointer = aktualisierePointer });
                    // Oeffnen opens items on their edit page; Uebertragen inserts them into
                    // einfuegeZiel.
                    lmSuche.Oeffnen += lmSuche_Oeffnen;
                    lmSuche.Uebertragen += lmSuche_Uebertragen;
                }
                return lmSuche;
            }
        }

        internal UC_Lebensmittelverwaltung Lebensmittelverwaltung
        {
            get
            {
                if (lebensmittelverwaltung == null)
                {
                    // Built without the shared context. Each property change recomputes the editor
                    // buttons.
                    lebensmittelverwaltung = neueSeite(new UC_Lebensmittelverwaltung { aktualisiereSeiteFunctionPointer = aktualisierePointer });
                    lebensmittelverwaltung.PropertyChanged += (s, e) => setzeEditoraktionen();
                }
                return lebensmittelverwaltung;
            }
        }

        internal UC_Rezeptverwaltung Rezeptverwaltung
        {
            get
            {
                if (rezeptverwaltung == null)
                {
                    rezeptverwaltung = neueSeite(new UC_Rezeptverwaltung(context, klientContext) { aktualisiereSeiteFunctionPointer = aktualisierePointer });
                    // Recipe changes update both the opened recipe ID and the button states.
                    rezeptverwaltung.PropertyChanged += rezeptverwaltung_PropertyChanged;
                }
                return rezeptverwaltung;
            }
        }

        internal UC_SpeisenplanSuche SpeisenplanSuche
        {
            get
            {
                // The plan search opens a plan through oeffneSpeisenplan.
                return speisenplanSuche ?? (speisenplanSuche = neueSeite(new UC_SpeisenplanSuche(context, klientContext)
                {
                    SetToolstripStatusFunctionPointer = werkzeugPointer,
                    SpeisenplanSucheFunctionPointer = new Action<int>(oeffneSpeisenplan)
                }));
            }
        }

        internal UC_Speisenplanverwaltung Speisenplanverwaltung
        {
            get { return speisenplanverwaltung ?? (speisenplanverwaltung = neueSeite(new UC_Speisenplanverwaltung(context, klientContext) { aktualisiereSeiteFunctionPointer = aktualisierePointer })); }
        }

        internal UC_Analyse Analyse
        {
            get
            {
                if (analyse == null)
                {
                    // The field is set before zeigeAnalyse runs, which reads analyse directly.
                    analyse = neueSeite(new UC_Analyse(context, klientContext));
                    // wie beim Zeigen: erst Show bindet das Schema, das die Exporte lesen
                    zeigeAnalyse();
                }
                return analyse;
            }
        }

        internal UC_Rechteverwaltung Rechteverwaltung
        {
            get
            {
                return rechteverwaltung ?? (rechteverwaltung = neueSeite(new UC_Rechteverwaltung(context, klientContext)
                {
                    aktualisiereSeiteFunctionPointer = aktualisierePointer,
                    setToolstripStatusFunctionPointer = werkzeugPointer
                }));
            }
        }

        internal UC_ExterneKontakte ExterneKontakte
        {
            get { return externeKontakte ?? (externeKontakte = neueSeite(new UC_ExterneKontakte(context, klientContext) { setToolstripStatusFunctionPointer = werkzeugPointer })); }
        }

        internal UC_Erinnerungen Erinnerungen
        {
            // A reminder jumps to its client and page through springeZuErinnerung.
            get { return erinnerungen ?? (erinnerungen = neueSeite(new UC_Erinnerungen(context, klientContext) { ErinnerungFunctionPointer = new Action<string, int, string>(springeZuErinnerung) })); }
        }

        /// <summary>
        /// Returns its argument so it can sit inside the ?? assignments. Since a property only
        /// creates a page while its field is null, each page enters seiten once.
        /// </summary>
        private T neueSeite<T>(T seite) where T : UC_Vorlage
        {
            seiten.Add(seite);
            return seite;
        }

        private void seite<T>(string text, Func<T> gibSeite, bool fuerKlient) where T : UC_Vorlage
        {
            // The key is the class name, for example UC_Rezeptverwaltung for the recipe page, the
            // same form that zeigeSeite stores in UrspungsUC. Registering the same type again
            // replaces the earlier getter.
            seitenNachTyp[typeof(T).Name] = gibSeite;
            // The getter runs at click time, so the page is created on first use.
            ToolStripMenuItem eintrag = new ToolStripMenuItem(text, null, (s, e) => zeigeSeite(gibSeite())) { Enabled = !fuerKlient };
            if (fuerKlient)
                klientSeitenMenue.Add(eintrag);
            menueSeiten.DropDownItems.Add(eintrag);
        }

        /// <summary>
        /// Zeigt die Seite, nachdem die bisherige verlassen werden konnte, und lädt sie für den
        /// geöffneten Klienten.
        /// </summary>
        internal bool zeigeSeite(UC_Vorlage seite)
        {
            // Leaving and swapping happen only on a real change. Choosing the page already shown
            // skips straight to the reload below.
            if (seite != aktiveSeite)
            {
                // When the current page refuses to be left, nothing changes and false tells
                // callers to skip their action.
                if (!verlasseAktiveSeite())
                    return false;
                // Runs before aktiveSeite changes, so the reminder page records the class name of
                // the page being left.
                if (seite is UC_Erinnerungen && aktiveSeite != null)
                    ((UC_Erinnerungen)seite).UrspungsUC = aktiveSeite.GetType().Name;
                // The old page is only removed from the panel, not disposed; it stays in seiten
                // and is reused later.
                inhalt.Controls.Clear();
                seite.Dock = DockStyle.Fill;
                inhalt.Controls.Add(seite);
                aktiveSeite = seite;
                // einfuegeZiel changes only for these three page types. Other pages leave it
                // pointing at the last one, so a transfer from the food search still reaches it.
                if (seite is UC_Rezeptverwaltung || seite is UC_Speisenplanverwaltung || seite is UC_Verzehrsprotokoll)
                    einfuegeZiel = seite;
                // The special rows are shown only while the shown page is the insert target:
                // visible on the plan page, hidden on the food search.
                uC_Sonderzeilen.Visible = seite == einfuegeZiel;
                if (uC_Sonderzeilen.Visible)
                    uC_Sonderzeilen.setzeSonderzeilen(seite is UC_Rezeptverwaltung ? "R" : seite is UC_Speisenplanverwaltung ? "S" : "V");
                // The editor buttons follow the newly shown page.
                setzeEditoraktionen();
            }

            // was die Seite ohne Parent zurückgestellt hat, wird jetzt ausgeführt
            seite.aktualisiereAnzeige(this, new List<Aktualisieren>());
            // The comparisons use the fields, so a page matches only once it exists. The contact
            // data are reloaded only when a client is open, that is when Kontakt_ID is not 0.
            if (seite == kontaktdaten && klientContext.Kontakt_ID != 0)
                kontaktdaten.zeige_Klient(klientContext.Kontakt_ID);
            else if (seite == klientVorgaben)
                klientVorgaben.zeigeVorgaben();
            else if (seite == parameter)
                parameter.zeige_Parametereingabe();
            else if (seite == externeKontakte)
                externeKontakte.zeige_extKontakte();
            else if (seite == erinnerungen)
                erinnerungen.zeigeErinnerungen();
            else if (seite == analyse)
                zeigeAnalyse();
            // Also true when the page was already shown.
            return true;
        }

        /// <summary>
        /// Neue, noch nicht gespeicherte Daten werden gespeichert oder verworfen, sonst die
        /// Eingaben übernommen (vorbereiten_Daten); dann verlasseSeite der Seite.
        /// </summary>
        private bool verlasseAktiveSeite()
        {
            if (aktiveSeite == null)
                return true;
            // True when the page holds new data that has not been saved yet.
            if (aktiveSeite.pruefen_Neudaten())
            {
                // An empty new record is discarded without asking, as if the answer were No.
                DialogResult antwort = aktiveSeite.vorbereitenDaten_leer() ? DialogResult.No
                    : MessageBox.Show("Die neuen Daten wurden noch nicht gespeichert. Sollen sie gespeichert werden?", "Seite verlassen", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Cancel keeps the page, and callers such as FormClosing stay where they are.
                if (antwort == DialogResult.Cancel)
                    return false;
                // No discards the new data. Yes saves only when the preparation succeeds, because
                // && skips speichern_Daten after a failed preparation, and either failure keeps
                // the page.
                if (antwort == DialogResult.No)
                    aktiveSeite.reject_Neudaten();
                else if (!(aktiveSeite.vorbereiten_Daten() && aktiveSeite.speichern_Daten()))
                    return false;
            }
            // Lebensmittel- und Rezeptverwaltung bereiten damit nur das Speichern vor (Pflichtfelder, Zusatzstoffe) und verlangen
            // einen geöffneten Datensatz; ihre Eingaben bleiben in ihrem eigenen Kontext, beim Verlassen ist nichts zu übernehmen
            else if (!(aktiveSeite is UC_Lebensmittelverwaltung || aktiveSeite is UC_Rezeptverwaltung) && !aktiveSeite.vorbereiten_Daten())
                return false;

            // An optional public hook found by name; pages without it can always be left at this
            // point.
            MethodInfo verlasseSeite = aktiveSeite.GetType().GetMethod("verlasseSeite");
            // Only a returned false blocks leaving. A method returning true, or a void method
            // whose Invoke result is null, lets the page go.
            return verlasseSeite == null || !false.Equals(verlasseSeite.Invoke(aktiveSeite, null));
        }

        /// <summary>
        /// Fills the analysis from the insert target: 'S' with the plan's own reference values, 'V'
        /// with the client's DictReferenzen. Any other target leaves the analysis as it is.
        /// </summary>
        private void zeigeAnalyse()
        {
            try
            {
                // The != null test is needed because both fields are null before those pages
                // exist, which would make the equality true.
                if (einfuegeZiel == speisenplanverwaltung && einfuegeZiel != null)
                    analyse.Show(context, klientContext, 'S', speisenplanverwaltung.AnzahlTage, speisenplanverwaltung.Inhaltsstoffe, speisenplanverwaltung.Referenzwerte, speisenplanverwaltung.Bezeichnung, "Referenzwerte");
                else if (einfuegeZiel == verzehrsprotokoll && einfuegeZiel != null)
                    analyse.Show(context, klientContext, 'V', verzehrsprotokoll.AnzahlTage, verzehrsprotokoll.Inhaltsstoffe, klientContext.DictReferenzen, verzehrsprotokoll.Bezeichnung, "Vorgaben");
            }
            catch (Exception ex)
            {
                // Errors are shown inside the analysis page instead of reaching the menu or
                // toolbar handler.
                analyse.setzeMeldung(ex.Message);
            }
        }

        #endregion

        #region Vertrag mit den Seiten

        /// <summary>AktualisiereSeiteFunctionPointer: jede andere geöffnete Seite erhält die Flags (UC_KlientVorgaben speichert beim Aktualisieren und meldet das wieder).</summary>
        private void aktualisiereSeiten(Control sender, List<Aktualisieren> flags)
        {
            // ToList takes a snapshot: a refreshing page can call back into this method or create
            // pages, which changes seiten during the loop. Pages created during the loop do not
            // get these flags.
            foreach (UC_Vorlage seite in seiten.Where(s => s != sender).ToList())
                seite.aktualisiereAnzeige(sender, flags);
        }

        /// <summary>SetToolstripStatusFunctionPointer: gibt die Einträge der Werkzeugleiste frei oder sperrt sie.</summary>
        private void setzeWerkzeugstatus(object[] namen, bool frei)
        {
            // Names that are not on the toolbar are skipped, because the string indexer gives null
            // for them.
            foreach (object name in namen)
            {
                ToolStripItem eintrag = werkzeugleiste.Items[(string)name];
                if (eintrag != null)
                    eintrag.Enabled = frei;
            }
        }

        /// <summary>
        /// Gibt die Aktionen der Lebensmittel- und Rezeptverwaltung frei, solange ihre Seite gezeigt wird, nach dem, was sie als
        /// möglich melden (LebensmittelAendern, VerteilenMoeglich, AusgleichenMoeglich, GesamtmengenUmrechnenMoeglich); die
        /// Variation und die Bilder nach dem gezeigten Register (Registername).
        /// </summary>
        private void setzeEditoraktionen()
        {
            // lm and rz are true only while that editor is the shown page. The null test keeps
            // them false while neither the active page nor the editor exists.
            bool lm = aktiveSeite == lebensmittelverwaltung && aktiveSeite != null, rz = aktiveSeite == rezeptverwaltung && aktiveSeite != null;
            // Offered only while the food is not already in change mode.
            setzeWerkzeugstatus(new object[] { "Lebensmittel ändern" }, lm && !lebensmittelverwaltung.LebensmittelAendern);
            setzeWerkzeugstatus(new object[] { "Kopie als Vorlage" }, lm);
            setzeWerkzeugstatus(new object[] { "Nährstoffe verteilen" }, lm && lebensmittelverwaltung.VerteilenMoeglich);
            setzeWerkzeugstatus(new object[] { "Nährstoffe ausgleichen" }, lm && lebensmittelverwaltung.AusgleichenMoeglich);
            // && binds tighter than ||, so this means the food editor on its Zusatzstoffe tab, or
            // the recipe editor on its variation tab.
            setzeWerkzeugstatus(new object[] { "Neue Variation" }, lm && lebensmittelverwaltung.Registername == "tabPageZusatzstoffe" || rz && rezeptverwaltung.Registername == "tabPageVariation");
            setzeWerkzeugstatus(new object[] { "Gesamtmenge umrechnen" }, rz && rezeptverwaltung.GesamtmengenUmrechnenMoeglich);
            // Both image buttons share one state, enabled on the preparation and serving tabs.
            setzeWerkzeugstatus(new object[] { "Bild einfügen", "Bild löschen" }, rz && (rezeptverwaltung.Registername == "tabPageZubereitung" || rezeptverwaltung.Registername == "tabPageAnrichtinfo"));
        }

        /// <summary>Das gespeicherte Rezept ist das geöffnete (Menü Rezept, Rezeptdokument).</summary>
        private void rezeptverwaltung_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only the saved-recipe notification changes the opened recipe ID; every notification
            // recomputes the buttons.
            if (e.PropertyName == "ZuletztGespeicherteRezept_ID")
                geoeffnetesRezept_ID = rezeptverwaltung.ZuletztGespeicherteRezept_ID;
            setzeEditoraktionen();
        }

        /// <summary>KlientSucheFunctionPointer: der in der Suche geöffnete Klient wird gezeigt.</summary>
        private void oeffneKlient(int art, int kontakt_ID, string name)
        {
            // The title and client menus are set first; zeigeSeite then loads the client from
            // klientContext.Kontakt_ID on the contact page.
            zeigeKlient(art, kontakt_ID, name);
            zeigeSeite(Kontaktdaten);
        }

        /// <summary>KontaktDatenFunctionPointer: Name des geöffneten Klienten im Titel, Klientenseiten frei.</summary>
        private void zeigeKlient(int art, int kontakt_ID, string name)
        {
            // The title becomes the fixed prefix followed by the client's name.
            Text = "ALLEVIO - " + name;
            // Enables every client-bound page and menu entry collected in klientSeitenMenue.
            foreach (ToolStripMenuItem eintrag in klientSeitenMenue)
                eintrag.Enabled = true;
        }

        private void oeffneSpeisenplan(int sp_ID)
        {
            // The plan is loaded only if the plan page could be shown.
            if (zeigeSeite(Speisenplanverwaltung))
                speisenplanverwaltung.zeige_Speisenplan(sp_ID);
        }

        /// <summary>ErinnerungFunctionPointer: öffnet den Klienten der Erinnerung und springt auf ihre Seite.</summary>
        private void springeZuErinnerung(string usercontrol, int klient_ID, string text)
        {
            // The user's role for this client. Without a role, the client context stays unchanged,
            // but the page is still shown below.
            Benutzer_Klienten_Rollen rolle = context.Benutzer_RollenMenge.OfType<Benutzer_Klienten_Rollen>()
                .FirstOrDefault(r => r.Klient_ID == klient_ID && r.Benutzer_ID == klientContext.Benutzer_ID);
            if (rolle != null)
            {
                // Role and ID are set before the parameter table is filled and the pages get the
                // Vorgaben flag.
                klientContext.Rollen_ID = rolle.Rollen_ID;
                klientContext.Kontakt_ID = klient_ID;
                Klientenparameter.fuelleParameterTabelle(context, klientContext);
                aktualisiereSeiten(this, new List<Aktualisieren> { Aktualisieren.Vorgaben });
                // First requires the client row to exist once a role for it has been found.
                Klient klient = context.KontaktMenge.OfType<Klient>().First(k => k.Kontakt_ID == klient_ID);
                zeigeKlient(0, klient_ID, klient.Vorname + " " + klient.Nachname);
            }
            Func<UC_Vorlage> seite;
            // usercontrol is a class name in the form stored by seite; an unknown name leaves the
            // current page shown.
            if (seitenNachTyp.TryGetValue(usercontrol, out seite))
                zeigeSeite(seite());
        }

        private void lmSuche_Oeffnen(object sender, LebensmittelEventArgs e)
        {
            // Each selected item is opened in turn on its own page, so with several items the last
            // one ends up shown.
            foreach (UniversalCopyPasteObject lebensmittel in e.Liste)
            {
                int lm_ID = lebensmittel.Lm_ID;
                // Whether the item is a recipe is read from the database, not from the search
                // result.
                if (context.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>().Any(l => l.LM_ID == lm_ID && l.IstRezept))
                {
                    // The assignment inside the call below records the ID as the opened recipe and
                    // passes the same value on.
                    if (zeigeSeite(Rezeptverwaltung))
                        rezeptverwaltung.zeige_Rezepte(geoeffnetesRezept_ID = lm_ID);
                }
                else if (zeigeSeite(Lebensmittelverwaltung))
                    lebensmittelverwaltung.uebertragenDatensatz(lm_ID);
            }
            setzeEditoraktionen();
        }

        private void lmSuche_Uebertragen(object sender, LebensmittelEventArgs e)
        {
            // Targets the last shown recipe, plan or protocol page, even while the food search is
            // shown. When none has been shown yet, nothing happens.
            if (einfuegeZiel is UC_Rezeptverwaltung)
                ((UC_Rezeptverwaltung)einfuegeZiel).einfuegen_Lebensmittel(e.Liste);
            else if (einfuegeZiel is UC_Speisenplanverwaltung)
                ((UC_Speisenplanverwaltung)einfuegeZiel).einfuegen_Lebensmittel(e.Liste);
            else if (einfuegeZiel is UC_Verzehrsprotokoll)
                ((UC_Verzehrsprotokoll)einfuegeZiel).einfuegen_Lebensmittel(e.Liste);
        }

        private void uC_Sonderzeilen_BubbleClick(object sender, DataObjectEventArgs e)
        {
            // The special rows go to the active page, which is the insert target whenever they are
            // visible.
            if (aktiveSeite != null)
                aktiveSeite.einfuegen_DataObject(e.Data);
        }

        #endregion

        #region Werkzeugleiste

        internal void toolStripSpeichern_Click(object sender, EventArgs e)
        {
            // Saves only after a successful preparation; the buttons are recomputed either way.
            if (aktiveSeite != null && aktiveSeite.vorbereiten_Daten())
                aktiveSeite.speichern_Daten();
            setzeEditoraktionen();
        }

        private void toolStripKopieren_Click(object sender, EventArgs e)
        {
            // The Variation button of the protocol uses this same copy and then the paste handler.
            if (aktiveSeite != null)
                aktiveSeite.copyLebensmittelToClipboard();
        }

        private void toolStripEinfuegen_Click(object sender, EventArgs e)
        {
            // The clipboard content is wrapped in a new DataObject before it is handed to the
            // page.
            if (aktiveSeite != null && Clipboard.GetDataObject() != null)
                aktiveSeite.einfuegen_DataObject(new DataObject(Clipboard.GetDataObject()));
        }

        private void toolStripRueckgaengig_Click(object sender, EventArgs e)
        {
            if (aktiveSeite != null)
                aktiveSeite.aktionRueckgaengig();
        }

        private void toolStripWiederholen_Click(object sender, EventArgs e)
        {
            if (aktiveSeite != null)
                aktiveSeite.aktionWiederholen();
        }

        private void toolStripDrucken_Click(object sender, EventArgs e)
        {
            // The protocol and the analysis have their own print; every other page uses its print
            // method. The null tests keep the comparison false before those pages exist.
            if (aktiveSeite == verzehrsprotokoll && aktiveSeite != null)
                verzehrsprotokoll.printGridview();
            else if (aktiveSeite == analyse && aktiveSeite != null)
                analyse.PrintAnalysis();
            else if (aktiveSeite != null)
                aktiveSeite.print();
        }

        /// <summary>Die ALLEVIO-Datei der Auswahl (Entity-SQL-Bedingung der Suchseite) in eine gewählte Datei.</summary>
        private void exportiere(string sicherungstyp, string whereString)
        {
            // eine leere Auswahl der Suche exportiert nichts (null, wie die Sicherung es gibt, exportiert alles)
            if (whereString == string.Empty)
                return;
            // One file extension per export type; only these five types can be looked up.
            Dictionary<string, string> endungen = new Dictionary<string, string>
            {
                { "Sicherung", "NWBBACKUP" }, { "Klient", "NWBKL" }, { "Lebensmittel", "NWBLE" }, { "Rezept", "NWBRE" }, { "Speisenplan", "NWBSP" }
            };
            // For example, "Klient" gives the filter "Klient Datei (*.NWBKL)|*.NWBKL" and that
            // default extension.
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = sicherungstyp + " Datei (*." + endungen[sicherungstyp] + ")|*." + endungen[sicherungstyp], DefaultExt = endungen[sicherungstyp] })
            {
                // The export runs only on OK, with a new exporter for each call.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    new ALLEVIO_Export(context, klientContext).allevioExportieren(dialog.FileName, sicherungstyp, string.Empty, string.Empty, whereString);
            }
        }

        /// <summary>Die in der Lebensmittelsuche gewählten Lebensmittel oder Rezepte; eine Auswahl nur aus dem BLS bricht den Export mit ihrer Meldung ab.</summary>
        private void exportiereAusLMSuche(string sicherungstyp)
        {
            string whereString;
            try
            {
                // The search signals a selection it cannot export with an exception, whose message
                // is shown as information.
                whereString = LMSuche.erzeugeWhereStringFuerExport();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // An empty condition returned by the search ends in exportiere without a dialog.
            exportiere(sicherungstyp, whereString);
        }

        /// <summary>Die Analyse der gezeigten Woche des Verzehrprotokolls nach Excel, mit einer Vorlage.</summary>
        private void verzehrprotokollExportieren()
        {
            // The template comes first and the output second; the output dialog opens only after a
            // template has been chosen.
            using (OpenFileDialog vorlage = new OpenFileDialog { Title = "Vorlage", Filter = "Excel Datei (*.xlsx)|*.xlsx" })
            using (SaveFileDialog ausgabe = new SaveFileDialog { Filter = "Excel Datei (*.xlsx)|*.xlsx", DefaultExt = "xlsx" })
            {
                // Analyse and Verzehrsprotokoll are read through their properties before the field
                // verzehrsprotokoll is used, so both pages exist by then. The week start and end
                // come from the protocol page.
                if (vorlage.ShowDialog(this) == DialogResult.OK && ausgabe.ShowDialog(this) == DialogResult.OK)
                    Analyse.Excel_Export_VP(context, klientContext, 'V', Verzehrsprotokoll.AnzahlTage, verzehrsprotokoll.VP_WochenAnfang, verzehrsprotokoll.VP_WochenEnde,
                        DateTime.Today, "Vorgaben", vorlage.FileName, ausgabe.FileName);
            }
        }

        #endregion

        /// <summary>
        /// On first display, shows the reminders if there is a birthday or a general reminder,
        /// otherwise the client search. Erinnerungen creates the page in the left operand before
        /// the field erinnerungen is used on the right.
        /// </summary>
        private void Hauptfenster_Shown(object sender, EventArgs e)
        {
            // isGeburtstag und isErinnerung_Allgemein füllen beide ihre Liste, daher ohne Kurzschluss
            if (Erinnerungen.isGeburtstag() | erinnerungen.isErinnerung_Allgemein())
                zeigeSeite(erinnerungen);
            else
                zeigeSeite(KlientenSuche);
        }

        private void Hauptfenster_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled when the current page cannot be left, so exiting goes through
            // the same save prompt as a page change.
            e.Cancel = !verlasseAktiveSeite();
        }
    }
}

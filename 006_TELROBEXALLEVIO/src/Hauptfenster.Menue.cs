/*
 * Builds the File, Evaluation and Extras menus of the main window and holds the handlers their
 * entries run. Most entries first switch pages through zeigeSeite and act only when it returns
 * true, so a page that refuses to be left also cancels the menu action. Entries that need an
 * opened client start disabled and go into klientSeitenMenue, which zeigeKlient enables. The field
 * geoeffnetesRezept_ID ties the recipe entries together: the recipe page and the food search set
 * it, deleting a recipe clears it, and the File menu and the recipe document read it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.DB_Access.Abfragen;
using TELROBEX.ALLEVIO.FormsControlLibrary;
using TELROBEX.ALLEVIO.ImportExport;
using TELROBEX.ALLEVIO.KVK_EGK;
using TELROBEX.ALLEVIO.TELROBEXSystem.Properties;

namespace TELROBEX.ALLEVIO
{
    /// <summary>
    /// Die Menüs: Neu, Import/Export der ALLEVIO-Dateien, Karte einlesen, die Dialoge ohne
    /// anderen Aufrufer, Optionen, Lizenzen und die Stammdaten-Importe.
    /// </summary>
    public partial class Hauptfenster
    {
        /// <summary>
        /// ID of the recipe last saved or opened from the food search. 0 means none: the Rezept
        /// submenu stays disabled and rezeptdokument returns without doing anything. Deleting the
        /// recipe through the menu sets it back to 0.
        /// </summary>
        private int geoeffnetesRezept_ID;

        /// <summary>
        /// Entries are appended in call order, so the order of the calls is the order in the menus.
        /// The lambdas only run on click, so pages reached through properties such as Kontaktdaten
        /// are created on first use, not while the menu is built.
        /// </summary>
        private void erzeugeMenue()
        {
            // This is the pattern most entries follow: zeigeSeite first tries to leave the current
            // page, which may ask to save. The page's action is called only when that returns
            // true.
            eintrag(menueDatei, "Neuer Klient", () => { if (zeigeSeite(Kontaktdaten)) kontaktdaten.neuer_Klient(); });
            // ein neues Lebensmittel oder Rezept braucht eine Sammlung des Benutzers (pruefeSammlung)
            eintrag(menueDatei, "Neues Lebensmittel", () => { if (!Lebensmittelverwaltung.pruefeSammlung()) MessageBox.Show("Bitte legen Sie vorab eine Sammlung an"); else if (zeigeSeite(Lebensmittelverwaltung)) lebensmittelverwaltung.anlegen_LMneu(); });
            // The collection check runs before any page switch, so the message appears while the
            // current page stays shown and untouched.
            eintrag(menueDatei, "Neues Rezept", () => { if (!Rezeptverwaltung.pruefeSammlung()) MessageBox.Show("Bitte legen Sie vorab eine Sammlung an"); else if (zeigeSeite(Rezeptverwaltung)) rezeptverwaltung.neuesRezept(); });
            eintrag(menueDatei, "Neuer Speisenplan", () => { if (zeigeSeite(Speisenplanverwaltung)) speisenplanverwaltung.neuer_Speisenplan(); });
            eintrag(menueDatei, "Neue Erinnerung", () => { if (zeigeSeite(Erinnerungen)) erinnerungen.neue_Erinnerung(); });
            eintrag(menueDatei, "Neuer externer Kontakt", () => { if (zeigeSeite(ExterneKontakte)) externeKontakte.neuer_extKontakt(); });
            eintrag(menueDatei, "Karte einlesen", karteEinlesen);
            // A null action makes a pure submenu parent; the returned item receives the children
            // added below.
            ToolStripMenuItem import = eintrag(menueDatei, "Import", null);
            foreach (string typ in new[] { "Sicherung", "Klient", "Lebensmittel", "Rezept", "Speisenplan" })
            {
                // Each lambda captures its own copy of the type name, so the "Rezept" entry always
                // passes "Rezept" and not the last value of the loop.
                string sicherungstyp = typ;
                // The dialog gets the shared page-refresh delegate, so an import can update the
                // pages that are open. It also gets the user's admin flag. using disposes the
                // dialog once the modal call returns.
                eintrag(import, typ, () => { using (ALLEVIO_ImportExport_Form dialog = new ALLEVIO_ImportExport_Form(context, klientContext) { AktualisiereSeiteFunctionPointer = aktualisierePointer })
                    dialog.zeigeDateienAusALLEVIO(sicherungstyp, klientContext.isBenutzerAdmin()); });
            }
            ToolStripMenuItem export = eintrag(menueDatei, "Export", null);
            // A null selection means the whole backup. exportiere only stops on an empty string,
            // not on null.
            eintrag(export, "Sicherung", () => exportiere("Sicherung", null));
            // The search pages return their selection as a condition string. An empty string means
            // nothing is selected, and exportiere then returns without showing a dialog.
            eintrag(export, "Klienten der Suche", () => exportiere("Klient", KlientenSuche.klientenAusSuche()));
            // Food and recipe exports go through exportiereAusLMSuche, which turns a failure to
            // build the condition into an information box.
            eintrag(export, "Lebensmittel der Suche", () => exportiereAusLMSuche("Lebensmittel"));
            eintrag(export, "Rezepte der Suche", () => exportiereAusLMSuche("Rezept"));
            eintrag(export, "Speisenpläne der Suche", () => exportiere("Speisenplan", SpeisenplanSuche.speisenplaeneAusSuche()));
            // die Aktionen der Seiten auf ihrem geöffneten Rezept, Speisenplan, Klienten und ihrer Eingabe
            ToolStripMenuItem rezept = eintrag(menueDatei, "Rezept", null);
            eintrag(rezept, "Umbenennen", () => { if (zeigeSeite(Rezeptverwaltung)) rezeptverwaltung.rezept_Umbenennen(); });
            eintrag(rezept, "Speichern unter", () => { if (zeigeSeite(Rezeptverwaltung)) rezeptverwaltung.speichernUnter(); });
            // das gelöschte Rezept bleibt nicht stehen: die Lebensmittelsuche, in der es gefunden wurde
            eintrag(rezept, "Löschen", () => { if (zeigeSeite(Rezeptverwaltung) && rezeptverwaltung.loeschenRezept()) { geoeffnetesRezept_ID = 0; zeigeSeite(LMSuche); } });
            eintrag(rezept, "Nach Excel", () => { if (zeigeSeite(Rezeptverwaltung)) rezeptverwaltung.rezeptExportExcel(); });
            ToolStripMenuItem speisenplan = eintrag(menueDatei, "Speisenplan", null);
            eintrag(speisenplan, "Speichern unter", () => { if (zeigeSeite(Speisenplanverwaltung)) speisenplanverwaltung.speichernUnter(); });
            eintrag(speisenplan, "Umbenennen", () => { if (zeigeSeite(Speisenplanverwaltung)) speisenplanverwaltung.speisenplan_Umbenennen(); });
            // Kept in a variable so it can be disabled below until a client is open.
            ToolStripMenuItem zuweisen = eintrag(speisenplan, "Dem Klienten zuweisen", () => { if (zeigeSeite(Speisenplanverwaltung)) speisenplanverwaltung.klient_SP_Zuweisen(); });
            // 0 and 1 choose the export without or with the ingredients of the recipes.
            // speisenplanNachExcel relies on the Speisenplan submenu being enabled only while a
            // plan is open.
            eintrag(speisenplan, "Nach Excel", () => speisenplanNachExcel(0));
            eintrag(speisenplan, "Nach Excel mit Zutaten der Rezepte", () => speisenplanNachExcel(1));
            // The plan search is shown only after the plan has been closed. If the plan page
            // cannot be reached, nothing is closed.
            eintrag(speisenplan, "Schließen", () => { if (zeigeSeite(Speisenplanverwaltung)) { speisenplanverwaltung.schliessen(); zeigeSeite(SpeisenplanSuche); } });
            ToolStripMenuItem suchmaske = eintrag(menueDatei, "Suchmaske der Klientensuche", null);
            eintrag(suchmaske, "Speichern", () =>
            {
                // im Ordner der Suchfavoriten, den die Klientensuche nennt
                Directory.CreateDirectory(KlientenSuche.klientSuchFavoritenPfad);
                // The folder is created before the dialog so that InitialDirectory exists. Reading
                // KlientenSuche on the line before has already created the page, so the field
                // klientenSuche is not null here.
                using (SaveFileDialog dialog = new SaveFileDialog { InitialDirectory = klientenSuche.klientSuchFavoritenPfad, Filter = "Suchmaske (*.xml)|*.xml", DefaultExt = "xml" })
                {
                    // The page switch comes before the dialog. If the current page cannot be left,
                    // no dialog opens and no search mask is saved.
                    if (zeigeSeite(klientenSuche) && dialog.ShowDialog(this) == DialogResult.OK)
                        klientenSuche.SaveSuchemaske(dialog.FileName);
                }
            });
            eintrag(suchmaske, "Laden", () =>
            {
                // RefreshSuchmaske applies the chosen file to the client search, which is shown
                // first.
                using (OpenFileDialog dialog = new OpenFileDialog { InitialDirectory = KlientenSuche.klientSuchFavoritenPfad, Filter = "Suchmaske (*.xml)|*.xml" })
                {
                    if (zeigeSeite(klientenSuche) && dialog.ShowDialog(this) == DialogResult.OK)
                        klientenSuche.RefreshSuchmaske(dialog.FileName);
                }
            });
            // die Energieschemata der Vorgaben des geöffneten Klienten
            ToolStripMenuItem energieschema = eintrag(menueDatei, "Energieschema", null);
            // Both schema entries act on the client targets page, so they are enabled together
            // with the other client-bound entries.
            eintrag(energieschema, "Verwalten", () => { if (zeigeSeite(KlientVorgaben)) klientVorgaben.zeige_Schemaverwaltung(); });
            eintrag(energieschema, "Speichern", () => { if (zeigeSeite(KlientVorgaben)) klientVorgaben.speichern_Schema(); });
            // wie die Seiten des Klienten erst mit einem geöffneten Klienten
            foreach (ToolStripMenuItem klientEintrag in new[] { zuweisen, energieschema })
            {
                // Disabled for now. zeigeKlient enables every item in klientSeitenMenue once a
                // client is opened.
                klientEintrag.Enabled = false;
                klientSeitenMenue.Add(klientEintrag);
            }
            eintrag(menueDatei, "Erinnerung abbrechen", () => { if (zeigeSeite(Erinnerungen)) erinnerungen.eingabe_Abbrechen(); });
            eintrag(menueDatei, "Externen Kontakt schließen", () => { if (zeigeSeite(ExterneKontakte)) externeKontakte.schliesse_extKontakt(); });
            // Evaluated each time the File menu opens, so the states follow the current recipe and
            // plan without separate notifications. For the recipe entry, geoeffnetesRezept_ID only
            // becomes non-zero once the recipe page exists. The short-circuit therefore never
            // reads rezeptverwaltung while it is still null, and unsaved new recipe data also
            // disables the submenu.
            menueDatei.DropDownOpening += (s, e) =>
            {
                // Rezept und Speisenplan nur mit einem gespeicherten Rezept und einem geöffneten Speisenplan
                rezept.Enabled = geoeffnetesRezept_ID != 0 && !rezeptverwaltung.pruefen_Neudaten();
                // The plan page is created lazily, hence the null check before its open plan is
                // read.
                speisenplan.Enabled = speisenplanverwaltung != null && speisenplanverwaltung.Speisenplan != null;
            };
            // Close raises FormClosing, where the current page can still cancel the exit.
            eintrag(menueDatei, "Beenden", Close);

            ToolStripMenuItem referenzwerteZumDatum = eintrag(menueAuswertung, "Referenzwerte zum Datum", () =>
            {
                // Both values are passed by ref: the dialog fills in the reference values and can
                // change the date. Cancelling leaves DictReferenzen unchanged.
                Dictionary<string, double> referenzwerte = null;
                DateTime bezugsdatum = DateTime.Today;
                using (Referenzdatum_Analyse dialog = new Referenzdatum_Analyse(context, klientContext))
                    if (dialog.ShowDialog(ref referenzwerte, ref bezugsdatum) != DialogResult.OK)
                        return;
                // Stored in the client context. zeigeAnalyse passes DictReferenzen to the analysis
                // when it shows a consumption protocol.
                klientContext.DictReferenzen = referenzwerte;
                zeigeSeite(Analyse);
            });
            // die Referenzwerte eines Klienten: erst mit einem geöffneten Klienten
            referenzwerteZumDatum.Enabled = false;
            // Also registered as client-bound, so zeigeKlient enables it together with the client
            // pages.
            klientSeitenMenue.Add(referenzwerteZumDatum);
            eintrag(menueAuswertung, "Analyse Speisenplan nach Excel", () =>
            {
                // The default output is Analyse.xlsx in the configured documents folder. The path
                // is passed by ref, so the dialog can return a different one.
                string ausgabe = Path.Combine(Settings.Default.DokumentenPfad, "Analyse.xlsx");
                // Arguments are evaluated left to right, so Analyse.SchemaID creates the analysis
                // page before analyse.Gesamtsumme reads the field. The field is therefore never
                // null at that point.
                using (Auswertungszeitraum_Analyse_SP_Excel dialog = new Auswertungszeitraum_Analyse_SP_Excel(klientContext.Kontakt_ID))
                    dialog.ShowDialog(DateTime.Today, ref ausgabe, Speisenplanverwaltung.Sp_id, Analyse.SchemaID, analyse.Gesamtsumme);
            });
            eintrag(menueAuswertung, "Analyse Klienten-Speisenplan nach Excel", () =>
            {
                DateTime referenzDatum = DateTime.Today;
                string ausgabe = Path.Combine(Settings.Default.DokumentenPfad, "Analyse.xlsx");
                // As above, Analyse is reached through its property before the field analyse is
                // read in the same argument list.
                using (Auswertungszeitraum_Analyse_SP_Klient_Excel dialog = new Auswertungszeitraum_Analyse_SP_Klient_Excel(context, klientContext))
                    dialog.ShowDialog(ref referenzDatum, ref ausgabe, Analyse.SchemaID, analyse.Gesamtsumme);
            });
            // The logged-in user must exist, because First throws otherwise. The client is looked
            // up with FirstOrDefault, so null is passed when no client is open.
            eintrag(menueAuswertung, "Sitzungsprotokoll", () => zeigeDialog(
                new Auswertungszeitraum_Sitzungsprotokoll(context, klientContext,
                    context.KontaktMenge.OfType<DB_Access.Benutzer>().First(b => b.Kontakt_ID == klientContext.Benutzer_ID),
                    context.KontaktMenge.OfType<Klient>().FirstOrDefault(k => k.Kontakt_ID == klientContext.Kontakt_ID))));
            // Uses the plan ID of the plan page and creates that page if it does not exist yet.
            eintrag(menueAuswertung, "Auswertung Speisenplan", () => zeigeDialog(new Auswertung_Speisenplan(context, klientContext, "W", Speisenplanverwaltung.Sp_id)));
            eintrag(menueAuswertung, "Menüplan (Kantine)", () => zeigeDialog(new Kantinenplan_Auswahl(context, klientContext)));
            eintrag(menueAuswertung, "Einkaufsliste", () =>
            {
                // The first template of category "E" that MitLeseRecht allows for the user. With
                // no such template, the template ID 0 is passed.
                VorlagenMenge vorlage = context.VorlagenMenge.MitLeseRecht(klientContext.Benutzer_ID).FirstOrDefault(v => v.Kategorie == "E");
                // The condition is a string built from the open plan's ID, for example Sp_id 12
                // gives "it.SP_ID = 12".
                Dokumenten_Export.einkaufslisteAusleiten("it.SP_ID = " + Speisenplanverwaltung.Sp_id, string.Empty, vorlage == null ? 0 : vorlage.Vorlage_ID);
            });
            eintrag(menueAuswertung, "Rezeptdokument", rezeptdokument);

            eintrag(menueExtras, "Optionen", () => zeigeDialog(new Optionen()));
            // LicenseCheck.IsAdmin decides how the licence dialog is opened.
            eintrag(menueExtras, "Lizenzen verwalten", () => zeigeDialog(new Registrierung(LicenseCheck.IsAdmin())));
            eintrag(menueExtras, "Vorlagen", () => zeigeDialog(new Vorlagenverwaltung(context, klientContext, null, aktualisierePointer)));
            eintrag(menueExtras, "Rezeptvorlagen", () => zeigeDialog(new Rezeptvorlagen_Verwaltung(context)));
            eintrag(menueExtras, "Inhaltsstoff-Schemata", () =>
            {
                Konfig_Inhaltsstoffe schemata = new Konfig_Inhaltsstoffe(context, klientContext) { aktualisiereSeiteFunctionPointer = aktualisierePointer };
                // The dialog is filled before it is shown modally, the same order as for the
                // collections below.
                schemata.zeigeSchemas(null);
                zeigeDialog(schemata);
            });
            eintrag(menueExtras, "Anzeige-Optionen", () => zeigeDialog(new Anzeige_Optionen(context, klientContext) { aktualisiereSeiteFunctionPointer = aktualisierePointer }));
            eintrag(menueExtras, "Merkmale", () => zeigeDialog(new Merkmalverwaltung(context) { AktualisiereSeiteFunctionPointer = aktualisierePointer }));
            eintrag(menueExtras, "Sammlungen", () =>
            {
                // wie die Inhaltsstoff-Schemata mit der ersten Auswahl gezeigt: den Lebensmittelsammlungen
                Sammlungsverwaltung sammlungen = new Sammlungsverwaltung(context, klientContext) { aktualisiereSeiteFunctionPointer = aktualisierePointer };
                sammlungen.zeigeSammlung("L");
                zeigeDialog(sammlungen);
            });
            eintrag(menueExtras, "Gruppen", () =>
            {
                // der Dialog zeigt die Gruppen der freien Sammlungen des Benutzers und braucht eine davon
                Untergruppenverwaltung gruppen = new Untergruppenverwaltung(context, klientContext) { aktualisiereSeiteFunctionPointer = aktualisierePointer };
                if (gruppen.sammlungvorhanden())
                    zeigeDialog(gruppen);
                else
                    MessageBox.Show("Es ist keine Sammlung vorhanden, deren Gruppen bearbeitet werden können.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            });
            eintrag(menueExtras, "Zusatzstoffe", () =>
            {
                Zusatzstoffeverwaltung zusatzstoffe = new Zusatzstoffeverwaltung(context);
                zeigeDialog(zusatzstoffe);
                // Read after the modal dialog has closed. Only a change notifies the other pages,
                // and only with the Zusatzstoffe flag.
                if (zusatzstoffe.ZusatzstoffeGeaendert)
                    aktualisiereSeiten(this, new List<Aktualisieren> { Aktualisieren.Zusatzstoffe });
            });
            eintrag(menueExtras, "Kategorien externer Kontakte", () => zeigeDialog(new KategorienverwaltungExterneKontakte(context) { aktualisiereSeiteFunctionPointer = aktualisierePointer }));

            ToolStripMenuItem stammdaten = eintrag(menueExtras, "Stammdaten importieren", null);
            // Progress is shown in the window title: a status "Import" at 40 gives the fixed
            // prefix followed by "Import 40%".
            BLS_Import.reportProgressDelegate fortschritt = (prozent, status) => Text = "ALLEVIO - " + status + " " + prozent + "%";
            // importEintrag adds the file dialog and the refresh of all pages afterwards. The
            // import itself only receives the chosen path.
            importEintrag(stammdaten, "BLS", datei => BLS_Import.importBLS(datei, fortschritt, 100));
            importEintrag(stammdaten, "BLS-Inhaltsstoffe", BLS_Import.importInhaltstoff);
            importEintrag(stammdaten, "Allergenliste", datei => BLS_Import.allergenZuordnungImport(datei, fortschritt, 100));
            importEintrag(stammdaten, "Mengenangaben", BLS_Import.importMengenangabenTELROBEX);
            // The file name without folder and extension becomes the second argument, for example
            // C:\Daten\Basis.csv gives Basis.
            importEintrag(stammdaten, "Vorauswahl", datei => BLS_Import.importVorauswahl(datei, Path.GetFileNameWithoutExtension(datei)));
            // This is not an import: there is no file dialog, and the pages are not refreshed
            // afterwards.
            eintrag(stammdaten, "Rezepte neu berechnen", () => BLS_Import.rezepteNeuberechnen(fortschritt, 100));
            importEintrag(stammdaten, "GV-Referenzwerte", GV_ReferenzWerte_Import.import);
            importEintrag(stammdaten, "Diätvorgaben", DiaetVorgaben_Import.import);
            importEintrag(stammdaten, "Sport-Energieverbrauch", Sport_Energieverbrauch_Import.import);
            importEintrag(stammdaten, "Zusatzstoffe", Zusatzstoffe_Import.import);
            importEintrag(stammdaten, "Verzehrprotokoll-Vorlagen", VerzehrsprotokollVorlagen_Import.import);
            importEintrag(stammdaten, "Matching-Tabelle", MatchingTabelle_Import.import);
            eintrag(stammdaten, "Dokumentvorlage", () =>
            {
                // die Kategorie ist die Auswahl im Filter des Dialogs
                string[] kuerzel = { "A", "M", "W", "K", "R", "C", "S", "V", "P", "E", "N", "Z" };
                // namen and kuerzel are parallel arrays: position i in the filter list maps to
                // kuerzel[i], so both must keep the same length and order.
                string[] namen = { "Auswertung Verzehr", "Auswertung Parameter", "Auswertung Speisenplan", "Kurzbrief", "Rezept", "Rezept Excel Export",
                    "Serienbrief/E-Mail", "Verzehrsprotokoll", "Menüplan", "Einkaufsliste", "AnalyseDiagramm", "Sitzungsprotokoll" };
                // Each name becomes one filter pair with the same file patterns, giving twelve
                // filters in array order.
                using (OpenFileDialog dialog = new OpenFileDialog { Title = "Dokumentvorlage", Filter = string.Join("|", namen.Select(n => n + "|*.odt;*.ods;*.docx;*.xlsx")) })
                {
                    // FilterIndex is 1-based, hence the -1: choosing the fifth filter, Rezept,
                    // gives kuerzel[4], "R". This import does not go through importEintrag, so the
                    // pages are not refreshed afterwards.
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        DokumentVorlagen_Import.import(Path.GetFileName(dialog.FileName), dialog.FileName, kuerzel[dialog.FilterIndex - 1], true, false, klientContext.Benutzer_ID);
                }
            });
            importEintrag(stammdaten, "TELROBEX PC", datei =>
            {
                TELROBEX_PC_Import pcImport = new TELROBEX_PC_Import();
                // A file whose version is not valid is skipped without a message, but
                // importEintrag still refreshes all pages.
                if (pcImport.isImportVersionValid(datei))
                    pcImport.import(datei);
            });
        }

        /// <summary>
        /// Every menu entry is created here. The returned item lets callers add children to it,
        /// disable it or keep it for later.
        /// </summary>
        private ToolStripMenuItem eintrag(ToolStripMenuItem menue, string text, Action aktion)
        {
            ToolStripMenuItem neu = new ToolStripMenuItem(text);
            if (aktion != null)
                neu.Click += (s, e) => aktion();
            menue.DropDownItems.Add(neu);
            return neu;
        }

        /// <summary>Zeigt den Dialog und gibt ihn danach frei.</summary>
        private void zeigeDialog(Form dialog)
        {
            // The dialog is disposed once the modal call returns, so each caller passes a new
            // instance.
            using (dialog)
                dialog.ShowDialog(this);
        }

        private void importEintrag(ToolStripMenuItem menue, string text, Action<string> import)
        {
            eintrag(menue, text, () =>
            {
                // The dialog title is the menu text. Cancel ends without import and without
                // refresh.
                using (OpenFileDialog dialog = new OpenFileDialog { Title = text })
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        import(dialog.FileName);
                        // After any import, every created page gets every Aktualisieren flag. The
                        // sender is the form, which is not in seiten, so no page is skipped.
                        aktualisiereSeiten(this, Enum.GetValues(typeof(Aktualisieren)).Cast<Aktualisieren>().ToList());
                    }
                }
            });
        }

        /// <summary>
        /// Liest die Versichertenkarte im Terminal der CT-API-Einstellungen und zeigt den Klienten
        /// der Karte: gefunden, mit den Kartendaten abgeglichen, sonst neu angelegt.
        /// </summary>
        internal void karteEinlesen()
        {
            // The terminal path and the two numbers come from the application settings.
            KVK kvk = new KVK(Settings.Default.CTAPI_Pfad, Settings.Default.CTAPI_Ctn, Settings.Default.CTAPI_Pn);
            try
            {
                kvk.Einlesen();
            }
            catch (Exception e)
            {
                // A read error ends here, before any page switch, and the exception is also handed
                // to the logger call.
                BrivoFen.TelrobexLogger.showMessage("Die Karte konnte nicht gelesen werden: " + e.Message,
                    "Karte einlesen", MessageBoxButtons.OK, MessageBoxIcon.Error, e);
                return;
            }
            // If the current page cannot be left, the card data just read is dropped.
            if (!zeigeSeite(Kontaktdaten))
                return;
            int anzahl;
            bool istGleich;
            // When a matching client is found, it is updated with the card data; otherwise a new
            // client is created from the card.
            if (kontaktdaten.sucheKlient(kvk, out anzahl, out istGleich))
                kontaktdaten.kartendaten_einlesen(kvk);
            else
                kontaktdaten.neuer_Klient_von_Karte(kvk);
        }

        /// <summary>Das Dokument des zuletzt geöffneten Rezepts nach einer Rezeptvorlage ("R").</summary>
        private void rezeptdokument()
        {
            // wie Extras > Rezeptvorlagen jede Vorlage der Kategorie "R": ihr Import setzt weder Besitzer noch Rolle
            VorlagenMenge vorlage = context.VorlagenMenge.FirstOrDefault(v => v.Kategorie == "R");
            // With no recipe template or no opened recipe, the method returns without a message.
            if (vorlage == null || geoeffnetesRezept_ID == 0)
                return;
            // der Typ des Dokuments, das rezeptExport aus der Vorlage schreibt (Extras > Rezeptvorlagen speichert ihren Namen ohne Endung)
            using (SaveFileDialog dialog = new SaveFileDialog { FileName = vorlage.Dateiname.EndsWith(".docx") ? "Rezept.docx" : "Rezept.odt" })
            {
                // The suggested name comes from the template's ending: .docx gives Rezept.docx,
                // anything else Rezept.odt. Cancel ends here, before anything is written.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                // The export reads the template from disk, so its stored bytes are written to the
                // temp folder under the template's own name. WriteAllBytes replaces a file of that
                // name.
                string vorlagePfad = Path.Combine(Path.GetTempPath(), vorlage.Dateiname);
                File.WriteAllBytes(vorlagePfad, vorlage.Inhalt);
                // The recipe schema of the logged-in user; First requires that user row to exist.
                int schema = context.KontaktMenge.OfType<DB_Access.Benutzer>().Where(b => b.Kontakt_ID == klientContext.Benutzer_ID).Select(b => b.Rezept_Schema).First();
                // Only the opened recipe is exported, as a one-element list.
                ODT_Export.rezeptExport(new List<int> { geoeffnetesRezept_ID }, vorlagePfad, dialog.FileName, klientContext, schema, 0);
            }
        }

        /// <summary>Der geöffnete Speisenplan in eine gewählte Excel-Datei, ohne (0) oder mit (1) den Zutaten seiner Rezepte.</summary>
        private void speisenplanNachExcel(int mitZutaten)
        {
            // Speisenplan is not null here because the submenu is only enabled while a plan is
            // open (see DropDownOpening). The plan's name is the suggested file name.
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Excel Datei (*.xlsx)|*.xlsx", DefaultExt = "xlsx", FileName = speisenplanverwaltung.Speisenplan.Name })
            {
                // If the plan page cannot be shown, the save dialog does not open.
                if (zeigeSeite(speisenplanverwaltung) && dialog.ShowDialog(this) == DialogResult.OK)
                    speisenplanverwaltung.export_Speiseplan(dialog.FileName, mitZutaten);
            }
        }
    }
}

/*
 * Drives the program's main window and its dialogs end to end against a real database. Each fact
 * seeds rows through short-lived ALLEVIO_SQL_DatabaseEntities contexts, builds a Hauptfenster with
 * NeuesHauptfenster (or by hand for another user), and then acts on it through menus, toolbar
 * buttons and private members reached by reflection. Modal dialogs raised by an action are handled
 * by WinForms timers that tick while the dialog's own loop pumps messages: the dialog closer
 * cancels whatever it finds, and BeantworteDialoge swaps it for a timer that applies the answers
 * registered in antworten. Both append a text record of each dialog to geschlosseneDialoge, which
 * many assertions search. The window must exist before BeantworteDialoge, OeffneKlientUeberSuche,
 * Menue or Klicke are called, and answers must be registered before the action that raises their
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.FormsControlLibrary;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using TELROBEX.ALLEVIO.TELROBEXSystem.Properties;
using Xunit;

// The program's state is process-wide (SystemVariablen, settings, the card terminal, the clipboard).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TELROBEX.ALLEVIO.Tests
{
    /// <summary>
    /// Part 006: the licence check of the start, and the main window (screens, host contract,
    /// menus) as the start creates it after a passing check.
    /// </summary>
    [Collection("Datenbank")]
    public class ProgrammTests : IDisposable
    {
        /// <summary>
        /// Records of the modal dialogs met, in the order they were met. Each record is title, type
        /// name, control texts and private string fields joined by '|', so a fact can match a
        /// fragment such as '|Registrierung|' (the type-name part) or a phrase of a message.
        /// </summary>
        private readonly List<string> geschlosseneDialoge = new List<string>();
        /// <summary>
        /// A WinForms timer: its Tick runs on the UI thread and only while messages are pumped, by
        /// Application.DoEvents, a modal dialog's own loop or Application.Run. It is only started
        /// once a window is shown, so facts that build no window never tick it.
        /// </summary>
        private readonly Timer dialogSchliesser = new Timer { Interval = 300 };
        /// <summary>
        /// The window under test, kept in a field so Dispose can free it whether the fact passed or
        /// failed.
        /// </summary>
        private Hauptfenster fenster;

        /// <summary>
        /// Read while the field is initialised, before the constructor body switches the thread to
        /// de-DE, so Dispose can put the earlier culture back.
        /// </summary>
        private readonly System.Globalization.CultureInfo kultur = System.Threading.Thread.CurrentThread.CurrentCulture;

        /// <summary>
        /// xUnit builds a new instance for each fact, so the culture switch and the closer's
        /// handler are set up again for every fact.
        /// </summary>
        public ProgrammTests()
        {
            // the program reads dates as written in German (dd.MM.yyyy)
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            // Closes every dialog a step opens, so that the test goes on; the titles are kept.
            dialogSchliesser.Tick += (s, e) =>
            {
                // ToList copies the matching forms before any is closed, since closing changes
                // Application.OpenForms during the loop. Only modal, undisposed forms match, so
                // the main window itself is never closed here.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !f.IsDisposed).ToList())
                {
                    // The record is built while the dialog is still open, so its title, its
                    // top-level control texts and the values of its non-public string fields can
                    // still be read; a text the dialog keeps only in a field still reaches the
                    // record this way.
                    geschlosseneDialoge.Add(form.Text + "|" + form.GetType().Name + "|" + string.Join("/", form.Controls.Cast<Control>().Select(c => c.Text)) + "|" + string.Join("/", form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(form))));
                    // Validation is turned off first: with it on, a control whose validation fails
                    // could cancel the close and leave the dialog up, and the step that opened it
                    // would never return.
                    form.AutoValidate = AutoValidate.Disable;
                    // Closed through BeginInvoke, so the close runs from the message queue after
                    // this Tick returns, inside the dialog's own loop. DialogResult Cancel is what
                    // ShowDialog then returns to the code that opened it.
                    form.BeginInvoke(new Action(() => { form.DialogResult = DialogResult.Cancel; form.Close(); }));
                }
            };
        }

        /// <summary>
        /// Runs after every fact, also after a failing one.
        /// </summary>
        public void Dispose()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = kultur;
            // Disposing the timer stops it, so no tick reaches a dialog of the next fact.
            dialogSchliesser.Dispose();
            // Disposing the window also raises its Disposed event, which is how the answer timer
            // of BeantworteDialoge is disposed too.
            if (fenster != null)
                fenster.Dispose();
        }

        /// <summary>
        /// Reads an instance field of any access level by name from the object's runtime type.
        /// GetField returns null for an unknown name, so a renamed field shows up as a
        /// NullReferenceException here; private fields declared only on a base class are not found
        /// this way, which is why FileDialog fields are read through typeof(FileDialog) further
        /// down.
        /// </summary>
        private static object feld(object objekt, string name)
        {
            return objekt.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(objekt);
        }

        /// <summary>Creates the main window as the start does after a passing licence check.</summary>
        private Hauptfenster NeuesHauptfenster()
        {
            // The context is handed over to the window and lives as long as it; it is not wrapped
            // in using because the window is still used after this method returns.
            ALLEVIO_SQL_DatabaseEntities context = ALLEVIO_SQL_DatabaseEntities.New();
            // The user id goes into the process-wide SystemVariablen first, as at start, and the
            // window's KlientContext gets the same value.
            SystemVariablen.Benutzer_ID = Program.gibBenutzer_ID(context);
            fenster = new Hauptfenster(context, new KlientContext(new ParameterTabelle()) { Benutzer_ID = SystemVariablen.Benutzer_ID });
            // The closer starts before Show, so a dialog raised while the window is shown is
            // cancelled as soon as messages are pumped.
            dialogSchliesser.Start();
            fenster.Show();
            Application.DoEvents(); // Shown: reminders or the client search
            return fenster;
        }

        /// <summary>
        /// Saves a client linked to the user with Kontakt_ID 1 through a role row with Rollen_ID 2,
        /// then saves its basic parameters, and returns the Kontakt_ID that SaveChanges filled in.
        /// Every text column gets a value, an empty string where unused.
        /// </summary>
        private static int AnlegenKlient(string nachname)
        {
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // Single throws unless exactly one user with Kontakt_ID 1 exists, so the database
                // must already hold that user.
                var admin = ctx.KontaktMenge.OfType<Benutzer>().Single(b => b.Kontakt_ID == 1);
                // filled as UC_Kontaktdaten.neuer_Klient fills a new client
                var klient = new Klient { Anrede = "Frau", Vorname = "Greta", Nachname = nachname, Zeitstempel = DateTime.Now, Geburtstag = new DateTime(1975, 3, 2), IstMaennlich = false,
                    Beruf = "", Email = "", Adresszusatz = "", FaxNr = "", Freitext = "", Geburtsname = "", Handy = "", Krankenkasse = "", Land = "Deutschland", Ort = "Berlin",
                    PLZ = "10115", Strasse = "Weg 1", Telefon = "", Titel = "", Versicherungs_Nr = "", Krankenkassen_Nr = 0, Krankenkasse_GueltigBis = DateTime.Today };
                ctx.KontaktMenge.AddObject(klient);
                // The role row is joined to user and client through navigation properties, so one
                // SaveChanges inserts both new rows and fills the keys between them.
                ctx.Benutzer_RollenMenge.AddObject(new Benutzer_Klienten_Rollen { Rollen_ID = 2, KontaktMenge_Benutzer = admin, KontaktMenge_Klient = klient });
                // Saved before the basic parameters, because SpeichereGrundparameter needs the
                // generated Kontakt_ID.
                ctx.SaveChanges();
                SpeichereGrundparameter(ctx, klient.Kontakt_ID);
                // The id is only valid after SaveChanges; before it, the new entity carries no
                // database key.
                return klient.Kontakt_ID;
            }
        }

        /// <summary>
        /// The basic parameters, saved by the dialog that follows a new client's first save (they are its first
        /// appointments, so a later save does not ask again).
        /// </summary>
        internal static void SpeichereGrundparameter(ALLEVIO_SQL_DatabaseEntities ctx, int kontakt_ID)
        {
            // The Grundparameter dialog is built but never shown. Its update callback is set to an
            // empty delegate, so whatever the save calls through it does nothing, as there is no
            // main window behind it.
            using (var grundparameter = new Grundparameter(ctx, new KlientContext(new ParameterTabelle()) { Kontakt_ID = kontakt_ID, Benutzer_ID = 1 })
                { aktualisiereSeiteFunctionPointer = new Action<Control, List<Aktualisieren>>((s, f) => { }) })
            {
                ((TextBox)feld(grundparameter, "txt_Gewicht")).Text = "68";
                ((TextBox)feld(grundparameter, "txt_Groesse")).Text = "170";
                ((TextBox)feld(grundparameter, "txt_PAL")).Text = "1,4";
                // btn_Speichern_Click is private, so it is invoked by reflection with a null
                // sender; it reads the three boxes filled above. The PAL is written '1,4' with a
                // comma as decimal separator, matching the de-DE culture the constructor sets.
                grundparameter.GetType().GetMethod("btn_Speichern_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grundparameter, new object[] { null, EventArgs.Empty });
            }
        }

        /// <summary>
        /// Opens a client the way a user does: the search page shown, the text typed, the search
        /// run, then the result handed to the main window. Facts give each client a surname no
        /// other fact uses, so the search finds only that client. Needs a window from
        /// NeuesHauptfenster.
        /// </summary>
        private void OeffneKlientUeberSuche(string suchtext)
        {
            UC_KlientenSuche suche = fenster.KlientenSuche;
            // The search page is made the active page first, as it would be when the user types
            // into it.
            fenster.zeigeSeite(suche);
            ((TextBox)feld(suche, "txtSuche")).Text = suchtext;
            // The search handler is called directly with this test as sender, so the grid holds
            // the hits before they are handed on.
            suche.btnSuche_Click(this, EventArgs.Empty);
            // sendValuesToMain is private and takes no arguments, so Invoke gets null for them; it
            // passes the found client to the main window.
            suche.GetType().GetMethod("sendValuesToMain", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(suche, null);
        }

        /// <summary>
        /// With the Register_license flag set, the check against the test database must refuse.
        /// Both out values and all five LizenzFeatures flags are checked, so a refused check must
        /// leave none of them set.
        /// </summary>
        [Fact]
        public void Lizenzpruefung_lehnt_ab_und_setzt_keine_Lizenzmerkmale()
        {
            AufrufParameter.Register_license = true;
            int? lizenz_ID;
            bool benutzergebunden;
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                Assert.False(LicenseCheck.CheckLicense(ctx, out lizenz_ID, out benutzergebunden));
            Assert.Null(lizenz_ID);
            Assert.False(benutzergebunden);
            // One combined assertion: any single flag that is set fails it.
            Assert.False(LizenzFeatures.IstGVlizenz || LizenzFeatures.IstNetzwerklizenz || LizenzFeatures.IstTestlizenz || LizenzFeatures.IstUpgradelizenz || LizenzFeatures.IstLightlizenz);
        }

        /// <summary>
        /// Follows the whole path from search to contact data: the data screen becomes active, the
        /// title shows first name and surname, and a surname edited there is written by the main
        /// window's save handler.
        /// </summary>
        [Fact]
        public void Klient_wird_gesucht_und_in_die_Kontaktdaten_geoeffnet()
        {
            int klientId = AnlegenKlient("Sucherin");
            NeuesHauptfenster();

            OeffneKlientUeberSuche("Sucherin");
            // aktiveSeite is the window's private field for the page shown; Same compares
            // references, so it must be the very Kontaktdaten control the window exposes.
            Assert.Same(fenster.Kontaktdaten, feld(fenster, "aktiveSeite"));
            Assert.Contains("Greta Sucherin", fenster.Text);

            // the name changed in the data screen is saved by the main window
            TextBox nachname = (TextBox)feld(fenster.Kontaktdaten, "txtNachname");
            Assert.Equal("Sucherin", nachname.Text);
            nachname.Text = "Gesuchte";
            // WriteValue pushes the box's text into the bound client entity; without it the entity
            // would still hold the old surname and the save would write nothing new.
            nachname.DataBindings[0].WriteValue(); // as on leaving the box
            fenster.toolStripSpeichern_Click(this, EventArgs.Empty);
            // Read through a fresh context, so the value comes from the database and not from the
            // entity the window still tracks.
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                Assert.Equal("Gesuchte", ctx.KontaktMenge.OfType<Klient>().Single(k => k.Kontakt_ID == klientId).Nachname);
        }

        /// <summary>
        /// The 'Referenzwerte zum Datum' entry of the Auswertung menu is disabled while no client
        /// is open and becomes enabled once one is opened through the search.
        /// </summary>
        [Fact]
        public void Referenzwerte_zum_Datum_erst_mit_einem_geoeffneten_Klienten()
        {
            AnlegenKlient("Referenzierte");
            NeuesHauptfenster();
            // Single also proves the entry occurs exactly once in the Auswertung menu.
            ToolStripMenuItem referenzwerte = ((ToolStripMenuItem)feld(fenster, "menueAuswertung")).DropDownItems.Cast<ToolStripMenuItem>().Single(d => d.Text == "Referenzwerte zum Datum");
            Assert.False(referenzwerte.Enabled);
            OeffneKlientUeberSuche("Referenzierte");
            Assert.True(referenzwerte.Enabled);
        }

        /// <summary>
        /// A reminder's callback opens its client on the named page. Then every entry of the Seiten
        /// menu must be enabled, must show a page that sits in the content panel, and the entries
        /// together must reach 14 distinct pages.
        /// </summary>
        [Fact]
        public void Jede_Seite_oeffnet_fuer_den_Klienten_einer_Erinnerung()
        {
            int klientId = AnlegenKlient("Erinnerte");
            NeuesHauptfenster();
            // ErinnerungFunctionPointer: opens the reminder's client and jumps to the named screen
            fenster.Erinnerungen.ErinnerungFunctionPointer.DynamicInvoke("UC_Verzehrsprotokoll", klientId, "Termin");
            // The page named in the call is active and the window title shows the client, as when
            // a reminder is followed.
            Assert.Same(fenster.Verzehrsprotokoll, feld(fenster, "aktiveSeite"));
            Assert.Contains("Greta Erinnerte", fenster.Text);

            // A set, so entries that lead to the same page count once: 14 is the number of
            // distinct pages reached, not of menu entries.
            HashSet<object> gezeigt = new HashSet<object>();
            foreach (ToolStripMenuItem eintrag in ((ToolStripMenuItem)feld(fenster, "menueSeiten")).DropDownItems.Cast<ToolStripMenuItem>())
            {
                // The entry's text is the assertion message, naming a disabled entry in a failure.
                Assert.True(eintrag.Enabled, eintrag.Text);
                eintrag.PerformClick();
                gezeigt.Add(feld(fenster, "aktiveSeite"));
                // The page must be a child of the private content panel, that is, actually placed
                // in the window, not only remembered as active.
                Assert.Contains(feld(fenster, "aktiveSeite"), ((Panel)feld(fenster, "inhalt")).Controls.Cast<Control>());
            }
            Assert.Equal(14, gezeigt.Count);
        }

        /// <summary>
        /// The rights screen switches toolbar buttons: 'Rechte speichern' is disabled at first and,
        /// together with 'Bearbeiten abbrechen', enabled once the screen is shown and editing has
        /// started.
        /// </summary>
        [Fact]
        public void Werkzeugleiste_wird_von_den_Seiten_geschaltet()
        {
            NeuesHauptfenster();
            ToolStrip werkzeugleiste = (ToolStrip)feld(fenster, "werkzeugleiste");
            // Items[string] looks items up by their Name, so the buttons are found by the names
            // the window gives them; an unknown name yields null and a NullReferenceException.
            Assert.False(werkzeugleiste.Items["Rechte speichern"].Enabled);
            fenster.zeigeSeite(fenster.Rechteverwaltung);
            fenster.Rechteverwaltung.starten_Bearbeiten();
            Assert.True(werkzeugleiste.Items["Rechte speichern"].Enabled);
            Assert.True(werkzeugleiste.Items["Bearbeiten abbrechen"].Enabled);
        }

        /// <summary>
        /// Clicks every entry of the Auswertung and Extras menus, their sub-entries where an entry
        /// has some, and requires each to open a dialog. The seed gives the dialogs something to
        /// show: an additive, two recipe collections of the user, a group in one of them with a
        /// food and a recipe, and a recipe template. 'Lizenzen verwalten' is clicked last, because
        /// after it the window is disposed.
        /// </summary>
        [Fact]
        public void Jeder_Menuedialog_oeffnet()
        {
            AnlegenKlient("Menue");
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                ctx.Zusatzstoffe.AddObject(new Zusatzstoffe { Zusatzstoff_Bez = "Farbstoff", Kennziffer = 1, Kurzbezeichnung = "F" });
                // two recipe collections of the user (Gruppen shows the first by name), one with a group and a recipe, and a recipe template (Rezeptdokument)
                var admin = ctx.KontaktMenge.OfType<Benutzer>().Single(b => b.Kontakt_ID == 1);
                // Typ 'R' marks a recipe collection; the Gruppen dialog later shows this type as
                // 'Rezeptsammlung'.
                var suppen = new LM_Sammlung { SammlungName = "Suppen", Besitzer_ID = 1, Typ = "R", Oeffentlich = true, Zeitstempel = DateTime.Now };
                ctx.Benutzer_RollenMenge.AddObject(new Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen { Rollen_ID = 2, KontaktMenge_Benutzer = admin, LM_Sammlung = suppen });
                // The second collection's name sorts before 'Suppen', so it is the first by name,
                // which the later assertion on the Gruppen dialog expects.
                ctx.Benutzer_RollenMenge.AddObject(new Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen { Rollen_ID = 2, KontaktMenge_Benutzer = admin,
                    LM_Sammlung = new LM_Sammlung { SammlungName = "Aufläufe", Besitzer_ID = 1, Typ = "R", Oeffentlich = true, Zeitstempel = DateTime.Now } });
                // First throws if the database holds no collection of type 'B'.
                var bls = ctx.LM_Sammlung.First(s => s.Typ == "B");
                var hg = new BLS_Hauptgruppe { LM_HgruppeName = "Suppen", LM_HGruppe_Bez = "S", LM_Sammlung_ID = bls.LM_Sammlung_ID };
                // The subgroup hangs under the new main group but belongs to the recipe collection
                // 'Suppen'.
                var eintoepfe = new BLS_Untergruppe { LM_UgruppeName = "Eintöpfe", LM_UGruppe_Bez = "S1", BLS_HauptgruppeMenge = hg, LM_Sammlung = suppen };
                var linsen = new BLS_LM_Inhaltstoffe { LM_Schluessel = "S110000", LM_Name = "Linsen", LM_Sammlung = bls, BLS_UntergruppeMenge = eintoepfe, GP = 100, GP_Einheit = ctx.GP_Einheit.First(), GCAL = 90 };
                // Flagged IstRezept and placed in 'Suppen', with a Rezept of one line: 100 of the
                // plain food Linsen. The long name keeps the later search to one hit.
                var linsensuppe = new BLS_LM_Inhaltstoffe { LM_Schluessel = "R000050", LM_Name = "Linsensuppe mit Speck", IstRezept = true, LM_Sammlung = suppen, BLS_UntergruppeMenge = eintoepfe, GP = 100, GP_Einheit = ctx.GP_Einheit.First(), GCAL = 90 };
                linsensuppe.Rezept = new Rezept { PersonenAnzahl = 1, Beschreibung = "Linsen", Gesamtgewicht = 100 };
                linsensuppe.Rezept.RZ_Aufbau.Add(new RZ_Aufbau_Lebensmittel { Position = 1, Menge = 100, BLS_LebensmittelMenge = linsen });
                ctx.BLS_LebensmittelMenge.AddObject(linsensuppe);
                // Category 'R', the same category the Rezeptdokument fact clears before importing
                // its own template.
                ctx.VorlagenMenge.AddObject(new VorlagenMenge { Dateiname = "Rezept.odt", Inhalt = new byte[1], Kategorie = "R", ZeitStempel = DateTime.Now, Besitzer_ID = 1, Oeffentlich = true });
                // A single SaveChanges inserts all rows; the links are navigation properties, so
                // the keys between the new rows are filled in during the save.
                ctx.SaveChanges();
            }
            NeuesHauptfenster();
            OeffneKlientUeberSuche("Menue");
            // the recipe is opened as the user does: found in the food search, opened from its context menu
            fenster.zeigeSeite(fenster.LMSuche);
            // a name of its own: ImportExportTests import a food "Linsensuppe"
            fenster.LMSuche.ZeigeSuche("Linsensuppe mit Speck");
            // gridAnsicht is a nested results control; its grid and its context-menu entry are
            // private fields of it, so feld is applied twice.
            object ergebnisse = feld(fenster.LMSuche, "gridAnsicht");
            ((DataGridView)feld(ergebnisse, "dgvErgebnis")).Rows[0].Selected = true;
            ((ToolStripMenuItem)feld(ergebnisse, "tsiOeffnen")).PerformClick();
            // Opening a recipe from the food search switches the window to the recipe screen.
            Assert.Same(fenster.Rezeptverwaltung, feld(fenster, "aktiveSeite"));
            List<string> gruppen = new List<string>();
            // A second Tick handler on the closer. Handlers run in the order they were added, so
            // the closer has already queued the close through BeginInvoke but the Gruppen dialog
            // is still open, and its combo box and text box can be read here.
            dialogSchliesser.Tick += (s, e) => gruppen.AddRange(Application.OpenForms.OfType<Untergruppenverwaltung>()
                .Select(d => ((ComboBox)feld(d, "cb_sammlungstyp")).Text + "|" + ((TextBox)feld(d, "txt_Sammlungstyp")).Text));
            foreach (string menue in new[] { "menueAuswertung", "menueExtras" })
            {
                foreach (ToolStripMenuItem eintrag in ((ToolStripMenuItem)feld(fenster, menue)).DropDownItems)
                {
                    // An entry with a submenu is replaced by its sub-entries, one level deep; an
                    // entry without one is clicked itself.
                    IEnumerable<ToolStripMenuItem> dialoge = eintrag.DropDownItems.Count > 0 ? eintrag.DropDownItems.Cast<ToolStripMenuItem>() : new[] { eintrag };
                    // closing the licence dialog ends the application when no licence is valid: it comes last
                    foreach (ToolStripMenuItem dialog in dialoge.Where(d => d.Text != "Lizenzen verwalten"))
                    {
                        // The count before the click: PerformClick only returns after the modal
                        // dialog has closed, so a larger count afterwards proves one was shown.
                        int vorher = geschlosseneDialoge.Count;
                        dialog.PerformClick();
                        // "Rezepte neu berechnen" opens nothing: it recomputes the own foods and recipes at once
                        Assert.True(dialog.Text == "Rezepte neu berechnen" ? geschlosseneDialoge.Count == vorher : geschlosseneDialoge.Count > vorher, dialog.Text);
                    }
                }
            }
            // Gruppen selects the first of them and shows its type (without a collection, only a hint)
            Assert.Equal("Aufläufe|Rezeptsammlung", gruppen.First());
            // The B collection's stored name must still begin with the expected prefix after every
            // dialog was opened and cancelled.
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                Assert.StartsWith("BLS 3.02", ctx.LM_Sammlung.First(s => s.Typ == "B").SammlungName);

            // Looked up again by text because the loop above left it out.
            ToolStripMenuItem lizenzen = ((ToolStripMenuItem)feld(fenster, "menueExtras")).DropDownItems.Cast<ToolStripMenuItem>().Single(d => d.Text == "Lizenzen verwalten");
            lizenzen.PerformClick();
            Application.DoEvents(); // takes the quit message that ending the program posts for the message loop, which this test does not run
            // the licence dialog was shown; on its closing the licence check, which the stand-in always fails, ends the application
            Assert.Contains(geschlosseneDialoge, d => d.Contains("|Registrierung|"));
            // The message box that follows the registration dialog is recorded too, from its
            // texts.
            Assert.Contains(geschlosseneDialoge, d => d.Contains("Sie haben keine gültige Lizenz"));
            // The window is disposed once the application has been ended.
            Assert.True(fenster.IsDisposed);
        }

        /// <summary>
        /// The same menu entry, but clicked inside Application.Run of the window, as at start; Run
        /// must return once the licence dialog and the message box are answered. The click is
        /// queued with BeginInvoke so it runs when the loop is up, and a 20-second timer throws
        /// inside the loop if Run never returns, so the fact fails instead of hanging.
        /// </summary>
        [Fact]
        public void Lizenzen_verwalten_beendet_das_Programm_aus_der_Nachrichtenschleife_des_Hauptfensters()
        {
            AnlegenKlient("Lizenznehmerin");
            NeuesHauptfenster();
            OeffneKlientUeberSuche("Lizenznehmerin");
            // BeantworteDialoge hooks the window's Disposed event, so it is called after the
            // window exists.
            BeantworteDialoge();
            // the dialog closed with its button: its licence check (the stand-in refuses every key) ends the program
            antworten["|Registrierung|"] = f => Klicke(f, "Schließen");
            antworten["Sie haben keine gültige Lizenz"] = f => Klicke(f, "OK");
            ToolStripMenuItem lizenzen = ((ToolStripMenuItem)feld(fenster, "menueExtras")).DropDownItems.Cast<ToolStripMenuItem>().Single(d => d.Text == "Lizenzen verwalten");
            // chosen with a client open inside the main window's message loop, as Program.Main runs it: Application.Run returns (a loop that never
            // ends is broken off)
            using (Timer wache = new Timer { Interval = 20000 })
            {
                // The timer only fires if Run is still looping after 20 seconds; the exception
                // then leaves Application.Run.
                wache.Tick += (s, e) => { throw new TimeoutException("Application.Run endet nicht"); };
                wache.Start();
                // BeginInvoke needs the window's handle, which Show created earlier; the queued
                // click then runs as one of the first messages of Run's loop.
                fenster.BeginInvoke(new Action(lizenzen.PerformClick));
                Application.Run(fenster);
            }
            Assert.Empty(antworten);
        }

        /// <summary>
        /// A user without any collection: Extras &gt; Gruppen and Datei &gt; Neues Lebensmittel and
        /// Neues Rezept must each give a hint. The window is built by hand for that user, because
        /// NeuesHauptfenster takes the user from Program.gibBenutzer_ID.
        /// </summary>
        [Fact]
        public void Gruppen_neues_Lebensmittel_und_Rezept_ohne_Sammlung_geben_einen_Hinweis()
        {
            int benutzer_ID;
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // a new user, filled as the schema's administrator, has no collection yet
                var neu = new Benutzer { Anrede = "Frau", Nachname = "Neu", Zeitstempel = DateTime.Now, Benutzername = "Neu", Passwort = "", Suche_Pro_Menge = 100, Suche_Pro_Einheit = "g", Suche_Tab = "",
                    Suche_Max_Treffer = 500, Anzeige_Schema = 1, Rezept_Schema = 1, Erinnerungstage = 7, Erinnerungstage_Geburtstag = 7, SMTP_Server = "", SMTP_Port = 25, SMTP_Username = "", SMTP_Passwort = "" };
                // Only the contact row is added; no role row links a collection to this user.
                ctx.KontaktMenge.AddObject(neu);
                ctx.SaveChanges();
                benutzer_ID = neu.Kontakt_ID;
            }
            // The previous process-wide user is kept so the finally block can put it back for
            // later facts.
            int angemeldet = SystemVariablen.Benutzer_ID;
            SystemVariablen.Benutzer_ID = benutzer_ID; // as the start sets it
            try
            {
                // The context is owned by the window and freed with it in Dispose.
                fenster = new Hauptfenster(ALLEVIO_SQL_DatabaseEntities.New(), new KlientContext(new ParameterTabelle()) { Benutzer_ID = benutzer_ID });
                dialogSchliesser.Start();
                fenster.Show();
                // Pumps once so the Shown handler runs and the closer can cancel what it raises.
                Application.DoEvents();
                ((ToolStripMenuItem)feld(fenster, "menueExtras")).DropDownItems.Cast<ToolStripMenuItem>().Single(d => d.Text == "Gruppen").PerformClick();
                // Last() is the newest record, so the assertion checks the dialog this very click
                // raised.
                Assert.Contains("Es ist keine Sammlung vorhanden", geschlosseneDialoge.Last());
                // Cast<ToolStripItem> in the lookup below accepts any item kind, so an entry of
                // Datei that is not a menu item does not break it.
                foreach (string neu in new[] { "Neues Lebensmittel", "Neues Rezept" })
                {
                    ((ToolStripMenuItem)feld(fenster, "menueDatei")).DropDownItems.Cast<ToolStripItem>().Single(d => d.Text == neu).PerformClick();
                    Assert.Contains("Bitte legen Sie vorab eine Sammlung an", geschlosseneDialoge.Last());
                }
            }
            finally
            {
                // Restored also when an assertion fails, since the user id is shared by all facts.
                SystemVariablen.Benutzer_ID = angemeldet;
            }
        }

        /// <summary>A food collection of the user (role 2) as Extras > Sammlungen leaves it, with groups of the given names and designations.</summary>
        internal static int AnlegenSammlung(string name, params string[] gruppen)
        {
            // gruppen holds pairs of name and designation: ('Gemüse', 'GE', 'Obst', 'OB') gives
            // two groups. Every group is put under main group 21, the one the groups fact expects
            // the program itself to use for own groups.
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // Typ 'L' marks a food collection; the Sammlungen fact expects this type shown as
                // 'Lebensmittel'.
                var sammlung = new LM_Sammlung { SammlungName = name, Besitzer_ID = 1, Typ = "L", Oeffentlich = true, Zeitstempel = DateTime.Now };
                ctx.Benutzer_RollenMenge.AddObject(new Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen { Rollen_ID = 2, KontaktMenge_Benutzer = ctx.KontaktMenge.OfType<Benutzer>().Single(b => b.Kontakt_ID == 1), LM_Sammlung = sammlung });
                // Steps two at a time; with four strings i takes 0 and 2, reading names at 0 and 2
                // and designations at 1 and 3.
                for (int i = 0; i < gruppen.Length; i += 2)
                    ctx.BLS_UntergruppeMenge.AddObject(new BLS_Untergruppe { LM_UgruppeName = gruppen[i], LM_UGruppe_Bez = gruppen[i + 1], LM_Hgruppe_ID = 21, LM_Sammlung = sammlung });
                ctx.SaveChanges();
                // The generated id, valid only after SaveChanges.
                return sammlung.LM_Sammlung_ID;
            }
        }

        /// <summary>Typed into a box of the form and left (the binding takes the text).</summary>
        internal static void Tippe(Form form, string box, string text)
        {
            // The box is read from a private field of the form by name.
            TextBox feldBox = (TextBox)feld(form, box);
            feldBox.Text = text;
            // WriteValue pushes the text into the data source of the box's first binding at once,
            // as leaving the box would; a box without bindings throws here.
            feldBox.DataBindings[0].WriteValue();
        }

        /// <summary>
        /// A new group saved through the Gruppen dialog is stored under main group 21 and the
        /// dialog reports success.
        /// </summary>
        [Fact]
        public void Gruppen_speichert_eine_neue_Gruppe_auf_der_Datenbank_des_Schemaskripts()
        {
            int sammlung = AnlegenSammlung("Bestand Vorrat");
            NeuesHauptfenster();
            BeantworteDialoge();
            // The whole dialog is driven inside one answer, while it is modal: collection chosen,
            // Neu, name and designation typed, Speichern, Schließen. A message raised meanwhile
            // opens its own modal loop, in which the answer timer keeps ticking, records it and,
            // with no key for it, cancels it.
            antworten["|Untergruppenverwaltung|"] = f =>
            {
                ((ComboBox)feld(f, "cb_sammlungstyp")).SelectedValue = sammlung;
                Klicke(f, "Neu");
                Tippe(f, "txt_Gruppenname", "Obst");
                Tippe(f, "txt_Gruppenbez", "OB");
                Klicke(f, "Speichern");
                Klicke(f, "Schließen");
            };
            // Returns once the dialog has closed and one pump has run.
            Menue("Extras", "Gruppen");
            Assert.Contains(geschlosseneDialoge, d => d.Contains("Die Gruppe wurde erfolgreich gespeichert!"));
            // ToList ends the database query; the string with the main group's designation and
            // name is then built in memory, and Single requires exactly one group in the new
            // collection.
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                // under the main group that the schema script's reference rows hold for own groups
                Assert.Equal("Obst/OB/21/&/Sonstige", ctx.BLS_UntergruppeMenge.Where(u => u.LM_Sammlung_ID == sammlung).ToList()
                    .Select(u => u.LM_UgruppeName + "/" + u.LM_UGruppe_Bez + "/" + u.LM_Hgruppe_ID + "/" + u.BLS_HauptgruppeMenge.LM_HGruppe_Bez + "/" + u.BLS_HauptgruppeMenge.LM_HgruppeName).Single());
        }

        /// <summary>
        /// A second 'Obst' in a collection that has one is refused with a message; the existing
        /// 'Obst' is then picked in the list and renamed. The collection ends with 'Gemüse' and
        /// 'Obst und Beeren' only, so the refused group was not stored.
        /// </summary>
        [Fact]
        public void Gruppen_benennt_nach_einer_abgelehnten_doppelten_Gruppe_eine_vorhandene_um()
        {
            int sammlung = AnlegenSammlung("Bestand Garten", "Gemüse", "GE", "Obst", "OB");
            NeuesHauptfenster();
            BeantworteDialoge();
            antworten["|Untergruppenverwaltung|"] = f =>
            {
                ((ComboBox)feld(f, "cb_sammlungstyp")).SelectedValue = sammlung;
                Klicke(f, "Neu");
                Tippe(f, "txt_Gruppenname", "Obst");
                Tippe(f, "txt_Gruppenbez", "OB");
                Klicke(f, "Speichern");
                // refused; the existing group chosen in the list and renamed
                ListBox liste = (ListBox)feld(f, "lb_Gruppen");
                // FindStringExact returns -1 when no item matches, which would clear the selection
                // instead of picking the group.
                liste.SelectedIndex = liste.FindStringExact("Obst");
                Tippe(f, "txt_Gruppenname", "Obst und Beeren");
                Klicke(f, "Speichern");
                Klicke(f, "Schließen");
            };
            Menue("Extras", "Gruppen");
            Assert.Contains(geschlosseneDialoge, d => d.Contains("Es ist bereits eine Gruppe mit diesem Namen vorhanden."));
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                Assert.Equal(new[] { "Gemüse", "Obst und Beeren" }, ctx.BLS_UntergruppeMenge.Where(u => u.LM_Sammlung_ID == sammlung).OrderBy(u => u.LM_UgruppeName).ToList().Select(u => u.LM_UgruppeName));
        }

        /// <summary>
        /// Runs a series of edits inside the Sammlungsverwaltung dialog: a chosen collection's
        /// description, a new collection, the same name again (refused), Abbrechen, an edit of the
        /// shown collection, and a deletion right after a save. gezeigt records which collection
        /// the boxes show after the new one is saved, so the last assertion checks whichever that
        /// is.
        /// </summary>
        [Fact]
        public void Sammlungen_oeffnet_mit_den_Lebensmittelsammlungen_und_speichert_nach_einer_abgelehnten_doppelten_die_Aenderung_der_gezeigten()
        {
            // with several collections in the list, Mono's list has no selected item after a save
            AnlegenSammlung("Neuanlage Aufstriche");
            AnlegenSammlung("Pflege Dips");
            AnlegenSammlung("Tilgung Reste");
            NeuesHauptfenster();
            BeantworteDialoge();
            // Read inside the answer and asserted only after Menue returns, outside the dialog's
            // loop.
            string typ = null, gezeigt = null;
            // Set inside the answer, where the two buttons are read while the dialog is open.
            bool frei = false;
            antworten["|Sammlungsverwaltung|"] = f =>
            {
                typ = ((ComboBox)feld(f, "cb_sammlungstyp")).Text;
                // Bearbeiten and Löschen on for the listed collections: one chosen in the list is edited
                frei = ((Button)feld(f, "btn_Bearbeiten")).Enabled && ((Button)feld(f, "btn_loeschen")).Enabled;
                ListBox liste = (ListBox)feld(f, "lb_Sammlungen");
                // Single over the list's own LM_Sammlung items; SelectedItem then selects that
                // very object.
                liste.SelectedItem = liste.Items.Cast<LM_Sammlung>().Single(l => l.SammlungName == "Pflege Dips");
                Klicke(f, "Bearbeiten");
                Tippe(f, "txt_Beschreibung", "Süßes und Herzhaftes");
                Klicke(f, "Speichern");
                // a new collection saved with the type the dialog opens with
                Klicke(f, "Neu");
                Tippe(f, "txt_Sammlungsname", "Neuanlage Brot");
                Klicke(f, "Speichern");
                gezeigt = ((TextBox)feld(f, "txt_Sammlungsname")).Text;
                // the same name again is refused; Abbrechen, then the shown collection's description changed and saved
                Klicke(f, "Neu");
                Tippe(f, "txt_Sammlungsname", "Neuanlage Brot");
                Klicke(f, "Speichern");
                Klicke(f, "Abbrechen");
                Klicke(f, "Bearbeiten");
                Tippe(f, "txt_Beschreibung", "Brot und Brötchen");
                Klicke(f, "Speichern");
                // Löschen right after a save deletes the collection the boxes show
                liste.SelectedItem = liste.Items.Cast<LM_Sammlung>().Single(l => l.SammlungName == "Tilgung Reste");
                Klicke(f, "Bearbeiten");
                Klicke(f, "Speichern");
                // Registered just before Löschen, since the question only comes then; Yes confirms
                // the deletion.
                antworten["wirklich löschen"] = g => Klicke(g, "Yes");
                Klicke(f, "Löschen");
                Klicke(f, "Schließen");
            };
            // All the steps of the answer have run when this returns.
            Menue("Extras", "Sammlungen");
            // The type shown when the dialog opens; the new collection below is stored with the
            // matching Typ 'L'.
            Assert.Equal("Lebensmittel", typ);
            Assert.True(frei);
            Assert.Contains(geschlosseneDialoge, d => d.Contains("Es ist bereits eine Sammlung mit diesem Namen vorhanden."));
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                Assert.Equal("Süßes und Herzhaftes", ctx.LM_Sammlung.Single(l => l.SammlungName == "Pflege Dips").Bemerkung);
                Assert.Equal("L", ctx.LM_Sammlung.Single(l => l.SammlungName == "Neuanlage Brot").Typ);
                // Whichever collection the boxes showed after the new save carries the second
                // description.
                Assert.Equal("Brot und Brötchen", ctx.LM_Sammlung.Single(l => l.SammlungName == gezeigt).Bemerkung);
                // The collection deleted after its save is gone.
                Assert.False(ctx.LM_Sammlung.Any(l => l.SammlungName == "Tilgung Reste"));
            }
        }

        /// <summary>
        /// Writes a path through the options' box and speichern, then reads it with a new Settings
        /// instance, which loads the stored values, so the path must have been saved and not only
        /// set in memory.
        /// </summary>
        [Fact]
        public void Optionen_speichern_den_Dokumentenpfad()
        {
            string alterPfad = Settings.Default.DokumentenPfad;
            string pfad = Path.Combine(Path.GetTempPath(), "ALLEVIO-Dokumente");
            try
            {
                Optionen optionen = new Optionen();
                // felder is keyed by the setting's name.
                optionen.felder["DokumentenPfad"].Text = pfad;
                optionen.speichern();
                Assert.Equal(pfad, new Settings().DokumentenPfad);
            }
            finally
            {
                // The old path is put back and saved again, so later facts and runs see it.
                Settings.Default.DokumentenPfad = alterPfad;
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Writes a card image to a file, points ALLEVIO_KARTENDATEI at it and reads the card: a
        /// new, unsaved client with the card's names and birth date appears in the data screen. The
        /// first save is refused for the missing salutation; after one is picked the client is
        /// stored, and the basic-parameter dialog is the only dialog recorded.
        /// </summary>
        [Fact]
        public void Karte_einlesen_legt_den_Klienten_der_Karte_an()
        {
            // a KVK image for the card terminal stand-in (see KartenTests): name, birth date, insurer
            string kartendatei = Path.GetTempFileName();
            MemoryStream felder = new MemoryStream();
            // In each string the first character is a one-byte tag and the rest is the field's
            // value.
            foreach (string wert in new[] { "\x80" + "AOK Berlin", "\x81" + "1234567", "\x82" + "987654321", "\x83" + "1000", "\x85Karla", "\x87Kartenfrau", "\x88" + "24121969", "\x8D" + "1230" })
            {
                felder.WriteByte((byte)wert[0]);
                // Length of the value, one byte: for 'Karla' the field is the tag, 5, then the
                // five letters.
                felder.WriteByte((byte)(wert.Length - 1));
                felder.Write(Encoding.ASCII.GetBytes(wert.Substring(1)), 0, wert.Length - 1);
            }
            // The fields are wrapped once more: 0x60, then their total length as one byte. The
            // eight fields come to 73 bytes, so speicher is 75 bytes; together they must stay
            // below 256.
            byte[] speicher = new[] { (byte)0x60, (byte)felder.Length }.Concat(felder.ToArray()).ToArray();
            // The file is a zero byte, the length of speicher as two bytes high byte first (75
            // gives 0 and 75), then speicher itself.
            File.WriteAllBytes(kartendatei, new[] { (byte)0, (byte)(speicher.Length >> 8), (byte)speicher.Length }.Concat(speicher).ToArray());
            // The window's card reading takes its data from the file this variable names.
            Environment.SetEnvironmentVariable("ALLEVIO_KARTENDATEI", kartendatei);
            try
            {
                NeuesHauptfenster();
                fenster.karteEinlesen();
                // a new client of the card, in the data screen, to be saved by the user
                Klient klient = (Klient)((BindingSource)feld(fenster.Kontaktdaten, "klientBindingSource")).List[0];
                Assert.Equal(System.Data.Entity.EntityState.Added, klient.EntityState);
                Assert.Equal("Kartenfrau", klient.Nachname);
                Assert.Equal("Karla", klient.Vorname);
                Assert.Equal(new DateTime(1969, 12, 24), klient.Geburtstag);
                // The screen accepts the card's data as new data.
                Assert.True(fenster.Kontaktdaten.pruefen_Neudaten());
                // saved through the main window: a KVK carries no sex, so the screen refuses the
                // empty salutation until the user picks one
                Func<bool> gespeichert = () => { using (var ctx = ALLEVIO_SQL_DatabaseEntities.New()) return ctx.KontaktMenge.OfType<Klient>().Any(k => k.Nachname == "Kartenfrau" && k.Vorname == "Karla" && k.Geburtstag == new DateTime(1969, 12, 24)); };
                // First save, with no salutation chosen: nothing is stored.
                fenster.toolStripSpeichern_Click(this, EventArgs.Empty);
                Assert.False(gespeichert());
                ((ComboBox)feld(fenster.Kontaktdaten, "cbAnrede")).SelectedItem = "Frau";
                // Second save after 'Frau' is picked; now the client is stored.
                fenster.toolStripSpeichern_Click(this, EventArgs.Empty);
                Assert.True(gespeichert());
                // then the basic parameters of the new client; cancelled, they leave it without height and weight, and the
                // targets screen saves none when it updates for the new client (no error)
                Assert.Equal(new[] { "Standardparameter-Anlage" }, geschlosseneDialoge.Select(d => d.Split('|')[0]));
            }
            finally
            {
                // The card file is removed even when an assertion fails.
                File.Delete(kartendatei);
            }
        }

        #region Start, Sicherung und Dialoge des Hauptfensters

        /// <summary>
        /// Runs the private Main with the /Register_license switch, so the licence check fails and
        /// Main returns. Afterwards %Temp% must expand, so Main must have set the Temp variable
        /// that the fact cleared.
        /// </summary>
        [Fact]
        public void Start_setzt_Temp_fuer_die_Vorlagen_der_Exporte()
        {
            string vorher = Environment.GetEnvironmentVariable("Temp");
            Environment.SetEnvironmentVariable("Temp", null); // as on Linux
            try
            {
                // started with /Register_license the licence check fails at once and the start ends
                typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new[] { "/Register_license" } });
                // Expanding succeeds only if Temp is set; an unset variable leaves '%Temp%' in the
                // text. With a temp path of '/tmp/' the expected text is '/tmp/' followed by a
                // backslash and 'Vorlage.xlsx'.
                Assert.Equal(Path.GetTempPath() + "\\Vorlage.xlsx", Environment.ExpandEnvironmentVariables("%Temp%\\Vorlage.xlsx"));
            }
            finally
            {
                // Setting null removes the variable again if it was unset before.
                Environment.SetEnvironmentVariable("Temp", vorher);
            }
        }

        /// <summary>
        /// Export &gt; 'Klienten der Suche' with no selected row opens no dialog; Export &gt;
        /// Sicherung writes the file named in the save dialog, and the Serializer reads it back
        /// with type 'Sicherung' and the seeded client.
        /// </summary>
        [Fact]
        public void Sicherung_schreibt_eine_Datei_die_der_Import_liest_leere_Auswahl_nichts()
        {
            AnlegenKlient("Gesicherte");
            NeuesHauptfenster();
            ToolStripItemCollection export = ((ToolStripMenuItem)((ToolStripMenuItem)feld(fenster, "menueDatei")).DropDownItems.Cast<ToolStripItem>().Single(d => d.Text == "Export")).DropDownItems;
            // no row chosen in the client search: no file is asked for
            fenster.zeigeSeite(fenster.KlientenSuche);
            ((DataGridView)feld(fenster.KlientenSuche, "gvSuche")).ClearSelection();
            // Nothing selected, so nothing is exported and no file dialog opens.
            export.Cast<ToolStripItem>().Single(d => d.Text == "Klienten der Suche").PerformClick();
            // The closer has recorded no dialog at all since the window was built.
            Assert.Empty(geschlosseneDialoge);

            // the backup into the file given to the save dialog (Mono's FileDialog form)
            string datei = Path.Combine(Path.GetTempPath(), "ALLEVIO-" + Guid.NewGuid() + ".NWBBACKUP");
            // A second timer fills the file dialog; the closer is stopped below so it cannot
            // cancel the dialog first.
            using (Timer dateiwahl = new Timer { Interval = 300 })
            {
                dateiwahl.Tick += (s, e) =>
                {
                    // The file dialog is shown as a modal form of class DialogForm whose 'owner'
                    // field holds the FileDialog; the name box and the Save button are private
                    // fields declared on FileDialog itself, so they are read through
                    // typeof(FileDialog).
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name == "DialogForm").ToList())
                    {
                        object dateiDialog = feld(dialog, "owner");
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dateiDialog)).Text = datei;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dateiDialog)).PerformClick();
                    }
                };
                // Stopped, not disposed: during the backup only the file-name timer acts on
                // dialogs.
                dialogSchliesser.Stop();
                dateiwahl.Start();
                // The export runs inside the click; the save dialog's modal loop pumps the
                // file-name timer's ticks.
                export.Cast<ToolStripItem>().Single(d => d.Text == "Sicherung").PerformClick();
            }
            try
            {
                // read as the import form reads the file it shows
                ObjectToSerialize gelesen = (ObjectToSerialize)new Serializer().DeSerializeObject(datei, (prozent, mitteilung) => { });
                // 'Sicherung' is the type the full backup writes into the file.
                Assert.Equal("Sicherung", gelesen.Sicherungstyp);
                Assert.Contains(gelesen.Klient, k => k.Nachname == "Gesicherte");
            }
            finally
            {
                // The backup file is removed even when an assertion fails.
                File.Delete(datei);
            }
        }

        /// <summary>
        /// A food of the B collection and one of an own food collection share a name prefix.
        /// Exporting only the B food is refused with a message; exporting both asks about the B
        /// food (Yes), leaves it out and writes only the own one. The backup then holds every plan
        /// in the database.
        /// </summary>
        [Fact]
        public void Eigene_Sammlungen_liegen_hinter_den_Nummern_des_Codes_ihre_Lebensmittel_und_Plaene_werden_exportiert()
        {
            // the code knows the BLS collection as 4 and leaves the plans of collection 5 out of the backup
            int[] gruppen = AnlegenSammlungen("Rezeptnummer");
            // One random base name with two extensions: the food export and the backup.
            string datei = Path.Combine(Path.GetTempPath(), "ALLEVIO-" + Guid.NewGuid()), lebensmittel = datei + ".NWBLE", sicherung = datei + ".NWBBACKUP";
            int plaene;
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var untergruppen = ctx.BLS_UntergruppeMenge.Where(u => gruppen.Contains(u.LM_Ugruppe_ID)).OrderBy(u => u.LM_Ugruppe_ID).ToList();
                // Every collection created here must have an id above 5.
                Assert.All(untergruppen, u => Assert.True(u.LM_Sammlung_ID > 5));
                // Two foods with the same key, named after their collection's Typ: 'Rezeptnummer
                // Hirse B' and 'Rezeptnummer Hirse L'; the later assertion expects untergruppen[0]
                // to belong to the L collection.
                foreach (LM_Sammlung sammlung in new[] { ctx.LM_Sammlung.First(s => s.Typ == "B"), untergruppen[0].LM_Sammlung })
                    ctx.BLS_LebensmittelMenge.AddObject(new BLS_LM_Inhaltstoffe { LM_Schluessel = "I35", LM_Name = "Rezeptnummer Hirse " + sammlung.Typ, LM_Sammlung = sammlung, BLS_UntergruppeMenge = untergruppen[0], GP = 100, GP_Einheit = ctx.GP_Einheit.First() });
                // The plan goes into the collection of untergruppen[2].
                ctx.Speisenplan.AddObject(new Speisenplan { Name = "Rezeptnummer Plan", LM_Sammlung = untergruppen[2].LM_Sammlung, Zeitstempel = DateTime.Now, PersonenAnzahl = 1, Dauer_Tage = 1, Verpflegung_ID = 1, DACH_Gruppe_ID = 1 });
                ctx.SaveChanges();
                // Counted after the save, seeded plans included; the backup must hold all of them.
                plaene = ctx.Speisenplan.Count();
            }
            NeuesHauptfenster();
            BeantworteDialoge();
            // only the BLS food chosen: the program's message; both chosen: the BLS food is named and left out, the own one is written
            fenster.zeigeSeite(fenster.LMSuche);
            // The first search, by the full B name, finds only the B food, and the export is tried
            // at once; the second finds both foods and leaves them selected for the export below.
            foreach (string suche in new[] { "Rezeptnummer Hirse B", "Rezeptnummer Hirse" })
            {
                fenster.LMSuche.ZeigeSuche(suche);
                foreach (DataGridViewRow zeile in ((DataGridView)feld(feld(fenster.LMSuche, "gridAnsicht"), "dgvErgebnis")).Rows)
                    zeile.Selected = true;
                if (suche == "Rezeptnummer Hirse B")
                    Menue("Datei", "Export", "Lebensmittel der Suche");
            }
            // The refusal for the B-only export.
            Assert.Contains(geschlosseneDialoge, d => d.Contains("Export abgebrochen da BLS Lebensmittel nicht exportiert werden."));
            // The question that names the B food is answered Yes; the file dialog then gets the
            // .NWBLE name.
            antworten["Rezeptnummer Hirse B"] = f => Klicke(f, "Yes");
            antworten["|DialogForm|"] = f => WaehleDatei(f, lebensmittel);
            Menue("Datei", "Export", "Lebensmittel der Suche");
            // Registered again: the previous DialogForm answer was used and removed.
            antworten["|DialogForm|"] = f => WaehleDatei(f, sicherung);
            Menue("Datei", "Export", "Sicherung");
            try
            {
                // Only the own food's name is in the food file.
                Assert.Equal(new[] { "Rezeptnummer Hirse L" }, ((ObjectToSerialize)new Serializer().DeSerializeObject(lebensmittel, (prozent, mitteilung) => { })).Lebensmittel.Select(l => l.LM_Name));
                // every plan of every own collection
                Assert.Equal(plaene, ((ObjectToSerialize)new Serializer().DeSerializeObject(sicherung, (prozent, mitteilung) => { })).Speisenplan.Count);
            }
            finally
            {
                File.Delete(lebensmittel);
                File.Delete(sicherung);
            }
        }

        /// <summary>
        /// The 'Kategorien externer Kontakte' dialog opened from Extras must be disposed once it
        /// has closed.
        /// </summary>
        [Fact]
        public void Menuedialog_wird_nach_dem_Schliessen_freigegeben()
        {
            NeuesHauptfenster();
            List<Form> gezeigt = new List<Form>();
            // Runs after the closer's handler on each tick, so the dialog is collected while still
            // open; ticks before its close add it again, hence Distinct before Single.
            dialogSchliesser.Tick += (s, e) => gezeigt.AddRange(Application.OpenForms.Cast<Form>().Where(f => f.Modal));
            ((ToolStripMenuItem)feld(fenster, "menueExtras")).DropDownItems.Cast<ToolStripMenuItem>().Single(d => d.Text == "Kategorien externer Kontakte").PerformClick();
            Assert.True(Assert.Single(gezeigt.Distinct()).IsDisposed);
        }

        /// <summary>
        /// Closing Merkmalverwaltung with its own Schließen button must leave the main window
        /// enabled.
        /// </summary>
        [Fact]
        public void Merkmale_mit_Schliessen_geschlossen_laesst_das_Hauptfenster_bedienbar()
        {
            NeuesHauptfenster();
            BeantworteDialoge();
            antworten["|Merkmalverwaltung|"] = f => Klicke(f, "Schließen");
            Menue("Extras", "Merkmale");
            Assert.Contains(geschlosseneDialoge, d => d.Contains("|Merkmalverwaltung|"));
            Assert.True(fenster.Enabled);
        }

        #endregion

        #region Neuer Klient, Grundparameter, Klientensuche

        /// <summary>
        /// A new client with only a surname is saved; the first save raises the Grundparameter
        /// dialog, which a one-shot timer fills and saves. The stored country must be the display
        /// name of region DE, no other dialog may appear, and the page can then be left for the
        /// search.
        /// </summary>
        [Fact]
        public void Neuer_Klient_wird_mit_Land_gespeichert_und_die_Seite_verlassen()
        {
            NeuesHauptfenster();
            ((ToolStripMenuItem)feld(fenster, "menueDatei")).DropDownItems.Cast<ToolStripItem>().Single(d => d.Text == "Neuer Klient").PerformClick();
            ((TextBox)feld(fenster.Kontaktdaten, "txtNachname")).Text = "Neuland";
            // the basic parameters that the first save asks for (its first dialog) are given and saved
            Timer grundparameter = new Timer { Interval = 100 };
            // One-shot: the handler stops its timer at once, restarts the closer for anything
            // opened later, and fills the dialog only if a visible Grundparameter is already open.
            grundparameter.Tick += (s, e) =>
            {
                grundparameter.Stop();
                dialogSchliesser.Start();
                // If no visible dialog exists yet, the handler returns and is not run again; the
                // closer restarted above then deals with what opens.
                Grundparameter dialog = Application.OpenForms.OfType<Grundparameter>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                ((TextBox)feld(dialog, "txt_Gewicht")).Text = "68";
                ((TextBox)feld(dialog, "txt_Groesse")).Text = "170";
                ((TextBox)feld(dialog, "txt_PAL")).Text = "1,4";
                // Saved through the private click handler with a null sender, reading the three
                // boxes just filled.
                dialog.GetType().GetMethod("btn_Speichern_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
            };
            // The closer is stopped while the timer waits for the dialog, so it cannot cancel
            // Grundparameter first; the timer restarts it.
            dialogSchliesser.Stop();
            grundparameter.Start();
            // Blocks in the Grundparameter dialog's modal loop, whose pumping runs the timer's
            // tick.
            fenster.toolStripSpeichern_Click(this, EventArgs.Empty);
            // saved with the country the screen selects (the list's name for Germany)
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                Assert.Equal(new System.Globalization.RegionInfo("DE").DisplayName, ctx.KontaktMenge.OfType<Klient>().Single(k => k.Nachname == "Neuland").Land);
            // Nothing recorded: Grundparameter closed through its own save, and no message or
            // question appeared.
            Assert.Empty(geschlosseneDialoge);
            // the saved client's page is left for the search
            Assert.True(fenster.zeigeSeite(fenster.KlientenSuche));
        }

        /// <summary>
        /// The Grundparameter dialog raised by a new client's first save must be disposed by the
        /// time the save returns.
        /// </summary>
        [Fact]
        public void Grundparameter_eines_neuen_Klienten_werden_nach_dem_Speichern_freigegeben()
        {
            NeuesHauptfenster();
            BeantworteDialoge();
            Form grundparameter = null;
            // The answer keeps the form, so IsDisposed can be checked after the save.
            antworten["|Grundparameter|"] = f =>
            {
                grundparameter = f;
                ((TextBox)feld(f, "txt_Gewicht")).Text = "68";
                ((TextBox)feld(f, "txt_Groesse")).Text = "170";
                ((TextBox)feld(f, "txt_PAL")).Text = "1,4";
                Klicke(f, "Speichern");
            };
            Menue("Datei", "Neuer Klient");
            ((TextBox)feld(fenster.Kontaktdaten, "txtNachname")).Text = "Freigegebene";
            fenster.toolStripSpeichern_Click(this, EventArgs.Empty);
            // disposed here, not later by Mono's finalizer thread (where its date picker ended the program)
            Assert.True(grundparameter.IsDisposed);
        }

        /// <summary>
        /// An emptied surname is refused with an error on its box, and the stored client keeps the
        /// old surname.
        /// </summary>
        [Fact]
        public void Geleerter_Nachname_wird_abgelehnt_und_nicht_gespeichert()
        {
            int klientId = AnlegenKlient("Namensfrau");
            NeuesHauptfenster();
            OeffneKlientUeberSuche("Namensfrau");
            TextBox nachname = (TextBox)feld(fenster.Kontaktdaten, "txtNachname");
            nachname.Text = string.Empty;
            nachname.DataBindings[0].WriteValue(); // as on leaving the box
            fenster.toolStripSpeichern_Click(this, EventArgs.Empty);
            // The ErrorProvider's text for the box proves the refusal; GetError returns an empty
            // string for a box without error.
            Assert.Equal("Dies ist kein gültiger Nachname.", ((ErrorProvider)feld(fenster.Kontaktdaten, "errorProvider_Kontaktdaten")).GetError(nachname));
            // the pages were not refreshed, so the targets screen saved nothing of the refused client
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                Assert.Equal("Namensfrau", ctx.KontaktMenge.OfType<Klient>().Single(k => k.Kontakt_ID == klientId).Nachname);
        }

        /// <summary>
        /// Switches from a measured client to a new one without basic parameters: the D-A-CH
        /// references and protein split of the first must not carry over, no error may appear, and
        /// no parameter row is stored for the new client. References chosen for a date with the
        /// first client must also be cleared when the new one is opened.
        /// </summary>
        [Fact]
        public void Neuer_Klient_ohne_Grundparameter_wechselt_die_Seite_ohne_Werte_und_Referenzwerte_des_vorigen()
        {
            int gemessene = AnlegenKlient("Gemessene");
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // a client of 65 years and over (no other test's) with a D-A-CH reference for her group: a row on Vorgaben
                ctx.KontaktMenge.OfType<Klient>().Single(k => k.Kontakt_ID == gemessene).Geburtstag = new DateTime(1950, 1, 1);
                // A reference row for the group with short name 'E4', so the Vorgaben reference
                // grid has a row for the client just made older.
                ctx.DACH_ReferenzMenge.AddObject(new DACH_ReferenzMenge { DACH_Gruppe_ID = ctx.DACH_GruppeMenge.Single(g => g.DACH_Kurzbezeichnung == "E4").DACH_Gruppe_ID, Land = "D", Inhaltstoff_ID = "MNA", Menge = 1500, Einheit = "mg", Bezug = "MR" });
                ctx.SaveChanges();
            }
            NeuesHauptfenster();
            BeantworteDialoge();
            OeffneKlientUeberSuche("Gemessene");
            fenster.zeigeSeite(fenster.KlientVorgaben);
            DataGridView referenzwerte = (DataGridView)feld(fenster.KlientVorgaben, "gv_Referenzwerte");
            // The measured client shows references and a non-zero protein weight: the baseline for
            // the checks after the switch.
            Assert.NotEqual(0, referenzwerte.Rows.Count);
            DataGridViewRow protein = ((DataGridView)feld(fenster.KlientVorgaben, "gv_Energieaufteilung_Allg")).Rows[0];
            Assert.NotEqual(0d, Convert.ToDouble(protein.Cells["Gewicht"].Value));
            // the basic parameters that the first save asks for are not entered
            antworten["|Grundparameter|"] = f => Klicke(f, "Abbrechen");
            antworten["wirklich abbrechen"] = f => Klicke(f, "Yes");
            Menue("Datei", "Neuer Klient");
            ((TextBox)feld(fenster.Kontaktdaten, "txtNachname")).Text = "Ungemessene";
            // The save raises Grundparameter, which is cancelled and confirmed.
            fenster.toolStripSpeichern_Click(this, EventArgs.Empty);
            // zeigeSeite returns whether the switch took place; true here means the new client's
            // pages can be shown.
            Assert.True(fenster.zeigeSeite(fenster.Parameter));
            Assert.True(fenster.zeigeSeite(fenster.KlientVorgaben));
            // The same grid object read before, now empty: no references came along from the first
            // client.
            Assert.Equal(0, referenzwerte.Rows.Count);
            Assert.DoesNotContain(geschlosseneDialoge, d => d.Contains("Fehler aufgetreten"));
            // opened after the other's references to a date were taken for the analysis: none of hers, nor her split
            OeffneKlientUeberSuche("Gemessene");
            Assert.True(fenster.zeigeSeite(fenster.Analyse));
            // The date dialog is confirmed with Übernehmen, so references for a date are taken.
            antworten["Auswahl Zeitpunkt-Referenzwerte"] = f => Klicke(f, "Übernehmen");
            Menue("Auswertung", "Referenzwerte zum Datum");
            // The window's private KlientContext holds those references in DictReferenzen.
            KlientContext kontext = (KlientContext)feld(fenster, "klientContext");
            Assert.NotEmpty(kontext.DictReferenzen);
            OeffneKlientUeberSuche("Ungemessene");
            Assert.True(fenster.zeigeSeite(fenster.KlientVorgaben));
            // Opening the new client empties them.
            Assert.Empty(kontext.DictReferenzen);
            // The protein row read at the start, the same object, now at 0.
            Assert.Equal(0d, Convert.ToDouble(protein.Cells["Gewicht"].Value));
            // no height, weight or energy stored for her
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                int klientId = ctx.KontaktMenge.OfType<Klient>().Single(k => k.Nachname == "Ungemessene").Kontakt_ID;
                // Parameter rows are stored as Klient_Parameter in Klient_TerminMenge; there must
                // be none for the new client.
                Assert.False(ctx.Klient_TerminMenge.OfType<Klient_Parameter>().Any(p => p.Kontakt_ID == klientId));
            }
        }

        /// <summary>
        /// Cancelling Grundparameter and answering No to the confirmation must keep the dialog
        /// open; a timer then cancels again and answers Yes. The client gets weight, height and PAL
        /// on the Parameter page, with Vorgaben saved before the PAL, and the stored values must
        /// match.
        /// </summary>
        [Fact]
        public void Grundparameter_bleiben_nach_Nein_offen_und_die_Klientin_ohne_sie_bekommt_ihre_Werte_auf_Parameter_und_Vorgaben()
        {
            NeuesHauptfenster();
            BeantworteDialoge();
            Form grundparameter = null;
            bool offenNachNein = false;
            antworten["|Grundparameter|"] = f => { grundparameter = f; Klicke(f, "Abbrechen"); };
            // Answered No; this answer also starts a timer that, half a second later, checks
            // whether Grundparameter is still visible, registers Yes for the next confirmation and
            // cancels again.
            antworten["wirklich abbrechen"] = f =>
            {
                Klicke(f, "No");
                // A fresh timer because the answer for this key has been removed; it disposes
                // itself on its first tick, so it runs once.
                Timer danach = new Timer { Interval = 500 };
                danach.Tick += (s, e) =>
                {
                    danach.Dispose();
                    offenNachNein = grundparameter.Visible;
                    // The key was removed after the first answer, so it is added again for the
                    // second confirmation.
                    antworten["wirklich abbrechen"] = g => Klicke(g, "Yes");
                    Klicke(grundparameter, "Abbrechen");
                };
                danach.Start();
            };
            Menue("Datei", "Neuer Klient");
            ((TextBox)feld(fenster.Kontaktdaten, "txtNachname")).Text = "Nachgemessene";
            ((RadioButton)feld(fenster.Kontaktdaten, "rbFrau")).Checked = true;
            fenster.toolStripSpeichern_Click(this, EventArgs.Empty);
            Assert.True(offenNachNein);
            Assert.True(grundparameter.IsDisposed);
            // height and weight first: Vorgaben without a PAL are saved and left, then the PAL
            Assert.True(fenster.zeigeSeite(fenster.Parameter));
            ComboBox auswahl = (ComboBox)feld(fenster.Parameter, "cb_Parameter");
            // Weight and height first; before the PAL, Vorgaben is shown, saved and left, so a
            // save without PAL is part of the check.
            foreach (var eingabe in new[] { Tuple.Create("Allg Körpergewicht kg", "60"), Tuple.Create("Allg Körpergröße cm", "160"), Tuple.Create("Allg PAL", "1,4") })
            {
                if (eingabe.Item2 == "1,4")
                {
                    Assert.True(fenster.zeigeSeite(fenster.KlientVorgaben));
                    fenster.toolStripSpeichern_Click(this, EventArgs.Empty);
                    Assert.True(fenster.zeigeSeite(fenster.Parameter));
                }
                // Single throws unless exactly one parameter carries that name.
                auswahl.SelectedItem = auswahl.Items.Cast<Parameter>().Single(p => p.Name == eingabe.Item1);
                ((TextBox)feld(fenster.Parameter, "txt_Wert")).Text = eingabe.Item2;
                // The private add handler takes the value from txt_Wert for the chosen parameter.
                fenster.Parameter.GetType().GetMethod("btn_Einfuegen_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fenster.Parameter, new object[] { null, EventArgs.Empty });
            }
            // 'correct format' matches the text of a .NET FormatException, so this also checks
            // that '1,4' was read as a number.
            Assert.DoesNotContain(geschlosseneDialoge, d => d.Contains("Beim vorbereiten") || d.Contains("correct format"));
            // the values entered reach the Vorgaben shown before them
            Assert.True(fenster.zeigeSeite(fenster.KlientVorgaben));
            fenster.toolStripSpeichern_Click(this, EventArgs.Empty);
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                int klientId = ctx.KontaktMenge.OfType<Klient>().Single(k => k.Nachname == "Nachgemessene").Kontakt_ID;
                // 60 kg at 160 cm gives 60 / (1.6 × 1.6) = 23.4375, stored as 23.44, the value
                // also expected as the BMI of the energy targets.
                Assert.Equal(23.44, ctx.Klient_TerminMenge.OfType<Klient_Parameter>().Single(p => p.Kontakt_ID == klientId && p.Parameter_ID == 6).Parameter_Wert);
                // The newest targets row by id, the one the last save wrote.
                Klient_Energievorgaben vorgaben = ctx.Klient_Energievorgaben.Where(v => v.Klient_ID == klientId).OrderByDescending(v => v.Vorgaben_ID).First();
                Assert.Equal(new double?[] { 60, 160, 23.44 }, new[] { vorgaben.Klient_Gewicht, vorgaben.Klient_Groesse, vorgaben.Klient_BMI });
            }
        }

        /// <summary>
        /// After a reset and a refresh of the characteristics, the filter grid must be empty with
        /// no 'already added' message; a committed choice in the combo box then adds one filter row
        /// holding the chosen text.
        /// </summary>
        [Fact]
        public void Klientensuche_nimmt_nur_gewaehlte_Merkmale_in_den_Filter()
        {
            NeuesHauptfenster();
            UC_KlientenSuche suche = fenster.KlientenSuche;
            fenster.zeigeSeite(suche);
            DataGridView filter = (DataGridView)feld(suche, "gv_Attribut_Allgemein");
            ComboBox merkmale = (ComboBox)feld(suche, "cb_Merkmale");
            // Zurücksetzen and the refresh after Extras > Merkmale or an import rebind the characteristics
            suche.GetType().GetMethod("btnReset_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(suche, new object[] { this, EventArgs.Empty });
            ((Delegate)feld(fenster, "aktualisierePointer")).DynamicInvoke(fenster, new List<Aktualisieren> { Aktualisieren.Merkmale });
            // Both the reset and the window's refresh delegate with Aktualisieren.Merkmale rebind
            // the characteristics list; neither may add a filter row by itself.
            Assert.Equal(0, filter.Rows.Count);
            Assert.DoesNotContain(geschlosseneDialoge, d => d.Contains("Merkmal wurde bereits hinzugefügt"));
            // a user's choice: the item selected and committed
            merkmale.SelectedIndex = 0;
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
            // protected OnSelectionChangeCommitted is invoked by reflection to stand for the
            // user's choice.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(merkmale, new object[] { EventArgs.Empty });
            // Cells[1] holds the characteristic's text in the filter row.
            Assert.Equal(merkmale.Text, filter.Rows[0].Cells[1].Value);
        }

        /// <summary>
        /// With the card variable pointing at a file that does not exist, reading the card shows a
        /// 'Karte einlesen' message with the transfer error.
        /// </summary>
        [Fact]
        public void Karte_einlesen_ohne_Karte_meldet_den_Fehler()
        {
            // Only the absence of this file in the temp folder matters.
            Environment.SetEnvironmentVariable("ALLEVIO_KARTENDATEI", Path.Combine(Path.GetTempPath(), "keine-Karte"));
            NeuesHauptfenster();
            fenster.karteEinlesen();
            Assert.Contains(geschlosseneDialoge, d => d.StartsWith("Karte einlesen|") && d.Contains("nicht behebbarer Übertragungsfehler"));
        }

        #endregion

        #region Zusatzstoffe

        /// <summary>
        /// A saved allergen must be shown selected in Extras &gt; Zusatzstoffe, with its name in
        /// the name box and exactly one selected row, and the dialog must be disposed after
        /// closing. Any record of another dialog fails the last assertion.
        /// </summary>
        [Fact]
        public void Zusatzstoffe_zeigt_das_gespeicherte_Allergen_und_wird_freigegeben()
        {
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                ctx.Zusatzstoffe.AddObject(new Zusatzstoffe { Zusatzstoff_Bez = "Gluten", Kennziffer = 1, Kurzbezeichnung = "Gl", Ist_Allergen = true, Ist_Dominant = true });
                ctx.SaveChanges();
            }
            NeuesHauptfenster();
            List<Form> gezeigt = new List<Form>();
            List<string> ausgewaehlt = new List<string>();
            dialogSchliesser.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f is Zusatzstoffeverwaltung))
                {
                    gezeigt.Add(dialog);
                    // For example 'Gluten|1': the name box text and the number of selected rows.
                    ausgewaehlt.Add(((TextBox)feld(dialog, "txbBezeichnung")).Text + "|" + ((DataGridView)feld(dialog, "dgvZusatzstoffe")).SelectedRows.Count);
                }
            };
            // the grid rebinds when its handle is created: the row chosen before must not stay selected, else showing and Dispose throw
            ((ToolStripMenuItem)feld(fenster, "menueExtras")).DropDownItems.Cast<ToolStripMenuItem>().Single(d => d.Text == "Zusatzstoffe").PerformClick();
            // First() is what the first tick saw while the dialog was open.
            Assert.Equal("Gluten|1", ausgewaehlt.First());
            Assert.True(Assert.Single(gezeigt.Distinct()).IsDisposed);
            // Only records of the Zusatzstoffe dialog itself are allowed.
            Assert.DoesNotContain(geschlosseneDialoge, d => !d.Contains("|Zusatzstoffeverwaltung|"));
        }

        #endregion

        #region Verzehrprotokoll und Speisenplan-Editor

        /// <summary>
        /// A client with a protocol row and two eaten days this week: on the protocol page the 'VP
        /// exportieren' and plan buttons are enabled, and the analysis page, never shown, already
        /// holds the user's default table schema.
        /// </summary>
        [Fact]
        public void Verzehrprotokoll_mit_Zeilen_gibt_den_Speisenplan_frei_und_die_nie_gezeigte_Analyse_ist_fuer_die_Exporte_bereit()
        {
            int klientId = AnlegenKlient("Protokollantin");
            // Monday of this week: DayOfWeek counts Sunday as 0, so (d + 6) % 7 is the number of
            // days since Monday; Wednesday (3) gives 2, Sunday (0) gives 6.
            DateTime montag = DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7));
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var bls = ctx.LM_Sammlung.First(s => s.Typ == "B");
                var ug = new BLS_Untergruppe { LM_UgruppeName = "Quark", LM_UGruppe_Bez = "Q1", LM_Sammlung = bls,
                    BLS_HauptgruppeMenge = new BLS_Hauptgruppe { LM_HgruppeName = "Milch", LM_HGruppe_Bez = "Q", LM_Sammlung_ID = bls.LM_Sammlung_ID } };
                var quark = new BLS_LM_Inhaltstoffe { LM_Schluessel = "Q100000", LM_Name = "Quark", LM_Sammlung = bls, BLS_UntergruppeMenge = ug, GP = 100, GP_Einheit = ctx.GP_Einheit.First(), ZE = 12 };
                // the protocol's row and what was eaten on two days of the shown week
                ctx.VP_Vorlage.AddObject(new VP_Vorlage_Lebensmittel { Klient_ID = klientId, BLS_LebensmittelMenge = quark, Position = 1, istAktiv = true });
                // 250 on Monday and 150 on the next day, both inside the week the page shows.
                ctx.VP_Aufbau.AddObject(new VP_Aufbau { Klient_ID = klientId, BLS_LebensmittelMenge = quark, Menge = 250, Datum = montag });
                ctx.VP_Aufbau.AddObject(new VP_Aufbau { Klient_ID = klientId, BLS_LebensmittelMenge = quark, Menge = 150, Datum = montag.AddDays(1) });
                ctx.SaveChanges();
            }
            NeuesHauptfenster();
            OeffneKlientUeberSuche("Protokollantin");
            fenster.zeigeSeite(fenster.Verzehrsprotokoll);
            Application.DoEvents(); // the grid selects its first row
            ToolStrip werkzeugleiste = (ToolStrip)feld(fenster, "werkzeugleiste");
            // Toolbar items are found by Name and must be enabled with the protocol's rows
            // present.
            Assert.True(werkzeugleiste.Items["VP exportieren"].Enabled);
            Assert.True(werkzeugleiste.Items["Speisenplan aus Verzehrprotokol"].Enabled);
            // "VP exportieren" and the plan analyses read the schema chosen on the analysis page, which was never shown
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                Assert.Equal(Queries.gibAnzeigeOptionen(ctx, SystemVariablen.Benutzer_ID).Standardtabellenschema, fenster.Analyse.SchemaID);
        }

        /// <summary>
        /// A plan made from a protocol with a heading and a soup: the period dialog is answered
        /// with a name and must be disposed after closing. Opened in the editor, the plan shows
        /// reference row, total, heading and soup, each row's Tag pointing at its parent row, with
        /// the total at 240 kcal.
        /// </summary>
        [Fact]
        public void Speisenplan_aus_dem_Verzehrprotokoll_zeigt_im_Editor_seine_Zeilen_unter_der_Gesamtsumme()
        {
            AnlegenSammlungen("Ausfuhr Protokoll");
            int klientId = AnlegenKlient("Planprotokoll");
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var bls = ctx.LM_Sammlung.First(s => s.Typ == "B");
                var ug = new BLS_Untergruppe { LM_UgruppeName = "Linsen", LM_UGruppe_Bez = "L1", LM_Sammlung = bls,
                    BLS_HauptgruppeMenge = new BLS_Hauptgruppe { LM_HgruppeName = "Suppen", LM_HGruppe_Bez = "L", LM_Sammlung_ID = bls.LM_Sammlung_ID } };
                var suppe = new BLS_LM_Inhaltstoffe { LM_Schluessel = "L260000", LM_Name = "Linsensuppe", LM_Sammlung = bls, BLS_UntergruppeMenge = ug, GP = 300, GP_Einheit = ctx.GP_Einheit.First(), GCAL = 80 };
                // the protocol's heading and food, and what was eaten on Monday of the shown week
                ctx.VP_Vorlage.AddObject(new VP_Vorlage_Kommentar { Klient_ID = klientId, Text = "Mittagessen", istUeberschrift = true, Position = 1, istAktiv = true });
                ctx.VP_Vorlage.AddObject(new VP_Vorlage_Lebensmittel { Klient_ID = klientId, BLS_LebensmittelMenge = suppe, Position = 2, istAktiv = true });
                // Monday of the shown week, computed as in the previous fact.
                ctx.VP_Aufbau.AddObject(new VP_Aufbau { Klient_ID = klientId, BLS_LebensmittelMenge = suppe, Menge = 300, Datum = DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7)) });
                ctx.SaveChanges();
            }
            NeuesHauptfenster();
            OeffneKlientUeberSuche("Planprotokoll");
            fenster.zeigeSeite(fenster.Verzehrsprotokoll);
            BeantworteDialoge();
            Form zeitraum = null;
            // Name typed and Übernehmen clicked; the answer keeps the form for the disposal check.
            antworten["|Verzehrprotokoll_Zu_SpeisenplanZeitraum|"] = f => { zeitraum = f; ((TextBox)feld(f, "txt_Eingabe")).Text = "Ausfuhr Protokollplan"; Klicke(f, "Übernehmen"); };
            // The toolbar button, asserted enabled, opens the period dialog.
            Klicke("Speisenplan aus Verzehrprotokol");
            Assert.True(zeitraum.IsDisposed); // the period dialog holds a date picker: released after it closed
            // The plan saved under the typed name is opened through the plan search's callback
            // with its SP_ID, as a hit there would be.
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                fenster.SpeisenplanSuche.SpeisenplanSucheFunctionPointer.DynamicInvoke(ctx.Speisenplan.Single(p => p.Name == "Ausfuhr Protokollplan").SP_ID);
            // Controls.Find with true searches nested controls; Single requires one grid with that
            // name.
            ActiveGrid grid = (ActiveGrid)fenster.Speisenplanverwaltung.Controls.Find("gv_Speisenplan", true).Single();
            // each row with its parent row; the total is its own sum and holds the soup's 240 kcal
            Assert.Equal(new[] { "Referenzwerte -", "Gesamtsumme -", "Mittagessen 1", "Linsensuppe 1" },
                grid.Rows.Cast<DataGridViewRow>().Select(r => ((ActiveGrid.ActiveGridRow)r.DataBoundItem).Bezeichnung + " " + (r.Tag == null ? "-" : ((DataGridViewRow)r.Tag).Index.ToString())));
            // Row 1 is the total, flagged as a sum row.
            Assert.True(((ActiveGrid.ActiveGridRow)grid.Rows[1].DataBoundItem).IstSummenzeile);
            // 80 kcal for 100 g times the 300 g eaten gives 240.
            Assert.Equal(240, ((ActiveGrid.ActiveGridRow)grid.Rows[1].DataBoundItem).GCAL);
        }

        /// <summary>
        /// The period dialog's day count counts the client's days with entries once: two meals on
        /// one day give 1, and moving the end date does not add another client's days.
        /// </summary>
        [Fact]
        public void Zeitraum_fuer_den_Speisenplan_zaehlt_die_Tage_des_Klienten_einmal()
        {
            int klientId = AnlegenKlient("Tageprotokoll");
            int nachbarId = AnlegenKlient("Tagenachbarin");
            // A fixed Monday, so the dates do not depend on today.
            DateTime montag = new DateTime(2018, 6, 4);
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var bls = ctx.LM_Sammlung.First(s => s.Typ == "B");
                var ug = new BLS_Untergruppe { LM_UgruppeName = "Brot", LM_UGruppe_Bez = "T1", LM_Sammlung = bls,
                    BLS_HauptgruppeMenge = new BLS_Hauptgruppe { LM_HgruppeName = "Backwaren", LM_HGruppe_Bez = "T", LM_Sammlung_ID = bls.LM_Sammlung_ID } };
                var brot = new BLS_LM_Inhaltstoffe { LM_Schluessel = "T270000", LM_Name = "Vollkornbrot", LM_Sammlung = bls, BLS_UntergruppeMenge = ug, GP = 50, GP_Einheit = ctx.GP_Einheit.First() };
                ctx.VP_Vorlage.AddObject(new VP_Vorlage_Lebensmittel { Klient_ID = klientId, BLS_LebensmittelMenge = brot, Position = 1, istAktiv = true });
                // breakfast and lunch on Monday, and another client's bread on Tuesday and Wednesday
                ctx.VP_Aufbau.AddObject(new VP_Aufbau { Klient_ID = klientId, BLS_LebensmittelMenge = brot, Menge = 50, Datum = montag.AddHours(8) });
                // Same day, four hours later: a second time on the same date must not count as a
                // second day.
                ctx.VP_Aufbau.AddObject(new VP_Aufbau { Klient_ID = klientId, BLS_LebensmittelMenge = brot, Menge = 100, Datum = montag.AddHours(12) });
                // The other client's entries fall inside the widened period and must not raise the
                // count.
                ctx.VP_Aufbau.AddObject(new VP_Aufbau { Klient_ID = nachbarId, BLS_LebensmittelMenge = brot, Menge = 50, Datum = montag.AddDays(1) });
                ctx.VP_Aufbau.AddObject(new VP_Aufbau { Klient_ID = nachbarId, BLS_LebensmittelMenge = brot, Menge = 50, Datum = montag.AddDays(2) });
                ctx.SaveChanges();
            }
            NeuesHauptfenster();
            OeffneKlientUeberSuche("Tageprotokoll");
            fenster.zeigeSeite(fenster.Verzehrsprotokoll);
            BeantworteDialoge();
            string beimOeffnen = null, nachAenderung = null;
            antworten["|Verzehrprotokoll_Zu_SpeisenplanZeitraum|"] = f =>
            {
                TextBox tage = (TextBox)feld(f, "txtAnzahlTage");
                beimOeffnen = tage.Text;
                ((DateTimePicker)feld(f, "dpBis")).Value = montag.AddDays(5);
                // Read after the end date is moved five days on; still 1.
                nachAenderung = tage.Text;
                Klicke(f, "Abbrechen");
            };
            Klicke("Speisenplan aus Verzehrprotokol");
            Assert.Equal("1", beimOeffnen);
            Assert.Equal("1", nachAenderung);
        }

        /// <summary>
        /// An own food of the protocol whose only amount is 0 is deleted on confirmation: it leaves
        /// both the grid and the database.
        /// </summary>
        [Fact]
        public void Eigenes_Lebensmittel_mit_Mengen_von_null_wird_geloescht()
        {
            int klientId = AnlegenKlient("Eigenprotokoll");
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // an own food with a 0 typed in for one day
                var eigenes = new VP_Vorlage_LM_Temp { Klient_ID = klientId, LM_Name = "Müsli (80 g)", Position = 1, istAktiv = true };
                // The one amount, 0, dated today.
                eigenes.VP_Vorlage_LM_Temp_Werte.Add(new VP_Vorlage_LM_Temp_Werte { Menge = 0, Datum = DateTime.Today });
                ctx.VP_Vorlage.AddObject(eigenes);
                ctx.SaveChanges();
            }
            NeuesHauptfenster();
            OeffneKlientUeberSuche("Eigenprotokoll");
            fenster.zeigeSeite(fenster.Verzehrsprotokoll);
            Application.DoEvents();
            DataGridView grid = (DataGridView)fenster.Verzehrsprotokoll.Controls.Find("gv_Verzehrprotokoll", true).Single();
            // The current cell on the food's row decides what loeschenLebensmittel deletes.
            grid.CurrentCell = grid.Rows[0].Cells["Lebensmittel"];
            BeantworteDialoge();
            antworten["wirklich löschen"] = f => Klicke(f, "Yes");
            fenster.Verzehrsprotokoll.loeschenLebensmittel();
            // No row left in the grid.
            Assert.Empty(Zeilen(grid));
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                Assert.False(ctx.VP_Vorlage.Any(v => v.Klient_ID == klientId));
        }

        /// <summary>A protocol of a heading and two foods, opened on its page in the main window.</summary>
        private DataGridView ProtokollImHauptfenster(string nachname, out int klientId, out int salatId)
        {
            // Builds a protocol of a heading and two foods, plus a food Obstsalat outside the
            // protocol whose id is handed back for pasting, then opens the client's protocol page.
            klientId = AnlegenKlient(nachname);
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var bls = ctx.LM_Sammlung.First(s => s.Typ == "B");
                var ug = new BLS_Untergruppe { LM_UgruppeName = "Obst", LM_UGruppe_Bez = "F1", LM_Sammlung = bls,
                    BLS_HauptgruppeMenge = new BLS_Hauptgruppe { LM_HgruppeName = "Obst", LM_HGruppe_Bez = "F", LM_Sammlung_ID = bls.LM_Sammlung_ID } };
                // lm makes foods of the new subgroup with a portion of 100.
                Func<string, string, BLS_LM_Inhaltstoffe> lm = (schluessel, name) => new BLS_LM_Inhaltstoffe { LM_Schluessel = schluessel, LM_Name = name, LM_Sammlung = bls, BLS_UntergruppeMenge = ug, GP = 100, GP_Einheit = ctx.GP_Einheit.First() };
                // Saved with the other rows through its link to the tracked collection, though
                // never added itself.
                var salat = lm("F300000", "Obstsalat");
                ctx.VP_Vorlage.AddObject(new VP_Vorlage_Kommentar { Klient_ID = klientId, Text = "Frühstück", istUeberschrift = true, Position = 1, istAktiv = true });
                ctx.VP_Vorlage.AddObject(new VP_Vorlage_Lebensmittel { Klient_ID = klientId, BLS_LebensmittelMenge = lm("F100000", "Apfel"), Position = 2, istAktiv = true });
                ctx.VP_Vorlage.AddObject(new VP_Vorlage_Lebensmittel { Klient_ID = klientId, BLS_LebensmittelMenge = lm("F200000", "Birne"), Position = 3, istAktiv = true });
                ctx.SaveChanges();
                // The salad's id exists only after SaveChanges.
                salatId = salat.LM_ID;
            }
            NeuesHauptfenster();
            OeffneKlientUeberSuche(nachname);
            fenster.zeigeSeite(fenster.Verzehrsprotokoll);
            Application.DoEvents();
            return (DataGridView)fenster.Verzehrsprotokoll.Controls.Find("gv_Verzehrprotokoll", true).Single();
        }

        private static string[] Zeilen(DataGridView grid)
        {
            // Convert.ToString turns a null cell value into an empty string.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["Lebensmittel"].Value)).ToArray();
        }

        /// <summary>
        /// A heading pasted while the first heading is current lands between it and Apfel, and the
        /// stored positions are renumbered 1 to 4 without gaps.
        /// </summary>
        [Fact]
        public void Ueberschrift_ueber_einem_Lebensmittel_steht_sofort_ueber_ihm()
        {
            int klientId, salatId;
            DataGridView grid = ProtokollImHauptfenster("Ueberschriftprotokoll", out klientId, out salatId);
            grid.CurrentCell = grid.Rows[0].Cells["Lebensmittel"];
            // Pasted as a DataObject, as a clipboard paste would deliver it.
            fenster.Verzehrsprotokoll.einfuegen_DataObject(new DataObject(new UniversalCopyPasteObject(0, 0, "Mittagessen", 3)));
            Assert.Equal(new[] { "Frühstück", "Mittagessen", "Apfel", "Birne" }, Zeilen(grid));
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                Assert.Equal(new[] { 1, 2, 3, 4 }, ctx.VP_Vorlage.Where(v => v.Klient_ID == klientId).OrderBy(v => v.Position).Select(v => v.Position).ToArray());
        }

        /// <summary>
        /// The row current before switching to the food search decides where a transferred food
        /// goes: with Birne, row 2, current, Obstsalat comes right after it.
        /// </summary>
        [Fact]
        public void Lebensmittel_aus_der_Suche_kommt_unter_die_vor_der_Suche_markierte_Zeile()
        {
            int klientId, salatId;
            DataGridView grid = ProtokollImHauptfenster("Suchprotokoll", out klientId, out salatId);
            grid.CurrentCell = grid.Rows[2].Cells["Lebensmittel"];
            fenster.zeigeSeite(fenster.LMSuche);
            Application.DoEvents();
            // lmSuche_Uebertragen is the window's private handler for foods passed on from the
            // search; it gets the salad as one object.
            fenster.GetType().GetMethod("lmSuche_Uebertragen", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(fenster, new object[] { null, new LebensmittelEventArgs(new UniversalCopyPasteObjects { new UniversalCopyPasteObject(salatId, 0, "Obstsalat", 1) }) });
            // Back on the protocol the new row is last.
            fenster.zeigeSeite(fenster.Verzehrsprotokoll);
            Assert.Equal(new[] { "Frühstück", "Apfel", "Birne", "Obstsalat" }, Zeilen(grid));
        }

        /// <summary>
        /// With no template stored, Übernehmen in the session protocol dialog shows the 'Fehlende
        /// Vorlage' message; an external contact is seeded first.
        /// </summary>
        [Fact]
        public void Sitzungsprotokoll_ohne_Vorlage_meldet_die_fehlende_Vorlage()
        {
            AnlegenKlient("Sitzende");
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                ctx.KontaktMenge.AddObject(new Externe_Kontakte { Anrede = "Herr", Nachname = "Hausarzt", Firma = "Praxis", Zeitstempel = DateTime.Now });
                ctx.SaveChanges();
            }
            NeuesHauptfenster();
            OeffneKlientUeberSuche("Sitzende");
            // The window's own context and client context are used, so the dialog sees the opened
            // client and user.
            ALLEVIO_SQL_DatabaseEntities context = (ALLEVIO_SQL_DatabaseEntities)feld(fenster, "context");
            KlientContext klientContext = (KlientContext)feld(fenster, "klientContext");
            // made as Auswertung > Sitzungsprotokoll makes it, then Übernehmen
            using (var dialog = new Auswertungszeitraum_Sitzungsprotokoll(context, klientContext, context.KontaktMenge.OfType<Benutzer>().First(b => b.Kontakt_ID == klientContext.Benutzer_ID),
                context.KontaktMenge.OfType<Klient>().First(k => k.Kontakt_ID == klientContext.Kontakt_ID)))
            {
                // Shown modelessly, so its handler runs on a visible form; the message it raises
                // is modal and handled by the closer.
                dialog.Show();
                dialog.GetType().GetMethod("btnUebernehmen_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
            }
            Assert.Contains(geschlosseneDialoge, d => d.StartsWith("Fehlende Vorlage|") && d.Contains("Es sind keine Vorlagen vorhanden."));
        }

        #endregion

        #region Aktionen der Menüs

        /// <summary>
        /// Answers by key, set by a fact before the action that raises the dialog. A key matches
        /// when a dialog's record contains it, and each is removed once used, so a second dialog
        /// with the same text is cancelled.
        /// </summary>
        private readonly Dictionary<string, Action<Form>> antworten = new Dictionary<string, Action<Form>>();

        /// <summary>
        /// Takes over from the dialog closer: a dialog whose description (kept as the closer keeps it) holds the key of an
        /// answer is given that answer, once while it is shown; any other is cancelled.
        /// </summary>
        private void BeantworteDialoge()
        {
            // The closer is stopped so only the answer timer acts; nothing restarts it in this
            // fact.
            dialogSchliesser.Stop();
            Timer antworter = new Timer { Interval = 300 };
            // Forms already answered; HashSet.Add returns false for them, so each open form is
            // answered once.
            HashSet<Form> beantwortet = new HashSet<Form>();
            antworter.Tick += (s, e) =>
            {
                // a file dialog's form is shown again by the next ShowDialog of the same dialog
                beantwortet.RemoveWhere(f => !f.Visible);
                // Add inside Where filters and marks at once; ToList runs it over all forms before
                // any answer is queued.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && beantwortet.Add(f)).ToList())
                {
                    // Same record format as the closer's, but Alle walks nested controls too, so
                    // texts inside panels are included.
                    string text = form.Text + "|" + form.GetType().Name + "|" + string.Join("/", Alle(form).Select(c => c.Text)) + "|" + string.Join("/", form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(form)));
                    geschlosseneDialoge.Add(text);
                    // The first key the dictionary yields whose text the record contains.
                    string schluessel = antworten.Keys.FirstOrDefault(text.Contains);
                    // No key: cancelled as the closer does.
                    Action<Form> antwort = schluessel == null ? (f => { f.AutoValidate = AutoValidate.Disable; f.DialogResult = DialogResult.Cancel; f.Close(); }) : antworten[schluessel];
                    // Remove(string.Empty) does nothing when no key matched, whereas Remove(null)
                    // would throw.
                    antworten.Remove(schluessel ?? string.Empty);
                    // Queued, so the answer runs after this tick inside the dialog's modal loop.
                    form.BeginInvoke(new Action(() => antwort(form)));
                }
            };
            // The answer timer lives as long as the window: the window's Disposed event disposes
            // it.
            fenster.Disposed += (s, e) => antworter.Dispose();
            antworter.Start();
        }

        private static IEnumerable<Control> Alle(Control control)
        {
            // Depth first, each control before its children, at every level; the root itself is
            // not included.
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Alle(c)));
        }

        private static void Klicke(Form form, string text)
        {
            // The '&' of a mnemonic is dropped before comparing, so '&Speichern' matches
            // 'Speichern'; First throws if no button matches.
            Alle(form).OfType<Button>().First(b => b.Text.Replace("&", "") == text).PerformClick();
        }

        /// <summary>Mono's file dialog: once it has listed its folder (its worker thread fails on a closed dialog), the file name typed in, then Open or Save.</summary>
        private static void WaehleDatei(Form dialog, string datei)
        {
            // Open goes into a folder selected in the list instead of taking the name
            foreach (ListView liste in Alle(dialog).OfType<ListView>())
                liste.SelectedItems.Clear();
            // The first combo box with an editable text is taken as the file-name box.
            Alle(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = datei;
            // Open in an open dialog, Save otherwise.
            Klicke(dialog, Alle(dialog).OfType<Button>().Any(b => b.Text.Replace("&", "") == "Open") ? "Open" : "Save");
        }

        /// <summary>
        /// Walks the main menu by item texts, one level per argument, and clicks the last; Single
        /// throws on a missing or repeated text.
        /// </summary>
        private void Menue(params string[] pfad)
        {
            ToolStripItemCollection eintraege = fenster.MainMenuStrip.Items;
            ToolStripMenuItem eintrag = null;
            foreach (string text in pfad)
            {
                eintrag = eintraege.OfType<ToolStripMenuItem>().Single(e => e.Text == text);
                eintraege = eintrag.DropDownItems;
            }
            eintrag.PerformClick();
            // One pump, so queued work of the click runs before the fact continues.
            Application.DoEvents();
        }

        /// <summary>Whether a submenu of Datei is enabled when Datei is opened.</summary>
        private bool DateiMenueFrei(string text)
        {
            ToolStripMenuItem datei = (ToolStripMenuItem)feld(fenster, "menueDatei");
            // Shown so the entry's Enabled state is read while the menu is open, then hidden
            // again.
            datei.ShowDropDown();
            bool frei = datei.DropDownItems.Cast<ToolStripItem>().Single(e => e.Text == text).Enabled;
            datei.HideDropDown();
            return frei;
        }

        /// <summary>A tool-strip button as the screens have set it (asserted enabled), clicked.</summary>
        private void Klicke(string knopf)
        {
            // Pumped before the lookup and after the click, so earlier screen updates have reached
            // the toolbar and the click's follow-up work has run.
            Application.DoEvents();
            ToolStripItem eintrag = ((ToolStrip)feld(fenster, "werkzeugleiste")).Items[knopf];
            // The button's name is the assertion message if it is disabled.
            Assert.True(eintrag.Enabled, knopf);
            eintrag.PerformClick();
            Application.DoEvents();
        }

        private static void Register(Control seite, string name)
        {
            // Each screen passed in keeps its tabs in a field named tabControl1.
            TabControl register = (TabControl)feld(seite, "tabControl1");
            // Selected by the page's Name, not its caption; one pump lets the page load.
            register.SelectedTab = register.TabPages.Cast<TabPage>().Single(t => t.Name == name);
            Application.DoEvents();
        }

        /// <summary>The user's food, recipe and plan collections with a group of each, as Extras > Sammlungen and Gruppen leave them.</summary>
        internal static int[] AnlegenSammlungen(string name)
        {
            // Creates, for the given name, one collection each of types L, R and S, linked to user
            // 1 by role 2, and one subgroup in each, all under a new main group with designation
            // '&' in the B collection. 'X' gives collections 'X L', 'X R' and 'X S'; the ids come
            // back in that order.
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var admin = ctx.KontaktMenge.OfType<Benutzer>().Single(b => b.Kontakt_ID == 1);
                var hg = new BLS_Hauptgruppe { LM_HgruppeName = name, LM_HGruppe_Bez = "&", LM_Sammlung_ID = ctx.LM_Sammlung.First(s => s.Typ == "B").LM_Sammlung_ID };
                var ids = new List<BLS_Untergruppe>();
                foreach (string typ in new[] { "L", "R", "S" })
                {
                    var sammlung = new LM_Sammlung { SammlungName = name + " " + typ, Besitzer_ID = 1, Typ = typ, Oeffentlich = true, Zeitstempel = DateTime.Now };
                    ctx.Benutzer_RollenMenge.AddObject(new Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen { Rollen_ID = 2, KontaktMenge_Benutzer = admin, LM_Sammlung = sammlung });
                    ids.Add(new BLS_Untergruppe { LM_UgruppeName = name + " " + typ, LM_UGruppe_Bez = typ, BLS_HauptgruppeMenge = hg, LM_Sammlung = sammlung });
                }
                // The subgroups are added after the loop; the collections and role rows come in
                // with them through their links.
                ids.ForEach(ctx.BLS_UntergruppeMenge.AddObject);
                ctx.SaveChanges();
                // Ids are read after SaveChanges, in the L, R, S order of the list.
                return ids.Select(u => u.LM_Ugruppe_ID).ToArray();
            }
        }

        /// <summary>
        /// Creates a food in the own L collection with ZK 20 and ZKZB 30, distributes and balances
        /// the nutrients and saves; copies it as a template for a second food and saves; changes
        /// the read-only copy; adds a variation. The first food must end with ZK 30 and ZW 70, the
        /// copy in the same subgroup with ZK 30 and a 125 portion 'Schälchen'.
        /// </summary>
        [Fact]
        public void Lebensmittelaktionen_verteilen_ausgleichen_kopieren_aendern_und_variieren()
        {
            int untergruppe = AnlegenSammlungen("Sichtung Obst")[0];
            NeuesHauptfenster();
            BeantworteDialoge();
            // The portion dialog is answered with name 'Schälchen' and 125 the first time it
            // appears.
            antworten["|LM_Override_Eingabe|"] = f => { ((TextBox)feld(f, "txt_Name")).Text = "Schälchen"; ((TextBox)feld(f, "txt_Portion")).Text = "125"; Klicke(f, "OK"); };
            Menue("Datei", "Neues Lebensmittel");
            // The food screen the Neues Lebensmittel entry opened.
            UC_Lebensmittelverwaltung lm = fenster.Lebensmittelverwaltung;
            ((TextBox)feld(lm, "txt_name")).Text = "Sichtung Apfelmus";
            ((ComboBox)feld(lm, "cb_sammlg")).SelectedIndex = ((ComboBox)feld(lm, "cb_sammlg")).FindStringExact("Sichtung Obst L");
            ((ComboBox)feld(lm, "cb_Hauptgruppe")).SelectedIndex = ((ComboBox)feld(lm, "cb_Hauptgruppe")).FindStringExact("Sichtung Obst");
            ((ComboBox)feld(lm, "cb_Untergruppe")).SelectedValue = untergruppe;
            ((TextBox)feld(lm, "txt_menge")).Text = "100";
            ((ComboBox)feld(lm, "cb_Porteinheit")).SelectedIndex = 0;

            // the nutrients as typed: carbohydrates 20 g in 30 g with fibre, distributed; water takes the food's rest
            Register(lm, "tabPageNaehrstoffe");
            object naehrstoffe = feld(lm, "uC_Naehrstoffverwaltung");
            DataGridView grid = (DataGridView)feld(naehrstoffe, "dgvNaehrstoffe");
            // Finds a nutrient's amount cell by its code in colKuerzel; Single throws for a
            // missing code.
            Func<string, DataGridViewCell> menge = k => grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["colKuerzel"].Value == k).Cells["colMenge"];
            foreach (var wert in new[] { Tuple.Create("ZK", "20"), Tuple.Create("ZKZB", "30") })
            {
                menge(wert.Item1).Value = wert.Item2;
                // Setting Value does not raise CellEndEdit, so the private handler is called with
                // the cell's column and row, as after an edit.
                naehrstoffe.GetType().GetMethod("dgvNaehrstoffe_CellEndEdit", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(naehrstoffe, new object[] { grid, new DataGridViewCellEventArgs(menge(wert.Item1).ColumnIndex, menge(wert.Item1).RowIndex) });
            }
            // The current cell chooses the nutrient each toolbar action works on.
            grid.CurrentCell = menge("ZKZB");
            Klicke("Nährstoffe verteilen");
            grid.CurrentCell = menge("ZW");
            Klicke("Nährstoffe ausgleichen");
            // The first food saved with its nutrients.
            fenster.toolStripSpeichern_Click(this, EventArgs.Empty);

            // a copy of it as the template of a second food, in the same group
            Klicke("Kopie als Vorlage");
            ((TextBox)feld(lm, "txt_name")).Text = "Sichtung Birnenmus";
            // The copy saved under its new name.
            fenster.toolStripSpeichern_Click(this, EventArgs.Empty);
            // the copy, saved read-only, is changed
            Klicke("Lebensmittel ändern");
            ((TextBox)feld(lm, "txt_name")).Text = "Sichtung Birnenmus fein";
            // The changed copy saved again.
            fenster.toolStripSpeichern_Click(this, EventArgs.Empty);
            Register(lm, "tabPageZusatzstoffe");
            // The variation is started from the additives tab.
            Klicke("Neue Variation");

            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var apfel = ctx.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>().Single(l => l.LM_Name == "Sichtung Apfelmus");
                // 70 for ZW is the 100 of the food less the 30 of ZK.
                Assert.Equal(new[] { 30.0, 70.0 }, new[] { apfel.ZK, apfel.ZW });
                var birne = ctx.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>().Single(l => l.LM_Name == "Sichtung Birnenmus fein");
                // new[] { 30.0, untergruppe } is a double array, so the subgroup id is compared as
                // a double.
                Assert.Equal(new[] { 30.0, untergruppe }, new[] { birne.ZK, birne.LM_Ugruppe_ID });
                Assert.Equal(125, ctx.BLS_LebensmittelOverride.Single(o => o.LM_ID == birne.LM_ID && o.LM_Name == "Schälchen").GP);
            }
            // Neither the variation nor the subgroup may have raised its error message.
            Assert.DoesNotContain(geschlosseneDialoge, d => d.Contains("Variation konnte nicht gespeichert werden") || d.Contains("Untergruppe ausgewählt"));
        }

        /// <summary>Two foods of the user's collection and a recipe of 100 g of each, opened from the food search.</summary>
        private UC_Rezeptverwaltung OeffneRezept(string name)
        {
            // Saves a 200 g recipe in the own R collection with two 100 g ingredients of the L
            // collection, '<name> Apfel' and '<name> Birne', and opens it from the food search.
            // Needs the window.
            int[] gruppen = AnlegenSammlungen(name);
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // Ordered by id; [0] gives the ingredients' subgroup and [1] the recipe's.
                var sammlungen = ctx.BLS_UntergruppeMenge.Where(u => gruppen.Contains(u.LM_Ugruppe_ID)).OrderBy(u => u.LM_Ugruppe_ID).ToList();
                var einheit = ctx.GP_Einheit.First();
                var rezept = new BLS_LM_Inhaltstoffe { LM_Schluessel = "R19", LM_Name = name, IstRezept = true, LM_Sammlung = sammlungen[1].LM_Sammlung, BLS_UntergruppeMenge = sammlungen[1], GP = 200, GP_Einheit = einheit, GCAL = 50 };
                rezept.Rezept = new Rezept { PersonenAnzahl = 1, Beschreibung = "", Zubereitung = "", Gesamtgewicht = 200, Datum = DateTime.Now };
                foreach (string zutat in new[] { "Apfel", "Birne" })
                    rezept.Rezept.RZ_Aufbau.Add(new RZ_Aufbau_Lebensmittel { Position = rezept.Rezept.RZ_Aufbau.Count + 1, Menge = 100,
                        BLS_LebensmittelMenge = new BLS_LM_Inhaltstoffe { LM_Schluessel = "L19", LM_Name = name + " " + zutat, LM_Sammlung = sammlungen[0].LM_Sammlung, BLS_UntergruppeMenge = sammlungen[0], GP = 100, GP_Einheit = einheit, GCAL = 50 } });
                ctx.BLS_LebensmittelMenge.AddObject(rezept);
                ctx.SaveChanges();
            }
            fenster.zeigeSeite(fenster.LMSuche);
            fenster.LMSuche.ZeigeSuche(name);
            object ergebnisse = feld(fenster.LMSuche, "gridAnsicht");
            // Only rows with a cell equal to the full name are selected; the ingredients, whose
            // names only begin with it, stay unselected.
            foreach (DataGridViewRow zeile in ((DataGridView)feld(ergebnisse, "dgvErgebnis")).Rows)
                zeile.Selected = zeile.Cells.Cast<DataGridViewCell>().Any(z => name.Equals(z.Value));
            ((ToolStripMenuItem)feld(ergebnisse, "tsiOeffnen")).PerformClick();
            Application.DoEvents();
            // The recipe screen the context-menu entry opened.
            return fenster.Rezeptverwaltung;
        }

        /// <summary>
        /// Recipe actions of the Datei &gt; Rezept menu in sequence: recomputed to a 400 g total,
        /// renamed, saved as a copy, the copy written to Excel through a stored template, deleted.
        /// Afterwards only the renamed original remains, the food search is active and the Rezept
        /// entry is disabled.
        /// </summary>
        [Fact]
        public void Rezeptaktionen_rechnen_um_benennen_um_kopieren_exportieren_und_loeschen()
        {
            string ordner = Path.Combine(Path.GetTempPath(), "SichtungRezept");
            Directory.CreateDirectory(ordner);
            string excel = Path.Combine(ordner, "Obstsalat.xlsx"), vorlage = Path.Combine(ordner, "Vorlage.xlsx");
            // a recipe Excel template ("Rezept Excel Export") naming the title cells
            using (var dokument = DocumentFormat.OpenXml.Packaging.SpreadsheetDocument.Create(vorlage, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
            {
                // The smallest workbook the export reads: one sheet 'Rezept' with empty data and
                // two defined names pointing at B1 and A3.
                var mappe = dokument.AddWorkbookPart();
                var blatt = mappe.AddNewPart<DocumentFormat.OpenXml.Packaging.WorksheetPart>();
                blatt.Worksheet = new DocumentFormat.OpenXml.Spreadsheet.Worksheet(new DocumentFormat.OpenXml.Spreadsheet.SheetData());
                mappe.Workbook = new DocumentFormat.OpenXml.Spreadsheet.Workbook(new DocumentFormat.OpenXml.Spreadsheet.Sheets(new DocumentFormat.OpenXml.Spreadsheet.Sheet { Name = "Rezept", SheetId = 1, Id = mappe.GetIdOfPart(blatt) }),
                    new DocumentFormat.OpenXml.Spreadsheet.DefinedNames(new DocumentFormat.OpenXml.Spreadsheet.DefinedName("Rezept!$B$1") { Name = "Rezeptname" }, new DocumentFormat.OpenXml.Spreadsheet.DefinedName("Rezept!$A$3") { Name = "Rezepttitel" }));
            }
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // Stored as template category 'C' with the workbook's bytes.
                ctx.VorlagenMenge.AddObject(new VorlagenMenge { Dateiname = "SichtungRezept.xlsx", Inhalt = File.ReadAllBytes(vorlage), Kategorie = "C", ZeitStempel = DateTime.Now, Besitzer_ID = 1, Oeffentlich = true });
                ctx.SaveChanges();
            }
            NeuesHauptfenster();
            UC_Rezeptverwaltung rezept = OeffneRezept("Sichtung Obstsalat");
            // rezept_id is the screen's private id of the opened recipe.
            int rezept_ID = (int)feld(rezept, "rezept_id");
            BeantworteDialoge();
            // The Rezept entry is enabled while a recipe is open.
            Assert.True(DateiMenueFrei("Rezept"));

            // The portion dialog takes 400 as the new total.
            antworten["|FormPortion|"] = f => { ((TextBox)feld(f, "txb_Gesamtmenge")).Text = "400"; Klicke(f, "Gesamtmenge übernehmen"); };
            Register(rezept, "tabPageLebensmittel");
            Klicke("Gesamtmenge umrechnen");
            fenster.toolStripSpeichern_Click(this, EventArgs.Empty);
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                Rezept gespeichert = ctx.Rezept.Single(r => r.LM_ID == rezept_ID);
                // 400 replaces the 200 of the seed.
                Assert.Equal(400, gespeichert.Gesamtgewicht);
            }

            antworten["|Form_Umbenennen|"] = f => { ((TextBox)feld(f, "txt_Eingabe")).Text = "Sichtung Obstsalat bunt"; Klicke(f, "Speichern"); };
            Menue("Datei", "Rezept", "Umbenennen");
            // The copy's collection and subgroup are both picked by the text 'Sichtung Obstsalat
            // R', the names AnlegenSammlungen gave them.
            antworten["|Form_Speichern_Unter|"] = f =>
            {
                ((TextBox)feld(f, "txt_Eingabe")).Text = "Sichtung Obstsalat Kopie";
                foreach (ComboBox liste in new[] { (ComboBox)feld(f, "cb_Sammlung"), (ComboBox)feld(f, "cb_Untergruppe") })
                    liste.SelectedIndex = liste.FindStringExact("Sichtung Obstsalat R");
                Klicke(f, "Speichern");
            };
            Menue("Datei", "Rezept", "Speichern unter");
            // the copy to Excel, with the template chosen in the export's own window
            antworten["|DialogForm|"] = f => WaehleDatei(f, excel);
            // Deleted first, so the check below reads a file written now.
            File.Delete(excel);
            Menue("Datei", "Rezept", "Nach Excel");
            // The template window is still open after Menue returns, so it is shown modelessly and
            // found through OpenForms.
            Form auswahl = Application.OpenForms.OfType<Vorlagen_Auswahl_RezeptExcel>().Single();
            ListBox vorlagen = (ListBox)feld(auswahl, "lb_Vorlagen");
            vorlagen.SelectedIndex = vorlagen.FindStringExact("SichtungRezept.xlsx");
            // Erstellen raises the file dialog, answered with the Excel path.
            Klicke(auswahl, "Erstellen");
            auswahl.Close();
            // An xlsx file is a zip archive; the copy's name must appear in the first sheet's XML.
            using (var zip = new System.IO.Compression.ZipArchive(File.OpenRead(excel)))
            using (var blatt = new StreamReader(zip.GetEntry("xl/worksheets/sheet1.xml").Open()))
                Assert.Contains("Sichtung Obstsalat Kopie", blatt.ReadToEnd());

            antworten["wirklich löschen"] = f => Klicke(f, "Yes");
            // Deletes the open recipe, the copy.
            Menue("Datei", "Rezept", "Löschen");
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                Assert.Equal(new[] { "Sichtung Obstsalat bunt" }, ctx.BLS_LebensmittelMenge.Where(l => l.IstRezept && l.LM_Name.StartsWith("Sichtung Obstsalat")).Select(l => l.LM_Name).ToArray());
            // After the deletion the food search is shown.
            Assert.Same(fenster.LMSuche, feld(fenster, "aktiveSeite"));
            Assert.False(DateiMenueFrei("Rezept"));
            Directory.Delete(ordner, true);
        }

        /// <summary>
        /// A food added to the recipe but not yet saved: its amount typed as 0, then emptied, is
        /// refused each time with a message and stays at 80, one portion; 120 is then taken as 1.5
        /// portions. The saved recipe holds 100, 100 and 120.
        /// </summary>
        [Fact]
        public void Null_oder_keine_Menge_einer_noch_nicht_gespeicherten_Zutat_wird_abgelehnt_und_ihre_Menge_bleibt()
        {
            NeuesHauptfenster();
            UC_Rezeptverwaltung rezept = OeffneRezept("Sichtung Nullmenge");
            int rezept_ID = (int)feld(rezept, "rezept_id");
            BeantworteDialoge();
            // a food not yet in the recipe, 80 g a portion, added to it
            int quitte;
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var birne = ctx.BLS_LebensmittelMenge.Single(l => l.LM_Name == "Sichtung Nullmenge Birne");
                // A portion of 80 g: 120 g later gives 120 / 80 = 1.5 portions.
                var neu = new BLS_LM_Inhaltstoffe { LM_Schluessel = "L19", LM_Name = "Sichtung Nullmenge Quitte", LM_Sammlung_ID = birne.LM_Sammlung_ID, LM_Ugruppe_ID = birne.LM_Ugruppe_ID, GP = 80, GP_Einheit_ID = birne.GP_Einheit_ID, GCAL = 40 };
                ctx.BLS_LebensmittelMenge.AddObject(neu);
                ctx.SaveChanges();
                quitte = neu.LM_ID;
            }
            // Pasted as the third row.
            rezept.einfuegen_Lebensmittel(new UniversalCopyPasteObjects { new UniversalCopyPasteObject(quitte, 0, "Sichtung Nullmenge Quitte", 1) });
            ActiveRezeptGrid zutaten = (ActiveRezeptGrid)feld(rezept, "activeRezeptGrid");
            // The row object of the third line, read again after each edit.
            var zeile = (ActiveRezeptGrid.ActiveRezeptGridRow)zutaten.Rows[2].DataBoundItem;
            // its amount, not yet saved, typed as 0 and then emptied: each refused, the 80 g of one portion stay; then 120 g taken
            foreach (var eingabe in new[] { Tuple.Create("0", 80.0, 1.0), Tuple.Create("", 80.0, 1.0), Tuple.Create("120", 120.0, 1.5) })
            {
                zutaten.CurrentCell = zutaten.Rows[2].Cells["mengeDataGridViewTextBoxColumn"];
                // BeginEdit(false) opens the cell's editor without selecting its text;
                // EditingControl is then the box typed into.
                Assert.True(zutaten.BeginEdit(false));
                zutaten.EditingControl.Text = eingabe.Item1;
                Assert.True(zutaten.EndEdit());
                // After 0 and empty the row still holds 80 g and 1 portion; after 120 it holds 120
                // and 1.5.
                Assert.Equal(new double?[] { eingabe.Item2, eingabe.Item3 }, new[] { zeile.Menge, zeile.Portion });
            }
            // Exactly two messages: one for the 0, one for the empty text.
            Assert.Equal(2, geschlosseneDialoge.Count(d => d.Contains("0 ist keine gültige Mengenangabe") || d.Contains("falsches Format")));
            fenster.toolStripSpeichern_Click(this, EventArgs.Empty);
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                Assert.Equal(new[] { 100.0, 100, 120 }, ctx.RZ_Aufbau.OfType<RZ_Aufbau_Lebensmittel>().Where(a => a.LM_ID == rezept_ID).OrderBy(a => a.Position).Select(a => a.Menge).ToArray());
        }

        /// <summary>
        /// Writes a small ODT template with a recipe-name field and two tables, clears the
        /// category-R templates, imports the file through Extras &gt; Rezeptvorlagen, then
        /// Auswertung &gt; Rezeptdokument writes a document with the open recipe's name. The save
        /// dialog must propose 'Rezept.odt'.
        /// </summary>
        [Fact]
        public void Rezeptdokument_schreibt_das_geoeffnete_Rezept_nach_der_unter_Rezeptvorlagen_importierten_Vorlage()
        {
            string ordner = Path.Combine(Path.GetTempPath(), "AusfuhrRezept");
            Directory.CreateDirectory(ordner);
            string vorlage = Path.Combine(ordner, "AusfuhrRezeptblatt.odt"), dokument = Path.Combine(ordner, "Dokument.odt");
            // an ODT template with the recipe's name and the two tables the export fills
            Func<string, string> tabelle = name => "<table:table table:name=\"" + name + "\"><table:table-column table:number-columns-repeated=\"4\"/>"
                + string.Concat(Enumerable.Repeat("<table:table-row>" + string.Concat(Enumerable.Repeat("<table:table-cell><text:p/></table:table-cell>", 4)) + "</table:table-row>", 2)) + "</table:table>";
            // Each table has a column element repeated four times and two rows of four empty
            // cells.
            using (var zip = new System.IO.Compression.ZipArchive(File.Create(vorlage), System.IO.Compression.ZipArchiveMode.Create))
            using (var inhalt = new StreamWriter(zip.CreateEntry("content.xml").Open()))
                inhalt.Write("<office:document-content xmlns:office=\"urn:oasis:names:tc:opendocument:xmlns:office:1.0\" xmlns:text=\"urn:oasis:names:tc:opendocument:xmlns:text:1.0\" "
                    + "xmlns:table=\"urn:oasis:names:tc:opendocument:xmlns:table:1.0\"><office:body><office:text><text:p>{&lt;[Rezeptname]&gt;}</text:p>"
                    + tabelle("Zutaten") + tabelle("Inhaltsstoffe") + "</office:text></office:body></office:document-content>");
            // the recipe template is the one imported here
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // All stored R templates are removed, so the imported one is the only one.
                ctx.VorlagenMenge.Where(v => v.Kategorie == "R").ToList().ForEach(ctx.VorlagenMenge.DeleteObject);
                ctx.SaveChanges();
            }
            NeuesHauptfenster();
            OeffneRezept("Ausfuhr Obstsalat");
            BeantworteDialoge();
            // The import button raises the file dialog, answered by the next key; then the
            // template dialog is closed directly.
            antworten["|Rezeptvorlagen_Verwaltung|"] = f => { Klicke(f, "Vorlage importieren"); f.Close(); };
            antworten["|DialogForm|"] = f => WaehleDatei(f, vorlage);
            Menue("Extras", "Rezeptvorlagen");
            string vorgeschlagen = null;
            // Records the proposed file name before typing the target.
            antworten["|DialogForm|"] = f => { vorgeschlagen = Alle(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text; WaehleDatei(f, dokument); };
            Menue("Auswertung", "Rezeptdokument");
            Assert.Equal("Rezept.odt", vorgeschlagen);
            using (var zip = System.IO.Compression.ZipFile.OpenRead(dokument))
            using (var inhalt = new StreamReader(zip.GetEntry("content.xml").Open()))
                Assert.Contains("Ausfuhr Obstsalat", inhalt.ReadToEnd());
            Directory.Delete(ordner, true);
        }

        /// <summary>
        /// Plan actions in sequence: renamed, saved as a copy, assigned to the opened client as a
        /// copy named after her, exported twice to Excel, closed. The renamed plan and the copy are
        /// stored, the client's SP_ID is the assigned plan, and a save of the page after closing
        /// keeps that plan's one food row.
        /// </summary>
        [Fact]
        public void Speisenplanaktionen_benennen_um_kopieren_weisen_zu_exportieren_und_schliessen()
        {
            int[] gruppen = AnlegenSammlungen("Sichtung Plan");
            int klient_ID = AnlegenKlient("Planerin"), sp_ID;
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var untergruppen = ctx.BLS_UntergruppeMenge.Where(u => gruppen.Contains(u.LM_Ugruppe_ID)).OrderBy(u => u.LM_Ugruppe_ID).ToList();
                var quark = new BLS_LM_Inhaltstoffe { LM_Schluessel = "P19", LM_Name = "Sichtung Quark", LM_Sammlung = untergruppen[0].LM_Sammlung, BLS_UntergruppeMenge = untergruppen[0], GP = 100, GP_Einheit = ctx.GP_Einheit.First(), GCAL = 70 };
                // as UC_Speisenplanverwaltung.neuer_Speisenplan lays out a plan: the total, then its rows
                var plan = new Speisenplan { Name = "Sichtung Plan", LM_Sammlung = untergruppen[2].LM_Sammlung, Zeitstempel = DateTime.Now, PersonenAnzahl = 1, Dauer_Tage = 1, Verpflegung_ID = 1, DACH_Gruppe_ID = 1 };
                // The total row comes first with parent 0; the food row names 1 as its parent.
                plan.SP_Aufbau.Add(new SP_Aufbau_Kommentar { Text = "Gesamtsumme", istUeberschrift = true, istFettSchrift = true, Position = 1, SP_Aufbau_Parent_ID = 0 });
                plan.SP_Aufbau.Add(new SP_Aufbau_Lebensmittel { BLS_LebensmittelMenge = quark, Menge = 150, Position = 2, SP_Aufbau_Parent_ID = 1 });
                ctx.Speisenplan.AddObject(plan);
                ctx.SaveChanges();
                sp_ID = plan.SP_ID;
            }
            NeuesHauptfenster();
            // Opened through the plan search's callback, as a hit there would be.
            fenster.SpeisenplanSuche.SpeisenplanSucheFunctionPointer.DynamicInvoke(sp_ID);
            BeantworteDialoge();
            Assert.True(DateiMenueFrei("Speisenplan"));
            // Builds an answer that types the given text and saves.
            Func<string, Action<Form>> name = text => f => { ((TextBox)feld(f, "txt_Eingabe")).Text = text; Klicke(f, "Speichern"); };
            antworten["|Form_Texteingabe|"] = name("Sichtung Woche");
            Menue("Datei", "Speisenplan", "Umbenennen");
            antworten["|Form_Texteingabe|"] = name("Sichtung Woche 2");
            Menue("Datei", "Speisenplan", "Speichern unter");
            // assigned to the client opened in the search, as a copy named after her
            OeffneKlientUeberSuche("Planerin");
            // Saved with the name the dialog proposes.
            antworten["|Form_Texteingabe|"] = f => Klicke(f, "Speichern");
            Menue("Datei", "Speisenplan", "Dem Klienten zuweisen");
            // The screen's Sp_id after the assignment is the assigned plan's id.
            int zugewiesen = fenster.Speisenplanverwaltung.Sp_id;
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // The assigned plan's name begins with the client's name, so only the renamed plan
                // and the copy start with 'Sichtung'.
                Assert.Equal(new[] { "Sichtung Woche", "Sichtung Woche 2" }, ctx.Speisenplan.Where(p => p.Name.StartsWith("Sichtung")).OrderBy(p => p.SP_ID).Select(p => p.Name).ToArray());
                Assert.Equal(zugewiesen, ctx.KontaktMenge.OfType<Klient>().Single(k => k.Kontakt_ID == klient_ID).SP_ID);
                Assert.StartsWith("Greta Planerin", ctx.Speisenplan.Single(p => p.SP_ID == zugewiesen).Name);
            }

            foreach (string export in new[] { "Nach Excel", "Nach Excel mit Zutaten der Rezepte" })
            {
                // One file per export, deleted before and after.
                string excel = Path.Combine(Path.GetTempPath(), "Sichtung " + export + ".xlsx");
                File.Delete(excel);
                antworten["|DialogForm|"] = f => WaehleDatei(f, excel);
                Menue("Datei", "Speisenplan", export);
                using (var zip = new System.IO.Compression.ZipArchive(File.OpenRead(excel)))
                using (var blatt = new StreamReader(zip.GetEntry("xl/worksheets/sheet1.xml").Open()))
                    Assert.Contains("Sichtung Quark", blatt.ReadToEnd());
                File.Delete(excel);
            }

            // closed, the plan is no longer the screen's: saving the page keeps its stored rows
            Menue("Datei", "Speisenplan", "Schließen");
            // Closing the plan shows the plan search.
            Assert.Same(fenster.SpeisenplanSuche, feld(fenster, "aktiveSeite"));
            Assert.False(DateiMenueFrei("Speisenplan"));
            fenster.zeigeSeite(fenster.Speisenplanverwaltung);
            // A save of the page with no plan open.
            fenster.toolStripSpeichern_Click(this, EventArgs.Empty);
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                Assert.Equal(1, ctx.SP_AufbauMenge.OfType<SP_Aufbau_Lebensmittel>().Count(a => a.SP_ID == zugewiesen));
        }

        /// <summary>
        /// A detail search mask with a surname is saved to and loaded from the favourites folder
        /// through Datei &gt; Suchmaske; loading restores the surname and reruns the search, which
        /// finds 'Maskenfrau' but not 'Maskenlos'.
        /// </summary>
        [Fact]
        public void Suchmaske_der_Klientensuche_wird_bei_ihren_Suchfavoriten_gespeichert_und_geladen()
        {
            AnlegenKlient("Maskenfrau");
            AnlegenKlient("Maskenlos");
            NeuesHauptfenster();
            BeantworteDialoge();
            UC_KlientenSuche suche = fenster.KlientenSuche;
            suche.RefreshSuchmaske("Detail");
            TextBox nachname = (TextBox)feld(suche, "txtNachname");
            nachname.Text = "Maskenfrau";
            // only a name: the dialogs open in the favourites folder the screen names
            antworten["|DialogForm|"] = f => WaehleDatei(f, "Sichtung Maske.xml");
            Menue("Datei", "Suchmaske der Klientensuche", "Speichern");
            // Only a bare file name was typed, so the file lands in klientSuchFavoritenPfad.
            string datei = Path.Combine(suche.klientSuchFavoritenPfad, "Sichtung Maske.xml");
            Assert.True(File.Exists(datei));
            nachname.Text = string.Empty;
            antworten["|DialogForm|"] = f => WaehleDatei(f, "Sichtung Maske.xml");
            Menue("Datei", "Suchmaske der Klientensuche", "Laden");
            File.Delete(datei);
            // The loaded mask wrote the surname back into the box.
            Assert.Equal("Maskenfrau", nachname.Text);
            // and its search has run again
            Assert.Equal(new object[] { "Maskenfrau" }, ((DataGridView)feld(suche, "gvSuche")).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value).ToArray());
        }

        /// <summary>
        /// An energy schema is saved; the fat share set to 35 is saved over it after confirming;
        /// changed to 40, applying the stored schema from the management dialog must bring back 35.
        /// </summary>
        [Fact]
        public void Energieschema_des_Klienten_wird_gespeichert_ueberschrieben_und_angewendet()
        {
            AnlegenKlient("Schemafrau");
            NeuesHauptfenster();
            OeffneKlientUeberSuche("Schemafrau");
            BeantworteDialoge();
            Action<Form> speichern = f => { ((TextBox)feld(f, "txt_Name")).Text = "Sichtung Schema"; Klicke(f, "Speichern"); };
            antworten["|EnergieSchemaSpeichernForm|"] = speichern;
            Menue("Datei", "Energieschema", "Speichern");
            UC_KlientVorgaben vorgaben = fenster.KlientVorgaben;
            // gridRow maps VorgabenEnum values to the grid's rows.
            System.Collections.IDictionary zeilen = (System.Collections.IDictionary)feld(vorgaben, "gridRow");
            DataGridViewRow fett = (DataGridViewRow)zeilen[UC_KlientVorgaben.VorgabenEnum.Fett];
            // Column indexes are taken from the private column fields.
            int prozent = ((DataGridViewColumn)feld(vorgaben, "Energie_Prozent")).Index, gramm = ((DataGridViewColumn)feld(vorgaben, "Gewicht")).Index;
            // the fat share changed, then saved over the schema
            fett.Cells[prozent].Value = 35.0;
            antworten["|EnergieSchemaSpeichernForm|"] = speichern;
            // Overwriting an existing name asks first; Yes confirms.
            antworten["bereits vorhanden"] = f => Klicke(f, "Yes");
            Menue("Datei", "Energieschema", "Speichern");
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                Energieschema schema = ctx.Energieschema.Single(e => e.Schema_Name == "Sichtung Schema");
                // The stored gram value must match the one the grid shows for the 35 % share.
                Assert.Equal(new[] { 35, Convert.ToDouble(fett.Cells[gramm].Value) }, new[] { schema.Fett_Prozent, schema.Fett_Gramm });
            }
            // changed again, the stored schema is applied from the schema management
            fett.Cells[prozent].Value = 40.0;
            antworten["|Energieschema_Verwaltung|"] = f =>
            {
                DataGridView schemata = (DataGridView)feld(f, "gv_Schema");
                // The current cell on the row whose first cell holds the schema name; OK applies
                // it.
                schemata.CurrentCell = schemata.Rows.Cast<DataGridViewRow>().Single(r => "Sichtung Schema".Equals(r.Cells[0].Value)).Cells[0];
                Klicke(f, "OK");
            };
            Menue("Datei", "Energieschema", "Verwalten");
            // 40 replaced by the stored 35.
            Assert.Equal(35, Convert.ToDouble(fett.Cells[prozent].Value));
        }

        /// <summary>
        /// A new reminder cancelled leaves no new reminder; a new external contact collapses the
        /// list panel and closing it shows the list again; Inhaltsstoff-Schemata opens on its list
        /// with the editor collapsed and at least one schema row.
        /// </summary>
        [Fact]
        public void Erinnerung_externer_Kontakt_und_Inhaltsstoff_Schemata_zeigen_wieder_ihre_Liste()
        {
            NeuesHauptfenster();
            BeantworteDialoge();
            Menue("Datei", "Neue Erinnerung");
            Menue("Datei", "Erinnerung abbrechen");
            Assert.False(fenster.Erinnerungen.isNeueErinnerung);
            Menue("Datei", "Neuer externer Kontakt");
            SplitContainer kontakt = (SplitContainer)feld(fenster.ExterneKontakte, "sC_ExtKontakte");
            Assert.True(kontakt.Panel1Collapsed);
            Menue("Datei", "Externen Kontakt schließen");
            Assert.False(kontakt.Panel1Collapsed);
            // the nutrient schemas open on their list, not on an empty editor
            bool listeGezeigt = false;
            antworten["|Konfig_Inhaltsstoffe|"] = f =>
            {
                SplitContainer seiten = (SplitContainer)feld(f, "splitContainer1");
                // Panel1 shown and Panel2 collapsed, with the schema grid holding rows.
                listeGezeigt = !seiten.Panel1Collapsed && seiten.Panel2Collapsed && ((DataGridView)feld(f, "gv_Schema")).Rows.Count > 0;
                f.Close();
            };
            Menue("Extras", "Inhaltsstoff-Schemata");
            Assert.True(listeGezeigt);
        }

        /// <summary>
        /// For Yes and then No, a new external contact is typed in and the page left, which asks
        /// whether to save; only the contact answered Yes is stored.
        /// </summary>
        [Fact]
        public void Neuer_externer_Kontakt_wird_beim_Verlassen_der_Seite_gespeichert_oder_verworfen()
        {
            NeuesHauptfenster();
            BeantworteDialoge();
            foreach (string antwort in new[] { "Yes", "No" })
            {
                Menue("Datei", "Neuer externer Kontakt");
                ((TextBox)feld(fenster.ExterneKontakte, "txtNachname")).Text = "Verlassen" + antwort;
                ((TextBox)feld(fenster.ExterneKontakte, "txtVorname")).Text = "Vera";
                // Registered after typing and before leaving, since the question comes on leaving.
                antworten["noch nicht gespeichert"] = f => Klicke(f, antwort);
                Assert.True(fenster.zeigeSeite(fenster.KlientenSuche));
            }
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                Assert.Equal(new[] { "VerlassenYes" }, ctx.KontaktMenge.OfType<Externe_Kontakte>().Where(k => k.Nachname.StartsWith("Verlassen")).Select(k => k.Nachname).ToArray());
        }

        /// <summary>
        /// Discarding on the reminders page must not delete a saved reminder: one new reminder
        /// discarded, another saved, then discarded again, and the saved row must still exist.
        /// </summary>
        [Fact]
        public void Verwerfen_auf_den_Erinnerungen_loescht_keine_gespeicherte_Erinnerung()
        {
            NeuesHauptfenster();
            BeantworteDialoge();
            UC_Erinnerungen erinnerungen = fenster.Erinnerungen;
            Menue("Datei", "Neue Erinnerung");
            // a new reminder discarded before it was saved, then a new one saved
            erinnerungen.reject_Neudaten();
            Menue("Datei", "Neue Erinnerung");
            fenster.toolStripSpeichern_Click(this, EventArgs.Empty);
            // The reminder the page holds after the save, with its new id.
            int erinnerung_ID = ((Erinnerung)feld(erinnerungen, "erinnerung")).Erinnerung_ID;
            erinnerungen.reject_Neudaten();
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                Assert.True(ctx.ErinnerungMenge.Any(e => e.Erinnerung_ID == erinnerung_ID));
        }

        /// <summary>
        /// Leaving a new reminder asks to save: Yes stores it, No drops it. A later save of the
        /// page and another switch must neither store nor ask about the dropped one, so the count
        /// rises by exactly one.
        /// </summary>
        [Fact]
        public void Neue_Erinnerung_wird_beim_Verlassen_der_Seite_gespeichert_oder_verworfen()
        {
            NeuesHauptfenster();
            BeantworteDialoge();
            Func<int> anzahl = () => { using (var ctx = ALLEVIO_SQL_DatabaseEntities.New()) return ctx.ErinnerungMenge.Count(); };
            int vorher = anzahl();
            foreach (string antwort in new[] { "Yes", "No" })
            {
                Menue("Datei", "Neue Erinnerung");
                antworten["noch nicht gespeichert"] = f => Klicke(f, antwort);
                Assert.True(fenster.zeigeSeite(fenster.KlientenSuche));
                // Empty proves the question came each time and used its answer.
                Assert.Empty(antworten);
            }
            // the discarded one is neither saved by a later save of the page nor asked for again
            fenster.zeigeSeite(fenster.Erinnerungen);
            fenster.toolStripSpeichern_Click(this, EventArgs.Empty);
            Assert.True(fenster.zeigeSeite(fenster.KlientenSuche));
            Assert.Equal(vorher + 1, anzahl());
        }

        /// <summary>
        /// A reminder dated yesterday is due and one a year ahead is not; each case runs with that
        /// reminder as the only one.
        /// </summary>
        [Fact]
        public void Faellig_ist_eine_Erinnerung_von_gestern_aber_keine_in_einem_Jahr()
        {
            foreach (var fall in new[] { Tuple.Create(DateTime.Now.AddDays(-1), true), Tuple.Create(DateTime.Now.AddYears(1), false) })
            {
                int benutzer_ID;
                // Raw SQL with quoted table names removes all reminders of every user first.
                using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                {
                    // the only reminder of the user
                    ctx.ExecuteStoreCommand("DELETE FROM \"Klient_Erinnerung\"; DELETE FROM \"ErinnerungMenge\"");
                    // The user id is set process-wide as at start and reused as the reminder's
                    // client id.
                    benutzer_ID = SystemVariablen.Benutzer_ID = Program.gibBenutzer_ID(ctx);
                    ctx.ErinnerungMenge.AddObject(new Klient_Erinnerung { Datum = fall.Item1, Text = "Termin", Benutzer_ID = benutzer_ID, Klient_ID = benutzer_ID, Usercontrol = "UC_KlientenSuche" });
                    ctx.SaveChanges();
                }
                // as the main window makes its reminders page and asks it when it is shown
                using (var erinnerungen = new UC_Erinnerungen(ALLEVIO_SQL_DatabaseEntities.New(), new KlientContext(new ParameterTabelle()) { Benutzer_ID = benutzer_ID }))
                    Assert.Equal(fall.Item2, erinnerungen.isErinnerung_Allgemein());
            }
        }

        /// <summary>
        /// Sorting by surname lists the contacts before any search; after a search and a delete, it
        /// lists the remaining contact and not the deleted one.
        /// </summary>
        [Fact]
        public void Sortierte_externe_Kontakte_zeigen_die_gelisteten_und_keinen_geloeschten()
        {
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                ctx.KontaktMenge.AddObject(new Externe_Kontakte { Anrede = "Herr", Nachname = "Sortiert Alpha", Firma = "Praxis", Zeitstempel = DateTime.Now });
                ctx.KontaktMenge.AddObject(new Externe_Kontakte { Anrede = "Frau", Nachname = "Sortiert Beta", Firma = "Praxis", Zeitstempel = DateTime.Now });
                ctx.SaveChanges();
            }
            NeuesHauptfenster();
            BeantworteDialoge();
            UC_ExterneKontakte kontakte = fenster.ExterneKontakte;
            fenster.zeigeSeite(kontakte);
            DataGridView grid = (DataGridView)feld(kontakte, "gv_ExterneKontakte");
            // sortiere calls the private header-click handler for the Nachname column with row -1,
            // the header, and a left click.
            Action sortiere = () => kontakte.GetType().GetMethod("gv_ExterneKontakte_ColumnHeaderMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(kontakte, new object[] { null, new DataGridViewCellMouseEventArgs(grid.Columns["Nachname"].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
            // the listed contacts sorted before any search
            sortiere();
            Assert.Contains("Sortiert Alpha", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Nachname"].Value));
            // searched, one of the found deleted, then sorted by surname
            ((TextBox)feld(kontakte, "txtFreitext")).Text = "Sortiert";
            kontakte.GetType().GetMethod("btnSuchen_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(kontakte, new object[] { null, EventArgs.Empty });
            // The deleted contact is the selected row.
            grid.Rows.Cast<DataGridViewRow>().Single(r => "Sortiert Alpha".Equals(r.Cells["Nachname"].Value)).Selected = true;
            antworten["wirklich löschen"] = f => Klicke(f, "Yes");
            kontakte.loesche_Klient();
            sortiere();
            object[] namen = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Nachname"].Value).ToArray();
            Assert.Contains("Sortiert Beta", namen);
            Assert.DoesNotContain("Sortiert Alpha", namen);
        }

        /// <summary>
        /// All ingredients are removed, and the save is refused; renaming then saves the recipe's
        /// context, and the stored recipe keeps its two ingredients. A new recipe without
        /// ingredients is refused too and leaves nothing pending in the screen's context.
        /// </summary>
        [Fact]
        public void Abgelehntes_Speichern_eines_Rezepts_ohne_Zutaten_laesst_seine_Zutaten_gespeichert()
        {
            NeuesHauptfenster();
            UC_Rezeptverwaltung rezept = OeffneRezept("Sichtung Leerrezept");
            int rezept_ID = (int)feld(rezept, "rezept_id");
            BeantworteDialoge();
            DataGridView zutaten = (DataGridView)feld(rezept, "activeRezeptGrid");
            // Removes the last row on each pass until the grid is empty.
            while (zutaten.Rows.Count > 0)
            {
                // the last row: removing a row above the current one enters a row already unbound in Mono
                zutaten.CurrentCell = zutaten.Rows[zutaten.Rows.Count - 1].Cells[0];
                // Selected and current on the same last row, so loeschenZutat deletes that one.
                zutaten.Rows[zutaten.Rows.Count - 1].Selected = true;
                rezept.loeschenZutat();
            }
            // refused: no ingredients; then a save of the recipe's context by renaming it
            fenster.toolStripSpeichern_Click(this, EventArgs.Empty);
            // The refusal for a recipe without ingredients.
            Assert.Contains(geschlosseneDialoge, d => d.Contains("müssen Sie die Lebensmittel zufügen"));
            antworten["|Form_Umbenennen|"] = f => { ((TextBox)feld(f, "txt_Eingabe")).Text = "Sichtung Leerrezept neu"; Klicke(f, "Speichern"); };
            Assert.True(DateiMenueFrei("Rezept"));
            Menue("Datei", "Rezept", "Umbenennen");
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                Assert.Equal("Sichtung Leerrezept neu", ctx.BLS_LebensmittelMenge.Single(l => l.LM_ID == rezept_ID).LM_Name);
                // Both ingredient rows are still stored.
                Assert.Equal(2, ctx.RZ_Aufbau.Count(a => a.LM_ID == rezept_ID));
            }
            // a new recipe without ingredients, refused as well, is not left for the page's next save
            Menue("Datei", "Neues Rezept");
            ((TextBox)feld(rezept, "txt_Rezeptname")).Text = "Sichtung Leerrezept zwei";
            fenster.toolStripSpeichern_Click(this, EventArgs.Empty);
            // HasNews false: nothing of the refused new recipe is left pending.
            Assert.False(((ALLEVIO_SQL_DatabaseEntities)feld(rezept, "contextRezeptverwaltung")).HasNews);
        }

        #endregion
    }
}

// Tests of part 003 (screens): the screens open with their controls, a consumption protocol keeps the amounts
// entered per weekday, a menu plan keeps a recipe placed in a day block; the parameters give BMI, WHR and the
// daily energy, the targets screen computes a reduction, offers the diets of the age group, drops the previous client's
// targets, energy split and sport calculation, shows a saved own resting energy again in a new page, checks a protein
// entry in g/kg against the target energy and saves it, and shows its grids and diet list in full height.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.FormsControlLibrary;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using Xunit;

namespace TELROBEX.ALLEVIO.Tests
{
    /// <summary>
    /// xUnit runs all test classes in the collection named "Datenbank" one after another and never
    /// in parallel. These tests share one database and the static fields below, and they change the
    /// same client's rows.
    /// </summary>
    [Collection("Datenbank")]
    public class ScreenTests
    {
        /// <summary>
        /// Holds the IDs of the client, apple, recipe and plan collection that the constructor
        /// seeds. They are static because xUnit builds a new instance for every test, and a value
        /// of zero means the seed has not run yet.
        /// </summary>
        private static int klientID, lebensmittelID, rezeptID, sammlungID;
        /// <summary>
        /// Collects the exceptions raised on the UI thread while a screen is shown. Zeigen clears
        /// the list before each screen and then asserts that it is empty.
        /// </summary>
        private static readonly List<Exception> fehlerBeimZeigen = new List<Exception>();

        /// <summary>
        /// The static constructor runs once for the class, so the handler is subscribed only once
        /// however many test instances are built.
        /// </summary>
        static ScreenTests()
        {
            // Exceptions that WinForms reports through ThreadException while DoEvents pumps
            // messages end up in the list, where Zeigen can turn them into a failed assertion.
            Application.ThreadException += (sender, e) => fehlerBeimZeigen.Add(e.Exception);
        }

        /// <summary>
        /// Runs before every test. It sets the current user each time, but seeds the database only
        /// on the first run.
        /// </summary>
        public ScreenTests()
        {
            // User 1 is the administrator, the same user looked up below by Kontakt_ID 1. Every
            // screen in these tests acts as that user.
            SystemVariablen.Benutzer_ID = 1;
            // Once seeding has stored a nonzero client ID, later instances skip it, so the same
            // rows are not added again.
            if (klientID != 0)
                return;
            // Seeds one client linked to the administrator, a public plan collection, one fruit
            // group with its subgroup, an apple, and a recipe made from that apple. The later
            // tests read these rows.
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // First throws if no user with contact ID 1 exists, so the database must already
                // contain that administrator.
                var admin = ctx.KontaktMenge.OfType<Benutzer>().First(b => b.Kontakt_ID == 1);
                var klient = new Klient { Anrede = "Herr", Vorname = "Max", Nachname = "Protokoll", Zeitstempel = DateTime.Now, Geburtstag = new DateTime(1970, 1, 1), IstMaennlich = true };
                ctx.KontaktMenge.AddObject(klient);
                // Links the administrator to the client with role 2. The rights test changes this
                // link and then adds role 2 back, because the other tests open the client with
                // role 2.
                ctx.Benutzer_RollenMenge.AddObject(new Benutzer_Klienten_Rollen { Rollen_ID = 2, KontaktMenge_Benutzer = admin, KontaktMenge_Klient = klient });
                // The new groups and foods go into the first existing collection of type "B".
                // First throws if no such collection exists.
                var bls = ctx.LM_Sammlung.First(s => s.Typ == "B");
                var plaene = new LM_Sammlung { SammlungName = "Pläne", Besitzer_ID = 1, Typ = "S", Oeffentlich = true, Zeitstempel = DateTime.Now };
                ctx.LM_Sammlung.AddObject(plaene);
                // Uses the first unit in the table as the portion unit for both foods.
                var portion = ctx.GP_Einheit.First();
                var hg = new BLS_Hauptgruppe { LM_HgruppeName = "Obst", LM_HGruppe_Bez = "F", LM_Sammlung_ID = bls.LM_Sammlung_ID };
                var ug = new BLS_Untergruppe { LM_UgruppeName = "Kernobst", LM_UGruppe_Bez = "F1", BLS_HauptgruppeMenge = hg, LM_Sammlung = bls };
                var apfel = new BLS_LM_Inhaltstoffe { LM_Schluessel = "F110000", LM_Name = "Apfel", LM_Sammlung = bls, BLS_UntergruppeMenge = ug, GP = 120, GP_Einheit = portion, GCAL = 52 };
                // The plan test relies on GP 150 and GCAL 80. For 300 of this recipe it expects
                // portion 2 (300 / 150) and 240 (80 × 3).
                var mus = new BLS_LM_Inhaltstoffe { LM_Schluessel = "R000010", LM_Name = "Apfelmus", IstRezept = true, LM_Sammlung = bls, BLS_UntergruppeMenge = ug, GP = 150, GP_Einheit = portion, GCAL = 80 };
                // The recipe serves 2 persons. Its only ingredient is 300 of the apple, added in
                // the next line at position 1.
                mus.Rezept = new Rezept { PersonenAnzahl = 2, Beschreibung = "Mus" };
                mus.Rezept.RZ_Aufbau.Add(new RZ_Aufbau_Lebensmittel { Position = 1, Menge = 300, BLS_LebensmittelMenge = apfel });
                ctx.BLS_LebensmittelMenge.AddObject(apfel);
                ctx.BLS_LebensmittelMenge.AddObject(mus);
                // Saving first gives the new entities their database IDs. The base parameters and
                // the static IDs below need these IDs.
                ctx.SaveChanges();
                // Stores the base parameters for the new client through the helper in the program
                // tests, which the parameter and targets screens read.
                ProgrammTests.SpeichereGrundparameter(ctx, klient.Kontakt_ID);
                // klientID is assigned only after everything above has succeeded. If seeding
                // throws, it stays zero and the next test tries the seed again.
                klientID = klient.Kontakt_ID;
                lebensmittelID = apfel.LM_ID;
                rezeptID = mus.LM_ID;
                sammlungID = plaene.LM_Sammlung_ID;
            }
        }

        /// <summary>
        /// Builds a fresh client context with an empty parameter table, pointing at the seeded
        /// client as user 1 with role 2. Tests may change Kontakt_ID afterwards to switch to
        /// another client.
        /// </summary>
        private static KlientContext Klient()
        {
            return new KlientContext(new ParameterTabelle()) { Kontakt_ID = klientID, Benutzer_ID = 1, Rollen_ID = 2 };
        }

        /// <summary>
        /// Builds the targets screen for the given client context, or for the seeded client when
        /// none is given, and loads it with zeigeVorgaben. Tests that pass their own context can
        /// later change its Kontakt_ID and call zeigeVorgaben again, as the search does when it
        /// opens the next client.
        /// </summary>
        private static UC_KlientVorgaben KlientVorgaben(ALLEVIO_SQL_DatabaseEntities ctx, KlientContext klient = null)
        {
            // The refresh callback does nothing, so the screen can call it without a host page
            // around it.
            var vorgaben = new UC_KlientVorgaben(ctx, klient ?? Klient()) { aktualisiereSeiteFunctionPointer = new Action<Control, List<Aktualisieren>>((s, f) => { }) };
            vorgaben.zeigeVorgaben();
            return vorgaben;
        }

        /// <summary>
        /// Hosts the screen docked into a 1000 × 700 form, shows it and pumps messages once, so
        /// load and layout handlers run before any assertion. The caller disposes the returned
        /// form.
        /// </summary>
        private static Form Zeigen(Control bildschirm)
        {
            // Clearing first makes sure only the exceptions of this screen are counted.
            fehlerBeimZeigen.Clear();
            var form = new Form { Width = 1000, Height = 700 };
            bildschirm.Dock = DockStyle.Fill;
            form.Controls.Add(bildschirm);
            form.Show();
            // DoEvents processes the messages that Show queued, so errors from those handlers are
            // in the list before it is checked.
            Application.DoEvents();
            Assert.Empty(fehlerBeimZeigen);
            return form;
        }

        /// <summary>
        /// Searches the whole control tree by name. Single throws if no control or more than one
        /// control has that name, so each name the tests use must be unique within the screen.
        /// </summary>
        private static T Steuerelement<T>(Control bildschirm, string name) where T : Control
        {
            return (T)bildschirm.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Opens the consumption protocol, targets, rights and menu plan screens and checks that
        /// each one builds its controls, including its main grid.
        /// </summary>
        [Fact]
        public void JederBildschirmOeffnetMitSeinenSteuerelementen()
        {
            var ctx = ALLEVIO_SQL_DatabaseEntities.New();
            // The toolstrip callbacks do nothing, because no main window is there to show a
            // status.
            var bildschirme = new Control[]
            {
                new UC_Verzehrsprotokoll(ctx, Klient()) { setToolstripStatusFunctionPointer = new Action<object[], bool>((namen, frei) => { }) },
                KlientVorgaben(ctx),
                new UC_Rechteverwaltung(ctx, Klient()) { setToolstripStatusFunctionPointer = new Action<object[], bool>((namen, frei) => { }) },
                new UC_Speisenplanverwaltung(ctx, Klient()),
            };
            foreach (Control bildschirm in bildschirme)
            {
                // Each screen gets its own form. Disposing the form at the end of the block also
                // removes the screen before the next one is shown.
                using (Form form = Zeigen(bildschirm))
                {
                    // The screen's type name is passed as the failure message, so a failing run
                    // names the screen that had no controls.
                    Assert.True(bildschirm.Controls.Count > 0, bildschirm.GetType().Name);
                    // The chained conditional picks the expected grid name by screen type, and any
                    // other type falls through to the menu plan grid.
                    Assert.NotEmpty(bildschirm.Controls.Find(bildschirm is UC_Verzehrsprotokoll ? "gv_Verzehrprotokoll" : bildschirm is UC_KlientVorgaben ? "gv_Energiebilanz" : bildschirm is UC_Rechteverwaltung ? "gv_Klienten" : "gv_Speisenplan", true));
                }
            }
            // The import form loads the file chosen in its file dialog when it is shown, so here it is only built.
            using (var import = new ALLEVIO_ImportExport_Form(ctx, Klient()))
            {
                // The import form is never shown, so only the controls built in its constructor
                // are checked.
                Assert.NotEmpty(import.Controls.Find("tvALLEVIO_Import", true));
                Assert.NotEmpty(import.Controls.Find("gvSammlung", true));
            }
        }

        /// <summary>
        /// Enters amounts for Monday and Tuesday in the consumption protocol, checks the stored
        /// rows, and reopens the screen to see the amounts and their sum again.
        /// </summary>
        [Fact]
        public void MengenFuerMontagUndDienstagWerdenAlsVerzehrDieserTageGespeichertUndWiederGezeigt()
        {
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // A template row with position 1 that is active makes the apple the first food
                // line of the client's protocol.
                ctx.VP_Vorlage.AddObject(new VP_Vorlage_Lebensmittel { Klient_ID = klientID, LM_ID = lebensmittelID, Position = 1, istAktiv = true });
                ctx.SaveChanges();
            }
            // Assigned inside the first screen's block and used afterwards to check the dates that
            // were saved.
            DateTime montag;
            // Each screen gets its own new context, so later reads see the database and not
            // entities cached in an earlier context.
            using (var protokoll = new UC_Verzehrsprotokoll(ALLEVIO_SQL_DatabaseEntities.New(), Klient()) { setToolstripStatusFunctionPointer = new Action<object[], bool>((namen, frei) => { }) })
            using (Form form = Zeigen(protokoll))
            {
                montag = protokoll.VP_WochenAnfang;
                // The protocol week shown starts on a Monday, so the column Mo matches the date
                // montag and Di matches the day after it.
                Assert.Equal(DayOfWeek.Monday, montag.DayOfWeek);
                var grid = Steuerelement<DataGridView>(protokoll, "gv_Verzehrprotokoll");
                Assert.Equal("Apfel", grid.Rows[0].Cells["Lebensmittel"].Value);
                // Types 150 into the Mo cell and 80 into the Di cell of the apple row.
                foreach (var eingabe in new[] { Tuple.Create("Mo", "150"), Tuple.Create("Di", "80") })
                {
                    // The cell must be current before BeginEdit can open its editing control.
                    grid.CurrentCell = grid.Rows[0].Cells[eingabe.Item1];
                    // BeginEdit(false) opens the editor without selecting its text. It returns
                    // false if the cell cannot be edited, which would fail the test here.
                    Assert.True(grid.BeginEdit(false));
                    grid.EditingControl.Text = eingabe.Item2;
                    // EndEdit commits the typed text and runs the grid's end-edit handlers. The
                    // test never calls a save method, so the rows checked below must be written by
                    // these handlers.
                    Assert.True(grid.EndEdit());
                }
            }
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // Ordering by Datum puts the Monday row first, matching the order of the expected
                // arrays.
                var gespeichert = ctx.VP_Aufbau.Where(a => a.Klient_ID == klientID).OrderBy(a => a.Datum).ToList();
                // One row per edited day: the week start and the day after it.
                Assert.Equal(new[] { montag, montag.AddDays(1) }, gespeichert.Select(a => a.Datum));
                // Menge is a nullable double, so the expected values are given as double? in the
                // same order.
                Assert.Equal(new double?[] { 150, 80 }, gespeichert.Select(a => a.Menge));
                Assert.All(gespeichert, a => Assert.Equal(lebensmittelID, a.LM_ID));
            }
            // A second screen on a new context shows what was stored.
            using (var protokoll = new UC_Verzehrsprotokoll(ALLEVIO_SQL_DatabaseEntities.New(), Klient()) { setToolstripStatusFunctionPointer = new Action<object[], bool>((namen, frei) => { }) })
            using (Form form = Zeigen(protokoll))
            {
                var grid = Steuerelement<DataGridView>(protokoll, "gv_Verzehrprotokoll");
                // The day cells hold the amounts as text.
                Assert.Equal("150", grid.Rows[0].Cells["Mo"].Value);
                Assert.Equal("80", grid.Rows[0].Cells["Di"].Value);
                Assert.Null(grid.Rows[0].Cells["Mi"].Value);
                // Summe1 holds a number, 150 + 80 = 230. The empty Wednesday adds nothing to it.
                Assert.Equal(230.0, grid.Rows[0].Cells["Summe1"].Value);
            }
        }

        /// <summary>
        /// Stores a one-day plan with the recipe under a Monday block, saves it through the screen,
        /// and reloads it to check its rows, sums and links.
        /// </summary>
        [Fact]
        public void SpeisenplanMitEinemRezeptAnEinemTagWirdGespeichertUndMitDiesemWiederGeladen()
        {
            int sp_ID;
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // The plan goes into the seeded public collection, for one person and one day.
                var speisenplan = new Speisenplan { Name = "Woche 1", Sammlungs_ID = sammlungID, Zeitstempel = DateTime.Now, PersonenAnzahl = 1, Dauer_Tage = 1, Verpflegung_ID = 1 };
                // The parent values follow the positions: the total header has parent 0, the
                // Monday header and Monday sum have parent 1, and the recipe has parent 2, the
                // Monday header.
                speisenplan.SP_Aufbau.Add(new SP_Aufbau_Kommentar { Text = "Gesamtsumme", istUeberschrift = true, Position = 1, SP_Aufbau_Parent_ID = 0 });
                speisenplan.SP_Aufbau.Add(new SP_Aufbau_Kommentar { Text = "Montag", istUeberschrift = true, Zeilentyp = (int)Sonderzeile.Typ.Tag, Position = 2, SP_Aufbau_Parent_ID = 1 });
                // 300 of the recipe, which the reloaded grid shows as portion 2 at GP 150.
                speisenplan.SP_Aufbau.Add(new SP_Aufbau_Lebensmittel { LM_ID = rezeptID, Menge = 300, Position = 3, SP_Aufbau_Parent_ID = 2 });
                speisenplan.SP_Aufbau.Add(new SP_Aufbau_Kommentar { Text = "Summe Montag", istUeberschrift = true, Zeilentyp = (int)Sonderzeile.Typ.Tag, Position = 4, SP_Aufbau_Parent_ID = 1 });
                ctx.Speisenplan.AddObject(speisenplan);
                ctx.SaveChanges();
                sp_ID = speisenplan.SP_ID;
            }
            using (var plan = new UC_Speisenplanverwaltung(ALLEVIO_SQL_DatabaseEntities.New(), Klient()))
            using (Form form = Zeigen(plan))
            {
                // zeige_Speisenplan loads the plan. The screen must not be read-only for user 1
                // with role 2, or saving would not be expected to succeed.
                plan.zeige_Speisenplan(sp_ID);
                Assert.False(plan.ReadOnly);
                Assert.True(plan.speichern_Daten());
            }
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // After the screen saved the plan, exactly the four positions 1 to 4 remain, so
                // the save neither drops nor duplicates rows.
                Assert.Equal(new[] { 1, 2, 3, 4 }, ctx.SP_AufbauMenge.Where(a => a.SP_ID == sp_ID).Select(a => a.Position).OrderBy(p => p).ToArray());
            }
            using (var plan = new UC_Speisenplanverwaltung(ALLEVIO_SQL_DatabaseEntities.New(), Klient()))
            using (Form form = Zeigen(plan))
            {
                // A second screen on a new context loads the saved plan again.
                plan.zeige_Speisenplan(sp_ID);
                var grid = Steuerelement<ActiveGrid>(plan, "gv_Speisenplan");
                List<ActiveGrid.ActiveGridRow> zeilen = Zeilen(grid);
                // The loaded grid adds a "Referenzwerte" row on top, so every stored row moves
                // down one index: total 1, Monday 2, recipe 3, Monday sum 4.
                Assert.Equal(new[] { "Referenzwerte", "Gesamtsumme", "Montag", "Apfelmus", "Summe Montag" }, zeilen.Select(z => z.Bezeichnung));
                Assert.Equal(rezeptID, zeilen[3].LM_ID);
                Assert.Equal(300, zeilen[3].Menge);
                // Portion is 300 / 150 = 2, the amount divided by the recipe's GP.
                Assert.Equal(2, zeilen[3].Portion);
                Assert.Equal(Sonderzeile.Typ.Tag, zeilen[2].ZeilenTyp);
                // Only the total and the Monday sum count as sum rows.
                Assert.Equal(new[] { false, true, false, false, true }, zeilen.Select(z => z.IstSummenzeile));
                // A row's Tag points to the sum row it adds into: the recipe row to the Monday
                // sum, and the Monday sum to the total.
                Assert.Same(grid.Rows[4], grid.Rows[3].Tag);
                Assert.Same(grid.Rows[1], grid.Rows[4].Tag);
                Assert.Equal(300, zeilen[4].Menge);
                // The 300 reaches the total through the Monday sum, and the energy becomes 80 × 3
                // = 240.
                Assert.Equal(300, zeilen[1].Menge);
                Assert.Equal(240, zeilen[1].GCAL);
            }
        }

        /// <summary>
        /// Removes the owner and contribute rights of the administrator for the seeded client
        /// through the rights screen, checks the role that is stored, and then restores role 2.
        /// </summary>
        [Fact]
        public void GesetzteUndEntfernteKlientenrechteWerdenBeimSpeichernAngelegtUndGeloescht()
        {
            using (var rechte = new UC_Rechteverwaltung(ALLEVIO_SQL_DatabaseEntities.New(), Klient()) { setToolstripStatusFunctionPointer = new Action<object[], bool>((namen, frei) => { }) })
            using (Form form = Zeigen(rechte))
            {
                var klienten = Steuerelement<DataGridView>(rechte, "gv_Klienten");
                // Single finds the seeded client's row by the integer in its Kontakt_ID cell.
                DataGridViewRow klient = klienten.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells["Kontakt_ID"].Value == klientID);
                // Only this client is selected before starten_Bearbeiten, so the user grid is
                // loaded for it.
                klienten.ClearSelection();
                klient.Selected = true;
                rechte.starten_Bearbeiten();
                var benutzer = Steuerelement<DataGridView>(rechte, "gv_Benutzer");
                // The administrator's row is found by Benutzer_ID 1.
                DataGridViewRow admin = benutzer.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells["Benutzer_ID"].Value == 1);
                // With role 2 all three rights are shown as set.
                Assert.Equal(new object[] { true, true, true }, new[] { "Eigentuemer", "Mitwirken", "Lesen" }.Select(spalte => admin.Cells[spalte].Value));
                admin.Cells["Eigentuemer"].Value = false;
                admin.Cells["Mitwirken"].Value = false;
                // speichern_Daten must report success for the changed rights.
                Assert.True(rechte.speichern_Daten());
            }
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // With only the read right left, the stored link for this client and user has role
                // 4, and no role-2 link is left.
                Assert.Equal(new[] { 4 }, ctx.Benutzer_RollenMenge.OfType<Benutzer_Klienten_Rollen>().Where(r => r.Klient_ID == klientID && r.Benutzer_ID == 1).Select(r => r.Rollen_ID).ToArray());
                // Adds role 2 back so later tests, which open the client with role 2, again have
                // owner rights. The role-4 row stays in the database.
                ctx.Benutzer_RollenMenge.AddObject(new Benutzer_Klienten_Rollen { Rollen_ID = 2, Benutzer_ID = 1, Klient_ID = klientID });
                ctx.SaveChanges();
            }
        }

        /// <summary>Die erste Zeile eines Vorgaben-Grids mit dieser Bezeichnung (zweite Spalte).</summary>
        private static DataGridViewRow Zeile(UC_KlientVorgaben vorgaben, string grid, string bezeichnung)
        {
            // Reads the value of the second column as a string and returns the first row that
            // matches. First throws if no row carries that label.
            return Steuerelement<DataGridView>(vorgaben, grid).Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == bezeichnung);
        }

        /// <summary>
        /// Enters weight, hip and waist on the parameter screen and checks the BMI, the WHR and the
        /// daily energy that the screen computes from them.
        /// </summary>
        [Fact]
        public void GewichtHuefteUndTailleGebenImParameterBildschirmBmiUndWhr()
        {
            var ctx = ALLEVIO_SQL_DatabaseEntities.New();
            KlientContext klient = Klient();
            Klientenparameter.fuelleParameterTabelle(ctx, klient); // wie beim Öffnen aus der Suche
            // The refresh callback does nothing, because no page is waiting to be refreshed.
            using (var parameter = new UC_Parameter(ctx, klient) { aktualisiereSeiteFunctionPointer = new Action<Control, List<Aktualisieren>>((s, f) => { }) })
            using (Form form = Zeigen(parameter))
            {
                // Fills the parameter choice list that the loop below selects from.
                parameter.zeige_Parametereingabe();
                var auswahl = Steuerelement<ComboBox>(parameter, "cb_Parameter");
                foreach (var eingabe in new[] { Tuple.Create("Allg Körpergewicht kg", "72"), Tuple.Create("Allg Hüfte", "100"), Tuple.Create("Allg Taille", "80") })
                {
                    // Picks the parameter by its display name. Single throws if the list has none
                    // or several entries with that name.
                    auswahl.SelectedItem = auswahl.Items.Cast<Parameter>().Single(p => p.Name == eingabe.Item1);
                    Steuerelement<TextBox>(parameter, "txt_Wert").Text = eingabe.Item2;
                    // Clicking Einfügen stores the value and recalculates, which updates
                    // klient.ParaTab, the table the assertions read.
                    Steuerelement<Button>(parameter, "btn_Einfuegen").PerformClick();
                }
            }
            // BMI = 72 / 1.70² = 72 / 2.89 ≈ 24.91.
            Assert.Equal(24.91, klient.ParaTab[ParEnum.P_Allg_BMI]); // 72 kg bei 170 cm
            // WHR = waist / hip = 80 / 100 = 0.8.
            Assert.Equal(0.8, klient.ParaTab[ParEnum.P_Allg_WHR]);
            // das Gewicht hat auch den Tagesenergieumsatz (Parameter 19) neu berechnet und gespeichert
            ParameterTabelle werte = klient.ParaTab;
            Formeln.berechnenEnergiezufuhr(ref werte, ref werte);
            // Running the formula again must give the daily energy that the screen already stored,
            // so the click recalculated it for the new weight.
            Assert.Equal(werte[ParEnum.P_Allg_Energierichtwert_kcal], werte[ParEnum.Tagesenergieumsatz_kcal]);
        }

        /// <summary>
        /// A client with PAL but no height gets no BMI from the weight alone. Once the height is
        /// entered, the BMI appears without any dialog.
        /// </summary>
        [Fact]
        public void GewichtOhneGroesseGibtImParameterBildschirmKeinenBmi()
        {
            var ctx = ALLEVIO_SQL_DatabaseEntities.New();
            // A new client that gets no base parameters, so no height is stored for her.
            var ohneGroesse = new Klient { Anrede = "Frau", Vorname = "Eva", Nachname = "Ohnegroesse", Zeitstempel = DateTime.Now, Geburtstag = new DateTime(1985, 1, 1), IstMaennlich = false };
            ctx.KontaktMenge.AddObject(ohneGroesse);
            ctx.SaveChanges();
            ctx.Klient_TerminMenge.AddObject(new Klient_Parameter { Kontakt_ID = ohneGroesse.Kontakt_ID, Freitext = string.Empty, Termin = DateTime.Today, Parameter_ID = 12, Parameter_Wert = 1.4 }); // der PAL-Wert ist schon eingetragen
            ctx.SaveChanges();
            KlientContext klient = Klient();
            klient.Kontakt_ID = ohneGroesse.Kontakt_ID;
            // The table is filled from the database for the new client, as the search does when it
            // opens her.
            Klientenparameter.fuelleParameterTabelle(ctx, klient);
            using (var parameter = new UC_Parameter(ctx, klient) { aktualisiereSeiteFunctionPointer = new Action<Control, List<Aktualisieren>>((s, f) => { }) })
            using (Form form = Zeigen(parameter))
            {
                parameter.zeige_Parametereingabe();
                var auswahl = Steuerelement<ComboBox>(parameter, "cb_Parameter");
                // The first pass checks the state before any entry, and the second pass checks it
                // after the weight alone, before the height is entered.
                foreach (var eingabe in new[] { Tuple.Create("Allg Körpergewicht kg", "72"), Tuple.Create("Allg Körpergröße cm", "180") })
                {
                    // das Gewicht allein gibt noch keinen BMI, weder in der Tabelle noch gespeichert
                    Assert.False(klient.ParaTab.ContainsKey(ParEnum.P_Allg_BMI));
                    // A new context reads what is really stored, not what the screen's context
                    // holds.
                    using (var neu = ALLEVIO_SQL_DatabaseEntities.New())
                        Assert.False(neu.Klient_TerminMenge.OfType<Klient_Parameter>().Any(p => p.Kontakt_ID == klient.Kontakt_ID && p.Parameter_ID == 6));
                    auswahl.SelectedItem = auswahl.Items.Cast<Parameter>().Single(p => p.Name == eingabe.Item1);
                    Steuerelement<TextBox>(parameter, "txt_Wert").Text = eingabe.Item2;
                    // Neither insert may show a dialog. MitGeschlossenenDialogen would close any
                    // dialog and return its text.
                    Assert.Empty(MitGeschlossenenDialogen(() => Steuerelement<Button>(parameter, "btn_Einfuegen").PerformClick()));
                }
            }
            // BMI = 72 / 1.80² = 72 / 3.24 ≈ 22.22.
            Assert.Equal(22.22, klient.ParaTab[ParEnum.P_Allg_BMI]); // 72 kg bei 180 cm
        }

        /// <summary>
        /// Sets a target weight 5 kg below the current weight and checks the reduction and the
        /// number of days the calculator shows.
        /// </summary>
        [Fact]
        public void ZielgewichtUnterDemGewichtGibtEineReduktionMitEndlichVielenTagen()
        {
            using (var vorgaben = KlientVorgaben(ALLEVIO_SQL_DatabaseEntities.New()))
            using (Form form = Zeigen(vorgaben))
            {
                // The current weight comes from the energy balance grid and is converted, since
                // the cell may hold text or a number.
                double gewicht = Convert.ToDouble(Zeile(vorgaben, "gv_Energiebilanz", "Gewicht").Cells["ES_Wert"].Value);
                // The target is written as text, as a user would type it.
                Zeile(vorgaben, "gv_Energierechner", "Zielgewicht").Cells["ES_Wert_Energierechner"].Value = (gewicht - 5).ToString();
                // The reduction row is hidden when no reduction applies, so it must become visible
                // here.
                DataGridViewRow reduktion = Zeile(vorgaben, "gv_Energierechner", "Energiereduktion");
                Assert.True(reduktion.Visible);
                // The reduction is stored as a double, 500.0, and not as text.
                Assert.Equal(500.0, reduktion.Cells["ES_Wert_Energierechner"].Value);
                // 5 kg zu 7000 kcal bei 500 kcal am Tag
                Assert.Equal(70, Zeile(vorgaben, "gv_Energierechner", "Tage zum Zielgewicht").Cells["ES_Wert_Energierechner"].Value);
            }
        }

        /// <summary>
        /// Stores two diets for different D-A-CH age groups and checks that the seeded client is
        /// offered only the diet of her own group.
        /// </summary>
        [Fact]
        public void DiaetlisteBietetDieDiaetenDerAltersgruppeDesKlienten()
        {
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // wie Extras > Merkmale eine Diät mit ihren Vorgaben je D-A-CH-Gruppe anlegt
                foreach (var diaet in new[] { Tuple.Create("Natriumarm", "51 bis unter 65 Jahren"), Tuple.Create("Kaliumarm", "25 bis unter 51 Jahren") })
                {
                    // Both diets use the same key and category 22 and differ only in their name
                    // and age group.
                    var attribut = new Attribut { Attributname = diaet.Item1, Attributschluessel = 220000, Kategorie_ID = 22 };
                    ctx.AttributMenge.AddObject(attribut);
                    // Single throws unless exactly one D-A-CH group carries the given label.
                    ctx.DiaetVorgabe.AddObject(new DiaetVorgabe { AttributMenge = attribut, DACH_Gruppe_ID = ctx.DACH_GruppeMenge.Single(g => g.Bezeichnung == diaet.Item2).DACH_Gruppe_ID, Inhaltsstoff_Kuerzel = "MNA", Bezug = "OR", Vorgabewert = 1500 });
                }
                ctx.SaveChanges();
            }
            using (var vorgaben = KlientVorgaben(ALLEVIO_SQL_DatabaseEntities.New()))
            using (Form form = Zeigen(vorgaben))
            {
                var diaetliste = Steuerelement<UC_AuswahlListe>(vorgaben, "uC_AuswahlListeDiaet");
                // Reaches the add menu of the diet list through its toolstrip "tspAuswahl" and the
                // item "ddHinzufügen".
                var hinzufuegen = (ToolStripDropDownItem)((ToolStrip)diaetliste.Controls.Find("tspAuswahl", true).Single()).Items["ddHinzufügen"];
                // The menu is opened and closed as a user would do before DropDownItems is read.
                hinzufuegen.ShowDropDown();
                hinzufuegen.HideDropDown();
                Assert.Equal(new[] { "Natriumarm" }, diaetliste.DropDownItems); // der Klient ist 1970 geboren
            }
        }

        /// <summary>Eine Klientin mit Grundparametern (68 kg, 170 cm, PAL 1,4), ohne gespeicherte Vorgaben.</summary>
        private static int NeueKlientin(string nachname, bool proteinvorgabeUeberwachen = true)
        {
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // proteinvorgabeUeberwachen sets the client's protein monitoring flag. One test
                // passes false to show that a switch to this client does not take over the
                // previous client's setting.
                var klient = new Klient { Anrede = "Frau", Vorname = "Eva", Nachname = nachname, Zeitstempel = DateTime.Now, Geburtstag = new DateTime(1985, 1, 1), IstMaennlich = false, Proteinvorgabe_Ueberwachen = proteinvorgabeUeberwachen };
                ctx.KontaktMenge.AddObject(klient);
                // Links the client to user 1 with role 2, the role that the Klient helper uses.
                ctx.Benutzer_RollenMenge.AddObject(new Benutzer_Klienten_Rollen { Rollen_ID = 2, Benutzer_ID = 1, KontaktMenge_Klient = klient });
                ctx.SaveChanges();
                ProgrammTests.SpeichereGrundparameter(ctx, klient.Kontakt_ID);
                return klient.Kontakt_ID;
            }
        }

        /// <summary>
        /// Changes the balance, sport, target weight and energy split of the seeded client, then
        /// switches the same screen to a second client. Checks that the second client is shown and
        /// stored with her own defaults.
        /// </summary>
        [Fact]
        public void VorgabenEinesWeiterenKlientenZeigenUndSpeichernKeineVorgabenDesVorigen()
        {
            // The second client has no sport, and protein monitoring is switched off for her.
            int zweiter = NeueKlientin("Ohnesport", false);
            var klientContext = Klient();
            using (var vorgaben = KlientVorgaben(ALLEVIO_SQL_DatabaseEntities.New(), klientContext))
            using (Form form = Zeigen(vorgaben))
            {
                // The four balance rows are set to yes, no, yes and a PAL surcharge of 0.2, the
                // opposite of the defaults expected later.
                string[] zeilen = { "Individueller Energierichtwert", "BMI-Kategorie berücksichtigt", "extra Sportrechnung", "PAL Aufschlag" };
                // Zip pairs each label with its value by position.
                foreach (var wert in zeilen.Zip(new object[] { "ja", "nein", "ja", 0.2 }, Tuple.Create))
                    Zeile(vorgaben, "gv_Energiebilanz", wert.Item1).Cells["ES_Wert"].Value = wert.Item2;
                // A sport duration for the seeded client, which must not reach the second client.
                Steuerelement<TextBox>(vorgaben, "txt_Dauer_Sport1").Text = "30";
                // A target weight of 60, which must not be stored for the second client.
                Zeile(vorgaben, "gv_Energierechner", "Zielgewicht").Cells["ES_Wert_Energierechner"].Value = "60";
                // die Energieaufteilung: Protein in g/kg, gesättigte Fettsäuren fixiert, mehr Linolsäure, Proteinvorgabe überwacht
                Steuerelement<CheckBox>(vorgaben, "ck_Proteinvorgabe").Checked = true;
                Steuerelement<TextBox>(vorgaben, "txt_Proteineingabe").Text = "1,2";
                Zeile(vorgaben, "gv_Energieaufteilung_Fette", "gesättigte FS").Cells["istFetteFixiert"].Value = true;
                Zeile(vorgaben, "gv_Energieaufteilung_Fette", "gesättigte FS").Cells["FetteEnergie_Prozent"].Value = 8.0;
                Zeile(vorgaben, "gv_Omega_Saeuren", "Linolsäure").Cells["OmegaEnergie_Prozent"].Value = 3.0;
                Steuerelement<CheckBox>(vorgaben, "cbProteinvorgabe_Ueberwachen").Checked = true;
                // The split tab stays selected, so the test can check that switching the client
                // keeps it selected.
                TabControl register = Steuerelement<TabControl>(vorgaben, "tabControl1");
                register.SelectedTab = register.TabPages["tabPageEnergieaufteilung"];
                // der nächste Klient, wie ihn die Suche öffnet und die Seite Vorgaben ihn zeigt: ohne Sport fällt die Seite Sportrechner vor der gezeigten weg
                klientContext.Kontakt_ID = zweiter;
                // zeigeVorgaben reloads the same screen for the changed Kontakt_ID.
                vorgaben.zeigeVorgaben();
                // The selected tab is kept even though the sport page is dropped for the second
                // client.
                Assert.Equal("tabPageEnergieaufteilung", register.SelectedTab.Name);
                // The second client shows the defaults no, yes, no and 0.0, not the values entered
                // above.
                Assert.Equal(new object[] { "nein", "ja", "nein", 0.0 }, zeilen.Select(z => Zeile(vorgaben, "gv_Energiebilanz", z).Cells["ES_Wert"].Value).ToArray());
                // die Aufteilung eines neuen Bildschirms, die Überwachung wie bei der Klientin gespeichert
                var aufteilung = new[] { Tuple.Create("gv_Energieaufteilung_Allg", "Protein", "Energie_Prozent", "istFixiert"), Tuple.Create("gv_Energieaufteilung_Allg", "Fett", "Energie_Prozent", "istFixiert"),
                    Tuple.Create("gv_Energieaufteilung_Allg", "Kohlenhydrate", "Energie_Prozent", "istFixiert"), Tuple.Create("gv_Energieaufteilung_Fette", "mehrfach ungesättigte FS", "FetteEnergie_Prozent", "istFetteFixiert"),
                    Tuple.Create("gv_Energieaufteilung_Fette", "einfach ungesättigte FS", "FetteEnergie_Prozent", "istFetteFixiert"), Tuple.Create("gv_Energieaufteilung_Fette", "gesättigte FS", "FetteEnergie_Prozent", "istFetteFixiert"),
                    Tuple.Create("gv_Omega_Saeuren", "Linolsäure", "OmegaEnergie_Prozent", "OmegaistFixiert"), Tuple.Create("gv_Omega_Saeuren", "Linolensäure", "OmegaEnergie_Prozent", "OmegaistFixiert") };
                Assert.Equal(new object[] { 15.0, false, 30.0, false, 55.0, false, 7.0, false, 13.0, false, 10.0, false, 2.5, false, 0.5, false },
                    aufteilung.SelectMany(a => new[] { Convert.ToDouble(Zeile(vorgaben, a.Item1, a.Item2).Cells[a.Item3].Value), Zeile(vorgaben, a.Item1, a.Item2).Cells[a.Item4].Value }));
                // das Proteinfeld zeigt das Protein der Aufteilung je kg der Klientin (68 kg), nicht die 1,2 der vorigen
                string proteinJeKg = string.Format("{0:f2}", Convert.ToDouble(Zeile(vorgaben, "gv_Energieaufteilung_Allg", "Protein").Cells["Gewicht"].Value) / 68);
                // Neither checkbox is taken from the previous client.
                Assert.Equal(new object[] { false, proteinJeKg, false }, new object[] { Steuerelement<CheckBox>(vorgaben, "ck_Proteinvorgabe").Checked,
                    Steuerelement<TextBox>(vorgaben, "txt_Proteineingabe").Text, Steuerelement<CheckBox>(vorgaben, "cbProteinvorgabe_Ueberwachen").Checked });
                // Only the g/kg text box is read-only, because the g/kg checkbox is off for the
                // second client. The percent and fix cells that were changed for the previous
                // client are editable.
                Assert.Equal(new[] { false, false, false, true }, new[] { Zeile(vorgaben, "gv_Energieaufteilung_Allg", "Protein").Cells["Energie_Prozent"].ReadOnly,
                    Zeile(vorgaben, "gv_Energieaufteilung_Allg", "Fett").Cells["istFixiert"].ReadOnly, Zeile(vorgaben, "gv_Energieaufteilung_Fette", "gesättigte FS").Cells["FetteEnergie_Prozent"].ReadOnly,
                    Steuerelement<TextBox>(vorgaben, "txt_Proteineingabe").ReadOnly });
            }
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // The test never called a save method, yet a targets row exists for the second
                // client, so showing her stored one. Single also proves that only one row was
                // stored.
                Klient_Energievorgaben gespeichert = ctx.Klient_Energievorgaben.Single(v => v.Klient_ID == zweiter);
                // The stored target weight is 68, her own base weight, not the 60 entered for the
                // previous client, and no sport duration is stored.
                Assert.Equal(new object[] { false, true, false, null, 0.0, 68.0, 0 }, new object[] { gespeichert.Individueller_Energierichtwert, gespeichert.Klient_Gewichtsklasse_Used,
                    gespeichert.Klient_Sport_Used, gespeichert.Sportart1_Dauer, gespeichert.Klient_PAL_Aufschlag, gespeichert.Klient_Zielgewicht, gespeichert.Klient_Diaetdauer });
                // The stored saturated fat is 10, not the 8 entered before, linoleic acid is 2.5,
                // not 3, and g/kg protein is off.
                Assert.Equal(new object[] { 10.0, 2.5, false }, new object[] { gespeichert.FS_Energie_Proz, gespeichert.F182_Energie_Proz, gespeichert.ZE_Energie_g_kgKG_aktiv });
            }
        }

        /// <summary>
        /// Shows a client with one diet, switches the screen to a client without diets, and checks
        /// that the list empties and that nothing moves between the two clients in the database.
        /// </summary>
        [Fact]
        public void DiaetlisteZeigtUndSpeichertNurDieDiaetenDesGezeigtenKlienten()
        {
            // Two new clients, both with protein monitoring on.
            int mitDiaet = NeueKlientin("Purinarme"), ohneDiaet = NeueKlientin("Diaetlose");
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // eine Diät, wie Vorgaben sie für die erste Klientin gespeichert haben
                ctx.Klient_AttributMenge.AddObject(new Klient_Attribut { Kontakt_ID = mitDiaet, AttributMenge = new Attribut { Attributname = "Purinarm", Attributschluessel = 220000, Kategorie_ID = 22 } });
                ctx.SaveChanges();
            }
            var klientContext = Klient();
            klientContext.Kontakt_ID = mitDiaet;
            using (var vorgaben = KlientVorgaben(ALLEVIO_SQL_DatabaseEntities.New(), klientContext))
            using (Form form = Zeigen(vorgaben))
            {
                var diaetliste = Steuerelement<UC_AuswahlListe>(vorgaben, "uC_AuswahlListeDiaet");
                // The diet list holds the diet names as strings.
                Assert.Equal(new[] { "Purinarm" }, diaetliste.Items.Cast<string>());
                // die nächste Klientin, wie die Suche sie öffnet und die Seite Vorgaben sie zeigt (und speichert)
                klientContext.Kontakt_ID = ohneDiaet;
                vorgaben.zeigeVorgaben();
                // After the switch, the list holds nothing of the previous client.
                Assert.Empty(diaetliste.Items);
            }
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                Assert.Equal(new int?[] { mitDiaet }, ctx.Klient_AttributMenge.Where(a => a.AttributMenge.Attributname == "Purinarm").Select(a => a.Kontakt_ID).ToArray());
        }

        /// <summary>
        /// Saves an individual resting energy and checks that a new screen, built as after a
        /// restart, shows it again without raising messages.
        /// </summary>
        [Fact]
        public void EigenerRuheenergieverbrauchWirdInEinerNeuenSeiteWiederGezeigt()
        {
            var klientContext = Klient();
            klientContext.Kontakt_ID = NeueKlientin("Eigenwert");
            using (var vorgaben = KlientVorgaben(ALLEVIO_SQL_DatabaseEntities.New(), klientContext))
            using (Form form = Zeigen(vorgaben))
            {
                Zeile(vorgaben, "gv_Energiebilanz", "Individueller Energierichtwert").Cells["ES_Wert"].Value = "ja";
                Zeile(vorgaben, "gv_Energiebilanz", "Ruheenergieverbrauch").Cells["ES_Wert"].Value = 1500.0;
                // && skips speichern_Daten if vorbereiten_Daten fails, and the assertion then
                // fails.
                Assert.True(vorgaben.vorbereiten_Daten() && vorgaben.speichern_Daten());
            }
            // eine neue Seite auf die gespeicherten Vorgaben, wie nach einem Neustart; Meldungen werden geschlossen und gezählt
            var meldungen = new List<string>();
            // A WinForms Timer ticks on the UI thread whenever messages are pumped, also inside a
            // modal dialog's own loop. So a message box shown while the page loads is closed on
            // the next tick instead of blocking the test.
            using (var schliesser = new Timer { Interval = 100 })
            {
                schliesser.Tick += (s, e) =>
                {
                    // ToList takes a copy first, because closing a form changes
                    // Application.OpenForms while the loop runs.
                    foreach (Form meldung in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !f.IsDisposed).ToList())
                    {
                        // The message is taken from the private string fields of the dialog's
                        // type, joined with "/".
                        meldungen.Add(string.Join("/", meldung.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(meldung))));
                        meldung.Close();
                    }
                };
                schliesser.Start();
                // A new context with an empty parameter table, so nothing is carried over from the
                // first screen.
                var neu = new KlientContext(new ParameterTabelle()) { Kontakt_ID = klientContext.Kontakt_ID, Benutzer_ID = 1, Rollen_ID = 2 };
                using (var vorgaben = KlientVorgaben(ALLEVIO_SQL_DatabaseEntities.New(), neu))
                {
                    // Loading the saved values must not raise a message.
                    Assert.Empty(meldungen);
                    // Both saved balance values are shown again: "ja" and 1500.0.
                    Assert.Equal(new object[] { "ja", 1500.0 }, new[] { "Individueller Energierichtwert", "Ruheenergieverbrauch" }.Select(z => Zeile(vorgaben, "gv_Energiebilanz", z).Cells["ES_Wert"].Value));
                }
            }
        }

        /// <summary>
        /// Shows the page once, which stores today's daily energy, then moves the other parameters
        /// to yesterday. A save through the screen must then store today's target energy with the
        /// same value.
        /// </summary>
        [Fact]
        public void ZielenergierichtwertGleichDemTagesenergieumsatzWirdMitDenVorgabenGespeichert()
        {
            var klientContext = Klient();
            klientContext.Kontakt_ID = NeueKlientin("Zielenergie");
            // The date is taken once, so every comparison below uses the same day.
            DateTime heute = DateTime.Today;
            double zielenergierichtwert;
            // die Seite speichert beim Zeigen die Werte von heute, auch den Tagesenergieumsatz (Parameter 19)
            using (var vorgaben = KlientVorgaben(ALLEVIO_SQL_DatabaseEntities.New(), klientContext))
                zielenergierichtwert = Convert.ToDouble(Zeile(vorgaben, "gv_Energierechner", "Zielenergierichtwert").Cells["ES_Wert_Energierechner"].Value);
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // die Grundparameter sind von gestern, ein Zielenergierichtwert (Parameter 36) ist noch nicht gespeichert
                foreach (Klient_Parameter wert in ctx.Klient_TerminMenge.OfType<Klient_Parameter>().Where(p => p.Kontakt_ID == klientContext.Kontakt_ID).ToList())
                {
                    // Parameter 36 is removed so that the later save has to create it. Parameter
                    // 19 keeps today's date for the comparison below.
                    if (wert.Parameter_ID == 36)
                        ctx.Klient_TerminMenge.DeleteObject(wert);
                    else if (wert.Parameter_ID != 19)
                        wert.Termin = heute.AddDays(-1);
                }
                ctx.SaveChanges();
                // Single throws unless exactly one value of parameter 19 is stored for today, and
                // that value must equal the target energy read from the screen.
                Assert.Equal(zielenergierichtwert, ctx.Klient_TerminMenge.OfType<Klient_Parameter>().Single(p => p.Kontakt_ID == klientContext.Kontakt_ID && p.Parameter_ID == 19 && p.Termin == heute).Parameter_Wert);
            }
            using (var vorgaben = KlientVorgaben(ALLEVIO_SQL_DatabaseEntities.New(), klientContext))
            using (Form form = Zeigen(vorgaben))
                Assert.True(vorgaben.vorbereiten_Daten() && vorgaben.speichern_Daten());
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                Assert.Equal(zielenergierichtwert, ctx.Klient_TerminMenge.OfType<Klient_Parameter>().Single(p => p.Kontakt_ID == klientContext.Kontakt_ID && p.Parameter_ID == 36 && p.Termin == heute).Parameter_Wert);
        }

        /// <summary>
        /// Enters protein in g/kg under German culture. Checks that a value too large for the
        /// target energy is marked as an error, that 1,0 is accepted, and that the entry reaches
        /// the database.
        /// </summary>
        [Fact]
        public void ProteinInGProKgWirdGegenDenZielenergierichtwertGeprueftUndGespeichert()
        {
            // The thread's culture is saved here and restored in finally, so the tests that run
            // later keep their own number format.
            var kultur = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE"); // PAL 1,4 und 1,0 g/kg wie im Programm
            try
            {
                // A new client with 68 kg, so 1 g/kg comes to 68 g of protein.
                var klientContext = Klient();
                klientContext.Kontakt_ID = NeueKlientin("Protein");
                using (var vorgaben = KlientVorgaben(ALLEVIO_SQL_DatabaseEntities.New(), klientContext))
                using (Form form = Zeigen(vorgaben))
                {
                    Steuerelement<TabControl>(vorgaben, "tabControl1").SelectedTab = Steuerelement<TabPage>(vorgaben, "tabPageEnergieaufteilung");
                    var eingabe = Steuerelement<TextBox>(vorgaben, "txt_Proteineingabe");
                    // The error provider is a private field, read by reflection so the test can
                    // get the message set for the text box.
                    var fehler = (ErrorProvider)typeof(UC_KlientVorgaben).GetField("errorProviderEnergie", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(vorgaben);
                    // Switching on g/kg entry makes the text box editable. While the checkbox is
                    // off, the box is read-only.
                    Steuerelement<CheckBox>(vorgaben, "ck_Proteinvorgabe").Checked = true;
                    // geprüft wird, wenn der Benutzer das Feld verlässt
                    form.Activate();
                    // Pumps messages so the form is active before focus moves. The focus changes
                    // below then raise the field's leave and validation events.
                    Application.DoEvents();
                    // "9" must be rejected, and "1,0" in German notation must be accepted and
                    // clear the error.
                    foreach (string wert in new[] { "9", "1,0" })
                    {
                        eingabe.Focus();
                        eingabe.Text = wert;
                        // Moving the focus to another grid makes the text box lose focus, and that
                        // runs the check.
                        Steuerelement<DataGridView>(vorgaben, "gv_Energieaufteilung_Fette").Focus();
                        Application.DoEvents();
                        // The error contains "ist zu groß" only for 9.
                        Assert.Equal(wert == "9", fehler.GetError(eingabe).Contains("ist zu groß"));
                    }
                    // After the valid entry, no error text is left.
                    Assert.Equal("", fehler.GetError(eingabe));
                    // 1,0 g/kg × 68 kg gives 68 g of protein in the split grid.
                    Assert.Equal(68.0, Math.Round(Convert.ToDouble(Zeile(vorgaben, "gv_Energieaufteilung_Allg", "Protein").Cells["Gewicht"].Value))); // 1 g/kg bei 68 kg
                    Assert.True(vorgaben.vorbereiten_Daten());
                }
                using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                {
                    // The stored row is read without any call to speichern_Daten in this test.
                    Klient_Energievorgaben gespeichert = ctx.Klient_Energievorgaben.Single(v => v.Klient_ID == klientContext.Kontakt_ID);
                    // The stored row has g/kg entry switched on with a value of 1.0.
                    Assert.Equal(new object[] { true, 1.0 }, new object[] { gespeichert.ZE_Energie_g_kgKG_aktiv, gespeichert.ZE_Energie_g_kgKG });
                }
            }
            finally
            {
                // Restores the thread's culture even when an assertion above has failed.
                System.Threading.Thread.CurrentThread.CurrentCulture = kultur;
            }
        }

        /// <summary>
        /// Checks that the balance and calculator grids, the three split grids and the diet list
        /// are not cut off on screen.
        /// </summary>
        [Fact]
        public void VorgabenZeigenIhreGridsUndDieDiaetlisteInVollerHoehe()
        {
            using (var vorgaben = KlientVorgaben(ALLEVIO_SQL_DatabaseEntities.New()))
            using (Form form = Zeigen(vorgaben))
            {
                // At 1000 × 700, more than 10 balance rows must be fully displayed.
                Assert.True(Steuerelement<DataGridView>(vorgaben, "gv_Energiebilanz").DisplayedRowCount(false) > 10);
                var rechner = Steuerelement<DataGridView>(vorgaben, "gv_Energierechner");
                // Every visible row of the calculator grid must be fully displayed.
                Assert.True(rechner.DisplayedRowCount(false) >= rechner.Rows.GetRowCount(DataGridViewElementStates.Visible));
                form.ClientSize = new System.Drawing.Size(1200, 800); // so groß wie das Hauptfenster
                Steuerelement<TabControl>(vorgaben, "tabControl1").SelectedTab = Steuerelement<TabPage>(vorgaben, "tabPageEnergieaufteilung");
                // Pumps messages so the resize and the tab change are laid out before rows are
                // counted.
                Application.DoEvents();
                foreach (var grid in new[] { "gv_Energieaufteilung_Allg", "gv_Energieaufteilung_Fette", "gv_Omega_Saeuren" })
                    Assert.Equal(Steuerelement<DataGridView>(vorgaben, grid).RowCount, Steuerelement<DataGridView>(vorgaben, grid).DisplayedRowCount(false));
                var diaetliste = Steuerelement<UC_AuswahlListe>(vorgaben, "uC_AuswahlListeDiaet");
                // The diet list must end within its parent's client area.
                Assert.True(diaetliste.Bottom <= diaetliste.Parent.ClientSize.Height);
            }
        }

        /// <summary>
        /// Drives the carbohydrates to 0 percent through a large fat share, fixes them, and checks
        /// that a protein entry of 20 percent is accepted.
        /// </summary>
        [Fact]
        public void AufNullAusgeglicheneUndFixierteKohlenhydrateLassenDemProteinDenRest()
        {
            var klientContext = Klient();
            klientContext.Kontakt_ID = NeueKlientin("Fixiert");
            using (var vorgaben = KlientVorgaben(ALLEVIO_SQL_DatabaseEntities.New(), klientContext))
            using (Form form = Zeigen(vorgaben))
            {
                Steuerelement<TabControl>(vorgaben, "tabControl1").SelectedTab = Steuerelement<TabPage>(vorgaben, "tabPageEnergieaufteilung");
                var grid = Steuerelement<DataGridView>(vorgaben, "gv_Energieaufteilung_Allg");
                // The fat percentage cell, whose validation handler is called below.
                DataGridViewCell fett = Zeile(vorgaben, "gv_Energieaufteilung_Allg", "Fett").Cells["Energie_Prozent"];
                // 90 % fat, validated as after the user's entry, leaves no room for carbohydrate: the split sets it to 0
                fett.Value = 90.0;
                // Setting Value in code does not raise the validation event, so the handler is
                // invoked by reflection with this cell's column and row, as after a user's entry.
                typeof(UC_KlientVorgaben).GetMethod("gv_Energieaufteilung_Allg_CellValidated", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(vorgaben, new object[] { grid, new DataGridViewCellEventArgs(fett.ColumnIndex, fett.RowIndex) });
                DataGridViewRow kohlenhydrate = Zeile(vorgaben, "gv_Energieaufteilung_Allg", "Kohlenhydrate");
                // The handler has set the carbohydrates to 0.
                Assert.Equal(0.0, Convert.ToDouble(kohlenhydrate.Cells["Energie_Prozent"].Value));
                // Fixes the carbohydrates at 0 percent.
                kohlenhydrate.Cells["istFixiert"].Value = true;
                // protein may now take up to 100 %: the entry is checked against that limit
                DataGridViewCell protein = Zeile(vorgaben, "gv_Energieaufteilung_Allg", "Protein").Cells["Energie_Prozent"];
                // Protein is edited through the editing control, so the grid runs its validation
                // as it does for typed text.
                grid.CurrentCell = protein;
                Assert.True(grid.BeginEdit(false));
                grid.EditingControl.Text = "20";
                Assert.True(grid.EndEdit());
                // 20 percent lies within the limit, so the cell has no error text.
                Assert.Equal("", protein.ErrorText);
                Assert.Equal(20.0, Convert.ToDouble(protein.Value));
            }
        }

        /// <summary>Führt aktion aus; die Dialoge, die sie zeigt, werden geschlossen und ihre Texte gesammelt.</summary>
        private static List<string> MitGeschlossenenDialogen(Action aktion)
        {
            var meldungen = new List<string>();
            using (var schliesser = new Timer { Interval = 100 })
            {
                schliesser.Tick += (s, e) =>
                {
                    // ToList takes a copy, because closing changes Application.OpenForms.
                    foreach (Form meldung in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !f.IsDisposed).ToList())
                    {
                        meldungen.Add(meldung.Text + "|" + string.Join("/", meldung.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(meldung))));
                        meldung.Close();
                    }
                };
                schliesser.Start();
                // The action runs on the UI thread and returns only after every modal dialog it
                // shows has been closed.
                aktion();
            }
            // Returns an empty list when the action shows no dialog.
            return meldungen;
        }

        /// <summary>
        /// Enters a weight and checks that the recalculated daily energy is stored, then enters an
        /// empty PAL and expects a message rejecting it.
        /// </summary>
        [Fact]
        public void ParameterBildschirmSpeichertDenTagesenergieumsatzUndNimmtKeinenLeerenPal()
        {
            var ctx = ALLEVIO_SQL_DatabaseEntities.New();
            KlientContext klient = Klient();
            // A new client with base parameters, so the screen has everything it needs to
            // recompute the daily energy.
            klient.Kontakt_ID = NeueKlientin("Tagesenergie");
            Klientenparameter.fuelleParameterTabelle(ctx, klient);
            using (var parameter = new UC_Parameter(ctx, klient) { aktualisiereSeiteFunctionPointer = new Action<Control, List<Aktualisieren>>((s, f) => { }) })
            using (Form form = Zeigen(parameter))
            {
                parameter.zeige_Parametereingabe();
                var auswahl = Steuerelement<ComboBox>(parameter, "cb_Parameter");
                auswahl.SelectedItem = auswahl.Items.Cast<Parameter>().Single(p => p.Name == "Allg Körpergewicht kg");
                Steuerelement<TextBox>(parameter, "txt_Wert").Text = "72";
                // Inserting the weight recalculates the daily energy, and the screen stores it.
                Steuerelement<Button>(parameter, "btn_Einfuegen").PerformClick();
                // der neu berechnete Tagesenergieumsatz (Parameter 19) ist gespeichert
                using (var neu = ALLEVIO_SQL_DatabaseEntities.New())
                    Assert.Equal(klient.ParaTab[ParEnum.P_Allg_Energierichtwert_kcal], neu.Klient_TerminMenge.OfType<Klient_Parameter>().Single(p => p.Kontakt_ID == klient.Kontakt_ID && p.Parameter_ID == 19).Parameter_Wert);
                // ein Erwachsener ohne PAL-Wert: die Eingabe wird abgelehnt
                auswahl.SelectedItem = auswahl.Items.Cast<Parameter>().Single(p => p.Name == "Allg PAL");
                // An empty PAL value.
                Steuerelement<TextBox>(parameter, "txt_Wert").Text = "";
                List<string> meldungen = MitGeschlossenenDialogen(() => Steuerelement<Button>(parameter, "btn_Einfuegen").PerformClick());
                // The rejection message contains "unvollständig oder fehlerhaft".
                Assert.Contains(meldungen, m => m.Contains("unvollständig oder fehlerhaft"));
            }
        }

        /// <summary>
        /// Stores a session at 10:00 today and checks that both the report query and the report
        /// dialog find it for a range of today to today.
        /// </summary>
        [Fact]
        public void SitzungsprotokollAmLetztenTagMitUhrzeitLiegtImZeitraum()
        {
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // Adds an external contact and a public template with category "Z" and a one-byte
                // content, alongside the session.
                ctx.KontaktMenge.AddObject(new Externe_Kontakte { Anrede = "Frau", Nachname = "Hausärztin", Firma = "Praxis", Zeitstempel = DateTime.Now });
                ctx.VorlagenMenge.AddObject(new VorlagenMenge { Dateiname = "Sitzung.odt", Inhalt = new byte[1], Kategorie = "Z", ZeitStempel = DateTime.Now, Besitzer_ID = 1, Oeffentlich = true });
                DateTime zehnUhr = DateTime.Today.AddHours(10);
                // The session starts at 10:00 and ends an hour later, while the range below runs
                // from one date to the same date. So an entry on the last day with a time of day
                // must still fall inside the range.
                ctx.Klient_TerminMenge.AddObject(new Klient_Sitzungsprotokoll { Kontakt_ID = klientID, Termin = zehnUhr, Zeit_Von = zehnUhr, Zeit_Bis = zehnUhr.AddHours(1), Freitext = "Beratung", Protokolltext = "Ziele" });
                ctx.SaveChanges();
            }
            // die Einträge, die der Bericht für heute liest
            var argumente = new object[] { klientID, DateTime.Today, DateTime.Today, null };
            // Reaches the static method of an internal type through the assembly of a public type
            // from the same library.
            typeof(AusleitungSitzungprotokoll).Assembly.GetType("TELROBEX.ALLEVIO.Lib.SitzungprotokollEintrag").GetMethod("Sitzungprotokoll").Invoke(null, argumente);
            // Exactly one entry is found for today.
            Assert.Single((System.Collections.IList)argumente[3]);
            // Auswertung > Sitzungsprotokoll für heute: Übernehmen kommt bis zur Wahl der Ausgabedatei
            string temp = Environment.GetEnvironmentVariable("Temp");
            Environment.SetEnvironmentVariable("Temp", System.IO.Path.GetTempPath()); // wie der Start ihn setzt
            try
            {
                var ctx = ALLEVIO_SQL_DatabaseEntities.New();
                // The dialog gets the administrator and the seeded client as entities of the same
                // context it works with.
                using (var dialog = new Auswertungszeitraum_Sitzungsprotokoll(ctx, Klient(), ctx.KontaktMenge.OfType<Benutzer>().First(b => b.Kontakt_ID == 1), ctx.KontaktMenge.OfType<Klient>().First(k => k.Kontakt_ID == klientID)))
                {
                    // The dialog is shown without being modal, so the test can set its fields and
                    // go on.
                    dialog.Show();
                    Steuerelement<DateTimePicker>(dialog, "dpVon").Value = DateTime.Today;
                    Steuerelement<DateTimePicker>(dialog, "dpBis").Value = DateTime.Today;
                    // The private click handler is invoked with a null sender. Any dialog it opens
                    // is closed and its text collected.
                    List<string> meldungen = MitGeschlossenenDialogen(() => dialog.GetType().GetMethod("btnUebernehmen_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty }));
                    // The report must not say that there are no protocols for the range.
                    Assert.DoesNotContain(meldungen, m => m.Contains("keine Protokolle"));
                    // The template path has been set, so the click got past the template choice.
                    Assert.NotEqual(string.Empty, dialog.vorlagePfad);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("Temp", temp);
                // die Vorlage würde jedem späteren Test des Sitzungsprotokolls angeboten
                using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                {
                    // Single throws unless exactly one template with this file name is stored.
                    ctx.VorlagenMenge.DeleteObject(ctx.VorlagenMenge.Single(v => v.Dateiname == "Sitzung.odt"));
                    ctx.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Maps each grid row to its bound ActiveGridRow. The cast throws for a row that is bound
        /// to anything else.
        /// </summary>
        private static List<ActiveGrid.ActiveGridRow> Zeilen(ActiveGrid grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (ActiveGrid.ActiveGridRow)r.DataBoundItem).ToList();
        }
    }
}

// Tests of the editors of part 003 on the grids of part 005: a day, a meal, a food and a recipe added to a menu plan land in their
// blocks and count in their sums (a saved lunch reaches the canteen document), a food added to a recipe lands after the marked row, a new recipe is saved, the food editor shows a food's nutrients.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.FormsControlLibrary;
using TELROBEX.ALLEVIO.ImportExport;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using Xunit;

namespace TELROBEX.ALLEVIO.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, so these editor tests and the other
    /// classes in the "Datenbank" collection take turns on the one database they all write to.
    /// </summary>
    [Collection("Datenbank")]
    public class EditorTests
    {
        /// <summary>
        /// These are the IDs of the seeded pear and of the two recipes. They are static because
        /// xUnit builds a new instance for every test. Zero means the seed has not yet been written
        /// in this process.
        /// </summary>
        private static int birneID, salatID, kompottID;

        /// <summary>
        /// Runs before every test. It sets the current user to 1 each time, then seeds once per
        /// process: two collections, each with role 2 for that user, a group pair, two foods and
        /// two recipes built from them.
        /// </summary>
        public EditorTests()
        {
            SystemVariablen.Benutzer_ID = 1;
            // A nonzero pear ID means an earlier instance already saved the seed, so the rows are
            // not added a second time.
            if (birneID != 0)
                return;
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var admin = ctx.KontaktMenge.OfType<Benutzer>().First(b => b.Kontakt_ID == 1);
                var bls = ctx.LM_Sammlung.First(s => s.Typ == "B");
                // This is the collection the canteen test later finds by this name and assigns its
                // saved plan to.
                var wochenplaene = new LM_Sammlung { SammlungName = "Wochenpläne", Besitzer_ID = 1, Typ = "S", Oeffentlich = true, Zeitstempel = DateTime.Now };
                // Adding only the role row is enough: the object context takes in the new
                // collection it points to and saves both together.
                ctx.Benutzer_RollenMenge.AddObject(new Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen { Rollen_ID = 2, KontaktMenge_Benutzer = admin, LM_Sammlung = wochenplaene });
                var rezepte = new LM_Sammlung { SammlungName = "Salate", Besitzer_ID = 1, Typ = "R", Oeffentlich = true, Zeitstempel = DateTime.Now };
                ctx.Benutzer_RollenMenge.AddObject(new Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen { Rollen_ID = 2, KontaktMenge_Benutzer = admin, LM_Sammlung = rezepte });
                var portion = ctx.GP_Einheit.First();
                var hg = new BLS_Hauptgruppe { LM_HgruppeName = "Obst E", LM_HGruppe_Bez = "E", LM_Sammlung_ID = bls.LM_Sammlung_ID };
                var ug = new BLS_Untergruppe { LM_UgruppeName = "Kernobst E", LM_UGruppe_Bez = "E1", BLS_HauptgruppeMenge = hg, LM_Sammlung = bls };
                var birne = new BLS_LM_Inhaltstoffe { LM_Schluessel = "E110000", LM_Name = "Birne", LM_Sammlung = bls, BLS_UntergruppeMenge = ug, GP = 150, GP_Einheit = portion, GCAL = 60, ZE = 10 };
                var quitte = new BLS_LM_Inhaltstoffe { LM_Schluessel = "E120000", LM_Name = "Quitte", LM_Sammlung = bls, BLS_UntergruppeMenge = ug, GP = 100, GP_Einheit = portion, GCAL = 40 };
                // The stored 52 kcal per 100 g match the ingredients below. 150 g pear at 60 give
                // 90 kcal and 100 g quince at 40 give 40, so 130 kcal over the 250 g total are 52
                // per 100 g. The portion of 125 g is the 250 g split between the two persons.
                var salat = new BLS_LM_Inhaltstoffe { LM_Schluessel = "R000030", LM_Name = "Obstsalat", IstRezept = true, LM_Sammlung = rezepte, BLS_UntergruppeMenge = ug, GP = 125, GP_Einheit = portion, GCAL = 52 };
                salat.Rezept = new Rezept { PersonenAnzahl = 2, Beschreibung = "Salat", Gesamtgewicht = 250 };
                salat.Rezept.RZ_Aufbau.Add(new RZ_Aufbau_Lebensmittel { Position = 1, Menge = 150, BLS_LebensmittelMenge = birne });
                salat.Rezept.RZ_Aufbau.Add(new RZ_Aufbau_Lebensmittel { Position = 2, Menge = 100, BLS_LebensmittelMenge = quitte });
                // Adding the salad also adds everything reachable from it, so the pear, the
                // quince, both groups and the recipe rows are saved without their own AddObject
                // calls.
                ctx.BLS_LebensmittelMenge.AddObject(salat);
                var kompott = new BLS_LM_Inhaltstoffe { LM_Schluessel = "R000040", LM_Name = "Kompott", IstRezept = true, LM_Sammlung = rezepte, BLS_UntergruppeMenge = ug, GP = 100, GP_Einheit = portion, GCAL = 80 };
                kompott.Rezept = new Rezept { PersonenAnzahl = 1, Beschreibung = "Kompott", Gesamtgewicht = 100 };
                kompott.Rezept.RZ_Aufbau.Add(new RZ_Aufbau_Lebensmittel { Position = 1, Menge = 100, BLS_LebensmittelMenge = quitte });
                ctx.BLS_LebensmittelMenge.AddObject(kompott);
                // The generated LM_ID values exist only after SaveChanges, which is why the three
                // IDs are read below it.
                ctx.SaveChanges();
                birneID = birne.LM_ID;
                salatID = salat.LM_ID;
                kompottID = kompott.LM_ID;
            }
        }

        /// <summary>
        /// Puts a control into a visible 1000 by 700 form, docked to fill it. It then handles the
        /// pending window messages once, so showing has been processed before the test reads the
        /// control's grids. The caller disposes the returned form.
        /// </summary>
        private static Form Zeigen(Control bildschirm)
        {
            var form = new Form { Width = 1000, Height = 700 };
            bildschirm.Dock = DockStyle.Fill;
            form.Controls.Add(bildschirm);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Wraps one food ID and its name in the one-entry collection that the editors'
        /// einfuegen_Lebensmittel takes.
        /// </summary>
        private static UniversalCopyPasteObjects Kopie(int lm_ID, string name)
        {
            return new UniversalCopyPasteObjects { new UniversalCopyPasteObject(lm_ID, 0, name, 1) };
        }

        /// <summary>
        /// Turns each grid row into its index, the Bezeichnung of its bound row and the caller's
        /// value, so a whole layout compares in one assertion. Every row must be bound to an
        /// ActiveGridRow, or the cast throws.
        /// </summary>
        private static List<string> Zeilen(ActiveGrid grid, Func<DataGridViewRow, ActiveGrid.ActiveGridRow, object> wert)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Index + " " + ((ActiveGrid.ActiveGridRow)r.DataBoundItem).Bezeichnung + " " + wert(r, (ActiveGrid.ActiveGridRow)r.DataBoundItem)).ToList();
        }

        /// <summary>
        /// Builds a plan with a day, a pear in the day, and a breakfast holding the stewed fruit.
        /// It checks where each row lands and which sum counts it, saves, and then checks that a
        /// reload shows the same rows.
        /// </summary>
        [Fact]
        public void TagMahlzeitLebensmittelUndRezeptLandenImSpeisenplanInIhrenBloeckenZaehlenInDerenSummenUndBleibenGespeichert()
        {
            int sp_ID;
            var klient = new KlientContext(new ParameterTabelle()) { Benutzer_ID = 1, Rollen_ID = 2 };
            // parent row and kcal of every row: a portion of 150 g pear gives 90 kcal, one of 100 g stewed fruit 80 kcal
            var erwartet = new List<string> { "0 Referenzwerte  0", "1 Gesamtsumme  170", "2  1 ", "3 Montag 8 ", "4 Birne 8 90",
                "5 Frühstück 7 ", "6 Kompott 7 80", "7 Summe Frühstück 8 80", "8 Summe Montag 1 170", "9  1 " };
            // A row's Tag holds the grid row of the sum that counts it, shown here as that row's
            // index. It is empty text when the Tag is null, as for the reference and total rows.
            Func<DataGridViewRow, ActiveGrid.ActiveGridRow, object> elternUndKcal = (r, z) => (r.Tag == null ? "" : ((DataGridViewRow)r.Tag).Index.ToString()) + " " + z.GCAL;
            using (var plan = new UC_Speisenplanverwaltung(ALLEVIO_SQL_DatabaseEntities.New(), klient))
            using (Form form = Zeigen(plan))
            {
                plan.neuer_Speisenplan();
                var grid = (ActiveGrid)plan.Controls.Find("gv_Speisenplan", true).Single();
                // Row 1 is the total of the new plan. With it selected, the day lands at index 3
                // and its sum at 8, as the expected list shows.
                grid.selectRow(1);
                plan.einfuegen_DataObject(new DataObject(new Sonderzeile(0, Sonderzeile.Typ.Tag, "Montag")));
                // the new day's header is selected: the pear goes into the day, the breakfast below it takes the recipe
                plan.einfuegen_Lebensmittel(Kopie(birneID, "Birne"));
                plan.einfuegen_DataObject(new DataObject(new Sonderzeile(0, Sonderzeile.Typ.Mahlzeit, "Frühstück")));
                plan.einfuegen_Lebensmittel(Kopie(kompottID, "Kompott"));
                // Breakfast's 80 kcal count in its own sum and in Monday's. Monday's 170 (90 + 80)
                // reach the total in row 1.
                Assert.Equal(erwartet, Zeilen(grid, elternUndKcal));
                // speichern_Daten reports success with true. After it, Sp_id holds the ID of the
                // stored plan that the second editor reloads.
                Assert.True(plan.speichern_Daten());
                sp_ID = plan.Sp_id;
            }
            // A second editor with its own fresh context loads the plan from the database.
            // Identical rows, parent links and sums show that saving and loading keep the block
            // structure.
            using (var plan = new UC_Speisenplanverwaltung(ALLEVIO_SQL_DatabaseEntities.New(), klient))
            using (Form form = Zeigen(plan))
            {
                plan.zeige_Speisenplan(sp_ID);
                var grid = (ActiveGrid)plan.Controls.Find("gv_Speisenplan", true).Single();
                Assert.Equal(erwartet, Zeilen(grid, elternUndKcal));
                // the empty rows below the total and the day are white, as before the save
                Assert.Equal(new[] { Color.White.ToArgb(), Color.White.ToArgb() }, new[] { 2, 9 }.Select(i => grid.Rows[i].DefaultCellStyle.BackColor.ToArgb()));
                // The header and the sum of a block carry the block's type: both Monday rows are
                // Tag, both breakfast rows Mahlzeit.
                Assert.Equal(new[] { "3 Montag Tag", "5 Frühstück Mahlzeit", "7 Summe Frühstück Mahlzeit", "8 Summe Montag Tag" },
                    Zeilen(grid, (r, z) => z.ZeilenTyp).Where(z => z.EndsWith(" Tag") || z.EndsWith(" Mahlzeit")));
            }
        }

        /// <summary>
        /// Saves a plan whose Monday lunch holds one pear. The canteen dialog then fills a template
        /// from that plan, and the test reads the written Word file.
        /// </summary>
        [Fact]
        public void MittagessenEinesImEditorGespeichertenPlansStehtMitSeinerEnergieImMenueplanDerKantine()
        {
            int sp_ID;
            var klient = new KlientContext(new ParameterTabelle()) { Benutzer_ID = 1, Rollen_ID = 2 };
            using (var plan = new UC_Speisenplanverwaltung(ALLEVIO_SQL_DatabaseEntities.New(), klient))
            using (Form form = Zeigen(plan))
            {
                plan.neuer_Speisenplan();
                ((ActiveGrid)plan.Controls.Find("gv_Speisenplan", true).Single()).selectRow(1);
                plan.einfuegen_DataObject(new DataObject(new Sonderzeile(0, Sonderzeile.Typ.Tag, "Montag")));
                plan.einfuegen_DataObject(new DataObject(new Sonderzeile(0, Sonderzeile.Typ.Mahlzeit, "Mittagessen")));
                plan.einfuegen_Lebensmittel(Kopie(birneID, "Birne"));
                // a week's plan in the collection the user holds a role in, as chosen under 'Sammlung' and 'Dauer (Tage)'
                using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                    plan.Speisenplan.Sammlungs_ID = ctx.LM_Sammlung.Single(s => s.SammlungName == "Wochenpläne").LM_Sammlung_ID;
                plan.Speisenplan.Dauer_Tage = 5;
                Assert.True(plan.speichern_Daten());
                sp_ID = plan.Sp_id;
            }
            // Auswertung > Menüplan (Kantine) with a template of Monday's lunch and the plan as line 1
            string ordner = Path.Combine(Path.GetTempPath(), "Kantine-" + Guid.NewGuid());
            // The output folder setting and the Temp variable are process-wide, so their values
            // are kept here and put back once the dialog has run.
            string pfad = TELROBEXSystem.Properties.Settings.Default.Rezept_SpeisenplanPfad, temp = Environment.GetEnvironmentVariable("Temp");
            // The dialog writes into the configured folder. A new GUID-named directory therefore
            // holds exactly one Menueplan file for the Single below to find.
            TELROBEXSystem.Properties.Settings.Default.Rezept_SpeisenplanPfad = Directory.CreateDirectory(ordner).FullName;
            Environment.SetEnvironmentVariable("Temp", Path.GetTempPath()); // as the start sets it
            // The imported template's body is only the two placeholders, which the final assertion
            // expects replaced by the lunch's food and its energy. import returns the ID that the
            // template box is then set to.
            int vorlage = DokumentVorlagen_Import.import("Kantine.docx", LibDatenbankTests.Docx(Path.Combine(ordner, "Kantine.docx"), "{<[Mittag-1-1-1]>} {<[Gcal-1-1]>}"), "P", true, false, 1);
            using (var dialog = new Kantinenplan_Auswahl(ALLEVIO_SQL_DatabaseEntities.New(), klient))
            {
                dialog.Show();
                ((ComboBox)dialog.Controls.Find("cbVorlagen", true).Single()).SelectedValue = vorlage;
                ((ComboBox)dialog.Controls.Find("cbMenue1", true).Single()).SelectedValue = sp_ID;
                // the written document is then opened with the desktop's program for it, which Mono here has none of
                try { ((Button)dialog.Controls.Find("btnUebernehmen", true).Single()).PerformClick(); }
                catch (System.ComponentModel.Win32Exception) { }
            }
            TELROBEXSystem.Properties.Settings.Default.Rezept_SpeisenplanPfad = pfad;
            Environment.SetEnvironmentVariable("Temp", temp);
            // The expected text is formatted with the current culture, so the assertion holds
            // whatever decimal separator that culture uses, as long as the document uses the same.
            using (WordprocessingDocument dokument = WordprocessingDocument.Open(Directory.GetFiles(ordner, "Menueplan_*.docx").Single(), false))
                Assert.Equal(string.Format("Birne Energie {0:#0.0} kcal", 90.0), dokument.MainDocumentPart.Document.Body.InnerText);
            // Removes the temporary folder and everything written into it.
            Directory.Delete(ordner, true);
        }

        /// <summary>
        /// Inserts a second pear into the seeded salad and checks the stored amounts, total and
        /// energy. Only this test reads or changes the salad, so the change does not disturb the
        /// others.
        /// </summary>
        [Fact]
        public void ZutatLandetImRezeptHinterDerMarkiertenZeileUndZaehltNachDemSpeichernInGewichtUndEnergie()
        {
            using (var rezept = new UC_Rezeptverwaltung(ALLEVIO_SQL_DatabaseEntities.New(), new KlientContext(new ParameterTabelle()) { Benutzer_ID = 1, Rollen_ID = 2 }))
            using (Form form = Zeigen(rezept))
            {
                rezept.zeige_Rezepte(salatID);
                var grid = (ActiveRezeptGrid)rezept.Controls.Find("activeRezeptGrid", true).Single();
                // With row 0, the first pear, marked, the insert goes in at index 1, ahead of the
                // quince, and becomes the selected row.
                grid.selectRow(0);
                rezept.einfuegen_Lebensmittel(Kopie(birneID, "Birne"));
                Assert.Equal(new[] { "Birne", "Birne", "Quitte" }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((ActiveRezeptGrid.ActiveRezeptGridRow)r.DataBoundItem).Bezeichnung));
                Assert.True(grid.Rows[1].Selected);
                Assert.True(rezept.speichern_Daten());
            }
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var salat = ctx.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>().Single(l => l.LM_ID == salatID);
                Assert.Equal(new[] { 150.0, 150, 100 }, salat.Rezept.RZ_Aufbau.OfType<RZ_Aufbau_Lebensmittel>().OrderBy(a => a.Position).Select(a => a.Menge));
                // 150 + 150 + 100 g give the new total of 400 g, stored together with the
                // recomputed kcal.
                Assert.Equal(400, salat.Rezept.Gesamtgewicht);
                // per 100 g: (2 * 150 g * 60 + 100 g * 40) / 400 g
                Assert.Equal(55, salat.GCAL, 6);
            }
        }

        /// <summary>
        /// Loads the seeded pear into the food editor and finds its nutrient row by the short name
        /// ZE.
        /// </summary>
        [Fact]
        public void LebensmittelverwaltungZeigtEinLebensmittelMitSeinenNaehrstoffen()
        {
            using (var verwaltung = new UC_Lebensmittelverwaltung())
            using (Form form = Zeigen(verwaltung))
            {
                verwaltung.uebertragenDatensatz(birneID);
                var naehrstoffe = (DataGridView)verwaltung.Controls.Find("dgvNaehrstoffe", true).Single();
                DataGridViewRow eiweiss = naehrstoffe.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["colKuerzel"].Value == "ZE");
                // The cell shows the seeded ZE value of 10.
                Assert.Equal(10.0, eiweiss.Cells["colMenge"].Value);
                Assert.True(eiweiss.Visible);
            }
        }

        /// <summary>
        /// A new recipe is saved with only a name and one ingredient. The stored total and portion
        /// both come out at the single pear row's 150 g.
        /// </summary>
        [Fact]
        public void NeuesRezeptMitEinerZutatWirdMitGewichtUndEnergieGespeichert()
        {
            using (var rezept = new UC_Rezeptverwaltung(ALLEVIO_SQL_DatabaseEntities.New(), new KlientContext(new ParameterTabelle()) { Benutzer_ID = 1, Rollen_ID = 2 }))
            using (Form form = Zeigen(rezept))
            {
                rezept.neuesRezept();
                rezept.Controls.Find("txt_Rezeptname", true).Single().Text = "Birnenmus";
                rezept.einfuegen_Lebensmittel(Kopie(birneID, "Birne"));
                Assert.True(rezept.speichern_Daten());
            }
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var mus = ctx.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>().Single(l => l.LM_Name == "Birnenmus");
                Assert.True(mus.IstRezept);
                // The recipe holds exactly one component, and it points at the seeded pear.
                Assert.Equal(new[] { birneID }, mus.Rezept.RZ_Aufbau.OfType<RZ_Aufbau_Lebensmittel>().Select(a => a.Bestandteil_ID));
                // one person eats the whole 150 g, which have the pear's 60 kcal per 100 g
                Assert.Equal(new double?[] { 150, 150, 60 }, new double?[] { mus.Rezept.Gesamtgewicht, mus.GP, mus.GCAL });
            }
        }

        /// <summary>
        /// Persons typed into the box must reach the stored recipe and divide its weight into
        /// portions.
        /// </summary>
        [Fact]
        public void NeuesRezeptBehaeltDieEingegebenenPersonenUndTeiltDasGewichtAufSie()
        {
            using (var rezept = new UC_Rezeptverwaltung(ALLEVIO_SQL_DatabaseEntities.New(), new KlientContext(new ParameterTabelle()) { Benutzer_ID = 1, Rollen_ID = 2 }))
            using (Form form = Zeigen(rezept))
            {
                rezept.neuesRezept();
                rezept.Controls.Find("txt_Rezeptname", true).Single().Text = "Birnenkompott";
                rezept.einfuegen_Lebensmittel(Kopie(birneID, "Birne"));
                rezept.einfuegen_Lebensmittel(Kopie(kompottID, "Kompott"));
                // typed into the persons box, which is not left before the main window saves
                rezept.Controls.Find("txt_Personen", true).Single().Text = "2";
                // vorbereiten_Daten runs first because the box is never left. The && skips
                // speichern_Daten when preparing returns false, and both must return true.
                Assert.True(rezept.vorbereiten_Daten() && rezept.speichern_Daten());
            }
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var kompott = ctx.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>().Single(l => l.LM_Name == "Birnenkompott");
                // 150 g pear and 100 g stewed fruit for two: a portion is 125 g
                Assert.Equal(new double?[] { 2, 250, 125 }, new double?[] { kompott.Rezept.PersonenAnzahl, kompott.Rezept.Gesamtgewicht, kompott.GP });
            }
        }

        /// <summary>
        /// Switching tabs before any ingredient is added must not reset the typed persons.
        /// Reloading the saved recipe must show them again.
        /// </summary>
        [Fact]
        public void NeuesRezeptBehaeltSeinePersonenWennVorDemSpeichernDasRegisterGewechseltWird()
        {
            using (var rezept = new UC_Rezeptverwaltung(ALLEVIO_SQL_DatabaseEntities.New(), new KlientContext(new ParameterTabelle()) { Benutzer_ID = 1, Rollen_ID = 2 }))
            using (Form form = Zeigen(rezept))
            {
                rezept.neuesRezept();
                rezept.Controls.Find("txt_Rezeptname", true).Single().Text = "Birnenteller";
                Control personen = rezept.Controls.Find("txt_Personen", true).Single();
                personen.Text = "2";
                // Zubereitung and back to the foods, whose tab is shown for the first time
                TabControl register = (TabControl)rezept.Controls.Find("tabControl1", true).Single();
                // Preparation is selected first and the foods tab last, so the foods tab ends up
                // selected as before, now shown for the first time.
                foreach (string seite in new[] { "tabPageZubereitung", "tabPageLebensmittel" })
                    register.SelectedTab = register.TabPages.Cast<TabPage>().Single(t => t.Name == seite);
                Assert.Equal("2", personen.Text);
                rezept.einfuegen_Lebensmittel(Kopie(birneID, "Birne"));
                rezept.einfuegen_Lebensmittel(Kopie(kompottID, "Kompott"));
                Assert.True(rezept.vorbereiten_Daten() && rezept.speichern_Daten());
                // ZuletztGespeicherteRezept_ID names the recipe just saved. Loading it refills the
                // persons box from the database, and the box must again read 2.
                rezept.zeige_Rezepte(rezept.ZuletztGespeicherteRezept_ID);
                Assert.Equal("2", personen.Text);
            }
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var teller = ctx.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>().Single(l => l.LM_Name == "Birnenteller");
                // 125 g is the 250 g of pear and stewed fruit divided by the two persons kept
                // through the tab changes.
                Assert.Equal(new double?[] { 2, 125 }, new double?[] { teller.Rezept.PersonenAnzahl, teller.GP });
            }
        }
    }
}

// Tests of the energy pie of part 003 (UC_Energiekreis) as the recipe and analysis screens fill and show it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.FormsControlLibrary;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using Xunit;

namespace TELROBEX.ALLEVIO.Tests
{
    /// <summary>
    /// The tests use the "Datenbank" collection, so they run against the freshly built schema and
    /// never run at the same time as the other database tests.
    /// </summary>
    [Collection("Datenbank")]
    public class DiagrammTests
    {
        /// <summary>
        /// These fields are static because xUnit makes a new instance for each test. The
        /// constructor seeds the rows only while rezeptID is still 0, so both tests share one
        /// client and one recipe.
        /// </summary>
        private static int klientID, rezeptID;
        /// <summary>
        /// Holds exceptions reported on the UI thread; Zeigen and RegisterEnergie clear it before
        /// each step and assert it is empty afterwards.
        /// </summary>
        private static readonly List<Exception> fehlerBeimZeigen = new List<Exception>();

        /// <summary>
        /// Subscribes once per run, since a static constructor runs once. An exception thrown
        /// inside a control's event handler during DoEvents is reported through
        /// Application.ThreadException and lands in the list rather than passing unnoticed.
        /// </summary>
        static DiagrammTests()
        {
            Application.ThreadException += (sender, e) => fehlerBeimZeigen.Add(e.Exception);
        }

        public DiagrammTests()
        {
            // Set on every test, before the early return, so each test runs as user 1 even when
            // the seed already exists.
            SystemVariablen.Benutzer_ID = 1;
            if (rezeptID != 0)
                return;
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var admin = ctx.KontaktMenge.OfType<Benutzer>().First(b => b.Kontakt_ID == 1);
                var klient = new Klient { Anrede = "Frau", Vorname = "Erika", Nachname = "Diagramm", Zeitstempel = DateTime.Now, Geburtstag = new DateTime(1980, 1, 1), IstMaennlich = false };
                ctx.KontaktMenge.AddObject(klient);
                ctx.Benutzer_RollenMenge.AddObject(new Benutzer_Klienten_Rollen { Rollen_ID = 2, KontaktMenge_Benutzer = admin, KontaktMenge_Klient = klient });
                // Uses the first food collection of type "B" from the schema as the home of the
                // new groups and of the plain food.
                var bls = ctx.LM_Sammlung.First(s => s.Typ == "B");
                var portion = ctx.GP_Einheit.First();
                var hg = new BLS_Hauptgruppe { LM_HgruppeName = "Brot", LM_HGruppe_Bez = "B", LM_Sammlung_ID = bls.LM_Sammlung_ID };
                var ug = new BLS_Untergruppe { LM_UgruppeName = "Vollkornbrot", LM_UGruppe_Bez = "B1", BLS_HauptgruppeMenge = hg, LM_Sammlung = bls };
                // The plain food "Brot" has no nutrient values set, so the pie of the recipe
                // depends only on the recipe's own values.
                var brot = new BLS_LM_Inhaltstoffe { LM_Schluessel = "B110000", LM_Name = "Brot", LM_Sammlung = bls, BLS_UntergruppeMenge = ug, GP = 100, GP_Einheit = portion };
                var rezepte = new LM_Sammlung { SammlungName = "Brote", Besitzer_ID = 1, Typ = "R", Oeffentlich = true, Zeitstempel = DateTime.Now };
                ctx.Benutzer_RollenMenge.AddObject(new Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen { Rollen_ID = 2, KontaktMenge_Benutzer = admin, LM_Sammlung = rezepte });
                // With ZE 5 and ZF 20 the pie shows 5 × 17 = 85 kJ of protein and 20 × 37 = 740 kJ
                // of fat. These are the numbers the recipe test expects.
                var stulle = new BLS_LM_Inhaltstoffe { LM_Schluessel = "R000020", LM_Name = "Stulle", IstRezept = true, LM_Sammlung = rezepte, BLS_UntergruppeMenge = ug, GP = 100, GP_Einheit = portion, ZE = 5, ZF = 20 };
                stulle.Rezept = new Rezept { PersonenAnzahl = 1, Beschreibung = "Stulle" };
                stulle.Rezept.RZ_Aufbau.Add(new RZ_Aufbau_Lebensmittel { Position = 1, Menge = 100, BLS_LebensmittelMenge = brot });
                // Adding the two foods also adds the groups, the recipe and its line through their
                // navigation properties. The recipe collection and its role row were added above.
                ctx.BLS_LebensmittelMenge.AddObject(brot);
                ctx.BLS_LebensmittelMenge.AddObject(stulle);
                ctx.SaveChanges();
                klientID = klient.Kontakt_ID;
                rezeptID = stulle.LM_ID;
            }
        }

        /// <summary>
        /// Shows the screen in a form of its own and runs DoEvents so that the load and layout
        /// handlers run at once. It then fails on any exception they reported. The caller disposes
        /// the returned form.
        /// </summary>
        private static Form Zeigen(Control bildschirm)
        {
            fehlerBeimZeigen.Clear();
            var form = new Form { Width = 1000, Height = 700 };
            bildschirm.Dock = DockStyle.Fill;
            form.Controls.Add(bildschirm);
            form.Show();
            Application.DoEvents();
            Assert.Empty(fehlerBeimZeigen);
            return form;
        }

        /// <summary>
        /// Selecting the tab page runs the screen's tab-change handlers, which fill the pie. Only
        /// direct children of the TabControl, that is its pages, are searched for registerName.
        /// </summary>
        private static void RegisterEnergie(Control bildschirm, string registerName, string registerleiste = "tabControl1")
        {
            var register = (TabControl)bildschirm.Controls.Find(registerleiste, true).Single();
            fehlerBeimZeigen.Clear();
            register.SelectedTab = (TabPage)register.Controls.Find(registerName, false).Single();
            Application.DoEvents();
            Assert.Empty(fehlerBeimZeigen);
        }

        /// <summary>
        /// Fails unless the pie is visible, then returns the points of Series1 in chart order.
        /// </summary>
        private static List<DataPoint> Kreisstuecke(Control bildschirm)
        {
            var diagramm = (Chart)bildschirm.Controls.Find("pie_Energie2", true).Single();
            Assert.True(diagramm.Visible);
            return diagramm.Series["Series1"].Points.ToList();
        }

        [Fact]
        public void RezeptZeigtImEnergiekreisDieEnergieanteileSeinerNaehrstoffe()
        {
            using (var verwaltung = new UC_Rezeptverwaltung(ALLEVIO_SQL_DatabaseEntities.New(), new KlientContext(new ParameterTabelle()) { Kontakt_ID = klientID, Benutzer_ID = 1, Rollen_ID = 2 }))
            using (Form form = Zeigen(verwaltung))
            {
                verwaltung.zeige_Rezepte(rezeptID);
                RegisterEnergie(verwaltung, "tabPageEnergie");
                List<DataPoint> stuecke = Kreisstuecke(verwaltung);
                // Protein 85 and fat 740 come from the recipe's own values; the other five slices
                // are 0.
                Assert.Equal(new double[] { 85, 740, 0, 0, 0, 0, 0 }, stuecke.Select(p => p.YValues[0]));
                // 85 of 825 kJ is 10.303 %, shown as 10.3. The expected number is joined with the
                // current culture's decimal separator.
                Assert.Equal("Protein = " + 10.3 + "%", stuecke[0].LegendText);
            }
        }

        [Fact]
        public void AnalyseZeigtImEnergiekreisDieUngeteiltenIstwerte()
        {
            var klient = new KlientContext(new ParameterTabelle()) { Kontakt_ID = klientID, Benutzer_ID = 1, Rollen_ID = 2 };
            var ctx = ALLEVIO_SQL_DatabaseEntities.New();
            // ZKZB 40, ZB 3 and KA 5 give (40 - 3 - 5) * 17 = 544 kJ of carbohydrates, which wins over (ZK 30 - KA 5) * 17 = 425.
            var ist = new BLS_LM_Inhaltstoffe { ZE = 10, ZF = 10, ZK = 30, ZKZB = 40, ZB = 3, KA = 5 }.NewInhaltstoffeDictionary();
            // The reference holds only protein.
            var referenz = new BLS_LM_Inhaltstoffe { ZE = 700 }.NewInhaltstoffeDictionary();
            using (var analyse = new UC_Analyse(ctx, klient))
            using (Form form = Zeigen(analyse))
            {
                // The week analysis gets a count of 7, yet the test name and the expected 170 = 10
                // × 17 show the pie takes the actual values as given, not divided by 7.
                analyse.Show(ctx, klient, 'S', 7, ist, referenz, "Woche", "");
                RegisterEnergie(analyse, "tabp_Circle", "tc_Analyse");
                List<DataPoint> stuecke = Kreisstuecke(analyse);
                // The slices add up to 170 + 370 + 544 + 24 + 50 = 1158 kJ.
                Assert.Equal(new double[] { 170, 370, 544, 24, 50, 0, 0 }, stuecke.Select(p => p.YValues[0]));
                // 370 of 1158 kJ come from fat.
                Assert.Equal("Fett = " + 31.95 + "%", stuecke[1].LegendText);
            }
        }
    }
}

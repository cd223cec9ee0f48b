// Tests of the database corrections (branch dbfix): the detailed client search with a diet filter, the reference rows the code's enums name, the menu plan page reaching the database of the settings (the program has no named connection).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.FormsControlLibrary;
using TELROBEX.ALLEVIO.Lib;
using Xunit;

namespace TELROBEX.ALLEVIO.Tests
{
    /// <summary>
    /// The collection runs these tests after DatenbankFixture has rebuilt the schema from the
    /// script, and the tests share that database one after another. Rows that earlier tests created
    /// stay in place, so each assertion compares against the IDs that its own test created.
    /// </summary>
    [Collection("Datenbank")]
    public class DatenbankKorrekturTests
    {
        [Fact]
        public void ErweiterteSucheFindetNurKlientenMitDerGewaehltenKostform()
        {
            // Both IDs are read inside the first context after SaveChanges has filled them, and
            // they are used after that context is disposed.
            int mitKostform, kostform;
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // The schema script must contain user 1. First throws if that user is missing.
                var admin = ctx.KontaktMenge.OfType<Benutzer>().First(b => b.Kontakt_ID == 1);
                // A new diet attribute with a fresh Attribut_ID, so no client from another test
                // carries it. cb_Kostform later selects it by that ID.
                var diaet = new Attribut { Attributname = "Glutenfrei", Kategorie_ID = (int)enum_kat.Kat_Medizinische_Ernaehrung };
                // Two clients are created: "Kostform" gets the diet and "Ohne" does not. A search
                // that ignored the filter would return both.
                var klienten = new[] { "Kostform", "Ohne" }.Select(n => new Klient { Anrede = "Frau", Vorname = "Eva", Nachname = n, Zeitstempel = DateTime.Now, Geburtstag = new DateTime(1990, 1, 1) }).ToList();
                foreach (var klient in klienten)
                {
                    ctx.KontaktMenge.AddObject(klient);
                    // Each client gets a Mitarbeiter role for user 1, which is the Benutzer_ID the
                    // search context below runs as.
                    ctx.Benutzer_RollenMenge.AddObject(new Benutzer_Klienten_Rollen { Rollen_ID = (int)Enums.Benutzerrollen.Mitarbeiter, KontaktMenge_Benutzer = admin, KontaktMenge_Klient = klient });
                }
                // Only klienten[0] is linked to the attribute.
                ctx.Klient_AttributMenge.AddObject(new Klient_Attribut { AttributMenge = diaet, Klient = klienten[0] });
                // One SaveChanges inserts the clients, roles, attribute and link together, and
                // fills the generated keys read below.
                ctx.SaveChanges();
                mitKostform = klienten[0].Kontakt_ID;
                kostform = diaet.Attribut_ID;
            }
            // The search gets its own new context, so it reads the saved rows from the database
            // rather than the objects of the first context. The status callback is an action that
            // does nothing.
            using (var suche = new UC_KlientenSuche(ALLEVIO_SQL_DatabaseEntities.New(), new KlientContext(new ParameterTabelle()) { Benutzer_ID = 1 }) { SetToolstripStatusFunctionPointer = new Action<object[], bool>((namen, frei) => { }) })
            {
                // Find searches all child controls, and Single fails the test unless exactly one
                // control has this name.
                var kostformen = (ComboBox)suche.Controls.Find("cb_Kostform", true).Single();
                // In WinForms, setting SelectedValue from code does not raise
                // SelectionChangeCommitted, so the event is invoked by reflection on the next
                // line.
                kostformen.SelectedValue = kostform;
                // a user's choice is committed (the search adds only committed choices to its filter)
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(kostformen, new object[] { EventArgs.Empty });
                suche.starteSucheErweitert();
                var treffer = (List<Klient>)((DataGridView)suche.Controls.Find("gvSuche", true).Single()).DataSource;
                // The hits must be exactly one client, the one with the diet.
                Assert.Equal(new[] { mitKostform }, treffer.Select(k => k.Kontakt_ID));
            }
        }

        /// <summary>
        /// Creates a client with a Mitarbeiter role for user 1, set through Benutzer_ID rather than
        /// a loaded user, and returns the generated Kontakt_ID.
        /// </summary>
        private static int NeuerKlient(string vorname, string nachname, DateTime geburtstag)
        {
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var klient = new Klient { Anrede = "Frau", Vorname = vorname, Nachname = nachname, Zeitstempel = DateTime.Now, Geburtstag = geburtstag };
                ctx.KontaktMenge.AddObject(klient);
                ctx.Benutzer_RollenMenge.AddObject(new Benutzer_Klienten_Rollen { Rollen_ID = (int)Enums.Benutzerrollen.Mitarbeiter, Benutzer_ID = 1, KontaktMenge_Klient = klient });
                ctx.SaveChanges();
                return klient.Kontakt_ID;
            }
        }

        [Fact]
        public void SchnellsucheMitVorUndNachnameFindetDenKlienten()
        {
            int klientId = NeuerKlient("Ilse", "Zweiwort", new DateTime(1980, 1, 1));
            using (var suche = new UC_KlientenSuche(ALLEVIO_SQL_DatabaseEntities.New(), new KlientContext(new ParameterTabelle()) { Benutzer_ID = 1 }) { SetToolstripStatusFunctionPointer = new Action<object[], bool>((namen, frei) => { }) })
            using (var form = new Form { Width = 1000, Height = 700 })
            {
                form.Controls.Add(suche);
                form.Show(); // the search shows its hint for no hits beside its button
                ((TextBox)suche.Controls.Find("txtSuche", true).Single()).Text = "Ilse Zweiwort";
                // The single search text holds the first name and the surname separated by a
                // space. The test expects exactly the one matching client.
                suche.starteSucheGlobal();
                var treffer = (List<Klient>)((DataGridView)suche.Controls.Find("gvSuche", true).Single()).DataSource;
                Assert.Equal(new[] { klientId }, treffer.Select(k => k.Kontakt_ID));
            }
        }

        [Fact]
        public void ErweiterteSucheMitHoechstalterFindetKlientenDiesesAlters()
        {
            // Born 40 years and 6 months before today, so 40 full years old. The client of the
            // next line is 42.
            int vierzig = NeuerKlient("Eva", "Altersgrenze", DateTime.Today.AddYears(-40).AddMonths(-6));
            NeuerKlient("Eva", "Altersgrenze", DateTime.Today.AddYears(-42));
            using (var suche = new UC_KlientenSuche(ALLEVIO_SQL_DatabaseEntities.New(), new KlientContext(new ParameterTabelle()) { Benutzer_ID = 1 }) { SetToolstripStatusFunctionPointer = new Action<object[], bool>((namen, frei) => { }) })
            using (var form = new Form { Width = 1000, Height = 700 })
            {
                form.Controls.Add(suche);
                form.Show(); // the search shows its hint for no hits beside its button
                ((TextBox)suche.Controls.Find("txtNachname", true).Single()).Text = "Altersgrenze";
                ((TextBox)suche.Controls.Find("txtAlterBis", true).Single()).Text = "40";
                // Both clients share the surname "Altersgrenze", so only the upper age bound of 40
                // can tell them apart. A bound of 40 must include a client aged 40 and exclude one
                // aged 42.
                suche.starteSucheErweitert();
                var treffer = (List<Klient>)((DataGridView)suche.Controls.Find("gvSuche", true).Single()).DataSource;
                Assert.Equal(new[] { vierzig }, treffer.Select(k => k.Kontakt_ID));
            }
        }

        [Fact]
        public void SpeisenplanFuerSeniorenZeigtDieAltersgruppeDerGemeinschaftsverpflegung()
        {
            int sp_ID;
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var plaene = new LM_Sammlung { SammlungName = "Heimpläne", Besitzer_ID = 1, Typ = "S", Oeffentlich = true, Zeitstempel = DateTime.Now };
                // Verpflegung_ID 2 matches the reference row added below, which ties this plan to
                // the Senioren area.
                var speisenplan = new Speisenplan { Name = "Heim", LM_Sammlung = plaene, Zeitstempel = DateTime.Now, PersonenAnzahl = 1, Dauer_Tage = 1, Verpflegung_ID = 2 };
                speisenplan.SP_Aufbau.Add(new SP_Aufbau_Kommentar { Text = "Gesamtsumme", istUeberschrift = true, Position = 1, SP_Aufbau_Parent_ID = 0 });
                ctx.Speisenplan.AddObject(speisenplan);
                // The reference row links GV.Senioren to DACH group 12 for Verpflegung 2. The page
                // is expected to show that group's age text in cb_DACH once Senioren is chosen.
                ctx.GV_Referenzwerte.AddObject(new GV_Referenzwerte { GV_Referenz_ID = "4121402", GV_Bereich_ID = (int)GV.Senioren, DACH_Gruppe_ID = 12, Verpflegung_ID = 2, PAL = 1.4, Name = "Mittagessen" });
                ctx.SaveChanges();
                sp_ID = speisenplan.SP_ID;
            }
            using (var plan = new UC_Speisenplanverwaltung(ALLEVIO_SQL_DatabaseEntities.New(), new KlientContext(new ParameterTabelle()) { Benutzer_ID = 1 }))
            using (var form = new Form { Width = 1000, Height = 700 })
            {
                plan.Dock = DockStyle.Fill;
                form.Controls.Add(plan);
                form.Show();
                plan.zeige_Speisenplan(sp_ID);
                var bereiche = (ComboBox)plan.Controls.Find("cb_GVBereich", true).Single();
                // The first entry of the area list must be Sofortversorgung, which checks the
                // order of the list, not only its content.
                Assert.Equal((int)GV.Sofortversorgung, ((GV_BereichMenge)bereiche.Items[0]).GV_Bereich_ID);
                bereiche.SelectedValue = (int)GV.Senioren;
                Assert.Equal("Seniorenverpflegung", bereiche.Text);
                Assert.Equal("19 bis unter 65 Jahre", plan.Controls.Find("cb_DACH", true).Single().Text);
            }
        }

        /// <summary>
        /// There is no Assert: the test passes when SaveChanges throws nothing for an attribute in
        /// this category.
        /// </summary>
        [Fact]
        public void DiaetvorgabeWirdInIhrerKategorieGespeichert()
        {
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // The key is the category value times 10000.
                ctx.AttributMenge.AddObject(new Attribut { Attributname = "Natriumarm", Attributschluessel = (int)enum_kat.Kat_Diaet_Spezialvorgabe * 10000, Kategorie_ID = (int)enum_kat.Kat_Diaet_Spezialvorgabe });
                ctx.SaveChanges();
            }
        }

        [Fact]
        public void SpeisenplanverwaltungOhneKontextNimmtDieDatenbankDerEinstellungen()
        {
            // The parameterless constructor gets no context and no KlientContext, so the control
            // has to find its database by itself.
            using (var plan = new UC_Speisenplanverwaltung())
            using (var form = new Form())
            {
                form.Controls.Add(plan);
                form.Show();
                Assert.NotEmpty(((ComboBox)plan.Controls.Find("cb_GVBereich", true).Single()).Items);
            }
        }
    }
}

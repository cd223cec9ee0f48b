/*
 * Checks helpers that the screens call: the delete functions for foods, plans and clients, saving
 * and restoring the client search mask, and the pattern check of the licence text box. The delete
 * tests seed their own rows in one context, call the helper with a second and check the outcome
 * with a third. Their results therefore come from the database rather than from tracked objects.
 * Feld and Zeilen find named controls and flatten a grid's first two columns for comparison.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.FormsControlLibrary;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using Xunit;

namespace TELROBEX.ALLEVIO.Tests
{
    /// <summary>Helpers and controls of part 003 that the screens call.</summary>
    [Collection("Datenbank")]
    public class FormsHelperTests
    {
        /// <summary>
        /// Seeds four foods: a flour used by the bread recipe, an unused flour, the recipe itself,
        /// and a rice flour in the first collection of type B. Only three of them are offered for
        /// deletion.
        /// </summary>
        [Fact]
        public void Loeschfunktionen_loescht_nur_eigene_Lebensmittel_die_nichts_verwendet()
        {
            int zutatId, freiId, blsId;
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var admin = ctx.KontaktMenge.OfType<Benutzer>().First();
                SystemVariablen.Benutzer_ID = admin.Kontakt_ID;
                var eigene = new LM_Sammlung { SammlungName = "Eigene Lebensmittel", Typ = "L", Besitzer_ID = admin.Kontakt_ID, Zeitstempel = DateTime.Now };
                ctx.Benutzer_RollenMenge.AddObject(new Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen { Rollen_ID = 2, KontaktMenge_Benutzer = admin, LM_Sammlung = eigene });
                // Saving here assigns the collection's ID. The main group below takes that ID as a
                // plain value rather than through a navigation property.
                ctx.SaveChanges();
                var hg = new BLS_Hauptgruppe { LM_HgruppeName = "Getreide", LM_HGruppe_Bez = "G", LM_Sammlung_ID = eigene.LM_Sammlung_ID };
                var ug = new BLS_Untergruppe { LM_UgruppeName = "Mehle", LM_UGruppe_Bez = "G1", BLS_HauptgruppeMenge = hg, LM_Sammlung = eigene };
                var zutat = new BLS_LM_Inhaltstoffe { LM_Schluessel = "X100001", LM_Name = "Dinkelmehl", LM_Sammlung = eigene, BLS_UntergruppeMenge = ug, GP = 100 };
                var frei = new BLS_LM_Inhaltstoffe { LM_Schluessel = "X100002", LM_Name = "Hirsemehl", LM_Sammlung = eigene, BLS_UntergruppeMenge = ug, GP = 100 };
                var brot = new BLS_LM_Inhaltstoffe { LM_Schluessel = "X100003", LM_Name = "Dinkelbrot", IstRezept = true, LM_Sammlung = eigene, BLS_UntergruppeMenge = ug, GP = 50 };
                brot.Rezept = new Rezept { PersonenAnzahl = 2, Beschreibung = "Brot" };
                brot.Rezept.RZ_Aufbau.Add(new RZ_Aufbau_Lebensmittel { Position = 1, Menge = 400, BLS_LebensmittelMenge = zutat });
                // The rice flour's subgroup belongs to the own collection, but the food itself
                // sits in the type B collection.
                var bls = new BLS_LM_Inhaltstoffe { LM_Schluessel = "X100004", LM_Name = "Reismehl", LM_Sammlung = ctx.LM_Sammlung.First(s => s.Typ == "B"), BLS_UntergruppeMenge = ug, GP = 100 };
                foreach (var lm in new[] { zutat, frei, brot, bls })
                    ctx.BLS_LebensmittelMenge.AddObject(lm);
                ctx.SaveChanges();
                zutatId = zutat.LM_ID; freiId = frei.LM_ID; blsId = bls.LM_ID;
            }

            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                int geschuetzt = 0, benutzt = 0;
                // Only the unused flour comes back. The other two IDs are refused, and each is
                // counted once in one of the two ref counters.
                List<int> loeschbar = Loeschfunktionen.pruefenObLoeschen(ctx, new List<int> { zutatId, freiId, blsId }, ref geschuetzt, ref benutzt);
                Assert.Equal(new[] { freiId }, loeschbar);
                Assert.Equal(1, benutzt);
                Assert.Equal(1, geschuetzt);
                Assert.True(Loeschfunktionen.löscheNahrungListe(ctx, loeschbar));
            }
            // A fresh context shows the unused flour gone and the flour used by the recipe still
            // present.
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                Assert.False(ctx.BLS_LebensmittelMenge.Any(lm => lm.LM_ID == freiId));
                Assert.True(ctx.BLS_LebensmittelMenge.Any(lm => lm.LM_ID == zutatId));
            }
        }

        /// <summary>
        /// A plan with one apple line is referenced by a client who also has a role, a parameter
        /// appointment and a template food. The plan is deleted first, the client's SP_ID is
        /// checked to be cleared, and then the client is deleted.
        /// </summary>
        [Fact]
        public void Loeschfunktionen_loescht_Klienten_und_Speisenplaene_mit_ihren_Zeilen()
        {
            int klientId, spId;
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var admin = ctx.KontaktMenge.OfType<Benutzer>().First();
                var bls = ctx.LM_Sammlung.First(s => s.Typ == "B");
                var hg = new BLS_Hauptgruppe { LM_HgruppeName = "Obst", LM_HGruppe_Bez = "O", LM_Sammlung_ID = bls.LM_Sammlung_ID };
                var ug = new BLS_Untergruppe { LM_UgruppeName = "Kernobst", LM_UGruppe_Bez = "O1", BLS_HauptgruppeMenge = hg, LM_Sammlung = bls };
                var apfel = new BLS_LM_Inhaltstoffe { LM_Schluessel = "X200001", LM_Name = "Apfel", LM_Sammlung = bls, BLS_UntergruppeMenge = ug, GP = 120 };
                var plan = new Speisenplan { Name = "Woche 1", Sammlungs_ID = bls.LM_Sammlung_ID, Zeitstempel = DateTime.Now, DACH_Gruppe_ID = 1, PersonenAnzahl = 1 };
                plan.SP_Aufbau.Add(new SP_Aufbau_Lebensmittel { BLS_LebensmittelMenge = apfel, Menge = 120 });
                ctx.Speisenplan.AddObject(plan);
                // The plan is saved first, so its generated SP_ID exists when the client is given
                // it as a plain value.
                ctx.SaveChanges();
                var klient = new Klient { Anrede = "Frau", Vorname = "Eva", Nachname = "Beispiel", Zeitstempel = DateTime.Now, Geburtstag = new DateTime(1970, 1, 1), SP_ID = plan.SP_ID };
                ctx.Benutzer_RollenMenge.AddObject(new Benutzer_Klienten_Rollen { Rollen_ID = 2, KontaktMenge_Benutzer = admin, KontaktMenge_Klient = klient });
                klient.Klient_Termin.Add(new Klient_Parameter { Termin = DateTime.Now, Freitext = "", Parameter_Wert = 70 });
                klient.VP_Vorlage.Add(new VP_Vorlage_Lebensmittel { BLS_LebensmittelMenge = apfel });
                ctx.SaveChanges();
                klientId = klient.Kontakt_ID; spId = plan.SP_ID;
            }

            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                Assert.True(Loeschfunktionen.löscheSPliste(ctx, new List<int> { spId }));
                // Single throws if the client is gone. The client must therefore still exist, with
                // only its plan link cleared.
                Assert.Null(ctx.KontaktMenge.OfType<Klient>().Single(k => k.Kontakt_ID == klientId).SP_ID);
                Assert.True(Loeschfunktionen.löscheKlientliste(ctx, new List<int> { klientId }));
            }
            // A fresh context confirms that the plan, the client and the client's appointment rows
            // are gone.
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                Assert.False(ctx.Speisenplan.Any(sp => sp.SP_ID == spId));
                Assert.False(ctx.KontaktMenge.Any(k => k.Kontakt_ID == klientId));
                Assert.False(ctx.Klient_TerminMenge.Any(t => t.Kontakt_ID == klientId));
            }
        }

        /// <summary>
        /// Fills a few fields of the client search, saves the mask to a file, and loads it into a
        /// new search control. The same values must come back, and untouched fields must stay empty
        /// or unchecked.
        /// </summary>
        [Fact]
        public void Suchmaske_der_Klientensuche_wird_mit_denselben_Feldwerten_wiederhergestellt()
        {
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var kostform = new Attribut { Attributname = "Vegetarisch", Kategorie_ID = 2 };
                ctx.AttributMenge.AddObject(kostform);
                ctx.SaveChanges();
                // a consultant without clients: restoring ends with the detailed search, which then finds nothing to query
                var klientContext = new KlientContext(null) { Benutzer_ID = ctx.KontaktMenge.Max(k => k.Kontakt_ID) + 1 };
                string datei = Path.Combine(Path.GetTempPath(), "FormsHelperTests", "Suchfavorit.xml");

                var maske = new UC_KlientenSuche(ctx, klientContext);
                Feld<TextBox>(maske, "txtVorname").Text = "Erika";
                Feld<TextBox>(maske, "txtOrt").Text = "Bonn";
                Feld<TextBox>(maske, "txtAlterVon").Text = "30";
                Feld<CheckBox>(maske, "chkWeiblich").Checked = true;
                // The diet row is added by hand with the new attribute's ID and name. It must
                // survive the file round trip as the same ID/name text.
                Feld<DataGridView>(maske, "gv_Kostform").Rows.Add(kostform.Attribut_ID, "Vegetarisch");
                List<string> kostformen = Zeilen(Feld<DataGridView>(maske, "gv_Kostform"));
                Assert.Contains(kostform.Attribut_ID + "/Vegetarisch", kostformen);
                maske.SaveSuchemaske(datei);

                var wieder = new UC_KlientenSuche(ctx, klientContext);
                wieder.RefreshSuchmaske(datei);
                Assert.Equal("Erika", Feld<TextBox>(wieder, "txtVorname").Text);
                Assert.Equal("Bonn", Feld<TextBox>(wieder, "txtOrt").Text);
                Assert.Equal("30", Feld<TextBox>(wieder, "txtAlterVon").Text);
                Assert.Equal("", Feld<TextBox>(wieder, "txtNachname").Text);
                Assert.True(Feld<CheckBox>(wieder, "chkWeiblich").Checked);
                Assert.False(Feld<CheckBox>(wieder, "chkMaennlich").Checked);
                // The restored diet grid must list the same ID/name pairs in the same order.
                Assert.Equal(kostformen, Zeilen(Feld<DataGridView>(wieder, "gv_Kostform")));
            }
        }

        /// <summary>
        /// Reads the first two cells of each row as value/value. A null cell joins as empty text.
        /// </summary>
        private static List<string> Zeilen(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "/" + r.Cells[1].Value).ToList();
        }

        /// <summary>
        /// Finds a control by name anywhere below the given one and casts it. Single throws when
        /// the name is missing or found twice, and the cast throws on a control of another type.
        /// </summary>
        private static T Feld<T>(Control maske, string name) where T : Control
        {
            return (T)maske.Controls.Find(name, true).Single();
        }

        [Fact]
        public void LizenzTextBox_IsValid_folgt_dem_regulaeren_Ausdruck()
        {
            // The pattern asks for one or more groups of five letters or digits, each followed by
            // a hyphen, then a last group of five to nine. The letter O is not in the allowed set.
            var box = new LizenzTextBox { RegEx = "^([ABCDEFGHIJKLMNPQRSTUVWXYZ0-9]{5}-)+[ABCDEFGHIJKLMNPQRSTUVWXYZ0-9]{5,9}$" };
            // Five characters, a hyphen, then six: valid.
            box.Text = "AB3DE-FGH1JK";
            Assert.True(box.IsValid);
            // The last group has only four characters, below the minimum of five.
            box.Text = "AB3DE-FGH1";
            Assert.False(box.IsValid);
            // The group lengths fit, but the O in the first group is not allowed.
            box.Text = "ABODE-FGH1J";
            Assert.False(box.IsValid);
        }
    }
}

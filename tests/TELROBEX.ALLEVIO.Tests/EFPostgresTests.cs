/*
 * Runs the program's Entity Framework context against PostgreSQL: inserting entity graphs, reading
 * with Include, OfType, navigation and lazy loading, Entity SQL from the food search, updating and
 * deleting. Further tests check that the dependents search ends for recipes that contain each
 * other, that own meal plans exclude other users' public collections, and that setConnection
 * rewrites the connection string. Each test writes its rows in one context and reads them in a new
 * one, so the reads come from the database and not from the first context's cache. Rows from
 * earlier tests stay in place, so the checks select by the IDs each test created.
 */
using System;
using System.Data.Common;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Linq;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib.LMSuche;
using TELROBEX.ALLEVIO.TELROBEXSystem.Properties;
using Xunit;

namespace TELROBEX.ALLEVIO.Tests
{
    /// <summary>The program's data access through ALLEVIO_SQL_DatabaseEntities on PostgreSQL.</summary>
    [Collection("Datenbank")]
    public class EFPostgresTests
    {
        /// <summary>
        /// Creates a client with a role for the first user, a main and sub group in the "B"
        /// collection, the ingredient Roggenmehl, and the recipe Hausbrot with one food line and
        /// one comment line. It returns the client ID, and hands back the recipe and ingredient IDs
        /// through the out parameters.
        /// </summary>
        private static int AnlegenKlientUndRezept(out int rezeptId, out int zutatId)
        {
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var admin = ctx.KontaktMenge.OfType<Benutzer>().First();
                // The apostrophe in the surname is read back unchanged on the read test, which
                // checks that quotes survive the round trip.
                var klient = new Klient { Anrede = "Frau", Vorname = "Erika", Nachname = "O'Muster", Zeitstempel = DateTime.Now, Geburtstag = new DateTime(1980, 5, 1) };
                ctx.KontaktMenge.AddObject(klient);
                ctx.Benutzer_RollenMenge.AddObject(new Benutzer_Klienten_Rollen { Rollen_ID = 2, KontaktMenge_Benutzer = admin, KontaktMenge_Klient = klient });
                var sammlung = ctx.LM_Sammlung.First(s => s.Typ == "B");
                var hg = new BLS_Hauptgruppe { LM_HgruppeName = "Brot", LM_HGruppe_Bez = "B", LM_Sammlung_ID = sammlung.LM_Sammlung_ID };
                var ug = new BLS_Untergruppe { LM_UgruppeName = "Roggenbrot", LM_UGruppe_Bez = "B1", BLS_HauptgruppeMenge = hg, LM_Sammlung = sammlung };
                // GCAL 330 is above the recipe's 210, and ZE 8.9 comes back as "8.9" in the text
                // query of the read test.
                var mehl = new BLS_LM_Inhaltstoffe { LM_Schluessel = "C100000", LM_Name = "Roggenmehl", LM_Sammlung = sammlung, BLS_UntergruppeMenge = ug, GP = 100, GCAL = 330, ZE = 8.9 };
                var brot = new BLS_LM_Inhaltstoffe { LM_Schluessel = "R000001", LM_Name = "Hausbrot", IstRezept = true, LM_Sammlung = sammlung, BLS_UntergruppeMenge = ug, GP = 50, GCAL = 210 };
                brot.Rezept = new Rezept { PersonenAnzahl = 4, Beschreibung = "Brot" };
                // The recipe gets one line of each RZ_Aufbau subtype, at Positions 1 and 2.
                brot.Rezept.RZ_Aufbau.Add(new RZ_Aufbau_Lebensmittel { Position = 1, Menge = 500, BLS_LebensmittelMenge = mehl });
                brot.Rezept.RZ_Aufbau.Add(new RZ_Aufbau_Kommentar { Position = 2, Text = "Backen" });
                ctx.BLS_LebensmittelMenge.AddObject(mehl);
                ctx.BLS_LebensmittelMenge.AddObject(brot);
                ctx.SaveChanges();
                rezeptId = brot.LM_ID;
                zutatId = mehl.LM_ID;
                return klient.Kontakt_ID;
            }
        }

        [Fact]
        public void AnlegenUndLesenMitIncludeOfTypeUndNavigation()
        {
            int rezeptId, zutatId, klientId = AnlegenKlientUndRezept(out rezeptId, out zutatId);
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // Include loads the role rows with the client, so the role check reads them
                // without a second query.
                var klient = ctx.KontaktMenge.OfType<Klient>().Include("Benutzer_RollenMenge_Benutzer_Klienten_Rollen").Single(k => k.Kontakt_ID == klientId);
                Assert.Equal("O'Muster", klient.Nachname);
                Assert.Equal(2, klient.Benutzer_RollenMenge_Benutzer_Klienten_Rollen.Single().Rollen_ID);

                // The test expects the lower-case prefix "ro" to match "Roggenmehl", so the
                // comparison must ignore case. The helper runs in several tests, and every
                // Roggenmehl row it creates has GCAL 330, so Take(1) gives the same text whichever
                // one comes first.
                var namen = ctx.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>().Where(l => l.LM_Name.StartsWith("ro") && l.LM_Sammlung.Typ == "B")
                    .OrderByDescending(l => l.GCAL).Take(1).Select(l => l.LM_Name + ":" + l.ZE).ToList();
                Assert.Equal(new[] { "Roggenmehl:8.9" }, namen);

                // lazy loading inside the loop while the query's reader is open
                var zeilen = ctx.RZ_Aufbau.Where(a => a.LM_ID == rezeptId).OrderBy(a => a.Position).AsEnumerable()
                    .Select(a => a is RZ_Aufbau_Lebensmittel ? ((RZ_Aufbau_Lebensmittel)a).BLS_LebensmittelMenge.LM_Name + "/" + a.Rezept.BLS_LebensmittelMenge.LM_Name : ((RZ_Aufbau_Kommentar)a).Text).ToList();
                // The food line comes first and the comment line second, in Position order.
                Assert.Equal(new[] { "Roggenmehl/Hausbrot", "Backen" }, zeilen);
                // The local one-item array becomes a Contains over rezeptId in the query. The food
                // line must point at the ingredient as its Bestandteil_ID.
                Assert.True(ctx.RZ_Aufbau.OfType<RZ_Aufbau_Lebensmittel>().Any(z => z.Bestandteil_ID == zutatId && new[] { rezeptId }.Contains(z.LM_ID)));
                // The two foods form two IstRezept groups, true and false, and Count with g.Key
                // counts only the true group.
                Assert.Equal(1, ctx.BLS_LebensmittelMenge.Where(l => l.LM_ID == rezeptId || l.LM_ID == zutatId).GroupBy(l => l.IstRezept).Count(g => g.Key));
            }
        }

        [Fact]
        public void EntitySqlDerSucheUndDatenbankzeit()
        {
            int rezeptId, zutatId;
            AnlegenKlientUndRezept(out rezeptId, out zutatId);
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // CurrentDateTime() is Entity SQL run on the server. The range of five minutes
                // either side allows for a difference between database and test clocks.
                DateTime jetzt = ctx.CreateQuery<DateTime>("CurrentDateTime()").AsEnumerable().First();
                Assert.InRange(jetzt, DateTime.Now.AddMinutes(-5), DateTime.Now.AddMinutes(5));

                // the Entity SQL of the food search: OFTYPE with LEFT OUTER JOIN, predicates, Top and SelectValue
                var suche = new Suche(ctx) { Benutzer = ctx.KontaktMenge.OfType<Benutzer>().First() };
                // All standard settings except REZEPTE_SUCHEN, so recipes must not appear among
                // the hits.
                suche.Konfiguration.Einstellungen = EinstellungsFlags.STANDARD & ~EinstellungsFlags.REZEPTE_SUCHEN;
                // The upper-case term must still find "Roggenmehl".
                suche.Konfiguration.Suchbegriff = "ROGGEN";
                suche.starten();
                var treffer = suche.Ergebnis;
                Assert.Contains(treffer, l => l.LM_ID == zutatId);
                Assert.DoesNotContain(treffer, l => l.LM_ID == rezeptId);
            }
        }

        [Fact]
        public void AendernUndLoeschen()
        {
            int rezeptId, zutatId, klientId = AnlegenKlientUndRezept(out rezeptId, out zutatId);
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var klient = ctx.KontaktMenge.OfType<Klient>().Single(k => k.Kontakt_ID == klientId);
                klient.Ort = "Köln";
                klient.Beruf = "Bäckerin";
                // The change is saved here and read back through a new context, so the assertion
                // sees the database's values.
                ctx.SaveChanges();
            }
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var klient = ctx.KontaktMenge.OfType<Klient>().Single(k => k.Kontakt_ID == klientId);
                Assert.Equal("Köln/Bäckerin", klient.Ort + "/" + klient.Beruf);
                // ToList copies the collection first, because DeleteObject removes the entity from
                // the navigation collection being looped over. The role rows are deleted in the
                // same SaveChanges as the client.
                foreach (var recht in klient.Benutzer_RollenMenge_Benutzer_Klienten_Rollen.ToList()) ctx.DeleteObject(recht);
                ctx.DeleteObject(klient);
                var rezept = ctx.Rezept.Single(r => r.LM_ID == rezeptId);
                // Only the recipe's lines are deleted; the recipe and both foods stay.
                foreach (var zeile in rezept.RZ_Aufbau.ToList()) ctx.DeleteObject(zeile);
                ctx.SaveChanges();
                Assert.False(ctx.KontaktMenge.Any(k => k.Kontakt_ID == klientId));
                Assert.Equal(0, ctx.RZ_Aufbau.Count(a => a.LM_ID == rezeptId));
            }
        }

        /// <summary>
        /// Each recipe contains the other, so a search that follows ingredients without remembering
        /// what it has seen would never end.
        /// </summary>
        [Fact]
        public void AbhaengigeLebensmittelBeiGegenseitigenRezeptenEnden()
        {
            int teigId, sauerteigId;
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var sammlung = ctx.LM_Sammlung.First(s => s.Typ == "B");
                var hg = new BLS_Hauptgruppe { LM_HgruppeName = "Teige", LM_HGruppe_Bez = "T", LM_Sammlung_ID = sammlung.LM_Sammlung_ID };
                var ug = new BLS_Untergruppe { LM_UgruppeName = "Sauerteige", LM_UGruppe_Bez = "T1", BLS_HauptgruppeMenge = hg, LM_Sammlung = sammlung };
                var teig = new BLS_LM_Inhaltstoffe { LM_Schluessel = "R000002", LM_Name = "Teig", IstRezept = true, LM_Sammlung = sammlung, BLS_UntergruppeMenge = ug, GP = 100 };
                var sauerteig = new BLS_LM_Inhaltstoffe { LM_Schluessel = "R000003", LM_Name = "Sauerteig", IstRezept = true, LM_Sammlung = sammlung, BLS_UntergruppeMenge = ug, GP = 100 };
                teig.Rezept = new Rezept { PersonenAnzahl = 1, Beschreibung = "Teig" };
                sauerteig.Rezept = new Rezept { PersonenAnzahl = 1, Beschreibung = "Sauerteig" };
                // each recipe holds the other as an ingredient
                teig.Rezept.RZ_Aufbau.Add(new RZ_Aufbau_Lebensmittel { Position = 1, Menge = 100, BLS_LebensmittelMenge = sauerteig });
                sauerteig.Rezept.RZ_Aufbau.Add(new RZ_Aufbau_Lebensmittel { Position = 1, Menge = 10, BLS_LebensmittelMenge = teig });
                ctx.BLS_LebensmittelMenge.AddObject(teig);
                ctx.BLS_LebensmittelMenge.AddObject(sauerteig);
                ctx.SaveChanges();
                teigId = teig.LM_ID;
                sauerteigId = sauerteig.LM_ID;
            }
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // The call runs on a worker task so that an endless loop fails the test after 30
                // seconds instead of holding the run.
                var suche = System.Threading.Tasks.Task.Run(() => DB_Access.Abfragen.Lebensmittel.IDsAbhaengiger(ctx, teigId).ToList());
                Assert.True(suche.Wait(TimeSpan.FromSeconds(30)), "IDsAbhaengiger endet nicht");
                // The result must be exactly the start recipe followed by the recipe that contains
                // it, in this order.
                Assert.Equal(new[] { teigId, sauerteigId }, suche.Result);
            }
        }

        [Fact]
        public void EigeneSpeisenplaeneOhneOeffentlicheSammlungenAndererBenutzer()
        {
            int eigenerPlanId, fremderPlanId;
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var eigene = new LM_Sammlung { SammlungName = "Eigene Pläne", Besitzer_ID = 1, Typ = "S", Oeffentlich = false, Zeitstempel = DateTime.Now };
                // Owned by user 2 and public, so it counts as accessible to user 1 but not as one
                // of user 1's own.
                var fremde = new LM_Sammlung { SammlungName = "Fremde Pläne", Besitzer_ID = 2, Typ = "S", Oeffentlich = true, Zeitstempel = DateTime.Now };
                ctx.LM_Sammlung.AddObject(eigene);
                ctx.LM_Sammlung.AddObject(fremde);
                // This first save fills eigene.LM_Sammlung_ID, which the role row of the next line
                // sets by ID.
                ctx.SaveChanges();
                ctx.Benutzer_RollenMenge.AddObject(new Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen { Benutzer_ID = 1, Rollen_ID = 2, Sammlung_ID = eigene.LM_Sammlung_ID });
                var eigenerPlan = new Speisenplan { Name = "Eigene Woche", LM_Sammlung = eigene, Zeitstempel = DateTime.Now, PersonenAnzahl = 1, Dauer_Tage = 7 };
                var fremderPlan = new Speisenplan { Name = "Fremde Woche", LM_Sammlung = fremde, Zeitstempel = DateTime.Now, PersonenAnzahl = 1, Dauer_Tage = 7 };
                ctx.Speisenplan.AddObject(eigenerPlan);
                ctx.Speisenplan.AddObject(fremderPlan);
                ctx.SaveChanges();
                eigenerPlanId = eigenerPlan.SP_ID;
                fremderPlanId = fremderPlan.SP_ID;
            }
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // Own plans are those of collections on which user 1 holds a role, here only the
                // private collection.
                var eigeneIds = DB_Access.Abfragen.Speisenplaene.eigeneSP(ctx, 1).Select(s => s.SP_ID).ToList();
                Assert.Contains(eigenerPlanId, eigeneIds);
                Assert.DoesNotContain(fremderPlanId, eigeneIds);
                // the public plan stays visible among the accessible ones
                Assert.Contains(fremderPlanId, DB_Access.Abfragen.Speisenplaene.mitZugriffsrecht(ctx, 1).Select(s => s.SP_ID).ToList());
            }
        }

        [Fact]
        public void SetConnectionBehaeltVerbindungUndSetztMultipleActiveResultSets()
        {
            string vorher = Settings.Default.ALLEVIOConnectionString;
            try
            {
                // A plain PostgreSQL connection string, without an Entity Framework wrapper.
                ALLEVIO_SQL_DatabaseEntities.setConnection("Host=127.0.0.1;Port=5432;Database=allevio;Username=allevio;Password=allevio;");
                var eb = new EntityConnectionStringBuilder(ALLEVIO_SQL_DatabaseEntities.GetDefaultConnectionString());
                // The test expects the entity string to keep the provider name
                // "System.Data.SqlClient" even though the database is PostgreSQL, and role 1 is
                // still read through it below.
                Assert.Equal("System.Data.SqlClient", eb.Provider);
                // setConnection appends MultipleActiveResultSets=True to the given string.
                Assert.Equal("Host=127.0.0.1;Port=5432;Database=allevio;Username=allevio;Password=allevio;MultipleActiveResultSets=True;", eb.ProviderConnectionString);
                using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                    Assert.Equal("Administrator", ctx.RollenMenge.Single(r => r.Rollen_ID == 1).Name);
            }
            finally
            {
                // Puts back the earlier connection string and saves it, so later tests and runs
                // use the value held before.
                Settings.Default.ALLEVIOConnectionString = vorher;
                Settings.Default.Save();
            }
        }
    }
}

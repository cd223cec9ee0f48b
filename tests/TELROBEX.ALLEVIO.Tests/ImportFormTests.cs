// Tests of the import form: a client exported to a file is imported back through ALLEVIO_ImportExport_Form; the client, menu plan and food searches without a chosen filter find everything.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.FormsControlLibrary;
using TELROBEX.ALLEVIO.ImportExport;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using Xunit;

namespace TELROBEX.ALLEVIO.Tests
{
    /// <summary>
    /// As part of the Datenbank collection, xUnit runs these tests one at a time together with the
    /// collection's other classes, never alongside them, on the database built once by
    /// DatenbankFixture.
    /// </summary>
    [Collection("Datenbank")]
    public class ImportFormTests
    {
        /// <summary>
        /// Reads a private instance field by name, after first writing it when wert is not null. A
        /// null wert therefore only reads. The field must be declared on the object's own type,
        /// since GetField with these flags finds no private fields of a base class. A wrong name
        /// leaves feld null, and the next call throws NullReferenceException.
        /// </summary>
        private static object Feld(object objekt, string name, object wert = null)
        {
            FieldInfo feld = objekt.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            if (wert != null)
                feld.SetValue(objekt, wert);
            return feld.GetValue(objekt);
        }

        /// <summary>
        /// The form's background workers report to the synchronisation context they start under. Mono's
        /// WindowsFormsSynchronizationContext posts to the thread of the first one made in the process, which need not be this test's.
        /// </summary>
        private class FormularKontext : SynchronizationContext
        {
            /// <summary>
            /// The form whose thread receives every posted callback.
            /// </summary>
            private readonly Control formular;

            public FormularKontext(Control formular)
            {
                this.formular = formular;
            }

            /// <summary>
            /// Each callback goes into the form's message queue through BeginInvoke, so worker
            /// progress and completion run on the thread that made the form. BeginInvoke needs the
            /// form's handle, which exists once Show has run. Send is not overridden, so it still
            /// runs the callback at once on the caller's thread.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state)
            {
                formular.BeginInvoke(d, state);
            }
        }

        private static void Warten(Func<bool> bis)
        {
            // Pumps the message queue until the condition holds or 60 seconds pass. The pumping is
            // what lets BeginInvoke posts, Forms timer ticks and the worker's completion run,
            // since this thread does nothing else while it waits.
            for (DateTime ende = DateTime.Now.AddSeconds(60); !bis() && DateTime.Now < ende; )
                Application.DoEvents();
            // The check runs once more, so a timeout fails the test here instead of letting the
            // caller go on.
            Assert.True(bis());
        }

        /// <summary>
        /// Imports the file through the form: what zeigeDateienAusALLEVIO(typ, directory, file) or, for an administrator, (typ, true) sets before its
        /// file dialog, then Show in place of its ShowDialog; every entry offered under the node is chosen. The protocol dialog at the end (and any
        /// message box) is read and closed; its texts are returned.
        /// </summary>
        internal static List<string> Importieren(KlientContext kontext, string typ, bool administrativ, string datei, string knoten, Action<TreeNode> angebot)
        {
            // Kept so that finally can put it back; otherwise the test thread would stay bound to
            // the disposed form.
            SynchronizationContext vorher = SynchronizationContext.Current;
            var protokolle = new List<string>();
            // Filled by the form's refresh callback. The first flags arriving signal that the
            // import has finished.
            var aktualisiert = new List<Aktualisieren>();
            // Set by the worker's completion handler and checked only after the form is gone.
            Exception fehler = null;
            try
            {
                // The form gets its own context from New(). The refresh callback only collects the
                // flags it is handed.
                using (var import = new ALLEVIO_ImportExport_Form(ALLEVIO_SQL_DatabaseEntities.New(), kontext) { AktualisiereSeiteFunctionPointer = new Action<object, List<Aktualisieren>>((sender, flags) => aktualisiert.AddRange(flags)) })
                using (var protokollSchliessen = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    // Set before Show and before the click, so that background workers the form
                    // starts pick up this context and report to the form's thread.
                    SynchronizationContext.SetSynchronizationContext(new FormularKontext(import));
                    // These two fields and the file name, together with the binding call, stand in
                    // for what the form's own setup does before its file dialog.
                    Feld(import, "sicherheitsTyp", typ);
                    Feld(import, "isAdministrativ", administrativ);
                    import.GetType().GetMethod("bindSammlungenToBindingsources", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(import, null);
                    ((OpenFileDialog)Feld(import, "openFileDialog")).FileName = datei;
                    // Every 50 ms, each open modal form is read and then closed. Its
                    // txt_Importiert and txt_Unbekannt texts are joined with "|" and added to
                    // protokolle; a dialog with neither box adds an empty string. ShowDialog runs
                    // its own message loop, so this Forms timer keeps ticking while a dialog is
                    // open.
                    protokollSchliessen.Tick += (sender, e) =>
                    {
                        foreach (Form protokoll in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        {
                            protokolle.Add(string.Join("|", protokoll.Controls.Find("txt_Importiert", true).Concat(protokoll.Controls.Find("txt_Unbekannt", true)).Select(t => t.Text)));
                            protokoll.Close();
                        }
                    };
                    ((System.ComponentModel.BackgroundWorker)Feld(import, "backgroundWorker1")).RunWorkerCompleted += (sender, e) => fehler = e.Error;
                    // Started before Show, so a dialog that opens while the file loads is closed
                    // too.
                    protokollSchliessen.Start();
                    import.Show();
                    // The tree fills as the file is read. Warten waits until the requested top
                    // node, for example "Klienten", exists.
                    var baum = (TreeView)import.Controls.Find("tvALLEVIO_Import", true).Single();
                    Warten(() => baum.Nodes.ContainsKey(knoten));
                    // The caller looks at or changes the offered entries before the top node is
                    // checked.
                    angebot(baum.Nodes[knoten]);
                    baum.Nodes[knoten].Checked = true;
                    ((Button)import.Controls.Find("btnImport", true).Single()).PerformClick();
                    // The click starts the import. The wait ends once the refresh callback has
                    // been called at least once.
                    Warten(() => aktualisiert.Count > 0);
                }
            }
            finally
            {
                // Restored even when an assertion inside the try fails.
                SynchronizationContext.SetSynchronizationContext(vorher);
            }
            // A worker exception counts only once the form is disposed and the context restored. A
            // failed import then fails the test with that error.
            Assert.Null(fehler);
            return protokolle;
        }

        /// <summary>
        /// Runs once as a normal user and once as administrator (isAdministrativ).
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ExportierterKlientWirdUeberDasImportformularMitDenGleichenWertenWiederAngelegt(bool administrativ)
        {
            // A static, process-wide setting that stays at 1 for the tests after this one.
            SystemVariablen.Benutzer_ID = 1;
            int klientId, parameterId, attributId, joghurtId;
            var geburtstag = new DateTime(1968, 7, 21);
            // Each run has its own surname, its own attribute name, and its own food key suffix
            // ("0" or "1"). Both runs share one database, and the checks below look rows up by
            // these values.
            string nachname = administrativ ? "Rückimport-Admin" : "Rückimport", nummer = administrativ ? "1" : "0";
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var admin = ctx.KontaktMenge.OfType<Benutzer>().First(b => b.Kontakt_ID == 1);
                var diaet = new Attribut { Attributname = "Laktosefrei " + nummer, Attributschluessel = 20900 + (administrativ ? 1 : 0), Kategorie_ID = 2 };
                var klient = new Klient { Anrede = "Frau", Vorname = "Greta", Nachname = nachname, Strasse = "Seeweg 5", PLZ = "54321", Ort = "Tal", Zeitstempel = DateTime.Now, Geburtstag = geburtstag, IstMaennlich = false };
                ctx.KontaktMenge.AddObject(klient);
                ctx.Benutzer_RollenMenge.AddObject(new Benutzer_Klienten_Rollen { Rollen_ID = 2, KontaktMenge_Benutzer = admin, KontaktMenge_Klient = klient });
                ctx.Klient_AttributMenge.AddObject(new Klient_Attribut { AttributMenge = diaet, Klient = klient });
                // A parameter with key 10001 must already exist in the schema's data; otherwise
                // First throws.
                parameterId = ctx.ParameterMenge.First(p => p.Schluessel == 10001).Parameter_ID;
                klient.Klient_Termin.Add(new Klient_Parameter { Termin = new DateTime(2020, 3, 2), Freitext = "", Parameter_ID = parameterId, Parameter_Wert = 72.5 });
                klient.Klient_Termin.Add(new Klient_Sitzungsprotokoll { Termin = new DateTime(2020, 3, 2), Freitext = "Erstgespräch", Protokolltext = "Ziele besprochen" });
                ctx.Klient_Energievorgaben.AddObject(new Klient_Energievorgaben { KontaktMenge_Klient = klient, Klient_Gewicht = 64, Klient_Groesse = 170, Klient_Energierichtwert_kcal = 2100 });
                var bls = ctx.LM_Sammlung.First(s => s.Typ == "B");
                var hg = new BLS_Hauptgruppe { LM_HgruppeName = "Milch", LM_HGruppe_Bez = "M", LM_Sammlung_ID = bls.LM_Sammlung_ID };
                var ug = new BLS_Untergruppe { LM_UgruppeName = "Joghurt", LM_UGruppe_Bez = "M9", BLS_HauptgruppeMenge = hg, LM_Sammlung = bls };
                // Food key M910000 in the normal run and M910001 in the administrator run.
                var joghurt = new BLS_LM_Inhaltstoffe { LM_Schluessel = "M91000" + nummer, LM_Name = "Joghurt", LM_Sammlung = bls, BLS_UntergruppeMenge = ug, GP = 150, GCAL = 60 };
                klient.VP_Vorlage.Add(new VP_Vorlage_Lebensmittel { BLS_LebensmittelMenge = joghurt, Position = 1, istAktiv = true });
                klient.VP_Aufbau.Add(new VP_Aufbau { BLS_LebensmittelMenge = joghurt, Menge = 150, Datum = new DateTime(2020, 3, 2) });
                // One SaveChanges writes the client, role, attribute, measured value, session,
                // energy values, template row and consumption row together. The IDs are read only
                // after it.
                ctx.SaveChanges();
                klientId = klient.Kontakt_ID;
                attributId = diaet.Attribut_ID;
                joghurtId = joghurt.LM_ID;
            }
            // The backup goes into the temp folder and is deleted at the end, but only if every
            // assertion before that passes.
            string datei = Path.Combine(Path.GetTempPath(), "ALLEVIO-" + Guid.NewGuid() + ".NWBKL");
            var kontext = new KlientContext(new ParameterTabelle()) { Benutzer_ID = 1, Rollen_ID = 2 };
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // Exported under the user context, then the client is deleted in the same context,
                // so the import has to create it anew. The attribute and the food stay in place.
                new ALLEVIO_Export(ctx, kontext).allevioExportieren(datei, "Klient", string.Empty, string.Empty, "it.Kontakt_ID = " + klientId);
                Assert.True(Loeschfunktionen.löscheKlientliste(ctx, new List<int> { klientId }));
            }

            // The offered entry reads first name, surname and birthday joined by "_", with the
            // birthday in the current culture's DateTime format.
            List<string> protokolle = Importieren(kontext, "Klient", administrativ, datei, "Klienten",
                klienten => Assert.Equal("Greta_" + nachname + "_" + geburtstag, Assert.Single(klienten.Nodes.Cast<TreeNode>()).Text));
            // One protocol dialog: its imported text names the client, and its unknown text is
            // empty, which gives the trailing "|".
            Assert.Equal(new[] { "Klient: Greta " + nachname + "|" }, protokolle);

            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                Klient klient = ctx.KontaktMenge.OfType<Klient>().Single(k => k.Nachname == nachname);
                // A new Kontakt_ID: the client was created again, not brought back under its old
                // key.
                Assert.NotEqual(klientId, klient.Kontakt_ID);
                Assert.Equal(new object[] { "Frau", "Greta", "Seeweg 5", "54321", "Tal", geburtstag, false },
                    new object[] { klient.Anrede, klient.Vorname, klient.Strasse, klient.PLZ, klient.Ort, klient.Geburtstag, klient.IstMaennlich });
                // "1/2" means user 1 with role 2, as the role row was written before the export.
                Assert.Equal(new[] { "1/2" }, ctx.Benutzer_RollenMenge.OfType<Benutzer_Klienten_Rollen>().Where(r => r.Klient_ID == klient.Kontakt_ID).ToList().Select(r => r.Benutzer_ID + "/" + r.Rollen_ID));
                // The same Attribut_ID as before: the import linked the existing attribute and did
                // not create another.
                Assert.Equal(new int?[] { attributId }, ctx.Klient_AttributMenge.Where(a => a.Kontakt_ID == klient.Kontakt_ID).Select(a => a.Attribut_ID).ToList());
                Klient_Parameter parameter = ctx.Klient_TerminMenge.OfType<Klient_Parameter>().Single(t => t.Kontakt_ID == klient.Kontakt_ID);
                Assert.Equal(new object[] { new DateTime(2020, 3, 2), parameterId, 72.5 }, new object[] { parameter.Termin, parameter.Parameter_ID, parameter.Parameter_Wert });
                Klient_Sitzungsprotokoll sitzung = ctx.Klient_TerminMenge.OfType<Klient_Sitzungsprotokoll>().Single(t => t.Kontakt_ID == klient.Kontakt_ID);
                Assert.Equal(new object[] { new DateTime(2020, 3, 2), "Erstgespräch", "Ziele besprochen" }, new object[] { sitzung.Termin, sitzung.Freitext, sitzung.Protokolltext });
                Klient_Energievorgaben energie = ctx.Klient_Energievorgaben.Single(e => e.Klient_ID == klient.Kontakt_ID);
                Assert.Equal(new double?[] { 64, 170, 2100 }, new[] { energie.Klient_Gewicht, energie.Klient_Groesse, energie.Klient_Energierichtwert_kcal });
                var vorlage = (VP_Vorlage_Lebensmittel)ctx.VP_Vorlage.Single(v => v.Klient_ID == klient.Kontakt_ID);
                // The template row and the consumption row below point to the same food ID as
                // before the export, since deleting the client left the food in place.
                Assert.Equal(new object[] { joghurtId, 1, true }, new object[] { vorlage.LM_ID, vorlage.Position, vorlage.istAktiv });
                VP_Aufbau verzehr = ctx.VP_Aufbau.Single(a => a.Klient_ID == klient.Kontakt_ID);
                Assert.Equal(new object[] { joghurtId, 150.0, new DateTime(2020, 3, 2) }, new object[] { verzehr.LM_ID, verzehr.Menge, verzehr.Datum });
            }
            File.Delete(datei);
        }

        [Fact]
        public void AttributeDesKlientenFindenIhrenNamenUndNeueBekommenJeEinenSchluessel()
        {
            SystemVariablen.Benutzer_ID = 1;
            int klientId, nussfreiId;
            // All three attributes are exported with the same key, 20950.
            string[] namen = { "B41 Glutenfrei", "B41 Nussfrei", "B41 Vegan" };
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var admin = ctx.KontaktMenge.OfType<Benutzer>().First(b => b.Kontakt_ID == 1);
                var klient = new Klient { Anrede = "Herr", Vorname = "Anton", Nachname = "Attributimport", Zeitstempel = DateTime.Now, Geburtstag = new DateTime(1975, 1, 2), IstMaennlich = true };
                ctx.KontaktMenge.AddObject(klient);
                ctx.Benutzer_RollenMenge.AddObject(new Benutzer_Klienten_Rollen { Rollen_ID = 2, KontaktMenge_Benutzer = admin, KontaktMenge_Klient = klient });
                foreach (string name in namen)
                    ctx.Klient_AttributMenge.AddObject(new Klient_Attribut { AttributMenge = new Attribut { Attributname = name, Attributschluessel = 20950, Kategorie_ID = 2 }, Klient = klient });
                ctx.SaveChanges();
                klientId = klient.Kontakt_ID;
            }
            string datei = Path.Combine(Path.GetTempPath(), "ALLEVIO-" + Guid.NewGuid() + ".NWBKL");
            var kontext = new KlientContext(new ParameterTabelle()) { Benutzer_ID = 1, Rollen_ID = 2 };
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                new ALLEVIO_Export(ctx, kontext).allevioExportieren(datei, "Klient", string.Empty, string.Empty, "it.Kontakt_ID = " + klientId);
                Assert.True(Loeschfunktionen.löscheKlientliste(ctx, new List<int> { klientId }));
                // the target knows two of them not at all and Nussfrei under another number
                foreach (Attribut attribut in ctx.AttributMenge.Where(a => namen.Contains(a.Attributname)).ToList())
                    ctx.AttributMenge.DeleteObject(attribut);
                // Of the three names, the target now knows only Nussfrei, under key 20951 and a
                // new ID.
                var nussfrei = new Attribut { Attributname = "B41 Nussfrei", Attributschluessel = 20951, Kategorie_ID = 2 };
                ctx.AttributMenge.AddObject(nussfrei);
                ctx.SaveChanges();
                nussfreiId = nussfrei.Attribut_ID;
            }

            // No entry needs checking, and the protocol is not looked at here.
            Importieren(kontext, "Klient", false, datei, "Klienten", klienten => { });
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                Klient klient = ctx.KontaktMenge.OfType<Klient>().Single(k => k.Nachname == "Attributimport");
                var attribute = ctx.Klient_AttributMenge.Where(a => a.Kontakt_ID == klient.Kontakt_ID)
                    .Select(a => new { a.Attribut_ID, a.AttributMenge.Attributname, a.AttributMenge.Attributschluessel }).ToList();
                // All three names are back on the client: the two unknown ones were created anew.
                Assert.Equal(namen, attribute.Select(a => a.Attributname).OrderBy(n => n));
                // Nussfrei links to the target's own row, found by name, not to a new copy.
                Assert.Equal(nussfreiId, attribute.Single(a => a.Attributname == "B41 Nussfrei").Attribut_ID);
                // Three distinct keys: the two new attributes got keys different from each other
                // and from 20951, instead of both keeping 20950.
                Assert.Equal(3, attribute.Select(a => a.Attributschluessel).Distinct().Count());
            }
            File.Delete(datei);
        }

        [Fact]
        public void KlientKommtOhneDieVariationEinesLebensmittelsAnDasDasZielNichtKennt()
        {
            SystemVariablen.Benutzer_ID = 1;
            int klientId, quarkId, joghurtId;
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var admin = ctx.KontaktMenge.OfType<Benutzer>().First(b => b.Kontakt_ID == 1);
                var klient = new Klient { Anrede = "Frau", Vorname = "Vera", Nachname = "Variationsimport", Zeitstempel = DateTime.Now, Geburtstag = new DateTime(1982, 4, 3), IstMaennlich = false };
                ctx.KontaktMenge.AddObject(klient);
                ctx.Benutzer_RollenMenge.AddObject(new Benutzer_Klienten_Rollen { Rollen_ID = 2, KontaktMenge_Benutzer = admin, KontaktMenge_Klient = klient });
                var bls = ctx.LM_Sammlung.First(s => s.Typ == "B");
                var hg = new BLS_Hauptgruppe { LM_HgruppeName = "Milch", LM_HGruppe_Bez = "M", LM_Sammlung_ID = bls.LM_Sammlung_ID };
                var ug = new BLS_Untergruppe { LM_UgruppeName = "Quark", LM_UGruppe_Bez = "M8", BLS_HauptgruppeMenge = hg, LM_Sammlung = bls };
                var einheit = ctx.GP_Einheit.First();
                // Joghurt and quark share subgroup M8 and the first unit. Joghurt is used as a
                // plain template row, and quark only through a variation row.
                var joghurt = new BLS_LM_Inhaltstoffe { LM_Schluessel = "M910041", LM_Name = "Joghurt B41", LM_Sammlung = bls, BLS_UntergruppeMenge = ug, GP = 150, GP_Einheit = einheit, GCAL = 60 };
                var quark = new BLS_LM_Inhaltstoffe { LM_Schluessel = "M810041", LM_Name = "Quark B41", LM_Sammlung = bls, BLS_UntergruppeMenge = ug, GP = 100, GP_Einheit = einheit, GCAL = 70 };
                klient.VP_Vorlage.Add(new VP_Vorlage_Lebensmittel { BLS_LebensmittelMenge = joghurt, Position = 1, istAktiv = true });
                // The second template row is a variation of quark with its own name, Becher, and
                // GP 250.
                klient.VP_Vorlage.Add(new VP_Vorlage_LebensmittelOverride { BLS_LebensmittelMenge = quark, Position = 2, istAktiv = true,
                    BLS_LebensmittelOverride = new BLS_LebensmittelOverride { BLS_LebensmittelMenge = quark, LM_Name = "Becher", GP = 250, GP_Einheit = einheit } });
                ctx.SaveChanges();
                klientId = klient.Kontakt_ID;
                quarkId = quark.LM_ID;
                joghurtId = joghurt.LM_ID;
            }
            string datei = Path.Combine(Path.GetTempPath(), "ALLEVIO-" + Guid.NewGuid() + ".NWBKL");
            var kontext = new KlientContext(new ParameterTabelle()) { Benutzer_ID = 1, Rollen_ID = 2 };
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                new ALLEVIO_Export(ctx, kontext).allevioExportieren(datei, "Klient", string.Empty, string.Empty, "it.Kontakt_ID = " + klientId);
                Assert.True(Loeschfunktionen.löscheKlientliste(ctx, new List<int> { klientId }));
                // the target's BLS holds the quark under another key
                ctx.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>().Single(l => l.LM_ID == quarkId).LM_Schluessel = "M810042";
                ctx.SaveChanges();
            }

            List<string> protokolle = Importieren(kontext, "Klient", false, datei, "Klienten", klienten => { });
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // SingleOrDefault plus the protocol texts as the message, so a missing client
                // shows what the import reported.
                Klient klient = ctx.KontaktMenge.OfType<Klient>().SingleOrDefault(k => k.Nachname == "Variationsimport");
                Assert.True(klient != null, string.Join(" / ", protokolle));
                // Only the joghurt row arrived. The quark variation row was dropped while the
                // client itself came in.
                Assert.Equal(new[] { joghurtId }, ctx.VP_Vorlage.OfType<VP_Vorlage_Lebensmittel>().Where(v => v.Klient_ID == klient.Kontakt_ID).Select(v => v.LM_ID).ToArray());
            }
            File.Delete(datei);
        }

        [Fact]
        public void ExportiertesRezeptKommtAlsRezeptMitSeinenZutatenAn()
        {
            SystemVariablen.Benutzer_ID = 1;
            // Subgroups come from ProgrammTests.AnlegenSammlungen, sorted by ID. The first holds
            // the plain foods and the second the recipes.
            int[] gruppen = ProgrammTests.AnlegenSammlungen("Ausfuhr Müsli");
            int rezept_ID;
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var untergruppen = ctx.BLS_UntergruppeMenge.Where(u => gruppen.Contains(u.LM_Ugruppe_ID)).OrderBy(u => u.LM_Ugruppe_ID).ToList();
                // A recipe of 200 g, built from two ingredients of 100 g each.
                var rezept = new BLS_LM_Inhaltstoffe { LM_Schluessel = "R26", LM_Name = "Ausfuhr Müsli", IstRezept = true, LM_Sammlung = untergruppen[1].LM_Sammlung, BLS_UntergruppeMenge = untergruppen[1], GP = 200, GP_Einheit = ctx.GP_Einheit.First(), GCAL = 50 };
                rezept.Rezept = new Rezept { PersonenAnzahl = 1, Beschreibung = "", Gesamtgewicht = 200, Datum = DateTime.Now };
                foreach (string zutat in new[] { "Hafer", "Apfel" })
                    rezept.Rezept.RZ_Aufbau.Add(new RZ_Aufbau_Lebensmittel { Position = rezept.Rezept.RZ_Aufbau.Count + 1, Menge = 100,
                        BLS_LebensmittelMenge = new BLS_LM_Inhaltstoffe { LM_Schluessel = "L26", LM_Name = "Ausfuhr " + zutat, LM_Sammlung = untergruppen[0].LM_Sammlung, BLS_UntergruppeMenge = untergruppen[0], GP = 100, GP_Einheit = rezept.GP_Einheit, GCAL = 50 } });
                // a variation of a recipe (Nussmus of Hafer) as the third ingredient
                var mus = new BLS_LM_Inhaltstoffe { LM_Schluessel = "R26", LM_Name = "Ausfuhr Nussmus", IstRezept = true, LM_Sammlung = untergruppen[1].LM_Sammlung, BLS_UntergruppeMenge = untergruppen[1], GP = 100, GP_Einheit = rezept.GP_Einheit, GCAL = 50,
                    Rezept = new Rezept { PersonenAnzahl = 1, Beschreibung = "", Gesamtgewicht = 100, Datum = DateTime.Now } };
                // Nussmus's only ingredient is the Hafer food of the Müsli's first row, so one
                // food serves two recipes.
                mus.Rezept.RZ_Aufbau.Add(new RZ_Aufbau_Lebensmittel { Position = 1, Menge = 100, BLS_LebensmittelMenge = ((RZ_Aufbau_Lebensmittel)rezept.Rezept.RZ_Aufbau.First()).BLS_LebensmittelMenge });
                // Row 3 is a variation of Nussmus named "Ausfuhr Löffel" with GP 20, not a plain
                // row.
                rezept.Rezept.RZ_Aufbau.Add(new RZ_Aufbau_LebensmittelOverride { Position = 3, Menge = 1, BLS_LebensmittelMenge = mus,
                    BLS_LebensmittelOverride = new BLS_LebensmittelOverride { BLS_LebensmittelMenge = mus, LM_Name = "Ausfuhr Löffel", GP = 20, GP_Einheit = rezept.GP_Einheit } });
                // Adding the recipe adds the whole graph of foods, recipes, rows and the variation
                // before the one save.
                ctx.BLS_LebensmittelMenge.AddObject(rezept);
                ctx.SaveChanges();
                rezept_ID = rezept.LM_ID;
            }
            string datei = Path.Combine(Path.GetTempPath(), "ALLEVIO-" + Guid.NewGuid() + ".NWBRE");
            var kontext = new KlientContext(new ParameterTabelle()) { Benutzer_ID = 1, Rollen_ID = 2 };
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // Exported by LM_ID, and then the Müsli itself is deleted.
                new ALLEVIO_Export(ctx, kontext).allevioExportieren(datei, "Rezept", string.Empty, string.Empty, "it.LM_ID = " + rezept_ID);
                Assert.True(Loeschfunktionen.löscheNahrungListe(ctx, new List<int> { rezept_ID }));
            }

            // Imported as administrator under the Rezepte node.
            List<string> protokolle = Importieren(kontext, "Rezept", true, datei, "Rezepte", rezepte => { });
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // Single by name: the import must have created the Müsli exactly once.
                BLS_LM_Inhaltstoffe rezept = ctx.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>().Single(l => l.LM_Name == "Ausfuhr Müsli");
                Assert.True(rezept.IstRezept, string.Join(" / ", protokolle));
                // Rows in position order 1 to 3. The third name is the food of Nussmus's variation
                // row.
                Assert.Equal(new[] { "Ausfuhr Hafer", "Ausfuhr Apfel", "Ausfuhr Nussmus" }, ctx.RZ_Aufbau.OfType<RZ_Aufbau_Lebensmittel>().Where(a => a.LM_ID == rezept.LM_ID).OrderBy(a => a.Position).Select(a => a.BLS_LebensmittelMenge.LM_Name).ToArray());
                // The variation row's food is still a recipe after the import.
                Assert.True(ctx.RZ_Aufbau.OfType<RZ_Aufbau_LebensmittelOverride>().Single(a => a.LM_ID == rezept.LM_ID).BLS_LebensmittelMenge.IstRezept);
            }
            File.Delete(datei);
        }

        /// <summary>
        /// Two foods or two recipes exported, the first with a unit the target does not have (its save there fails), then imported.
        /// Returns the names of the two that arrived.
        /// </summary>
        private static string[] ImportierenNachGescheitertem(string typ, string knoten, bool rezepte)
        {
            SystemVariablen.Benutzer_ID = 1;
            // The names contain typ, so the food run and the recipe run never match each other's
            // rows.
            string[] namen = { "Ausfuhr Schale " + typ, "Ausfuhr Teller " + typ };
            int[] gruppen = ProgrammTests.AnlegenSammlungen("Ausfuhr Schale " + typ);
            var lm_IDs = new List<int>();
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var untergruppen = ctx.BLS_UntergruppeMenge.Where(u => gruppen.Contains(u.LM_Ugruppe_ID)).OrderBy(u => u.LM_Ugruppe_ID).ToList();
                // Item i gets unit i. The first unit is new; the second is one the database
                // already has.
                var einheiten = new[] { new GP_Einheit { EinheitEZ = "Ausfuhr Schale", EinheitMZ = "Ausfuhr Schalen" }, ctx.GP_Einheit.First() };
                // The one ingredient that every recipe in the recipe run uses. It has the existing
                // unit.
                var zutat = new BLS_LM_Inhaltstoffe { LM_Schluessel = "L27", LM_Name = "Ausfuhr Zutat " + typ, LM_Sammlung = untergruppen[0].LM_Sammlung, BLS_UntergruppeMenge = untergruppen[0], GP = 100, GP_Einheit = einheiten[1], GCAL = 50 };
                for (int i = 0; i < 2; i++)
                {
                    var lm = new BLS_LM_Inhaltstoffe { LM_Schluessel = "L27", LM_Name = namen[i], IstRezept = rezepte, LM_Sammlung = untergruppen[rezepte ? 1 : 0].LM_Sammlung,
                        BLS_UntergruppeMenge = untergruppen[rezepte ? 1 : 0], GP = 100, GP_Einheit = einheiten[i], GCAL = 50 };
                    if (rezepte)
                    {
                        lm.Rezept = new Rezept { PersonenAnzahl = 1, Beschreibung = "", Gesamtgewicht = 100, Datum = DateTime.Now };
                        lm.Rezept.RZ_Aufbau.Add(new RZ_Aufbau_Lebensmittel { Position = 1, Menge = 100, BLS_LebensmittelMenge = zutat });
                    }
                    ctx.BLS_LebensmittelMenge.AddObject(lm);
                    // Saved one at a time in order, so the Schale item is saved first, before
                    // Teller.
                    ctx.SaveChanges();
                    lm_IDs.Add(lm.LM_ID);
                }
            }
            string datei = Path.Combine(Path.GetTempPath(), "ALLEVIO-" + Guid.NewGuid() + ".NWB");
            var kontext = new KlientContext(new ParameterTabelle()) { Benutzer_ID = 1, Rollen_ID = 2 };
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                new ALLEVIO_Export(ctx, kontext).allevioExportieren(datei, typ, string.Empty, string.Empty, "it.LM_ID = " + lm_IDs[0] + " OR it.LM_ID = " + lm_IDs[1]);
                Assert.True(Loeschfunktionen.löscheNahrungListe(ctx, lm_IDs));
                // The Schale unit is deleted after the two items, so the target no longer has the
                // first item's unit.
                ctx.GP_Einheit.DeleteObject(ctx.GP_Einheit.Single(e => e.EinheitEZ == "Ausfuhr Schale"));
                ctx.SaveChanges();
            }
            // The protocol is ignored. Importieren still requires that the worker ended without an
            // error, so the failed save must not end the import.
            Importieren(kontext, typ, true, datei, knoten, angebot => { });
            File.Delete(datei);
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                return ctx.BLS_LebensmittelMenge.Where(l => namen.Contains(l.LM_Name)).Select(l => l.LM_Name).ToArray();
        }

        [Fact]
        public void NachEinemLebensmittelOderRezeptDessenSpeichernScheitertKommenDieFolgendenAn()
        {
            // In both runs only Teller arrives: Schale fails on its unit, and the item after it is
            // still saved.
            Assert.Equal(new[] { "Ausfuhr Teller Lebensmittel" }, ImportierenNachGescheitertem("Lebensmittel", "Lebensmittel", false));
            Assert.Equal(new[] { "Ausfuhr Teller Rezept" }, ImportierenNachGescheitertem("Rezept", "Rezepte", true));
        }

        [Fact]
        public void ExportierterSpeisenplanKommtMitSeinenZeilenAn()
        {
            SystemVariablen.Benutzer_ID = 1;
            int[] gruppen = ProgrammTests.AnlegenSammlungen("Ausfuhr Woche");
            int sp_ID;
            List<int> lm_IDs;
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var untergruppen = ctx.BLS_UntergruppeMenge.Where(u => gruppen.Contains(u.LM_Ugruppe_ID)).OrderBy(u => u.LM_Ugruppe_ID).ToList();
                var plan = new Speisenplan { Name = "Ausfuhr Woche", LM_Sammlung = untergruppen[2].LM_Sammlung, Zeitstempel = DateTime.Now, PersonenAnzahl = 1, Dauer_Tage = 1, Verpflegung_ID = 1, DACH_Gruppe_ID = 1 };
                // Brot and Käse become rows 1 and 2 at the top level (parent 0), each a new food
                // of GP 100.
                foreach (string name in new[] { "Ausfuhr Brot", "Ausfuhr Käse" })
                    plan.SP_Aufbau.Add(new SP_Aufbau_Lebensmittel { Menge = 50, Position = plan.SP_Aufbau.Count + 1, SP_Aufbau_Parent_ID = 0,
                        BLS_LebensmittelMenge = new BLS_LM_Inhaltstoffe { LM_Schluessel = "S26", LM_Name = name, LM_Sammlung = untergruppen[0].LM_Sammlung, BLS_UntergruppeMenge = untergruppen[0], GP = 100, GP_Einheit = ctx.GP_Einheit.First(), GCAL = 200 } });
                ctx.Speisenplan.AddObject(plan);
                ctx.SaveChanges();
                // the recipe of a row and the variation of another take the same number
                ctx.ExecuteStoreCommand("SELECT setval(pg_get_serial_sequence('\"BLS_LebensmittelMenge\"', 'LM_ID'), n), setval(pg_get_serial_sequence('\"BLS_LebensmittelOverride\"', 'LMO_ID'), n) " +
                    "FROM (SELECT GREATEST(max(\"LM_ID\"), (SELECT max(\"LMO_ID\") FROM \"BLS_LebensmittelOverride\")) AS n FROM \"BLS_LebensmittelMenge\") AS m");
                // a variation row (Käse by the piece of 150 g) besides the plain rows
                BLS_LM_Inhaltstoffe kaese = ((SP_Aufbau_Lebensmittel)plan.SP_Aufbau.Last()).BLS_LebensmittelMenge as BLS_LM_Inhaltstoffe;
                // Row 3 is a variation of Käse: 2 pieces named "Ausfuhr Stück" with GP 150 in
                // Käse's unit.
                plan.SP_Aufbau.Add(new SP_Aufbau_LebensmittelOverride { Menge = 2, Position = 3, SP_Aufbau_Parent_ID = 0, BLS_LebensmittelMenge = kaese,
                    BLS_LebensmittelOverride = new BLS_LebensmittelOverride { BLS_LebensmittelMenge = kaese, LM_Name = "Ausfuhr Stück", GP = 150, GP_Einheit_ID = kaese.GP_Einheit.GP_Einheit_ID } });
                // Recipe Brotzeit, with Käse as its only ingredient, used as row 4.
                var brotzeit = new BLS_LM_Inhaltstoffe { LM_Schluessel = "R35", LM_Name = "Rezeptnummer Brotzeit", IstRezept = true, LM_Sammlung = untergruppen[1].LM_Sammlung, BLS_UntergruppeMenge = untergruppen[1], GP = 50, GP_Einheit = kaese.GP_Einheit, GCAL = 200,
                    Rezept = new Rezept { PersonenAnzahl = 1, Beschreibung = "", Gesamtgewicht = 50, Datum = DateTime.Now } };
                brotzeit.Rezept.RZ_Aufbau.Add(new RZ_Aufbau_Lebensmittel { Position = 1, Menge = 50, BLS_LebensmittelMenge = kaese });
                plan.SP_Aufbau.Add(new SP_Aufbau_Lebensmittel { Menge = 1, Position = 4, SP_Aufbau_Parent_ID = 0, BLS_LebensmittelMenge = brotzeit });
                ctx.SaveChanges();
                sp_ID = plan.SP_ID;
                // The distinct food IDs on the plan's rows, read after the save, for deleting
                // below and for comparing after the import.
                lm_IDs = plan.SP_Aufbau.OfType<SP_Aufbau_Lebensmittel>().Select(a => a.LM_ID).Distinct().ToList();
            }
            string datei = Path.Combine(Path.GetTempPath(), "ALLEVIO-" + Guid.NewGuid() + ".NWBSP");
            var kontext = new KlientContext(new ParameterTabelle()) { Benutzer_ID = 1, Rollen_ID = 2 };
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                new ALLEVIO_Export(ctx, kontext).allevioExportieren(datei, "Speisenplan", string.Empty, string.Empty, "it.SP_ID = " + sp_ID);
                // The plan is deleted first, then the foods.
                Assert.True(Loeschfunktionen.löscheSPliste(ctx, new List<int> { sp_ID }));
                Assert.True(Loeschfunktionen.löscheNahrungListe(ctx, lm_IDs));
            }

            // its recipes too, first: the recipe's number is taken before the plan's rows are
            List<string> protokolle = Importieren(kontext, "Speisenplan", true, datei, "Speisenpläne", plaene => plaene.TreeView.Nodes["Rezepte"].Checked = true);
            // The protocol must not report a faulty plan.
            Assert.DoesNotContain("Fehlerhafter Speisenplan", string.Join(" / ", protokolle));
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                Speisenplan plan = ctx.Speisenplan.SingleOrDefault(p => p.Name == "Ausfuhr Woche");
                Assert.True(plan != null, string.Join(" / ", protokolle));
                // Käse appears twice; the second comes from the variation row. Brotzeit is last,
                // at position 4.
                Assert.Equal(new[] { "Ausfuhr Brot", "Ausfuhr Käse", "Ausfuhr Käse", "Rezeptnummer Brotzeit" }, ctx.SP_AufbauMenge.OfType<SP_Aufbau_Lebensmittel>().Where(a => a.SP_ID == plan.SP_ID).OrderBy(a => a.Position).Select(a => a.BLS_LebensmittelMenge.LM_Name).ToArray());
                var variation = ctx.SP_AufbauMenge.OfType<SP_Aufbau_LebensmittelOverride>().Single(a => a.SP_ID == plan.SP_ID);
                // The variation keeps amount 2, its name and GP 150, and its override points to
                // the same food as its row.
                Assert.Equal(new object[] { 2.0, "Ausfuhr Stück", 150.0, variation.LM_ID }, new object[] { variation.Menge, variation.BLS_LebensmittelOverride.LM_Name, variation.BLS_LebensmittelOverride.GP, variation.BLS_LebensmittelOverride.LM_ID });
                // The variation row's food got an ID that none of the deleted foods had.
                Assert.DoesNotContain(variation.LM_ID, lm_IDs);
            }
            File.Delete(datei);
        }

        [Fact]
        public void ErweiterteSucheOhneKostformUndMerkmalFindetAlleKlienten()
        {
            int klientId;
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var admin = ctx.KontaktMenge.OfType<Benutzer>().First(b => b.Kontakt_ID == 1);
                ctx.AttributMenge.AddObject(new Attribut { Attributname = "Aaa-Diät", Kategorie_ID = 2 });
                // Attributes now exist in categories 2 and 20, and the new client carries neither.
                ctx.AttributMenge.AddObject(new Attribut { Attributname = "Aaa-Merkmal", Kategorie_ID = 20 });
                var klient = new Klient { Anrede = "Herr", Vorname = "Olaf", Nachname = "Ohnefilter", Zeitstempel = DateTime.Now, Geburtstag = new DateTime(1980, 5, 5) };
                ctx.KontaktMenge.AddObject(klient);
                ctx.Benutzer_RollenMenge.AddObject(new Benutzer_Klienten_Rollen { Rollen_ID = 2, KontaktMenge_Benutzer = admin, KontaktMenge_Klient = klient });
                ctx.SaveChanges();
                klientId = klient.Kontakt_ID;
            }
            using (var suche = new UC_KlientenSuche(ALLEVIO_SQL_DatabaseEntities.New(), new KlientContext(new ParameterTabelle()) { Benutzer_ID = 1 }) { SetToolstripStatusFunctionPointer = new Action<object[], bool>((namen, frei) => { }) })
            using (var form = new Form { Width = 1000, Height = 700 })
            {
                suche.Dock = DockStyle.Fill;
                form.Controls.Add(suche);
                // Shown and pumped once, so the control has loaded before the search starts.
                form.Show();
                Application.DoEvents();
                suche.starteSucheErweitert();
                // The grid's data source is read as the list of clients found.
                var treffer = (List<Klient>)((DataGridView)suche.Controls.Find("gvSuche", true).Single()).DataSource;
                Assert.Contains(klientId, treffer.Select(k => k.Kontakt_ID));
            }
        }

        [Fact]
        public void KategoriensucheOhneAuswahlFindetAlleEigenenSpeisenplaene()
        {
            SystemVariablen.Benutzer_ID = 1;
            int sp_ID;
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var sammlung = new LM_Sammlung { SammlungName = "Zzz-Pläne", Besitzer_ID = 1, Typ = "S", Oeffentlich = false, Zeitstempel = DateTime.Now };
                ctx.LM_Sammlung.AddObject(sammlung);
                ctx.SaveChanges();
                // User 1 gets role 2 on the new collection, which makes its plan one of the user's
                // own.
                ctx.Benutzer_RollenMenge.AddObject(new Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen { Benutzer_ID = 1, Rollen_ID = 2, Sammlung_ID = sammlung.LM_Sammlung_ID });
                // This plan has no Verpflegung_ID and no DACH_Gruppe_ID, unlike the plans in the
                // other tests.
                var speisenplan = new Speisenplan { Name = "Ohne Bereich", LM_Sammlung = sammlung, Zeitstempel = DateTime.Now, PersonenAnzahl = 1, Dauer_Tage = 1 };
                ctx.Speisenplan.AddObject(speisenplan);
                ctx.SaveChanges();
                sp_ID = speisenplan.SP_ID;
            }
            using (var suche = new UC_SpeisenplanSuche(ALLEVIO_SQL_DatabaseEntities.New(), new KlientContext(new ParameterTabelle()) { Benutzer_ID = 1 }) { SetToolstripStatusFunctionPointer = new Action<object[], bool>((namen, frei) => { }) })
            using (var form = new Form { Width = 1000, Height = 700 })
            {
                suche.Dock = DockStyle.Fill;
                form.Controls.Add(suche);
                form.Show();
                Application.DoEvents();
                // The private click handler is called by reflection while nothing is chosen in the
                // category lists.
                suche.GetType().GetMethod("btnKategorienSuche_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(suche, new object[] { suche, EventArgs.Empty });
                var treffer = (List<UC_SpeisenplanSuche.meinSpeisenplanTyp>)((DataGridView)suche.Controls.Find("gv_Speisenplaene", true).Single()).DataSource;
                Assert.Contains(sp_ID, treffer.Select(t => t.Speisenplan_ID));
            }
        }

        [Fact]
        public void LebensmittelsucheOhneAuswahlFindetDasLebensmittel()
        {
            SystemVariablen.Benutzer_ID = 1;
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var bls = ctx.LM_Sammlung.First(s => s.Typ == "B");
                var hg = new BLS_Hauptgruppe { LM_HgruppeName = "Milch", LM_HGruppe_Bez = "M", LM_Sammlung_ID = bls.LM_Sammlung_ID };
                var ug = new BLS_Untergruppe { LM_UgruppeName = "Quark", LM_UGruppe_Bez = "M8", BLS_HauptgruppeMenge = hg, LM_Sammlung = bls };
                // Kräuterquark is added to the BLS collection under a new main group and subgroup.
                ctx.BLS_LebensmittelMenge.AddObject(new BLS_LM_Inhaltstoffe { LM_Schluessel = "M810000", LM_Name = "Kräuterquark", LM_Sammlung = bls, BLS_UntergruppeMenge = ug, GP = 100, GCAL = 120 });
                ctx.SaveChanges();
            }
            using (var suche = new FormsControlLibrary.LMSuche.UC_LMSuche(FormsControlLibrary.LMSuche.SuchModus.Lebensmittelsuche, 1))
            using (var form = new Form { Width = 1000, Height = 700 })
            {
                suche.Dock = DockStyle.Fill;
                form.Controls.Add(suche);
                form.Show();
                Application.DoEvents();
                suche.ZeigeSuche("Kräuterquark");
                // The hit count label must read exactly 1 for the searched name.
                Assert.Equal("1", suche.Controls.Find("lblAnzahlSuchtreffer", true).Single().Text);
            }
        }
    }
}

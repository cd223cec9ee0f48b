// Tests of characteristics and diets, own nutrient schemas, reminders, external contacts, food collections and the administrator's food import, in the dialogs and
// screens the main window opens.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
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
    /// Drives the master-data dialogs and screens the way a user would: it shows them, sets control
    /// texts, clicks buttons found by name and calls private event handlers through reflection,
    /// then reads the saved rows back with a fresh database context. Each test first shapes the
    /// shared database with raw SQL or entity inserts. The class is therefore in the "Datenbank"
    /// xUnit collection, so its tests run one after another with the other tests of that
    /// collection. A Windows Forms timer, started in the constructor, clicks OK or Yes on every
    /// modal form so that message boxes raised by the dialogs don't block; it only fires while the
    /// thread pumps messages, as in a modal loop or Application.DoEvents. The helpers find controls
    /// by name, select grid rows and host user controls in a plain form.
    /// </summary>
    [Collection("Datenbank")]
    public class StammdatenTests : IDisposable
    {
        /// <summary>
        /// Ticks every 100 ms on the UI thread; a tick does nothing unless a modal form is open.
        /// </summary>
        private readonly Timer meldungenBestaetigen = new Timer { Interval = 100 };
        /// <summary>
        /// No-op refresh callback handed to the dialogs in place of the main window's page refresh;
        /// the flags it gets are ignored.
        /// </summary>
        private readonly Action<Control, List<Aktualisieren>> aktualisieren = (sender, flags) => { };

        public StammdatenTests()
        {
            // Static current user shared by everything in the process, set before each test builds
            // its dialogs.
            SystemVariablen.Benutzer_ID = 1;
            // answers every message box with OK or Yes, as the user does
            meldungenBestaetigen.Tick += (sender, e) =>
            {
                // ToList takes a snapshot first, because clicking closes forms and would change
                // Application.OpenForms during enumeration. Only buttons placed directly on the
                // form and labelled exactly "OK" or "Yes" are clicked, so a box with other button
                // texts stays open and blocks the test.
                foreach (Button ja in Application.OpenForms.Cast<Form>().Where(f => f.Modal).SelectMany(f => f.Controls.OfType<Button>()).Where(b => b.Text == "OK" || b.Text == "Yes").ToList())
                    ja.PerformClick();
            };
            // xUnit creates a new instance for each test, so each test starts its own timer and
            // Dispose stops it.
            meldungenBestaetigen.Start();
        }

        public void Dispose()
        {
            // Frees the timer so it can't keep clicking into dialogs of later tests.
            meldungenBestaetigen.Dispose();
        }

        private static Control Ctl(Control form, string name)
        {
            // Searches nested containers too; Single throws when the name is missing or appears
            // twice, so a renamed control fails the test at once.
            return form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Button.PerformClick raises Click only when the button can be selected, so a hidden or
        /// disabled button, or one on a form not yet shown, is passed over silently.
        /// </summary>
        private static void Klick(Control form, string name)
        {
            ((Button)Ctl(form, name)).PerformClick();
        }

        /// <summary>Selects the row whose cell in the given column holds the value, as a click on it does.</summary>
        private static DataGridViewRow Waehle(Control form, string grid, string spalte, string wert)
        {
            // Equals on the wanted string means a cell holding a non-string value never matches;
            // Single throws unless exactly one row matches.
            var g = (DataGridView)Ctl(form, grid);
            DataGridViewRow zeile = g.Rows.Cast<DataGridViewRow>().Single(r => wert.Equals(r.Cells[spalte].Value));
            // Cleared first so that only the chosen row ends up selected.
            g.ClearSelection();
            // A DataGridView refuses an invisible cell as the current cell, so the first visible
            // cell of the row is used, which also moves the grid's current row the way a click
            // does.
            g.CurrentCell = zeile.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            // Marks the whole row selected so handlers reading SelectedRows see it as well as
            // those reading CurrentRow.
            zeile.Selected = true;
            return zeile;
        }

        private static Form Zeigen(Control bildschirm)
        {
            // Sized so the docked screen lays out its controls at a usable size.
            var form = new Form { Width = 1000, Height = 700 };
            bildschirm.Dock = DockStyle.Fill;
            form.Controls.Add(bildschirm);
            form.Show();
            // Lets Load and layout messages run before the test touches the screen's controls.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Deleting every characteristic and diet first makes the two saved here the first ones of
        /// their kinds.
        /// </summary>
        [Fact]
        public void ErstesMerkmalWirdAngelegtUndBleibtNachDemOeffnenEinerDiaetBeimUmbenennenEinMerkmal()
        {
            // Dependent rows (client links, diet targets) are deleted before the attributes they
            // point to.
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                // a database without characteristics and diets (categories 20, 22, 2), as the schema script makes it
                ctx.ExecuteStoreCommand("DELETE FROM \"Klient_AttributMenge\" WHERE \"Attribut_ID\" IN (SELECT \"Attribut_ID\" FROM \"AttributMenge\" WHERE \"Kategorie_ID\" IN (2, 20, 22)); " +
                    "DELETE FROM \"DiaetVorgabe\" WHERE \"Attribut_ID\" IN (SELECT \"Attribut_ID\" FROM \"AttributMenge\" WHERE \"Kategorie_ID\" IN (2, 20, 22)); DELETE FROM \"AttributMenge\" WHERE \"Kategorie_ID\" IN (2, 20, 22)");
            // The dialog gets its own context, separate from the ones the test uses to prepare and
            // check.
            using (var dialog = new Merkmalverwaltung(ALLEVIO_SQL_DatabaseEntities.New()) { AktualisiereSeiteFunctionPointer = aktualisieren })
            {
                dialog.Show();
                // Fetched once by name; if the handler is renamed GetMethod returns null and the
                // Invoke calls throw.
                MethodInfo doppelklick = dialog.GetType().GetMethod("gv_Attribute_CellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic);
                // The plain characteristic is saved without the diet box and the diet with it; the
                // assertion expects category 20 for the first and 22 for the second.
                foreach (var merkmal in new[] { Tuple.Create("Vegetarier", false), Tuple.Create("Schonkost", true) })
                {
                    Klick(dialog, "btn_Neu");
                    Ctl(dialog, "txt_Merkmal").Text = merkmal.Item1;
                    ((CheckBox)Ctl(dialog, "ck_Diaet")).Checked = merkmal.Item2;
                    Klick(dialog, "btn_Speichern");
                }
                // the diet is opened and left, then the characteristic is opened and renamed
                doppelklick.Invoke(dialog, new object[] { null, new DataGridViewCellEventArgs(0, Waehle(dialog, "gv_Attribute", "attributnameDataGridViewTextBoxColumn", "Schonkost").Index) });
                // Leaving the diet through Abbrechen is the step whose state must not carry over:
                // the later rename has to keep the characteristic in category 20.
                Klick(dialog, "btn_Abbrechen");
                doppelklick.Invoke(dialog, new object[] { null, new DataGridViewCellEventArgs(0, Waehle(dialog, "gv_Attribute", "attributnameDataGridViewTextBoxColumn", "Vegetarier").Index) });
                Ctl(dialog, "txt_Merkmal").Text = "Vegetarisch";
                Klick(dialog, "btn_Speichern");
            }
            // The projection runs in memory after ToList; expected, in name order, the diet
            // unchanged and the renamed characteristic still plain.
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                Assert.Equal(new[] { "Schonkost/22", "Vegetarisch/20" }, ctx.AttributMenge.Where(a => a.Kategorie_ID == 20 || a.Kategorie_ID == 22).OrderBy(a => a.Attributname).ToList().Select(a => a.Attributname + "/" + a.Kategorie_ID));
        }

        [Fact]
        public void ErstesEigenesNaehrstoffschemaLaesstSichLoeschen()
        {
            // The client context only carries user 1; the dialog works on its own fresh database
            // context.
            using (var dialog = new Konfig_Inhaltsstoffe(ALLEVIO_SQL_DatabaseEntities.New(), new KlientContext(new ParameterTabelle()) { Benutzer_ID = 1 }) { aktualisiereSeiteFunctionPointer = aktualisieren })
            {
                dialog.Show();
                // Fills the schema list before any button is used.
                dialog.zeigeSchemas(null);
                Klick(dialog, "btn_NeuAnlage");
                Ctl(dialog, "txt_Schema_Ausgabe").Text = "Eigenes Schema";
                // The nutrient ZE is picked from the available list by its short-name column and
                // moved across, so the schema is saved with one nutrient.
                Waehle(dialog, "gv_Verfuegbare_Inh", "Kuerzel_Verf", "ZE");
                Klick(dialog, "btn_Hinzufuegen");
                Klick(dialog, "btn_Speichern");
                Waehle(dialog, "gv_Schema", "Namen", "Eigenes Schema");
                // The confirmation this raises is answered by the timer; the check after the
                // dialog expects no schema of that name left.
                Klick(dialog, "btn_Löschen");
            }
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                Assert.False(ctx.Inhaltsstoff_Konfig.Any(s => s.Schema_Name == "Eigenes Schema"));
        }

        [Fact]
        public void AbgebrochenesEntfernenEinesNaehrstoffsWirdMitEinemAnderenSchemaNichtGespeichert()
        {
            using (var dialog = new Konfig_Inhaltsstoffe(ALLEVIO_SQL_DatabaseEntities.New(), new KlientContext(new ParameterTabelle()) { Benutzer_ID = 1 }) { aktualisiereSeiteFunctionPointer = aktualisieren })
            {
                dialog.Show();
                dialog.zeigeSchemas(null);
                // Repeats the whole creation path, so both schemas are made the same way.
                Action<string> neuesSchema = name =>
                {
                    Klick(dialog, "btn_NeuAnlage");
                    Ctl(dialog, "txt_Schema_Ausgabe").Text = name;
                    Waehle(dialog, "gv_Verfuegbare_Inh", "Kuerzel_Verf", "ZE");
                    Klick(dialog, "btn_Hinzufuegen");
                    Klick(dialog, "btn_Speichern");
                };
                neuesSchema("B41 Schema");
                // the schema is opened, its nutrient removed and the change given up; then another schema is saved
                DataGridViewRow zeile = Waehle(dialog, "gv_Schema", "Namen", "B41 Schema");
                // A left double-click (click count 2) on the schema's row opens it for editing.
                dialog.GetType().GetMethod("gv_Schema_CellMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(dialog, new object[] { null, new DataGridViewCellMouseEventArgs(0, zeile.Index, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)) });
                Waehle(dialog, "gv_Zugewiesene_Inh", "Kuerzel_Zugw", "ZE");
                Klick(dialog, "btn_Entfernen");
                // Abbrechen gives up the removal of ZE; saving the second schema afterwards must
                // not write that pending removal, so the first schema must still hold exactly ZE.
                Klick(dialog, "btn_Abbrechen");
                neuesSchema("B41 Zweites");
            }
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                Assert.Equal(new[] { "ZE" }, ctx.Inhaltsstoff_Anzeige.Where(a => a.Inhaltsstoff_Konfig.Schema_Name == "B41 Schema").Select(a => a.Inh_Kuerzel).ToArray());
        }

        [Fact]
        public void NeueErinnerungWirdMitTextUndDatumGespeichertUndAngezeigt()
        {
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                // a session whose reminder list is empty at first
                ctx.ExecuteStoreCommand("DELETE FROM \"Klient_Erinnerung\"; DELETE FROM \"ErinnerungMenge\"");
            // as the main window shows it, coming from the client search
            var erinnerungen = new UC_Erinnerungen(ALLEVIO_SQL_DatabaseEntities.New(), new KlientContext(new ParameterTabelle()) { Benutzer_ID = 1 }) { UrspungsUC = "UC_KlientenSuche" };
            // the main window asks for due reminders when it is shown, before it shows their page
            Assert.False(erinnerungen.isErinnerung_Allgemein());
            using (Zeigen(erinnerungen))
            {
                // Datei > Neue Erinnerung, Speichern, then text and date typed into its row and saved again
                erinnerungen.zeigeErinnerungen();
                // Adds an empty row, and the first save must already succeed with it.
                erinnerungen.neue_Erinnerung();
                Assert.True(erinnerungen.speichern_Daten());
                var grid = (DataGridView)Ctl(erinnerungen, "gv_Erinnerungen");
                // Exactly one row is expected, since the table was emptied.
                DataGridViewRow zeile = grid.Rows.Cast<DataGridViewRow>().Single();
                // Two days ahead, so on the 10th of a month the reminder falls on the 12th.
                DateTime datum = DateTime.Today.AddDays(2);
                foreach (var eingabe in new[] { Tuple.Create("textDataGridViewTextBoxColumn", "Arzt anrufen"), Tuple.Create("datumDataGridViewTextBoxColumn", datum.ToShortDateString()) })
                {
                    // BeginEdit returns false for a cell that can't be edited, which fails the
                    // test; EndEdit commits the typed text to the cell.
                    grid.CurrentCell = zeile.Cells[eingabe.Item1];
                    Assert.True(grid.BeginEdit(true));
                    grid.EditingControl.Text = eingabe.Item2;
                    grid.EndEdit();
                }
                Assert.True(erinnerungen.speichern_Daten());
                zeile = grid.Rows.Cast<DataGridViewRow>().Single();
                // In a custom format "/" is the current culture's date separator, so under a
                // German culture the 12th of March shows as 12.03.yyyy rather than with slashes.
                Assert.Equal(new object[] { datum.ToString("dd/MM/yyyy"), "Arzt anrufen" },
                    new[] { zeile.Cells["datumDataGridViewTextBoxColumn"].FormattedValue, zeile.Cells["textDataGridViewTextBoxColumn"].FormattedValue });
            }
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                Assert.Equal(new object[] { "Arzt anrufen", DateTime.Today.AddDays(2) }, ctx.ErinnerungMenge.ToList().Select(e => new object[] { e.Text, e.Datum }).Single());
        }

        [Fact]
        public void NeuerExternerKontaktWirdMitDerGezeigtenKategorieGespeichert()
        {
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // Extras > Kategorien externer Kontakte
                ctx.Kategorie_ExterneKontakte.AddObject(new Kategorie_ExterneKontakte { Kategoriename = "Ärzte" });
                ctx.Kategorie_ExterneKontakte.AddObject(new Kategorie_ExterneKontakte { Kategoriename = "Kliniken" });
                ctx.SaveChanges();
            }
            var kontakte = new UC_ExterneKontakte(ALLEVIO_SQL_DatabaseEntities.New(), new KlientContext(new ParameterTabelle()) { Benutzer_ID = 1 })
                { setToolstripStatusFunctionPointer = new Action<object[], bool>((namen, frei) => { }) };
            string gezeigt;
            using (Zeigen(kontakte))
            {
                // Datei > Neuer externer Kontakt, a name typed, Speichern
                kontakte.neuer_extKontakt();
                // Lets the new contact form settle before the combo box text is read.
                Application.DoEvents();
                Ctl(kontakte, "txtNachname").Text = "Erstkontakt";
                // Captured before saving so it can be compared with the category the saved row
                // points to.
                gezeigt = Ctl(kontakte, "cbKategorieAuswahl").Text;
                // The save only runs when preparing the data reported success.
                Assert.True(kontakte.vorbereiten_Daten() && kontakte.speichern_Daten());
            }
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                Externe_Kontakte kontakt = ctx.KontaktMenge.OfType<Externe_Kontakte>().Single(k => k.Nachname == "Erstkontakt");
                Assert.Equal(gezeigt, ctx.Kategorie_ExterneKontakte.Where(k => k.Kategorie_ID == kontakt.Ext_Kontakte_Kategorie_ID).Select(k => k.Kategoriename).SingleOrDefault());
            }
        }

        [Fact]
        public void ExportiertesLebensmittelWirdVomAdministratorInSeineSammlungImportiert()
        {
            // Reset because another test may have changed the static user.
            SystemVariablen.Benutzer_ID = 1;
            int lmId;
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // A private collection of type "L" owned by user 1, the source of the food to
                // export.
                var sammlung = new LM_Sammlung { SammlungName = "Backstube", Besitzer_ID = 1, Typ = "L", Oeffentlich = false, Zeitstempel = DateTime.Now };
                ctx.LM_Sammlung.AddObject(sammlung);
                ctx.SaveChanges();
                // Gives user 1 role 2 on this collection; the client context below carries the
                // same role.
                ctx.Benutzer_RollenMenge.AddObject(new Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen { Benutzer_ID = 1, Rollen_ID = 2, Sammlung_ID = sammlung.LM_Sammlung_ID });
                // The main group is attached to the first collection of type "B"; First throws if
                // the database has none.
                var hg = new BLS_Hauptgruppe { LM_HgruppeName = "Brot", LM_HGruppe_Bez = "B", LM_Sammlung_ID = ctx.LM_Sammlung.First(s => s.Typ == "B").LM_Sammlung_ID };
                var ug = new BLS_Untergruppe { LM_UgruppeName = "Vollkornbrot", LM_UGruppe_Bez = "B1", BLS_HauptgruppeMenge = hg, LM_Sammlung = sammlung };
                var brot = new BLS_LM_Inhaltstoffe { LM_Schluessel = "B100001", LM_Name = "Hafervollkornbrot", LM_Sammlung = sammlung, BLS_UntergruppeMenge = ug, GP = 50, GCAL = 230 };
                ctx.BLS_LebensmittelMenge.AddObject(brot);
                // Saving assigns the generated LM_ID used to filter the export.
                ctx.SaveChanges();
                lmId = brot.LM_ID;
            }
            // A fresh GUID keeps parallel or repeated runs from sharing the temp file.
            string datei = Path.Combine(Path.GetTempPath(), "ALLEVIO-" + Guid.NewGuid() + ".NWBLE");
            var kontext = new KlientContext(new ParameterTabelle()) { Benutzer_ID = 1, Rollen_ID = 2 };
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // The filter is built from the new ID, so for an ID of 42 it reads "it.LM_ID = 42"
                // and the export holds only this food.
                new ALLEVIO_Export(ctx, kontext).allevioExportieren(datei, "Lebensmittel", string.Empty, string.Empty, "it.LM_ID = " + lmId);
                // the database imported into has no collection of that name
                ctx.LM_Sammlung.Single(s => s.SammlungName == "Backstube").SammlungName = "Backstube alt";
                ctx.SaveChanges();
            }

            // a food file holds no users: the administrator imports it as the current user, into a new collection of the file's name
            Assert.Equal(new[] { "Lebensmittel: Hafervollkornbrot|" }, ImportFormTests.Importieren(kontext, "Lebensmittel", true, datei, "Lebensmittel", lebensmittel => { }));
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                Assert.Equal(new[] { "Backstube", "Backstube alt" }, ctx.BLS_LebensmittelMenge.Where(l => l.LM_Name == "Hafervollkornbrot").Select(l => l.LM_Sammlung.SammlungName).OrderBy(n => n).ToList());
            // Removes the export file from the temp folder.
            File.Delete(datei);
        }

        [Fact]
        public void GeoeffneteDiaetSpeichertIhreGrenzwerteInDerEinheitDerDatenbank()
        {
            int[] dach;
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // fibre is shown in thousandths of the stored amount
                ctx.ExecuteStoreCommand("UPDATE \"BLS_InhaltstoffMenge\" SET \"Telrobex_Faktor\" = 1000 WHERE \"Inh_Buchstaben\" = 'ZB'");
                // The two lowest DACH group IDs; the test needs at least two groups, else dach[1]
                // throws.
                dach = ctx.DACH_GruppeMenge.OrderBy(g => g.DACH_Gruppe_ID).Select(g => g.DACH_Gruppe_ID).Take(2).ToArray();
                var diaet = new Attribut { Attributname = "Ballaststoffreich", Attributschluessel = 220000, Kategorie_ID = 22 };
                // a lower and an upper limit of fibre, and vitamin C, which the dialog shows as a fixed text
                foreach (var vorgabe in new[] { Tuple.Create("ZB", "UR", 30000.0), Tuple.Create("ZB", "OR", 60000.0), Tuple.Create("VC", "UR", 150.0) })
                {
                    // The first save also inserts the new diet through its navigation property;
                    // later targets reuse it.
                    ctx.DiaetVorgabe.AddObject(new DiaetVorgabe { AttributMenge = diaet, Inhaltsstoff_Kuerzel = vorgabe.Item1, Bezug = vorgabe.Item2, DACH_Gruppe_ID = dach[0], Vorgabewert = vorgabe.Item3 });
                    ctx.SaveChanges();
                }
            }
            // The finally block puts the factor back even when an assertion fails, so other tests
            // see fibre in stored units again.
            try
            {
                using (var dialog = new Merkmalverwaltung(ALLEVIO_SQL_DatabaseEntities.New()) { AktualisiereSeiteFunctionPointer = aktualisieren })
                {
                    dialog.Show();
                    dialog.GetType().GetMethod("gv_Attribute_CellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(dialog, new object[] { null, new DataGridViewCellEventArgs(0, Waehle(dialog, "gv_Attribute", "attributnameDataGridViewTextBoxColumn", "Ballaststoffreich").Index) });
                    // the upper limit removed with Entf, a lower one for another group added, the diet renamed and saved
                    Waehle(dialog, "gv_DiaetVorgaben", "VorgabenTyp", "OR");
                    // Calls the key handler as if Entf were released on the selected upper limit.
                    dialog.GetType().GetMethod("gv_DiaetVorgaben_KeyUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, new KeyEventArgs(Keys.Delete) });
                    ((ComboBox)Ctl(dialog, "cb_Inhaltstoffe")).SelectedValue = "ZB";
                    ((ComboBox)Ctl(dialog, "cb_Vorgabentyp")).SelectedValue = "UR";
                    ((ComboBox)Ctl(dialog, "cb_Dachgruppen")).SelectedValue = dach[1];
                    // Typed in displayed units: 25 here stands for 25000 stored.
                    Ctl(dialog, "txt_Menge").Text = "25";
                    dialog.GetType().GetMethod("btn_hinzufuegen_Inh_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
                    // Renaming at the same time checks that the targets follow the renamed diet.
                    Ctl(dialog, "txt_Merkmal").Text = "Ballaststoffreich plus";
                    Klick(dialog, "btn_Speichern");
                }
                using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                    Assert.Equal(new[] { "VC/UR/150/" + dach[0], "ZB/UR/25000/" + dach[1], "ZB/UR/30000/" + dach[0] }, ctx.DiaetVorgabe.Where(d => d.AttributMenge.Attributname == "Ballaststoffreich plus").ToList()
                        .Select(d => d.Inhaltsstoff_Kuerzel + "/" + d.Bezug + "/" + d.Vorgabewert + "/" + d.DACH_Gruppe_ID).OrderBy(d => d));
            }
            finally
            {
                using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                    ctx.ExecuteStoreCommand("UPDATE \"BLS_InhaltstoffMenge\" SET \"Telrobex_Faktor\" = 1 WHERE \"Inh_Buchstaben\" = 'ZB'");
            }
        }

        [Fact]
        public void NeueDiaetWirdNachDemSortierenMitIhrenGrenzwertenGespeichertUndAngezeigt()
        {
            int dach;
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                dach = ctx.DACH_GruppeMenge.OrderBy(g => g.DACH_Gruppe_ID).Select(g => g.DACH_Gruppe_ID).First();
            using (var dialog = new Merkmalverwaltung(ALLEVIO_SQL_DatabaseEntities.New()) { AktualisiereSeiteFunctionPointer = aktualisieren })
            {
                dialog.Show();
                var liste = (DataGridView)Ctl(dialog, "gv_Attribute");
                // the list sorted by name, then a new diet with a lower and an upper limit of fibre saved
                dialog.GetType().GetMethod("gv_Attribute_ColumnHeaderMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null,
                    new DataGridViewCellMouseEventArgs(liste.Columns["attributnameDataGridViewTextBoxColumn"].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
                Klick(dialog, "btn_Neu");
                Ctl(dialog, "txt_Merkmal").Text = "Ballaststoffe begrenzt";
                ((CheckBox)Ctl(dialog, "ck_Diaet")).Checked = true;
                foreach (var vorgabe in new[] { Tuple.Create("UR", "20"), Tuple.Create("OR", "40") })
                {
                    ((ComboBox)Ctl(dialog, "cb_Inhaltstoffe")).SelectedValue = "ZB";
                    ((ComboBox)Ctl(dialog, "cb_Vorgabentyp")).SelectedValue = vorgabe.Item1;
                    ((ComboBox)Ctl(dialog, "cb_Dachgruppen")).SelectedValue = dach;
                    // Typed as text; with the ZB factor back at 1 the values are stored as typed.
                    Ctl(dialog, "txt_Menge").Text = vorgabe.Item2;
                    // Adds the limit to the new diet's target list; the loop adds a lower and then
                    // an upper limit.
                    dialog.GetType().GetMethod("btn_hinzufuegen_Inh_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
                }
                Klick(dialog, "btn_Speichern");
                // After saving the sorted list must still show the new diet.
                Assert.Contains("Ballaststoffe begrenzt", liste.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["attributnameDataGridViewTextBoxColumn"].Value));
            }
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                Assert.Equal(new[] { "ZB/OR/40/" + dach, "ZB/UR/20/" + dach }, ctx.DiaetVorgabe.Where(d => d.AttributMenge.Attributname == "Ballaststoffe begrenzt").ToList()
                    .Select(d => d.Inhaltsstoff_Kuerzel + "/" + d.Bezug + "/" + d.Vorgabewert + "/" + d.DACH_Gruppe_ID).OrderBy(d => d));
        }

        [Fact]
        public void AbgebrocheneAenderungEinerSammlungWirdMitEinerAnderenNichtGespeichert()
        {
            // Two fresh collections, one for the given-up edit and one for the saved edit.
            ProgrammTests.AnlegenSammlung("Abbruch Dips");
            ProgrammTests.AnlegenSammlung("Abbruch Brot");
            using (var dialog = new Sammlungsverwaltung(ALLEVIO_SQL_DatabaseEntities.New(), new KlientContext(new ParameterTabelle()) { Benutzer_ID = 1 }) { aktualisiereSeiteFunctionPointer = aktualisieren })
            {
                dialog.Show();
                // Fills the list with collections of type "L".
                dialog.zeigeSammlung("L");
                var liste = (ListBox)Ctl(dialog, "lb_Sammlungen");
                // Each entry holds the collection name, the text typed, the button pressed and the
                // text expected in the box afterwards: empty after Abbrechen, kept after
                // Speichern.
                foreach (var eingabe in new[] { Tuple.Create("Abbruch Dips", "verworfen", "btn_Abbrechen", ""), Tuple.Create("Abbruch Brot", "Brot und Brötchen", "btn_Speichern", "Brot und Brötchen") })
                {
                    // Selects the list item by its collection entity, not by its displayed text.
                    liste.SelectedItem = liste.Items.Cast<LM_Sammlung>().Single(l => l.SammlungName == eingabe.Item1);
                    Klick(dialog, "btn_Bearbeiten");
                    ProgrammTests.Tippe(dialog, "txt_Beschreibung", eingabe.Item2);
                    Klick(dialog, eingabe.Item3);
                    Assert.Equal(eingabe.Item4, Ctl(dialog, "txt_Beschreibung").Text);
                }
            }
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                Assert.Equal(new[] { "Abbruch Brot/Brot und Brötchen", "Abbruch Dips/" }, ctx.LM_Sammlung.Where(l => l.SammlungName.StartsWith("Abbruch")).OrderBy(l => l.SammlungName).ToList().Select(l => l.SammlungName + "/" + l.Bemerkung));
        }
    }
}

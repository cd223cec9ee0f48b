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
        private readonly List<string> geschlosseneDialoge = new List<string>();
        private readonly Timer dialogSchliesser = new Timer { Interval = 300 };
        private Hauptfenster fenster;

        private readonly System.Globalization.CultureInfo kultur = System.Threading.Thread.CurrentThread.CurrentCulture;

        public ProgrammTests()
        {
            // the program reads dates as written in German (dd.MM.yyyy)
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            // Closes every dialog a step opens, so that the test goes on; the titles are kept.
            dialogSchliesser.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !f.IsDisposed).ToList())
                {
                    geschlosseneDialoge.Add(form.Text + "|" + form.GetType().Name + "|" + string.Join("/", form.Controls.Cast<Control>().Select(c => c.Text)) + "|" + string.Join("/", form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(form))));
                    form.AutoValidate = AutoValidate.Disable;
                    form.BeginInvoke(new Action(() => { form.DialogResult = DialogResult.Cancel; form.Close(); }));
                }
            };
        }

        public void Dispose()
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = kultur;
            dialogSchliesser.Dispose();
            if (fenster != null)
                fenster.Dispose();
        }

        private static object feld(object objekt, string name)
        {
            return objekt.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(objekt);
        }

        /// <summary>Creates the main window as the start does after a passing licence check.</summary>
        private Hauptfenster NeuesHauptfenster()
        {
            ALLEVIO_SQL_DatabaseEntities context = ALLEVIO_SQL_DatabaseEntities.New();
            SystemVariablen.Benutzer_ID = Program.gibBenutzer_ID(context);
            fenster = new Hauptfenster(context, new KlientContext(new ParameterTabelle()) { Benutzer_ID = SystemVariablen.Benutzer_ID });
            dialogSchliesser.Start();
            fenster.Show();
            Application.DoEvents(); // Shown: reminders or the client search
            return fenster;
        }

        private static int AnlegenKlient(string nachname)
        {
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var admin = ctx.KontaktMenge.OfType<Benutzer>().Single(b => b.Kontakt_ID == 1);
                // filled as UC_Kontaktdaten.neuer_Klient fills a new client
                var klient = new Klient { Anrede = "Frau", Vorname = "Greta", Nachname = nachname, Zeitstempel = DateTime.Now, Geburtstag = new DateTime(1975, 3, 2), IstMaennlich = false,
                    Beruf = "", Email = "", Adresszusatz = "", FaxNr = "", Freitext = "", Geburtsname = "", Handy = "", Krankenkasse = "", Land = "Deutschland", Ort = "Berlin",
                    PLZ = "10115", Strasse = "Weg 1", Telefon = "", Titel = "", Versicherungs_Nr = "", Krankenkassen_Nr = 0, Krankenkasse_GueltigBis = DateTime.Today };
                ctx.KontaktMenge.AddObject(klient);
                ctx.Benutzer_RollenMenge.AddObject(new Benutzer_Klienten_Rollen { Rollen_ID = 2, KontaktMenge_Benutzer = admin, KontaktMenge_Klient = klient });
                ctx.SaveChanges();
                SpeichereGrundparameter(ctx, klient.Kontakt_ID);
                return klient.Kontakt_ID;
            }
        }

        /// <summary>
        /// The basic parameters, saved by the dialog that follows a new client's first save (they are its first
        /// appointments, so a later save does not ask again).
        /// </summary>
        internal static void SpeichereGrundparameter(ALLEVIO_SQL_DatabaseEntities ctx, int kontakt_ID)
        {
            using (var grundparameter = new Grundparameter(ctx, new KlientContext(new ParameterTabelle()) { Kontakt_ID = kontakt_ID, Benutzer_ID = 1 })
                { aktualisiereSeiteFunctionPointer = new Action<Control, List<Aktualisieren>>((s, f) => { }) })
            {
                ((TextBox)feld(grundparameter, "txt_Gewicht")).Text = "68";
                ((TextBox)feld(grundparameter, "txt_Groesse")).Text = "170";
                ((TextBox)feld(grundparameter, "txt_PAL")).Text = "1,4";
                grundparameter.GetType().GetMethod("btn_Speichern_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grundparameter, new object[] { null, EventArgs.Empty });
            }
        }

        private void OeffneKlientUeberSuche(string suchtext)
        {
            UC_KlientenSuche suche = fenster.KlientenSuche;
            fenster.zeigeSeite(suche);
            ((TextBox)feld(suche, "txtSuche")).Text = suchtext;
            suche.btnSuche_Click(this, EventArgs.Empty);
            suche.GetType().GetMethod("sendValuesToMain", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(suche, null);
        }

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
            Assert.False(LizenzFeatures.IstGVlizenz || LizenzFeatures.IstNetzwerklizenz || LizenzFeatures.IstTestlizenz || LizenzFeatures.IstUpgradelizenz || LizenzFeatures.IstLightlizenz);
        }

        [Fact]
        public void Klient_wird_gesucht_und_in_die_Kontaktdaten_geoeffnet()
        {
            int klientId = AnlegenKlient("Sucherin");
            NeuesHauptfenster();

            OeffneKlientUeberSuche("Sucherin");
            Assert.Same(fenster.Kontaktdaten, feld(fenster, "aktiveSeite"));
            Assert.Contains("Greta Sucherin", fenster.Text);

            // the name changed in the data screen is saved by the main window
            TextBox nachname = (TextBox)feld(fenster.Kontaktdaten, "txtNachname");
            Assert.Equal("Sucherin", nachname.Text);
            nachname.Text = "Gesuchte";
            nachname.DataBindings[0].WriteValue(); // as on leaving the box
            fenster.toolStripSpeichern_Click(this, EventArgs.Empty);
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                Assert.Equal("Gesuchte", ctx.KontaktMenge.OfType<Klient>().Single(k => k.Kontakt_ID == klientId).Nachname);
        }

        [Fact]
        public void Jede_Seite_oeffnet_fuer_den_Klienten_einer_Erinnerung()
        {
            int klientId = AnlegenKlient("Erinnerte");
            NeuesHauptfenster();
            // ErinnerungFunctionPointer: opens the reminder's client and jumps to the named screen
            fenster.Erinnerungen.ErinnerungFunctionPointer.DynamicInvoke("UC_Verzehrsprotokoll", klientId, "Termin");
            Assert.Same(fenster.Verzehrsprotokoll, feld(fenster, "aktiveSeite"));
            Assert.Contains("Greta Erinnerte", fenster.Text);

            HashSet<object> gezeigt = new HashSet<object>();
            foreach (ToolStripMenuItem eintrag in ((ToolStripMenuItem)feld(fenster, "menueSeiten")).DropDownItems.Cast<ToolStripMenuItem>())
            {
                Assert.True(eintrag.Enabled, eintrag.Text);
                eintrag.PerformClick();
                gezeigt.Add(feld(fenster, "aktiveSeite"));
                Assert.Contains(feld(fenster, "aktiveSeite"), ((Panel)feld(fenster, "inhalt")).Controls.Cast<Control>());
            }
            Assert.Equal(14, gezeigt.Count);
        }

        [Fact]
        public void Werkzeugleiste_wird_von_den_Seiten_geschaltet()
        {
            NeuesHauptfenster();
            ToolStrip werkzeugleiste = (ToolStrip)feld(fenster, "werkzeugleiste");
            Assert.False(werkzeugleiste.Items["Rechte speichern"].Enabled);
            fenster.zeigeSeite(fenster.Rechteverwaltung);
            fenster.Rechteverwaltung.starten_Bearbeiten();
            Assert.True(werkzeugleiste.Items["Rechte speichern"].Enabled);
            Assert.True(werkzeugleiste.Items["Bearbeiten abbrechen"].Enabled);
        }

        [Fact]
        public void Jeder_Menuedialog_oeffnet()
        {
            AnlegenKlient("Menue");
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                ctx.Zusatzstoffe.AddObject(new Zusatzstoffe { Zusatzstoff_Bez = "Farbstoff", Kennziffer = 1, Kurzbezeichnung = "F" });
                // two recipe collections of the user (Gruppen shows the first by name), one with a group and a recipe, and a recipe template (Rezeptdokument)
                var admin = ctx.KontaktMenge.OfType<Benutzer>().Single(b => b.Kontakt_ID == 1);
                var suppen = new LM_Sammlung { SammlungName = "Suppen", Besitzer_ID = 1, Typ = "R", Oeffentlich = true, Zeitstempel = DateTime.Now };
                ctx.Benutzer_RollenMenge.AddObject(new Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen { Rollen_ID = 2, KontaktMenge_Benutzer = admin, LM_Sammlung = suppen });
                ctx.Benutzer_RollenMenge.AddObject(new Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen { Rollen_ID = 2, KontaktMenge_Benutzer = admin,
                    LM_Sammlung = new LM_Sammlung { SammlungName = "Aufläufe", Besitzer_ID = 1, Typ = "R", Oeffentlich = true, Zeitstempel = DateTime.Now } });
                var bls = ctx.LM_Sammlung.First(s => s.Typ == "B");
                var hg = new BLS_Hauptgruppe { LM_HgruppeName = "Suppen", LM_HGruppe_Bez = "S", LM_Sammlung_ID = bls.LM_Sammlung_ID };
                var eintoepfe = new BLS_Untergruppe { LM_UgruppeName = "Eintöpfe", LM_UGruppe_Bez = "S1", BLS_HauptgruppeMenge = hg, LM_Sammlung = suppen };
                var linsen = new BLS_LM_Inhaltstoffe { LM_Schluessel = "S110000", LM_Name = "Linsen", LM_Sammlung = bls, BLS_UntergruppeMenge = eintoepfe, GP = 100, GP_Einheit = ctx.GP_Einheit.First(), GCAL = 90 };
                var linsensuppe = new BLS_LM_Inhaltstoffe { LM_Schluessel = "R000050", LM_Name = "Linsensuppe", IstRezept = true, LM_Sammlung = suppen, BLS_UntergruppeMenge = eintoepfe, GP = 100, GP_Einheit = ctx.GP_Einheit.First(), GCAL = 90 };
                linsensuppe.Rezept = new Rezept { PersonenAnzahl = 1, Beschreibung = "Linsen", Gesamtgewicht = 100 };
                linsensuppe.Rezept.RZ_Aufbau.Add(new RZ_Aufbau_Lebensmittel { Position = 1, Menge = 100, BLS_LebensmittelMenge = linsen });
                ctx.BLS_LebensmittelMenge.AddObject(linsensuppe);
                ctx.VorlagenMenge.AddObject(new VorlagenMenge { Dateiname = "Rezept.odt", Inhalt = new byte[1], Kategorie = "R", ZeitStempel = DateTime.Now, Besitzer_ID = 1, Oeffentlich = true });
                ctx.SaveChanges();
            }
            NeuesHauptfenster();
            OeffneKlientUeberSuche("Menue");
            // the recipe is opened as the user does: found in the food search, opened from its context menu
            fenster.zeigeSeite(fenster.LMSuche);
            fenster.LMSuche.ZeigeSuche("Linsensuppe");
            object ergebnisse = feld(fenster.LMSuche, "gridAnsicht");
            ((DataGridView)feld(ergebnisse, "dgvErgebnis")).Rows[0].Selected = true;
            ((ToolStripMenuItem)feld(ergebnisse, "tsiOeffnen")).PerformClick();
            Assert.Same(fenster.Rezeptverwaltung, feld(fenster, "aktiveSeite"));
            List<string> gruppen = new List<string>();
            dialogSchliesser.Tick += (s, e) => gruppen.AddRange(Application.OpenForms.OfType<Untergruppenverwaltung>()
                .Select(d => ((ComboBox)feld(d, "cb_sammlungstyp")).Text + "|" + ((TextBox)feld(d, "txt_Sammlungstyp")).Text));
            foreach (string menue in new[] { "menueAuswertung", "menueExtras" })
            {
                foreach (ToolStripMenuItem eintrag in ((ToolStripMenuItem)feld(fenster, menue)).DropDownItems)
                {
                    IEnumerable<ToolStripMenuItem> dialoge = eintrag.DropDownItems.Count > 0 ? eintrag.DropDownItems.Cast<ToolStripMenuItem>() : new[] { eintrag };
                    // closing the licence dialog ends the application when no licence is valid: it comes last
                    foreach (ToolStripMenuItem dialog in dialoge.Where(d => d.Text != "Lizenzen verwalten"))
                    {
                        int vorher = geschlosseneDialoge.Count;
                        dialog.PerformClick();
                        // "Rezepte neu berechnen" opens nothing: it recomputes the own foods and recipes at once
                        Assert.True(dialog.Text == "Rezepte neu berechnen" ? geschlosseneDialoge.Count == vorher : geschlosseneDialoge.Count > vorher, dialog.Text);
                    }
                }
            }
            // Gruppen selects the first of them and shows its type (without a collection, only a hint)
            Assert.Equal("Aufläufe|Rezeptsammlung", gruppen.First());
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                Assert.StartsWith("BLS 3.02", ctx.LM_Sammlung.First(s => s.Typ == "B").SammlungName);

            ToolStripMenuItem lizenzen = ((ToolStripMenuItem)feld(fenster, "menueExtras")).DropDownItems.Cast<ToolStripMenuItem>().Single(d => d.Text == "Lizenzen verwalten");
            lizenzen.PerformClick();
            // the licence dialog was shown; on its closing the licence check, which the stand-in always fails, ends the application
            Assert.Contains(geschlosseneDialoge, d => d.Contains("|Registrierung|"));
            Assert.Contains(geschlosseneDialoge, d => d.Contains("Sie haben keine gültige Lizenz"));
            Assert.True(fenster.IsDisposed);
        }

        [Fact]
        public void Gruppen_neues_Lebensmittel_und_Rezept_ohne_Sammlung_geben_einen_Hinweis()
        {
            int benutzer_ID;
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // a new user, filled as the schema's administrator, has no collection yet
                var neu = new Benutzer { Anrede = "Frau", Nachname = "Neu", Zeitstempel = DateTime.Now, Benutzername = "Neu", Passwort = "", Suche_Pro_Menge = 100, Suche_Pro_Einheit = "g", Suche_Tab = "",
                    Suche_Max_Treffer = 500, Anzeige_Schema = 1, Rezept_Schema = 1, Erinnerungstage = 7, Erinnerungstage_Geburtstag = 7, SMTP_Server = "", SMTP_Port = 25, SMTP_Username = "", SMTP_Passwort = "" };
                ctx.KontaktMenge.AddObject(neu);
                ctx.SaveChanges();
                benutzer_ID = neu.Kontakt_ID;
            }
            int angemeldet = SystemVariablen.Benutzer_ID;
            SystemVariablen.Benutzer_ID = benutzer_ID; // as the start sets it
            try
            {
                fenster = new Hauptfenster(ALLEVIO_SQL_DatabaseEntities.New(), new KlientContext(new ParameterTabelle()) { Benutzer_ID = benutzer_ID });
                dialogSchliesser.Start();
                fenster.Show();
                Application.DoEvents();
                ((ToolStripMenuItem)feld(fenster, "menueExtras")).DropDownItems.Cast<ToolStripMenuItem>().Single(d => d.Text == "Gruppen").PerformClick();
                Assert.Contains("Es ist keine Sammlung vorhanden", geschlosseneDialoge.Last());
                foreach (string neu in new[] { "Neues Lebensmittel", "Neues Rezept" })
                {
                    ((ToolStripMenuItem)feld(fenster, "menueDatei")).DropDownItems.Cast<ToolStripItem>().Single(d => d.Text == neu).PerformClick();
                    Assert.Contains("Bitte legen Sie vorab eine Sammlung an", geschlosseneDialoge.Last());
                }
            }
            finally
            {
                SystemVariablen.Benutzer_ID = angemeldet;
            }
        }

        [Fact]
        public void Optionen_speichern_den_Dokumentenpfad()
        {
            string alterPfad = Settings.Default.DokumentenPfad;
            string pfad = Path.Combine(Path.GetTempPath(), "ALLEVIO-Dokumente");
            try
            {
                Optionen optionen = new Optionen();
                optionen.felder["DokumentenPfad"].Text = pfad;
                optionen.speichern();
                Assert.Equal(pfad, new Settings().DokumentenPfad);
            }
            finally
            {
                Settings.Default.DokumentenPfad = alterPfad;
                Settings.Default.Save();
            }
        }

        [Fact]
        public void Karte_einlesen_legt_den_Klienten_der_Karte_an()
        {
            // a KVK image for the card terminal stand-in (see KartenTests): name, birth date, insurer
            string kartendatei = Path.GetTempFileName();
            MemoryStream felder = new MemoryStream();
            foreach (string wert in new[] { "\x80" + "AOK Berlin", "\x81" + "1234567", "\x82" + "987654321", "\x83" + "1000", "\x85Karla", "\x87Kartenfrau", "\x88" + "24121969", "\x8D" + "1230" })
            {
                felder.WriteByte((byte)wert[0]);
                felder.WriteByte((byte)(wert.Length - 1));
                felder.Write(Encoding.ASCII.GetBytes(wert.Substring(1)), 0, wert.Length - 1);
            }
            byte[] speicher = new[] { (byte)0x60, (byte)felder.Length }.Concat(felder.ToArray()).ToArray();
            File.WriteAllBytes(kartendatei, new[] { (byte)0, (byte)(speicher.Length >> 8), (byte)speicher.Length }.Concat(speicher).ToArray());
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
                Assert.True(fenster.Kontaktdaten.pruefen_Neudaten());
                // saved through the main window: a KVK carries no sex, so the screen refuses the
                // empty salutation until the user picks one
                Func<bool> gespeichert = () => { using (var ctx = ALLEVIO_SQL_DatabaseEntities.New()) return ctx.KontaktMenge.OfType<Klient>().Any(k => k.Nachname == "Kartenfrau" && k.Vorname == "Karla" && k.Geburtstag == new DateTime(1969, 12, 24)); };
                fenster.toolStripSpeichern_Click(this, EventArgs.Empty);
                Assert.False(gespeichert());
                ((ComboBox)feld(fenster.Kontaktdaten, "cbAnrede")).SelectedItem = "Frau";
                fenster.toolStripSpeichern_Click(this, EventArgs.Empty);
                Assert.True(gespeichert());
                // then the basic parameters of the new client; cancelled, they leave it without height and weight, which the
                // targets screen cannot save when it updates for the new client (its error, the client stays saved)
                Assert.Equal(new[] { "Standardparameter-Anlage", "Fehler" }, geschlosseneDialoge.Select(d => d.Split('|')[0]));
            }
            finally
            {
                File.Delete(kartendatei);
            }
        }

        #region Issue 18

        [Fact]
        public void Start_setzt_Temp_fuer_die_Vorlagen_der_Exporte()
        {
            string vorher = Environment.GetEnvironmentVariable("Temp");
            Environment.SetEnvironmentVariable("Temp", null); // as on Linux
            try
            {
                // started with /Register_license the licence check fails at once and the start ends
                typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new[] { "/Register_license" } });
                Assert.Equal(Path.GetTempPath() + "\\Vorlage.xlsx", Environment.ExpandEnvironmentVariables("%Temp%\\Vorlage.xlsx"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("Temp", vorher);
            }
        }

        [Fact]
        public void Sicherung_schreibt_eine_Datei_die_der_Import_liest_leere_Auswahl_nichts()
        {
            AnlegenKlient("Gesicherte");
            NeuesHauptfenster();
            ToolStripItemCollection export = ((ToolStripMenuItem)((ToolStripMenuItem)feld(fenster, "menueDatei")).DropDownItems.Cast<ToolStripItem>().Single(d => d.Text == "Export")).DropDownItems;
            // no row chosen in the client search: no file is asked for
            fenster.zeigeSeite(fenster.KlientenSuche);
            ((DataGridView)feld(fenster.KlientenSuche, "gvSuche")).ClearSelection();
            export.Cast<ToolStripItem>().Single(d => d.Text == "Klienten der Suche").PerformClick();
            Assert.Empty(geschlosseneDialoge);

            // the backup into the file given to the save dialog (Mono's FileDialog form)
            string datei = Path.Combine(Path.GetTempPath(), "ALLEVIO-" + Guid.NewGuid() + ".NWBBACKUP");
            using (Timer dateiwahl = new Timer { Interval = 300 })
            {
                dateiwahl.Tick += (s, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name == "DialogForm").ToList())
                    {
                        object dateiDialog = feld(dialog, "owner");
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dateiDialog)).Text = datei;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dateiDialog)).PerformClick();
                    }
                };
                dialogSchliesser.Stop();
                dateiwahl.Start();
                export.Cast<ToolStripItem>().Single(d => d.Text == "Sicherung").PerformClick();
            }
            try
            {
                // read as the import form reads the file it shows
                ObjectToSerialize gelesen = (ObjectToSerialize)new Serializer().DeSerializeObject(datei, (prozent, mitteilung) => { });
                Assert.Equal("Sicherung", gelesen.Sicherungstyp);
                Assert.Contains(gelesen.Klient, k => k.Nachname == "Gesicherte");
            }
            finally
            {
                File.Delete(datei);
            }
        }

        [Fact]
        public void Menuedialog_wird_nach_dem_Schliessen_freigegeben()
        {
            NeuesHauptfenster();
            List<Form> gezeigt = new List<Form>();
            dialogSchliesser.Tick += (s, e) => gezeigt.AddRange(Application.OpenForms.Cast<Form>().Where(f => f.Modal));
            ((ToolStripMenuItem)feld(fenster, "menueExtras")).DropDownItems.Cast<ToolStripMenuItem>().Single(d => d.Text == "Kategorien externer Kontakte").PerformClick();
            Assert.True(Assert.Single(gezeigt.Distinct()).IsDisposed);
        }

        #endregion

        #region Issue 20

        [Fact]
        public void Neuer_Klient_wird_mit_Land_gespeichert_und_die_Seite_verlassen()
        {
            NeuesHauptfenster();
            ((ToolStripMenuItem)feld(fenster, "menueDatei")).DropDownItems.Cast<ToolStripItem>().Single(d => d.Text == "Neuer Klient").PerformClick();
            ((TextBox)feld(fenster.Kontaktdaten, "txtNachname")).Text = "Neuland";
            // the basic parameters that the first save asks for (its first dialog) are given and saved
            Timer grundparameter = new Timer { Interval = 100 };
            grundparameter.Tick += (s, e) =>
            {
                grundparameter.Stop();
                dialogSchliesser.Start();
                Grundparameter dialog = Application.OpenForms.OfType<Grundparameter>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                ((TextBox)feld(dialog, "txt_Gewicht")).Text = "68";
                ((TextBox)feld(dialog, "txt_Groesse")).Text = "170";
                ((TextBox)feld(dialog, "txt_PAL")).Text = "1,4";
                dialog.GetType().GetMethod("btn_Speichern_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
            };
            dialogSchliesser.Stop();
            grundparameter.Start();
            fenster.toolStripSpeichern_Click(this, EventArgs.Empty);
            // saved with the country the screen selects (the list's name for Germany)
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                Assert.Equal(new System.Globalization.RegionInfo("DE").DisplayName, ctx.KontaktMenge.OfType<Klient>().Single(k => k.Nachname == "Neuland").Land);
            Assert.Empty(geschlosseneDialoge);
            // the saved client's page is left for the search
            Assert.True(fenster.zeigeSeite(fenster.KlientenSuche));
        }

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
            Assert.Equal(0, filter.Rows.Count);
            Assert.DoesNotContain(geschlosseneDialoge, d => d.Contains("Merkmal wurde bereits hinzugefügt"));
            // a user's choice: the item selected and committed
            merkmale.SelectedIndex = 0;
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(merkmale, new object[] { EventArgs.Empty });
            Assert.Equal(merkmale.Text, filter.Rows[0].Cells[1].Value);
        }

        [Fact]
        public void Karte_einlesen_ohne_Karte_meldet_den_Fehler()
        {
            Environment.SetEnvironmentVariable("ALLEVIO_KARTENDATEI", Path.Combine(Path.GetTempPath(), "keine-Karte"));
            NeuesHauptfenster();
            fenster.karteEinlesen();
            Assert.Contains(geschlosseneDialoge, d => d.StartsWith("Karte einlesen|") && d.Contains("nicht behebbarer Übertragungsfehler"));
        }

        #endregion

        #region Issue 18 Zusatzstoffe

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
                    ausgewaehlt.Add(((TextBox)feld(dialog, "txbBezeichnung")).Text + "|" + ((DataGridView)feld(dialog, "dgvZusatzstoffe")).SelectedRows.Count);
                }
            };
            // the grid rebinds when its handle is created: the row chosen before must not stay selected, else showing and Dispose throw
            ((ToolStripMenuItem)feld(fenster, "menueExtras")).DropDownItems.Cast<ToolStripMenuItem>().Single(d => d.Text == "Zusatzstoffe").PerformClick();
            Assert.Equal("Gluten|1", ausgewaehlt.First());
            Assert.True(Assert.Single(gezeigt.Distinct()).IsDisposed);
            Assert.DoesNotContain(geschlosseneDialoge, d => !d.Contains("|Zusatzstoffeverwaltung|"));
        }

        #endregion

        #region Issue 22

        [Fact]
        public void Verzehrprotokoll_mit_Zeilen_gibt_den_Speisenplan_frei_und_die_nie_gezeigte_Analyse_ist_fuer_die_Exporte_bereit()
        {
            int klientId = AnlegenKlient("Protokollantin");
            DateTime montag = DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7));
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var bls = ctx.LM_Sammlung.First(s => s.Typ == "B");
                var ug = new BLS_Untergruppe { LM_UgruppeName = "Quark", LM_UGruppe_Bez = "Q1", LM_Sammlung = bls,
                    BLS_HauptgruppeMenge = new BLS_Hauptgruppe { LM_HgruppeName = "Milch", LM_HGruppe_Bez = "Q", LM_Sammlung_ID = bls.LM_Sammlung_ID } };
                var quark = new BLS_LM_Inhaltstoffe { LM_Schluessel = "Q100000", LM_Name = "Quark", LM_Sammlung = bls, BLS_UntergruppeMenge = ug, GP = 100, GP_Einheit = ctx.GP_Einheit.First(), ZE = 12 };
                // the protocol's row and what was eaten on two days of the shown week
                ctx.VP_Vorlage.AddObject(new VP_Vorlage_Lebensmittel { Klient_ID = klientId, BLS_LebensmittelMenge = quark, Position = 1, istAktiv = true });
                ctx.VP_Aufbau.AddObject(new VP_Aufbau { Klient_ID = klientId, BLS_LebensmittelMenge = quark, Menge = 250, Datum = montag });
                ctx.VP_Aufbau.AddObject(new VP_Aufbau { Klient_ID = klientId, BLS_LebensmittelMenge = quark, Menge = 150, Datum = montag.AddDays(1) });
                ctx.SaveChanges();
            }
            NeuesHauptfenster();
            OeffneKlientUeberSuche("Protokollantin");
            fenster.zeigeSeite(fenster.Verzehrsprotokoll);
            Application.DoEvents(); // the grid selects its first row
            ToolStrip werkzeugleiste = (ToolStrip)feld(fenster, "werkzeugleiste");
            Assert.True(werkzeugleiste.Items["VP exportieren"].Enabled);
            Assert.True(werkzeugleiste.Items["Speisenplan aus Verzehrprotokol"].Enabled);
            // "VP exportieren" and the plan analyses read the schema chosen on the analysis page, which was never shown
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
                Assert.Equal(Queries.gibAnzeigeOptionen(ctx, SystemVariablen.Benutzer_ID).Standardtabellenschema, fenster.Analyse.SchemaID);
        }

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
            ALLEVIO_SQL_DatabaseEntities context = (ALLEVIO_SQL_DatabaseEntities)feld(fenster, "context");
            KlientContext klientContext = (KlientContext)feld(fenster, "klientContext");
            // made as Auswertung > Sitzungsprotokoll makes it, then Übernehmen
            using (var dialog = new Auswertungszeitraum_Sitzungsprotokoll(context, klientContext, context.KontaktMenge.OfType<Benutzer>().First(b => b.Kontakt_ID == klientContext.Benutzer_ID),
                context.KontaktMenge.OfType<Klient>().First(k => k.Kontakt_ID == klientContext.Kontakt_ID)))
            {
                dialog.Show();
                dialog.GetType().GetMethod("btnUebernehmen_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
            }
            Assert.Contains(geschlosseneDialoge, d => d.StartsWith("Fehlende Vorlage|") && d.Contains("Es sind keine Vorlagen vorhanden."));
        }

        #endregion
    }
}

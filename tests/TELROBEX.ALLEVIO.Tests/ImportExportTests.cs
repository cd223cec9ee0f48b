/*
 * Tests the reference data imports (BLS archive, GV reference values, sport energy values,
 * additives, and protocol templates found through a matching table), the backup export of clients,
 * the serial letter and the import of the older text format, all against the shared database of
 * the "Datenbank" collection. Each test writes its input files into a temporary folder of its own,
 * runs the importer or exporter on them, and reads the outcome back through a fresh entity context
 * or from the deserialized backup. The database is built only once for the whole collection, so
 * most tests pick keys and names of their own and select only those rows when they check.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml.Packaging;
using Ionic.Zip;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.ImportExport;
using TELROBEX.ALLEVIO.Lib;
using Xunit;

namespace TELROBEX.ALLEVIO.Tests
{
    /// <summary>Part 004: reference data import, the older version's import and the backup export.</summary>
    [Collection("Datenbank")]
    public class ImportExportTests : IDisposable
    {
        /// <summary>
        /// The GUID gives each instance a folder of its own. xUnit makes a new instance for every
        /// test, so no test sees another test's files.
        /// </summary>
        private readonly string verzeichnis = Path.Combine(Path.GetTempPath(), "ImportExportTests-" + Guid.NewGuid());

        /// <summary>
        /// The fixture argument is not used here; the constructor only creates the working folder.
        /// </summary>
        public ImportExportTests(DatenbankFixture fixture)
        {
            Directory.CreateDirectory(verzeichnis);
        }

        public void Dispose()
        {
            // The recursive delete removes every archive, CSV file and backup the test left
            // behind. It runs after every test, whether it passed or failed.
            Directory.Delete(verzeichnis, true);
        }

        /// <summary>The BLS archive as importBLS reads it: one tab-separated Windows-1252 text in an AES zip, nutrient keys as headers.</summary>
        private string BlsArchiv(params string[] zeilen)
        {
            // Header order is the four fixed columns, then the nutrient keys in the order
            // NewInhaltstoffeDictionary yields them. BlsZeile depends on getting that same order,
            // so that each value lands under its own header.
            var kopf = new[] { "SBLS", "ST", "STE", "GP" }.Concat(new BLS_LM_Inhaltstoffe().NewInhaltstoffeDictionary().Keys);
            string pfad = Path.Combine(verzeichnis, "BLS.zip");
            using (ZipFile zip = new ZipFile())
            {
                zip.Password = "ZIP_PASSWORD_PLACEHOLDER";
                zip.Encryption = EncryptionAlgorithm.WinZipAes256;
                // The archive holds one entry. Header and rows are joined with CRLF, with no line
                // break after the last row, and encoded as Windows-1252.
                zip.AddEntry("BLS_3.02.txt", Encoding.GetEncoding(1252).GetBytes(string.Join("\t", kopf) + "\r\n" + string.Join("\r\n", zeilen)));
                zip.Save(pfad);
            }
            return pfad;
        }

        /// <summary>One food row: every nutrient 0 except the given ones.</summary>
        private static string BlsZeile(string schluessel, string name, double gp, Dictionary<string, string> werte)
        {
            // For each nutrient key, in header order, the given string is used, otherwise "0".
            // Values stay strings, so a test can put in one that does not parse, such as "k.A.".
            var felder = new BLS_LM_Inhaltstoffe().NewInhaltstoffeDictionary().Keys.Select(k => werte.ContainsKey(k) ? werte[k] : "0");
            // Columns are key, name, the name plus " (engl.)", and then GP in invariant culture,
            // so a fraction would get a dot and not a comma. The nutrient fields follow.
            return schluessel + "\t" + name + "\t" + name + " (engl.)\t" + gp.ToString(CultureInfo.InvariantCulture) + "\t" + string.Join("\t", felder);
        }

        [Fact]
        public void BlsImportLegtZweiLebensmittelMitIhrenNaehrstoffenAn()
        {
            // X910000 has GP 250 and five nutrients set. X920000 has GP 0, to cover the zero case
            // checked further down.
            string archiv = BlsArchiv(
                BlsZeile("X910000", "Gemüsebrühe", 250, new Dictionary<string, string> { { "ZK", "1.5" }, { "FS", "2" }, { "FU", "1.5" }, { "FP", "0.5" }, { "MNA", "400" } }),
                BlsZeile("X920000", "Linsensuppe", 0, new Dictionary<string, string> { { "ZF", "6.25" }, { "ZK", "0.5" }, { "ZB", "1" }, { "KPON", "0.25" } }));

            BLS_Import.importBLS(archiv, null, 0);

            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // Only the two test keys are read, sorted by key. So lm[0] is always X910000 and
                // lm[1] is X920000, whatever else the BLS collection holds.
                var lm = ctx.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>().Where(l => l.LM_Schluessel == "X910000" || l.LM_Schluessel == "X920000").OrderBy(l => l.LM_Schluessel).ToList();
                Assert.Equal(new[] { "Gemüsebrühe", "Linsensuppe" }, lm.Select(l => l.LM_Name));
                Assert.All(lm, l => Assert.Equal("B", l.LM_Sammlung.Typ));
                // Subgroup and main group are expected to be the first two characters and the
                // first character of the key: X910000 gives X9 and X.
                Assert.Equal("X9", lm[0].BLS_UntergruppeMenge.LM_UGruppe_Bez);
                Assert.Equal("X", lm[0].BLS_UntergruppeMenge.BLS_HauptgruppeMenge.LM_HGruppe_Bez);
                Assert.Equal(1.5, lm[0].ZK);
                // The expected 4.0 equals FS 2 + FU 1.5 + FP 0.5 from the first row. Further down,
                // 1.75 equals ZK 0.5 + ZB 1 + KPON 0.25 from the second row.
                Assert.Equal(4.0, lm[0].FSUP);
                Assert.Equal(1000.0, lm[0].GMKOV);
                Assert.Equal(250.0, lm[0].GP);
                Assert.Equal(6.25, lm[1].ZF);
                Assert.Equal(1.75, lm[1].ZKZB);
                // GP 0 becomes one gram
                Assert.Equal(1.0, lm[1].GP);
                Assert.Equal(2, lm[1].GP_Einheit_ID);
            }
        }

        [Fact]
        public void BlsImportMeldetEineFehlerhafteZeileUndSpeichertDieDateiNicht()
        {
            string archiv = BlsArchiv(
                BlsZeile("X930000", "Erbsensuppe", 250, new Dictionary<string, string> { { "ZK", "1" } }),
                BlsZeile("X940000", "Bohnensuppe", 250, new Dictionary<string, string> { { "ZK", "k.A." } }));

            // The second row's ZK value "k.A." does not parse, so the import ends with a
            // FormatException.
            Assert.Throws<FormatException>(() => BLS_Import.importBLS(archiv, null, 0));

            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // Neither key may exist afterwards. The first row was valid, yet it was not stored
                // either: a file goes in whole or not at all.
                Assert.False(ctx.BLS_LebensmittelMenge.Any(l => l.LM_Schluessel == "X930000" || l.LM_Schluessel == "X940000"));
            }
        }

        [Fact]
        public void GvReferenzwertImportZerlegtDieIdUndErsetztDieTabelle()
        {
            // werte holds the 41 values "2,5" through "42,5" in comma decimals. datei is the one
            // CSV path that all three imports reuse.
            string werte = string.Join(";", Enumerable.Range(2, 41).Select(i => i + ",5")), datei = Path.Combine(verzeichnis, "gv.csv");
            // Three header lines come before the data row, which is ID, name and then the 41
            // values.
            File.WriteAllText(datei, "Kopf\r\nKopf\r\nKopf\r\n1010101;Alt;" + werte + "\r\n", Encoding.UTF7);
            GV_ReferenzWerte_Import.import(datei);
            File.WriteAllText(datei, "Kopf\r\nKopf\r\nKopf\r\n1021403;Kantine;" + werte + "\r\n", Encoding.UTF7);
            // This second import uses another ID. The single row asserted at the end shows that it
            // replaced the table rather than adding to it.
            GV_ReferenzWerte_Import.import(datei);
            // a row that does not parse stops the import, and the table stays as it was
            File.WriteAllText(datei, "Kopf\r\nKopf\r\nKopf\r\n1010101;Alt;" + werte + "\r\n2030702;Fehler;x;" + werte + "\r\n", Encoding.UTF7);
            // The second data row has an extra "x" in front of its values, so it does not parse.
            // The import throws, and the Kantine row from before stays.
            Assert.Throws<FormatException>(() => GV_ReferenzWerte_Import.import(datei));

            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var gv = Assert.Single(ctx.GV_Referenzwerte.ToList());
                // The expected IDs match 1021403 read as 1 | 02 | 14 | 03: Bereich 1, DACH group
                // 2, PAL 1.4 and Verpflegung 3. GCALZB takes the first value, 2,5, and MMN the
                // last, 42,5.
                Assert.Equal(new object[] { "1021403", 1, 2, 1.4, 3, "Kantine", 2.5, 42.5 }, new object[] { gv.GV_Referenz_ID, gv.GV_Bereich_ID, gv.DACH_Gruppe_ID, gv.PAL, gv.Verpflegung_ID, gv.Name, gv.GCALZB, gv.MMN });
            }
        }

        [Fact]
        public void SportImportLegtSportartAnUndAktualisiertIhreWerteJeGewicht()
        {
            string datei = Path.Combine(verzeichnis, "sport.csv");
            // The header weights run from 50 in steps of 2.5 up to 110, written in German format,
            // for example "52,5".
            string kopf = "Schluessel;Sportart;" + string.Join(";", Enumerable.Range(0, 25).Select(i => (50 + i * 2.5).ToString(new CultureInfo("de-DE"))));
            File.WriteAllText(datei, kopf + "\r\n901;Rudern;" + string.Join(";", Enumerable.Range(0, 25).Select(i => i + ",5")) + "\r\n", Encoding.UTF7);
            Sport_Energieverbrauch_Import.import(datei);
            // Same key 901, with a new name and values i*2 + 0,5. The third weight column (55 kg)
            // moves from 2,5 to 4,5.
            File.WriteAllText(datei, kopf + "\r\n901;Rudern neu;" + string.Join(";", Enumerable.Range(0, 25).Select(i => i * 2 + ",5")) + "\r\n", Encoding.UTF7);
            Sport_Energieverbrauch_Import.import(datei);

            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                Parameter sport = ctx.ParameterMenge.Single(p => p.Schluessel == 901);
                // The name is still "Rudern" from the first file, although the second says "Rudern
                // neu". Only the values per weight follow the later file.
                Assert.Equal(new object[] { "Rudern", "S-901", 11, "min" }, new object[] { sport.Name, sport.Kennung, sport.Kategorie_ID, sport.Einheit });
                var werte = ctx.Sport_EnergieverbrauchMenge.Where(w => w.Parameter_ID == sport.Parameter_ID).OrderBy(w => w.Gewicht_kg).ToList();
                // There are 25 rows, not 50: the second import updated the existing rows instead
                // of adding more.
                Assert.Equal(25, werte.Count);
                Assert.Equal(new double?[] { 50.0, 0.5 }, new double?[] { werte[0].Gewicht_kg, werte[0].Energieverbrauch_kcal });
                Assert.Equal(new double?[] { 55.0, 4.5 }, new double?[] { werte[2].Gewicht_kg, werte[2].Energieverbrauch_kcal });
            }
        }

        [Fact]
        public void ZusatzstoffImportLegtNeueAnUndAktualisiertVorhandene()
        {
            string datei = Path.Combine(verzeichnis, "zusatzstoffe.csv");
            // The quoted "Farbstoff; gelb" must stay one field even though it contains the
            // separator. Allergen 0 and 1 come back as False and True.
            File.WriteAllText(datei, "Kennziffer;Bezeichnung;Kurz;Allergen\r\n901;\"Farbstoff; gelb\";F9;0\r\n902;Sellerie;Sel;1\r\n", Encoding.UTF7);
            Zusatzstoffe_Import.import(datei);
            // The second file names only 902. Entry 901 is still expected afterwards, so this
            // import adds and updates but does not delete.
            File.WriteAllText(datei, "Kennziffer;Bezeichnung;Kurz;Allergen\r\n902;Knollensellerie;Sel;1\r\n", Encoding.UTF7);
            Zusatzstoffe_Import.import(datei);

            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var stoffe = ctx.Zusatzstoffe.Where(z => z.Kennziffer == 901 || z.Kennziffer == 902).OrderBy(z => z.Kennziffer).ToList();
                Assert.Equal(new[] { "901 Farbstoff; gelb F9 False", "902 Knollensellerie Sel True" },
                    stoffe.Select(z => z.Kennziffer + " " + z.Zusatzstoff_Bez + " " + z.Kurzbezeichnung + " " + z.Ist_Allergen));
            }
        }

        [Fact]
        public void VerzehrprotokollVorlageFindetLebensmittelUeberDieMatchingTabelle()
        {
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var sammlung = ctx.LM_Sammlung.First(s => s.Typ == "B");
                // A food F950000 in its own main group F and subgroup F9, for the matching table
                // to point at.
                var hg = new BLS_Hauptgruppe { LM_HgruppeName = "Obst", LM_HGruppe_Bez = "F", LM_Sammlung_ID = sammlung.LM_Sammlung_ID };
                var ug = new BLS_Untergruppe { LM_UgruppeName = "Kernobst", LM_UGruppe_Bez = "F9", BLS_HauptgruppeMenge = hg, LM_Sammlung = sammlung };
                ctx.BLS_LebensmittelMenge.AddObject(new BLS_LM_Inhaltstoffe { LM_Schluessel = "F950000", LM_Name = "Apfel", LM_Sammlung = sammlung, BLS_UntergruppeMenge = ug, GP = 100 });
                ctx.SaveChanges();
            }
            string matching = Path.Combine(verzeichnis, "matching.csv"), vorlage = Path.Combine(verzeichnis, "Obsttag.csv");
            // Matching row: the new key F950000 stands for the old keys F9A1 and F9A2.
            File.WriteAllText(matching, "Neu;Name;Alt\r\nF950000;Apfel;F9A1,F9A2\r\n", Encoding.UTF7);
            // Template rows: a section row Obst; "Apfel klein" under the old key F9A2, which has a
            // match; and Birne under F9ZZ, which no matching row knows.
            File.WriteAllText(vorlage, "Name;Einheit;Menge;BLS\r\nObst;;;\r\nApfel klein;Stück;2;F9A2\r\nBirne;Stück;1;F9ZZ\r\n", Encoding.UTF7);

            // The matching table goes in first, so that the template's old keys can be looked up
            // through it.
            MatchingTabelle_Import.import(matching);
            VerzehrsprotokollVorlagen_Import.import(vorlage);

            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // The plan takes its name from the template file: Obsttag.csv gives Obsttag.
                var zeilen = ctx.SP_AufbauMenge.Where(a => a.Speisenplan.Name == "Obsttag").OrderBy(a => a.Position).ToList();
                Assert.Equal(new[] { "Gesamtsumme", "Obst" }, zeilen.OfType<SP_Aufbau_Kommentar>().Select(k => k.Text));
                // Only one food row exists: Birne, with its unknown key, was left out, while the
                // plan itself was still written.
                var apfel = Assert.Single(zeilen.OfType<SP_Aufbau_LebensmittelOverride>());
                // under the section Obst, which stands at position 2
                Assert.Equal(new object[] { 3, 2, 2.0, "Apfel klein", "F950000", "Stück" }, new object[] { apfel.Position, apfel.SP_Aufbau_Parent_ID, apfel.Menge,
                    apfel.BLS_LebensmittelOverride.LM_Name, apfel.BLS_LebensmittelMenge.LM_Schluessel, apfel.BLS_LebensmittelOverride.GP_Einheit.EinheitEZ });
            }
        }

        [Fact]
        public void KlientExportLiestSichMitDenGleichenWertenZurueck()
        {
            int klientId;
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // The first user found serves as the client's adviser; the role row links the two.
                var admin = ctx.KontaktMenge.OfType<Benutzer>().First();
                var klient = new Klient { Anrede = "Herr", Vorname = "Jörg", Nachname = "Export", Strasse = "Am Hang 3", PLZ = "12345", Ort = "Bergen", Zeitstempel = DateTime.Now, Geburtstag = new DateTime(1975, 3, 14), IstMaennlich = true };
                ctx.KontaktMenge.AddObject(klient);
                ctx.Benutzer_RollenMenge.AddObject(new Benutzer_Klienten_Rollen { Rollen_ID = 2, KontaktMenge_Benutzer = admin, KontaktMenge_Klient = klient });
                // Saved before the reminder is added, because the reminder takes the client as a
                // plain Klient_ID, which exists only after this save.
                ctx.SaveChanges();
                klientId = klient.Kontakt_ID;
                ctx.ErinnerungMenge.AddObject(new Klient_Erinnerung { Text = "Termin", Datum = DateTime.Today, Benutzer_ID = admin.Kontakt_ID, Klient_ID = klientId, Usercontrol = "UC" });
                ctx.SaveChanges();
            }
            string datei = Path.Combine(verzeichnis, "klient.alv");

            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // The filter string selects just this client by its ID.
                new ALLEVIO_Export(ctx, null).allevioExportieren(datei, "Klient", "Test", null, "it.Kontakt_ID = " + klientId);
            }
            // Reads the backup back from the file; the empty delegate fills the callback parameter
            // the deserializer takes.
            var sicherung = (ObjectToSerialize)new Serializer().DeSerializeObject(datei, delegate { });

            Assert.Equal("Klient", sicherung.Sicherungstyp);
            Klient gelesen = Assert.Single(sicherung.Klient);
            // The backup keeps the client's original Kontakt_ID.
            Assert.Equal(klientId, gelesen.Kontakt_ID);
            Assert.Equal(new object[] { "Herr", "Jörg", "Export", "Am Hang 3", "12345", "Bergen", new DateTime(1975, 3, 14), true },
                new object[] { gelesen.Anrede, gelesen.Vorname, gelesen.Nachname, gelesen.Strasse, gelesen.PLZ, gelesen.Ort, gelesen.Geburtstag, gelesen.IstMaennlich });
            Assert.Equal(klientId, Assert.Single(sicherung.Benutzer_Klienten_Rollen).Klient_ID);
            Assert.Equal("Termin", Assert.Single(sicherung.Erinnerungen).Text);
        }

        [Fact]
        public void KlientExportMehrererKlientenSchreibtJedenSpeisenplanEinmal()
        {
            var klientIds = new List<int>();
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                var sammlung = new LM_Sammlung { SammlungName = "Klientenpläne", Besitzer_ID = 1, Typ = "S", Oeffentlich = false, Zeitstempel = DateTime.Now };
                foreach (string name in new[] { "Erster", "Zweiter" })
                {
                    var plan = new Speisenplan { Name = "Plan " + name, LM_Sammlung = sammlung, Zeitstempel = DateTime.Now, PersonenAnzahl = 1, Dauer_Tage = 1, Verpflegung_ID = 1, DACH_Gruppe_ID = 1 };
                    ctx.Speisenplan.AddObject(plan);
                    // Each plan is saved before its client, so that plan.SP_ID is set when the
                    // client takes it as a plain number.
                    ctx.SaveChanges();
                    var klient = new Klient { Anrede = "Frau", Vorname = "Plan", Nachname = name, Strasse = "Weg 1", PLZ = "12345", Ort = "Bergen", Zeitstempel = DateTime.Now, Geburtstag = new DateTime(1980, 1, 1), SP_ID = plan.SP_ID };
                    ctx.KontaktMenge.AddObject(klient);
                    ctx.SaveChanges();
                    klientIds.Add(klient.Kontakt_ID);
                }
            }
            string datei = Path.Combine(verzeichnis, "klienten.alv");

            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // Both clients go into one export through an OR filter.
                new ALLEVIO_Export(ctx, null).allevioExportieren(datei, "Klient", "Test", null, "it.Kontakt_ID = " + klientIds[0] + " OR it.Kontakt_ID = " + klientIds[1]);
            }
            var sicherung = (ObjectToSerialize)new Serializer().DeSerializeObject(datei, delegate { });

            Assert.Equal(2, sicherung.Klient.Count);
            // Exactly two names after sorting: each client's plan is written once, none twice.
            Assert.Equal(new[] { "Plan Erster", "Plan Zweiter" }, sicherung.Speisenplan.Select(s => s.Name).OrderBy(n => n));
        }

        [Fact]
        public void SerienbriefMitDemAdministratorDesSchemasAlsAbsenderWirdGeschrieben()
        {
            int klientId;
            using (var ctx = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // filled as UC_Kontaktdaten.neuer_Klient fills a new client
                var klient = new Klient { Anrede = "Frau", Titel = "", Vorname = "Berta", Nachname = "Brief", Strasse = "Weg 2", PLZ = "12345", Ort = "Bergen", Adresszusatz = "", Land = "Deutschland", Telefon = "",
                    Handy = "", FaxNr = "", Email = "", Beruf = "", Freitext = "", Geburtsname = "", Krankenkasse = "", Versicherungs_Nr = "", Zeitstempel = DateTime.Now, Geburtstag = new DateTime(1980, 1, 1), Krankenkasse_GueltigBis = DateTime.Today };
                ctx.KontaktMenge.AddObject(klient);
                ctx.SaveChanges();
                klientId = klient.Kontakt_ID;
            }
            // Letter template whose placeholders are the adviser's name and phone and the client's
            // name.
            string vorlage = LibDatenbankTests.Docx(Path.Combine(verzeichnis, "Serienbrief.docx"), "{<[Name Berater]>} ({<[Telefon Berater]>}) an {<[Name Klient]>}");
            string brief = Path.Combine(verzeichnis, "Brief.docx");

            // as MailBriefVersand.exportiereSerienbrief writes each marked client's letter, the user of the session (1) as sender
            ODT_Export.serien_BriefMailExport(new KlientContext(new ParameterTabelle()) { Benutzer_ID = 1 }, klientId, vorlage, brief, null, null, "Termin", false);

            // The expected text is the session user's name, an empty phone between the brackets,
            // and then the client's first and last name.
            using (WordprocessingDocument dokument = WordprocessingDocument.Open(brief, false))
                Assert.Equal(" Administrator ( ) an Berta Brief", dokument.MainDocumentPart.Document.Body.InnerText);
        }

        [Fact]
        public void ImportDerAelterenVersionLiestKlientMitSitzungUndVerzehr()
        {
            string datei = Path.Combine(verzeichnis, "alt.txt");
            // Lines in the older format. The assertions below tie "fa 28" to Körperfett, the vz
            // line to category BLS, key B100000, portion 1,5, amount 150 and 80, and the m line to
            // a minimum of 10 and a maximum of 200.
            File.WriteAllText(datei, string.Join("\r\n",
                "Version=4", "PR K", "bz Kunden", "KD 12", "an Frau", "na Muster", "vn Erika", "pz 54321", "ge W",
                "SZ 3", "dt 2010-02-01", "fa 28", "vz B LS B100000 1,5 150 80", "m x 10 x 200", "S@", "@"), Encoding.UTF7);

            var import = new TELROBEX_PC_Import();
            // The version check runs on the same file before import reads it into klientenList.
            Assert.True(import.isImportVersionValid(datei));
            import.import(datei);

            TELROBEX_PC_Klient klient = Assert.Single(import.klientenList);
            Assert.Equal(new[] { "K12", "Frau", "Muster", "Erika", "54321", "W" }, new[] { klient.KlientID, klient.Anrede, klient.Nachname, klient.Vorname, klient.Plz, klient.Geschlecht });
            TELROBEX_PC_Sitzungsprotokoll sitzung = Assert.Single(klient.SitzungsProtokolle);
            Assert.Equal(new DateTime(2010, 2, 1), sitzung.Termin);
            Assert.Equal("28", sitzung.klient_Parameter["Körperfett"]);
            TELROBEX_PC_LM_In_Verzehrsprotokoll lm = Assert.Single(sitzung.Lebensmittel_In_VZ);
            // The comma decimal "1,5" comes back as 1.5, and the integer texts come back as
            // doubles where the fields are doubles.
            Assert.Equal(new object[] { "BLS", "B100000", 1.5, 150.0, 80, 10.0, 200.0 }, new object[] { lm.Kategorie, lm.Lm_Schluessel, lm.Portion, lm.Menge, lm.Beliebtheit, lm.Min, lm.Max });
        }
    }
}

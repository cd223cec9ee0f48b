// Tests of part 005 (TELROBEX.ALLEVIO.Lib): units, nutrient calculator, food search filter, XLSX helper, batch export.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.Lib.DocumentExport.Batch;
using TELROBEX.ALLEVIO.Lib.Einheiten;
using TELROBEX.ALLEVIO.Lib.LMSuche;
using TELROBEX.ALLEVIO.Lib.NaehrstoffRechner;
using TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.NaehrstoffBehaelter;
using Xunit;
using S = DocumentFormat.OpenXml.Spreadsheet;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace TELROBEX.ALLEVIO.Tests
{
    /// <summary>
    /// Checks the library's unit conversions and several behaviours end to end. It covers writing a
    /// grid to an XLSX sheet, filling Word placeholders, nutrient group sums, a nutrient search
    /// filter, the consumption-log analysis, the XML-driven batch export of DOCX and XLSX files,
    /// and the error from the sports energy calculation. The unit, Excel and Word tests use only
    /// temporary files. The tests in the database class each add their own rows through a fresh
    /// entity context before calling the code under test. Generated files go in the temp folder
    /// under a GUID name, so runs do not collide, and `finally` blocks delete them.
    /// </summary>
    public class LibEinheitenTests
    {
        [Fact]
        public void KilokalorienUndKilojouleRechnenMit4Komma1868Um()
        {
            // `aus` is called on the target unit with the source unit and value: 1 kcal gives
            // 4.1868 kJ, the inverse 418.68 kJ gives 100 kcal, and 2500 kJ divided by 1000 gives
            // 2.5 MJ; the last argument is the number of decimal places compared.
            Assert.Equal(4.1868, KiloJoule.Instanz.aus(KiloKalorien.Instanz, 1), 6);
            Assert.Equal(100, KiloKalorien.Instanz.aus(KiloJoule.Instanz, 418.68), 3);
            Assert.Equal(2.5, MegaJoule.Instanz.aus(KiloJoule.Instanz, 2500), 9);
        }

        [Fact]
        public void GrammMilligrammUndMikrogrammRechnenInTausenderschrittenUm()
        {
            // Each step between gram, milligram and microgram is a factor of 1000: 1.5 g is 1500
            // mg, 0.25 mg is 250 µg, and 2 g is 0.002 kg.
            Assert.Equal(1500, MilliGramm.Instanz.aus(Gramm.Instanz, 1.5), 9);
            Assert.Equal(250, MikroGramm.Instanz.aus(MilliGramm.Instanz, 0.25), 9);
            Assert.Equal(0.002, KiloGramm.Instanz.aus(Gramm.Instanz, 2), 12);
            // A mass unit asked to convert from an energy unit must throw rather than return a
            // number.
            Assert.Throws<NotSupportedException>(() => Gramm.Instanz.aus(KiloJoule.Instanz, 1));
        }

        [Fact]
        public void BroteinheitenLassenSichNichtInGewichteUmrechnen()
        {
            // The factory hands out the same singleton for the key "BE", so identity comparison
            // holds.
            Assert.Same(Broteinheiten.Instanz, EinheitenFabrik.Instanz.getEinheit("BE"));
            // Converting bread units to themselves returns the value unchanged, while any mass
            // source is refused.
            Assert.Equal(3, Broteinheiten.Instanz.aus(Broteinheiten.Instanz, 3));
            Assert.Throws<NotSupportedException>(() => Broteinheiten.Instanz.aus(Gramm.Instanz, 12));
        }
    }

    public class LibExcelHelperTests
    {
        [Fact]
        public void TabelleEinesGridsSteht_NachDemSchreibenInIhrenZellen()
        {
            // A GUID in the name keeps parallel or repeated runs from writing the same file.
            string datei = Path.Combine(Path.GetTempPath(), "LibTests-" + Guid.NewGuid() + ".xlsx");
            // With `AllowUserToAddRows` off the grid holds no empty placeholder row, so exactly
            // two data rows follow the header row.
            using (DataGridView grid = new DataGridView { AllowUserToAddRows = false })
            {
                grid.Columns.Add("Name", "Lebensmittel");
                grid.Columns.Add("Menge", "Menge (g)");
                grid.Rows.Add("Apfel", 150.5);
                grid.Rows.Add("Brot", 60.0);
                // Writes the grid into a new workbook with one sheet named after the second
                // argument; the grid is disposed before the file is reopened for reading.
                new ExcelHelper().Create(datei, "Verzehr", grid, false);
            }
            try
            {
                using (SpreadsheetDocument dokument = SpreadsheetDocument.Open(datei, false))
                {
                    // `Single` fails the test if the workbook holds anything other than exactly
                    // one sheet.
                    S.Sheet blatt = dokument.WorkbookPart.Workbook.Descendants<S.Sheet>().Single();
                    Assert.Equal("Verzehr", blatt.Name.Value);
                    WorksheetPart teil = (WorksheetPart)dokument.WorkbookPart.GetPartById(blatt.Id);
                    // Column headers go to row 1, using the header text rather than the column
                    // name.
                    Assert.Equal("Lebensmittel", Zellwert(teil, "A1"));
                    Assert.Equal("Menge (g)", Zellwert(teil, "B1"));
                    Assert.Equal("Apfel", Zellwert(teil, "A2"));
                    // Numbers are stored as text with a point as decimal separator; 60.0 is
                    // written as "60" with no trailing fraction.
                    Assert.Equal("150.5", Zellwert(teil, "B2"));
                    Assert.Equal("Brot", Zellwert(teil, "A3"));
                    Assert.Equal("60", Zellwert(teil, "B3"));
                }
            }
            finally
            {
                File.Delete(datei);
            }
        }

        /// <summary>
        /// Finds the cell by its A1-style reference and returns an inline string's text, otherwise
        /// the raw `CellValue` text; `Single` throws if the reference is missing or occurs twice.
        /// The batch export test reuses it.
        /// </summary>
        internal static string Zellwert(WorksheetPart teil, string referenz)
        {
            S.Cell zelle = teil.Worksheet.Descendants<S.Cell>().Single(c => c.CellReference.Value == referenz);
            return zelle.InlineString != null ? zelle.InlineString.InnerText : zelle.CellValue.Text;
        }
    }

    public class LibWordHelperTests
    {
        [Fact]
        public void BriefAusVorlageErsetztPlatzhalterAuchUeberMehrereTextlaeufe()
        {
            string vorlage = Path.Combine(Path.GetTempPath(), "LibTests-" + Guid.NewGuid() + ".docx");
            string brief = Path.ChangeExtension(vorlage, ".brief.docx");
            using (WordprocessingDocument dokument = WordprocessingDocument.Create(vorlage, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                // The placeholder for the name is split across two runs, so the helper must join
                // the text of several runs before it can match and replace it.
                dokument.AddMainDocumentPart().Document = new W.Document(new W.Body(
                    new W.Paragraph(new W.Run(new W.Text("Hallo {<[Na")), new W.Run(new W.Text("me]>}, Ihr Termin: {<[Datum]>}")))));
            }
            try
            {
                var werte = new Dictionary<string, object> { { "Name", "Erika Muster" }, { "Datum", "3.3.2026" } };
                // One dictionary in the list yields one filled letter, with keys matching the
                // placeholder names without their brackets; the remaining arguments are passed as
                // null.
                WordHelper.export_AusVorlage(null, vorlage, brief, null, new List<Dictionary<string, object>> { werte }, null);
                using (WordprocessingDocument dokument = WordprocessingDocument.Open(brief, false))
                {
                    // Body text concatenates all runs, so the check also proves that no bracket
                    // fragments survive in either run.
                    Assert.Equal("Hallo Erika Muster, Ihr Termin: 3.3.2026", dokument.MainDocumentPart.Document.Body.InnerText);
                }
            }
            finally
            {
                File.Delete(vorlage);
                File.Delete(brief);
            }
        }
    }

    /// <summary>
    /// Tests in the same xUnit collection never run in parallel, which matters here because they
    /// all write to one shared database.
    /// </summary>
    [Collection("Datenbank")]
    public class LibDatenbankTests
    {
        /// <summary>
        /// Asking for the fixture makes xUnit create the collection's shared instance before these
        /// tests run; nothing from it is stored.
        /// </summary>
        public LibDatenbankTests(DatenbankFixture fixture)
        {
        }

        [Fact]
        public void NaehrstoffgruppeSummiertMengeEnergieUndBroteinheitenIhrerTeile()
        {
            // The constructor argument is the recipe's total weight, 200 g, which the later export
            // per 100 g scales against.
            LebensmittelNaehrstoffe rezept = new LebensmittelNaehrstoffe(200);
            // These amounts are in milligrams: 6000 + 4000 + 14000 mg add up to the 24 g the
            // assertions below expect.
            rezept["KMG"].Menge = 6000;
            rezept["KMF"].Menge = 4000;
            rezept["KDS"].Menge = 14000;
            ((SummenNaehrstoff)rezept["KM"]).UnspezifizierteMenge = 0;
            ((SummenNaehrstoff)rezept["KD"]).UnspezifizierteMenge = 0;
            ((SummenNaehrstoff)rezept["KMD"]).UnspezifizierteMenge = 0;

            // The sum nutrient KM adds its parts KMG and KMF, 6000 + 4000 = 10000; KMD adds KM and
            // KDS, 10000 + 14000 = 24000.
            Assert.Equal(10000, rezept["KM"].Menge, 6);
            Assert.Equal(24000, rezept["KMD"].Menge, 6);
            // Kohlenhydrate: 17 kJ und 1/12 BE je Gramm; ZK (in g) sieht die 24 g als seinen spezifizierten Teil.
            Assert.Equal(24 * 17, KiloJoule.Instanz.aus(rezept["KMD"].EnergieEinheit, rezept["KMD"].Energie), 6);
            // 24 g at one twelfth of a bread unit per gram gives 2 bread units.
            Assert.Equal(2, rezept["KMD"].Broteinheiten, 9);
            // A negative unspecified amount is expected here, showing that ZK is not told its
            // total by the amounts set on its parts.
            Assert.Equal(-24, ((SummenNaehrstoff)rezept["ZK"]).UnspezifizierteMenge, 6);

            // with the 24 g as all its carbohydrates, read back from its own export per 100 g, the
            // 200 g keep their bread units and energy
            ((SummenNaehrstoff)rezept["ZK"]).UnspezifizierteMenge = 0;
            ((SummenNaehrstoff)rezept["ZKZB"]).UnspezifizierteMenge = 0;
            Assert.Equal(2, rezept.Broteinheiten, 9);
            double energie = rezept.Energie;
            // Exporting and importing straight back must be neutral: the per-100-g values are
            // scaled back to the 200 g, so bread units and energy stay equal.
            rezept.importNaehrstoffe(rezept.exportNaehrstoffe());
            Assert.Equal(2, rezept.Broteinheiten, 9);
            Assert.Equal(energie, rezept.Energie, 6);
        }

        [Fact]
        public void NaehrstofffilterGrenzeWirdAufDieBezugsmengeUmgerechnet()
        {
            NaehrstoffDaten eiweiss = new NaehrstoffDaten(false, "ZE", "Protein", Gramm.Instanz);
            // The filter compares protein with "greater than", relative to a reference portion of
            // 250 g.
            NaehrstoffSuchFilter filter = new NaehrstoffSuchFilter(eiweiss, NaehrstoffSuchFilter.GROESSER, new NaehrstoffFilterGewichtsBezug(250, Gramm.Instanz));
            // Setting the unit before the amount makes the 500 mean milligrams.
            filter.Einheit = MilliGramm.Instanz;
            filter.Menge = 500;
            // another unit keeps the limit: 500 mg are 0,5 g
            filter.Einheit = Gramm.Instanz;
            Assert.Equal(0.5, filter.Menge, 9);
            // Negative limits and unknown comparison operators are rejected when set, not when the
            // filter is applied.
            Assert.Throws<ArgumentOutOfRangeException>(() => filter.Menge = -1);
            Assert.Throws<ArgumentException>(() => filter.Vergleich = "=>");

            using (ALLEVIO_SQL_DatabaseEntities context = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // Entity SQL query over all foods; the filter appends its condition to it.
                var lebensmittel = context.CreateQuery<DbDataRecord>(
                    "SELECT LM FROM OFTYPE(BLS_LebensmittelMenge, TELROBEX.ALLEVIO.DB_Access.BLS_LM_Inhaltstoffe) AS LM");
                // The second argument becomes the suffix of the parameter names, here V3 and W3,
                // so several filters can share one query without name clashes.
                var gefiltert = filter.anwenden(lebensmittel, 3);
                // 500 mg in 250 g: ZE (je 100 g) * 250 > 100 * 0,5 g
                Assert.Contains("it.LM.ZE * @V3> @W3", gefiltert.CommandText);
                // V3 carries the reference weight 250; W3 is 100 times the 0.5 g limit, 50,
                // because the stored values are per 100 g.
                Assert.Equal(250.0, (double)gefiltert.Parameters["V3"].Value, 9);
                Assert.Equal(50.0, (double)gefiltert.Parameters["W3"].Value, 9);
                double[] alle = lebensmittel.ToList().Select(r => ((BLS_LM_Inhaltstoffe)r["LM"]).ZE).ToArray();
                double[] treffer = gefiltert.ToList().Select(r => ((BLS_LM_Inhaltstoffe)r["LM"]).ZE).ToArray();
                // ZE times 250 > 50 reduces to ZE > 0.2, so the database result must equal the
                // in-memory filter of all foods with that threshold.
                Assert.Equal(alle.Where(ze => ze > 0.2).OrderBy(ze => ze), treffer.OrderBy(ze => ze));
            }
        }

        [Fact]
        public void VerzehrprotokollAnalyseMitteltDieMengenDesZeitraumsUeberDieTage()
        {
            int klientId;
            using (ALLEVIO_SQL_DatabaseEntities context = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // Requires the database to hold at least one collection of type "B"; `First`
                // throws otherwise.
                LM_Sammlung sammlung = context.LM_Sammlung.First(s => s.Typ == "B");
                BLS_Hauptgruppe hauptgruppe = new BLS_Hauptgruppe { LM_HgruppeName = "Milch", LM_HGruppe_Bez = "M", LM_Sammlung_ID = sammlung.LM_Sammlung_ID };
                BLS_Untergruppe untergruppe = new BLS_Untergruppe { LM_UgruppeName = "Quark", LM_UGruppe_Bez = "M1", BLS_HauptgruppeMenge = hauptgruppe, LM_Sammlung = sammlung };
                // Protein value 12 per 100 g is what the averages below are derived from.
                BLS_LM_Inhaltstoffe quark = new BLS_LM_Inhaltstoffe { LM_Schluessel = "M100000", LM_Name = "Quark", LM_Sammlung = sammlung, BLS_UntergruppeMenge = untergruppe, GP = 100, ZE = 12 };
                Klient klient = new Klient { Anrede = "Herr", Vorname = "Max", Nachname = "Muster", Zeitstempel = DateTime.Now, Geburtstag = new DateTime(1970, 1, 1), IstMaennlich = true };
                context.KontaktMenge.AddObject(klient);
                context.BLS_LebensmittelMenge.AddObject(quark);
                // Each tuple is a day of the month and an amount in grams; the entry on day 10
                // lies outside the analysed period.
                foreach (var verzehr in new[] { Tuple.Create(2, 250.0), Tuple.Create(3, 150.0), Tuple.Create(10, 1000.0) })
                    context.VP_Aufbau.AddObject(new VP_Aufbau { KontaktMenge_Klient = klient, BLS_LebensmittelMenge = quark, Menge = verzehr.Item2, Datum = new DateTime(2026, 3, verzehr.Item1) });
                // One save stores the client, the food with its groups and the three log entries
                // together, after which the generated key can be read.
                context.SaveChanges();
                klientId = klient.Kontakt_ID;
            }
            List<AnalyseEintrag> eintraege;
            Dictionary<string, double> summen;
            string referenz, objekt;

            // The period covers days 2 and 3, split into 2 days; the flag false asks for the daily
            // average.
            AnalyseEintrag.AusVerzehrprotokoll(1, klientId, new DateTime(2026, 3, 2), new DateTime(2026, 3, 3), 2, new DateTime(2026, 3, 3), false,
                out eintraege, out summen, out referenz, out objekt);
            AnalyseEintrag protein = eintraege.Single(e => e.Name == "ZE");
            Assert.Equal("Protein", protein.Inhaltsstoff);
            // The sum holds 250 + 150 = 400 g of quark at 12 g protein per 100 g, which is 48 g.
            Assert.Equal(48, summen["ZE"], 6);
            // The listed amount is the average over the 2 days, 48 / 2 = 24.
            Assert.Equal(24, protein.RohMenge, 6);
            Assert.EndsWith("(Durchschnitt)", objekt);

            AnalyseEintrag.AusVerzehrprotokoll(1, klientId, new DateTime(2026, 3, 2), new DateTime(2026, 3, 3), 2, new DateTime(2026, 3, 3), true,
                out eintraege, out summen, out referenz, out objekt);
            // With the flag true the entry shows the whole 48 g instead, and the title reports the
            // total rather than the average.
            Assert.Equal(48, eintraege.Single(e => e.Name == "ZE").RohMenge, 6);
            Assert.EndsWith("(Gesamtsumme)", objekt);
        }

        [Fact]
        public void StapelverarbeitungErzeugtDocxUndXlsxAusDenVorlagenDerSteuerdatei()
        {
            string verzeichnis = Path.Combine(Path.GetTempPath(), "LibTests-" + Guid.NewGuid());
            Directory.CreateDirectory(verzeichnis);
            try
            {
                // Each template holds one distinguishable paragraph, so the merged output shows
                // which templates were used and in what order.
                string brief1 = Docx(Path.Combine(verzeichnis, "woche1.docx"), "Menüplan Woche 1");
                string brief2 = Docx(Path.Combine(verzeichnis, "woche2.docx"), "Menüplan Woche 2");
                string parameter = Docx(Path.Combine(verzeichnis, "parameter.docx"), "Parameter");
                // Both workbooks put their conditional format and table style at differential
                // format index 0, so merging must renumber the second one.
                string liste = Xlsx(Path.Combine(verzeichnis, "obst.xlsx"), "Obst", "Apfel", "FFFF0000");
                string liste2 = Xlsx(Path.Combine(verzeichnis, "gemuese.xlsx"), "Gemüse", "Karotte", "FF00FF00");
                int speisenplan;
                using (ALLEVIO_SQL_DatabaseEntities context = ALLEVIO_SQL_DatabaseEntities.New())
                {
                    // The plan is tied to an existing collection of type "B"; its generated ID is
                    // used in the control file.
                    Speisenplan plan = Speisenplan.CreateSpeisenplan(0, context.LM_Sammlung.First(s => s.Typ == "B").LM_Sammlung_ID, DateTime.Now, 1, 1, 1, 0, "Testplan");
                    context.AddToSpeisenplan(plan);
                    context.KontaktMenge.AddObject(new Klient { Anrede = "Frau", Vorname = "Stella", Nachname = "Stapel", Zeitstempel = DateTime.Now, Geburtstag = new DateTime(1980, 1, 1) });
                    context.SaveChanges();
                    speisenplan = plan.SP_ID;
                }
                string steuerdatei =
                    "<SolriNix_Ausleitung><Pfad>" + verzeichnis + "</Pfad>" +
                    "<DOCX_Datei><Pfad>Menue</Pfad>" +
                    "<Menue_Plan><Vorlage>" + brief1 + "</Vorlage><Speisenplan><ID>" + speisenplan + "</ID></Speisenplan></Menue_Plan>" +
                    // client and plan named in other case: found by name (LINQ to Entities), <Datum> accepted
                    "<Menue_Plan><Vorlage>" + brief2 + "</Vorlage><Speisenplan><Name>TESTPLAN</Name></Speisenplan></Menue_Plan>" +
                    "<Auswertung_Parameter><Vorlage>" + parameter + "</Vorlage><Klient><Nachname>stapel</Nachname></Klient><Datum>2026-03-01</Datum></Auswertung_Parameter></DOCX_Datei>" +
                    "<XLSX_Datei><Pfad>Liste</Pfad>" +
                    "<Lebensmittel_Liste><Vorlage>" + liste + "</Vorlage><Schema><ID>1</ID></Schema></Lebensmittel_Liste>" +
                    // the second list is merged into the first: its conditional format and table style keep their own differential format
                    "<Lebensmittel_Liste><Vorlage>" + liste2 + "</Vorlage><Schema><ID>1</ID></Schema></Lebensmittel_Liste></XLSX_Datei>" +
                    "</SolriNix_Ausleitung>";

                // The interpreter reads the control XML from any `TextReader`; the root `Pfad` is
                // the output folder and each `Pfad` inside a file element names the file written
                // there.
                SolriNixBatchExportInterpreter interpreter = new SolriNixBatchExportInterpreter(new StringReader(steuerdatei));
                interpreter.ProcessDocument();

                // Problems are collected in `ErrorMessages` instead of thrown, so an empty list is
                // the success check.
                Assert.Empty(interpreter.ErrorMessages);
                using (WordprocessingDocument docx = WordprocessingDocument.Open(verzeichnis + "\\Menue.docx", false))
                {
                    // Empty paragraphs are skipped, so only the template texts are compared, in
                    // control-file order.
                    string[] absaetze = docx.MainDocumentPart.Document.Body.Descendants<W.Paragraph>().Select(p => p.InnerText).Where(t => t != "").ToArray();
                    Assert.Equal(new[] { "Menüplan Woche 1", "Menüplan Woche 2", "Parameter" }, absaetze);
                }
                using (SpreadsheetDocument xlsx = SpreadsheetDocument.Open(verzeichnis + "\\Liste.xlsx", false))
                {
                    S.Sheet[] blaetter = xlsx.WorkbookPart.Workbook.Descendants<S.Sheet>().ToArray();
                    // The sheets keep their template names in control-file order after the merge.
                    Assert.Equal(new[] { "Obst", "Gemüse" }, blaetter.Select(b => b.Name.Value));
                    Assert.Equal("Apfel", LibExcelHelperTests.Zellwert((WorksheetPart)xlsx.WorkbookPart.GetPartById(blaetter[0].Id), "A1"));
                    Assert.Equal("Karotte", LibExcelHelperTests.Zellwert((WorksheetPart)xlsx.WorkbookPart.GetPartById(blaetter[1].Id), "A1"));
                    S.DifferentialFormat[] formate = xlsx.WorkbookPart.WorkbookStylesPart.Stylesheet.DifferentialFormats.Elements<S.DifferentialFormat>().ToArray();
                    // For each sheet the conditional format's `FormatId` must index a differential
                    // format in the merged stylesheet that carries that sheet's own colour.
                    Assert.Equal(new[] { "FFFF0000", "FF00FF00" }, blaetter.Select(b => formate[((WorksheetPart)xlsx.WorkbookPart.GetPartById(b.Id)).Worksheet
                        .Descendants<S.ConditionalFormattingRule>().Single().FormatId.Value].Descendants<S.BackgroundColor>().Single().Rgb.Value));
                    // Table styles are looked up by the sheet name that `Xlsx` gives them, and
                    // their element must point to that same sheet's colour.
                    Assert.Equal(new[] { "FFFF0000", "FF00FF00" }, blaetter.Select(b => formate[xlsx.WorkbookPart.WorkbookStylesPart.Stylesheet.TableStyles.Elements<S.TableStyle>()
                        .Single(t => t.Name.Value == b.Name.Value).Elements<S.TableStyleElement>().Single().FormatId.Value].Descendants<S.BackgroundColor>().Single().Rgb.Value));
                }
            }
            finally
            {
                // Removes any temp files whose names start with the folder's name, before the
                // folder itself is deleted recursively.
                foreach (string datei in Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(verzeichnis) + "*"))
                    File.Delete(datei);
                Directory.Delete(verzeichnis, true);
            }
        }

        [Fact]
        public void StapelverarbeitungSchreibtSitzungsprotokollNurMitBisAusDerVorlageDerDatenbankInJedemLauf()
        {
            string verzeichnis = Path.Combine(Path.GetTempPath(), "LibTests-" + Guid.NewGuid());
            Directory.CreateDirectory(verzeichnis);
            try
            {
                using (ALLEVIO_SQL_DatabaseEntities context = ALLEVIO_SQL_DatabaseEntities.New())
                {
                    // The template is stored as bytes in the database and named in the control
                    // file without its extension.
                    context.VorlagenMenge.AddObject(new VorlagenMenge { Dateiname = "Stapelprotokoll.docx", Kategorie = "Z", ZeitStempel = DateTime.Now, Besitzer_ID = 1, Oeffentlich = true,
                        Inhalt = File.ReadAllBytes(Docx(Path.Combine(verzeichnis, "vorlage.docx"), "Sitzungen bis März")) });
                    context.KontaktMenge.AddObject(new Klient { Anrede = "Herr", Vorname = "Paul", Nachname = "Bisdatum", Zeitstempel = DateTime.Now, Geburtstag = new DateTime(1970, 1, 1), IstMaennlich = true });
                    context.SaveChanges();
                }
                SolriNixBatchExportInterpreter interpreter = new SolriNixBatchExportInterpreter(new StringReader(
                    "<SolriNix_Ausleitung><Pfad>" + verzeichnis + "</Pfad><DOCX_Datei><Pfad>Protokoll</Pfad>" +
                    "<Sitzungsprotokoll><Vorlage>Stapelprotokoll</Vorlage><Klient><Nachname>Bisdatum</Nachname></Klient><Bis>2026-03-31</Bis></Sitzungsprotokoll>" +
                    "</DOCX_Datei></SolriNix_Ausleitung>"));

                // the same control file run twice on one interpreter
                for (int lauf = 1; lauf <= 2; lauf++)
                {
                    // Running the same interpreter a second time must give the same result, so no
                    // state from the first run may alter the output.
                    interpreter.ProcessDocument();

                    Assert.Empty(interpreter.ErrorMessages);
                    using (WordprocessingDocument docx = WordprocessingDocument.Open(verzeichnis + "\\Protokoll.docx", false))
                        Assert.Equal("Sitzungen bis März", docx.MainDocumentPart.Document.Body.InnerText);
                    // Deleting the output between runs makes the second run write the file again
                    // rather than leave the first one in place.
                    File.Delete(verzeichnis + "\\Protokoll.docx");
                }
            }
            finally
            {
                Directory.Delete(verzeichnis, true);
                // the template would be offered to every later test of the session protocol
                using (ALLEVIO_SQL_DatabaseEntities context = ALLEVIO_SQL_DatabaseEntities.New())
                {
                    // `ToList` materialises the matches before deletion, so the query is not
                    // enumerated while objects are being removed.
                    foreach (VorlagenMenge vorlage in context.VorlagenMenge.Where(v => v.Dateiname == "Stapelprotokoll.docx").ToList())
                        context.VorlagenMenge.DeleteObject(vorlage);
                    context.SaveChanges();
                }
            }
        }

        [Fact]
        public void SportverbrauchMeldetSeinenFehlerMitDessenText()
        {
            using (ALLEVIO_SQL_DatabaseEntities context = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // Key 911 identifies this activity in the calculation call below; its consumption
                // row gives 8 kcal for a 100 kg body weight.
                Parameter sport = new Parameter { Einheit = "min", Kategorie_ID = 11, Maxwert = 20, Minwert = 0, Nachkommastellen = 1, Name = "Rudern", Schluessel = 911, Wert_berechnet = false, Kennung = "S-911" };
                context.ParameterMenge.AddObject(sport);
                context.Sport_EnergieverbrauchMenge.AddObject(new Sport_Energieverbrauch { ParameterMenge = sport, Gewicht_kg = 100, Energieverbrauch_kcal = 8 });
                context.SaveChanges();
            }
            // a basal rate held as a whole number, which the calculation cannot read
            ParameterTabelle p = new ParameterTabelle { { ParEnum.P_Allg_Körpergewicht_kg, 70.0 }, { ParEnum.P_Allg_Grundumsatz_kcal, 1680 } };

            // The error must surface as the application's exception type with this fixed message.
            BrivoFen.TelrobexException fehler = Assert.Throws<BrivoFen.TelrobexException>(() => Formeln.berechnenSportverbrauch(p, 911, 30));
            Assert.Equal("Der Berechnung der Energie hat einen Fehler verursacht.", fehler.Message);
        }

        /// <summary>
        /// Creates a document with one paragraph holding `text` and returns the path, so callers
        /// can use it inline.
        /// </summary>
        internal static string Docx(string datei, string text)
        {
            using (WordprocessingDocument dokument = WordprocessingDocument.Create(datei, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                dokument.AddMainDocumentPart().Document = new W.Document(new W.Body(new W.Paragraph(new W.Run(new W.Text(text)))));
            }
            return datei;
        }

        /// <summary>
        /// Builds a one-sheet workbook whose cell A1 holds `text` inline, plus a conditional format
        /// and a table style named after the sheet, both pointing at the one differential format
        /// filled with `farbe`.
        /// </summary>
        private static string Xlsx(string datei, string blattName, string text, string farbe)
        {
            using (SpreadsheetDocument dokument = SpreadsheetDocument.Create(datei, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart mappe = dokument.AddWorkbookPart();
                WorksheetPart blatt = mappe.AddNewPart<WorksheetPart>();
                blatt.Worksheet = new S.Worksheet(new S.SheetData(new S.Row(new S.Cell(new S.InlineString(new S.Text(text)))
                    { CellReference = "A1", DataType = S.CellValues.InlineString }) { RowIndex = 1 }),
                    // A1 is shaded in the given colour by a conditional format
                    new S.ConditionalFormatting(new S.ConditionalFormattingRule(new S.Formula("TRUE")) { Type = S.ConditionalFormatValues.Expression, FormatId = 0, Priority = 1 })
                    { SequenceOfReferences = new DocumentFormat.OpenXml.ListValue<DocumentFormat.OpenXml.StringValue> { InnerText = "A1" } });
                mappe.AddNewPart<WorkbookStylesPart>().Stylesheet = new S.Stylesheet(new S.DifferentialFormats(
                    new S.DifferentialFormat(new S.Fill(new S.PatternFill(new S.BackgroundColor { Rgb = farbe })))) { Count = 1 },
                    new S.TableStyles(new S.TableStyle(new S.TableStyleElement { Type = S.TableStyleValues.WholeTable, FormatId = 0 }) { Name = blattName, Count = 1 }) { Count = 1 });
                // The sheet entry links to the worksheet part by relationship ID; this ID is what
                // `GetPartById` resolves when the tests read the sheet back.
                mappe.Workbook = new S.Workbook(new S.Sheets(new S.Sheet { Name = blattName, SheetId = 1, Id = mappe.GetIdOfPart(blatt) }));
            }
            return datei;
        }
    }
}

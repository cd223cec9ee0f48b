/*
 * Imports a semicolon-separated CSV of food templates as one new meal plan inside a "V"-type
 * collection named "Verzehrvorlagen", creating that collection when it is missing. The first CSV
 * row is skipped as a header. A named row with an empty serving size becomes a section heading. A
 * row with a numeric serving size is resolved to a BLS food, directly or through the old-to-new
 * key matching table, and to a serving unit, then linked through a name/unit/size override. Rows
 * that cannot be resolved are dropped silently. Every object is only added to one context, and all
 * are written by the single SaveChanges at the end.
 */
using System.Collections.Generic;
using System;
using System.Text;
using TELROBEX.ALLEVIO.DB_Access;
using System.Linq;
using System.IO;
using System.Data.SqlClient;
using LumenWorks.Framework.IO.Csv;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using System.Drawing;

namespace TELROBEX.ALLEVIO.ImportExport
{
    public static class VerzehrsprotokollVorlagen_Import
    {
        /// <summary>
        /// These two values identify the target collection both when looking it up and when
        /// creating it.
        /// </summary>
        private const string TemplateCollectionType = "V";
        private const string SammlungsName = "Verzehrvorlagen";

        /// <summary>
        /// A row must have exactly this many columns; rows with more or fewer are skipped entirely.
        /// </summary>
        private const int CsvColumnCount = 4;
        private const int NameCsvIndex = 0;
        private const int ServingUnitCsvIndex = 1;
        private const int ServingSizeCsvIndex = 2;
        private const int BlsCsvIndex = 3;

        public static void import(string filePath)
        {
            string[][] lines;
            // The file is decoded as UTF-7. The reader gets hasHeaders false and ';' as delimiter,
            // so the header row comes back as data and the loop below starts at index 1.
            using (StreamReader str = new StreamReader(filePath, Encoding.UTF7))
            using (CachedCsvReader reader = new CachedCsvReader(str, false, ';'))
            {
                // All rows are materialized here, so the reader and file are closed before any
                // database work starts.
                lines = reader.ToArray();
            }
            using (var db = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // Overrides added during this run are not returned by database queries until
                // SaveChanges, so this list lets later rows reuse them instead of creating
                // duplicates.
                List<BLS_LebensmittelOverride> overrideList = new List<BLS_LebensmittelOverride>();
                // Food rows that appear before any section heading keep parent ID 0, the same top
                // level as the total heading.
                int servingContainerId = 0;
                LM_Sammlung collection = db.LM_Sammlung
                    .Where(c => c.Typ == TemplateCollectionType && c.SammlungName == SammlungsName)
                    .FirstOrDefault();
                // A newly created collection is public and locked; it is saved together with the
                // rest at the end.
                if (collection == null)
                {
                    collection = new LM_Sammlung();
                    collection.SammlungName = SammlungsName;
                    collection.Typ = TemplateCollectionType;
                    collection.Oeffentlich = true;
                    collection.Gesperrt = true;
                    collection.Zeitstempel = DateTime.UtcNow;
                    db.LM_Sammlung.AddObject(collection);
                }
                // Each import creates a new plan, even for the same file. Its name is the file
                // name without extension, e.g. "C:\data\Woche1.csv" gives "Woche1". The
                // description holds the full path, and the other plan fields get fixed values.
                Speisenplan shoppingList = new Speisenplan();
                shoppingList.Name = Path.GetFileNameWithoutExtension(filePath);
                shoppingList.LM_Sammlung = collection;
                shoppingList.Beschreibung = "Aus \"" + filePath + "\" importiert.";
                shoppingList.Zeitstempel = DateTime.UtcNow;
                shoppingList.GV_Bereich_ID = 0;
                shoppingList.DACH_Gruppe_ID = 13;
                shoppingList.PersonenAnzahl = 1;
                shoppingList.Dauer_Tage = 7;
                shoppingList.Verpflegung_ID = 1;
                shoppingList.PAL_Wert = 1.4;
                db.Speisenplan.AddObject(shoppingList);
                // Column lengths are read from the database so the CSV text can be cut to fit
                // before it is used in lookups and new rows.
                int? BLS_KeyMaxDBLength = db.GetMaxLength(typeof(BLS_Lebensmittel).Name, "LM_Schluessel");
                int? ServingInfoMaxDBLength = db.GetMaxLength(typeof(GP_Einheit).Name, "EinheitEZ");
                int? ServingInfoMaxDBLength2 = db.GetMaxLength(typeof(GP_Einheit).Name, "EinheitMZ");
                int? NameMaxDBLength = db.GetMaxLength(typeof(BLS_LebensmittelOverride).Name, "LM_Name");
                // The total heading sits at Position 0 with parent 0, above every row-based
                // position.
                SP_Aufbau_Kommentar mealSum = new SP_Aufbau_Kommentar()
                {
                    Text = "Gesamtsumme",
                    Hintergrund_B = Color.LightGray.B,
                    Hintergrund_G = Color.LightGray.G,
                    Hintergrund_R = Color.LightGray.R,
                    Vordergrund_B = Color.Black.B,
                    Vordergrund_G = Color.Black.G,
                    Vordergrund_R = Color.Black.R,
                    Zeilentyp = 1,
                    istFettSchrift = true,
                    istKursivSchrift = false,
                    istUeberschrift = true,
                    Position = 0,
                    SP_Aufbau_Parent_ID = 0,
                    Speisenplan = shoppingList
                };
                db.SP_AufbauMenge.AddObject(mealSum);
                // Positions are derived from the row index as i + 1, e.g. the row at i = 1 gets
                // Position 2. They follow file order, never collide with the total at 0, and leave
                // gaps where rows are skipped.
                for (int i = 1; i < lines.Length; i++)
                {
                    double servingSize;
                    string blsString, servingUnitEZString, servingUnitMZString, nameString;
                    BLS_Lebensmittel baseFood;
                    GP_Einheit servingInfo;
                    // Null rows, rows with the wrong column count and rows with a blank name are
                    // ignored.
                    if (lines[i] != null && lines[i].Length == CsvColumnCount && !string.IsNullOrWhiteSpace(lines[i][NameCsvIndex]))
                    {
                        // A named row with an empty serving size starts a section. Its position
                        // becomes the parent ID of the food rows that follow, until the next
                        // section.
                        if (!string.IsNullOrWhiteSpace(lines[i][NameCsvIndex]) && string.IsNullOrWhiteSpace(lines[i][ServingSizeCsvIndex]))
                        {
                            Color col = Color.FromArgb(197, 223, 238);
                            SP_Aufbau_Kommentar mealSumBack = new SP_Aufbau_Kommentar()
                            {
                                Text = lines[i][NameCsvIndex].Truncate(50),
                                Hintergrund_B = col.B,
                                Hintergrund_G = col.G,
                                Hintergrund_R = col.R,
                                Vordergrund_B = Color.Black.B,
                                Vordergrund_G = Color.Black.G,
                                Vordergrund_R = Color.Black.R,
                                Zeilentyp = 1,
                                istFettSchrift = true,
                                istKursivSchrift = false,
                                istUeberschrift = true,
                                Position = i + 1,
                                SP_Aufbau_Parent_ID = 0,
                                Speisenplan = shoppingList
                            };
                            db.SP_AufbauMenge.AddObject(mealSumBack);
                            // For example, a heading at i = 3 gets Position 4, and the food rows
                            // at i = 4 and 5 get parent ID 4.
                            servingContainerId = i + 1;
                        }
                        else if (double.TryParse(lines[i][ServingSizeCsvIndex], out servingSize))
                        {
                            // The key is truncated before the lookup so it is compared in the same
                            // length the column can hold.
                            blsString = lines[i][BlsCsvIndex].Truncate(BLS_KeyMaxDBLength);
                            baseFood = db.BLS_LebensmittelMenge.Where(f => f.LM_Schluessel == blsString).FirstOrDefault();
                            // If the key is unknown, it is treated as an old key, mapped through
                            // the matching table and looked up again; a miss at either step skips
                            // the row.
                            if (baseFood == null)
                            {
                                var matching = db.BLS_MatchingTabelle.Where(m => m.Alter_BLS == blsString).FirstOrDefault();
                                if (matching == null)
                                {
                                    // we cant match it up anymore. continue.
                                    continue;
                                }
                                baseFood = db.BLS_LebensmittelMenge.Where(f => f.LM_Schluessel == matching.Neuer_BLS).FirstOrDefault();
                                if (baseFood == null)
                                {
                                    // we cant match it up anymore. continue.
                                    continue;
                                }
                            }
                            // The same unit text is cut separately for the singular and plural
                            // columns, and a unit matching either column is accepted; with no
                            // match the row is dropped without a message.
                            servingUnitEZString = lines[i][ServingUnitCsvIndex].Truncate(ServingInfoMaxDBLength);
                            servingUnitMZString = lines[i][ServingUnitCsvIndex].Truncate(ServingInfoMaxDBLength2);
                            servingInfo = db.GP_Einheit.Where(u => u.EinheitEZ == servingUnitEZString || u.EinheitMZ == servingUnitMZString).FirstOrDefault();
                            if (servingInfo != null)
                            {
                                nameString = lines[i][NameCsvIndex].Truncate(NameMaxDBLength);
                                // An existing override is reused only when name, unit, exact
                                // serving size and food all match. The unsaved ones from this run
                                // are checked first, then the database, so duplicate CSV rows
                                // share one override.
                                var baseFoodOverride = overrideList.Where(oi => oi.LM_Name == nameString && oi.GP_Einheit_ID == servingInfo.GP_Einheit_ID && oi.GP == servingSize && oi.LM_ID == baseFood.LM_ID).FirstOrDefault();
                                if (baseFoodOverride == null)
                                {
                                    baseFoodOverride = db.BLS_LebensmittelOverride.Where(oi => oi.LM_Name == nameString && oi.GP_Einheit_ID == servingInfo.GP_Einheit_ID && oi.GP == servingSize && oi.LM_ID == baseFood.LM_ID).FirstOrDefault();
                                }
                                if (baseFoodOverride == null)
                                {
                                    baseFoodOverride = new BLS_LebensmittelOverride();
                                    baseFoodOverride.BLS_LebensmittelMenge = baseFood;
                                    baseFoodOverride.LM_Name = nameString;
                                    baseFoodOverride.GP_Einheit = servingInfo;
                                    baseFoodOverride.GP = servingSize;
                                    overrideList.Add(baseFoodOverride);
                                    db.BLS_LebensmittelOverride.AddObject(baseFoodOverride);
                                }
                                // Each resolved food row becomes one plan entry whose quantity is
                                // the serving size and whose parent is the current section.
                                SP_Aufbau_LebensmittelOverride mealFood2 = new SP_Aufbau_LebensmittelOverride()
                                {
                                    BLS_LebensmittelMenge = baseFood,
                                    BLS_LebensmittelOverride = baseFoodOverride,
                                    Speisenplan = shoppingList,
                                    Menge = servingSize,
                                    Position = i + 1,
                                    SP_Aufbau_Parent_ID = servingContainerId
                                };
                                db.SP_AufbauMenge.AddObject(mealFood2);
                            }
                        }
                    }
                }
                // Nothing is written before this call, so an exception in any earlier row leaves
                // the database unchanged.
                db.SaveChanges();
            }
        }
    }
}

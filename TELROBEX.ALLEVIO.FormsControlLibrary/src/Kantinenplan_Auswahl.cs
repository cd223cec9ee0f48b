/*
 * Lets the user pick a category "P" template, a start date and up to three meal-plan lines, then
 * fills the template and opens the result. The Übernehmen click drives everything. For each
 * selected line it writes date placeholders (first selected line only), per-day dish names,
 * per-food additive codes and per-day nutrient totals into placeholderWithValuesDict. It then adds
 * the additive legend and sets "Delete" on every known placeholder still unset. The template bytes
 * go to a temp file, WordHelper or ODTWriter writes a timestamped copy to the configured plan
 * folder, and Process.Start opens it.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects.DataClasses;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using TELROBEX.UNO;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class Kantinenplan_Auswahl : Form
    {
        /// <summary>
        /// Source of every query here; the additive methods replace it with a fresh
        /// ALLEVIO_SQL_DatabaseEntities.New() instance on each call.
        /// </summary>
        private ALLEVIO_SQL_DatabaseEntities contextKantinenplan;
        private KlientContext contextKlient;
        /// <summary>
        /// Placeholder name to value for the export. Entries are added with Add, so writing the
        /// same key twice throws ArgumentException; keys carry the menu and day numbers to stay
        /// distinct across the three lines.
        /// </summary>
        private Dictionary<string, object> placeholderWithValuesDict = new Dictionary<string, object>();
        /// <summary>
        /// Nutrient totals of the weekday being processed, keyed by nutrient code; replaced after
        /// each food and cleared once the day's nutrient placeholders are written.
        /// </summary>
        private Dictionary<string, double> inhaltsstoffsumme = new Dictionary<string, double>();
        /// <summary>
        /// Additive codes gathered from every food of every selected line, feeding the legend;
        /// cleared after the legend is built.
        /// </summary>
        private IList<string> liste_ZZVO = new List<string>();
        /// <summary>
        /// Scratch list for the additive codes of one food only; emptied after each food's ZZVO
        /// placeholder is written.
        /// </summary>
        private IList<string> lm_Liste_ZZVO = new List<string>();
        /// <summary>
        /// True until the first selected line has written the shared date placeholders, so later
        /// lines skip them; set back to true when the click handler finishes.
        /// </summary>
        private bool datumFlag = true;

        public Kantinenplan_Auswahl(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientContext)
        {
            this.contextKlient = klientContext;
            // The form runs its queries through its own context from
            // ALLEVIO_SQL_DatabaseEntities.New().
            this.contextKantinenplan = ALLEVIO_SQL_DatabaseEntities.New();
            // The combo boxes and binding sources must exist before bindDatasources assigns their
            // data sources.
            InitializeComponent();
            bindDatasources();
            this.ResumeLayout();
        }

        /// <summary>
        /// Fills the template list and the three menu-line combo boxes once, at construction.
        /// </summary>
        private void bindDatasources()
        {
            // Only templates of category "P" are offered; the designer shows Dateiname and uses
            // Vorlage_ID as the selected value.
            vorlagenMengeBindingSource.DataSource = contextKantinenplan.VorlagenMenge.Where(v => v.Kategorie == "P").ToList();

            // Joins plans to user collection-role rows on the collection ID and keeps plans of at
            // least five days whose collection either has a role row for the current user or is
            // public. A plan reaches the list only if its collection has at least one role row.
            // Several matching role rows yield the same plan more than once, which Distinct
            // removes; the final order is by days, then name.
            var speisenplaene = contextKantinenplan.Speisenplan
                .Join(contextKantinenplan.Benutzer_RollenMenge.OfType<Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen>(), s => s.Sammlungs_ID, r => r.Sammlung_ID, (s, r) => new { s, r })
                .Where(sr => sr.s.Dauer_Tage >= 5 && (sr.r.Benutzer_ID == this.contextKlient.Benutzer_ID || sr.s.LM_Sammlung.Oeffentlich))
                .OrderBy(sr => sr.s.Dauer_Tage)
                .Select(sr => sr.s).Distinct().OrderBy(s => new
                {
                    s.Dauer_Tage,
                    s.Name
                });
            // Key is SP_ID, value is the shown label, e.g. a 7-day plan gives "7 Tage  -  "
            // followed by its name.
            var menuelinien = new Dictionary<int, string>();
            foreach (Speisenplan sp in speisenplaene)
            {
                // The -1 entry is added only when the first plan arrives, so with no matching
                // plans the combo boxes stay empty and their SelectedValue is null.
                if (menuelinien.Count == 0)
                { menuelinien.Add(-1, "-- Menülinie auswählen --"); }
                menuelinien.Add(sp.SP_ID, sp.Dauer_Tage + " Tage  -  " + sp.Name);
            }
            // Each combo box gets its own list from ToList; binding all three to one list object
            // would share a currency manager and move their selections together.
            cbMenue1.DataSource = menuelinien.ToList();
            cbMenue1.DisplayMember = "Value";
            cbMenue1.ValueMember = "Key";
            cbMenue2.DataSource = menuelinien.ToList();
            cbMenue2.DisplayMember = "Value";
            cbMenue2.ValueMember = "Key";
            cbMenue3.DataSource = menuelinien.ToList();
            cbMenue3.DisplayMember = "Value";
            cbMenue3.ValueMember = "Key";
        }

        /// <summary>
        /// Builds the placeholder dictionary from the current selections and exports the filled
        /// document.
        /// </summary>
        private void btnUebernehmen_Click(object sender, EventArgs e)
        {
            // Without a template there is nothing to fill or name the output after.
            if (cbVorlagen.SelectedValue == null)
            {
                MessageBox.Show("Es ist keine Vorlage ausgewählt.");
                return;
            }
            // Clearing first lets the same keys be added again on a repeated click.
            placeholderWithValuesDict.Clear();

            // SelectedValue -1 is the "Menülinie auswählen" entry and means no line; the second
            // argument is the line number used in placeholder names.
            if (cbMenue1.SelectedValue != null && (int)cbMenue1.SelectedValue > -1)
            {
                fillDictionaryWithPlaceholdersAndValues((int)cbMenue1.SelectedValue);
                fillDictionaryWithPlaceholdersAndValuesMenue((int)cbMenue1.SelectedValue, 1);

                // Date placeholders therefore come from the first selected line, whichever combo
                // box that is.
                datumFlag = false;
            }
            if (cbMenue2.SelectedValue != null && (int)cbMenue2.SelectedValue > -1)
            {
                fillDictionaryWithPlaceholdersAndValues((int)cbMenue2.SelectedValue);
                fillDictionaryWithPlaceholdersAndValuesMenue((int)cbMenue2.SelectedValue, 2);

                datumFlag = false;
            }
            if (cbMenue3.SelectedValue != null && (int)cbMenue3.SelectedValue > -1)
            {
                fillDictionaryWithPlaceholdersAndValues((int)cbMenue3.SelectedValue);
                fillDictionaryWithPlaceholdersAndValuesMenue((int)cbMenue3.SelectedValue, 3);

                datumFlag = false;
            }

            // The legend runs after all lines because liste_ZZVO accumulates over them, and
            // "Delete" filling runs last so it only touches placeholders no step has set.
            fillDictionaryWithPlaceholderAndValuesZZVOButtom();
            fillDictionaryWithPlaceholdersAndEmptyValues();

            getKantinenplanTemplate();

            // Timestamp in the form year-month-day_hour-minute-second, built only from digits,
            // hyphens and an underscore so it can sit in a file name.
            string dateTimeNow = String.Format("{0:yyyy'-'MM'-'dd'_'HH'-'mm'-'ss}", DateTime.Now);
            string Path = null;
            var vorlagen = contextKantinenplan.VorlagenMenge.Where(vl => vl.Vorlage_ID == (int)cbVorlagen.SelectedValue);
            var dateiname = vorlagen.FirstOrDefault().Dateiname;
            string kantinenplanVorlage = "P";

            // A template whose stored file name contains "docx" goes through WordHelper; any other
            // goes through ODTWriter with an .odt output name.
            if (dateiname.Contains("docx"))
            {
                string dokument = getKantinenplanTemplate();
                string dokumentAusVorlageDateiname = TELROBEXSystem.Properties.Settings.Default.Rezept_SpeisenplanPfad + "\\Menueplan_" + dateTimeNow + ".docx";
                List<Dictionary<string, object>> dictList = new List<Dictionary<string, object>>();
                dictList.Add(placeholderWithValuesDict);
                // The exporter takes a list of placeholder dictionaries; here it holds just one,
                // and "P" passes the template category.
                Path = WordHelper.export_AusVorlage(null, dokument, dokumentAusVorlageDateiname, null, dictList, null, kantinenplanVorlage);
                // Opens the written file with the application the system associates with its
                // extension.
                System.Diagnostics.Process.Start(Path);
            }
            else
            {
                string dokument = getKantinenplanTemplate();
                string dokumentAusVorlageDateiname = TELROBEXSystem.Properties.Settings.Default.Rezept_SpeisenplanPfad + "\\Menueplan_" + dateTimeNow + ".odt";
                List<Dictionary<string, object>> dictList = new List<Dictionary<string, object>>();
                dictList.Add(placeholderWithValuesDict);
                Path = ODTWriter.exportODT_AusVorlage(null, dokument, dokumentAusVorlageDateiname, null, dictList, null);
                System.Diagnostics.Process.Start(Path);
            }

            // Resets the flag so the next click writes date placeholders again.
            datumFlag = true;
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Adds the plan length, Datum1 to Datum7 and the calendar week, once per click. Datum1 is
        /// the picked start date and each following key adds one day, so a Monday start gives
        /// Monday through Sunday regardless of Dauer_Tage.
        /// </summary>
        private void fillDictionaryWithPlaceholdersAndValues(int sp_ID)
        {
            if (datumFlag)
            {
                Speisenplan speisenplan = contextKantinenplan.Speisenplan.Where(s => s.SP_ID == sp_ID).FirstOrDefault();
                placeholderWithValuesDict.Add("AnzahlTage", speisenplan.Dauer_Tage.ToString());
                placeholderWithValuesDict.Add("Datum1", dpZeitraumVon.Value.ToShortDateString());
                placeholderWithValuesDict.Add("Datum2", dpZeitraumVon.Value.AddDays(1).ToShortDateString());
                placeholderWithValuesDict.Add("Datum3", dpZeitraumVon.Value.AddDays(2).ToShortDateString());
                placeholderWithValuesDict.Add("Datum4", dpZeitraumVon.Value.AddDays(3).ToShortDateString());
                placeholderWithValuesDict.Add("Datum5", dpZeitraumVon.Value.AddDays(4).ToShortDateString());
                placeholderWithValuesDict.Add("Datum6", dpZeitraumVon.Value.AddDays(5).ToShortDateString());
                placeholderWithValuesDict.Add("Datum7", dpZeitraumVon.Value.AddDays(6).ToShortDateString());
                placeholderWithValuesDict.Add("KW", getCalendarWeek().ToString());
            }
        }

        /// <summary>
        /// Walks the plan structure for one line: comment nodes name the weekday, an optional
        /// "Mittagessen" comment sits under it, and food nodes hang below whichever of the two is
        /// their parent position.
        /// </summary>
        private void fillDictionaryWithPlaceholdersAndValuesMenue(int sp_ID, int numberIncreaseMenue)
        {
            Speisenplan speisenplan = contextKantinenplan.Speisenplan.Where(s => s.SP_ID == sp_ID).FirstOrDefault();
            placeholderWithValuesDict.Add("Linie-" + numberIncreaseMenue, speisenplan.Name);
            // The day names are matched against comment text, so a plan whose day comments use
            // other words contributes no dishes.
            String[] tage = { "Montag", "Dienstag", "Mittwoch", "Donnerstag", "Freitag", "Samstag", "Sonntag" };
            string placeholderMittag = string.Empty;
            int numberIncreaseDay = 1;
            int numberIncreaseLM = 1;

            foreach (string day in tage)
            {
                // A fresh accumulator per weekday keeps nutrient totals from carrying over between
                // days.
                BLS_LM_Inhaltstoffe inhaltsstoffe = new BLS_LM_Inhaltstoffe();

                // Takes the first comment whose text contains the weekday name; a day missing from
                // the plan is skipped entirely.
                var tag = speisenplan.SP_Aufbau.OfType<SP_Aufbau_Kommentar>().Where(d => d.Text.Contains(day)).FirstOrDefault();
                if (tag != null)
                {
                    int parentPosition = tag.Position;
                    var hGericht = speisenplan.SP_Aufbau.OfType<SP_Aufbau_Kommentar>().Where(m => m.Text == "Mittagessen" && m.SP_Aufbau_Parent_ID == tag.Position).FirstOrDefault();
                    
                    //Falls es kein Mittagessen gibt, dann ist das Gericht direkt im Tag vorhanden
                    if (hGericht != null)
                        parentPosition = hGericht.Position;

                    // Maps the weekday to 1 through 7 for the placeholder names.
                    switch (day)
                    {
                        case "Montag":
                            numberIncreaseDay = 1;
                            break;
                        case "Dienstag":
                            numberIncreaseDay = 2;
                            break;
                        case "Mittwoch":
                            numberIncreaseDay = 3;
                            break;
                        case "Donnerstag":
                            numberIncreaseDay = 4;
                            break;
                        case "Freitag":
                            numberIncreaseDay = 5;
                            break;
                        case "Samstag":
                            numberIncreaseDay = 6;
                            break;
                        case "Sonntag":
                            numberIncreaseDay = 7;
                            break;
                    }
                    // Foods directly under the chosen parent, in plan position order, which fixes
                    // the food numbers in the placeholders.
                    var gericht = speisenplan.SP_Aufbau.OfType<SP_Aufbau_Lebensmittel>().Where(l => l.SP_Aufbau_Parent_ID == parentPosition).OrderBy(lm => lm.Position);
                    if (gericht.Count() > 0)
                    {
                        numberIncreaseLM = 1;
                        foreach (var lm in gericht)
                        {
                            placeholderMittag = numberIncreaseMenue + "-" + numberIncreaseDay + "-" + numberIncreaseLM;
                            // Override entries take their name from BLS_LebensmittelOverride and
                            // pass their ID as the override argument, so the additive lookup reads
                            // the override table instead of the base foods.
                            if (lm is SP_Aufbau_LebensmittelOverride)
                            {
                                SP_Aufbau_LebensmittelOverride lmo = (SP_Aufbau_LebensmittelOverride)lm;
                                placeholderWithValuesDict.Add("Mittag-" + placeholderMittag, lmo.BLS_LebensmittelOverride.LM_Name);
                                setInhaltsstoffeFromLebensmittelInDict(lmo.LM_ID, (double)lmo.Menge, inhaltsstoffe);
                                fillDictionarywithPlaceholdersAndValuesZZVO(0, placeholderMittag, lmo.LM_ID);
                            }
                            else
                            {
                                placeholderWithValuesDict.Add("Mittag-" + placeholderMittag, lm.BLS_LebensmittelMenge.LM_Name);
                                setInhaltsstoffeFromLebensmittelInDict(lm.LM_ID, (double)lm.Menge, inhaltsstoffe);
                                fillDictionarywithPlaceholdersAndValuesZZVO(lm.LM_ID, placeholderMittag, 0);
                            }
                            // An empty separator placeholder follows each food so a template can
                            // mark separators between dishes.
                            placeholderWithValuesDict.Add("Trennz-" + placeholderMittag, string.Empty);
                            numberIncreaseLM++;
                        }

                        // Runs only on days with foods, after the last food, when
                        // inhaltsstoffsumme holds the complete day totals.
                        fillDictionaryWithPlaceholdersAndValuesInhaltsstoffe(numberIncreaseDay, numberIncreaseMenue);
                        inhaltsstoffsumme.Clear();
                    }

                    numberIncreaseDay++;
                    placeholderMittag = numberIncreaseMenue + "-" + numberIncreaseDay + "-" + numberIncreaseLM;
                }
            }
        }

        private void fillDictionaryWithPlaceholdersAndValuesInhaltsstoffe(int numberIncreaseDay, int numberIncreaseMenue)
        {
            #region GCAL
            string einheitString;
            double x;

            string einheit = contextKantinenplan.BLS_InhaltstoffMenge.Where(i => i.Inh_Buchstaben == "GCAL").FirstOrDefault().Inh_Einheit;
            TelrobexFormat.AutoFormat(inhaltsstoffsumme["GCAL"], einheit, out x, out einheitString);
            placeholderWithValuesDict.Add("Gcal-" + numberIncreaseMenue + "-" + numberIncreaseDay, "Energie " + string.Format(einheitString, (inhaltsstoffsumme["GCAL"] * x)));
            #endregion
            #region GJ
            einheit = contextKantinenplan.BLS_InhaltstoffMenge.Where(i => i.Inh_Buchstaben == "GJ").FirstOrDefault().Inh_Einheit;
            TelrobexFormat.AutoFormat(inhaltsstoffsumme["GJ"], einheit, out x, out einheitString);
            placeholderWithValuesDict.Add("GJ-" + numberIncreaseMenue + "-" + numberIncreaseDay, string.Format(einheitString, (inhaltsstoffsumme["GJ"] * x)));
            #endregion
            #region ZE
            einheit = contextKantinenplan.BLS_InhaltstoffMenge.Where(i => i.Inh_Buchstaben == "ZE").FirstOrDefault().Inh_Einheit;
            TelrobexFormat.AutoFormat(inhaltsstoffsumme["ZE"], einheit, out x, out einheitString);
            placeholderWithValuesDict.Add("ZE-" + numberIncreaseMenue + "-" + numberIncreaseDay, "Eiweiß " + string.Format(einheitString, (inhaltsstoffsumme["ZE"] * x)));
            #endregion
            #region KMD
            einheit = contextKantinenplan.BLS_InhaltstoffMenge.Where(i => i.Inh_Buchstaben == "KMD").FirstOrDefault().Inh_Einheit;
            TelrobexFormat.AutoFormat(inhaltsstoffsumme["KMD"], einheit, out x, out einheitString);
            placeholderWithValuesDict.Add("KMD-" + numberIncreaseMenue + "-" + numberIncreaseDay, "Zucker " + string.Format(einheitString, (inhaltsstoffsumme["KMD"] * x)));
            #endregion
            #region ZF
            einheit = contextKantinenplan.BLS_InhaltstoffMenge.Where(i => i.Inh_Buchstaben == "ZF").FirstOrDefault().Inh_Einheit;
            TelrobexFormat.AutoFormat(inhaltsstoffsumme["ZF"], einheit, out x, out einheitString);
            placeholderWithValuesDict.Add("ZF-" + numberIncreaseMenue + "-" + numberIncreaseDay, "Fett " + string.Format(einheitString, (inhaltsstoffsumme["ZF"] * x)));
            #endregion
            #region ZK
            einheit = contextKantinenplan.BLS_InhaltstoffMenge.Where(i => i.Inh_Buchstaben == "ZK").FirstOrDefault().Inh_Einheit;
            TelrobexFormat.AutoFormat(inhaltsstoffsumme["ZK"], einheit, out x, out einheitString);
            placeholderWithValuesDict.Add("ZK-" + numberIncreaseMenue + "-" + numberIncreaseDay, "Kohlenhydrate " + string.Format(einheitString, (inhaltsstoffsumme["ZK"] * x)));
            #endregion
            #region FS
            einheit = contextKantinenplan.BLS_InhaltstoffMenge.Where(i => i.Inh_Buchstaben == "FS").FirstOrDefault().Inh_Einheit;
            TelrobexFormat.AutoFormat(inhaltsstoffsumme["FS"], einheit, out x, out einheitString);
            placeholderWithValuesDict.Add("FS-" + numberIncreaseMenue + "-" + numberIncreaseDay, "Gesättigte Fettsäuren " + string.Format(einheitString, (inhaltsstoffsumme["FS"] * x)));
            #endregion
            #region ZB
            einheit = contextKantinenplan.BLS_InhaltstoffMenge.Where(i => i.Inh_Buchstaben == "ZB").FirstOrDefault().Inh_Einheit;
            TelrobexFormat.AutoFormat(inhaltsstoffsumme["ZB"], einheit, out x, out einheitString);
            placeholderWithValuesDict.Add("ZB-" + numberIncreaseMenue + "-" + numberIncreaseDay, "Ballaststoffe " + string.Format(einheitString, (inhaltsstoffsumme["ZB"] * x)));
            #endregion
            #region MNA
            einheit = contextKantinenplan.BLS_InhaltstoffMenge.Where(i => i.Inh_Buchstaben == "MNA").FirstOrDefault().Inh_Einheit;
            TelrobexFormat.AutoFormat(inhaltsstoffsumme["MNA"], einheit, out x, out einheitString);
            placeholderWithValuesDict.Add("MNA-" + numberIncreaseMenue + "-" + numberIncreaseDay, "Natrium " + string.Format(einheitString, (inhaltsstoffsumme["MNA"] * x)));
            #endregion
            #region GCALZB
            einheit = contextKantinenplan.BLS_InhaltstoffMenge.Where(i => i.Inh_Buchstaben == "GCALZB").FirstOrDefault().Inh_Einheit;
            TelrobexFormat.AutoFormat(inhaltsstoffsumme["GCALZB"], einheit, out x, out einheitString);
            placeholderWithValuesDict.Add("GCALZB-" + numberIncreaseMenue + "-" + numberIncreaseDay, "Energie " + string.Format(einheitString, (inhaltsstoffsumme["GCALZB"] * x)));
            #endregion
            #region GJZB
            einheit = contextKantinenplan.BLS_InhaltstoffMenge.Where(i => i.Inh_Buchstaben == "GJZB").FirstOrDefault().Inh_Einheit;
            TelrobexFormat.AutoFormat(inhaltsstoffsumme["GJZB"], einheit, out x, out einheitString);
            placeholderWithValuesDict.Add("GJZB-" + numberIncreaseMenue + "-" + numberIncreaseDay, string.Format(einheitString, (inhaltsstoffsumme["GJZB"] * x)));
            #endregion
            #region GMKOV
            einheit = contextKantinenplan.BLS_InhaltstoffMenge.Where(i => i.Inh_Buchstaben == "GMKOV").FirstOrDefault().Inh_Einheit;
            TelrobexFormat.AutoFormat(inhaltsstoffsumme["GMKOV"], einheit, out x, out einheitString);
            placeholderWithValuesDict.Add("GMKOV-" + numberIncreaseMenue + "-" + numberIncreaseDay, "Salz " + string.Format(einheitString, (inhaltsstoffsumme["GMKOV"] * x)));
            #endregion
        }

        /// <summary>
        /// Exactly one of lmId and lmoId is non-zero; lmoId selects the override table, otherwise
        /// the base food table is used.
        /// </summary>
        private void fillDictionarywithPlaceholdersAndValuesZZVO(int lmId, string platzhalter, int lmoId)
        {
            contextKantinenplan = ALLEVIO_SQL_DatabaseEntities.New();

            // Declared dynamic because the override and base food types both offer Zusatzstoffe
            // without sharing a declared type here.
            dynamic lebensmittel = null;
            if (lmoId != 0)
                lebensmittel = contextKantinenplan.BLS_LebensmittelOverride.Where(l => l.LM_ID == lmoId).FirstOrDefault();
            else
                lebensmittel = contextKantinenplan.BLS_LebensmittelMenge.Where(l => l.LM_ID == lmId).FirstOrDefault();

            Benutzer loginUser = contextKantinenplan.KontaktMenge.OfType<Benutzer>().Where(k => k.Kontakt_ID == this.contextKlient.Benutzer_ID).FirstOrDefault();
            // Foods without additives get no ZZVO key; such positions are later set to "Delete" if
            // listed among the known placeholders.
            if (lebensmittel.Zusatzstoffe.Count > 0)
            {
                foreach (Zusatzstoffe res in lebensmittel.Zusatzstoffe)
                {
                    // Users with their own allergen labels see Kurzbezeichnung, others the
                    // standard Kuerzel; the legend method must follow the same choice to find the
                    // codes again.
                    if (loginUser.Benutzerdefinierte_Allergenkennzeichen)
                    {
                        liste_ZZVO.Add(res.Kurzbezeichnung);
                        lm_Liste_ZZVO.Add(res.Kurzbezeichnung);
                    }
                    else
                    {
                        liste_ZZVO.Add(res.Kuerzel);
                        lm_Liste_ZZVO.Add(res.Kuerzel);
                    }
                }

                // The food's codes are sorted with StringComparerOrdinal, deduplicated and joined
                // in parentheses, e.g. codes "b", "a", "b" give "(a, b)".
                var lm_Sortiert = lm_Liste_ZZVO.OrderBy(x => x, new StringComparerOrdinal());
                lm_Liste_ZZVO = lm_Sortiert.Distinct().ToList();

                string stringListZZVO = "(";
                foreach (var sOderE in lm_Liste_ZZVO)
                {
                    if (stringListZZVO.Length > 1)
                        stringListZZVO += ", ";

                    stringListZZVO += sOderE;
                }
                stringListZZVO += ")";

                placeholderWithValuesDict.Add("ZZVO-" + platzhalter, stringListZZVO);

                lm_Liste_ZZVO.Clear();
            }
        }

        /// <summary>
        /// Builds the two legend texts from every additive code collected in this click: allergens
        /// in ZZVOA_Liste, the others in ZZVO_Liste.
        /// </summary>
        private void fillDictionaryWithPlaceholderAndValuesZZVOButtom()
        {
            string ZZVO = string.Empty;
            string ZZVOA = string.Empty;
            contextKantinenplan = ALLEVIO_SQL_DatabaseEntities.New();
            // The user here comes from SystemVariablen.Benutzer_ID, while the per-food method uses
            // the client context's Benutzer_ID.
            Benutzer loginUser = contextKantinenplan.KontaktMenge.OfType<Benutzer>().Where(k => k.Kontakt_ID == SystemVariablen.Benutzer_ID).FirstOrDefault();

            foreach (var res2 in liste_ZZVO.OrderBy(x => x, new StringComparerOrdinal()).Distinct().ToList())
            {
                if (loginUser.Benutzerdefinierte_Allergenkennzeichen)
                {
                    // With user-defined labels the additive is found by Kurzbezeichnung and its
                    // Ist_Allergen flag picks the list.
                    var zeigeZusatzstoff = contextKantinenplan.Zusatzstoffe.Where(z => z.Kurzbezeichnung == res2).FirstOrDefault();
                    if (zeigeZusatzstoff.Ist_Allergen)
                        ZZVOA += zeigeZusatzstoff.Kurzbezeichnung + "-" + zeigeZusatzstoff.Zusatzstoff_Bez + ", ";
                    else
                        ZZVO += zeigeZusatzstoff.Kurzbezeichnung + "-" + zeigeZusatzstoff.Zusatzstoff_Bez + ", ";
                }
                else
                {
                    // In standard mode a code containing "A" counts as an allergen.
                    var zeigeZusatzstoff = TELROBEX.ALLEVIO.DB_Access.Abfragen.Zusatzstoffe.mitKuerzel(contextKantinenplan, res2);
                    if (zeigeZusatzstoff.Kuerzel.Contains("A"))
                        ZZVOA += zeigeZusatzstoff.Kuerzel + "-" + zeigeZusatzstoff.Zusatzstoff_Bez + ", ";
                    else
                        ZZVO += zeigeZusatzstoff.Kuerzel + "-" + zeigeZusatzstoff.Zusatzstoff_Bez + ", ";
                }
            }
            // Each entry ends with ", ", so the last two characters are cut and a period added,
            // e.g. "A1-x, B-y, " becomes "A1-x, B-y."; an empty list stays an empty string.
            if (ZZVOA != string.Empty)
            {
                ZZVOA = ZZVOA.Remove(ZZVOA.Length - 2, 2);
                ZZVOA += ".";
            }
            if (ZZVO != string.Empty)
            {
                ZZVO = ZZVO.Remove(ZZVO.Length - 2, 2);
                ZZVO += ".";
            }

            placeholderWithValuesDict.Add("ZZVOA_Liste", ZZVOA);
            placeholderWithValuesDict.Add("ZZVO_Liste", ZZVO);

            // Cleared so the next click starts a fresh legend.
            liste_ZZVO.Clear();
        }

        /// <summary>
        /// Adds one food's nutrients, scaled to its amount, to the day accumulator and refreshes
        /// inhaltsstoffsumme.
        /// </summary>
        private void setInhaltsstoffeFromLebensmittelInDict(int lmId, double menge, BLS_LM_Inhaltstoffe inhaltsstoffe)
        {
            BLS_LM_Inhaltstoffe Lebensmittel = contextKantinenplan.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>().Where(inh => inh.LM_ID == lmId).FirstOrDefault();
            // Amounts are scaled per 100 and rounded to two places, e.g. 250 becomes 2.5 and 333
            // becomes 3.33.
            double berechnet = (double)menge / 100;
            berechnet = Math.Round(berechnet, 2);

            inhaltsstoffe.Hinzurechnen(berechnet, Lebensmittel);
            inhaltsstoffe.Runden(2);
            // inhaltsstoffsumme is replaced by a snapshot of the accumulator after every food, so
            // after the day's last food it holds that day's totals.
            inhaltsstoffsumme = inhaltsstoffe.NewInhaltstoffeDictionary();
        }

        private void fillDictionaryWithPlaceholdersAndEmptyValues()
        {
            foreach (string platzhalter in (List<object>)Platzhalter.PlatzhalterKantinenplanMenue1())
            {
                if (!placeholderWithValuesDict.ContainsKey(platzhalter))
                    placeholderWithValuesDict.Add(platzhalter, "Delete");
            }
            foreach (string platzhalter in (List<object>)Platzhalter.PlatzhalterKantinenplanMenue2())
            {
                if (!placeholderWithValuesDict.ContainsKey(platzhalter))
                    placeholderWithValuesDict.Add(platzhalter, "Delete");
            }
            foreach (string platzhalter in (List<object>)Platzhalter.PlatzhalterKantinenplanMenue3())
            {
                if (!placeholderWithValuesDict.ContainsKey(platzhalter))
                    placeholderWithValuesDict.Add(platzhalter, "Delete");
            }
        }

        /// <summary>
        /// Uses the current culture's week rule and first weekday, so the result follows local
        /// settings and can differ from ISO 8601 week numbers near year boundaries.
        /// </summary>
        private int getCalendarWeek()
        {
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CurrentCulture;
            System.Globalization.Calendar cal = ci.Calendar;
            return cal.GetWeekOfYear(dpZeitraumVon.Value, ci.DateTimeFormat.CalendarWeekRule, ci.DateTimeFormat.FirstDayOfWeek);
        }

        private void autoFormat(double referenzWert, double istWert, string einheit, out string referenzString, out string istString)
        {
            string ausgabe = string.Empty;
            double multiplikator;
            TelrobexFormat.AutoFormat(referenzWert, einheit, out multiplikator, out ausgabe);
            referenzString = string.Format(ausgabe, (referenzWert * multiplikator));
            istString = string.Format(ausgabe, (istWert * multiplikator));
        }

        /// <summary>
        /// Writes the selected template's stored bytes to a temp file and returns that file's path.
        /// </summary>
        private string getKantinenplanTemplate()
        {
            var vorlagen = contextKantinenplan.VorlagenMenge.Where(vl => vl.Vorlage_ID == (int)cbVorlagen.SelectedValue);
            return oeffnenDokument(vorlagen.FirstOrDefault().Inhalt, vorlagen.FirstOrDefault().Dateiname);
        }

        /// <summary>
        /// Writes the bytes to the temp folder under the template name with ".odt" appended and
        /// returns the full path.
        /// </summary>
        private string oeffnenDokument(byte[] documentarray, string dokumentname)
        {
            try
            {
                // FileInfo.OpenWrite does not truncate, so deleting first keeps bytes of a longer
                // earlier file from remaining at the end.
                File.Delete(Environment.ExpandEnvironmentVariables("%Temp%\\" + dokumentname + ".odt"));
                FileInfo docFileInfo = new FileInfo(Environment.ExpandEnvironmentVariables("%Temp%\\" + dokumentname + ".odt"));
                BinaryWriter docWriter = new BinaryWriter(docFileInfo.OpenWrite());
                docWriter.Write(documentarray);
                docWriter.Close();

                return docFileInfo.FullName;
            }
            catch (Exception ex)
            {
                // The original message is logged and replaced by a German message for the caller.
                BrivoFen.TelrobexLogger.getInstance().logWarning(ex.Message);
                throw new Exception("Vorlage konnte nicht aus der Datenbank geöffnet werden.");
            }
        }
    }
}

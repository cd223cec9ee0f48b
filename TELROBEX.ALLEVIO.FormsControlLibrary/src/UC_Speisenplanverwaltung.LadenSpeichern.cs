/*
 * Loads a stored Speisenplan into the grid, creates a new one, and writes the grid back as
 * SP_Aufbau records. ladeZeilen turns the stored rows into grid rows and points each row's Tag at
 * the sum row of its block. It then adds every food row into each sum it reaches by following Tag
 * links upward. gibAufbau reverses that per row, turning the Tag chain back into a parent
 * position, and speichern_Daten replaces all stored rows with those rebuilt from the grid.
 * zeige_Speisenplan and neuer_Speisenplan suppress events while building and end by filling the
 * reference row through aktualisiereReferenzwerte.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.DB_Access.Abfragen;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// Laden, Neuanlage und Speichern eines Speisenplans. Zeile 0 des Grids ist die Referenzzeile (wird nicht gespeichert),
    /// jede weitere Zeile wird als SP_Aufbau mit Position = Zeilenindex und SP_Aufbau_Parent_ID = Zeilenindex der Überschrift ihres Blocks gespeichert
    /// (eine Überschrift und ihre Summenzeile stehen unter der umgebenden Überschrift, die Gesamtsumme ist Überschrift und Summe zugleich).
    /// </summary>
    public partial class UC_Speisenplanverwaltung : UC_Vorlage
    {
        private bool? istGVLizenz;
        private string registername = string.Empty;

        /// <summary>
        /// Without a context, only the mandatory fields are set up; the grid binding and the EB/GV
        /// display are not.
        /// </summary>
        public UC_Speisenplanverwaltung()
        {
            InitializeComponent();
            initPflichtfelder();
        }

        public UC_Speisenplanverwaltung(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientcontext)
        {
            this.contextSpeisenplan = context;
            this.klientcontext = klientcontext;
            InitializeComponent();
            // The active-row binding source reads the grid's own list of ActiveGridRow objects, so
            // it follows whatever ladeZeilen puts there.
            bindingSource_ActiveGridRow.DataSource = gv_Speisenplan.activeGridRows;
            initPflichtfelder();
            init_EB_GV_Anzeige();
        }

        /// <summary>
        /// Öffnet den Speisenplan mit der übergebenen ID.
        /// </summary>
        public void zeige_Speisenplan(int sp_ID)
        {
            // An unknown ID leaves the current plan and grid unchanged.
            Speisenplan plan = contextSpeisenplan.Speisenplan.Where(sp => sp.SP_ID == sp_ID).FirstOrDefault();
            if (plan == null)
            {
                return;
            }
            // The previous flag is saved and restored in finally rather than set to false, so a
            // caller that already disabled events keeps them disabled, even if loading throws.
            bool istEventDisabled = disable_event;
            disable_event = true;
            try
            {
                speisenplan = plan;
                sp_id = plan.SP_ID;
                neuerDatensatz = false;
                LM_Sammlung sammlung = contextSpeisenplan.LM_Sammlung.Where(s => s.LM_Sammlung_ID == plan.Sammlungs_ID).FirstOrDefault();
                // If the collection is missing, the box stays unchecked and the plan is treated as
                // a Speisenplan ("S") for the label and write rights.
                chbVerzehrvorlage.Checked = sammlung != null && sammlung.Typ == "V";
                bindingSource_Speisenplan.DataSource = speisenplan;
                lbl_Ueberschrift.Text = (chbVerzehrvorlage.Checked ? "Verzehrvorlage" : "Speisenplan") + " - " + speisenplan.Name;
                // Rows must arrive in Position order, because ladeZeilen maps list index i to grid
                // row i+1 and pairs headings in list order.
                ladeZeilen(speisenplan.SP_Aufbau.OrderBy(a => a.Position).ToList());
                // The plan is editable only if its collection is among those the user may write
                // for the matching type, "V" or "S".
                ReadOnly = !Sammlungen.mitSchreibrecht(contextSpeisenplan, chbVerzehrvorlage.Checked ? "V" : "S").Any(s => s.LM_Sammlung_ID == plan.Sammlungs_ID);
                istAnzeigeAufgebaut = true;
                aktualisiereReferenzwerte();
                // The just-loaded state becomes the baseline, so loading by itself does not count
                // as a change.
                gv_Speisenplan.acceptChanges(true);
            }
            finally
            {
                disable_event = istEventDisabled;
            }
        }

        /// <summary>
        /// Legt einen neuen, leeren Speisenplan (Gesamtsumme und eine Leerzeile) in der ersten beschreibbaren Sammlung an.
        /// </summary>
        public void neuer_Speisenplan()
        {
            // The plan goes into the first writable collection; with none, nothing is created and
            // the grid is untouched.
            LM_Sammlung sammlung = getSammlungenInList(false).FirstOrDefault();
            if (sammlung == null)
            {
                MessageBox.Show("Es ist keine Sammlung vorhanden, in die der Speisenplan gespeichert werden kann.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            bool istEventDisabled = disable_event;
            disable_event = true;
            try
            {
                // The object joins the context at once, so the next SaveChanges inserts it; until
                // then sp_id stays 0.
                speisenplan = new Speisenplan
                {
                    Name = "Neuer Speisenplan",
                    Sammlungs_ID = sammlung.LM_Sammlung_ID,
                    Zeitstempel = DateTime.Now,
                    PersonenAnzahl = 1,
                    Dauer_Tage = 1,
                    Verpflegung_ID = 1,
                    GV_Bereich_ID = 0
                };
                contextSpeisenplan.Speisenplan.AddObject(speisenplan);
                speisenplanNeu = speisenplan;
                sp_id = 0;
                neuerDatensatz = true;
                bindingSource_Speisenplan.DataSource = speisenplan;
                // The label uses the checkbox as it currently stands; the checkbox is not reset
                // for a new plan.
                lbl_Ueberschrift.Text = (chbVerzehrvorlage.Checked ? "Verzehrvorlage" : "Speisenplan") + " - " + speisenplan.Name;
                // Gesamtsumme is the only heading under parent 0, so ladeZeilen maps Position 1 to
                // itself. The empty row, whose parent is 1, gets its Tag pointed at that row.
                List<SP_Aufbau> zeilen = new List<SP_Aufbau>
                {
                    new SP_Aufbau_Kommentar { Text = "Gesamtsumme", istUeberschrift = true, istFettSchrift = true, Position = 1, SP_Aufbau_Parent_ID = 0, Hintergrund_R = 238, Hintergrund_G = 232, Hintergrund_B = 170 },
                    new SP_Aufbau_Kommentar { Text = string.Empty, Position = 2, SP_Aufbau_Parent_ID = 1, Hintergrund_R = 255, Hintergrund_G = 255, Hintergrund_B = 255 }
                };
                ladeZeilen(zeilen);
                // Editable, since the collection came from the writable list.
                ReadOnly = false;
                istAnzeigeAufgebaut = true;
                aktualisiereReferenzwerte();
                gv_Speisenplan.acceptChanges(true);
            }
            finally
            {
                disable_event = istEventDisabled;
            }
        }

        /// <summary>
        /// Baut das Grid aus den Aufbauzeilen auf: erst die Referenzzeile, dann jede Zeile ohne Auswahl (damit das Grid keine
        /// Eltern errät), danach werden die Elternverweise aus SP_Aufbau_Parent_ID gesetzt und die Lebensmittel in alle Summen gerechnet.
        /// Überschriftszeilen mit demselben Elternteil folgen als Überschrift, Summe, Überschrift, Summe aufeinander; eine Überschrift ohne
        /// folgende Summe (die Gesamtsumme) ist ihre eigene Summe.
        /// </summary>
        private void ladeZeilen(List<SP_Aufbau> zeilen)
        {
            // The reference row is added first, so every entry of zeilen ends up one grid row
            // lower (index + 1).
            gv_Speisenplan.activeGridRows.Clear();
            gv_Speisenplan.ClearSelection();
            gv_Speisenplan.addDachReferenz("Referenzwerte", null);
            // Maps the Position of a heading to the SP_Aufbau that acts as the sum of its block.
            Dictionary<int, SP_Aufbau> summeZu = new Dictionary<int, SP_Aufbau>();
            // Headings with the same parent are paired in order: (0,1), (2,3) and so on, heading
            // then sum. For example, siblings at Positions 3 and 8 give summeZu[3] = the row at 8.
            // A single leftover heading, as Gesamtsumme at 1, maps to itself through Math.Min.
            foreach (List<SP_Aufbau_Kommentar> geschwister in zeilen.OfType<SP_Aufbau_Kommentar>().Where(k => k.istUeberschrift).GroupBy(k => k.SP_Aufbau_Parent_ID).Select(g => g.ToList()))
            {
                for (int i = 0; i < geschwister.Count; i += 2)
                {
                    summeZu[geschwister[i].Position] = geschwister[Math.Min(i + 1, geschwister.Count - 1)];
                }
            }
            foreach (SP_Aufbau aufbau in zeilen)
            {
                // Selection is cleared before every row, not once, because each add could
                // otherwise attach to the row just added.
                gv_Speisenplan.ClearSelection();
                if (aufbau is SP_Aufbau_Lebensmittel)
                {
                    SP_Aufbau_Lebensmittel zeile = (SP_Aufbau_Lebensmittel)aufbau;
                    BLS_LM_Inhaltstoffe lebensmittel = (BLS_LM_Inhaltstoffe)zeile.BLS_LebensmittelMenge;
                    int? lmo_id = null;
                    string name = lebensmittel.LM_Name;
                    double gp = lebensmittel.GP;
                    string einheit = lebensmittel.GP_Einheit.EinheitEZ;
                    // An override replaces name, portion weight and unit, but the key and the
                    // nutrient dictionary still come from the base food.
                    if (aufbau is SP_Aufbau_LebensmittelOverride)
                    {
                        BLS_LebensmittelOverride lmOverride = ((SP_Aufbau_LebensmittelOverride)aufbau).BLS_LebensmittelOverride;
                        lmo_id = lmOverride.LMO_ID;
                        name = lmOverride.LM_Name;
                        gp = lmOverride.GP;
                        einheit = lmOverride.GP_Einheit.EinheitEZ;
                    }
                    // The factor is quantity over portion weight: Menge 150 with GP 100 gives 1.5.
                    gv_Speisenplan.addActiveGridRow(zeile.LM_ID, lmo_id, lebensmittel.LM_Schluessel, name, zeile.Menge, zeile.Menge / gp, einheit, gp, false, false, lebensmittel.NewInhaltstoffeDictionary());
                }
                else
                {
                    SP_Aufbau_Kommentar kommentar = (SP_Aufbau_Kommentar)aufbau;
                    // Regular is zero, so OR-ing the two flags gives Bold, Italic, both, or
                    // Regular.
                    FontStyle style = (kommentar.istFettSchrift ? FontStyle.Bold : FontStyle.Regular) | (kommentar.istKursivSchrift ? FontStyle.Italic : FontStyle.Regular);
                    ActiveGrid.ActiveGridRow agr = gv_Speisenplan.addKommentar(kommentar.Text, style,
                        Color.FromArgb(kommentar.Hintergrund_R, kommentar.Hintergrund_G, kommentar.Hintergrund_B),
                        Color.FromArgb(kommentar.Vordergrund_R, kommentar.Vordergrund_G, kommentar.Vordergrund_B));
                    agr.IstUeberschrift = kommentar.istUeberschrift;
                    // A row counts as a sum if some heading maps to it; Gesamtsumme maps to itself
                    // and so is heading and sum at once.
                    agr.IstSummenzeile = summeZu.ContainsValue(kommentar);
                    // Zeilentyp 0 is stored for rows without a special type and is read back as
                    // null.
                    agr.ZeilenTyp = kommentar.Zeilentyp == 0 ? (Sonderzeile.Typ?)null : (Sonderzeile.Typ)kommentar.Zeilentyp;
                    agr.AnteilTageszufuhr = kommentar.AnteilTageszufuhr;
                }
            }
            // A heading links to its own sum through its Position; any other row links to the sum
            // of its parent heading. Heading 3 and a food row with parent 3 both get Tag = row 8.
            // Sum row 8, with parent 1, gets Gesamtsumme. Gesamtsumme would link to itself, so it
            // gets no Tag and ends every chain.
            for (int index = 0; index < zeilen.Count; index++)
            {
                SP_Aufbau summe;
                if ((summeZu.TryGetValue(zeilen[index].Position, out summe) || summeZu.TryGetValue(zeilen[index].SP_Aufbau_Parent_ID, out summe)) && summe != zeilen[index])
                {
                    // IndexOf compares references and adds 1 for the reference row.
                    gv_Speisenplan.Rows[index + 1].Tag = gv_Speisenplan.Rows[zeilen.IndexOf(summe) + 1];
                }
            }
            // Each food row is added to every sum up the chain; a food row with parent 3 goes into
            // row 8, then into Gesamtsumme. Comment and heading rows have no LM_ID and are
            // skipped.
            foreach (DataGridViewRow row in gv_Speisenplan.Rows)
            {
                ActiveGrid.ActiveGridRow agr = (ActiveGrid.ActiveGridRow)row.DataBoundItem;
                if (!agr.LM_ID.HasValue)
                {
                    continue;
                }
                for (DataGridViewRow summe = (DataGridViewRow)row.Tag; summe != null; summe = (DataGridViewRow)summe.Tag)
                {
                    ((ActiveGrid.ActiveGridRow)summe.DataBoundItem).rechneInhaltsstoffe(1, agr, gv_Speisenplan.konfigVector);
                }
            }
            gv_Speisenplan.Refresh();
        }

        /// <summary>
        /// Position is the grid index; row 0 is the reference row, so stored rows start at 1 as
        /// ladeZeilen expects.
        /// </summary>
        private SP_Aufbau gibAufbau(DataGridViewRow row)
        {
            ActiveGrid.ActiveGridRow agr = (ActiveGrid.ActiveGridRow)row.DataBoundItem;
            // The Tag of a heading that is not a sum is its own sum, so one more step is taken to
            // reach the enclosing sum. A food row with Tag row 8 gives row 8; heading 3 gives row
            // 8's Tag, Gesamtsumme.
            DataGridViewRow summe = agr.IstUeberschrift && !agr.IstSummenzeile && row.Tag != null ? (DataGridViewRow)((DataGridViewRow)row.Tag).Tag : (DataGridViewRow)row.Tag;
            // The parent is the heading (not a sum) that links to that sum. None does for
            // Gesamtsumme, which is its own sum, so its own index is used: rows directly in it get
            // parent 1. With no sum at all, the parent is 0.
            DataGridViewRow ueberschrift = gv_Speisenplan.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Tag == summe && ((ActiveGrid.ActiveGridRow)r.DataBoundItem).IstUeberschrift && !((ActiveGrid.ActiveGridRow)r.DataBoundItem).IstSummenzeile);
            int parent = summe == null ? 0 : (ueberschrift ?? summe).Index;
            // An LMO_ID decides between an override row and a plain food row.
            if (agr.LM_ID.HasValue && agr.LMO_ID.HasValue)
            {
                return new SP_Aufbau_LebensmittelOverride { LM_ID = agr.LM_ID.Value, LMO_ID = agr.LMO_ID.Value, Menge = agr.Menge, Position = row.Index, SP_Aufbau_Parent_ID = parent };
            }
            if (agr.LM_ID.HasValue)
            {
                return new SP_Aufbau_Lebensmittel { LM_ID = agr.LM_ID.Value, Menge = agr.Menge, Position = row.Index, SP_Aufbau_Parent_ID = parent };
            }
            // a row without a colour (the empty row of a new block) is shown white, and is stored so
            Color hintergrund = agr.BackgroundColor.IsEmpty ? Color.White : agr.BackgroundColor;
            return new SP_Aufbau_Kommentar
            {
                Text = agr.Bezeichnung,
                istUeberschrift = agr.IstUeberschrift,
                Zeilentyp = agr.ZeilenTyp.HasValue ? (int)agr.ZeilenTyp.Value : 0,
                AnteilTageszufuhr = agr.AnteilTageszufuhr,
                istFettSchrift = (agr.Style & FontStyle.Bold) != 0,
                istKursivSchrift = (agr.Style & FontStyle.Italic) != 0,
                Hintergrund_R = hintergrund.R,
                Hintergrund_G = hintergrund.G,
                Hintergrund_B = hintergrund.B,
                Vordergrund_R = agr.ForegroundColor.R,
                Vordergrund_G = agr.ForegroundColor.G,
                Vordergrund_B = agr.ForegroundColor.B,
                Position = row.Index,
                SP_Aufbau_Parent_ID = parent
            };
        }

        /// <summary>
        /// Schreibt Kopf und Zeilen des Speisenplans: die bisherigen Aufbauzeilen werden gelöscht und aus dem Grid neu angelegt.
        /// </summary>
        public override bool speichern_Daten()
        {
            // Nothing is written without an open plan or in read-only mode; the result is then
            // false.
            if (speisenplan == null || ReadOnly)
            {
                return false;
            }
            // Pending cell and field edits are committed first, so they reach the rows and header
            // read below.
            gv_Speisenplan.EndEdit();
            bindingSource_Speisenplan.EndEdit();
            try
            {
                // The loop runs over a ToList copy because deleting objects changes the SP_Aufbau
                // collection being enumerated.
                foreach (SP_Aufbau alt in speisenplan.SP_Aufbau.ToList())
                {
                    contextSpeisenplan.DeleteObject(alt);
                }
                foreach (DataGridViewRow row in gv_Speisenplan.Rows)
                {
                    // Row 0 is the reference row and is never stored.
                    if (row.Index > 0)
                    {
                        speisenplan.SP_Aufbau.Add(gibAufbau(row));
                    }
                }
                speisenplan.Zeitstempel = DateTime.Now;
                // Deletions, new rows and the header are written in one SaveChanges; on an
                // exception a message is shown and false is returned.
                contextSpeisenplan.SaveChanges();
                // After an insert, the ID assigned by the database is taken over.
                sp_id = speisenplan.SP_ID;
                neuerDatensatz = false;
                speisenplanNeu = null;
                gv_Speisenplan.acceptChanges(false);
                return true;
            }
            catch (Exception ex)
            {
                BrivoFen.TelrobexLogger.showMessage("Der Speisenplan konnte nicht gespeichert werden.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error, ex);
                return false;
            }
        }

        public override void aktualisiereAnzeige(Control sender, List<Aktualisieren> flags)
        {
            // Each flag refreshes only its part: schemas, the collection list, or the reference
            // row.
            if (flags.Contains(Aktualisieren.InhKonfig))
            {
                ladeSchemas();
            }
            if (flags.Contains(Aktualisieren.Sammlungen))
            {
                cb_Sammlung.DataSource = getSammlungenInList(true);
            }
            if (flags.Contains(Aktualisieren.Vorgaben) || flags.Contains(Aktualisieren.Parameter) || flags.Contains(Aktualisieren.Klientdaten))
            {
                aktualisiereReferenzwerte();
            }
        }

        /// <summary>
        /// Setzt die Referenzzeile (Zeile 0) auf die Tagesreferenz mal Tage mal Personen. Die Tagesreferenz kommt bei GV-Plänen
        /// aus den GV-Referenzwerten von Bereich, Altersgruppe, Verpflegung und PAL, sonst aus den Referenzwerten des geöffneten Klienten.
        /// </summary>
        private void aktualisiereReferenzwerte()
        {
            // Without a plan or before the grid has its reference row, there is nothing to update.
            if (speisenplan == null || gv_Speisenplan.Rows.Count == 0)
            {
                return;
            }
            // Starts with the full key set of the nutrient dictionary; only these keys are ever
            // filled.
            Dictionary<string, double> referenz = new BLS_LM_Inhaltstoffe().NewInhaltstoffeDictionary();
            Tagesreferenzwerte = new Dictionary<string, double>();
            // GV reference values are used when the plan has a GV area; new plans start with 0 and
            // use the client instead.
            if (speisenplan.GV_Bereich_ID > 0)
            {
                // Area, age group and meal type are filtered in the database, PAL in memory.
                // Without a PAL value, the first row for any PAL is taken.
                GV_Referenzwerte gvReferenz = contextSpeisenplan.GV_Referenzwerte
                    .Where(gvr => gvr.GV_Bereich_ID == speisenplan.GV_Bereich_ID && gvr.DACH_Gruppe_ID == speisenplan.DACH_Gruppe_ID && gvr.Verpflegung_ID == speisenplan.Verpflegung_ID)
                    .ToList()
                    .Where(gvr => !speisenplan.PAL_Wert.HasValue || gvr.PAL == speisenplan.PAL_Wert.Value)
                    .FirstOrDefault();
                if (gvReferenz != null)
                {
                    // Every double property of GV_Referenzwerte whose name is also a nutrient key
                    // is copied by reflection.
                    foreach (System.Reflection.PropertyInfo property in typeof(GV_Referenzwerte).GetProperties())
                    {
                        if (property.PropertyType == typeof(double) && referenz.ContainsKey(property.Name))
                        {
                            Tagesreferenzwerte[property.Name] = (double)property.GetValue(gvReferenz, null);
                        }
                    }
                }
            }
            else if (klientcontext != null && klientcontext.Kontakt_ID != 0)
            {
                Tagesreferenzwerte = contextSpeisenplan.gibReferenzwerte(klientcontext);
            }
            // A missing duration counts as one day: 7 days × 2 persons gives 14, so a daily 2000
            // becomes 28000.
            double faktor = (speisenplan.Dauer_Tage ?? 1) * speisenplan.PersonenAnzahl;
            foreach (KeyValuePair<string, double> wert in Tagesreferenzwerte)
            {
                if (referenz.ContainsKey(wert.Key))
                {
                    referenz[wert.Key] = wert.Value * faktor;
                }
            }
            // Each configured key is divided by its vector value, which puts the reference on the
            // same basis as the other rows.
            foreach (KeyValuePair<string, double> konfig in gv_Speisenplan.konfigVector)
            {
                referenz[konfig.Key] = referenz[konfig.Key] / konfig.Value;
            }
            ((ActiveGrid.ActiveGridRow)gv_Speisenplan.Rows[0].DataBoundItem).InhaltstoffeSetzen(referenz);
            // The reference row is redrawn and listeners on "Referenzwerte" are notified.
            gv_Speisenplan.InvalidateRow(0);
            OnPropertyChanged("Referenzwerte");
        }

        /// <summary>
        /// Löscht die ausgewählten Zeilen; die Referenzzeile, die Gesamtsumme und Summenzeilen bleiben stehen.
        /// </summary>
        private void loeschenZeile()
        {
            if (ReadOnly)
            {
                return;
            }
            // Index > 1 keeps the reference row and Gesamtsumme; sum rows are filtered as well.
            // Descending order keeps the remaining indices valid while rows are removed.
            List<int> indizes = gv_Speisenplan.SelectedRows.Cast<DataGridViewRow>()
                .Where(r => r.Index > 1 && !((ActiveGrid.ActiveGridRow)r.DataBoundItem).IstSummenzeile)
                .Select(r => r.Index)
                .OrderByDescending(i => i)
                .ToList();
            foreach (int index in indizes)
            {
                gv_Speisenplan.removeActiveGridRow(index);
            }
        }
    }
}

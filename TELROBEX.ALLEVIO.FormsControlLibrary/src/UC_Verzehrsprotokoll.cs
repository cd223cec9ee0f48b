/*
 * Fills a weekly consumption grid (gv_Verzehrprotokoll) for the current client and turns it back
 * into a stored Speisenplan. Rows come from three kinds of templates: foods, comments and the
 * client's own foods. Each row keeps its template in Tag. Amounts come from VP_Aufbau entries
 * between VP_WochenAnfang and VP_WochenEnde; each one is written into one of seven day columns
 * starting at Mo, and a running total goes into Summe1. The two Speisenplan builders read the grid
 * row by row, hang every row under one "Gesamtsumme" root entry, and save the plan through
 * contextVerzehrsprotokoll.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
using static TELROBEX.ALLEVIO.Lib.Queries;
using System.Text.RegularExpressions;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    using static TELROBEX.ALLEVIO.Lib.Queries;
    using TELROBEX.ALLEVIO.DB_Access;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Linq;


    /// <summary>
    /// UserControl, welches zur Erzeugung eines Verzehrsprotokolles dient. Dieses ist fast identisch zum Speisenplan-Aufbau. Allerdings fehlen viele Schnittstellen somit kann dieses UC nicht aktiv werden,
    /// wenn Speisenplanspeziefische Benutzerereignisse sattfinden
    /// </summary>
    public partial class UC_Verzehrsprotokoll : UC_Vorlage
    {
        /// <summary>
        /// Verzehrte Einheiten im Verzehrprotokoll zeigen, Befüllung
        /// </summary>
        public void zeigeMengen()
        {
            // Both queries are deferred IQueryables filtered by the current client, and the week
            // bounds are inclusive. Each call below enumerates them again against the context.
            var vp_aufbau_verzehrteMengen = contextVerzehrsprotokoll.VP_Aufbau.Where(l => l.Klient_ID == klientContext.Kontakt_ID && l.Datum >= VP_WochenAnfang && l.Datum <= VP_WochenEnde);
            var vp_vorlage_eigene_lm = contextVerzehrsprotokoll.VP_Vorlage.Where(l => l.Klient_ID == klientContext.Kontakt_ID);


            // x counts up with the foreach, so Rows[x] is always the same row as row.
            int x = 0;
            foreach (DataGridViewRow row in gv_Verzehrprotokoll.Rows)
            {
                Boolean kommentarFlag = istKommentar(row);
                if (kommentarFlag == false)
                {
                    // Only rows whose Tag holds a VorlageLebensmittelOverride get their day cells
                    // refilled from the week's VP_Aufbau entries.
                    if (row.Tag is VorlageLebensmittelOverride)
                    {
                        insertVerzehrteMengeInWochentageCells((VorlageLebensmittelOverride)row.Tag, vp_aufbau_verzehrteMengen); 
                    }
                    // The type check is exact, so a Tag whose type derives from VP_Vorlage_LM_Temp
                    // does not match. The check also reads Tag without a null test, so every
                    // non-comment row is expected to carry a Tag.
                    if (gv_Verzehrprotokoll.Rows[x].Tag.GetType() == typeof(VP_Vorlage_LM_Temp))
                    {
                        var index = row.Index;
                        var z = row.Cells[5].Value.ToString();


                        // The Tag is cast to VP_Vorlage to read its Klient_Vorlage_ID, which
                        // selects which of the client's own-food templates fills this row.
                        insert_eigene_lmwerte_in_wochentagecells(vp_vorlage_eigene_lm, ((VP_Vorlage)(VP_Vorlage_LM_Temp)row.Tag).Klient_Vorlage_ID);
                    }
                }
                x++;
            }
        }

        /// <summary>
        /// Erstellt einen Speisenplan aus einem Verzehrsprotokoll 
        /// </summary>
        /// <param name="sammlung_id"></param>
        /// <param name="name"></param>
        public void aktuelleSPlanAusVP(int sammlung_id, string name)
        {
            // An empty grid returns before anything is created or saved.
            if (gv_Verzehrprotokoll.Rows.Count <= 0)
            {
                return;
            }
            int parentVorSPAufbauEintragePos = -1;
            //Id der Sammlung rein, Speisplan erstellen (vom aktuellen VP)
            Speisenplan speisenplan = new Speisenplan
            {
                Klient_ID = klientContext.Kontakt_ID,
                Sammlungs_ID = sammlung_id,
                Zeitstempel = DateTime.Today,
                PersonenAnzahl = 1,
                Name = name,
                Dauer_Tage = 1
            };


            // The root entry always sits at Position 1 with parent 0. Every entry built from a
            // grid row points to it through SP_Aufbau_Parent_ID.
            SP_Aufbau_Kommentar spAufbauKommentar = new SP_Aufbau_Kommentar
            {
                Text = "Gesamtsumme",
                istUeberschrift = true,
                istFettSchrift = true,
                Position = 1,
                Hintergrund_R = 238,
                Hintergrund_G = 232,
                Hintergrund_B = 170,
                Vordergrund_R = 0,
                Vordergrund_G = 0,
                Vordergrund_B = 0,
                SP_Aufbau_Parent_ID = 0

            };
            // Grid rows get Position row.Index + 2, so they follow the root without a gap. For
            // example, grid row 0 becomes Position 2 and row 3 becomes Position 5.
            parentVorSPAufbauEintragePos = spAufbauKommentar.Position;
            speisenplan.SP_Aufbau.Add(spAufbauKommentar);

            foreach (DataGridViewRow row in gv_Verzehrprotokoll.Rows)
            {

                // The LMO_ID cell decides the branch first. A row with a non-zero LMO_ID becomes
                // an override entry even if LM_ID is also set. Only when LMO_ID is null or 0 is
                // LM_ID checked. A row with neither id becomes a comment entry.
                if (row.Cells[this.LMO_ID.Index].Value != null && (int)row.Cells[this.LMO_ID.Index].Value != 0)
                {
                    int LMO_ID = (int)row.Cells[this.LMO_ID.Index].Value;
                    int LM_ID = (int)row.Cells[this.LM_ID.Index].Value;
                    double lmMenge = 0;
                    // The amount is the food's GP from the first matching BLS record.
                    // FirstOrDefault yields 0 when nothing matches, and Menge then stays 0. For
                    // example, GP 150 gives Menge 150.
                    double gp = contextVerzehrsprotokoll.BLS_LebensmittelOverride.Where(lmBLS => lmBLS.LMO_ID == LMO_ID).Select(lmBLS => lmBLS.GP).FirstOrDefault();

                    if (gp != 0)
                    {
                        lmMenge += gp;
                    }
                    SP_Aufbau_LebensmittelOverride addedLMOToSPAufbau = new SP_Aufbau_LebensmittelOverride
                    {
                        LMO_ID = LMO_ID,
                        LM_ID = LM_ID,
                        Menge = lmMenge,
                        Position = row.Index + 2,
                        SP_Aufbau_Parent_ID = parentVorSPAufbauEintragePos
                    };
                    speisenplan.SP_Aufbau.Add(addedLMOToSPAufbau);
                }

                else if (row.Cells[this.LM_ID.Index].Value != null && (int)row.Cells[this.LM_ID.Index].Value != 0)
                {
                    int LM_ID = (int)row.Cells[this.LM_ID.Index].Value;
                    double lmMenge = 0;
                    double gp = contextVerzehrsprotokoll.BLS_LebensmittelMenge.Where(lmBLS => lmBLS.LM_ID == LM_ID).Select(lmBLS => lmBLS.GP).FirstOrDefault();

                    if (gp != 0)
                    {
                        lmMenge += gp;
                    }

                    SP_Aufbau_Lebensmittel addedLMtoSPAufbau = new SP_Aufbau_Lebensmittel
                    {
                        LM_ID = LM_ID,
                        Menge = lmMenge,
                        Position = row.Index + 2,
                        SP_Aufbau_Parent_ID = parentVorSPAufbauEintragePos
                    };
                    speisenplan.SP_Aufbau.Add(addedLMtoSPAufbau);
                }
                else //Kommentare und Gruppen
                {
                    // The comment text is taken from the Lebensmittel cell through ToString, so
                    // this branch needs a non-null value in that cell.
                    SP_Aufbau_Kommentar addedKommentartoSPaufbau = new SP_Aufbau_Kommentar
                    {
                        Text = row.Cells[this.Lebensmittel.Index].Value.ToString(),
                        istUeberschrift = false,
                        istFettSchrift = true,
                        Position = row.Index + 2,
                        Hintergrund_R = 238,
                        Hintergrund_G = 232,
                        Hintergrund_B = 170,
                        Vordergrund_R = 0,
                        Vordergrund_G = 0,
                        Vordergrund_B = 0,
                        SP_Aufbau_Parent_ID = parentVorSPAufbauEintragePos
                    };
                    speisenplan.SP_Aufbau.Add(addedKommentartoSPaufbau);
                }
            }
            // The whole plan, with all its SP_Aufbau entries, is added and saved in a single
            // SaveChanges call. The catch shows only the inner exception's text.
            try
            {
                contextVerzehrsprotokoll.Speisenplan.AddObject(speisenplan);
                contextVerzehrsprotokoll.SaveChanges();
                MessageBox.Show("Der Speisenplan wurde erfolgreich erstellt.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Beim Erstellen des Speisenplanes ist ein Fehler aufgetreten. Fehlergrund: " + ex.InnerException + "", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }




        /// <summary>
        /// Builds and saves the same Speisenplan as aktuelleSPlanAusVP, with the same root entry,
        /// positions, branches and amounts; only the message texts differ. An empty grid returns
        /// without saving.
        /// </summary>
        public void erzeugeSpeisenplanAusVerzehrprotokoll(int sammlung_id, string name)
        {
            if (gv_Verzehrprotokoll.Rows.Count <= 0)
            {
                return;
            }
            int parentVorSPAufbauEintragePos = -1;
            //Id der Sammlung rein, Speisplan erstellen (vom aktuellen VP)
            Speisenplan speisenplan = new Speisenplan
            {
                Klient_ID = klientContext.Kontakt_ID,
                Sammlungs_ID = sammlung_id,
                Zeitstempel = DateTime.Today,
                PersonenAnzahl = 1,
                Name = name,
                Dauer_Tage = 1
            };


            SP_Aufbau_Kommentar spAufbauKommentar = new SP_Aufbau_Kommentar
            {
                Text = "Gesamtsumme",
                istUeberschrift = true,
                istFettSchrift = true,
                Position = 1,
                Hintergrund_R = 238,
                Hintergrund_G = 232,
                Hintergrund_B = 170,
                Vordergrund_R = 0,
                Vordergrund_G = 0,
                Vordergrund_B = 0,
                SP_Aufbau_Parent_ID = 0

            };
            parentVorSPAufbauEintragePos = spAufbauKommentar.Position;
            speisenplan.SP_Aufbau.Add(spAufbauKommentar);

            foreach (DataGridViewRow row in gv_Verzehrprotokoll.Rows)
            {

                // As above, a non-zero LMO_ID takes precedence over LM_ID, and rows with neither
                // id become comment entries.
                if (row.Cells[this.LMO_ID.Index].Value != null && (int)row.Cells[this.LMO_ID.Index].Value != 0)
                {
                    int LMO_ID = (int)row.Cells[this.LMO_ID.Index].Value;
                    int LM_ID = (int)row.Cells[this.LM_ID.Index].Value;
                    double lmMenge = 0;
                    double gp = contextVerzehrsprotokoll.BLS_LebensmittelOverride.Where(lmBLS => lmBLS.LMO_ID == LMO_ID).Select(lmBLS => lmBLS.GP).FirstOrDefault();

                    if (gp != 0)
                    {
                        lmMenge += gp;
                    }
                    SP_Aufbau_LebensmittelOverride addedLMOToSPAufbau = new SP_Aufbau_LebensmittelOverride
                    {
                        LMO_ID = LMO_ID,
                        LM_ID = LM_ID,
                        Menge = lmMenge,
                        Position = row.Index + 2,
                        SP_Aufbau_Parent_ID = parentVorSPAufbauEintragePos
                    };
                    speisenplan.SP_Aufbau.Add(addedLMOToSPAufbau);
                }
                else if (row.Cells[this.LM_ID.Index].Value != null && (int)row.Cells[this.LM_ID.Index].Value != 0)
                {
                    int LM_ID = (int)row.Cells[this.LM_ID.Index].Value;
                    double lmMenge = 0;
                    // The amount is the GP of the first BLS_LebensmittelMenge record for this
                    // LM_ID, or 0 when there is none.
                    double gp = contextVerzehrsprotokoll.BLS_LebensmittelMenge.Where(lmBLS => lmBLS.LM_ID == LM_ID).Select(lmBLS => lmBLS.GP).FirstOrDefault();

                    if (gp != 0)
                    {
                        lmMenge += gp;
                    }

                    SP_Aufbau_Lebensmittel addedLMtoSPAufbau = new SP_Aufbau_Lebensmittel
                    {
                        LM_ID = LM_ID,
                        Menge = lmMenge,
                        Position = row.Index + 2,
                        SP_Aufbau_Parent_ID = parentVorSPAufbauEintragePos
                    };
                    speisenplan.SP_Aufbau.Add(addedLMtoSPAufbau);
                }
                else //Kommentare und Gruppen
                {
                    SP_Aufbau_Kommentar addedKommentartoSPaufbau = new SP_Aufbau_Kommentar
                    {
                        Text = row.Cells[this.Lebensmittel.Index].Value.ToString(),
                        istUeberschrift = false,
                        istFettSchrift = true,
                        Position = row.Index + 2,
                        Hintergrund_R = 238,
                        Hintergrund_G = 232,
                        Hintergrund_B = 170,
                        Vordergrund_R = 0,
                        Vordergrund_G = 0,
                        Vordergrund_B = 0,
                        SP_Aufbau_Parent_ID = parentVorSPAufbauEintragePos
                    };
                    speisenplan.SP_Aufbau.Add(addedKommentartoSPaufbau);
                }
            }
            try
            {
                contextVerzehrsprotokoll.Speisenplan.AddObject(speisenplan);
                contextVerzehrsprotokoll.SaveChanges();
                MessageBox.Show("Der Verzehrprotokollvorlage wurde erfolgreich erstellt.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Beim Erstellen des Verzehrprotokollvorlage ist ein Fehler aufgetreten. Fehlergrund: " + ex.InnerException + "", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }


        /// <summary>
        /// Prüfen, ob der Klient ausgewechselt wurde
        /// </summary>
        /// <returns></returns> 
        private bool isKlientChanged()
        {
            bool changed = false;
            // True whenever the client id stored at load time differs from the current client's
            // Kontakt_ID.
            if (this.geladene_Klient_ID != klientContext.Kontakt_ID)
            {
                changed = true;
            }
            return changed;
        }


        /// <summary>
        /// Hinzufügen einer Zeile mit einem Lebensmittel in das Verzehrsprotokoll
        /// </summary>
        /// <param name="lmVorlage"></param>
        private void addLebensmittelRow(VorlageLebensmittelOverride lmVorlage)
        {
            DataGridViewRow row = new DataGridViewRow();
            // Cell values follow the column order. The unit cell is fixed to "g", and the portion
            // label joins the GP unit name with the gram value. For example, GP 150 gives
            // "<EinheitEZ> (150g)".
            row.CreateCells(gv_Verzehrprotokoll, lmVorlage.istAktiv, lmVorlage.Klient_Vorlage_ID, lmVorlage.LM_ID, lmVorlage.LMO_ID, lmVorlage.LM_Schluessel, lmVorlage.LM_Name, null, null, null, null, null, null, null, "g", lmVorlage.GP_Einheit.EinheitEZ + " (" + lmVorlage.GP + "g)", null);
            row.Tag = lmVorlage;

            // The row must be in the grid before the amounts are filled in.
            // insertVerzehrteMengeInWochentageCells addresses the row as Rows[lmVorlage.Position -
            // 1], so the template's 1-based Position has to match its place in the grid.
            gv_Verzehrprotokoll.Rows.Add(row);

            // Same client and week filter as in zeigeMengen, so a newly added food row shows this
            // week's amounts at once.
            var vp_verzehrteMengen = contextVerzehrsprotokoll.VP_Aufbau.Where(l => l.Klient_ID == klientContext.Kontakt_ID && l.Datum >= VP_WochenAnfang && l.Datum <= VP_WochenEnde);

            insertVerzehrteMengeInWochentageCells(lmVorlage, vp_verzehrteMengen);

        }

        /// <summary>
        /// Hinzufügen einer Zeile mit einem Kommentar in das Verzehrsprotokoll, z.B Gruppenname
        /// </summary>
        /// <param name="kommentar"></param>
        private void addKommentarRow(VP_Vorlage_Kommentar kommentar)
        {
            // Comment rows get 0 in the third and fourth values and no amounts. Their Tag holds
            // the VP_Vorlage_Kommentar.
            gv_Verzehrprotokoll.Rows.Add(kommentar.istAktiv, kommentar.Klient_Vorlage_ID, 0, 0, null, kommentar.Text, null, null, null, null, null, null, null, null, null);
            gv_Verzehrprotokoll.Rows[gv_Verzehrprotokoll.Rows.Count - 1].DefaultCellStyle.BackColor = Color.LightGray;
            gv_Verzehrprotokoll.Rows[gv_Verzehrprotokoll.Rows.Count - 1].Tag = kommentar;
        }

        /// <summary>
        /// /Hinzufügen einer Zeile mit eigenen Lebensmittel in das Verzehrsprotokoll
        /// </summary>
        /// <param name="eigenelm"></param>
        /// <param name="vp_Vorlage_LM_Temp_Werte"></param>
        private void addeigeneLMRow(VP_Vorlage_LM_Temp eigenelm, IEnumerable<VP_Vorlage_LM_Temp_Werte> vp_Vorlage_LM_Temp_Werte)
        {
            // Sets istAktiv on the passed entity itself, not only on the grid cell.
            eigenelm.istAktiv = true;

            var u = eigenelm.LM_Name;
            string y;

            // Matches names that end in a bracketed whole number, optionally followed by "g" or
            // "gramm", with no other "(" before it. For example, "Müsli (40 g)" and "Brot
            // (50gramm)" match. "Brot (Vollkorn) (50g)" and "Saft (0,2 l)" do not. The match is
            // case-sensitive.
            Regex regex = new Regex(@"^[^(]*\(\s*(\d+)\s*(g|gramm)?\s*\)$");
            if (regex.IsMatch(eigenelm.LM_Name))
            {
                //Wert in der Klammer
                y = regex.Replace(eigenelm.LM_Name, m => m.Groups[1].Value);
                // Because the pattern covers the whole name, Replace leaves only the captured
                // number. "Müsli (40 g)" therefore becomes "40" and the cell shows "40g".
                u = y + "g"; //Klammerwert + "g" in die Zelle
            }
            else
            {
                // Names without a matching bracketed gram value get "1g" as the portion label.
                u = "1g";
            }
            var vp_vorlage_eigene_lm = contextVerzehrsprotokoll.VP_Vorlage.Where(l => l.Klient_ID == klientContext.Kontakt_ID);
            // Own-food rows put 0 in the third and fourth values. The full name, brackets
            // included, stays in the name cell.
            gv_Verzehrprotokoll.Rows.Add(eigenelm.istAktiv, eigenelm.Klient_Vorlage_ID, 0, 0, null, eigenelm.LM_Name, null, null, null, null, null, null, null, "g", u);
            gv_Verzehrprotokoll.Rows[gv_Verzehrprotokoll.Rows.Count - 1].DefaultCellStyle.BackColor = Color.LightGreen;
            gv_Verzehrprotokoll.Rows[gv_Verzehrprotokoll.Rows.Count - 1].Tag = eigenelm;

            // Fills the day cells for the row just added, using the client's templates and this
            // row's Klient_Vorlage_ID.
            insert_eigene_lmwerte_in_wochentagecells(vp_vorlage_eigene_lm, eigenelm.Klient_Vorlage_ID);

        }

        /// <summary>
        /// Verzehrten Mengen in Tageszellen füllen
        /// </summary>
        /// <param name="vorlage"></param>
        /// <param name="aufbau"></param>
        private void insertVerzehrteMengeInWochentageCells(VorlageLebensmittelOverride vorlage, IQueryable<VP_Aufbau> aufbau)
        {
            IEnumerable<VP_Aufbau> q;
            // Without an LMO_ID, only plain VP_Aufbau entries for the same LM_ID count, and
            // override entries are left out. With an LMO_ID, only VP_AufbauOverride entries count,
            // and both LM_ID and LMO_ID must match. This keeps each entry in exactly one of the
            // two kinds of row.
            if (vorlage.LMO_ID == null)
            {
                q =
                    from l in aufbau
                    where
                        (l.LM_ID == vorlage.LM_ID) && ! (l is VP_AufbauOverride)
                    select
                        l;
            }
            else
            {
                q =
                    from l in aufbau.OfType<VP_AufbauOverride>()
                    where
                        (l.LM_ID == vorlage.LM_ID) && (l.LMO_ID == vorlage.LMO_ID)
                    select
                        l;
            }

            var spalte_delta = 0;
            // Lebensmittel Override
            double rowSum = 0;
            // The sum is rewritten after every entry, so it ends with the total of all entries
            // inside the week. When the query returns nothing, the Summe1 cell is left as it was.
            foreach (VP_Aufbau a in q)
            {

                double verzehrteMenge = 0;
                // In portion mode the grams are divided by the template's GP and rounded to one
                // decimal with Math.Round's default midpoint rule. For example, 225 g at GP 150
                // gives 1.5. Otherwise the raw amount is shown.
                if (rb_proPortion.Checked)
                {
                    verzehrteMenge = Math.Round(Convert.ToDouble(a.Menge / vorlage.GP), 1);
                }
                else
                {
                    verzehrteMenge = Convert.ToDouble(a.Menge);
                }
                // The whole-day offset from the week start picks the column. For example, an entry
                // two days after VP_WochenAnfang lands in Mo.Index + 2. Entries outside offsets 0
                // to 6 are skipped and not summed.
                spalte_delta = (a.Datum - VP_WochenAnfang.AddDays(0)).Days;
                if ((spalte_delta >= 0) && (spalte_delta <= 6))
                {
                    // Each entry overwrites its day cell. If two entries fall on the same day, the
                    // cell shows the later one, while both still count toward rowSum.
                    DataGridViewCell tage = gv_Verzehrprotokoll.Rows[vorlage.Position - 1].Cells[Mo.Index + spalte_delta];
                    tage.Value = verzehrteMenge.ToString();
                    rowSum = rowSum + verzehrteMenge;
                }
                //Gesamtsummenleiste
                
                if (rowSum == 0)
                {
                    // A total of 0 clears the sum cell instead of showing 0.
                    gv_Verzehrprotokoll.Rows[vorlage.Position - 1].Cells[Summe1.Index].Value = string.Empty;
                }
                else
                {
                    gv_Verzehrprotokoll.Rows[vorlage.Position - 1].Cells[Summe1.Index].Value = rowSum;
                }
            }
        }
    }
}

/*
 * Fills parts of the client-specification control: the fat reference cell, the children's rows,
 * the four sport pickers and the energy-split values, and switches editing on or off by the
 * client's role. Grid cells are reached through gridRow, keyed by VorgabenEnum, with the column
 * chosen by a designer column's Index. zeigeKind_Info also shows or hides the children tab, based
 * on the breastfeeding setting and the age parameter. zeige_Schemaverwaltung passes the current
 * protein, fat and carbohydrate percentages to a dialog; unless it is cancelled, it writes them
 * back and recalculates from the energy-split step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
using System.Linq.Expressions;
using TELROBEX.ALLEVIO.ImportExport;
using TELROBEX.ALLEVIO.KVK_EGK;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_KlientVorgaben : UC_Vorlage
    {
        /// <summary>
        /// Looks for "ZF" rows with Bezug "MR" (lower) and "OR" (upper) in the general reference
        /// set, and falls back to the age-based set only when no "OR" row exists there; the result
        /// goes to Fett_Richtwert_Prozent and to the Referenz cell of the fat row.
        /// </summary>
        private void zeigeFettReferenzwerte(IQueryable<DB_Access.DACH_ReferenzMenge> dachreferenz, IQueryable<DB_Access.DACH_ReferenzMenge> dachalterreferenz)
        {
            // FirstOrDefault yields null when the query finds no match, and the null checks below
            // rely on that.
            DB_Access.DACH_ReferenzMenge min = dachreferenz.Where(dr => (dr.Inhaltstoff_ID == "ZF") && (dr.Bezug == "MR")).Select(dr => dr).FirstOrDefault();
            DB_Access.DACH_ReferenzMenge max = dachreferenz.Where(dr => (dr.Inhaltstoff_ID == "ZF") && (dr.Bezug == "OR")).Select(dr => dr).FirstOrDefault();
            
            // wenn es keine reguläre Referenz gibt (Mittelwert), greifen wir auf die Adequate Intakes zurück,
            // wenn es die auch nicht gibt, wird nur ein n.v. angezeigt.
            if (max == null)
            {
                // Both bounds are replaced from the age-based set, so a lower bound found in the
                // general set is discarded when the upper bound was missing.
                min = dachalterreferenz.Where(dr => (dr.Inhaltstoff_ID == "ZF") && (dr.Bezug == "MR")).Select(dr => dr).FirstOrDefault();
                max = dachalterreferenz.Where(dr => (dr.Inhaltstoff_ID == "ZF") && (dr.Bezug == "OR")).Select(dr => dr).FirstOrDefault();
                if (max == null)
                {
                    // No upper bound in either set: the field becomes 0.0 and the cell shows
                    // "n.v.".
                    Fett_Richtwert_Prozent = 0.0;
                    gridRow[VorgabenEnum.Fett].Cells[this.Referenz.Index].Value = "n.v.";
                }
            }
            if (max != null)
            {
                // Upper bound only: the field holds it, e.g. Menge 35 gives "Richtwert: 35.0 %"
                // (decimal separator per current culture).
                Fett_Richtwert_Prozent = (double)max.Menge.Value;
                gridRow[VorgabenEnum.Fett].Cells[this.Referenz.Index].Value = string.Format("Richtwert: {0:f1} %", Fett_Richtwert_Prozent);
                if (min != null)
                {
                    // With a lower bound, the field is overwritten with the lower value, e.g. 30
                    // and 35 give field 30 and "Richtwert: 30.0 - 35.0 %".
                    Fett_Richtwert_Prozent = (double)min.Menge.Value;
                    gridRow[VorgabenEnum.Fett].Cells[this.Referenz.Index].Value = string.Format("Richtwert: {0:f1} - {1:f1} %", Fett_Richtwert_Prozent, (double)max.Menge.Value);
                }
            }
        }

        /// <summary>
        /// Sets the heading to text, appending " (Schreibgeschützt)" only for the readOnly role.
        /// </summary>
        private void setControlVisibilityIfKlientIsReadOnly(string text)
        {
            if (klientContext.Rollen_ID != SchemaRolle.readOnly)
            {
                // Benutzer kann Klient ändern oder Schemata ansehen.
                this.lbl_Ueberschrift.Text = text;
            }
            else
            {
                // Benutzer kann Schemata NICHT ändern
                this.lbl_Ueberschrift.Text = text + " (Schreibgeschützt)";
            }
        }

        /// <summary>
        /// Sets the four sport combos, the four duration boxes and the remark box to locked for the
        /// readOnly role and unlocked otherwise, so a repeat call after a role change restores
        /// editing; no other control is touched.
        /// </summary>
        public void checkReadOnlyAndSetVisibilityFuerControls()
        {
            if (klientContext.Rollen_ID == SchemaRolle.readOnly)
            {
                this.cb_SportArt1.Enabled = false;
                this.cb_SportArt2.Enabled = false;
                this.cb_SportArt3.Enabled = false;
                this.cb_SportArt4.Enabled = false;
                this.txt_Dauer_Sport1.ReadOnly = true;
                this.txt_Dauer_Sport2.ReadOnly = true;
                this.txt_Dauer_Sport3.ReadOnly = true;
                this.txt_Dauer_Sport4.ReadOnly = true;
                this.txt_Bemerkung.ReadOnly = true;
            }
            else
            {
                this.cb_SportArt1.Enabled = true;
                this.cb_SportArt2.Enabled = true;
                this.cb_SportArt3.Enabled = true;
                this.cb_SportArt4.Enabled = true;
                this.txt_Dauer_Sport1.ReadOnly = false;
                this.txt_Dauer_Sport2.ReadOnly = false;
                this.txt_Dauer_Sport3.ReadOnly = false;
                this.txt_Dauer_Sport4.ReadOnly = false;
                this.txt_Bemerkung.ReadOnly = false;
            }
        }

        
        public void zeigeKind_Info() // User aktuellen Klienten holen und sichtbaren DataGridView - Zellen werden entsprechend den Infos gefuellt
        {
            // The previous flag is kept so that a caller which had already set disable_event still
            // has it set after return.
            bool alt_disable_event = this.disable_event;
            this.disable_event = true;
            try
            {
                // Stored data is shown only when a record exists and its count is non-zero; both
                // child 1 and child 2 cells are then filled from it whatever the count is.
                if (kinder != null
            && kinder.Anzahl_Kinder != 0)
                {
                    gridRow[VorgabenEnum.Anzahl_Kinder].Cells[this.ES_Wert_Kind.Index].Value = kinder.Anzahl_Kinder;

                    // Dates are read through .Value and shown as short date strings in the current
                    // culture.
                    gridRow[VorgabenEnum.Kind_1_Endedatum].Cells[this.ES_Wert_Kind.Index].Value = kinder.Kind1_Beruecksichtigungsende.Value.ToShortDateString();
                    gridRow[VorgabenEnum.Kind_1_Geburtsdatum].Cells[this.ES_Wert_Kind.Index].Value = kinder.Kind1_Geburtsdatum.Value.ToShortDateString();
                    gridRow[VorgabenEnum.Kind_1_Vorname].Cells[this.ES_Wert_Kind.Index].Value = kinder.Kind1_Vorname;

                    // The nullable flags are shown as the texts "ja" or "nein".
                    gridRow[VorgabenEnum.Kind_1_Vollstillen_bis_Monat4].Cells[this.ES_Wert_Kind.Index].Value = kinder.Kind1_Vollstillen_bis_4.Value == true ? "ja" : "nein";
                    gridRow[VorgabenEnum.Kind_1_Teilstillen_ab_Monat4].Cells[this.ES_Wert_Kind.Index].Value = kinder.Kind1_Teilstillen_ab_4.Value == true ? "ja" : "nein";
                    gridRow[VorgabenEnum.Kind_1_Vollstillen_bis_Monat].Cells[this.ES_Wert_Kind.Index].Value = kinder.Kind1_Vollstillen_bis_Monat;

                    gridRow[VorgabenEnum.Kind_1_Individuelle_EnZulage_kJ].Cells[this.ES_Wert_Kind.Index].Value = kinder.Kind1_Individuelle_EnZulage_kJ;
                    gridRow[VorgabenEnum.Kind_1_Individuelle_EnZulage_kcal].Cells[this.ES_Wert_Kind.Index].Value = kinder.Kind1_Individuelle_EnZulage_kcal;


                    gridRow[VorgabenEnum.Kind_2_Endedatum].Cells[this.ES_Wert_Kind.Index].Value = kinder.Kind2_Beruecksichtigungsende.Value.ToShortDateString();
                    gridRow[VorgabenEnum.Kind_2_Geburtsdatum].Cells[this.ES_Wert_Kind.Index].Value = kinder.Kind2_Geburtsdatum.Value.ToShortDateString();
                    gridRow[VorgabenEnum.Kind_2_Vorname].Cells[this.ES_Wert_Kind.Index].Value = kinder.Kind2_Vorname;

                    gridRow[VorgabenEnum.Kind_2_Vollstillen_bis_Monat4].Cells[this.ES_Wert_Kind.Index].Value = kinder.Kind2_Vollstillen_bis_4.Value == true ? "ja" : "nein";
                    gridRow[VorgabenEnum.Kind_2_Teilstillen_ab_Monat4].Cells[this.ES_Wert_Kind.Index].Value = kinder.Kind2_Teilstillen_ab_4.Value == true ? "ja" : "nein";
                    gridRow[VorgabenEnum.Kind_2_Vollstillen_bis_Monat].Cells[this.ES_Wert_Kind.Index].Value = kinder.Kind2_Vollstillen_bis_Monat;

                    gridRow[VorgabenEnum.Kind_2_Individuelle_EnZulage_kJ].Cells[this.ES_Wert_Kind.Index].Value = kinder.Kind2_Individuelle_EnZulage_kJ;
                    gridRow[VorgabenEnum.Kind_2_Individuelle_EnZulage_kcal].Cells[this.ES_Wert_Kind.Index].Value = kinder.Kind2_Individuelle_EnZulage_kcal;
                }
                else
                {
                    // Without stored children, the defaults are: count 0, birth date equal to the
                    // dp_Vorgaben date, and end date four months later.
                    gridRow[VorgabenEnum.Anzahl_Kinder].Cells[this.ES_Wert_Kind.Index].Value = 0;

                    // AddMonths clamps to the month's last day, e.g. the 31st plus four months
                    // lands on the 30th in a 30-day month.
                    gridRow[VorgabenEnum.Kind_1_Endedatum].Cells[this.ES_Wert_Kind.Index].Value = dp_Vorgaben.Value.AddMonths(4).ToShortDateString();
                    gridRow[VorgabenEnum.Kind_1_Geburtsdatum].Cells[this.ES_Wert_Kind.Index].Value = dp_Vorgaben.Value.ToShortDateString();
                    gridRow[VorgabenEnum.Kind_1_Vorname].Cells[this.ES_Wert_Kind.Index].Value = string.Empty;

                    // Vollstillen_bis_Monat and the energy-supplement cells are not reset in this
                    // branch, so they keep whatever they held before.
                    gridRow[VorgabenEnum.Kind_1_Vollstillen_bis_Monat4].Cells[this.ES_Wert_Kind.Index].Value = "nein";
                    gridRow[VorgabenEnum.Kind_1_Teilstillen_ab_Monat4].Cells[this.ES_Wert_Kind.Index].Value = "nein";
                    

                    gridRow[VorgabenEnum.Kind_2_Endedatum].Cells[this.ES_Wert_Kind.Index].Value = dp_Vorgaben.Value.AddMonths(4).ToShortDateString();
                    gridRow[VorgabenEnum.Kind_2_Geburtsdatum].Cells[this.ES_Wert_Kind.Index].Value = dp_Vorgaben.Value.ToShortDateString();
                    gridRow[VorgabenEnum.Kind_2_Vorname].Cells[this.ES_Wert_Kind.Index].Value = string.Empty;

                    gridRow[VorgabenEnum.Kind_2_Vollstillen_bis_Monat4].Cells[this.ES_Wert_Kind.Index].Value = "nein";
                    gridRow[VorgabenEnum.Kind_2_Teilstillen_ab_Monat4].Cells[this.ES_Wert_Kind.Index].Value = "nein";
                    
                }
                
                // The children tab is hidden when the breastfeeding setting is on or the age
                // parameter, converted with Convert.ToInt32, is below 15.
                if (parametertab.IsTrue(ParEnum.Einstellung_Stillen) || Convert.ToInt32(parametertab[ParEnum.P_Allg_Alter_Jahr]) < 15) 
                {
                    if (this.tabControl1.TabPages.Contains(this.tabPageKinder))
                    {
                        // Cursor im Vorgaben -TAB 
                        this.tabControl1.SelectedIndex = 0;

                        this.tabControl1.TabPages.Remove(this.tabPageKinder);
                    }
                }
                else // User ist 15 oder älter und stillt nicht 
                {
                    // The extra conditions repeat the else case, so only the Contains check can
                    // stop the insert; this prevents adding the page twice.
                    if (!this.tabControl1.TabPages.Contains(this.tabPageKinder) && !parametertab.IsTrue(ParEnum.Einstellung_Stillen) && Convert.ToInt32(parametertab[ParEnum.P_Allg_Alter_Jahr]) >= 15)
                    {
                        // Kind Tab wird wieder angezeigt
                        this.tabControl1.TabPages.Insert(tabControl1.TabPages.Count - 1 , this.tabPageKinder);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while filling cells or toggling the tab is shown as a message, and
                // the steps after it are skipped.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on success and on error, so the flag is never left set by this method.
                this.disable_event = alt_disable_event;
            }
        }

        /// <summary>
        /// Loads category 11 parameters and gives each of the four sport combos its own list, so
        /// combos bound in one binding context do not share a current position and select in step.
        /// </summary>
        public void zeigeSportrechner()
        {
            IQueryable<DB_Access.Parameter> sports = contextVorgaben.ParameterMenge.Where(sp => sp.Kategorie_ID == 11);
            List<DB_Access.Parameter> ls1, ls2, ls3, ls4;
            // Each ToList runs the query again and builds a separate list.
            ls1 = sports.ToList<DB_Access.Parameter>(); ls2 = sports.ToList<DB_Access.Parameter>();
            ls3 = sports.ToList<DB_Access.Parameter>(); ls4 = sports.ToList<DB_Access.Parameter>();

            // A blank entry with null Schluessel at index 0 stands for "no sport"; the same
            // instance is placed in all four lists.
            Parameter nothing = new Parameter { Name = " ", Schluessel = null };
            ls1.Insert(0, nothing);
            ls2.Insert(0, nothing);
            ls3.Insert(0, nothing);
            ls4.Insert(0, nothing);

            cb_SportArt1.DataSource = ls1;
            cb_SportArt1.DisplayMember = "Name";
            cb_SportArt1.ValueMember = "Schluessel";

            cb_SportArt2.DataSource = ls2;
            cb_SportArt2.DisplayMember = "Name";
            cb_SportArt2.ValueMember = "Schluessel";

            cb_SportArt3.DataSource = ls3;
            cb_SportArt3.DisplayMember = "Name";
            cb_SportArt3.ValueMember = "Schluessel";

            cb_SportArt4.DataSource = ls4;
            cb_SportArt4.DisplayMember = "Name";
            cb_SportArt4.ValueMember = "Schluessel";

            // Index -1 leaves every combo with no selection after binding, and the totals below
            // are cleared to match.
            cb_SportArt1.SelectedIndex = -1;
            cb_SportArt2.SelectedIndex = -1;
            cb_SportArt3.SelectedIndex = -1;
            cb_SportArt4.SelectedIndex = -1;

            txt_SummeMinuten.Text = string.Empty;
            txt_SummeVerbrauch.Text = string.Empty;
            
        }
        public void zeige_Schemaverwaltung()
        {
            Energieschema_Verwaltung schemaverwaltung = new Energieschema_Verwaltung(contextVorgaben, klientContext);

            double protein_wert = Convert.ToDouble(gridRow[VorgabenEnum.Protein].Cells[this.Energie_Prozent.Index].Value);
            double fett_wert = Convert.ToDouble(gridRow[VorgabenEnum.Fett].Cells[this.Energie_Prozent.Index].Value);
            double kh_wert = Convert.ToDouble(gridRow[VorgabenEnum.Kohlenhydrat].Cells[this.Energie_Prozent.Index].Value);

            // The three values go to the dialog by ref and come back possibly changed.
            DialogResult res = schemaverwaltung.ShowDialog(ref protein_wert, ref fett_wert, ref kh_wert);
            // Any result other than Cancel writes the values back and recalculates from the
            // energy-split step via berechnenAlles.
            if (DialogResult.Cancel != res)
            {
                gridRow[VorgabenEnum.Protein].Cells[this.Energie_Prozent.Index].Value = protein_wert;
                gridRow[VorgabenEnum.Fett].Cells[this.Energie_Prozent.Index].Value = fett_wert;
                gridRow[VorgabenEnum.Kohlenhydrat].Cells[this.Energie_Prozent.Index].Value = kh_wert;
                berechnenAlles(RechenStartpunkt.Energieaufteilung);
            }
        }
        
    }
}

/*
 * Helpers for the Verzehrsprotokoll control: deleting a template together with its dependent rows
 * once no recorded amount still refers to it, turning grid rows into index/ID pairs, and week
 * navigation through the date picker dpVP. On load the picker is set to the Monday of the week
 * with the client's latest VP_Aufbau entry, or of the current week if there is none. The arrow
 * buttons step by seven days, or jump to the nearest week holding entries when
 * chkEingetrageneWochen is checked. After each button step the picker value is copied into
 * geladenes_Datum.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using System.Data.Entity;
using System.Data.Entity.Core.Objects.DataClasses;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.ImportExport;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Verzehrsprotokoll : UC_Vorlage
    {
        /// <summary>
        /// Returns false when the template must be kept or has an unknown type, true when it and
        /// its dependents were marked for deletion. DeleteObject only marks objects on the context
        /// and nothing here saves them. If no template matches the ID, vorlage is null, no type
        /// test succeeds, and the method returns false.
        /// </summary>
        private bool loescheVorlage(int klientVorlageId, out VP_Vorlage vorlage)
        {
            var localContext = contextVerzehrsprotokoll;

            vorlage = localContext.VP_Vorlage.Where(vpv => vpv.Klient_Vorlage_ID == klientVorlageId).FirstOrDefault();

            IEnumerable<VP_Aufbau> aufbauen = null;
            IEnumerable<VP_Vorlage> vorlagenNr = null;
            IEnumerable<VP_Vorlage_LM_Temp_Werte> aufbauWerte = null;

            // Comment templates have no dependent rows, so control goes straight to deleting the
            // template itself.
            if (vorlage is VP_Vorlage_Kommentar)
            {
                //Hier muss man erstmal nichts löschen.
            }
            else if (vorlage is VP_Vorlage_LebensmittelOverride)
            {
                VP_Vorlage_LebensmittelOverride lmoVorlage = vorlage as VP_Vorlage_LebensmittelOverride;
                // Override entries must match client, food and override ID, so entries of other
                // overrides of the same food are not touched.
                aufbauen = localContext.VP_Aufbau.OfType<VP_AufbauOverride>().Where(vpao =>
                    (vpao.Klient_ID == lmoVorlage.Klient_ID && vpao.LM_ID == lmoVorlage.LM_ID) &&
                    vpao.LMO_ID == lmoVorlage.LMO_ID);
            }
            else if (vorlage is VP_Vorlage_Lebensmittel)
            {
                VP_Vorlage_Lebensmittel lmVorlage = vorlage as VP_Vorlage_Lebensmittel;
                aufbauen = localContext.VP_Aufbau.Where(
                        vpao => vpao.Klient_ID == lmVorlage.Klient_ID && vpao.LM_ID == lmVorlage.LM_ID).ToList();
            }
            else if (vorlage is VP_Vorlage_LM_Temp)
            {
                VP_Vorlage_LM_Temp eigeneslmVorlage = vorlage as VP_Vorlage_LM_Temp;

                // For temporary food templates, the dependents are other VP_Vorlage rows with the
                // same Klient_Vorlage_ID and their stored values.
                vorlagenNr =
                    localContext.VP_Vorlage.Where(
                    vpao =>
                    vpao.Klient_Vorlage_ID == eigeneslmVorlage.Klient_Vorlage_ID);

                aufbauWerte =
                    localContext.VP_Vorlage_LM_Temp_Werte.Where(
                    vpao =>
                    vpao.Klient_Vorlage_ID == eigeneslmVorlage.Klient_Vorlage_ID);
            }
            else
            {
                return false;
            }

            if (aufbauWerte != null)
            {
                // A value with a non-zero or missing amount blocks deletion. For example, amounts
                // 0 and 0 allow it, while 0 and 1.5 or a null amount return false.
                if (aufbauWerte.Where(vpa => vpa.Menge != 0 || vpa.Menge == null).Any())
                {
                    return false;
                }
            }

            // if a single entry found with amount not 0
            // -> we must keep the template for later reference
            if (aufbauen != null)
            {
                if (aufbauen.Where(vpa => vpa.Menge != 0 || vpa.Menge == null).Any())
                {
                    return false;
                }
            }

            // Deletion is reached only after both checks pass, so no dependent row is removed
            // while the method can still return false.
            if (aufbauen != null)
            {
                foreach (var aufbau in aufbauen)
                {
                    localContext.VP_Aufbau.DeleteObject(aufbau);
                }
            }
            if (aufbauWerte != null || vorlagenNr != null){
                // ToList loads the values first, so the loop does not enumerate a live query while
                // objects are being deleted.
                foreach (var wert in aufbauWerte.ToList())
                {
                    localContext.VP_Vorlage_LM_Temp_Werte.DeleteObject(wert);
                }
                foreach (var eintrag in vorlagenNr)
                {
                    localContext.VP_Vorlage.DeleteObject(eintrag);
                }
            }

            localContext.VP_Vorlage.DeleteObject(vorlage);
            
            return true;
        }

        /// <summary>
        /// Builds one GridEintrag per row, with the template ID when the Klient_Vorlage_ID cell
        /// holds an int, otherwise with the row index only.
        /// </summary>
        private List<GridEintrag> ZuGridEintragListe(IEnumerable rows)
        {
            var res = new List<GridEintrag>();
            foreach (DataGridViewRow row in rows)
            {
                var ksv = row.Cells[this.Klient_Vorlage_ID.Index];
                if (ksv != null && ksv.Value is int)
                {
                    res.Add(new GridEintrag() { Index = row.Index, Klient_Vorlage_ID = (int?)ksv.Value });
                }
                else
                {
                    res.Add(new GridEintrag() { Index = row.Index });
                }
            }
            // The list is sorted by descending row index, e.g. 0, 3, 1 becomes 3, 1, 0, so rows
            // removed in this order do not shift the indices of rows still to come.
            res.Sort((a, b) => -a.Index.CompareTo(b.Index));
            return res;
        }

        /// <summary>
        /// Example: a Wednesday at 14:30 steps back two days and returns that Monday at 00:00; a
        /// Sunday steps back six days.
        /// </summary>
        private DateTime GetFirstDayOfWeek(DateTime dateTime) {
            // Montag ist zu Beginn der Woche - ggf. einen oder mehrere Tage zurück. Dann ist es Montag, 
            // und wir brauchen keine Uhrzeit mehr.
            while (dateTime.DayOfWeek != DayOfWeek.Monday)
            {
                dateTime = dateTime.Subtract(new TimeSpan(1, 0, 0, 0));
            }
            return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day);
        }


        private void UC_Verzehrsprotokoll_Load(object sender, EventArgs e)
        {           
            helpProvider1.HelpNamespace = Application.StartupPath + "\\allevio-standard.chm";
            try
            {
                // The Any check is needed because Max over an empty sequence of non-nullable dates
                // throws.
                if (contextVerzehrsprotokoll.VP_Aufbau.Where(a => a.Klient_ID == klientContext.Kontakt_ID).Any())
                {
                    var maxDate = contextVerzehrsprotokoll.VP_Aufbau.Where(d => d.Klient_ID == klientContext.Kontakt_ID).Select(d => d.Datum).Max();
                    dpVP.Value = GetFirstDayOfWeek(maxDate);
                }
                else
                {
                    dpVP.Value = GetFirstDayOfWeek(DateTime.Now);
                }  
            }
            catch (Exception ex)
            {
                // Any error is only logged as a warning, and the picker keeps its previous value.
                BrivoFen.TelrobexLogger.getInstance().logWarning(ex.Message);
            }                             
        }

        private void btnRight_Click(object sender, EventArgs e)
        {
            if (chkEingetrageneWochen.Checked)
            {
                getDateWithInsertedValue(true);
            }
            else {
                dpVP.Value = dpVP.Value.AddDays(7);
            }
            geladenes_Datum = dpVP.Value;
        }

        private void btnLeft_Click(object sender, EventArgs e)
        {
            if (chkEingetrageneWochen.Checked)
            {
                getDateWithInsertedValue(false);                
            }
            else
            {
                dpVP.Value = dpVP.Value.AddDays(-7);
            }
            geladenes_Datum = dpVP.Value;
        }

        /// <summary>
        /// Moving right, it finds the client's earliest entry after VP_WochenEnde; moving left, the
        /// latest entry before VP_WochenAnfang. The picker is then set to the last day of that
        /// entry's week. If no entry with a non-null amount exists in that direction, the picker
        /// stays unchanged.
        /// </summary>
        private void getDateWithInsertedValue(bool navigateToRight) {
            DateTime waehlebaresDatum = new DateTime();
            if (navigateToRight)
            {
                if (contextVerzehrsprotokoll.VP_Aufbau.Any(v => v.Klient_ID == klientContext.Kontakt_ID && v.Datum > VP_WochenEnde && v.Menge != null))
                {
                    waehlebaresDatum = contextVerzehrsprotokoll.VP_Aufbau.Where(v => v.Klient_ID == klientContext.Kontakt_ID && v.Datum > VP_WochenEnde).OrderBy(o => o.Datum).FirstOrDefault().Datum;
                    dpVP.Value = Kalenderwoche.GetLastDayOfWeek(waehlebaresDatum);
                }
            }
            else 
            {
                if (contextVerzehrsprotokoll.VP_Aufbau.Any(v => v.Klient_ID == klientContext.Kontakt_ID && v.Datum < VP_WochenAnfang && v.Menge != null))
                {
                    waehlebaresDatum = contextVerzehrsprotokoll.VP_Aufbau.Where(v => v.Klient_ID == klientContext.Kontakt_ID && v.Datum < VP_WochenAnfang).OrderByDescending(o => o.Datum).FirstOrDefault().Datum;
                    dpVP.Value = Kalenderwoche.GetLastDayOfWeek(waehlebaresDatum);
                }
            }
        }

        private void gv_Verzehrprotokoll_DragOver(object sender, DragEventArgs e)
        {
            // Every drag effect is allowed over the grid, so dropping is never refused at this
            // stage.
            e.Effect = DragDropEffects.All;
        }
    }
}

/*
 * Adds a food from the food database, tied to an override record, to a client's list of template
 * rows, and shows it in the grid. When the current grid row holds a temporary food, that row is
 * replaced. Its dated quantities are copied into new override build-up records, the temporary row
 * and its values are deleted, and the new entry takes over its template ID and position. Otherwise
 * the new entry is inserted at the position from getPositionFuerNeuesDataObject, and every row of
 * the client at or after that position moves down by one. In both paths a second entry for the
 * same override and client is refused with a message, and the changes reach the database in one
 * SaveChanges call before the grid is updated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// Usercontrol um Lebensmittel auszuwählen und Mengen für verschiedene Uhrzeiten einzutragen
    /// benutzt Vorlagen
    /// </summary>
    public partial class UC_Verzehrsprotokoll : UC_Vorlage
    {
        #region Datengrid

        #region Zeile einfügen/löschen

        /// <summary>
        /// einfuegenLebensmittelOverride
        /// fügt ein Lebensmittel aus der Lebensmitteldatenbank ein
        /// </summary>
        /// <param name="lmID"></param>
        /// <param name="lmo_id"></param>
        /// <param name="variationszaehler"></param>
        /// <returns></returns>
        private bool einfuegenLebensmittelOverride(int lmID, int lmo_id, int variationszaehler)
        {
            // Returns true only when an entry was saved; a cancelled dialog, a duplicate or a
            // failed save returns false. With no current row the code goes straight to the plain
            // insert further down.
            if (gv_Verzehrprotokoll.CurrentRow != null)
            {
                // The replace branch applies only when the row's tag is exactly
                // VP_Vorlage_LM_Temp, not a subclass; any other tag falls through to the plain
                // insert.
                if (gv_Verzehrprotokoll.CurrentRow.Tag.GetType() == typeof(VP_Vorlage_LM_Temp))
                {
                    // A counter of 0 makes the dialog ask for a variation, using the short name
                    // shown in the selected row; for any other counter the lmo_id passed in is
                    // kept.
                    if (variationszaehler == 0)
                    {
                        BLS_LebensmittelOverride override1 = null;
                        string lmKurzname = gv_Verzehrprotokoll.SelectedRows[0].Cells[Lebensmittel.Index].Value.ToString();
                        Auswahl_Variation auswahl_Variation = new Auswahl_Variation(lmKurzname);
                        // Cancelling leaves the template untouched. If the dialog returns OK
                        // without an override, lmo_id stays as passed.
                        if (auswahl_Variation.ShowDialog(lmID, ref override1) != DialogResult.OK)
                        {
                            return false;
                        }
                        if (override1 != null){
                                lmo_id = override1.LMO_ID;
                            }
                        
                    }

                    // This check runs after the dialog, so it tests the override ID that was
                    // finally chosen.
                    if((from v in contextVerzehrsprotokoll.VP_Vorlage.OfType<VP_Vorlage_LebensmittelOverride>()
                        where v.LMO_ID == lmo_id && v.Klient_ID == klientContext.Kontakt_ID
                         select v).Any())
                    {
                        MessageBox.Show("Lebensmittel existiert bereits", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    
                    int position = getPositionFuerNeuesDataObject();

                    DataGridViewRow currentRow = gv_Verzehrprotokoll.CurrentRow;

                    double energie_menge = Convert.ToDouble(currentRow.Cells[6].Value);
                    double eiweiss_menge = Convert.ToDouble(currentRow.Cells[7].Value);
                    double fett_menge = Convert.ToDouble(currentRow.Cells[8].Value);
                    double ges_fetts_menge = Convert.ToDouble(currentRow.Cells[9].Value);
                    double kh_menge = Convert.ToDouble(currentRow.Cells[10].Value);
                    double zucker_menge = Convert.ToDouble(currentRow.Cells[11].Value);
                    double ballast_menge = Convert.ToDouble(currentRow.Cells[12].Value);
                    
                    int klient_vorlage_id = 0;

                    // The row at stored position position - 1 is the one being replaced. If
                    // several rows share that position, the last one enumerated wins; if none
                    // does, klient_vorlage_id stays 0.
                    var vp = from r in contextVerzehrsprotokoll.VP_Vorlage
                             where r.Klient_ID == klientContext.Kontakt_ID && r.Position == (position - 1)
                             select r;

                    foreach (var result in vp)
                    {
                        klient_vorlage_id = result.Klient_Vorlage_ID;
                    }

                    List<VP_Vorlage> vorlage = (from v in contextVerzehrsprotokoll.VP_Vorlage
                                        where v.Klient_ID == klientContext.Kontakt_ID
                                        orderby v.Position
                                        select v).ToList();

                    vp_eigene_lm_List = (from v in contextVerzehrsprotokoll.VP_Vorlage.OfType<VP_Vorlage_LM_Temp>()
                                         where v.Klient_ID == klientContext.Kontakt_ID
                                         orderby v.Position
                                         select v).ToList();

                    vp_eigene_lm_werte_List = (from v in contextVerzehrsprotokoll.VP_Vorlage_LM_Temp_Werte
                                         orderby v.Datum
                                         select v).ToList();

                    // Walks the template in position order and collects the dated values of each
                    // temporary row. Only values of the row being replaced create a
                    // VP_AufbauOverride, which carries their Menge and Datum across. Example: a
                    // temporary row with amounts on three dates yields three build-up records with
                    // the same amounts and dates.
                    foreach (var vorlageZeile in vorlage)
                    {
                        if (vorlageZeile.GetType() == typeof(VP_Vorlage_LM_Temp) || vorlageZeile.GetType() == typeof(VP_Vorlage_LM_Temp_Werte))
                        {
                            VP_Vorlage_LM_Temp vorlage_LM_Temp = vp_eigene_lm_List.Where(v => v.Klient_Vorlage_ID == vorlageZeile.Klient_Vorlage_ID).FirstOrDefault();
                            IEnumerable<VP_Vorlage_LM_Temp_Werte> temp_werte = vp_eigene_lm_werte_List.Where(v => v.Klient_Vorlage_ID == vorlage_LM_Temp.Klient_Vorlage_ID);

                            foreach(VP_Vorlage_LM_Temp_Werte temp_werte_ in temp_werte)
                            {
                                if (temp_werte_.Klient_Vorlage_ID == klient_vorlage_id)
                                {
                                    List<VP_Vorlage_LM_Temp_Werte> temp_werte_liste = new List<VP_Vorlage_LM_Temp_Werte>();

                                    temp_werte_liste.Add(temp_werte_);

                                    VP_AufbauOverride aufbau = new VP_AufbauOverride { Klient_ID = this.klientContext.Kontakt_ID, LM_ID = lmID, LMO_ID = lmo_id, Menge = temp_werte_liste[0].Menge, Datum = temp_werte_liste[0].Datum };
                                    contextVerzehrsprotokoll.VP_Aufbau.AddObject(aufbau);
                                }
                            }
                        }                        
                    }

                    // The values and then the temporary row itself are marked for deletion;
                    // nothing is removed until SaveChanges below.
                    var werte = from vp_vorlage_lm_temp_werte
                                in contextVerzehrsprotokoll.VP_Vorlage_LM_Temp_Werte where vp_vorlage_lm_temp_werte.Klient_Vorlage_ID == klient_vorlage_id
                                select vp_vorlage_lm_temp_werte;
                    foreach (var result in werte)
                    {
                        contextVerzehrsprotokoll.VP_Vorlage_LM_Temp_Werte.DeleteObject(result);
                    }
                    var temporaer = from vp_vorlage_lm_temp
                                    in contextVerzehrsprotokoll.VP_Vorlage.OfType<VP_Vorlage_LM_Temp>() where vp_vorlage_lm_temp.Klient_Vorlage_ID == klient_vorlage_id
                                    select vp_vorlage_lm_temp;
                    foreach (var result in temporaer)
                    {
                        contextVerzehrsprotokoll.VP_Vorlage.DeleteObject(result);
                    }

                    // The new row reuses the replaced row's template ID and position, so it takes
                    // that place in the order and no other row is shifted.
                    VP_Vorlage_LebensmittelOverride zeile = new VP_Vorlage_LebensmittelOverride
                                                            {
                                                                Klient_ID = klientContext.Kontakt_ID,
                                                                Klient_Vorlage_ID = klient_vorlage_id,
                                                                LM_ID = lmID,
                                                                LMO_ID = lmo_id,
                                                                Position = position - 1,
                                                                istAktiv = true,
                                                            };
                    contextVerzehrsprotokoll.VP_Vorlage.AddObject(zeile);

                    try
                    {
                        // One SaveChanges call stores the build-up records, the deletions and the
                        // new row. zeigeLebensmittel(true) then rebuilds the grid from the stored
                        // data.
                        contextVerzehrsprotokoll.SaveChanges();
                        zeigeLebensmittel(true);

                        gv_Verzehrprotokoll.ClearSelection();
                        // Grid indices run one below stored positions. With position 5, the new
                        // row is stored at position 4 and shown at grid index 3.
                        gv_Verzehrprotokoll.Rows[position - 2].Selected = true;
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // On failure the error is reported through the logger's message and false
                        // is returned.
                        BrivoFen.TelrobexLogger.showMessage("Fehler beim Anlegen eines Lebensmittels", ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, ex);

                        return false;
                    }
                }
            }

            // The plain insert runs only when the client has no row for this override yet;
            // otherwise the message at the end is shown.
            if (contextVerzehrsprotokoll.VP_Vorlage.OfType<VP_Vorlage_LebensmittelOverride>().Where(v => v.LMO_ID == lmo_id && v.Klient_ID == klientContext.Kontakt_ID).Any() == false)
            {
                int position = getPositionFuerNeuesDataObject();

                // Makes room by moving every client row at or after the target position down one
                // place. Example: inserting at 3 turns positions 3, 4 and 5 into 4, 5 and 6, which
                // leaves 3 free for the new row.
                var vorlagen = from r in contextVerzehrsprotokoll.VP_Vorlage where r.Klient_ID == klientContext.Kontakt_ID && r.Position >= position select r;
                foreach (var result in vorlagen)
                {
                    result.Position = result.Position + 1;
                }

                VP_Vorlage_LebensmittelOverride zeile = new VP_Vorlage_LebensmittelOverride
                {
                    Klient_ID = klientContext.Kontakt_ID,
                    LM_ID = lmID,
                    LMO_ID = lmo_id,
                    Position = position,
                    istAktiv = true,
                };
                contextVerzehrsprotokoll.VP_Vorlage.AddObject(zeile);

                try
                {
                    // The shifted positions and the new row are saved together. The template list
                    // with its override data is then reloaded in position order, so the new row
                    // can be found by its position.
                    contextVerzehrsprotokoll.SaveChanges();

                    IList<Queries.VorlageLebensmittelOverride> vorlageLebensmittelOverride = (from v in Queries.VorlagenLebensmittelMitOverrides(contextVerzehrsprotokoll, klientContext.Kontakt_ID)
                                                                                      orderby v.Position
                                                                                      select v).ToList();
                    lmVorlagen_List = (from v in vorlageLebensmittelOverride
                                       orderby v.Position
                                       select v).ToList();

                    // The new row is stored at position and is looked up with that value; the
                    // grid row is placed at index position - 1. First() throws if no entry has
                    // that position, and the exception is reported through the catch below.
                    Queries.VorlageLebensmittelOverride vorlage = lmVorlagen_List.Where(v => v.Position == position).First();

                    // Unlike the replace branch, which rebuilds the whole grid, this path inserts
                    // and fills only the new grid row.
                    DataGridViewRow row = insertRowAtIndex(position - 1, new DataGridViewRow());
                    setRowData(row, vorlage);

                    gv_Verzehrprotokoll.ClearSelection();
                    row.Selected = true;
                    return true;
                }
                catch (Exception ex)
                {
                    // Exceptions from saving, reloading, the lookup by position or the grid insert
                    // all end here, are reported, and return false.
                    BrivoFen.TelrobexLogger.showMessage("Fehler beim Anlegen eines Lebensmittels", ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, ex);

                    return false;
                }
            }
            // Reached only when an override with this ID already exists for the client.
            MessageBox.Show("Lebensmittel existiert bereits", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
        }
        #endregion
        #endregion
    }
}

/*
 * Fills the collections grid according to the owner chosen in cb_Sammlung_Besitzer. With a user
 * selected, it lists the collections where that user holds the owner role. With value 0, it lists
 * the collections that have no owner-role entry at all. Either branch stores the loaded entities
 * in sammlungs_query and hands name/ID projections to zeigeBesitzbaresObjekt together with the
 * grid's selection handler, then the grid is post-processed and the combo box is locked for
 * non-admins.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.DB_Access;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Rechteverwaltung : UC_Vorlage 
    {
        /// <summary>
        /// Visualisiere Sammlungen je nach Auswahl des Besitzers
        /// </summary>
        private void zeigeSammlungen()
        {
            try
            {
                // falls Sammlung_Besitzer ausgewählt ist
                int benutzer_id = (int)cb_Sammlung_Besitzer.SelectedValue;
                // A value of 0 stands for no owner, so it switches to the unowned-collections
                // branch.
                if (benutzer_id != 0)
                {
                    var query_benutzer = from b in this.contextRechteverwaltung.Benutzer_RollenMenge.OfType<Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen>()
                                         where b.Benutzer_ID == benutzer_id && b.Rollen_ID == TelrobexConstants.BESITZER_ROLLE
                                         select b;

                    // Count() runs its own database query, and the foreach below then runs the
                    // query again.
                    if (query_benutzer.Count() > 0)
                    {
                        // This builds an Entity SQL predicate over the alias "it". For example,
                        // owner entries for collections 3 and 7 give "it.LM_Sammlung_ID = 3 OR
                        // it.LM_Sammlung_ID = 7".
                        String c = String.Empty;
                        foreach (var item in query_benutzer)
                        {
                            if (c.Length > 0)
                                c += " OR ";
                            c += "it.LM_Sammlung_ID = " + item.Sammlung_ID;
                        }
                        // The string predicate is applied to the LM_Sammlung set and loaded into a
                        // list at once.
                        this.sammlungs_query = contextRechteverwaltung.LM_Sammlung.Where(c).ToList();

                        // Sammlung ist ein BesitzbaresObjekt
                        var sammlungs_loeser = sammlungs_query.Select(sammlung => new BesitzbaresObjekt()
                        {
                            Name = sammlung.SammlungName,
                            ID = sammlung.LM_Sammlung_ID
                        });

                        this.zeigeBesitzbaresObjekt(this.gv_Sammlungen, this.gv_Sammlungen_SelectionChanged, sammlungs_loeser, "Sammlungs_ID");
                    }
                    else
                    {
                        // Resetting to null keeps an earlier user's collections from staying in
                        // sammlungs_query.
                        this.sammlungs_query = null;
                        // clear besitz-gv, weil benutzer ausgewaehlt ist, aber RechteEintrag nicht existiert
                        this.gv_Sammlungen.Rows.Clear();
                    }
                }
                else
                {
                    // alle Sammlung, die nicht von Benutzer besitzt wird
                    var besitzer_query2 = from sb in contextRechteverwaltung.LM_Sammlung
                                          join br in contextRechteverwaltung.Benutzer_RollenMenge.OfType<Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen>()
                                          on sb.LM_Sammlung_ID equals br.Sammlung_ID
                                          where br.Rollen_ID == TelrobexConstants.BESITZER_ROLLE
                                          select sb.LM_Sammlung_ID;

                    // The owned IDs are loaded first so that Contains below can be translated into
                    // a database filter on a plain list.
                    List<int> besitzer_query = besitzer_query2.ToList();

                    // This query is deferred and only runs when zeigeBesitzbaresObjekt enumerates
                    // it.
                    var search_query2 = from sb in contextRechteverwaltung.LM_Sammlung
                                        where !besitzer_query.Contains(sb.LM_Sammlung_ID)
                                        select new BesitzbaresObjekt()
                                        {
                                            Name = sb.SammlungName,
                                            ID = sb.LM_Sammlung_ID
                                        };

                    // The same filter is run again to load full entities for sammlungs_query.
                    this.sammlungs_query = (from sb in contextRechteverwaltung.LM_Sammlung
                                            where !besitzer_query.Contains(sb.LM_Sammlung_ID)
                                            select sb).ToList();

                    this.zeigeBesitzbaresObjekt(this.gv_Sammlungen, this.gv_Sammlungen_SelectionChanged, search_query2, "Sammlungs_ID");
                }

                handleDataGridView(this.gv_Sammlungen, true);

                // Only admins may change the owner filter.
                if (!Queries.isUserAdmin(contextRechteverwaltung, klientContext.Benutzer_ID))
                {
                    this.cb_Sammlung_Besitzer.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, and the grid keeps whatever state it had when the
                // error occurred.
                BrivoFen.TelrobexLogger.getInstance().logWarning(ex.Message);
                
            }
        }
    }
}

/*
 * Fills the client grid of the rights-management control for the owner picked in a combo box,
 * keeping the user's row selection across the refresh. zeigeKlienten gathers clients in one of two
 * ways: from the chosen user's owner-role rows through a parameterised OR filter, or, for a new
 * user, as all clients with no owner. It hands them as name/ID pairs to zeigeBesitzbaresObjekt,
 * which rebuilds the rows and re-runs the selection handler once. klienten_query is shared state
 * holding the loaded clients, or null when the user owns none.
 */
using TELROBEX.ALLEVIO.DB_Access;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;


namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Rechteverwaltung : UC_Vorlage
    {
        /// <summary>
        /// Lists clients for the owner chosen in cb_KlientBesitzer. For an existing user it lists
        /// the clients held in role 2. For id 0 it lists the clients no one holds in role 2. Any
        /// exception is logged as a warning, and the grid and klienten_query are cleared.
        /// </summary>
        private void zeigeKlienten()
        {
            try
            {
                // The cast expects SelectedValue to be a boxed int; a null or other type throws
                // and ends in the catch below.
                int idBenutzer = (int)cb_KlientBesitzer.SelectedValue;
                if (idBenutzer != 0) {
                    var benRolle = from c in contextRechteverwaltung.Benutzer_RollenMenge.OfType<Benutzer_Klienten_Rollen>()
                                   where c.Benutzer_ID == idBenutzer && c.Rollen_ID == TelrobexConstants.BESITZER_ROLLE // 2 steht für Berater!
                                   select c;
                    // This check keeps the filter string from being empty when it reaches Where.
                    if (benRolle.Count() > 0)
                    {
                        string condition = string.Empty;
                        List<ObjectParameter> parameter = new List<ObjectParameter>();
                        foreach (var item in benRolle)
                        {
                            if (condition.Length > 0)
                            {
                                condition += " OR ";
                            }
                            // Each owned client adds parameter p0, p1, … and one term, so three
                            // clients give "it.Kontakt_ID = @p0 OR it.Kontakt_ID = @p1 OR
                            // it.Kontakt_ID = @p2", with values passed as ObjectParameter rather
                            // than text.
                            string parameterName = "p" + parameter.Count;
                            condition += "it.Kontakt_ID = @" + parameterName;
                            parameter.Add(new ObjectParameter(parameterName, item.Klient_ID));
                        }
                        // Vorbereitung der eigenen Rechte
                        klienten_query = contextRechteverwaltung.KontaktMenge.OfType<Klient>().Where(condition, parameter.ToArray()).ToList();
                        // The sort runs in memory on the loaded list, by first name then last
                        // name, although rows show "Nachname, Vorname".
                        var ausgabe_query = klienten_query.OrderBy(klient => klient.Vorname).ThenBy(klient => klient.Nachname)
                                .Select(klient => new BesitzbaresObjekt { Name = klient.Nachname + ", " + klient.Vorname, ID = klient.Kontakt_ID });
                        zeigeBesitzbaresObjekt(gv_Klienten, new EventHandler(gv_Klienten_SelectionChanged), ausgabe_query, "Kontakt_ID");
                    }
                    else 
                    {
                        klienten_query = null;
                        gv_Klienten.Rows.Clear();
                    }

                }
                else {

                    // wenn ein neuer Benutzer angelegt wird
                    var besitzer_query = (from klient in contextRechteverwaltung.KontaktMenge.OfType<Klient>()
                                          join br in contextRechteverwaltung.Benutzer_RollenMenge.OfType<Benutzer_Klienten_Rollen>() on klient.Kontakt_ID equals br.Klient_ID
                                          where br.Rollen_ID == TelrobexConstants.BESITZER_ROLLE
                                          select new { klient, br })
                                        .Select(dt => dt.klient.Kontakt_ID).ToList();

                    // The owned IDs are loaded as a list first, so Contains becomes part of the
                    // query for unowned clients; klienten_query is left unchanged in this branch.
                    var ausgabe_query = contextRechteverwaltung.KontaktMenge.OfType<Klient>()
                                            .Where(klient => !besitzer_query.Contains(klient.Kontakt_ID))
                                            .OrderBy(klient => klient.Vorname)
                                            .ThenBy(klient => klient.Nachname)
                                            .Select(klient => new BesitzbaresObjekt { Name = klient.Nachname + ", " + klient.Vorname, ID = klient.Kontakt_ID });
                    zeigeBesitzbaresObjekt(gv_Klienten, new EventHandler(gv_Klienten_SelectionChanged), ausgabe_query, "Kontakt_ID");
                }
                handleDataGridView(gv_Klienten, true);

            }
            catch (Exception e)
            {
                // Only the exception message is logged.
                BrivoFen.TelrobexLogger.getInstance().logWarning(e.Message);
                klienten_query = null;
                gv_Klienten.Rows.Clear();
            }
        }

        /// <summary>
        /// Selection is remembered by the value in the cellKey column, which must hold an int, so
        /// it survives the row rebuild.
        /// </summary>
        private void zeigeBesitzbaresObjekt(DataGridView gv_Klienten, EventHandler eventHandler, IEnumerable<BesitzbaresObjekt> ausgabe_query, string cellKey)
        {
            List<int> aktuell_ausgewaehlt = new List<int>();
            foreach (DataGridViewRow row in gv_Klienten.Rows)
            {
                if (row.Selected)
                {
                    int kontaktID = (int)row.Cells[cellKey].Value;
                    aktuell_ausgewaehlt.Add(kontaktID);
                }
            }
            if (eventHandler != null)
            {
                // Detaching the handler stops it from firing for every change while rows are
                // cleared and added.
                gv_Klienten.SelectionChanged -= eventHandler;
            }
            gv_Klienten.Rows.Clear();
            foreach (BesitzbaresObjekt klient in ausgabe_query)
            {
                int rowNr = gv_Klienten.Rows.Add(new object[] { klient.ID, klient.Name });
                DataGridViewRow dvr = gv_Klienten.Rows[rowNr];
                // Each new row starts unselected and is reselected only if its ID was selected
                // before; selected IDs 5 and 9 with a new list of 9 and 12 leave only 9 selected.
                dvr.Selected = false;
                if (aktuell_ausgewaehlt != null && aktuell_ausgewaehlt.Contains(klient.ID))
                {
                    dvr.Selected = true;
                }
            }
            if (eventHandler != null)
            {
                gv_Klienten.SelectionChanged += eventHandler;
                // The handler runs once with null sender and arguments for the final selection, so
                // it must accept nulls.
                eventHandler(null, null);
            }
        }
    }
}

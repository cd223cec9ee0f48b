using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using TELROBEX.ALLEVIO.DB_Access;
using System.Collections;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Rechteverwaltung : UC_Vorlage
    {
        #region events



        // selection on dataGrid
        private void grid_SelectionEvent(DataGridView gv, DataGridView gv_B, char typ)
        {
            // The rights grid is rebuilt from scratch on every selection change, so no rows from
            // the earlier selection remain.
            gv_B.Rows.Clear();
            setToolstripStatusFunctionPointer.DynamicInvoke(new object[]{
                    new object[] { "Rechte bearbeiten"},
                    gv.SelectedRows.Count > 0
                    });

            if (gv.SelectedRows.Count > 0)
            {
                int rows = gv.SelectedRows.Count;

                // get benutzer, write them to gv_B

                foreach (Benutzer benutzer in contextRechteverwaltung.KontaktMenge.OfType<Benutzer>().OrderBy(b => b.Benutzername))
                {
                    // Each user starts with all three rights false and the contact id in the
                    // hidden column 4, which the loop below reads back as benutzer_id.
                    gv_B.Rows.Add(new Object[]{
                    benutzer.Benutzername,
                    false,false,false,
                    benutzer.Kontakt_ID});
                }


                // for all users in rechte-grid
                foreach (DataGridViewRow region in gv_B.Rows)
                {

                    // get user_id
                    int benutzer_id = (int)region.Cells[4].Value;

                    int liCountR = 0;
                    int liCountW = 0;
                    int liCountS = 0;

                    bool? lbCountAllR = false, lbCountAllW = false, lbCountAllS = false;


                    #region for all selected GKlassen

                    // for all entries in list of GKlassen
                    foreach (DataGridViewRow klasse in gv.SelectedRows)
                    {
                        // Column 0 of the selected grid holds the id of the client, collection or
                        // template.
                        int object_id = (int)klasse.Cells[0].Value;

                        object chkquery = null;

                        // typ chooses the role table: 'K' for clients, 'S' for collections, 'V'
                        // for templates. Any other value leaves chkquery null.
                        if (typ == 'K')
                            // this is true for Klienten entry in Benutzer/Klienten-Table
                            chkquery = contextRechteverwaltung.Benutzer_RollenMenge.OfType<Benutzer_Klienten_Rollen>()
                            .Where(kr => kr.Klient_ID == object_id && kr.Benutzer_ID == benutzer_id);

                        else if (typ == 'S')
                            // this is true for Sammlungen entry in Benutzer/Sammlung
                            chkquery = contextRechteverwaltung.Benutzer_RollenMenge.OfType<Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen>()
                            .Where(s => s.Sammlung_ID == object_id && s.Benutzer_ID == benutzer_id);

                        else if (typ == 'V')

                            // this is true for Vorlagen entry in Benutzer/Vorlage
                            chkquery = contextRechteverwaltung.Benutzer_RollenMenge.OfType<Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen>()
                            .Where(v => v.Vorlagen_ID == object_id && v.Benutzer_ID == benutzer_id);


                        // append count of rights
                        foreach (dynamic row in (IEnumerable)chkquery)
                        {
                            // Roles nest: role 2 (owner) grants owner, contribute and read, role 3
                            // grants contribute and read, role 4 grants read only. Each role row
                            // raises every right it implies, so the counts add up across all
                            // selected entries.
                            if (row.Rollen_ID == TelrobexConstants.BESITZER_ROLLE)
                            {
                                liCountR++;
                                liCountW++;
                                liCountS++;
                            }
                            else if (row.Rollen_ID == TelrobexConstants.MITWIRKEN_ROLLE)
                            {
                                liCountW++;
                                liCountS++;
                            }
                            else if (row.Rollen_ID == TelrobexConstants.LESEN_ROLLE)
                                liCountS++;
                        }
                    }

                    #endregion

                    #region check if all GKlassen have same R/W/S
                    // fill them with active values in case all rows enjoy the same gewinn

                    if (liCountR == rows)
                    {
                        lbCountAllR = true;
                        lbCountAllW = true;
                        lbCountAllS = true;
                    }
                    else if (liCountR < rows && liCountR != 0)
                        lbCountAllR = null;

                    //if some rows have READ gewinn, the others not
                    if (liCountR != rows)
                    {
                        if (liCountW == rows)
                        {
                            lbCountAllW = true;
                            lbCountAllS = true;
                        }
                        else if (liCountW < rows && liCountW != 0)
                        {
                            lbCountAllW = null;
                            lbCountAllS = null;
                        }
                    }

                    //if some rows have WRITE-gewinn, the others less
                    if (liCountS == rows || liCountW == rows || liCountR == rows)
                        lbCountAllS = true;
                    else if (liCountS < rows && liCountS != 0)
                        lbCountAllS = null;

                    // ThreeState is only switched on for values that are not true, so a null value
                    // can be shown as indeterminate; a full right gets a plain two-state box.
                    if (lbCountAllR == true)
                        ((DataGridViewCheckBoxCell)region.Cells[1]).ThreeState = false;     // if true, defaultValue can't be null
                    else
                        ((DataGridViewCheckBoxCell)region.Cells[1]).ThreeState = true;

                    if (lbCountAllW == true)
                        ((DataGridViewCheckBoxCell)region.Cells[2]).ThreeState = false;     // if true, defaultValue can't be null
                    else
                        ((DataGridViewCheckBoxCell)region.Cells[2]).ThreeState = true;

                    if (lbCountAllS == true)
                        ((DataGridViewCheckBoxCell)region.Cells[3]).ThreeState = false;     // if true, defaultValue can't be null
                    else
                        ((DataGridViewCheckBoxCell)region.Cells[3]).ThreeState = true;

                    // The values are set after ThreeState, so a null is assigned only to a cell
                    // that already accepts the indeterminate state.
                    region.Cells[1].Value = lbCountAllR;
                    region.Cells[2].Value = lbCountAllW;
                    region.Cells[3].Value = lbCountAllS;

                    #endregion
                }
                #region datagridview set column direction
                this.handleDataGridView(gv_B, false);
                #endregion

            }


        }
        #endregion

    }
}

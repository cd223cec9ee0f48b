/*
 * Inserts a food into a client's consumption template (VP_Vorlage entries tied to
 * klientContext.Kontakt_ID) and mirrors the result in gv_Verzehrprotokoll. The single-argument
 * overload takes the slot from getPositionFuerNeuesDataObject and delegates to the two-argument
 * overload. If the grid's current row holds a temporary own food (VP_Vorlage_LM_Temp), the food
 * either becomes a variant chosen in the Auswahl_Variation dialog or replaces the temporary entry
 * in place, carrying its recorded quantities into VP_Aufbau. Otherwise it is inserted as a new
 * entry and the entries after it move down one position. setRowData copies a reloaded template
 * entry into a grid row and stores it in the row's Tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Drawing.Printing;
using TELROBEX.ALLEVIO.Lib;


namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// Steuerelement Verzehrsprotokoll. Darstellung und Erzeugung von Verzehrsprotokollen. Der Benutzer kann zu Kunden nach Auswahl des gewünschten Lebensmittels über die Lebensmittelsuche, die Art des Lebensmittels möglichst genau bestimmen. Mit der Funktion "Berechnen" kann der Tagesbedarf für den Klienten ermittelt werden. Der ermittelte Bedarf kann aufgeteilt auf unterschiedliche Mahlzeiten werden.
    /// </summary>
    public partial class UC_Verzehrsprotokoll : UC_Vorlage
    {
        private bool einfuegenLebensmittel(int lmID)
        {
            // The position comes from the grid state, so the current row at call time also decides
            // which branch the two-argument overload takes.
            int position = getPositionFuerNeuesDataObject();
            return einfuegenLebensmittel(position, lmID);
        }
        /// <summary>
        /// Returns true only when the food was stored, or when the override path was taken. Returns
        /// false on the read-only role, a cancelled dialog, a duplicate food or a failed save.
        /// </summary>
        private bool einfuegenLebensmittel(int position, int lmID)
        {
            // The read-only role leaves before any dialog or database change, so nothing needs
            // undoing.
            if (klientContext.Rollen_ID == TELROBEX.ALLEVIO.DB_Access.TelrobexConstants.LESEN_ROLLE) // Ausbilder
            {
                return false;
            }
            bool ret = false;

            // With no current row the Tag check is skipped and the food goes through normal
            // insertion at the given position.
            if (gv_Verzehrprotokoll.CurrentRow != null)
            {
                // Compares the full runtime type name as a string, so only that exact type
                // matches, not a subclass. Rows filled by setRowData carry a
                // VorlageLebensmittelOverride in Tag and therefore never match.
                string dataObjectType = gv_Verzehrprotokoll.CurrentRow.Tag.GetType().ToString();

                if (dataObjectType == "TELROBEX.ALLEVIO.DB_Access.VP_Vorlage_LM_Temp") // Lipidlebensmittel gefunden
                {
                    // Auswahl Formular für Lipidlebensmittel.... 
                    TELROBEX.ALLEVIO.DB_Access.BLS_LebensmittelOverride objLipid = null;
                    // The name shown in the dialog is read from the first selected row, not from
                    // CurrentRow.
                    string nameLM = gv_Verzehrprotokoll.SelectedRows[0].Cells[Lebensmittel.Index].Value.ToString();
                    // ins Auswahl-Form string nameLM gegeben
                    Auswahl_Variation aForm = new Auswahl_Variation(nameLM);
                    // The dialog returns its choice through objLipid by ref. If it stays null
                    // after OK, the code falls through to replacing the temporary entry.
                    System.Windows.Forms.DialogResult ret_auswahlForm = aForm.ShowDialog(lmID, ref objLipid);
                    if (ret_auswahlForm != System.Windows.Forms.DialogResult.OK)
                    {
                       return false;
                    }
                    else if (objLipid != null)
                    {
                        // A chosen variant is stored through einfuegenLebensmittelOverride, and
                        // this method adds nothing itself.
                        int lmo_id = objLipid.LMO_ID;
                        int mit_nachkommastelle = 1; // das macht die Methode unten, ohne Nachkommastelle wirds angezeigt-
                        // das stört z. B. bei Öl mit 1ml Einheiten..
                        // nach neuer Vorgabe kommen die lipidlebensmittel zwar unter Butter/Margarine/Streichfett...aber ohne Nachkommastelle..
                        // deshalb neue Methode mit Parameter 1 für Nachkommastelle angelegt

                        einfuegenLebensmittelOverride(lmID, lmo_id, mit_nachkommastelle);
                        
                        // Returns true without checking what einfuegenLebensmittelOverride did.
                        return true;
                    }

                    // The duplicate test counts only VP_Vorlage_Lebensmittel entries of this
                    // client with the same LM_ID. Temporary and other entries do not block the
                    // insert.
                    if ((from v in this.contextVerzehrsprotokoll.VP_Vorlage.OfType<TELROBEX.ALLEVIO.DB_Access.VP_Vorlage_Lebensmittel>()
                         where v.LM_ID == lmID
                               && v.Klient_ID == this.klientContext.Kontakt_ID
                         select v).Any())
                    {
                        MessageBox.Show("Lebensmittel existiert bereits", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return ret;
                    }

                    DataGridViewRow row = this.gv_Verzehrprotokoll.CurrentRow;
                    double GP_g = Convert.ToDouble(row.Cells[6].Value);
                    double GP_ml = Convert.ToDouble(row.Cells[7].Value);
                    double GP_TL = Convert.ToDouble(row.Cells[8].Value);
                    double GP_EL = Convert.ToDouble(row.Cells[9].Value);
                    double GP_Port = Convert.ToDouble(row.Cells[10].Value);
                    double GP_Stueck = Convert.ToDouble(row.Cells[11].Value);
                    double GP_Glas = Convert.ToDouble(row.Cells[12].Value);

                    // Stays 0 if no entry sits at position - 1. If several match, the last one
                    // enumerated wins.
                    int klient_vorlage_id = 0;

                    // The temporary entry being replaced is taken to sit at Position position - 1.
                    // For example, position 5 means the temporary entry has Position 4.
                    foreach (TELROBEX.ALLEVIO.DB_Access.VP_Vorlage vp in (from r in contextVerzehrsprotokoll.VP_Vorlage
                                                           where
                                                               (r.Klient_ID == klientContext.Kontakt_ID) &&
                                                               (r.Position == position - 1)
                                                           select r))
                    {
                        klient_vorlage_id = vp.Klient_Vorlage_ID;
                    }

                    List<TELROBEX.ALLEVIO.DB_Access.VP_Vorlage> vpVorlage_List = (from v in contextVerzehrsprotokoll.VP_Vorlage
                                                          where v.Klient_ID == klientContext.Kontakt_ID
                                                          orderby v.Position
                                                          select v).ToList();

                    // Overwrites the class-level lists vp_eigene_lm_List and
                    // vp_eigene_lm_werte_List, which other members of the control share.
                    vp_eigene_lm_List = (from v in contextVerzehrsprotokoll.VP_Vorlage.OfType<TELROBEX.ALLEVIO.DB_Access.VP_Vorlage_LM_Temp>()
                                         where v.Klient_ID == klientContext.Kontakt_ID
                                         select v).OrderBy(v => v.Position).ToList();

                    vp_eigene_lm_werte_List = (from vp_eigene_lm_werte in contextVerzehrsprotokoll.VP_Vorlage_LM_Temp_Werte
                                              orderby vp_eigene_lm_werte.Datum
                                              select vp_eigene_lm_werte).ToList();

                    // eigene Lipidlebensmittel einfügen
                    foreach (TELROBEX.ALLEVIO.DB_Access.VP_Vorlage vp_Vorlage in vpVorlage_List)
                    {
                        // Only temporary entries are looked at. Within them, only the values whose
                        // Klient_Vorlage_ID equals klient_vorlage_id are copied.
                        if (vp_Vorlage.GetType() == typeof(TELROBEX.ALLEVIO.DB_Access.VP_Vorlage_LM_Temp) ||
                            vp_Vorlage.GetType() == typeof(TELROBEX.ALLEVIO.DB_Access.VP_Vorlage_LM_Temp_Werte))
                        {
                            TELROBEX.ALLEVIO.DB_Access.VP_Vorlage_LM_Temp vp_Vorlage_LM_Temp =
                                                    vp_eigene_lm_List.Where(
                                                       v => v.Klient_Vorlage_ID == vp_Vorlage.Klient_Vorlage_ID)
                                                            .FirstOrDefault();



                            IEnumerable<TELROBEX.ALLEVIO.DB_Access.VP_Vorlage_LM_Temp_Werte> list_vp_Vorlage_LM_Temp_Werte =
                                vp_eigene_lm_werte_List.Where(
                                v => v.Klient_Vorlage_ID == vp_Vorlage.Klient_Vorlage_ID);


                            foreach (TELROBEX.ALLEVIO.DB_Access.VP_Vorlage_LM_Temp_Werte vp_Vorlage_Lm_Temp_Werte in list_vp_Vorlage_LM_Temp_Werte)
                            {
                                if (vp_Vorlage_Lm_Temp_Werte.Klient_Vorlage_ID == klient_vorlage_id)
                                {
                                    // Each recorded value of the temporary food becomes one
                                    // VP_Aufbau record for the new food, keeping its Menge and
                                    // Datum, so the logged consumption is kept.
                                    TELROBEX.ALLEVIO.DB_Access.VP_Aufbau vp_aufbau = new TELROBEX.ALLEVIO.DB_Access.VP_Aufbau();
                                    vp_aufbau.Klient_ID = klientContext.Kontakt_ID;
                                    vp_aufbau.LM_ID = lmID;
                                    vp_aufbau.Menge = vp_Vorlage_Lm_Temp_Werte.Menge;
                                    vp_aufbau.Datum = vp_Vorlage_Lm_Temp_Werte.Datum;
                                    this.contextVerzehrsprotokoll.VP_Aufbau.AddObject(vp_aufbau);
                                }
                            }
                        }
                    }

                    // Lipidlebensmittel löschen
                    TELROBEX.ALLEVIO.DB_Access.VP_Vorlage_Lebensmittel vpLebensmittel = new TELROBEX.ALLEVIO.DB_Access.VP_Vorlage_Lebensmittel()
                    {
                        Klient_ID = klientContext.Kontakt_ID,
                        Klient_Vorlage_ID = klient_vorlage_id,
                        LM_ID = lmID,
                        Position = position -1,
                        istAktiv = true
                    };
                    // The new entry reuses the temporary entry's Klient_Vorlage_ID and Position,
                    // so it takes that entry's place without moving other positions.
                    contextVerzehrsprotokoll.VP_Vorlage.AddObject(vpLebensmittel);

                    // Removes the temporary food's stored values and then its stored template
                    // entries with that Klient_Vorlage_ID. The removals take effect together with
                    // the additions at SaveChanges.
                    var werte = from vp_vorlage_lm_temp_werte in this.contextVerzehrsprotokoll.VP_Vorlage_LM_Temp_Werte
                                where vp_vorlage_lm_temp_werte.Klient_Vorlage_ID == klient_vorlage_id
                                select vp_vorlage_lm_temp_werte;

                    foreach (TELROBEX.ALLEVIO.DB_Access.VP_Vorlage_LM_Temp_Werte vp_vorlage_lm_temp_werte in werte)
                    {
                        contextVerzehrsprotokoll.DeleteObject(vp_vorlage_lm_temp_werte);
                    }

                    var vorlage = from vp_vorlage_lm_temp in contextVerzehrsprotokoll.VP_Vorlage
                                  where vp_vorlage_lm_temp.Klient_Vorlage_ID == klient_vorlage_id
                                  select vp_vorlage_lm_temp;

                    foreach (TELROBEX.ALLEVIO.DB_Access.VP_Vorlage vp_vorlage_lm_temp in vorlage)
                    {
                        contextVerzehrsprotokoll.DeleteObject(vp_vorlage_lm_temp);
                    }

                    try
                    {
                        // One SaveChanges commits the VP_Aufbau records, the new entry and the
                        // deletions together. If it throws, none of them are reported as done and
                        // the method returns false.
                        this.contextVerzehrsprotokoll.SaveChanges();

                        // The grid is rebuilt from the database instead of being edited row by
                        // row, because a row was replaced rather than inserted.
                        zeigeLebensmittel(true);
                        gv_Verzehrprotokoll.ClearSelection();
                        // Grid row index is Position - 1. The replaced entry has Position position
                        // - 1, so its row is position - 2. For example, position 5 selects row 3.
                        gv_Verzehrprotokoll.Rows[position - 2].Selected = true;
                        ret = true;
                    }
                    catch (Exception ex)
                    {
                        BrivoFen.TelrobexLogger.showMessage("Fehler beim Anlegen eines Lebensmittels", ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, ex);
                        ret = false;
                    }
                    return ret;
                }
            }

            // Normal path: the same duplicate test, made before any position is changed.
            if ((from v in this.contextVerzehrsprotokoll.VP_Vorlage.OfType<TELROBEX.ALLEVIO.DB_Access.VP_Vorlage_Lebensmittel>()
                 where v.LM_ID == lmID
                       && v.Klient_ID == this.klientContext.Kontakt_ID
                 select v).Any())
            {
                MessageBox.Show("Lebensmittel existiert bereits", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            else
            {
                // Makes room by moving every entry at or after position down by one. For example,
                // inserting at 3 turns positions 3 and 4 into 4 and 5.
                foreach (TELROBEX.ALLEVIO.DB_Access.VP_Vorlage vp in (from r in contextVerzehrsprotokoll.VP_Vorlage
                                                       where
                                                           (r.Klient_ID == klientContext.Kontakt_ID) &&
                                                           (r.Position >= position)
                                                       select r))
                {
                    vp.Position += 1;
                }

                // Das einzufügende Lebensmittel in VP_Vorlage VP_Vorlage_Lebensmittel anlegen
                TELROBEX.ALLEVIO.DB_Access.VP_Vorlage_Lebensmittel vpVP_Vorlage_Lebensmittel = new TELROBEX.ALLEVIO.DB_Access.VP_Vorlage_Lebensmittel()
                {
                    Klient_ID = klientContext.Kontakt_ID,
                    LM_ID = lmID,
                    Position = position,
                    istAktiv = true
                };
                // The shifted positions and the new entry are saved in the same SaveChanges call
                // below.
                this.contextVerzehrsprotokoll.VP_Vorlage.AddObject(vpVP_Vorlage_Lebensmittel);

                try
                {
                    this.contextVerzehrsprotokoll.SaveChanges();

                    // Reloads the template with overrides from the saved state so the new entry's
                    // generated Klient_Vorlage_ID is available. First throws if the entry is not
                    // found, and the catch then reports it as a failed insert.
                    lmVorlagen_List =
                        (from v in Queries.VorlagenLebensmittelMitOverrides(this.contextVerzehrsprotokoll, klientContext.Kontakt_ID) orderby v.Position select v).ToList();
                    Queries.VorlageLebensmittelOverride lmVorlage = lmVorlagen_List.Where(v => v.LM_ID == lmID).First();
                    // Inserted at index position - 1, which matches the Position - 1 row mapping,
                    // so the grid needs no full reload.
                    DataGridViewRow row = insertRowAtIndex(position - 1, new DataGridViewRow());
                    setRowData(row, lmVorlage);
                    gv_Verzehrprotokoll.ClearSelection();
                    row.Selected = true;

                    ret = true;
                }
                catch (Exception ex)
                {
                    // The shifted positions and the new entry are still pending in the context if
                    // SaveChanges failed.
                    BrivoFen.TelrobexLogger.showMessage("Fehler beim Anlegen eines Lebensmittels", ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, ex);
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// Fills the cells by their column indexes rather than fixed numbers, so a column reorder
        /// does not break it. Cells not set here keep their previous values.
        /// </summary>
        private void setRowData(DataGridViewRow row, Queries.VorlageLebensmittelOverride lmVorlage)
        {
            row.Cells[Aktiv.Index].Value = lmVorlage.istAktiv;
            row.Cells[Klient_Vorlage_ID.Index].Value = lmVorlage.Klient_Vorlage_ID;
            row.Cells[LM_ID.Index].Value = lmVorlage.LM_ID;
            row.Cells[LMO_ID.Index].Value = lmVorlage.LMO_ID;
            row.Cells[LM_Schluessel.Index].Value = lmVorlage.LM_Schluessel;
            row.Cells[Lebensmittel.Index].Value = lmVorlage.LM_Name;
            row.Cells[Portion_Gramm.Index].Value = "g";
            // Shows the unit's name followed by the portion size in parentheses. For example, a
            // unit named "EL" with GP 15 shows as "EL (15)".
            row.Cells[Portion.Index].Value = lmVorlage.GP_Einheit.EinheitEZ + " (" + lmVorlage.GP + ")";
            // Stores the entry in Tag, which later code reads to learn what kind of row this is.
            row.Tag = lmVorlage;
        }
    }
}

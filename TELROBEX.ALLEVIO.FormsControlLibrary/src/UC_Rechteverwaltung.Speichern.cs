/*
 * Runs the edit cycle for the rights on clients, collections and templates. starten_Bearbeiten
 * locks the owner and type filters and the object list of the current tab, and opens that tab's
 * user list. The speichere_Daten_* methods then apply each user row's three checkbox states to
 * every selected object and commit them in one SaveChanges. After a successful save they reverse
 * the locking and reload the list. speichere_Recht only adds or deletes Benutzer_Rollen entities.
 * kopiereRolle makes each added right a new entity of the matching subtype.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Rechteverwaltung : UC_Vorlage
    {
        /// <summary>
        /// Beginnt die Bearbeitung der Rechte auf dem angezeigten Reiter: Besitzer und Filter werden gesperrt,
        /// die Objektliste festgehalten und die Benutzerliste freigegeben.
        /// </summary>
        public void starten_Bearbeiten()
        {
            // Each tab has its own filters and grids. On any other tab nothing is locked, but the
            // status and edit mode below are still set.
            if (tab_Rechte.SelectedTab == klientenRechte)
            {
                cb_KlientBesitzer.Enabled = false;
                cb_Merkmal.Enabled = false;
                handleDataGridView(gv_Klienten, false);
                handleDataGridView(gv_Benutzer, true);
            }
            else if (tab_Rechte.SelectedTab == sammlungRechte)
            {
                cb_Sammlung_Besitzer.Enabled = false;
                cb_Sammlungstyp.Enabled = false;
                handleDataGridView(gv_Sammlungen, false);
                handleDataGridView(gv_SM_Besitzer, true);
            }
            else if (tab_Rechte.SelectedTab == vorlagenRechte)
            {
                cb_VL_Besitzer.Enabled = false;
                cb_Vorlagentyp.Enabled = false;
                handleDataGridView(gv_Vorlagen, false);
                handleDataGridView(gv_VL_Benutzer, true);
            }
            // These two steps run for every tab; the save methods set editmode back to false only
            // after a successful save.
            setToolstripStatus(false);
            editmode = true;
        }

        /// <summary>
        /// Schreibt die Rechte (Eigentümer = Rolle 2, Mitwirken = 3, Lesen = 4) eines Benutzers an einem Objekt:
        /// ein gesetztes Recht ohne Eintrag wird angelegt, ein entferntes Recht mit Eintrag gelöscht, ein unbestimmtes (null) bleibt.
        /// </summary>
        private void speichere_Daten(bool? eigentuemer_neu, Benutzer_Rollen eigentuemer_alt_db, bool? mitwirken_neu, Benutzer_Rollen mitwirken_alt_db, bool? lesen_neu, Benutzer_Rollen lesen_alt_db, Benutzer_Rollen neueRolle)
        {
            // Each right is handled on its own with a fixed role ID, so one call can add one right
            // and delete another.
            speichere_Recht(eigentuemer_neu, eigentuemer_alt_db, neueRolle, 2);
            speichere_Recht(mitwirken_neu, mitwirken_alt_db, neueRolle, 3);
            speichere_Recht(lesen_neu, lesen_alt_db, neueRolle, 4);
        }

        private void speichere_Recht(bool? neu, Benutzer_Rollen alt_db, Benutzer_Rollen neueRolle, int rollen_ID)
        {
            // Only a change is written: true with no row adds one, false with a row deletes it. An
            // unchanged state does nothing, so existing rows are not duplicated, and a null state
            // does nothing either.
            if (neu == true && alt_db == null)
            {
                contextRechteverwaltung.Benutzer_RollenMenge.AddObject(kopiereRolle(neueRolle, rollen_ID));
            }
            else if (neu == false && alt_db != null)
            {
                contextRechteverwaltung.Benutzer_RollenMenge.DeleteObject(alt_db);
            }
        }

        /// <summary>
        /// Builds a new entity of the same subtype as the template, copying the object ID and the
        /// Benutzer_ID and setting the given role. The template itself is never added, so up to
        /// three rights get separate entities.
        /// </summary>
        private static Benutzer_Rollen kopiereRolle(Benutzer_Rollen vorlage, int rollen_ID)
        {
            Benutzer_Rollen rolle;
            if (vorlage is Benutzer_Klienten_Rollen)
            {
                rolle = new Benutzer_Klienten_Rollen { Klient_ID = ((Benutzer_Klienten_Rollen)vorlage).Klient_ID };
            }
            else if (vorlage is Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen)
            {
                rolle = new Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen { Sammlung_ID = ((Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen)vorlage).Sammlung_ID };
            }
            else
            {
                rolle = new Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen { Vorlagen_ID = ((Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen)vorlage).Vorlagen_ID };
            }
            rolle.Benutzer_ID = vorlage.Benutzer_ID;
            rolle.Rollen_ID = rollen_ID;
            return rolle;
        }

        private void speichere_Daten_Klienten()
        {
            // EndEdit commits a checkbox still being edited, so getCurrentState reads its latest
            // state.
            gv_Benutzer.EndEdit();
            // Every user row is applied to every selected client. With 3 clients and 4 users, that
            // makes 12 lookups and up to 36 additions or deletions.
            foreach (DataGridViewRow datarow in gv_Klienten.SelectedRows)
            {
                int klient_id = (int)datarow.Cells[Kontakt_ID.Name].Value;
                foreach (DataGridViewRow row in gv_Benutzer.Rows)
                {
                    int benutzer_id = (int)row.Cells[Benutzer_ID.Name].Value;
                    // The existing rights of this user on this client are loaded once. The three
                    // lookups below pick from that list.
                    var rollen = contextRechteverwaltung.Benutzer_RollenMenge.OfType<Benutzer_Klienten_Rollen>().Where(r => r.Benutzer_ID == benutzer_id && r.Klient_ID == klient_id).ToList();
                    speichere_Daten(getCurrentState(row.Cells[Eigentuemer.Name]), rollen.FirstOrDefault(r => r.Rollen_ID == TelrobexConstants.BESITZER_ROLLE),
                        getCurrentState(row.Cells[Mitwirken.Name]), rollen.FirstOrDefault(r => r.Rollen_ID == TelrobexConstants.MITWIRKEN_ROLLE),
                        getCurrentState(row.Cells[Lesen.Name]), rollen.FirstOrDefault(r => r.Rollen_ID == TelrobexConstants.LESEN_ROLLE),
                        new Benutzer_Klienten_Rollen() { Benutzer_ID = benutzer_id, Klient_ID = klient_id });
                }
            }
            // All additions and deletions are committed together. On failure only the message
            // appears: editmode stays true and the grids stay locked.
            try
            {
                contextRechteverwaltung.SaveChanges();
                handleDataGridView(gv_Benutzer, false);
                handleDataGridView(gv_Klienten, true);
                cb_Merkmal.Enabled = true;
                cb_KlientBesitzer.Enabled = true;
                editmode = false;
                zeigeKlienten();
            }
            catch (Exception)
            {
                MessageBox.Show("Beim Speichern der Rechte ist ein Fehler aufgetreten.", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void speichere_Daten_Sammlungen()
        {
            // Same steps as for clients, using the collection grids and the collection role
            // subtype.
            gv_SM_Besitzer.EndEdit();
            foreach (DataGridViewRow datarow in gv_Sammlungen.SelectedRows)
            {
                int sammlung_id = (int)datarow.Cells[Sammlungs_ID.Name].Value;
                foreach (DataGridViewRow row in gv_SM_Besitzer.Rows)
                {
                    int benutzer_id = (int)row.Cells[SM_Benutzer_ID.Name].Value;
                    var rollen = contextRechteverwaltung.Benutzer_RollenMenge.OfType<Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen>().Where(r => r.Benutzer_ID == benutzer_id && r.Sammlung_ID == sammlung_id).ToList();
                    speichere_Daten(getCurrentState(row.Cells[SM_Eigentuemer.Name]), rollen.FirstOrDefault(r => r.Rollen_ID == TelrobexConstants.BESITZER_ROLLE),
                        getCurrentState(row.Cells[SM_Mitwirken.Name]), rollen.FirstOrDefault(r => r.Rollen_ID == TelrobexConstants.MITWIRKEN_ROLLE),
                        getCurrentState(row.Cells[SM_Lesen.Name]), rollen.FirstOrDefault(r => r.Rollen_ID == TelrobexConstants.LESEN_ROLLE),
                        new Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen() { Benutzer_ID = benutzer_id, Sammlung_ID = sammlung_id });
                }
            }
            // The collection filters are unlocked and the list reloaded only after a successful
            // save.
            try
            {
                contextRechteverwaltung.SaveChanges();
                handleDataGridView(gv_SM_Besitzer, false);
                handleDataGridView(gv_Sammlungen, true);
                cb_Sammlungstyp.Enabled = true;
                cb_Sammlung_Besitzer.Enabled = true;
                editmode = false;
                zeigeSammlungen();
            }
            catch (Exception)
            {
                MessageBox.Show("Beim Speichern der Rechte ist ein Fehler aufgetreten.", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}

/*
 * Handles the recipe editor's main operations: starting a blank recipe, the check hooks run around
 * saving, saving itself, and "save as" into a new record. neuesRezept sets rezept_id to 0 and
 * neuerDatensatz to true, and pruefen_Neudaten and speichern_Daten later read both.
 * speichern_Daten writes the bound Rezept and BLS_LM_Inhaltstoffe objects, replaces the recipe's
 * RZ_Aufbau rows with rows built from activeRezeptGrid, and calls SaveChanges several times. It
 * then reloads the saved object graph from the store and recalculates the nutrient values.
 * speichernUnter detaches the current objects, adds clones under a new name, saves them to get a
 * new LM_ID, and then runs speichern_Daten on the copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.FormsControlLibrary;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
using System.Data.Entity.Core.Objects;
using System.Drawing;
using TELROBEX.ALLEVIO.ImportExport;
using TELROBEX.ALLEVIO.TELROBEXSystem;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Rezeptverwaltung : UC_Vorlage
    {
        #region Grumdumfunktionen
        // Neues Lebensmittel
        public void neuesRezept()
        {
            // rezept_id 0 and neuerDatensatz true together mark the record as unsaved;
            // speichern_Daten adds bls_rezept to the context only when its LM_ID is 0 and
            // neuerDatensatz is true.
            rezept_id = 0;
            neuerDatensatz = true;
            ladeSchemas();
            rezeptAlt = null;
            // The text properties start as empty strings rather than null, and the recipe starts
            // at one person and zero total weight; speichern_Daten overwrites Datum when saving.
            lm_rezept = new Rezept { PersonenAnzahl=1, Gesamtgewicht=0, Zubereitung = string.Empty, Anrichtinformation=string.Empty, Beschreibung = string.Empty, Datum = DateTime.Now };
            // The subgroup, collection and unit IDs start at 1 so the record has values before the
            // user chooses any; when the combo boxes have a selection, speichern_Daten overwrites
            // the collection and subgroup IDs from them.
            bls_rezept = new BLS_LM_Inhaltstoffe { IstRezept = true, LM_Name = string.Empty, LM_NameEngl = string.Empty, LM_Schluessel = string.Empty,
                LM_Ugruppe_ID = 1, LM_Sammlung_ID = 1, GP_Einheit_ID = 1 };
            // The collection list must be loaded first because the subgroup query below reads
            // cb_sammlung.SelectedValue.
            bindingSource_Sammlung.DataSource = getSammlungenInList();
            // Mono selects the list position in the combo box only for a list of one item
            cb_sammlung.SelectedIndex = bindingSource_Sammlung.Position;
            // Selects subgroups of the chosen collection, plus every subgroup whose main group is
            // named "X" or "Y", sorted by subgroup name; the (int) cast needs a selected
            // collection, because a null SelectedValue cannot be unboxed.
            var Query = contextRezeptverwaltung.BLS_UntergruppeMenge.Join(contextRezeptverwaltung.BLS_HauptgruppeMenge,
                                          ug => ug.LM_Hgruppe_ID,
                                          hg => hg.LM_Hgruppe_ID,
                                          (ug, hg) => new { ug, hg })
                                          .Where(gruppe => gruppe.ug.LM_Sammlung_ID == (int)cb_sammlung.SelectedValue
                                          || gruppe.hg.LM_HGruppe_Bez == "X"
                                          || gruppe.hg.LM_HGruppe_Bez == "Y")
                                          .OrderBy(gruppe => gruppe.ug.LM_UgruppeName)
                                          .Select(gruppe => gruppe.ug);
            // ToList runs the query once and hands the binding source a fixed list instead of a
            // live query.
            bindingSource_Untergruppe.DataSource = Query.ToList();
            bindingSource_RezeptMenge.DataSource = lm_rezept;
            bindingSource_Lebensmittel.DataSource = bls_rezept;
            // Linking the recipe to the food entity puts both in one object graph, so adding
            // bls_rezept to the context later also brings in lm_rezept.
            bls_rezept.Rezept = lm_rezept;
            lbl_Ueberschrift.Text = "Rezept";
            txt_Personen.Text = "1";
            // Mono: die Bindung des Personenfelds wird erst mit seinem Handle aktiv und liest dann die Personen des Rezepts ein, beim ersten Zeigen des Registers über eine schon eingegebene Zahl; das Handle entsteht daher hier
            IntPtr personenHandle = txt_Personen.Handle;
            txt_Gesamtmenge.Text = "0";
            txt_PortionMenge.Text = "0";
            txt_Rezeptname.Enabled = true;
            pb_Bild.Image = null;
            pb_GVBild.Image = null;
            bild_Vorhanden = false;
            gvbild_Vorhanden = false;
            // The editor starts on the first tab; the variation tab is hidden for an unsaved
            // recipe, and speichern_Daten adds it back after a successful save.
            tabControl1.SelectedIndex = 0;
            if (tabControl1.TabPages.Contains(tabPageVariation))
            {
                tabControl1.TabPages.Remove(tabPageVariation);
            }
            gv_Inhaltsstoffe.Rows.Clear();
            activeRezeptGrid.activeGridRows.Clear();
            // Setting DataSource again to the cleared activeGridRows list makes the grid show the
            // empty list.
            activeRezeptGrid.DataSource = activeRezeptGrid.activeGridRows;
        }

        // Vor dem Speichern, nach dem Speichern, vor dem Loeschen, ...
        public override bool vorbereiten_Daten()
        {
            // EndEdit pushes any unfinished edits from bound controls into the bound objects, so
            // the checks below and the caller's later reads see the current input.
            bindingSource_Lebensmittel.EndEdit();
            bindingSource_RezeptMenge.EndEdit();
            // Only the name and person fields are checked; with ||, the person field is not
            // checked when the name already fails.
            if (validiereControls(txt_Rezeptname) == false || validiereControls(txt_Personen) == false)
            {
                return false;
            }
            return true;
        }

        // Soll der Datensatz ueberhaupt gesichert werden oder ist er leer
        public override bool vorbereitenDaten_leer()
        {
            bindingSource_Lebensmittel.EndEdit();
            bindingSource_RezeptMenge.EndEdit();
            // The record counts as empty only when all of these hold: name and description are
            // blank, the subgroup was not changed, a collection is selected and the recipe grid
            // has no rows. In every other case changeUgruppe is reset and false is returned, so
            // the record is saved.
            if(!(txt_Rezeptname.Text == "" && txt_Beschreibung.Text == "" && !changeUgruppe && cb_sammlung.SelectedIndex != -1 && activeRezeptGrid.Rows.Count == 0))
            {
                changeUgruppe = false;
                return false;
            }
            return true;
        }

        // Der milgelieferte BLS_Lebensmittel kommt aus der Mutterklasse und ist weder zwischengespeichert, noch vorab angebunden,
        // sondern bereits als Object im neuerstellt worden. Dieses BLS_Lebensmittel muss per AddObject hinzugefuegt werden
        // um gespeichert werden zu koennen.
        public override Boolean pruefen_Neudaten()
        {
            // Returns true only for a new record that has a food object, which is the state
            // neuesRezept sets up.
            Boolean ret = false;
            if ((bls_rezept != null) && (neuerDatensatz))
            { ret = true; }
            return ret;
        }

        // Tatsaechliche Speicherroutine. Sollte der Datensatz neu sein, dann wird der Primaerschluessel lm_id auf 0 gesetzt.
        public override Boolean speichern_Daten()
        {
            // Abfragen, wenn Rezept schongespeichert, da das Speichern Auswirkungen auf alle Abhängikeiten hat
            System.Windows.Forms.DialogResult antwort = abhaengigkeiten.fuerLebensmittel(bls_rezept.LM_ID, "Von diesem Rezept gibt es folgende Abhängigkeiten:", "Das Speichern dieses Rezeptes hat Auswirkungen auf alle Abhängigkeiten!\n\nSie können das Rezept mit der \"Speichern unter\" Schaltfläche auch als neue Kopie ohne Auswirkungen auf die Abhängigkeiten speichern.\n\nSoll das Rezept dennoch gespeichert werden?");
            // A No answer returns before anything in the context has changed; any other answer
            // goes on to save.
            if (antwort == DialogResult.No)
            {
                return false;
            }
            // Durch die Speicherung ist rezeptAlt=null kein Loeschen der Abhaengigkeiten noetig. (hinsichtlich BLS_Validierung-Tabelle)
            speichervorgang = true;
            // Nutrients are recalculated from the grid before the bound objects are finalized, so
            // the GP check below sees the current portion weight.
            berechnenInhaltsstoffe();
            if (vorbereiten_Daten())
            {
                try
                {
                    lm_rezept = bindingSource_RezeptMenge.Current as Rezept;
                    // die eingegebene Personenzahl gilt, auch wo die Bindung sie nie übernommen hat (Feld nicht angezeigt), und die Portion für sie
                    lm_rezept.PersonenAnzahl = Convert.ToInt32(txt_Personen.Text);
                    // Recipe quantities are recalculated for the person count just written, before
                    // the values are saved.
                    rechneRezeptmengen(lm_rezept.PersonenAnzahl);
                    if (pb_Bild.Image != null)
                    {
                        // When bild_Vorhanden is true, the picture's bytes stay as stored; only a
                        // picture without that flag is converted to bytes, and an empty picture
                        // box clears the stored picture.
                        if (!bild_Vorhanden)
                            lm_rezept.Bild = imageToByteArray(pb_Bild.Image);
                    }
                    else
                    {
                        lm_rezept.Bild = null;
                    }
                    if (pb_GVBild.Image != null)
                    {
                        if (!gvbild_Vorhanden)
                            lm_rezept.GVBild = imageToByteArray(pb_GVBild.Image);
                    }
                    else
                    {
                        lm_rezept.GVBild = null;
                    }
                    lm_rezept.Datum = DateTime.Now;
                    bls_rezept = bindingSource_Lebensmittel.Current as BLS_LM_Inhaltstoffe;
                    if (cb_sammlung.SelectedValue != null)
                    {
                        bls_rezept.LM_Sammlung_ID = Convert.ToInt32(cb_sammlung.SelectedValue);
                    }
                    if (cb_Untergruppe.SelectedValue != null)
                    {
                        bls_rezept.LM_Ugruppe_ID = Convert.ToInt32(cb_Untergruppe.SelectedValue);
                    }
                    // A zero portion weight means there are no ingredients, so saving is refused.
                    // This check comes after berechnenInhaltsstoffe, which has already
                    // recalculated GP from the grid, and before anything is added to or deleted
                    // from the context, so a refused save leaves nothing pending there.
                    if (bls_rezept.GP == 0)
                    {
                        MessageBox.Show("Vor dem Speichern des Rezeptes müssen Sie die Lebensmittel zufügen!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    // Records that already exist are tracked by the context and need no AddObject;
                    // only a new record without a key is added.
                    if (bls_rezept.LM_ID == 0 && neuerDatensatz)
                    {
                        contextRezeptverwaltung.BLS_LebensmittelMenge.AddObject(bls_rezept);    // Neuanlage eines Datensatzes erfordert diesen Methodenaufruf
                    }
                    // All existing rows for this recipe are marked for deletion first, and the
                    // whole structure is rebuilt from the grid. The deletes only reach the
                    // database with the SaveChanges below.
                    var zutaten = from aufbau in contextRezeptverwaltung.RZ_Aufbau
                                  where aufbau.LM_ID == rezept_id
                                  select aufbau;
                    foreach (var zutat in zutaten)
                        contextRezeptverwaltung.RZ_Aufbau.DeleteObject(zutat);
                    // Each grid row becomes one structure row: heading rows become a comment with
                    // the row text, and food rows become an override row when an LMO_ID is
                    // present, or a plain food row otherwise. Rows that are neither a heading nor
                    // have an LM_ID are skipped. Position is the row index plus one, so the third
                    // grid row is saved with Position 3. The casts need a non-null heading flag,
                    // an int ID and a boxed double quantity.
                    foreach (DataGridViewRow r in activeRezeptGrid.Rows)
                    {
                        if ((bool)r.Cells[istUeberschriftDataGridViewCheckBoxColumn.Index].Value)
                        {
                            var RZ_Kommentar = new RZ_Aufbau_Kommentar();
                            RZ_Kommentar.LM_ID = this.rezept_id;
                            RZ_Kommentar.Position = r.Index + 1;
                            RZ_Kommentar.Text = r.Cells[bezeichnungDataGridViewTextBoxColumn.Index].Value.ToString();
                            lm_rezept.RZ_Aufbau.Add(RZ_Kommentar);
                        }
                        else if (!(bool)r.Cells[istUeberschriftDataGridViewCheckBoxColumn.Index].Value && r.Cells[lMIDDataGridViewTextBoxColumn.Index].Value != null)
                        {
                            if (r.Cells[lMOIDDataGridViewTextBoxColumn.Index].Value != null)
                            {
                                var RZ_LMO = new RZ_Aufbau_LebensmittelOverride();
                                RZ_LMO.LM_ID = this.rezept_id;
                                RZ_LMO.Position = r.Index + 1;
                                RZ_LMO.Bestandteil_ID = (int)r.Cells[lMIDDataGridViewTextBoxColumn.Index].Value;
                                RZ_LMO.LMO_ID = (int)r.Cells[lMOIDDataGridViewTextBoxColumn.Index].Value;
                                RZ_LMO.Menge = (double)r.Cells[mengeDataGridViewTextBoxColumn.Index].Value;
                                lm_rezept.RZ_Aufbau.Add(RZ_LMO);
                            }
                            else
                            {
                                var RZ_LM = new RZ_Aufbau_Lebensmittel();
                                RZ_LM.LM_ID = this.rezept_id;
                                RZ_LM.Position = r.Index + 1;
                                RZ_LM.Bestandteil_ID = (int)r.Cells[lMIDDataGridViewTextBoxColumn.Index].Value;
                                RZ_LM.Menge = (double)r.Cells[mengeDataGridViewTextBoxColumn.Index].Value;
                                lm_rezept.RZ_Aufbau.Add(RZ_LM);
                            }
                        }
                    }
                    // This first SaveChanges writes the deletes and new rows and gives a new
                    // record its LM_ID, which is read back below.
                    contextRezeptverwaltung.SaveChanges();
                    bls_rezept = bindingSource_Lebensmittel.Current as BLS_LM_Inhaltstoffe;
                    rezept_id = bls_rezept.LM_ID;
                    // The additive overrides are saved only after the recipe has its final ID.
                    uC_Override_Zusatzstoffe.speichern_Daten(rezept_id);
                    lbl_Ueberschrift.Text = "Rezept " + bls_rezept.LM_Vollschluessel + " - " + bls_rezept.LM_Name;
                    txt_Rezeptname.Enabled = false;
                    // LM_Schluessel is taken from the part of LM_Vollschluessel after the first
                    // '-', so "R-123" gives "123"; with no '-', IndexOf returns -1 and the whole
                    // string is used. SaveChanges runs again only when the value differs.
                    if (bls_rezept.LM_Schluessel != bls_rezept.LM_Vollschluessel.Substring(bls_rezept.LM_Vollschluessel.IndexOf('-') + 1))
                    {
                        bls_rezept.LM_Schluessel = bls_rezept.LM_Vollschluessel.Substring(bls_rezept.LM_Vollschluessel.IndexOf('-') + 1);
                        contextRezeptverwaltung.SaveChanges();
                    }
                    // The text boxes are refilled from the saved values, so they show what was
                    // actually stored.
                    txt_Gesamtmenge.Text = lm_rezept.Gesamtgewicht.ToString();
                    txt_Personen.Text = lm_rezept.PersonenAnzahl.ToString();
                    txt_PortionMenge.Text = bls_rezept.GP.ToString();
                    neuerDatensatz = false;
                    speichervorgang = false;
                    if (!tabControl1.TabPages.Contains(tabPageVariation))
                    {
                        tabControl1.TabPages.Add(tabPageVariation);
                    }
                    // Any changes made after the earlier SaveChanges calls are written here,
                    // before the graph is reloaded.
                    contextRezeptverwaltung.SaveChanges();

                    // Hier wird komplett refreshed: bei Datenfehlern muessen alle Nutzerdaten des utnern stehenden Codes stimmen
                    try
                    {
                        // BLS_Lebensmittel-Ebene
                        contextRezeptverwaltung.Refresh(System.Data.Entity.Core.Objects.RefreshMode.StoreWins, bls_rezept);
                        // BLS_Lebensmittel - Rezept-Ebene
                        contextRezeptverwaltung.Refresh(System.Data.Entity.Core.Objects.RefreshMode.StoreWins, bls_rezept.Rezept);
                        // BLS_Lebensmittel - BLS_Lebensmittel_Zusatzstoffe-Ebene
                        contextRezeptverwaltung.Refresh(System.Data.Entity.Core.Objects.RefreshMode.StoreWins, bls_rezept.Zusatzstoffe);
                        foreach (var lmo in bls_rezept.BLS_LebensmittelOverride)
                        {
                            // BLS_Lebensmittel - BLS_LebensmittelOverride-Ebene
                            contextRezeptverwaltung.Refresh(System.Data.Entity.Core.Objects.RefreshMode.StoreWins, lmo);
                            // BLS_Lebensmittel - BLS_LebensmittelOverride - BLS_LebensmittelOverride_Zusatzstoffe-Ebene
                            contextRezeptverwaltung.Refresh(System.Data.Entity.Core.Objects.RefreshMode.StoreWins, lmo.Zusatzstoffe);
                        }
                        foreach (var i in bls_rezept.Rezept.RZ_Aufbau)
                        {
                            // BLS_Lebensmittel - Rezept - RZ_Aufbau-Ebene
                            contextRezeptverwaltung.Refresh(System.Data.Entity.Core.Objects.RefreshMode.StoreWins, i);
                            if (i is RZ_Aufbau_Lebensmittel)
                            {
                                // BLS_Lebensmittel - Rezept - RZ_Aufbau-Ebene - BLS_Lebensmittel
                                contextRezeptverwaltung.Refresh(System.Data.Entity.Core.Objects.RefreshMode.StoreWins, (i as RZ_Aufbau_Lebensmittel).BLS_LebensmittelMenge);
                                // BLS_Lebensmittel - Rezept - RZ_Aufbau-Ebene - BLS_Lebensmittel - BLS_Lebensmittel_Zustazstoffe
                                contextRezeptverwaltung.Refresh(System.Data.Entity.Core.Objects.RefreshMode.StoreWins, (i as RZ_Aufbau_Lebensmittel).BLS_LebensmittelMenge.Zusatzstoffe);
                            }
                            else if (i is RZ_Aufbau_LebensmittelOverride)
                            {
                                // BLS_Lebensmittel - Rezept - RZ_Aufbau-Ebene - BLS_LebensmittelOverride
                                contextRezeptverwaltung.Refresh(System.Data.Entity.Core.Objects.RefreshMode.StoreWins, (i as RZ_Aufbau_LebensmittelOverride).BLS_LebensmittelOverride);
                                // BLS_Lebensmittel - Rezept - RZ_Aufbau-Ebene - BLS_LebensmittelOverride - BLS_Lebensmitteloverride_Zustazstoffe
                                contextRezeptverwaltung.Refresh(System.Data.Entity.Core.Objects.RefreshMode.StoreWins, (i as RZ_Aufbau_LebensmittelOverride).BLS_LebensmittelOverride.Zusatzstoffe);
                            }
                        }
                        // Nutrients are recalculated from the reloaded data, first for this recipe
                        // and then recursively; the result is saved, and the selection moves to
                        // the saved recipe.
                        bls_rezept.berechneNeu();
                        // Rueckberechnung ueber (alle) Rezepte
                        bls_rezept.berechneNeuRekursiv();
                        // Zwischenstand abspeichern
                        contextRezeptverwaltung.SaveChanges();
                        // Auswahlzeiger auf gerade gespeichertes Rezept setzen
                        zeige_Rezepte(this.rezept_id);
                    }
                    catch (InvalidOperationException iopexcpt)
                    {
                        // RejectChanges discards only pending context changes; earlier SaveChanges
                        // calls in this method are already written to the database.
                        BrivoFen.TelrobexLogger.showMessage(iopexcpt.Message, "Abhängigkeiten auflösen", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, iopexcpt);
                        this.contextRezeptverwaltung.RejectChanges();
                        return false;
                    }
                    catch (Exception excpt)
                    {
                        BrivoFen.TelrobexLogger.showMessage(excpt.Message, "sonstiger Fehler", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, excpt);
                        this.contextRezeptverwaltung.RejectChanges();
                        return false;
                    }
                    // The grid's changes are accepted only when the save, reload and recalculation
                    // all succeeded.
                    activeRezeptGrid.acceptChanges(false);
                }
                catch (Exception ex)
                {
                    // This outer handler catches failures from the rebuild and the first saves; it
                    // reports the error and returns false without calling RejectChanges.
                    BrivoFen.TelrobexLogger.showMessage("Rezept konnte nicht gespeichert werden. " + ex.Message, "Rezept speichern", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, ex);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("Rezeptdaten sind unvollständig oder unplausibel und konnten nicht gespeichert werden.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            // Code listening for PropertyChanged learns the ID of the recipe just saved; the
            // recipe search is then refreshed.
            ZuletztGespeicherteRezept_ID = rezept_id;
            OnPropertyChanged("ZuletztGespeicherteRezept_ID");
            aktualisierenRezeptsuche();
            return true;
        }

        // Speichern unter:
        // Der gerade zur Anzeige gelangende Datensatz wird neu abgespeichert
        public bool speichernUnter()
        {
            // The dialog starts with the current name, and its ref parameters return the new name,
            // collection and subgroup; both IDs stay -1 unless the dialog sets them.
            string eingabe = txt_Rezeptname.Text;
            Int32 sammlungs_ID = -1;
            Int32 untergruppen_ID = -1;
            bool Check = false;
            Form_Speichern_Unter abfrage = new Form_Speichern_Unter(contextRezeptverwaltung, klientcontext, "R");
            Form_Speichern_Unter.EingabeValidating eValidating = new Form_Speichern_Unter.EingabeValidating(SpeichernUnterEingabeValidating);
            DialogResult res = abfrage.ShowDialog("Rezept speichern unter", "Bitte geben Sie einen Namen an", eValidating, ref eingabe, ref sammlungs_ID, ref untergruppen_ID);
            // Every result except Cancel continues with the copy.
            if (DialogResult.Cancel != res)
            {
                // Test mit neuen Objekten auf Basis der Alten, da die alten Objekte leider irgendwie noch eine Referenz fuer das SaveChanges enthalten
                // und dann munter alte LM ueberschreibt ;)
                BLS_LM_Inhaltstoffe NeuesRezept = new BLS_LM_Inhaltstoffe();
                Rezept NeuerRezeptAnhang = new Rezept();
                NeuerRezeptAnhang = bls_rezept.Rezept.Clone();
                NeuesRezept = bls_rezept.Clone();
                NeuesRezept.LM_Name = eingabe;
                NeuesRezept.LM_Sammlung_ID = sammlungs_ID;
                NeuesRezept.LM_Ugruppe_ID = untergruppen_ID;
                this.cb_sammlung.SelectedValue = sammlungs_ID;
                this.cb_Untergruppe.SelectedValue = untergruppen_ID;
                // Loesen des Rezeptbezuges des alten Objektes bls_rezept
                contextRezeptverwaltung.Detach(bls_rezept.Rezept);
                contextRezeptverwaltung.Detach(bls_rezept);
                NeuesRezept.Rezept = NeuerRezeptAnhang;
                // Neanlage des neuen alten LM als bereits gespeicherter, verkettet mit bereits gespeichertem Rezept
                contextRezeptverwaltung.BLS_LebensmittelMenge.AddObject(NeuesRezept);
                bls_rezept = NeuesRezept;
                // The recipe is assigned to the food entity again after AddObject, so the clone
                // stays linked to it.
                bls_rezept.Rezept = NeuerRezeptAnhang;

                // The binding sources are switched to the clones, because speichern_Daten reads
                // bindingSource_Lebensmittel.Current and bindingSource_RezeptMenge.Current.
                bindingSource_Lebensmittel.DataSource = bls_rezept;
                bindingSource_RezeptMenge.DataSource = bls_rezept.Rezept;
                // This save gives the copy its LM_ID. Because the ID is no longer 0,
                // speichern_Daten does not add the object again, and it rebuilds the structure
                // rows under the new rezept_id.
                contextRezeptverwaltung.SaveChanges();
                this.rezept_id = bls_rezept.LM_ID;

                UC_RezepteSuche.RolleRezept = 2; // bereits gespeichert; also jetzt auf verwenden
                // Check becomes true once the dialog was not cancelled, even when speichern_Daten
                // returns false.
                if (speichern_Daten())
                {
                    this.aktualisierenLMSchnellsuche();
                }
                Check = true;
            }
            // The search lists and the used-by view are refreshed on every path, also after
            // Cancel, using whichever record bls_rezept now holds.
            this.aktualisierenRezeptsuche();
            this.aktualisierenLMSchnellsuche();
            this.aktualisierenLebensmittelsuche();
            this.uC_VerwendetVon.DatenErneuern(this.bls_rezept.LM_ID);
            return Check;
        }

        /// <summary>
        /// Validation callback for the save-as dialog: the name is rejected when it is empty or
        /// already exists in any recipe collection that sucheSammlungen returns for the current
        /// user. The result is reported through Fehlertext and Cancel.
        /// </summary>
        void SpeichernUnterEingabeValidating(object sender, Form_Speichern_Unter.EingabeValidatingEventArgs eargs)
        {
            var sammlungenliste = contextRezeptverwaltung.sucheSammlungen(klientcontext.Benutzer_ID, false, "R").ToList();
            string whereStatement = string.Empty;
            // Builds one Entity SQL condition per collection, joined with OR. For collections 3
            // and 7 this gives "it.LM_Name = @eingabe AND it.LM_Sammlung_ID = 3 OR it.LM_Name =
            // @eingabe AND it.LM_Sammlung_ID = 7". AND binds tighter than OR, so each name and ID
            // pair is grouped. The name itself is passed as the @eingabe parameter.
            foreach (var s in sammlungenliste)
            {
                // OR is added from the second collection on, detected by the condition already
                // containing the column name.
                if(whereStatement.Contains("it.LM_Sammlung_ID"))
                    whereStatement += " OR ";
                whereStatement += " it.LM_Name = @eingabe AND it.LM_Sammlung_ID = " + s.LM_Sammlung_ID;
            }
            // An empty name is rejected before any database query runs.
            if (string.IsNullOrEmpty(eargs.Eingabe))
            {
                eargs.Fehlertext = "Bitte geben Sie einen gültigen Namen für das Rezept ein";
                eargs.Cancel = true;
                return;
            }

            // One matching record in any of the listed collections is enough to block the name.
            if (contextRezeptverwaltung.BLS_LebensmittelMenge.Where(whereStatement, new ObjectParameter("eingabe", eargs.Eingabe)).Count() > 0)
            {
                eargs.Fehlertext = "Name des Rezepts existiert bereits. Bitte geben Sie einen anderen Namen ein.";
                eargs.Cancel = true;
                return;
            }
            eargs.Cancel = false;
        }

        #endregion
    }
}

/*
 * Editing actions for the meal plan control. Food items, either a plain food or an override
 * variant, and comment rows are inserted at the selected row of gv_Speisenplan. Entities read from
 * contextSpeisenplan become grid rows through addActiveGridRow. Saving under a new name and
 * assigning the plan to a client both clone bindingSource_Speisenplan.Current, detach the
 * original, add the clone to the context and persist it through speichern_Daten. Renaming, save-as
 * and assignment all use Form_Texteingabe with SpeichernUnterEingabeValidating as the name check.
 * These methods share the speisenplan field, neuerDatensatz, Sp_id, the read-only flags and the
 * context; a mouse-down handler records where a drag started.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using System.Drawing.Drawing2D;

using TELROBEX.ALLEVIO.DB_Access;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity.Core.Objects;
using System.Data.Common;
using TELROBEX.ALLEVIO.Lib;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Security.Cryptography;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Speisenplanverwaltung : UC_Vorlage
    {
        /// <summary>
        /// Looks up the override by both LM_ID and LMO_ID and adds a grid row for it. The row is
        /// built from the override's name, GP and unit, passing GP twice around a fixed factor of
        /// 1.0, and takes its key and nutrient dictionary from the related base food. Returns true
        /// only when the row was added; a missing override, any exception or a disallowed position
        /// returns false after a message.
        /// </summary>
        private bool einfuegenLebensmittelOverride(int lebensmittel_ID, int lmo_id)   // Lebensmittel mit LMO_ID an der ausgewählten Zeile einfügen 
        {
            if (readOnly) return false;

            string lm_name = string.Empty;
            Dictionary<string, Double> inhaltsstoffe;

            BLS_LebensmittelOverride lmOverride = null;
            BLS_LM_Inhaltstoffe lebensmittel = null;

            // Insertion is allowed only when the first selected row is neither the first nor the
            // last grid row. For example, with 10 rows, indexes 1 to 8 accept and 0 and 9 are
            // rejected by the else branch.
            if (gv_Speisenplan.SelectedRows[0].Index != 0 && gv_Speisenplan.SelectedRows[0].Index != (gv_Speisenplan.Rows.Count - 1))
            {
                try
                {
                    // FirstOrDefault yields null when no override has this LM_ID/LMO_ID pair, and
                    // that case is reported below with both IDs in the message.
                    lmOverride = contextSpeisenplan.BLS_LebensmittelOverride.Where(lmo => lmo.LM_ID == lebensmittel_ID && lmo.LMO_ID == lmo_id).FirstOrDefault();
                    if (lmOverride == null)
                    {
                        Exception exception = new Exception("Lebensmittel konnte nicht eingefügt werden!" + Environment.NewLine + "(ID = " + lebensmittel_ID +", LMO_ID = " + lmo_id + ")");
                        BrivoFen.TelrobexLogger.showMessage(exception.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand, exception);
                        return false;
                    }
                    
                    // lm_name is set before the cast and the row insert, so the catch message can
                    // name the food if one of those steps fails; for earlier failures it stays
                    // empty.
                    lm_name = lmOverride.LM_Name;
                    // The override's related food supplies LM_Schluessel and the nutrient values.
                    // A failed cast or a missing unit raises an exception that the catch below
                    // reports.
                    lebensmittel = (BLS_LM_Inhaltstoffe)lmOverride.BLS_LebensmittelMenge;

                    inhaltsstoffe = lebensmittel.NewInhaltstoffeDictionary();
                    gv_Speisenplan.addActiveGridRow(lebensmittel_ID,
                                                    lmo_id,
                                                    lebensmittel.LM_Schluessel,
                                                    lm_name,
                                                    lmOverride.GP,
                                                    1.0,
                                                    lmOverride.GP_Einheit.EinheitEZ,
                                                    lmOverride.GP,
                                                    false,
                                                    false,
                                                    inhaltsstoffe);


                    return true;
                }
                catch(Exception exception)
                {
                    // Any exception from the lookup, the cast or addActiveGridRow ends here: the
                    // user gets a message and the method returns false without adding a row.
                    BrivoFen.TelrobexLogger.showMessage("Lebensmittel " + lm_name + " konnte nicht eingefügt werden !", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, exception);
                    return false;
                }
            }
            else
            {
                // Reached when the first or last grid row is selected; nothing is inserted.
                MessageBox.Show("Lebensmittel dürfen an dieser Stelle nicht eingefügt werden !", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
        }

        /// <summary>
        /// Same flow as einfuegenLebensmittelOverride, but the food is looked up by LM_ID alone and
        /// null is passed as LMO_ID, so the row refers to the base food. It returns false with no
        /// message when Speisenplan is null or ReadOnly is set.
        /// </summary>
        private bool einfuegen_Lebensmittel(int lebensmittel_ID)   // Lebensmittel an der ausgewählten Zeile einfügen 
        {
            if (Speisenplan == null || ReadOnly) return false;

            string lm_name = string.Empty;
            Dictionary<string, Double> inhaltsstoffe;

            BLS_Lebensmittel lebensmittelMenge = null;
            BLS_LM_Inhaltstoffe inhaltstoffe = null;

            if (gv_Speisenplan.SelectedRows[0].Index != 0 && gv_Speisenplan.SelectedRows[0].Index != (gv_Speisenplan.Rows.Count - 1))
            {
                try
                {
                    lebensmittelMenge = contextSpeisenplan.BLS_LebensmittelMenge.Where(lm => lm.LM_ID == lebensmittel_ID).FirstOrDefault();
                    if (lebensmittelMenge == null)
                    {
                        Exception exception = new Exception("Lebensmittel konnte nicht eingefügt werden!" + Environment.NewLine + "(ID = " + lebensmittel_ID + ")");
                        BrivoFen.TelrobexLogger.showMessage(exception.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand, exception);
                        return false;
                    }

                    lm_name = lebensmittelMenge.LM_Name;
                    // Here the food entity itself is cast to BLS_LM_Inhaltstoffe, whereas the
                    // override variant casts its related food.
                    inhaltstoffe = (BLS_LM_Inhaltstoffe)lebensmittelMenge;
                    inhaltsstoffe = inhaltstoffe.NewInhaltstoffeDictionary();
                    gv_Speisenplan.addActiveGridRow(lebensmittel_ID,
                                                    null,
                                                    inhaltstoffe.LM_Schluessel,
                                                    lm_name,
                                                    lebensmittelMenge.GP,
                                                    1.0,
                                                    lebensmittelMenge.GP_Einheit.EinheitEZ,
                                                    lebensmittelMenge.GP,
                                                    false,
                                                    false,
                                                    inhaltsstoffe);
                    return true;
                }
                catch (Exception exception)
                {
                    BrivoFen.TelrobexLogger.showMessage("Lebensmittel " + lm_name + " konnte nicht eingefügt werden !", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, exception);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("Lebensmittel dürfen an dieser Stelle nicht eingefügt werden !", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
        }


        /// <summary>
        /// Passes the text and the optional style and colors straight to addKommentar; null values
        /// are handed on unchanged. There is no read-only check here. An exception is reported and
        /// turns into false.
        /// </summary>
        private bool einfuegen_Kommentar(string bezeichnung, FontStyle? style, Color? backgroundColor, Color? foregroundColor)   // Text an der ausgewählten Zeile einfügen 
        {
            try
            {
                gv_Speisenplan.addKommentar(bezeichnung, style, backgroundColor, foregroundColor);
            }
            catch (Exception exception)
            {
                BrivoFen.TelrobexLogger.showMessage("Kommentar konnte nicht eingefügt werden !", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, exception);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true only when the name dialog was confirmed. A new plan that has not been
        /// stored (neuerDatensatz with Sp_id 0) is saved directly through speichern_Daten, and its
        /// result is returned without asking for a name.
        /// </summary>
        public bool speichernUnter()
        {
            bool result = false;
            if (neuerDatensatz && Sp_id == 0)
            {
                return speichern_Daten();
            }

            string name = this.speisenplan.Name;

            // The mode letter is "V" when the Verzehrvorlage box is checked and "S" otherwise.
            // name goes in by ref pre-filled with the current plan name and comes back as the
            // entered name.
            Form_Texteingabe texteingabe = new Form_Texteingabe(contextSpeisenplan, klientcontext, chbVerzehrvorlage.Checked ? "V" : "S");
            Form_Texteingabe.EingabeValidating eventHandler = SpeichernUnterEingabeValidating;
            texteingabe.sammlungID = Convert.ToInt32(cb_Sammlung.SelectedValue);
            DialogResult dialogResult = texteingabe.ShowDialog((chbVerzehrvorlage.Checked ? "Verzehrvorlage" : "Speisenplan") + " speichern unter", "Bitte geben Sie einen Namen an", eventHandler, ref name);

            if (DialogResult.Cancel != dialogResult)
            {
                Speisenplan neuerSpeisenplan = new Speisenplan();
                // The clone of the bound plan replaces the instance created on the previous line
                // and is then given the new name, collection, timestamp, description and duration
                // from the form.
                neuerSpeisenplan = ((Speisenplan)bindingSource_Speisenplan.Current).Clone<Speisenplan>();
                neuerSpeisenplan.Name = name;
                neuerSpeisenplan.Sammlungs_ID = texteingabe.sammlungID;
                neuerSpeisenplan.Zeitstempel = DateTime.Now;
                neuerSpeisenplan.Beschreibung = txt_Beschreibung.Text;
                // Convert.ToInt32 throws a FormatException when txt_Dauer is not numeric, and
                // nothing in this method catches it.
                neuerSpeisenplan.Dauer_Tage = Convert.ToInt32(txt_Dauer.Text);

                // Objekt und Context trennen: 
                contextSpeisenplan.Detach((Speisenplan)bindingSource_Speisenplan.Current);

                // The original is detached first, so the context no longer tracks it and only the
                // clone, added as a new entity, is persisted by speichern_Daten.
                contextSpeisenplan.AddToSpeisenplan(neuerSpeisenplan);

                speisenplan = neuerSpeisenplan;
                bindingSource_Speisenplan.DataSource = speisenplan;
                lbl_Ueberschrift.Text = (chbVerzehrvorlage.Checked ? "Verzehrvorlage" : "Speisenplan") + " - " + name;

                // The GV area list is rebound without the entry whose GV_Bereich_ID is 3.
                bindingSource_GVBereich.DataSource = contextSpeisenplan.GV_BereichMenge.Where(b => b.GV_Bereich_ID != 3);

                speichern_Daten();
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Does nothing in read-only mode. A new, unsaved plan is saved through speichern_Daten
        /// instead of being renamed. Otherwise the entered name and collection are written to the
        /// stored plan with ID sp_id and saved at once. alterName is passed by ref and holds the
        /// new name after the dialog.
        /// </summary>
        public void speisenplan_Umbenennen()
        {
            if (readOnly) return;

            if (neuerDatensatz && Sp_id == 0)
            {
                speichern_Daten();
                return;
            }

            string alterName = this.speisenplan.Name;

            Form_Texteingabe texteingabe = new Form_Texteingabe(contextSpeisenplan, klientcontext, "S");
            Form_Texteingabe.EingabeValidating eventHandler = SpeichernUnterEingabeValidating;
            texteingabe.sammlungID = Convert.ToInt32(cb_Sammlung.SelectedValue);
            DialogResult dialogResult = texteingabe.ShowDialog("Speisenplan umbenennen", "Bitte geben sie den neuen Namen an", eventHandler, ref alterName);

            if (DialogResult.Cancel != dialogResult)
            {
                // The plan is read again from the context by sp_id, so the change is made on the
                // tracked entity and SaveChanges writes it.
                Speisenplan sp = contextSpeisenplan.Speisenplan.Where(s => s.SP_ID == sp_id).FirstOrDefault();
                sp.Name = alterName;
                sp.Sammlungs_ID = texteingabe.sammlungID;
                contextSpeisenplan.SaveChanges();
                lbl_Ueberschrift.Text = "Speisenplan - " + alterName;
            }
        }

        /// <summary>
        /// Überladung der Funktion mit der Übergabe der speisenplan-ID ohne Globale Variablen zu verändern
        /// </summary>
        /// <param name="spID"></param>
        public void speisenplan_Umbenennen(int spID)
        {
            // Renames the plan with the given ID without touching the control's speisenplan field
            // or heading. The user needs an owner or contributor role on the plan's collection.
            // The query keeps Benutzer_Sammlungs_Rollen entries for that collection, the current
            // Benutzer_ID and one of those two roles, and warns and returns when none is found.
            Speisenplan speisenplan = contextSpeisenplan.Speisenplan.Where(s => s.SP_ID == spID).FirstOrDefault();
            var berechtigung = contextSpeisenplan.Benutzer_RollenMenge.OfType<Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen>().Where(sp => sp.Sammlung_ID == speisenplan.Sammlungs_ID);
            berechtigung = berechtigung.Where(r => r.Benutzer_ID == klientcontext.Benutzer_ID && (r.Rollen_ID == TelrobexConstants.BESITZER_ROLLE || r.Rollen_ID == TelrobexConstants.MITWIRKEN_ROLLE));
            if (!berechtigung.Any())
            {
                MessageBox.Show("Der Speisenplan kann nicht umbenannt werden.\r\n Sie müssen mindestens die Mitwirkrechte auf den Speisenplan haben, um ihn umbenennen zu können.", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string alterName = speisenplan.Name;

            Form_Texteingabe texteingabe = new Form_Texteingabe(contextSpeisenplan, klientcontext, "S");
            Form_Texteingabe.EingabeValidating eventHandler = SpeichernUnterEingabeValidating;
            int sammlungID = 0;
            // The collection ID for the dialog is read with a second query. The loop keeps the
            // Sammlungs_ID of the last plan matching spID, or 0 when none matches.
            IQueryable<Speisenplan> sammlung = contextSpeisenplan.Speisenplan.Where(sammlung_temp => sammlung_temp.SP_ID == spID);
            foreach (Speisenplan sammlung_laufvariable in sammlung)
            {
                sammlungID = sammlung_laufvariable.Sammlungs_ID;
            }
            texteingabe.sammlungID = sammlungID;

            DialogResult dialogResult = texteingabe.ShowDialog("Speisenplan umbenennen", "Bitte geben Sie den neuen Namen an", eventHandler, ref alterName);

            if (DialogResult.Cancel != dialogResult)
            {
                speisenplan.Name = alterName;
                speisenplan.Sammlungs_ID = texteingabe.sammlungID;

                // The name and collection set from the dialog are saved at once; on cancel,
                // nothing changes.
                contextSpeisenplan.SaveChanges();
            }
        }

        /// <summary>
        /// For each selected row that is not a heading and has an LM_ID, Auswahl_Variation lets the
        /// user pick an override variant. On OK with no variant chosen, a row that had an override
        /// goes back to the base food; with a variant chosen, the row switches to that variant. A
        /// row without an override and no choice stays unchanged, as does any row where the dialog
        /// is not confirmed.
        /// </summary>
        public void ersetzen_Lebensmittel()
        {
            if (readOnly) return;

            if (gv_Speisenplan.SelectedRows == null || gv_Speisenplan.SelectedRows.Count == 0) return;
            foreach (DataGridViewRow row in gv_Speisenplan.SelectedRows)
            {
                if (((ActiveGrid.ActiveGridRow)row.DataBoundItem).IstUeberschrift)
                    continue;

                if (((ActiveGrid.ActiveGridRow)row.DataBoundItem).LM_ID.HasValue)
                {
                    int lm_id = ((ActiveGrid.ActiveGridRow)row.DataBoundItem).LM_ID.Value;
                    // Menge is read before the dialog and kept fixed. Portion is recomputed from
                    // it against the new GP, so the amount stays the same when the food changes.
                    double menge = ((ActiveGrid.ActiveGridRow)row.DataBoundItem).Menge.Value;
                    BLS_LebensmittelOverride lmOverride = null;

                    Auswahl_Variation auswahl = new Auswahl_Variation(((ActiveGrid.ActiveGridRow)row.DataBoundItem).Bezeichnung);
                    // lmOverride is passed by ref; it stays null unless the dialog returns a
                    // chosen variant.
                    DialogResult dialogResult = auswahl.ShowDialog(lm_id, ref lmOverride);

                    if (dialogResult == DialogResult.OK)
                    {
                        if (((ActiveGrid.ActiveGridRow)row.DataBoundItem).LMO_ID != null && lmOverride == null)
                        {
                            int lmo_id = ((ActiveGrid.ActiveGridRow)row.DataBoundItem).LMO_ID.Value;

                            // The base food supplies the new unit, GP and name. Portion becomes
                            // menge / GP; for example, Menge 150 with GP 100 gives Portion 1.5.
                            // The override branch below does the same with the chosen variant's
                            // GP.
                            BLS_Lebensmittel lebensmittel = contextSpeisenplan.BLS_LebensmittelMenge.Where(bls => bls.LM_ID == lm_id).FirstOrDefault();
                            ((ActiveGrid.ActiveGridRow)row.DataBoundItem).LMO_ID = null;
                            ((ActiveGrid.ActiveGridRow)row.DataBoundItem).Einheit = lebensmittel.GP_Einheit.EinheitEZ;
                            ((ActiveGrid.ActiveGridRow)row.DataBoundItem).Portion = menge / lebensmittel.GP;
                            ((ActiveGrid.ActiveGridRow)row.DataBoundItem).Gp = lebensmittel.GP;
                            ((ActiveGrid.ActiveGridRow)row.DataBoundItem).Bezeichnung = lebensmittel.LM_Name;
                        }
                        else if (lmOverride != null)
                        {
                            ((ActiveGrid.ActiveGridRow)row.DataBoundItem).LMO_ID = lmOverride.LMO_ID;
                            ((ActiveGrid.ActiveGridRow)row.DataBoundItem).Einheit = lmOverride.GP_Einheit.EinheitEZ;
                            ((ActiveGrid.ActiveGridRow)row.DataBoundItem).Portion = menge / lmOverride.GP;
                            ((ActiveGrid.ActiveGridRow)row.DataBoundItem).Gp = lmOverride.GP;
                            ((ActiveGrid.ActiveGridRow)row.DataBoundItem).Bezeichnung = lmOverride.LM_Name;
                        }
                    }

                }
            }
        }

        private void SpeichernUnterEingabeValidating(object sender, Form_Texteingabe.EingabeValidatingEventArgs eargs)
        {
            List<LM_Sammlung> sammlungenInList = getSammlungenInList(ReadOnly);

            String where = String.Empty;
            foreach (LM_Sammlung sammlung in sammlungenInList)
            {
                // " OR " is added only once the string already holds a clause, so the first clause
                // has no leading separator.
                if (where.Contains("it.Sammlungs_ID"))
                    where += " OR ";
                where += "it.Name = @eingabe AND it.Sammlungs_ID = " + sammlung.LM_Sammlung_ID;
            }

            // The checks run in order: empty input, an existing plan with the same name in one of
            // the collections, then length over 50. Cancel set to true with Fehlertext rejects the
            // input; only input passing all three checks sets Cancel to false.
            if (string.IsNullOrEmpty(eargs.Eingabe))
            {
                eargs.Fehlertext = "Bitte geben Sie einen gültigen Speisenplan Namen ein";
                eargs.Cancel = true;
            }
            else if (contextSpeisenplan.Speisenplan.Where(where, new ObjectParameter("eingabe", eargs.Eingabe)).Count() > 0)
            {
                eargs.Fehlertext = "Name des Speisenplans existiert bereits. Bitte geben Sie einen anderen Namen ein.";
                eargs.Cancel = true;
            }
            else if (eargs.Eingabe.Length > 50)
            {
                eargs.Fehlertext = "Name des Speisenplans darf maximal 50 Zeichen haben.";
                eargs.Cancel = true;
            }
            else
                eargs.Cancel = false;
        }

        /// <summary>
        /// ordnet den Klient einen Speisenplan zu
        /// </summary>
        public void klient_SP_Zuweisen()
        {
            // The client comes from klientcontext.Kontakt_ID; null means no client is open, and
            // the method stops with a message.
            Klient klient = contextSpeisenplan.KontaktMenge.OfType<Klient>().Where(k => k.Kontakt_ID == klientcontext.Kontakt_ID).FirstOrDefault();
            if (klient == null)
            {
                MessageBox.Show("Es ist noch kein Klient ausgewählt. Bitte öffnen Sie den gewünschten Klienten über die Klientensuche, oder legen Sie einen neuen Klienten an.", "Fehler bei der Zuweisung des Speisenplans!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A user with only the read role on the client cannot assign a plan.
            if (klientcontext.Rollen_ID == TelrobexConstants.LESEN_ROLLE)
            {
                MessageBox.Show("Der Speisenplan kann dem Klient '" + klient.Vorname + " " + klient.Nachname + "' nicht zugewiesen werden, da Sie auf den Klient nur die Leserechte besitzen.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Verzehrvorlagen are refused, so only a Speisenplan is ever assigned.
            if(chbVerzehrvorlage.Checked)
            {
                MessageBox.Show("Die Verzehrvorlage kann dem Klient '" + klient.Vorname + " " + klient.Nachname + "' nicht als Speisenplan zugewiesen werden.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The default name is the client's first and last name plus today's date in the
            // current culture's short date format, trimmed.
            string spName = (klient.Vorname + " " + klient.Nachname + " - " + (DateTime.Now.ToShortDateString())).Trim();
            // A stored plan is not changed. A clone carrying Klient_ID and the chosen collection
            // is added as a new plan, and the original is detached. A new, unsaved plan is simply
            // given the name instead.
            if (neuerDatensatz == false && Sp_id != 0)
            {
                Form_Texteingabe texteingabe = new Form_Texteingabe(contextSpeisenplan, klientcontext , chbVerzehrvorlage.Checked ? "V" : "S");
                Form_Texteingabe.EingabeValidating eventHandler = SpeichernUnterEingabeValidating;
                texteingabe.sammlungID = Convert.ToInt32(cb_Sammlung.SelectedValue);
                DialogResult dialogResult = texteingabe.ShowDialog((chbVerzehrvorlage.Checked ? "Verzehrvorlage" : "Speisenplan") + " einem Klient zuweisen", "Bitte geben sie einen Namen an", eventHandler, ref spName);

                if (DialogResult.Cancel == dialogResult)
                {
                    return;
                }

                try
                {
                    Speisenplan neuerSpeisenplan_Zusatz = new Speisenplan();
                    neuerSpeisenplan_Zusatz = ((Speisenplan)bindingSource_Speisenplan.Current).Clone<Speisenplan>();
                    neuerSpeisenplan_Zusatz.Name = spName;
                    neuerSpeisenplan_Zusatz.Zeitstempel = DateTime.Now;
                    neuerSpeisenplan_Zusatz.Klient_ID = klient.Kontakt_ID;
                    neuerSpeisenplan_Zusatz.Sammlungs_ID = texteingabe.sammlungID;
                    // Objekt und Context trennen: 
                    contextSpeisenplan.Detach((Speisenplan)bindingSource_Speisenplan.Current);

                    contextSpeisenplan.AddToSpeisenplan(neuerSpeisenplan_Zusatz);

                    speisenplan = neuerSpeisenplan_Zusatz;
                    // Only the local reference is cleared; the clone stays in the context and in
                    // the speisenplan field.
                    neuerSpeisenplan_Zusatz = null;
                }
                catch (Exception exception)
                {
                    BrivoFen.TelrobexLogger.showMessage(exception.Message, "Fehler bei der Zuweisung des Speisenplans!", MessageBoxButtons.OK, MessageBoxIcon.Error, exception);
                    return;
                }
            }
            else
            {
                // This uses the Speisenplan property, while the code below reads the speisenplan
                // field.
                Speisenplan.Name = spName;
            }
            try
            {
                bindingSource_Speisenplan.DataSource = speisenplan;
                lbl_Ueberschrift.Text = (chbVerzehrvorlage.Checked ? "Verzehrvorlage" : "Speisenplan") + " - " + speisenplan.Name;

                // GV area 0 and one person are set before saving, so the client's plan is stored
                // with these values.
                cb_GVBereich.SelectedValue = 0;
                txt_Personenzahl.Text = "1";

                // The order matters: the plan is saved through speichern_Daten before its SP_ID is
                // copied to the client, and the client link is then saved by its own SaveChanges
                // call, followed by a refresh of the reference values.
                speichern_Daten();

                klient.SP_ID = speisenplan.SP_ID;
                contextSpeisenplan.SaveChanges();
                aktualisiereReferenzwerte();

                MessageBox.Show("Speisenplan wurde dem Klient " + klient.Vorname + " " + klient.Nachname + " erfolgreich zugewiesen.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // The host page is told through aktualisiereSeiteFunctionPointer to refresh the
                // client's meal plan view; DynamicInvoke passes this control and the flag list.
                List<Aktualisieren> aktualisierenFlags = new List<Aktualisieren>();
                aktualisierenFlags.Add(Aktualisieren.KlientenSpeisenplan);
                aktualisiereSeiteFunctionPointer.DynamicInvoke(this, aktualisierenFlags);
            }
            catch (Exception exception)
            {
                BrivoFen.TelrobexLogger.showMessage(exception.Message, "Fehler bei der Zuweisung des Speisenplans!", MessageBoxButtons.OK, MessageBoxIcon.Error, exception);
            }
        }

        /// <summary>
        /// Starts tracking a possible drag: the flag is cleared, and DragStartPoint is emptied for
        /// non-left buttons, for a resize cursor or for the header row (RowIndex -1), so no drag
        /// can begin from there.
        /// </summary>
        private void gv_Speisenplan_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if(readOnly)
                return;
             // Reset the drag flag
            Dragging = false;

            if ((e.Button != MouseButtons.Left) || (Cursor.Current == Cursors.SizeNS) || (Cursor.Current == Cursors.SizeWE) || (e.RowIndex == -1))
            {
                DragStartPoint = Point.Empty;
                return;
            }

            // Remember the point where the mouse down occurred. 
            Point p = gv_Speisenplan.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;
            // e.Location is relative to the cell, so offsetting the cell's top-left corner gives a
            // point in grid coordinates. For example, a cell at (100, 40) clicked at (5, 3) gives
            // (105, 43).
            p.Offset(e.Location);
            DragStartPoint = p;
        }

    }
}

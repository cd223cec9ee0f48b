/*
 * Saves the client target values edited in this control. speichern_Daten validates the input and
 * then saves in a fixed order: energy targets, body and energy parameters dated to the selected
 * day, attributes (only for today), reference values, and finally a commit of contextVorgaben. A
 * step that fails clears the result but does not stop the later steps. speichernAttribute brings
 * the client's flag attributes and diet attributes in line with parametertab and the diet list,
 * then copies parametertab into klientContext. The hosting form is notified only when every step
 * succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using System.Windows.Forms.DataVisualization.Charting;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_KlientVorgaben : UC_Vorlage
    {
        #region Datenspeicher

        /// <summary>
        /// Speichert Änderungen an den Klientenvorgaben
        /// </summary>
        /// <returns>True, wenn alle Daten/Vorgaben gespeichert werden konnten. Ansonsten False.</returns>
        public bool speichern_Daten(bool erzwingen)
        {
            bool success = true; //bei false nicht alles wurde gespeichert
            #region Zu-Speichernde Felder in lokale Variablen packen

            DateTime dtp_Value;
            // Round-tripping through the short date string drops the time of day, so the
            // comparisons with birthdays and DateTime.Today below work on whole days.
            dtp_Value = Convert.ToDateTime(dp_Vorgaben.Value.ToShortDateString());

            #endregion Zu-Speichernde Felder in lokale Variablen packen

            // Failed validation returns before anything is written, so nothing is partly saved.
            if (!pruefen_Daten("Alle"))
                return false;
            // Energy targets are written only when forced or when their data changed; a failure
            // here still lets the remaining values be saved.
            if (erzwingen || this.energieDatenGeaendert())
            {
                if (!speichern_Energievorgaben())
                    success = false;
            }

            //Speichern der Vorgaben in die DB

            // Eingabe liegt im ersten Lebensjahr des Klienten (Säugling), dann wird kein PAL gespeichert
            bool warSaug = dtp_Value < klient.Geburtstag.AddYears(1);
            // Eingabe liegt ab dem 18. Lebensjahr, nur dann wird der BMI gespeichert
            bool warSenior = dtp_Value >= klient.Geburtstag.AddYears(18);

            // Each value is attempted even after an earlier one fails; success only records that
            // something was not saved. Without weight, height or (past the first year) PAL, the basic parameters, no
            // parameter is written: the energy values computed from them are empty too.
            bool ohneGrundparameter = gridRow[VorgabenEnum.Gewicht].Cells[ES_Wert.Index].Value.ToString() == string.Empty
                || gridRow[VorgabenEnum.Körpergröße].Cells[ES_Wert.Index].Value.ToString() == string.Empty
                || !warSaug && gridRow[VorgabenEnum.PAL].Cells[ES_Wert.Index].Value.ToString() == string.Empty;
            if (!ohneGrundparameter && !wertEintragen(ParEnum.P_Allg_Körpergröße_cm,
                    dtp_Value,
                    Convert.ToDouble(gridRow[VorgabenEnum.Körpergröße].Cells[ES_Wert.Index].Value)))
                success = false;

            if (!ohneGrundparameter && !wertEintragen(ParEnum.P_Allg_Körpergewicht_kg,
                   dtp_Value,
                   Convert.ToDouble(gridRow[VorgabenEnum.Gewicht].Cells[ES_Wert.Index].Value)))
                success = false;

            // The BMI check is age-based. At 17 years and 11 months on the selected day, warSenior
            // is false and the BMI is skipped even though the cell holds a value.
            if (!ohneGrundparameter && warSenior && !wertEintragen(ParEnum.P_Allg_BMI,
                   dtp_Value,
                   Convert.ToDouble(gridRow[VorgabenEnum.BMI].Cells[ES_Wert.Index].Value)))
                success = false;

            // For infants the PAL is neither checked for emptiness above nor written here, so an
            // empty PAL cell does not block the other values.
            if (!ohneGrundparameter && !warSaug && !wertEintragen(ParEnum.P_Allg_PAL,
                   dtp_Value,
                   Convert.ToDouble(gridRow[VorgabenEnum.PAL].Cells[ES_Wert.Index].Value)))
                success = false;

            if (!ohneGrundparameter && !wertEintragen(ParEnum.Tagesenergieumsatz_kcal,
                   dtp_Value,
                   Convert.ToDouble(gridRow[VorgabenEnum.Energierichtwert_kcal].Cells[ES_Wert.Index].Value)))
                success = false;

            if (!ohneGrundparameter && !wertEintragen(ParEnum.P_Allg_Ziel_Energierichtwert_kcal,
                   dtp_Value,
                   Convert.ToDouble(gridRow[VorgabenEnum.Zielenergierichtwert_kcal].Cells[ES_Wert.Index].Value)))
                success = false;

            // Attributes are synced only when the selected day is today; saving a past date leaves
            // them unchanged.
            if (dtp_Value == DateTime.Today && !speichernAttribute())
                success = false;

            if (!speichern_Referenzwerte())
                success = false;

            try
            {
                // Commits whatever the preceding steps left pending in contextVorgaben. An
                // exception is shown to the user and turns the result into false.
                this.contextVorgaben.SaveChanges();
            }
            catch (Exception ex)
            {
                BrivoFen.TelrobexLogger.showMessage("Beim Speichern der Klientenvorgaben trat ein Fehler auf.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, ex);
                success = false;
            }

            if (success)
            {
                // The check keeps Vorgaben from appearing twice in the update list when saving is
                // repeated.
                if (!aktualisierungen.Contains(Aktualisieren.Vorgaben))
                    aktualisierungen.Add(Aktualisieren.Vorgaben);             

                // The host is notified only after a fully successful save, and receives this
                // control and the accumulated update kinds.
                aktualisiereSeiteFunctionPointer.DynamicInvoke(this, aktualisierungen); // EventHanlder der RegForm informieren
            }

            return success;
        }

        /// <summary>
        /// Returns false only when its own SaveChanges throws; the collection changes made before
        /// that remain in the context.
        /// </summary>
        private bool speichernAttribute()
        {
            // The query is deferred, so every Count and ElementAt below re-reads
            // klient.Klient_Attribut.
            IEnumerable<Klient_Attribut> temp = from Klient_Attribut a in klient.Klient_Attribut where a.AttributMenge.Kategorie_ID == 1 select a;
            // Walking from the end keeps lower indices valid while entries are removed from the
            // collection being re-queried.
            for (int i = temp.Count() - 1; i >= 0; i--)
            {
                // A category 1 attribute stays only if parametertab reports its key as true.
                if (!parametertab.IsTrue((ParEnum)temp.ElementAt(i).AttributMenge.Attributschluessel.Value))
                {
                    klient.Klient_Attribut.Remove(temp.ElementAt(i));
                }
            }

            foreach (KeyValuePair<ParEnum, object> param in parametertab)
            {
                Attribut attribut = contextVorgaben.AttributMenge.Where(a => a.Attributschluessel == (int)param.Key).FirstOrDefault();

                if (attribut != null)
                {

                    // A null value casts to a null bool?, which is not equal to true, so it adds
                    // nothing.
                    if ((bool?)param.Value == true)
                    {
                        // An attribute is added only if the client lacks one with this key, which
                        // prevents duplicates.
                        if (!klient.Klient_Attribut.Any(ka => ka.AttributMenge.Attributschluessel == (int)param.Key))
                        {
                            klient.Klient_Attribut.Add(
                                new Klient_Attribut()
                                {
                                    Attribut_ID = attribut.Attribut_ID
                                });
                        }
                    }
                }
                
            }

            // Diet attributes are matched by their display name, taken from the entries of the
            // diet selection list.
            List<string> diaetAttris = uC_AuswahlListeDiaet.Items.Cast<string>().ToList();

            // Covers categories 22 and 2 for this contact; the query is evaluated again each time
            // it is enumerated.
            var diaetKlientAttributes = contextVorgaben.Klient_AttributMenge.Where(atr => atr.Kontakt_ID == klientContext.Kontakt_ID 
                && (atr.AttributMenge.Kategorie_ID == 22 
                || atr.AttributMenge.Kategorie_ID == 2));

            foreach (Klient_Attribut kliAtt in diaetKlientAttributes)
            {
                // A stored diet attribute is deleted when its name is no longer in the list.
                if(!diaetAttris.Contains(kliAtt.AttributMenge.Attributname))
                {
                    contextVorgaben.Klient_AttributMenge.DeleteObject(kliAtt);
                }
            }

            foreach (string attri in diaetAttris)
            {
                // Only list entries with no stored attribute of that name get a new row.
                if(diaetKlientAttributes.Where(a => a.AttributMenge.Attributname == attri).Count() == 0)
                {
                    // If no attribute has this name, FirstOrDefault yields 0 and the new row gets
                    // Attribut_ID 0.
                    int Attribut_ID = contextVorgaben.AttributMenge.Where(a => a.Attributname == attri).Select(a => a.Attribut_ID).FirstOrDefault();

                    Klient_Attribut item = new Klient_Attribut
                    {
                        Attribut_ID = Attribut_ID,
                        Kontakt_ID = klientContext.Kontakt_ID
                    };
                    contextVorgaben.Klient_AttributMenge.AddObject(item);
                }
            }

            foreach (var par in parametertab)
            {
                // Keeps the in-memory parameter table of klientContext in step with what was just
                // written.
                klientContext.ParaTab[par.Key] = par.Value; 
            }

            try
            {
                // An exception here makes speichern_Daten record a failure, but that method still
                // saves the reference values and commits again.
                contextVorgaben.SaveChanges();
            }
            catch (Exception ex)
            {
                BrivoFen.TelrobexLogger.showMessage("Beim Speichern der Klientenvorgaben trat ein Fehler auf.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, ex);
                return false;
            }

            return true;
        }
        #endregion Datenspeicher
    }
}

/*
 * Saves values from the client targets view into the Entity Framework context contextVorgaben.
 * speichern_Schema takes the fat and protein rows from the grid, has the user confirm a name in a
 * dialog, and writes the schema with SaveChanges. The two wertEintragen overloads and
 * speichern_Referenzwerte only add, change or delete tracked entities. None of their changes reach
 * the database until SaveChanges runs on that context. All of them identify the client through
 * klient and klientContext. speichern_Referenzwerte also reads the date picker dp_Vorgaben and the
 * dictionary verzehrvorgaben.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.Entity.Core.Objects;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;



using PdfSharp.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using System.Runtime.Serialization.Formatters.Binary;

using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    /// <summary>
    /// Diese Klasse erweitert die UC_Vorlage um die Vorgabendatenansicht 
    /// </summary>
    public partial class UC_KlientVorgaben : UC_Vorlage
    {
        #region speichern schema
        /// <summary>
        /// Speichert das angepasste Energieschema in der Datenbank unter einem gesonderten Schemanamen ab.
        /// </summary>
        public void speichern_Schema()
        {
            string schema_name = string.Empty;

            // The dialog is prefilled with the energy percentages of fat, protein and carbohydrate
            // from the grid's Energie_Prozent column. The carbohydrate share is only shown in the
            // dialog, because neither branch below stores it.
            EnergieSchemaSpeichernForm eschema = new EnergieSchemaSpeichernForm();
            eschema.Fett = Convert.ToDouble(gridRow[VorgabenEnum.Fett].Cells[Energie_Prozent.Index].Value);
            eschema.Eiweiss = Convert.ToDouble(gridRow[VorgabenEnum.Protein].Cells[Energie_Prozent.Index].Value);
            eschema.Kohlenhydrate = Convert.ToDouble(gridRow[VorgabenEnum.Kohlenhydrat].Cells[Energie_Prozent.Index].Value);
            eschema.Name = "Schema " + klient.Nachname + " " + klient.Vorname;

            // The dialog gets the DACH group whose Bezeichnung matches the age category parameter.
            // FirstOrDefault leaves DachGruppe null when no group matches.
            string dachaltergruppe_bez = parametertab[ParEnum.Enum_DACHAlterKategorie].ToString();

            DACH_GruppeMenge dachGruppe = contextVorgaben.DACH_GruppeMenge.Where(dach => dach.Bezeichnung == dachaltergruppe_bez).FirstOrDefault();
            eschema.DachGruppe = dachGruppe;

            // Only OK goes on. Any other result ends the method without a message and without
            // changes.
            DialogResult result = eschema.ShowDialog();
            if (result == DialogResult.OK)
            {
                schema_name = eschema.Name;
                if (schema_name != string.Empty)
                {
                    // The group stored with the schema comes from Enum_DACHKategorie, which is a
                    // different parameter from the age category passed to the dialog. A matching
                    // group must exist, because both branches read its DACH_Gruppe_ID directly.
                    string dachgruppe = parametertab[ParEnum.Enum_DACHKategorie].ToString();

                    // The schema name acts as the key: the first schema with this name decides
                    // between updating and inserting.
                    var vorhSchema = contextVorgaben.Energieschema.FirstOrDefault(sh => sh.Schema_Name == schema_name);
                    var dachgruppeID = contextVorgaben.DACH_GruppeMenge.FirstOrDefault(dach => dach.Bezeichnung == dachgruppe);

                    if (vorhSchema != null)
                    {
                        DialogResult result_ueberschreiben = MessageBox.Show("Ein Schema mit diesem Namen ist bereits vorhanden. Möchten Sie dieses überschreiben ?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        // Overwriting replaces the fat and protein percentages and gram values,
                        // the group and the ck_Proteinvorgabe flag. The schema name itself stays
                        // the same.
                        if (result_ueberschreiben == DialogResult.Yes)
                        {
                            // Schema-Datensatz bereits vorhanden, kann aktualisiert werden
                            vorhSchema.Fett_Prozent = Convert.ToDouble(gridRow[VorgabenEnum.Fett].Cells[Energie_Prozent.Index].Value);
                            vorhSchema.Protein_Prozent = Convert.ToDouble(gridRow[VorgabenEnum.Protein].Cells[Energie_Prozent.Index].Value);
                            vorhSchema.Fett_Gramm = Convert.ToDouble(gridRow[VorgabenEnum.Fett].Cells[Gewicht.Index].Value);
                            vorhSchema.Protein_Gramm = Convert.ToDouble(gridRow[VorgabenEnum.Protein].Cells[Gewicht.Index].Value);
                            vorhSchema.DACH_Gruppe_ID = dachgruppeID.DACH_Gruppe_ID;
                            vorhSchema.Protein_in_Gramm = ck_Proteinvorgabe.Checked;
                        }
                    }
                    else
                    {
                        // Schema noch nicht vorhanden, anlegen
                        Energieschema newschema = new Energieschema();
                        newschema.Schema_Name = schema_name;
                        newschema.Fett_Prozent = Convert.ToDouble(gridRow[VorgabenEnum.Fett].Cells[Energie_Prozent.Index].Value);
                        newschema.Protein_Prozent = Convert.ToDouble(gridRow[VorgabenEnum.Protein].Cells[Energie_Prozent.Index].Value);
                        newschema.Fett_Gramm = Convert.ToDouble(gridRow[VorgabenEnum.Fett].Cells[Gewicht.Index].Value);
                        newschema.Protein_Gramm = Convert.ToDouble(gridRow[VorgabenEnum.Protein].Cells[Gewicht.Index].Value);
                        newschema.DACH_Gruppe_ID = dachgruppeID.DACH_Gruppe_ID;
                        newschema.Protein_in_Gramm = ck_Proteinvorgabe.Checked;

                        // AddObject only queues the insert; the row is written by the SaveChanges
                        // call below.
                        contextVorgaben.Energieschema.AddObject(newschema);
                    }

                    // SaveChanges also runs after the user declines to overwrite. In that case it
                    // writes whatever other changes the context is tracking at that moment.
                    contextVorgaben.SaveChanges();
                }
                else
                {
                    // The dialog is not reopened, so the user has to start saving the schema
                    // again.
                    MessageBox.Show("Der Schemanamen darf nicht leer gelassen werden !", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
        }
        #endregion

        /// <summary>
        /// Parameter wird in Datenbank gespeichert
        /// </summary>
        /// <param name="parameter_ID">ParameterID</param>
        /// <param name="datum">Datum</param>
        /// <param name="wert">Wert</param>
        private void wertEintragen(int parameter_ID, DateTime datum, double wert)
        {
            // Exceptions from the lookup or the add are shown through TelrobexLogger and then
            // swallowed, so the caller gets no signal that it failed.
            try
            {
                // Entries match on contact, parameter ID and the exact DateTime, including the
                // time of day. A value stored at another time on the same day counts as a
                // different entry.
                var tmp_param = contextVorgaben.Klient_TerminMenge.OfType<Klient_Parameter>().FirstOrDefault(param => param.Kontakt_ID == klientContext.Kontakt_ID && param.Parameter_ID == parameter_ID && param.Termin == datum);
                if (tmp_param != null)
                {
                    // The tracked entity changes in memory; the database sees it only after
                    // SaveChanges.
                    tmp_param.Parameter_Wert = wert;
                }
                else
                {
                    // The entry is linked to its parameter through the scalar Parameter_ID and
                    // gets an empty Freitext.
                    Klient_Parameter new_parameter = new Klient_Parameter
                    {
                        Kontakt_ID = klientContext.Kontakt_ID,
                        Freitext = string.Empty,
                        Termin = datum,
                        Parameter_ID = parameter_ID,
                        Parameter_Wert = wert
                    };
                    contextVorgaben.Klient_TerminMenge.AddObject(new_parameter);
                }
            }
            catch (Exception e)
            {
                BrivoFen.TelrobexLogger.showMessage("Beim Anlegen des Parameters trat ein Fehler auf.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information, e);
            }
        }

        /// <summary>
        /// Parameter mit parameterSchluessel und Datum in Datenbank speichern, falls nich bereits vorhanden.
        /// </summary>
        /// <param name="parameterSchluessel">Parameter_Schlüssel</param>
        /// <param name="datum">Datum des Parameters</param>
        /// <param name="wert">der Messwert</param>
        /// <returns>Ausgang des Speichervorgangs.</returns>
        private bool wertEintragen(ParEnum parameterSchluessel, DateTime datum, double wert)
        {
            try
            {
                // Kommt Parameter im Stammdatensatz vor ?
                Parameter par_neu = this.contextVorgaben.ParameterMenge.Where(p => p.Schluessel == (int)parameterSchluessel).FirstOrDefault();
                // When no master Parameter has this key, the user is told, and the method still
                // returns true.
                if (par_neu == null)
                {
                    BrivoFen.TelrobexLogger.showMessage("Beim Anlegen des Parameters trat ein Fehler auf. Parameter existiert nicht.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }

                //// Ist der letzte Wert bereits gleich dem zu speichernden Wert ?
                Klient_Parameter test_param = this.klient.Klient_Termin.OfType<Klient_Parameter>().Where(delegate(Klient_Parameter param)
                {
                    // The newest value is taken from the client's loaded Klient_Termin collection,
                    // skipping entries without a Termin, whatever their date. Example: the last
                    // stored value is 80 on an earlier day, and wert is 80 for datum today, so
                    // nothing is written below.
                    return param.Parameter_ID == par_neu.Parameter_ID && param.Termin != null;
                }).OrderByDescending(delegate(Klient_Parameter param)
                {
                    return param.Termin;
                }).FirstOrDefault();

                // If the value equals the last recorded value of this parameter, nothing is written
                // and the save counts as successful.
                if (test_param != null && test_param.Parameter_Wert != null && (double)test_param.Parameter_Wert == wert)
                    return true;

                // Ist der Parameter bereits vorhanden ? Test ueber Schluessel, Kontakt und Datum
                var tmp_param = contextVorgaben.Klient_TerminMenge.OfType<Klient_Parameter>().FirstOrDefault(param => param.Parameter.Schluessel == (int)parameterSchluessel && param.Kontakt_ID == klientContext.Kontakt_ID && param.Termin == datum);
                // Only the value of the matched entry changes; its date and its link to the
                // parameter stay as they are.
                if (tmp_param != null)
                {
                    tmp_param.Parameter_Wert = wert;
                }
                else
                {
                    // Unlike the int overload, the new entry is linked through the Parameter
                    // navigation property instead of a scalar Parameter_ID.
                    Klient_Parameter new_parameter = new Klient_Parameter
                    {
                        Kontakt_ID = klientContext.Kontakt_ID,
                        Freitext = string.Empty,
                        Parameter = par_neu,
                        Termin = datum,
                        Parameter_Wert = wert
                    };
                    contextVorgaben.Klient_TerminMenge.AddObject(new_parameter);
                }
                // True covers a new entry, an updated entry and a value that was already equal.
                // Nothing has been saved at this point.
                return true;
            }
            catch (Exception e)
            {
                BrivoFen.TelrobexLogger.showMessage("Beim Anlegen des Parameters trat ein Fehler auf.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information, e);
                // False is returned only when an exception was caught above.
                return false;
            }
        }

        /// <summary>
        /// Referenzwerte werden gespeichert
        /// </summary>
        private bool speichern_Referenzwerte()
        {
            // Deletions are collected and applied after the loop, so every lookup in the loop sees
            // the collection unchanged.
            List<Klient_Referenzwerte> deleteKR = new List<Klient_Referenzwerte>();
            // Formatting the picker value as a short date and parsing it back drops the time of
            // day, so the comparisons below work on whole days. Both steps use the current
            // culture.
            DateTime auswertungs_datum = Convert.ToDateTime(dp_Vorgaben.Value.ToShortDateString());

            // The loop iterates over ToArray, a snapshot of the dictionary's entries.
            foreach (KeyValuePair<string, Verzehrvorgabe> vv in verzehrvorgaben.ToArray())
            {
                Verzehrvorgabe v = vv.Value;
                string kuerzel = vv.Key;

                // First pass: for substances without an own target, a Vorgabewert of -1 is written
                // on the evaluation day where an older non-negative value would otherwise be the
                // newest.
                if (!v.EigeneVorgabe)
                {
                    // The query is deferred, so each Count and First below runs it again over the
                    // client's Klient_Referenzwerte. It orders the entries newest first among
                    // those not after the evaluation day.
                    var referenzwerteMenge = klient.Klient_Referenzwerte.Where(delegate(Klient_Referenzwerte vorgabe)
                    {
                        return vorgabe.Inhaltsstoff_Kuerzel == kuerzel && vorgabe.Datum <= auswertungs_datum;
                    }).OrderByDescending(delegate(Klient_Referenzwerte vorgabe)
                    {
                        return vorgabe.Datum;
                    }).Select<Klient_Referenzwerte, Klient_Referenzwerte>(delegate(Klient_Referenzwerte vorgabe)
                    {
                        return vorgabe;
                    });

                    // This test comes first. A single entry dated on the evaluation day is
                    // therefore deleted, even when its value is already negative.
                    if (referenzwerteMenge.Count() == 1 && referenzwerteMenge.First().Datum == auswertungs_datum)
                    {
                        deleteKR.Add(referenzwerteMenge.First());
                    }
                    else if (referenzwerteMenge.Count() >= 1 && referenzwerteMenge.First().Vorgabewert < 0)
                    {
                        // The newest entry is already negative, so nothing is added or changed for
                        // this substance.
                        continue;
                    }
                    else if (referenzwerteMenge.Count() >= 1 && referenzwerteMenge.First().Datum == auswertungs_datum)
                    {
                        // Für den Klienten gibt es schon eine gleichlautende Vorgabe am Tag X. Vorgabe wird unter Berücksichtigung der gesicherten Vorgaben gesetzt.
                        referenzwerteMenge.First().Vorgabewert = -1D;
                    }
                    else if (referenzwerteMenge.Count() >= 1 && referenzwerteMenge.First().Datum < auswertungs_datum)
                    {
                        Klient_Referenzwerte insert = new Klient_Referenzwerte
                        {
                            Klient_ID = klientContext.Kontakt_ID,
                            Inhaltsstoff_Kuerzel = kuerzel,
                            Datum = auswertungs_datum,
                            Vorgabewert = -1D
                        };
                        contextVorgaben.Klient_Referenzwerte.AddObject(insert);
                    }
                }
            }

            // DeleteObject marks each collected entry for deletion; the rows are removed on the
            // next SaveChanges.
            foreach (Klient_Referenzwerte k in deleteKR)
            {
                contextVorgaben.Klient_Referenzwerte.DeleteObject(k);
            }

            // Second pass, run after the deletions: substances with an own target get the user's
            // Referenzwert for the evaluation day.
            foreach (KeyValuePair<string, Verzehrvorgabe> vv in verzehrvorgaben.ToArray())
            {
                Verzehrvorgabe v = vv.Value;
                string kuerzel = vv.Key;

                if (v.EigeneVorgabe)
                {
                    // Unlike the first pass, this lookup evaluates the query once with
                    // FirstOrDefault and uses only the newest entry not after the evaluation day.
                    var tmp = klient.Klient_Referenzwerte.Where(delegate(Klient_Referenzwerte vorgabe)
                    {
                        return vorgabe.Inhaltsstoff_Kuerzel == kuerzel && vorgabe.Datum <= auswertungs_datum;
                    }).OrderByDescending(delegate(Klient_Referenzwerte vorgabe)
                    {
                        return vorgabe.Datum;
                    }).FirstOrDefault();

                    // An entry dated on the evaluation day is overwritten. When the newest entry
                    // is from an earlier day, it is kept and a new entry is inserted, so each day
                    // holds at most one value from this method.
                    if (tmp != null && tmp.Datum == auswertungs_datum)
                    {
                        tmp.Vorgabewert = v.Referenzwert;
                        tmp.Datum = auswertungs_datum;
                    }
                    else
                    {
                        Klient_Referenzwerte insert = new Klient_Referenzwerte
                        {
                            Klient_ID = klientContext.Kontakt_ID,
                            Inhaltsstoff_Kuerzel = kuerzel,
                            Datum = auswertungs_datum,
                            Vorgabewert = v.Referenzwert
                        };
                        contextVorgaben.Klient_Referenzwerte.AddObject(insert);
                    }
                }
            }

            // The method always returns true. Exceptions are not caught here and reach the caller,
            // and nothing is saved until SaveChanges runs on contextVorgaben.
            return true;
        }
    }
}

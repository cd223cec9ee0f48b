/*
 * Records a client's measured parameters (value, day, free text) and keeps values derived from
 * them up to date. btn_Einfuegen_Click validates the input and runs a plausibility check. It then
 * either updates the client's newest record of that parameter when that record falls on the chosen
 * day, or adds a new row, and saves through the shared entity context contextParameter. Height or
 * weight then leads to a stored BMI, hip or waist to a stored waist-to-hip ratio, and some inputs
 * trigger an energy guideline stored as parameter 19. Afterwards klientContext's parameter table
 * is rebuilt and the page is told through aktualisiereSeiteFunctionPointer. The date picker's
 * validation decides whether the value is typed or chosen from an activity list, and the value
 * validation honours that choice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using System.Data.Entity.Core.Objects;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.DB_Access;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class UC_Parameter : UC_Vorlage
    {
        /// <summary>
        /// Entity context shared by every query and save in this control; the constructor without
        /// arguments leaves it unset.
        /// </summary>
        private ALLEVIO_SQL_DatabaseEntities contextParameter;
        /// <summary>
        /// Called after an insert through DynamicInvoke with this control and the list of update
        /// flags, so its target must accept exactly those two arguments.
        /// </summary>
        public Delegate aktualisiereSeiteFunctionPointer;
        /// <summary>
        /// The client's current values: copied for the plausibility check, given new BMI and WHR
        /// values, and replaced by klientContext.ParaTab after each save.
        /// </summary>
        private ParameterTabelle paramTabelle = new ParameterTabelle();
        private ParameterTabelle paramErgebnisTabelle = new ParameterTabelle();
        private KlientContext klientContext;
        /// <summary>
        /// Flags passed outward through aktualisiereSeiteFunctionPointer; Aktualisieren.Parameter
        /// is added at most once.
        /// </summary>
        private List<Aktualisieren> aktualisierungen = new List<Aktualisieren>();
        /// <summary>
        /// Flags received through aktualisiereAnzeige; they pile up while the control has no parent
        /// and are cleared once handled.
        /// </summary>
        private List<Aktualisieren> aktualisierenFlags = new List<Aktualisieren>();

        /// <summary>
        /// Leaves contextParameter and klientContext unset, so the data-bound parts of the control
        /// need one of the other constructors.
        /// </summary>
        public UC_Parameter()
        {
            InitializeComponent();

            initPflichtfelder();
        }

        /// <summary>
        /// Sets the context but not klientContext, which the methods reading the client ID depend
        /// on.
        /// </summary>
        public UC_Parameter(ALLEVIO_SQL_DatabaseEntities context)
        {
            this.contextParameter = context;
            InitializeComponent();

            initPflichtfelder();
        }

        /// <summary>
        /// The fields are assigned before InitializeComponent, and paramTabelle starts as the
        /// client's own table instead of the empty one from its initializer.
        /// </summary>
        public UC_Parameter(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientcontext)
        {
            this.contextParameter = context;
            this.paramTabelle = klientcontext.ParaTab;
            this.klientContext = klientcontext;
            InitializeComponent();

            initPflichtfelder();
        }

        /// <summary>
        /// Set by dpDatum_Validating when, for the parameter with key 101007, the chosen date makes
        /// the client younger than 15; txt_Wert_Validating then accepts an empty value.
        /// </summary>
        private Boolean istKind = false;

        /// <summary>
        /// Runs once per constructor, so the label reads "Wert: *", marking the value as required.
        /// </summary>
        private void initPflichtfelder()
        {
            lbl_Wert.Text += " *";
        }

        /// <summary>
        /// Commits pending edits on the three binding sources before the page is left; nothing is
        /// written to the database here.
        /// </summary>
        public void verlasseSeite()
        {
            attributAllgemeinBindingSource.EndEdit();
            kategorieBindingSource.EndEdit();
            parameterBindingSource.EndEdit();
        }

        /// <summary>
        /// Opens the input panel below the grid and resets it: parameters sorted by name, the
        /// client's values, the reference value of the selected parameter, today as date, no error
        /// marks.
        /// </summary>
        public void zeige_Parametereingabe()
        {
            //Fensteranordnung umstellen
            splitContainer1.Panel2Collapsed = false;
            // die Parameter zur Wahl und die Werte des Klienten; Mono wählt den ersten Parameter nicht selbst
            parameterBindingSource.DataSource = contextParameter.ParameterMenge.OrderBy(p => p.Name).ToList();
            // For a non-empty list the binding position after the new data source is 0, so this
            // explicitly selects the first parameter.
            cb_Parameter.SelectedIndex = parameterBindingSource.Position;
            bindeParameter(klientContext.Kontakt_ID);

            // Unlike cb_Parameter_SelectedIndexChanged, this keeps the "Normwert: " prefix even
            // when no reference value is found.
            lbl_Richtwert.Text = "Normwert: " + referenzwert_zumAnzeigen();
            // The stored day is today unless the user picks another one.
            dpDatum.Value = DateTime.Now;

            errProvider_Parameter.Clear();
        }

        /// <summary>
        /// Saves every pending change in the shared context, not only attributes, and reports
        /// success or passes the exception to the logger.
        /// </summary>
        public void speichern_Attribute()
        {
            try
            {
                contextParameter.SaveChanges();
                MessageBox.Show("Speichern erfolgreich.", "Meldung", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                BrivoFen.TelrobexLogger.showMessage("Beim Speichern ist Fehler aufgetreten", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information, ex);
            }
        }

        /// <summary>
        /// Merges the incoming flags into aktualisierenFlags without duplicates, then acts only
        /// once the control has a parent.
        /// </summary>
        public override void aktualisiereAnzeige(System.Windows.Forms.Control sender, List<Aktualisieren> flags)
        {
            foreach (Aktualisieren f in flags)
            {
                if (!aktualisierenFlags.Contains(f))
                {
                    aktualisierenFlags.Add(f);
                }
            }

            // Without a parent the flags stay stored, so an update requested while the control is
            // detached is carried out on a later call.
            if (this.Parent != null)
            {
                if (aktualisierenFlags.Contains(Aktualisieren.Merkmale))
                {
                    if (klientContext.Kontakt_ID != 0)
                    {
                        // With the StillenSchluessel flag set, category 1 is narrowed to attribute
                        // 13; because && binds tighter than ||, categories 0 and 20 are kept in
                        // full either way.
                        if (paramTabelle.IsTrue(ParEnum.StillenSchluessel))
                        {
                            var Attribute =
                               from attribut in contextParameter.AttributMenge
                               where attribut.Kategorie_ID == 1 && attribut.Attribut_ID == 13 || (attribut.Kategorie_ID == 0) || (attribut.Kategorie_ID == 20)
                               orderby attribut.Attributschluessel, attribut.Attributname
                               select attribut;

                            // ToList runs the query now, so the binding source holds a snapshot
                            // that does not follow later changes in the context.
                            attributAllgemeinBindingSource.DataSource = Attribute.ToList();
                        }
                        else
                        {
                            var Attribute =
                               from attribut in contextParameter.AttributMenge
                               where (attribut.Kategorie_ID == 1) || (attribut.Kategorie_ID == 0) || (attribut.Kategorie_ID == 20)
                               orderby attribut.Attributschluessel, attribut.Attributname
                               select attribut;

                            attributAllgemeinBindingSource.DataSource = Attribute.ToList();
                        }
                    }
                }


                // All collected flags are cleared after one call with a parent, including those no
                // branch above handles.
                aktualisierenFlags.Clear();
            }
        }

        /// <summary>
        /// Hides the input panel, shows the grid again and empties the input, so a value left in
        /// txt_Wert is discarded.
        /// </summary>
        private void btn_Abbrechen_Click(object sender, EventArgs e)
        {
            this.splitContainer1.Panel1Collapsed = false;
            this.splitContainer1.Panel2Collapsed = true;

            this.txt_Freitext.Text = string.Empty;
            this.txt_Wert.ReadOnly = false;
            this.txt_Wert.Text = string.Empty;
            this.dpDatum.Value = DateTime.Now;
        }

        /// <summary>
        /// Consulted by btn_Einfuegen_Click to skip the waist-to-hip ratio for clients it counts as
        /// pregnant.
        /// </summary>
        private bool istSchwanger()
        {
            bool bIstSchwanger = false;
            // Loads the client entity from the database by the client ID held in klientContext.
            var klient = contextParameter.KontaktMenge.OfType<Klient>().Where(k => k.Kontakt_ID == klientContext.Kontakt_ID).FirstOrDefault();

            // A client counts as pregnant when she is not male, has at least one child recorded,
            // and child 1 or child 2 has a birth date in the future. A client whose targets were never saved has
            // no children record.
            if (klient.IstMaennlich == false && klient.KontaktMenge_Kind != null && klient.KontaktMenge_Kind.Anzahl_Kinder > 0 && (klient.KontaktMenge_Kind.Kind1_Geburtsdatum > DateTime.Now || klient.KontaktMenge_Kind.Kind2_Geburtsdatum > DateTime.Now))
            {
                bIstSchwanger = true;
            }

            return bIstSchwanger;
        }

        /// <summary>
        /// Validate all controls, check plausibility against the client's values, write the entered
        /// value, derive BMI and WHR where they apply, recompute the energy guideline when needed,
        /// rebuild the client's table and notify the page. Every write is keyed by client,
        /// parameter and calendar day.
        /// </summary>
        private void btn_Einfuegen_Click(object sender, EventArgs e)
        {
            string parameterNachricht = string.Empty;
            int parameter_schluessel = 0;
            bool neuBerechnen = false;
            // A copy, so the default added below reaches only the plausibility check and never the
            // client's own table.
            ParameterTabelle berechnungsWerte = new ParameterTabelle();

            foreach (var eintrag in paramTabelle)
            {
                berechnungsWerte.Add(eintrag.Key, eintrag.Value);
            }

            // The plausibility rules use a per-minute basal value; a client without one is checked
            // against this fixed default.
            if (!berechnungsWerte.ContainsKey(ParEnum.GrundumsatzProMinute))
            {
                berechnungsWerte[ParEnum.GrundumsatzProMinute] = 1.4;
            }


            //check Validierung
            if (validiereControls(this))
            {
                /*Pruefung der zwischen den Parametern bestehenden Abhaengigkeiten*/
                var parameterAbfrage = contextParameter.ParameterMenge.Where(param => param.Parameter_ID == ((Parameter)cb_Parameter.SelectedItem).Parameter_ID);
                // The parameter is read again from the database for its key: plausibility and
                // validation work on keys, while records are stored by Parameter_ID.
                parameter_schluessel = (int)parameterAbfrage.ToList()[0].Schluessel;
                // An empty result means no rule objects; the value is parsed from txt_Wert, which
                // validation has already checked and rounded.
                parameterNachricht = Plausibilitaet.prüfenParameter(parameter_schluessel, Convert.ToDouble(txt_Wert.Text), berechnungsWerte);
                if (parameterNachricht.Length != 0)
                {
                    DialogResult result;
                    // A message starting with "Fehler" blocks the insert; any other message is a
                    // warning the user can override with Yes.
                    if (parameterNachricht.Substring(0, 6) == "Fehler")
                    {
                        MessageBox.Show(parameterNachricht, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else
                        result = MessageBox.Show(parameterNachricht, "Warnung", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (result != DialogResult.Yes)
                        return;
                }

                // Grouping by Parameter_ID under a filter on a single ID gives at most one group,
                // so this yields the client's newest record of the selected parameter or nothing.
                var record_exists = from dp in contextParameter.Klient_TerminMenge.OfType<Klient_Parameter>()
                                    where dp.Kontakt_ID == klientContext.Kontakt_ID &&
                                    dp.Parameter_ID == ((Parameter)cb_Parameter.SelectedItem).Parameter_ID
                                    group dp by dp.Parameter_ID into gP
                                    select (from t in gP
                                             orderby t.Termin descending
                                             select t).FirstOrDefault();

                if ((record_exists.ToList().Count != 0))
                {
                    // Only the newest record is compared. If it lies on the picked calendar day,
                    // its value and free text are replaced; otherwise a row is added, even when
                    // the picked day is earlier than the newest one. Example: newest weight on day
                    // X and picked day X gives an update, picked day X+1 gives a second row.
                    if (dpDatum.Value.ToShortDateString().Equals((Convert.ToDateTime(record_exists.ToArray()[0].Termin)).ToShortDateString()))
                    {
                        //update
                        foreach (Klient_Parameter n in record_exists)
                        {
                            n.Freitext = txt_Freitext.Text;
                            n.Parameter_Wert = Convert.ToDouble(txt_Wert.Text);
                        }
                    }
                    else
                    {
                        //new Entry with new Date
                        Klient_Parameter parameter_new = new Klient_Parameter
                        {
                            Kontakt_ID = klientContext.Kontakt_ID,
                            Freitext = txt_Freitext.Text,
                            Termin = DateTime.Parse(dpDatum.Value.ToShortDateString()),
                            Parameter_ID = ((Parameter)cb_Parameter.SelectedItem).Parameter_ID,
                            Parameter_Wert = Convert.ToDouble(txt_Wert.Text)
                        };
                        // New rows carry Termin cut to midnight by the round trip through the
                        // short date string, which keeps the day comparison above consistent.
                        contextParameter.Klient_TerminMenge.AddObject(parameter_new);
                    }
                }
                else
                {
                    //new Entry
                    Klient_Parameter parameter_new = new Klient_Parameter
                    {
                        Kontakt_ID = klientContext.Kontakt_ID,
                        Freitext = txt_Freitext.Text,
                        Termin = DateTime.Parse(dpDatum.Value.ToShortDateString()),
                        Parameter_ID = ((Parameter)cb_Parameter.SelectedItem).Parameter_ID,
                        Parameter_Wert = Convert.ToDouble(txt_Wert.Text)
                    };
                    contextParameter.Klient_TerminMenge.AddObject(parameter_new);
                }
                // Saved now because the BMI and WHR queries below read from the database, where a
                // row only added to the context would not yet appear.
                contextParameter.SaveChanges();

                // IDs 2 and 3 are height and weight, as rechneBMI reads them; entering either
                // recomputes the BMI stored under ID 6.
                if (((Parameter)cb_Parameter.SelectedItem).Parameter_ID == 2 || ((Parameter)cb_Parameter.SelectedItem).Parameter_ID == 3)
                {
                    var record_exists_bmi =
                      from dp in contextParameter.Klient_TerminMenge.OfType<Klient_Parameter>()
                      where dp.Kontakt_ID == klientContext.Kontakt_ID && dp.Parameter_ID == 6
                      group dp by dp.Parameter_ID into gP
                      select (from t in gP
                              orderby t.Termin descending
                              select t).FirstOrDefault();

                    try
                    {
                        Double dBMIWert = 0;
                        // rechneBMI takes the latest height and weight up to the picked date, so a
                        // new weight is combined with an earlier height.
                        dBMIWert = rechneBMI();

                        // Without a height or a weight up to the chosen date there is no BMI to store.
                        if (dBMIWert != 0)
                        {
                            // Same rule as for the entered value: the newest BMI row is updated on
                            // the same day, otherwise a new row is added.
                            if ((record_exists_bmi.ToList().Count != 0))
                            {
                                //update
                                if (dpDatum.Value.ToShortDateString().Equals((Convert.ToDateTime(record_exists_bmi.ToArray()[0].Termin)).ToShortDateString()))
                                {
                                    foreach (Klient_Parameter n in record_exists_bmi)
                                    {
                                        n.Parameter_Wert = dBMIWert;
                                    }
                                }
                                else
                                {
                                    //new Entry with new Date
                                    Klient_Parameter parameter_new_bmi = new Klient_Parameter
                                    {
                                        Kontakt_ID = klientContext.Kontakt_ID,
                                        Freitext = string.Empty,
                                        Termin = DateTime.Parse(dpDatum.Value.ToShortDateString()),
                                        Parameter_ID = 6,
                                        Parameter_Wert = dBMIWert
                                    };
                                    contextParameter.Klient_TerminMenge.AddObject(parameter_new_bmi);
                                }
                            }
                            else
                            {
                                //new Entry
                                Klient_Parameter parameter_new_bmi = new Klient_Parameter
                                {
                                    Kontakt_ID = klientContext.Kontakt_ID,
                                    Freitext = string.Empty,
                                    Termin = DateTime.Parse(dpDatum.Value.ToShortDateString()),
                                    Parameter_ID = 6,
                                    Parameter_Wert = dBMIWert
                                };
                                contextParameter.Klient_TerminMenge.AddObject(parameter_new_bmi);
                            }
                            // The client's table gets the new BMI at once, and neuBerechnen asks
                            // for the energy values to be recomputed after the save.
                            paramTabelle[ParEnum.P_Allg_BMI] = dBMIWert;
                            neuBerechnen = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure while deriving the BMI is shown but does not stop the rest of
                        // the insert.
                        BrivoFen.TelrobexLogger.showMessage(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information, ex);
                    }
                }

                // For clients counted as pregnant no WHR is computed or stored, even when hip or
                // waist was entered.
                if (!(istSchwanger()))
                {
                    // IDs 9 and 10 are hip and waist, as the loop below assigns them; the ratio is
                    // stored under ID 11.
                    if (((Parameter)cb_Parameter.SelectedItem).Parameter_ID == 9 || ((Parameter)cb_Parameter.SelectedItem).Parameter_ID == 10)
                    {
                        //Berechnung WHR
                        var record_exists_whr =
                          from dp in contextParameter.Klient_TerminMenge.OfType<Klient_Parameter>()
                          where dp.Kontakt_ID == klientContext.Kontakt_ID && dp.Parameter_ID == 11
                          group dp by dp.Parameter_ID into gP
                          select (from t in gP
                                  orderby t.Termin descending
                                  select t).FirstOrDefault();

                        try
                        {
                            Double dHueftumfang = 0;
                            Double dTaillenumfang = 0;
                            Double dWHRWert = 0;

                            // Newest hip and newest waist up to the picked date. Termin is stored
                            // at midnight while dpDatum.Value carries the time of day, so records
                            // of the picked day itself are included.
                            var record_exists_param =
                                     from dp in contextParameter.Klient_TerminMenge.OfType<Klient_Parameter>()
                                     where dp.Kontakt_ID == klientContext.Kontakt_ID && (dp.Parameter_ID == 9 || dp.Parameter_ID == 10) &&
                                     dp.Termin <= dpDatum.Value
                                     group dp by dp.Parameter_ID into gP
                                     select (from t in gP
                                             orderby t.Termin descending
                                             select t).FirstOrDefault();



                            if (record_exists_param.ToList().Count != 0)
                            {
                                foreach (Klient_Parameter param in record_exists_param)
                                {
                                    if (param.Parameter_ID == 9)
                                    {
                                        dHueftumfang = param.Parameter_Wert.Value;
                                    }
                                    if (param.Parameter_ID == 10)
                                    {
                                        dTaillenumfang = param.Parameter_Wert.Value;
                                    }
                                }
                                // Both measurements must exist up to that date; with only one of
                                // them no ratio is written.
                                if (dHueftumfang != 0 && dTaillenumfang != 0)
                                {
                                    dWHRWert = rechneWHR(dHueftumfang, dTaillenumfang);

                                    if (dWHRWert != 0)
                                    {
                                        if ((record_exists_whr.ToList().Count != 0))
                                        {
                                            //update
                                            if (dpDatum.Value.ToShortDateString().Equals((Convert.ToDateTime(record_exists_whr.ToArray()[0].Termin)).ToShortDateString()))
                                            {
                                                foreach (Klient_Parameter n in record_exists_whr)
                                                {
                                                    n.Parameter_Wert = dWHRWert;
                                                }
                                            }
                                            else
                                            {
                                                //new Entry with new Date
                                                Klient_Parameter parameter_new_whr = new Klient_Parameter
                                                {
                                                    Kontakt_ID = klientContext.Kontakt_ID,
                                                    Freitext = string.Empty,
                                                    Termin = DateTime.Parse(dpDatum.Value.ToShortDateString()),
                                                    Parameter_ID = 11,
                                                    Parameter_Wert = dWHRWert
                                                };
                                                contextParameter.Klient_TerminMenge.AddObject(parameter_new_whr);
                                            }
                                        }
                                        else
                                        {
                                            //new Entry
                                            Klient_Parameter parameter_new_whr = new Klient_Parameter
                                            {
                                                Kontakt_ID = klientContext.Kontakt_ID,
                                                Freitext = string.Empty,
                                                Termin = DateTime.Parse(dpDatum.Value.ToShortDateString()),
                                                Parameter_ID = 11,
                                                Parameter_Wert = dWHRWert
                                            };
                                            contextParameter.Klient_TerminMenge.AddObject(parameter_new_whr);
                                        }
                                    }
                                    // Unlike a new BMI, a new WHR does not set neuBerechnen.
                                    if (dWHRWert != 0)
                                    {
                                        paramTabelle[ParEnum.P_Allg_WHR] = dWHRWert;
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            BrivoFen.TelrobexLogger.showMessage(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information, ex);
                        }
                    }
                }


                // Parameter 12 also triggers the energy recomputation, without a derived row of
                // its own.
                if (((Parameter)cb_Parameter.SelectedItem).Parameter_ID == 12)
                {
                    neuBerechnen = true;
                }

                try
                {
                    // Saves the BMI and WHR rows, then rebuilds klientContext.ParaTab from the
                    // database, and paramTabelle is taken from there again.
                    contextParameter.SaveChanges();

                    Klientenparameter.fuelleParameterTabelle(contextParameter, klientContext);
                    paramTabelle = klientContext.ParaTab;



                    if (neuBerechnen == true)
                    {
                        // The same table is passed as input and output, so the results are written
                        // into the client's table in place.
                        Formeln.berechnenEnergiezufuhr(ref paramTabelle, ref paramTabelle);

                        //Pruefung vorhandener Eintraege in den Energiezufuhr-Parametern
                        //Kalorien eines Tages(19) muss ebenso neu berechnet werden.
                        if (paramTabelle.ContainsKey(ParEnum.P_Allg_Energierichtwert_kcal))
                        {
                            // The guideline is stored as parameter 19 under the same same-day
                            // update rule as the other values.
                            Double energiezufuhr = Convert.ToDouble(paramTabelle[ParEnum.P_Allg_Energierichtwert_kcal]);

                            var record_exists_param =
                                     from dp in contextParameter.Klient_TerminMenge.OfType<Klient_Parameter>()
                                     where dp.Kontakt_ID == klientContext.Kontakt_ID && dp.Parameter_ID == 19
                                     group dp by dp.Parameter_ID into gP
                                     select (from t in gP
                                             orderby t.Termin descending
                                             select t).FirstOrDefault();
                            if (record_exists_param.ToList().Count != 0)
                            {
                                if (dpDatum.Value.ToShortDateString().Equals((Convert.ToDateTime(record_exists_param.ToArray()[0].Termin)).ToShortDateString()))
                                {
                                    //update the entries
                                    foreach (Klient_Parameter f in record_exists_param)
                                    {
                                        f.Parameter_Wert = energiezufuhr;
                                    }
                                }
                                else
                                {
                                    //new Entry with new Date
                                    Klient_Parameter parameter_new_param = new Klient_Parameter
                                    {
                                        Kontakt_ID = klientContext.Kontakt_ID,
                                        Freitext = string.Empty,
                                        Termin = DateTime.Parse(dpDatum.Value.ToShortDateString()),
                                        Parameter_ID = 19,
                                        Parameter_Wert = energiezufuhr
                                    };
                                    contextParameter.Klient_TerminMenge.AddObject(parameter_new_param);
                                }
                            }
                            else
                            {
                                //new Entry with new Date
                                Klient_Parameter parameter_new_param = new Klient_Parameter
                                {
                                    Kontakt_ID = klientContext.Kontakt_ID,
                                    Freitext = string.Empty,
                                    Termin = DateTime.Parse(dpDatum.Value.ToShortDateString()),
                                    Parameter_ID = 19,
                                    Parameter_Wert = energiezufuhr
                                };
                                contextParameter.Klient_TerminMenge.AddObject(parameter_new_param);
                            }
                            // A second save, needed only for the energy row; the other rows were
                            // stored by the save above.
                            contextParameter.SaveChanges();
                        }
                    }

                    // The client's targets (Vorgaben) are recomputed from the new values, as the basic-parameter dialog has them.
                    if (!aktualisierungen.Contains(Aktualisieren.Parameter))
                    {
                        // Added only once, so repeated inserts do not grow the list.
                        aktualisierungen.Add(Aktualisieren.Parameter);
                    }
                    // Exceptions from the page update end in the catch below, together with save
                    // errors.
                    aktualisiereSeiteFunctionPointer.DynamicInvoke(this, aktualisierungen);
                }
                catch (Exception ex)
                {
                    BrivoFen.TelrobexLogger.showMessage("Beim Speichern der Parameter ist ein Fehler aufgetreten", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, ex);
                }


                // Runs whether or not the save block failed; afterwards the value and free text
                // are cleared for the next entry, while parameter and date stay.
                bindeParameter(klientContext.Kontakt_ID);

                txt_Wert.ReadOnly = false;
                txt_Freitext.Text = string.Empty;
                txt_Wert.Text = string.Empty;
                return;
            }
            else
            {
                // Shown when validiereControls reports a failure; nothing is written in that case.
                MessageBox.Show("Die eingetragenen Daten sind unvollständig oder fehlerhaft. Daten können nicht gespeichert werden.", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Fetches the unit of the newly chosen parameter, refreshes the reference and unit labels,
        /// and clears the value, free text and value error. Any exception is swallowed and leaves
        /// the labels as they were.
        /// </summary>
        private void cb_Parameter_SelectedIndexChanged(object sender, EventArgs e)
        {
            Int32 parameter_ID = ((Parameter)cb_Parameter.SelectedItem).Parameter_ID;


            try
            {
                var einheit =
                    (from param in contextParameter.ParameterMenge
                     where param.Parameter_ID == parameter_ID
                     orderby param.Name
                     select param.Einheit).FirstOrDefault();

                // referenzwert_zumAnzeigen is called twice when it returns text, so its database
                // queries run twice.
                if (referenzwert_zumAnzeigen() != "")
                {
                    lbl_Richtwert.Text = "Normwert: " + referenzwert_zumAnzeigen();
                }
                else
                {
                    lbl_Richtwert.Text = "";
                }

                lbl_Einheit.Text = einheit;

                // Value errors are attached to splitContainer2, not to one input, because the
                // value area holds the text box or the activity list.
                errProvider_Parameter.SetError(this.splitContainer2, string.Empty);
                txt_Wert.Text = string.Empty;
                txt_Freitext.Text = string.Empty;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds "Richtwert Einheit" for the selected parameter from reference values matched to
        /// the client's PAL, gender and age. It returns an empty string when no row matches or the
        /// row has no Richtwert. Example: a Richtwert of 2000 with unit kcal gives "2000 kcal".
        /// </summary>
        private String referenzwert_zumAnzeigen()
        {
            Double? pal = 0;
            Int32 alter = 0;

            var klient =
                contextParameter.KontaktMenge.OfType<Klient>()
                    .Where(k => k.Kontakt_ID == klientContext.Kontakt_ID)
                    .FirstOrDefault();

            // The age is always in the client's parameter table; a PAL value not entered yet
            // (basic parameters not entered) looks up the reference values without one.
            alter = (Int32)klientContext.ParaTab[ParEnum.P_Allg_Alter_Jahr];
            // A missing PAL is passed on as null rather than as zero.
            pal = klientContext.ParaTab.ContainsKey(ParEnum.P_Allg_PAL) ? (Double?)klientContext.ParaTab[ParEnum.P_Allg_PAL] : null;

            // Reference values are matched by the parameter's Kennung, not by its ID.
            String kennung = ((Parameter)cb_Parameter.SelectedItem).Kennung;

            String geschlecht;

            // Anything but true, including null, counts as "w".
            if (klient.IstMaennlich == true)
                geschlecht = "m";
            else
                geschlecht = "w";

            IQueryable<Parameter_Richtwerte> paramterRichtwerte = TELROBEX.ALLEVIO.DB_Access.Abfragen.Parameter_Richtwerte.optimale(contextParameter, pal, geschlecht, alter);

            var richtwert = from richtwerte in paramterRichtwerte
                            where richtwerte.Kennung == kennung
                            select richtwerte;

            // Only the first matching row is used, in whatever order optimale returns them.
            var richtwert_obj = richtwert.FirstOrDefault();

            if (richtwert_obj != null)
            {
                if (richtwert_obj.Richtwert != null)
                {
                    return richtwert_obj.Richtwert + " " + richtwert_obj.Einheit;
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }


        /// <summary>
        /// Returns the BMI from the client's newest height (ID 2) and weight (ID 3) up to the
        /// picked date, rounded to two places, or 0 when either is missing.
        /// </summary>
        private double rechneBMI()
        {
            var record_exists_param =
                     from dp in contextParameter.Klient_TerminMenge.OfType<Klient_Parameter>()
                     where dp.Kontakt_ID == klientContext.Kontakt_ID && (dp.Parameter_ID == 2 || dp.Parameter_ID == 3) &&
                     dp.Termin <= dpDatum.Value
                     group dp by dp.Parameter_ID into gP
                     select (from t in gP
                             orderby t.Termin descending
                             select t).FirstOrDefault();
            double dGewicht = 0;
            double dGroesse = 0;
            double dBMI = 0;

            if (record_exists_param.ToList().Count != 0)
            {
                foreach (Klient_Parameter param in record_exists_param)
                {
                    if (param.Parameter_ID == 2)
                    {
                        dGroesse = param.Parameter_Wert.Value;
                    }
                    if (param.Parameter_ID == 3)
                    {
                        dGewicht = param.Parameter_Wert.Value;
                    }
                }
                // If either value is missing, the method returns 0 instead of dividing by zero.
                // The caller then stores no BMI.
                if (dGewicht != 0 && dGroesse != 0)
                {
                    // The factor 10000 turns a height in centimetres into square metres. Example:
                    // 80 kg and 180 cm give 800000 / 32400 = 24.69.
                    dBMI = (dGewicht * 10000) / (dGroesse * dGroesse);
                    dBMI = Math.Round(dBMI, 2);
                }
            }


            return dBMI;
        }


        /// <summary>
        /// Waist divided by hip, rounded to two places, or 0 if either is 0. Example: waist 80 and
        /// hip 100 give 0.8.
        /// </summary>
        private double rechneWHR(double huefte, double taille)
        {
            double whr = 0;
            if (huefte != 0 && taille != 0)
            {
                whr = taille / huefte;
                whr = Math.Round(whr, 2);
            }
            return whr;
        }

        /// <summary>
        /// A non-empty value is parsed, rounded to the parameter's decimal places, written back and
        /// then checked against the parameter's range through Validierung. Each failure sets an
        /// error on the value area and cancels, which keeps focus on the input.
        /// </summary>
        private void txt_Wert_Validating(object sender, CancelEventArgs e)
        {
            double dKommaZahl = 0;

            // Read before the branch so the empty case can test the key without a database query.
            int parameter_schluessel = ((Parameter)cb_Parameter.SelectedItem).Schluessel.Value;

            if ((txt_Wert.Text != string.Empty) && (txt_Wert.Text != null))
            {
                var parameter = contextParameter.ParameterMenge
                                                .Where<Parameter>(param => param.Parameter_ID == ((Parameter)cb_Parameter.SelectedItem).Parameter_ID).FirstOrDefault();

                // If the parameter is not found, no check runs and the value passes.
                if (parameter != null)
                {
                    parameter_schluessel = parameter.Schluessel.Value;
                    if (double.TryParse(txt_Wert.Text, out dKommaZahl))
                    {
                        // The rounded value is written back, so it is what the user sees and what
                        // the insert stores. Example: "1.25" with one decimal place becomes 1.3,
                        // since midpoints round away from zero.
                        dKommaZahl = Math.Round(dKommaZahl, (int)parameter.Nachkommastellen.Value, MidpointRounding.AwayFromZero);
                        txt_Wert.Text = dKommaZahl.ToString();

                        if (Validierung.validiereParameter(parameter_schluessel, dKommaZahl))
                        {
                            errProvider_Parameter.SetError(this.splitContainer2, string.Empty);
                        }
                        else
                        {
                            errProvider_Parameter.SetError(this.splitContainer2, "Der angegebene Wert liegt nicht im gültigen Bereich.");
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        errProvider_Parameter.SetError(this.splitContainer2, "Die Eingabe besitzt das falsche Format.");
                        e.Cancel = true;
                    }
                }
            }
            else
            {
                // An empty value is accepted only for key 101007 while istKind is set, which is
                // when the text box is hidden in favour of the activity list.
                if (parameter_schluessel != 101007 || istKind == false)
                {
                    errProvider_Parameter.SetError(this.splitContainer2, "Ein Parameter ohne Wert kann nicht eingetragen werden.");
                    e.Cancel = true;
                }
            }
        }

        private void btn_Abbrechen_MouseEnter(object sender, EventArgs e)
        {
            // While the pointer is over the close button, txt_Wert does not cause validation;
            // MouseLeave switches it back on.
            txt_Wert.CausesValidation = false;
        }

        private void btn_Abbrechen_MouseLeave(object sender, EventArgs e)
        {
            txt_Wert.CausesValidation = true;
        }

        /// <summary>
        /// Fills, in this order, the three activity levels of the list that replaces the text box
        /// for children under 15.
        /// </summary>
        private void UC_Parameter_Load(object sender, EventArgs e)
        {
            List<string> liste = new List<string>();

            liste.Add("Geringe körperliche Aktivität");
            liste.Add("Mittlere körperliche Aktivität");
            liste.Add("Starke körperliche Aktivität");

            cb_PALwerte.DataSource = liste;
        }

        /// <summary>
        /// Rejects dates from now on. For earlier dates it computes the client's age on the picked
        /// date and switches the value input between the text box and the activity list.
        /// </summary>
        private void dpDatum_Validating(object sender, CancelEventArgs e)
        {
            if (dpDatum.Value < DateTime.Now)
            {
                // Without an age in the client's table the switch is skipped and the date passes.
                if (klientContext.ParaTab.ContainsKey(ParEnum.P_Allg_Alter_Jahr))
                {
                    ParameterTabelle pTabelle = new ParameterTabelle();

                    var klient = contextParameter.KontaktMenge.OfType<Klient>()
                                 .Where(k => k.Kontakt_ID == klientContext.Kontakt_ID)
                                 .FirstOrDefault();

                    // Dates before 1900 pass without a check and leave the input layout as it is.
                    if (dpDatum.Value.Year >= 1900)
                    {
                        try
                        {
                            // The age goes into a fresh table, so the age held in the client's own
                            // table is not changed.
                            Formeln.berechnenAlter(klient.Geburtstag, dpDatum.Value, ref pTabelle);

                            int iSchluessel = ((Parameter)cb_Parameter.SelectedItem).Schluessel.Value;

                            // Only key 101007 switches to the activity list, and only below age
                            // 15; every other parameter gets the text box back.
                            if (iSchluessel == 101007)
                            {
                                if ((int)pTabelle[ParEnum.P_Allg_Alter_Jahr] < 15)
                                {
                                    istKind = true;
                                    this.splitContainer2.Panel1Collapsed = true;
                                    this.splitContainer2.Panel2Collapsed = false;
                                    errProvider_Parameter.SetError(this.splitContainer2, string.Empty);
                                }
                                else
                                {
                                    istKind = false;
                                    this.splitContainer2.Panel2Collapsed = true;
                                    this.splitContainer2.Panel1Collapsed = false;
                                }
                            }
                            else
                            {
                                this.splitContainer2.Panel2Collapsed = true;
                                this.splitContainer2.Panel1Collapsed = false;

                                /*
                                 * z.Zt. kann ein kind unter 15 keine anderen Zufuhrparameter besitzen.
                                 * Sollte sich diese Geschaeftsregel andern, dann muessen weitere Fallunterscheidungen 
                                 * eingefügt werden
                                 */
                            }

                            // Clears a date error left by an earlier failed check.
                            errProvider_Parameter.SetError(this.dpDatum, string.Empty);
                        }
                        catch (Exception ex)
                        {
                            // Any failure in the age calculation is shown on the picker and
                            // cancels the focus change.
                            errProvider_Parameter.SetError(this.dpDatum, ex.Message);
                            e.Cancel = true;
                        }
                    }
                }
            }
            else
            {
                errProvider_Parameter.SetError(this.dpDatum, "Es können keine Einträge gemacht werden, die in der Zukunft liegen.");
                e.Cancel = true;
            }
        }
    }
}

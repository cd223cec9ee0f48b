/*
 * Lets the user record a client's weight, height, PAL value and up to three further parameters for
 * one date, and stores them as parameter rows through the entity context handed to the
 * constructor. On load the date is set to today, the date check decides from the client's age
 * whether the PAL field can be filled, and the user's display options decide which optional fields
 * are enabled and how they are labelled. Each field's Validating handler parses the entry, rounds
 * it to the parameter's decimal places, range-checks it and records the outcome in the error
 * provider. Saving refuses while any error is recorded, stages every value through wertEintragen,
 * derives a waist-to-hip ratio when waist or hip was entered, commits with one SaveChanges and
 * then notifies the caller.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.DB_Access;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class Grundparameter : Form
    {
        /// <summary>
        /// liste für alle aktualisierungs-Enum
        /// </summary>
        private List<Aktualisieren> aktualisierungen = new List<Aktualisieren>();

        // Lokale Kopie des Entity-Frameworks
        ALLEVIO_SQL_DatabaseEntities contextParameter;

        /// <summary>
        /// Supplies Benutzer_ID for the display-option lookups, Kontakt_ID for every parameter row
        /// read or written, and ParaTab, which the save path updates.
        /// </summary>
        private KlientContext klientContext;

        /// <summary>
        /// Copy of klientContext.ParaTab, taken in the constructor and again after a successful
        /// save once the table has been refilled.
        /// </summary>
        private ParameterTabelle paramTabelle;

        /// <summary>
        /// Set by dp_Standard_Datum_Validating: true when the client's age at the chosen date is
        /// under one year, false otherwise.
        /// </summary>
        private bool istKind = false;

        /// <summary>
        /// wird nach dem Speichern aufgerufen, um die Seite zu aktualisieren
        /// </summary>
        public Delegate aktualisiereSeiteFunctionPointer;

        /// <summary>
        /// Konstruktor nur zum Test
        /// </summary>
        public Grundparameter()
        {
            // Sets up the controls only; contextParameter and klientContext stay null, although
            // Load, the Validating handlers and saving all query through them.
            InitializeComponent();
        }

        /// <summary>
        /// Konstruktor für verschiedene Parameter
        /// </summary>
        /// <param name="context"></param>
        /// <param name="klientContext"></param>
        public Grundparameter(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientContext)
        {
            contextParameter = context;
            // Reads through klientContext, so a null klientContext throws here before any control
            // exists.
            paramTabelle = klientContext.ParaTab;
            this.klientContext = klientContext;

            // Runs after the fields are set; Load, which needs them, only fires once the form is
            // shown.
            InitializeComponent();
            // Abbrechen closes only on Yes (btn_Abbrechen_Click); as the cancel button it was given DialogResult Cancel,
            // which ends the dialog whatever is answered.
            btn_Abbrechen.DialogResult = DialogResult.None;
        }

        /// <summary>
        /// wird beim laden der Form aufgerufen. Textfelder füllen und Aktiavierung.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grundparameter_Load(object sender, EventArgs e)
        {
            // The time of day is kept here; the date check and saving both strip it through
            // ToShortDateString before comparing or storing.
            dp_Standard_Datum.Value = DateTime.Now;

            //Validating-Event der datetimepicker aufrufen, um die Anzeige
            //passend zum aktuellen Datum einzustellen.
            dp_Standard_Datum_Validating(this, new CancelEventArgs());

            //Anzeigeoptionen Tabelle lesen und prüfen, ob zusätzliche Parameter angezeigt werden sollen
            var optionen_query = from optionen in this.contextParameter.Anzeige_OptionMenge
                                 where optionen.Benutzer_ID == this.klientContext.Benutzer_ID
                                 select optionen;

            // Only the first options row for the user counts, and every FirstOrDefault below
            // re-runs the query. With no row, all three optional fields stay disabled as the
            // designer left them.
            if (optionen_query.Count() != 0)
            {
                //sind überhaupt optionsparameter da?
                if (optionen_query.FirstOrDefault().Standardparameter1 != 0)
                {
                    // Both 0 and null mean that no optional parameter is set for this slot; either
                    // way the field stays disabled, so it is neither validated nor saved.
                    if (optionen_query.FirstOrDefault().Standardparameter1 != null)
                    {
                        // Looks up the parameter definition for the configured key so the label
                        // can show its name and unit.
                        var standardParameterQuery1 = from param in contextParameter.ParameterMenge
                                                      where param.Schluessel == optionen_query.FirstOrDefault().Standardparameter1
                                                      select param;

                        // With several matching parameters the last one wins the label; with none,
                        // the label keeps its designer text while the field is still enabled.
                        foreach (var cp in standardParameterQuery1)
                        {
                            this.lbl_Opt_Parameter1.Text = cp.Name + " in " + cp.Einheit;
                        }

                        this.lbl_Opt_Parameter1.Visible = true;
                        // Enabling is what lets the user type here and makes ValidateChildren and
                        // the save path take this field into account.
                        this.txt_Opt_Parameter1.Enabled = true;
                    }
                }

                // Same handling as the first slot, for the second configured parameter.
                if (optionen_query.FirstOrDefault().Standardparameter2 != 0)
                {
                    if (optionen_query.FirstOrDefault().Standardparameter2 != null)
                    {
                        var standardParameterQuery2 = from param in contextParameter.ParameterMenge
                                                      where param.Schluessel == optionen_query.FirstOrDefault().Standardparameter2
                                                      select param;

                        foreach (var cp in standardParameterQuery2)
                        {
                            this.lbl_Opt_Parameter2.Text = cp.Name + " in " + cp.Einheit;
                        }

                        this.lbl_Opt_Parameter2.Visible = true;
                        this.txt_Opt_Parameter2.Enabled = true;
                    }
                }

                // Same handling as the first slot, for the third configured parameter.
                if (optionen_query.FirstOrDefault().Standardparameter3 != 0)
                {
                    if (optionen_query.FirstOrDefault().Standardparameter3 != null)
                    {
                        var standardParameterQuery3 = from param in contextParameter.ParameterMenge
                                                      where param.Schluessel == optionen_query.FirstOrDefault().Standardparameter3
                                                      select param;

                        foreach (var cp in standardParameterQuery3)
                        {
                            this.lbl_Opt_Parameter3.Text = cp.Name + " in " + cp.Einheit;
                        }

                        this.lbl_Opt_Parameter3.Visible = true;
                        this.txt_Opt_Parameter3.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// User Control KlientVorgaben übergeben
        /// </summary>
        private UC_KlientVorgaben uc_KlientVorgabe;

        /// <summary>
        /// wird von UC_KlientVorgaben aufgerufen, um UC_KlientVorgaben zu übergeben
        /// </summary>
        /// <param name="uc_KlientVorgabe"></param>
        /// <returns></returns>
        public DialogResult ShowDialog(UC_KlientVorgaben uc_KlientVorgabe)
        {
            // Kept so that a successful save can tell this control which date to show; it stays
            // null when the dialog is opened another way.
            this.uc_KlientVorgabe = uc_KlientVorgabe;
            // Blocks until the form closes; the result is OK only after a completed save, and
            // Cancel for any other close.
            DialogResult result = base.ShowDialog();            
            return result;
        }

        // Mono validates every field when the dialog closes, the disabled optional ones too, whose
        // handlers need their Standardparameter (Windows validates none there): only enabled ones.
        public override bool ValidateChildren()
        {
            return ValidateChildren(ValidationConstraints.Enabled);
        }

        /// <summary>
        /// kontrolliert beim Speichern ob in Textfeldern noch Fehler sind
        /// </summary>
        /// <returns>gibt token zurück ob in Textfeldern noch Fehler sind</returns>
        private bool validiereControls()
        {
            // Only the form's direct children are checked, not controls nested inside the split
            // container. A copy is walked: under Mono, GetError adds an icon control to the form.
            foreach (Control c in Controls.Cast<Control>().ToList())
            {
                // GetError yields an empty string for a control without error, so any non-empty
                // text blocks saving. PAL errors are set on splitContainer1, a direct child, so
                // they are still found here although txt_PAL sits inside its panel.
                if (ep_StandardParams.GetError(c) != "")
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// speichert die Grunparameter ab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Speichern_Click(object sender, EventArgs e)
        {
            // Drops the time of day: a picker value at 14:37 becomes midnight of that day, so
            // every value from this dialog lands on the same Termin and wertEintragen can find
            // earlier entries for that day by equality.
            DateTime datum = Convert.ToDateTime(dp_Standard_Datum.Value.ToShortDateString());
            // Read once here; null when the user has no options row, which skips all optional
            // values and the WHR step.
            Anzeige_Option anzeige_optionen = (from optionen in this.contextParameter.Anzeige_OptionMenge
                                               where optionen.Benutzer_ID == this.klientContext.Benutzer_ID
                                               select optionen).FirstOrDefault();

            // With AutoValidate EnableAllowFocusChange an invalid field can lose focus while
            // keeping its error, so this check is what stops such values from reaching the
            // database.
            if (!validiereControls())
            {
                MessageBox.Show("Es sind Fehler bei der Eingabe vorhanden. Daten können nicht gespeichert werden.", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //Testen auf gültige Daten
            if (txt_Gewicht.Text != string.Empty) wertEintragen((ParEnum)101002, datum, Convert.ToDouble(txt_Gewicht.Text));
            else
            {
                // Weight is required; nothing has been staged yet when this returns.
                MessageBox.Show("Füllen Sie die Felder Körpergewicht und Körpergröße aus!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information);
                
                return;
            }
            // PAL is optional and an empty field is skipped; it uses the same parameter key as
            // txt_PAL_Validating.
            if (txt_PAL.Text != string.Empty) wertEintragen((ParEnum)101007, datum, Convert.ToDouble(txt_PAL.Text));

            if (txt_Groesse.Text != string.Empty) wertEintragen((ParEnum)101001, datum, Convert.ToDouble(txt_Groesse.Text));
            else
            {
                // Height is required too; weight and a non-empty PAL have already been added to
                // the context at this point and stay pending there when this returns.
                MessageBox.Show("Füllen Sie die Felder Körpergewicht und Körpergröße aus!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information);
               
                return;
            }

            //In der Datenbank Tabelle Anzeigeoption ermitteln, welche zusätzliche Parameter der User eingetragen will
            if (anzeige_optionen != null && anzeige_optionen.Standardparameter1 != null && !string.IsNullOrWhiteSpace( this.txt_Opt_Parameter1.Text))
            {
                wertEintragen((ParEnum)anzeige_optionen.Standardparameter1, datum, Convert.ToDouble(this.txt_Opt_Parameter1.Text));
            }
            if (anzeige_optionen != null && anzeige_optionen.Standardparameter2 != null && !string.IsNullOrWhiteSpace(this.txt_Opt_Parameter2.Text))
            {
                wertEintragen((ParEnum)anzeige_optionen.Standardparameter2, datum, Convert.ToDouble(this.txt_Opt_Parameter2.Text));
            }
            if (anzeige_optionen != null && anzeige_optionen.Standardparameter3 != null && !string.IsNullOrWhiteSpace(this.txt_Opt_Parameter3.Text))
            {
                wertEintragen((ParEnum)anzeige_optionen.Standardparameter3, datum, Convert.ToDouble(this.txt_Opt_Parameter3.Text));
            }

            //WHR testen
            var em = new ParEnum[] { ParEnum.P_Allg_Taille, ParEnum.P_Allg_Hüfte };
            // The ratio is only recomputed when at least one optional slot holding waist or hip
            // was filled in this time; weight or height alone never trigger it.
            if (anzeige_optionen != null &&
                ((anzeige_optionen.Standardparameter1 != null && em.Contains((ParEnum)anzeige_optionen.Standardparameter1) && !string.IsNullOrWhiteSpace(this.txt_Opt_Parameter1.Text)) ||
                (anzeige_optionen.Standardparameter2 != null && em.Contains((ParEnum)anzeige_optionen.Standardparameter2) && !string.IsNullOrWhiteSpace(this.txt_Opt_Parameter2.Text)) ||
                (anzeige_optionen.Standardparameter3 != null && em.Contains((ParEnum)anzeige_optionen.Standardparameter3) && !string.IsNullOrWhiteSpace(this.txt_Opt_Parameter3.Text))))
            {
                //Berechnen
                try
                {
                    // 0 marks a measurement not entered in this dialog; it is then looked up among
                    // the stored values below.
                    double tailleKlient = 0;
                    double huefteKlient = 0;

                    // If the same parameter is configured in several slots, a later slot
                    // overwrites the value taken from an earlier one.
                    if (!string.IsNullOrWhiteSpace(txt_Opt_Parameter1.Text))
                    {
                        if ((ParEnum)anzeige_optionen.Standardparameter1 == ParEnum.P_Allg_Taille)
                        {
                            tailleKlient = Convert.ToDouble(this.txt_Opt_Parameter1.Text);
                        }
                        else if ((ParEnum)anzeige_optionen.Standardparameter1 == ParEnum.P_Allg_Hüfte)
                        {
                            huefteKlient = Convert.ToDouble(this.txt_Opt_Parameter1.Text);
                        }
                    }
                    if (!string.IsNullOrWhiteSpace(txt_Opt_Parameter2.Text))
                    {
                        if ((ParEnum)anzeige_optionen.Standardparameter2 == ParEnum.P_Allg_Taille)
                        {
                            tailleKlient = Convert.ToDouble(this.txt_Opt_Parameter2.Text);
                        }
                        else if ((ParEnum)anzeige_optionen.Standardparameter2 == ParEnum.P_Allg_Hüfte)
                        {
                            huefteKlient = Convert.ToDouble(this.txt_Opt_Parameter2.Text);
                        }
                    }
                    if (!string.IsNullOrWhiteSpace(txt_Opt_Parameter3.Text))
                    {
                        if ((ParEnum)anzeige_optionen.Standardparameter3 == ParEnum.P_Allg_Taille)
                        {
                            tailleKlient = Convert.ToDouble(this.txt_Opt_Parameter3.Text);
                        }
                        else if ((ParEnum)anzeige_optionen.Standardparameter3 == ParEnum.P_Allg_Hüfte)
                        {
                            huefteKlient = Convert.ToDouble(this.txt_Opt_Parameter3.Text);
                        }
                    }

                    // Falls back to the client's most recent stored waist value dated on or before
                    // the chosen day.
                    if (tailleKlient == 0)
                    {
                        var query = (from param in this.contextParameter.Klient_TerminMenge.OfType<Klient_Parameter>()
                                     where  param.Kontakt_ID == this.klientContext.Kontakt_ID
                                            && param.Parameter.Schluessel == (int)ParEnum.P_Allg_Taille
                                            && param.Termin <= datum
                                     select param).OrderByDescending(param => param.Termin).FirstOrDefault();

                        // With no stored waist the value stays 0 and no ratio is written.
                        if (query != null)
                        {
                            var tailleAlt = query;
                            if (tailleAlt.Parameter_Wert.HasValue) tailleKlient = (double)tailleAlt.Parameter_Wert.Value;
                        }
                    }
                    // Same fallback for the hip value.
                    if (huefteKlient == 0)
                    {
                        var query = from param in this.contextParameter.Klient_TerminMenge.OfType<Klient_Parameter>() 
                                    where param.Kontakt_ID == this.klientContext.Kontakt_ID 
                                    && param.Parameter.Schluessel == (int)ParEnum.P_Allg_Hüfte 
                                    && param.Termin <= datum
                                    select param;

                        // Ordering by Termin descending makes FirstOrDefault pick the newest
                        // stored value.
                        var huefteAlt = query.OrderByDescending(param => param.Termin).FirstOrDefault();

                        if (huefteAlt != null)
                        {
                            if (huefteAlt.Parameter_Wert.HasValue) huefteKlient = (double)huefteAlt.Parameter_Wert.Value;
                        }
                    }


                    // Both values are needed; with either still 0 nothing is computed.
                    if (tailleKlient > 0 && huefteKlient > 0)
                    {
                        // Both inputs are positive here, so the result is never the 0 that
                        // rechneWHR returns for a zero input.
                        var WHR = rechneWHR(tailleKlient, huefteKlient);
                        // Staged for the same day as the other values and committed by the
                        // SaveChanges below.
                        wertEintragen(ParEnum.P_Allg_WHR, datum, WHR);

                        // Looks for a ratio stored after the chosen day; if one exists, the value
                        // just computed is not the latest.
                        var query = from param in this.contextParameter.Klient_TerminMenge.OfType<Klient_Parameter>() 
                                    where param.Kontakt_ID == this.klientContext.Kontakt_ID 
                                    && param.Parameter.Schluessel == (int)ParEnum.P_Allg_WHR
                                    && param.Termin > datum
                                    select param;
                        var whrTest = query.FirstOrDefault();

                        // Only when no later ratio exists does the in-memory table take the new
                        // value, so it keeps showing the most recent one. The cast requires
                        // ParaTab to be a Dictionary<ParEnum, object> at runtime; otherwise the
                        // catch below ends the save.
                        if (whrTest == null)
                        {
                            ((Dictionary<ParEnum, object>)klientContext.ParaTab)[ParEnum.P_Allg_WHR] = WHR;
                        }
                    }
                }
                catch (Exception error)
                {
                    // Any failure in this block, including a text that does not parse, aborts the
                    // whole save; values already staged remain in the context uncommitted.
                    BrivoFen.TelrobexLogger.showMessage(error.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information, error);
                    return;
                }
            }


            // SaveChanges commits every row staged above in one call; the steps after it run only
            // when it succeeds.
            try
            {
                //Änderungen im Formular auf den Client und in die Datenbank übernehmen.
                this.contextParameter.SaveChanges();
                // Refills the client's parameter table from the context after the commit; the
                // field copy is then taken from klientContext.ParaTab.
                TELROBEX.ALLEVIO.Lib.Klientenparameter.fuelleParameterTabelle(this.contextParameter, this.klientContext);
                this.paramTabelle = this.klientContext.ParaTab;
                
                //Den Klientenvorgaben sagen, welches Datum angezeigt werden soll 
                if (uc_KlientVorgabe != null)
                {
                    // Makes the client-defaults control show the day just saved.
                    uc_KlientVorgabe.Datum = datum;
                }

                // Avoids a duplicate entry if the list already holds the parameter flag.
                if (!aktualisierungen.Contains(Aktualisieren.Parameter))
                {
                    aktualisierungen.Add(Aktualisieren.Parameter);
                }

                // The caller must set this delegate to a method taking the form and the list; when
                // it is null or throws, the catch below reports an error although the data are
                // already committed, and the dialog stays open.
                this.aktualisiereSeiteFunctionPointer.DynamicInvoke(this, aktualisierungen);
            }
            catch (Exception error)
            {
                BrivoFen.TelrobexLogger.showMessage("Beim Speichern der Parameter ist ein Fehler aufgetreten", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning, error);
                return;
            }

            // Setting OK before Close is what ShowDialog hands back to the caller.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Ein Aktuellste Parameterwert wird in Tabelle(wenn er noch nicht existiert) oder in Db, Klient_Termin-Tabelle unter Parameter geschrieben
        /// </summary>
        /// <param name="parameterSchluessel"></param>
        /// <param name="datum"></param>
        /// <param name="wert"></param>
        private void wertEintragen(ParEnum parameterSchluessel, DateTime datum, double wert)
        {
            try
            {
                // The parameter definition must exist; without it the value is dropped with a
                // message and the caller carries on.
                var param = (from p in this.contextParameter.ParameterMenge where p.Schluessel == (int)parameterSchluessel select p).FirstOrDefault();
                if (param == null)
                {
                    BrivoFen.TelrobexLogger.showMessage("Beim Anlegen des Parameters trat ein Fehler auf. Parameter existiert nicht.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information, null);
                    return;
                }

                // One row per client, parameter and day: equality on Termin works because the
                // callers pass a date with no time part.
                var query = from param1 in this.contextParameter.Klient_TerminMenge.OfType<Klient_Parameter>()
                            where param1.Kontakt_ID == this.klientContext.Kontakt_ID
                            && param1.Parameter.Schluessel == (int)parameterSchluessel
                            && param1.Termin == datum
                            select param1;

                var fertilitaet = query.FirstOrDefault();
                // An existing row for that day is overwritten, so saving twice on one day keeps
                // the last value instead of adding a second row.
                if (fertilitaet != null)
                {
                    fertilitaet.Parameter_Wert = wert;
                }
                else
                {
                    // The new row is linked to the parameter entity found above and becomes a
                    // database row only at SaveChanges.
                    Klient_Parameter neuerWert = new Klient_Parameter()
                    {
                        Kontakt_ID = this.klientContext.Kontakt_ID,
                        Freitext = string.Empty,
                        Parameter = param,
                        Termin = datum,
                        Parameter_Wert = wert
                    };
                    this.contextParameter.Klient_TerminMenge.AddObject(neuerWert);
                }
            }
            catch (Exception error)
            {
                // The error is shown but not passed on, so the caller continues and may still
                // commit the other values.
                BrivoFen.TelrobexLogger.showMessage("Beim Anlegen des Parameters trat ein Fehler auf.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Information, error);
            }
        }

        /// <summary>
        /// liefert den tagesabstand zwischen 2 Datumswerten zurück
        /// </summary>
        /// <param name="ursprung"></param>
        /// <param name="vergleich"></param>
        /// <returns></returns>
        private int tagesabstand(DateTime ursprung, DateTime vergleich)
        {
            // Whole days only: TimeSpan.Days truncates, so 36 hours give 1, and the result is
            // negative when vergleich lies before ursprung.
            TimeSpan interval = vergleich - ursprung;
            return interval.Days;
        }

        /// <summary>
        /// Berechnung WHR
        /// </summary>
        /// <param name="taille"></param>
        /// <param name="huefte"></param>
        /// <returns></returns>
        private double rechneWHR(double taille, double huefte)
        {
            double whr = 0;
            // Returns 0 when either measure is 0, avoiding a division by zero.
            if (huefte != 0 && taille != 0)
            {
                whr = taille / huefte;
                // Example: 80 / 100 gives 0.8; 85 / 97 gives 0.876... and is rounded to 0.88.
                whr = Math.Round(whr, 2);
            }
            return whr;
        }

        /// <summary>
        /// Formular wird ohne änderungen geschlossen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Abbrechen_Click(object sender, EventArgs e)
        {
            // Asks first; on No the dialog stays open with its entries. The constructor set this
            // button's DialogResult to None, so only this Close ends the dialog.
            DialogResult result = MessageBox.Show("Möchten Sie die Eingabe wirklich abbrechen?", "Warnung", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (result == DialogResult.Yes)
            {
                // Close on a modal form without a DialogResult ends ShowDialog with Cancel;
                // SaveChanges is not called.
                this.Close();
            }
        }

        /// <summary>
        /// kontrolliert die Eingabe des Körpergewichtes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Gewicht_Validating(object sender, CancelEventArgs e)
        {
            // Uses the same parameter key as the weight value written when saving.
            int schluessel = 101002;

            Control c = (Control)sender;
            // An empty field clears its error here; that the field is required is checked only
            // when saving.
            if (c.Text != string.Empty)
            {
                double wert = 0;
                // Double.TryParse uses the current culture, so the accepted decimal separator
                // depends on the system settings.
                if (Double.TryParse(c.Text, out wert))
                {

                    var query = from gew in this.contextParameter.ParameterMenge where gew.Schluessel == schluessel select gew;
                    var xxx = query.FirstOrDefault();
                    // Rounds to the decimal places stored for the parameter; the lookup needs that
                    // parameter row and its Nachkommastellen value to exist. Example: with 1
                    // decimal place, 72.46 becomes 72.5.
                    wert = Math.Round(wert, (int)xxx.Nachkommastellen.Value);
                    // The rounded value is written back, so the text that is saved is exactly the
                    // value that was range-checked.
                    c.Text = wert.ToString();
                    // The range check for this key is done by the library; a failing value keeps
                    // its text but gets an error and cancels.
                    if (TELROBEX.ALLEVIO.Lib.Validierung.validiereParameter(schluessel, wert))
                    {
                        ep_StandardParams.SetError(c, string.Empty);
                    }
                    else
                    {
                        ep_StandardParams.SetError(c, "Der angegebene Wert liegt nicht im gültigen Bereich.");
                        // With AutoValidate EnableAllowFocusChange focus may still move on after
                        // Cancel; the recorded error is what blocks saving.
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    ep_StandardParams.SetError(c, "Die Eingabe besitzt kein gültiges Format.");
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                ep_StandardParams.SetError(c, string.Empty);
            }
        }

        /// <summary>
        /// kontrolliert die Eingabe der Körpergröße
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Groesse_Validating(object sender, CancelEventArgs e)
        {
            // Same steps as the weight check, with the height key that saving uses.
            int schluessel = 101001;

            Control c = (Control)sender;
            if (c.Text != string.Empty)
            {
                double wert = 0;
                if (Double.TryParse(c.Text, out wert))
                {
                    var query = from gr in this.contextParameter.ParameterMenge where gr.Schluessel == schluessel select gr;
                    var xxx = query.FirstOrDefault();
                    wert = Math.Round(wert, (int)xxx.Nachkommastellen.Value);
                    c.Text = wert.ToString();
                    if (TELROBEX.ALLEVIO.Lib.Validierung.validiereParameter(schluessel, wert))
                    {
                        ep_StandardParams.SetError(c, string.Empty);
                    }
                    else
                    {
                        ep_StandardParams.SetError(c, "Der angegebene Wert liegt nicht im gültigen Bereich.");
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    ep_StandardParams.SetError(c, "Die Eingabe besitzt kein gültiges Format.");
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                ep_StandardParams.SetError(c, string.Empty);
            }
        }

        /// <summary>
        /// kontrolliert die Eingabe des PALs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_PAL_Validating(object sender, CancelEventArgs e)
        {
            // Same steps as the weight check, with the PAL key.
            int schluessel = 101007;

            Control c = (Control)sender;
            if (c.Text != string.Empty)
            {
                double wert = 0;
                if (Double.TryParse(c.Text, out wert))
                {
                    var query = from pal in this.contextParameter.ParameterMenge where pal.Schluessel == schluessel select pal;
                    var xxx = query.FirstOrDefault();
                    wert = Math.Round(wert, (int)xxx.Nachkommastellen.Value);
                    c.Text = wert.ToString();
                    if (TELROBEX.ALLEVIO.Lib.Validierung.validiereParameter(schluessel, wert))
                    {
                        // Errors go to splitContainer1 rather than the text box, because the box
                        // sits inside the split panel and validiereControls only inspects the
                        // form's direct children.
                        ep_StandardParams.SetError(this.splitContainer1, string.Empty);
                    }
                    else
                    {
                        ep_StandardParams.SetError(this.splitContainer1, "Der angegebene Wert liegt nicht im gültigen Bereich.");
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    ep_StandardParams.SetError(this.splitContainer1, "Die Eingabe besitzt kein gültiges Format.");
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                ep_StandardParams.SetError(this.splitContainer1, string.Empty);
            }
        }

        /// <summary>
        /// kontrolliert die Eingabe im 1 optionalem Parameter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Opt_Parameter1_Validating(object sender, CancelEventArgs e)
        {
            // Re-reads the options row on each validation; the field is enabled only when the
            // first slot has a key, and only enabled fields are validated through
            // ValidateChildren.
            var anzeige_optionen = (from optionen in this.contextParameter.Anzeige_OptionMenge
                                    where optionen.Benutzer_ID == this.klientContext.Benutzer_ID
                                    select optionen).FirstOrDefault();

            // The cast needs a non-null key; the parameter found through it supplies the decimal
            // places and the range check.
            int schluessel = (int)anzeige_optionen.Standardparameter1;

            Control c = (Control)sender;
            if (c.Text != string.Empty)
            {
                double wert = 0;
                if (Double.TryParse(c.Text, out wert))
                {
                    var query = from opt1 in this.contextParameter.ParameterMenge where opt1.Schluessel == schluessel select opt1;
                    var xxx = query.FirstOrDefault();
                    wert = Math.Round(wert, (int)xxx.Nachkommastellen.Value);
                    c.Text = wert.ToString();
                    if (TELROBEX.ALLEVIO.Lib.Validierung.validiereParameter(schluessel, wert))
                    {
                        ep_StandardParams.SetError(c, string.Empty);
                    }
                    else
                    {
                        ep_StandardParams.SetError(c, "Der angegebene Wert liegt nicht im gültigen Bereich.");
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    ep_StandardParams.SetError(c, "Die Eingabe besitzt kein gültiges Format.");
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                ep_StandardParams.SetError(c, string.Empty);
            }
        }

        /// <summary>
        /// kontrolliert die Eingabe im 2. optionalem Parameter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Opt_Parameter2_Validating(object sender, CancelEventArgs e)
        {
            // Same as the first optional field, for the second slot.
            var anzeige_optionen = (from optionen in this.contextParameter.Anzeige_OptionMenge
                                    where optionen.Benutzer_ID == this.klientContext.Benutzer_ID
                                    select optionen).FirstOrDefault();

            int schluessel = (int)anzeige_optionen.Standardparameter2;

            Control c = (Control)sender;
            if (c.Text != string.Empty)
            {
                double wert = 0;
                if (Double.TryParse(c.Text, out wert))
                {
                    var query = from opt2 in this.contextParameter.ParameterMenge where opt2.Schluessel == schluessel select opt2;
                    var xxx = query.FirstOrDefault();
                    wert = Math.Round(wert, (int)xxx.Nachkommastellen.Value);
                    c.Text = wert.ToString();
                    if (TELROBEX.ALLEVIO.Lib.Validierung.validiereParameter(schluessel, wert))
                    {
                        ep_StandardParams.SetError(c, string.Empty);
                    }
                    else
                    {
                        ep_StandardParams.SetError(c, "Der angegebene Wert liegt nicht im gültigen Bereich.");
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    ep_StandardParams.SetError(c, "Die Eingabe besitzt kein gültiges Format.");
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                ep_StandardParams.SetError(c, string.Empty);
            }
        }

        /// <summary>
        /// kontrolliert die Eingabe im 3. optionalem Parameter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Opt_Parameter3_Validating(object sender, CancelEventArgs e)
        {
            // Same as the first optional field, for the third slot.
            var anzeige_optionen = (from optionen in this.contextParameter.Anzeige_OptionMenge
                                    where optionen.Benutzer_ID == this.klientContext.Benutzer_ID
                                    select optionen).FirstOrDefault();

            int schluessel = (int)anzeige_optionen.Standardparameter3;

            Control c = (Control)sender;
            if (c.Text != string.Empty)
            {
                double wert = 0;
                if (Double.TryParse(c.Text, out wert))
                {
                    var query = from opt3 in this.contextParameter.ParameterMenge where opt3.Schluessel == schluessel select opt3;
                    var xxx = query.FirstOrDefault();
                    wert = Math.Round(wert, (int)xxx.Nachkommastellen.Value);
                    c.Text = wert.ToString();
                    if (TELROBEX.ALLEVIO.Lib.Validierung.validiereParameter(schluessel, wert))
                    {
                        ep_StandardParams.SetError(c, string.Empty);
                    }
                    else
                    {
                        ep_StandardParams.SetError(c, "Der angegebene Wert liegt nicht im gültigen Bereich.");
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    ep_StandardParams.SetError(c, "Die Eingabe besitzt kein gültiges Format.");
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                ep_StandardParams.SetError(c, string.Empty);
            }
        }

        /// <summary>
        /// bei Betreten des Buttons wird die Validierung aller Textfelder ausgestellt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Abbrechen_MouseEnter(object sender, EventArgs e)
        {
            // Switching off CausesValidation on the fields while the pointer is over Abbrechen
            // keeps their Validating handlers from running when a click there takes focus away, so
            // an invalid entry does not hold the user back. The date picker is left out.
            txt_Gewicht.CausesValidation = false;
            txt_Groesse.CausesValidation = false;
            txt_PAL.CausesValidation = false;
            txt_Opt_Parameter1.CausesValidation = false;
            txt_Opt_Parameter2.CausesValidation = false;
            txt_Opt_Parameter3.CausesValidation = false;
        }

        /// <summary>
        /// bei Verlassen des Buttons wird die Validierung aller Textfelder wieder eingestellt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Abbrechen_MouseLeave(object sender, EventArgs e)
        {
            // Restores validation once the pointer leaves, so moving between fields is checked
            // again.
            txt_Gewicht.CausesValidation = true;
            txt_Groesse.CausesValidation = true;
            txt_PAL.CausesValidation = true;
            txt_Opt_Parameter1.CausesValidation = true;
            txt_Opt_Parameter2.CausesValidation = true;
            txt_Opt_Parameter3.CausesValidation = true;
        }

        /// <summary>
        /// Form kann nur durch den Benutzer geschlossen werden
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grundparameter_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Close calls made by this form's own buttons count as user closing and pass; closes
            // for other reasons, such as a shutdown, are cancelled.
            if (e.CloseReason != CloseReason.UserClosing)
            {
                e.Cancel = true;
                return;
            }
        }
        private void dp_Standard_Datum_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Also called directly from Load with a fresh CancelEventArgs, whose Cancel is then
        /// ignored; that call runs before Load enables the optional fields.
        /// </summary>
        private void dp_Standard_Datum_Validating(object sender, CancelEventArgs e)
        {
            //Überprüft das eingegebene Datum auf gültigkeit.
            if (Convert.ToDateTime(dp_Standard_Datum.Value.ToShortDateString()) <= DateTime.Today)
            {
                // A local table, separate from the field of the same name; it only receives the
                // computed age.
                ParameterTabelle paramTabelle = new ParameterTabelle();
                var query2 = from k in this.contextParameter.KontaktMenge.OfType<Klient>() where k.Kontakt_ID == this.klientContext.Kontakt_ID select k;
                // With no matching client, klient is null and reading Geburtstag inside the try
                // throws, which shows as an error on the date picker.
                Klient klient = query2.FirstOrDefault();

                // Dates before 1900 skip the age calculation and leave the PAL layout and the
                // picker's error as they were.
                if (this.dp_Standard_Datum.Value.Year >= 1900)
                {
                    try
                    {
                        // Computes the age at the chosen date into the local table.
                        TELROBEX.ALLEVIO.Lib.Formeln.berechnenAlter(klient.Geburtstag, this.dp_Standard_Datum.Value, ref paramTabelle);

                        // Under one year: panel 1 with the PAL box collapses and the empty panel 2
                        // shows, so no PAL value can be entered, and the label is hidden too.
                        if ((int)paramTabelle[ParEnum.P_Allg_Alter_Jahr] < 1)
                        {
                            this.istKind = true;
                            this.splitContainer1.Panel1Collapsed = true;
                            this.splitContainer1.Panel2Collapsed = false;
                            this.lbl_PAL.Visible = false;
                        }
                        else
                        {
                            // One year or older: the panel with the PAL box is shown again.
                            this.istKind = false;
                            this.splitContainer1.Panel2Collapsed = true;
                            this.splitContainer1.Panel1Collapsed = false;
                        }

                        ep_StandardParams.SetError(this.dp_Standard_Datum, string.Empty);
                    }
                    catch (Exception ex)
                    {
                        // Any failure in the age calculation becomes the picker's error text,
                        // which blocks saving through validiereControls.
                        ep_StandardParams.SetError(dp_Standard_Datum, ex.Message);
                        e.Cancel = true;
                    }
                }
            }
            else
            {
                // Only the date part is compared with today, so any time today passes and a later
                // day is rejected.
                ep_StandardParams.SetError(dp_Standard_Datum, "Es können keine Einträge gemacht werden, die in der Zukunft liegen.");
                e.Cancel = true;
            }
        }
    }
}

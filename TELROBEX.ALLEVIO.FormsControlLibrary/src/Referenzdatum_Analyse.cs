/*
 * Shows a modal dialog for choosing a reference date, either today's date shown in lbl_Aktuell or
 * a date from the picker dp_Bezug. Both ShowDialog overloads preset the picker from the caller's
 * date, run the base modal loop, then write the chosen date back through the ref parameter
 * whichever button closed the dialog. One overload also loads reference values for that date,
 * using the data context and client given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class Referenzdatum_Analyse : Form
    {


        #region Variablen

        ALLEVIO_SQL_DatabaseEntities contextReferenz;
        KlientContext klientContext;

        public int anzahltage = 0;

        #endregion

        #region Konstruktor & Destruktor


        public Referenzdatum_Analyse(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientContext)
        {
            InitializeComponent();

            this.contextReferenz = context;
            this.klientContext = klientContext;
        }
        #endregion

        #region funktionen

        public DialogResult ShowDialog(ref Dictionary<string, double> refernzwerte, ref DateTime bezugsdatum)
        {
        
            lbl_Aktuell.Text = DateTime.Today.ToShortDateString();
            dp_Bezug.Value = bezugsdatum;

            // Blocks until the form closes; rb_Eigen starts checked, so the picker date is used
            // unless the user selects rb_Aktuell.
            DialogResult ergebnis = base.ShowDialog();

            DateTime datum;

            if (rb_Aktuell.Checked == true)
            {
                datum = Convert.ToDateTime(lbl_Aktuell.Text);
            }
            else
            {
                // Formatting to a short date and parsing back drops the time of day, so a picker
                // value of 14:30 on some day becomes midnight of that day.
                datum = Convert.ToDateTime(dp_Bezug.Value.ToShortDateString());
            }
            // The date goes in by ref, so the date handed back to the caller is whatever
            // gibReferenzwerte leaves in it.
            refernzwerte = Klientenparameter.gibReferenzwerte(contextReferenz, klientContext, ref datum);
            bezugsdatum = datum;
  

            return ergebnis;
        }
        /// <summary>
        /// Same date selection as the overload above, without loading reference values.
        /// </summary>
        public DialogResult ShowDialog(ref DateTime bezugsdatum)
        {
            
            lbl_Aktuell.Text = DateTime.Today.ToShortDateString();
            dp_Bezug.Value = bezugsdatum;

            DialogResult ergebnis = base.ShowDialog();

            DateTime datum;

            if (rb_Aktuell.Checked == true)
            {
                datum = Convert.ToDateTime(lbl_Aktuell.Text);
            }
            else
            {
                datum = Convert.ToDateTime(dp_Bezug.Value.ToShortDateString());
            }

            bezugsdatum = datum;
            return ergebnis;
        }

        #endregion
        #region Eventhandler
     
        private void btnUebernehmen_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void autoFormat(double referenzWert, double istWert, string einheit, out string referenzString, out string istString)
        {
            string zahlenFormat = string.Empty;
            double faktor;
            // AutoFormat picks a scale factor and format string from the reference value and unit;
            // both strings use them, so they are scaled alike.
            TelrobexFormat.AutoFormat(referenzWert, einheit, out faktor, out zahlenFormat);

            referenzString = string.Format(zahlenFormat, referenzWert * faktor);
            istString = string.Format(zahlenFormat, istWert * faktor);
        }

        private DateTime GetFirstDayOfWeek(DateTime dateTime)
        {
            // Steps back one day at a time until Monday, so a Thursday goes back three days; a
            // Monday is returned unchanged, with the time dropped.
            while (dateTime.DayOfWeek != DayOfWeek.Monday)
            {
                dateTime = dateTime.Subtract(new TimeSpan(1, 0, 0, 0));
            }
            return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day);
        }

        private DateTime GetLastDayOfWeek(DateTime dateTime)
        {
            // Steps forward to Sunday; a Sunday input is returned unchanged.
            while (dateTime.DayOfWeek != DayOfWeek.Sunday)
            {
                dateTime = dateTime.AddDays(1);
            }
            return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day);
        }
        #endregion

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            // Escape also ends up here, because btn_Cancel is the form's CancelButton.
            this.DialogResult = DialogResult.Cancel;
        }

    }
}

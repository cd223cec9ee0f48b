/*
 * Part of the food-intake protocol control. It fills a template row's weekday columns with stored
 * daily quantities and a running sum, and clears those columns again. It also prints the grid,
 * routes pasted clipboard data to the insert methods, and turns the protocol into a menu plan
 * through a dialog. All of this works on shared instance state: the grid gv_Verzehrprotokoll, the
 * entity context contextVerzehrsprotokoll, klientContext and the week bounds VP_WochenAnfang and
 * VP_WochenEnde.
 */
namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using System.Data.Entity.Core.Objects;
    using DbAccess = TELROBEX.ALLEVIO.DB_Access;
    using Lib = TELROBEX.ALLEVIO.Lib;

    public partial class UC_Verzehrsprotokoll : UC_Vorlage
    {
        /// <summary>
        /// Writes each stored value of the template vorlageId into the Mo–So cell for its date,
        /// converted to portions when rb_proPortion is checked, and puts the running total in
        /// Summe1. Every value goes into the single grid row given by the first matching template
        /// entry.
        /// </summary>
        private void insert_eigene_lmwerte_in_wochentagecells(IQueryable<DbAccess.VP_Vorlage> vorlage, int vorlageId)
        {
            //Zelle Summe31() mit Tagespezifischen Werten füllen
            var vpVorlage = from l in vorlage.OfType<DbAccess.VP_Vorlage_LM_Temp>()
                            where l.Klient_Vorlage_ID == vorlageId
                            select l;
            // Position counts from one while grid rows count from zero, so Position 3 selects row
            // index 2.
            int gridPos = vpVorlage.FirstOrDefault().Position - 1;
            // Every entry passed the filter on vorlageId, so after the loop this holds vorlageId
            // whenever an entry exists.
            int klient_vorlage_id = 0;
            foreach (DbAccess.VP_Vorlage_LM_Temp v in vpVorlage)
            {
                klient_vorlage_id = v.Klient_Vorlage_ID;
            }

            var vpVorlageWerte = from l in contextVerzehrsprotokoll.VP_Vorlage_LM_Temp_Werte
                                 where l.Klient_Vorlage_ID == klient_vorlage_id
                                 select l;

            // Shared by all values of the row; Summe1 is rewritten after each value, so the last
            // pass leaves the total of all in-week values.
            double? summeTag = 0;
            foreach (DbAccess.VP_Vorlage_LM_Temp_Werte vw in vpVorlageWerte)
            {
                double? lmMenge = 0;
                DataGridViewRow dgRowOfEachLM = gv_Verzehrprotokoll.Rows[gridPos];
                // Comment rows carry no portion text, so their quantity becomes null instead of
                // being parsed.
                bool result = istKommentar(dgRowOfEachLM);//kommentar row erkennen

                //BKZ LM Insert
                if (!result)
                { 
                string string_helper = gv_Verzehrprotokoll.Rows[gridPos].Cells[this.Portion.Index].Value.ToString();
                // The portion text is cut at parentheses and then at 'g', keeping the leading
                // number; for example "150g (1 Stück)" gives "150g " and then "150".
                string[] array_portion_wert = Convert.ToString(string_helper).Split('(', ')');
                string[] array_portion_gramm = array_portion_wert[0].Split('g');
                string portion_value = array_portion_gramm[0];

                double dValue;
                // An unparsable portion leaves dValue at 0, which later makes the raw quantity be
                // used instead of a division.
                double.TryParse(portion_value, out dValue);

                lmMenge = dValue;
                }
                else
                {
                    lmMenge = null;
                }


                // Per-portion display divides the stored amount by the portion grams and rounds to
                // one decimal: 300 with a 150 g portion shows 2.
                if (rb_proPortion.Checked == true && lmMenge != 0)
                {
                    lmMenge = Math.Round(Convert.ToDouble((vw.Menge / lmMenge)), 1);
                }
                else
                {
                    // Used when showing absolute amounts and when the portion parsed as 0, which
                    // avoids dividing by zero.
                    lmMenge = Convert.ToDouble(vw.Menge);
                }


                // Whole days from the week start pick the column: a date two days after
                // VP_WochenAnfang lands in Mo.Index + 2. This relies on Mo through So being
                // adjacent columns.
                TimeSpan diff = vw.Datum - VP_WochenAnfang.AddDays(0);

                int vpVorlageWerteTag = diff.Days;

                //setze Wert für jeden Tag in Spalte Mo - So
                if ((vpVorlageWerteTag >= 0) && (vpVorlageWerteTag <= 6))
                {
                    // Values dated outside the seven days are neither shown nor added to the sum.
                    DataGridViewCell cell = gv_Verzehrprotokoll.Rows[gridPos].Cells[this.Mo.Index + vpVorlageWerteTag];
                    cell.Value = lmMenge.ToString();
                    summeTag += lmMenge;
                }


                //setze summe in Spalte Summe1()
                if (summeTag == 0 && summeTag != null)
                {
                    // A zero total is shown as an empty cell rather than 0.
                    gv_Verzehrprotokoll.Rows[gridPos].Cells[this.Summe1.Index].Value = "";
                }
                else
                {
                    gv_Verzehrprotokoll.Rows[gridPos].Cells[this.Summe1.Index].Value = summeTag;
                }
            }
        }

        /// <summary>
        /// Empties the Mo–So cells and Summe1 of every row, so the week can be refilled without old
        /// values remaining.
        /// </summary>
        private void clearVerzehrteMengeInWochentageCells()
        {
            foreach (DataGridViewRow studentRow in gv_Verzehrprotokoll.Rows)
            {
                for (int i = this.Mo.Index; i <= this.So.Index; i++)
                {
                    if (studentRow.Cells[i].Value != null)
                    {
                        // && binds tighter than ||, so a cell is cleared when it holds a non-blank
                        // string or any double; values of other types stay.
                        if (studentRow.Cells[i].Value.GetType() == typeof(String)
                            && !string.IsNullOrWhiteSpace((string)studentRow.Cells[i].Value)
                            || studentRow.Cells[i].Value.GetType() == typeof(double))
                        {
                            studentRow.Cells[i].Value = null;
                        }
                    }
                }
                if (studentRow.Cells[this.Summe1.Index].Value != null)
                {
                    studentRow.Cells[this.Summe1.Index].Value = null;
                }
            }
        }

         /// <summary>
        /// Druckt den dataGridView des Verzehrprotokoll.
        /// </summary>
        public void printGridview()
        {
            ObjectQuery<DbAccess.Klient> klients = contextVerzehrsprotokoll.KontaktMenge.OfType<DbAccess.Klient>();

            // First throws if no Klient with the current contact ID exists, so printing stops
            // before the preview opens.
            DbAccess.Klient klient = klients.Where(k => k.Kontakt_ID == klientContext.Kontakt_ID).First();

            List<String> _oSpalten = new List<String>();
            _oSpalten.Add("istAktiv");

        
            DGVPrinterHelper.DGVPrinter _oPrinter = new DGVPrinterHelper.DGVPrinter();

            _oPrinter.SubTitleAlignment = StringAlignment.Near;
            _oPrinter.FooterAlignment = StringAlignment.Center;
            // The subtitle puts the client name, a blank line, then the calendar week and its
            // start and end dates.
            _oPrinter.SubTitle = "Verzehrprotokoll: " + klient.Vorname + " " + klient.Nachname + Environment.NewLine + Environment.NewLine + 
                                "Kalenderwoche: " + kalenderWoche 
                                + " von " + VP_WochenAnfang.ToShortDateString() + " bis " + VP_WochenEnde.ToShortDateString();

            _oPrinter.PreviewDialogIcon = TELROBEX.ALLEVIO.FormsControlLibrary.Properties.Resources.TELROBEX;
            _oPrinter.SubTitleFormatFlags = StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            _oPrinter.PageNumbers = true;
            _oPrinter.PageNumberInHeader = false;
            _oPrinter.PorportionalColumns = true;
            _oPrinter.HeaderCellAlignment = StringAlignment.Near;
            _oPrinter.Footer = "SolriNix";
            _oPrinter.FooterSpacing = 15;

            // All printer settings must be assigned before this call, which builds the preview
            // from the grid's current contents.
            _oPrinter.PrintPreviewDataGridView(gv_Verzehrprotokoll);

        }
        /// <summary>
        /// Inserts pasted content by checking clipboard formats. A collection is unwrapped first,
        /// then a single universal object is handled. After that, an else-if chain covers food ID
        /// lists, grid rows, special rows and a bare Int32. The first two checks stand apart from
        /// the chain, so data carrying several formats can cause several inserts.
        /// </summary>
        public override void einfuegen_DataObject(System.Windows.Forms.DataObject dataObject)
        {
            //UniversalCopyPasteObjects loop
            if (dataObject.GetDataPresent(typeof(TELROBEX.ALLEVIO.Lib.UniversalCopyPasteObjects).ToString(), false))
            {
                TELROBEX.ALLEVIO.Lib.UniversalCopyPasteObjects universalCopyPasteObjects = (TELROBEX.ALLEVIO.Lib.UniversalCopyPasteObjects)dataObject.GetData(typeof(TELROBEX.ALLEVIO.Lib.UniversalCopyPasteObjects));
                foreach (TELROBEX.ALLEVIO.Lib.UniversalCopyPasteObject universalCopyPasteObject in universalCopyPasteObjects)
                {
                    // Each item is wrapped in its own DataObject and passed back in, where the
                    // single-object branch below handles it.
                    this.einfuegen_DataObject(new DataObject(universalCopyPasteObject));
                }
            }
            //UniversalCopyPasteObject
            if (dataObject.GetDataPresent(typeof(TELROBEX.ALLEVIO.Lib.UniversalCopyPasteObject).ToString(), false))
            {
                // Typ_ID selects the insert: 1 plain food, 2 food with an override entry, 3 a
                // heading taken from bezeichnung; other values insert nothing.
                switch (((TELROBEX.ALLEVIO.Lib.UniversalCopyPasteObject)dataObject.GetData(typeof(TELROBEX.ALLEVIO.Lib.UniversalCopyPasteObject))).Typ_ID.Value)
                {
                    case 1:  //Lebensmittel ohne Override
                        this.einfuegenLebensmittel(((TELROBEX.ALLEVIO.Lib.UniversalCopyPasteObject)dataObject.GetData(typeof(TELROBEX.ALLEVIO.Lib.UniversalCopyPasteObject))).Lm_ID);
                        break;
                    case 2:  //Lebensmittel mit Override
                        int portion;
                        // Pasted override foods are always inserted with portion 0.
                        portion = 0;
                        this.einfuegenLebensmittelOverride(((TELROBEX.ALLEVIO.Lib.UniversalCopyPasteObject)dataObject.GetData(typeof(TELROBEX.ALLEVIO.Lib.UniversalCopyPasteObject))).Lm_ID, ((TELROBEX.ALLEVIO.Lib.UniversalCopyPasteObject)dataObject.GetData(typeof(TELROBEX.ALLEVIO.Lib.UniversalCopyPasteObject))).Lmo_ID, portion);
                        break;
                    case 3:  //Ueberschrift
                        this.einfuegenUeberschrift(((TELROBEX.ALLEVIO.Lib.UniversalCopyPasteObject)dataObject.GetData(typeof(TELROBEX.ALLEVIO.Lib.UniversalCopyPasteObject))).bezeichnung);
                        break;
                    default:
                        break;
                }
            }

            if (dataObject.GetDataPresent(typeof(TELROBEX.ALLEVIO.Lib.CopyPasteObjects.Lebensmittel).ToString(), false))
            {
                // The payload is enumerated as a list of food IDs, each inserted in list order.
                foreach (Int32 CopyPasteObjectsLMID in (List<Int32>)(TELROBEX.ALLEVIO.Lib.CopyPasteObjects.Lebensmittel)dataObject.GetData(typeof(TELROBEX.ALLEVIO.Lib.CopyPasteObjects.Lebensmittel)))
                {
                    this.einfuegenLebensmittel(CopyPasteObjectsLMID);
                }
            }
            else if (dataObject.GetDataPresent(typeof(System.Windows.Forms.DataGridViewRow).ToString(), false))
            {
                // Grid rows are accepted without inserting anything; matching here also keeps the
                // later formats from being tried.
                ;//z.B. vom Typ: DataGridViewRow
            }
            else if (dataObject.GetDataPresent(typeof(TELROBEX.ALLEVIO.Lib.Sonderzeile).ToString(), false))
            {
                TELROBEX.ALLEVIO.Lib.Sonderzeile sonderzeile = (TELROBEX.ALLEVIO.Lib.Sonderzeile)dataObject.GetData(typeof(TELROBEX.ALLEVIO.Lib.Sonderzeile));
                // Only a special row of type Ueberschrift inserts something, and its heading
                // starts with empty text.
                if (sonderzeile.Zeilentyp.ToString() == "Ueberschrift") this.einfuegenUeberschrift(string.Empty);
            }
            else if (dataObject.GetDataPresent(typeof(System.Int32).ToString(), false))
            {
                // A bare integer is treated as a single food ID.
                this.einfuegenLebensmittel((Int32)dataObject.GetData(typeof(System.Int32)));
            }
        }

        /// <summary>
        /// Asks in a dialog for the period and target meal, then builds a menu plan from the
        /// protocol. Returns true only when the dialog ends with OK and the plan is created. A
        /// cancelled dialog returns false silently, while a failed creation shows a warning first.
        /// </summary>
        public bool verzehrZuSpeisenplan()
        {
            // Convert.ToDateTime throws if the text fields do not hold a parsable date.
            DateTime wochenAnfang_temp = Convert.ToDateTime(txtWochenanfang.Text);
            DateTime verzehrprotokoll_datum_temp = Convert.ToDateTime(dpVP.Text);

            int vorlageHauptmahlzeitsIds;
            int vorlage_mahlzeit_id = 0;
            string kommentar;

            // The dialog may change both dates through ref and supplies the meal IDs and comment
            // that are passed on unchanged.
            DialogResult newDialogResult = Verzehrprotokoll_Zu_SpeisenplanZeitraum.ShowDialog(
                contextVerzehrsprotokoll, klientContext, ref wochenAnfang_temp, ref verzehrprotokoll_datum_temp
                , out vorlageHauptmahlzeitsIds
                , out vorlage_mahlzeit_id
                ,out kommentar);
            if (newDialogResult == DialogResult.OK)
            {
                if (verzehrprotokollZuSpeiseplan(contextVerzehrsprotokoll, klientContext.Kontakt_ID, wochenAnfang_temp, verzehrprotokoll_datum_temp, vorlageHauptmahlzeitsIds, vorlage_mahlzeit_id,kommentar))
                {
                    return true;
                }
                else {
                    MessageBox.Show("Speisenplan konnte nicht erstellt werden", "Fehler beim Erstellen.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

            }
            return false;
        }

    }
}

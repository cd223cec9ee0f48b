/*
 * Computes recipe quantities and nutrient values and fills the ingredient and nutrient grids, all
 * through the shared context contextRezeptverwaltung and the current recipe held in bls_rezept and
 * rezept_id. rechneRezeptmengen sums the grid's Menge column into the recipe's Gesamtgewicht and
 * its per-person GP. zeigeInhaltsstoffe scales the recipe's nutrient dictionary by GP for the
 * per-portion view. berechnenInhaltsstoffe weights each component by its share of Gesamtgewicht.
 * The flag portionFest switches rechneRezeptmengen into a one-shot portion branch that clears the
 * flag again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.Lib;

using BrivoFen;
using TELROBEX.ALLEVIO.DB_Access;


namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
 public partial class UC_Rezeptverwaltung : UC_Vorlage
    {
        
        //Berechnet die Gesamtmenge des angegebenen Rezepts
        private double[] rechneGrundmengen( int lm_id, int personen)
        {
            
               
int x_lm_id = lm_id;            
// OfType keeps food rows, including override rows, since those derive from RZ_Aufbau_Lebensmittel.
var 
    lebensmittelRezeptAufbaus = from lmRezept in this.contextRezeptverwaltung.RZ_Aufbau.OfType<RZ_Aufbau_Lebensmittel>()
                                where lmRezept.LM_ID == x_lm_id
                                select lmRezept;
                                


double[] berechneteMengen = new double[2];
double gesamtmenge = 0;
double prom_person = 0;

// This is an inner join: each component row appears once per Rezept row with the same LM_ID, and
// components without a Rezept row drop out.
var joinResult = from lmRezept in lebensmittelRezeptAufbaus
                 join lmMenge in contextRezeptverwaltung.Rezept
                 on lmRezept.LM_ID equals lmMenge.LM_ID
                 select new
                 {
                     Menge = lmRezept.Menge,
                     Gesamtgewicht = lmMenge.Gesamtgewicht

                 };




     // prom_person is recomputed on each pass, so only the last division counts, and with no rows
     // both results stay 0. Example: Mengen 150, 250 and 100 for 4 persons give 500 and 125. With
     // personen 0, the division yields infinity, or NaN when the total is 0.
     foreach (var rezeptPosition in joinResult)
     {
         gesamtmenge += rezeptPosition.Menge;
         prom_person = gesamtmenge / personen;             
     }


     // Rounding to one decimal happens only after the loop, so the per-person value comes from the
     // unrounded total.
     gesamtmenge = Math.Round(gesamtmenge, 1);
     prom_person = Math.Round(prom_person, 1);

     // Index 0 is the total and index 1 is the per-person amount.
     berechneteMengen[0] = gesamtmenge;
     berechneteMengen[1] = prom_person;

     return berechneteMengen;
        
        }
        
        
        private void ladeSchemas()
        {
            
            // The schema list is bound first so that SelectedValue on the next line can match one
            // of its items; the user's saved Rezeptschema picks the initial entry.
            bindingSource_Schema.DataSource = Queries.gibSchemas(this.contextRezeptverwaltung,this.klientcontext.Benutzer_ID);
            cb_Schema.SelectedValue = Queries.gibAnzeigeOptionen(this.contextRezeptverwaltung, this.klientcontext.Benutzer_ID).Rezeptschema;
        
        
        }

        private void rechneRezeptmengen(int personen)
        {

            double gesamtmenge = 0;
            double ppmg_Personen = 0;

            // portionFest true selects the portion branch, which resets the flag, so the next call
            // returns to this summing branch.
            if (!portionFest)
            {


                foreach (DataGridViewRow zeile in activeRezeptGrid.Rows)
                {

                    double zeileMenge = Convert.ToDouble(zeile.Cells[mengeDataGridViewTextBoxColumn.Index].Value);
                    gesamtmenge += zeileMenge;



                }

                // The per-person share uses the unrounded sum, while Gesamtgewicht gets it rounded
                // to two decimals. For example, 200 and 300.456 for 4 persons give GP 125.114 and
                // Gesamtgewicht 500.46.
                ppmg_Personen = gesamtmenge / personen;
                gesamtmenge = Math.Round(gesamtmenge, 2);


                // Values are assigned only when they differ; a null Gesamtgewicht also counts as
                // different.
                if ((this.bls_rezept as BLS_Lebensmittel).Rezept.Gesamtgewicht != gesamtmenge 
                    || !(this.bls_rezept as BLS_Lebensmittel).Rezept.Gesamtgewicht.HasValue)
                {

                    (this.bls_rezept as BLS_Lebensmittel).Rezept.Gesamtgewicht = gesamtmenge;


                }
                if ((this.bls_rezept as BLS_Lebensmittel).GP != ppmg_Personen)
                {
                    (this.bls_rezept as BLS_Lebensmittel).GP = ppmg_Personen;


                }

            }
            else //PORTIONSRECHNUNG
            {
                double zeileMenge = 0;
                double gesamtmenge_fest = 0;
                

                if (portionFest)
                {

                    // Convert.ToInt32 throws FormatException on text that is not a whole number.
                    // Zero is rejected with a message, and the field is set back to 1.
                    if (Convert.ToInt32(txt_Personen.Text) == 0)
                    {

                        MessageBox.Show("Keine Berechnung bei 0 Personen möglich!");
                        this.txt_Personen.Text = "1";
                        
                    }

                    else
                    {
                        int test_Personen = Convert.ToInt32(this.txt_Personen.Text);

                        // The summed quantities stay in local variables. The lasting effects of
                        // this branch are the message, the reset of txt_Personen and the cleared
                        // flag.
                        foreach (DataGridViewRow zeile in this.activeRezeptGrid.Rows)
                        {
                            zeileMenge = Convert.ToDouble(zeile.Cells[mengeDataGridViewTextBoxColumn.Index].Value);                         
                            gesamtmenge_fest += zeileMenge;
                        }

                        gesamtmenge_fest = Math.Round(gesamtmenge, 1);

                    }

                    // The flag is cleared on both paths, including after the zero-person message.
                    portionFest = false;

                }            

            }
        }
        
        
        /// <summary>
        /// Fügt der activeRezeptGrid anhand der Mengen aus den Aufbaukomponenten 
        /// des aktuellen Rezepts Zeilen hinzu
        /// </summary>
        private void zeigeLebensmittel()
        {
            
            
            
            // The grid is emptied first, so each call rebuilds it from the database instead of
            // appending.
            this.activeRezeptGrid.activeGridRows.Clear();

            // Sorting by Position fixes the order of ingredients and comments in the grid.
            var alleLM_Aufbau = (from ab in this.contextRezeptverwaltung.RZ_Aufbau
                                 where ab.LM_ID == rezept_id
                                 orderby ab.Position
                                 select ab
                                         ).ToList<RZ_Aufbau>();

            foreach (RZ_Aufbau lm in alleLM_Aufbau)
            {
                // GetType compares exact types, so an override row never enters the plain-food
                // branch even though it can be cast to RZ_Aufbau_Lebensmittel. Rows of any other
                // type produce no grid row.
                if (lm.GetType() == typeof(RZ_Aufbau_LebensmittelOverride))
                {
                    BLS_LebensmittelOverride lmo = ((RZ_Aufbau_LebensmittelOverride)lm).BLS_LebensmittelOverride;
                    BLS_LM_Inhaltstoffe blsLM = (BLS_LM_Inhaltstoffe)lmo.BLS_LebensmittelMenge;
                    string name = blsLM.LM_Name;
                    double ppmg;
                    string ppmg_Einheit;

                    // ppmg expresses Menge in multiples of the food's GP, e.g. Menge 150 with GP
                    // 100 gives 1.5. The equality test yields exactly 1 and also covers Menge and
                    // GP both being 0, where the division would give NaN.
                    if (((RZ_Aufbau_Lebensmittel)lm).Menge == lmo.GP)
                    {
                        ppmg = 1;
                        ppmg_Einheit = lmo.GP_Einheit.EinheitMZ;
                    }
                    else
                    {
                        ppmg = (Double)((RZ_Aufbau_Lebensmittel)lm).Menge / (Double)lmo.GP;
                        ppmg_Einheit = lmo.GP_Einheit.EinheitMZ;
                    }

                    // Override rows pass the override's LMO_ID and its own LM_Name, while LM_ID
                    // and LM_Schluessel come from the underlying food record.
                    activeRezeptGrid.addActiveRezeptGridRow(blsLM.LM_ID, lmo.LMO_ID, blsLM.LM_Schluessel, 
                                                            lmo.LM_Name, ((RZ_Aufbau_LebensmittelOverride)lm).Menge,
                                                            ppmg, ppmg_Einheit, false);
                }
                else if (lm.GetType() == typeof(RZ_Aufbau_Lebensmittel))
                {
                    BLS_LM_Inhaltstoffe blsLM = (BLS_LM_Inhaltstoffe)((RZ_Aufbau_Lebensmittel)lm).BLS_LebensmittelMenge;
                    string name = blsLM.LM_Name;
                    double ppmg;
                    string ppmg_Einheit;

                    if (((RZ_Aufbau_Lebensmittel)lm).Menge == blsLM.GP)
                    {
                        ppmg = 1;
                        ppmg_Einheit = blsLM.GP_Einheit.EinheitMZ;
                    }
                    else
                    {
                        ppmg = (Double)((RZ_Aufbau_Lebensmittel)lm).Menge / (Double)blsLM.GP;
                        ppmg_Einheit = blsLM.GP_Einheit.EinheitMZ;
                    }

                    activeRezeptGrid.addActiveRezeptGridRow(blsLM.LM_ID, null, blsLM.LM_Schluessel, 
                                                            blsLM.LM_Name, ((RZ_Aufbau_Lebensmittel)lm).Menge, 
                                                            ppmg, ppmg_Einheit, false);
                }
                else if (lm.GetType() == typeof(RZ_Aufbau_Kommentar))
                {
                    //Fügt bei Änderung/Editierung den Kommentar wieder hinzu
                    activeRezeptGrid.addActiveRezeptGridRow(null, null, null, 
                                                            ((RZ_Aufbau_Kommentar)lm).Text, null, 
                                                            null, null, true);
                }
            }
        }
        
        private void zeigeInhaltsstoffe()
        {
            // Any exception inside, such as a missing dictionary key or no selected schema, ends
            // the method silently and leaves the rows already added.
            try{

            double inhaltsstoff_menge = 0;
            string anzeige_menge = string.Empty;
            string anzeige_einheit = string.Empty;
            
            gv_Inhaltsstoffe.Rows.Clear();    

            // Without a current recipe, the cleared grid stays empty.
            if (this.bls_rezept != null)
            {
                Dictionary<string, double> inhalt = bls_rezept.NewInhaltstoffeDictionary();


                // Für Anzeige konfigurierbarer Inhaltsstoffe
                if (rbVariable.Checked)
                {
                    double diviser = 0;
                    // If the text does not parse, diviser stays 0, every value becomes 0, and the
                    // zero filter below leaves the grid empty. Otherwise values scale by
                    // diviser/100, so 250 gives factor 2.5.
                    double.TryParse(this.textBoxProGramm.Text, out diviser);

                    BLS_LM_Inhaltstoffe inhalt_var = new BLS_LM_Inhaltstoffe();

                    inhalt_var.InhaltstoffeSetzen(inhalt);

                    inhalt_var.Multiplizieren(diviser/100);


                    inhalt = inhalt_var.NewInhaltstoffeDictionary();

                }



                else // Anzeige pro Portion
                    if (rb_proPortion.Checked)
                    {
                        // The per-portion view scales by GP/100, so a GP of 350 multiplies each
                        // value by 3.5. When neither radio button is checked, the values are shown
                        // unscaled.
                        BLS_LM_Inhaltstoffe inhalt_ppmg = new BLS_LM_Inhaltstoffe();

                        inhalt_ppmg.InhaltstoffeSetzen(inhalt);
                        inhalt_ppmg.Multiplizieren(this.bls_rezept.GP / 100);

                        inhalt = inhalt_ppmg.NewInhaltstoffeDictionary();


                    }


                // This cross join of display configuration and nutrient master keeps pairs whose
                // short codes match and whose configuration belongs to the schema selected in
                // cb_Schema, ordered by display Position.
                var inhaltstoffe = from anzeige in this.contextRezeptverwaltung.Inhaltsstoff_Anzeige
                                   from inhaltstoff in this.contextRezeptverwaltung.BLS_InhaltstoffMenge
                                   where (anzeige.Inh_Kuerzel == inhaltstoff.Inh_Buchstaben && 
                                   anzeige.Inh_Konfig_ID == ((Inhaltsstoff_Konfig)this.cb_Schema.SelectedItem).Inhaltstoff_Konfig_ID)
                                   orderby anzeige.Position

                                   select inhaltstoff;




                List<BLS_Inhaltstoff> lm = inhaltstoffe.ToList<BLS_Inhaltstoff>();

                foreach (BLS_Inhaltstoff inh in lm)
                {
                    // The indexer throws KeyNotFoundException for a code missing from the
                    // dictionary, which the outer catch swallows. Zero amounts produce no row.
                    inhaltsstoff_menge = inhalt[inh.Inh_Buchstaben];
                    if (inhaltsstoff_menge != 0)

                    {
                        TelrobexFormat.AutoFormat(inhaltsstoff_menge, (string)inh.Inh_Einheit, out anzeige_menge, out anzeige_einheit);
                        gv_Inhaltsstoffe.Rows.Add(new object[] { inh.Inh_Buchstaben, inh.Inh_Name, anzeige_menge, anzeige_einheit });
                    }                                                                      
                }
            }}catch (Exception)
            {
            }
            

        }


        private void berechnenInhaltsstoffe(int Rezept_ID)
        {
            // The accumulator starts empty, and each component is added to it in turn.
            BLS_LM_Inhaltstoffe inhaltSummiert = new BLS_LM_Inhaltstoffe();
          
            // This is the recipe's own nutrient record, found by its LM_ID; it supplies
            // Gesamtgewicht and receives the result.
            var blsMengeRezept
                     = (from lm in this.contextRezeptverwaltung.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>()
                        where lm.LM_ID == Rezept_ID
                        select lm).FirstOrDefault();



            // OfType also returns override rows, since they derive from RZ_Aufbau_Lebensmittel.
            var rezeptKomponenten = (from r in this.contextRezeptverwaltung.RZ_Aufbau.OfType<RZ_Aufbau_Lebensmittel>()
                                     where r.LM_ID == Rezept_ID
                                     select r).ToList<RZ_Aufbau_Lebensmittel>();

            foreach (RZ_Aufbau_Lebensmittel rezeptKomponente in rezeptKomponenten)
            {

                var lmID = rezeptKomponente.Bestandteil_ID;
                Double menge = rezeptKomponente.Menge;


                // The component's record is looked up by Bestandteil_ID; the query runs only when
                // First is called inside the try.
                var inhaltstoffe = (from inh in this.contextRezeptverwaltung.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>()
                                    where inh.LM_ID == lmID
                                    select inh);

                try{
                // Each component is weighted by its share of the recipe weight, e.g. 200 of
                // Gesamtgewicht 800 gives 0.25, so the weights sum to 1 only when Gesamtgewicht
                // equals the sum of Mengen. A missing recipe record, a null Gesamtgewicht or a
                // component without a record throws here and is rethrown as TelrobexException
                // carrying the original message.
                inhaltSummiert.Hinzurechnen(menge / blsMengeRezept.Rezept.Gesamtgewicht.Value, inhaltstoffe.First());
                }catch(Exception err){
                    throw new TelrobexException(err.Message,false,TelrobexException.ERRORCODES.ERROR);
                }

          
            }


            // With no components, the loop never runs and the recipe receives the dictionary of
            // the fresh accumulator.
            blsMengeRezept.InhaltstoffeSetzen(inhaltSummiert.NewInhaltstoffeDictionary());
        }
  }
}

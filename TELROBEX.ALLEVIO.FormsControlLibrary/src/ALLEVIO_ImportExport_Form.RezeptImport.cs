/*
 * Imports one food or recipe from a deserialized export into the target database context and
 * returns the matching or newly created entity. Results are cached in a dictionary per exported
 * object, and the names involved are sorted into lists of existing, imported and unknown items.
 * BLS 3.01 foods are only looked up by name. Collections whose type is not "R" fall back to
 * pruefeLebensmittel. Recipes are matched against existing content-equal recipes or copied
 * together with their Rezept row and ordered RZ_Aufbau rows, and nested recipes are imported by
 * recursion.
 */
using System;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
using BrivoFen;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class ALLEVIO_ImportExport_Form : Form
    {
    /// <summary>
    /// Returns the target-context food for the exported one, or null when it cannot be resolved.
    /// Callers can pass the same exported object repeatedly, because the first result, null
    /// included, is served from imported_LM_Rezept_SP_Var_dict.
    /// </summary>
    public BLS_LM_Inhaltstoffe importRezept(BLS_LM_Inhaltstoffe lmRezept_AusExport)
        {
            //LM
            BLS_LM_Inhaltstoffe lmRezept = null;
            try
            {
                // A cached entry short-circuits all work, so a later call for the same exported
                // object adds no further list entries and makes no database changes.
                if (imported_LM_Rezept_SP_Var_dict.ContainsKey(lmRezept_AusExport))
                {
                    lmRezept = imported_LM_Rezept_SP_Var_dict[lmRezept_AusExport] as BLS_LM_Inhaltstoffe;
                }
                else
                {
                    //Sammlung ermittlen
                    int sammlung_Id_AusExport = lmRezept_AusExport.LM_Sammlung_ID;
                    // The collection comes from the export's own collection list, matched by the
                    // ID on the exported food, not from the target database.
                    LM_Sammlung sammlung = deserializeObject.Sammlungen.Where(l => l.LM_Sammlung_ID == sammlung_Id_AusExport).FirstOrDefault();
                    if (sammlung.SammlungName == "BLS 3.01")
                    {

                        // BLS 3.01 items are never copied: a food with the same name in a
                        // collection also named "BLS 3.01" must already exist in the target
                        // context.
                        lmRezept = contextExport.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>().Where(s => s.LM_Name == lmRezept_AusExport.LM_Name
                            && s.LM_Sammlung.SammlungName == "BLS 3.01").FirstOrDefault();

                        if (lmRezept != null)
                        {
                            string vorhanden_grund = "BLS 3.01: " + lmRezept_AusExport.LM_Name;

                            // A name counts as existing only if it is not already listed as
                            // existing or imported, so each name appears in the report at most
                            // once.
                            if (!elementExistiertList.Contains(vorhanden_grund) && !elementImportiertList.Contains(vorhanden_grund))
                            {
                                elementExistiertList.Add(vorhanden_grund);
                            }
                        }
                        else
                        {
                            string unbekanntLm_grund = "BLS 3.01: " + lmRezept_AusExport.LM_Name;

                            // When this lookup fails, the entry gets the "BLS 3.01" prefix, and
                            // the check after the branches later adds a second, "Rezept:"-prefixed
                            // entry for the same name.
                            if (!elementUnbekanntLMList.Contains(unbekanntLm_grund))
                            {
                                elementUnbekanntLMList.Add(unbekanntLm_grund);
                            }
                        }

                    }
                    else if (sammlung.Typ != "R")
                    {
                        // A collection type other than "R" is reported to the user but does not
                        // abort. The item is still resolved as a plain food through
                        // pruefeLebensmittel.
                        MessageBox.Show("Fehlerhafte Exportdatei, Ungültiger Sammlungstyp '"
                            + sammlung.Typ + "' für Rezept '" + lmRezept_AusExport.LM_Name + "'", "Ungültige Sammlungstyp",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        lmRezept = pruefeLebensmittel(lmRezept_AusExport);
                    }
                    else
                    {

                        //Sammlung ID bestimmen
                        int sammlung_Id = getSammlungID(sammlung);

                        // An ID of 0 means no target collection was chosen. This early return
                        // skips the cache write at the end, so a later call for the same item asks
                        // again.
                        if (sammlung_Id == 0)
                        {
                            MessageBox.Show("Keine Sammlung selektiert. Bitte zuerst Sammlung zuweisen.", "",
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return null;
                        }


                        Rezept rezept = deserializeObject.Rezepte.Where(r => r.LM_ID == lmRezept_AusExport.LM_ID).FirstOrDefault();
                        // Keeps one row per Rezeptaufbau_ID, ordered by Position. For example,
                        // rows with IDs 5, 5, 7 at positions 2, 2, 1 give the row with ID 7 first
                        // and one row with ID 5 second. The query is lazy, so it does not run when
                        // rezept is null and the check below short-circuits.
                        var aufbau = deserializeObject.RezeptAufbau.OfType<RZ_Aufbau>().Where(l => l.LM_ID == rezept.LM_ID)
                            .GroupBy(l => l.Rezeptaufbau_ID).Select(l => l.FirstOrDefault()).OrderBy(g => g.Position);

                        // An export with no recipe header or no rows cannot be rebuilt as a
                        // recipe, so it is resolved like an ordinary food.
                        if (rezept == null || aufbau.Count() == 0)
                        {
                            lmRezept = pruefeLebensmittel(lmRezept_AusExport);
                        }
                        else
                        {
                            //prüfe ob es ein existierender Rezept gibt mit der gleichen Zutaten/-menge. 
                            lmRezept = pruefeInhaltsgleichesLebensmittel(lmRezept_AusExport, sammlung_Id);

                            // A content-equal recipe already in the target collection is reused.
                            // This return also bypasses the cache write at the end.
                            if (lmRezept != null)
                            {
                                string vorhanden_grund = "Rezept: " + lmRezept_AusExport.LM_Name;

                                if (!elementExistiertList.Contains(vorhanden_grund) && !elementImportiertList.Contains(vorhanden_grund))
                                {
                                    elementExistiertList.Add(vorhanden_grund);
                                }

                                return lmRezept; //BLS_Lebensmittel ist bereits vorhanden

                            }

                            //Kopiert neues Rezept
                            lmRezept = contextExport.CopyEntity<BLS_LM_Inhaltstoffe>(lmRezept_AusExport, false);
                            // The key is cleared before insertion and rebuilt from
                            // LM_Vollschluessel after the rows are saved.
                            lmRezept.LM_Schluessel = string.Empty;
                            lmRezept.BLS_UntergruppeMenge = getUntergruppeAusLebensmittel(lmRezept_AusExport, sammlung_Id);
                            lmRezept.LM_Sammlung_ID = sammlung_Id;
                            lmRezept.IstRezept = true;
                            contextExport.BLS_LebensmittelMenge.AddObject(lmRezept);

                            //kopiert für einen jeden Rezept ein Datensatz in tabelle [dbo].[RZ_Rezept]
                            Rezept r = contextExport.CopyEntity<Rezept>(rezept, false);
                            r.BLS_LebensmittelMenge = lmRezept;


                            //kopiert für einen jeden Aufbau (Lebensmittel oder Kommentar) ein Datensatz in [dbo].[RZ_Aufbau]
                            foreach (var rzAufbau in aufbau)
                            {
                                // Per-row state is reset on each iteration so that nothing from
                                // the previous row leaks into this one.
                                BLS_LM_Inhaltstoffe lmInAufbau = null;
                                BLS_LM_Inhaltstoffe parentElement = null;
                                BLS_LebensmittelOverride lmOverride = null;
                                // A row of none of the three handled subtypes keeps this fresh,
                                // empty RZ_Aufbau and is still linked to the new Rezept below.
                                RZ_Aufbau neuerAufbau = new RZ_Aufbau();
                                try 
	                            {
                                    //LM override
		                            if (rzAufbau is RZ_Aufbau_LebensmittelOverride)
                                    {
                                        // An override row points to an override record through
                                        // LMO_ID, and that record's LM_ID names the food it
                                        // modifies. Both are resolved from the export's in-recipe
                                        // lists.
                                        neuerAufbau = contextExport.CopyEntity<RZ_Aufbau_LebensmittelOverride>((RZ_Aufbau_LebensmittelOverride)rzAufbau, false);
                                        //bestimmt das Overridden-Lebensmittel
                                        lmOverride = deserializeObject.LebensmittelOverrideInRezept.Where(l => l.LMO_ID == ((RZ_Aufbau_LebensmittelOverride)rzAufbau).LMO_ID).FirstOrDefault();
                                        //bestimmt das parent-Lebensmittel
                                        lmInAufbau = deserializeObject.LebensmittelInRezept.Where(l => l.LM_ID == lmOverride.LM_ID).FirstOrDefault(); //Lebensmittelmenge
                                        
                                        if (lmInAufbau.IstRezept)
                                        {
                                            parentElement = importRezept(lmInAufbau);
                                        }
                                        else
                                        {
                                            parentElement = pruefeLebensmittel(lmInAufbau);
                                        }

                                        // An unresolved parent food drops the row, so it is never
                                        // linked to the new recipe.
                                        if (parentElement == null)
                                        {
                                            neuerAufbau = null;
                                        }

                                        if (parentElement != null)
                                        {
                                            // The override is matched or created against the
                                            // resolved parent food. A null result drops the row
                                            // instead of linking an incomplete override.
                                            var pruefungErgebnis = checkIfLebensmittelOverrideExist(lmOverride, parentElement);
                                            if (pruefungErgebnis == null)
                                            {
                                                neuerAufbau = null;
                                            }
                                            else
                                            {
                                                ((RZ_Aufbau_LebensmittelOverride)neuerAufbau).BLS_LebensmittelMenge = parentElement;
                                                ((RZ_Aufbau_LebensmittelOverride)neuerAufbau).BLS_LebensmittelOverride = pruefungErgebnis;
                                            }
                                        }
                                        
                                    }
                                    //LM
                                    else if (rzAufbau is RZ_Aufbau_Lebensmittel)
                                    {

                                        // For a plain food row, Bestandteil_ID holds the LM_ID of
                                        // the ingredient in the export.
                                        neuerAufbau = contextExport.CopyEntity<RZ_Aufbau_Lebensmittel>((RZ_Aufbau_Lebensmittel)rzAufbau, false);
                                        //bestimmt das Lebensmittel
                                        lmInAufbau = deserializeObject.LebensmittelInRezept.Where(l => l.LM_ID == ((RZ_Aufbau_Lebensmittel)rzAufbau).Bestandteil_ID).FirstOrDefault(); //Lebensmittelmenge

                                        if (lmInAufbau.IstRezept)
                                        {
                                            // For a plain food row, as for an override row, the
                                            // IstRezept flag decides whether to recurse.
                                            parentElement = importRezept(lmInAufbau);
                                        }
                                        else
                                        {
                                            parentElement = pruefeLebensmittel(lmInAufbau);
                                        }

                                        if (parentElement == null)
                                        {
                                            neuerAufbau = null;
                                        }
                                        else
                                        {
                                            ((RZ_Aufbau_Lebensmittel)neuerAufbau).BLS_LebensmittelMenge = parentElement;
                                        }

                                        //Kommentar
                                    }
                                    else if (rzAufbau is RZ_Aufbau_Kommentar)
                                    { 
                                        // Comment rows carry no food reference and are copied as
                                        // they are.
                                        neuerAufbau = contextExport.CopyEntity<RZ_Aufbau_Kommentar>((RZ_Aufbau_Kommentar)rzAufbau, false);
                                    }

                                    // Only rows whose references resolved are attached to the new
                                    // Rezept.
                                    if (neuerAufbau != null)
                                    {
                                        neuerAufbau.Rezept = r;
                                    }
		                        }
	                            catch (Exception fe)
	                            {
		                            // The error is shown and then rethrown, so it ends the whole
		                            // import of this recipe in the outer catch blocks below, which
		                            // log it and return null.
		                            MessageBox.Show(fe.Message);
                                    throw fe;
	                            }
                                
                            }

                            // The recipe and its rows are saved before recalculation, so
                            // berechneNeu and the derived key work on the stored rows.
                            contextExport.SaveChanges();

                            lmRezept.berechneNeu();
                            // Keeps the part of the full key after the first '-'. For example,
                            // "R12-345" gives "345". Without a '-', IndexOf returns -1, the start
                            // index becomes 0, and the whole string is kept. The second save
                            // persists the key and the recalculated values.
                            lmRezept.LM_Schluessel = lmRezept.LM_Vollschluessel.Substring(lmRezept.LM_Vollschluessel.IndexOf('-') + 1);

                            contextExport.SaveChanges();

                            string rezeptBereitsimportiert = "Rezept: " + lmRezept_AusExport.LM_Name;

                            if (!elementImportiertList.Contains(rezeptBereitsimportiert) && !elementImportiertList.Contains(rezeptBereitsimportiert))
                            {
                                elementImportiertList.Add(rezeptBereitsimportiert);
                            }
                        }
                    }

                    // Any branch that ends without a result records the name as an unknown recipe,
                    // listed once.
                    if (lmRezept == null)
                    {
                        string unbekanntRezept_grund = "Rezept: " + lmRezept_AusExport.LM_Name;

                        if (!elementUnbekanntLMList.Contains(unbekanntRezept_grund))
                        {
                            elementUnbekanntLMList.Add(unbekanntRezept_grund);
                        }
                    }
                }


            }
            catch (TelrobexException de)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("ALLEVIO-Lebensmittel / -Rezept konnte nicht importiert werden. ("
                    + lmRezept_AusExport.LM_Name + ")");

                // The log message names the food or recipe that failed. Errors are not shown to
                // the user here; the method returns null instead.
                TelrobexLogger.getInstance().logError(sb.ToString(), @"Import error", de);
                // The partly built recipe is taken out of the context, so no later save writes it.
                contextExport.RejectNews();
                lmRezept = null;
            }
            catch (Exception e)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("ALLEVIO-Lebensmittel / -Rezept konnte nicht importiert werden. ("
                    + lmRezept_AusExport.LM_Name + ")");

                // Non-Telrobex errors, including rethrown row errors, are logged with a general
                // import-failure message and handled the same way.
                TelrobexLogger.getInstance().logError("Ein Fehler ist während des Imports von ALLEVIO-Lebensmitteln / -Rezepten aufgetreten. ("
                    + lmRezept_AusExport.LM_Name + ")", @"Import error", e);
                // The partly built recipe is taken out of the context, so no later save writes it.
                contextExport.RejectNews();
                lmRezept = null;
            }

            // The result is cached even when it is null, so a failed import is not retried for the
            // same exported object within this dictionary's lifetime.
            imported_LM_Rezept_SP_Var_dict[lmRezept_AusExport] = lmRezept;
            return lmRezept;
        }
    }
}

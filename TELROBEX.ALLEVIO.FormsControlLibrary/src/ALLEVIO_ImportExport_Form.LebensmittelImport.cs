/*
 * Finds the local food entity for each food item in a deserialized export, and imports the item
 * when no usable match exists. pruefeLebensmittel is the entry point. It first checks a per-run
 * dictionary of earlier imports. It then either looks up a BLS item by key, or, for other
 * collections, moves the target to a collection of type "L" and searches it for an item with the
 * same contents. Only when no match is found does it copy the item, save it, add its additives and
 * overrides from the export, complete it and save again. Each outcome is recorded as text in the
 * form's existing, imported and unknown lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.Entity.Core.Objects;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.TELROBEXSystem;
using TELROBEX.ALLEVIO.ImportExport;
using Ionic.Zip;

namespace TELROBEX.ALLEVIO.FormsControlLibrary
{
    public partial class ALLEVIO_ImportExport_Form : Form
    {
        #region *** API

        /// <summary>
        /// Returns the local entity for an export food item. It returns null when the item is
        /// unknown, when no collection is selected, or when the import fails. Errors inside the
        /// import block are shown through TelrobexLogger and are not passed on.
        /// </summary>
        private TELROBEX.ALLEVIO.DB_Access.BLS_LM_Inhaltstoffe pruefeLebensmittel(BLS_LM_Inhaltstoffe lebensmittelAusExport)
        {

            TELROBEX.ALLEVIO.DB_Access.BLS_LM_Inhaltstoffe lm_Inhalt = null;
            TELROBEX.ALLEVIO.DB_Access.LM_Sammlung sammlung = null;
            // The dictionary holds only items this method has copied in. Items found as BLS
            // entries or as matches with the same contents are searched again on every call.
            if (imported_LM_Rezept_SP_Var_dict.ContainsKey(lebensmittelAusExport))
            {
                lm_Inhalt = (TELROBEX.ALLEVIO.DB_Access.BLS_LM_Inhaltstoffe)imported_LM_Rezept_SP_Var_dict[lebensmittelAusExport];
                return lm_Inhalt;
            }

            // An item whose collection is missing from the export is handled like a BLS item.
            sammlung = deserializeObject.Sammlungen.Where(asi => asi.LM_Sammlung_ID == lebensmittelAusExport.LM_Sammlung_ID).FirstOrDefault();

            if (sammlung == null || sammlung.Typ == "B")
            {
                // BLS items are never copied. They must already exist locally with the same
                // LM_Schluessel; a miss returns null and adds one unknown entry per distinct name.
                lm_Inhalt =
                    contextExport.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>().Where(l => l.LM_Schluessel
                        == lebensmittelAusExport.LM_Schluessel).FirstOrDefault();

                if (lm_Inhalt == null)
                {
                    string lm_string = "BLS-Lebensmittel: " + lebensmittelAusExport.LM_Name;
                    if (!this.elementUnbekanntLMList.Contains(lm_string))
                    {
                        this.elementUnbekanntLMList.Add(lm_string);
                    }
                }
                return lm_Inhalt;
            }

            int? lm_Sammlung_ID = getSammlungID(sammlung);

            // A result of 0 means no target collection has been chosen, so the user is told and
            // nothing is imported.
            if (lm_Sammlung_ID == 0)
            {
                System.Windows.Forms.MessageBox.Show("Keine Sammlung selektiert. Bitte zuerst Sammlung zuweisen", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return null;
            }

            #region AddNewBenutzer

            // A target that is not of type "L" is passed to importSammlung as type "L" for the
            // current user. The current user is the Benutzer whose Kontakt_ID equals
            // SystemVariablen.Benutzer_ID. The ID of the returned collection becomes the target
            // for the search and the copy below.
            if (sammlung.Typ != "L")
            {
                LM_Sammlung s = contextExport.LM_Sammlung.FirstOrDefault(b => b.LM_Sammlung_ID == lm_Sammlung_ID);
                lm_Sammlung_ID = importSammlung(s, "L", (contextExport.KontaktMenge.OfType<Benutzer>().FirstOrDefault(b => b.Kontakt_ID == SystemVariablen.Benutzer_ID))).LM_Sammlung_ID;
            }
            #endregion

            //prüfe, ob es schon ein identisches Lebensmittel in der Sammlung gibt. Dann nicht importieren, sondern das vorhandene verwenden.
            lm_Inhalt = pruefeInhaltsgleichesLebensmittel(lebensmittelAusExport, (int)lm_Sammlung_ID);

            if (lm_Inhalt != null)
            {
                string lm_string = "Lebensmittel: " + lebensmittelAusExport.LM_Name;
                // A name already listed as imported in this run is not also listed as existing.
                if (!this.elementExistiertList.Contains(lm_string) && !this.elementImportiertList.Contains(lm_string))
                {
                    this.elementExistiertList.Add(lm_string);
                }
                return lm_Inhalt;
            }

            try
            {
                // If the subgroup cannot be resolved, an exception is thrown here; the outer catch
                // reports "Import abgebrochen" and the method returns null.
                TELROBEX.ALLEVIO.DB_Access.BLS_Untergruppe uGruppe = getUntergruppeAusLebensmittel(lebensmittelAusExport, (int)lm_Sammlung_ID);
                lm_Inhalt = (TELROBEX.ALLEVIO.DB_Access.BLS_LM_Inhaltstoffe)contextExport.CopyEntity<TELROBEX.ALLEVIO.DB_Access.BLS_LM_Inhaltstoffe>(lebensmittelAusExport, false);
                // The copy's key is cleared, because only BLS lookups match on LM_Schluessel. The
                // copy is then placed in the target collection and its subgroup and marked as a
                // plain food rather than a recipe.
                lm_Inhalt.LM_Schluessel = string.Empty;
                lm_Inhalt.BLS_UntergruppeMenge = uGruppe;
                lm_Inhalt.LM_Sammlung_ID = (int)lm_Sammlung_ID;
                lm_Inhalt.IstRezept = false;
                contextExport.BLS_LebensmittelMenge.AddObject((TELROBEX.ALLEVIO.DB_Access.BLS_Lebensmittel)lm_Inhalt);
                try
                {

                    // The first save stores the new food before its additives and overrides are
                    // assigned. The second save stores those assignments together with whatever
                    // LebensmittelVervollstaendigen changes.
                    contextExport.SaveChanges();
                    iterateLebensmittelForOverridesAndZusatzstoffe(lebensmittelAusExport, (TELROBEX.ALLEVIO.DB_Access.BLS_LM_Inhaltstoffe)lm_Inhalt);
                    lm_Inhalt.LebensmittelVervollstaendigen();
                    contextExport.SaveChanges();

                }
                catch (Exception excp)
                {
                    // What the failed save left added is taken out of the context, so the next
                    // item's save does not fail on it again.
                    contextExport.RejectNews();
                    lm_Inhalt = null;
                    // The outer catch below catches this wrapped exception, so the caller gets
                    // null after the message instead of an exception.
                    throw new BrivoFen.TelrobexException(excp.Message);
                }
                if (lm_Inhalt != null)
                {
                    this.elementImportiertList.Add("Lebensmittel: " + lebensmittelAusExport.LM_Name);
                    // Keying the cache by the export object lets later calls for the same item
                    // return this entity at the start without copying it again.
                    this.imported_LM_Rezept_SP_Var_dict.Add(lebensmittelAusExport, lm_Inhalt);
                    return lm_Inhalt;
                }
                else
                {
                    string lm_string = "Lebensmittel: " + lebensmittelAusExport.LM_Name;
                    if (!this.elementUnbekanntLMList.Contains(lm_string))
                    {
                        this.elementUnbekanntLMList.Add(lm_string);
                    }
                    return lm_Inhalt;
                }
            }
            catch (Exception ex)
            {
                BrivoFen.TelrobexLogger.showMessage("Import abgebrochen.", ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Information, ex);
                lm_Inhalt = null;
                return lm_Inhalt;
            }
        }
        //prüfe, ob in Sammlung ein identisches Lebensmittel vorhanden ist, wenn ja gib es zurück
        private TELROBEX.ALLEVIO.DB_Access.BLS_LM_Inhaltstoffe pruefeInhaltsgleichesLebensmittel(BLS_LM_Inhaltstoffe lebensmittelAusExport, int sammlung_ID)
        {
            TELROBEX.ALLEVIO.DB_Access.BLS_LM_Inhaltstoffe lm_Inhalt = null;
            // This value is passed to IstInhaltsgleich: 0.001 for exports from version 1.8.4 on,
            // and 1.0 for older ones, whose nutrients are recomputed first. For example, "ALLEVIO
            // 1.9.0" splits into two parts and 1.9.0 >= 1.8.4, so the value is 0.001. "ALLEVIO
            // 1.8.3" or an empty version string keeps 1.0.
            double idealesGewicht = 0.001;
            string allevioVersionTrimmed = this.deserializeObject.AllevioVersion;
            bool alterExport = true;
            if (allevioVersionTrimmed != string.Empty)
            {
                // The version is expected as two space-separated parts, for example "ALLEVIO 1.8.4",
                // and that one counts as a newer export. A string without exactly two parts is
                // treated as an old export.
                string[] zw = allevioVersionTrimmed.Split(' ');
                if (zw.Count() == 2)
                {
                    // A second part that is not a valid version, such as "1" or "x", makes the
                    // Version constructor throw.
                    Version version = new Version(zw[1]);
                    Version versionAbwechung = new Version("1.8.4");

                    if (version >= versionAbwechung)
                    {
                        alterExport = false;
                    }
                }
            }
            if (alterExport)
            {
                //in alten Versionen (v1.8.3) wurden die Zusatzstoff-Werte nur im Lebensmittelobjekt importiert und müssen jetzt noch berechnet werden, damit sie beim Vergleich nicht fehlen.
                idealesGewicht = 1.0;
                lebensmittelAusExport.vorV1_8_4_fehlendeNaehrstoffeBerechnen();
            }
            // Both calls change the export object itself before the comparison, and
            // pruefeLebensmittel later makes its copy from this changed object.
            lebensmittelAusExport.LebensmittelVervollstaendigen();

            // Only foods with the same name in the target collection are candidates. The first one
            // IstInhaltsgleich accepts is returned, so when several candidates match, the query
            // order decides which one.
            IQueryable<BLS_LM_Inhaltstoffe> kandidaten = contextExport.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>().Where(l => l.LM_Name == lebensmittelAusExport.LM_Name && l.LM_Sammlung_ID == sammlung_ID);
            if (kandidaten != null && kandidaten.Count() != 0)
            {
                foreach (BLS_LM_Inhaltstoffe lm in kandidaten)
                {
                    if (lebensmittelAusExport.IstInhaltsgleich(lm, idealesGewicht))
                    {
                        lm_Inhalt = lm;
                        break;
                    }
                }
            }
            return lm_Inhalt;
        }

        /// <summary>
        /// in iterateLebensmittelForOverridesAndZusatzstoffe werden die Zusatzstoffe iteriert und den entsprechenden Zusatzstoffzuweisungen zugefügt, bevor sie gespeichert werden
        /// </summary>
        /// <param name="lebensmittelAusExport"></param>
        /// <param name="lebensmittelNeu"></param>
        private void iterateLebensmittelForOverridesAndZusatzstoffe(BLS_LM_Inhaltstoffe lebensmittelAusExport, BLS_LM_Inhaltstoffe lebensmittelNeu)
        {
            // assignZusatzstoffeToLebensmittel is called with the export item and the new entity
            // for each export entry that shares the item's LM_ID.
            IEnumerable<BLS_LM_Inhaltstoffe> lm_Dllist = this.deserializeObject.Lebensmittel.Where(l => l.LM_ID == lebensmittelAusExport.LM_ID);
            if (lm_Dllist != null)
            {
                foreach (BLS_LM_Inhaltstoffe lm in lm_Dllist)
                {

                    assignZusatzstoffeToLebensmittel(lebensmittelAusExport, lebensmittelNeu);

                }
            }
            // Distinct ensures that an override appearing several times in the export is handled
            // once. For each ID the first matching export override is used,
            // checkIfLebensmittelOverrideExist supplies the matching override for the new entity,
            // and the additives are assigned to it.
            List<int> lmoDllist = this.deserializeObject.LebensmittelOverride.Where(lmo => lmo.LM_ID == lebensmittelAusExport.LM_ID).Select(l => l.LMO_ID).Distinct().ToList();
            foreach (int lmoID in lmoDllist)
            {
                BLS_LebensmittelOverride lmo = this.deserializeObject.LebensmittelOverride.Where(lmo1 => lmo1.LMO_ID == lmoID).FirstOrDefault();
                if (lmo != null)
                {
                    BLS_LebensmittelOverride lmoNeu = checkIfLebensmittelOverrideExist(lmo, lebensmittelNeu);
                    assignZusatzstoffeOverrideToLebensmittel(lmo, lmoNeu);
                }
            }
        }



        /// <summary>
        /// Maps an export unit to a local unit by its singular name EinheitEZ; the export's
        /// GP_Einheit_ID only locates the unit inside the export. That ID must occur in the
        /// export's unit list, or reading EinheitEZ throws.
        /// </summary>
        private int getLebensmittelEinheit(TELROBEX.ALLEVIO.DB_Access.BLS_LM_Inhaltstoffe lm_Lebensmittel)
        {

            GP_Einheit einheit_AusExport = this.deserializeObject.Einheiten.Where(asn => asn.GP_Einheit_ID == lm_Lebensmittel.GP_Einheit_ID).FirstOrDefault();
            string einheitNameAusExport = this.deserializeObject.Einheiten.Where(aso => aso.GP_Einheit_ID == lm_Lebensmittel.GP_Einheit_ID).FirstOrDefault().EinheitEZ;
            // When several local units share the name, the first one found is used.
            if (contextExport.GP_Einheit.Any(e => e.EinheitEZ == einheitNameAusExport))
            {
                return contextExport.GP_Einheit.Where(e => e.EinheitEZ == einheitNameAusExport).FirstOrDefault().GP_Einheit_ID;

            }
            else
            {
                // Lm_Rezept hat eine andere Einheit, muss neu in ALLEVIO eingefügt werden
                GP_Einheit einheit = new GP_Einheit
                {
                    EinheitEZ = einheit_AusExport.EinheitEZ,
                    EinheitMZ = einheit_AusExport.EinheitMZ,
                    Volumen = einheit_AusExport.Volumen,
                };
                // A missing unit is copied with its singular name, plural name and Volumen. It is
                // saved at once, so it exists in the database before its ID is returned.
                contextExport.GP_Einheit.AddObject(einheit);
                contextExport.SaveChanges();
                return einheit.GP_Einheit_ID;
            }

        }

        /// <summary>
        /// Returns the subgroup for the copied food in the target collection. The item's collection
        /// must be present in the export, because its Typ is read without a null check. A BLS
        /// subgroup must already exist locally with the same LM_UGruppe_Bez, or an exception stops
        /// this item's import.
        /// </summary>
        private TELROBEX.ALLEVIO.DB_Access.BLS_Untergruppe getUntergruppeAusLebensmittel(BLS_LM_Inhaltstoffe lebensmittelAusExport, int sammlung_id)
        {
            TELROBEX.ALLEVIO.DB_Access.BLS_Untergruppe uGruppe = null;
            TELROBEX.ALLEVIO.DB_Access.BLS_Untergruppe uGruppeAusExport = this.deserializeObject.Untergruppe.Where(asp => asp.LM_Ugruppe_ID == lebensmittelAusExport.LM_Ugruppe_ID).FirstOrDefault();
            LM_Sammlung sammlung = this.deserializeObject.Sammlungen.Where(asq => asq.LM_Sammlung_ID == lebensmittelAusExport.LM_Sammlung_ID).FirstOrDefault();
            if (sammlung.Typ == "B")
            {
                #region uGruppe suchen BLS
                uGruppe = contextExport.BLS_UntergruppeMenge.FirstOrDefault(u => u.LM_UGruppe_Bez == uGruppeAusExport.LM_UGruppe_Bez);
                if (uGruppe == null)
                {

                    throw new Exception("Fehler beim Zuordnen der Untergruppe, BLS Untergruppe '" + uGruppeAusExport.LM_UGruppe_Bez + "' fehlt");
                };

                #endregion
            }
            else
            {
                #region Nws Untergruppe suchen
                // Other subgroups are searched by LM_UgruppeName within the target collection. On
                // a miss, a new subgroup is built with the export's designation, name and main
                // group. It is not added here; it enters the context with the food it is assigned
                // to in pruefeLebensmittel.
                uGruppe = contextExport.BLS_UntergruppeMenge.FirstOrDefault(u => u.LM_UgruppeName == uGruppeAusExport.LM_UgruppeName && u.LM_Sammlung_ID == sammlung_id);
                if (uGruppe == null)
                {
                    uGruppe = new TELROBEX.ALLEVIO.DB_Access.BLS_Untergruppe
                    {
                        LM_Sammlung_ID = sammlung_id,
                        LM_UGruppe_Bez = uGruppeAusExport.LM_UGruppe_Bez,
                        LM_UgruppeName = uGruppeAusExport.LM_UgruppeName,
                        LM_Hgruppe_ID = uGruppeAusExport.LM_Hgruppe_ID,
                    };

                }
                #endregion
            }
            return uGruppe;
        }

        #endregion
    }
}

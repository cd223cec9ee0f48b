/*
 * Rates each nutrient section of a meal-plan evaluation document as adequate or inadequate against
 * the client's reference values. Section names of the form code.suffix come either from the
 * sections of an .odt template or from the configured nutrient list of the standard schema. Each
 * name is matched with an analysis entry computed by AnalyseEintrag.AusSpeisenplan. RO marks an
 * upper limit, and MR and RU a lower limit. Failing sections go to a static bad list and get their
 * reference and intake written into the value dictionary, while passing ones go to the returned
 * good list. A final cleanup then moves F182/F183 entries between the two lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.UNO;

namespace TELROBEX.ALLEVIO.Lib
{
    public class AuswertungSpeisenplan
    {
        #region VARIABLEN

        /// <summary>
        /// Good list used by the cleanup; it is replaced by the caller's returned list at the end
        /// of each evaluation.
        /// </summary>
        private static List<string> inh_VerzehrMengeGut = new List<string>();
        /// <summary>
        /// Bad list; it is only added to in this class and never cleared, so it keeps entries from
        /// every earlier evaluation in the process and is not returned to the caller.
        /// </summary>
        private static List<string> inh_VerzehrMengeSchlecht = new List<string>();

        private static Dictionary<string, string> inhValuesToSetDict = new Dictionary<string, string>();
        private static string vorlagePfad = string.Empty;

        #endregion VARIABLEN

        #region METHODEN

        /// <summary>
        /// Only the good list and the value dictionary reach the caller. The parameters
        /// inh_VerzehrMengeGut, inhValuesToSetDict and vorlagePfad hide the static fields of the
        /// same names, so inside this method those names mean the parameters.
        /// </summary>
        public static void generateAuswertungsdokument(int schema_ID, int klient_ID, int sp_ID, DateTime referenz_Datum, out List<string> inh_VerzehrMengeGut, out Dictionary<string, string> inhValuesToSetDict, string vorlagePfad)
        {
            ALLEVIO_SQL_DatabaseEntities context = ALLEVIO_SQL_DatabaseEntities.New();
            inhValuesToSetDict = new Dictionary<string, string>();
            inh_VerzehrMengeGut = new List<string>();
            List<string> inhaltsstoffeListInDocument = null;
            if (vorlagePfad.EndsWith(".odt"))
            {
                string[] sections = ODTWriter.getDokumentSections(vorlagePfad);
                inhaltsstoffeListInDocument = sections.ToList();
                // Appending F183.RU makes F183 always be evaluated as a lower-limit section, even
                // when the template has no such section, which the F182/F183 cleanup relies on.
                inhaltsstoffeListInDocument.Add("F183.RU");
            }
            else
            {
                // Any path not ending in .odt falls back to the database list, which yields both
                // an RU and an RO name per nutrient.
                inhaltsstoffeListInDocument = getDokumentSections(context);
            }


            double referenz = 0;

            List<AnalyseEintrag> analyseEintrags = new List<AnalyseEintrag>();
            Dictionary<string, double> einheitenFaktorenDict = new Dictionary<string, double>();
            string berechnungsFussnote = string.Empty;
            string messungsFussnote = string.Empty;
            // This call replaces the dictionary created above through its out parameter, so the
            // returned dictionary holds its entries plus the reference and intake values written
            // in the loop below.
            AnalyseEintrag.AusSpeisenplan(schema_ID, klient_ID, sp_ID, referenz_Datum, false, out analyseEintrags, out einheitenFaktorenDict, out berechnungsFussnote, out messungsFussnote, out inhValuesToSetDict);


            string inhKuerzel;
            string inhEinheitBst;
            BLS_Inhaltstoff bls_inhaltstoff;
            AnalyseEintrag analyseEintrag;

            foreach (string t in inhaltsstoffeListInDocument)
            {
                // Each section name needs at least one dot: the part before the first dot is the
                // nutrient code and the second dot-separated part is the suffix, both with spaces
                // removed; for example "ZE . RO" gives ZE and RO.
                inhKuerzel = t.Split('.')[0].Replace(" ", "");
                inhEinheitBst = t.Split('.')[1].Replace(" ", "");

                // Sections whose code is not a known nutrient are skipped and land in neither
                // list.
                bls_inhaltstoff = context.BLS_InhaltstoffMenge.Where(i => i.Inh_Buchstaben == inhKuerzel).FirstOrDefault();
                if (bls_inhaltstoff == null)
                    continue;

                analyseEintrag = analyseEintrags.Where(x => x.Name == inhKuerzel).FirstOrDefault();
                // A known nutrient without an analysis entry counts as adequate.
                if (analyseEintrag == null || analyseEintrag.Name.Contains(inhKuerzel) == false)
                {
                    inh_VerzehrMengeGut.Add(inhKuerzel + "." + inhEinheitBst);
                    continue;
                }



                // A suffix other than RO, MR or RU matches no case, so that section lands in
                // neither list.
                switch (inhEinheitBst)
                {
                    case "RO":  // Verzehr unter Referenz ist gut.
                        // Example: RohReferenz 10 and RohMenge 12 put ZE.RO into the bad list and
                        // set ZE.RO and ZE.I; a RohMenge of 8 puts ZE.RO into the good list.
                        referenz = analyseEintrag.RohReferenz;

                        // For these codes, a non-positive reference stays the limit.
                        // Such a section is then rated adequate.
                        if (referenz <= 0 && ("GCAL" == inhKuerzel || "GJ" == inhKuerzel || "GCALZB" == inhKuerzel || "GJZB" == inhKuerzel || "ZE" == inhKuerzel || "MNA" == inhKuerzel))
                        {
                            referenz = analyseEintrag.RohReferenz;
                        }

                        // Referenzwert enthalten
                        if (referenz > 0)
                        {
                            // Wert über Referenz ist schlecht!
                            if (analyseEintrag.RohMenge > referenz)
                            {
                                inh_VerzehrMengeSchlecht.Add(inhKuerzel + ".RO");
                                inhValuesToSetDict[inhKuerzel + ".RO"] = analyseEintrag.Referenz;
                                inhValuesToSetDict[inhKuerzel + ".I"] = analyseEintrag.Menge;
                            }
                            else
                                inh_VerzehrMengeGut.Add(inhKuerzel + "." + inhEinheitBst);
                        }
                        else
                        {
                            // Without a positive reference the section is rated adequate.
                            if (inh_VerzehrMengeGut.Any(i => i == inhKuerzel) == false)
                                inh_VerzehrMengeGut.Add(inhKuerzel + "." + inhEinheitBst);
                        }
                        break;
                    case "MR":  // Verzehr unter Referenz ist schlecht.

                        referenz = analyseEintrag.RohReferenz;

                        // Referenzwert enthalten
                        if (referenz > 0)
                        {
                            if (analyseEintrag.RohMenge < referenz)
                            {
                                // A failing MR section is recorded under the RU key, while a
                                // passing one keeps its MR suffix in the good list.
                                inh_VerzehrMengeSchlecht.Add((inhKuerzel + ".RU"));
                                inhValuesToSetDict[inhKuerzel + ".RU"] = analyseEintrag.Referenz;
                                inhValuesToSetDict[inhKuerzel + ".I"] = analyseEintrag.Menge;
                            }
                            else
                                inh_VerzehrMengeGut.Add(inhKuerzel + "." + inhEinheitBst);
                        }
                        else
                        {
                            if (inh_VerzehrMengeGut.Any(i => i == inhKuerzel) == false)
                                inh_VerzehrMengeGut.Add(inhKuerzel + "." + inhEinheitBst);
                        }
                        break;
                    case "RU":  // Verzehr unter Referenz ist schlecht.

                        referenz = analyseEintrag.RohReferenz;

                        // Referenzwert enthalten
                        if (referenz > 0)
                        {
                            if (analyseEintrag.RohMenge < referenz)
                            {
                                inh_VerzehrMengeSchlecht.Add((inhKuerzel + ".RU"));
                                inhValuesToSetDict[inhKuerzel + ".RU"] = analyseEintrag.Referenz;
                                inhValuesToSetDict[inhKuerzel + ".I"] = analyseEintrag.Menge;
                            }
                            else
                            {
                                // For F182 and F183, reference and intake are written even when
                                // the intake is adequate, so these sections always show their
                                // numbers.
                                if (t.Contains("F182.RU") || t.Contains("F183.RU"))
                                {
                                    inhValuesToSetDict[inhKuerzel + ".RU"] = analyseEintrag.Referenz;
                                    inhValuesToSetDict[inhKuerzel + ".I"] = analyseEintrag.Menge;
                                }
                                inh_VerzehrMengeGut.Add(inhKuerzel + "." + inhEinheitBst);
                            }
                        }
                        else
                        {
                            if (inh_VerzehrMengeGut.Any(i => i == inhKuerzel) == false)
                                inh_VerzehrMengeGut.Add(inhKuerzel + "." + inhEinheitBst);
                        }
                        break;
                }
            }

            // The cleanup works on the static lists, so the returned list becomes the static one first.
            AuswertungSpeisenplan.inh_VerzehrMengeGut = inh_VerzehrMengeGut;
            bereinigeVerzehrMengeGutListe();
        }

        /// <summary>
        /// Builds the section names from the first Inhaltsstoff_Konfig row named Standardschema,
        /// whose Inhaltsstoffe must be a comma-separated code list; such a row has to exist.
        /// Example: "ZE,MNA" yields ZE.RU, ZE.RO, MNA.RU, MNA.RO in that order.
        /// </summary>
        private static List<string> getDokumentSections(ALLEVIO_SQL_DatabaseEntities context)
        {
            string[] sin = context.Inhaltsstoff_Konfig.FirstOrDefault(i => i.Schema_Name == "Standardschema").Inhaltsstoffe.Split(',');
            List<string> inhaltsstoffeListInDocument = new List<string>();

            foreach (string inh in sin)
            {
                inhaltsstoffeListInDocument.Add(inh + ".RU");
                inhaltsstoffeListInDocument.Add(inh + ".RO");
            }

            return inhaltsstoffeListInDocument;
        }

        /// <summary>
        /// Wenn F182 In der Schlecht-Liste gelandet ist, dann kann F183 nicht in der Gutliste sein.
        /// </summary>
        private static void bereinigeVerzehrMengeGutListe()
        {
            // Example: F183 below its reference puts F183.RU into the bad list, so F182.RU is
            // moved from good to bad. Remove drops only the first match, and the Add can leave
            // F182.RU twice in the bad list.
            if (inh_VerzehrMengeSchlecht.Contains("F182.RU") || inh_VerzehrMengeSchlecht.Contains("F183.RU"))
            {
                inh_VerzehrMengeGut.Remove("F182.RU");
                inh_VerzehrMengeSchlecht.Add("F182.RU");

                // F183.RU is also moved only when, in addition, an RO section of F182 or F183
                // failed.
                if (inh_VerzehrMengeSchlecht.Contains("F182.RO") || inh_VerzehrMengeSchlecht.Contains("F183.RO"))
                {
                    inh_VerzehrMengeGut.Remove("F183.RU");
                    inh_VerzehrMengeSchlecht.Add("F183.RU");
                }
            }
        }

        #endregion METHODEN

    }
}

/*
 * Collects ALLEVIO database content into one ObjectToSerialize and writes it to a file, either as
 * a full backup or limited to clients, food items, recipes or meal plans. The constructor caches
 * all food items, their overrides and the additives; allevioExportieren then fills the header and
 * calls the export methods that the backup type selects, and each of these loads entities and
 * stores them on the shared object. An optional filter text held in whereString narrows the
 * queries, and null means no filtering. Clients and meal plans can pull in the meal plans, recipes
 * and food items they reference, with exportKlient and exportSpeisenplan switching whereString to
 * ID filters for these follow-up calls, while recipes follow nested recipes until none are left.
 * Because the result lists are fields, each call appends to what earlier calls gathered, and the
 * object is serialized only after all exports have run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELROBEX.ALLEVIO.DB_Access;
using TELROBEX.ALLEVIO.Lib;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Ionic.Zip;

namespace TELROBEX.ALLEVIO.ImportExport
{
    /// <summary>
    /// None of the field lists is ever cleared, so a second allevioExportieren call on the same
    /// instance appends to the lists filled by the first.
    /// </summary>
    public class ALLEVIO_Export
    {
        /// <summary>
        /// Database context that every query goes through; this class only reads from it.
        /// </summary>
        ALLEVIO_SQL_DatabaseEntities contextALLEVIO_ImportExport = null;
        /// <summary>
        /// Only its Benutzer_ID is used, in exportBenutzer, to narrow user data to one user when a
        /// filter is set.
        /// </summary>
        private KlientContext contextKlient = null;
        /// <summary>
        /// In-memory copy of every food item, loaded once in the constructor; recipe, meal plan and
        /// log lookups filter this list instead of querying the database again.
        /// </summary>
        private List<BLS_LM_Inhaltstoffe> alleLebensmittel = null;
        /// <summary>
        /// In-memory copy of every food item override, used for the LMO_ID lookups in exportKlient,
        /// exportRezept and exportSpeisenplan.
        /// </summary>
        private List<BLS_LebensmittelOverride> alleLebensmittelOverride = null;

        /// <summary>
        /// Receives the header fields and every exported list, and is the single object written to
        /// the file.
        /// </summary>
        ObjectToSerialize objToSerialize = new ObjectToSerialize();
        /// <summary>
        /// Accumulates across calls: exportLebensmittel appends to it each time it runs, and it can
        /// run from allevioExportieren, from exportKlient and from exportSpeisenplan.
        /// </summary>
        List<BLS_LM_Inhaltstoffe> list_Lebensmittel = new List<BLS_LM_Inhaltstoffe>();
        /// <summary>
        /// Both exportLebensmittel and exportRezept append overrides here; allevioExportieren
        /// stores the list as LebensmittelOverride at the very end.
        /// </summary>
        List<BLS_LebensmittelOverride> list_LebensmittelOverride = new List<BLS_LebensmittelOverride>();
        //Rezepte
        List<BLS_LM_Inhaltstoffe> list_LM_Rezepte = new List<BLS_LM_Inhaltstoffe>();
        /// <summary>
        /// Recipe rows appended by every exportRezept pass; earlier passes and earlier calls stay
        /// in the list.
        /// </summary>
        List<Rezept> list_Rezepte = new List<Rezept>();
        List<RZ_Aufbau_Kommentar> list_Rezept_Kommentar = new List<RZ_Aufbau_Kommentar>();
        List<RZ_Aufbau_Lebensmittel> list_RezeptAufbau = new List<RZ_Aufbau_Lebensmittel>();
        List<RZ_Aufbau_Lebensmittel> rz_AufbauImRezept = new List<RZ_Aufbau_Lebensmittel>();
        /// <summary>
        /// Base food items used as recipe components; also serves as the list that plain components
        /// are checked against before being added.
        /// </summary>
        List<BLS_LM_Inhaltstoffe> list_LebensmittelInRezept = new List<BLS_LM_Inhaltstoffe>();
        List<BLS_LebensmittelOverride> list_LebensmittelOverrideInRezept = new List<BLS_LebensmittelOverride>();
        //Speisenplaene
        List<Speisenplan> list_Speisenplan = new List<Speisenplan>();
        List<SP_Aufbau_Kommentar> list_SP_Kommentar = new List<SP_Aufbau_Kommentar>();
        List<SP_Aufbau_Lebensmittel> list_SP_Lebensmittel = new List<SP_Aufbau_Lebensmittel>();
        List<SP_Aufbau_LebensmittelOverride> list_AufbauLebensmittel_Override = new List<SP_Aufbau_LebensmittelOverride>();
        /// <summary>
        /// Base food items referenced by meal plan entries, checked by LM_ID before each add.
        /// </summary>
        List<BLS_LM_Inhaltstoffe> list_lebensmittelInSpeisenplan = new List<BLS_LM_Inhaltstoffe>();
        List<BLS_LebensmittelOverride> list_LebensmittelInSpeisenplan_Override = new List<BLS_LebensmittelOverride>();

        /// <summary>
        /// All additives from the database, exported unchanged as ZusatzstoffeList.
        /// </summary>
        List<Zusatzstoffe> zusatzstoffeList = new List<Zusatzstoffe>();
        /// <summary>
        /// Pairs of base food item LM_ID and additive ID, appended by addZusatzstoffeinList.
        /// </summary>
        List<ZusatzstoffeMitID> listZusatzstoffe = new List<ZusatzstoffeMitID>();
        /// <summary>
        /// Same pairs for overrides, keyed by LMO_ID instead of LM_ID.
        /// </summary>
        List<ZusatzstoffeMitID> listZusatzstoffeOverride = new List<ZusatzstoffeMitID>();

        /// <summary>
        /// Current filter text handed to the string Where of the queries; null means no filtering.
        /// exportKlient and exportSpeisenplan replace it with ID filters for their follow-up
        /// exports.
        /// </summary>
        string whereString = string.Empty;
        /// <summary>
        /// Food items, overrides and additives are loaded in full here, so every later in-memory
        /// lookup sees the database as it was when the instance was built.
        /// </summary>
        public ALLEVIO_Export(ALLEVIO_SQL_DatabaseEntities context, KlientContext klientContext)
        {
            contextKlient = klientContext;
            contextALLEVIO_ImportExport = context;
            this.alleLebensmittel = contextALLEVIO_ImportExport.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>().ToList();
            this.alleLebensmittelOverride = contextALLEVIO_ImportExport.BLS_LebensmittelOverride.ToList();
            zusatzstoffeList = contextALLEVIO_ImportExport.Zusatzstoffe.ToList();
        }

        /// <summary>
        /// Version of the assembly this code runs in; allevioExportieren writes it into the header
        /// prefixed with "Version ".
        /// </summary>
        public string AssemblyVersion
        {
            get
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                return assembly.GetName().Version.ToString();
            }
        }

        /// <summary>
        /// Builds the export for one backup type and writes it to FileName. "Sicherung" runs every
        /// area, while "Klient", "Lebensmittel", "Rezept" and "Speisenplan" each add one area; any
        /// other value exports only roles, collections, subgroups and units. whereString is stored
        /// as given, with null disabling filtering.
        /// </summary>
        public void allevioExportieren(string FileName, string sicherungstyp, string bemerkung, string passwort, string whereString)
        {
            this.whereString = whereString;
            try
            {
                this.objToSerialize.Sicherungstyp = sicherungstyp;
                // Current local time, formatted with the current culture.
                this.objToSerialize.Sicherungsdatum = DateTime.Now.ToString();
                this.objToSerialize.AllevioVersion = string.Format("Version {0}", AssemblyVersion);
                this.objToSerialize.Bemerkung = bemerkung;
                // Stored exactly as passed in; nothing here transforms it.
                this.objToSerialize.EncryptedPasswort = passwort;
                objToSerialize.ZusatzstoffeList = zusatzstoffeList;

                // These three run for every backup type, with no filter applied.
                exportRollen();
                exportSammlungen();
                exportUntergruppeAndEinheit();

                if (sicherungstyp == "Sicherung")
                {
                    // User data and Energieschema are exported only for the full backup.
                    exportBenutzer();
                    this.objToSerialize.Energieschema = this.contextALLEVIO_ImportExport.Energieschema.ToList();
                }
                if (sicherungstyp == "Klient" || sicherungstyp == "Sicherung")
                {
                    exportKlient();
                }
                // Order matters: exportKlient may already have appended food items and recipes,
                // and the following calls append to the same field lists.
                if (sicherungstyp == "Lebensmittel" || sicherungstyp == "Sicherung")
                {
                    exportLebensmittel();
                }
                if (sicherungstyp == "Rezept" || sicherungstyp == "Sicherung")
                {
                    exportRezept();
                }
                if (sicherungstyp == "Speisenplan" || sicherungstyp == "Sicherung")
                {
                    // Runs last; with a filter set it overwrites whereString, and nothing after
                    // this call reads the field.
                    exportSpeisenplan();
                }


                // Assigned after all exports because several of them append to
                // list_LebensmittelOverride.
                objToSerialize.LebensmittelOverride = list_LebensmittelOverride;

                // Reached only when every export finished; an exception earlier skips writing
                // entirely.
                Serializer ser = new Serializer();
                ser.SerializeObject(FileName, this.objToSerialize);
            }
            catch (Exception ex)
            {
                // Only the message of the original exception is passed on to the caller.
                throw new BrivoFen.TelrobexException(ex.Message);
            }
        }

        /// <summary>
        /// Flattens the three role subtypes into Lib.Rollen entries, and each entry sets only the
        /// ID its subtype carries (Sammlung, Klient or Vorlage), leaving the other IDs unset. Roles
        /// are read in full and never filtered by whereString.
        /// </summary>
        private void exportRollen()
        {
            List<Lib.Rollen> rollen = new List<Lib.Rollen>();
            var sammlungsRollen = contextALLEVIO_ImportExport.Benutzer_RollenMenge.OfType<Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen>();
            foreach (Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen benutzer_rollen in sammlungsRollen)
            {
                rollen.Add(new Lib.Rollen
                {
                    BenutzerID = benutzer_rollen.Benutzer_ID,
                    Rollen_ID = benutzer_rollen.Rollen_ID,
                    SammlungID = benutzer_rollen.Sammlung_ID
                });
            }
            var klientenRollen = contextALLEVIO_ImportExport.Benutzer_RollenMenge.OfType<Benutzer_Klienten_Rollen>();
            foreach (Benutzer_Klienten_Rollen benutzer_rollen in klientenRollen)
            {
                rollen.Add(new Lib.Rollen
                {
                    BenutzerID = benutzer_rollen.Benutzer_ID,
                    Rollen_ID = benutzer_rollen.Rollen_ID,
                    KlientID = benutzer_rollen.Klient_ID
                });
            }
            var vorlagenRollen = contextALLEVIO_ImportExport.Benutzer_RollenMenge.OfType<Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen>();
            foreach (Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen benutzer_rollen in vorlagenRollen)
            {
                rollen.Add(new Lib.Rollen
                {
                    BenutzerID = benutzer_rollen.Benutzer_ID,
                    Rollen_ID = benutzer_rollen.Rollen_ID,
                    VorlagenID = benutzer_rollen.Vorlagen_ID
                });
            }

            this.objToSerialize.BenutzerRollen = rollen;
        }
        /// <summary>
        /// Exports all Benutzer and Stammdaten the user configured
        /// </summary>
        private void exportBenutzer()
        {
            List<Benutzer> list_benutzer = null;
            List<Anzeige_Option> list_AnzeigeOption = null;
            List<VorlagenMenge> list_Vorlagen = null;
            List<Inhaltsstoff_Konfig> list_Inh_Konfig = null;
            List<Inhaltsstoff_Zusatzstoff_Konfig> list_Inh_Zusatz_Konfig = null;
            List<Inhaltsstoff_Anzeige> list_Inh_Anzeige = null;
            // External contacts and their categories are exported in full, whatever the filter
            // says.
            List<Kategorie_ExterneKontakte> list_KategorieExterneKontakte = contextALLEVIO_ImportExport.Kategorie_ExterneKontakte.ToList();
            List<Externe_Kontakte> list_ExterneKontakte = contextALLEVIO_ImportExport.KontaktMenge.OfType<Externe_Kontakte>().ToList();

            // Only whether a filter exists matters here, not its text: any non-null filter
            // restricts user data to the user given by contextKlient.Benutzer_ID.
            if (whereString != null)
            {
                list_Inh_Konfig = contextALLEVIO_ImportExport.Inhaltsstoff_Konfig.Where(i => i.Benutzer_ID == contextKlient.Benutzer_ID).ToList();
                list_benutzer = contextALLEVIO_ImportExport.KontaktMenge.OfType<Benutzer>().Where(b => b.Kontakt_ID == contextKlient.Benutzer_ID).ToList();
                list_AnzeigeOption = contextALLEVIO_ImportExport.Anzeige_OptionMenge.Where(a => a.Benutzer_ID == contextKlient.Benutzer_ID).ToList();
                list_Vorlagen = contextALLEVIO_ImportExport.VorlagenMenge.Where(v => v.Besitzer_ID == contextKlient.Benutzer_ID).ToList();
                // Additive and display settings are reached through their Inhaltsstoff_Konfig, so
                // they follow the same user restriction.
                list_Inh_Zusatz_Konfig = contextALLEVIO_ImportExport.Inhaltsstoff_Zusatzstoff_Konfig.Where(iz => iz.Inhaltsstoff_Konfig.Benutzer_ID == contextKlient.Benutzer_ID).ToList();
                list_Inh_Anzeige = contextALLEVIO_ImportExport.Inhaltsstoff_Anzeige.Where(iz => iz.Inhaltsstoff_Konfig.Benutzer_ID == contextKlient.Benutzer_ID).ToList();
            }
            else
            {
                list_Inh_Konfig = contextALLEVIO_ImportExport.Inhaltsstoff_Konfig.ToList();
                list_benutzer = contextALLEVIO_ImportExport.KontaktMenge.OfType<Benutzer>().ToList();
                list_AnzeigeOption = contextALLEVIO_ImportExport.Anzeige_OptionMenge.ToList();
                list_Vorlagen = contextALLEVIO_ImportExport.VorlagenMenge.ToList();
                list_Inh_Zusatz_Konfig = contextALLEVIO_ImportExport.Inhaltsstoff_Zusatzstoff_Konfig.ToList();
                list_Inh_Anzeige = contextALLEVIO_ImportExport.Inhaltsstoff_Anzeige.ToList();
            }


            this.objToSerialize.Benutzer = list_benutzer;
            this.objToSerialize.AnzeigeOption = list_AnzeigeOption;
            this.objToSerialize.Vorlagen = list_Vorlagen;
            this.objToSerialize.Inh_Konfig = list_Inh_Konfig;
            this.objToSerialize.InhaltsstoffZusatzstoffKonfig = list_Inh_Zusatz_Konfig;
            this.objToSerialize.InhaltsstoffAnzeige = list_Inh_Anzeige;
            this.objToSerialize.KategorieExterneKontakte = list_KategorieExterneKontakte;
            this.objToSerialize.ExterneKontakte = list_ExterneKontakte;
        }

        /// <summary>
        /// All collections are exported with no filter.
        /// </summary>
        private void exportSammlungen()
        {
            List<LM_Sammlung> list_sammlungen = new List<LM_Sammlung>();
            list_sammlungen = contextALLEVIO_ImportExport.LM_Sammlung.ToList();
            objToSerialize.Sammlungen = list_sammlungen;
        }

        /// <summary>
        /// Subgroups and units are exported in full for every backup type.
        /// </summary>
        private void exportUntergruppeAndEinheit()
        {
            List<BLS_Untergruppe> list_untergruppe = contextALLEVIO_ImportExport.BLS_UntergruppeMenge.ToList();
            List<GP_Einheit> list_einheiten = contextALLEVIO_ImportExport.GP_Einheit.ToList();
            objToSerialize.Untergruppe = list_untergruppe;
            objToSerialize.Einheiten = list_einheiten;
        }

        /// <summary>
        /// Exports clients and the data attached to them. With a filter, the filter text selects
        /// clients by Kontakt_ID and is reused for dependent tables by renaming that column; after
        /// the last client it also exports the clients' meal plans and the food items from their
        /// logs using temporary ID filters. Without a filter every row is taken and no follow-up
        /// export happens here.
        /// </summary>
        private void exportKlient()
        {
            List<Klient> list_klient = null;
            List<KontaktMenge_Kind> list_kind = null;
            List<Klient_Energievorgaben> list_KlientEnergievorgaben = null;
            List<Klient_Sitzungsprotokoll> list_KlientSitzungsprotokoll = null;
            List<Benutzer_Klienten_Rollen> list_benutzer_Klienten_Rollen = null;
            List<Klient_Parameter> list_Klient_Parameter = null;
            List<Inhaltsstoff_Vorgaben> list_KlientInhaltsstoffVorgaben = null;
            List<VP_Aufbau> list_KlientVP_Aufbau = null;
            List<VP_Vorlage> list_KlientVP_Vorlage = null;
            List<BLS_LM_Inhaltstoffe> list_lebensmittelInVP = new List<BLS_LM_Inhaltstoffe>();
            List<BLS_LebensmittelOverride> list_lebensmittelOverrideInVP = new List<BLS_LebensmittelOverride>();
            // Parameter definitions are always exported in full.
            List<Parameter> list_Parameter = contextALLEVIO_ImportExport.ParameterMenge.ToList();
            List<Klient_Referenzwerte> list_KlientReferenzwerte = new List<Klient_Referenzwerte>();
            List<Erinnerung> list_KlientErinnerungen = new List<Erinnerung>();

            if (whereString != null)
            {
                list_klient = contextALLEVIO_ImportExport.KontaktMenge.OfType<Klient>().Where(whereString).ToList();
                list_kind = contextALLEVIO_ImportExport.KontaktMenge_Kind.Where(whereString).ToList();
                list_KlientSitzungsprotokoll = contextALLEVIO_ImportExport.Klient_TerminMenge.OfType<Klient_Sitzungsprotokoll>().Where(whereString).ToList();
                list_Klient_Parameter = contextALLEVIO_ImportExport.Klient_TerminMenge.OfType<Klient_Parameter>().Where(whereString).ToList();
                // Tables that name the client column differently get the filter with Kontakt_ID
                // renamed, e.g. "it.Kontakt_ID = 4" becomes "it.Klient_ID = 4".
                list_benutzer_Klienten_Rollen = contextALLEVIO_ImportExport.Benutzer_RollenMenge.OfType<Benutzer_Klienten_Rollen>().Where(whereString.Replace("Kontakt_ID", "Klient_ID")).ToList();
                list_KlientEnergievorgaben = contextALLEVIO_ImportExport.Klient_Energievorgaben.Where(whereString.Replace("Kontakt_ID", "Klient_ID")).ToList();
                list_KlientReferenzwerte = contextALLEVIO_ImportExport.Klient_Referenzwerte.Where(whereString.Replace("Kontakt_ID", "Klient_ID")).ToList();
                // With a filter only client reminders are read; unfiltered, every reminder of
                // every kind is taken. ToList<Erinnerung> gives the element type that
                // list_KlientErinnerungen expects.
                list_KlientErinnerungen = contextALLEVIO_ImportExport.ErinnerungMenge.OfType<Klient_Erinnerung>().Where(whereString.Replace("Kontakt_ID", "Klient_ID")).ToList<Erinnerung>();
                // Inhaltsstoff_Vorgaben names its client column Klienten_ID, so the replacement
                // text differs here.
                list_KlientInhaltsstoffVorgaben = contextALLEVIO_ImportExport.Inhaltsstoff_Vorgaben.Where(whereString.Replace("Kontakt_ID", "Klienten_ID")).ToList();
                list_KlientVP_Vorlage = contextALLEVIO_ImportExport.VP_Vorlage.Where(whereString.Replace("Kontakt_ID", "Klient_ID")).ToList();
                list_KlientVP_Aufbau = contextALLEVIO_ImportExport.VP_Aufbau.Where(whereString.Replace("Kontakt_ID", "Klient_ID")).ToList();
            }
            else
            {
                list_klient = contextALLEVIO_ImportExport.KontaktMenge.OfType<Klient>().ToList();
                list_kind = contextALLEVIO_ImportExport.KontaktMenge_Kind.ToList();
                list_KlientSitzungsprotokoll = contextALLEVIO_ImportExport.Klient_TerminMenge.OfType<Klient_Sitzungsprotokoll>().ToList();
                list_benutzer_Klienten_Rollen = contextALLEVIO_ImportExport.Benutzer_RollenMenge.OfType<Benutzer_Klienten_Rollen>().ToList();
                list_Klient_Parameter = contextALLEVIO_ImportExport.Klient_TerminMenge.OfType<Klient_Parameter>().ToList();
                list_KlientEnergievorgaben = contextALLEVIO_ImportExport.Klient_Energievorgaben.ToList();
                list_KlientReferenzwerte = contextALLEVIO_ImportExport.Klient_Referenzwerte.ToList();
                list_KlientErinnerungen = contextALLEVIO_ImportExport.ErinnerungMenge.ToList();
                list_KlientInhaltsstoffVorgaben = contextALLEVIO_ImportExport.Inhaltsstoff_Vorgaben.ToList();
                list_KlientVP_Vorlage = contextALLEVIO_ImportExport.VP_Vorlage.ToList();
                list_KlientVP_Aufbau = contextALLEVIO_ImportExport.VP_Aufbau.ToList();
            }

            //Speisenplaene, die dem Klienten zugeordnet sind
            List<Speisenplan> list_SpeisenplaeneDerKlienten = new List<Speisenplan>();
            // Finds each client's meal plan by SP_ID; a client whose SP_ID has no matching row
            // adds nothing.
            foreach (Klient currentKlient in list_klient)
            {
                Speisenplan sp = contextALLEVIO_ImportExport.Speisenplan.Where(s => (int?)s.SP_ID == currentKlient.SP_ID).FirstOrDefault<Speisenplan>();
                if (sp != null)
                {
                    list_SpeisenplaeneDerKlienten.Add(sp);
                }
            }
            List<Attribut> list_attribut = new List<Attribut>();
            List<Klient_Attribut> list_klientAttribut = new List<Klient_Attribut>();
            // With no clients, this method sets none of the client properties on objToSerialize.
            if (list_klient.Count > 0)
            {
                foreach (Klient klient in list_klient)
                {
                    // For every attribute of every client, loads the Attribut with its
                    // Klient_AttributMenge and the matching Klient_Attribut row, so an attribute
                    // held by several clients is added once per client.
                    foreach (Klient_Attribut klientAttribut in klient.Klient_Attribut)
                    {
                        Attribut attr = contextALLEVIO_ImportExport.AttributMenge.Include("Klient_AttributMenge")
                            .Where(a => (int?)a.Attribut_ID == klientAttribut.Attribut_ID).FirstOrDefault<Attribut>();
                        Klient_Attribut kliAttr = contextALLEVIO_ImportExport.Klient_AttributMenge.Where(
                            a => a.Attribut_ID == klientAttribut.Attribut_ID && a.Kontakt_ID == klient.Kontakt_ID).FirstOrDefault<Klient_Attribut>();
                        list_attribut.Add(attr);
                        list_klientAttribut.Add(kliAttr);
                    }
                }
                // Second pass over the clients: resolves the food items behind each client's
                // VP_Vorlage entries from the cached lists.
                foreach (Klient klientVPVorlage in list_klient)
                {
                    foreach (VP_Vorlage vpVorlage in klientVPVorlage.VP_Vorlage)
                    {
                        BLS_LM_Inhaltstoffe lebensmittel = null;
                        // Exact type checks keep the two branches apart; an override entry records
                        // both its base food item and the override itself, and entries of any
                        // other type add nothing.
                        if (vpVorlage.GetType() == typeof(VP_Vorlage_LebensmittelOverride))
                        {
                            List<BLS_LM_Inhaltstoffe> list_Ls = this.alleLebensmittel;
                            Func<BLS_LM_Inhaltstoffe, bool> lmFilter = delegate(BLS_LM_Inhaltstoffe l)
                            {
                                return l.LM_ID == ((VP_Vorlage_LebensmittelOverride)vpVorlage).LM_ID;
                            };
                            lebensmittel = list_Ls.Where(lmFilter).FirstOrDefault<BLS_LM_Inhaltstoffe>();
                            list_lebensmittelInVP.Add(lebensmittel);
                            List<BLS_LebensmittelOverride> list_Os = this.alleLebensmittelOverride;
                            Func<BLS_LebensmittelOverride, bool> overrideFilter = delegate(BLS_LebensmittelOverride o)
                            {
                                return o.LMO_ID == ((VP_Vorlage_LebensmittelOverride)vpVorlage).LMO_ID;
                            };
                            BLS_LebensmittelOverride lmO = list_Os.Where(overrideFilter).FirstOrDefault<BLS_LebensmittelOverride>();

                            list_lebensmittelOverrideInVP.Add(lmO);
                        }
                        else if (vpVorlage.GetType() == typeof(VP_Vorlage_Lebensmittel))
                        {
                            List<BLS_LM_Inhaltstoffe> list_Lebensmittel = this.alleLebensmittel;
                            Func<BLS_LM_Inhaltstoffe, bool> lmFilter = delegate(BLS_LM_Inhaltstoffe l)
                            {
                                return l.LM_ID == ((VP_Vorlage_Lebensmittel)vpVorlage).LM_ID;
                            };
                            lebensmittel = list_Lebensmittel.Where(lmFilter).FirstOrDefault<BLS_LM_Inhaltstoffe>();
                            list_lebensmittelInVP.Add(lebensmittel);
                        }
                    }
                    // Runs once, only with a filter, and only after the last client's entries are
                    // collected, so the full sets of meal plans and logged food items are known by
                    // then.
                    if (whereString != null && klientVPVorlage == list_klient[list_klient.Count - 1])
                    {
                        // Keeps the client filter so it can be restored after each follow-up
                        // export; exportSpeisenplan itself overwrites whereString.
                        string prettyFilter = whereString;
                        if (list_SpeisenplaeneDerKlienten.Count > 0)
                        {
                            // E.g. plans with SP_ID 3 and 8 give "it.SP_ID = 3 OR it.SP_ID = 8".
                            whereString = generateWherStringToGetSpeisenplaeneDerKlienten(list_SpeisenplaeneDerKlienten);
                            this.exportSpeisenplan();
                            whereString = prettyFilter;
                        }
                        if (list_lebensmittelInVP.Count > 0)
                        {
                            // The same LM_ID filter feeds both calls: exportRezept keeps only the
                            // recipe items among the matches, while exportLebensmittel takes every
                            // matching item.
                            whereString = generateWherStringToGetLebensmittelFromUeberelement(list_lebensmittelInVP);
                            exportRezept();
                            this.exportLebensmittel();
                            whereString = prettyFilter;
                        }
                    }
                }

                this.objToSerialize.Parameter = list_Parameter;
                this.objToSerialize.Klient = list_klient;
                this.objToSerialize.Kind = list_kind;
                this.objToSerialize.KlientEnergievorgaben = list_KlientEnergievorgaben;
                this.objToSerialize.KlientSitzungsprotokoll = list_KlientSitzungsprotokoll;
                this.objToSerialize.Benutzer_Klienten_Rollen = list_benutzer_Klienten_Rollen;
                this.objToSerialize.Klient_Parameter = list_Klient_Parameter;
                this.objToSerialize.Attribut = list_attribut;
                this.objToSerialize.KlientAttribut = list_klientAttribut;
                this.objToSerialize.KlientInhaltsstoffVorgaben = list_KlientInhaltsstoffVorgaben;
                this.objToSerialize.LebensmittelInVerzehrprotokoll = list_lebensmittelInVP;
                this.objToSerialize.LebensmittelOverrideInVerzehrprotokoll = list_lebensmittelOverrideInVP;
                this.objToSerialize.Klient_VP_Vorlage = list_KlientVP_Vorlage;
                this.objToSerialize.Klient_VP_Aufbau = list_KlientVP_Aufbau;
                this.objToSerialize.Klient_Referenzwerte = list_KlientReferenzwerte;
                this.objToSerialize.Erinnerungen = list_KlientErinnerungen;
            }
        }

        /// <summary>
        /// Appends food items and overrides to the shared lists and stores them together with their
        /// additive pairs. With a filter, the items and the overrides are both selected by the same
        /// filter text; without one, the cached items are used minus recipes and minus collections
        /// of type "B", and every override is taken.
        /// </summary>
        private void exportLebensmittel()
        {
            if (whereString != null)
            {
                // ToList runs the query before Cast re-types the rows for AddRange.
                list_Lebensmittel.AddRange(contextALLEVIO_ImportExport.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>().Where(whereString).ToList().Cast<BLS_LM_Inhaltstoffe>().ToList());
                list_LebensmittelOverride.AddRange(contextALLEVIO_ImportExport.BLS_LebensmittelOverride.Where(whereString).ToList());
            }
            else
            {
                //All Elements that are not from the type DB_Access.Rezept
                list_Lebensmittel.AddRange(alleLebensmittel.Where(l => l.LM_Sammlung.Typ != "B" && !l.IstRezept).ToList());
                // Unfiltered, every override in the database is appended.
                list_LebensmittelOverride.AddRange(contextALLEVIO_ImportExport.BLS_LebensmittelOverride.ToList());
            }
            // Works over the whole accumulated lists, not just the rows added by this call.
            this.addZusatzstoffeinList(list_Lebensmittel, list_LebensmittelOverride);
            this.objToSerialize.Lebensmittel = list_Lebensmittel;
            // exportRezept assigns the same two properties from the same field lists, so the
            // stored lists are identical whichever of the two runs last.
            this.objToSerialize.Zusatzstoffe = listZusatzstoffe;
            this.objToSerialize.ZusatzstoffeOverride = listZusatzstoffeOverride;
        }

        /// <summary>
        /// Collects recipes and their components and follows nested recipes. Each pass loads recipe
        /// items, recipes, recipe comments, recipe structures and overrides for the current filter,
        /// then walks the structure rows; a component that is itself a recipe and not yet in
        /// list_LM_Rezepte adds an LM_ID term to the next filter. The loop repeats until a pass
        /// adds no such term.
        /// </summary>
        private void exportRezept()
        {
            // Local copy, so the loop can narrow its own filter without changing the whereString
            // field.
            string whereString_ = whereString;
            do
            {
                //Get alle Rezepte
                List<RZ_Aufbau_Lebensmittel> rz_Aufbaus;
                if (whereString_ != null)
                {
                    //Get all elements, that are Rezepte, provided the where string
                    list_LM_Rezepte.AddRange(contextALLEVIO_ImportExport.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>().Where(whereString_).ToList().Where(r => r.IstRezept).ToList());
                    //Get everything else we need, by means of our where string
                    list_Rezepte.AddRange(contextALLEVIO_ImportExport.Rezept.Where(whereString_).ToList());
                    list_Rezept_Kommentar.AddRange(contextALLEVIO_ImportExport.RZ_Aufbau.OfType<RZ_Aufbau_Kommentar>().Where(whereString_).ToList());
                    list_RezeptAufbau.AddRange(contextALLEVIO_ImportExport.RZ_Aufbau.OfType<RZ_Aufbau_Lebensmittel>().Where(whereString_).ToList());
                    list_LebensmittelOverride.AddRange(contextALLEVIO_ImportExport.BLS_LebensmittelOverride.Where(whereString_).ToList());

                    // Queried separately from list_RezeptAufbau so that the walk below covers only
                    // this pass's rows and not those gathered earlier.
                    rz_Aufbaus = contextALLEVIO_ImportExport.RZ_Aufbau.OfType<RZ_Aufbau_Lebensmittel>().Where(whereString_).ToList();
                }
                else
                {
                    //All Elements that are Rezepte
                    list_LM_Rezepte.AddRange(alleLebensmittel.Where(r => r.IstRezept).ToList());
                    list_Rezepte.AddRange(contextALLEVIO_ImportExport.Rezept.ToList());
                    list_Rezept_Kommentar.AddRange(contextALLEVIO_ImportExport.RZ_Aufbau.OfType<RZ_Aufbau_Kommentar>().ToList());
                    list_RezeptAufbau.AddRange(contextALLEVIO_ImportExport.RZ_Aufbau.OfType<RZ_Aufbau_Lebensmittel>().ToList());
                    list_LebensmittelOverride.AddRange(contextALLEVIO_ImportExport.BLS_LebensmittelOverride.ToList());
                    rz_Aufbaus = contextALLEVIO_ImportExport.RZ_Aufbau.OfType<RZ_Aufbau_Lebensmittel>().ToList();
                }
                ///Ab hier werden die Rezeptbestandteile ausgelesen
                whereString_ = string.Empty;
                // whereString_ was just reset to empty; this walk fills it with the filter for the
                // next pass.
                foreach (RZ_Aufbau_Lebensmittel aufbau in rz_Aufbaus)
                {
                    BLS_LM_Inhaltstoffe lebensmittel = null;
                    // An override component is resolved first to its override row, then through
                    // that override's LM_ID to the base item, and both are recorded.
                    if (aufbau.GetType() == typeof(RZ_Aufbau_LebensmittelOverride))
                    {
                        List<BLS_LebensmittelOverride> alle_Overrides = alleLebensmittelOverride;
                        Func<BLS_LebensmittelOverride, bool> lmoFilter = delegate(BLS_LebensmittelOverride lmo)
                        {
                            return lmo.LMO_ID == ((RZ_Aufbau_LebensmittelOverride)aufbau).LMO_ID;
                        };
                        var lm = alle_Overrides.Where(lmoFilter).FirstOrDefault<BLS_LebensmittelOverride>();
                        int lmID = lm.LM_ID;
                        lebensmittel = alleLebensmittel.Where(l => l.LM_ID == lmID).FirstOrDefault<BLS_LM_Inhaltstoffe>();
                        list_LebensmittelInRezept.Add(lebensmittel);
                        // The second lookup uses the same list and the same LMO_ID, so override_
                        // is the same row as lm.
                        alle_Overrides = alleLebensmittelOverride;
                        Func<BLS_LebensmittelOverride, bool> overrideFilter = delegate(BLS_LebensmittelOverride o)
                        {
                            return o.LMO_ID == ((RZ_Aufbau_LebensmittelOverride)aufbau).LMO_ID;
                        };
                        BLS_LebensmittelOverride override_ = alle_Overrides.Where(overrideFilter).FirstOrDefault<BLS_LebensmittelOverride>();
                        list_LebensmittelOverrideInRezept.Add(override_);
                    }
                    else if (aufbau.GetType() == typeof(RZ_Aufbau_Lebensmittel))
                    {
                        // This local hides the field list_Lebensmittel and points to
                        // list_LebensmittelInRezept, so a plain component that was already
                        // collected is skipped and leaves lebensmittel null.
                        List<BLS_LM_Inhaltstoffe> list_Lebensmittel = list_LebensmittelInRezept;
                        Func<BLS_LM_Inhaltstoffe, bool> bestandteilFilter = delegate(BLS_LM_Inhaltstoffe l)
                        {
                            return l.LM_ID == aufbau.Bestandteil_ID;
                        };
                        if (!list_Lebensmittel.Any(bestandteilFilter))
                        {
                            List<BLS_LM_Inhaltstoffe> alle_Lebensmittel = this.alleLebensmittel;
                            Func<BLS_LM_Inhaltstoffe, bool> lmFilter = delegate(BLS_LM_Inhaltstoffe l)
                            {
                                return l.LM_ID == aufbau.Bestandteil_ID;
                            };
                            lebensmittel = alle_Lebensmittel.Where(lmFilter).FirstOrDefault<BLS_LM_Inhaltstoffe>();
                            list_LebensmittelInRezept.Add(lebensmittel);
                        }
                    }
                    // Only an item resolved in this step can queue a nested recipe.
                    if (lebensmittel != null)
                    {
                        if (lebensmittel.IstRezept == true)
                        {
                            // Skips recipes that were already loaded; this keeps the loop from
                            // visiting the same recipe again.
                            if (!list_LM_Rezepte.Select<BLS_LM_Inhaltstoffe, int>(delegate(BLS_LM_Inhaltstoffe l) { return l.LM_ID; }).Contains(lebensmittel.LM_ID))
                            {
                                // E.g. nested recipes 12 and 40 give "it.LM_ID ==12 OR it.LM_ID
                                // ==40 OR ".
                                whereString_ += "it.LM_ID ==" + lebensmittel.LM_ID.ToString() + " OR ";
                            }
                        }
                    }
                }
                //Bei WhereString letztes OR löschen
                if (whereString_.Length > 4)
                {
                    // Cuts the trailing " OR " (four characters), leaving "it.LM_ID ==12 OR
                    // it.LM_ID ==40"; when no term was added the string stays empty and the loop
                    // ends.
                    whereString_ = whereString_.Remove(whereString_.Length - 4);
                }
            } while (whereString_ != string.Empty); //Wenn whereString_ != string.Empty, dann gib es weitere Rezepte zu exportieren

            // Additive pairs are gathered once, after all passes, over the recipe items and every
            // override collected so far.
            if (list_LM_Rezepte.Count > 0)
            {
                this.addZusatzstoffeinList(list_LM_Rezepte, list_LebensmittelOverride);
            }

            if (list_RezeptAufbau.Count > 0)
            {
                // Component items are paired with the overrides found in the recipe structures.
                this.addZusatzstoffeinList(list_LebensmittelInRezept, list_LebensmittelOverrideInRezept);
            }
            this.objToSerialize.Rezepte = list_Rezepte;
            this.objToSerialize.RezeptAufbau = list_RezeptAufbau;
            this.objToSerialize.RezeptKommentar = list_Rezept_Kommentar;
            this.objToSerialize.LebensmittelInRezept = list_LebensmittelInRezept;
            this.objToSerialize.LebensmittelOverrideInRezept = list_LebensmittelOverrideInRezept;
            this.objToSerialize.LM_Rezepte = list_LM_Rezepte;
            this.objToSerialize.Zusatzstoffe = listZusatzstoffe;
            this.objToSerialize.ZusatzstoffeOverride = listZusatzstoffeOverride;
        }

        /// <summary>
        /// Appends meal plans, their comments and their food entries for the filter, or all plans
        /// except Sammlungs_ID 5 when there is none. It then resolves each entry's base food item
        /// and, for override entries, the override row. Unless this is an unfiltered full backup,
        /// it then sets whereString to an LM_ID filter over those items and calls exportRezept and
        /// exportLebensmittel, leaving whereString changed.
        /// </summary>
        private void exportSpeisenplan()
        {
            if (whereString != null)
            {
                list_Speisenplan.AddRange(contextALLEVIO_ImportExport.Speisenplan.Where(whereString).ToList());
                list_SP_Kommentar.AddRange(contextALLEVIO_ImportExport.SP_AufbauMenge.OfType<SP_Aufbau_Kommentar>().Where(whereString).ToList());
                list_SP_Lebensmittel.AddRange(contextALLEVIO_ImportExport.SP_AufbauMenge.OfType<SP_Aufbau_Lebensmittel>().Where(whereString).ToList());
                list_AufbauLebensmittel_Override.AddRange(contextALLEVIO_ImportExport.SP_AufbauMenge.OfType<SP_Aufbau_LebensmittelOverride>().Where(whereString).ToList());
            }
            else
            {
                list_Speisenplan.AddRange(contextALLEVIO_ImportExport.Speisenplan.Where(s => s.Sammlungs_ID != 5).ToList());
                list_SP_Kommentar.AddRange(contextALLEVIO_ImportExport.SP_AufbauMenge.OfType<SP_Aufbau_Kommentar>().ToList());
                list_SP_Lebensmittel.AddRange(contextALLEVIO_ImportExport.SP_AufbauMenge.OfType<SP_Aufbau_Lebensmittel>().ToList());
                // Unfiltered, every override in the database is listed for the meal plans.
                list_LebensmittelInSpeisenplan_Override.AddRange(contextALLEVIO_ImportExport.BLS_LebensmittelOverride.ToList());
            }

            // Walks the whole accumulated list, including entries from earlier calls; base items
            // are added only when their LM_ID is not yet in list_lebensmittelInSpeisenplan.
            foreach (SP_Aufbau_Lebensmittel lm in list_SP_Lebensmittel)
            {
                // This local name hides the field list_Lebensmittel.
                List<BLS_LM_Inhaltstoffe> list_Lebensmittel = list_lebensmittelInSpeisenplan;
                Func<BLS_LM_Inhaltstoffe, bool> enthaltenFilter = delegate(BLS_LM_Inhaltstoffe l)
                {
                    return l.LM_ID == lm.LM_ID;
                };

                if (!list_Lebensmittel.Any(enthaltenFilter))
                {
                    List<BLS_LM_Inhaltstoffe> alle_Lebensmittel = this.alleLebensmittel;
                    Func<BLS_LM_Inhaltstoffe, bool> lmFilter = delegate(BLS_LM_Inhaltstoffe l)
                    {
                        return l.LM_ID == lm.LM_ID;
                    };
                    BLS_LM_Inhaltstoffe leb = alle_Lebensmittel.Where(lmFilter).FirstOrDefault<BLS_LM_Inhaltstoffe>();
                    list_lebensmittelInSpeisenplan.Add(leb);
                }
                // Exact type check: only override entries also record their override row.
                if (lm.GetType() == typeof(SP_Aufbau_LebensmittelOverride))
                {
                    List<BLS_LebensmittelOverride> list_LebensmittelOverride = alleLebensmittelOverride;
                    Func<BLS_LebensmittelOverride, bool> overrideFilter = delegate(BLS_LebensmittelOverride l)
                    {
                        return l.LMO_ID == ((SP_Aufbau_LebensmittelOverride)lm).LMO_ID;
                    };
                    BLS_LebensmittelOverride leb = list_LebensmittelOverride.Where(overrideFilter).FirstOrDefault<BLS_LebensmittelOverride>();
                    list_LebensmittelInSpeisenplan_Override.Add(leb);
                }
            }

            // In an unfiltered full backup, allevioExportieren already runs exportRezept and
            // exportLebensmittel with no filter, so the follow-up is skipped; in every other case
            // it runs.
            if (list_lebensmittelInSpeisenplan.Count > 0 && (this.objToSerialize.Sicherungstyp != "Sicherung" || whereString != null))
            {
                // Overwrites the field without restoring it; exportKlient saves and restores it
                // around its call to this method.
                whereString = generateWherStringToGetLebensmittelFromUeberelement(list_lebensmittelInSpeisenplan);
                this.exportRezept();
                this.exportLebensmittel();
            }

            this.objToSerialize.Speisenplan = list_Speisenplan;
            this.objToSerialize.SpeisenplanKommentar = list_SP_Kommentar;
            this.objToSerialize.SpeisenplanLebensmittel = list_SP_Lebensmittel;
            this.objToSerialize.SpeisenplanLebensmittelOverride = list_AufbauLebensmittel_Override;
            this.objToSerialize.LebensmittelOverrideInSpeisenplan = list_LebensmittelInSpeisenplan_Override;
            this.objToSerialize.LebensmittelInSpeisenplan = list_lebensmittelInSpeisenplan;
        }

        /// <summary>
        /// Flattens each item's Zusatzstoffe into one pair per additive, keyed by LM_ID for base
        /// items and by LMO_ID for overrides, and appends the pairs to the shared lists. E.g. item
        /// 7 with additives 2 and 9 gives (7, 2) and (7, 9). Empty input lists add nothing.
        /// </summary>
        private void addZusatzstoffeinList(List<BLS_LM_Inhaltstoffe> lebensmittelList, List<BLS_LebensmittelOverride> lebensmittelOverrideList)
        {
            List<ZusatzstoffeMitID> list_zusatzstoffeMitID = new List<ZusatzstoffeMitID>();
            List<ZusatzstoffeMitID> list_overrideZusatzstoffeMitID = new List<ZusatzstoffeMitID>();
            if (lebensmittelList.Count > 0)
            {
                list_zusatzstoffeMitID = lebensmittelList.SelectMany(t1 => t1.Zusatzstoffe, (t1, t2) =>
                new ZusatzstoffeMitID { Id = t1.LM_ID, KennzifferID = t2.Zusatzstoff_ID }).ToList();
            }
            if (lebensmittelOverrideList.Count > 0)
            {
                list_overrideZusatzstoffeMitID = lebensmittelOverrideList.SelectMany(t1 => t1.Zusatzstoffe, (t1, t2) =>
                     new ZusatzstoffeMitID { Id = t1.LMO_ID, KennzifferID = t2.Zusatzstoff_ID }).ToList();
            }
            this.listZusatzstoffe.AddRange(list_zusatzstoffeMitID);
            this.listZusatzstoffeOverride.AddRange(list_overrideZusatzstoffeMitID);
        }

        /// <summary>
        /// Builds a where string that joins the IDs of the given Speisenpläne with OR
        /// </summary>
        /// <param name="list_SpeisenplaeneDerKlienten">A list with Speisenpläne of the Klienten</param>
        /// <returns>A where string</returns>
        private string generateWherStringToGetSpeisenplaeneDerKlienten(List<Speisenplan> list_SpeisenplaeneDerKlienten)
        {
            // An empty list returns an empty string.
            string filter = string.Empty;
            foreach (Speisenplan sp in list_SpeisenplaeneDerKlienten)
            {
                if (filter.Length > 0)
                {
                    filter += " OR ";
                }
                // The separator goes before every term except the first, so there is no trailing
                // OR to remove, unlike the filter built in exportRezept.
                filter += "it.SP_ID = " + sp.SP_ID;
            }

            return filter;
        }
        /// <summary>
        /// Builds a where string that joins the IDs of the given Lebensmittel with OR
        /// </summary>
        /// <param name="list_lebensmittel">A list with Lebensmittel</param>
        /// <returns>A where string</returns>
        private string generateWherStringToGetLebensmittelFromUeberelement(List<BLS_LM_Inhaltstoffe> list_lebensmittel)
        {
            string filter = string.Empty;
            foreach (BLS_LM_Inhaltstoffe l in list_lebensmittel)
            {
                if (filter.Length > 0)
                {
                    filter += " OR ";
                }
                // E.g. LM_IDs 5 and 6 give "it.LM_ID = 5 OR it.LM_ID = 6".
                filter += "it.LM_ID = " + l.LM_ID;
            }

            return filter;
        }

        /// <summary>
        /// Builds the same kind of OR filter over Klient_Termin_ID, e.g. IDs 1 and 2 give
        /// "it.Klient_Termin_ID = 1 OR it.Klient_Termin_ID = 2"; an empty list returns an empty
        /// string.
        /// </summary>
        private string generateWherestringForKlientEnergieVerbrauch(List<Klient_Sitzungsprotokoll> klientSitzungenList)
        {
            string filter = string.Empty;
            foreach (Klient_Sitzungsprotokoll klientSitzung in klientSitzungenList)
            {
                if (filter.Length > 0)
                {
                    filter += " OR ";
                }
                filter += "it.Klient_Termin_ID = " + klientSitzung.Klient_Termin_ID;
            }

            return filter;
        }
    }
}

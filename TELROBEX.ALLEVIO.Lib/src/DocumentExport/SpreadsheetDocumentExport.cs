/*
 * Drives document generation for a Rezept, a Speisenplan, intake analyses, meal-plan analyses and
 * food lists, leaving the actual writing to subclasses that implement the abstract generators and
 * name a default template for each kind. Most virtual overloads are thin wrappers: they get a
 * template path from the inherited GetTemplate, either from a default template name or from a
 * VorlagenMenge, call a path-taking overload inside try, and hand the path to DeleteTemplate in
 * finally. The path-taking overloads fill in missing arguments and forward until an abstract
 * method is reached. Those defaults are a day count from the date range, DateTime.Now as reference
 * date, true for gesamtsumme, and null or empty search inputs. Some Klient overloads reject a
 * client whose SP_ID is empty, and one also loads that client's Speisenplan from the database.
 */
using System;
using System.Linq;

using TELROBEX.ALLEVIO.Lib.DocumentExport;
using TELROBEX.ALLEVIO.DB_Access;
using System.Windows.Forms;

namespace TELROBEX.ALLEVIO.Lib.DocumentExport
{
    public abstract class SpreadsheetDocumentExport : DocumentExport
    {
        #region properties
        /// <summary>
        /// Default template names supplied by each subclass; the overloads without a template
        /// argument pass them to GetTemplate together with a fixed second argument per document
        /// kind.
        /// </summary>
        public abstract string StandardRezeptAufbauVorlage { get;}
        public abstract string StandardSpeisenplanVorlage { get;}
        public abstract string StandardAnalyseVerzehrVorlage { get;}
        public abstract string StandardAnalyseSpeisenplanVorlage { get;}
        public abstract string StandardLebensmittelListenVorlage { get;}
        #endregion

        #region abstract methods

        /// <summary>
        /// Every recipe-layout overload ends here with a resolved template path; the subclass
        /// builds the document from the Rezept.
        /// </summary>
        public abstract void erzeugeRezeptAufbauDokument(string vorlagenPfad, Rezept rezept);


        /// <summary>
        /// End point of every meal-plan overload; when reached through a Klient, speisenplan is
        /// whatever the database lookup returned, which is null if no plan row matches the client's
        /// SP_ID.
        /// </summary>
        public abstract void erzeugeSpeisenplanDokument(string vorlagenPfad, Speisenplan speisenplan);

        /// <summary>
        /// Fully explicit intake analysis: every other erzeugeAnalyseVerzehr overload eventually
        /// calls this with tage, referenzDatum and gesamtsumme filled in, so defaults live in the
        /// path overloads, not here.
        /// </summary>
        public abstract void erzeugeAnalyseVerzehr(string vorlagenPfad, Inhaltsstoff_Konfig schema, Klient klient, 
                                                   DateTime von, DateTime bis, int tage, DateTime referenzDatum, bool gesamtsumme);

        /// <summary>
        /// Client-based meal-plan analysis; the overloads pass DateTime.Now when no referenzDatum
        /// is given and true when gesamtsumme is omitted.
        /// </summary>
        public abstract void erzeugeAnalyseSpeisenplan(string vorlagenPfad, Inhaltsstoff_Konfig schema, Klient klient, DateTime referenzDatum, bool gesamtsumme);
        /// <summary>
        /// Plan-based variant with no reference date; the Speisenplan overloads default gesamtsumme
        /// to true.
        /// </summary>
        public abstract void erzeugeAnalyseSpeisenplan(string vorlagenPfad, Inhaltsstoff_Konfig schema, Speisenplan speisenplan, bool gesamtsumme);

        /// <summary>
        /// Implementations must accept a null suchfilter, a null schema and an empty suchtext,
        /// since the convenience overloads pass those for omitted inputs; for example
        /// erzeugeLebensmittelListe(suchtext) arrives here as (path, null, null, suchtext).
        /// </summary>
        public abstract void erzeugeLebensmittelListe(string vorlagenPfad, LM_Suchfilter suchfilter, Inhaltsstoff_Konfig schema, string suchtext);
        #endregion

        #region constructors

        /// <summary>
        /// Passes path and replace straight to DocumentExport; this class keeps no state of its
        /// own.
        /// </summary>
        protected SpreadsheetDocumentExport(string path, bool replace)
            :
            base(path,replace)
        {

        }
        #endregion

        #region virtual methods

        /// <summary>
        /// Uses the standard recipe-layout template, fetched with "C" as second argument.
        /// GetTemplate runs before try, so if it throws there is nothing to delete; once a path
        /// exists, the finally block hands it to DeleteTemplate even when generation throws.
        /// </summary>
        public virtual void erzeugeRezeptAufbauDokument(Rezept rezept)
        {
            string vorlagenPfad = GetTemplate(StandardRezeptAufbauVorlage, "C");
            
            try
            {
                erzeugeRezeptAufbauDokument(vorlagenPfad, rezept);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Same as the standard variant, but the template comes from the caller's VorlagenMenge
        /// through the one-argument GetTemplate.
        /// </summary>
        public virtual void erzeugeRezeptAufbauDokument(VorlagenMenge vorlage, Rezept rezept)
        {
            string vorlagenPfad = GetTemplate(vorlage);

            try
            {
                erzeugeRezeptAufbauDokument(vorlagenPfad, rezept);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Standard meal-plan template (empty second argument) for a client; routes through the
        /// Klient path overload, which looks up the client's plan.
        /// </summary>
        public virtual void erzeugeSpeisenplanDokument(Klient klient)
        {
            string vorlagenPfad = GetTemplate(StandardSpeisenplanVorlage, "");

            try
            {
                erzeugeSpeisenplanDokument(vorlagenPfad, klient);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Caller-chosen template for the client meal-plan document; the SP_ID check and database
        /// lookup happen after the template has been fetched, and the finally block still deletes
        /// it if the check throws.
        /// </summary>
        public virtual void erzeugeSpeisenplanDokument(VorlagenMenge vorlage, Klient klient)
        {
            string vorlagenPfad = GetTemplate(vorlage);

            try
            {
                erzeugeSpeisenplanDokument(vorlagenPfad, klient);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Resolves the client's meal plan before delegating: an empty SP_ID throws
        /// ArgumentException, otherwise a Speisenplan with that SP_ID is passed on, or null if none
        /// exists.
        /// </summary>
        public virtual void erzeugeSpeisenplanDokument(string vorlagenPfad, Klient klient)
        {
            ALLEVIO_SQL_DatabaseEntities AE = ALLEVIO_SQL_DatabaseEntities.New();

            if (!klient.SP_ID.HasValue)
            {
                throw new ArgumentException("Dem Benutzer ist kein Speisenplan zugeordnet!");
            }
            // FirstOrDefault returns null rather than throwing when no row matches; SP_ID is
            // nullable but already known to hold a value here.
            erzeugeSpeisenplanDokument(vorlagenPfad, AE.Speisenplan.Where(sp => sp.SP_ID == klient.SP_ID).FirstOrDefault());
        }

        /// <summary>
        /// Direct plan variant with the standard meal-plan template; no database access, the given
        /// Speisenplan goes straight to the abstract generator.
        /// </summary>
        public virtual void erzeugeSpeisenplanDokument(Speisenplan speisenplan)
        {
            string vorlagenPfad = GetTemplate(StandardSpeisenplanVorlage, "");

            try
            {
                erzeugeSpeisenplanDokument(vorlagenPfad, speisenplan);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Caller-chosen template for a given Speisenplan; calls the abstract generator directly.
        /// </summary>
        public virtual void erzeugeSpeisenplanDokument(VorlagenMenge vorlage, Speisenplan speisenplan)
        {
            string vorlagenPfad = GetTemplate(vorlage);

            try
            {
                erzeugeSpeisenplanDokument(vorlagenPfad, speisenplan);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Standard intake-analysis template, fetched with "N"; routes to the five-value path
        /// overload, so tage comes from the dates, referenzDatum is DateTime.Now and gesamtsumme is
        /// true.
        /// </summary>
        public virtual void erzeugeAnalyseVerzehr(Inhaltsstoff_Konfig schema, Klient klient, DateTime von, DateTime bis)
        {
            string vorlagenPfad = GetTemplate(StandardAnalyseVerzehrVorlage, "N");

            try
            {
                erzeugeAnalyseVerzehr(vorlagenPfad, schema, klient, von, bis);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// VorlagenMenge counterpart of the previous overload with the same defaults.
        /// </summary>
        public virtual void erzeugeAnalyseVerzehr(VorlagenMenge vorlage, Inhaltsstoff_Konfig schema, Klient klient, DateTime von, DateTime bis)
        {
            string vorlagenPfad = GetTemplate(vorlage);

            try
            {
                erzeugeAnalyseVerzehr(vorlagenPfad, schema, klient, von, bis);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Derives tage as whole calendar days between the dates, ignoring times: von on day 1 at
        /// 18:00 and bis on day 3 at 08:00 give 2; both on one day give 0, and bis before von gives
        /// a negative count, which is passed on unchanged.
        /// </summary>
        public virtual void erzeugeAnalyseVerzehr(string vorlagenPfad, Inhaltsstoff_Konfig schema, Klient klient, DateTime von, DateTime bis)
        {
            erzeugeAnalyseVerzehr(vorlagenPfad, schema, klient, von, bis, (bis.Date - von.Date).Days, DateTime.Now, true);
        }

        /// <summary>
        /// Standard template with an explicit gesamtsumme; tage and referenzDatum are still
        /// defaulted by the path overload below.
        /// </summary>
        public virtual void erzeugeAnalyseVerzehr(Inhaltsstoff_Konfig schema, Klient klient, DateTime von, DateTime bis, bool gesamtsumme)
        {
            string vorlagenPfad = GetTemplate(StandardAnalyseVerzehrVorlage, "N");

            try
            {
                erzeugeAnalyseVerzehr(vorlagenPfad, schema, klient, von, bis, gesamtsumme);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Template-set variant; same defaults as the standard gesamtsumme overload.
        /// </summary>
        public virtual void erzeugeAnalyseVerzehr(VorlagenMenge vorlage, Inhaltsstoff_Konfig schema, Klient klient, DateTime von, DateTime bis, bool gesamtsumme)
        {
            string vorlagenPfad = GetTemplate(vorlage);

            try
            {
                erzeugeAnalyseVerzehr(vorlagenPfad, schema, klient, von, bis, gesamtsumme);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Defaults only tage (date difference) and referenzDatum (DateTime.Now, read at this call,
        /// after the template is fetched).
        /// </summary>
        public virtual void erzeugeAnalyseVerzehr(string vorlagenPfad, Inhaltsstoff_Konfig schema, Klient klient, DateTime von, DateTime bis, bool gesamtsumme)
        {
            erzeugeAnalyseVerzehr(vorlagenPfad, schema, klient, von, bis, (bis.Date - von.Date).Days, DateTime.Now, gesamtsumme);
        }

        /// <summary>
        /// Standard template with an explicit reference date; gesamtsumme defaults to true further
        /// down.
        /// </summary>
        public virtual void erzeugeAnalyseVerzehr(Inhaltsstoff_Konfig schema, Klient klient, DateTime von, DateTime bis, DateTime referenzDatum)
        {
            string vorlagenPfad = GetTemplate(StandardAnalyseVerzehrVorlage, "N");

            try
            {
                erzeugeAnalyseVerzehr(vorlagenPfad, schema, klient, von, bis, referenzDatum);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Template-set variant of the reference-date overload.
        /// </summary>
        public virtual void erzeugeAnalyseVerzehr(VorlagenMenge vorlage, Inhaltsstoff_Konfig schema, Klient klient, DateTime von, DateTime bis, DateTime referenzDatum)
        {
            string vorlagenPfad = GetTemplate(vorlage);

            try
            {
                erzeugeAnalyseVerzehr(vorlagenPfad, schema, klient, von, bis, referenzDatum);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Keeps the caller's referenzDatum and defaults tage to the date difference and
        /// gesamtsumme to true.
        /// </summary>
        public virtual void erzeugeAnalyseVerzehr(string vorlagenPfad, Inhaltsstoff_Konfig schema, Klient klient, DateTime von, DateTime bis, DateTime referenzDatum)
        {
            erzeugeAnalyseVerzehr(vorlagenPfad, schema, klient, von, bis, (bis.Date - von.Date).Days, referenzDatum, true);
        }

        /// <summary>
        /// Standard template with both referenzDatum and gesamtsumme given; only tage is left to
        /// derive.
        /// </summary>
        public virtual void erzeugeAnalyseVerzehr(Inhaltsstoff_Konfig schema, Klient klient, DateTime von, DateTime bis, DateTime referenzDatum, bool gesamtsumme)
        {
            string vorlagenPfad = GetTemplate(StandardAnalyseVerzehrVorlage, "N");

            try
            {
                erzeugeAnalyseVerzehr(vorlagenPfad, schema, klient, von, bis, referenzDatum, gesamtsumme);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Template-set variant; the day count is again computed from von and bis.
        /// </summary>
        public virtual void erzeugeAnalyseVerzehr(VorlagenMenge vorlage, Inhaltsstoff_Konfig schema, Klient klient, DateTime von, DateTime bis, DateTime referenzDatum, bool gesamtsumme)
        {
            string vorlagenPfad = GetTemplate(vorlage);

            try
            {
                erzeugeAnalyseVerzehr(vorlagenPfad, schema, klient, von, bis, referenzDatum, gesamtsumme);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Only tage is derived here, so von and bis determine it even when the caller controls
        /// every other setting.
        /// </summary>
        public virtual void erzeugeAnalyseVerzehr(string vorlagenPfad, Inhaltsstoff_Konfig schema, Klient klient, DateTime von, DateTime bis, DateTime referenzDatum, bool gesamtsumme)
        {
            erzeugeAnalyseVerzehr(vorlagenPfad, schema, klient, von, bis, (bis.Date - von.Date).Days, referenzDatum, gesamtsumme);
        }

        /// <summary>
        /// Standard template with an explicit day count; von and bis are still passed through, but
        /// tage is no longer computed from them and may disagree with them.
        /// </summary>
        public virtual void erzeugeAnalyseVerzehr(Inhaltsstoff_Konfig schema, Klient klient, DateTime von, DateTime bis, int tage)
        {
            string vorlagenPfad = GetTemplate(StandardAnalyseVerzehrVorlage, "N");

            try
            {
                erzeugeAnalyseVerzehr(vorlagenPfad, schema, klient, von, bis, tage);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Template-set variant of the explicit-day-count overload.
        /// </summary>
        public virtual void erzeugeAnalyseVerzehr(VorlagenMenge vorlage, Inhaltsstoff_Konfig schema, Klient klient, DateTime von, DateTime bis, int tage)
        {
            string vorlagenPfad = GetTemplate(vorlage);

            try
            {
                erzeugeAnalyseVerzehr(vorlagenPfad, schema, klient, von, bis, tage);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Explicit tage; referenzDatum becomes DateTime.Now and gesamtsumme true.
        /// </summary>
        public virtual void erzeugeAnalyseVerzehr(string vorlagenPfad, Inhaltsstoff_Konfig schema, Klient klient, DateTime von, DateTime bis, int tage)
        {
            erzeugeAnalyseVerzehr(vorlagenPfad, schema, klient, von, bis, tage, DateTime.Now, true);
        }

        /// <summary>
        /// Standard template with tage and gesamtsumme given; the reference date still defaults to
        /// the current time.
        /// </summary>
        public virtual void erzeugeAnalyseVerzehr(Inhaltsstoff_Konfig schema, Klient klient, DateTime von, DateTime bis, int tage, bool gesamtsumme)
        {
            string vorlagenPfad = GetTemplate(StandardAnalyseVerzehrVorlage, "N");

            try
            {
                erzeugeAnalyseVerzehr(vorlagenPfad, schema, klient, von, bis, tage, gesamtsumme);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Template-set variant; forwards to the same path overload.
        /// </summary>
        public virtual void erzeugeAnalyseVerzehr(VorlagenMenge vorlage, Inhaltsstoff_Konfig schema, Klient klient, DateTime von, DateTime bis, int tage, bool gesamtsumme)
        {
            string vorlagenPfad = GetTemplate(vorlage);

            try
            {
                erzeugeAnalyseVerzehr(vorlagenPfad, schema, klient, von, bis, tage, gesamtsumme);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Fills in only referenzDatum with DateTime.Now.
        /// </summary>
        public virtual void erzeugeAnalyseVerzehr(string vorlagenPfad, Inhaltsstoff_Konfig schema, Klient klient, DateTime von, DateTime bis, int tage, bool gesamtsumme)
        {
            erzeugeAnalyseVerzehr(vorlagenPfad, schema, klient, von, bis, tage, DateTime.Now, gesamtsumme);
        }

        /// <summary>
        /// Standard template with tage and referenzDatum; gesamtsumme defaults to true.
        /// </summary>
        public virtual void erzeugeAnalyseVerzehr(Inhaltsstoff_Konfig schema, Klient klient, DateTime von, DateTime bis, int tage, DateTime referenzDatum)
        {
            string vorlagenPfad = GetTemplate(StandardAnalyseVerzehrVorlage, "N");

            try
            {
                erzeugeAnalyseVerzehr(vorlagenPfad, schema, klient, von, bis, tage, referenzDatum);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Template-set variant of the same.
        /// </summary>
        public virtual void erzeugeAnalyseVerzehr(VorlagenMenge vorlage, Inhaltsstoff_Konfig schema, Klient klient, DateTime von, DateTime bis, int tage, DateTime referenzDatum)
        {
            string vorlagenPfad = GetTemplate(vorlage);

            try
            {
                erzeugeAnalyseVerzehr(vorlagenPfad, schema, klient, von, bis, tage, referenzDatum);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Fills in only gesamtsumme, as true.
        /// </summary>
        public virtual void erzeugeAnalyseVerzehr(string vorlagenPfad, Inhaltsstoff_Konfig schema, Klient klient, DateTime von, DateTime bis, int tage, DateTime referenzDatum)
        {
            erzeugeAnalyseVerzehr(vorlagenPfad, schema, klient, von, bis, tage, referenzDatum, true);
        }

        /// <summary>
        /// Standard template with every analysis setting explicit; calls the abstract method
        /// without further defaults.
        /// </summary>
        public virtual void erzeugeAnalyseVerzehr(Inhaltsstoff_Konfig schema, Klient klient, DateTime von, DateTime bis, int tage, DateTime referenzDatum, bool gesamtsumme)
        {
            string vorlagenPfad = GetTemplate(StandardAnalyseVerzehrVorlage, "N");

            try
            {
                erzeugeAnalyseVerzehr(vorlagenPfad, schema, klient, von, bis, tage, referenzDatum, gesamtsumme);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Template-set variant with every setting explicit, the most direct route from a
        /// VorlagenMenge to the abstract intake analysis.
        /// </summary>
        public virtual void erzeugeAnalyseVerzehr(VorlagenMenge vorlage, Inhaltsstoff_Konfig schema, Klient klient, DateTime von, DateTime bis, int tage, DateTime referenzDatum, bool gesamtsumme)
        {
            string vorlagenPfad = GetTemplate(vorlage);

            try
            {
                erzeugeAnalyseVerzehr(vorlagenPfad, schema, klient, von, bis, tage, referenzDatum, gesamtsumme);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Standard meal-plan-analysis template, fetched with "N"; routes through the checking path
        /// overload, so a client without SP_ID makes it throw after the template was fetched, and
        /// finally still deletes it.
        /// </summary>
        public virtual void erzeugeAnalyseSpeisenplan(Inhaltsstoff_Konfig schema, Klient klient)
        {
            string vorlagenPfad = GetTemplate(StandardAnalyseSpeisenplanVorlage, "N");

            try
            {
                erzeugeAnalyseSpeisenplan(vorlagenPfad, schema, klient);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Template-set variant; same SP_ID check and defaults.
        /// </summary>
        public virtual void erzeugeAnalyseSpeisenplan(VorlagenMenge vorlage, Inhaltsstoff_Konfig schema, Klient klient)
        {
            string vorlagenPfad = GetTemplate(vorlage);

            try
            {
                erzeugeAnalyseSpeisenplan(vorlagenPfad, schema, klient);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Rejects a client with an empty SP_ID, then uses DateTime.Now as reference date and true
        /// for gesamtsumme.
        /// </summary>
        public virtual void erzeugeAnalyseSpeisenplan(string vorlagenPfad, Inhaltsstoff_Konfig schema, Klient klient)
        {
            if (!klient.SP_ID.HasValue)
            {
                throw new ArgumentException("Dem Benutzer ist kein Speisenplan zugeordnet!");
            }
            erzeugeAnalyseSpeisenplan(vorlagenPfad, schema, klient, DateTime.Now, true);
        }

        /// <summary>
        /// Standard template with explicit gesamtsumme; the path overload below adds DateTime.Now
        /// as reference date.
        /// </summary>
        public virtual void erzeugeAnalyseSpeisenplan(Inhaltsstoff_Konfig schema, Klient klient, bool gesamtsumme)
        {
            string vorlagenPfad = GetTemplate(StandardAnalyseSpeisenplanVorlage, "N");

            try
            {
                erzeugeAnalyseSpeisenplan(vorlagenPfad, schema, klient, gesamtsumme);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Template-set variant with the same forwarding.
        /// </summary>
        public virtual void erzeugeAnalyseSpeisenplan(VorlagenMenge vorlage, Inhaltsstoff_Konfig schema, Klient klient, bool gesamtsumme)
        {
            string vorlagenPfad = GetTemplate(vorlage);

            try
            {
                erzeugeAnalyseSpeisenplan(vorlagenPfad, schema, klient, gesamtsumme);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Defaults referenzDatum to the current time and passes the client straight on.
        /// </summary>
        public virtual void erzeugeAnalyseSpeisenplan(string vorlagenPfad, Inhaltsstoff_Konfig schema, Klient klient, bool gesamtsumme)
        {
            erzeugeAnalyseSpeisenplan(vorlagenPfad, schema, klient, DateTime.Now, gesamtsumme);
        }

        /// <summary>
        /// Standard template with an explicit reference date; gesamtsumme defaults to true.
        /// </summary>
        public virtual void erzeugeAnalyseSpeisenplan(Inhaltsstoff_Konfig schema, Klient klient, DateTime referenzDatum)
        {
            string vorlagenPfad = GetTemplate(StandardAnalyseSpeisenplanVorlage, "N");

            try
            {
                erzeugeAnalyseSpeisenplan(vorlagenPfad, schema, klient, referenzDatum);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Template-set variant of the reference-date overload.
        /// </summary>
        public virtual void erzeugeAnalyseSpeisenplan(VorlagenMenge vorlage, Inhaltsstoff_Konfig schema, Klient klient, DateTime referenzDatum)
        {
            string vorlagenPfad = GetTemplate(vorlage);

            try
            {
                erzeugeAnalyseSpeisenplan(vorlagenPfad, schema, klient, referenzDatum);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Fills in gesamtsumme as true.
        /// </summary>
        public virtual void erzeugeAnalyseSpeisenplan(string vorlagenPfad, Inhaltsstoff_Konfig schema, Klient klient, DateTime referenzDatum)
        {
            erzeugeAnalyseSpeisenplan(vorlagenPfad, schema, klient, referenzDatum, true);
        }

        /// <summary>
        /// Standard template with every client-analysis setting explicit; goes directly to the
        /// abstract method.
        /// </summary>
        public virtual void erzeugeAnalyseSpeisenplan(Inhaltsstoff_Konfig schema, Klient klient, DateTime referenzDatum, bool gesamtsumme)
        {
            string vorlagenPfad = GetTemplate(StandardAnalyseSpeisenplanVorlage, "N");

            try
            {
                erzeugeAnalyseSpeisenplan(vorlagenPfad, schema, klient, referenzDatum, gesamtsumme);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Template-set variant calling the abstract method directly.
        /// </summary>
        public virtual void erzeugeAnalyseSpeisenplan(VorlagenMenge vorlage, Inhaltsstoff_Konfig schema, Klient klient, DateTime referenzDatum, bool gesamtsumme)
        {
            string vorlagenPfad = GetTemplate(vorlage);

            try
            {
                erzeugeAnalyseSpeisenplan(vorlagenPfad, schema, klient, referenzDatum, gesamtsumme);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }


        /// <summary>
        /// Meal-plan analysis for a given Speisenplan instead of a client, with the standard "N"
        /// template; no SP_ID check or database lookup applies.
        /// </summary>
        public virtual void erzeugeAnalyseSpeisenplan(Inhaltsstoff_Konfig schema, Speisenplan speisenplan)
        {
            string vorlagenPfad = GetTemplate(StandardAnalyseSpeisenplanVorlage, "N");

            try
            {
                erzeugeAnalyseSpeisenplan(vorlagenPfad, schema, speisenplan);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Template-set variant; forwards through the same path overload.
        /// </summary>
        public virtual void erzeugeAnalyseSpeisenplan(VorlagenMenge vorlage, Inhaltsstoff_Konfig schema, Speisenplan speisenplan)
        {
            string vorlagenPfad = GetTemplate(vorlage);

            try
            {
                erzeugeAnalyseSpeisenplan(vorlagenPfad, schema, speisenplan);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Defaults gesamtsumme to true; the plan-based variant has no reference date.
        /// </summary>
        public virtual void erzeugeAnalyseSpeisenplan(string vorlagenPfad, Inhaltsstoff_Konfig schema, Speisenplan speisenplan)
        {
            erzeugeAnalyseSpeisenplan(vorlagenPfad, schema, speisenplan, true);
        }

        /// <summary>
        /// Standard template with explicit gesamtsumme, calling the abstract plan analysis
        /// directly.
        /// </summary>
        public virtual void erzeugeAnalyseSpeisenplan(Inhaltsstoff_Konfig schema, Speisenplan speisenplan, bool gesamtsumme)
        {
            string vorlagenPfad = GetTemplate(StandardAnalyseSpeisenplanVorlage, "N");

            try
            {
                erzeugeAnalyseSpeisenplan(vorlagenPfad, schema, speisenplan, gesamtsumme);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Template-set variant, also direct.
        /// </summary>
        public virtual void erzeugeAnalyseSpeisenplan(VorlagenMenge vorlage, Inhaltsstoff_Konfig schema, Speisenplan speisenplan, bool gesamtsumme)
        {
            string vorlagenPfad = GetTemplate(vorlage);

            try
            {
                erzeugeAnalyseSpeisenplan(vorlagenPfad, schema, speisenplan, gesamtsumme);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Food list restricted only by schema, using the standard list template with an empty
        /// second argument; arrives at the abstract method as (path, null, schema, empty string).
        /// </summary>
        public virtual void erzeugeLebensmittelListe(Inhaltsstoff_Konfig schema)
        {
            string vorlagenPfad = GetTemplate(StandardLebensmittelListenVorlage, "");

            try
            {
                erzeugeLebensmittelListe(vorlagenPfad, schema);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Template-set variant of the schema-only list.
        /// </summary>
        public virtual void erzeugeLebensmittelListe(VorlagenMenge vorlage, Inhaltsstoff_Konfig schema)
        {
            string vorlagenPfad = GetTemplate(vorlage);

            try
            {
                erzeugeLebensmittelListe(vorlagenPfad, schema);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Supplies a null suchfilter and an empty suchtext.
        /// </summary>
        public virtual void erzeugeLebensmittelListe(string vorlagenPfad, Inhaltsstoff_Konfig schema)
        {
            erzeugeLebensmittelListe(vorlagenPfad, null, schema, String.Empty);
        }

        /// <summary>
        /// Schema plus search text with the standard list template; suchfilter ends up null.
        /// </summary>
        public virtual void erzeugeLebensmittelListe(Inhaltsstoff_Konfig schema, string suchtext)
        {
            string vorlagenPfad = GetTemplate(StandardLebensmittelListenVorlage, "");

            try
            {
                erzeugeLebensmittelListe(vorlagenPfad, schema, suchtext);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Template-set variant of the schema-and-text list.
        /// </summary>
        public virtual void erzeugeLebensmittelListe(VorlagenMenge vorlage, Inhaltsstoff_Konfig schema, string suchtext)
        {
            string vorlagenPfad = GetTemplate(vorlage);

            try
            {
                erzeugeLebensmittelListe(vorlagenPfad, schema, suchtext);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Supplies only the null suchfilter.
        /// </summary>
        public virtual void erzeugeLebensmittelListe(string vorlagenPfad, Inhaltsstoff_Konfig schema, string suchtext)
        {
            erzeugeLebensmittelListe(vorlagenPfad, null, schema, suchtext);
        }

        /// <summary>
        /// Text-only list with the standard template; both suchfilter and schema end up null.
        /// </summary>
        public virtual void erzeugeLebensmittelListe(string suchtext)
        {
            string vorlagenPfad = GetTemplate(StandardLebensmittelListenVorlage, "");

            try
            {
                erzeugeLebensmittelListe(vorlagenPfad, suchtext);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Template-set variant of the text-only list.
        /// </summary>
        public virtual void erzeugeLebensmittelListe(VorlagenMenge vorlage, string suchtext)
        {
            string vorlagenPfad = GetTemplate(vorlage);

            try
            {
                erzeugeLebensmittelListe(vorlagenPfad, suchtext);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Passes null for both suchfilter and schema.
        /// </summary>
        public virtual void erzeugeLebensmittelListe(string vorlagenPfad, string suchtext)
        {
            erzeugeLebensmittelListe(vorlagenPfad, null, null, suchtext);
        }

        /// <summary>
        /// Filter plus schema with the standard template; suchtext ends up empty.
        /// </summary>
        public virtual void erzeugeLebensmittelListe(LM_Suchfilter suchfilter, Inhaltsstoff_Konfig schema)
        {
            string vorlagenPfad = GetTemplate(StandardLebensmittelListenVorlage, "");

            try
            {
                erzeugeLebensmittelListe(vorlagenPfad, suchfilter, schema);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Template-set variant of the filter-and-schema list.
        /// </summary>
        public virtual void erzeugeLebensmittelListe(VorlagenMenge vorlage, LM_Suchfilter suchfilter, Inhaltsstoff_Konfig schema)
        {
            string vorlagenPfad = GetTemplate(vorlage);

            try
            {
                erzeugeLebensmittelListe(vorlagenPfad, suchfilter, schema);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Supplies String.Empty as suchtext.
        /// </summary>
        public virtual void erzeugeLebensmittelListe(string vorlagenPfad, LM_Suchfilter suchfilter, Inhaltsstoff_Konfig schema)
        {
            erzeugeLebensmittelListe(vorlagenPfad, suchfilter, schema, String.Empty);
        }

        /// <summary>
        /// Filter-only list with the standard template; schema ends up null and suchtext empty.
        /// </summary>
        public virtual void erzeugeLebensmittelListe(LM_Suchfilter suchfilter)
        {
            string vorlagenPfad = GetTemplate(StandardLebensmittelListenVorlage, "");

            try
            {
                erzeugeLebensmittelListe(vorlagenPfad, suchfilter);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Template-set variant of the filter-only list.
        /// </summary>
        public virtual void erzeugeLebensmittelListe(VorlagenMenge vorlage, LM_Suchfilter suchfilter)
        {
            string vorlagenPfad = GetTemplate(vorlage);

            try
            {
                erzeugeLebensmittelListe(vorlagenPfad, suchfilter);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Supplies a null schema and an empty suchtext.
        /// </summary>
        public virtual void erzeugeLebensmittelListe(string vorlagenPfad, LM_Suchfilter suchfilter)
        {
            erzeugeLebensmittelListe(vorlagenPfad, suchfilter, null, String.Empty);
        }

        /// <summary>
        /// Filter plus text with the standard template; schema ends up null.
        /// </summary>
        public virtual void erzeugeLebensmittelListe(LM_Suchfilter suchfilter, string suchtext)
        {
            string vorlagenPfad = GetTemplate(StandardLebensmittelListenVorlage, "");

            try
            {
                erzeugeLebensmittelListe(vorlagenPfad, suchfilter, suchtext);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Template-set variant of the filter-and-text list.
        /// </summary>
        public virtual void erzeugeLebensmittelListe(VorlagenMenge vorlage, LM_Suchfilter suchfilter, string suchtext)
        {
            string vorlagenPfad = GetTemplate(vorlage);

            try
            {
                erzeugeLebensmittelListe(vorlagenPfad, suchfilter, suchtext);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Supplies only the null schema.
        /// </summary>
        public virtual void erzeugeLebensmittelListe(string vorlagenPfad, LM_Suchfilter suchfilter, string suchtext)
        {
            erzeugeLebensmittelListe(vorlagenPfad, suchfilter, null, suchtext);
        }

        /// <summary>
        /// Its parameter order (suchfilter, suchtext, schema) differs from the abstract method's
        /// (suchfilter, schema, suchtext); the call below reorders them, so both must be kept in
        /// step when either signature changes.
        /// </summary>
        public virtual void erzeugeLebensmittelListe(LM_Suchfilter suchfilter, string suchtext, Inhaltsstoff_Konfig schema)
        {
            string vorlagenPfad = GetTemplate(StandardLebensmittelListenVorlage, "");

            try
            {
                erzeugeLebensmittelListe(vorlagenPfad, suchfilter, schema, suchtext);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }

        /// <summary>
        /// Template-set variant with the same reordering before the direct abstract call.
        /// </summary>
        public virtual void erzeugeLebensmittelListe(VorlagenMenge vorlage, LM_Suchfilter suchfilter, string suchtext, Inhaltsstoff_Konfig schema)
        {
            string vorlagenPfad = GetTemplate(vorlage);

            try
            {
                erzeugeLebensmittelListe(vorlagenPfad, suchfilter, schema, suchtext);
            }
            finally
            {
                DeleteTemplate(vorlagenPfad);
            }
        }
        #endregion
    }
}

/*
 * Builds and runs an Entity SQL search over food entries (BLS_LM_Inhaltstoffe), then keeps the
 * distinct matches and their count. starten creates a base query of rows with an LM column,
 * optionally joined to override names. It then passes that query through a chain of filter
 * methods, each returning it with extra WHERE conditions, applies the user's hit limit and
 * executes it. The filters read shared state: the context, the Benutzer and the SuchKonfiguration,
 * whose flags, term and inclusion/exclusion lists decide which conditions are added. All
 * conditions land in one query's parameter set, so the filters use distinct name prefixes and
 * counters.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Text;
using TELROBEX.ALLEVIO.DB_Access;

namespace TELROBEX.ALLEVIO.Lib.LMSuche
{
    public class Suche
    {
        #region Konstanten

        /// <summary>
        /// "it" is the default alias that ObjectQuery builder methods give the current row, so
        /// "it.LM" reaches the food entity in the LM column of the base query; starten projects its
        /// results through it, and vorauswahlFilter compares whole entities through it.
        /// </summary>
        public const string 
            ABFRAGE_LEBENSMITTEL = "it.LM";


        /// <summary>
        /// Operator fragments carry surrounding spaces, so they can be appended directly between
        /// clauses without extra separators.
        /// </summary>
        private const string 
            NOT = " NOT ",
            UND = " AND ",
            ODER = " OR ",
            GLEICH = " == ";

        private const string PLATZHALTER = @"%";
        
        private const char
            VARIABLE = '@',
            KLAMMER_AUF = '(',
            KLAMMER_ZU = ')';

        /// <summary>
        /// Parameter names. Every name used in one search must be distinct because all conditions
        /// end up in one query's parameter set. That is why exclusion variants are prefixed with
        /// "N", and why search-term and additive names get a running number (S0, S1, Z0 ...).
        /// </summary>
        private const string 
            BEZEICHNER_SUCHBEGRIFF = "S",
            BEZEICHNER_ZUSATZSTOFF = "Z",
            BEZEICHNER_IST_REZEPT = "IR",
            BEZEICHNER_RECHT = "R",
            BEZEICHNER_LIMIT = "L",
            BEZEICHNER_NICHT = "N",
            BEZEICHNER_SAMMLUNG = "Sam",
            BEZEICHNER_HAUPTGRUPPE = "HG",
            BEZEICHNER_UNTERGRUPPE = "UG",
            BEZEICHNER_SPEISENPLAN = "SP",
            BEZEICHNER_SPEISENPLAN_AUS_SAMMLUNG = "SPS",
            BEZEICHNER_VERZEHRPROTOKOLL = "VP",
            BEZEICHNER_VORAUSWAHL = "VA";

        /// <summary>
        /// Entity SQL paths relative to the row alias. Most start at it.LM on the search rows; the
        /// Speisenplan, Verzehrprotokoll and Vorauswahl paths apply to other entity sets' rows
        /// inside subqueries. ABFRAGE_ZUSATZSTOFF is a fragment appended after a parameter to form
        /// a membership test against the food's additive IDs.
        /// </summary>
        private const string
            ABFRAGE_IST_REZEPT = "it.LM.IstRezept",
            ABFRAGE_ZUSATZSTOFF = " in (SELECT value ZL.Zusatzstoff_ID FROM it.LM.Zusatzstoffe as ZL)",
            ABFRAGE_SAMMLUNG = "it.LM.LM_Sammlung_ID",
            ABFRAGE_HAUPTGRUPPE = "it.LM.BLS_UntergruppeMenge.LM_Hgruppe_ID",
            ABFRAGE_UNTERGRUPPE = "it.LM.LM_Ugruppe_ID",
            ABFRAGE_SPEISENPLAN_AUS_SAMMLUNG = "it.Speisenplan.Sammlungs_ID",
            ABFRAGE_SPEISENPLAN = "it.SP_ID",
            ABFRAGE_VERZEHRPROTOKOLL = "it.Klient_ID",
            ABFRAGE_VORAUSWAHL = "it.Vorauswahl_ID",
            ABFRAGE_LEBENSMITTEL_ID = "it.LM.LM_ID";

        /// <summary>
        /// Projection paths that select the food reference out of those other entity sets' rows:
        /// IDs for Speisenplan, Verzehrprotokoll and recipe components, and the food entity itself
        /// for Vorauswahl.
        /// </summary>
        private const string 
            SELECT_PFAD_SPEISENPLAN = "it.LM_ID",
            SELECT_PFAD_VERZEHRPROTOKOLL = "it.LM_ID",
            SELECT_PFAD_VORAUSWAHL = "it.BLS_LebensmittelMenge",
            SELECT_PFAD_IN_REZEPT = "it.Bestandteil_ID";

        #endregion

        #region KLASSENATTRIBUTE

        /// <summary>
        /// Every query here is built on and run through this context; the property setter refuses
        /// null.
        /// </summary>
        private ALLEVIO_SQL_DatabaseEntities context;

        /// <summary>
        /// Benutzer der die Suche Aufruft, wird bei negierter 
        /// BenutzersuchenRollflaggen benutzt um festzulegen was
        /// der Benutzer suchen darf
        /// </summary>
        private TELROBEX.ALLEVIO.DB_Access.Benutzer benutzer;

        /// <summary>
        /// Lebensmittel die eventuell in den suchergebnissen vorkommen (nach dem Attribut UrLebensmittel)
        /// </summary>
        private IList<BLS_LM_Inhaltstoffe> ergebnis;

        /// <summary>
        /// Starts as a default SuchKonfiguration and can be replaced but never set to null, so the
        /// filter methods read it without null checks.
        /// </summary>
        private SuchKonfiguration konfiguration;
        /// <summary>
        /// Number of distinct entries from the last starten call; it stays 0 until then.
        /// </summary>
        private int suchtreffer;

        #endregion

        #region KONSTRUKTOREN

        public Suche(ALLEVIO_SQL_DatabaseEntities context)
        {
            // Assigning through the property applies its null check, so a null context throws
            // here.
            Context = context;
            konfiguration = new SuchKonfiguration();
        }

        /// <summary>
        /// erstelle instanz von ALLEVIO_SQL_DatabaseEntities
        /// </summary>
        public Suche() : this(ALLEVIO_SQL_DatabaseEntities.New()) { }

        #endregion

        #region PROPERTIES

        public ALLEVIO_SQL_DatabaseEntities Context
        {
            get { return context; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("Der Kontext darf nicht null sein!");
                }
                // Swapping the context drops the previous result, so Ergebnis is null until
                // starten runs again with the new context.
                ergebnis = null;
                context = value;
            }
        }

        /// <summary>
        /// Must be set before starten: rechteFilter hands it on for the access-rights lookup, and
        /// its Suche_Max_Treffer caps the hit count.
        /// </summary>
        public TELROBEX.ALLEVIO.DB_Access.Benutzer Benutzer
        {
            get { return benutzer; }
            set { benutzer = value; }
        }

        /// <summary>
        /// Suchkonfiguration
        /// </summary>
        public SuchKonfiguration Konfiguration
        {
            get { return konfiguration; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("Die Suchkonfiguration darf nicht null sein!");
                }
                konfiguration = value;
            }
        }

        /// <summary>
        /// After starten this equals the number of entries in Ergebnis.
        /// </summary>
        public int Suchtreffer
        {
            get { return suchtreffer; }
        }
        #endregion

        #region PROPERTIES nur lesend

        public IList<BLS_LM_Inhaltstoffe> Ergebnis
        {
            get { return ergebnis; }
        }

        #endregion

        #region METHODEN
        /// <summary>
        /// startet die suche 
        /// Die suche wird in den verschiedenen FilterMethoden ausgeführt
        /// </summary>
        public void starten()
        {
            //schon impleminterter datentyp vom suchraum
            ObjectQuery<DbDataRecord> bfolg;
            // With VARIATIONEN_SUCHEN, the left outer join adds each food's override name as
            // Variations_Name. The same flag makes suchbegriffFilter search that column, which
            // exists only in this variant of the query. Because the join is outer, foods without
            // an override still appear with a null name, and a food with several overrides yields
            // several rows.
            if (Konfiguration.Einstellungen.HasFlag(EinstellungsFlags.VARIATIONEN_SUCHEN))
            {
                bfolg = context.CreateQuery<DbDataRecord>(
                    "SELECT LM, O.LM_Name AS Variations_Name FROM OFTYPE(BLS_LebensmittelMenge, TELROBEX.ALLEVIO.DB_Access.BLS_LM_Inhaltstoffe) AS LM LEFT OUTER JOIN BLS_LebensmittelOverride AS O ON lm.LM_ID = O.LM_ID");
            }
            else
            {
                bfolg = context.CreateQuery<DbDataRecord>(
                    "SELECT LM FROM OFTYPE(BLS_LebensmittelMenge, TELROBEX.ALLEVIO.DB_Access.BLS_LM_Inhaltstoffe) AS LM");
            }

            //reihenfolge ist nicht wichtig

            //lebensmittel oder rezeptsuch 
            bfolg = lebensmittelOderRezeptFilter(bfolg);

            //rechtesuche (suchraumzugriff)
            bfolg = rechteFilter(bfolg);

            // Apart from the lookups in rechteFilter and zusatzstoffFilter, the filters only add
            // conditions to the still unexecuted query; the search itself runs at ToList below.
            bfolg = untergruppenFilter(bfolg);
            bfolg = hauptgruppenFilter(bfolg);
            bfolg = naehrstoffFilter(bfolg);
            bfolg = zusatzstoffFilter(bfolg);
            bfolg = speisenplanFilter(bfolg);
            bfolg = verzehrprotokollFilter(bfolg);
            bfolg = vorauswahlFilter(bfolg);

            //sammlungsfilter
            bfolg = sammlungsFilter(bfolg);

            bfolg = inRezeptFilter(bfolg);
            bfolg = suchbegriffFilter(bfolg);

            // Top comes after every filter so the limit counts only rows that pass all conditions.
            // Placed earlier, later filters would cut down an already limited set.
            bfolg = bfolg.Top(VARIABLE + BEZEICHNER_LIMIT,
                new ObjectParameter(BEZEICHNER_LIMIT, benutzer.Suche_Max_Treffer));

            //sorgt dafür das ein enity-orgiertes Object zureück kommt
            ergebnis = bfolg.SelectValue<BLS_LM_Inhaltstoffe>(ABFRAGE_LEBENSMITTEL).ToList();
            // Distinct removes repeated entries, such as one food reached through several override
            // names, so Suchtreffer can be lower than the limit.
            ergebnis = ergebnis.Distinct().ToList();
            suchtreffer = ergebnis.Count();
        }

        /// <summary>
        /// baut durch aufrufe von <code>erstelleEinSuchparameter()</code> 
        /// die liste der BLS_SYNONYMMENGE zu den suchebegriffen zusammen
        /// </summary>
        /// <returns>Synonymmenge zu den einzelnen SuchBegriffen</returns>
        private IList<IList<string>> 
            zerlegeSuchbegriff()
        {
            // One inner list per word of the term. suchbegriffFilter joins the lists with AND and
            // the entries within a list with OR.
            IList<IList<string>> matrix = new List<IList<string>>();
            // Splitting on both spaces and commas means adjacent separators, as in "Apfel, Saft",
            // leave an empty word between them.
            string[] suchwoerter = konfiguration.Suchbegriff.Split(new char[] { ' ', ',' });

            /* welche spalte wird abgefragt */
            if (konfiguration.Einstellungen.HasFlag(EinstellungsFlags.SYNONYME_VERWENDEN))
            {
                foreach (string s in suchwoerter)
                {
                    // Synonyms are looked up in both directions and combined with Union, which
                    // drops duplicates. For example, a row with Begriff "Möhre" and Synonym
                    // "Karotte" gives ["Karotte"] for the word "Möhre". Each word runs its own
                    // database query.
                    IList<string> spalte = (
                     from synonym in context.BLS_SynonymMenge
                     where synonym.Begriff == s
                     select synonym.Synonym).Union(
                     from synonym in context.BLS_SynonymMenge
                     where synonym.Synonym == s
                     select synonym.Begriff).ToList();
                    // The word itself is added only when no synonym row already returned it, so
                    // every list holds at least the word.
                    if (!spalte.Contains(s))
                    {
                        spalte.Add(s);
                    }

                    matrix.Add(spalte);
                }
            }
            else
            { /* sonst interessiert uns nur der eine suchbegriff */
                // Without synonyms each list holds just the word, so words are still ANDed but
                // nothing widens them.
                foreach (string s in suchwoerter)
                {
                    List<string> spalte = new List<string>();
                    spalte.Add(s);
                    matrix.Add(spalte);
                }
            }
            return matrix;
        }

        //erstelle WHERE ....eintrag für die suche nach einem suchbegriff
        private ObjectQuery<DbDataRecord> suchbegriffFilter(
            ObjectQuery<DbDataRecord> lebensmittel)
        {
            StringBuilder abfrage = new StringBuilder();
            IList<ObjectParameter> parameter = new List<ObjectParameter>();

            // zerlegeSuchbegriff runs before the early-return check below, so synonym lookups
            // happen even when their result is then discarded.
            IList<IList<string>> filterMatrix = zerlegeSuchbegriff();
            // Numbers the parameters across all words and columns so every name (S0, S1, ...) is
            // unique in the query.
            int index_variable = 0;
            bool izDersterDurchlauf = true;

            // The search term is skipped when it is empty or when none of these five column flags
            // is set. VARIATIONEN_SUCHEN and SUCHBEGRIFF_IN_ENGLISCHEM_NAMEN alone do not pass
            // this check, though they add columns once it passes. Past this point at least one
            // listed flag is set and each word list is non-empty, so every group below gets its
            // parenthesised clause.
            if (konfiguration.Suchbegriff == String.Empty || (konfiguration.Einstellungen & (EinstellungsFlags.SUCHBEGRIFF_IN_BLS_SCHLUESSEL |
                                                          EinstellungsFlags.SUCHBEGRIFF_IN_NAMEN | EinstellungsFlags.SUCHBEGRIFF_IN_BESCHREIBUNG |
                                                          EinstellungsFlags.SUCHBEGRIFF_IN_ZUBEREITUNG | EinstellungsFlags.SUCHBEGRIFF_IN_ANRICHTINFORMATION)) == 0)
            {
                return lebensmittel;
            }



            // Worked example with only SUCHBEGRIFF_IN_NAMEN and the term "Apfel Saft": the loops
            // build "(it.LM.LM_Name LIKE @S0) AND (it.LM.LM_Name LIKE @S1)" with S0 = "%Apfel%"
            // and S1 = "%Saft%", so a name must contain both words.
            foreach (IList<string> filter in filterMatrix)
            {
                if (izDersterDurchlauf)
                {
                    izDersterDurchlauf = false;
                }
                else
                {
                    abfrage.Append(UND);
                }

                bool izDerErsteInnereSchleifenDurchlauf = true;
                // Within one word group, every enabled column is tried with every synonym, all
                // joined by OR, so a match in any column with any synonym satisfies that word.
                // Columns follow the dictionary's enumeration order.
                foreach (KeyValuePair<EinstellungsFlags, string[]> pair in ABFRAGE_SUCHBEGRIFF)
                {
                    if (konfiguration.Einstellungen.HasFlag(pair.Key))
                    {
                        foreach (string suchwort in filter)
                        {
                            if (izDerErsteInnereSchleifenDurchlauf)
                            {
                                abfrage.Append(KLAMMER_AUF);
                                izDerErsteInnereSchleifenDurchlauf = false;

                            }
                            else
                            {
                                abfrage.Append(ODER);
                            }

                            string column = BEZEICHNER_SUCHBEGRIFF + index_variable;
                            // pair.Value[0] ends in "@", so appending the column name completes
                            // the parameter reference. Value[1] and Value[2] wrap the word in LIKE
                            // wildcards: the BLS key entry turns "Apf" into "Apf%", a prefix
                            // match, while the other columns give "%Apf%".
                            string parameterWert = pair.Value[1] + suchwort + pair.Value[2];
                            abfrage.Append(pair.Value[0]);
                            abfrage.Append(column);
                            parameter.Add(new ObjectParameter(column, parameterWert));
                            index_variable++;
                        }
                    }
                }
                // Closing only when a parenthesis was opened keeps the brackets balanced.
                if (!izDerErsteInnereSchleifenDurchlauf)
                {
                    abfrage.Append(KLAMMER_ZU);
                }
            }

            return lebensmittel.Where(abfrage.ToString(), parameter.ToArray());
        }

        /// <summary>
        /// Schränkt die suche auf Lebensmittel oder Rezepte ein,
        /// wenn nur eines von beiden gesucht werden soll
        /// </summary>
        /// <param name="lebensmittel">die zu ergänzende query</param>
        /// <returns>die ergänzte suchfrage</returns>
        private ObjectQuery<DbDataRecord> lebensmittelOderRezeptFilter(
            ObjectQuery<DbDataRecord> lebensmittel)
        {
            StringBuilder abfrage = new StringBuilder();
            // The restriction applies only when exactly one of the two flags is set; with both or
            // neither, the query passes through unchanged.
            if (konfiguration.Einstellungen.HasFlag(EinstellungsFlags.LEBENSMITTEL_SUCHEN)
                != konfiguration.Einstellungen.HasFlag(EinstellungsFlags.REZEPTE_SUCHEN))
            {
                abfrage.Append(ABFRAGE_IST_REZEPT);
                abfrage.Append(GLEICH);
                abfrage.Append(VARIABLE);
                abfrage.Append(BEZEICHNER_IST_REZEPT);
                // The parameter is true when only recipes are wanted and false when only foods are
                // wanted. For example, REZEPTE_SUCHEN alone gives "it.LM.IstRezept == @IR" with IR
                // = true.
                return lebensmittel.Where(abfrage.ToString(),
                    new ObjectParameter(BEZEICHNER_IST_REZEPT,
                        konfiguration.Einstellungen.HasFlag(EinstellungsFlags.REZEPTE_SUCHEN)));
            }
            return lebensmittel;
        }

        /// <summary>
        /// baut die WHERE ... Abfrage zum Rechtesuchfilter auf
        /// </summary>
        /// <param name="lebensmittel">zu ergänzende Abfrage</param>
        /// <returns>die Ergänzte abfrage</returns>
        private ObjectQuery<DbDataRecord> rechteFilter(
            ObjectQuery<DbDataRecord> lebensmittel)
        {
            //rechtesuche (suchraumzugriff)
            lebensmittel = lebensmittel.WhereIn(
                ABFRAGE_SAMMLUNG, BEZEICHNER_RECHT,
                TELROBEX.ALLEVIO.DB_Access.Abfragen.Sammlungen.idsMitZugriffsrechtLM(context,benutzer).ToList());

            return lebensmittel;
        }

        /// <summary>
        /// Einschränken und erweitern der suche nach Sammlung
        /// </summary>
        private ObjectQuery<DbDataRecord> sammlungsFilter(
            ObjectQuery<DbDataRecord> lebensmittel
           )
        {
            ObjectQuery<int>
                anInputInSpeisenplanGewaehlteSammlungen;            
            // Inclusion and exclusion are checked independently, so both can apply in one search.
            if (konfiguration.SuchraumInklusion[SuchraumEingrenzungsTyp.Sammlung].Count > 0)
            {
                // Deferred query of food IDs from meal-plan entries whose plan belongs to one of
                // the chosen collections; it is passed on unexecuted as the second value set.
                anInputInSpeisenplanGewaehlteSammlungen
                   = context.SP_AufbauMenge
                          .OfType<SP_Aufbau_Lebensmittel>()
                          .WhereIn(
                             ABFRAGE_SPEISENPLAN_AUS_SAMMLUNG,
                             BEZEICHNER_SPEISENPLAN_AUS_SAMMLUNG,
                                 konfiguration.SuchraumInklusion[SuchraumEingrenzungsTyp.Sammlung])
                          .SelectValue<int>(SELECT_PFAD_SPEISENPLAN);

                // Two conditions go to WhereInMultiple together: the food's own collection ID
                // against the chosen collections, and the food ID against the meal-plan IDs above.
                lebensmittel = lebensmittel
                                    .WhereInMultiple<DbDataRecord, int>(
                                        new string[]
                                        {
                                            ABFRAGE_SAMMLUNG,
                                            ABFRAGE_LEBENSMITTEL_ID
                                        },
                                        new string[]
                                        {
                                            BEZEICHNER_SAMMLUNG,
                                            BEZEICHNER_SPEISENPLAN_AUS_SAMMLUNG
                                        },
                                        new object[]
                                        {
                                            konfiguration.SuchraumInklusion[SuchraumEingrenzungsTyp.Sammlung],
                                            anInputInSpeisenplanGewaehlteSammlungen
                                        },
                                        new bool[] { false, false });
            }
            if (konfiguration.SuchraumExklusion[SuchraumEingrenzungsTyp.Sammlung].Count > 0)
            {
                // Exclusion mirrors the inclusion block with "N"-prefixed parameter names, keeping
                // them apart from the inclusion names when both blocks run.
                anInputInSpeisenplanGewaehlteSammlungen
                    = context.SP_AufbauMenge
                            .OfType<SP_Aufbau_Lebensmittel>()
                            .WhereIn(
                                ABFRAGE_SPEISENPLAN_AUS_SAMMLUNG,
                                BEZEICHNER_NICHT + BEZEICHNER_SPEISENPLAN_AUS_SAMMLUNG,
                                konfiguration.SuchraumExklusion[SuchraumEingrenzungsTyp.Sammlung])
                            .SelectValue<int>(SELECT_PFAD_SPEISENPLAN);

                lebensmittel = lebensmittel
                                    .WhereNotInMultiple<DbDataRecord, int>(
                                        new string[] 
                                        {
                                            ABFRAGE_SAMMLUNG,
                                            ABFRAGE_LEBENSMITTEL_ID 
                                        },
                                        new string[]
                                        {
                                            BEZEICHNER_NICHT + BEZEICHNER_SAMMLUNG,
                                            BEZEICHNER_NICHT + BEZEICHNER_SPEISENPLAN_AUS_SAMMLUNG
                                        },
                                        new object[] 
                                        { 
                                            konfiguration.SuchraumExklusion[SuchraumEingrenzungsTyp.Sammlung],
                                            anInputInSpeisenplanGewaehlteSammlungen
                                        },
                                        new bool[] { false, false });
            }
           return lebensmittel;
        }

        /// <summary>
        /// Einschränken und Erweitern der suche nach UnterGruppen
        /// </summary>
        private ObjectQuery<DbDataRecord> untergruppenFilter(
            ObjectQuery<DbDataRecord> lebensmittel)
        {
            // Unlike the Speisenplan, Verzehrprotokoll and Vorauswahl filters, both calls here run
            // unconditionally, even for empty lists. The "N" prefix keeps the exclusion parameter
            // distinct from UG.
            lebensmittel = lebensmittel
                            .WhereIn(
                                ABFRAGE_UNTERGRUPPE, BEZEICHNER_UNTERGRUPPE,
                                konfiguration.SuchraumInklusion[SuchraumEingrenzungsTyp.Untergruppe])
                            .WhereNotIn(
                                ABFRAGE_UNTERGRUPPE, "N" + BEZEICHNER_UNTERGRUPPE,
                                konfiguration.SuchraumExklusion[SuchraumEingrenzungsTyp.Untergruppe]);
            return lebensmittel;
        }

        /// <summary>
        /// Einschränken und erweitern der suche nach Hauptgruppen
        /// </summary>
        private ObjectQuery<DbDataRecord> hauptgruppenFilter(
            ObjectQuery<DbDataRecord> lebensmittel)
        {
            // Same pattern as the subgroup filter, with parameters HG and NHG. The main group is
            // reached through the food's BLS_UntergruppeMenge navigation.
            lebensmittel = lebensmittel
                            .WhereIn(
                                ABFRAGE_HAUPTGRUPPE, BEZEICHNER_HAUPTGRUPPE,
                                konfiguration.SuchraumInklusion[SuchraumEingrenzungsTyp.Hauptgruppe])
                            .WhereNotIn(
                                ABFRAGE_HAUPTGRUPPE, "N" + BEZEICHNER_HAUPTGRUPPE,
                                konfiguration.SuchraumExklusion[SuchraumEingrenzungsTyp.Hauptgruppe]);
            return lebensmittel;
        }

        private ObjectQuery<DbDataRecord> speisenplanFilter(
            ObjectQuery<DbDataRecord> lebensmittel)
        {
            // Shared base set of food-type meal-plan entries; both subqueries below start from it
            // but remain separate queries.
            ObjectQuery<SP_Aufbau_Lebensmittel> speisenplaene 
                = context.SP_AufbauMenge.OfType<SP_Aufbau_Lebensmittel>();

            if (konfiguration.SuchraumInklusion[SuchraumEingrenzungsTyp.Speisenplan].Count > 0)
            {
                // Food IDs of all entries belonging to the chosen meal plans; the food ID must
                // appear among them.
                ObjectQuery<int> 
                    anInputInSpeisenplanGewaehlteLMS = speisenplaene
                                                        .WhereIn(
                                                           ABFRAGE_SPEISENPLAN,
                                                           BEZEICHNER_SPEISENPLAN,
                                                           konfiguration.SuchraumInklusion[SuchraumEingrenzungsTyp.Speisenplan])
                                                        .SelectValue<int>(SELECT_PFAD_SPEISENPLAN);

                lebensmittel = lebensmittel.WhereInQuery(
                    ABFRAGE_LEBENSMITTEL_ID,
                    anInputInSpeisenplanGewaehlteLMS);
            }
            if (konfiguration.SuchraumExklusion[SuchraumEingrenzungsTyp.Speisenplan].Count > 0)
            {
                // Food IDs of entries in the excluded plans, passed to WhereNotInQuery.
                ObjectQuery<int>
                    inputNichtErlaubteLMS = speisenplaene
                                            .WhereIn(
                                                ABFRAGE_SPEISENPLAN,
                                                "N" + BEZEICHNER_SPEISENPLAN,
                                                konfiguration.SuchraumExklusion[SuchraumEingrenzungsTyp.Speisenplan])
                                            .SelectValue<int>(SELECT_PFAD_SPEISENPLAN);

                lebensmittel = lebensmittel
                                .WhereNotInQuery(
                                    ABFRAGE_LEBENSMITTEL_ID,
                                    inputNichtErlaubteLMS);
            }
            return lebensmittel;
        }

        private ObjectQuery<DbDataRecord> verzehrprotokollFilter(
            ObjectQuery<DbDataRecord> lebensmittel)
        {
            // Consumption-protocol template rows are selected by Klient_ID, so the inclusion and
            // exclusion lists for Verzehrprotokoll hold client IDs.
            ObjectQuery<VP_Vorlage_Lebensmittel> vpAuswahlenAlle = context.VP_Vorlage.OfType<VP_Vorlage_Lebensmittel>();
            if (konfiguration.SuchraumInklusion[SuchraumEingrenzungsTyp.Verzehrprotokoll].Count > 0)
            {
                ObjectQuery<int>
                    inputInVpAufgenommeneLms = vpAuswahlenAlle.WhereIn(
                        ABFRAGE_VERZEHRPROTOKOLL, BEZEICHNER_VERZEHRPROTOKOLL,
                        konfiguration.SuchraumInklusion[SuchraumEingrenzungsTyp.Verzehrprotokoll])
                        .SelectValue<int>(SELECT_PFAD_VERZEHRPROTOKOLL);

                lebensmittel = lebensmittel.WhereInQuery(ABFRAGE_LEBENSMITTEL_ID, inputInVpAufgenommeneLms); 

            }
            if (konfiguration.SuchraumExklusion[SuchraumEingrenzungsTyp.Verzehrprotokoll].Count > 0)
            {
                ObjectQuery<int>
                    inputNichtInVpAufgenommeneLms = vpAuswahlenAlle.WhereIn(
                       ABFRAGE_VERZEHRPROTOKOLL, "N" + BEZEICHNER_VERZEHRPROTOKOLL,
                       konfiguration.SuchraumExklusion[SuchraumEingrenzungsTyp.Verzehrprotokoll])
                       .SelectValue<int>(SELECT_PFAD_VERZEHRPROTOKOLL);

                lebensmittel = lebensmittel.WhereNotInQuery(ABFRAGE_LEBENSMITTEL_ID, inputNichtInVpAufgenommeneLms);
            }

            return lebensmittel;
        }

        private ObjectQuery<DbDataRecord> vorauswahlFilter(
            ObjectQuery<DbDataRecord> lebensmittel)
        {
            // Pre-selections yield food entities rather than IDs, so the comparison is made on
            // it.LM itself instead of ABFRAGE_LEBENSMITTEL_ID.
            ObjectQuery<LM_Vorauswahl> vorausAuswahlAlle = context.LM_Vorauswahl;
            if (konfiguration.SuchraumInklusion[SuchraumEingrenzungsTyp.Vorauswahl].Count > 0)
            {
                ObjectQuery<BLS_Lebensmittel>
                    inVorauwahlAufgenommeneLms = vorausAuswahlAlle.WhereIn(
                        ABFRAGE_VORAUSWAHL, BEZEICHNER_VORAUSWAHL,
                        konfiguration.SuchraumInklusion[SuchraumEingrenzungsTyp.Vorauswahl])
                        .SelectValue<BLS_Lebensmittel>(SELECT_PFAD_VORAUSWAHL);

                // The inclusion and exclusion calls differ only in the second argument: true here,
                // false below.
                lebensmittel = lebensmittel.WhereInQuery(ABFRAGE_LEBENSMITTEL, true, inVorauwahlAufgenommeneLms, true);
            }
            if (konfiguration.SuchraumExklusion[SuchraumEingrenzungsTyp.Vorauswahl].Count > 0)
            {
                ObjectQuery<BLS_Lebensmittel>
                    inNichtVorauswahlAufgenommeneLms = vorausAuswahlAlle.WhereIn(
                        ABFRAGE_VORAUSWAHL, "N" + BEZEICHNER_VORAUSWAHL,
                        konfiguration.SuchraumExklusion[SuchraumEingrenzungsTyp.Vorauswahl]).SelectValue<BLS_Lebensmittel>(SELECT_PFAD_VORAUSWAHL);

                lebensmittel = lebensmittel
                                .WhereInQuery(ABFRAGE_LEBENSMITTEL, false, inNichtVorauswahlAufgenommeneLms, true);
            }

            return lebensmittel;
        }

        private ObjectQuery<DbDataRecord> inRezeptFilter(
            ObjectQuery<DbDataRecord> lebensmittel)
        {
            // With NUR_IN_REZEPTEN_VERWENDETE, the component IDs of every recipe-food row are
            // collected without any condition, so any food used as an ingredient in some recipe
            // remains.
            if (konfiguration.Einstellungen.HasFlag(EinstellungsFlags.NUR_IN_REZEPTEN_VERWENDETE))
            {
                ObjectQuery<int>
                    anInRezeptverarbeitenetn
                    = context.RZ_Aufbau.OfType<RZ_Aufbau_Lebensmittel>().SelectValue<int>(SELECT_PFAD_IN_REZEPT);

                return lebensmittel.WhereInQuery(ABFRAGE_LEBENSMITTEL_ID, true, anInRezeptverarbeitenetn, false);
            }
            else
            {
                return lebensmittel;
            }
        }

        private ObjectQuery<DbDataRecord> naehrstoffFilter(
            ObjectQuery<DbDataRecord> lebensmittel)
        {
            int i = 0;
            // Filters are applied in list order, each receiving its zero-based position; an empty
            // list leaves the query unchanged.
            foreach (NaehrstoffSuchFilter filter in konfiguration.NaehrstoffFilter)
            {
                lebensmittel = filter.anwenden(lebensmittel, i);
                i++;
            }
            return lebensmittel;
        }

        private ObjectQuery<DbDataRecord> zusatzstoffFilter(
            ObjectQuery<DbDataRecord> lebensmittel)
        {
            StringBuilder sb = new StringBuilder();
            IDictionary<string, int> zusatzstoffe = new Dictionary<string, int>();
            string column;
            int i = 0; /*zählt variablen hoch*/

            // All additives are loaded from the database here to map each Kuerzel to its ID; a
            // repeated Kuerzel makes Dictionary.Add throw.
            foreach (Zusatzstoffe zs in context.Zusatzstoffe)
            {
                zusatzstoffe.Add(zs.Kuerzel, zs.Zusatzstoff_ID);
            }
            // Configuration entries whose key matches no known Kuerzel are skipped and do not use
            // up a number.
            foreach (KeyValuePair<string, bool> pair in konfiguration.Zusatzstoffe)
            {
                if (zusatzstoffe.ContainsKey(pair.Key))
                {
                    column = BEZEICHNER_ZUSATZSTOFF + i;
                    sb.Append(VARIABLE);
                    sb.Append(column);
                    // With true the additive must be in the food's additive list; with false it
                    // must not. For example, an entry mapped to ID 7 with false gives "@Z0 NOT  in
                    // (SELECT value ZL.Zusatzstoff_ID FROM it.LM.Zusatzstoffe as ZL)" with Z0 = 7.
                    if (!pair.Value) //true == Zusatzstoffe dürfen rein!
                    {
                        sb.Append(NOT);
                    }
                    sb.Append(ABFRAGE_ZUSATZSTOFF);

                    // Each entry becomes its own Where, so all additive conditions must hold
                    // together. sb is cleared after each entry so the next clause starts empty.
                    lebensmittel = lebensmittel
                        .Where(sb.ToString(), new ObjectParameter(column, zusatzstoffe[pair.Key]));
                    i++;
                    sb.Clear();
                }
            }
            return lebensmittel;

        }
        #endregion

        #region STATISCHE STRUKTUREN

        /// <summary>
        /// Each value holds the clause prefix ending in "@", then the text placed before and after
        /// the search word. The BLS key entry has no leading wildcard, so it matches keys that
        /// start with the word.
        /// </summary>
        private static readonly IDictionary<EinstellungsFlags, string[]>
            ABFRAGE_SUCHBEGRIFF = new Dictionary<EinstellungsFlags, string[]>
            {
                { EinstellungsFlags.SUCHBEGRIFF_IN_BLS_SCHLUESSEL, new string[] { "it.LM.LM_Schluessel LIKE @",    "",     "%" } },
                { EinstellungsFlags.SUCHBEGRIFF_IN_NAMEN, new string[] { "it.LM.LM_Name LIKE @",    "%",    "%" } },
                { EinstellungsFlags.VARIATIONEN_SUCHEN, new string[] { "it.Variations_Name LIKE @",   "%",    "%" } },
                { EinstellungsFlags.SUCHBEGRIFF_IN_ENGLISCHEM_NAMEN, new string[] { "it.LM.LM_NameEngl LIKE @",     "%",    "%" } },
                { EinstellungsFlags.SUCHBEGRIFF_IN_BESCHREIBUNG, new string[] { "it.LM.Rezept.Beschreibung LIKE @",     "%",    "%" } },
                { EinstellungsFlags.SUCHBEGRIFF_IN_ZUBEREITUNG, new string[] { "it.LM.Rezept.Zubereitung LIKE @",     "%",    "%" } },
                { EinstellungsFlags.SUCHBEGRIFF_IN_ANRICHTINFORMATION, new string[] { "it.LM.Rezept.Anrichtinformation LIKE  @",     "%",    "%" } }
            };

        #endregion


    }
}

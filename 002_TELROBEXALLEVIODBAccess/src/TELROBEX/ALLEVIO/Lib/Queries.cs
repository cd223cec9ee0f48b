/*
 * Static extension methods on the Entity Framework object context that build the program's
 * database queries and changes. They cover free-text food search with synonyms, template foods
 * merged with override values, collections a user may access, counts, single-row lookups, and
 * upkeep of nutrient display schemas. Most query methods return a deferred IQueryable that runs
 * only when enumerated; the count, list and boolean methods run at once. suchenLM_Freitext calls
 * synonymeSuchen for each word, gibUntergruppen builds on sucheSammlungen, and
 * inhaltsstoffSchemaUpdateAll repeats the three-argument schema update for each stored schema. The
 * schema methods only mark objects as added, changed or deleted in the context, so the changes
 * stay pending until the caller saves that context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELROBEX.ALLEVIO.DB_Access;
using System.Data.Entity.Core.Objects;
using System.Linq.Expressions;
using TELROBEX.ALLEVIO.TELROBEXSystem;

namespace TELROBEX.ALLEVIO.Lib
{
    public static class Queries
    {

        #region Extension Queries

        /// <summary>
        /// Erzeugt aus einem IQueryable eine neue Abfrage, bei der nur die angegebenen Spalten selektiert werden.
        /// Aufruf z.B. vor dem gebundeln: 
        ///      DataGridView1.DataSource = Queries.ColumnSelect(dc.Personenstammdaten,"Arbeitstage","Wahlfreietage").ToList());  
        /// </summary>
        /// <typeparam name="T">der im IQueryable enthaltene Typ</typeparam>
        /// <param name="qry">das Ausgangs-IQuerable</param>
        /// <param name="propertyOrFieldName">die Namen der zu selektierenden Spalten</param>
        /// <returns>ein IQuerable des Typs IQueryable&lt;Object&gt;</returns>
        public static IQueryable<object> ColumnSelect<T>(IQueryable<T> qry,
                                                        params string[] propertyOrFieldName)
        {
            if (qry == null)
                throw new ArgumentNullException("qry");

            // At least one name is required, because the projection is built only from these
            // names.
            if (propertyOrFieldName.Length == 0)
                throw new ArgumentException("Es muss mindestens ein Property- bzw. FieldName angegeben werden", "propertyOrFieldName");

            // A single lambda parameter of type T is shared by every member access, so all
            // selected values come from the same row.
            ParameterExpression pe = Expression.Parameter(typeof(T),"p");
            List<Expression> ExpressionList = new List<Expression>();

            foreach (string curPropName in propertyOrFieldName)
            {
                // PropertyOrField throws an ArgumentException when T has no property or field of
                // that name, so a misspelled column fails here while the expression is built,
                // before any query runs.
                MemberExpression me = Expression.PropertyOrField(pe, curPropName);
                // Each value is boxed to object so that columns of different types fit into one
                // object array.
                UnaryExpression ue = Expression.Convert(me, typeof(object));
                ExpressionList.Add(ue);
            }

            // Example: the names "Arbeitstage" and "Wahlfreietage" produce the lambda p => new
            // object[] { (object)p.Arbeitstage, (object)p.Wahlfreietage }.
            NewArrayExpression ne = Expression.NewArrayInit(typeof(object),ExpressionList);

            LambdaExpression le = Expression.Lambda(ne,pe);

            // These are the generic arguments for Queryable.Select<TSource, TResult>: the source
            // element type and object[], the type of the lambda body.
            Type[] types = new Type[2] { qry.ElementType, le.Body.Type };
            // The Select call is added to the source's own expression tree, so the projection
            // becomes part of the same provider query instead of being applied in memory.
            MethodCallExpression mce = Expression.Call(typeof(Queryable), "Select",
                                                        types, qry.Expression, le);

            // Each element of the result is an object array holding the selected values in the
            // order the names were given, typed as object.
            return qry.Provider.CreateQuery<object>(mce);
        }

        /// <summary>
        /// Gibt eine Liste von BLS_Lebensmittel-Objekten anhand des in der GV übergebenen Suchstrings zurück
        /// </summary>
        /// <param name="suchString">Freitext</param>
        /// <returns></returns>
        public static IQueryable<BLS_Lebensmittel> suchenLM_Freitext(this ALLEVIO_SQL_DatabaseEntities dbContext, int benutzer_id, string suchString)
        {
            IQueryable<BLS_Lebensmittel> queryResult;

            {
                string queryString = string.Empty;
                // Only an exactly empty string returns the whole set. A string made only of spaces
                // takes the search branch, where each empty word becomes the pattern "%%".
                if (suchString == string.Empty)
                {
                    // This branch adds no collection restriction, so foods from every collection
                    // are returned.
                    queryResult = dbContext.BLS_LebensmittelMenge; //alle
                }
                else
                {
                    // One-based counter over the user's collection IDs, used to detect the first
                    // and the last ID while the clause is built.
                    int i = 1;


                    // Splitting on a single space means that consecutive spaces yield empty words.
                    List<string> freitextList = suchString.Split(' ').ToList();

                    List<string> synonyme = new List<string>();

                    // Parameters are named p0, p1, … from the current count, so names stay unique
                    // across all words and their synonyms.
                    List<ObjectParameter> parameter = new List<ObjectParameter>();

                    foreach (string item in freitextList)
                    {
                        // Example: "Apfel Saft" with no synonyms yields "it.LM_Name LIKE @p0 AND
                        // it.LM_Name LIKE @p1", where p0 is "%Apfel%" and p1 is "%Saft%".
                        if (queryString.Length > 0)
                        {
                            queryString += " AND "; //die einzelnen Wörter immer per AND verknüpfen
                        }

                        // Synonyms are looked up in the database once for each word, in both
                        // directions (see synonymeSuchen).
                        synonyme = TELROBEX.ALLEVIO.Lib.Queries.synonymeSuchen(dbContext, item);
                        string paramName = "p" + parameter.Count;
                        // The word is wrapped in % for a substring match and is passed as a
                        // parameter value, not placed into the query text.
                        parameter.Add(new ObjectParameter(paramName, "%" + item + "%"));
                        // With synonyms, the word and its synonyms are combined with OR inside
                        // parentheses, so the AND between words applies to whole groups. Example:
                        // a word with one synonym gives "(it.LM_Name LIKE @p0 OR it.LM_Name LIKE
                        // @p1)".
                        if (synonyme.Count > 0)
                        {
                            queryString += "(";
                            queryString += "it.LM_Name LIKE @" + paramName;
                            foreach (string syn in synonyme)
                            {
                              string synParamName = "p" + parameter.Count;
                              parameter.Add(new ObjectParameter(synParamName, "%" + syn + "%"));
                              queryString += " OR it.LM_Name LIKE @" + synParamName;
                            }
                            queryString += ")";
                        }
                        else
                        {
                            queryString += "it.LM_Name LIKE @" + paramName;
                        }
                    }
                    // The trailing space separates the word conditions from the collection clause
                    // appended below.
                    queryString += " ";


                    //die zugehörigen LM Sammlungs-ID filtern
                    var lmSamlIDs =
                    from sm in dbContext.Benutzer_RollenMenge.OfType<Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen>()
                    where sm.Benutzer_ID == benutzer_id
                    select sm.Sammlung_ID;

                    // Enumerating lmSamlIDs runs the role query. The loop adds one bracketed
                    // clause that ORs every collection ID of the user together with public
                    // collections. If the user has no collection roles, no clause is added and no
                    // collection restriction applies.
                    foreach (int item in lmSamlIDs)
                    {
                        // The first ID opens the bracket that is preceded by AND.
                        if (i == 1)
                        {
                            queryString += " AND (it.LM_Sammlung_ID = " + item;
                            // With exactly one ID the first item is also the last, so the bracket
                            // is closed at once. Example for ID 7: " AND (it.LM_Sammlung_ID = 7 OR
                            // it.LM_Sammlung.Oeffentlich)".
                            if (i == lmSamlIDs.Count())
                            {
                                queryString += " OR it.LM_Sammlung.Oeffentlich)";
                            }
                        }
                        else
                        {
                            // IDs between the first and the last only add another OR alternative.
                            if (!(i == lmSamlIDs.Count()))
                            {
                                queryString += "OR it.LM_Sammlung_ID = " + item;
                            }
                            else
                            {
                                // The last ID also adds the public-collection alternative and
                                // closes the bracket opened for the first ID.
                                queryString += "OR it.LM_Sammlung_ID = " + item + "OR it.LM_Sammlung.Oeffentlich)";
                            }

                        }
                        i++;
                    }

                    // This is the Entity SQL overload of ObjectQuery.Where. In it, "it" is the
                    // default alias for the current row, and each @name is bound to the
                    // ObjectParameter of the same name collected above.
                    queryResult = dbContext.BLS_LebensmittelMenge.Where(queryString, parameter.ToArray());

                }//end else

            }

            return queryResult;
        }//end suchenLM_Freitext()
        #endregion

        #region Synonyme

        /// <summary>
        /// eine Synonmsuche, die bei der suchenLM_Freitext-Suche angewendet wird
        /// </summary>
        /// <param name="wort">das Wort, für das Synonyme in der Synonymtabelle gesucht werden sollen</param>
        /// <returns>synonyme, falls diese gefunden werden; sonst wird eine leere Liste zurückgegeben</returns>
        public static List<string> synonymeSuchen(this ALLEVIO_SQL_DatabaseEntities dbContext, string wort)
        {
            // Forward direction: rows whose Begriff equals the word give their synonyms. The match
            // is on the whole value, not on a substring.
            List<string> synnamen = (from syn in dbContext.BLS_SynonymMenge
                                     where syn.Begriff == wort
                                     select syn.Synonym).ToList<string>();


            // Reverse direction: rows whose Synonym equals the word give their base term, so each
            // synonym pair works both ways.
            List<string> uebernamen = (from syn in dbContext.BLS_SynonymMenge
                                   where syn.Synonym == wort
                                   select syn.Begriff).ToList<string>();
            synnamen.AddRange(uebernamen);

            // Distinct removes terms found in both directions or in more than one row. An empty
            // list is returned as empty, never as null.
            if (synnamen.Count() != 0)
            {
                synnamen = synnamen.Distinct().ToList();
            }
            return synnamen;
        }//end synonymeSuchen()
        #endregion

        #region Override-Queries

        /// <summary>
        /// A static context created when the class is first used, through the entity type's New
        /// factory, and kept for the lifetime of the process.
        /// </summary>
        private static ALLEVIO_SQL_DatabaseEntities contextQueries = ALLEVIO_SQL_DatabaseEntities.New();

        /// <summary>
        /// Result row for VorlagenLebensmittelMitOverrides. It uses public fields, and -1 marks an
        /// ID or position not yet set.
        /// </summary>
        public class VorlageLebensmittelOverride
        {
            public int Klient_Vorlage_ID = -1;

            public int LM_ID = -1;
            public int? LMO_ID = null; //wenn override existiert --> Override-id; sonst: leer
            public string LM_Schluessel;
            public string LM_Name;
            public int Position = -1;
            public bool istAktiv;
            public GP_Einheit GP_Einheit;
            /// <summary>
            /// Grundpreis-style quantity in the unit GP_Einheit; it defaults to 1.0 until the query
            /// fills it.
            /// </summary>
            public double GP = 1.0;
        }

        /// <summary>
        /// gibt alle Vorlagen-Lebensmittel mit und ohne Override-Werten zurück
        /// </summary>
        /// <param name="klientId">ID des betreffenden Klienten</param>
        /// <returns>IOrderedQueryable, das die Positionen aufsteigend sortiert ist, in der die Lebensmittel in der Vorlage angezeigt werden sollen</returns>
        public static IOrderedQueryable<VorlageLebensmittelOverride> VorlagenLebensmittelMitOverrides(this ALLEVIO_SQL_DatabaseEntities dbContext, int klientId)
        {
            //Basisabfrage für Vorlagen-Lebensmittel mit Override-Werten (alle LM mit und ohne Override)
            var override_query = from lmoVorlage in dbContext.VP_Vorlage.OfType<VP_Vorlage_LebensmittelOverride>()
                                 join lmoBLS in dbContext.BLS_LebensmittelOverride
                                 on lmoVorlage.LMO_ID equals lmoBLS.LMO_ID into lmos
                                 from lmoBLS in lmos.DefaultIfEmpty()
                                 select new { lmoVorlage.Klient_Vorlage_ID, Lebensmittel = lmoBLS };

            //Basisabfrage für Vorlagen-Lebensmittel des Klienten
            var vorlagenLM_original = from lmBLS in dbContext.BLS_LebensmittelMenge.OfType<BLS_LM_Inhaltstoffe>()
                                      join vorlage in dbContext.VP_Vorlage.OfType<VP_Vorlage_Lebensmittel>()
                                      on lmBLS.LM_ID equals vorlage.LM_ID
                                      where vorlage.Klient_ID == klientId
                                      select new { Vorlage = vorlage, Mittel = lmBLS }; //in die VL passendes BLS_Lebensmittel finden

            //zu jedem Vorlagenbasislebensmittel wird der passende Override-Eintrag gesucht
            var vorlagenLM = from vorl in vorlagenLM_original
                             let over = override_query.Where(lmOverride => lmOverride.Klient_Vorlage_ID == vorl.Vorlage.Klient_Vorlage_ID)
                                                      .Select(lmOverride => lmOverride.Lebensmittel)
                                                      .FirstOrDefault()
                             select new VorlageLebensmittelOverride()
                             {
                                 // Each template row of the client is joined to its food through
                                 // LM_ID. "over" is the first override food whose template row has
                                 // the same Klient_Vorlage_ID; the left join lets it be null. If
                                 // over is null, the name, GP_Einheit and GP come from the base
                                 // food; otherwise they come from the override. LM_ID and
                                 // LM_Schluessel always come from the base food. Example: base
                                 // name "Milch" with an override named "Milch 1,5%" gives LM_Name
                                 // "Milch 1,5%" and a non-null LMO_ID.
                                 Klient_Vorlage_ID = vorl.Vorlage.Klient_Vorlage_ID,
                                 LM_ID = vorl.Mittel.LM_ID,
                                 LMO_ID = over == null ? null : (int?)over.LMO_ID,
                                 LM_Schluessel = vorl.Mittel.LM_Schluessel,
                                 LM_Name = over == null ? vorl.Mittel.LM_Name : over.LM_Name,
                                 Position = vorl.Vorlage.Position,
                                 istAktiv = vorl.Vorlage.istAktiv,
                                 GP_Einheit = over == null ? vorl.Mittel.GP_Einheit : over.GP_Einheit,
                                 GP = over == null ? vorl.Mittel.GP : over.GP
                             };


            // The result stays deferred and is translated into one SQL query with a per-row
            // subquery for the override. Rows are sorted ascending by their Position in the
            // template.
            return vorlagenLM.OrderBy(o => o.Position);
        }

        #endregion

        #region Sammlung

        /// <summary>
        /// Sucht Lebensmittelsammlungen, auf deren Zugriff der Benutzer berechtigt ist
        /// </summary>
        /// <param name="benutzer_id">ID des Benutzers</param>
        /// <returns>Liste der LM_Sammlungen</returns>
        public static IQueryable<LM_Sammlung> sucheSammlungen(this ALLEVIO_SQL_DatabaseEntities dbContext, int benutzer_id, bool gesperrt)
        {
            // Inner join with the user's collection-role rows; a collection appears once for each
            // matching role row of this user. Only collections whose lock flag equals gesperrt are
            // kept.
            var queryResult = from sm in dbContext.LM_Sammlung
                              join r in dbContext.Benutzer_RollenMenge.OfType<Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen>()
                              on sm.LM_Sammlung_ID equals r.Sammlung_ID
                              where r.Benutzer_ID == benutzer_id && sm.Gesperrt == gesperrt
                              select sm;
            // Sorted by collection name; the query stays deferred.
            return queryResult.OrderBy(o => o.SammlungName);
        }

        /// <summary>
        /// Sucht Lebensmittelsammlungen, auf deren Zugriff der Benutzer berechtigt ist
        /// </summary>
        /// <param name="benutzer_id">ID des Benutzers</param>
        /// <returns>Liste der LM_Sammlungen</returns>
        public static IQueryable<LM_Sammlung> sucheSammlungen(this ALLEVIO_SQL_DatabaseEntities dbContext, int benutzer_id, string sammlungstyp)
        {
            // Same join as the other overloads, but it filters on the collection type instead of
            // the lock flag.
            var queryResult = from sm in dbContext.LM_Sammlung
                              join r in dbContext.Benutzer_RollenMenge.OfType<Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen>()
                              on sm.LM_Sammlung_ID equals r.Sammlung_ID
                              where r.Benutzer_ID == benutzer_id && sm.Typ == sammlungstyp
                              select sm;
            return queryResult.OrderBy(o => o.SammlungName);
        }

        /// <summary>
        /// Sucht Lebensmittelsammlungen, auf deren Zugriff der Benutzer berechtigt ist
        /// </summary>
        /// <param name="benutzer_id">ID des Benutzers</param>
        /// <returns>Liste der LM_Sammlungen</returns>
        public static IQueryable<LM_Sammlung> sucheSammlungen(this ALLEVIO_SQL_DatabaseEntities dbContext, int benutzer_id, bool gesperrt, string sammlungstyp)
        {
            // Same join, filtered on both the lock flag and the collection type.
            var queryResult = from sm in dbContext.LM_Sammlung
                              join r in dbContext.Benutzer_RollenMenge.OfType<Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen>()
                              on sm.LM_Sammlung_ID equals r.Sammlung_ID
                              where r.Benutzer_ID == benutzer_id && sm.Gesperrt == gesperrt && sm.Typ == sammlungstyp
                              select sm;
            return queryResult.OrderBy(o => o.SammlungName);
        }

        /// <summary>
        /// Sucht die Untergruppen der Lebensmittelsammlungen eines Typs, auf deren Zugriff der Benutzer berechtigt ist
        /// </summary>
        /// <param name="benutzer_id">ID des Benutzers</param>
        /// <param name="sammlungstyp">Typ der Sammlungen</param>
        /// <returns>Liste der BLS_Untergruppen</returns>
        public static IQueryable<BLS_Untergruppe> gibUntergruppen(this ALLEVIO_SQL_DatabaseEntities dbContext, int benutzer_id, string sammlungstyp)
        {
            // sammlungIDs is left as a query, so Contains becomes a subquery and the whole result
            // runs as one database query when enumerated.
            var sammlungIDs = dbContext.sucheSammlungen(benutzer_id, sammlungstyp).Select(sm => sm.LM_Sammlung_ID);
            return from ug in dbContext.BLS_UntergruppeMenge
                   where sammlungIDs.Contains(ug.LM_Sammlung_ID)
                   orderby ug.LM_UgruppeName
                   select ug;
        }

        #endregion

        #region Statistik

        /// <summary>
        /// Gibt die Anzahl der verfügbaren Rezepte der Datenbank zurück.
        /// </summary>
        /// <returns></returns>
        public static int gibRezeptanzahl(this ALLEVIO_SQL_DatabaseEntities dbContext)
        {
            // ToList runs this query at once. The IDs of all collections except the one named "GV
            // Rezepte" then go into the next query as a constant list for Contains.
            var lm_sammlungsIDs = (from sam in dbContext.LM_Sammlung
                                   where sam.SammlungName != "GV Rezepte"
                                   select sam.LM_Sammlung_ID).ToList();


            // Counts only rows flagged IstRezept that belong to one of those collections; Count
            // runs immediately.
            int result =  (from rz in dbContext.BLS_LebensmittelMenge
                           where rz.IstRezept && lm_sammlungsIDs.Contains(rz.LM_Sammlung_ID)
                           select rz).Count();



            return result;
        }

        /// <summary>
        /// Gibt die Anzahl der gespeicherten Speisenpläne der Datenbank zurück.
        /// </summary>
        /// <returns></returns>
        public static int gibSpeisenplananzahl(this ALLEVIO_SQL_DatabaseEntities dbContext)
        {
            // Filters through the navigation property LM_Sammlung: plans from collections of type
            // "S", except the collection named "GV Speisenpläne".
            int result =  (from sp in dbContext.Speisenplan
                           where sp.LM_Sammlung.SammlungName != "GV Speisenpläne" && sp.LM_Sammlung.Typ == "S"
                           select sp).Count();
            

            return result;
        }

        /// <summary>
        /// Gibt die Anzahl der gespeicherten Klienten der Datenbank zurück.
        /// </summary>
        /// <returns></returns>
        public static int gibKlientenanzahl(this ALLEVIO_SQL_DatabaseEntities dbContext)
        {
            // Counts only contact rows of the Klient subtype.
            int result =  (from klient in dbContext.KontaktMenge.OfType<Klient>()
                           select klient).Count();
           

            return result;
        }

        #endregion

        /// <summary>
        /// Returns null when no client has this contact ID.
        /// </summary>
        public static Klient gibKlient(this ALLEVIO_SQL_DatabaseEntities dbContext, int klient_id)
        {
            var queryResult = from k in dbContext.KontaktMenge.OfType<Klient>()
                              where k.Kontakt_ID == klient_id
                              select k;
            return queryResult.FirstOrDefault();
        }

        /// <summary>
        /// Returns the first option row of the user, or null if the user has none.
        /// </summary>
        public static Anzeige_Option gibAnzeigeOptionen(this ALLEVIO_SQL_DatabaseEntities dbContext, int benutzer_id)
        {
            var queryResult = from k in dbContext.Anzeige_OptionMenge
                              where k.Benutzer_ID == benutzer_id
                              select k;
            return queryResult.FirstOrDefault();
        }

        /// <summary>
        /// Prüft, ob eine exitierende Registrierung gefunden wird. Der zurückgegebene Registrierungsstatus bestimmt das Verhalten des Programms.
        /// </summary>
        /// <returns></returns>
        public static Registrierungsinformation gibLizenz(this ALLEVIO_SQL_DatabaseEntities dbContext)
        {
            // Matches the registration by the current machine's name. Returns null if this
            // computer has no row; if several rows share the name, one of them is returned without
            // any ordering.
            Registrierungsinformation registratinInfo =
                (from r in dbContext.Registrierungsinformation
                 where r.Computername == System.Environment.MachineName
                 select r).FirstOrDefault();

            return registratinInfo;
        }
        /// <summary>
        /// liefert alle zur Verfügung stehenden Konfigurationen <C>Inhaltsstoff_Konfig</C> zum Anzeigen
        /// </summary>
        /// <param name="dbContext"></param>
        /// <param name="benutzer_id">ID des aktuell angemeldeten Benutzers</param>
        /// <returns>Liste der <C>Inhaltsstoff_Konfig</C></returns>
        public static List<Inhaltsstoff_Konfig> gibSchemas(this ALLEVIO_SQL_DatabaseEntities dbContext, int benutzer_id)
        {
            Registrierungsinformation registratinInfo = Queries.gibLizenz(dbContext);
            List<Inhaltsstoff_Konfig> schemaList;

            // With a GV license: the user's own schemas, IDs up to 4, and the two named presets.
            // Otherwise: the user's own schemas and IDs up to 3. In both cases the list runs at
            // once, in database order.
            if (LizenzFeatures.IstGVlizenz)
            {
                //lade alle TELROBEX-LOGO- und BIG7-Preset-Features
                var returnValues = from schema in dbContext.Inhaltsstoff_Konfig
                                   where schema.Benutzer_ID == benutzer_id
                                   || schema.Inhaltstoff_Konfig_ID <= 4
                                   || schema.Schema_Name == "TELROBEX LOGO"
                                   || schema.Schema_Name == "BIG 7"
                                   select schema;

                schemaList = returnValues.ToList();
            }
            else
            {
                //lade nur eigenen Profile und Profile der Ersteinrichtung
                var returnValues = from schema in dbContext.Inhaltsstoff_Konfig
                                   where schema.Benutzer_ID == benutzer_id || schema.Inhaltstoff_Konfig_ID <= 3
                                   select schema;

                schemaList = returnValues.ToList();
            }

            return schemaList;

        }

        public static bool isUserAdmin(this ALLEVIO_SQL_DatabaseEntities dbContext, int benutzer_id)
        {
            bool istAdmin = false;

            // The user counts as admin when at least one general role row links the user to the
            // administrator role constant.
            Benutzer_Allgemein_Rollen benutzerAllgRolle =
                (from admin in dbContext.Benutzer_RollenMenge.OfType<Benutzer_Allgemein_Rollen>()
                 where admin.Benutzer_ID == benutzer_id && admin.Rollen_ID == TelrobexConstants.ADMINISTRATOR_ROLLE
                 select admin).FirstOrDefault();

            if (benutzerAllgRolle != null)
            {
                istAdmin = true;
            }


            return istAdmin;
        }

        public static bool isOverrideUsed(this ALLEVIO_SQL_DatabaseEntities dbContext, int lmo_id)
        {
            bool isInUse;

            // The override counts as used when any of four tables references its LMO_ID:
            // RZ_Aufbau, SP_AufbauMenge, VP_Vorlage and VP_Aufbau override rows. Each Any is its
            // own database query, and the && chain stops at the first table that has a reference.
            if (!((from r in dbContext.RZ_Aufbau.OfType<RZ_Aufbau_LebensmittelOverride>()
                   where r.LMO_ID == lmo_id
                   select r).Any())
                &&
                 !((from s in dbContext.SP_AufbauMenge.OfType<SP_Aufbau_LebensmittelOverride>()
                    where s.LMO_ID == lmo_id
                    select s).Any())
                    &&
                 !((from vv in dbContext.VP_Vorlage.OfType<VP_Vorlage_LebensmittelOverride>()
                    where vv.LMO_ID == lmo_id
                    select vv).Any())
                    && 
                 !((from va in dbContext.VP_Aufbau.OfType<VP_AufbauOverride>()
                    where va.LMO_ID == lmo_id
                    select va).Any())
               )
            {
                isInUse = false;    
            }
            else
            {
                isInUse = true;
            }

            return isInUse;

        }
        public static void inhaltsstoffSchemaUpdate(this ALLEVIO_SQL_DatabaseEntities dbContext, Benutzer benutzer, string schemaName, string inhaltsstoffString)
        {

            #region web query
            // The abbreviations are split on commas without trimming, so "E, F" gives " F", which
            // matches no abbreviation.
            List<String> schemaListe = inhaltsstoffString.Split(new char[] { ',' }).ToList();
            #endregion

            //lege die Konfiguration in der Datenbank an
            Inhaltsstoff_Konfig neuesSchema = dbContext.Inhaltsstoff_Konfig.Where(t => t.Schema_Name == schemaName).FirstOrDefault();

            // The schema is found by name alone. A new schema is assigned to the given user, while
            // an existing one keeps its owner.
            if(neuesSchema == null)
            {
                neuesSchema = new Inhaltsstoff_Konfig()
                {
                    Schema_Name = schemaName,
                    KontaktMenge_Benutzer = benutzer,
                    Inhaltsstoffe = inhaltsstoffString
                };
                dbContext.Inhaltsstoff_Konfig.AddObject(neuesSchema);
            }
            else
            {
                //existierende Inhaltsstoffe abgleichen
                for (int i = neuesSchema.Inhaltsstoff_Anzeige.Count() - 1; i >= 0; i--)
                {
                    // The loop walks backwards by index, so earlier indices stay valid if a
                    // deleted entry drops out of the collection. Entries whose abbreviation is no
                    // longer listed are marked for deletion.
                    Inhaltsstoff_Anzeige schemaAnz = neuesSchema.Inhaltsstoff_Anzeige.ElementAt(i);
                    if (!schemaListe.Contains(schemaAnz.Inh_Kuerzel))
                    {
                        //lösche alte Inhaltstoffanzeige, wenn diese nicht mehr in der geänderten Inhaltsstofftabelle vorhanden ist
                        dbContext.Inhaltsstoff_Anzeige.DeleteObject(schemaAnz);
                    }
                }

                // The raw comma string is stored as given, including abbreviations that are
                // skipped below.
                neuesSchema.Inhaltsstoffe = inhaltsstoffString;
            }

            //jetzt legen wir die neue Zusammenstellung der Inhaltsstoffe in der Datenbank an
            int newPosition = 0;
            // The list order sets Position 1, 2, … Abbreviations with no matching BLS_Inhaltstoff
            // are skipped and use no position. Example: "E,XX,F" with XX unknown gives E = 1 and F
            // = 2.
            foreach (string schemaInhKuerzel in schemaListe)
            {
                BLS_Inhaltstoff inhalt = dbContext.BLS_InhaltstoffMenge.Where(inh => inh.Inh_Buchstaben == schemaInhKuerzel).FirstOrDefault();

                // An existing display entry with the same abbreviation is reused and updated
                // instead of being replaced.
                Inhaltsstoff_Anzeige neuerInhaltsstoff = neuesSchema.Inhaltsstoff_Anzeige.Where(t => t.Inh_Kuerzel == schemaInhKuerzel).FirstOrDefault();

                if (inhalt != null)
                {
                    newPosition++;
                    if (neuerInhaltsstoff == null)
                    {
                        neuerInhaltsstoff = new Inhaltsstoff_Anzeige();
                        dbContext.Inhaltsstoff_Anzeige.AddObject(neuerInhaltsstoff);
                    }


                    neuerInhaltsstoff.Inh_Kuerzel = schemaInhKuerzel;
                    neuerInhaltsstoff.Inh_Einheit = inhalt.Telrobex_Einheit;
                    // Missing decimal places default to 0, and a missing factor defaults to 1.0.
                    neuerInhaltsstoff.Inh_Nachkomma = (inhalt.Telrobex_Nachkomma == null) ? 0 : (int)inhalt.Telrobex_Nachkomma;
                    neuerInhaltsstoff.Faktor = (inhalt.Telrobex_Faktor == null) ? 1.0 : (double)inhalt.Telrobex_Faktor;
                    neuerInhaltsstoff.Position = newPosition;
                    // Setting the schema links a newly added entry to it, and for an existing
                    // entry the link stays the same.
                    neuerInhaltsstoff.Inhaltsstoff_Konfig = neuesSchema;
                }

            }
        }


        /// <summary>
        /// Same as the three-argument overload, and it also keeps the schema's additive links in
        /// step with a second comma-separated list.
        /// </summary>
        public static void inhaltsstoffSchemaUpdate(this ALLEVIO_SQL_DatabaseEntities dbContext, Benutzer benutzer, string schemaName, string inhaltsstoffString, string zusatzstoffeString)
        {

            #region web query
            List<String> inhaltsstoffListe = inhaltsstoffString.Split(new char[] { ',' }).ToList();
            // Like the nutrient list, the additive list is split on commas without trimming.
            List<String> zusatzstoffListe = zusatzstoffeString.Split(new char[] { ',' }).ToList();
            #endregion

            //lege die Konfiguration in der Datenbank an
            Inhaltsstoff_Konfig neuesSchema = dbContext.Inhaltsstoff_Konfig.Where(t => t.Schema_Name == schemaName).FirstOrDefault();

            if (neuesSchema == null)
            {
                neuesSchema = new Inhaltsstoff_Konfig()
                {
                    Schema_Name = schemaName,
                    KontaktMenge_Benutzer = benutzer,
                    Inhaltsstoffe = inhaltsstoffString
                };
                dbContext.Inhaltsstoff_Konfig.AddObject(neuesSchema);
            }
            else
            {
                //existierende Inhaltsstoffe abgleichen
                for (int i = neuesSchema.Inhaltsstoff_Anzeige.Count() - 1; i >= 0; i--)
                {
                    Inhaltsstoff_Anzeige schemaAnz = neuesSchema.Inhaltsstoff_Anzeige.ElementAt(i);
                    if (!inhaltsstoffListe.Contains(schemaAnz.Inh_Kuerzel))
                    {
                        //lösche alte Inhaltstoffanzeige, wenn diese nicht mehr in der geänderten Inhaltsstofftabelle vorhanden ist
                        dbContext.Inhaltsstoff_Anzeige.DeleteObject(schemaAnz);
                    }
                }

                neuesSchema.Inhaltsstoffe = inhaltsstoffString;

                //existierende Zusatzstoffe abgleichen
                for (int i = neuesSchema.Inhaltsstoff_Zusatzstoff_Konfig.Count() - 1; i >= 0; i--)
                {
                    Inhaltsstoff_Zusatzstoff_Konfig schemaZus = neuesSchema.Inhaltsstoff_Zusatzstoff_Konfig.ElementAt(i);
                    // Rebuilds the key in the input format: "A" plus Kennziffer for allergens,
                    // only the number otherwise. Example: allergen 3 gives "A3", non-allergen 3
                    // gives "3".
                    string zusatzstoff = (schemaZus.Zusatzstoffe.Ist_Allergen ? "A" : String.Empty) + schemaZus.Zusatzstoffe.Kennziffer;

                    if (!zusatzstoffListe.Contains(zusatzstoff))
                    {
                        //lösche alten Zusatzstoff, wenn dieser nicht mehr in der geänderten Zusatzstofftabelle vorhanden ist
                        dbContext.Inhaltsstoff_Zusatzstoff_Konfig.DeleteObject(schemaZus);
                    }                    
                }                
            }

            //jetzt legen wir die neue Zusammenstellung der Inhaltsstoffe in der Datenbank an
            int newPosition = 0;
            foreach (string schemaInhKuerzel in inhaltsstoffListe)
            {
                BLS_Inhaltstoff inhalt = dbContext.BLS_InhaltstoffMenge.Where(inh => inh.Inh_Buchstaben == schemaInhKuerzel).FirstOrDefault();

                Inhaltsstoff_Anzeige neuerInhaltsstoff = neuesSchema.Inhaltsstoff_Anzeige.Where(t => t.Inh_Kuerzel == schemaInhKuerzel).FirstOrDefault();

                if (inhalt != null)
                {
                    newPosition++;
                    if (neuerInhaltsstoff == null)
                    {
                        neuerInhaltsstoff = new Inhaltsstoff_Anzeige();
                        dbContext.Inhaltsstoff_Anzeige.AddObject(neuerInhaltsstoff);
                    }


                    neuerInhaltsstoff.Inh_Kuerzel = schemaInhKuerzel;
                    neuerInhaltsstoff.Inh_Einheit = inhalt.Telrobex_Einheit;
                    neuerInhaltsstoff.Inh_Nachkomma = (inhalt.Telrobex_Nachkomma == null) ? 0 : (int)inhalt.Telrobex_Nachkomma;
                    neuerInhaltsstoff.Faktor = (inhalt.Telrobex_Faktor == null) ? 1.0 : (double)inhalt.Telrobex_Faktor;
                    neuerInhaltsstoff.Position = newPosition;
                    neuerInhaltsstoff.Inhaltsstoff_Konfig = neuesSchema;
                }
            }

            //jetzt legen wir die neue Zusammenstellung der Zusatzstoff in der Datenbank an
            foreach (string schemaZusKuerzel in zusatzstoffListe)
            {
                // Parses one key: "A12" gives allergen with Kennziffer 12, and "12" gives
                // non-allergen 12.
                bool istAllergen = false;

                int kenn;

                string kuerzelzahl = schemaZusKuerzel;
                if (schemaZusKuerzel.StartsWith("A"))
                {
                    kuerzelzahl = schemaZusKuerzel.Remove(0, 1);
                    istAllergen = true;
                }
                // If parsing fails, kenn stays 0 and the lookup below searches for Kennziffer 0.
                Int32.TryParse(kuerzelzahl, out kenn);

                // Only predefined additives are matched, never user-defined ones; unknown keys are
                // skipped.
                Zusatzstoffe zusatzstoff = dbContext.Zusatzstoffe.Where(z => z.Kennziffer == kenn && z.Ist_Allergen == istAllergen 
                                                && z.Ist_Benutzerdefiniert == false).FirstOrDefault();

                if (zusatzstoff != null)
                {               
                    // An existing link with the same number and allergen flag is kept unchanged;
                    // only a missing link is added.
                    Inhaltsstoff_Zusatzstoff_Konfig neuerZusatzstoff = neuesSchema.Inhaltsstoff_Zusatzstoff_Konfig.Where(zus => zus.Zusatzstoffe.Kennziffer == kenn 
                                                        && zus.Zusatzstoffe.Ist_Allergen == istAllergen 
                                                        && zus.Zusatzstoffe.Ist_Benutzerdefiniert == false).FirstOrDefault();

                    if (neuerZusatzstoff == null)
                    {
                        neuerZusatzstoff = new Inhaltsstoff_Zusatzstoff_Konfig() { Inhaltsstoff_Konfig = neuesSchema, Zusatzstoffe = zusatzstoff };
                        dbContext.Inhaltsstoff_Zusatzstoff_Konfig.AddObject(neuerZusatzstoff);
                    }                    
                }
                
            }
        }
        public static void inhaltsstoffSchemaDelete(this ALLEVIO_SQL_DatabaseEntities dbContext, string schemaName)
        {
            // Looks the schema up by name; when no schema has that name, nothing happens.
            Inhaltsstoff_Konfig inhKonfig = dbContext.Inhaltsstoff_Konfig.Where(t => t.Schema_Name == schemaName).FirstOrDefault();

            if (inhKonfig != null)
            {
                // The same query runs again to get the ID, and the deletion is then passed on to
                // inhaltsstoffSchemaDeleteByID.
                int id = (from t in dbContext.Inhaltsstoff_Konfig where t.Schema_Name == schemaName select t).FirstOrDefault().Inhaltstoff_Konfig_ID;
                dbContext.inhaltsstoffSchemaDeleteByID(id);
            }
        }

        public static void inhaltsstoffSchemaDeleteByID(this ALLEVIO_SQL_DatabaseEntities dbContext, int konfig_ID)
        {
            // If no schema has this ID, nothing is marked for deletion.
            Inhaltsstoff_Konfig inhKonfig = dbContext.Inhaltsstoff_Konfig.Where(t => t.Inhaltstoff_Konfig_ID == konfig_ID).FirstOrDefault();
            if (inhKonfig != null)
            {
                // The loop walks backwards so indices stay valid while display entries are marked
                // deleted.
                for (int i = inhKonfig.Inhaltsstoff_Anzeige.Count() - 1; i >= 0; i--)
                {
                    Inhaltsstoff_Anzeige schemaAnz = inhKonfig.Inhaltsstoff_Anzeige.ElementAt(i);
                    dbContext.Inhaltsstoff_Anzeige.DeleteObject(schemaAnz);
                }
                // The additive links are read by foreign key and turned into a list with ToList
                // before deleting, so the loop does not go over a collection that DeleteObject
                // changes.
                List<Inhaltsstoff_Zusatzstoff_Konfig> zusatzstoffKonfig = dbContext.Inhaltsstoff_Zusatzstoff_Konfig.Where(zk => zk.Inhaltsstoff_Konfig_ID == inhKonfig.Inhaltstoff_Konfig_ID).ToList();
                foreach (Inhaltsstoff_Zusatzstoff_Konfig zk in zusatzstoffKonfig)
                {
                    dbContext.Inhaltsstoff_Zusatzstoff_Konfig.DeleteObject(zk);
                }
                // The schema itself is marked last, after its display entries and additive links,
                // so none of its children are left pending.
                dbContext.Inhaltsstoff_Konfig.DeleteObject(inhKonfig);
            }
        }

        /// <summary>
        /// geht jedes <em>inhaltsstoff_Konfig</em>-Element in der Datenbank durch,
        /// updatet den Inhalt und generiert neue Elemente in der Datenbank (bei Bedarf)
        /// </summary>
        /// <param name="dbContext"><c>ALLEVIO_SQL_DatabaseEntities</c></param>
        public static void inhaltsstoffSchemaUpdateAll(this ALLEVIO_SQL_DatabaseEntities dbContext)
        {
            // Enumerates the set directly and re-runs the three-argument update with each schema's
            // own stored string, leaving additive links untouched. Because that update looks
            // schemas up by name, schemas that share a name all resolve to the first one found.
            foreach (Inhaltsstoff_Konfig konfig in dbContext.Inhaltsstoff_Konfig)
            {
                dbContext.inhaltsstoffSchemaUpdate(konfig.KontaktMenge_Benutzer, konfig.Schema_Name, konfig.Inhaltsstoffe);
            }
        }
    }
}

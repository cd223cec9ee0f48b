using System;
using System.Linq;
using System.Text;
using System.Data.Entity.Core.Objects;
using System.Collections.Generic;
namespace TELROBEX.ALLEVIO.DB_Access
{
    /// <summary>
    /// Extensions that add Entity SQL [NOT] IN filters to an ObjectQuery, either over a
    /// parameterized value list or over another ObjectQuery's command text.
    /// </summary>
    public static class ObjectQueryErweiterung
    {
        // Schlüsselwörter:
        private const string IN = " IN";
        private const string NOT = " NOT";
        private const string COMMA = ", ";
        private const string FLATTEN = " FLATTEN";
        private const string OR = " OR ";
        private const string AND = " AND ";

        // Zeichen:
        private const char OPENING_BRACE = '(';
        private const char CLOSING_BRACE = ')';
        private const char OPENING_CURLY_BRACE = '{';
        private const char CLOSING_CURLY_BRACE = '}';
        private const char VARIABLE_PREFIX = '@';
        private const char WHITESPACE = ' ';

        /// <summary>
        /// Erweiterung der LINQ-to-Entities Syntax um WHERE IN (query)
        /// </summary>
        /// <typeparam name="queryType">Der Rückgabetyp der aufrufenden Abfrage</typeparam>
        /// <typeparam name="subQueryType">Der Rückgabetyp der Unterabfrage als Filterspalte</typeparam>
        /// <param name="query">Die Abfrage vor dem WHERE</param>
        /// <param name="predicate">Praedikat in der Query</param>
        /// <param name="subQuery">Abfrage als Filterspalten für WHERE IN</param>
        /// <returns>ObjectQuery</returns>
        public static ObjectQuery<queryType> WhereInQuery<queryType, subQueryType>(this ObjectQuery<queryType> query, String predicate, ObjectQuery<subQueryType> subQuery)
        {
            return query.WhereInQuery(predicate, true, subQuery);
        }

        /// <summary>
        /// Erweiterung der LINQ-to-Entities Syntax um WHERE NOT IN (query)
        /// </summary>
        /// <typeparam name="queryType">Der Rückgabetyp der aufrufenden Abfrage</typeparam>
        /// <typeparam name="subQueryType">Der Rückgabetyp der Unterabfrage als Filterspalte</typeparam>
        /// <param name="query">Die Abfrage vor dem WHERE</param>
        /// <param name="predicate">Praedikat in der Query</param>
        /// <param name="subQuery">Abfrage als Filterspalten für WHERE NOT IN</param>
        /// <returns>ObjectQuery</returns>
        public static ObjectQuery<queryType> WhereNotInQuery<queryType, subQueryType>(this ObjectQuery<queryType> query, String predicate, ObjectQuery<subQueryType> subQuery)
        {
            return query.WhereInQuery(predicate, false, subQuery);
        }

        /// <summary>
        /// Erweiterung der LINQ-to-Entities Syntax um WHERE [NOT] IN (query)
        /// </summary>
        /// <typeparam name="queryType">Der Rückgabetyp der aufrufenden Abfrage</typeparam>
        /// <typeparam name="subQueryType">Der Rückgabetyp der Unterabfrage als Filterspalte</typeparam>
        /// <param name="query">Die Abfrage vor dem WHERE</param>
        /// <param name="predicate">Praedikat in der Query</param>
        /// <param name="subQuery">Abfrage als Filterspalten für WHERE [NOT] IN</param>
        /// <returns>ObjectQuery</returns>
        public static ObjectQuery<queryType> WhereInQuery<queryType, subQueryType>(this ObjectQuery<queryType> query, String predicate, Boolean positiv, ObjectQuery<subQueryType> subQuery, Boolean flatten = false)
        {
            String query_string = BuildWhereInQueryString<subQueryType>(predicate, positiv, subQuery, flatten);

            // und mit der alten Abfrage verknüpfen, dabei (subQuery.Parameters) zuweisen
            return query.Where(query_string, subQuery.Parameters.ToArray());
        }

        /// <summary>
        /// Erweiterung der LINQ-to-Entities Syntax um WHERE IN (query)
        /// </summary>
        /// <typeparam name="queryType">Der Rückgabetyp der aufrufenden Abfrage</typeparam>
        /// <typeparam name="itemType">Der Rückgabetyp der Unterabfrage als Filterspalte</typeparam>
        /// <param name="query">Die Abfrage vor dem WHERE</param>
        /// <param name="predicate">Praedikat in der Query</param>
        /// <param name="identifier">Bezeichner der Filterspalten</param>
        /// <param name="items">Liste von Filterspalten für WHERE IN</param>
        /// <returns>ObjectQuery</returns>
        public static ObjectQuery<queryType> WhereIn<queryType, itemType>(this ObjectQuery<queryType> query, String predicate, String identifier, IList<itemType> items)
        {
            return query.WhereIn(predicate, true, identifier, items);
        }

        /// <summary>
        /// Erweiterung der LINQ-to-Entities Syntax um WHERE NOT IN (query)
        /// </summary>
        /// <typeparam name="queryType">Der Rückgabetyp der aufrufenden Abfrage</typeparam>
        /// <typeparam name="itemType">Der Rückgabetyp der Unterabfrage als Filterspalte</typeparam>
        /// <param name="query">Die Abfrage vor dem WHERE</param>
        /// <param name="predicate">Praedikat in der Query</param>
        /// <param name="identifier">Bezeichner der Filterspalten</param>
        /// <param name="items">Liste von Filterspalten für WHERE NOT IN</param>
        /// <returns>ObjectQuery</returns>
        public static ObjectQuery<queryType> WhereNotIn<queryType, itemType>(this ObjectQuery<queryType> query, String predicate, String identifier, IList<itemType> items)
        {
            return query.WhereIn(predicate, false, identifier, items);
        }

        /// <summary>
        /// Erweiterung der LINQ-to-Entities Syntax um WHERE [NOT] IN (query)
        /// </summary>
        /// <typeparam name="queryType">Der Rückgabetyp der aufrufenden Abfrage</typeparam>
        /// <typeparam name="itemType">Der Rückgabetyp der Unterabfrage als Filterspalte</typeparam>
        /// <param name="query">Die Abfrage vor dem WHERE</param>
        /// <param name="predicate">Praedikat in der Query</param>
        /// <param name="identifier">Bezeichner der Filterspalten</param>
        /// <param name="items">Liste von Filterspalten für WHERE NOT IN</param>
        /// <returns>ObjectQuery</returns>
        public static ObjectQuery<queryType> WhereIn<queryType, itemType>(this ObjectQuery<queryType> query, String predicate, Boolean positiv, String identifier, IList<itemType> items)
        {
            // An empty list adds no filter at all, so WhereNotIn with no items keeps every row and
            // WhereIn with no items also returns the unfiltered query rather than an empty result.
            if(items.Count == 0)
            {
                return query;
            }

            // A fresh list per call collects one ObjectParameter per item, in the same order as
            // the @ names written into the text.
            IList<ObjectParameter> parameters = new List<ObjectParameter>();
            String query_string = BuildWhereInString<itemType>(predicate, positiv, identifier, items, parameters);

            // und mit der alten Abfrage verknüpfen, dabei (parameters) zuweisen
            return query.Where(query_string, parameters.ToArray());
        }

        /// <summary>
        /// Erweiterung der LINQ-to-Entities Syntax um WHERE IN (query1) OR WHERE IN (query2) OR ...
        /// </summary>
        /// <typeparam name="queryType">Der Rückgabetyp der aufrufenden Abfrage</typeparam>
        /// <typeparam name="itemType">Die Typen in den Listen oder den ObjectQueries, müssen gleich sein!</typeparam>
        /// <param name="query">Die Abfrage vor dem WHERE</param>
        /// <param name="predicates">Praedikate in den Unterabfragen</param>
        /// <param name="identifiers">Bezeichner der Filterspalten</param>
        /// <param name="items">Liste von Listen oder ObjectQuery-Objekten, die Filterspalten enthalten</param>
        /// <param name="flatten">Kennzeichnet, ob der Ausdruck gesplittet werden soll. Gilt für ObjectQuery-Objekte</param>
        /// <returns>ObjectQuery</returns>
        public static ObjectQuery<queryType> WhereInMultiple<queryType, itemType>(this ObjectQuery<queryType> query, String[] predicates, String[] identifiers, Object[] items, Boolean[] flatten)
        {
            return query.WhereInMultiple<queryType, itemType>(predicates, true, identifiers, items, flatten);
        }

        /// <summary>
        /// Erweiterung der LINQ-to-Entities Syntax um WHERE NOT IN (query1) AND WHERE NOT IN (query2) AND ...
        /// </summary>
        /// <typeparam name="queryType">Der Rückgabetyp der aufrufenden Abfrage</typeparam>
        /// <typeparam name="itemType">Die Typen in den Listen oder den ObjectQueries, müssen gleich sein!</typeparam>
        /// <param name="query">Die Abfrage vor dem WHERE</param>
        /// <param name="predicates">Praedikate in den Unterabfragen</param>
        /// <param name="identifiers">Bezeichner der Filterspalten</param>
        /// <param name="items">Liste von Listen oder ObjectQuery-Objekten, die Filterspalten enthalten</param>
        /// <param name="flatten">Kennzeichnet, ob der Ausdruck gesplittet werden soll. Gilt für ObjectQuery-Objekte</param>
        /// <returns>ObjectQuery</returns>
        public static ObjectQuery<queryType> WhereNotInMultiple<queryType, itemType>(this ObjectQuery<queryType> query, String[] predicates, String[] identifiers, Object[] items, Boolean[] flatten)
        {
            return query.WhereInMultiple<queryType, itemType>(predicates, false, identifiers, items, flatten);
        }

        /// <summary>
        /// Erweiterung der LINQ-to-Entities Syntax um WHERE [NOT] IN (query1) [OR|AND] WHERE [NOT] IN (query2) [OR|AND] ...
        /// </summary>
        /// <typeparam name="queryType">Der Rückgabetyp der aufrufenden Abfrage</typeparam>
        /// <typeparam name="itemType">Die Typen in den Listen oder den ObjectQueries, müssen gleich sein!</typeparam>
        /// <param name="query">Die Abfrage vor dem WHERE</param>
        /// <param name="predicates">Praedikate in den Unterabfragen</param>
        /// <param name="identifiers">Bezeichner der Filterspalten</param>
        /// <param name="items">Liste von Listen oder ObjectQuery-Objekten, die Filterspalten enthalten</param>
        /// <param name="flatten">Kennzeichnet, ob der Ausdruck gesplittet werden soll. Gilt für ObjectQuery-Objekte</param>
        /// <returns>ObjectQuery</returns>
        public static ObjectQuery<queryType> WhereInMultiple<queryType, itemType>(this ObjectQuery<queryType> query, String[] predicates, Boolean positiv, String[] identifiers, Object[] items, Boolean[] flatten)
        {
            StringBuilder query_string = new StringBuilder();
            IList<ObjectParameter> parameters = new List<ObjectParameter>();
            Boolean first = true;

            // prüfen ob Länge der einzelnen Arrays gleich groß ist
            if(predicates.Length != identifiers.Length || identifiers.Length != items.Length || items.Length != flatten.Length)
            {
                throw new ArgumentException("Die Parameter haben eine unterschiedliche Anzahl an Elementen!");
            }

            // Unlike WhereIn, an empty list here is not skipped; it is written as the literal
            // false (IN) or true (NOT IN) instead of an empty set.
            for(int i = 0; i < items.Length; i++)
            {
                // beim ersten Mal soll kein OR kommen
                if(first)
                {
                    first = false;
                }
                else
                {
                    // Positive filters are joined with OR (the row matches any list), negative
                    // ones with AND (the row matches none), so NOT IN a OR NOT IN b cannot occur.
                    if(positiv)
                    {
                        query_string.Append(OR);
                    }
                    else
                    {
                        query_string.Append(AND);
                    }
                }

                // Each entry of items is checked for a list first and then for an ObjectQuery of
                // the same itemType; any other type, including a list or query of a different
                // element type, ends in an ArgumentException.
                if(items[i] is IList<itemType>)
                {
                    if(((IList<itemType>) items[i]).Count == 0)
                    {
                        query_string.Append(positiv ? "false" : "true");
                    }
                    else
                    {
                        query_string.Append(BuildWhereInString<itemType>(predicates[i], positiv, identifiers[i], (IList<itemType>) items[i], parameters));
                    }
                }
                else
                {
                    if(items[i] is ObjectQuery<itemType>)
                    {
                        query_string.Append(BuildWhereInQueryString<itemType>(predicates[i], positiv, (ObjectQuery<itemType>) items[i], flatten[i]));

                        // The subquery's CommandText refers to its own parameters by name, so they
                        // must be passed on to the outer Where; if they are dropped, the inserted
                        // text references parameters that do not exist.
                        foreach(ObjectParameter op in ((ObjectQuery<itemType>) items[i]).Parameters)
                        {
                            parameters.Add(op);
                        }
                    }
                    else
                    {
                        throw new ArgumentException("Die Items haben einen ungültigen Typ!");
                    }
                }
            }

            // und der alten Abfrage Parameter parameters zuweisen
            return query.Where(query_string.ToString(), parameters.ToArray());
        }

        /// <summary>
        /// Hilfsmethode zum Baen eines WHERE IN (query) Strings
        /// </summary>
        /// <typeparam name="subQueryType">Der Rückgabetyp der Unterabfrage als Filterspalte</typeparam>
        /// <param name="predicate">Praedikat in der Query</param>
        /// <param name="positiv">Kennzeichnet, ob hier ein positiver Filter (IN) oder ein negativer Filter (NOT IN) erstellt wird</param>
        /// <param name="subQuery">Abfrage als Filterspalten für WHERE IN</param>
        /// <param name="flatten">Kennzeichnet, ob der Ausdruck gesplittet werden soll</param>
        /// <returns>String</returns>
        private static String BuildWhereInQueryString<subQueryType>(String predicate, Boolean positiv, ObjectQuery<subQueryType> subQuery, Boolean flatten)
        {
            StringBuilder query_string = new StringBuilder();

            // Prädikat anhängen
            query_string.Append(predicate);

            if(!positiv)
            {
                query_string.Append(NOT); // nur positiv ist IN, alles andere ist NOT IN
            }
            query_string.Append(IN);

            // öffnende Klammer
            query_string.Append(OPENING_BRACE);

            // With flatten the subquery is wrapped as "FLATTEN(...)", e.g. "p
            // IN(FLATTEN(subquery))", so that a subquery yielding collections is turned into
            // single values before the comparison.
            if(flatten)
            {
                query_string.Append(FLATTEN);
                query_string.Append(OPENING_BRACE);
            }

            query_string.Append(subQuery.CommandText);

            if(flatten)
            {
                query_string.Append(CLOSING_BRACE);
            }

            // schließende Klammer
            query_string.Append(CLOSING_BRACE);

            return query_string.ToString();
        }

        /// <summary>
        /// Hilfsmethode zum Baen eines WHERE IN (value1, value2, ...) Strings
        /// </summary>
        /// <typeparam name="itemType">Der Rückgabetyp der Unterabfrage als Filterspalte</typeparam>
        /// <param name="predicate">Praedikat in der Query</param>
        /// <param name="positiv">Kennzeichnet, ob hier ein positiver Filter (IN) oder ein negativer Filter (NOT IN) erstellt wird</param>
        /// <param name="identifier">Bezeichner der Filterspalten</param>
        /// <param name="items">Liste von Filterspalten für WHERE IN</param>
        /// <param name="parameters">Parameterliste, in die die Parameter der Filterspalten eingetragen werden</param>
        /// <returns>String</returns>
        private static String BuildWhereInString<itemType>(String predicate, Boolean positiv, String identifier, IList<itemType> items, IList<ObjectParameter> parameters)
        {
            StringBuilder query_string = new StringBuilder();
            Int32 counter = 0;
            Boolean first = true;

            // zusätzlichen Klammern erzeugen, damit parametrisierter SQL-Ausdruck erzeugt wird
            query_string.Append(predicate);

            if(!positiv)
            {
                query_string.Append(NOT); // nur positiv ist IN, alles andere ist NOT IN
            }
            query_string.Append(IN);

            // öffnende Klammer
            query_string.Append(OPENING_CURLY_BRACE);

            // über items iterieren und für jedes einen nummerierten Parameter erstellen
            // Syntax ist: VERSION_ID IN { @vid0, @vid1, ..., @vidn }
            foreach(itemType item in items)
            {
                // Parameter names are identifier plus a running index starting at 0, e.g.
                // identifier "vid" with three items gives @vid0, @vid1, @vid2. The counter
                // restarts for every call, so two lists in one WhereInMultiple need different
                // identifiers or their parameter names collide.
                String key = identifier + counter;

                // wenn wir nicht am ersten Item stehen -> COMMA
                if(first)
                {
                    first = false;
                }
                else
                {
                    query_string.Append(COMMA);
                }

                // @id hinzufügen
                query_string.Append(VARIABLE_PREFIX);
                query_string.Append(key);

                // auch dem Parameterliste hinzufügen
                parameters.Add(new ObjectParameter(key, item));

                counter++;
            }

            // schließende Klammer
            query_string.Append(CLOSING_CURLY_BRACE);

            return query_string.ToString();
        } // end of BuildWhereInString
    }
}

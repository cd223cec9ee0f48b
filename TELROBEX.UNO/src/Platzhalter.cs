/*
 * Supplies fixed, ordered lists of placeholder names, with one method per kind of document: two
 * letter-style sets built from advisor and client fields, a small header set, three large numbered
 * grid sets and two recipe sets. Each method is independent, keeps no state and builds a new
 * List<object> on every call, so a caller may add to, remove from or reorder the result without
 * affecting later calls. Most entries are plain strings, but the two recipe methods also insert
 * KeyValuePair<string, string> items whose key tags the entry as a table or an image, which is why
 * the element type is object rather than string. No call order is required.
 */
using System.Collections.Generic;
using unoidl.com.sun.star.frame;

namespace TELROBEX.UNO
{
    /// <summary>
    /// Static holder with no fields; every member is a pure factory, so the class carries nothing
    /// between calls and needs no initialisation.
    /// </summary>
    public static class Platzhalter
    {
        /// <summary>
        /// Returns 18 string entries. Fourteen of them also appear in PlatzhalterSerienBriefMail:
        /// the six advisor fields, Datum, the four client address fields, Anrede, Anrede Klient and
        /// Strasse mit Zusatz Klient. Here they come in a different order, with the advisor contact
        /// fields before the advisor address fields. Code that pairs entries with values by
        /// position must follow this order, not the other method's.
        /// </summary>
        public static List<object> PlatzhalterAuswertunsschreiben()
        {
            // A fresh list is built on each call and nothing is cached, so two calls return two
            // separate lists with equal contents.
            List<object> _lstPlatzhalter = new List<object>();
            // Entries contain spaces and mixed case and are stored exactly as written, so a
            // renamed or respelled entry becomes a different string to any code that compares
            // against it.
            _lstPlatzhalter.Add("Name Berater");
            _lstPlatzhalter.Add("Email Berater");
            _lstPlatzhalter.Add("Telefon Berater");
            _lstPlatzhalter.Add("Ort Berater");
            _lstPlatzhalter.Add("Strasse Berater");
            _lstPlatzhalter.Add("PLZ Berater");
            _lstPlatzhalter.Add("Datum");
            _lstPlatzhalter.Add("Name Klient");
            _lstPlatzhalter.Add("Strasse Klient");
            _lstPlatzhalter.Add("PLZ Klient");
            _lstPlatzhalter.Add("Ort Klient");
            _lstPlatzhalter.Add("Anrede");
            // Von, Bis and Anzahl Tage exist only in this set; no other method in the class
            // returns them.
            _lstPlatzhalter.Add("Von");
            _lstPlatzhalter.Add("Bis");
            _lstPlatzhalter.Add("Anzahl Tage");
            _lstPlatzhalter.Add("Anrede Klient");
            // Anredeform Klient is the fourth entry unique to this method, next to the three
            // above. It is distinct from Anrede Klient, which both letter sets contain.
            _lstPlatzhalter.Add("Anredeform Klient");
            _lstPlatzhalter.Add("Strasse mit Zusatz Klient");

            // The caller receives the only reference to this list and owns it from here on.
            return _lstPlatzhalter;
        }

        /// <summary>
        /// Returns 15 string entries: the same fourteen shared fields as
        /// PlatzhalterAuswertunsschreiben plus Betreff, but without Von, Bis, Anzahl Tage and
        /// Anredeform Klient. Here the advisor block runs Name, Strasse, PLZ, Ort, Telefon, Email.
        /// Index-based consumers therefore find Telefon Berater at index 4 instead of index 2 as in
        /// the other set.
        /// </summary>
        public static List<object> PlatzhalterSerienBriefMail()
        {
            List<object> _lstPlatzhalter = new List<object>();
            _lstPlatzhalter.Add("Name Berater");
            _lstPlatzhalter.Add("Strasse Berater");
            _lstPlatzhalter.Add("PLZ Berater");
            _lstPlatzhalter.Add("Ort Berater");
            _lstPlatzhalter.Add("Telefon Berater");
            _lstPlatzhalter.Add("Email Berater");
            _lstPlatzhalter.Add("Datum");
            _lstPlatzhalter.Add("Name Klient");
            _lstPlatzhalter.Add("Strasse Klient");
            _lstPlatzhalter.Add("PLZ Klient");
            _lstPlatzhalter.Add("Ort Klient");
            // Betreff appears only in this method. It sits between the client address block and
            // the salutation entries, at index 11.
            _lstPlatzhalter.Add("Betreff");
            _lstPlatzhalter.Add("Anrede");
            _lstPlatzhalter.Add("Anrede Klient");
            _lstPlatzhalter.Add("Strasse mit Zusatz Klient");

            // The 15 entries are returned in insertion order, matching the order of the Add calls
            // above.
            return _lstPlatzhalter;
        }

        /// <summary>
        /// Returns the three header entries, kept apart from the grid entries that the three
        /// PlatzhalterKantinenplanMenue methods produce. A caller that needs both header and grid
        /// names has to call those methods and combine the lists itself.
        /// </summary>
        public static List<object> PlatzhalterKantinenplan()
        {
            List<object> _lstPlatzhalter = new List<object>();
            _lstPlatzhalter.Add("Datum1");
            _lstPlatzhalter.Add("KW");
            // This entry uses an underscore, while the grid entries use hyphens (ZZVO-1-1-1 and so
            // on). It therefore never equals any of them and can be listed alongside them without
            // a duplicate.
            _lstPlatzhalter.Add("ZZVO_Liste");
            return _lstPlatzhalter;
        }
        
        /// <summary>
        /// Returns 126 entries whose first number is always 1, in one fixed pattern. For each
        /// second index i from 1 to 7 there are three triples Mittag-1-i-j, ZZVO-1-i-j and
        /// Trennz-1-i-j, with j from 1 to 3. These are followed by nine two-part entries Gcal, ZE,
        /// ZF, ZK, ZB, GJ, FS, MNA and KMD, each suffixed -1-i. That gives 9 + 9 = 18 entries per
        /// value of i and 7 × 18 = 126 in all.
        /// </summary>
        public static List<object> PlatzhalterKantinenplanMenue1()
        {
            List<object> _lstPlatzhalter = new List<object>();
            // As a worked example of the layout, the block for i starts at index 18 × (i − 1).
            // Indexes 0 to 17 cover i = 1, index 18 begins the i = 2 block with Mittag-1-2-1, and
            // index 19 is ZZVO-1-2-1.
            _lstPlatzhalter.Add("Mittag-1-1-1");
            _lstPlatzhalter.Add("ZZVO-1-1-1");
            _lstPlatzhalter.Add("Trennz-1-1-1");
            _lstPlatzhalter.Add("Mittag-1-1-2");
            _lstPlatzhalter.Add("ZZVO-1-1-2");
            _lstPlatzhalter.Add("Trennz-1-1-2");
            _lstPlatzhalter.Add("Mittag-1-1-3");
            _lstPlatzhalter.Add("ZZVO-1-1-3");
            _lstPlatzhalter.Add("Trennz-1-1-3");
            // After the three triples, the two-part entries drop the last number, so index 9 of
            // every block holds Gcal-1-i. Keeping this order matters for any consumer that walks
            // the list by position.
            _lstPlatzhalter.Add("Gcal-1-1");
            _lstPlatzhalter.Add("ZE-1-1");
            _lstPlatzhalter.Add("ZF-1-1");
            _lstPlatzhalter.Add("ZK-1-1");
            _lstPlatzhalter.Add("ZB-1-1");
            _lstPlatzhalter.Add("GJ-1-1");
            _lstPlatzhalter.Add("FS-1-1");
            _lstPlatzhalter.Add("MNA-1-1");
            _lstPlatzhalter.Add("KMD-1-1");
            _lstPlatzhalter.Add("Mittag-1-2-1");
            _lstPlatzhalter.Add("ZZVO-1-2-1");
            _lstPlatzhalter.Add("Trennz-1-2-1");
            _lstPlatzhalter.Add("Mittag-1-2-2");
            _lstPlatzhalter.Add("ZZVO-1-2-2");
            _lstPlatzhalter.Add("Trennz-1-2-2");
            _lstPlatzhalter.Add("Mittag-1-2-3");
            _lstPlatzhalter.Add("ZZVO-1-2-3");
            _lstPlatzhalter.Add("Trennz-1-2-3");
            _lstPlatzhalter.Add("Gcal-1-2");
            _lstPlatzhalter.Add("ZE-1-2");
            _lstPlatzhalter.Add("ZF-1-2");
            _lstPlatzhalter.Add("ZK-1-2");
            _lstPlatzhalter.Add("ZB-1-2");
            _lstPlatzhalter.Add("GJ-1-2");
            _lstPlatzhalter.Add("FS-1-2");
            _lstPlatzhalter.Add("MNA-1-2");
            _lstPlatzhalter.Add("KMD-1-2");
            _lstPlatzhalter.Add("Mittag-1-3-1");
            _lstPlatzhalter.Add("ZZVO-1-3-1");
            _lstPlatzhalter.Add("Trennz-1-3-1");
            _lstPlatzhalter.Add("Mittag-1-3-2");
            _lstPlatzhalter.Add("ZZVO-1-3-2");
            _lstPlatzhalter.Add("Trennz-1-3-2");
            _lstPlatzhalter.Add("Mittag-1-3-3");
            _lstPlatzhalter.Add("ZZVO-1-3-3");
            _lstPlatzhalter.Add("Trennz-1-3-3");
            _lstPlatzhalter.Add("Gcal-1-3");
            _lstPlatzhalter.Add("ZE-1-3");
            _lstPlatzhalter.Add("ZF-1-3");
            _lstPlatzhalter.Add("ZK-1-3");
            _lstPlatzhalter.Add("ZB-1-3");
            _lstPlatzhalter.Add("GJ-1-3");
            _lstPlatzhalter.Add("FS-1-3");
            _lstPlatzhalter.Add("MNA-1-3");
            _lstPlatzhalter.Add("KMD-1-3");
            _lstPlatzhalter.Add("Mittag-1-4-1");
            _lstPlatzhalter.Add("ZZVO-1-4-1");
            _lstPlatzhalter.Add("Trennz-1-4-1");
            _lstPlatzhalter.Add("Mittag-1-4-2");
            _lstPlatzhalter.Add("ZZVO-1-4-2");
            _lstPlatzhalter.Add("Trennz-1-4-2");
            _lstPlatzhalter.Add("Mittag-1-4-3");
            _lstPlatzhalter.Add("ZZVO-1-4-3");
            _lstPlatzhalter.Add("Trennz-1-4-3");
            _lstPlatzhalter.Add("Gcal-1-4");
            _lstPlatzhalter.Add("ZE-1-4");
            _lstPlatzhalter.Add("ZF-1-4");
            _lstPlatzhalter.Add("ZK-1-4");
            _lstPlatzhalter.Add("ZB-1-4");
            _lstPlatzhalter.Add("GJ-1-4");
            _lstPlatzhalter.Add("FS-1-4");
            _lstPlatzhalter.Add("MNA-1-4");
            _lstPlatzhalter.Add("KMD-1-4");
            _lstPlatzhalter.Add("Mittag-1-5-1");
            _lstPlatzhalter.Add("ZZVO-1-5-1");
            _lstPlatzhalter.Add("Trennz-1-5-1");
            _lstPlatzhalter.Add("Mittag-1-5-2");
            _lstPlatzhalter.Add("ZZVO-1-5-2");
            _lstPlatzhalter.Add("Trennz-1-5-2");
            _lstPlatzhalter.Add("Mittag-1-5-3");
            _lstPlatzhalter.Add("ZZVO-1-5-3");
            _lstPlatzhalter.Add("Trennz-1-5-3");
            _lstPlatzhalter.Add("Gcal-1-5");
            _lstPlatzhalter.Add("ZE-1-5");
            _lstPlatzhalter.Add("ZF-1-5");
            _lstPlatzhalter.Add("ZK-1-5");
            _lstPlatzhalter.Add("ZB-1-5");
            _lstPlatzhalter.Add("GJ-1-5");
            _lstPlatzhalter.Add("FS-1-5");
            _lstPlatzhalter.Add("MNA-1-5");
            _lstPlatzhalter.Add("KMD-1-5");
            _lstPlatzhalter.Add("Mittag-1-6-1");
            _lstPlatzhalter.Add("ZZVO-1-6-1");
            _lstPlatzhalter.Add("Trennz-1-6-1");
            _lstPlatzhalter.Add("Mittag-1-6-2");
            _lstPlatzhalter.Add("ZZVO-1-6-2");
            _lstPlatzhalter.Add("Trennz-1-6-2");
            _lstPlatzhalter.Add("Mittag-1-6-3");
            _lstPlatzhalter.Add("ZZVO-1-6-3");
            _lstPlatzhalter.Add("Trennz-1-6-3");
            _lstPlatzhalter.Add("Gcal-1-6");
            _lstPlatzhalter.Add("ZE-1-6");
            _lstPlatzhalter.Add("ZF-1-6");
            _lstPlatzhalter.Add("ZK-1-6");
            _lstPlatzhalter.Add("ZB-1-6");
            _lstPlatzhalter.Add("GJ-1-6");
            _lstPlatzhalter.Add("FS-1-6");
            _lstPlatzhalter.Add("MNA-1-6");
            _lstPlatzhalter.Add("KMD-1-6");
            _lstPlatzhalter.Add("Mittag-1-7-1");
            _lstPlatzhalter.Add("ZZVO-1-7-1");
            _lstPlatzhalter.Add("Trennz-1-7-1");
            _lstPlatzhalter.Add("Mittag-1-7-2");
            _lstPlatzhalter.Add("ZZVO-1-7-2");
            _lstPlatzhalter.Add("Trennz-1-7-2");
            _lstPlatzhalter.Add("Mittag-1-7-3");
            _lstPlatzhalter.Add("ZZVO-1-7-3");
            _lstPlatzhalter.Add("Trennz-1-7-3");
            _lstPlatzhalter.Add("Gcal-1-7");
            _lstPlatzhalter.Add("ZE-1-7");
            _lstPlatzhalter.Add("ZF-1-7");
            _lstPlatzhalter.Add("ZK-1-7");
            _lstPlatzhalter.Add("ZB-1-7");
            _lstPlatzhalter.Add("GJ-1-7");
            _lstPlatzhalter.Add("FS-1-7");
            _lstPlatzhalter.Add("MNA-1-7");
            // The list ends with KMD-1-7 at index 125. An eighth block would need 18 more entries
            // in the same order to keep the index formula valid.
            _lstPlatzhalter.Add("KMD-1-7");            
            return _lstPlatzhalter;
        }
        
        /// <summary>
        /// Same 126-entry layout as PlatzhalterKantinenplanMenue1, with the first number 2 instead
        /// of 1. Entry k here differs from entry k there only in that digit; for example, index 9
        /// is Gcal-2-1. The lists from the three grid methods share no entries and can be
        /// concatenated without duplicates.
        /// </summary>
        public static List<object> PlatzhalterKantinenplanMenue2()
        {
            List<object> _lstPlatzhalter = new List<object>();
            // Any change to the pattern has to be repeated in all three grid methods, because each
            // one holds its own literal list and none is generated from the others.
            _lstPlatzhalter.Add("Mittag-2-1-1");
            _lstPlatzhalter.Add("ZZVO-2-1-1");
            _lstPlatzhalter.Add("Trennz-2-1-1");
            _lstPlatzhalter.Add("Mittag-2-1-2");
            _lstPlatzhalter.Add("ZZVO-2-1-2");
            _lstPlatzhalter.Add("Trennz-2-1-2");
            _lstPlatzhalter.Add("Mittag-2-1-3");
            _lstPlatzhalter.Add("ZZVO-2-1-3");
            _lstPlatzhalter.Add("Trennz-2-1-3");
            _lstPlatzhalter.Add("Gcal-2-1");
            _lstPlatzhalter.Add("ZE-2-1");
            _lstPlatzhalter.Add("ZF-2-1");
            _lstPlatzhalter.Add("ZK-2-1");
            _lstPlatzhalter.Add("ZB-2-1");
            _lstPlatzhalter.Add("GJ-2-1");
            _lstPlatzhalter.Add("FS-2-1");
            _lstPlatzhalter.Add("MNA-2-1");
            _lstPlatzhalter.Add("KMD-2-1");
            _lstPlatzhalter.Add("Mittag-2-2-1");
            _lstPlatzhalter.Add("ZZVO-2-2-1");
            _lstPlatzhalter.Add("Trennz-2-2-1");
            _lstPlatzhalter.Add("Mittag-2-2-2");
            _lstPlatzhalter.Add("ZZVO-2-2-2");
            _lstPlatzhalter.Add("Trennz-2-2-2");
            _lstPlatzhalter.Add("Mittag-2-2-3");
            _lstPlatzhalter.Add("ZZVO-2-2-3");
            _lstPlatzhalter.Add("Trennz-2-2-3");
            _lstPlatzhalter.Add("Gcal-2-2");
            _lstPlatzhalter.Add("ZE-2-2");
            _lstPlatzhalter.Add("ZF-2-2");
            _lstPlatzhalter.Add("ZK-2-2");
            _lstPlatzhalter.Add("ZB-2-2");
            _lstPlatzhalter.Add("GJ-2-2");
            _lstPlatzhalter.Add("FS-2-2");
            _lstPlatzhalter.Add("MNA-2-2");
            _lstPlatzhalter.Add("KMD-2-2");
            _lstPlatzhalter.Add("Mittag-2-3-1");
            _lstPlatzhalter.Add("ZZVO-2-3-1");
            _lstPlatzhalter.Add("Trennz-2-3-1");
            _lstPlatzhalter.Add("Mittag-2-3-2");
            _lstPlatzhalter.Add("ZZVO-2-3-2");
            _lstPlatzhalter.Add("Trennz-2-3-2");
            _lstPlatzhalter.Add("Mittag-2-3-3");
            _lstPlatzhalter.Add("ZZVO-2-3-3");
            _lstPlatzhalter.Add("Trennz-2-3-3");
            _lstPlatzhalter.Add("Gcal-2-3");
            _lstPlatzhalter.Add("ZE-2-3");
            _lstPlatzhalter.Add("ZF-2-3");
            _lstPlatzhalter.Add("ZK-2-3");
            _lstPlatzhalter.Add("ZB-2-3");
            _lstPlatzhalter.Add("GJ-2-3");
            _lstPlatzhalter.Add("FS-2-3");
            _lstPlatzhalter.Add("MNA-2-3");
            _lstPlatzhalter.Add("KMD-2-3");
            _lstPlatzhalter.Add("Mittag-2-4-1");
            _lstPlatzhalter.Add("ZZVO-2-4-1");
            _lstPlatzhalter.Add("Trennz-2-4-1");
            _lstPlatzhalter.Add("Mittag-2-4-2");
            _lstPlatzhalter.Add("ZZVO-2-4-2");
            _lstPlatzhalter.Add("Trennz-2-4-2");
            _lstPlatzhalter.Add("Mittag-2-4-3");
            _lstPlatzhalter.Add("ZZVO-2-4-3");
            _lstPlatzhalter.Add("Trennz-2-4-3");
            _lstPlatzhalter.Add("Gcal-2-4");
            _lstPlatzhalter.Add("ZE-2-4");
            _lstPlatzhalter.Add("ZF-2-4");
            _lstPlatzhalter.Add("ZK-2-4");
            _lstPlatzhalter.Add("ZB-2-4");
            _lstPlatzhalter.Add("GJ-2-4");
            _lstPlatzhalter.Add("FS-2-4");
            _lstPlatzhalter.Add("MNA-2-4");
            _lstPlatzhalter.Add("KMD-2-4");
            _lstPlatzhalter.Add("Mittag-2-5-1");
            _lstPlatzhalter.Add("ZZVO-2-5-1");
            _lstPlatzhalter.Add("Trennz-2-5-1");
            _lstPlatzhalter.Add("Mittag-2-5-2");
            _lstPlatzhalter.Add("ZZVO-2-5-2");
            _lstPlatzhalter.Add("Trennz-2-5-2");
            _lstPlatzhalter.Add("Mittag-2-5-3");
            _lstPlatzhalter.Add("ZZVO-2-5-3");
            _lstPlatzhalter.Add("Trennz-2-5-3");
            _lstPlatzhalter.Add("Gcal-2-5");
            _lstPlatzhalter.Add("ZE-2-5");
            _lstPlatzhalter.Add("ZF-2-5");
            _lstPlatzhalter.Add("ZK-2-5");
            _lstPlatzhalter.Add("ZB-2-5");
            _lstPlatzhalter.Add("GJ-2-5");
            _lstPlatzhalter.Add("FS-2-5");
            _lstPlatzhalter.Add("MNA-2-5");
            _lstPlatzhalter.Add("KMD-2-5");
            _lstPlatzhalter.Add("Mittag-2-6-1");
            _lstPlatzhalter.Add("ZZVO-2-6-1");
            _lstPlatzhalter.Add("Trennz-2-6-1");
            _lstPlatzhalter.Add("Mittag-2-6-2");
            _lstPlatzhalter.Add("ZZVO-2-6-2");
            _lstPlatzhalter.Add("Trennz-2-6-2");
            _lstPlatzhalter.Add("Mittag-2-6-3");
            _lstPlatzhalter.Add("ZZVO-2-6-3");
            _lstPlatzhalter.Add("Trennz-2-6-3");
            _lstPlatzhalter.Add("Gcal-2-6");
            _lstPlatzhalter.Add("ZE-2-6");
            _lstPlatzhalter.Add("ZF-2-6");
            _lstPlatzhalter.Add("ZK-2-6");
            _lstPlatzhalter.Add("ZB-2-6");
            _lstPlatzhalter.Add("GJ-2-6");
            _lstPlatzhalter.Add("FS-2-6");
            _lstPlatzhalter.Add("MNA-2-6");
            _lstPlatzhalter.Add("KMD-2-6");
            _lstPlatzhalter.Add("Mittag-2-7-1");
            _lstPlatzhalter.Add("ZZVO-2-7-1");
            _lstPlatzhalter.Add("Trennz-2-7-1");
            _lstPlatzhalter.Add("Mittag-2-7-2");
            _lstPlatzhalter.Add("ZZVO-2-7-2");
            _lstPlatzhalter.Add("Trennz-2-7-2");
            _lstPlatzhalter.Add("Mittag-2-7-3");
            _lstPlatzhalter.Add("ZZVO-2-7-3");
            _lstPlatzhalter.Add("Trennz-2-7-3");
            _lstPlatzhalter.Add("Gcal-2-7");
            _lstPlatzhalter.Add("ZE-2-7");
            _lstPlatzhalter.Add("ZF-2-7");
            _lstPlatzhalter.Add("ZK-2-7");
            _lstPlatzhalter.Add("ZB-2-7");
            _lstPlatzhalter.Add("GJ-2-7");
            _lstPlatzhalter.Add("FS-2-7");
            _lstPlatzhalter.Add("MNA-2-7");
            _lstPlatzhalter.Add("KMD-2-7");            
            return _lstPlatzhalter;
        }
        
        /// <summary>
        /// Third copy of the layout, with the first number 3, again 126 entries from Mittag-3-1-1
        /// at index 0 to KMD-3-7 at index 125.
        /// </summary>
        public static List<object> PlatzhalterKantinenplanMenue3()
        {
            List<object> _lstPlatzhalter = new List<object>();
            // Because the triple order is Mittag, ZZVO, Trennz for every j, the entry for a given
            // i and j and position p (0, 1 or 2) sits at index 18 × (i − 1) + 3 × (j − 1) + p. For
            // example, Trennz-3-2-3 is at 18 + 6 + 2 = 26.
            _lstPlatzhalter.Add("Mittag-3-1-1");
            _lstPlatzhalter.Add("ZZVO-3-1-1");
            _lstPlatzhalter.Add("Trennz-3-1-1");
            _lstPlatzhalter.Add("Mittag-3-1-2");
            _lstPlatzhalter.Add("ZZVO-3-1-2");
            _lstPlatzhalter.Add("Trennz-3-1-2");
            _lstPlatzhalter.Add("Mittag-3-1-3");
            _lstPlatzhalter.Add("ZZVO-3-1-3");
            _lstPlatzhalter.Add("Trennz-3-1-3");
            _lstPlatzhalter.Add("Gcal-3-1");
            _lstPlatzhalter.Add("ZE-3-1");
            _lstPlatzhalter.Add("ZF-3-1");
            _lstPlatzhalter.Add("ZK-3-1");
            _lstPlatzhalter.Add("ZB-3-1");
            _lstPlatzhalter.Add("GJ-3-1");
            _lstPlatzhalter.Add("FS-3-1");
            _lstPlatzhalter.Add("MNA-3-1");
            _lstPlatzhalter.Add("KMD-3-1");
            _lstPlatzhalter.Add("Mittag-3-2-1");
            _lstPlatzhalter.Add("ZZVO-3-2-1");
            _lstPlatzhalter.Add("Trennz-3-2-1");
            _lstPlatzhalter.Add("Mittag-3-2-2");
            _lstPlatzhalter.Add("ZZVO-3-2-2");
            _lstPlatzhalter.Add("Trennz-3-2-2");
            _lstPlatzhalter.Add("Mittag-3-2-3");
            _lstPlatzhalter.Add("ZZVO-3-2-3");
            _lstPlatzhalter.Add("Trennz-3-2-3");
            _lstPlatzhalter.Add("Gcal-3-2");
            _lstPlatzhalter.Add("ZE-3-2");
            _lstPlatzhalter.Add("ZF-3-2");
            _lstPlatzhalter.Add("ZK-3-2");
            _lstPlatzhalter.Add("ZB-3-2");
            _lstPlatzhalter.Add("GJ-3-2");
            _lstPlatzhalter.Add("FS-3-2");
            _lstPlatzhalter.Add("MNA-3-2");
            _lstPlatzhalter.Add("KMD-3-2");
            _lstPlatzhalter.Add("Mittag-3-3-1");
            _lstPlatzhalter.Add("ZZVO-3-3-1");
            _lstPlatzhalter.Add("Trennz-3-3-1");
            _lstPlatzhalter.Add("Mittag-3-3-2");
            _lstPlatzhalter.Add("ZZVO-3-3-2");
            _lstPlatzhalter.Add("Trennz-3-3-2");
            _lstPlatzhalter.Add("Mittag-3-3-3");
            _lstPlatzhalter.Add("ZZVO-3-3-3");
            _lstPlatzhalter.Add("Trennz-3-3-3");
            _lstPlatzhalter.Add("Gcal-3-3");
            _lstPlatzhalter.Add("ZE-3-3");
            _lstPlatzhalter.Add("ZF-3-3");
            _lstPlatzhalter.Add("ZK-3-3");
            _lstPlatzhalter.Add("ZB-3-3");
            _lstPlatzhalter.Add("GJ-3-3");
            _lstPlatzhalter.Add("FS-3-3");
            _lstPlatzhalter.Add("MNA-3-3");
            _lstPlatzhalter.Add("KMD-3-3");
            _lstPlatzhalter.Add("Mittag-3-4-1");
            _lstPlatzhalter.Add("ZZVO-3-4-1");
            _lstPlatzhalter.Add("Trennz-3-4-1");
            _lstPlatzhalter.Add("Mittag-3-4-2");
            _lstPlatzhalter.Add("ZZVO-3-4-2");
            _lstPlatzhalter.Add("Trennz-3-4-2");
            _lstPlatzhalter.Add("Mittag-3-4-3");
            _lstPlatzhalter.Add("ZZVO-3-4-3");
            _lstPlatzhalter.Add("Trennz-3-4-3");
            _lstPlatzhalter.Add("Gcal-3-4");
            _lstPlatzhalter.Add("ZE-3-4");
            _lstPlatzhalter.Add("ZF-3-4");
            _lstPlatzhalter.Add("ZK-3-4");
            _lstPlatzhalter.Add("ZB-3-4");
            _lstPlatzhalter.Add("GJ-3-4");
            _lstPlatzhalter.Add("FS-3-4");
            _lstPlatzhalter.Add("MNA-3-4");
            _lstPlatzhalter.Add("KMD-3-4");
            _lstPlatzhalter.Add("Mittag-3-5-1");
            _lstPlatzhalter.Add("ZZVO-3-5-1");
            _lstPlatzhalter.Add("Trennz-3-5-1");
            _lstPlatzhalter.Add("Mittag-3-5-2");
            _lstPlatzhalter.Add("ZZVO-3-5-2");
            _lstPlatzhalter.Add("Trennz-3-5-2");
            _lstPlatzhalter.Add("Mittag-3-5-3");
            _lstPlatzhalter.Add("ZZVO-3-5-3");
            _lstPlatzhalter.Add("Trennz-3-5-3");
            _lstPlatzhalter.Add("Gcal-3-5");
            _lstPlatzhalter.Add("ZE-3-5");
            _lstPlatzhalter.Add("ZF-3-5");
            _lstPlatzhalter.Add("ZK-3-5");
            _lstPlatzhalter.Add("ZB-3-5");
            _lstPlatzhalter.Add("GJ-3-5");
            _lstPlatzhalter.Add("FS-3-5");
            _lstPlatzhalter.Add("MNA-3-5");
            _lstPlatzhalter.Add("KMD-3-5");
            _lstPlatzhalter.Add("Mittag-3-6-1");
            _lstPlatzhalter.Add("ZZVO-3-6-1");
            _lstPlatzhalter.Add("Trennz-3-6-1");
            _lstPlatzhalter.Add("Mittag-3-6-2");
            _lstPlatzhalter.Add("ZZVO-3-6-2");
            _lstPlatzhalter.Add("Trennz-3-6-2");
            _lstPlatzhalter.Add("Mittag-3-6-3");
            _lstPlatzhalter.Add("ZZVO-3-6-3");
            _lstPlatzhalter.Add("Trennz-3-6-3");
            _lstPlatzhalter.Add("Gcal-3-6");
            _lstPlatzhalter.Add("ZE-3-6");
            _lstPlatzhalter.Add("ZF-3-6");
            _lstPlatzhalter.Add("ZK-3-6");
            _lstPlatzhalter.Add("ZB-3-6");
            _lstPlatzhalter.Add("GJ-3-6");
            _lstPlatzhalter.Add("FS-3-6");
            _lstPlatzhalter.Add("MNA-3-6");
            _lstPlatzhalter.Add("KMD-3-6");
            _lstPlatzhalter.Add("Mittag-3-7-1");
            _lstPlatzhalter.Add("ZZVO-3-7-1");
            _lstPlatzhalter.Add("Trennz-3-7-1");
            _lstPlatzhalter.Add("Mittag-3-7-2");
            _lstPlatzhalter.Add("ZZVO-3-7-2");
            _lstPlatzhalter.Add("Trennz-3-7-2");
            _lstPlatzhalter.Add("Mittag-3-7-3");
            _lstPlatzhalter.Add("ZZVO-3-7-3");
            _lstPlatzhalter.Add("Trennz-3-7-3");
            _lstPlatzhalter.Add("Gcal-3-7");
            _lstPlatzhalter.Add("ZE-3-7");
            _lstPlatzhalter.Add("ZF-3-7");
            _lstPlatzhalter.Add("ZK-3-7");
            _lstPlatzhalter.Add("ZB-3-7");
            _lstPlatzhalter.Add("GJ-3-7");
            _lstPlatzhalter.Add("FS-3-7");
            _lstPlatzhalter.Add("MNA-3-7");
            _lstPlatzhalter.Add("KMD-3-7");
            // Returns the 126 entries built above in Add order.
            return _lstPlatzhalter;
        }
        
        /// <summary>
        /// Returns 13 entries. Ten are plain strings. Three are KeyValuePair&lt;string, string&gt;
        /// values whose Key is DataTable or Bitmap and whose Value is the placeholder's name.
        /// Because List&lt;object&gt; stores these pairs boxed, a consumer has to test each item's
        /// type (string versus KeyValuePair&lt;string, string&gt;) before reading it.
        /// </summary>
        public static List<object> PlatzhalterRezept()
        {
            List<object> _lstPlatzhalter = new List<object>();
            _lstPlatzhalter.Add("Titel");
            _lstPlatzhalter.Add("Rezeptname");
            _lstPlatzhalter.Add("Beschreibung");
            _lstPlatzhalter.Add("Anzahl");
            _lstPlatzhalter.Add("Menge");
            _lstPlatzhalter.Add("Gesamtmenge");
            _lstPlatzhalter.Add("Zubereitung");
            // The two DataTable entries, Zutaten and Inhaltsstoffe, sit at indexes 7 and 8,
            // directly after Zubereitung.
            _lstPlatzhalter.Add(new KeyValuePair<string, string>("DataTable", "Zutaten"));
            _lstPlatzhalter.Add(new KeyValuePair<string, string>("DataTable", "Inhaltsstoffe"));
            // Rezeptbild is the only Bitmap entry in this set, at index 9; PlatzhalterRezeptGV
            // adds a second one.
            _lstPlatzhalter.Add(new KeyValuePair<string, string>("Bitmap", "Rezeptbild"));
            // Plain-string entries resume after the tagged items, so the list is not grouped by
            // kind and indexes 10 to 12 hold strings again.
            _lstPlatzhalter.Add("REB");
            _lstPlatzhalter.Add("Sammlung");
            _lstPlatzhalter.Add("Gruppe");
            return _lstPlatzhalter;
        }

        /// <summary>
        /// Returns 15 entries: the same 13 as PlatzhalterRezept in the same relative order, plus a
        /// second Bitmap pair, Anrichtbild, right after Rezeptbild, and the string
        /// Anrichtinformation at the end. Inserting Anrichtbild moves REB, Sammlung and Gruppe from
        /// indexes 10–12 to 11–13. Index-based code therefore cannot share positions between the
        /// two recipe sets.
        /// </summary>
        public static List<object> PlatzhalterRezeptGV()
        {
            List<object> _lstPlatzhalter = new List<object>();
            _lstPlatzhalter.Add("Titel");
            _lstPlatzhalter.Add("Rezeptname");
            _lstPlatzhalter.Add("Beschreibung");
            _lstPlatzhalter.Add("Anzahl");
            _lstPlatzhalter.Add("Menge");
            _lstPlatzhalter.Add("Gesamtmenge");
            _lstPlatzhalter.Add("Zubereitung");
            // These tagged entries mirror PlatzhalterRezept. The pairs are value types, so each
            // Add boxes a new copy, and two such boxed pairs compare equal through Equals when
            // their keys and values match.
            _lstPlatzhalter.Add(new KeyValuePair<string, string>("DataTable", "Zutaten"));
            _lstPlatzhalter.Add(new KeyValuePair<string, string>("DataTable", "Inhaltsstoffe"));
            _lstPlatzhalter.Add(new KeyValuePair<string, string>("Bitmap", "Rezeptbild"));
            // Second Bitmap entry, so a consumer that handles Bitmap items has to cope with more
            // than one image item in this set.
            _lstPlatzhalter.Add(new KeyValuePair<string, string>("Bitmap", "Anrichtbild"));
            _lstPlatzhalter.Add("REB");
            _lstPlatzhalter.Add("Sammlung");
            _lstPlatzhalter.Add("Gruppe");
            // Anrichtinformation is a plain string added last, at index 14, after the Gruppe entry
            // shared with PlatzhalterRezept.
            _lstPlatzhalter.Add("Anrichtinformation");

            // As in every other method, the list is returned as built, and nothing is kept in the
            // class.
            return _lstPlatzhalter;
        }        
    }
}

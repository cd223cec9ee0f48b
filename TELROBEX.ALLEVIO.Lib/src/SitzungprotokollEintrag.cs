/*
 * Reads the session protocols of one contact within a date range from the database and turns each
 * into an entry holding its free text, protocol text, appointment and start and end times. The
 * static Sitzungprotokoll method builds the query, sorts it newest first and fills a fresh list
 * through the out parameter; the entries themselves are plain settable records.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TELROBEX.ALLEVIO.Lib
{
    class SitzungprotokollEintrag
    {
        private string freitext;
        private string protokollText;
        private DateTime termin;
        private DateTime zeit_Von;
        private DateTime zeit_Bis;

        /// <summary>
        /// Values pass through the property setters, which store them unchanged.
        /// </summary>
        public SitzungprotokollEintrag(String freitext, String protokollText, DateTime termin,
        DateTime zeit_Von, DateTime zeit_Bis)
        {
            Freitext = freitext;
            ProtokollText = protokollText;
            Termin = termin;
            Zeit_Von = zeit_Von;
            Zeit_Bis = zeit_Bis;
        }

        public static void Sitzungprotokoll(int kontakt_ID, DateTime zeitraum_Von, DateTime zeitraum_Bis,
        out List<SitzungprotokollEintrag> sitzungprotokolle)
        {

            // A new database context is created on each call.
            TELROBEX.ALLEVIO.DB_Access.ALLEVIO_SQL_DatabaseEntities context_Klient = TELROBEX.ALLEVIO.DB_Access.ALLEVIO_SQL_DatabaseEntities.New();

            // Only the date parts of the bounds are used, so every appointment of the last day
            // falls inside, whatever its time; no result gives an empty list.
            DateTime bisZeit = zeitraum_Bis.Date.AddDays(1);
            // OfType restricts the appointment set to session protocol records; rows whose Termin
            // is null fail the range comparison and drop out.
            var sitzung_query = from t in context_Klient.Klient_TerminMenge.OfType<TELROBEX.ALLEVIO.DB_Access.Klient_Sitzungsprotokoll>()
                                where (t.Kontakt_ID == kontakt_ID && t.Termin >= zeitraum_Von.Date && t.Termin < bisZeit)
                                select t;

            var sitzung_query2 = from k in sitzung_query
                                 select k;


            // Newest appointment date first, and within one date the latest start time first.
            var sitzung_query3 = sitzung_query2.OrderByDescending(k => k.Termin.Value).ThenByDescending(k => k.Zeit_Von);

            // The out list is created even when nothing matches, so callers get an empty list
            // rather than null.
            sitzungprotokolle = new List<SitzungprotokollEintrag>();

            // The query runs against the database here, when enumeration starts.
            foreach (var sitzung in sitzung_query3)
            {
                // Termin.Value cannot fail, because rows with a null appointment were already
                // excluded by the range condition.
                sitzungprotokolle.Add(new SitzungprotokollEintrag(sitzung.Freitext, sitzung.Protokolltext, sitzung.Termin.Value
                        , sitzung.Zeit_Von, sitzung.Zeit_Bis));
            }

        }

        public string Freitext
        {
            get
            {
                return freitext;
            }
            set
            {
                this.freitext = value;
            }
        }


        public string ProtokollText
        {
            get
            {
                return protokollText;
            }
            set
            {
                this.protokollText = value;
            }
        }

        public DateTime Termin
        {
            get
            {
                return termin;
            }
            set
            {
                this.termin = value;
            }
        }



        public DateTime Zeit_Von
        {
            get
            {
                return zeit_Von;
            }

            set
            {
                this.zeit_Von = value;
            }
        }

        public DateTime Zeit_Bis
        {
            get
            {
                return zeit_Bis;
            }

            set
            {
                this.zeit_Bis = value;
            }
        }


    }

}

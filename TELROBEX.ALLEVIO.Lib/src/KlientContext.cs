/*
 * Holds the session state for one client: contact, selected user and role IDs, the current
 * reference and limit dictionaries, and the parameter table handed to the constructor. The two
 * dictionaries and the parameter table throw on read while unset, so callers must assign them
 * first. isBenutzerAdmin checks the current Benutzer_ID against the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Windows.Forms;
using TELROBEX.ALLEVIO.Lib;
using TELROBEX.ALLEVIO.DB_Access;

namespace TELROBEX.ALLEVIO.Lib
{
    public class KlientContext
    {
        private int kontakt_ID;
        private int benutzer_ID; // ID der ausgewählten Benutzers
        private int rollen_ID;
        private Dictionary<string, double> dictReferenzen; // Referenzwerte der aktuell definierten Referenzwert
        private Dictionary<string, double> dictGrenzwerte; // Grenzwerte der aktuell definierten Referenzwert
        private ParameterTabelle paraTab; // Dictionary mit den DB-Konstanten

        public KlientContext(ParameterTabelle paraTab)
        {
            this.paraTab = paraTab;
        }

        public int Kontakt_ID
        {
            get { return kontakt_ID; }
            set { kontakt_ID = value; }
        }


        public int Benutzer_ID
        {
            get { return benutzer_ID; }
            set { benutzer_ID = value; }
        }


        public int Rollen_ID
        {
            get { return rollen_ID; }
            set { rollen_ID = value; }
        }

        public Dictionary<string, double> DictReferenzen
        {
            get
            {
                // Reading before a value is assigned throws a plain Exception instead of returning
                // null, so consumers get an error rather than a missing dictionary.
                if (dictReferenzen == null)
                    throw new Exception("Referenzen wurden nicht gesetzt");
                return dictReferenzen;
            }
            set { dictReferenzen = value; }
        }

        public Dictionary<string, double> DictGrenzwerte
        {
            get
            {
                if (dictGrenzwerte == null)
                    throw new Exception("Grenzwerte wurden nicht gesetzt");
                return dictGrenzwerte;
            }
            set { dictGrenzwerte = value; }
        }

        public ParameterTabelle ParaTab
        {
            get
            {
                if (paraTab == null)
                    throw new Exception("Parametertabelle wurde nicht gesetzt");
                return paraTab;
            }
            set { paraTab = value; }
        }

        /// <summary>
        /// hat der ausgewählte Benutzer die Admin-Rolle ?
        /// </summary>
        public bool isBenutzerAdmin()
        {
            // A new entity context is opened and disposed on each call, so the check reads the
            // rows as they are at call time.
            using (var context = ALLEVIO_SQL_DatabaseEntities.New())
            {
                // Only entries of the subtype Benutzer_Allgemein_Rollen count, and the user ID is
                // read from the property at call time, so Benutzer_ID must be set first.
                var ListeRolle = context.Benutzer_RollenMenge.
                                           OfType<Benutzer_Allgemein_Rollen>().
                                           Where(admin => admin.Benutzer_ID == Benutzer_ID && admin.Rollen_ID == TelrobexConstants.ADMINISTRATOR_ROLLE).
                                           ToList();

                // True as soon as one matching row exists; several rows for the same user and role
                // still give true.
                return ListeRolle.Count==0 ? false : true;
            }
        }

    }


}

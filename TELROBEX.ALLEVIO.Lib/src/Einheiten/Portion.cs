/*
 * Defines the portion unit, with one instance created on first read of Instanz and reused
 * afterwards. It treats only Portion objects as compatible, so aus passes a value through
 * unchanged between portions and rejects any other unit.
 */
using System;

namespace TELROBEX.ALLEVIO.Lib.Einheiten
{
    public class Portion : Einheit
    {
        private const string KUERZEL = "Port.";
        private const string BEZEICHNUNG = "Portion";
        private static Portion instanz;

        private Portion()
        {
        }

        public static Portion Instanz
        {
            get
            {
                if (instanz == null)
                {
                    instanz = new Portion();
                }
                return instanz;
            }
        }

        public override string Kuerzel
        {
            get { return KUERZEL; }
        }

        public override string Bezeichnung
        {
            get { return BEZEICHNUNG; }
        }

        public override bool istKompatibel(Einheit einheit)
        {
            return einheit is Portion;
        }

        public override double aus(Einheit einheit, double wert)
        {
            // Any unit that is not a Portion, including null because the is test is false for
            // null, raises NotSupportedException. Otherwise the value is returned as is, e.g. 3
            // stays 3.
            if (istKompatibel(einheit) == false)
            {
                throw new NotSupportedException("Die Einheitenumwandlung ist ungültig!");
            }
            return wert;
        }
    }
}

/*
 * Defines units of measurement. Each unit has a symbol, a name, a compatibility test and a
 * conversion of a value from another unit into itself. Energy units convert by going through
 * joules: the source unit's inJoule, then the target unit's ausJoule. Joule is the base energy
 * unit, held as one lazily created instance whose conversions return the value unchanged.
 */
using System;
using System.Linq;
using System.Text;

namespace TELROBEX.ALLEVIO.Lib.Einheiten
{
    public abstract class Einheit
    {
        public abstract string Kuerzel { get; }

        public abstract string Bezeichnung { get; }

        /// <summary>
        /// Joins symbol and name as "Kuerzel (Bezeichnung)", so Joule gives "J (Joule)".
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(Kuerzel);
            builder.Append(" (");
            builder.Append(Bezeichnung);
            builder.Append(")");
            return builder.ToString();
        }

        public abstract bool istKompatibel(Einheit einheit);

        /// <summary>
        /// Converts wert, given in the unit einheit, into this unit.
        /// </summary>
        public abstract double aus(Einheit einheit, double wert);
    }

    public abstract class EnergieEinheit : Einheit
    {
        public abstract double ausJoule(double wert);

        public abstract double inJoule(double wert);

         /// <summary>
         /// Any energy unit counts as compatible with any other; a null argument yields false
         /// because the type test fails on null.
         /// </summary>
         public override bool istKompatibel(Einheit einheit)
        {
            if (einheit is EnergieEinheit)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Two steps through joules, source to joule to this unit; Joule.aus(Joule, 5) gives
        /// inJoule(5) = 5, then ausJoule(5) = 5. A non-energy unit throws NotSupportedException
        /// instead of converting.
        /// </summary>
        public override double aus(Einheit einheit, double wert)
        {
            if (!this.istKompatibel(einheit))
            {
                throw new NotSupportedException("Die Einheitenumwandlung ist ungültig!");
            }
            return this.ausJoule(((EnergieEinheit)einheit).inJoule(wert));
        }
    }


    public class Joule : EnergieEinheit
    {
        private const string KUERZEL = "J";
        private const string BEZEICHNUNG = "Joule";

        private static Joule instanz;

        private Joule()
        {
            
        }

         /// <summary>
         /// Created on first access and reused afterwards; the private constructor makes this the
         /// only way to obtain a Joule.
         /// </summary>
         public static Joule Instanz
        {
            get
            {
                if (Joule.instanz == null)
                {
                    Joule.instanz = new Joule();
                }
                return Joule.instanz;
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

        /// <summary>
        /// As the base unit, both directions of the joule conversion are the identity.
        /// </summary>
        public override double ausJoule(double wert)
        {
            return wert;
        }

        public override double inJoule(double wert)
        {
            return wert;
        }
    }
}

/*
 * Holds a number together with its unit and converts the number whenever the unit is replaced, so
 * the amount it stands for stays the same. Conversion goes through the new unit's aus method, and
 * konvertiereFallsMoeglich checks compatibility first so that it can report failure instead of
 * converting.
 */
using System;

namespace TELROBEX.ALLEVIO.Lib.Einheiten
{
    public class EinheitenWert : ICloneable
    {
        private Einheit einheit;
        private double wert;


        public EinheitenWert(Einheit einheit, double wert)
        {
            this.einheit = einheit;
            this.wert = wert;
        }


        public EinheitenWert(Einheit einheit)
            : this(einheit, 0)
        {
        }


        public Einheit Einheit
        {
            get
            {
                return einheit;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("Einheit darf nicht null sein!");
                }

                // The value is converted from the old unit before the field is overwritten, since
                // aus needs the old unit as its source; an incompatible weight unit throws
                // NotSupportedException here.
                this.wert = value.aus(this.einheit, this.wert);
                this.einheit = value;
            }
        }


        public double Wert
        {
            get
            {
                return wert;
            }
            set
            {
                this.wert = value;
            }
        }


        /// <summary>
        /// Returns false and leaves value and unit unchanged for a null or incompatible unit.
        /// </summary>
        public bool konvertiereFallsMoeglich(Einheit einheit)
        {
            if (this.istKompatibel(einheit))
            {
                this.Einheit = einheit;
                return true;
            }

            return false;
        }


        public bool istKompatibel(Einheit einheit)
        {
            return einheit != null && this.einheit.istKompatibel(einheit);
        }

        public bool istKompatibel(EinheitenWert einheitenWert)
        {
            return einheitenWert != null && this.einheit.istKompatibel(einheitenWert.einheit);
        }


        object ICloneable.Clone()
        {
            return Clone();
        }


        /// <summary>
        /// The clone holds the same unit object as this one, together with a copy of the number.
        /// </summary>
        public EinheitenWert Clone()
        {
            return new EinheitenWert(this.einheit, this.wert);
        }
    }
}

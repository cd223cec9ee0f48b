/*
 * Models the unit Broteinheiten (abbreviation "BE") as one shared instance that is created on
 * first use. It counts only itself as compatible, so converting with aus gives back the same value
 * for Broteinheiten and throws NotSupportedException for every other unit.
 */
using System;
using TELROBEX.ALLEVIO.Lib.Einheiten;

namespace TELROBEX.ALLEVIO.Lib.Einheiten
{
    /// <summary>
    /// Repräsentiert Broteinheiten.
    /// </summary>
    public class Broteinheiten : Einheit
    {
        private const string KUERZEL = "BE";
        private const string BEZEICHNUNG = "Broteinheiten";

        /// <summary>
        /// Stays null until Instanz is first read; from then on every read returns this same
        /// object.
        /// </summary>
        private static Broteinheiten instanz;

        /// <summary>
        /// Private, so Instanz is the only way to obtain an instance.
        /// </summary>
        private Broteinheiten()
        {
        }

        /// <summary>
        /// Gibt die (einzige) Instanz dieser Einheit zurück.
        /// </summary>
        public static Broteinheiten Instanz
        {
            get
            {
                if (instanz == null)
                {
                    instanz = new Broteinheiten();
                }

                return instanz;
            }
        }

        public override string Kuerzel
        {
            get
            {
                return KUERZEL;
            }
        }

        public override string Bezeichnung
        {
            get
            {
                return BEZEICHNUNG;
            }
        }

        public override bool istKompatibel(Einheit einheit)
        {
            return einheit is Broteinheiten;
        }

        /// <summary>
        /// Both sides use the same unit, so no factor is applied: aus(Instanz, 2.5) returns 2.5.
        /// </summary>
        public override double aus(Einheit einheit, double wert)
        {
            if (!istKompatibel(einheit))
            {
                throw new NotSupportedException("Die Einheitenumwandlung ist ungültig!");
            }

            return wert;
        }
    }
}

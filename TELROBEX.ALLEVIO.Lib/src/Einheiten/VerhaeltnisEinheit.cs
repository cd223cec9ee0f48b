using System;

namespace TELROBEX.ALLEVIO.Lib.Einheiten
{
    /// <summary>
    /// Repräsentiert eine Einheit, die einfach eine Multiplikation jegliche anderen Einheit ist.
    /// Implementierungen dieser Klasse bilden eine "Einheiten-Familie".
    /// </summary>
    public abstract class VerhaeltnisEinheit : Einheit
    {
        /// <summary>
        /// Rechnet einen Wert in einen anderen Wert dieser Einheit um.
        /// </summary>
        /// <param name="wert">Wert, in den dieser umgerechnet werden soll.</param>
        /// <returns>Umgerechneter Wert in der neuen Einheit.</returns>
        public abstract double ausFaktor(double wert);

        /// <summary>
        /// Rechnet einen Wert aus der Einheit der Einheit in den Wert dieser Einheit (ohne Multiplikation mit einem anderen Wert) um.
        /// </summary>
        /// <param name="wert">Wert, aus dem dieser umgerechnet werden soll.</param>
        /// <returns>Umgerechneter Wert in der neuen Einheit ohne Multiplikation mit einem Wert.</returns>
        public abstract double inFaktor(double wert);

        public override bool istKompatibel(Einheit einheit)
        {
            return einheit is VerhaeltnisEinheit;
        }

        /// <summary>
        /// Rechnet einen Wert von einer Einheit in den entsprechenden Wert dieser Einheit um.
        /// </summary>
        /// <param name="einheit">Einheit, in deren Wert der Wert umgerechnet werden soll.</param>
        /// <param name="wert">Wert, der in die Einheit umgerechnet werden soll.</param>
        /// <returns>Umgerechneter Wert.</returns>
        public override double aus(Einheit einheit, double wert)
        {
            if (!istKompatibel(einheit))
            {
                throw new NotSupportedException("Die Einheitenumwandlung von dieser Einheit in eine Verhältniseinheit ist ungültig!");
            }

            // Converts through a shared base: inFaktor brings the value from the source unit into
            // the base, and ausFaktor brings it into this unit. Example: 2 kJ becomes 2000 J if
            // the base is joules.
            return ausFaktor(((VerhaeltnisEinheit)einheit).inFaktor(wert));
        }
    }
}

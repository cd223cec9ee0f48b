namespace TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.NaehrstoffBehaelter
{
    /// <summary>
    /// Modus zur Berechnung des Zusammenspiels der Nährstoffe in einem Behälter.
    /// </summary>
    public enum BerechnungsModus : byte
    {
        /// <summary>
        /// The numeric values are explicit, so they stay stable if stored.
        /// </summary>
        ABSOLUT = 0,
        MENGE_PROPORTIONAL = 1
    }
}

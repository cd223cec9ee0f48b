using System.Collections.Generic;
using TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.Naehrstoffe;

namespace TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.NaehrstoffBehaelter
{
    /// <summary>
    /// Behälter, der zur Aufnahme von Nährstoff-Objekten (engl. container). Die Menge eines Nährstoffes in diesem Container kann zwischen 0 und der Gesamtmenge aller enthaltenen Nährstoffe liegen.
    /// </summary>
    public interface INaehrstoffBehaelter : INaehrstoff, IEnumerable<KeyValuePair<string, INaehrstoff>>
    {
        #region Properties

        /// <summary>
        /// Anteil der nicht in diesem Nährstoff-Container qualifizierten Menge des Nährstoffes.
        /// </summary>
        double UnspezifizierteMenge { get; set; }

        /// <summary>
        /// Anteil der nicht in diesem Nährstoff-Container qualifizierten Energie.
        /// </summary>
        double UnspezifizierteEnergie { get; }

        /// <summary>
        /// Anteil der nicht in diesem Nährstoff-Container qualifizierten Broteinheiten.
        /// </summary>
        double UnspezifizierteBroteinheiten { get; }

        /// <summary>
        /// Modus zur Berechnung des Zusammenspiels der enthaltenen Nährstoffe.
        /// </summary>
        BerechnungsModus BerechnungsModus { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Verteilt alle enthaltenen Mengen, Energien und Broteinheiten gleichmäßig über alle Nährstoffe des Behälters und ausgewählte Unterbehälter.
        /// </summary>
        void verteilen();

        /// <summary>
        /// Neuberechnung der Menge dieses Behälters in Abhängigkeit der Mengen der darin enthaltenen Nährstoffe.
        /// </summary>
        void mengeNeuberechnen();

        /// <summary>
        /// Neuberechnung der Energie dieses Behälters in Abhängigkeit der Energien der darin enthaltenen Nährstoffe.
        /// </summary>
        void energieNeuberechnen();

        /// <summary>
        /// Neuberechnung der Broteinheiten dieses Behälters in Abhängigkeit der Broteinheiten der darin enthaltenen Nährstoffe.
        /// </summary>
        void broteinheitenNeuberechnen();

        /// <summary>
        /// Fügt einen Nährstoff zu diesem Behälter hinzu.
        /// </summary>
        /// <param name="naehrstoff">Einzufügender Nährstoff.</param>
        void addNaehrstoff(INaehrstoff naehrstoff);

        /// <summary>
        /// Fügt mehrere Nährstoffe zu diesem Behälter hinzu.
        /// </summary>
        /// <param name="naehrstoffe">Einzufügende Nährstoffe.</param>
        void addNaehrstoffe(IEnumerable<INaehrstoff> naehrstoffe);

        #endregion Methods
    }
}

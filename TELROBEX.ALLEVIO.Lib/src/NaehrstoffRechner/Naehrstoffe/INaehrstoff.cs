using TELROBEX.ALLEVIO.Lib.Einheiten;
using TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.NaehrstoffBehaelter;

namespace TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.Naehrstoffe
{
    /// <summary>
    /// A nutrient that can sit inside a container, which itself also implements this interface.
    /// </summary>
    public interface INaehrstoff
    {
        #region Properties

        /// <summary>
        /// Stammdaten dieses Nährstoffes.
        /// </summary>
        NaehrstoffDaten Daten { get; }

        /// <summary>
        /// Behälter, in dem sich dieser Nährstoff befindet.
        /// </summary>
        INaehrstoffBehaelter Behaelter { get; }

        /// <summary>
        /// Menge dieses Nährstoffes in absoluter Einheit.
        /// </summary>
        double Menge { get; set; }

        /// <summary>
        /// Scaling factor for the amount; its use is defined by the implementing classes.
        /// </summary>
        double MengenFaktor { get; set; }

        /// <summary>
        /// Einheit, in der die Menge angegeben wird.
        /// </summary>
        Einheit Einheit { get; set; }

        /// <summary>
        /// Menge dieses Nährstoffes in Standard-Einheit.
        /// </summary>
        double MengeInStandardEinheit { get; set; }

        /// <summary>
        /// Energie dieses Nährstoffes, die er in der Summe mit anderen Nährstoffen darstellt.
        /// </summary>
        double Energie { get; }

        /// <summary>
        /// Factor and unit used to calculate Energie.
        /// </summary>
        double EnergieFaktor { get; set; }

        EnergieEinheit EnergieEinheit { get; set; }

        /// <summary>
        /// Broteinheiten des Behälters, die er in der Summe mit anderen Nährstoffen enthält.
        /// </summary>
        double Broteinheiten { get; }

        /// <summary>
        /// Factor used to calculate Broteinheiten.
        /// </summary>
        double BroteinheitenFaktor { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// The meaning of this method is defined by the implementing classes.
        /// </summary>
        void ausgleichen();

        #endregion Methods
    }
}

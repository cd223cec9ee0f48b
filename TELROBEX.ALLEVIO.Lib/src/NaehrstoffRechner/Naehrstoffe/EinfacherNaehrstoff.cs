/*
 * Concrete nutrient with no behavior of its own; it passes data, container and the quantity and
 * energy factors (default 1) to Naehrstoff.
 */
using TELROBEX.ALLEVIO.Lib.Einheiten;
using TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.NaehrstoffBehaelter;

namespace TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.Naehrstoffe
{
    public class EinfacherNaehrstoff : Naehrstoff
    {
        public EinfacherNaehrstoff(NaehrstoffDaten daten, INaehrstoffBehaelter behaelter,
            double mengenFaktor = 1, double energieFaktor = 1) :
            base(daten, behaelter, mengenFaktor, energieFaktor) { }
    }
}

using TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.NaehrstoffBehaelter;
using TELROBEX;
using System;

namespace TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.Naehrstoffe 
{
    /// <summary>
    /// A nutrient whose amount, energy and bread units come from delegates supplied by the owner
    /// instead of stored values. Each unset delegate makes its property read as 0.
    /// </summary>
    public class SpezialNaehrstoff : Naehrstoff
    {


        /// <summary>
        /// Die Funktion, welche von den abgeleiteten Klassen benötigt wird die Menge zu bestimmen.
        /// </summary>
        private Func<double> mengenFunktion;

        /// <summary>
        /// Read on every access to Menge, so the amount is computed fresh each time and never
        /// cached here.
        /// </summary>
        public Func<double> MengenFunktion
        {
            get { return mengenFunktion; }
            set { mengenFunktion = value; }
        }

        /// <summary>
        /// Die Funktion die aufgerufen wird, wenn die Menge geändert wird.
        /// Notwendig, wenn die Menge vom Nutzer explizit geändert werden kann.
        /// </summary>
        private Action<double> mengenAenderungsAktion;

        /// <summary>
        /// May be left null; Energie then reads 0. No constructor sets it, so it must be assigned
        /// afterwards.
        /// </summary>
        public Func<double> EnergieFunktion
        {
            get { return energieFunktion; }
            set { energieFunktion = value; }
        }

        /// <summary>
        /// When this is null, assigning Menge has no effect, so the amount is read-only.
        /// </summary>
        public Action<double> MengenAenderungsAktion
        {
            get { return mengenAenderungsAktion; }
            set { mengenAenderungsAktion = value; }
        }

        private Func<double> energieFunktion;

        private Func<double> broteinheitenFunktion;


        /// <summary>
        /// Konstruktor ohne eine Mengenfunktion.
        /// Ist dieser Konstruktor verwendet worden, wird der SpezialNaehrstoff immer 0 zurück-
        /// geben, wenn die Menge abgefragt wird.
        /// </summary>
        /// <param name="daten">Daten zum Nährstoff</param>
        /// <param name="behaelter">Behälter in den der Nährstoff eingebetettet wird</param>
        /// <param name="mengenFaktor">Umrechnungsfaktor für die Mengeneinheit, default = 1.0</param>
        /// <param name="energieFaktor">Umrechnungsfaktor für die Energieeinheit, default = 1.0</param>
        public SpezialNaehrstoff(NaehrstoffDaten daten, INaehrstoffBehaelter behaelter, double mengenFaktor = 1.0, double energieFaktor = 1.0) :
            base(daten, behaelter, 1, 1)
        {

        }

        /// <summary>
        /// Konstruktor ohne eine MengenÄnderungsaktion, wenn die Menge nicht geändert werden soll.
        /// </summary>
        /// <param name="daten">Daten zum Nährstoff</param>
        /// <param name="behaelter">Behälter in den der Nährstoff eingebetettet wird</param>
        /// <param name="mengenFunktion">Die Funktion, welche benötigt wird die Menge zu ermitteln</param>
        /// <param name="mengenFaktor">Umrechnungsfaktor für die Mengeneinheit, default = 1.0</param>
        /// <param name="energieFaktor">Umrechnungsfaktor für die Energieeinheit, default = 1.0</param>
        public SpezialNaehrstoff(NaehrstoffDaten daten, INaehrstoffBehaelter behaelter, Func<double> mengenFunktion, double mengenFaktor = 1.0, double energieFaktor = 1.0): 
            base(daten, behaelter, mengenFaktor, energieFaktor)
        {
            // Unlike the first constructor, this one passes the given factors on to the base
            // class.
            this.MengenFunktion = mengenFunktion;
        }

        /// <summary>
        /// Konstruktor mit allen nötigen Funktionen für die Ermittlung der Menge eines Nährstoffes und dessen Änderung
        /// </summary>
        /// <param name="daten">Daten zum Nährstoff</param>
        /// <param name="behaelter">Behälter in den der Nährstoff eingebetettet wird</param>
        /// <param name="mengenFunktion">Die Funktion, welche benötigt wird die Menge zu ermitteln</param>
        /// <param name="mengenAenderungsAktion">Die Funktion, welche benötigt wird die Menge zu ändern</param>
        /// <param name="mengenFaktor">Umrechnungsfaktor für die Mengeneinheit, default = 1.0</param>
        /// <param name="energieFaktor">Umrechnungsfaktor für die Energieeinheit, default = 1.0</param>
        public SpezialNaehrstoff(NaehrstoffDaten daten, INaehrstoffBehaelter behaelter, Func<double> mengenFunktion, Action<double> mengenAenderungsAktion, double mengenFaktor = 1.0, double energieFaktor = 1.0) :
            base(daten, behaelter, mengenFaktor, energieFaktor)
        {
            this.MengenFunktion = mengenFunktion;
            this.MengenAenderungsAktion = mengenAenderungsAktion;
            
        }
        


        /// <summary>
        /// Gibt die Menge des Nährstoffes zurück. Dies wird bestimmt durch die Funktion, welche bei der Konstruktion
        /// übergeben wurde. Wenn keine solche Funktion übergeben wurde. Gibt die Methode standardmäßig 0 zurück.
        /// </summary>
        public override double Menge
        {
            get
            {
                // The null check is on the property but the call goes through the field. Both
                // refer to the same delegate, because the property has no logic of its own.
                if (this.MengenFunktion != null)
                {
                    return this.mengenFunktion();
                }

               return 0;
            }

            set
            {
                if (this.mengenAenderungsAktion != null)
                {
                    // The action has to run before the container recalculates, or the container
                    // would total the old amount.
                    this.mengenAenderungsAktion.Invoke(value);
                    // A nutrient with no container still accepts the change. Only the
                    // recalculation is skipped.
                    if(Behaelter != null)
                    Behaelter.mengeNeuberechnen();
                }
            }
        }

        /// <summary>
        /// Gibt den Energiewert des Nährstoffs zurück. Dieser hängt von der Funktion ab, welche bei der Konstruktion
        /// übergeben wurde. Standardmäßig wird allerdings 0 zurück gegeben.
        /// </summary>
        public override double Energie
        {
            get
            {
                if (this.EnergieFunktion != null)
                {
                   // Returns whatever the delegate yields, so unit conversion is up to the code
                   // that supplies the delegate.
                   return this.EnergieFunktion();
                }
                return 0;
            }
        }

        public override double Broteinheiten
        {
            get
            {
                // Like Energie, this reads 0 until BroteinheitenFunktion is assigned after
                // construction.
                if(this.BroteinheitenFunktion != null)
                {
                    return this.BroteinheitenFunktion();
                }

                return 0;
            }
        }

        public Func<double> BroteinheitenFunktion
        {
            get { return broteinheitenFunktion; }
            set { broteinheitenFunktion = value; }
        }
    }
}

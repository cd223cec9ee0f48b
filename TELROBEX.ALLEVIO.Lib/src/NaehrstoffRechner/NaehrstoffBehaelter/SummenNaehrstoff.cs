/*
 * Models a nutrient whose amount, energy and bread units are built from child nutrients held in a
 * dictionary keyed by their abbreviation. mengeNeuberechnen, energieNeuberechnen and
 * broteinheitenNeuberechnen cache the children's totals in fields, and the energy and bread-unit
 * recalculations also trigger the same recalculation on the enclosing container. The calculation
 * mode lives on the container, and in proportional mode changes to the amounts rescale the
 * children instead of only storing the new value. The getters for energy and bread units read
 * those cached totals, so the cache must be refreshed after the children change.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using TELROBEX.ALLEVIO.Lib.Einheiten;
using TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.Naehrstoffe;

namespace TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.NaehrstoffBehaelter
{
    public class SummenNaehrstoff : Naehrstoff, INaehrstoffBehaelter
    {
        /// <summary>
        /// Cached sums of the children's energy and bread units, in this nutrient's own energy
        /// unit, set only by the recalculation methods.
        /// </summary>
        protected double energie;
        protected double broteinheiten;
        
        /// <summary>
        /// Keyed by each child's Kuerzel, so two children with the same abbreviation cannot both be
        /// added.
        /// </summary>
        private Dictionary<string, INaehrstoff> unterNaehrstoffe;
        /// <summary>
        /// Cached total weight of the children in this nutrient's unit, rebuilt by
        /// mengeNeuberechnen and converted when the unit changes.
        /// </summary>
        private double untergeordneteMenge;
        
        public SummenNaehrstoff(NaehrstoffDaten daten, INaehrstoffBehaelter behaelter) : base(daten, behaelter, 1, 1)
        {
            unterNaehrstoffe = new Dictionary<string, INaehrstoff>();
        }
        
        /**
        *  Die Menge kann auf zwei Arten verwaltet werden.
        *    Absoluter Modus: Die Menge ist unabhängig von den untergeordneten Mengen (die Summe).
        *    Mengen proportional: Wird nicht die Menge, sondern die Menge der untergeordneten Naehrstoffe geaendert,
        *      aendern sich die untergeordneten Naehrstoffe proportional zur Menge.
        */
        public virtual BerechnungsModus BerechnungsModus
        {
            get
            {
                // The mode is read from and written to the container, so switching it here
                // switches it for everything sharing that container.
                return Behaelter.BerechnungsModus;
            }
            set
            {
                // An invalid mode is rejected before anything is written to the container.
                if (!value.istGueltig())
                {
                    throw new ArgumentException("Ungültiger Berechnungsmodus!");
                }
                Behaelter.BerechnungsModus = value;
            }
        }
        
        override public double Menge
        {
            /* 
            *  Die (sichtbare) menge kann sich von der gegebenen Menge unterscheiden, da auch untergeordneten
            * naehrstoffe zur summe beitragen. Die Menge bezieht sich immer auf die gerundeten Mengen der untergeordneten Naehrstoffe.
            */
            get 
            {
                return base.Menge;
            }
            set 
            {
                switch (BerechnungsModus)
                {
                    case BerechnungsModus.ABSOLUT :
                        base.Menge = value; 
                        break;
                    case BerechnungsModus.MENGE_PROPORTIONAL :
                        // With a current amount of zero no scaling factor exists, so the new value
                        // is ignored and the amount stays unchanged.
                        if (Menge != 0)
                        {
                            // Example: current amount 200 and new value 300 give a factor of 1.5,
                            // so every child with a nonzero amount factor is scaled by 1.5.
                            double faktor = value / Menge;
                            multipliziereUnterNaehrstoffe(faktor);
                            base.Menge = value;
                        }
                        break;
                    default :
                        throw new InvalidOperationException("Ungültiger Berechnungsmodus!");
                }
            }
        }
        
        /**
        *  Die unspezifizierte Menge ist die nicht-untergeordnete Menge.
        */
        public virtual double UnspezifizierteMenge
        {
            get 
            {
                return Menge - UntergeordneteMenge;
            }
            set
            {
                switch (BerechnungsModus)
                {
                    case BerechnungsModus.ABSOLUT :
                        Menge = UntergeordneteMenge + value;
                        break;
                    case BerechnungsModus.MENGE_PROPORTIONAL :
                        // Asking for at least the whole amount to be unspecified zeroes the
                        // scalable children; the total itself is left unchanged.
                        if (value >= Menge)
                        {
                            multipliziereUnterNaehrstoffe(0);
                        }
                        else
                        {
                            if (UntergeordneteMenge != 0)
                            {
                                // The numerator reduces to Menge minus value; with Menge 100,
                                // children 60 and value 20 the factor is 80/60, so the children
                                // grow to 80 and 20 stays unspecified.
                                double faktor = (UntergeordneteMenge + UnspezifizierteMenge - value) / UntergeordneteMenge;
                                multipliziereUnterNaehrstoffe(faktor);
                            }
                        }		
                        break;
                    default :
                        throw new InvalidOperationException("Ungültiger Berechnungsmodus!");
                }
            }
        }
        
        /**
        *  Verteilt die Menge in die untergeordneten Naehrstoffe zu den jeweiligen Mengen.
        */
        public virtual void verteilen()
        {
            // Temporarily forces proportional mode so that setting the unspecified amount to zero
            // scales the children until they sum to the total, then restores the caller's mode on
            // the container.
            BerechnungsModus tmp = BerechnungsModus;
            BerechnungsModus = BerechnungsModus.MENGE_PROPORTIONAL;
            UnspezifizierteMenge = 0;
            BerechnungsModus = tmp;
        }
        
        override public Einheit Einheit
        {
            /* 
            *  Die (sichtbare) Einheit kann sich von der gegebenen Einheit unterscheiden, da auch einige 
            * Einheiten nur einen Ausschnitt bilden.
            */
            get
            {
                return base.Einheit;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("Einheit darf nicht null sein!");
                }
                // The old unit must be read before base.Einheit is overwritten, because the cached
                // child total is converted from it into the new unit.
                if (Einheit != null)
                {
                    UntergeordneteMenge = value.aus(Einheit, UntergeordneteMenge);
                }
                base.Einheit = value;
            }
        }
        
        override public double Energie
        {
            /*
            *  Die Energie wird proportional zur unspezifizierten Menge berechnet (so ist der Name merkwürdig gewaehlt).
            */
            get
            {
                // With no weighed children the energy is zero, even if cached child energy exists.
                if (UntergeordneteMenge == 0.0)
                {
                    return 0;
                }
                else
                {
                    if (UnspezifizierteMenge < 0)
                    {
                        // When the children outweigh the total, their energy is scaled down;
                        // example: energie 500, Menge 80, children 100 give 400.
                        return energie * (Menge / UntergeordneteMenge);
                    } 
                    else
                    {
                        return energie;
                    }
                }
            }
        }
        
        public virtual double UnspezifizierteEnergie
        {
            get
            {
                // Zero when the cached energy is returned unchanged; in the scaled example above
                // it is 400 minus 500, i.e. -100.
                return Energie - energie;
            }
        }
        
        override public EnergieEinheit EnergieEinheit
        {
            get 
            {
                return base.EnergieEinheit;
            }
            set 
            {
                if (value == null)
                {
                    throw new ArgumentNullException("EnergieEinheit darf nicht null sein!");
                }
                // Converts the cached child energy from the old energy unit before the new one is
                // stored, mirroring the unit setter.
                if (EnergieEinheit != null)
                {
                    energie = value.aus(EnergieEinheit, energie);
                }
                base.EnergieEinheit = value;
            }
        }
        
        override public double Broteinheiten
        {
            /*
            *  Wird proportional zur unspezifizierten Menge berechnet.
            */
            get 
            {
                if (UntergeordneteMenge == 0.0)
                {
                    return 0;
                }
                else
                {
                    // Same scaling rule as Energie, applied to the cached bread units.
                    if (UnspezifizierteMenge < 0)
                    {
                        return broteinheiten * (Menge / UntergeordneteMenge);
                    } 
                    else
                    {
                        return broteinheiten;
                    }
                }
            }
        }
        
        public virtual double UnspezifizierteBroteinheiten
        {
            get 
            {
                // Difference between the visible and the cached bread units, following the same
                // cases as UnspezifizierteEnergie.
                return Broteinheiten - broteinheiten;
            }
        }
        
        public virtual void mengeNeuberechnen()
        {
            UntergeordneteMenge = 0.0;
            // Only children measured in a weight unit contribute; each amount is multiplied by its
            // amount factor and converted into this nutrient's unit.
            foreach (KeyValuePair<string, INaehrstoff> kv in this)
            {
                if (kv.Value.Einheit is GewichtsEinheit){
                    UntergeordneteMenge += Einheit.aus(kv.Value.Einheit, kv.Value.Menge * kv.Value.MengenFaktor);
                }
            }
            // Energy and bread units are refreshed afterwards, which in turn refreshes the
            // container's totals.
            energieNeuberechnen();
            broteinheitenNeuberechnen();
        }
        
        public virtual void energieNeuberechnen()
        {
            energie = 0.0;
            foreach (KeyValuePair<string, INaehrstoff> kv in this)
            {
                // Each child's energy, weighted by its energy factor, is converted into this
                // nutrient's energy unit before summing.
                energie += EnergieEinheit.aus(kv.Value.EnergieEinheit, kv.Value.Energie * kv.Value.EnergieFaktor);
            }
            if (Behaelter != null)
            {
                // Propagates upward so the container's cached energy includes this update; a
                // nutrient without a container ends the chain.
                Behaelter.energieNeuberechnen();
            }
        }
        
        public virtual void broteinheitenNeuberechnen()
        {
            broteinheiten = 0.0;
            foreach (KeyValuePair<string, INaehrstoff> kv in this)
            {
                // Bread units are summed as they are, with no unit conversion and no factor.
                broteinheiten += kv.Value.Broteinheiten;
            }
            if (Behaelter != null)
            {
                Behaelter.broteinheitenNeuberechnen();
            }
        }
        
        public virtual void addNaehrstoff(INaehrstoff naehrstoff)
        {
            // Dictionary.Add throws if a child with the same Kuerzel is already present.
            unterNaehrstoffe.Add(naehrstoff.Daten.Kuerzel, naehrstoff);
        }
        
        public virtual void addNaehrstoffe(IEnumerable<INaehrstoff> naehrstoffe)
        {
            // Each element is cast to Naehrstoff, so an INaehrstoff of another type would raise an
            // InvalidCastException.
            foreach (Naehrstoff naehrstoff in naehrstoffe)
            {
                addNaehrstoff(naehrstoff);
            }
        }
        
        public IEnumerator<KeyValuePair<string, INaehrstoff>> GetEnumerator()
        {
            // The dictionary's enumerator is boxed and returned through the interface, so
            // enumeration follows the dictionary's own order.
            return (IEnumerator<KeyValuePair<string, INaehrstoff>>)unterNaehrstoffe.GetEnumerator();
        }
        
        IEnumerator IEnumerable.GetEnumerator()
        {
            return (IEnumerator)unterNaehrstoffe.GetEnumerator(); 
        }
        
        protected virtual void multipliziereUnterNaehrstoffe(double faktor)
        {
            foreach (KeyValuePair<string, INaehrstoff> kv in this)
            {
                // Children with an amount factor of zero are left untouched; they also add nothing
                // to the weight sum in mengeNeuberechnen.
                if (kv.Value.MengenFaktor != 0)
                {
                    kv.Value.Menge *= faktor;
                }
            }
        }
        
        /// <summary>
        /// Subclasses can override this cached child total, which every calculation in the class
        /// reads through this property.
        /// </summary>
        protected virtual double UntergeordneteMenge
        {
            get 
            {
                return untergeordneteMenge;
            }
            set
            {
                untergeordneteMenge = value;
            }
        }
        
    }
}

/*
 * Models the nutrient content of a food-like mixture as a tree of nutrient nodes. This summing
 * container is the root, and every node is also stored by its string ID in a dictionary so that
 * any node can be reached through the indexer. The constructor sets the total weight once, builds
 * the tree in baumAufbauen under ABSOLUT mode, and only then switches to the requested calculation
 * mode. Energy and bread units are each the tree's own value plus a separately held unspecified
 * share, which setEnergie and setBE adjust to reach a target total. exportNaehrstoffe and
 * importNaehrstoffe scale node amounts between the real total weight and a 100 g reference, and
 * the derived entries under SK compute from, or write back to, other nodes through lambdas.
 */
using System;
using System.Collections.Generic;
using TELROBEX.ALLEVIO.Lib.Einheiten;
using TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.NaehrstoffBehaelter;
using TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.Naehrstoffe;

namespace TELROBEX.ALLEVIO.Lib.NaehrstoffRechner
{
    /// <summary>
    /// Root of the nutrient tree: the base constructor receives the data for ID GLM and a null
    /// parent, so this object has no container above it and every top-level node in baumAufbauen
    /// names it as parent.
    /// </summary>
    public class LebensmittelNaehrstoffe : NaehrstoffBehaelter.SummenNaehrstoff
    {

        /// <summary>
        /// Der Standardberechnungsmodus für die Naehrstoffe.
        /// </summary>
        private const BerechnungsModus STANDARD_BERECHNUNGSMODUS = BerechnungsModus.ABSOLUT;

        /// <summary>
        /// Das Gesamtgewicht für die Lebensmittelnährstoffe.
        /// </summary>
        private const double STANDARD_GESAMTGEWICHT = 100d;

        /// <summary>
        /// Energy factors handed to the energy-rich node constructors in baumAufbauen; the node
        /// class receiving a factor decides how it is applied to the node's amount, so changing a
        /// value here changes the energy of every node built with it.
        /// </summary>
        private const double ENERGIEWERT_EIWEIS = 17000d;

        private const double ENERGIEWERT_FETT = 37000d;

        private const double ENERGIEWERT_KOHLENHYDRATE = 17000d;

        private const double ENERGIEWERT_BALLASTSTOFFE = 8000d;

        private const double ENERGIEWERT_ORGANISCHE_SAEUREN = 13000d;

        private const double ENERGIEWERT_ZUCKERALKOHOLE = 10000d;

        private const double ENERGIEWERT_ALKOHOL = 29000d;

        /// <summary>
        /// The value is 1/12, so by the constant's name 12 g correspond to one bread unit; it is
        /// passed to every node built with a BE factor.
        /// </summary>
        private const double BE_PRO_GRAMM = 0.08333333333333333;


        /// <summary>
        /// Alle Naehrstoffe, abgelegt unter ihrer ID.
        /// </summary>
        private Dictionary<string, Naehrstoffe.Naehrstoff> alleNaehrstoffe;

        /// <summary>
        /// Der Berechnungsmodus.
        /// </summary>
        private BerechnungsModus modus;

        /// <summary>
        /// Die unspezifizierte Energie.
        /// </summary>
        private double unspezifizierteEnergie;

        /// <summary>
        /// Die unspezifizierten BE.
        /// </summary>
        private double unspezifizierteBE;

        /// <summary>
        /// Erzeugt ein LebensmittelNaehrstoffe-Objekt für lebensmittelähnliche Mischungen mit einem Gesamtgewicht
        /// von 100 g und einer Berechnung nach absoluten Werten.
        /// </summary>
        public LebensmittelNaehrstoffe() : this(STANDARD_GESAMTGEWICHT, STANDARD_BERECHNUNGSMODUS) { }

        /// <summary>
        /// Erzeugt ein LebensmittelNaehrstoffe-Objekt für lebensmittelähnliche Mischungen mit einem Gesamtgewicht
        /// von gesamtGewicht g.
        /// </summary>
        /// <param name="gesamtGewicht">Das Gesamtgewicht in g.</param>
        public LebensmittelNaehrstoffe(double gesamtGewicht) : this(gesamtGewicht, STANDARD_BERECHNUNGSMODUS) { }

        /// <summary>
        /// Erzeugt ein LebensmittelNaehrstoffe-Objekt für lebensmittelähnliche Mischungen mit einem Gesamtgewicht
        /// von 100 g und der Berechnung nach dem Modus modus.
        /// </summary>
        /// <param name="modus">Der Berechnungsmodus.</param>
        public LebensmittelNaehrstoffe(BerechnungsModus modus)
            : this(STANDARD_GESAMTGEWICHT, modus) { }

        /// <summary>
        /// Enzeugt ein LebensmittelNaehrstoff-Objekt für lebensmittelähnliche Mischungen mit einem gegebenen
        /// Gesamtgewicht und nach einer gegebenen Berechnungsmethode.
        /// </summary>
        /// <param name="gesamtGewicht">Das Gesamtgewicht in g.</param>
        /// <param name="modus">Der Berechnungsmodus.</param>
        public LebensmittelNaehrstoffe(double gesamtGewicht, BerechnungsModus modus) : base(NaehrstoffDatenFabrik.Instanz.getNaehrstoffDaten("GLM"), null)
        {
            // Must exist before baumAufbauen runs, because every node is registered through the
            // indexer setter, which writes into this dictionary.
            alleNaehrstoffe = new Dictionary<string, Naehrstoffe.Naehrstoff>();
            // Goes through the overridden property, so an invalid mode would already throw here;
            // ABSOLUT is valid, so this step only fixes the mode used while the tree is built.
            BerechnungsModus = BerechnungsModus.ABSOLUT; // Damit das setzen von Mengen möglich ist, bevor der Baum aufgebaut wird.
            // Writes through base.Menge, because this class's own Menge setter discards
            // assignments; this is the only place where the total weight is set.
            base.Menge = gesamtGewicht;
            // Builds every node. A missing data ID or a parent of the wrong type throws here,
            // leaving the object unusable.
            baumAufbauen();
            // Applied only after the tree exists; a mode for which istGueltig is false throws
            // ArgumentException at this point, even though the tree is already built.
            BerechnungsModus = modus; // Berechnung gemäß Mengen central verteilen.
        }

        /// <summary>
        /// Gibt den Berechnungsmodus.
        /// </summary>
        public override BerechnungsModus BerechnungsModus
        {
            get
            {
                // The mode lives in this class's own field rather than in the base class, so reads
                // and writes of BerechnungsModus never reach the base implementation.
                return modus;
            }
            set
            {
                // Validation happens before assignment, so a rejected value leaves the previous
                // mode in place.
                if (!value.istGueltig())
                {
                    throw new ArgumentException("Der Modus ist ungültig!");
                }
                modus = value;
            }
        }

        /// <summary>
        /// Gibt einen Naehrstoff über seine ID zurück. Diese muss gültig sein.
        /// </summary>
        /// <param name="index">Die ID des Naehrstoffes.</param>
        /// <returns>Der Naehrstoff.</returns>
        public Naehrstoffe.Naehrstoff this[string index]
        {
            get
            {
                // Dictionary lookup: an unknown ID throws KeyNotFoundException instead of
                // returning null, so callers must use only IDs registered in baumAufbauen.
                return alleNaehrstoffe[index];
            }
            set
            {
                // Adds a new entry or replaces an existing one; replacing changes only the
                // dictionary entry, not the node objects already linked to their parents.
                alleNaehrstoffe[index] = value;
            }
        }



        /// <summary>
        /// Setzen der Menge ist hier nicht möglich! Das Gesamtgewicht wird im Konstruktor gesetzt.
        /// </summary>
        public override double Menge
        {
            // Reading returns the total weight given in the constructor.
            get
            {
                return base.Menge;
            }
            // Assignments are silently ignored, so code that sets Menge on this root, including
            // generic code working on the base type, has no effect and raises no error.
            set { }
        }

        /// <summary>
        /// Read-only in effect: the getter passes the base value through and the empty setter
        /// discards writes, just as for Menge.
        /// </summary>
        public override double UnspezifizierteMenge
        {
            get
            {
                return base.UnspezifizierteMenge;
            }
            set { }
        }

        /// <summary>
        /// Deliberately empty, so distributing the root's amount down the tree never happens after
        /// construction.
        /// </summary>
        public override void verteilen()
        {
            /* Ist nur beim Aufbau notwendig. */
        }


        /// <summary>
        /// Gibt die gesamte Energie.
        /// </summary>
        public override double Energie
        {
            // The tree's own energy (the base field energie) plus the unspecified share, both in
            // the current EnergieEinheit.
            get
            {
                return energie + unspezifizierteEnergie;
            }
        }


        /// <summary>
        /// Stores only the difference to the tree's energy. With a tree energy of 300 and a target
        /// of 350 the unspecified share becomes 50; with a target of 250 it becomes -50, so the
        /// share can be negative. A later change in the tree shifts the total again, because the
        /// share is not recomputed.
        /// </summary>
        public void setEnergie(double value)
        {
            setUnspezifizierteEnergie(value - energie);
        }

        /// <summary>
        /// Returns only the share set through setUnspezifizierteEnergie or setEnergie, not the
        /// tree's own energy.
        /// </summary>
        public override double UnspezifizierteEnergie
        {
            get
            {
                return unspezifizierteEnergie;
            }
        }

        /// <summary>
        /// Overwrites the share directly; the value is taken to be in the current EnergieEinheit.
        /// </summary>
        public void setUnspezifizierteEnergie(double value)
        {
            unspezifizierteEnergie = value;
        }

        /// <summary>
        /// Changing the unit also rescales the unspecified share, so Energie keeps describing the
        /// same physical quantity.
        /// </summary>
        public override EnergieEinheit EnergieEinheit
        {
            get
            {
                return base.EnergieEinheit;
            }
            set
            {
                // A null unit is rejected before anything changes.
                if (value == null)
                {
                    throw new ArgumentNullException("EnergieEinheit darf nicht null sein!");
                }
                // Skipped on the first assignment, while no unit is set yet; the share must be
                // converted while EnergieEinheit still returns the old unit, so this has to happen
                // before base.EnergieEinheit is overwritten.
                if (EnergieEinheit != null) // Die unspezifizierte Energie in die neue Einheit umrechnen.
                {
                    unspezifizierteEnergie = value.aus(EnergieEinheit, unspezifizierteEnergie);
                }
                // The tree's own energy is left to the base class; only the unspecified share is
                // converted in this class.
                base.EnergieEinheit = value;
            }
        }



        /// <summary>
        /// Gibt die gesamte BE.
        /// </summary>
        public override double Broteinheiten
        {
            // Same pattern as Energie: the tree's bread units (base field broteinheiten) plus the
            // unspecified share.
            get
            {
                return broteinheiten + unspezifizierteBE;
            }
        }


        /// <summary>
        /// Stores the difference to the tree's BE: a tree value of 2.5 and a target of 3 give an
        /// unspecified share of 0.5, and a target below the tree value gives a negative share.
        /// </summary>
        public void setBE(double value)
        {
            setUnspezifizierteBE(value - broteinheiten);
        }

        /// <summary>
        /// Returns only the stored share, not the tree's own bread units.
        /// </summary>
        public override double UnspezifizierteBroteinheiten
        {
            get
            {
                return unspezifizierteBE;
            }
        }

        /// <summary>
        /// Overwrites the share directly, with no check of sign or range.
        /// </summary>
        public void setUnspezifizierteBE(double value)
        {
            unspezifizierteBE = value;
        }


        /// <summary>
        /// Gibt die Naehrstoffe hinsichtlich 100 g als Dictionary zurück.
        /// </summary>
        /// <returns>Eine Menge von Naehrstoffen.</returns>
        public Dictionary<string, double> exportNaehrstoffe()
        {
            // Each value is scaled to a 100 g reference: a node holding 10 g in a 250 g total
            // exports 10 × 100 / 250 = 4. Every registered entry is exported, including
            // SpezialNaehrstoff entries and the extra key ETRP2.
            Dictionary<string, double> naehrstoffe = new Dictionary<string, double>();
            double naehrstoffWert;

            foreach (KeyValuePair<string, Naehrstoff> naehrstoff in alleNaehrstoffe)
            {
                // A zero total weight makes this a double division by zero, which yields NaN or
                // infinity instead of throwing.
                naehrstoffWert = naehrstoff.Value.MengeInStandardEinheit * STANDARD_GESAMTGEWICHT / MengeInStandardEinheit;
                naehrstoffe.Add(naehrstoff.Key, naehrstoffWert);
            }
            return naehrstoffe;
        }

        /// <summary>
        /// Setzt die Naehrstoffe gemäß den Werten für 100 g/ bzw. Energie.
        /// </summary>
        /// <param name="naehrstoffe">Eine Menge von Naehrstoffen.</param>
        public void importNaehrstoffe(IDictionary<string, double> naehrstoffe)
        {
            // The caller's mode is saved so it can be restored after all amounts have been written
            // under ABSOLUT, the same arrangement the constructor uses.
            BerechnungsModus modus = BerechnungsModus; //alten Modus merken
            BerechnungsModus = BerechnungsModus.ABSOLUT;
            foreach (KeyValuePair<string, double> naehrstoff in naehrstoffe)
            {
                // SpezialNaehrstoff entries are skipped in the loop; the two derived values GKB
                // and GJZB are handled separately below.
                if (!(this[naehrstoff.Key] is SpezialNaehrstoff)) // Spezial-Naehrstoffe sind nicht veränderbar.
                {
                    // The inverse of exportNaehrstoffe: 4 per 100 g in a 250 g total becomes 4 ×
                    // 250 / 100 = 10. An ID not in the tree throws KeyNotFoundException out of the
                    // loop, before the saved mode is restored.
                    this[naehrstoff.Key].MengeInStandardEinheit = naehrstoff.Value * MengeInStandardEinheit / STANDARD_GESAMTGEWICHT;
                }
            }
            // Runs after the loop so that setBE takes its difference from the bread units of the
            // newly imported amounts. The input must contain GKB, or a KeyNotFoundException is
            // thrown.
            setBE(naehrstoffe["GKB"] * MengeInStandardEinheit / STANDARD_GESAMTGEWICHT);
            // GJZB is read as kJ per 100 g, scaled to the total weight, converted from KiloJoule
            // into the current EnergieEinheit, and then passed to setEnergie. The input must
            // contain GJZB.
            setEnergie(EnergieEinheit.aus(KiloJoule.Instanz, naehrstoffe["GJZB"] * MengeInStandardEinheit / STANDARD_GESAMTGEWICHT));
            // Puts back the saved mode once all amounts, BE and energy are set.
            BerechnungsModus = modus;
        }


        /// <summary>
        /// Erstellt den Naehrstoffbaum für diese Naehrstoffmenge.
        /// </summary>
        private void baumAufbauen()
        {
            // One lookup table supplies the data for every node; each index into it throws if the
            // data source lacks that ID.
            Dictionary<string, NaehrstoffDaten> alleNaehrstoffeDaten = NaehrstoffDatenFabrik.Instanz.getAlleInhaltsstoffe();
            
            // Order matters throughout this method: each node's parent is fetched through
            // this[...], so a parent must be registered before its children, as ZKZB is before ZK.
            this["ZW"] = new TELROBEX.ALLEVIO.Lib.NaehrstoffRechner.Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["ZW"], this, 1, 1);

            this["ZKZB"] = new EnergiereicherBESummenNaehrstoff(alleNaehrstoffeDaten["ZKZB"], this, ENERGIEWERT_EIWEIS, BE_PRO_GRAMM); // Die Energie und BE von ZKZE wird von seinen Kindern berechnet.

            // FC hangs under ZF as a plain node with both numeric arguments set to 0, unlike most
            // plain nodes here, which use 1 and 1.
            this["ZF"] = new EnergiereicherSummenNaehrstoff(alleNaehrstoffeDaten["ZF"], this, ENERGIEWERT_FETT);
            this["FC"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["FC"], this, 0, 0);

            // EP sits under ZE in the same way FC sits under ZF; the derived entry EH further down
            // reads and writes EP.
            this["ZE"] = new EnergiereicherSummenNaehrstoff(alleNaehrstoffeDaten["ZE"], this, ENERGIEWERT_EIWEIS);
            this["EP"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["EP"], this, 0, 0);

            // ZA and ZO are leaves directly under the root, each with its own energy factor.
            this["ZA"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["ZA"], this, ENERGIEWERT_ALKOHOL);
            this["ZO"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["ZO"], this, ENERGIEWERT_ORGANISCHE_SAEUREN);

            this["ZM"] = new SummenNaehrstoff(alleNaehrstoffeDaten["ZM"], this); // Die Energie von ZM wird von seinen Kindern berechnet.

            // ZV and SK group nodes without shared energy; SK holds all the derived
            // SpezialNaehrstoff entries created at the end of this method.
            this["ZV"] = new GruppierungsNaehrstoffBehaelter(alleNaehrstoffeDaten["ZV"], this); // Keine gemeinsame Energie.
            this["SK"] = new GruppierungsNaehrstoffBehaelter(alleNaehrstoffeDaten["SK"], this); // Keine gemeinsame Energie.

            // The casts to INaehrstoffBehaelter throw InvalidCastException if a parent was built
            // as a plain nutrient, so only container types may appear in the parent position.
            this["ZK"] = new EnergiereicherBESummenNaehrstoff(alleNaehrstoffeDaten["ZK"], (INaehrstoffBehaelter)this["ZKZB"], ENERGIEWERT_EIWEIS, BE_PRO_GRAMM);
            // ZB is built as a selection container with the fibre factor; its two children KBNC
            // and KBNW are coupled containers holding the single fibre leaves.
            this["ZB"] = new AuswahlNaehrstoffBehaelter(alleNaehrstoffeDaten["ZB"], (INaehrstoffBehaelter)this["ZKZB"], ENERGIEWERT_BALLASTSTOFFE);

            // KPON sits under ZKZB as a plain node next to ZK and ZB.
            this["KPON"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["KPON"], (INaehrstoffBehaelter)this["ZKZB"], 1, 1);

            // KA groups sugar alcohols with the sugar-alcohol factor and a BE factor; its children
            // are created below once KA is registered.
            this["KA"] = new EnergiereicherBESummenNaehrstoff(alleNaehrstoffeDaten["KA"], (INaehrstoffBehaelter)this["ZK"], ENERGIEWERT_ZUCKERALKOHOLE, BE_PRO_GRAMM);

            this["KMD"] = new EnergiereicherBESummenNaehrstoff(alleNaehrstoffeDaten["KMD"], (INaehrstoffBehaelter)this["ZK"], ENERGIEWERT_EIWEIS, BE_PRO_GRAMM); // Energie und BE wird den Kindern berechnet.
            this["KP"] = new EnergiereicherBESummenNaehrstoff(alleNaehrstoffeDaten["KP"], (INaehrstoffBehaelter)this["ZK"], ENERGIEWERT_EIWEIS, BE_PRO_GRAMM); // Die Energie wird aus dem Detail abgeleitet.
            this["KPOR"] = new Naehrstoffe.EnergiereicherBENaehrstoff(alleNaehrstoffeDaten["KPOR"], (INaehrstoffBehaelter)this["ZK"], ENERGIEWERT_EIWEIS, BE_PRO_GRAMM);
            // KAM is the only child of KA built without a BE factor; its siblings KAS and KAX
            // carry BE_PRO_GRAMM.
            this["KAM"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["KAM"], (INaehrstoffBehaelter)this["KA"], ENERGIEWERT_ZUCKERALKOHOLE);
            this["KAS"] = new Naehrstoffe.EnergiereicherBENaehrstoff(alleNaehrstoffeDaten["KAS"], (INaehrstoffBehaelter)this["KA"], ENERGIEWERT_ZUCKERALKOHOLE, BE_PRO_GRAMM);
            this["KAX"] = new Naehrstoffe.EnergiereicherBENaehrstoff(alleNaehrstoffeDaten["KAX"], (INaehrstoffBehaelter)this["KA"], ENERGIEWERT_ZUCKERALKOHOLE, BE_PRO_GRAMM);

            // KM and KD are containers under KMD, and their leaves follow right after them so each
            // parent exists first.
            this["KM"] = new EnergiereicherBESummenNaehrstoff(alleNaehrstoffeDaten["KM"], (INaehrstoffBehaelter)this["KMD"], ENERGIEWERT_EIWEIS, BE_PRO_GRAMM);
            this["KD"] = new EnergiereicherBESummenNaehrstoff(alleNaehrstoffeDaten["KD"], (INaehrstoffBehaelter)this["KMD"], ENERGIEWERT_EIWEIS, BE_PRO_GRAMM);

            this["KMT"] = new Naehrstoffe.EnergiereicherBENaehrstoff(alleNaehrstoffeDaten["KMT"], (INaehrstoffBehaelter)this["KM"], ENERGIEWERT_EIWEIS, BE_PRO_GRAMM);
            this["KMF"] = new Naehrstoffe.EnergiereicherBENaehrstoff(alleNaehrstoffeDaten["KMF"], (INaehrstoffBehaelter)this["KM"], ENERGIEWERT_EIWEIS, BE_PRO_GRAMM);
            this["KMG"] = new Naehrstoffe.EnergiereicherBENaehrstoff(alleNaehrstoffeDaten["KMG"], (INaehrstoffBehaelter)this["KM"], ENERGIEWERT_EIWEIS, BE_PRO_GRAMM);

            this["KDS"] = new Naehrstoffe.EnergiereicherBENaehrstoff(alleNaehrstoffeDaten["KDS"], (INaehrstoffBehaelter)this["KD"], ENERGIEWERT_EIWEIS, BE_PRO_GRAMM);
            this["KDM"] = new Naehrstoffe.EnergiereicherBENaehrstoff(alleNaehrstoffeDaten["KDM"], (INaehrstoffBehaelter)this["KD"], ENERGIEWERT_EIWEIS, BE_PRO_GRAMM);
            this["KDL"] = new Naehrstoffe.EnergiereicherBENaehrstoff(alleNaehrstoffeDaten["KDL"], (INaehrstoffBehaelter)this["KD"], ENERGIEWERT_EIWEIS, BE_PRO_GRAMM);

            // KPG and KPS are the two leaves under KP.
            this["KPG"] = new Naehrstoffe.EnergiereicherBENaehrstoff(alleNaehrstoffeDaten["KPG"], (INaehrstoffBehaelter)this["KP"], ENERGIEWERT_EIWEIS, BE_PRO_GRAMM); // Energie wird von Kind übernommen
            this["KPS"] = new Naehrstoffe.EnergiereicherBENaehrstoff(alleNaehrstoffeDaten["KPS"], (INaehrstoffBehaelter)this["KP"], ENERGIEWERT_EIWEIS, BE_PRO_GRAMM);


            // Fat subtree: FSUP holds the containers FS, FU and FP, while FG sits directly under
            // ZF beside FSUP.
            this["FSUP"] = new EnergiereicherSummenNaehrstoff(alleNaehrstoffeDaten["FSUP"], (INaehrstoffBehaelter)this["ZF"], ENERGIEWERT_FETT);
            this["FG"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["FG"], (INaehrstoffBehaelter)this["ZF"], ENERGIEWERT_FETT);

            // FS, FU and FP are summing containers that take their values from the fatty-acid
            // leaves created below.
            this["FS"] = new EnergiereicherSummenNaehrstoff(alleNaehrstoffeDaten["FS"], (INaehrstoffBehaelter)this["FSUP"], ENERGIEWERT_FETT); // Energie wird aus Detdail abgeleitet
            this["FU"] = new EnergiereicherSummenNaehrstoff(alleNaehrstoffeDaten["FU"], (INaehrstoffBehaelter)this["FSUP"], ENERGIEWERT_FETT);
            this["FP"] = new EnergiereicherSummenNaehrstoff(alleNaehrstoffeDaten["FP"], (INaehrstoffBehaelter)this["FSUP"], ENERGIEWERT_FETT);

            // FK and FM are nested containers under FS; FS also gets nine leaves directly, from
            // F120 to F240.
            this["FK"] = new EnergiereicherSummenNaehrstoff(alleNaehrstoffeDaten["FK"], (INaehrstoffBehaelter)this["FS"], ENERGIEWERT_FETT); // Energie wird aus Detail abgeleitet
            this["FM"] = new EnergiereicherSummenNaehrstoff(alleNaehrstoffeDaten["FM"], (INaehrstoffBehaelter)this["FS"], ENERGIEWERT_FETT);

            this["F120"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F120"], (INaehrstoffBehaelter)this["FS"], ENERGIEWERT_FETT);
            this["F140"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F140"], (INaehrstoffBehaelter)this["FS"], ENERGIEWERT_FETT);
            this["F150"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F150"], (INaehrstoffBehaelter)this["FS"], ENERGIEWERT_FETT);
            this["F160"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F160"], (INaehrstoffBehaelter)this["FS"], ENERGIEWERT_FETT);
            this["F170"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F170"], (INaehrstoffBehaelter)this["FS"], ENERGIEWERT_FETT);
            this["F180"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F180"], (INaehrstoffBehaelter)this["FS"], ENERGIEWERT_FETT);
            this["F200"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F200"], (INaehrstoffBehaelter)this["FS"], ENERGIEWERT_FETT);
            this["F220"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F220"], (INaehrstoffBehaelter)this["FS"], ENERGIEWERT_FETT);
            this["F240"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F240"], (INaehrstoffBehaelter)this["FS"], ENERGIEWERT_FETT);


            // FK and FM each get two leaves; these four are the only fatty-acid leaves the derived
            // sum FL leaves out.
            this["F40"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F40"], (INaehrstoffBehaelter)this["FK"], ENERGIEWERT_FETT);
            this["F60"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F60"], (INaehrstoffBehaelter)this["FK"], ENERGIEWERT_FETT);

            this["F80"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F80"], (INaehrstoffBehaelter)this["FM"], ENERGIEWERT_FETT);
            this["F100"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F100"], (INaehrstoffBehaelter)this["FM"], ENERGIEWERT_FETT);

            // Eight leaves under FU.
            this["F141"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F141"], (INaehrstoffBehaelter)this["FU"], ENERGIEWERT_FETT);
            this["F151"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F151"], (INaehrstoffBehaelter)this["FU"], ENERGIEWERT_FETT);
            this["F161"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F161"], (INaehrstoffBehaelter)this["FU"], ENERGIEWERT_FETT);
            this["F171"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F171"], (INaehrstoffBehaelter)this["FU"], ENERGIEWERT_FETT);
            this["F181"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F181"], (INaehrstoffBehaelter)this["FU"], ENERGIEWERT_FETT);
            this["F201"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F201"], (INaehrstoffBehaelter)this["FU"], ENERGIEWERT_FETT);
            this["F221"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F221"], (INaehrstoffBehaelter)this["FU"], ENERGIEWERT_FETT);
            this["F241"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F241"], (INaehrstoffBehaelter)this["FU"], ENERGIEWERT_FETT);

            // Fifteen leaves under FP; the derived entries FO3, FO6, FDHEP, PF182, PF183 and QF182
            // read only leaves from this group.
            this["F162"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F162"], (INaehrstoffBehaelter)this["FP"], ENERGIEWERT_FETT);
            this["F164"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F164"], (INaehrstoffBehaelter)this["FP"], ENERGIEWERT_FETT);
            this["F182"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F182"], (INaehrstoffBehaelter)this["FP"], ENERGIEWERT_FETT);
            this["F183"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F183"], (INaehrstoffBehaelter)this["FP"], ENERGIEWERT_FETT);
            this["F184"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F184"], (INaehrstoffBehaelter)this["FP"], ENERGIEWERT_FETT);
            this["F193"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F193"], (INaehrstoffBehaelter)this["FP"], ENERGIEWERT_FETT);
            this["F202"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F202"], (INaehrstoffBehaelter)this["FP"], ENERGIEWERT_FETT);
            this["F203"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F203"], (INaehrstoffBehaelter)this["FP"], ENERGIEWERT_FETT);
            this["F204"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F204"], (INaehrstoffBehaelter)this["FP"], ENERGIEWERT_FETT);
            this["F205"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F205"], (INaehrstoffBehaelter)this["FP"], ENERGIEWERT_FETT);
            this["F222"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F222"], (INaehrstoffBehaelter)this["FP"], ENERGIEWERT_FETT);
            this["F223"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F223"], (INaehrstoffBehaelter)this["FP"], ENERGIEWERT_FETT);
            this["F224"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F224"], (INaehrstoffBehaelter)this["FP"], ENERGIEWERT_FETT);
            this["F225"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F225"], (INaehrstoffBehaelter)this["FP"], ENERGIEWERT_FETT);
            this["F226"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["F226"], (INaehrstoffBehaelter)this["FP"], ENERGIEWERT_FETT);


            // Protein subtree: EEA and ENA under ZE, with twelve and six amino-acid leaves
            // respectively, all using the protein factor.
            this["EEA"] = new EnergiereicherSummenNaehrstoff(alleNaehrstoffeDaten["EEA"], (INaehrstoffBehaelter)this["ZE"], ENERGIEWERT_EIWEIS);
            this["ENA"] = new EnergiereicherSummenNaehrstoff(alleNaehrstoffeDaten["ENA"], (INaehrstoffBehaelter)this["ZE"], ENERGIEWERT_EIWEIS);

            this["EILE"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["EILE"], (INaehrstoffBehaelter)this["EEA"], ENERGIEWERT_EIWEIS);
            this["ELEU"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["ELEU"], (INaehrstoffBehaelter)this["EEA"], ENERGIEWERT_EIWEIS);
            this["ELYS"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["ELYS"], (INaehrstoffBehaelter)this["EEA"], ENERGIEWERT_EIWEIS);
            this["EMET"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["EMET"], (INaehrstoffBehaelter)this["EEA"], ENERGIEWERT_EIWEIS);
            this["ECYS"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["ECYS"], (INaehrstoffBehaelter)this["EEA"], ENERGIEWERT_EIWEIS);
            this["EPHE"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["EPHE"], (INaehrstoffBehaelter)this["EEA"], ENERGIEWERT_EIWEIS);
            this["ETYR"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["ETYR"], (INaehrstoffBehaelter)this["EEA"], ENERGIEWERT_EIWEIS);
            this["ETHR"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["ETHR"], (INaehrstoffBehaelter)this["EEA"], ENERGIEWERT_EIWEIS);
            this["ETRP"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["ETRP"], (INaehrstoffBehaelter)this["EEA"], ENERGIEWERT_EIWEIS);
            this["EVAL"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["EVAL"], (INaehrstoffBehaelter)this["EEA"], ENERGIEWERT_EIWEIS);
            this["EARG"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["EARG"], (INaehrstoffBehaelter)this["EEA"], ENERGIEWERT_EIWEIS);
            this["EHIS"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["EHIS"], (INaehrstoffBehaelter)this["EEA"], ENERGIEWERT_EIWEIS);

            this["EALA"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["EALA"], (INaehrstoffBehaelter)this["ENA"], ENERGIEWERT_EIWEIS);
            this["EASP"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["EASP"], (INaehrstoffBehaelter)this["ENA"], ENERGIEWERT_EIWEIS);
            this["EGLU"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["EGLU"], (INaehrstoffBehaelter)this["ENA"], ENERGIEWERT_EIWEIS);
            this["EGLY"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["EGLY"], (INaehrstoffBehaelter)this["ENA"], ENERGIEWERT_EIWEIS);
            this["EPRO"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["EPRO"], (INaehrstoffBehaelter)this["ENA"], ENERGIEWERT_EIWEIS);
            this["ESER"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["ESER"], (INaehrstoffBehaelter)this["ENA"], ENERGIEWERT_EIWEIS);


            // KBNC and KBNW take the fibre factor; they hold five and two fibre leaves
            // respectively.
            this["KBNC"] = new GekoppelterNaehrstoffBehaelter(alleNaehrstoffeDaten["KBNC"], (INaehrstoffBehaelter)this["ZB"], ENERGIEWERT_BALLASTSTOFFE);
            this["KBNW"] = new GekoppelterNaehrstoffBehaelter(alleNaehrstoffeDaten["KBNW"], (INaehrstoffBehaelter)this["ZB"], ENERGIEWERT_BALLASTSTOFFE);

            this["KBP"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["KBP"], (INaehrstoffBehaelter)this["KBNC"], ENERGIEWERT_BALLASTSTOFFE);
            this["KBH"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["KBH"], (INaehrstoffBehaelter)this["KBNC"], ENERGIEWERT_BALLASTSTOFFE);
            this["KBU"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["KBU"], (INaehrstoffBehaelter)this["KBNC"], ENERGIEWERT_BALLASTSTOFFE);
            this["KBC"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["KBC"], (INaehrstoffBehaelter)this["KBNC"], ENERGIEWERT_BALLASTSTOFFE);
            this["KBL"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["KBL"], (INaehrstoffBehaelter)this["KBNC"], ENERGIEWERT_BALLASTSTOFFE);

            this["KBW"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["KBW"], (INaehrstoffBehaelter)this["KBNW"], ENERGIEWERT_BALLASTSTOFFE);
            this["KBN"] = new EnergiereicherNaehrstoff(alleNaehrstoffeDaten["KBN"], (INaehrstoffBehaelter)this["KBNW"], ENERGIEWERT_BALLASTSTOFFE);


            // Mineral subtree: seven plain leaves directly under ZM, plus the container MSPE with
            // seven more.
            this["MCA"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["MCA"], (INaehrstoffBehaelter)this["ZM"], 1, 1);
            this["MCL"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["MCL"], (INaehrstoffBehaelter)this["ZM"], 1, 1);
            this["MK"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["MK"], (INaehrstoffBehaelter)this["ZM"], 1, 1);
            this["MMG"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["MMG"], (INaehrstoffBehaelter)this["ZM"], 1, 1);
            this["MNA"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["MNA"], (INaehrstoffBehaelter)this["ZM"], 1, 1);
            this["MP"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["MP"], (INaehrstoffBehaelter)this["ZM"], 1, 1);
            this["MS"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["MS"], (INaehrstoffBehaelter)this["ZM"], 1, 1);

            // MSPE is the only fully specified container in the tree.
            this["MSPE"] = new VollSpezifizierterNaehrstoffBehaelter(alleNaehrstoffeDaten["MSPE"], (INaehrstoffBehaelter)this["ZM"]);

            this["MFE"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["MFE"], (INaehrstoffBehaelter)this["MSPE"], 1, 1);
            this["MF"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["MF"], (INaehrstoffBehaelter)this["MSPE"], 1, 1);
            this["MJ"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["MJ"], (INaehrstoffBehaelter)this["MSPE"], 1, 1);
            this["MCU"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["MCU"], (INaehrstoffBehaelter)this["MSPE"], 1, 1);
            this["MMN"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["MMN"], (INaehrstoffBehaelter)this["MSPE"], 1, 1);
            this["MSE"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["MSE"], (INaehrstoffBehaelter)this["MSPE"], 1, 1);
            this["MZN"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["MZN"], (INaehrstoffBehaelter)this["MSPE"], 1, 1);


            // Vitamin subtree under ZV; VA and VE are sums, while most other vitamins are plain
            // leaves directly under ZV.
            this["VA"] = new SummenNaehrstoff(alleNaehrstoffeDaten["VA"], (INaehrstoffBehaelter)this["ZV"]);

            // VAC differs from its sibling VAR only in its first numeric argument, 1/6 instead of
            // 1.
            this["VAR"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["VAR"], (INaehrstoffBehaelter)this["VA"], 1, 1); // muss Menge1 sein, wegen flexiblen Berechnungsmodi, kein umrechnungsfaktor.
            this["VAC"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["VAC"], (INaehrstoffBehaelter)this["VA"], 1 / 6d, 1);
            this["VD"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["VD"], (INaehrstoffBehaelter)this["ZV"], 1, 1);
            this["VE"] = new SummenNaehrstoff(alleNaehrstoffeDaten["VE"], (INaehrstoffBehaelter)this["ZV"]);

            this["VEAT"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["VEAT"], (INaehrstoffBehaelter)this["VE"], 1, 1);
            this["VK"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["VK"], (INaehrstoffBehaelter)this["ZV"], 1, 1);
            this["VB1"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["VB1"], (INaehrstoffBehaelter)this["ZV"], 1, 1);
            this["VB2"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["VB2"], (INaehrstoffBehaelter)this["ZV"], 1, 1);

            // VB3A sums VB3 and the derived entry ETRP2, which mirrors ETRP from the protein
            // subtree.
            this["VB3A"] = new SummenNaehrstoff(alleNaehrstoffeDaten["VB3A"], (INaehrstoffBehaelter)this["ZV"]);
            this["VB3"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["VB3"], (INaehrstoffBehaelter)this["VB3A"], 1, 1);

            // Captured by the getter below and kept alive by that closure, so it holds the last
            // value read across calls for the lifetime of this object.
            double oldETRPValue = 0;
            // Built from ETRP's data but stored under the key ETRP2, so the ETRP leaf under EEA
            // keeps its own entry.
            this["ETRP2"] = new Naehrstoffe.SpezialNaehrstoff(alleNaehrstoffeDaten["ETRP"], (INaehrstoffBehaelter)this["VB3A"],
                () =>
                {   // Beim Aufruf des Getters
                    // Converts the ETRP amount into this entry's unit on every read.
                    double newETRPValue = this["ETRP2"].Einheit.aus(this["ETRP"].Einheit, this["ETRP"].Menge);
                    // VB3A is recomputed only when the value has changed since the last read. The
                    // captured value starts at 0, so the first read with a nonzero ETRP triggers a
                    // recompute, while a zero ETRP does not.
                    if (oldETRPValue != newETRPValue)
                    {
                        oldETRPValue = newETRPValue;
                        ((SummenNaehrstoff)this["VB3A"]).mengeNeuberechnen();
                    }
                    return newETRPValue;
                },
                (double wert) =>
                { // Beim Aufruf des Setters
                    this["ETRP"].Menge = this["ETRP"].Einheit.aus(this["ETRP"].Einheit, wert);
                }, 100 / 6d, 1);
            // The remaining B vitamins and VC are plain leaves under ZV.
            this["VB5"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["VB5"], (INaehrstoffBehaelter)this["ZV"], 1, 1);
            this["VB6"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["VB6"], (INaehrstoffBehaelter)this["ZV"], 1, 1);
            this["VB7"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["VB7"], (INaehrstoffBehaelter)this["ZV"], 1, 1);
            this["VB9G"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["VB9G"], (INaehrstoffBehaelter)this["ZV"], 1, 1);
            this["VB12"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["VB12"], (INaehrstoffBehaelter)this["ZV"], 1, 1);
            this["VC"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["VC"], (INaehrstoffBehaelter)this["ZV"], 1, 1);

            // Korrigierte Energie in kcal. Wird bei normalen Lebensmitteln mit der unkorrigierten Energie identisch sein.
            this["GCALZB"] = new Naehrstoffe.SpezialNaehrstoff(alleNaehrstoffeDaten["GCALZB"], (INaehrstoffBehaelter)this["SK"],
                () =>
                {
                    // Reads the root's total energy, including the unspecified share, converted
                    // into this entry's unit.
                    return this["GCALZB"].Einheit.aus(EnergieEinheit, Energie);
                },
                (double wert) =>
                {
                    // Writing converts back into the root's unit and goes through setEnergie, so
                    // only the unspecified share changes and the nutrient amounts stay as they
                    // are.
                    setEnergie(EnergieEinheit.aus(this["GCALZB"].Einheit, wert));
                },
                1, 1);

            // Korrigierte Energie in kcal abzüglich der Energie aus Ballaststoffen.
            this["GCAL"] = new Naehrstoffe.SpezialNaehrstoff(alleNaehrstoffeDaten["GCAL"], (INaehrstoffBehaelter)this["SK"],
                () =>
                {
                    // Total energy minus ZB's energy, both converted into this entry's unit.
                    return this["GCAL"].Einheit.aus(EnergieEinheit, Energie) - this["GCAL"].Einheit.aus(this["ZB"].EnergieEinheit, this["ZB"].Energie);
                },
                (double wert) =>
                {
                    // Adds ZB's energy back before setEnergie, so a read after a write returns the
                    // written value: writing 200 with ZB at 8 sets the total to 208, and reading
                    // gives 208 − 8 = 200.
                    setEnergie(EnergieEinheit.aus(this["GCAL"].Einheit, wert) + EnergieEinheit.aus(this["ZB"].EnergieEinheit, this["ZB"].Energie));
                },
                1, 1);

            // Korrigierte Energie in kJ. Wird bei normalen Lebensmitteln mit der unkorrigierten Energie identisch sein.
            this["GJZB"] = new Naehrstoffe.SpezialNaehrstoff(alleNaehrstoffeDaten["GJZB"], (INaehrstoffBehaelter)this["SK"],
                () =>
                {
                    // Same as GCALZB, but read in this entry's own unit.
                    return this["GJZB"].Einheit.aus(EnergieEinheit, Energie);
                },
                (double wert) =>
                {
                    // Also changes only the unspecified energy share.
                    setEnergie(EnergieEinheit.aus(this["GJZB"].Einheit, wert));
                },
                1, 1);

            // Korrigierte Energie in kJ abzüglich der Energie aus Ballaststoffen.
            this["GJ"] = new Naehrstoffe.SpezialNaehrstoff(alleNaehrstoffeDaten["GJ"], (INaehrstoffBehaelter)this["SK"],
                () =>
                {
                    // Same subtraction of ZB's energy as in GCAL.
                    return this["GJ"].Einheit.aus(EnergieEinheit, Energie) - this["GJ"].Einheit.aus(this["ZB"].EnergieEinheit, this["ZB"].Energie);
                },
                (double wert) =>
                {
                    // ZB's energy is added back, so writing and then reading returns the same
                    // value as long as the tree does not change in between.
                    setEnergie(EnergieEinheit.aus(this["GJ"].Einheit, wert) + EnergieEinheit.aus(this["ZB"].EnergieEinheit, this["ZB"].Energie));
                },
                1, 1);

            // Ratio of FP to FS, both converted to grams, so their units may differ. It is 0 when
            // FS's amount is exactly 0; this entry is built without a setter.
            this["GFPS"] = new Naehrstoffe.SpezialNaehrstoff(alleNaehrstoffeDaten["GFPS"], (INaehrstoffBehaelter)this["SK"],
                () =>
                {
                    return this["FS"].Menge == 0 ? 0 : Gramm.Instanz.aus(this["FP"].Einheit, this["FP"].Menge) / Gramm.Instanz.aus(this["FS"].Einheit, this["FS"].Menge);
                }, 1, 1);
            this["GKB"] = new Naehrstoffe.SpezialNaehrstoff(alleNaehrstoffeDaten["GKB"], (INaehrstoffBehaelter)this["SK"],
                () =>
                {
                    // Reads the root's total BE, including the unspecified share.
                    return this.Broteinheiten;
                },
                (double wert) =>
                {
                    // Goes through setBE, so importNaehrstoffe and this setter both change only
                    // the unspecified BE share.
                    setBE(wert);
                }, 1, 1);
            this["GMKO"] = new Naehrstoffe.EinfacherNaehrstoff(alleNaehrstoffeDaten["GMKO"], (INaehrstoffBehaelter)this["SK"], 1, 1); // GMKO hat derzeit noch keine Funktion in ALLEVIO.

            // Kochsalz, einmal aus Natrium und einmal aus Chlorid abgeleitet.
            this["GMKOB"] = new Naehrstoffe.SpezialNaehrstoff(alleNaehrstoffeDaten["GMKOB"], (INaehrstoffBehaelter)this["SK"],
                () => // Der kleinere der beiden Werte
                {
                    // Converts MNA and MCL into this entry's unit, multiplies each by its own
                    // constant, and returns the smaller product.
                    return Math.Min(this["GMKOB"].Einheit.aus(this["MNA"].Einheit, this["MNA"].Menge) * 2.5434782608695654, this["GMKOB"].Einheit.aus(this["MCL"].Einheit, this["MCL"].Menge) * 1.647887323943662);
                }, 1, 1);
            this["GMKOV"] = new Naehrstoffe.SpezialNaehrstoff(alleNaehrstoffeDaten["GMKOV"], (INaehrstoffBehaelter)this["SK"],
                () => // Kochsalz aus dem Natrium abgeleitet.
                {
                    // MNA converted into this entry's unit and multiplied by 2.5.
                    return this["GMKOV"].Einheit.aus(this["MNA"].Einheit, this["MNA"].Menge) * 2.5;
                },
                (double value) =>
                {
                    // The exact inverse of the getter: writing 1 in GMKOV's unit stores 0.4,
                    // converted into MNA's unit, in MNA, so reading back gives 1.
                    this["MNA"].Menge = this["MNA"].Einheit.aus(this["GMKOV"].Einheit, value) / 2.5;
                }, 1, 1);

            this["EH"] = new Naehrstoffe.SpezialNaehrstoff(alleNaehrstoffeDaten["EH"], (INaehrstoffBehaelter)this["SK"],
                () =>
                {
                    // EP converted into this entry's unit and tripled.
                    return this["EH"].Einheit.aus(this["EP"].Einheit, this["EP"].Menge) * 3;
                },
                (double value) =>
                {
                    // Divides by 3 after conversion, so writing 6 stores 2 in EP (in EP's unit)
                    // and reading returns 6 again.
                    this["EP"].Menge = this["EP"].Einheit.aus(this["EH"].Einheit, value) / 3;
                }, 1, 1);


            this["FL"] = new Naehrstoffe.SpezialNaehrstoff(alleNaehrstoffeDaten["FL"], (INaehrstoffBehaelter)this["SK"],
                () =>
                {
                    // Sums thirty-two fatty-acid leaves, each converted into FL's unit: all leaves
                    // of FS, FU and FP except the four under FK and FM.
                    return this["FL"].Einheit.aus(this["F120"].Einheit, this["F120"].Menge)
                        + this["FL"].Einheit.aus(this["F140"].Einheit, this["F140"].Menge)
                        + this["FL"].Einheit.aus(this["F141"].Einheit, this["F141"].Menge)
                        + this["FL"].Einheit.aus(this["F150"].Einheit, this["F150"].Menge)
                        + this["FL"].Einheit.aus(this["F151"].Einheit, this["F151"].Menge)
                        + this["FL"].Einheit.aus(this["F160"].Einheit, this["F160"].Menge)
                        + this["FL"].Einheit.aus(this["F161"].Einheit, this["F161"].Menge)
                        + this["FL"].Einheit.aus(this["F162"].Einheit, this["F162"].Menge)
                        + this["FL"].Einheit.aus(this["F164"].Einheit, this["F164"].Menge)
                        + this["FL"].Einheit.aus(this["F170"].Einheit, this["F170"].Menge)
                        + this["FL"].Einheit.aus(this["F171"].Einheit, this["F171"].Menge)
                        + this["FL"].Einheit.aus(this["F180"].Einheit, this["F180"].Menge)
                        + this["FL"].Einheit.aus(this["F181"].Einheit, this["F181"].Menge)
                        + this["FL"].Einheit.aus(this["F182"].Einheit, this["F182"].Menge)
                        + this["FL"].Einheit.aus(this["F183"].Einheit, this["F183"].Menge)
                        + this["FL"].Einheit.aus(this["F184"].Einheit, this["F184"].Menge)
                        + this["FL"].Einheit.aus(this["F193"].Einheit, this["F193"].Menge)
                        + this["FL"].Einheit.aus(this["F200"].Einheit, this["F200"].Menge)
                        + this["FL"].Einheit.aus(this["F201"].Einheit, this["F201"].Menge)
                        + this["FL"].Einheit.aus(this["F202"].Einheit, this["F202"].Menge)
                        + this["FL"].Einheit.aus(this["F203"].Einheit, this["F203"].Menge)
                        + this["FL"].Einheit.aus(this["F204"].Einheit, this["F204"].Menge)
                        + this["FL"].Einheit.aus(this["F205"].Einheit, this["F205"].Menge)
                        + this["FL"].Einheit.aus(this["F220"].Einheit, this["F220"].Menge)
                        + this["FL"].Einheit.aus(this["F221"].Einheit, this["F221"].Menge)
                        + this["FL"].Einheit.aus(this["F222"].Einheit, this["F222"].Menge)
                        + this["FL"].Einheit.aus(this["F223"].Einheit, this["F223"].Menge)
                        + this["FL"].Einheit.aus(this["F224"].Einheit, this["F224"].Menge)
                        + this["FL"].Einheit.aus(this["F225"].Einheit, this["F225"].Menge)
                        + this["FL"].Einheit.aus(this["F226"].Einheit, this["F226"].Menge)
                        + this["FL"].Einheit.aus(this["F240"].Einheit, this["F240"].Menge)
                        + this["FL"].Einheit.aus(this["F241"].Einheit, this["F241"].Menge);
                }, 1, 1);
            this["FO3"] = new Naehrstoffe.SpezialNaehrstoff(alleNaehrstoffeDaten["FO3"], (INaehrstoffBehaelter)this["SK"],
                () =>
                {
                    // Sums five FP leaves: F183, F184, F205, F225 and F226.
                    return this["FO3"].Einheit.aus(this["F183"].Einheit, this["F183"].Menge)
                        + this["FO3"].Einheit.aus(this["F184"].Einheit, this["F184"].Menge)
                        + this["FO3"].Einheit.aus(this["F205"].Einheit, this["F205"].Menge)
                        + this["FO3"].Einheit.aus(this["F225"].Einheit, this["F225"].Menge)
                        + this["FO3"].Einheit.aus(this["F226"].Einheit, this["F226"].Menge);
                }, 1, 1);
            this["FO6"] = new Naehrstoffe.SpezialNaehrstoff(alleNaehrstoffeDaten["FO6"], (INaehrstoffBehaelter)this["SK"],
                () =>
                {
                    // Sums seven other FP leaves; none of them appears in FO3.
                    return this["FO6"].Einheit.aus(this["F182"].Einheit, this["F182"].Menge)
                        + this["FO6"].Einheit.aus(this["F202"].Einheit, this["F202"].Menge)
                        + this["FO6"].Einheit.aus(this["F203"].Einheit, this["F203"].Menge)
                        + this["FO6"].Einheit.aus(this["F204"].Einheit, this["F204"].Menge)
                        + this["FO6"].Einheit.aus(this["F222"].Einheit, this["F222"].Menge)
                        + this["FO6"].Einheit.aus(this["F223"].Einheit, this["F223"].Menge)
                        + this["FO6"].Einheit.aus(this["F224"].Einheit, this["F224"].Menge);
                }, 1, 1);
            this["FDHEP"] = new Naehrstoffe.SpezialNaehrstoff(alleNaehrstoffeDaten["FDHEP"], (INaehrstoffBehaelter)this["SK"],
                () =>
                {
                    // F205 and F226 are both also part of FO3, so this value never exceeds FO3 as
                    // long as the amounts are not negative.
                    return this["FDHEP"].Einheit.aus(this["F205"].Einheit, this["F205"].Menge)
                        + this["FDHEP"].Einheit.aus(this["F226"].Einheit, this["F226"].Menge);
                }, 1, 1);

            this["PE"] = new Naehrstoffe.SpezialNaehrstoff(alleNaehrstoffeDaten["PE"], (INaehrstoffBehaelter)this["SK"],
                () =>
                {
                    // Share of total energy in percent, with both sides converted to Joule so that
                    // different units compare correctly: 400 kJ of protein in a 2000 kJ total
                    // gives 20. Any total that is not positive, including one pushed below zero by
                    // a negative unspecified share, gives 0.
                    return this.Energie > 0 ? Joule.Instanz.aus(this["ZE"].EnergieEinheit, this["ZE"].Energie) / Joule.Instanz.aus(this.EnergieEinheit, this.Energie) * STANDARD_GESAMTGEWICHT : 0;
                }, 1, 1);
            this["PF"] = new Naehrstoffe.SpezialNaehrstoff(alleNaehrstoffeDaten["PF"], (INaehrstoffBehaelter)this["SK"],
                () =>
                {
                    return this.Energie > 0 ? Joule.Instanz.aus(this["ZF"].EnergieEinheit, this["ZF"].Energie) / Joule.Instanz.aus(this.EnergieEinheit, this.Energie) * STANDARD_GESAMTGEWICHT : 0;
                }, 1, 1);
            this["PKB"] = new Naehrstoffe.SpezialNaehrstoff(alleNaehrstoffeDaten["PKB"], (INaehrstoffBehaelter)this["SK"],
                () =>
                {
                    // Adds ZB's energy to ZK's before dividing, unlike PK, which uses ZK alone.
                    return this.Energie > 0 ? (Joule.Instanz.aus(this["ZK"].EnergieEinheit, this["ZK"].Energie) + Joule.Instanz.aus(this["ZB"].EnergieEinheit, this["ZB"].Energie)) / Joule.Instanz.aus(this.EnergieEinheit, this.Energie) * STANDARD_GESAMTGEWICHT : 0;
                }, 1, 1);
            this["PK"] = new Naehrstoffe.SpezialNaehrstoff(alleNaehrstoffeDaten["PK"], (INaehrstoffBehaelter)this["SK"],
                () =>
                {
                    return this.Energie > 0 ? Joule.Instanz.aus(this["ZK"].EnergieEinheit, this["ZK"].Energie) / Joule.Instanz.aus(this.EnergieEinheit, this.Energie) * STANDARD_GESAMTGEWICHT : 0;
                }, 1, 1);
            this["PB"] = new Naehrstoffe.SpezialNaehrstoff(alleNaehrstoffeDaten["PB"], (INaehrstoffBehaelter)this["SK"],
                () =>
                {
                    // Same pattern as PE, using ZB's energy.
                    return this.Energie > 0 ? Joule.Instanz.aus(this["ZB"].EnergieEinheit, this["ZB"].Energie) / Joule.Instanz.aus(this.EnergieEinheit, this.Energie) * STANDARD_GESAMTGEWICHT : 0;
                }, 1, 1);
            this["PFP"] = new Naehrstoffe.SpezialNaehrstoff(alleNaehrstoffeDaten["PFP"], (INaehrstoffBehaelter)this["SK"],
                () =>
                {
                    // The PF… entries give each fat group's share of total energy the same way.
                    return this.Energie > 0 ? Joule.Instanz.aus(this["FP"].EnergieEinheit, this["FP"].Energie) / Joule.Instanz.aus(this.EnergieEinheit, this.Energie) * STANDARD_GESAMTGEWICHT : 0;
                }, 1, 1);
            this["PFU"] = new Naehrstoffe.SpezialNaehrstoff(alleNaehrstoffeDaten["PFU"], (INaehrstoffBehaelter)this["SK"],
                () =>
                {
                    return this.Energie > 0 ? Joule.Instanz.aus(this["FU"].EnergieEinheit, this["FU"].Energie) / Joule.Instanz.aus(this.EnergieEinheit, this.Energie) * STANDARD_GESAMTGEWICHT : 0;
                }, 1, 1);
            this["PFS"] = new Naehrstoffe.SpezialNaehrstoff(alleNaehrstoffeDaten["PFS"], (INaehrstoffBehaelter)this["SK"],
                () =>
                {
                    return this.Energie > 0 ? Joule.Instanz.aus(this["FS"].EnergieEinheit, this["FS"].Energie) / Joule.Instanz.aus(this.EnergieEinheit, this.Energie) * STANDARD_GESAMTGEWICHT : 0;
                }, 1, 1);
                this["PF182"] = new Naehrstoffe.SpezialNaehrstoff(alleNaehrstoffeDaten["PF182"], (INaehrstoffBehaelter)this["SK"],
                () =>
                {
                    // Single-leaf shares work the same way, using the energy of F182 and F183.
                    return this.Energie > 0 ? Joule.Instanz.aus(this["F182"].EnergieEinheit, this["F182"].Energie) / Joule.Instanz.aus(this.EnergieEinheit, this.Energie) * STANDARD_GESAMTGEWICHT : 0;
                }, 1, 1);
                this["PF183"] = new Naehrstoffe.SpezialNaehrstoff(alleNaehrstoffeDaten["PF183"], (INaehrstoffBehaelter)this["SK"],
                () =>
                {
                    return this.Energie > 0 ? Joule.Instanz.aus(this["F183"].EnergieEinheit, this["F183"].Energie) / Joule.Instanz.aus(this.EnergieEinheit, this.Energie) * STANDARD_GESAMTGEWICHT : 0;
                }, 1, 1);
                this["QF182"] = new Naehrstoffe.SpezialNaehrstoff(alleNaehrstoffeDaten["QF182"], (INaehrstoffBehaelter)this["SK"],
                () =>
                {
                    // A gram ratio, not an energy share: F182 divided by F183. It is 0 when F183's
                    // amount is zero or negative, whereas GFPS falls back to 0 only when the
                    // divisor is exactly 0.
                    return this["F183"].Menge > 0 ? Gramm.Instanz.aus(this["F182"].Einheit, this["F182"].Menge) / Gramm.Instanz.aus(this["F183"].Einheit, this["F183"].Menge) : 0;
                }, 1, 1);
            this["PKM"] = new Naehrstoffe.SpezialNaehrstoff(alleNaehrstoffeDaten["PKM"], (INaehrstoffBehaelter)this["SK"],
                () =>
                {
                    // The PK… entries give each carbohydrate node's share of total energy, again
                    // with both sides in Joule.
                    return this.Energie > 0 ? Joule.Instanz.aus(this["KM"].EnergieEinheit, this["KM"].Energie) / Joule.Instanz.aus(this.EnergieEinheit, this.Energie) * STANDARD_GESAMTGEWICHT : 0;
                }, 1, 1);
            this["PKMD"] = new Naehrstoffe.SpezialNaehrstoff(alleNaehrstoffeDaten["PKMD"], (INaehrstoffBehaelter)this["SK"],
                () =>
                {
                    return this.Energie > 0 ? Joule.Instanz.aus(this["KMD"].EnergieEinheit, this["KMD"].Energie) / Joule.Instanz.aus(this.EnergieEinheit, this.Energie) * STANDARD_GESAMTGEWICHT : 0;
                }, 1, 1);
            this["PKD"] = new Naehrstoffe.SpezialNaehrstoff(alleNaehrstoffeDaten["PKD"], (INaehrstoffBehaelter)this["SK"],
                () =>
                {
                    return this.Energie > 0 ? Joule.Instanz.aus(this["KD"].EnergieEinheit, this["KD"].Energie) / Joule.Instanz.aus(this.EnergieEinheit, this.Energie) * STANDARD_GESAMTGEWICHT : 0;
                }, 1, 1);
            this["PKDS"] = new Naehrstoffe.SpezialNaehrstoff(alleNaehrstoffeDaten["PKDS"], (INaehrstoffBehaelter)this["SK"],
                () =>
                {
                    // PKDS is the last derived entry; any new entry must be registered after every
                    // node its lambdas read, and under a container such as SK.
                    return this.Energie > 0 ? Joule.Instanz.aus(this["KDS"].EnergieEinheit, this["KDS"].Energie) / Joule.Instanz.aus(this.EnergieEinheit, this.Energie) * STANDARD_GESAMTGEWICHT : 0;
                }, 1, 1);
        }
    }
}

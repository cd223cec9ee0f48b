#pragma warning disable 1591

namespace TELROBEX.ALLEVIO.Lib {
    #region Using Directives

    using System.ComponentModel;

    #endregion

    public partial class InhaltsstoffRow : INotifyPropertyChanged {

        /// <summary>
        ///Represents the property for FG.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? FG {
            // Returns the backing field as stored. It stays null until something assigns FG, which
            // matches the DefaultValue(null) attribute above.
            get {
                return this._FG;
            }
            // There is no range check, so negative numbers, zero, infinity and NaN are all stored
            // as given.
            set {
                // The field is written before the call below, so a listener that reads FG back
                // sees the new value. Swapping the two lines would expose the old one.
                this._FG = value;
                // The literal must equal the property name exactly. Renaming FG without changing
                // this string would leave listeners that match on the name without updates.
                this.NotifyPropertyChanged("FG");
            }
        }
        
        /// <summary>
        ///Represents the property for FK.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? FK {
            // ReadOnly(true) only marks FK as read-only for designers and property grids that
            // honour the attribute. Code can still use this getter and the public setter.
            get {
                return this._FK;
            }
            // For example, assigning FK = 2.5 twice in a row stores 2.5 both times and makes two
            // NotifyPropertyChanged calls, because no equality test guards the call.
            set {
                this._FK = value;
                // This runs even when FK is set to null, so clearing a value is reported the same
                // way as changing it.
                this.NotifyPropertyChanged("FK");
            }
        }
        
        /// <summary>
        ///Represents the property for FL.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? FL {
            // Reading FL has no side effects and makes no notification call; only the setter does.
            get {
                return this._FL;
            }
            set {
                // Assigning null returns FL to the value named by DefaultValue(null), which
                // designers honouring the attribute treat as not modified.
                this._FL = value;
                this.NotifyPropertyChanged("FL");
            }
        }
        
        /// <summary>
        ///Represents the property for FM.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? FM {
            // Callers must handle null before doing arithmetic. FM + 1 gives null when FM is null,
            // while FM.GetValueOrDefault() + 1 gives 1.
            get {
                return this._FM;
            }
            set {
                // A NaN is stored unchanged. Because NaN never equals itself, a caller that
                // compares FM with a saved copy of FM will always see a difference.
                this._FM = value;
                this.NotifyPropertyChanged("FM");
            }
        }
        
        /// <summary>
        ///Represents the property for GKB.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? GKB {
            // The getter does no rounding or unit conversion; it returns exactly the double last
            // assigned.
            get {
                return this._GKB;
            }
            set {
                this._GKB = value;
                // Only the name "GKB" is passed, not the old or new value, so anything reacting to
                // it has to read GKB again.
                this.NotifyPropertyChanged("GKB");
            }
        }
        
        /// <summary>
        ///Represents the property for KA.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? KA {
            get {
                return this._KA;
            }
            // Setting KA from code works despite ReadOnly(true), because that attribute neither
            // hides the setter nor makes it throw.
            set {
                this._KA = value;
                // If NotifyPropertyChanged throws, KA already holds the new value, since the
                // assignment above has completed.
                this.NotifyPropertyChanged("KA");
            }
        }
        
        /// <summary>
        ///Represents the property for KAM.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? KAM {
            // Lifted comparisons treat null specially. KAM > 0 is false when KAM is null, and so
            // is KAM <= 0.
            get {
                return this._KAM;
            }
            set {
                // Setting KAM touches only its own field. No other property changes and no other
                // name is reported.
                this._KAM = value;
                this.NotifyPropertyChanged("KAM");
            }
        }
        
        /// <summary>
        ///Represents the property for KAS.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? KAS {
            // KAS is an independent value; its getter reads no other field of the row.
            get {
                return this._KAS;
            }
            set {
                this._KAS = value;
                // The setter does not return until this call returns, so any work done there
                // happens inside the assignment to KAS.
                this.NotifyPropertyChanged("KAS");
            }
        }
        
        /// <summary>
        ///Represents the property for KAX.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? KAX {
            // Until KAX is assigned it reads as null, not 0. Code that needs a number can use KAX
            // ?? 0.
            get {
                return this._KAX;
            }
            set {
                // Positive and negative infinity are accepted and stored like any other double.
                this._KAX = value;
                this.NotifyPropertyChanged("KAX");
            }
        }
        
        /// <summary>
        ///Represents the property for KBC.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? KBC {
            // The getter for KBC returns the backing field directly and computes nothing.
            get {
                return this._KBC;
            }
            set {
                this._KBC = value;
                // The literal is matched by text, so "KBC" and "kbc" are different names to a
                // listener comparing ordinally.
                this.NotifyPropertyChanged("KBC");
            }
        }
        
        /// <summary>
        ///Represents the property for KBH.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? KBH {
            // Reading KBH twice without an assignment in between yields the same value, since only
            // the setter writes the field.
            get {
                return this._KBH;
            }
            set {
                // Negative zero is stored as given. It compares equal to 0.0, so an equality check
                // cannot tell the two apart.
                this._KBH = value;
                this.NotifyPropertyChanged("KBH");
            }
        }
        
        /// <summary>
        ///Represents the property for KBL.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? KBL {
            // ReadOnly(true) and DefaultValue(null) are metadata that designers read through
            // reflection; neither affects what this getter returns.
            get {
                return this._KBL;
            }
            set {
                this._KBL = value;
                // If code reached through this call assigns KBL again, the setter runs again
                // inside itself and makes a nested call with the same name.
                this.NotifyPropertyChanged("KBL");
            }
        }
        
        /// <summary>
        ///Represents the property for KBN.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? KBN {
            // A null KBN cannot be converted directly to a double: (double)KBN throws
            // InvalidOperationException when it is null.
            get {
                return this._KBN;
            }
            set {
                // No other state is checked before storing, so KBN can be set in any order
                // relative to the other properties.
                this._KBN = value;
                this.NotifyPropertyChanged("KBN");
            }
        }
        
        /// <summary>
        ///Represents the property for KBP.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? KBP {
            // KBP returns null or a double; it never substitutes a default number.
            get {
                return this._KBP;
            }
            set {
                this._KBP = value;
                // One assignment to KBP makes exactly one call here, whether the value went from
                // null to a number, from a number to null, or stayed the same.
                this.NotifyPropertyChanged("KBP");
            }
        }
        
        /// <summary>
        ///Represents the property for KBU.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? KBU {
            // Reading KBU does not make a NotifyPropertyChanged call, so it is safe to read from
            // inside code that such a call reaches.
            get {
                return this._KBU;
            }
            set {
                // For example, after KBU = 1.0 and then KBU = null, the field holds null and
                // NotifyPropertyChanged has been called twice with "KBU".
                this._KBU = value;
                this.NotifyPropertyChanged("KBU");
            }
        }
        
        /// <summary>
        ///Represents the property for KBW.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? KBW {
            // KBW reflects only the last assignment; earlier values are not kept.
            get {
                return this._KBW;
            }
            set {
                this._KBW = value;
                // The name passed must match the property because listeners that use it to find
                // the property by reflection look up exactly this text.
                this.NotifyPropertyChanged("KBW");
            }
        }
        
        /// <summary>
        ///Represents the property for KD.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? KD {
            // The getter for KD returns the field exactly as stored, with no check and no
            // conversion.
            get {
                return this._KD;
            }
            set {
                // KD accepts any double, including values outside whatever range the data is meant
                // to have, because the setter does no validation.
                this._KD = value;
                this.NotifyPropertyChanged("KD");
            }
        }
        
        /// <summary>
        ///Represents the property for KDL.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? KDL {
            // Summing nullable values spreads null. KDL + KDM is null if either one is unset.
            get {
                return this._KDL;
            }
            set {
                this._KDL = value;
                // The call comes after the store, so a handler that recomputes a total from KDL
                // reads the updated number.
                this.NotifyPropertyChanged("KDL");
            }
        }
        
        /// <summary>
        ///Represents the property for KDM.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? KDM {
            // Nothing in the getter caches a value, so KDM always returns the current contents of
            // its field.
            get {
                return this._KDM;
            }
            set {
                this._KDM = value;
                this.NotifyPropertyChanged("KDM");
            }
        }
        
        /// <summary>
        ///Represents the property for KDS.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? KDS {
            // KDS starts as null like every other property here.
            get {
                return this._KDS;
            }
            set {
                this._KDS = value;
                // The string is fixed at compile time; it has to be changed by hand if KDS is ever
                // renamed.
                this.NotifyPropertyChanged("KDS");
            }
        }
        
        /// <summary>
        ///Represents the property for KM.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? KM {
            // Comparing KM == null is true only while no number is stored.
            get {
                return this._KM;
            }
            set {
                // Assigning the same number already stored still overwrites the field and still
                // reaches the call below.
                this._KM = value;
                this.NotifyPropertyChanged("KM");
            }
        }
        
        /// <summary>
        ///Represents the property for KMD.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? KMD {
            // KMD returns a nullable value, so code that formats it has to choose what to show for
            // null.
            get {
                return this._KMD;
            }
            set {
                this._KMD = value;
                this.NotifyPropertyChanged("KMD");
            }
        }
        
        /// <summary>
        ///Represents the property for KMF.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? KMF {
            // For example, with KMF = 3 and KMG = null, KMF + KMG is null while
            // KMF.GetValueOrDefault() + KMG.GetValueOrDefault() is 3.
            get {
                return this._KMF;
            }
            set {
                this._KMF = value;
                this.NotifyPropertyChanged("KMF");
            }
        }
        
        /// <summary>
        ///Represents the property for KMG.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? KMG {
            // The getter for KMG is pure: it neither changes state nor calls anything.
            get {
                return this._KMG;
            }
            set {
                this._KMG = value;
                // Only "KMG" is reported. A value derived from KMG elsewhere gets no separate call
                // from this setter.
                this.NotifyPropertyChanged("KMG");
            }
        }
        
        /// <summary>
        ///Represents the property for KMT.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? KMT {
            // KMT follows the same pattern: it is null until set and returns exactly what was
            // stored.
            get {
                return this._KMT;
            }
            set {
                this._KMT = value;
                this.NotifyPropertyChanged("KMT");
            }
        }
        
        /// <summary>
        ///Represents the property for KP.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? KP {
            // ReadOnly(true) on KP affects only tools that read the attribute; it does not stop
            // assignment from code.
            get {
                return this._KP;
            }
            set {
                // The new value replaces the old one without comparison, so KP = KP still makes a
                // notification call.
                this._KP = value;
                this.NotifyPropertyChanged("KP");
            }
        }
        
        /// <summary>
        ///Represents the property for KPG.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? KPG {
            // Checking KPG.HasValue is how a caller tells "not set" apart from a stored zero.
            get {
                return this._KPG;
            }
            set {
                this._KPG = value;
                this.NotifyPropertyChanged("KPG");
            }
        }
        
        /// <summary>
        ///Represents the property for KPON.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? KPON {
            // The getter for KPON returns its field as stored; it reads nothing else.
            get {
                return this._KPON;
            }
            set {
                this._KPON = value;
                // The literal "KPON" is the only thing a listener gets, so names must stay unique
                // within the row for listeners to tell properties apart.
                this.NotifyPropertyChanged("KPON");
            }
        }
        
        /// <summary>
        ///Represents the property for KPOR.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? KPOR {
            // A KPOR of 0 and an unset KPOR are different states: 0 has HasValue true, null has
            // HasValue false.
            get {
                return this._KPOR;
            }
            set {
                this._KPOR = value;
                this.NotifyPropertyChanged("KPOR");
            }
        }
        
        /// <summary>
        ///Represents the property for KPS.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? KPS {
            // The getter for KPS returns its backing field directly, with no conversion.
            get {
                return this._KPS;
            }
            set {
                // Assigning double.NaN stores NaN, and KPS.HasValue is then true.
                this._KPS = value;
                this.NotifyPropertyChanged("KPS");
            }
        }
        
        /// <summary>
        ///Represents the property for ZO.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? ZO {
            // ZO is read directly from its field; nothing recomputes it.
            get {
                return this._ZO;
            }
            set {
                this._ZO = value;
                // An exception raised by this call leaves ZO holding the new value, since the
                // field was written first.
                this.NotifyPropertyChanged("ZO");
            }
        }
        
        /// <summary>
        ///Represents the property for EALA.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? EALA {
            // EALA is null until set; DefaultValue(null) tells designers that null is its reset
            // state.
            get {
                return this._EALA;
            }
            set {
                // No normalisation happens here, so 1e300 or -1e-300 is kept exactly as passed.
                this._EALA = value;
                this.NotifyPropertyChanged("EALA");
            }
        }
        
        /// <summary>
        ///Represents the property for EARG.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? EARG {
            // Reading EARG is side-effect free and may be repeated freely.
            get {
                return this._EARG;
            }
            set {
                this._EARG = value;
                // This setter makes one call with "EARG" per assignment and reports no other name.
                this.NotifyPropertyChanged("EARG");
            }
        }
        
        /// <summary>
        ///Represents the property for EASP.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? EASP {
            // EASP returns a double?, so callers that need a plain double use EASP.Value only
            // after checking HasValue.
            get {
                return this._EASP;
            }
            set {
                this._EASP = value;
                this.NotifyPropertyChanged("EASP");
            }
        }
        
        /// <summary>
        ///Represents the property for ECYS.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? ECYS {
            // The getter for ECYS returns its field unchanged.
            get {
                return this._ECYS;
            }
            set {
                this._ECYS = value;
                // Store-then-call order holds here as in every setter of the row, so a handler
                // sees ECYS already updated.
                this.NotifyPropertyChanged("ECYS");
            }
        }
        
        /// <summary>
        ///Represents the property for EEA.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? EEA {
            // Like the others, EEA has no logic beyond reading its field.
            get {
                return this._EEA;
            }
            set {
                this._EEA = value;
                this.NotifyPropertyChanged("EEA");
            }
        }
        
        /// <summary>
        ///Represents the property for EGLU.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? EGLU {
            // EGLU > EGLY is false whenever either side is null, because lifted comparisons return
            // false on null.
            get {
                return this._EGLU;
            }
            set {
                this._EGLU = value;
                this.NotifyPropertyChanged("EGLU");
            }
        }
        
        /// <summary>
        ///Represents the property for EGLY.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? EGLY {
            // EGLY reads only its own field.
            get {
                return this._EGLY;
            }
            set {
                this._EGLY = value;
                this.NotifyPropertyChanged("EGLY");
            }
        }
        
        /// <summary>
        ///Represents the property for EH.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? EH {
            // EH returns the last stored value, or null if it was never assigned or was cleared.
            get {
                return this._EH;
            }
            set {
                this._EH = value;
                // The call passes "EH" even when the value assigned is identical to the one
                // already stored.
                this.NotifyPropertyChanged("EH");
            }
        }
        
        /// <summary>
        ///Represents the property for EHIS.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? EHIS {
            // The getter for EHIS returns the field without conversion.
            get {
                return this._EHIS;
            }
            set {
                this._EHIS = value;
                this.NotifyPropertyChanged("EHIS");
            }
        }
        
        /// <summary>
        ///Represents the property for EILE.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? EILE {
            // Reading EILE never makes a notification call.
            get {
                return this._EILE;
            }
            set {
                this._EILE = value;
                this.NotifyPropertyChanged("EILE");
            }
        }
        
        /// <summary>
        ///Represents the property for ELEU.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? ELEU {
            // ELEU is null by default, as DefaultValue(null) declares.
            get {
                return this._ELEU;
            }
            set {
                this._ELEU = value;
                this.NotifyPropertyChanged("ELEU");
            }
        }
        
        /// <summary>
        ///Represents the property for ELYS.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? ELYS {
            // ELYS returns exactly the double most recently assigned.
            get {
                return this._ELYS;
            }
            set {
                this._ELYS = value;
                this.NotifyPropertyChanged("ELYS");
            }
        }
        
        /// <summary>
        ///Represents the property for EMET.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? EMET {
            // EMET returns a double?; callers need a null check before converting it to double.
            get {
                return this._EMET;
            }
            set {
                this._EMET = value;
                this.NotifyPropertyChanged("EMET");
            }
        }
        
        /// <summary>
        ///Represents the property for ENA.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? ENA {
            // The getter for ENA returns its field, with nothing computed.
            get {
                return this._ENA;
            }
            set {
                this._ENA = value;
                this.NotifyPropertyChanged("ENA");
            }
        }
        
        /// <summary>
        ///Represents the property for EP.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? EP {
            // EP is independent of the row's other values; setting them leaves EP unchanged.
            get {
                return this._EP;
            }
            set {
                // Any double is accepted here, since this setter has no guard clause.
                this._EP = value;
                this.NotifyPropertyChanged("EP");
            }
        }
        
        /// <summary>
        ///Represents the property for EPHE.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? EPHE {
            // EPHE returns its field directly.
            get {
                return this._EPHE;
            }
            set {
                this._EPHE = value;
                this.NotifyPropertyChanged("EPHE");
            }
        }
        
        /// <summary>
        ///Represents the property for EPRO.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? EPRO {
            // EPRO is null until assigned.
            get {
                return this._EPRO;
            }
            set {
                this._EPRO = value;
                this.NotifyPropertyChanged("EPRO");
            }
        }
        
        /// <summary>
        ///Represents the property for ESER.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? ESER {
            // ESER returns the stored value as is.
            get {
                return this._ESER;
            }
            set {
                this._ESER = value;
                this.NotifyPropertyChanged("ESER");
            }
        }
        
        /// <summary>
        ///Represents the property for ETHR.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? ETHR {
            // ETHR reads only its own field.
            get {
                return this._ETHR;
            }
            set {
                this._ETHR = value;
                this.NotifyPropertyChanged("ETHR");
            }
        }
        
        /// <summary>
        ///Represents the property for ETRP.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? ETRP {
            // ETRP returns the last value written by its setter.
            get {
                return this._ETRP;
            }
            set {
                this._ETRP = value;
                this.NotifyPropertyChanged("ETRP");
            }
        }
        
        /// <summary>
        ///Represents the property for ETYR.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? ETYR {
            // The getter for ETYR returns its field unchanged.
            get {
                return this._ETYR;
            }
            set {
                this._ETYR = value;
                this.NotifyPropertyChanged("ETYR");
            }
        }
        
        /// <summary>
        ///Represents the property for EVAL.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? EVAL {
            // EVAL returns null until set, like the rest.
            get {
                return this._EVAL;
            }
            set {
                this._EVAL = value;
                this.NotifyPropertyChanged("EVAL");
            }
        }
        
        /// <summary>
        ///Represents the property for FDHEP.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? FDHEP {
            // FDHEP returns its field with no processing.
            get {
                return this._FDHEP;
            }
            set {
                this._FDHEP = value;
                // The literal matches the property name "FDHEP" exactly, letter for letter, as
                // every call in the row must.
                this.NotifyPropertyChanged("FDHEP");
            }
        }
        
        /// <summary>
        ///Represents the property for PE.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? PE {
            // PE starts as null.
            get {
                return this._PE;
            }
            set {
                this._PE = value;
                this.NotifyPropertyChanged("PE");
            }
        }
        
        /// <summary>
        ///Represents the property for PF.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? PF {
            // PF is a separate property from PFP, PFU, PFS, PF182 and PF183, each with its own
            // field and its own name in the call.
            get {
                return this._PF;
            }
            set {
                this._PF = value;
                this.NotifyPropertyChanged("PF");
            }
        }
        
        /// <summary>
        ///Represents the property for PKB.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? PKB {
            // PKB returns its field directly.
            get {
                return this._PKB;
            }
            set {
                this._PKB = value;
                this.NotifyPropertyChanged("PKB");
            }
        }
        
        /// <summary>
        ///Represents the property for PK.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? PK {
            // PK returns the stored value or null.
            get {
                return this._PK;
            }
            set {
                this._PK = value;
                this.NotifyPropertyChanged("PK");
            }
        }
        
        /// <summary>
        ///Represents the property for PB.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? PB {
            // PB reads only its own field.
            get {
                return this._PB;
            }
            set {
                this._PB = value;
                this.NotifyPropertyChanged("PB");
            }
        }
        
        /// <summary>
        ///Represents the property for PKDS.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? PKDS {
            // The getter for PKDS returns its field without conversion.
            get {
                return this._PKDS;
            }
            set {
                this._PKDS = value;
                this.NotifyPropertyChanged("PKDS");
            }
        }
        
        /// <summary>
        ///Represents the property for PKM.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? PKM {
            // PKM returns exactly what was last assigned.
            get {
                return this._PKM;
            }
            set {
                this._PKM = value;
                this.NotifyPropertyChanged("PKM");
            }
        }
        
        /// <summary>
        ///Represents the property for PKD.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? PKD {
            // PKD starts as null until set.
            get {
                return this._PKD;
            }
            set {
                this._PKD = value;
                this.NotifyPropertyChanged("PKD");
            }
        }
        
        /// <summary>
        ///Represents the property for PKMD.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? PKMD {
            // PKMD returns its field without processing.
            get {
                return this._PKMD;
            }
            set {
                this._PKMD = value;
                this.NotifyPropertyChanged("PKMD");
            }
        }
        
        /// <summary>
        ///Represents the property for PFP.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? PFP {
            // PFP reads only its own field.
            get {
                return this._PFP;
            }
            set {
                this._PFP = value;
                this.NotifyPropertyChanged("PFP");
            }
        }
        
        /// <summary>
        ///Represents the property for PFU.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? PFU {
            // PFU returns the stored value or null.
            get {
                return this._PFU;
            }
            set {
                this._PFU = value;
                this.NotifyPropertyChanged("PFU");
            }
        }
        
        /// <summary>
        ///Represents the property for PFS.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? PFS {
            // The getter for PFS returns its field as stored.
            get {
                return this._PFS;
            }
            set {
                this._PFS = value;
                this.NotifyPropertyChanged("PFS");
            }
        }
        
        /// <summary>
        ///Represents the property for PF182.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? PF182 {
            // PF182 and PF183 have separate fields, so setting one never changes the other.
            get {
                return this._PF182;
            }
            set {
                this._PF182 = value;
                this.NotifyPropertyChanged("PF182");
            }
        }
        
        /// <summary>
        ///Represents the property for PF183.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? PF183 {
            // PF183 starts as null until set.
            get {
                return this._PF183;
            }
            set {
                this._PF183 = value;
                this.NotifyPropertyChanged("PF183");
            }
        }
        
        /// <summary>
        ///Represents the property for QF182.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? QF182 {
            // QF182 is separate from PF182, with its own field and its own name in the call.
            get {
                return this._QF182;
            }
            set {
                this._QF182 = value;
                this.NotifyPropertyChanged("QF182");
            }
        }
        
        /// <summary>
        ///Represents the property for GMKOV.
        ///</summary>
        [global::System.ComponentModel.ReadOnly(true)]
        [global::System.ComponentModel.DefaultValue(null)]
        public double? GMKOV {
            // GMKOV reads its own field like every other getter in the row.
            get {
                return this._GMKOV;
            }
            set {
                this._GMKOV = value;
                // To add a property, copy this pattern: nullable field, both attributes,
                // assignment first, then a call whose literal matches the new name.
                this.NotifyPropertyChanged("GMKOV");
            }
        }
    }
}
#pragma warning restore 1591

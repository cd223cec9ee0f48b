#pragma warning disable 1591

namespace TELROBEX.ALLEVIO.Lib {
    
    
    [global::System.Serializable()]
    public partial class InhaltsstoffRow : global::System.ComponentModel.INotifyPropertyChanged {
        private global::System.ComponentModel.PropertyChangedEventHandler propertyChanged;
        
        private double? _GCAL;
        private double? _GJ;
        private double? _GCALZB;
        private double? _GJZB;
        private double? _ZE;
        private double? _ZF;
        private double? _FO3;
        private double? _FO6;
        private double? _ZKZB;
        private double? _ZK;
        private double? _ZB;
        private double? _ZA;
        private double? _VA;
        private double? _VAR;
        private double? _VAC;
        private double? _VD;
        private double? _VE;
        private double? _VEAT;
        private double? _VK;
        private double? _VB1;
        private double? _VB2;
        private double? _VB3A;
        private double? _VB3;
        private double? _VB6;
        private double? _VB9G;
        private double? _VB5;
        private double? _VB7;
        private double? _VB12;
        private double? _VC;
        private double? _ZW;
        private double? _MNA;
        private double? _MCL;
        private double? _GMKO;
        private double? _MK;
        private double? _MCA;
        private double? _MP;
        private double? _MMG;
        private double? _MFE;
        private double? _MJ;
        private double? _MF;
        private double? _MSE;
        private double? _MZN;
        private double? _MCU;
        private double? _MMN;
        private double? _MS;
        private double? _ZM;
        private double? _FP;
        private double? _FSUP;
        private double? _FS;
        private double? _FU;
        private double? _GFPS;
        private double? _F100;
        private double? _F120;
        private double? _F140;
        private double? _F141;
        private double? _F150;
        private double? _F151;
        private double? _F160;
        private double? _F161;
        private double? _F162;
        private double? _F164;
        private double? _F170;
        private double? _F171;
        private double? _F180;
        private double? _F181;
        private double? _F182;
        private double? _F183;
        private double? _F184;
        private double? _F193;
        private double? _F200;
        private double? _F201;
        private double? _F202;
        private double? _F203;
        private double? _F204;
        private double? _F205;
        private double? _F220;
        private double? _F221;
        private double? _F222;
        private double? _F223;
        private double? _F224;
        private double? _F225;
        private double? _F226;
        private double? _F240;
        private double? _F241;
        private double? _F40;
        private double? _F60;
        private double? _F80;
        private double? _FC;
        private double? _FG;
        private double? _FK;
        private double? _FL;
        private double? _FM;
        private double? _GKB;
        private double? _KA;
        private double? _KAM;
        private double? _KAS;
        private double? _KAX;
        private double? _KBC;
        private double? _KBH;
        private double? _KBL;
        private double? _KBN;
        private double? _KBP;
        private double? _KBU;
        private double? _KBW;
        private double? _KD;
        private double? _KDL;
        private double? _KDM;
        private double? _KDS;
        private double? _KM;
        private double? _KMD;
        private double? _KMF;
        private double? _KMG;
        private double? _KMT;
        private double? _KP;
        private double? _KPG;
        private double? _KPON;
        private double? _KPOR;
        private double? _KPS;
        private double? _ZO;
        private double? _EALA;
        private double? _EARG;
        private double? _EASP;
        private double? _ECYS;
        private double? _EEA;
        private double? _EGLU;
        private double? _EGLY;
        private double? _EH;
        private double? _EHIS;
        private double? _EILE;
        private double? _ELEU;
        private double? _ELYS;
        private double? _EMET;
        private double? _ENA;
        private double? _EP;
        private double? _EPHE;
        private double? _EPRO;
        private double? _ESER;
        private double? _ETHR;
        private double? _ETRP;
        private double? _ETYR;
        private double? _EVAL;
        private double? _FDHEP;
        private double? _PE;
        private double? _PF;
        private double? _PKB;
        private double? _PK;
        private double? _PB;
        private double? _PKDS;
        private double? _PKM;
        private double? _PKD;
        private double? _PKMD;
        private double? _PFP;
        private double? _PFU;
        private double? _PFS;
        private double? _PF182;
        private double? _PF183;
        private double? _QF182;
        private double? _GMKOV;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                global::System.ComponentModel.PropertyChangedEventHandler h = this.propertyChanged;
                global::System.ComponentModel.PropertyChangedEventHandler h1;
                do {
                    h1 = h;
                    global::System.ComponentModel.PropertyChangedEventHandler h2 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(h1, value)));
                    h = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, h2, h1);
                } while (((object)h != (object)h1));
            }
            remove {
                global::System.ComponentModel.PropertyChangedEventHandler h = this.propertyChanged;
                global::System.ComponentModel.PropertyChangedEventHandler h1;
                do {
                    h1 = h;
                    global::System.ComponentModel.PropertyChangedEventHandler h2 = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(h1, value)));
                    h = global::System.Threading.Interlocked.CompareExchange(ref this.propertyChanged, h2, h1);
                } while (((object)h != (object)h1));
            }
        }
        private void NotifyPropertyChanged(string name)
        {
            if ((this.propertyChanged != null))
            {
                this.propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> GCAL {
            get {
                return this._GCAL;
            }
            set
            {
                this._GCAL = value;
                this.NotifyPropertyChanged("GCAL");
            }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> GJ {
            get {
                return this._GJ;
            }
            set
            {
                this._GJ = value;
                this.NotifyPropertyChanged("GJ");
            }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> GCALZB {
            get {
                return this._GCALZB;
            }
            set
            {
                this._GCALZB = value;
                this.NotifyPropertyChanged("GCALZB");
            }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> GJZB {
            get {
                return this._GJZB;
            }
            set
            {
                this._GJZB = value;
                this.NotifyPropertyChanged("GJZB");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> ZE {
            get {
                return this._ZE;
            }
            set {
                this._ZE = value;
                this.NotifyPropertyChanged("ZE");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> ZF {
            get {
                return this._ZF;
            }
            set {
                this._ZF = value;
                this.NotifyPropertyChanged("ZF");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> FO3 {
            get {
                return this._FO3;
            }
            set {
                this._FO3 = value;
                this.NotifyPropertyChanged("FO3");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> FO6 {
            get {
                return this._FO6;
            }
            set {
                this._FO6 = value;
                this.NotifyPropertyChanged("FO6");
            }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> ZKZB {
            get {
                return this._ZKZB;
            }
            set
            {
                this._ZKZB = value;
                this.NotifyPropertyChanged("ZKZB");
            }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> ZK {
            get {
                return this._ZK;
            }
            set {
                this._ZK = value;
                this.NotifyPropertyChanged("ZK");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> ZB {
            get {
                return this._ZB;
            }
            set {
                this._ZB = value;
                this.NotifyPropertyChanged("ZB");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> ZA {
            get {
                return this._ZA;
            }
            set {
                this._ZA = value;
                this.NotifyPropertyChanged("ZA");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> VA {
            get {
                return this._VA;
            }
            set {
                this._VA = value;
                this.NotifyPropertyChanged("VA");
            }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> VAR {
            get {
                return this._VAR;
            }
            set {
                this._VAR = value;
                this.NotifyPropertyChanged("VAR");
            }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> VAC {
            get {
                return this._VAC;
            }
            set {
                this._VAC = value;
                this.NotifyPropertyChanged("VAC");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> VD {
            get {
                return this._VD;
            }
            set {
                this._VD = value;
                this.NotifyPropertyChanged("VD");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> VE {
            get {
                return this._VE;
            }
            set {
                this._VE = value;
                this.NotifyPropertyChanged("VE");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> VEAT {
            get {
                return this._VEAT;
            }
            set {
                this._VEAT = value;
                this.NotifyPropertyChanged("VEAT");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> VK {
            get {
                return this._VK;
            }
            set {
                this._VK = value;
                this.NotifyPropertyChanged("VK");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> VB1 {
            get {
                return this._VB1;
            }
            set {
                this._VB1 = value;
                this.NotifyPropertyChanged("VB1");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> VB2 {
            get {
                return this._VB2;
            }
            set {
                this._VB2 = value;
                this.NotifyPropertyChanged("VB2");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> VB3A {
            get {
                return this._VB3A;
            }
            set {
                this._VB3A = value;
                this.NotifyPropertyChanged("VB3A");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> VB3 {
            get {
                return this._VB3;
            }
            set {
                this._VB3 = value;
                this.NotifyPropertyChanged("VB3");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> VB6 {
            get {
                return this._VB6;
            }
            set {
                this._VB6 = value;
                this.NotifyPropertyChanged("VB6");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> VB9G {
            get {
                return this._VB9G;
            }
            set {
                this._VB9G = value;
                this.NotifyPropertyChanged("VB9G");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> VB5 {
            get {
                return this._VB5;
            }
            set {
                this._VB5 = value;
                this.NotifyPropertyChanged("VB5");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> VB7 {
            get {
                return this._VB7;
            }
            set {
                this._VB7 = value;
                this.NotifyPropertyChanged("VB7");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> VB12 {
            get {
                return this._VB12;
            }
            set {
                this._VB12 = value;
                this.NotifyPropertyChanged("VB12");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> VC {
            get {
                return this._VC;
            }
            set {
                this._VC = value;
                this.NotifyPropertyChanged("VC");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> ZW {
            get {
                return this._ZW;
            }
            set {
                this._ZW = value;
                this.NotifyPropertyChanged("ZW");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> MNA {
            get {
                return this._MNA;
            }
            set {
                this._MNA = value;
                this.NotifyPropertyChanged("MNA");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> MCL {
            get {
                return this._MCL;
            }
            set {
                this._MCL = value;
                this.NotifyPropertyChanged("MCL");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> GMKO {
            get {
                return this._GMKO;
            }
            set {
                this._GMKO = value;
                this.NotifyPropertyChanged("GMKO");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> MK {
            get {
                return this._MK;
            }
            set {
                this._MK = value;
                this.NotifyPropertyChanged("MK");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> MCA {
            get {
                return this._MCA;
            }
            set {
                this._MCA = value;
                this.NotifyPropertyChanged("MCA");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> MP {
            get {
                return this._MP;
            }
            set {
                this._MP = value;
                this.NotifyPropertyChanged("MP");
            }
        }

        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> MMG {
            get {
                return this._MMG;
            }
            set {
                this._MMG = value;
                this.NotifyPropertyChanged("MMG");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> MFE {
            get {
                return this._MFE;
            }
            set {
                this._MFE = value;
                this.NotifyPropertyChanged("MFE");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> MJ {
            get {
                return this._MJ;
            }
            set {
                this._MJ = value;
                this.NotifyPropertyChanged("MJ");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> MF {
            get {
                return this._MF;
            }
            set {
                this._MF = value;
                this.NotifyPropertyChanged("MF");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> MSE {
            get {
                return this._MSE;
            }
            set {
                this._MSE = value;
                this.NotifyPropertyChanged("MSE");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> MZN {
            get {
                return this._MZN;
            }
            set {
                this._MZN = value;
                this.NotifyPropertyChanged("MZN");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> MCU {
            get {
                return this._MCU;
            }
            set {
                this._MCU = value;
                this.NotifyPropertyChanged("MCU");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> MMN {
            get {
                return this._MMN;
            }
            set {
                this._MMN = value;
                this.NotifyPropertyChanged("MMN");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> MS {
            get {
                return this._MS;
            }
            set {
                this._MS = value;
                this.NotifyPropertyChanged("MS");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> ZM {
            get {
                return this._ZM;
            }
            set {
                this._ZM = value;
                this.NotifyPropertyChanged("ZM");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> FP {
            get {
                return this._FP;
            }
            set {
                this._FP = value;
                this.NotifyPropertyChanged("FP");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> FSUP {
            get {
                return this._FSUP;
            }
            set {
                this._FSUP = value;
                this.NotifyPropertyChanged("FSUP");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> FS {
            get {
                return this._FS;
            }
            set {
                this._FS = value;
                this.NotifyPropertyChanged("FS");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> FU {
            get {
                return this._FU;
            }
            set {
                this._FU = value;
                this.NotifyPropertyChanged("FU");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> GFPS {
            get {
                return this._GFPS;
            }
            set {
                this._GFPS = value;
                this.NotifyPropertyChanged("GFPS");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F100 {
            get {
                return this._F100;
            }
            set {
                this._F100 = value;
                this.NotifyPropertyChanged("F100");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F120 {
            get {
                return this._F120;
            }
            set {
                this._F120 = value;
                this.NotifyPropertyChanged("F120");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F140 {
            get {
                return this._F140;
            }
            set {
                this._F140 = value;
                this.NotifyPropertyChanged("F140");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F141 {
            get {
                return this._F141;
            }
            set {
                this._F141 = value;
                this.NotifyPropertyChanged("F141");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F150 {
            get {
                return this._F150;
            }
            set {
                this._F150 = value;
                this.NotifyPropertyChanged("F150");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F151 {
            get {
                return this._F151;
            }
            set {
                this._F151 = value;
                this.NotifyPropertyChanged("F151");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F160 {
            get {
                return this._F160;
            }
            set {
                this._F160 = value;
                this.NotifyPropertyChanged("F160");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F161 {
            get {
                return this._F161;
            }
            set {
                this._F161 = value;
                this.NotifyPropertyChanged("F161");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F162 {
            get {
                return this._F162;
            }
            set {
                this._F162 = value;
                this.NotifyPropertyChanged("F162");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F164 {
            get {
                return this._F164;
            }
            set {
                this._F164 = value;
                this.NotifyPropertyChanged("F164");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F170 {
            get {
                return this._F170;
            }
            set {
                this._F170 = value;
                this.NotifyPropertyChanged("F170");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F171 {
            get {
                return this._F171;
            }
            set {
                this._F171 = value;
                this.NotifyPropertyChanged("F171");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F180 {
            get {
                return this._F180;
            }
            set {
                this._F180 = value;
                this.NotifyPropertyChanged("F180");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F181 {
            get {
                return this._F181;
            }
            set {
                this._F181 = value;
                this.NotifyPropertyChanged("F181");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F182 {
            get {
                return this._F182;
            }
            set {
                this._F182 = value;
                this.NotifyPropertyChanged("F182");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F183 {
            get {
                return this._F183;
            }
            set {
                this._F183 = value;
                this.NotifyPropertyChanged("F183");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F184 {
            get {
                return this._F184;
            }
            set {
                this._F184 = value;
                this.NotifyPropertyChanged("F184");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F193 {
            get {
                return this._F193;
            }
            set {
                this._F193 = value;
                this.NotifyPropertyChanged("F193");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F200 {
            get {
                return this._F200;
            }
            set {
                this._F200 = value;
                this.NotifyPropertyChanged("F200");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F201 {
            get {
                return this._F201;
            }
            set {
                this._F201 = value;
                this.NotifyPropertyChanged("F201");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F202 {
            get {
                return this._F202;
            }
            set {
                this._F202 = value;
                this.NotifyPropertyChanged("F202");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F203 {
            get {
                return this._F203;
            }
            set {
                this._F203 = value;
                this.NotifyPropertyChanged("F203");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F204 {
            get {
                return this._F204;
            }
            set {
                this._F204 = value;
                this.NotifyPropertyChanged("F204");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F205 {
            get {
                return this._F205;
            }
            set {
                this._F205 = value;
                this.NotifyPropertyChanged("F205");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F220 {
            get {
                return this._F220;
            }
            set {
                this._F220 = value;
                this.NotifyPropertyChanged("F220");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F221 {
            get {
                return this._F221;
            }
            set {
                this._F221 = value;
                this.NotifyPropertyChanged("F221");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F222 {
            get {
                return this._F222;
            }
            set {
                this._F222 = value;
                this.NotifyPropertyChanged("F222");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F223 {
            get {
                return this._F223;
            }
            set {
                this._F223 = value;
                this.NotifyPropertyChanged("F223");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F224 {
            get {
                return this._F224;
            }
            set {
                this._F224 = value;
                this.NotifyPropertyChanged("F224");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F225 {
            get {
                return this._F225;
            }
            set {
                this._F225 = value;
                this.NotifyPropertyChanged("F225");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F226 {
            get {
                return this._F226;
            }
            set {
                this._F226 = value;
                this.NotifyPropertyChanged("F226");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F240 {
            get {
                return this._F240;
            }
            set {
                this._F240 = value;
                this.NotifyPropertyChanged("F240");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F241 {
            get {
                return this._F241;
            }
            set {
                this._F241 = value;
                this.NotifyPropertyChanged("F241");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F40 {
            get {
                return this._F40;
            }
            set {
                this._F40 = value;
                this.NotifyPropertyChanged("F40");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F60 {
            get {
                return this._F60;
            }
            set {
                this._F60 = value;
                this.NotifyPropertyChanged("F60");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> F80 {
            get {
                return this._F80;
            }
            set {
                this._F80 = value;
                this.NotifyPropertyChanged("F80");
            }
        }
        
        [global::System.ComponentModel.DefaultValue(null)]
        [global::System.ComponentModel.ReadOnly(true)]
        public global::System.Nullable<double> FC {
            get {
                return this._FC;
            }
            set {
                this._FC = value;
                this.NotifyPropertyChanged("FC");
            }
        }
    }
}
#pragma warning restore 1591

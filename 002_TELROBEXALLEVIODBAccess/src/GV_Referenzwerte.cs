/*
 * Holds one row of the GV_Referenzwerte entity type from the ALLEVIO_SQL_DatabaseModel as an
 * Entity Framework EntityObject. The row has a string key, three Int32 columns, a string Name and
 * a long run of Double columns. Each property keeps a private backing field and wraps every write
 * between ReportPropertyChanging and ReportPropertyChanged. That way a context tracking the
 * instance learns the original value and marks the column modified. CreateGV_Referenzwerte builds
 * a fully populated instance by calling each of these setters in turn, so the two required strings
 * are checked for null at creation. The serialization attributes let the object travel through
 * DataContract and binary serialization, with reference identity preserved.
 */
namespace TELROBEX.ALLEVIO.DB_Access
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="GV_Referenzwerte")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class GV_Referenzwerte : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new GV_Referenzwerte object.
        /// </summary>
        /// <param name="gV_Referenz_ID">Initial value of the GV_Referenz_ID property.</param>
        /// <param name="gV_Bereich_ID">Initial value of the GV_Bereich_ID property.</param>
        /// <param name="dACH_Gruppe_ID">Initial value of the DACH_Gruppe_ID property.</param>
        /// <param name="verpflegung_ID">Initial value of the Verpflegung_ID property.</param>
        /// <param name="pAL">Initial value of the PAL property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="gCAL">Initial value of the GCAL property.</param>
        /// <param name="gJ">Initial value of the GJ property.</param>
        /// <param name="zE">Initial value of the ZE property.</param>
        /// <param name="zF">Initial value of the ZF property.</param>
        /// <param name="zK">Initial value of the ZK property.</param>
        /// <param name="zB">Initial value of the ZB property.</param>
        /// <param name="vE">Initial value of the VE property.</param>
        /// <param name="vB1">Initial value of the VB1 property.</param>
        /// <param name="vB9G">Initial value of the VB9G property.</param>
        /// <param name="vC">Initial value of the VC property.</param>
        /// <param name="mCA">Initial value of the MCA property.</param>
        /// <param name="mMG">Initial value of the MMG property.</param>
        /// <param name="mFE">Initial value of the MFE property.</param>
        /// <param name="fP">Initial value of the FP property.</param>
        /// <param name="fU">Initial value of the FU property.</param>
        /// <param name="fS">Initial value of the FS property.</param>
        /// <param name="f182">Initial value of the F182 property.</param>
        /// <param name="f183">Initial value of the F183 property.</param>
        /// <param name="fC">Initial value of the FC property.</param>
        /// <param name="zA">Initial value of the ZA property.</param>
        /// <param name="vA">Initial value of the VA property.</param>
        /// <param name="vD">Initial value of the VD property.</param>
        /// <param name="vK">Initial value of the VK property.</param>
        /// <param name="vB2">Initial value of the VB2 property.</param>
        /// <param name="vB3A">Initial value of the VB3A property.</param>
        /// <param name="vB6">Initial value of the VB6 property.</param>
        /// <param name="vB5">Initial value of the VB5 property.</param>
        /// <param name="vB7">Initial value of the VB7 property.</param>
        /// <param name="vB12">Initial value of the VB12 property.</param>
        /// <param name="zW">Initial value of the ZW property.</param>
        /// <param name="mNA">Initial value of the MNA property.</param>
        /// <param name="mCL">Initial value of the MCL property.</param>
        /// <param name="mK">Initial value of the MK property.</param>
        /// <param name="mP">Initial value of the MP property.</param>
        /// <param name="mJ">Initial value of the MJ property.</param>
        /// <param name="mF">Initial value of the MF property.</param>
        /// <param name="mZN">Initial value of the MZN property.</param>
        /// <param name="mCU">Initial value of the MCU property.</param>
        /// <param name="mMN">Initial value of the MMN property.</param>
        /// <param name="gCALZB">Initial value of the GCALZB property.</param>
        /// <param name="gJZB">Initial value of the GJZB property.</param>
        /// <param name="zKZB">Initial value of the ZKZB property.</param>
        public static GV_Referenzwerte CreateGV_Referenzwerte(global::System.String gV_Referenz_ID, global::System.Int32 gV_Bereich_ID, global::System.Int32 dACH_Gruppe_ID, global::System.Int32 verpflegung_ID, global::System.Double pAL, global::System.String name, global::System.Double gCAL, global::System.Double gJ, global::System.Double zE, global::System.Double zF, global::System.Double zK, global::System.Double zB, global::System.Double vE, global::System.Double vB1, global::System.Double vB9G, global::System.Double vC, global::System.Double mCA, global::System.Double mMG, global::System.Double mFE, global::System.Double fP, global::System.Double fU, global::System.Double fS, global::System.Double f182, global::System.Double f183, global::System.Double fC, global::System.Double zA, global::System.Double vA, global::System.Double vD, global::System.Double vK, global::System.Double vB2, global::System.Double vB3A, global::System.Double vB6, global::System.Double vB5, global::System.Double vB7, global::System.Double vB12, global::System.Double zW, global::System.Double mNA, global::System.Double mCL, global::System.Double mK, global::System.Double mP, global::System.Double mJ, global::System.Double mF, global::System.Double mZN, global::System.Double mCU, global::System.Double mMN, global::System.Double gCALZB, global::System.Double gJZB, global::System.Double zKZB)
        {
            // Starts from the parameterless constructor, so every field holds its type default
            // (null for the strings, 0 for the numbers) until the assignments below overwrite it.
            // The object is not attached to any context yet, so the notifications raised by these
            // setters are not recorded as modifications.
            GV_Referenzwerte gV_Referenzwerte = new GV_Referenzwerte();
            // The key is assigned first. A null here makes the key setter's SetValidValue call
            // throw a ConstraintException, so the factory fails before any other column is set.
            // That check rejects only null, not other string values.
            gV_Referenzwerte.GV_Referenz_ID = gV_Referenz_ID;
            // The three Int32 identifiers are copied as given. Their setters do no range check, so
            // 0 or negative values are stored unchanged.
            gV_Referenzwerte.GV_Bereich_ID = gV_Bereich_ID;
            gV_Referenzwerte.DACH_Gruppe_ID = dACH_Gruppe_ID;
            gV_Referenzwerte.Verpflegung_ID = verpflegung_ID;
            // Apart from name, the remaining arguments are Double and are assigned in parameter
            // order, which is not alphabetical. A positional caller who swaps two of them, such as
            // zE and zF, still compiles, because both have the same type.
            gV_Referenzwerte.PAL = pAL;
            // Name is the second required string. Passing null throws a ConstraintException from
            // its setter, and the partly filled object is never returned.
            gV_Referenzwerte.Name = name;
            gV_Referenzwerte.GCAL = gCAL;
            gV_Referenzwerte.GJ = gJ;
            gV_Referenzwerte.ZE = zE;
            gV_Referenzwerte.ZF = zF;
            gV_Referenzwerte.ZK = zK;
            gV_Referenzwerte.ZB = zB;
            gV_Referenzwerte.VE = vE;
            gV_Referenzwerte.VB1 = vB1;
            gV_Referenzwerte.VB9G = vB9G;
            gV_Referenzwerte.VC = vC;
            gV_Referenzwerte.MCA = mCA;
            gV_Referenzwerte.MMG = mMG;
            gV_Referenzwerte.MFE = mFE;
            gV_Referenzwerte.FP = fP;
            gV_Referenzwerte.FU = fU;
            gV_Referenzwerte.FS = fS;
            gV_Referenzwerte.F182 = f182;
            gV_Referenzwerte.F183 = f183;
            gV_Referenzwerte.FC = fC;
            gV_Referenzwerte.ZA = zA;
            gV_Referenzwerte.VA = vA;
            gV_Referenzwerte.VD = vD;
            gV_Referenzwerte.VK = vK;
            gV_Referenzwerte.VB2 = vB2;
            gV_Referenzwerte.VB3A = vB3A;
            gV_Referenzwerte.VB6 = vB6;
            gV_Referenzwerte.VB5 = vB5;
            gV_Referenzwerte.VB7 = vB7;
            gV_Referenzwerte.VB12 = vB12;
            gV_Referenzwerte.ZW = zW;
            gV_Referenzwerte.MNA = mNA;
            gV_Referenzwerte.MCL = mCL;
            gV_Referenzwerte.MK = mK;
            gV_Referenzwerte.MP = mP;
            gV_Referenzwerte.MJ = mJ;
            gV_Referenzwerte.MF = mF;
            gV_Referenzwerte.MZN = mZN;
            gV_Referenzwerte.MCU = mCU;
            gV_Referenzwerte.MMN = mMN;
            gV_Referenzwerte.GCALZB = gCALZB;
            gV_Referenzwerte.GJZB = gJZB;
            gV_Referenzwerte.ZKZB = zKZB;
            // The returned instance is detached. It is persisted only after being added to a
            // context and that context saving its changes.
            return gV_Referenzwerte;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String GV_Referenz_ID
        {
            // Reading the key raises no notification and has no effect on change tracking.
            get
            {
                return this._GV_Referenz_ID;
            }
            set
            {
                // Unlike the other setters, this one compares old and new value first, using
                // string equality. Assigning "A" over "A" raises no notifications at all. "a" over
                // "A" counts as a change, because the comparison is ordinal and case-sensitive.
                if (this._GV_Referenz_ID != value)
                {
                    // For an entity already tracked by a context in a state other than Added, the
                    // change tracker refuses a key change at this call with an
                    // InvalidOperationException, and the field below is never written. Detached or
                    // Added entities accept the new key.
                    this.ReportPropertyChanging("GV_Referenz_ID");
                    // The false argument declares the value non-nullable, so null throws a
                    // ConstraintException here. By then the Changing notification has already been
                    // raised, but the field still holds its old value.
                    this._GV_Referenz_ID = StructuralObject.SetValidValue(value, false);
                    // Raised only after the field holds the new value, so PropertyChanged handlers
                    // read the updated key.
                    this.ReportPropertyChanged("GV_Referenz_ID");
                }
            }
        }
        /// <summary>
        /// Binary serialization, enabled by the Serializable attribute, copies fields such as this
        /// one directly and bypasses the setter and its null check.
        /// </summary>
        private global::System.String _GV_Referenz_ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 GV_Bereich_ID
        {
            get
            {
                return this._GV_Bereich_ID;
            }
            // There is no equality guard, so every assignment runs the full notify sequence, even
            // one that keeps the current value. On a tracked entity that flags the column as
            // modified, and it is sent in the next update.
            set
            {
                this.ReportPropertyChanging("GV_Bereich_ID");
                // The Int32 overload of SetValidValue has nothing to check and returns its
                // argument. Any Int32, including 0 and negative numbers, is stored.
                this._GV_Bereich_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("GV_Bereich_ID");
            }
        }
        /// <summary>
        /// Holds 0 when the object is built with the bare constructor rather than the factory.
        /// </summary>
        private global::System.Int32 _GV_Bereich_ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DACH_Gruppe_ID
        {
            get
            {
                return this._DACH_Gruppe_ID;
            }
            set
            {
                // Changing is reported before the write so the tracker can keep the old value as
                // the original. The tracker expects this call and the Changed call for the same
                // name as a pair, in this order.
                this.ReportPropertyChanging("DACH_Gruppe_ID");
                this._DACH_Gruppe_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DACH_Gruppe_ID");
            }
        }
        private global::System.Int32 _DACH_Gruppe_ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Verpflegung_ID
        {
            get
            {
                return this._Verpflegung_ID;
            }
            set
            {
                // Both report calls pass the property name as a string literal, and the change
                // tracker looks the member up by that name. If the property is renamed, these
                // literals must change with it, or tracking for the column breaks.
                this.ReportPropertyChanging("Verpflegung_ID");
                this._Verpflegung_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Verpflegung_ID");
            }
        }
        private global::System.Int32 _Verpflegung_ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double PAL
        {
            get
            {
                return this._PAL;
            }
            // Worked case on a tracked, unchanged entity with PAL at 1.4: assigning 1.6 hands the
            // tracker 1.4 as the original at the Changing call. The setter then stores 1.6 and
            // marks PAL modified, so the next save sends an update carrying 1.6.
            set
            {
                this.ReportPropertyChanging("PAL");
                // The Double overload of SetValidValue does no range or sign check here. -1.0 is
                // stored as readily as 1.6.
                this._PAL = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PAL");
            }
        }
        private global::System.Double _PAL;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return this._Name;
            }
            // Unlike the key setter, this one has no equality guard, so re-assigning the current
            // text still reports a change.
            set
            {
                this.ReportPropertyChanging("Name");
                // The false argument makes null fail with a ConstraintException. Any non-null
                // string is stored as given.
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double GCAL
        {
            // Returns the field directly, with no conversion or rounding between storage and
            // caller.
            get
            {
                return this._GCAL;
            }
            set
            {
                this.ReportPropertyChanging("GCAL");
                this._GCAL = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("GCAL");
            }
        }
        private global::System.Double _GCAL;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double GJ
        {
            get
            {
                return this._GJ;
            }
            // GJ is stored independently of GCAL. Setting one neither recomputes nor touches the
            // other, so keeping any relation between them is left to the caller.
            set
            {
                this.ReportPropertyChanging("GJ");
                this._GJ = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("GJ");
            }
        }
        private global::System.Double _GJ;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double ZE
        {
            get
            {
                return this._ZE;
            }
            // ZE is not part of the entity key, so unlike GV_Referenz_ID it can be changed while
            // the entity is tracked as Unchanged or Modified.
            set
            {
                this.ReportPropertyChanging("ZE");
                this._ZE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ZE");
            }
        }
        private global::System.Double _ZE;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double ZF
        {
            get
            {
                return this._ZF;
            }
            // The two report calls also raise the PropertyChanging and PropertyChanged events that
            // EntityObject exposes. A data-bound control showing ZF therefore refreshes after the
            // write.
            set
            {
                this.ReportPropertyChanging("ZF");
                this._ZF = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ZF");
            }
        }
        private global::System.Double _ZF;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double ZK
        {
            get
            {
                return this._ZK;
            }
            // Any Double is accepted, including 0.0 and negative numbers. ZKZB is a separate
            // column and is not updated when ZK changes.
            set
            {
                this.ReportPropertyChanging("ZK");
                this._ZK = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ZK");
            }
        }
        private global::System.Double _ZK;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double ZB
        {
            get
            {
                return this._ZB;
            }
            set
            {
                this.ReportPropertyChanging("ZB");
                this._ZB = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ZB");
            }
        }
        /// <summary>
        /// Writing this field directly instead of through ZB would skip the notifications, so on a
        /// tracked entity the new value would not be marked modified and would not be saved.
        /// </summary>
        private global::System.Double _ZB;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double VE
        {
            get
            {
                return this._VE;
            }
            // Assigning VE the same value repeatedly, for example inside a loop, raises both
            // notifications every time, because the setter never compares old and new values.
            set
            {
                this.ReportPropertyChanging("VE");
                this._VE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VE");
            }
        }
        private global::System.Double _VE;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double VB1
        {
            get
            {
                return this._VB1;
            }
            // DataMember exposes VB1 under its property name in DataContract serialization.
            // Renaming the property changes the serialized member name that other parties must
            // match.
            set
            {
                this.ReportPropertyChanging("VB1");
                this._VB1 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VB1");
            }
        }
        private global::System.Double _VB1;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double VB9G
        {
            get
            {
                return this._VB9G;
            }
            set
            {
                this.ReportPropertyChanging("VB9G");
                this._VB9G = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VB9G");
            }
        }
        /// <summary>
        /// Holds 0.0 after a bare constructor call. Code that skips the factory must set VB9G
        /// itself, or 0.0 is what gets inserted, since the column is declared non-nullable.
        /// </summary>
        private global::System.Double _VB9G;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double VC
        {
            get
            {
                return this._VC;
            }
            // VC is declared with IsNullable=false and a non-nullable Double type, so it cannot
            // hold a missing value. Only a number can be stored.
            set
            {
                this.ReportPropertyChanging("VC");
                this._VC = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VC");
            }
        }
        private global::System.Double _VC;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double MCA
        {
            get
            {
                return this._MCA;
            }
            // Example: a tracked entity whose only change is MCA going from 10.0 to 12.0 moves
            // from Unchanged to Modified. The update sent on save lists MCA among its changed
            // columns.
            set
            {
                this.ReportPropertyChanging("MCA");
                this._MCA = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MCA");
            }
        }
        private global::System.Double _MCA;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double MMG
        {
            get
            {
                return this._MMG;
            }
            // For an entity in the Added state the notifications do not create an update. The
            // entity stays Added, and whatever MMG holds at save time is what gets inserted.
            set
            {
                this.ReportPropertyChanging("MMG");
                this._MMG = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MMG");
            }
        }
        private global::System.Double _MMG;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double MFE
        {
            get
            {
                return this._MFE;
            }
            // On a detached instance, such as one just returned by the factory, assigning MFE only
            // replaces the field. Nothing is recorded, and the value matters once the object is
            // added or attached.
            set
            {
                this.ReportPropertyChanging("MFE");
                this._MFE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MFE");
            }
        }
        private global::System.Double _MFE;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double FP
        {
            get
            {
                return this._FP;
            }
            // DataContractSerializer fills DataMember properties through their setters.
            // Deserializing therefore runs this notify-and-store sequence for FP on a fresh,
            // detached instance.
            set
            {
                this.ReportPropertyChanging("FP");
                this._FP = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FP");
            }
        }
        private global::System.Double _FP;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double FU
        {
            get
            {
                return this._FU;
            }
            // Values are kept at full Double precision with no rounding. Assigning 0.1 + 0.2
            // stores 0.30000000000000004, and later equality checks see exactly that.
            set
            {
                this.ReportPropertyChanging("FU");
                this._FU = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FU");
            }
        }
        private global::System.Double _FU;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double FS
        {
            get
            {
                return this._FS;
            }
            // The setter reads no other column, so FS, FP and FU can each be changed alone and in
            // any order.
            set
            {
                this.ReportPropertyChanging("FS");
                this._FS = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FS");
            }
        }
        private global::System.Double _FS;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double F182
        {
            get
            {
                return this._F182;
            }
            // F182 and F183 are separate columns with identical setter logic. Each reports under
            // its own name, so changing one marks only that one as modified.
            set
            {
                this.ReportPropertyChanging("F182");
                this._F182 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("F182");
            }
        }
        private global::System.Double _F182;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double F183
        {
            get
            {
                return this._F183;
            }
            set
            {
                this.ReportPropertyChanging("F183");
                this._F183 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("F183");
            }
        }
        private global::System.Double _F183;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double FC
        {
            get
            {
                return this._FC;
            }
            // FC is assigned in the factory after F183 and before ZA, through this same setter.
            // Creation and later edits therefore follow one path.
            set
            {
                this.ReportPropertyChanging("FC");
                this._FC = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FC");
            }
        }
        private global::System.Double _FC;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double ZA
        {
            get
            {
                return this._ZA;
            }
            // PropertyChanging fires before the field is written and PropertyChanged after it. A
            // handler reading ZA in the first sees the old value, and one reading it in the second
            // sees the new value.
            set
            {
                this.ReportPropertyChanging("ZA");
                this._ZA = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ZA");
            }
        }
        private global::System.Double _ZA;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double VA
        {
            get
            {
                return this._VA;
            }
            // The mapping marks VA as not nullable, and its type is a non-nullable Double. A null
            // coming from the database cannot be materialized into it, so the model and the schema
            // must agree that the column is required.
            set
            {
                this.ReportPropertyChanging("VA");
                this._VA = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VA");
            }
        }
        private global::System.Double _VA;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double VD
        {
            get
            {
                return this._VD;
            }
            // VD is one of 43 Double properties in this class, and all of them follow the same
            // setter pattern. Any change to that pattern must be repeated in each setter to keep
            // tracking consistent.
            set
            {
                this.ReportPropertyChanging("VD");
                this._VD = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VD");
            }
        }
        private global::System.Double _VD;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double VK
        {
            get
            {
                return this._VK;
            }
            // ReportPropertyChanged is the call that lets the tracker flag VK as modified. It must
            // follow a Changing call for the same name, because the tracker pairs the two.
            set
            {
                this.ReportPropertyChanging("VK");
                this._VK = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VK");
            }
        }
        private global::System.Double _VK;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double VB2
        {
            get
            {
                return this._VB2;
            }
            // The EdmScalarProperty attribute links VB2 to the model property of the same name.
            // Queries and updates reach its database column through that mapping.
            set
            {
                this.ReportPropertyChanging("VB2");
                this._VB2 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VB2");
            }
        }
        private global::System.Double _VB2;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double VB3A
        {
            get
            {
                return this._VB3A;
            }
            // Like every non-key Double column, VB3A has no limit and no default other than 0.0. A
            // value such as 1e308 is accepted and kept.
            set
            {
                this.ReportPropertyChanging("VB3A");
                this._VB3A = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VB3A");
            }
        }
        private global::System.Double _VB3A;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double VB6
        {
            get
            {
                return this._VB6;
            }
            // VB6 comes before VB5 in both the class and the factory's parameter list. Positional
            // factory calls must follow that order, not numeric order.
            set
            {
                this.ReportPropertyChanging("VB6");
                this._VB6 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VB6");
            }
        }
        private global::System.Double _VB6;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double VB5
        {
            get
            {
                return this._VB5;
            }
            set
            {
                this.ReportPropertyChanging("VB5");
                this._VB5 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VB5");
            }
        }
        private global::System.Double _VB5;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double VB7
        {
            get
            {
                return this._VB7;
            }
            // Only this field and the two report calls are touched. No other property or
            // relationship is updated when VB7 changes.
            set
            {
                this.ReportPropertyChanging("VB7");
                this._VB7 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VB7");
            }
        }
        private global::System.Double _VB7;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double VB12
        {
            get
            {
                return this._VB12;
            }
            set
            {
                this.ReportPropertyChanging("VB12");
                this._VB12 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("VB12");
            }
        }
        private global::System.Double _VB12;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double ZW
        {
            get
            {
                return this._ZW;
            }
            set
            {
                this.ReportPropertyChanging("ZW");
                this._ZW = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ZW");
            }
        }
        private global::System.Double _ZW;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double MNA
        {
            get
            {
                return this._MNA;
            }
            // C# converts whole-number arguments such as 500 to Double implicitly, so callers can
            // pass Int32 values to MNA without a cast.
            set
            {
                this.ReportPropertyChanging("MNA");
                this._MNA = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MNA");
            }
        }
        private global::System.Double _MNA;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double MCL
        {
            get
            {
                return this._MCL;
            }
            set
            {
                this.ReportPropertyChanging("MCL");
                this._MCL = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MCL");
            }
        }
        private global::System.Double _MCL;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double MK
        {
            get
            {
                return this._MK;
            }
            // The two-letter columns MK, MP, MJ and MF follow the same contract as the longer
            // names: required, Double, and reported on every write.
            set
            {
                this.ReportPropertyChanging("MK");
                this._MK = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MK");
            }
        }
        private global::System.Double _MK;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double MP
        {
            get
            {
                return this._MP;
            }
            set
            {
                this.ReportPropertyChanging("MP");
                this._MP = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MP");
            }
        }
        private global::System.Double _MP;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double MJ
        {
            get
            {
                return this._MJ;
            }
            set
            {
                this.ReportPropertyChanging("MJ");
                this._MJ = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MJ");
            }
        }
        private global::System.Double _MJ;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double MF
        {
            get
            {
                return this._MF;
            }
            set
            {
                this.ReportPropertyChanging("MF");
                this._MF = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MF");
            }
        }
        private global::System.Double _MF;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double MZN
        {
            get
            {
                return this._MZN;
            }
            set
            {
                this.ReportPropertyChanging("MZN");
                this._MZN = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MZN");
            }
        }
        private global::System.Double _MZN;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double MCU
        {
            get
            {
                return this._MCU;
            }
            set
            {
                this.ReportPropertyChanging("MCU");
                this._MCU = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MCU");
            }
        }
        private global::System.Double _MCU;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double MMN
        {
            get
            {
                return this._MMN;
            }
            set
            {
                this.ReportPropertyChanging("MMN");
                this._MMN = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MMN");
            }
        }
        private global::System.Double _MMN;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double GCALZB
        {
            get
            {
                return this._GCALZB;
            }
            // GCALZB, GJZB and ZKZB are the last three factory parameters. Nothing here derives
            // them from GCAL, GJ or ZK, so each one must be supplied explicitly.
            set
            {
                this.ReportPropertyChanging("GCALZB");
                this._GCALZB = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("GCALZB");
            }
        }
        private global::System.Double _GCALZB;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double GJZB
        {
            get
            {
                return this._GJZB;
            }
            set
            {
                this.ReportPropertyChanging("GJZB");
                this._GJZB = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("GJZB");
            }
        }
        private global::System.Double _GJZB;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double ZKZB
        {
            get
            {
                return this._ZKZB;
            }
            set
            {
                this.ReportPropertyChanging("ZKZB");
                this._ZKZB = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ZKZB");
            }
        }
        /// <summary>
        /// Last backing field. The class holds one field per mapped property, 48 in all, and
        /// declares no other instance state of its own.
        /// </summary>
        private global::System.Double _ZKZB;
        #endregion

    
    }
}

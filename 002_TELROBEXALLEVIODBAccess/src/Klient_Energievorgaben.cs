using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Data.Entity.Core.EntityClient;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using TELROBEX.ALLEVIO.TELROBEXSystem;

#pragma warning disable 1591

namespace TELROBEX.ALLEVIO.DB_Access
{
    /// EntityType: Klient_Energievorgaben
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Klient_Energievorgaben")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Klient_Energievorgaben : EntityObject
    {
        #region スタティック ファクトリ メソッド
    
        /// Klient_Energievorgaben オブジェクトを指定したパラメータで作成します。
        /// <param name="vorgaben_ID">Vorgaben_ID プロパティの初期値。</param>
        /// <param name="klient_ID">Klient_ID プロパティの初期値。</param>
        public static Klient_Energievorgaben CreateKlient_Energievorgaben(global::System.Int32 vorgaben_ID, global::System.Int32 klient_ID)
        {
            // The implicit public constructor creates the object outside any ObjectContext, so it
            // is not tracked until a caller adds or attaches it to one.
            Klient_Energievorgaben klient_Energievorgaben = new Klient_Energievorgaben();
            // Assigns through the property, not the field, so the key setter's equality guard
            // applies. A vorgaben_ID of 0 equals the field's default and skips every hook and
            // notification, while any other value raises them.
            klient_Energievorgaben.Vorgaben_ID = vorgaben_ID;
            // Only the two non-nullable columns are set here. Every other scalar, strings
            // included, stays null until assigned, which matches their IsNullable=true mapping.
            // Klient_ID's setter has no guard, so this call raises its hooks even for 0.
            klient_Energievorgaben.Klient_ID = klient_ID;
            return klient_Energievorgaben;
        }

        #endregion

        /// <summary>
        /// Backing store for the only property mapped with EntityKeyProperty=true. Writing the
        /// field directly would skip ReportPropertyChanging and ReportPropertyChanged, so the
        /// change tracker would not see the edit.
        /// </summary>
        private Int32 _Vorgaben_ID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 Vorgaben_ID
        {
            get
            {
                // Plain field read, as with every scalar getter in this class: reads make no
                // tracker call; only writes do.
                return this._Vorgaben_ID;
            }
            set
            {
                // Among the scalar setters, only the key has this equality guard. Assigning the
                // current value, for example 42 over 42, returns at once with no hook,
                // notification or tracker call.
                if (this._Vorgaben_ID != value)
                {
                    // Runs before the change is reported, so an implementation sees the proposed
                    // value as its argument while _Vorgaben_ID still holds the old one. Throwing
                    // here aborts the write with nothing changed.
                    this.OnVorgaben_IDChanging(value);
                    // The literal must equal the model property name exactly, because the tracker
                    // and listeners identify the member by this string. Renaming the property
                    // without updating the literal breaks change tracking for it.
                    this.ReportPropertyChanging("Vorgaben_ID");
                    // For an Int32, SetValidValue hands the value back as is. The call keeps this
                    // setter on the same pattern as the nullable and string columns.
                    this._Vorgaben_ID = StructuralObject.SetValidValue(value);
                    // Reported only after the field holds the new value, so handlers of the
                    // changed notification read the updated key.
                    this.ReportPropertyChanged("Vorgaben_ID");
                    // Last step of the sequence. An exception thrown here comes after the field is
                    // already updated and the change reported, unlike one thrown in the Changing
                    // hook.
                    this.OnVorgaben_IDChanged();
                }
            }
        }

        /// <summary>
        /// Non-nullable Int32 (IsNullable=false) with no key role. It holds 0 until the factory or
        /// a caller sets it. Nothing in this class ties its value to the KontaktMenge_Klient
        /// navigation property.
        /// </summary>
        private Int32 _Klient_ID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 Klient_ID
        {
            get
            {
                return _Klient_ID;
            }
            set
            {
                // No equality test comes first. Writing 7 when the field already holds 7 still
                // calls both hooks and both notifications, and the same holds for every setter
                // below.
                this.OnKlient_IDChanging(value);
                this.ReportPropertyChanging("Klient_ID");
                // This assignment is the only point where the field changes. Anything that throws
                // before it, in the hook or in ReportPropertyChanging, leaves the old value in
                // place.
                this._Klient_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Klient_ID");
                this.OnKlient_IDChanged();
            }
        }

        /// <summary>
        /// Nullable Int32 where null means no value stored, which is distinct from 0. Callers must
        /// check HasValue before using .Value, since the getter returns the nullable unchanged.
        /// </summary>
        private Nullable<Int32> _Klient_Alter;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> Klient_Alter
        {
            get
            {
                return _Klient_Alter;
            }
            set
            {
                // The hook's parameter is Nullable<Int32>, so an implementation must accept null
                // as a legitimate incoming value.
                this.OnKlient_AlterChanging(value);
                this.ReportPropertyChanging("Klient_Alter");
                // SetValidValue passes both null and numbers through unchanged. There is no range
                // check, so a negative value is stored as given.
                this._Klient_Alter = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Klient_Alter");
                this.OnKlient_AlterChanged();
            }
        }

        /// <summary>
        /// Stored independently of Klient_BMI and Klient_Groesse. Setting the weight recomputes
        /// nothing, so the three columns can disagree until something outside this class updates
        /// them together.
        /// </summary>
        private Nullable<Double> _Klient_Gewicht;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Double> Klient_Gewicht
        {
            get
            {
                return _Klient_Gewicht;
            }
            set
            {
                this.OnKlient_GewichtChanging(value);
                this.ReportPropertyChanging("Klient_Gewicht");
                // A Double? goes into the field without rounding or validation here, so NaN or
                // infinity would pass through this setter unchanged.
                this._Klient_Gewicht = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Klient_Gewicht");
                this.OnKlient_GewichtChanged();
            }
        }

        /// <summary>
        /// Another independent Double?. Like the weight, assigning it triggers no recalculation of
        /// any other column.
        /// </summary>
        private Nullable<Double> _Klient_Groesse;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Double> Klient_Groesse
        {
            get
            {
                return _Klient_Groesse;
            }
            set
            {
                this.OnKlient_GroesseChanging(value);
                this.ReportPropertyChanging("Klient_Groesse");
                this._Klient_Groesse = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Klient_Groesse");
                this.OnKlient_GroesseChanged();
            }
        }

        /// <summary>
        /// Held as its own column rather than computed in a getter. A value appears here only if a
        /// caller assigns it, even when weight and height are both set.
        /// </summary>
        private Nullable<Double> _Klient_BMI;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Double> Klient_BMI
        {
            get
            {
                // Returns exactly the stored value. It is null if never assigned, whatever
                // Klient_Gewicht and Klient_Groesse hold.
                return _Klient_BMI;
            }
            set
            {
                this.OnKlient_BMIChanging(value);
                this.ReportPropertyChanging("Klient_BMI");
                this._Klient_BMI = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Klient_BMI");
                this.OnKlient_BMIChanged();
            }
        }

        /// <summary>
        /// Nullable&lt;Boolean&gt; has three states: null, false and true. This class gives it no
        /// default, so reading code must decide how null is treated. Setting it does not clear or
        /// fill the Gewichtsklasse string.
        /// </summary>
        private Nullable<Boolean> _Klient_Gewichtsklasse_Used;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Boolean> Klient_Gewichtsklasse_Used
        {
            get
            {
                return _Klient_Gewichtsklasse_Used;
            }
            set
            {
                this.OnKlient_Gewichtsklasse_UsedChanging(value);
                this.ReportPropertyChanging("Klient_Gewichtsklasse_Used");
                this._Klient_Gewichtsklasse_Used = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Klient_Gewichtsklasse_Used");
                this.OnKlient_Gewichtsklasse_UsedChanged();
            }
        }

        /// <summary>
        /// One of three string columns. Its setter passes true to SetValidValue, which accepts
        /// null; passing false would make SetValidValue throw on a null value.
        /// </summary>
        private String _Gewichtsklasse;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String Gewichtsklasse
        {
            get
            {
                return _Gewichtsklasse;
            }
            set
            {
                this.OnGewichtsklasseChanging(value);
                this.ReportPropertyChanging("Gewichtsklasse");
                // No length, trimming or content check happens in this setter. An empty string and
                // null are stored as two different values.
                this._Gewichtsklasse = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Gewichtsklasse");
                this.OnGewichtsklasseChanged();
            }
        }

        /// <summary>
        /// The kcal and kJ columns are stored separately, and neither setter converts into the
        /// other. Setting this to 1500 leaves Klient_Grundumsatz_kJ at its previous value, which
        /// may be null or stale.
        /// </summary>
        private Nullable<Double> _Klient_Grundumsatz_kcal;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Double> Klient_Grundumsatz_kcal
        {
            get
            {
                return _Klient_Grundumsatz_kcal;
            }
            set
            {
                this.OnKlient_Grundumsatz_kcalChanging(value);
                this.ReportPropertyChanging("Klient_Grundumsatz_kcal");
                this._Klient_Grundumsatz_kcal = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Klient_Grundumsatz_kcal");
                this.OnKlient_Grundumsatz_kcalChanged();
            }
        }

        /// <summary>
        /// Counterpart of Klient_Grundumsatz_kcal. Callers keep the pair in step, for example by
        /// writing both before the same SaveChanges.
        /// </summary>
        private Nullable<Double> _Klient_Grundumsatz_kJ;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Double> Klient_Grundumsatz_kJ
        {
            get
            {
                return _Klient_Grundumsatz_kJ;
            }
            set
            {
                this.OnKlient_Grundumsatz_kJChanging(value);
                this.ReportPropertyChanging("Klient_Grundumsatz_kJ");
                this._Klient_Grundumsatz_kJ = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Klient_Grundumsatz_kJ");
                this.OnKlient_Grundumsatz_kJChanged();
            }
        }

        /// <summary>
        /// Same unsynchronised kcal/kJ pairing as the basal values. Changing this column leaves
        /// _Klient_Energierichtwert_kJ untouched, and Individueller_Energierichtwert is not
        /// consulted.
        /// </summary>
        private Nullable<Double> _Klient_Energierichtwert_kcal;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Double> Klient_Energierichtwert_kcal
        {
            get
            {
                return _Klient_Energierichtwert_kcal;
            }
            set
            {
                this.OnKlient_Energierichtwert_kcalChanging(value);
                this.ReportPropertyChanging("Klient_Energierichtwert_kcal");
                this._Klient_Energierichtwert_kcal = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Klient_Energierichtwert_kcal");
                this.OnKlient_Energierichtwert_kcalChanged();
            }
        }

        /// <summary>
        /// kJ side of the Energierichtwert pair, written only by its own setter.
        /// </summary>
        private Nullable<Double> _Klient_Energierichtwert_kJ;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Double> Klient_Energierichtwert_kJ
        {
            get
            {
                return _Klient_Energierichtwert_kJ;
            }
            set
            {
                this.OnKlient_Energierichtwert_kJChanging(value);
                this.ReportPropertyChanging("Klient_Energierichtwert_kJ");
                this._Klient_Energierichtwert_kJ = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Klient_Energierichtwert_kJ");
                this.OnKlient_Energierichtwert_kJChanged();
            }
        }

        /// <summary>
        /// String column whose content this class does not interpret. Null is accepted through the
        /// true flag passed to SetValidValue in the setter.
        /// </summary>
        private String _Klient_koerpAkt;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String Klient_koerpAkt
        {
            get
            {
                return _Klient_koerpAkt;
            }
            set
            {
                this.OnKlient_koerpAktChanging(value);
                this.ReportPropertyChanging("Klient_koerpAkt");
                this._Klient_koerpAkt = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Klient_koerpAkt");
                this.OnKlient_koerpAktChanged();
            }
        }

        /// <summary>
        /// Flag stored alongside the Sportzuschlag values and Sportart slots. Setting it to false
        /// does not clear them; those columns keep whatever was last assigned.
        /// </summary>
        private Nullable<Boolean> _Klient_Sport_Used;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Boolean> Klient_Sport_Used
        {
            get
            {
                return _Klient_Sport_Used;
            }
            set
            {
                this.OnKlient_Sport_UsedChanging(value);
                this.ReportPropertyChanging("Klient_Sport_Used");
                this._Klient_Sport_Used = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Klient_Sport_Used");
                this.OnKlient_Sport_UsedChanged();
            }
        }

        /// <summary>
        /// kcal side of another separately stored pair. Assigning it does not touch
        /// Klient_Sportzuschlag_kJ or any Sportart slot.
        /// </summary>
        private Nullable<Double> _Klient_Sportzuschlag_kcal;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Double> Klient_Sportzuschlag_kcal
        {
            get
            {
                return _Klient_Sportzuschlag_kcal;
            }
            set
            {
                this.OnKlient_Sportzuschlag_kcalChanging(value);
                this.ReportPropertyChanging("Klient_Sportzuschlag_kcal");
                this._Klient_Sportzuschlag_kcal = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Klient_Sportzuschlag_kcal");
                this.OnKlient_Sportzuschlag_kcalChanged();
            }
        }

        /// <summary>
        /// kJ side of the Sportzuschlag pair, with no conversion from the kcal value.
        /// </summary>
        private Nullable<Double> _Klient_Sportzuschlag_kJ;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Double> Klient_Sportzuschlag_kJ
        {
            get
            {
                return _Klient_Sportzuschlag_kJ;
            }
            set
            {
                this.OnKlient_Sportzuschlag_kJChanging(value);
                this.ReportPropertyChanging("Klient_Sportzuschlag_kJ");
                this._Klient_Sportzuschlag_kJ = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Klient_Sportzuschlag_kJ");
                this.OnKlient_Sportzuschlag_kJChanged();
            }
        }

        /// <summary>
        /// A single Double? with no kcal/kJ partner, stored exactly as assigned with no range
        /// check.
        /// </summary>
        private Nullable<Double> _Klient_PAL_Aufschlag;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Double> Klient_PAL_Aufschlag
        {
            get
            {
                return _Klient_PAL_Aufschlag;
            }
            set
            {
                this.OnKlient_PAL_AufschlagChanging(value);
                this.ReportPropertyChanging("Klient_PAL_Aufschlag");
                this._Klient_PAL_Aufschlag = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Klient_PAL_Aufschlag");
                this.OnKlient_PAL_AufschlagChanged();
            }
        }

        /// <summary>
        /// kcal half of the Energiezuschlag_Kind pair. Nothing here makes it depend on
        /// Klient_Alter.
        /// </summary>
        private Nullable<Double> _Energiezuschlag_Kind_kcal;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Double> Energiezuschlag_Kind_kcal
        {
            get
            {
                return _Energiezuschlag_Kind_kcal;
            }
            set
            {
                this.OnEnergiezuschlag_Kind_kcalChanging(value);
                this.ReportPropertyChanging("Energiezuschlag_Kind_kcal");
                this._Energiezuschlag_Kind_kcal = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Energiezuschlag_Kind_kcal");
                this.OnEnergiezuschlag_Kind_kcalChanged();
            }
        }

        /// <summary>
        /// kJ half of the Energiezuschlag_Kind pair. It is set independently, so it may be null
        /// while the kcal half has a value.
        /// </summary>
        private Nullable<Double> _Energiezuschlag_Kind_kJ;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Double> Energiezuschlag_Kind_kJ
        {
            get
            {
                return _Energiezuschlag_Kind_kJ;
            }
            set
            {
                this.OnEnergiezuschlag_Kind_kJChanging(value);
                this.ReportPropertyChanging("Energiezuschlag_Kind_kJ");
                this._Energiezuschlag_Kind_kJ = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Energiezuschlag_Kind_kJ");
                this.OnEnergiezuschlag_Kind_kJChanged();
            }
        }

        /// <summary>
        /// Energieverbrauch is stored, not summed from the basal, sport or other surcharge columns.
        /// Changing any of those leaves this value as it was.
        /// </summary>
        private Nullable<Double> _Klient_Energieverbrauch_kcal;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Double> Klient_Energieverbrauch_kcal
        {
            get
            {
                return _Klient_Energieverbrauch_kcal;
            }
            set
            {
                this.OnKlient_Energieverbrauch_kcalChanging(value);
                this.ReportPropertyChanging("Klient_Energieverbrauch_kcal");
                this._Klient_Energieverbrauch_kcal = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Klient_Energieverbrauch_kcal");
                this.OnKlient_Energieverbrauch_kcalChanged();
            }
        }

        /// <summary>
        /// kJ side of Energieverbrauch. Like the other kJ columns, it changes only when assigned
        /// directly.
        /// </summary>
        private Nullable<Double> _Klient_Energieverbrauch_kJ;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Double> Klient_Energieverbrauch_kJ
        {
            get
            {
                return _Klient_Energieverbrauch_kJ;
            }
            set
            {
                this.OnKlient_Energieverbrauch_kJChanging(value);
                this.ReportPropertyChanging("Klient_Energieverbrauch_kJ");
                this._Klient_Energieverbrauch_kJ = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Klient_Energieverbrauch_kJ");
                this.OnKlient_Energieverbrauch_kJChanged();
            }
        }

        /// <summary>
        /// First of four numbered Sportart slots. Each slot pairs an _ID with the _Dauer of the
        /// same number, but the setters are independent, so a slot can hold a Dauer with a null ID
        /// or the reverse.
        /// </summary>
        private Nullable<Int32> _Sportart1_ID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> Sportart1_ID
        {
            get
            {
                return _Sportart1_ID;
            }
            set
            {
                this.OnSportart1_IDChanging(value);
                this.ReportPropertyChanging("Sportart1_ID");
                this._Sportart1_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Sportart1_ID");
                this.OnSportart1_IDChanged();
            }
        }

        /// <summary>
        /// Second slot ID. It is independent of Sportart2_Dauer and of the other slots, so two
        /// slots may hold the same ID.
        /// </summary>
        private Nullable<Int32> _Sportart2_ID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> Sportart2_ID
        {
            get
            {
                return _Sportart2_ID;
            }
            set
            {
                this.OnSportart2_IDChanging(value);
                this.ReportPropertyChanging("Sportart2_ID");
                this._Sportart2_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Sportart2_ID");
                this.OnSportart2_IDChanged();
            }
        }

        /// <summary>
        /// Third slot ID, with the same independence from its Dauer as the other slots.
        /// </summary>
        private Nullable<Int32> _Sportart3_ID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> Sportart3_ID
        {
            get
            {
                return _Sportart3_ID;
            }
            set
            {
                this.OnSportart3_IDChanging(value);
                this.ReportPropertyChanging("Sportart3_ID");
                this._Sportart3_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Sportart3_ID");
                this.OnSportart3_IDChanged();
            }
        }

        /// <summary>
        /// Fourth and last slot ID. There is no fifth slot column, so a fifth entry has nowhere to
        /// be stored on this entity.
        /// </summary>
        private Nullable<Int32> _Sportart4_ID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> Sportart4_ID
        {
            get
            {
                return _Sportart4_ID;
            }
            set
            {
                this.OnSportart4_IDChanging(value);
                this.ReportPropertyChanging("Sportart4_ID");
                this._Sportart4_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Sportart4_ID");
                this.OnSportart4_IDChanged();
            }
        }

        /// <summary>
        /// Duration for slot 1 as Nullable&lt;Int32&gt;. It holds whole numbers only, so a caller
        /// with a fractional duration must round it before assignment.
        /// </summary>
        private Nullable<Int32> _Sportart1_Dauer;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> Sportart1_Dauer
        {
            get
            {
                return _Sportart1_Dauer;
            }
            set
            {
                this.OnSportart1_DauerChanging(value);
                this.ReportPropertyChanging("Sportart1_Dauer");
                this._Sportart1_Dauer = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Sportart1_Dauer");
                this.OnSportart1_DauerChanged();
            }
        }

        /// <summary>
        /// Duration for slot 2, stored whether or not Sportart2_ID is set.
        /// </summary>
        private Nullable<Int32> _Sportart2_Dauer;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> Sportart2_Dauer
        {
            get
            {
                return _Sportart2_Dauer;
            }
            set
            {
                this.OnSportart2_DauerChanging(value);
                this.ReportPropertyChanging("Sportart2_Dauer");
                this._Sportart2_Dauer = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Sportart2_Dauer");
                this.OnSportart2_DauerChanged();
            }
        }

        /// <summary>
        /// Duration for slot 3, with the same whole-number and independence rules as slot 1.
        /// </summary>
        private Nullable<Int32> _Sportart3_Dauer;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> Sportart3_Dauer
        {
            get
            {
                return _Sportart3_Dauer;
            }
            set
            {
                this.OnSportart3_DauerChanging(value);
                this.ReportPropertyChanging("Sportart3_Dauer");
                this._Sportart3_Dauer = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Sportart3_Dauer");
                this.OnSportart3_DauerChanged();
            }
        }

        /// <summary>
        /// Duration for slot 4. As with the other Dauer columns, 0, negative and null are all
        /// stored as given.
        /// </summary>
        private Nullable<Int32> _Sportart4_Dauer;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> Sportart4_Dauer
        {
            get
            {
                return _Sportart4_Dauer;
            }
            set
            {
                this.OnSportart4_DauerChanging(value);
                this.ReportPropertyChanging("Sportart4_Dauer");
                this._Sportart4_Dauer = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Sportart4_Dauer");
                this.OnSportart4_DauerChanged();
            }
        }

        /// <summary>
        /// Stored next to Klient_Gewicht but never compared with it, so a target above the current
        /// weight is accepted.
        /// </summary>
        private Nullable<Double> _Klient_Zielgewicht;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Double> Klient_Zielgewicht
        {
            get
            {
                return _Klient_Zielgewicht;
            }
            set
            {
                this.OnKlient_ZielgewichtChanging(value);
                this.ReportPropertyChanging("Klient_Zielgewicht");
                this._Klient_Zielgewicht = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Klient_Zielgewicht");
                this.OnKlient_ZielgewichtChanged();
            }
        }

        /// <summary>
        /// kcal side of the Reduktion pair. Nothing here relates it to Klient_Zielgewicht or
        /// Klient_Diaetdauer.
        /// </summary>
        private Nullable<Double> _Klient_Reduktion_kcal;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Double> Klient_Reduktion_kcal
        {
            get
            {
                return _Klient_Reduktion_kcal;
            }
            set
            {
                this.OnKlient_Reduktion_kcalChanging(value);
                this.ReportPropertyChanging("Klient_Reduktion_kcal");
                this._Klient_Reduktion_kcal = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Klient_Reduktion_kcal");
                this.OnKlient_Reduktion_kcalChanged();
            }
        }

        /// <summary>
        /// kJ side of the Reduktion pair, not converted from the kcal value.
        /// </summary>
        private Nullable<Double> _Klient_Reduktion_kJ;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Double> Klient_Reduktion_kJ
        {
            get
            {
                return _Klient_Reduktion_kJ;
            }
            set
            {
                this.OnKlient_Reduktion_kJChanging(value);
                this.ReportPropertyChanging("Klient_Reduktion_kJ");
                this._Klient_Reduktion_kJ = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Klient_Reduktion_kJ");
                this.OnKlient_Reduktion_kJChanged();
            }
        }

        /// <summary>
        /// kcal side of the Zuschlag pair, kept separate from the Sportzuschlag and
        /// Energiezuschlag_Kind columns.
        /// </summary>
        private Nullable<Double> _Klient_Zuschlag_kcal;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Double> Klient_Zuschlag_kcal
        {
            get
            {
                return _Klient_Zuschlag_kcal;
            }
            set
            {
                this.OnKlient_Zuschlag_kcalChanging(value);
                this.ReportPropertyChanging("Klient_Zuschlag_kcal");
                this._Klient_Zuschlag_kcal = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Klient_Zuschlag_kcal");
                this.OnKlient_Zuschlag_kcalChanged();
            }
        }

        /// <summary>
        /// kJ side of the Zuschlag pair, written only by its own setter.
        /// </summary>
        private Nullable<Double> _Klient_Zuschlag_kJ;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Double> Klient_Zuschlag_kJ
        {
            get
            {
                return _Klient_Zuschlag_kJ;
            }
            set
            {
                this.OnKlient_Zuschlag_kJChanging(value);
                this.ReportPropertyChanging("Klient_Zuschlag_kJ");
                this._Klient_Zuschlag_kJ = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Klient_Zuschlag_kJ");
                this.OnKlient_Zuschlag_kJChanged();
            }
        }

        /// <summary>
        /// Nullable Int32 with no range check, so 0 or a negative value is stored as given.
        /// </summary>
        private Nullable<Int32> _Klient_Diaetdauer;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> Klient_Diaetdauer
        {
            get
            {
                return _Klient_Diaetdauer;
            }
            set
            {
                this.OnKlient_DiaetdauerChanging(value);
                this.ReportPropertyChanging("Klient_Diaetdauer");
                this._Klient_Diaetdauer = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Klient_Diaetdauer");
                this.OnKlient_DiaetdauerChanged();
            }
        }

        /// <summary>
        /// Target energy value in kcal. It is stored directly, not derived from the
        /// Energierichtwert and Reduktion columns, so editing those leaves this unchanged.
        /// </summary>
        private Nullable<Double> _Klient_Zielenergierichtwert_kcal;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Double> Klient_Zielenergierichtwert_kcal
        {
            get
            {
                return _Klient_Zielenergierichtwert_kcal;
            }
            set
            {
                this.OnKlient_Zielenergierichtwert_kcalChanging(value);
                this.ReportPropertyChanging("Klient_Zielenergierichtwert_kcal");
                this._Klient_Zielenergierichtwert_kcal = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Klient_Zielenergierichtwert_kcal");
                this.OnKlient_Zielenergierichtwert_kcalChanged();
            }
        }

        /// <summary>
        /// kJ side of the target value, with the same separate-storage rule as every other kJ
        /// column.
        /// </summary>
        private Nullable<Double> _Klient_Zielenergierichtwert_kJ;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Double> Klient_Zielenergierichtwert_kJ
        {
            get
            {
                return _Klient_Zielenergierichtwert_kJ;
            }
            set
            {
                this.OnKlient_Zielenergierichtwert_kJChanging(value);
                this.ReportPropertyChanging("Klient_Zielenergierichtwert_kJ");
                this._Klient_Zielenergierichtwert_kJ = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Klient_Zielenergierichtwert_kJ");
                this.OnKlient_Zielenergierichtwert_kJChanged();
            }
        }

        /// <summary>
        /// Free string column. It accepts null through SetValidValue(value, true) and applies no
        /// length limit in this setter.
        /// </summary>
        private String _Bemerkung;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String Bemerkung
        {
            get
            {
                return _Bemerkung;
            }
            set
            {
                this.OnBemerkungChanging(value);
                this.ReportPropertyChanging("Bemerkung");
                this._Bemerkung = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Bemerkung");
                this.OnBemerkungChanged();
            }
        }

        /// <summary>
        /// Nullable DateTime. This setter neither converts DateTime.Kind nor truncates the time
        /// part.
        /// </summary>
        private Nullable<DateTime> _Klient_Auswertungsdatum;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<DateTime> Klient_Auswertungsdatum
        {
            get
            {
                return _Klient_Auswertungsdatum;
            }
            set
            {
                this.OnKlient_AuswertungsdatumChanging(value);
                this.ReportPropertyChanging("Klient_Auswertungsdatum");
                this._Klient_Auswertungsdatum = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Klient_Auswertungsdatum");
                this.OnKlient_AuswertungsdatumChanged();
            }
        }

        /// <summary>
        /// First member of a repeating group. Each prefix (ZE, ZF, ZK, FP, FU, FS, F182, F183) has
        /// a _geaendert flag, an _Energie_Proz Double? and a _fixiert flag. The three are set
        /// independently, and no _fixiert value blocks writes to its group's percentage.
        /// </summary>
        private Nullable<Boolean> _ZE_geaendert;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Boolean> ZE_geaendert
        {
            get
            {
                return _ZE_geaendert;
            }
            set
            {
                this.OnZE_geaendertChanging(value);
                this.ReportPropertyChanging("ZE_geaendert");
                this._ZE_geaendert = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ZE_geaendert");
                this.OnZE_geaendertChanged();
            }
        }

        /// <summary>
        /// Percentage for the ZE group with no bounds check: 150 or -5 is stored unchanged. Nothing
        /// here checks that the _Energie_Proz values of all groups add up to any total.
        /// </summary>
        private Nullable<Double> _ZE_Energie_Proz;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Double> ZE_Energie_Proz
        {
            get
            {
                return _ZE_Energie_Proz;
            }
            set
            {
                this.OnZE_Energie_ProzChanging(value);
                this.ReportPropertyChanging("ZE_Energie_Proz");
                this._ZE_Energie_Proz = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ZE_Energie_Proz");
                this.OnZE_Energie_ProzChanged();
            }
        }

        /// <summary>
        /// Setting this flag has no effect on ZE_Energie_Proz or ZE_geaendert inside this class;
        /// any locking it implies is enforced elsewhere, if at all.
        /// </summary>
        private Nullable<Boolean> _ZE_fixiert;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Boolean> ZE_fixiert
        {
            get
            {
                return _ZE_fixiert;
            }
            set
            {
                this.OnZE_fixiertChanging(value);
                this.ReportPropertyChanging("ZE_fixiert");
                this._ZE_fixiert = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ZE_fixiert");
                this.OnZE_fixiertChanged();
            }
        }

        /// <summary>
        /// Extra flag that only the ZE group has, paired with ZE_Energie_g_kgKG below. Switching it
        /// does not clear or recompute ZE_Energie_Proz or ZE_Energie_g_kgKG.
        /// </summary>
        private Nullable<Boolean> _ZE_Energie_g_kgKG_aktiv;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Boolean> ZE_Energie_g_kgKG_aktiv
        {
            get
            {
                return _ZE_Energie_g_kgKG_aktiv;
            }
            set
            {
                this.OnZE_Energie_g_kgKG_aktivChanging(value);
                this.ReportPropertyChanging("ZE_Energie_g_kgKG_aktiv");
                this._ZE_Energie_g_kgKG_aktiv = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ZE_Energie_g_kgKG_aktiv");
                this.OnZE_Energie_g_kgKG_aktivChanged();
            }
        }

        /// <summary>
        /// Double? stored beside ZE_Energie_Proz. Both can hold values at once, since neither
        /// setter clears the other.
        /// </summary>
        private Nullable<Double> _ZE_Energie_g_kgKG;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Double> ZE_Energie_g_kgKG
        {
            get
            {
                return _ZE_Energie_g_kgKG;
            }
            set
            {
                this.OnZE_Energie_g_kgKGChanging(value);
                this.ReportPropertyChanging("ZE_Energie_g_kgKG");
                this._ZE_Energie_g_kgKG = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ZE_Energie_g_kgKG");
                this.OnZE_Energie_g_kgKGChanged();
            }
        }

        /// <summary>
        /// ZF group's changed flag. It is not set automatically when ZF_Energie_Proz is written.
        /// </summary>
        private Nullable<Boolean> _ZF_geaendert;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Boolean> ZF_geaendert
        {
            get
            {
                return _ZF_geaendert;
            }
            set
            {
                this.OnZF_geaendertChanging(value);
                this.ReportPropertyChanging("ZF_geaendert");
                this._ZF_geaendert = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ZF_geaendert");
                this.OnZF_geaendertChanged();
            }
        }

        /// <summary>
        /// ZF percentage, stored as given with no range or sum check.
        /// </summary>
        private Nullable<Double> _ZF_Energie_Proz;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Double> ZF_Energie_Proz
        {
            get
            {
                return _ZF_Energie_Proz;
            }
            set
            {
                this.OnZF_Energie_ProzChanging(value);
                this.ReportPropertyChanging("ZF_Energie_Proz");
                this._ZF_Energie_Proz = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ZF_Energie_Proz");
                this.OnZF_Energie_ProzChanged();
            }
        }

        /// <summary>
        /// ZF fixed flag, independent of the ZF percentage setter.
        /// </summary>
        private Nullable<Boolean> _ZF_fixiert;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Boolean> ZF_fixiert
        {
            get
            {
                return _ZF_fixiert;
            }
            set
            {
                this.OnZF_fixiertChanging(value);
                this.ReportPropertyChanging("ZF_fixiert");
                this._ZF_fixiert = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ZF_fixiert");
                this.OnZF_fixiertChanged();
            }
        }

        /// <summary>
        /// ZK group's changed flag, which, as in the other groups, only an explicit assignment
        /// changes.
        /// </summary>
        private Nullable<Boolean> _ZK_geaendert;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Boolean> ZK_geaendert
        {
            get
            {
                return _ZK_geaendert;
            }
            set
            {
                this.OnZK_geaendertChanging(value);
                this.ReportPropertyChanging("ZK_geaendert");
                this._ZK_geaendert = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ZK_geaendert");
                this.OnZK_geaendertChanged();
            }
        }

        /// <summary>
        /// ZK percentage. Writing it fires the full notification sequence, even when the value is
        /// repeated.
        /// </summary>
        private Nullable<Double> _ZK_Energie_Proz;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Double> ZK_Energie_Proz
        {
            get
            {
                return _ZK_Energie_Proz;
            }
            set
            {
                this.OnZK_Energie_ProzChanging(value);
                this.ReportPropertyChanging("ZK_Energie_Proz");
                this._ZK_Energie_Proz = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ZK_Energie_Proz");
                this.OnZK_Energie_ProzChanged();
            }
        }

        /// <summary>
        /// ZK fixed flag, with no effect on writes to ZK_Energie_Proz.
        /// </summary>
        private Nullable<Boolean> _ZK_fixiert;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Boolean> ZK_fixiert
        {
            get
            {
                return _ZK_fixiert;
            }
            set
            {
                this.OnZK_fixiertChanging(value);
                this.ReportPropertyChanging("ZK_fixiert");
                this._ZK_fixiert = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ZK_fixiert");
                this.OnZK_fixiertChanged();
            }
        }

        /// <summary>
        /// FP group's changed flag, following the same three-member layout as the Z groups.
        /// </summary>
        private Nullable<Boolean> _FP_geaendert;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Boolean> FP_geaendert
        {
            get
            {
                return _FP_geaendert;
            }
            set
            {
                this.OnFP_geaendertChanging(value);
                this.ReportPropertyChanging("FP_geaendert");
                this._FP_geaendert = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FP_geaendert");
                this.OnFP_geaendertChanged();
            }
        }

        /// <summary>
        /// FP percentage, stored without validation against the other groups.
        /// </summary>
        private Nullable<Double> _FP_Energie_Proz;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Double> FP_Energie_Proz
        {
            get
            {
                return _FP_Energie_Proz;
            }
            set
            {
                this.OnFP_Energie_ProzChanging(value);
                this.ReportPropertyChanging("FP_Energie_Proz");
                this._FP_Energie_Proz = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FP_Energie_Proz");
                this.OnFP_Energie_ProzChanged();
            }
        }

        /// <summary>
        /// FP fixed flag, independent of the FP percentage.
        /// </summary>
        private Nullable<Boolean> _FP_fixiert;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Boolean> FP_fixiert
        {
            get
            {
                return _FP_fixiert;
            }
            set
            {
                this.OnFP_fixiertChanging(value);
                this.ReportPropertyChanging("FP_fixiert");
                this._FP_fixiert = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FP_fixiert");
                this.OnFP_fixiertChanged();
            }
        }

        /// <summary>
        /// FU group's changed flag, set only when assigned.
        /// </summary>
        private Nullable<Boolean> _FU_geaendert;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Boolean> FU_geaendert
        {
            get
            {
                return _FU_geaendert;
            }
            set
            {
                this.OnFU_geaendertChanging(value);
                this.ReportPropertyChanging("FU_geaendert");
                this._FU_geaendert = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FU_geaendert");
                this.OnFU_geaendertChanged();
            }
        }

        /// <summary>
        /// FU percentage, accepting null, 0 or any Double.
        /// </summary>
        private Nullable<Double> _FU_Energie_Proz;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Double> FU_Energie_Proz
        {
            get
            {
                return _FU_Energie_Proz;
            }
            set
            {
                this.OnFU_Energie_ProzChanging(value);
                this.ReportPropertyChanging("FU_Energie_Proz");
                this._FU_Energie_Proz = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FU_Energie_Proz");
                this.OnFU_Energie_ProzChanged();
            }
        }

        /// <summary>
        /// FU fixed flag, with no effect inside this class.
        /// </summary>
        private Nullable<Boolean> _FU_fixiert;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Boolean> FU_fixiert
        {
            get
            {
                return _FU_fixiert;
            }
            set
            {
                this.OnFU_fixiertChanging(value);
                this.ReportPropertyChanging("FU_fixiert");
                this._FU_fixiert = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FU_fixiert");
                this.OnFU_fixiertChanged();
            }
        }

        /// <summary>
        /// FS group's changed flag, independent of the FS percentage.
        /// </summary>
        private Nullable<Boolean> _FS_geaendert;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Boolean> FS_geaendert
        {
            get
            {
                return _FS_geaendert;
            }
            set
            {
                this.OnFS_geaendertChanging(value);
                this.ReportPropertyChanging("FS_geaendert");
                this._FS_geaendert = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FS_geaendert");
                this.OnFS_geaendertChanged();
            }
        }

        /// <summary>
        /// FS percentage, stored as assigned.
        /// </summary>
        private Nullable<Double> _FS_Energie_Proz;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Double> FS_Energie_Proz
        {
            get
            {
                return _FS_Energie_Proz;
            }
            set
            {
                this.OnFS_Energie_ProzChanging(value);
                this.ReportPropertyChanging("FS_Energie_Proz");
                this._FS_Energie_Proz = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FS_Energie_Proz");
                this.OnFS_Energie_ProzChanged();
            }
        }

        /// <summary>
        /// FS fixed flag, not linked to the other FS members by any setter.
        /// </summary>
        private Nullable<Boolean> _FS_fixiert;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Boolean> FS_fixiert
        {
            get
            {
                return _FS_fixiert;
            }
            set
            {
                this.OnFS_fixiertChanging(value);
                this.ReportPropertyChanging("FS_fixiert");
                this._FS_fixiert = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FS_fixiert");
                this.OnFS_fixiertChanged();
            }
        }

        /// <summary>
        /// F182 group's changed flag. The group name is used only as part of member names and
        /// notification strings.
        /// </summary>
        private Nullable<Boolean> _F182_geaendert;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Boolean> F182_geaendert
        {
            get
            {
                return _F182_geaendert;
            }
            set
            {
                this.OnF182_geaendertChanging(value);
                this.ReportPropertyChanging("F182_geaendert");
                this._F182_geaendert = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("F182_geaendert");
                this.OnF182_geaendertChanged();
            }
        }

        /// <summary>
        /// F182 percentage, stored with the same lack of checks as the other groups.
        /// </summary>
        private Nullable<Double> _F182_Energie_Proz;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Double> F182_Energie_Proz
        {
            get
            {
                return _F182_Energie_Proz;
            }
            set
            {
                this.OnF182_Energie_ProzChanging(value);
                this.ReportPropertyChanging("F182_Energie_Proz");
                this._F182_Energie_Proz = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("F182_Energie_Proz");
                this.OnF182_Energie_ProzChanged();
            }
        }

        /// <summary>
        /// F182 fixed flag, set independently of the group's other two members.
        /// </summary>
        private Nullable<Boolean> _F182_fixiert;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Boolean> F182_fixiert
        {
            get
            {
                return _F182_fixiert;
            }
            set
            {
                this.OnF182_fixiertChanging(value);
                this.ReportPropertyChanging("F182_fixiert");
                this._F182_fixiert = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("F182_fixiert");
                this.OnF182_fixiertChanged();
            }
        }

        /// <summary>
        /// F183 group's changed flag, last of the repeating groups.
        /// </summary>
        private Nullable<Boolean> _F183_geaendert;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Boolean> F183_geaendert
        {
            get
            {
                return _F183_geaendert;
            }
            set
            {
                this.OnF183_geaendertChanging(value);
                this.ReportPropertyChanging("F183_geaendert");
                this._F183_geaendert = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("F183_geaendert");
                this.OnF183_geaendertChanged();
            }
        }

        /// <summary>
        /// F183 percentage, with no cross-check against F182 or any other group.
        /// </summary>
        private Nullable<Double> _F183_Energie_Proz;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Double> F183_Energie_Proz
        {
            get
            {
                return _F183_Energie_Proz;
            }
            set
            {
                this.OnF183_Energie_ProzChanging(value);
                this.ReportPropertyChanging("F183_Energie_Proz");
                this._F183_Energie_Proz = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("F183_Energie_Proz");
                this.OnF183_Energie_ProzChanged();
            }
        }

        /// <summary>
        /// F183 fixed flag, closing the final group.
        /// </summary>
        private Nullable<Boolean> _F183_fixiert;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Boolean> F183_fixiert
        {
            get
            {
                return _F183_fixiert;
            }
            set
            {
                this.OnF183_fixiertChanging(value);
                this.ReportPropertyChanging("F183_fixiert");
                this._F183_fixiert = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("F183_fixiert");
                this.OnF183_fixiertChanged();
            }
        }

        /// <summary>
        /// Flag stored independently of the Klient_Energierichtwert columns. Changing it does not
        /// alter them or choose between them.
        /// </summary>
        private Nullable<Boolean> _Individueller_Energierichtwert;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Boolean> Individueller_Energierichtwert
        {
            get
            {
                return _Individueller_Energierichtwert;
            }
            set
            {
                this.OnIndividueller_EnergierichtwertChanging(value);
                this.ReportPropertyChanging("Individueller_Energierichtwert");
                this._Individueller_Energierichtwert = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Individueller_Energierichtwert");
                this.OnIndividueller_EnergierichtwertChanged();
            }
        }

        /// <summary>
        /// Navigation property with no backing field: each get and set goes through the
        /// RelationshipManager, addressed by relationship name and the Klient role. XmlIgnore and
        /// SoapIgnore keep it out of XML and SOAP output, while DataMember includes it in
        /// data-contract serialization, where IsReference=true on the class preserves shared
        /// references.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Klient_Energievorgaben_KontaktMenge_Klient", "Klient")]
        public Klient KontaktMenge_Klient
        {
            get
            {
                // Returns the Klient currently held by the reference, or null when it holds none.
                // The relationship name and role literals must match the model's definition, or
                // the lookup fails.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Energievorgaben_KontaktMenge_Klient", "Klient").Value;
            }
            // Assigning a Klient sets the reference's Value, which the relationship manager
            // records as a relationship change; assigning null clears the related end. It uses the
            // same literals as the getter, so both sides address one relationship end.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Energievorgaben_KontaktMenge_Klient", "Klient").Value = value;
            }
        }

        /// <summary>
        /// Exposes the EntityReference itself, which gives callers Load, IsLoaded and EntityKey for
        /// the related Klient. Browsable(false) hides it from property grids and designers.
        /// </summary>
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<Klient> KontaktMenge_KlientReference
        {
            get
            {
                // Uses the same relationship name and role as KontaktMenge_Klient, so this
                // reference and that property work on one relationship end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Energievorgaben_KontaktMenge_Klient", "Klient");
            }
            set
            {
                // A null assignment is ignored rather than clearing anything. A non-null reference
                // is passed to InitializeRelatedReference, which connects it to this entity's
                // relationship manager; data-contract deserialization of this DataMember reaches
                // the reference through this setter.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Energievorgaben_KontaktMenge_Klient", "Klient", value);
                }
            }
        }

        #region 部分 メソッド
    
        /// <summary>
        /// Implementing declarations belong in another part of this partial class. Where none
        /// exists, the compiler removes each call, argument evaluation included. Partial methods
        /// return void, so a Changing hook can reject a value only by throwing, which leaves the
        /// field unchanged.
        /// </summary>
        partial void OnVorgaben_IDChanging(global::System.Int32 value);
        /// <summary>
        /// Called after the field and notifications are updated. For the key this happens only when
        /// the value actually differed, because of the setter's guard.
        /// </summary>
        partial void OnVorgaben_IDChanged();
        /// <summary>
        /// Unlike the key hooks, the Klient_ID pair fires on every assignment, including one that
        /// repeats the current value.
        /// </summary>
        partial void OnKlient_IDChanging(global::System.Int32 value);
        partial void OnKlient_IDChanged();
        /// <summary>
        /// The parameter type matches the Nullable property, so an implementation must accept null.
        /// </summary>
        partial void OnKlient_AlterChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnKlient_AlterChanged();
        partial void OnKlient_GewichtChanging(global::System.Nullable<global::System.Double> value);
        partial void OnKlient_GewichtChanged();
        partial void OnKlient_GroesseChanging(global::System.Nullable<global::System.Double> value);
        partial void OnKlient_GroesseChanged();
        partial void OnKlient_BMIChanging(global::System.Nullable<global::System.Double> value);
        partial void OnKlient_BMIChanged();
        partial void OnKlient_Gewichtsklasse_UsedChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnKlient_Gewichtsklasse_UsedChanged();
        /// <summary>
        /// String hooks receive null as well, since the setter forwards null unchanged and
        /// nullability is allowed.
        /// </summary>
        partial void OnGewichtsklasseChanging(global::System.String value);
        partial void OnGewichtsklasseChanged();
        /// <summary>
        /// A Changed implementation here that writes Klient_Grundumsatz_kJ runs that setter's full
        /// sequence. If the kJ hooks in turn wrote back here, the two setters, having no equality
        /// check, would call each other without end.
        /// </summary>
        partial void OnKlient_Grundumsatz_kcalChanging(global::System.Nullable<global::System.Double> value);
        partial void OnKlient_Grundumsatz_kcalChanged();
        partial void OnKlient_Grundumsatz_kJChanging(global::System.Nullable<global::System.Double> value);
        partial void OnKlient_Grundumsatz_kJChanged();
        partial void OnKlient_Energierichtwert_kcalChanging(global::System.Nullable<global::System.Double> value);
        partial void OnKlient_Energierichtwert_kcalChanged();
        partial void OnKlient_Energierichtwert_kJChanging(global::System.Nullable<global::System.Double> value);
        partial void OnKlient_Energierichtwert_kJChanged();
        partial void OnKlient_koerpAktChanging(global::System.String value);
        partial void OnKlient_koerpAktChanged();
        partial void OnKlient_Sport_UsedChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnKlient_Sport_UsedChanged();
        partial void OnKlient_Sportzuschlag_kcalChanging(global::System.Nullable<global::System.Double> value);
        partial void OnKlient_Sportzuschlag_kcalChanged();
        partial void OnKlient_Sportzuschlag_kJChanging(global::System.Nullable<global::System.Double> value);
        partial void OnKlient_Sportzuschlag_kJChanged();
        partial void OnKlient_PAL_AufschlagChanging(global::System.Nullable<global::System.Double> value);
        partial void OnKlient_PAL_AufschlagChanged();
        partial void OnEnergiezuschlag_Kind_kcalChanging(global::System.Nullable<global::System.Double> value);
        partial void OnEnergiezuschlag_Kind_kcalChanged();
        partial void OnEnergiezuschlag_Kind_kJChanging(global::System.Nullable<global::System.Double> value);
        partial void OnEnergiezuschlag_Kind_kJChanged();
        partial void OnKlient_Energieverbrauch_kcalChanging(global::System.Nullable<global::System.Double> value);
        partial void OnKlient_Energieverbrauch_kcalChanged();
        partial void OnKlient_Energieverbrauch_kJChanging(global::System.Nullable<global::System.Double> value);
        partial void OnKlient_Energieverbrauch_kJChanged();
        /// <summary>
        /// Each numbered Sportart slot has separate hooks for its ID and Dauer, so any slot-level
        /// consistency would have to be handled in both.
        /// </summary>
        partial void OnSportart1_IDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnSportart1_IDChanged();
        partial void OnSportart2_IDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnSportart2_IDChanged();
        partial void OnSportart3_IDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnSportart3_IDChanged();
        partial void OnSportart4_IDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnSportart4_IDChanged();
        partial void OnSportart1_DauerChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnSportart1_DauerChanged();
        partial void OnSportart2_DauerChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnSportart2_DauerChanged();
        partial void OnSportart3_DauerChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnSportart3_DauerChanged();
        partial void OnSportart4_DauerChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnSportart4_DauerChanged();
        partial void OnKlient_ZielgewichtChanging(global::System.Nullable<global::System.Double> value);
        partial void OnKlient_ZielgewichtChanged();
        partial void OnKlient_Reduktion_kcalChanging(global::System.Nullable<global::System.Double> value);
        partial void OnKlient_Reduktion_kcalChanged();
        partial void OnKlient_Reduktion_kJChanging(global::System.Nullable<global::System.Double> value);
        partial void OnKlient_Reduktion_kJChanged();
        partial void OnKlient_Zuschlag_kcalChanging(global::System.Nullable<global::System.Double> value);
        partial void OnKlient_Zuschlag_kcalChanged();
        partial void OnKlient_Zuschlag_kJChanging(global::System.Nullable<global::System.Double> value);
        partial void OnKlient_Zuschlag_kJChanged();
        partial void OnKlient_DiaetdauerChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnKlient_DiaetdauerChanged();
        partial void OnKlient_Zielenergierichtwert_kcalChanging(global::System.Nullable<global::System.Double> value);
        partial void OnKlient_Zielenergierichtwert_kcalChanged();
        partial void OnKlient_Zielenergierichtwert_kJChanging(global::System.Nullable<global::System.Double> value);
        partial void OnKlient_Zielenergierichtwert_kJChanged();
        partial void OnBemerkungChanging(global::System.String value);
        partial void OnBemerkungChanged();
        /// <summary>
        /// Receives the DateTime? exactly as assigned, before it reaches the field.
        /// </summary>
        partial void OnKlient_AuswertungsdatumChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnKlient_AuswertungsdatumChanged();
        /// <summary>
        /// Each _geaendert, _Energie_Proz and _fixiert member has its own hook pair; no hook is
        /// shared across a group.
        /// </summary>
        partial void OnZE_geaendertChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnZE_geaendertChanged();
        partial void OnZE_Energie_ProzChanging(global::System.Nullable<global::System.Double> value);
        partial void OnZE_Energie_ProzChanged();
        partial void OnZE_fixiertChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnZE_fixiertChanged();
        /// <summary>
        /// Only the ZE group has the g_kgKG hooks, matching the two extra ZE properties.
        /// </summary>
        partial void OnZE_Energie_g_kgKG_aktivChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnZE_Energie_g_kgKG_aktivChanged();
        partial void OnZE_Energie_g_kgKGChanging(global::System.Nullable<global::System.Double> value);
        partial void OnZE_Energie_g_kgKGChanged();
        partial void OnZF_geaendertChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnZF_geaendertChanged();
        partial void OnZF_Energie_ProzChanging(global::System.Nullable<global::System.Double> value);
        partial void OnZF_Energie_ProzChanged();
        partial void OnZF_fixiertChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnZF_fixiertChanged();
        partial void OnZK_geaendertChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnZK_geaendertChanged();
        partial void OnZK_Energie_ProzChanging(global::System.Nullable<global::System.Double> value);
        partial void OnZK_Energie_ProzChanged();
        partial void OnZK_fixiertChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnZK_fixiertChanged();
        partial void OnFP_geaendertChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnFP_geaendertChanged();
        partial void OnFP_Energie_ProzChanging(global::System.Nullable<global::System.Double> value);
        partial void OnFP_Energie_ProzChanged();
        partial void OnFP_fixiertChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnFP_fixiertChanged();
        partial void OnFU_geaendertChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnFU_geaendertChanged();
        partial void OnFU_Energie_ProzChanging(global::System.Nullable<global::System.Double> value);
        partial void OnFU_Energie_ProzChanged();
        partial void OnFU_fixiertChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnFU_fixiertChanged();
        partial void OnFS_geaendertChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnFS_geaendertChanged();
        partial void OnFS_Energie_ProzChanging(global::System.Nullable<global::System.Double> value);
        partial void OnFS_Energie_ProzChanged();
        partial void OnFS_fixiertChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnFS_fixiertChanged();
        partial void OnF182_geaendertChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnF182_geaendertChanged();
        partial void OnF182_Energie_ProzChanging(global::System.Nullable<global::System.Double> value);
        partial void OnF182_Energie_ProzChanged();
        partial void OnF182_fixiertChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnF182_fixiertChanged();
        partial void OnF183_geaendertChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnF183_geaendertChanged();
        partial void OnF183_Energie_ProzChanging(global::System.Nullable<global::System.Double> value);
        partial void OnF183_Energie_ProzChanged();
        partial void OnF183_fixiertChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnF183_fixiertChanged();
        /// <summary>
        /// Final hook pair, for the Individueller_Energierichtwert flag. It follows the same
        /// before-and-after order as every setter above.
        /// </summary>
        partial void OnIndividueller_EnergierichtwertChanging(global::System.Nullable<global::System.Boolean> value);
        partial void OnIndividueller_EnergierichtwertChanged();
        #endregion
    
    }
}

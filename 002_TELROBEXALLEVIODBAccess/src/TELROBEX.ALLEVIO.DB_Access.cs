/*
 * Defines two Entity Framework entity classes in the model namespace ALLEVIO_SQL_DatabaseModel:
 * Anzeige_Option, a row of nullable integer settings plus a required Benutzer_ID, and Attribut, a
 * keyed row with an optional integer key value, a name and a category id. Every scalar setter that
 * proceeds runs the same sequence: a partial Changing hook, ReportPropertyChanging, a store
 * through StructuralObject.SetValidValue, ReportPropertyChanged and a partial Changed hook. That
 * sequence lets the EntityObject base class, and any ObjectContext tracking the object, learn of
 * each write. Navigation properties keep no fields of their own; they read and write through the
 * RelationshipManager by relationship name and role. The static Create methods build an unattached
 * object and set only the non-nullable columns.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace TELROBEX.ALLEVIO.DB_Access
{
    #region Entities

    /// <summary>
    /// Das Repräsentationselement für den Entity-Type “Anzeige_Option”.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Anzeige_Option")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Anzeige_Option : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Erstellen Sie eine neue Anzeige_Option Objekt.
        /// </summary>
        /// <param name="anzeige_Option_ID">Gibt den ursprünglichen Wert der Anzeige_Option_ID-Eigenschaft an.</param>
        /// <param name="benutzer_ID">Gibt den ursprünglichen Wert der Benutzer_ID-Eigenschaft an.</param>
        public static Anzeige_Option CreateAnzeige_Option(global::System.Int32 anzeige_Option_ID, global::System.Int32 benutzer_ID)
        {
            // The new object is not attached to any context, so it stays untracked until it is
            // added or attached; the setters below still run their hooks and change reports.
            Anzeige_Option anzeige_Option = new Anzeige_Option();
            // Goes through the key setter, and a new object starts with _Anzeige_Option_ID at 0:
            // passing 0 skips the setter body so no hook fires, while passing 7 runs the full
            // change sequence and stores 7.
            anzeige_Option.Anzeige_Option_ID = anzeige_Option_ID;
            // Benutzer_ID is the only other non-nullable column, so the factory requires it; every
            // other setting stays null until assigned.
            anzeige_Option.Benutzer_ID = benutzer_ID;
            return anzeige_Option;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// EntityKeyProperty=true makes this value the EntityKey the context uses to identify the
        /// row, and IsNullable=false forbids null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 Anzeige_Option_ID
        {
            get
            {
                return _Anzeige_Option_ID;
            }
            set
            {
                // Only key setters compare before writing, so assigning the same value returns
                // without hooks or notifications. A different value reaches
                // ReportPropertyChanging, where the change tracker rejects a key change on an
                // object it tracks in any state other than Added.
                if (_Anzeige_Option_ID != value)
                {
                    // Partial method: if no implementing declaration exists in another part of
                    // this partial class, the compiler removes this call and does not evaluate its
                    // argument.
                    OnAnzeige_Option_IDChanging(value);
                    // Must run before the field changes so the tracker can capture the old value;
                    // the string must match the property name exactly, because it is how the
                    // member is identified.
                    ReportPropertyChanging("Anzeige_Option_ID");
                    // For a plain Int32, SetValidValue returns the value as is.
                    _Anzeige_Option_ID = StructuralObject.SetValidValue(value);
                    // Raised only after the field holds the new value; it also raises
                    // PropertyChanged for data-bound listeners.
                    ReportPropertyChanged("Anzeige_Option_ID");
                    // Runs after the change is reported; like the Changing hook it compiles to
                    // nothing unless implemented.
                    OnAnzeige_Option_IDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field, 0 until the factory or the materializer sets it.
        /// </summary>
        private global::System.Int32 _Anzeige_Option_ID;
        /// <summary>
        /// Partial hooks return void and carry no access modifier; an implementation can add logic
        /// but can only stop the assignment by throwing, before any report is made.
        /// </summary>
        partial void OnAnzeige_Option_IDChanging(global::System.Int32 value);
        partial void OnAnzeige_Option_IDChanged();
    
        /// <summary>
        /// Nullable column: assigning null stores null, which maps to NULL in the store.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> Klient_Uebersicht_Messwert1
        {
            get
            {
                return _Klient_Uebersicht_Messwert1;
            }
            set
            {
                // Unlike the key setter there is no equality check: assigning 3 when the value is
                // already 3 still raises both hooks and both change reports.
                OnKlient_Uebersicht_Messwert1Changing(value);
                ReportPropertyChanging("Klient_Uebersicht_Messwert1");
                // The Nullable<Int32> overload of SetValidValue returns the value as is, null
                // included.
                _Klient_Uebersicht_Messwert1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Klient_Uebersicht_Messwert1");
                OnKlient_Uebersicht_Messwert1Changed();
            }
        }
        /// <summary>
        /// Backing field for the first of three Klient_Uebersicht values; null until assigned.
        /// </summary>
        private Nullable<global::System.Int32> _Klient_Uebersicht_Messwert1;
        partial void OnKlient_Uebersicht_Messwert1Changing(Nullable<global::System.Int32> value);
        partial void OnKlient_Uebersicht_Messwert1Changed();
    
        /// <summary>
        /// Same pattern as Klient_Uebersicht_Messwert1; the three Klient_Uebersicht values are
        /// separate columns, and no order or range among them is enforced here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> Klient_Uebersicht_Messwert2
        {
            get
            {
                return _Klient_Uebersicht_Messwert2;
            }
            set
            {
                OnKlient_Uebersicht_Messwert2Changing(value);
                ReportPropertyChanging("Klient_Uebersicht_Messwert2");
                _Klient_Uebersicht_Messwert2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Klient_Uebersicht_Messwert2");
                OnKlient_Uebersicht_Messwert2Changed();
            }
        }
        private Nullable<global::System.Int32> _Klient_Uebersicht_Messwert2;
        partial void OnKlient_Uebersicht_Messwert2Changing(Nullable<global::System.Int32> value);
        partial void OnKlient_Uebersicht_Messwert2Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> Klient_Uebersicht_Messwert3
        {
            get
            {
                return _Klient_Uebersicht_Messwert3;
            }
            set
            {
                OnKlient_Uebersicht_Messwert3Changing(value);
                ReportPropertyChanging("Klient_Uebersicht_Messwert3");
                _Klient_Uebersicht_Messwert3 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Klient_Uebersicht_Messwert3");
                OnKlient_Uebersicht_Messwert3Changed();
            }
        }
        private Nullable<global::System.Int32> _Klient_Uebersicht_Messwert3;
        partial void OnKlient_Uebersicht_Messwert3Changing(Nullable<global::System.Int32> value);
        partial void OnKlient_Uebersicht_Messwert3Changed();
    
        /// <summary>
        /// First of six Klient_Sitzungsprotokoll columns; each is independent and accepts any Int32
        /// or null, since SetValidValue checks no range.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> Klient_Sitzungsprotokoll_Messwert1
        {
            get
            {
                return _Klient_Sitzungsprotokoll_Messwert1;
            }
            set
            {
                OnKlient_Sitzungsprotokoll_Messwert1Changing(value);
                ReportPropertyChanging("Klient_Sitzungsprotokoll_Messwert1");
                _Klient_Sitzungsprotokoll_Messwert1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Klient_Sitzungsprotokoll_Messwert1");
                OnKlient_Sitzungsprotokoll_Messwert1Changed();
            }
        }
        private Nullable<global::System.Int32> _Klient_Sitzungsprotokoll_Messwert1;
        partial void OnKlient_Sitzungsprotokoll_Messwert1Changing(Nullable<global::System.Int32> value);
        partial void OnKlient_Sitzungsprotokoll_Messwert1Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> Klient_Sitzungsprotokoll_Messwert2
        {
            get
            {
                return _Klient_Sitzungsprotokoll_Messwert2;
            }
            set
            {
                OnKlient_Sitzungsprotokoll_Messwert2Changing(value);
                ReportPropertyChanging("Klient_Sitzungsprotokoll_Messwert2");
                _Klient_Sitzungsprotokoll_Messwert2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Klient_Sitzungsprotokoll_Messwert2");
                OnKlient_Sitzungsprotokoll_Messwert2Changed();
            }
        }
        private Nullable<global::System.Int32> _Klient_Sitzungsprotokoll_Messwert2;
        partial void OnKlient_Sitzungsprotokoll_Messwert2Changing(Nullable<global::System.Int32> value);
        partial void OnKlient_Sitzungsprotokoll_Messwert2Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> Klient_Sitzungsprotokoll_Messwert3
        {
            get
            {
                return _Klient_Sitzungsprotokoll_Messwert3;
            }
            set
            {
                OnKlient_Sitzungsprotokoll_Messwert3Changing(value);
                ReportPropertyChanging("Klient_Sitzungsprotokoll_Messwert3");
                _Klient_Sitzungsprotokoll_Messwert3 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Klient_Sitzungsprotokoll_Messwert3");
                OnKlient_Sitzungsprotokoll_Messwert3Changed();
            }
        }
        private Nullable<global::System.Int32> _Klient_Sitzungsprotokoll_Messwert3;
        partial void OnKlient_Sitzungsprotokoll_Messwert3Changing(Nullable<global::System.Int32> value);
        partial void OnKlient_Sitzungsprotokoll_Messwert3Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> Klient_Sitzungsprotokoll_Messwert4
        {
            get
            {
                return _Klient_Sitzungsprotokoll_Messwert4;
            }
            set
            {
                OnKlient_Sitzungsprotokoll_Messwert4Changing(value);
                ReportPropertyChanging("Klient_Sitzungsprotokoll_Messwert4");
                _Klient_Sitzungsprotokoll_Messwert4 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Klient_Sitzungsprotokoll_Messwert4");
                OnKlient_Sitzungsprotokoll_Messwert4Changed();
            }
        }
        private Nullable<global::System.Int32> _Klient_Sitzungsprotokoll_Messwert4;
        partial void OnKlient_Sitzungsprotokoll_Messwert4Changing(Nullable<global::System.Int32> value);
        partial void OnKlient_Sitzungsprotokoll_Messwert4Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> Klient_Sitzungsprotokoll_Messwert5
        {
            get
            {
                return _Klient_Sitzungsprotokoll_Messwert5;
            }
            set
            {
                OnKlient_Sitzungsprotokoll_Messwert5Changing(value);
                ReportPropertyChanging("Klient_Sitzungsprotokoll_Messwert5");
                _Klient_Sitzungsprotokoll_Messwert5 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Klient_Sitzungsprotokoll_Messwert5");
                OnKlient_Sitzungsprotokoll_Messwert5Changed();
            }
        }
        private Nullable<global::System.Int32> _Klient_Sitzungsprotokoll_Messwert5;
        partial void OnKlient_Sitzungsprotokoll_Messwert5Changing(Nullable<global::System.Int32> value);
        partial void OnKlient_Sitzungsprotokoll_Messwert5Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> Klient_Sitzungsprotokoll_Messwert6
        {
            get
            {
                return _Klient_Sitzungsprotokoll_Messwert6;
            }
            set
            {
                OnKlient_Sitzungsprotokoll_Messwert6Changing(value);
                ReportPropertyChanging("Klient_Sitzungsprotokoll_Messwert6");
                _Klient_Sitzungsprotokoll_Messwert6 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Klient_Sitzungsprotokoll_Messwert6");
                OnKlient_Sitzungsprotokoll_Messwert6Changed();
            }
        }
        private Nullable<global::System.Int32> _Klient_Sitzungsprotokoll_Messwert6;
        partial void OnKlient_Sitzungsprotokoll_Messwert6Changing(Nullable<global::System.Int32> value);
        partial void OnKlient_Sitzungsprotokoll_Messwert6Changed();
    
        /// <summary>
        /// No range or reference check exists in this class for the Standardparameter values;
        /// whatever integer is assigned is stored.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> Standardparameter1
        {
            get
            {
                return _Standardparameter1;
            }
            set
            {
                OnStandardparameter1Changing(value);
                ReportPropertyChanging("Standardparameter1");
                _Standardparameter1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Standardparameter1");
                OnStandardparameter1Changed();
            }
        }
        private Nullable<global::System.Int32> _Standardparameter1;
        partial void OnStandardparameter1Changing(Nullable<global::System.Int32> value);
        partial void OnStandardparameter1Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> Standardparameter2
        {
            get
            {
                return _Standardparameter2;
            }
            set
            {
                OnStandardparameter2Changing(value);
                ReportPropertyChanging("Standardparameter2");
                _Standardparameter2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Standardparameter2");
                OnStandardparameter2Changed();
            }
        }
        private Nullable<global::System.Int32> _Standardparameter2;
        partial void OnStandardparameter2Changing(Nullable<global::System.Int32> value);
        partial void OnStandardparameter2Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> Standardparameter3
        {
            get
            {
                return _Standardparameter3;
            }
            set
            {
                OnStandardparameter3Changing(value);
                ReportPropertyChanging("Standardparameter3");
                _Standardparameter3 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Standardparameter3");
                OnStandardparameter3Changed();
            }
        }
        private Nullable<global::System.Int32> _Standardparameter3;
        partial void OnStandardparameter3Changing(Nullable<global::System.Int32> value);
        partial void OnStandardparameter3Changed();
    
        /// <summary>
        /// Same nullable pattern; nothing in this class ties the value to another entity.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> Standardtabellenschema
        {
            get
            {
                return _Standardtabellenschema;
            }
            set
            {
                OnStandardtabellenschemaChanging(value);
                ReportPropertyChanging("Standardtabellenschema");
                _Standardtabellenschema = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Standardtabellenschema");
                OnStandardtabellenschemaChanged();
            }
        }
        private Nullable<global::System.Int32> _Standardtabellenschema;
        partial void OnStandardtabellenschemaChanging(Nullable<global::System.Int32> value);
        partial void OnStandardtabellenschemaChanged();
    
        /// <summary>
        /// Same nullable pattern as Standardtabellenschema; assigning the current value still
        /// raises a change report.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> Rezeptschema
        {
            get
            {
                return _Rezeptschema;
            }
            set
            {
                OnRezeptschemaChanging(value);
                ReportPropertyChanging("Rezeptschema");
                _Rezeptschema = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Rezeptschema");
                OnRezeptschemaChanged();
            }
        }
        private Nullable<global::System.Int32> _Rezeptschema;
        partial void OnRezeptschemaChanging(Nullable<global::System.Int32> value);
        partial void OnRezeptschemaChanged();
    
        /// <summary>
        /// Not nullable and not a key: the factory sets it, and unlike Anzeige_Option_ID there is
        /// no equality check, so reassigning the same id still reports a change.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 Benutzer_ID
        {
            get
            {
                return _Benutzer_ID;
            }
            set
            {
                OnBenutzer_IDChanging(value);
                ReportPropertyChanging("Benutzer_ID");
                // SetValidValue on a plain Int32 cannot fail, so the only points where this setter
                // can throw are the hooks and the change reports.
                _Benutzer_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Benutzer_ID");
                OnBenutzer_IDChanged();
            }
        }
        private global::System.Int32 _Benutzer_ID;
        partial void OnBenutzer_IDChanging(global::System.Int32 value);
        partial void OnBenutzer_IDChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Es sind keine Dokumentation für diese Eigenschaft vorhanden.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Anzeige_OptionMenge_KontaktMenge_Benutzer", "Benutzer")]
        public Benutzer KontaktMenge_Benutzer
        {
            get
            {
                // Value reads the single Benutzer at the Benutzer end of this relationship; it is
                // null when the reference holds no related object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Benutzer>("ALLEVIO_SQL_DatabaseModel.FK_Anzeige_OptionMenge_KontaktMenge_Benutzer", "Benutzer").Value;
            }
            // Assigning a Benutzer relates it through the same EntityReference; assigning null
            // removes the relationship.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Benutzer>("ALLEVIO_SQL_DatabaseModel.FK_Anzeige_OptionMenge_KontaktMenge_Benutzer", "Benutzer").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, hidden from designers by Browsable(false). XmlIgnore
        /// and SoapIgnore sit only on KontaktMenge_Benutzer, while both properties carry DataMember
        /// for DataContract serialization.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Benutzer> KontaktMenge_BenutzerReference
        {
            get
            {
                // Returns the same reference object that KontaktMenge_Benutzer reads through, so
                // both properties act on one relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Benutzer>("ALLEVIO_SQL_DatabaseModel.FK_Anzeige_OptionMenge_KontaktMenge_Benutzer", "Benutzer");
            }
            set
            {
                // A null assignment is ignored rather than clearing anything; a non-null
                // reference, such as one produced during DataContract deserialization, is handed
                // to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Benutzer>("ALLEVIO_SQL_DatabaseModel.FK_Anzeige_OptionMenge_KontaktMenge_Benutzer", "Benutzer", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// Das Repräsentationselement für den Entity-Type “Attribut”.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Attribut")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Attribut : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Erstellen Sie eine neue Attribut Objekt.
        /// </summary>
        /// <param name="attribut_ID">Gibt den ursprünglichen Wert der Attribut_ID-Eigenschaft an.</param>
        public static Attribut CreateAttribut(global::System.Int32 attribut_ID)
        {
            // The object starts detached; only the key is required, since every other column of
            // Attribut is nullable.
            Attribut attribut = new Attribut();
            // Because of the equality check in the key setter, CreateAttribut(0) leaves the field
            // at its default 0 without raising any hook, while CreateAttribut(12) raises both
            // hooks and stores 12.
            attribut.Attribut_ID = attribut_ID;
            return attribut;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// Sole key property of Attribut, so two Attribut objects with the same Attribut_ID cannot
        /// both be tracked by one context.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 Attribut_ID
        {
            get
            {
                return _Attribut_ID;
            }
            set
            {
                // An equal value is not written, so reassigning a tracked object's own key does
                // nothing, while a different value goes through the tracker's key-change check.
                if (_Attribut_ID != value)
                {
                    OnAttribut_IDChanging(value);
                    ReportPropertyChanging("Attribut_ID");
                    _Attribut_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Attribut_ID");
                    OnAttribut_IDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field, 0 until set.
        /// </summary>
        private global::System.Int32 _Attribut_ID;
        partial void OnAttribut_IDChanging(global::System.Int32 value);
        partial void OnAttribut_IDChanged();
    
        /// <summary>
        /// Optional integer separate from Attribut_ID; nothing here keeps it unique or non-null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> Attributschluessel
        {
            get
            {
                return _Attributschluessel;
            }
            set
            {
                OnAttributschluesselChanging(value);
                ReportPropertyChanging("Attributschluessel");
                _Attributschluessel = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Attributschluessel");
                OnAttributschluesselChanged();
            }
        }
        private Nullable<global::System.Int32> _Attributschluessel;
        partial void OnAttributschluesselChanging(Nullable<global::System.Int32> value);
        partial void OnAttributschluesselChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Attributname
        {
            get
            {
                return _Attributname;
            }
            set
            {
                OnAttributnameChanging(value);
                ReportPropertyChanging("Attributname");
                // The second argument marks the column nullable, so null is accepted here; with
                // false, a null would throw a ConstraintException.
                _Attributname = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Attributname");
                OnAttributnameChanged();
            }
        }
        private global::System.String _Attributname;
        partial void OnAttributnameChanging(global::System.String value);
        partial void OnAttributnameChanged();
    
        /// <summary>
        /// Plain nullable scalar; nothing in this class keeps it in step with KategorieMenge.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> Kategorie_ID
        {
            get
            {
                return _Kategorie_ID;
            }
            set
            {
                OnKategorie_IDChanging(value);
                ReportPropertyChanging("Kategorie_ID");
                _Kategorie_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Kategorie_ID");
                OnKategorie_IDChanged();
            }
        }
        private Nullable<global::System.Int32> _Kategorie_ID;
        partial void OnKategorie_IDChanging(Nullable<global::System.Int32> value);
        partial void OnKategorie_IDChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Es sind keine Dokumentation für diese Eigenschaft vorhanden.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_KategorieAttribut", "Kategorie")]
        public Kategorie KategorieMenge
        {
            get
            {
                // The string "ALLEVIO_SQL_DatabaseModel.FK_KategorieAttribut" and role "Kategorie"
                // must stay identical in the getter, the setter and the Reference property, since
                // all three must resolve to the same end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Kategorie>("ALLEVIO_SQL_DatabaseModel.FK_KategorieAttribut", "Kategorie").Value;
            }
            // Assigning a Kategorie relates this Attribut to it, and null removes the
            // relationship; despite the name, this end holds a single Kategorie, not a collection.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Kategorie>("ALLEVIO_SQL_DatabaseModel.FK_KategorieAttribut", "Kategorie").Value = value;
            }
        }
        /// <summary>
        /// Reference object for the Kategorie end, useful for loading or inspecting the related key
        /// without going through Value.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Kategorie> KategorieMengeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Kategorie>("ALLEVIO_SQL_DatabaseModel.FK_KategorieAttribut", "Kategorie");
            }
            set
            {
                // Null is ignored, so this setter can only install a reference, never clear one.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Kategorie>("ALLEVIO_SQL_DatabaseModel.FK_KategorieAttribut", "Kategorie", value);
                }
            }
        }
    
        /// <summary>
        /// Es sind keine Dokumentation für diese Eigenschaft vorhanden.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Klient_Attribut_Attribut", "Klient_Attribut")]
        public EntityCollection<Klient_Attribut> Klient_AttributMenge
        {
            get
            {
                // GetRelatedCollection creates the collection on first access, so the getter
                // returns an empty collection rather than null when nothing is related.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Klient_Attribut>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Attribut_Attribut", "Klient_Attribut");
            }
            set
            {
                // As with the reference setters, null is ignored; a non-null collection, for
                // example one rebuilt during DataContract deserialization, is handed to
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Klient_Attribut>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Attribut_Attribut", "Klient_Attribut", value);
                }
            }
        }
    
        /// <summary>
        /// Es sind keine Dokumentation für diese Eigenschaft vorhanden.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_DiaetVorgabe_AttributMenge", "DiaetVorgabe")]
        public EntityCollection<DiaetVorgabe> DiaetVorgabe
        {
            get
            {
                // Same relationship-manager pattern for the DiaetVorgabe end; adding or removing
                // items in this collection changes the relationships the context will save.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DiaetVorgabe>("ALLEVIO_SQL_DatabaseModel.FK_DiaetVorgabe_AttributMenge", "DiaetVorgabe");
            }
            set
            {
                // A null assignment leaves the existing collection untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DiaetVorgabe>("ALLEVIO_SQL_DatabaseModel.FK_DiaetVorgabe_AttributMenge", "DiaetVorgabe", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}

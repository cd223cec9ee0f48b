/*
 * Maps one row of the Speisenplan table as an Entity Framework EntityObject keyed by SP_ID. The
 * row holds the plan's name, timestamp, person count and several required and optional ids. It
 * also links to one LM_Sammlung and to the collection of SP_Aufbau entries that belong to the
 * plan. Each scalar setter brackets its write with ReportPropertyChanging and
 * ReportPropertyChanged so the object context can track original and current values. The
 * navigation members reach related objects only through the RelationshipManager. The factory fills
 * the required columns, and the optional ones stay null until assigned.
 */
namespace TELROBEX.ALLEVIO.DB_Access
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// IsReference=true lets the data contract serializer emit the plan and its SP_Aufbau entries
    /// as a graph with shared references, so an object reached twice is not duplicated.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Speisenplan")]
    [DataContract(IsReference=true)]
    public class Speisenplan : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Speisenplan object.
        /// </summary>
        public static Speisenplan CreateSpeisenplan(int sP_ID, int sammlungs_ID, global::System.DateTime zeitstempel, int gV_Bereich_ID, int dACH_Gruppe_ID, int personenAnzahl, int sP_Template_ID, string name)
        {
            // All eight non-nullable columns are assigned, while Beschreibung, Dauer_Tage,
            // PAL_Wert, Verpflegung_ID and Klient_ID remain null. Passing a null name throws from
            // the Name setter because that column is declared non-nullable.
            return new Speisenplan()
                       {
                           SP_ID = sP_ID,
                           Sammlungs_ID = sammlungs_ID,
                           Zeitstempel = zeitstempel,
                           GV_Bereich_ID = gV_Bereich_ID,
                           DACH_Gruppe_ID = dACH_Gruppe_ID,
                           PersonenAnzahl = personenAnzahl,
                           SP_Template_ID = sP_Template_ID,
                           Name = name
                       };
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// EntityKeyProperty=true marks SP_ID as the entity key, the value the object context uses
        /// to identify the plan.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int SP_ID
        {
            get
            {
                return _SP_ID;
            }
            set
            {
                // The comparison skips the notifications when the value is unchanged, so on a new
                // object with the default 0, assigning 0 reports nothing. This matters for a
                // tracked entity, because the object context rejects a reported change to a key
                // member.
                if (_SP_ID != value)
                {
                    this.ReportPropertyChanging("SP_ID");
                    this._SP_ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("SP_ID");
                }
            }
        }
        private int _SP_ID;
    
        /// <summary>
        /// Sammlungs_ID is a plain column next to the LM_Sammlung navigation property. This setter
        /// writes only the field and does not touch the RelationshipManager.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int Sammlungs_ID
        {
            get
            {
                return _Sammlungs_ID;
            }
            set
            {
                this.ReportPropertyChanging("Sammlungs_ID");
                this._Sammlungs_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Sammlungs_ID");
            }
        }
        private int _Sammlungs_ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Beschreibung
        {
            get
            {
                return _Beschreibung;
            }
            set
            {
                this.ReportPropertyChanging("Beschreibung");
                // The true flag lets SetValidValue accept null, matching IsNullable=true, so a
                // description can be cleared.
                this._Beschreibung = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Beschreibung");
            }
        }
        private string _Beschreibung;
    
        /// <summary>
        /// DateTime is a value type, so a plan built without the factory holds DateTime.MinValue
        /// here until assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime Zeitstempel
        {
            get
            {
                return _Zeitstempel;
            }
            set
            {
                this.ReportPropertyChanging("Zeitstempel");
                this._Zeitstempel = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Zeitstempel");
            }
        }
        private global::System.DateTime _Zeitstempel;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int GV_Bereich_ID
        {
            get
            {
                return _GV_Bereich_ID;
            }
            set
            {
                this.ReportPropertyChanging("GV_Bereich_ID");
                this._GV_Bereich_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("GV_Bereich_ID");
            }
        }
        private int _GV_Bereich_ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int DACH_Gruppe_ID
        {
            get
            {
                return _DACH_Gruppe_ID;
            }
            set
            {
                this.ReportPropertyChanging("DACH_Gruppe_ID");
                this._DACH_Gruppe_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DACH_Gruppe_ID");
            }
        }
        private int _DACH_Gruppe_ID;
    
        /// <summary>
        /// Dauer_Tage, PAL_Wert, Verpflegung_ID and Klient_ID are Nullable, so null passes straight
        /// through SetValidValue and leaves the column unset in the store.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> Dauer_Tage
        {
            get
            {
                return _Dauer_Tage;
            }
            set
            {
                this.ReportPropertyChanging("Dauer_Tage");
                this._Dauer_Tage = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Dauer_Tage");
            }
        }
        private Nullable<int> _Dauer_Tage;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<double> PAL_Wert
        {
            get
            {
                return _PAL_Wert;
            }
            set
            {
                this.ReportPropertyChanging("PAL_Wert");
                this._PAL_Wert = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PAL_Wert");
            }
        }
        private Nullable<double> _PAL_Wert;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> Verpflegung_ID
        {
            get
            {
                return _Verpflegung_ID;
            }
            set
            {
                this.ReportPropertyChanging("Verpflegung_ID");
                this._Verpflegung_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Verpflegung_ID");
            }
        }
        private Nullable<int> _Verpflegung_ID;
    
        /// <summary>
        /// No range check is made, so a count of zero or a negative count is stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int PersonenAnzahl
        {
            get
            {
                return _PersonenAnzahl;
            }
            set
            {
                this.ReportPropertyChanging("PersonenAnzahl");
                this._PersonenAnzahl = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PersonenAnzahl");
            }
        }
        private int _PersonenAnzahl;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int SP_Template_ID
        {
            get
            {
                return _SP_Template_ID;
            }
            set
            {
                this.ReportPropertyChanging("SP_Template_ID");
                this._SP_Template_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SP_Template_ID");
            }
        }
        private int _SP_Template_ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // The false flag makes SetValidValue throw a ConstraintException for null, because
                // the column does not allow it.
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> Klient_ID
        {
            get
            {
                return _Klient_ID;
            }
            set
            {
                this.ReportPropertyChanging("Klient_ID");
                this._Klient_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Klient_ID");
            }
        }
        private Nullable<int> _Klient_ID;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore exclude the related collection entity from XML and SOAP output,
        /// while DataMember keeps it in data contract serialization.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Speisenplan_LM_Sammlung", "LM_Sammlung")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        [DataMember()]
        public LM_Sammlung LM_Sammlung
        {
            get
            {
                // Returns the Value of the EntityReference for the LM_Sammlung role, which is null
                // while nothing is attached or loaded. Setting it assigns that Value and so
                // changes the relationship in the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LM_Sammlung>("ALLEVIO_SQL_DatabaseModel.FK_Speisenplan_LM_Sammlung", "LM_Sammlung").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LM_Sammlung>("ALLEVIO_SQL_DatabaseModel.FK_Speisenplan_LM_Sammlung", "LM_Sammlung").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<LM_Sammlung> LM_SammlungReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LM_Sammlung>("ALLEVIO_SQL_DatabaseModel.FK_Speisenplan_LM_Sammlung", "LM_Sammlung");
            }
            set
            {
                // A null assignment is ignored, so the current reference object cannot be replaced
                // by null.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LM_Sammlung>("ALLEVIO_SQL_DatabaseModel.FK_Speisenplan_LM_Sammlung", "LM_Sammlung", value);
                }
            }
        }
        /// <summary>
        /// The collection is typed as SP_Aufbau, so derived entities such as SP_Aufbau_Lebensmittel
        /// and SP_Aufbau_LebensmittelOverride can appear in it next to plain entries.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Speisenplan_Aufbau_Speisenplan", "SP_Aufbau")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        [DataMember()]
        public EntityCollection<SP_Aufbau> SP_Aufbau
        {
            get
            {
                // The getter hands back the collection object held by the RelationshipManager.
                // Adding or removing items on it is what changes which entries belong to the plan.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SP_Aufbau>("ALLEVIO_SQL_DatabaseModel.FK_Speisenplan_Aufbau_Speisenplan", "SP_Aufbau");
            }
            set
            {
                // Null is ignored. A non-null collection is passed to InitializeRelatedCollection
                // for this relationship role.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SP_Aufbau>("ALLEVIO_SQL_DatabaseModel.FK_Speisenplan_Aufbau_Speisenplan", "SP_Aufbau", value);
                }
            }
        }

        #endregion
    }
}

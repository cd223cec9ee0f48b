/*
 * Maps a Sport_Energieverbrauch row keyed by Sport_Enerverbrauch_ID. It pairs a required
 * Parameter_ID and a body weight in kilograms with an optional energy use in kcal, and links the
 * row to one Parameter entity. Scalar setters report each write to the Entity Framework change
 * tracker. ParameterMenge and its Reference property work through the RelationshipManager for the
 * FK_Sport_EnergieverbrauchMenge_ParameterMenge relationship.
 */
namespace TELROBEX.ALLEVIO.DB_Access
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Sport_Energieverbrauch")]
    [DataContract(IsReference=true)]
    public class Sport_Energieverbrauch : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Sport_Energieverbrauch object.
        /// </summary>
        public static Sport_Energieverbrauch CreateSport_Energieverbrauch(int parameter_ID, double gewicht_kg, int sport_Enerverbrauch_ID)
        {
            // The factory sets the three non-nullable values. Energieverbrauch_kcal stays null,
            // and no Parameter entity is attached even though Parameter_ID is set.
            return new Sport_Energieverbrauch()
                       {
                           Parameter_ID = parameter_ID,
                           Gewicht_kg = gewicht_kg,
                           Sport_Enerverbrauch_ID = sport_Enerverbrauch_ID
                       };
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// Parameter_ID is an ordinary non-key column, so the setter reports a change on every
        /// assignment, including one with the same value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int Parameter_ID
        {
            get
            {
                return _Parameter_ID;
            }
            set
            {
                this.ReportPropertyChanging("Parameter_ID");
                this._Parameter_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Parameter_ID");
            }
        }
        private int _Parameter_ID;
    
        /// <summary>
        /// The weight is stored as given, since SetValidValue on a double does no range check.
        /// Zero, negative or NaN weights are therefore kept.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public double Gewicht_kg
        {
            get
            {
                return _Gewicht_kg;
            }
            set
            {
                this.ReportPropertyChanging("Gewicht_kg");
                this._Gewicht_kg = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Gewicht_kg");
            }
        }
        private double _Gewicht_kg;
    
        /// <summary>
        /// Null means no energy value is stored, whereas 0.0 is a stored value, so readers must
        /// test HasValue rather than compare with zero.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<double> Energieverbrauch_kcal
        {
            get
            {
                return _Energieverbrauch_kcal;
            }
            set
            {
                this.ReportPropertyChanging("Energieverbrauch_kcal");
                this._Energieverbrauch_kcal = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Energieverbrauch_kcal");
            }
        }
        private Nullable<double> _Energieverbrauch_kcal;
    
        /// <summary>
        /// Sport_Enerverbrauch_ID is the entity key. The model maps it by this exact property name,
        /// so the spelling must stay as it is.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int Sport_Enerverbrauch_ID
        {
            get
            {
                return _Sport_Enerverbrauch_ID;
            }
            set
            {
                // Only a different value reaches the notifications, so reassigning an unchanged
                // key, for example 5 to 5 on a tracked entity, is not reported as a key edit that
                // the context would refuse.
                if (_Sport_Enerverbrauch_ID != value)
                {
                    this.ReportPropertyChanging("Sport_Enerverbrauch_ID");
                    this._Sport_Enerverbrauch_ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Sport_Enerverbrauch_ID");
                }
            }
        }
        private int _Sport_Enerverbrauch_ID;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// The relationship and role names are strings looked up in the model metadata at run time.
        /// A mismatch therefore shows up only when ParameterMenge or ParameterMengeReference is
        /// used.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Sport_EnergieverbrauchMenge_ParameterMenge", "Parameter")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        [DataMember()]
        public Parameter ParameterMenge
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Parameter>("ALLEVIO_SQL_DatabaseModel.FK_Sport_EnergieverbrauchMenge_ParameterMenge", "Parameter").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Parameter>("ALLEVIO_SQL_DatabaseModel.FK_Sport_EnergieverbrauchMenge_ParameterMenge", "Parameter").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Parameter> ParameterMengeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Parameter>("ALLEVIO_SQL_DatabaseModel.FK_Sport_EnergieverbrauchMenge_ParameterMenge", "Parameter");
            }
            set
            {
                // Assigning null does nothing, which keeps the existing EntityReference object in
                // place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Parameter>("ALLEVIO_SQL_DatabaseModel.FK_Sport_EnergieverbrauchMenge_ParameterMenge", "Parameter", value);
                }
            }
        }

        #endregion
    }
}

using System;

namespace TELROBEX.ALLEVIO.DB_Access
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="DACH_ReferenzMenge")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class DACH_ReferenzMenge : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DACH_ReferenzMenge object.
        /// </summary>
        /// <param name="dACH_Referenz_ID">Initial value of the DACH_Referenz_ID property.</param>
        /// <param name="dACH_Gruppe_ID">Initial value of the DACH_Gruppe_ID property.</param>
        public static DACH_ReferenzMenge CreateDACH_ReferenzMenge(global::System.Int32 dACH_Referenz_ID, global::System.Int32 dACH_Gruppe_ID)
        {
            DACH_ReferenzMenge dACH_ReferenzMenge = new DACH_ReferenzMenge();
            dACH_ReferenzMenge.DACH_Referenz_ID = dACH_Referenz_ID;
            dACH_ReferenzMenge.DACH_Gruppe_ID = dACH_Gruppe_ID;
            return dACH_ReferenzMenge;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 DACH_Referenz_ID
        {
            get
            {
                return _DACH_Referenz_ID;
            }
            set
            {
                if (_DACH_Referenz_ID != value)
                {
                    OnDACH_Referenz_IDChanging(value);
                    ReportPropertyChanging("DACH_Referenz_ID");
                    _DACH_Referenz_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DACH_Referenz_ID");
                    OnDACH_Referenz_IDChanged();
                }
            }
        }
        private global::System.Int32 _DACH_Referenz_ID;
        partial void OnDACH_Referenz_IDChanging(global::System.Int32 value);
        partial void OnDACH_Referenz_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 DACH_Gruppe_ID
        {
            get
            {
                return _DACH_Gruppe_ID;
            }
            set
            {
                OnDACH_Gruppe_IDChanging(value);
                ReportPropertyChanging("DACH_Gruppe_ID");
                _DACH_Gruppe_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DACH_Gruppe_ID");
                OnDACH_Gruppe_IDChanged();
            }
        }
        private global::System.Int32 _DACH_Gruppe_ID;
        partial void OnDACH_Gruppe_IDChanging(global::System.Int32 value);
        partial void OnDACH_Gruppe_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Inhaltstoff_ID
        {
            get
            {
                return _Inhaltstoff_ID;
            }
            set
            {
                OnInhaltstoff_IDChanging(value);
                ReportPropertyChanging("Inhaltstoff_ID");
                _Inhaltstoff_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Inhaltstoff_ID");
                OnInhaltstoff_IDChanged();
            }
        }
        private global::System.String _Inhaltstoff_ID;
        partial void OnInhaltstoff_IDChanging(global::System.String value);
        partial void OnInhaltstoff_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Land
        {
            get
            {
                return _Land;
            }
            set
            {
                OnLandChanging(value);
                ReportPropertyChanging("Land");
                _Land = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Land");
                OnLandChanged();
            }
        }
        private global::System.String _Land;
        partial void OnLandChanging(global::System.String value);
        partial void OnLandChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Geschlecht
        {
            get
            {
                return _Geschlecht;
            }
            set
            {
                OnGeschlechtChanging(value);
                ReportPropertyChanging("Geschlecht");
                _Geschlecht = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Geschlecht");
                OnGeschlechtChanged();
            }
        }
        private global::System.String _Geschlecht;
        partial void OnGeschlechtChanging(global::System.String value);
        partial void OnGeschlechtChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Double> Menge
        {
            get
            {
                return _Menge;
            }
            set
            {
                OnMengeChanging(value);
                ReportPropertyChanging("Menge");
                _Menge = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Menge");
                OnMengeChanged();
            }
        }
        private Nullable<global::System.Double> _Menge;
        partial void OnMengeChanging(Nullable<global::System.Double> value);
        partial void OnMengeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Einheit
        {
            get
            {
                return _Einheit;
            }
            set
            {
                OnEinheitChanging(value);
                ReportPropertyChanging("Einheit");
                _Einheit = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Einheit");
                OnEinheitChanged();
            }
        }
        private global::System.String _Einheit;
        partial void OnEinheitChanging(global::System.String value);
        partial void OnEinheitChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Einheit_Bezug
        {
            get
            {
                return _Einheit_Bezug;
            }
            set
            {
                OnEinheit_BezugChanging(value);
                ReportPropertyChanging("Einheit_Bezug");
                _Einheit_Bezug = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Einheit_Bezug");
                OnEinheit_BezugChanged();
            }
        }
        private global::System.String _Einheit_Bezug;
        partial void OnEinheit_BezugChanging(global::System.String value);
        partial void OnEinheit_BezugChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Bezug
        {
            get
            {
                return _Bezug;
            }
            set
            {
                OnBezugChanging(value);
                ReportPropertyChanging("Bezug");
                _Bezug = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Bezug");
                OnBezugChanged();
            }
        }
        private global::System.String _Bezug;
        partial void OnBezugChanging(global::System.String value);
        partial void OnBezugChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Qualitaet
        {
            get
            {
                return _Qualitaet;
            }
            set
            {
                OnQualitaetChanging(value);
                ReportPropertyChanging("Qualitaet");
                _Qualitaet = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Qualitaet");
                OnQualitaetChanged();
            }
        }
        private global::System.String _Qualitaet;
        partial void OnQualitaetChanging(global::System.String value);
        partial void OnQualitaetChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_DACH_GruppeMengeDACH_ReferenzMenge", "DACH_GruppeMenge")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DACH_GruppeMenge DACH_GruppeMenge
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DACH_GruppeMenge>("ALLEVIO_SQL_DatabaseModel.FK_DACH_GruppeMengeDACH_ReferenzMenge", "DACH_GruppeMenge").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DACH_GruppeMenge>("ALLEVIO_SQL_DatabaseModel.FK_DACH_GruppeMengeDACH_ReferenzMenge", "DACH_GruppeMenge").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<DACH_GruppeMenge> DACH_GruppeMengeReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DACH_GruppeMenge>("ALLEVIO_SQL_DatabaseModel.FK_DACH_GruppeMengeDACH_ReferenzMenge", "DACH_GruppeMenge");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DACH_GruppeMenge>("ALLEVIO_SQL_DatabaseModel.FK_DACH_GruppeMengeDACH_ReferenzMenge", "DACH_GruppeMenge", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
    
}

using System;

namespace TELROBEX.ALLEVIO.DB_Access
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="DACH_GruppeMenge")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class DACH_GruppeMenge : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DACH_GruppeMenge object.
        /// </summary>
        /// <param name="dACH_Gruppe_ID">Initial value of the DACH_Gruppe_ID property.</param>
        public static DACH_GruppeMenge CreateDACH_GruppeMenge(global::System.Int32 dACH_Gruppe_ID)
        {
            DACH_GruppeMenge dACH_GruppeMenge = new DACH_GruppeMenge();
            dACH_GruppeMenge.DACH_Gruppe_ID = dACH_Gruppe_ID;
            return dACH_GruppeMenge;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 DACH_Gruppe_ID
        {
            get
            {
                return _DACH_Gruppe_ID;
            }
            set
            {
                if (_DACH_Gruppe_ID != value)
                {
                    OnDACH_Gruppe_IDChanging(value);
                    ReportPropertyChanging("DACH_Gruppe_ID");
                    _DACH_Gruppe_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DACH_Gruppe_ID");
                    OnDACH_Gruppe_IDChanged();
                }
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
        public global::System.String DACH_Kurzbezeichnung
        {
            get
            {
                return _DACH_Kurzbezeichnung;
            }
            set
            {
                OnDACH_KurzbezeichnungChanging(value);
                ReportPropertyChanging("DACH_Kurzbezeichnung");
                _DACH_Kurzbezeichnung = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DACH_Kurzbezeichnung");
                OnDACH_KurzbezeichnungChanged();
            }
        }
        private global::System.String _DACH_Kurzbezeichnung;
        partial void OnDACH_KurzbezeichnungChanging(global::System.String value);
        partial void OnDACH_KurzbezeichnungChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Bezeichnung
        {
            get
            {
                return _Bezeichnung;
            }
            set
            {
                OnBezeichnungChanging(value);
                ReportPropertyChanging("Bezeichnung");
                _Bezeichnung = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Bezeichnung");
                OnBezeichnungChanged();
            }
        }
        private global::System.String _Bezeichnung;
        partial void OnBezeichnungChanging(global::System.String value);
        partial void OnBezeichnungChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> Jahr_Von
        {
            get
            {
                return _Jahr_Von;
            }
            set
            {
                OnJahr_VonChanging(value);
                ReportPropertyChanging("Jahr_Von");
                _Jahr_Von = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Jahr_Von");
                OnJahr_VonChanged();
            }
        }
        private Nullable<global::System.Int32> _Jahr_Von;
        partial void OnJahr_VonChanging(Nullable<global::System.Int32> value);
        partial void OnJahr_VonChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> Jahr_Bis
        {
            get
            {
                return _Jahr_Bis;
            }
            set
            {
                OnJahr_BisChanging(value);
                ReportPropertyChanging("Jahr_Bis");
                _Jahr_Bis = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Jahr_Bis");
                OnJahr_BisChanged();
            }
        }
        private Nullable<global::System.Int32> _Jahr_Bis;
        partial void OnJahr_BisChanging(Nullable<global::System.Int32> value);
        partial void OnJahr_BisChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> Monat_Von
        {
            get
            {
                return _Monat_Von;
            }
            set
            {
                OnMonat_VonChanging(value);
                ReportPropertyChanging("Monat_Von");
                _Monat_Von = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Monat_Von");
                OnMonat_VonChanged();
            }
        }
        private Nullable<global::System.Int32> _Monat_Von;
        partial void OnMonat_VonChanging(Nullable<global::System.Int32> value);
        partial void OnMonat_VonChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> Monat_Bis
        {
            get
            {
                return _Monat_Bis;
            }
            set
            {
                OnMonat_BisChanging(value);
                ReportPropertyChanging("Monat_Bis");
                _Monat_Bis = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Monat_Bis");
                OnMonat_BisChanged();
            }
        }
        private Nullable<global::System.Int32> _Monat_Bis;
        partial void OnMonat_BisChanging(Nullable<global::System.Int32> value);
        partial void OnMonat_BisChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> Stillend
        {
            get
            {
                return _Stillend;
            }
            set
            {
                OnStillendChanging(value);
                ReportPropertyChanging("Stillend");
                _Stillend = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Stillend");
                OnStillendChanged();
            }
        }
        private Nullable<global::System.Boolean> _Stillend;
        partial void OnStillendChanging(Nullable<global::System.Boolean> value);
        partial void OnStillendChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Boolean> Schwanger
        {
            get
            {
                return _Schwanger;
            }
            set
            {
                OnSchwangerChanging(value);
                ReportPropertyChanging("Schwanger");
                _Schwanger = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Schwanger");
                OnSchwangerChanged();
            }
        }
        private Nullable<global::System.Boolean> _Schwanger;
        partial void OnSchwangerChanging(Nullable<global::System.Boolean> value);
        partial void OnSchwangerChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_DACH_GruppeMengeDACH_ReferenzMenge", "DACH_ReferenzMenge")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<DACH_ReferenzMenge> DACH_ReferenzMenge
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DACH_ReferenzMenge>("ALLEVIO_SQL_DatabaseModel.FK_DACH_GruppeMengeDACH_ReferenzMenge", "DACH_ReferenzMenge");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DACH_ReferenzMenge>("ALLEVIO_SQL_DatabaseModel.FK_DACH_GruppeMengeDACH_ReferenzMenge", "DACH_ReferenzMenge", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Energieschema_DACH_GruppeMenge", "Energieschema")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Energieschema> Energieschema
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Energieschema>("ALLEVIO_SQL_DatabaseModel.FK_Energieschema_DACH_GruppeMenge", "Energieschema");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Energieschema>("ALLEVIO_SQL_DatabaseModel.FK_Energieschema_DACH_GruppeMenge", "Energieschema", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_DiaetVorgabe_DACH_GruppeMenge", "DiaetVorgabe")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<DiaetVorgabe> DiaetVorgabe
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DiaetVorgabe>("ALLEVIO_SQL_DatabaseModel.FK_DiaetVorgabe_DACH_GruppeMenge", "DiaetVorgabe");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DiaetVorgabe>("ALLEVIO_SQL_DatabaseModel.FK_DiaetVorgabe_DACH_GruppeMenge", "DiaetVorgabe", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
    
}

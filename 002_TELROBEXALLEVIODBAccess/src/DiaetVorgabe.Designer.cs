namespace TELROBEX.ALLEVIO.DB_Access
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="DiaetVorgabe")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class DiaetVorgabe : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DiaetVorgabe object.
        /// </summary>
        /// <param name="diaet_Vorgabe_ID">Initial value of the Diaet_Vorgabe_ID property.</param>
        /// <param name="dACH_Gruppe_ID">Initial value of the DACH_Gruppe_ID property.</param>
        /// <param name="inhaltsstoff_Kuerzel">Initial value of the Inhaltsstoff_Kuerzel property.</param>
        /// <param name="bezug">Initial value of the Bezug property.</param>
        /// <param name="vorgabewert">Initial value of the Vorgabewert property.</param>
        /// <param name="attribut_ID">Initial value of the Attribut_ID property.</param>
        public static DiaetVorgabe CreateDiaetVorgabe(global::System.Int32 diaet_Vorgabe_ID, global::System.Int32 dACH_Gruppe_ID, global::System.String inhaltsstoff_Kuerzel, global::System.String bezug, global::System.Double vorgabewert, global::System.Int32 attribut_ID)
        {
            DiaetVorgabe diaetVorgabe = new DiaetVorgabe();
            diaetVorgabe.Diaet_Vorgabe_ID = diaet_Vorgabe_ID;
            diaetVorgabe.DACH_Gruppe_ID = dACH_Gruppe_ID;
            diaetVorgabe.Inhaltsstoff_Kuerzel = inhaltsstoff_Kuerzel;
            diaetVorgabe.Bezug = bezug;
            diaetVorgabe.Vorgabewert = vorgabewert;
            diaetVorgabe.Attribut_ID = attribut_ID;
            return diaetVorgabe;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Diaet_Vorgabe_ID
        {
            get
            {
                return _Diaet_Vorgabe_ID;
            }
            set
            {
                if (_Diaet_Vorgabe_ID != value)
                {
                    OnDiaet_Vorgabe_IDChanging(value);
                    ReportPropertyChanging("Diaet_Vorgabe_ID");
                    _Diaet_Vorgabe_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Diaet_Vorgabe_ID");
                    OnDiaet_Vorgabe_IDChanged();
                }
            }
        }
        private global::System.Int32 _Diaet_Vorgabe_ID;
        partial void OnDiaet_Vorgabe_IDChanging(global::System.Int32 value);
        partial void OnDiaet_Vorgabe_IDChanged();
    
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
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Inhaltsstoff_Kuerzel
        {
            get
            {
                return _Inhaltsstoff_Kuerzel;
            }
            set
            {
                OnInhaltsstoff_KuerzelChanging(value);
                ReportPropertyChanging("Inhaltsstoff_Kuerzel");
                _Inhaltsstoff_Kuerzel = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Inhaltsstoff_Kuerzel");
                OnInhaltsstoff_KuerzelChanged();
            }
        }
        private global::System.String _Inhaltsstoff_Kuerzel;
        partial void OnInhaltsstoff_KuerzelChanging(global::System.String value);
        partial void OnInhaltsstoff_KuerzelChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
                _Bezug = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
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
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Double Vorgabewert
        {
            get
            {
                return _Vorgabewert;
            }
            set
            {
                OnVorgabewertChanging(value);
                ReportPropertyChanging("Vorgabewert");
                _Vorgabewert = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Vorgabewert");
                OnVorgabewertChanged();
            }
        }
        private global::System.Double _Vorgabewert;
        partial void OnVorgabewertChanging(global::System.Double value);
        partial void OnVorgabewertChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Attribut_ID
        {
            get
            {
                return _Attribut_ID;
            }
            set
            {
                OnAttribut_IDChanging(value);
                ReportPropertyChanging("Attribut_ID");
                _Attribut_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Attribut_ID");
                OnAttribut_IDChanged();
            }
        }
        private global::System.Int32 _Attribut_ID;
        partial void OnAttribut_IDChanging(global::System.Int32 value);
        partial void OnAttribut_IDChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_DiaetVorgabe_DACH_GruppeMenge", "DACH_GruppeMenge")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public DACH_GruppeMenge DACH_GruppeMenge
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DACH_GruppeMenge>("ALLEVIO_SQL_DatabaseModel.FK_DiaetVorgabe_DACH_GruppeMenge", "DACH_GruppeMenge").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DACH_GruppeMenge>("ALLEVIO_SQL_DatabaseModel.FK_DiaetVorgabe_DACH_GruppeMenge", "DACH_GruppeMenge").Value = value;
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
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DACH_GruppeMenge>("ALLEVIO_SQL_DatabaseModel.FK_DiaetVorgabe_DACH_GruppeMenge", "DACH_GruppeMenge");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DACH_GruppeMenge>("ALLEVIO_SQL_DatabaseModel.FK_DiaetVorgabe_DACH_GruppeMenge", "DACH_GruppeMenge", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_DiaetVorgabe_AttributMenge", "Attribut")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Attribut AttributMenge
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Attribut>("ALLEVIO_SQL_DatabaseModel.FK_DiaetVorgabe_AttributMenge", "Attribut").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Attribut>("ALLEVIO_SQL_DatabaseModel.FK_DiaetVorgabe_AttributMenge", "Attribut").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Attribut> AttributMengeReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Attribut>("ALLEVIO_SQL_DatabaseModel.FK_DiaetVorgabe_AttributMenge", "Attribut");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Attribut>("ALLEVIO_SQL_DatabaseModel.FK_DiaetVorgabe_AttributMenge", "Attribut", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
    
}

namespace TELROBEX.ALLEVIO.DB_Access
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="BLS_LebensmittelOverride")]
    public class BLS_LebensmittelOverride : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new BLS_LebensmittelOverride object.
        /// </summary>
        /// <param name="lMO_ID">Initial value of the LMO_ID property.</param>
        /// <param name="lM_ID">Initial value of the LM_ID property.</param>
        /// <param name="gP_Einheit_ID">Initial value of the GP_Einheit_ID property.</param>
        /// <param name="gP">Initial value of the GP property.</param>
        public static BLS_LebensmittelOverride CreateBLS_LebensmittelOverride(global::System.Int32 lMO_ID, global::System.Int32 lM_ID, global::System.Int32 gP_Einheit_ID, global::System.Double gP)
        {
            BLS_LebensmittelOverride bLS_LebensmittelOverride = new BLS_LebensmittelOverride();
            bLS_LebensmittelOverride.LMO_ID = lMO_ID;
            bLS_LebensmittelOverride.LM_ID = lM_ID;
            bLS_LebensmittelOverride.GP_Einheit_ID = gP_Einheit_ID;
            bLS_LebensmittelOverride.GP = gP;
            return bLS_LebensmittelOverride;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 LMO_ID
        {
            get
            {
                return _LMO_ID;
            }
            set
            {
                if (_LMO_ID != value)
                {
                    ReportPropertyChanging("LMO_ID");
                    _LMO_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LMO_ID");
                }
            }
        }
        private global::System.Int32 _LMO_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 LM_ID
        {
            get
            {
                return _LM_ID;
            }
            set
            {
                ReportPropertyChanging("LM_ID");
                _LM_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LM_ID");
            }
        }
        private global::System.Int32 _LM_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LM_Name
        {
            get
            {
                return _LM_Name;
            }
            set
            {
                ReportPropertyChanging("LM_Name");
                _LM_Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LM_Name");
            }
        }
        private global::System.String _LM_Name;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 GP_Einheit_ID
        {
            get
            {
                return _GP_Einheit_ID;
            }
            set
            {
                ReportPropertyChanging("GP_Einheit_ID");
                _GP_Einheit_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GP_Einheit_ID");
            }
        }
        private global::System.Int32 _GP_Einheit_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Double GP
        {
            get
            {
                return _GP;
            }
            set
            {
                ReportPropertyChanging("GP");
                _GP = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GP");
            }
        }
        private global::System.Double _GP;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_BLS_LebensmittelOverride_BLS_LebensmittelMenge", "BLS_Lebensmittel")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public TELROBEX.ALLEVIO.DB_Access.BLS_Lebensmittel BLS_LebensmittelMenge
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TELROBEX.ALLEVIO.DB_Access.BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_BLS_LebensmittelOverride_BLS_LebensmittelMenge", "BLS_Lebensmittel").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TELROBEX.ALLEVIO.DB_Access.BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_BLS_LebensmittelOverride_BLS_LebensmittelMenge", "BLS_Lebensmittel").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<TELROBEX.ALLEVIO.DB_Access.BLS_Lebensmittel> BLS_LebensmittelMengeReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TELROBEX.ALLEVIO.DB_Access.BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_BLS_LebensmittelOverride_BLS_LebensmittelMenge", "BLS_Lebensmittel");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TELROBEX.ALLEVIO.DB_Access.BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_BLS_LebensmittelOverride_BLS_LebensmittelMenge", "BLS_Lebensmittel", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_BLS_LebensmittelOverride_GP_Einheit", "GP_Einheit")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public TELROBEX.ALLEVIO.DB_Access.GP_Einheit GP_Einheit
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TELROBEX.ALLEVIO.DB_Access.GP_Einheit>("ALLEVIO_SQL_DatabaseModel.FK_BLS_LebensmittelOverride_GP_Einheit", "GP_Einheit").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TELROBEX.ALLEVIO.DB_Access.GP_Einheit>("ALLEVIO_SQL_DatabaseModel.FK_BLS_LebensmittelOverride_GP_Einheit", "GP_Einheit").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<TELROBEX.ALLEVIO.DB_Access.GP_Einheit> GP_EinheitReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TELROBEX.ALLEVIO.DB_Access.GP_Einheit>("ALLEVIO_SQL_DatabaseModel.FK_BLS_LebensmittelOverride_GP_Einheit", "GP_Einheit");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TELROBEX.ALLEVIO.DB_Access.GP_Einheit>("ALLEVIO_SQL_DatabaseModel.FK_BLS_LebensmittelOverride_GP_Einheit", "GP_Einheit", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_SP_Aufbau_LebensmittelOverride_BLS_LebensmittelOverride", "SP_Aufbau_LebensmittelOverride")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<TELROBEX.ALLEVIO.DB_Access.SP_Aufbau_LebensmittelOverride> SP_Aufbau_LebensmittelOverride
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TELROBEX.ALLEVIO.DB_Access.SP_Aufbau_LebensmittelOverride>("ALLEVIO_SQL_DatabaseModel.FK_SP_Aufbau_LebensmittelOverride_BLS_LebensmittelOverride", "SP_Aufbau_LebensmittelOverride");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TELROBEX.ALLEVIO.DB_Access.SP_Aufbau_LebensmittelOverride>("ALLEVIO_SQL_DatabaseModel.FK_SP_Aufbau_LebensmittelOverride_BLS_LebensmittelOverride", "SP_Aufbau_LebensmittelOverride", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_VP_AufbauOverride_BLS_LebensmittelOverride", "VP_AufbauOverride")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<TELROBEX.ALLEVIO.DB_Access.VP_AufbauOverride> VP_AufbauOverride
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TELROBEX.ALLEVIO.DB_Access.VP_AufbauOverride>("ALLEVIO_SQL_DatabaseModel.FK_VP_AufbauOverride_BLS_LebensmittelOverride", "VP_AufbauOverride");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TELROBEX.ALLEVIO.DB_Access.VP_AufbauOverride>("ALLEVIO_SQL_DatabaseModel.FK_VP_AufbauOverride_BLS_LebensmittelOverride", "VP_AufbauOverride", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_VP_Vorlage_LebensmittelOverride_BLS_LebensmittelOverride", "VP_Vorlage_LebensmittelOverride")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<TELROBEX.ALLEVIO.DB_Access.VP_Vorlage_LebensmittelOverride> VP_Vorlage_LebensmittelOverride
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TELROBEX.ALLEVIO.DB_Access.VP_Vorlage_LebensmittelOverride>("ALLEVIO_SQL_DatabaseModel.FK_VP_Vorlage_LebensmittelOverride_BLS_LebensmittelOverride", "VP_Vorlage_LebensmittelOverride");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TELROBEX.ALLEVIO.DB_Access.VP_Vorlage_LebensmittelOverride>("ALLEVIO_SQL_DatabaseModel.FK_VP_Vorlage_LebensmittelOverride_BLS_LebensmittelOverride", "VP_Vorlage_LebensmittelOverride", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "LMO_Zusatzstoffe", "Zusatzstoffe")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<TELROBEX.ALLEVIO.DB_Access.Zusatzstoffe> Zusatzstoffe
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TELROBEX.ALLEVIO.DB_Access.Zusatzstoffe>("ALLEVIO_SQL_DatabaseModel.LMO_Zusatzstoffe", "Zusatzstoffe");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TELROBEX.ALLEVIO.DB_Access.Zusatzstoffe>("ALLEVIO_SQL_DatabaseModel.LMO_Zusatzstoffe", "Zusatzstoffe", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_RZ_Aufbau_LebensmittelOverride_RZ_Aufbau_LebensmittelOverride", "RZ_Aufbau_LebensmittelOverride")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<TELROBEX.ALLEVIO.DB_Access.RZ_Aufbau_LebensmittelOverride> RZ_Aufbau_LebensmittelOverride
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TELROBEX.ALLEVIO.DB_Access.RZ_Aufbau_LebensmittelOverride>("ALLEVIO_SQL_DatabaseModel.FK_RZ_Aufbau_LebensmittelOverride_RZ_Aufbau_LebensmittelOverride", "RZ_Aufbau_LebensmittelOverride");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TELROBEX.ALLEVIO.DB_Access.RZ_Aufbau_LebensmittelOverride>("ALLEVIO_SQL_DatabaseModel.FK_RZ_Aufbau_LebensmittelOverride_RZ_Aufbau_LebensmittelOverride", "RZ_Aufbau_LebensmittelOverride", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="BLS_MatchingTabelle")]
    public class BLS_MatchingTabelle : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new BLS_MatchingTabelle object.
        /// </summary>
        /// <param name="bLS_MatchingID">Initial value of the BLS_MatchingID property.</param>
        /// <param name="neuer_BLS">Initial value of the Neuer_BLS property.</param>
        /// <param name="alter_BLS">Initial value of the Alter_BLS property.</param>
        public static BLS_MatchingTabelle CreateBLS_MatchingTabelle(global::System.Int32 bLS_MatchingID, global::System.String neuer_BLS, global::System.String alter_BLS)
        {
            BLS_MatchingTabelle bLS_MatchingTabelle = new BLS_MatchingTabelle();
            bLS_MatchingTabelle.BLS_MatchingID = bLS_MatchingID;
            bLS_MatchingTabelle.Neuer_BLS = neuer_BLS;
            bLS_MatchingTabelle.Alter_BLS = alter_BLS;
            return bLS_MatchingTabelle;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 BLS_MatchingID
        {
            get
            {
                return _BLS_MatchingID;
            }
            set
            {
                if (_BLS_MatchingID != value)
                {
                    ReportPropertyChanging("BLS_MatchingID");
                    _BLS_MatchingID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("BLS_MatchingID");
                }
            }
        }
        private global::System.Int32 _BLS_MatchingID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Neuer_BLS
        {
            get
            {
                return _Neuer_BLS;
            }
            set
            {
                ReportPropertyChanging("Neuer_BLS");
                _Neuer_BLS = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Neuer_BLS");
            }
        }
        private global::System.String _Neuer_BLS;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Alter_BLS
        {
            get
            {
                return _Alter_BLS;
            }
            set
            {
                ReportPropertyChanging("Alter_BLS");
                _Alter_BLS = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Alter_BLS");
            }
        }
        private global::System.String _Alter_BLS;

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="BLS_SynonymMenge")]
    public class BLS_SynonymMenge : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new BLS_SynonymMenge object.
        /// </summary>
        /// <param name="synonym_ID">Initial value of the Synonym_ID property.</param>
        /// <param name="begriff">Initial value of the Begriff property.</param>
        /// <param name="synonym">Initial value of the Synonym property.</param>
        public static BLS_SynonymMenge CreateBLS_SynonymMenge(global::System.Int32 synonym_ID, global::System.String begriff, global::System.String synonym)
        {
            BLS_SynonymMenge bLS_SynonymMenge = new BLS_SynonymMenge();
            bLS_SynonymMenge.Synonym_ID = synonym_ID;
            bLS_SynonymMenge.Begriff = begriff;
            bLS_SynonymMenge.Synonym = synonym;
            return bLS_SynonymMenge;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Synonym_ID
        {
            get
            {
                return _Synonym_ID;
            }
            set
            {
                if (_Synonym_ID != value)
                {
                    ReportPropertyChanging("Synonym_ID");
                    _Synonym_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Synonym_ID");
                }
            }
        }
        private global::System.Int32 _Synonym_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Begriff
        {
            get
            {
                return _Begriff;
            }
            set
            {
                ReportPropertyChanging("Begriff");
                _Begriff = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Begriff");
            }
        }
        private global::System.String _Begriff;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Synonym
        {
            get
            {
                return _Synonym;
            }
            set
            {
                ReportPropertyChanging("Synonym");
                _Synonym = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Synonym");
            }
        }
        private global::System.String _Synonym;

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="BLS_Untergruppe")]
    public class BLS_Untergruppe : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new BLS_Untergruppe object.
        /// </summary>
        /// <param name="lM_Ugruppe_ID">Initial value of the LM_Ugruppe_ID property.</param>
        /// <param name="lM_Hgruppe_ID">Initial value of the LM_Hgruppe_ID property.</param>
        /// <param name="lM_Sammlung_ID">Initial value of the LM_Sammlung_ID property.</param>
        public static BLS_Untergruppe CreateBLS_Untergruppe(global::System.Int32 lM_Ugruppe_ID, global::System.Int32 lM_Hgruppe_ID, global::System.Int32 lM_Sammlung_ID)
        {
            BLS_Untergruppe bLS_Untergruppe = new BLS_Untergruppe();
            bLS_Untergruppe.LM_Ugruppe_ID = lM_Ugruppe_ID;
            bLS_Untergruppe.LM_Hgruppe_ID = lM_Hgruppe_ID;
            bLS_Untergruppe.LM_Sammlung_ID = lM_Sammlung_ID;
            return bLS_Untergruppe;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 LM_Ugruppe_ID
        {
            get
            {
                return _LM_Ugruppe_ID;
            }
            set
            {
                if (_LM_Ugruppe_ID != value)
                {
                    ReportPropertyChanging("LM_Ugruppe_ID");
                    _LM_Ugruppe_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LM_Ugruppe_ID");
                }
            }
        }
        private global::System.Int32 _LM_Ugruppe_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LM_UGruppe_Bez
        {
            get
            {
                return _LM_UGruppe_Bez;
            }
            set
            {
                ReportPropertyChanging("LM_UGruppe_Bez");
                _LM_UGruppe_Bez = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LM_UGruppe_Bez");
            }
        }
        private global::System.String _LM_UGruppe_Bez;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 LM_Hgruppe_ID
        {
            get
            {
                return _LM_Hgruppe_ID;
            }
            set
            {
                ReportPropertyChanging("LM_Hgruppe_ID");
                _LM_Hgruppe_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LM_Hgruppe_ID");
            }
        }
        private global::System.Int32 _LM_Hgruppe_ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LM_UgruppeName
        {
            get
            {
                return _LM_UgruppeName;
            }
            set
            {
                ReportPropertyChanging("LM_UgruppeName");
                _LM_UgruppeName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LM_UgruppeName");
            }
        }
        private global::System.String _LM_UgruppeName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 LM_Sammlung_ID
        {
            get
            {
                return _LM_Sammlung_ID;
            }
            set
            {
                ReportPropertyChanging("LM_Sammlung_ID");
                _LM_Sammlung_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LM_Sammlung_ID");
            }
        }
        private global::System.Int32 _LM_Sammlung_ID;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_BLS_UntergruppeMenge_BLS_HauptgruppeMenge", "BLS_Hauptgruppe")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public TELROBEX.ALLEVIO.DB_Access.BLS_Hauptgruppe BLS_HauptgruppeMenge
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TELROBEX.ALLEVIO.DB_Access.BLS_Hauptgruppe>("ALLEVIO_SQL_DatabaseModel.FK_BLS_UntergruppeMenge_BLS_HauptgruppeMenge", "BLS_Hauptgruppe").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TELROBEX.ALLEVIO.DB_Access.BLS_Hauptgruppe>("ALLEVIO_SQL_DatabaseModel.FK_BLS_UntergruppeMenge_BLS_HauptgruppeMenge", "BLS_Hauptgruppe").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<TELROBEX.ALLEVIO.DB_Access.BLS_Hauptgruppe> BLS_HauptgruppeMengeReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TELROBEX.ALLEVIO.DB_Access.BLS_Hauptgruppe>("ALLEVIO_SQL_DatabaseModel.FK_BLS_UntergruppeMenge_BLS_HauptgruppeMenge", "BLS_Hauptgruppe");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TELROBEX.ALLEVIO.DB_Access.BLS_Hauptgruppe>("ALLEVIO_SQL_DatabaseModel.FK_BLS_UntergruppeMenge_BLS_HauptgruppeMenge", "BLS_Hauptgruppe", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_BLS_LebensmittelMenge_BLS_UntergruppeMenge", "BLS_Lebensmittel")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<TELROBEX.ALLEVIO.DB_Access.BLS_Lebensmittel> BLS_LebensmittelMenge
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TELROBEX.ALLEVIO.DB_Access.BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_BLS_LebensmittelMenge_BLS_UntergruppeMenge", "BLS_Lebensmittel");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TELROBEX.ALLEVIO.DB_Access.BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_BLS_LebensmittelMenge_BLS_UntergruppeMenge", "BLS_Lebensmittel", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_BLS_UntergruppeMenge_LM_Sammlung", "LM_Sammlung")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public TELROBEX.ALLEVIO.DB_Access.LM_Sammlung LM_Sammlung
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TELROBEX.ALLEVIO.DB_Access.LM_Sammlung>("ALLEVIO_SQL_DatabaseModel.FK_BLS_UntergruppeMenge_LM_Sammlung", "LM_Sammlung").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TELROBEX.ALLEVIO.DB_Access.LM_Sammlung>("ALLEVIO_SQL_DatabaseModel.FK_BLS_UntergruppeMenge_LM_Sammlung", "LM_Sammlung").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<TELROBEX.ALLEVIO.DB_Access.LM_Sammlung> LM_SammlungReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TELROBEX.ALLEVIO.DB_Access.LM_Sammlung>("ALLEVIO_SQL_DatabaseModel.FK_BLS_UntergruppeMenge_LM_Sammlung", "LM_Sammlung");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TELROBEX.ALLEVIO.DB_Access.LM_Sammlung>("ALLEVIO_SQL_DatabaseModel.FK_BLS_UntergruppeMenge_LM_Sammlung", "LM_Sammlung", value);
                }
            }
        }

        #endregion
    }

    #endregion
}

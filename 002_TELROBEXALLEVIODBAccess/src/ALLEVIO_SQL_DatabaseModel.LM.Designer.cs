#pragma warning disable 1591

namespace TELROBEX.ALLEVIO.DB_Access
{
    #region EntityTypes
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="LM_Kategorie_Join")]
    [global::System.Serializable()]
    public partial class LM_Kategorie_Join : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new LM_Kategorie_Join object.
        /// </summary>
        /// <param name="lM_Kategorie_Join_ID">Initial value of the LM_Kategorie_Join_ID property.</param>
        /// <param name="lM_Kategorie_ID">Initial value of the LM_Kategorie_ID property.</param>
        /// <param name="lM_ID">Initial value of the LM_ID property.</param>
        public static LM_Kategorie_Join CreateLM_Kategorie_Join(global::System.Int32 lM_Kategorie_Join_ID, global::System.Int32 lM_Kategorie_ID, global::System.Int32 lM_ID)
        {
            LM_Kategorie_Join lM_Kategorie_Join = new LM_Kategorie_Join();
            lM_Kategorie_Join.LM_Kategorie_Join_ID = lM_Kategorie_Join_ID;
            lM_Kategorie_Join.LM_Kategorie_ID = lM_Kategorie_ID;
            lM_Kategorie_Join.LM_ID = lM_ID;
            return lM_Kategorie_Join;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 LM_Kategorie_Join_ID
        {
            get
            {
                return _LM_Kategorie_Join_ID;
            }
            set
            {
                if (_LM_Kategorie_Join_ID != value)
                {
                    OnLM_Kategorie_Join_IDChanging(value);
                    ReportPropertyChanging("LM_Kategorie_Join_ID");
                    _LM_Kategorie_Join_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LM_Kategorie_Join_ID");
                    OnLM_Kategorie_Join_IDChanged();
                }
            }
        }
        private global::System.Int32 _LM_Kategorie_Join_ID;
        partial void OnLM_Kategorie_Join_IDChanging(global::System.Int32 value);
        partial void OnLM_Kategorie_Join_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 LM_Kategorie_ID
        {
            get
            {
                return _LM_Kategorie_ID;
            }
            set
            {
                OnLM_Kategorie_IDChanging(value);
                ReportPropertyChanging("LM_Kategorie_ID");
                _LM_Kategorie_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LM_Kategorie_ID");
                OnLM_Kategorie_IDChanged();
            }
        }
        private global::System.Int32 _LM_Kategorie_ID;
        partial void OnLM_Kategorie_IDChanging(global::System.Int32 value);
        partial void OnLM_Kategorie_IDChanged();
    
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
                OnLM_IDChanging(value);
                ReportPropertyChanging("LM_ID");
                _LM_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LM_ID");
                OnLM_IDChanged();
            }
        }
        private global::System.Int32 _LM_ID;
        partial void OnLM_IDChanging(global::System.Int32 value);
        partial void OnLM_IDChanged();
        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_LM_Kategorie_Join_BLS_LebensmittelMenge", "BLS_Lebensmittel")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public BLS_Lebensmittel BLS_LebensmittelMenge
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_LM_Kategorie_Join_BLS_LebensmittelMenge", "BLS_Lebensmittel").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_LM_Kategorie_Join_BLS_LebensmittelMenge", "BLS_Lebensmittel").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<BLS_Lebensmittel> BLS_LebensmittelMengeReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_LM_Kategorie_Join_BLS_LebensmittelMenge", "BLS_Lebensmittel");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_LM_Kategorie_Join_BLS_LebensmittelMenge", "BLS_Lebensmittel", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_LM_Kategorie_Join_LM_Kategorie_Join", "LM_Kategorie")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public LM_Kategorie LM_Kategorie
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LM_Kategorie>("ALLEVIO_SQL_DatabaseModel.FK_LM_Kategorie_Join_LM_Kategorie_Join", "LM_Kategorie").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LM_Kategorie>("ALLEVIO_SQL_DatabaseModel.FK_LM_Kategorie_Join_LM_Kategorie_Join", "LM_Kategorie").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<LM_Kategorie> LM_KategorieReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LM_Kategorie>("ALLEVIO_SQL_DatabaseModel.FK_LM_Kategorie_Join_LM_Kategorie_Join", "LM_Kategorie");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LM_Kategorie>("ALLEVIO_SQL_DatabaseModel.FK_LM_Kategorie_Join_LM_Kategorie_Join", "LM_Kategorie", value);
                }
            }
        }
        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="LM_Sammlung")]
    [global::System.Serializable()]
    public partial class LM_Sammlung : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new LM_Sammlung object.
        /// </summary>
        /// <param name="lM_Sammlung_ID">Initial value of the LM_Sammlung_ID property.</param>
        /// <param name="sammlungName">Initial value of the SammlungName property.</param>
        /// <param name="besitzer_ID">Initial value of the Besitzer_ID property.</param>
        /// <param name="typ">Initial value of the Typ property.</param>
        /// <param name="oeffentlich">Initial value of the Oeffentlich property.</param>
        /// <param name="gesperrt">Initial value of the Gesperrt property.</param>
        /// <param name="zeitstempel">Initial value of the Zeitstempel property.</param>
        public static LM_Sammlung CreateLM_Sammlung(global::System.Int32 lM_Sammlung_ID, global::System.String sammlungName, global::System.Int32 besitzer_ID, global::System.String typ, global::System.Boolean oeffentlich, global::System.Boolean gesperrt, global::System.DateTime zeitstempel)
        {
            LM_Sammlung lM_Sammlung = new LM_Sammlung();
            lM_Sammlung.LM_Sammlung_ID = lM_Sammlung_ID;
            lM_Sammlung.SammlungName = sammlungName;
            lM_Sammlung.Besitzer_ID = besitzer_ID;
            lM_Sammlung.Typ = typ;
            lM_Sammlung.Oeffentlich = oeffentlich;
            lM_Sammlung.Gesperrt = gesperrt;
            lM_Sammlung.Zeitstempel = zeitstempel;
            return lM_Sammlung;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 LM_Sammlung_ID
        {
            get
            {
                return _LM_Sammlung_ID;
            }
            set
            {
                if (_LM_Sammlung_ID != value)
                {
                    OnLM_Sammlung_IDChanging(value);
                    ReportPropertyChanging("LM_Sammlung_ID");
                    _LM_Sammlung_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LM_Sammlung_ID");
                    OnLM_Sammlung_IDChanged();
                }
            }
        }
        private global::System.Int32 _LM_Sammlung_ID;
        partial void OnLM_Sammlung_IDChanging(global::System.Int32 value);
        partial void OnLM_Sammlung_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SammlungName
        {
            get
            {
                return _SammlungName;
            }
            set
            {
                OnSammlungNameChanging(value);
                ReportPropertyChanging("SammlungName");
                _SammlungName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("SammlungName");
                OnSammlungNameChanged();
            }
        }
        private global::System.String _SammlungName;
        partial void OnSammlungNameChanging(global::System.String value);
        partial void OnSammlungNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Besitzer_ID
        {
            get
            {
                return _Besitzer_ID;
            }
            set
            {
                OnBesitzer_IDChanging(value);
                ReportPropertyChanging("Besitzer_ID");
                _Besitzer_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Besitzer_ID");
                OnBesitzer_IDChanged();
            }
        }
        private global::System.Int32 _Besitzer_ID;
        partial void OnBesitzer_IDChanging(global::System.Int32 value);
        partial void OnBesitzer_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Typ
        {
            get
            {
                return _Typ;
            }
            set
            {
                OnTypChanging(value);
                ReportPropertyChanging("Typ");
                _Typ = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Typ");
                OnTypChanged();
            }
        }
        private global::System.String _Typ;
        partial void OnTypChanging(global::System.String value);
        partial void OnTypChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Oeffentlich
        {
            get
            {
                return _Oeffentlich;
            }
            set
            {
                OnOeffentlichChanging(value);
                ReportPropertyChanging("Oeffentlich");
                _Oeffentlich = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Oeffentlich");
                OnOeffentlichChanged();
            }
        }
        private global::System.Boolean _Oeffentlich;
        partial void OnOeffentlichChanging(global::System.Boolean value);
        partial void OnOeffentlichChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Gesperrt
        {
            get
            {
                return _Gesperrt;
            }
            set
            {
                OnGesperrtChanging(value);
                ReportPropertyChanging("Gesperrt");
                _Gesperrt = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Gesperrt");
                OnGesperrtChanged();
            }
        }
        private global::System.Boolean _Gesperrt;
        partial void OnGesperrtChanging(global::System.Boolean value);
        partial void OnGesperrtChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Zeitstempel
        {
            get
            {
                return _Zeitstempel;
            }
            set
            {
                OnZeitstempelChanging(value);
                ReportPropertyChanging("Zeitstempel");
                _Zeitstempel = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Zeitstempel");
                OnZeitstempelChanged();
            }
        }
        private global::System.DateTime _Zeitstempel;
        partial void OnZeitstempelChanging(global::System.DateTime value);
        partial void OnZeitstempelChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Bemerkung
        {
            get
            {
                return _Bemerkung;
            }
            set
            {
                OnBemerkungChanging(value);
                ReportPropertyChanging("Bemerkung");
                _Bemerkung = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Bemerkung");
                OnBemerkungChanged();
            }
        }
        private global::System.String _Bemerkung;
        partial void OnBemerkungChanging(global::System.String value);
        partial void OnBemerkungChanged();
        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_BLS_LebensmittelMenge_LM_Sammlung", "BLS_Lebensmittel")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<BLS_Lebensmittel> BLS_LebensmittelMenge
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_BLS_LebensmittelMenge_LM_Sammlung", "BLS_Lebensmittel");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_BLS_LebensmittelMenge_LM_Sammlung", "BLS_Lebensmittel", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_BLS_UntergruppeMenge_LM_Sammlung", "BLS_UntergruppeMenge")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<BLS_Untergruppe> BLS_UntergruppeMenge
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BLS_Untergruppe>("ALLEVIO_SQL_DatabaseModel.FK_BLS_UntergruppeMenge_LM_Sammlung", "BLS_UntergruppeMenge");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BLS_Untergruppe>("ALLEVIO_SQL_DatabaseModel.FK_BLS_UntergruppeMenge_LM_Sammlung", "BLS_UntergruppeMenge", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Speisenplan_LM_Sammlung", "Speisenplan")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Speisenplan> Speisenplan
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Speisenplan>("ALLEVIO_SQL_DatabaseModel.FK_Speisenplan_LM_Sammlung", "Speisenplan");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Speisenplan>("ALLEVIO_SQL_DatabaseModel.FK_Speisenplan_LM_Sammlung", "Speisenplan", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen_LM_Sammlung", "Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen> Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen>("ALLEVIO_SQL_DatabaseModel.FK_Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen_LM_Sammlung", "Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen>("ALLEVIO_SQL_DatabaseModel.FK_Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen_LM_Sammlung", "Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen", value);
                }
            }
        }
        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="LM_Suchfilter")]
    [global::System.Serializable()]
    public partial class LM_Suchfilter : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new LM_Suchfilter object.
        /// </summary>
        /// <param name="filter_ID">Initial value of the Filter_ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="konfiguration">Initial value of the Konfiguration property.</param>
        /// <param name="gesperrt">Initial value of the Gesperrt property.</param>
        public static LM_Suchfilter CreateLM_Suchfilter(global::System.Int32 filter_ID, global::System.String name, global::System.String konfiguration, global::System.Boolean gesperrt)
        {
            LM_Suchfilter lM_Suchfilter = new LM_Suchfilter();
            lM_Suchfilter.Filter_ID = filter_ID;
            lM_Suchfilter.Name = name;
            lM_Suchfilter.Konfiguration = konfiguration;
            lM_Suchfilter.Gesperrt = gesperrt;
            return lM_Suchfilter;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Filter_ID
        {
            get
            {
                return _Filter_ID;
            }
            set
            {
                if (_Filter_ID != value)
                {
                    OnFilter_IDChanging(value);
                    ReportPropertyChanging("Filter_ID");
                    _Filter_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Filter_ID");
                    OnFilter_IDChanged();
                }
            }
        }
        private global::System.Int32 _Filter_ID;
        partial void OnFilter_IDChanging(global::System.Int32 value);
        partial void OnFilter_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Besitzer_ID
        {
            get
            {
                return _Besitzer_ID;
            }
            set
            {
                OnBesitzer_IDChanging(value);
                ReportPropertyChanging("Besitzer_ID");
                _Besitzer_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Besitzer_ID");
                OnBesitzer_IDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _Besitzer_ID;
        partial void OnBesitzer_IDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnBesitzer_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Konfiguration
        {
            get
            {
                return _Konfiguration;
            }
            set
            {
                OnKonfigurationChanging(value);
                ReportPropertyChanging("Konfiguration");
                _Konfiguration = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Konfiguration");
                OnKonfigurationChanged();
            }
        }
        private global::System.String _Konfiguration;
        partial void OnKonfigurationChanging(global::System.String value);
        partial void OnKonfigurationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Gesperrt
        {
            get
            {
                return _Gesperrt;
            }
            set
            {
                OnGesperrtChanging(value);
                ReportPropertyChanging("Gesperrt");
                _Gesperrt = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Gesperrt");
                OnGesperrtChanged();
            }
        }
        private global::System.Boolean _Gesperrt;
        partial void OnGesperrtChanging(global::System.Boolean value);
        partial void OnGesperrtChanged();
        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_LM_Suchfilter_KontaktMenge_Benutzer", "Benutzer")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public Benutzer KontaktMenge_Benutzer
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Benutzer>("ALLEVIO_SQL_DatabaseModel.FK_LM_Suchfilter_KontaktMenge_Benutzer", "Benutzer").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Benutzer>("ALLEVIO_SQL_DatabaseModel.FK_LM_Suchfilter_KontaktMenge_Benutzer", "Benutzer").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Benutzer> KontaktMenge_BenutzerReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Benutzer>("ALLEVIO_SQL_DatabaseModel.FK_LM_Suchfilter_KontaktMenge_Benutzer", "Benutzer");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Benutzer>("ALLEVIO_SQL_DatabaseModel.FK_LM_Suchfilter_KontaktMenge_Benutzer", "Benutzer", value);
                }
            }
        }
        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="LM_Vorauswahl")]
    [global::System.Serializable()]
    public partial class LM_Vorauswahl : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new LM_Vorauswahl object.
        /// </summary>
        /// <param name="vorauswahl_ID">Initial value of the Vorauswahl_ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="gesperrt">Initial value of the Gesperrt property.</param>
        public static LM_Vorauswahl CreateLM_Vorauswahl(global::System.Int32 vorauswahl_ID, global::System.String name, global::System.Boolean gesperrt)
        {
            LM_Vorauswahl lM_Vorauswahl = new LM_Vorauswahl();
            lM_Vorauswahl.Vorauswahl_ID = vorauswahl_ID;
            lM_Vorauswahl.Name = name;
            lM_Vorauswahl.Gesperrt = gesperrt;
            return lM_Vorauswahl;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Vorauswahl_ID
        {
            get
            {
                return _Vorauswahl_ID;
            }
            set
            {
                if (_Vorauswahl_ID != value)
                {
                    OnVorauswahl_IDChanging(value);
                    ReportPropertyChanging("Vorauswahl_ID");
                    _Vorauswahl_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Vorauswahl_ID");
                    OnVorauswahl_IDChanged();
                }
            }
        }
        private global::System.Int32 _Vorauswahl_ID;
        partial void OnVorauswahl_IDChanging(global::System.Int32 value);
        partial void OnVorauswahl_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Besitzer_ID
        {
            get
            {
                return _Besitzer_ID;
            }
            set
            {
                OnBesitzer_IDChanging(value);
                ReportPropertyChanging("Besitzer_ID");
                _Besitzer_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Besitzer_ID");
                OnBesitzer_IDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _Besitzer_ID;
        partial void OnBesitzer_IDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnBesitzer_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Gesperrt
        {
            get
            {
                return _Gesperrt;
            }
            set
            {
                OnGesperrtChanging(value);
                ReportPropertyChanging("Gesperrt");
                _Gesperrt = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Gesperrt");
                OnGesperrtChanged();
            }
        }
        private global::System.Boolean _Gesperrt;
        partial void OnGesperrtChanging(global::System.Boolean value);
        partial void OnGesperrtChanged();
        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_LM_Vorauswahl_KontaktMenge_Benutzer", "Benutzer")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public Benutzer KontaktMenge_Benutzer
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Benutzer>("ALLEVIO_SQL_DatabaseModel.FK_LM_Vorauswahl_KontaktMenge_Benutzer", "Benutzer").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Benutzer>("ALLEVIO_SQL_DatabaseModel.FK_LM_Vorauswahl_KontaktMenge_Benutzer", "Benutzer").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Benutzer> KontaktMenge_BenutzerReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Benutzer>("ALLEVIO_SQL_DatabaseModel.FK_LM_Vorauswahl_KontaktMenge_Benutzer", "Benutzer");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Benutzer>("ALLEVIO_SQL_DatabaseModel.FK_LM_Vorauswahl_KontaktMenge_Benutzer", "Benutzer", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "LM_Vorauswahl_Eintrag", "BLS_Lebensmittel")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<BLS_Lebensmittel> BLS_LebensmittelMenge
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.LM_Vorauswahl_Eintrag", "BLS_Lebensmittel");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.LM_Vorauswahl_Eintrag", "BLS_Lebensmittel", value);
                }
            }
        }
        #endregion
    
    }
    #endregion
    
}

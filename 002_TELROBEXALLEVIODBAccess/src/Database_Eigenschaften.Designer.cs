using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TELROBEX.ALLEVIO.DB_Access
{
    #region Tabellenobjekte
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="VP_Vorlage_LebensmittelOverride")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class VP_Vorlage_LebensmittelOverride : VP_Vorlage_Lebensmittel
    {
        /// <summary>
        /// Factory method for the Database Entity
        /// </summary>
        public static VP_Vorlage_LebensmittelOverride CreateVP_Vorlage_LebensmittelOverride(global::System.Int32 klient_Vorlage_ID, global::System.Int32 klient_ID, global::System.Int32 position, global::System.Int32 klient_Vorlage_Parent_ID, global::System.Boolean istAktiv, global::System.Int32 lM_ID, global::System.Int32 lMO_ID)
        {
            VP_Vorlage_LebensmittelOverride vP_Vorlage_LebensmittelOverride = new VP_Vorlage_LebensmittelOverride();
            vP_Vorlage_LebensmittelOverride.Klient_Vorlage_ID = klient_Vorlage_ID;
            vP_Vorlage_LebensmittelOverride.Klient_ID = klient_ID;
            vP_Vorlage_LebensmittelOverride.Position = position;
            vP_Vorlage_LebensmittelOverride.Klient_Vorlage_Parent_ID = klient_Vorlage_Parent_ID;
            vP_Vorlage_LebensmittelOverride.istAktiv = istAktiv;
            vP_Vorlage_LebensmittelOverride.LM_ID = lM_ID;
            vP_Vorlage_LebensmittelOverride.LMO_ID = lMO_ID;
            return vP_Vorlage_LebensmittelOverride;
        }

        #region Primitive Eigenschaften
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 LMO_ID
        {
            get
            {
                return _LMO_ID;
            }
            set
            {
                OnLMO_IDChanging(value);
                ReportPropertyChanging("LMO_ID");
                _LMO_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LMO_ID");
                OnLMO_IDChanged();
            }
        }
        private global::System.Int32 _LMO_ID;
        partial void OnLMO_IDChanging(global::System.Int32 value);
        partial void OnLMO_IDChanged();

        #endregion

        #region Navigations-Eigenschaften
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_VP_Vorlage_LebensmittelOverride_BLS_LebensmittelOverride", "BLS_LebensmittelOverride")]
        public BLS_LebensmittelOverride BLS_LebensmittelOverride
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_LebensmittelOverride>("ALLEVIO_SQL_DatabaseModel.FK_VP_Vorlage_LebensmittelOverride_BLS_LebensmittelOverride", "BLS_LebensmittelOverride").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_LebensmittelOverride>("ALLEVIO_SQL_DatabaseModel.FK_VP_Vorlage_LebensmittelOverride_BLS_LebensmittelOverride", "BLS_LebensmittelOverride").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BLS_LebensmittelOverride> BLS_LebensmittelOverrideReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_LebensmittelOverride>("ALLEVIO_SQL_DatabaseModel.FK_VP_Vorlage_LebensmittelOverride_BLS_LebensmittelOverride", "BLS_LebensmittelOverride");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BLS_LebensmittelOverride>("ALLEVIO_SQL_DatabaseModel.FK_VP_Vorlage_LebensmittelOverride_BLS_LebensmittelOverride", "BLS_LebensmittelOverride", value);
                }
            }
        }

        #endregion
    }
    
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="VP_Vorlage_LM_Temp")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class VP_Vorlage_LM_Temp : VP_Vorlage
    {
        /// <summary>
        /// Factory method for the Database Entity
        /// </summary>
        public static VP_Vorlage_LM_Temp CreateVP_Vorlage_LM_Temp(global::System.Int32 klient_Vorlage_ID, global::System.Int32 klient_ID, global::System.Int32 position, global::System.Int32 klient_Vorlage_Parent_ID, global::System.Boolean istAktiv)
        {
            VP_Vorlage_LM_Temp vP_Vorlage_LM_Temp = new VP_Vorlage_LM_Temp();
            vP_Vorlage_LM_Temp.Klient_Vorlage_ID = klient_Vorlage_ID;
            vP_Vorlage_LM_Temp.Klient_ID = klient_ID;
            vP_Vorlage_LM_Temp.Position = position;
            vP_Vorlage_LM_Temp.Klient_Vorlage_Parent_ID = klient_Vorlage_Parent_ID;
            vP_Vorlage_LM_Temp.istAktiv = istAktiv;
            return vP_Vorlage_LM_Temp;
        }

        #region Primitive Eigenschaften
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String LM_Name
        {
            get
            {
                return _LM_Name;
            }
            set
            {
                OnLM_NameChanging(value);
                ReportPropertyChanging("LM_Name");
                _LM_Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LM_Name");
                OnLM_NameChanged();
            }
        }
        private global::System.String _LM_Name;
        partial void OnLM_NameChanging(global::System.String value);
        partial void OnLM_NameChanged();

        #endregion

        #region Navigations-Eigenschaften
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_VP_Vorlage_LM_Temp_Werte_VP_Vorlage_LM_Temp", "VP_Vorlage_LM_Temp_Werte")]
        public EntityCollection<VP_Vorlage_LM_Temp_Werte> VP_Vorlage_LM_Temp_Werte
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<VP_Vorlage_LM_Temp_Werte>("ALLEVIO_SQL_DatabaseModel.FK_VP_Vorlage_LM_Temp_Werte_VP_Vorlage_LM_Temp", "VP_Vorlage_LM_Temp_Werte");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<VP_Vorlage_LM_Temp_Werte>("ALLEVIO_SQL_DatabaseModel.FK_VP_Vorlage_LM_Temp_Werte_VP_Vorlage_LM_Temp", "VP_Vorlage_LM_Temp_Werte", value);
                }
            }
        }

        #endregion
    }
    
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="VP_Vorlage_LM_Temp_Werte")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class VP_Vorlage_LM_Temp_Werte : EntityObject
    {
        /// <summary>
        /// Factory method for the Database Entity
        /// </summary>
        public static VP_Vorlage_LM_Temp_Werte CreateVP_Vorlage_LM_Temp_Werte(global::System.Int32 vP_Vorlage_LM_Temp_Werte_ID, global::System.Int32 klient_Vorlage_ID, global::System.DateTime datum)
        {
            VP_Vorlage_LM_Temp_Werte vP_Vorlage_LM_Temp_Werte = new VP_Vorlage_LM_Temp_Werte();
            vP_Vorlage_LM_Temp_Werte.VP_Vorlage_LM_Temp_Werte_ID = vP_Vorlage_LM_Temp_Werte_ID;
            vP_Vorlage_LM_Temp_Werte.Klient_Vorlage_ID = klient_Vorlage_ID;
            vP_Vorlage_LM_Temp_Werte.Datum = datum;
            return vP_Vorlage_LM_Temp_Werte;
        }

        #region Primitive Eigenschaften
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 VP_Vorlage_LM_Temp_Werte_ID
        {
            get
            {
                return _VP_Vorlage_LM_Temp_Werte_ID;
            }
            set
            {
                if (_VP_Vorlage_LM_Temp_Werte_ID != value)
                {
                    OnVP_Vorlage_LM_Temp_Werte_IDChanging(value);
                    ReportPropertyChanging("VP_Vorlage_LM_Temp_Werte_ID");
                    _VP_Vorlage_LM_Temp_Werte_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("VP_Vorlage_LM_Temp_Werte_ID");
                    OnVP_Vorlage_LM_Temp_Werte_IDChanged();
                }
            }
        }
        private global::System.Int32 _VP_Vorlage_LM_Temp_Werte_ID;
        partial void OnVP_Vorlage_LM_Temp_Werte_IDChanging(global::System.Int32 value);
        partial void OnVP_Vorlage_LM_Temp_Werte_IDChanged();
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 Klient_Vorlage_ID
        {
            get
            {
                return _Klient_Vorlage_ID;
            }
            set
            {
                OnKlient_Vorlage_IDChanging(value);
                ReportPropertyChanging("Klient_Vorlage_ID");
                _Klient_Vorlage_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Klient_Vorlage_ID");
                OnKlient_Vorlage_IDChanged();
            }
        }
        private global::System.Int32 _Klient_Vorlage_ID;
        partial void OnKlient_Vorlage_IDChanging(global::System.Int32 value);
        partial void OnKlient_Vorlage_IDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                _Menge = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Menge");
                OnMengeChanged();
            }
        }
        private Nullable<global::System.Double> _Menge;
        partial void OnMengeChanging(Nullable<global::System.Double> value);
        partial void OnMengeChanged();
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime Datum
        {
            get
            {
                return _Datum;
            }
            set
            {
                OnDatumChanging(value);
                ReportPropertyChanging("Datum");
                _Datum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Datum");
                OnDatumChanged();
            }
        }
        private global::System.DateTime _Datum;
        partial void OnDatumChanging(global::System.DateTime value);
        partial void OnDatumChanged();

        #endregion

        #region Navigations-Eigenschaften
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_VP_Vorlage_LM_Temp_Werte_VP_Vorlage_LM_Temp", "VP_Vorlage_LM_Temp")]
        public VP_Vorlage_LM_Temp VP_Vorlage_LM_Temp
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VP_Vorlage_LM_Temp>("ALLEVIO_SQL_DatabaseModel.FK_VP_Vorlage_LM_Temp_Werte_VP_Vorlage_LM_Temp", "VP_Vorlage_LM_Temp").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VP_Vorlage_LM_Temp>("ALLEVIO_SQL_DatabaseModel.FK_VP_Vorlage_LM_Temp_Werte_VP_Vorlage_LM_Temp", "VP_Vorlage_LM_Temp").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<VP_Vorlage_LM_Temp> VP_Vorlage_LM_TempReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VP_Vorlage_LM_Temp>("ALLEVIO_SQL_DatabaseModel.FK_VP_Vorlage_LM_Temp_Werte_VP_Vorlage_LM_Temp", "VP_Vorlage_LM_Temp");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<VP_Vorlage_LM_Temp>("ALLEVIO_SQL_DatabaseModel.FK_VP_Vorlage_LM_Temp_Werte_VP_Vorlage_LM_Temp", "VP_Vorlage_LM_Temp", value);
                }
            }
        }

        #endregion
    }

    #endregion
}

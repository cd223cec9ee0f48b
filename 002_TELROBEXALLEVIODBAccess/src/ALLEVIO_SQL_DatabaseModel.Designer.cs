namespace TELROBEX.ALLEVIO.DB_Access
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Benutzer_Klienten_Rollen")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Benutzer_Klienten_Rollen : Benutzer_Rollen
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Benutzer_Klienten_Rollen object.
        /// </summary>
        /// <param name="user_Rollen_ID">Initial value of the User_Rollen_ID property.</param>
        /// <param name="rollen_ID">Initial value of the Rollen_ID property.</param>
        /// <param name="benutzer_ID">Initial value of the Benutzer_ID property.</param>
        /// <param name="klient_ID">Initial value of the Klient_ID property.</param>
        public static Benutzer_Klienten_Rollen CreateBenutzer_Klienten_Rollen(global::System.Int32 user_Rollen_ID, global::System.Int32 rollen_ID, global::System.Int32 benutzer_ID, global::System.Int32 klient_ID)
        {
            Benutzer_Klienten_Rollen benutzer_Klienten_Rollen = new Benutzer_Klienten_Rollen();
            benutzer_Klienten_Rollen.User_Rollen_ID = user_Rollen_ID;
            benutzer_Klienten_Rollen.Rollen_ID = rollen_ID;
            benutzer_Klienten_Rollen.Benutzer_ID = benutzer_ID;
            benutzer_Klienten_Rollen.Klient_ID = klient_ID;
            return benutzer_Klienten_Rollen;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Klient_ID
        {
            get
            {
                return _Klient_ID;
            }
            set
            {
                this.OnKlient_IDChanging(value);
                this.ReportPropertyChanging("Klient_ID");
                _Klient_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Klient_ID");
                this.OnKlient_IDChanged();
            }
        }
        private global::System.Int32 _Klient_ID;
        partial void OnKlient_IDChanging(global::System.Int32 value);
        partial void OnKlient_IDChanged();
    
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Benutzer_RollenMenge_Benutzer_Klienten_Rollen_KontaktMenge_Klient", "Klient")]
        public Klient KontaktMenge_Klient
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_Benutzer_RollenMenge_Benutzer_Klienten_Rollen_KontaktMenge_Klient", "Klient").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_Benutzer_RollenMenge_Benutzer_Klienten_Rollen_KontaktMenge_Klient", "Klient").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Klient> KontaktMenge_KlientReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_Benutzer_RollenMenge_Benutzer_Klienten_Rollen_KontaktMenge_Klient", "Klient");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_Benutzer_RollenMenge_Benutzer_Klienten_Rollen_KontaktMenge_Klient", "Klient", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen : Benutzer_Rollen
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen object.
        /// </summary>
        /// <param name="user_Rollen_ID">Initial value of the User_Rollen_ID property.</param>
        /// <param name="rollen_ID">Initial value of the Rollen_ID property.</param>
        /// <param name="benutzer_ID">Initial value of the Benutzer_ID property.</param>
        /// <param name="sammlung_ID">Initial value of the Sammlung_ID property.</param>
        public static Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen CreateBenutzer_RollenMenge_Benutzer_Sammlungs_Rollen(global::System.Int32 user_Rollen_ID, global::System.Int32 rollen_ID, global::System.Int32 benutzer_ID, global::System.Int32 sammlung_ID)
        {
            Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen benutzer_RollenMenge_Benutzer_Sammlungs_Rollen = new Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen();
            benutzer_RollenMenge_Benutzer_Sammlungs_Rollen.User_Rollen_ID = user_Rollen_ID;
            benutzer_RollenMenge_Benutzer_Sammlungs_Rollen.Rollen_ID = rollen_ID;
            benutzer_RollenMenge_Benutzer_Sammlungs_Rollen.Benutzer_ID = benutzer_ID;
            benutzer_RollenMenge_Benutzer_Sammlungs_Rollen.Sammlung_ID = sammlung_ID;
            return benutzer_RollenMenge_Benutzer_Sammlungs_Rollen;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Sammlung_ID
        {
            get
            {
                return _Sammlung_ID;
            }
            set
            {
                this.OnSammlung_IDChanging(value);
                this.ReportPropertyChanging("Sammlung_ID");
                _Sammlung_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Sammlung_ID");
                this.OnSammlung_IDChanged();
            }
        }
        private global::System.Int32 _Sammlung_ID;
        partial void OnSammlung_IDChanging(global::System.Int32 value);
        partial void OnSammlung_IDChanged();
    
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen_LM_Sammlung", "LM_Sammlung")]
        public LM_Sammlung LM_Sammlung
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LM_Sammlung>("ALLEVIO_SQL_DatabaseModel.FK_Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen_LM_Sammlung", "LM_Sammlung").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LM_Sammlung>("ALLEVIO_SQL_DatabaseModel.FK_Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen_LM_Sammlung", "LM_Sammlung").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<LM_Sammlung> LM_SammlungReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LM_Sammlung>("ALLEVIO_SQL_DatabaseModel.FK_Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen_LM_Sammlung", "LM_Sammlung");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LM_Sammlung>("ALLEVIO_SQL_DatabaseModel.FK_Benutzer_RollenMenge_Benutzer_Sammlungs_Rollen_LM_Sammlung", "LM_Sammlung", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen : Benutzer_Rollen
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen object.
        /// </summary>
        /// <param name="user_Rollen_ID">Initial value of the User_Rollen_ID property.</param>
        /// <param name="rollen_ID">Initial value of the Rollen_ID property.</param>
        /// <param name="benutzer_ID">Initial value of the Benutzer_ID property.</param>
        /// <param name="vorlagen_ID">Initial value of the Vorlagen_ID property.</param>
        public static Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen CreateBenutzer_RollenMenge_Benutzer_Vorlagen_Rollen(global::System.Int32 user_Rollen_ID, global::System.Int32 rollen_ID, global::System.Int32 benutzer_ID, global::System.Int32 vorlagen_ID)
        {
            Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen benutzer_RollenMenge_Benutzer_Vorlagen_Rollen = new Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen();
            benutzer_RollenMenge_Benutzer_Vorlagen_Rollen.User_Rollen_ID = user_Rollen_ID;
            benutzer_RollenMenge_Benutzer_Vorlagen_Rollen.Rollen_ID = rollen_ID;
            benutzer_RollenMenge_Benutzer_Vorlagen_Rollen.Benutzer_ID = benutzer_ID;
            benutzer_RollenMenge_Benutzer_Vorlagen_Rollen.Vorlagen_ID = vorlagen_ID;
            return benutzer_RollenMenge_Benutzer_Vorlagen_Rollen;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Vorlagen_ID
        {
            get
            {
                return _Vorlagen_ID;
            }
            set
            {
                this.OnVorlagen_IDChanging(value);
                this.ReportPropertyChanging("Vorlagen_ID");
                _Vorlagen_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Vorlagen_ID");
                this.OnVorlagen_IDChanged();
            }
        }
        private global::System.Int32 _Vorlagen_ID;
        partial void OnVorlagen_IDChanging(global::System.Int32 value);
        partial void OnVorlagen_IDChanged();
    
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen_VorlagenMenge", "VorlagenMenge")]
        public VorlagenMenge VorlagenMenge
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VorlagenMenge>("ALLEVIO_SQL_DatabaseModel.FK_Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen_VorlagenMenge", "VorlagenMenge").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VorlagenMenge>("ALLEVIO_SQL_DatabaseModel.FK_Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen_VorlagenMenge", "VorlagenMenge").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<VorlagenMenge> VorlagenMengeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<VorlagenMenge>("ALLEVIO_SQL_DatabaseModel.FK_Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen_VorlagenMenge", "VorlagenMenge");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<VorlagenMenge>("ALLEVIO_SQL_DatabaseModel.FK_Benutzer_RollenMenge_Benutzer_Vorlagen_Rollen_VorlagenMenge", "VorlagenMenge", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="BLS_Hauptgruppe")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class BLS_Hauptgruppe : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new BLS_Hauptgruppe object.
        /// </summary>
        /// <param name="lM_Hgruppe_ID">Initial value of the LM_Hgruppe_ID property.</param>
        /// <param name="lM_Sammlung_ID">Initial value of the LM_Sammlung_ID property.</param>
        public static BLS_Hauptgruppe CreateBLS_Hauptgruppe(global::System.Int32 lM_Hgruppe_ID, global::System.Int32 lM_Sammlung_ID)
        {
            BLS_Hauptgruppe bLS_Hauptgruppe = new BLS_Hauptgruppe();
            bLS_Hauptgruppe.LM_Hgruppe_ID = lM_Hgruppe_ID;
            bLS_Hauptgruppe.LM_Sammlung_ID = lM_Sammlung_ID;
            return bLS_Hauptgruppe;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 LM_Hgruppe_ID
        {
            get
            {
                return _LM_Hgruppe_ID;
            }
            set
            {
                if (_LM_Hgruppe_ID != value)
                {
                    OnLM_Hgruppe_IDChanging(value);
                    ReportPropertyChanging("LM_Hgruppe_ID");
                    _LM_Hgruppe_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LM_Hgruppe_ID");
                    OnLM_Hgruppe_IDChanged();
                }
            }
        }
        private global::System.Int32 _LM_Hgruppe_ID;
        partial void OnLM_Hgruppe_IDChanging(global::System.Int32 value);
        partial void OnLM_Hgruppe_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String LM_HgruppeName
        {
            get
            {
                return _LM_HgruppeName;
            }
            set
            {
                OnLM_HgruppeNameChanging(value);
                ReportPropertyChanging("LM_HgruppeName");
                _LM_HgruppeName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LM_HgruppeName");
                OnLM_HgruppeNameChanged();
            }
        }
        private global::System.String _LM_HgruppeName;
        partial void OnLM_HgruppeNameChanging(global::System.String value);
        partial void OnLM_HgruppeNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String LM_HGruppe_Bez
        {
            get
            {
                return _LM_HGruppe_Bez;
            }
            set
            {
                OnLM_HGruppe_BezChanging(value);
                ReportPropertyChanging("LM_HGruppe_Bez");
                _LM_HGruppe_Bez = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LM_HGruppe_Bez");
                OnLM_HGruppe_BezChanged();
            }
        }
        private global::System.String _LM_HGruppe_Bez;
        partial void OnLM_HGruppe_BezChanging(global::System.String value);
        partial void OnLM_HGruppe_BezChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 LM_Sammlung_ID
        {
            get
            {
                return _LM_Sammlung_ID;
            }
            set
            {
                OnLM_Sammlung_IDChanging(value);
                ReportPropertyChanging("LM_Sammlung_ID");
                _LM_Sammlung_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LM_Sammlung_ID");
                OnLM_Sammlung_IDChanged();
            }
        }
        private global::System.Int32 _LM_Sammlung_ID;
        partial void OnLM_Sammlung_IDChanging(global::System.Int32 value);
        partial void OnLM_Sammlung_IDChanged();
    
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_BLS_UntergruppeMenge_BLS_HauptgruppeMenge", "BLS_UntergruppeMenge")]
        public EntityCollection<BLS_Untergruppe> BLS_UntergruppeMenge
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BLS_Untergruppe>("ALLEVIO_SQL_DatabaseModel.FK_BLS_UntergruppeMenge_BLS_HauptgruppeMenge", "BLS_UntergruppeMenge");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BLS_Untergruppe>("ALLEVIO_SQL_DatabaseModel.FK_BLS_UntergruppeMenge_BLS_HauptgruppeMenge", "BLS_UntergruppeMenge", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="BLS_Inhaltstoff")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class BLS_Inhaltstoff : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new BLS_Inhaltstoff object.
        /// </summary>
        /// <param name="inh_Buchstaben">Initial value of the Inh_Buchstaben property.</param>
        /// <param name="ist_BLS_Inhaltsstoff">Initial value of the Ist_BLS_Inhaltsstoff property.</param>
        public static BLS_Inhaltstoff CreateBLS_Inhaltstoff(global::System.String inh_Buchstaben, global::System.Boolean ist_BLS_Inhaltsstoff)
        {
            BLS_Inhaltstoff bLS_Inhaltstoff = new BLS_Inhaltstoff();
            bLS_Inhaltstoff.Inh_Buchstaben = inh_Buchstaben;
            bLS_Inhaltstoff.Ist_BLS_Inhaltsstoff = ist_BLS_Inhaltsstoff;
            return bLS_Inhaltstoff;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Inh_Buchstaben
        {
            get
            {
                return _Inh_Buchstaben;
            }
            set
            {
                if (_Inh_Buchstaben != value)
                {
                    OnInh_BuchstabenChanging(value);
                    ReportPropertyChanging("Inh_Buchstaben");
                    _Inh_Buchstaben = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Inh_Buchstaben");
                    OnInh_BuchstabenChanged();
                }
            }
        }
        private global::System.String _Inh_Buchstaben;
        partial void OnInh_BuchstabenChanging(global::System.String value);
        partial void OnInh_BuchstabenChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Inh_Name
        {
            get
            {
                return _Inh_Name;
            }
            set
            {
                OnInh_NameChanging(value);
                ReportPropertyChanging("Inh_Name");
                _Inh_Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Inh_Name");
                OnInh_NameChanged();
            }
        }
        private global::System.String _Inh_Name;
        partial void OnInh_NameChanging(global::System.String value);
        partial void OnInh_NameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Inh_Einheit
        {
            get
            {
                return _Inh_Einheit;
            }
            set
            {
                OnInh_EinheitChanging(value);
                ReportPropertyChanging("Inh_Einheit");
                _Inh_Einheit = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Inh_Einheit");
                OnInh_EinheitChanged();
            }
        }
        private global::System.String _Inh_Einheit;
        partial void OnInh_EinheitChanging(global::System.String value);
        partial void OnInh_EinheitChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> Inh_MinWert
        {
            get
            {
                return _Inh_MinWert;
            }
            set
            {
                OnInh_MinWertChanging(value);
                ReportPropertyChanging("Inh_MinWert");
                _Inh_MinWert = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Inh_MinWert");
                OnInh_MinWertChanged();
            }
        }
        private Nullable<global::System.Double> _Inh_MinWert;
        partial void OnInh_MinWertChanging(Nullable<global::System.Double> value);
        partial void OnInh_MinWertChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> Inh_MaxWert
        {
            get
            {
                return _Inh_MaxWert;
            }
            set
            {
                OnInh_MaxWertChanging(value);
                ReportPropertyChanging("Inh_MaxWert");
                _Inh_MaxWert = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Inh_MaxWert");
                OnInh_MaxWertChanged();
            }
        }
        private Nullable<global::System.Double> _Inh_MaxWert;
        partial void OnInh_MaxWertChanging(Nullable<global::System.Double> value);
        partial void OnInh_MaxWertChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> Inh_StandardAnzeige
        {
            get
            {
                return _Inh_StandardAnzeige;
            }
            set
            {
                OnInh_StandardAnzeigeChanging(value);
                ReportPropertyChanging("Inh_StandardAnzeige");
                _Inh_StandardAnzeige = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Inh_StandardAnzeige");
                OnInh_StandardAnzeigeChanged();
            }
        }
        private Nullable<global::System.Boolean> _Inh_StandardAnzeige;
        partial void OnInh_StandardAnzeigeChanging(Nullable<global::System.Boolean> value);
        partial void OnInh_StandardAnzeigeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Inh_Nachkomma
        {
            get
            {
                return _Inh_Nachkomma;
            }
            set
            {
                OnInh_NachkommaChanging(value);
                ReportPropertyChanging("Inh_Nachkomma");
                _Inh_Nachkomma = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Inh_Nachkomma");
                OnInh_NachkommaChanged();
            }
        }
        private Nullable<global::System.Int32> _Inh_Nachkomma;
        partial void OnInh_NachkommaChanging(Nullable<global::System.Int32> value);
        partial void OnInh_NachkommaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Berechnet
        {
            get
            {
                return _Berechnet;
            }
            set
            {
                OnBerechnetChanging(value);
                ReportPropertyChanging("Berechnet");
                _Berechnet = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Berechnet");
                OnBerechnetChanged();
            }
        }
        private global::System.String _Berechnet;
        partial void OnBerechnetChanging(global::System.String value);
        partial void OnBerechnetChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Telrobex_Einheit
        {
            get
            {
                return _Telrobex_Einheit;
            }
            set
            {
                OnTelrobex_EinheitChanging(value);
                ReportPropertyChanging("Telrobex_Einheit");
                _Telrobex_Einheit = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Telrobex_Einheit");
                OnTelrobex_EinheitChanged();
            }
        }
        private global::System.String _Telrobex_Einheit;
        partial void OnTelrobex_EinheitChanging(global::System.String value);
        partial void OnTelrobex_EinheitChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> Telrobex_Faktor
        {
            get
            {
                return _Telrobex_Faktor;
            }
            set
            {
                OnTelrobex_FaktorChanging(value);
                ReportPropertyChanging("Telrobex_Faktor");
                _Telrobex_Faktor = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Telrobex_Faktor");
                OnTelrobex_FaktorChanged();
            }
        }
        private Nullable<global::System.Double> _Telrobex_Faktor;
        partial void OnTelrobex_FaktorChanging(Nullable<global::System.Double> value);
        partial void OnTelrobex_FaktorChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Telrobex_Nachkomma
        {
            get
            {
                return _Telrobex_Nachkomma;
            }
            set
            {
                OnTelrobex_NachkommaChanging(value);
                ReportPropertyChanging("Telrobex_Nachkomma");
                _Telrobex_Nachkomma = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Telrobex_Nachkomma");
                OnTelrobex_NachkommaChanged();
            }
        }
        private Nullable<global::System.Int32> _Telrobex_Nachkomma;
        partial void OnTelrobex_NachkommaChanging(Nullable<global::System.Int32> value);
        partial void OnTelrobex_NachkommaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Ist_BLS_Inhaltsstoff
        {
            get
            {
                return _Ist_BLS_Inhaltsstoff;
            }
            set
            {
                OnIst_BLS_InhaltsstoffChanging(value);
                ReportPropertyChanging("Ist_BLS_Inhaltsstoff");
                _Ist_BLS_Inhaltsstoff = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Ist_BLS_Inhaltsstoff");
                OnIst_BLS_InhaltsstoffChanged();
            }
        }
        private global::System.Boolean _Ist_BLS_Inhaltsstoff;
        partial void OnIst_BLS_InhaltsstoffChanging(global::System.Boolean value);
        partial void OnIst_BLS_InhaltsstoffChanged();
    
        #endregion

    }

    #endregion

}

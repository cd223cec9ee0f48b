using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TELROBEX.ALLEVIO.DB_Access
{
    #region Entities
    
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Inhaltsstoff_Konfig")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Inhaltsstoff_Konfig : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Inhaltsstoff_Konfig object.
        /// </summary>
        /// <param name="inhaltstoff_Konfig_ID">Initial value of the Inhaltstoff_Konfig_ID property.</param>
        /// <param name="benutzer_ID">Initial value of the Benutzer_ID property.</param>
        /// <param name="schema_Name">Initial value of the Schema_Name property.</param>
        public static Inhaltsstoff_Konfig CreateInhaltsstoff_Konfig(global::System.Int32 inhaltstoff_Konfig_ID, global::System.Int32 benutzer_ID, global::System.String schema_Name)
        {
            Inhaltsstoff_Konfig inhaltsstoff_Konfig = new Inhaltsstoff_Konfig();
            inhaltsstoff_Konfig.Inhaltstoff_Konfig_ID = inhaltstoff_Konfig_ID;
            inhaltsstoff_Konfig.Benutzer_ID = benutzer_ID;
            inhaltsstoff_Konfig.Schema_Name = schema_Name;
            return inhaltsstoff_Konfig;
        }

        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Inhaltstoff_Konfig_ID
        {
            get
            {
                return _Inhaltstoff_Konfig_ID;
            }
            set
            {
                if (_Inhaltstoff_Konfig_ID != value)
                {
                    ReportPropertyChanging("Inhaltstoff_Konfig_ID");
                    _Inhaltstoff_Konfig_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Inhaltstoff_Konfig_ID");
                }
            }
        }
        private global::System.Int32 _Inhaltstoff_Konfig_ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Benutzer_ID
        {
            get
            {
                return _Benutzer_ID;
            }
            set
            {
                ReportPropertyChanging("Benutzer_ID");
                _Benutzer_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Benutzer_ID");
            }
        }
        private global::System.Int32 _Benutzer_ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Schema_Name
        {
            get
            {
                return _Schema_Name;
            }
            set
            {
                ReportPropertyChanging("Schema_Name");
                _Schema_Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Schema_Name");
            }
        }
        private global::System.String _Schema_Name;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Inhaltsstoffe
        {
            get
            {
                return _Inhaltsstoffe;
            }
            set
            {
                ReportPropertyChanging("Inhaltsstoffe");
                _Inhaltsstoffe = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Inhaltsstoffe");
            }
        }
        private global::System.String _Inhaltsstoffe;

        #endregion
    
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Inhaltsstoff_Konfig_KontaktMenge_Benutzer", "Benutzer")]
        public Benutzer KontaktMenge_Benutzer
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Benutzer>("ALLEVIO_SQL_DatabaseModel.FK_Inhaltsstoff_Konfig_KontaktMenge_Benutzer", "Benutzer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Benutzer>("ALLEVIO_SQL_DatabaseModel.FK_Inhaltsstoff_Konfig_KontaktMenge_Benutzer", "Benutzer").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Benutzer> KontaktMenge_BenutzerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Benutzer>("ALLEVIO_SQL_DatabaseModel.FK_Inhaltsstoff_Konfig_KontaktMenge_Benutzer", "Benutzer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Benutzer>("ALLEVIO_SQL_DatabaseModel.FK_Inhaltsstoff_Konfig_KontaktMenge_Benutzer", "Benutzer", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Inhaltsstoff_Anzeige_Inhaltsstoff_Konfig", "Inhaltsstoff_Anzeige")]
        public EntityCollection<Inhaltsstoff_Anzeige> Inhaltsstoff_Anzeige
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Inhaltsstoff_Anzeige>("ALLEVIO_SQL_DatabaseModel.FK_Inhaltsstoff_Anzeige_Inhaltsstoff_Konfig", "Inhaltsstoff_Anzeige");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Inhaltsstoff_Anzeige>("ALLEVIO_SQL_DatabaseModel.FK_Inhaltsstoff_Anzeige_Inhaltsstoff_Konfig", "Inhaltsstoff_Anzeige", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Inhaltsstoff_Zusatzstoff_Konfig_Inhaltsstoff_Konfig", "Inhaltsstoff_Zusatzstoff_Konfig")]
        public EntityCollection<Inhaltsstoff_Zusatzstoff_Konfig> Inhaltsstoff_Zusatzstoff_Konfig
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Inhaltsstoff_Zusatzstoff_Konfig>("ALLEVIO_SQL_DatabaseModel.FK_Inhaltsstoff_Zusatzstoff_Konfig_Inhaltsstoff_Konfig", "Inhaltsstoff_Zusatzstoff_Konfig");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Inhaltsstoff_Zusatzstoff_Konfig>("ALLEVIO_SQL_DatabaseModel.FK_Inhaltsstoff_Zusatzstoff_Konfig_Inhaltsstoff_Konfig", "Inhaltsstoff_Zusatzstoff_Konfig", value);
                }
            }
        }

        #endregion
    }
    
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Inhaltsstoff_Vorgaben")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Inhaltsstoff_Vorgaben : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Inhaltsstoff_Vorgaben object.
        /// </summary>
        /// <param name="inh_Vorgaben_ID">Initial value of the Inh_Vorgaben_ID property.</param>
        /// <param name="klienten_ID">Initial value of the Klienten_ID property.</param>
        /// <param name="inhaltsstoff">Initial value of the Inhaltsstoff property.</param>
        public static Inhaltsstoff_Vorgaben CreateInhaltsstoff_Vorgaben(global::System.Int32 inh_Vorgaben_ID, global::System.Int32 klienten_ID, global::System.String inhaltsstoff)
        {
            Inhaltsstoff_Vorgaben inhaltsstoff_Vorgaben = new Inhaltsstoff_Vorgaben();
            inhaltsstoff_Vorgaben.Inh_Vorgaben_ID = inh_Vorgaben_ID;
            inhaltsstoff_Vorgaben.Klienten_ID = klienten_ID;
            inhaltsstoff_Vorgaben.Inhaltsstoff = inhaltsstoff;
            return inhaltsstoff_Vorgaben;
        }

        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Inh_Vorgaben_ID
        {
            get
            {
                return _Inh_Vorgaben_ID;
            }
            set
            {
                if (_Inh_Vorgaben_ID != value)
                {
                    ReportPropertyChanging("Inh_Vorgaben_ID");
                    _Inh_Vorgaben_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Inh_Vorgaben_ID");
                }
            }
        }
        private global::System.Int32 _Inh_Vorgaben_ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Klienten_ID
        {
            get
            {
                return _Klienten_ID;
            }
            set
            {
                ReportPropertyChanging("Klienten_ID");
                _Klienten_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Klienten_ID");
            }
        }
        private global::System.Int32 _Klienten_ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Inhaltsstoff
        {
            get
            {
                return _Inhaltsstoff;
            }
            set
            {
                ReportPropertyChanging("Inhaltsstoff");
                _Inhaltsstoff = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Inhaltsstoff");
            }
        }
        private global::System.String _Inhaltsstoff;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> Richtwert_Unten
        {
            get
            {
                return _Richtwert_Unten;
            }
            set
            {
                ReportPropertyChanging("Richtwert_Unten");
                _Richtwert_Unten = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Richtwert_Unten");
            }
        }
        private Nullable<global::System.Double> _Richtwert_Unten;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> Richtwert_Mitte
        {
            get
            {
                return _Richtwert_Mitte;
            }
            set
            {
                ReportPropertyChanging("Richtwert_Mitte");
                _Richtwert_Mitte = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Richtwert_Mitte");
            }
        }
        private Nullable<global::System.Double> _Richtwert_Mitte;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> Richtwert_Oben
        {
            get
            {
                return _Richtwert_Oben;
            }
            set
            {
                ReportPropertyChanging("Richtwert_Oben");
                _Richtwert_Oben = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Richtwert_Oben");
            }
        }
        private Nullable<global::System.Double> _Richtwert_Oben;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> Grenze_Unten
        {
            get
            {
                return _Grenze_Unten;
            }
            set
            {
                ReportPropertyChanging("Grenze_Unten");
                _Grenze_Unten = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Grenze_Unten");
            }
        }
        private Nullable<global::System.Double> _Grenze_Unten;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> Grenze_Oben
        {
            get
            {
                return _Grenze_Oben;
            }
            set
            {
                ReportPropertyChanging("Grenze_Oben");
                _Grenze_Oben = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Grenze_Oben");
            }
        }
        private Nullable<global::System.Double> _Grenze_Oben;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> Grenzen_Deaktiviert
        {
            get
            {
                return _Grenzen_Deaktiviert;
            }
            set
            {
                ReportPropertyChanging("Grenzen_Deaktiviert");
                _Grenzen_Deaktiviert = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Grenzen_Deaktiviert");
            }
        }
        private Nullable<global::System.Boolean> _Grenzen_Deaktiviert;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> Zeitstempel
        {
            get
            {
                return _Zeitstempel;
            }
            set
            {
                ReportPropertyChanging("Zeitstempel");
                _Zeitstempel = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Zeitstempel");
            }
        }
        private Nullable<global::System.DateTime> _Zeitstempel;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> Eigene_Vorgaben
        {
            get
            {
                return _Eigene_Vorgaben;
            }
            set
            {
                ReportPropertyChanging("Eigene_Vorgaben");
                _Eigene_Vorgaben = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Eigene_Vorgaben");
            }
        }
        private Nullable<global::System.Boolean> _Eigene_Vorgaben;

        #endregion
    
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Inhaltsstoff_Vorgaben_KontaktMenge_Klient", "Klient")]
        public Klient KontaktMenge_Klient
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_Inhaltsstoff_Vorgaben_KontaktMenge_Klient", "Klient").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_Inhaltsstoff_Vorgaben_KontaktMenge_Klient", "Klient").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Klient> KontaktMenge_KlientReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_Inhaltsstoff_Vorgaben_KontaktMenge_Klient", "Klient");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_Inhaltsstoff_Vorgaben_KontaktMenge_Klient", "Klient", value);
                }
            }
        }

        #endregion
    }
    
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Inhaltsstoff_Zusatzstoff_Konfig")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Inhaltsstoff_Zusatzstoff_Konfig : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Inhaltsstoff_Zusatzstoff_Konfig object.
        /// </summary>
        /// <param name="inhaltsstoff_Konfig_ID">Initial value of the Inhaltsstoff_Konfig_ID property.</param>
        /// <param name="zusatzstoff_ID">Initial value of the Zusatzstoff_ID property.</param>
        /// <param name="rowversion">Initial value of the Rowversion property.</param>
        public static Inhaltsstoff_Zusatzstoff_Konfig CreateInhaltsstoff_Zusatzstoff_Konfig(global::System.Int32 inhaltsstoff_Konfig_ID, global::System.Int32 zusatzstoff_ID, global::System.Byte[] rowversion)
        {
            Inhaltsstoff_Zusatzstoff_Konfig inhaltsstoff_Zusatzstoff_Konfig = new Inhaltsstoff_Zusatzstoff_Konfig();
            inhaltsstoff_Zusatzstoff_Konfig.Inhaltsstoff_Konfig_ID = inhaltsstoff_Konfig_ID;
            inhaltsstoff_Zusatzstoff_Konfig.Zusatzstoff_ID = zusatzstoff_ID;
            inhaltsstoff_Zusatzstoff_Konfig.Rowversion = rowversion;
            return inhaltsstoff_Zusatzstoff_Konfig;
        }

        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Inhaltsstoff_Konfig_ID
        {
            get
            {
                return _Inhaltsstoff_Konfig_ID;
            }
            set
            {
                if (_Inhaltsstoff_Konfig_ID != value)
                {
                    ReportPropertyChanging("Inhaltsstoff_Konfig_ID");
                    _Inhaltsstoff_Konfig_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Inhaltsstoff_Konfig_ID");
                }
            }
        }
        private global::System.Int32 _Inhaltsstoff_Konfig_ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Zusatzstoff_ID
        {
            get
            {
                return _Zusatzstoff_ID;
            }
            set
            {
                if (_Zusatzstoff_ID != value)
                {
                    ReportPropertyChanging("Zusatzstoff_ID");
                    _Zusatzstoff_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Zusatzstoff_ID");
                }
            }
        }
        private global::System.Int32 _Zusatzstoff_ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte[] Rowversion
        {
            get
            {
                return StructuralObject.GetValidValue(_Rowversion);
            }
            set
            {
                ReportPropertyChanging("Rowversion");
                _Rowversion = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Rowversion");
            }
        }
        private global::System.Byte[] _Rowversion;

        #endregion
    
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Inhaltsstoff_Zusatzstoff_Konfig_Inhaltsstoff_Konfig", "Inhaltsstoff_Konfig")]
        public Inhaltsstoff_Konfig Inhaltsstoff_Konfig
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inhaltsstoff_Konfig>("ALLEVIO_SQL_DatabaseModel.FK_Inhaltsstoff_Zusatzstoff_Konfig_Inhaltsstoff_Konfig", "Inhaltsstoff_Konfig").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inhaltsstoff_Konfig>("ALLEVIO_SQL_DatabaseModel.FK_Inhaltsstoff_Zusatzstoff_Konfig_Inhaltsstoff_Konfig", "Inhaltsstoff_Konfig").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Inhaltsstoff_Konfig> Inhaltsstoff_KonfigReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Inhaltsstoff_Konfig>("ALLEVIO_SQL_DatabaseModel.FK_Inhaltsstoff_Zusatzstoff_Konfig_Inhaltsstoff_Konfig", "Inhaltsstoff_Konfig");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Inhaltsstoff_Konfig>("ALLEVIO_SQL_DatabaseModel.FK_Inhaltsstoff_Zusatzstoff_Konfig_Inhaltsstoff_Konfig", "Inhaltsstoff_Konfig", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Inhaltsstoff_Zusatzstoff_Konfig_Zusatzstoffe", "Zusatzstoffe")]
        public Zusatzstoffe Zusatzstoffe
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Zusatzstoffe>("ALLEVIO_SQL_DatabaseModel.FK_Inhaltsstoff_Zusatzstoff_Konfig_Zusatzstoffe", "Zusatzstoffe").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Zusatzstoffe>("ALLEVIO_SQL_DatabaseModel.FK_Inhaltsstoff_Zusatzstoff_Konfig_Zusatzstoffe", "Zusatzstoffe").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Zusatzstoffe> ZusatzstoffeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Zusatzstoffe>("ALLEVIO_SQL_DatabaseModel.FK_Inhaltsstoff_Zusatzstoff_Konfig_Zusatzstoffe", "Zusatzstoffe");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Zusatzstoffe>("ALLEVIO_SQL_DatabaseModel.FK_Inhaltsstoff_Zusatzstoff_Konfig_Zusatzstoffe", "Zusatzstoffe", value);
                }
            }
        }

        #endregion
    }
    
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Kategorie")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Kategorie : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Kategorie object.
        /// </summary>
        /// <param name="kategorie_ID">Initial value of the Kategorie_ID property.</param>
        public static Kategorie CreateKategorie(global::System.Int32 kategorie_ID)
        {
            Kategorie kategorie = new Kategorie();
            kategorie.Kategorie_ID = kategorie_ID;
            return kategorie;
        }

        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Kategorie_ID
        {
            get
            {
                return _Kategorie_ID;
            }
            set
            {
                if (_Kategorie_ID != value)
                {
                    ReportPropertyChanging("Kategorie_ID");
                    _Kategorie_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Kategorie_ID");
                }
            }
        }
        private global::System.Int32 _Kategorie_ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;

        #endregion
    
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "KategorieParameter", "Parameter")]
        public EntityCollection<Parameter> Parameter
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Parameter>("ALLEVIO_SQL_DatabaseModel.KategorieParameter", "Parameter");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Parameter>("ALLEVIO_SQL_DatabaseModel.KategorieParameter", "Parameter", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_KategorieAttribut", "AttributMenge")]
        public EntityCollection<Attribut> AttributMenge
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Attribut>("ALLEVIO_SQL_DatabaseModel.FK_KategorieAttribut", "AttributMenge");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Attribut>("ALLEVIO_SQL_DatabaseModel.FK_KategorieAttribut", "AttributMenge", value);
                }
            }
        }

        #endregion
    }
    
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Kategorie_ExterneKontakte")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Kategorie_ExterneKontakte : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Kategorie_ExterneKontakte object.
        /// </summary>
        /// <param name="kategorie_ID">Initial value of the Kategorie_ID property.</param>
        /// <param name="kategoriename">Initial value of the Kategoriename property.</param>
        public static Kategorie_ExterneKontakte CreateKategorie_ExterneKontakte(global::System.Int32 kategorie_ID, global::System.String kategoriename)
        {
            Kategorie_ExterneKontakte kategorie_ExterneKontakte = new Kategorie_ExterneKontakte();
            kategorie_ExterneKontakte.Kategorie_ID = kategorie_ID;
            kategorie_ExterneKontakte.Kategoriename = kategoriename;
            return kategorie_ExterneKontakte;
        }

        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Kategorie_ID
        {
            get
            {
                return _Kategorie_ID;
            }
            set
            {
                if (_Kategorie_ID != value)
                {
                    ReportPropertyChanging("Kategorie_ID");
                    _Kategorie_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Kategorie_ID");
                }
            }
        }
        private global::System.Int32 _Kategorie_ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Kategoriename
        {
            get
            {
                return _Kategoriename;
            }
            set
            {
                ReportPropertyChanging("Kategoriename");
                _Kategoriename = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Kategoriename");
            }
        }
        private global::System.String _Kategoriename;

        #endregion
    
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_KontaktMenge_Externe_Kontakte_Kategorie_ExterneKontakte", "Externe_Kontakte")]
        public EntityCollection<Externe_Kontakte> KontaktMenge_Externe_Kontakte
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Externe_Kontakte>("ALLEVIO_SQL_DatabaseModel.FK_KontaktMenge_Externe_Kontakte_Kategorie_ExterneKontakte", "Externe_Kontakte");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Externe_Kontakte>("ALLEVIO_SQL_DatabaseModel.FK_KontaktMenge_Externe_Kontakte_Kategorie_ExterneKontakte", "Externe_Kontakte", value);
                }
            }
        }

        #endregion
    }

    #endregion

}

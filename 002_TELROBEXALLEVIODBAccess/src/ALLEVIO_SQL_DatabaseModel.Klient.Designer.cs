using System;
using System.ComponentModel;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TELROBEX.ALLEVIO.DB_Access
{
    #region Entitäten
    /// <summary>
    /// Objekt für 'Klient_Erinnerung'
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Klient_Erinnerung")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Klient_Erinnerung : Erinnerung
    {
        /// <summary>
        /// Erstelle ein neues Klient_Erinnerung Objekt.
        /// </summary>
        /// <param name="erinnerung_ID">Anfangswert der Erinnerung_ID-Eigenschaft.</param>
        /// <param name="text">Anfangswert der Text-Eigenschaft.</param>
        /// <param name="datum">Anfangswert der Datum-Eigenschaft.</param>
        /// <param name="benutzer_ID">Anfangswert der Benutzer_ID-Eigenschaft.</param>
        /// <param name="klient_ID">Anfangswert der Klient_ID-Eigenschaft.</param>
        /// <param name="usercontrol">Anfangswert der Usercontrol-Eigenschaft.</param>
        public static Klient_Erinnerung CreateKlient_Erinnerung(global::System.Int32 erinnerung_ID, global::System.String text, global::System.DateTime datum, global::System.Int32 benutzer_ID, global::System.Int32 klient_ID, global::System.String usercontrol)
        {
            Klient_Erinnerung klient_Erinnerung = new Klient_Erinnerung();
            klient_Erinnerung.Erinnerung_ID = erinnerung_ID;
            klient_Erinnerung.Text = text;
            klient_Erinnerung.Datum = datum;
            klient_Erinnerung.Benutzer_ID = benutzer_ID;
            klient_Erinnerung.Klient_ID = klient_ID;
            klient_Erinnerung.Usercontrol = usercontrol;
            return klient_Erinnerung;
        }
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 Klient_ID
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
        private global::System.Int32 _Klient_ID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Usercontrol
        {
            get
            {
                return _Usercontrol;
            }
            set
            {
                this.ReportPropertyChanging("Usercontrol");
                this._Usercontrol = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Usercontrol");
            }
        }
        private global::System.String _Usercontrol;
    }
    
    /// <summary>
    /// Objekt für 'Klient_Termin'
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Klient_Termin")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [KnownTypeAttribute(typeof(Klient_Parameter))]
    [KnownTypeAttribute(typeof(Klient_Sitzungsprotokoll))]
    public partial class Klient_Termin : EntityObject
    {
        /// <summary>
        /// Erstelle ein neues Klient_Termin Objekt.
        /// </summary>
        /// <param name="klient_Termin_ID">Anfangswert der Klient_Termin_ID-Eigenschaft.</param>
        public static Klient_Termin CreateKlient_Termin(global::System.Int32 klient_Termin_ID)
        {
            Klient_Termin klient_Termin = new Klient_Termin();
            klient_Termin.Klient_Termin_ID = klient_Termin_ID;
            return klient_Termin;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Klient_Termin_ID
        {
            get
            {
                return _Klient_Termin_ID;
            }
            set
            {
                if (_Klient_Termin_ID != value)
                {
                    this.ReportPropertyChanging("Klient_Termin_ID");
                    this._Klient_Termin_ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Klient_Termin_ID");
                }
            }
        }
        private global::System.Int32 _Klient_Termin_ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Kontakt_ID
        {
            get
            {
                return _Kontakt_ID;
            }
            set
            {
                this.ReportPropertyChanging("Kontakt_ID");
                this._Kontakt_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Kontakt_ID");
            }
        }
        private Nullable<global::System.Int32> _Kontakt_ID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> Termin
        {
            get
            {
                return _Termin;
            }
            set
            {
                this.ReportPropertyChanging("Termin");
                this._Termin = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Termin");
            }
        }
        private Nullable<global::System.DateTime> _Termin;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Freitext
        {
            get
            {
                return _Freitext;
            }
            set
            {
                this.ReportPropertyChanging("Freitext");
                this._Freitext = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Freitext");
            }
        }
        private global::System.String _Freitext;
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Klient_Termin_Klient", "Klient")]
        public Klient Klient
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Termin_Klient", "Klient").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Termin_Klient", "Klient").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Klient> KlientReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Termin_Klient", "Klient");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Termin_Klient", "Klient", value);
                }
            }
        }
    }
    
    /// <summary>
    /// Objekt für 'Klient_Parameter'
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Klient_Parameter")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Klient_Parameter : Klient_Termin
    {
        /// <summary>
        /// Erstelle ein neues Klient_Parameter Objekt.
        /// </summary>
        /// <param name="klient_Termin_ID">Anfangswert der Klient_Termin_ID-Eigenschaft.</param>
        public static Klient_Parameter CreateKlient_Parameter(global::System.Int32 klient_Termin_ID)
        {
            Klient_Parameter klient_Parameter = new Klient_Parameter();
            klient_Parameter.Klient_Termin_ID = klient_Termin_ID;
            return klient_Parameter;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Parameter_ID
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
        private Nullable<global::System.Int32> _Parameter_ID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> Parameter_Wert
        {
            get
            {
                return _Parameter_Wert;
            }
            set
            {
                this.ReportPropertyChanging("Parameter_Wert");
                this._Parameter_Wert = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Parameter_Wert");
            }
        }
        private Nullable<global::System.Double> _Parameter_Wert;
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Klient_Parameter_Parameter", "Parameter")]
        public Parameter Parameter
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Parameter>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Parameter_Parameter", "Parameter").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Parameter>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Parameter_Parameter", "Parameter").Value = value;
            }
        }
        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<Parameter> ParameterReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Parameter>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Parameter_Parameter", "Parameter");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Parameter>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Parameter_Parameter", "Parameter", value);
                }
            }
        }
    }
    
    /// <summary>
    /// Objekt für 'Klient_Referenzwerte'
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Klient_Referenzwerte")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Klient_Referenzwerte : EntityObject
    {
        /// <summary>
        /// Erstelle ein neues Klient_Referenzwerte Objekt.
        /// </summary>
        /// <param name="referenz_Vorgaben_ID">Anfangswert der Referenz_Vorgaben_ID-Eigenschaft.</param>
        /// <param name="klient_ID">Anfangswert der Klient_ID-Eigenschaft.</param>
        /// <param name="inhaltsstoff_Kuerzel">Anfangswert der Inhaltsstoff_Kuerzel-Eigenschaft.</param>
        /// <param name="vorgabewert">Anfangswert der Vorgabewert-Eigenschaft.</param>
        /// <param name="datum">Anfangswert der Datum-Eigenschaft.</param>
        public static Klient_Referenzwerte CreateKlient_Referenzwerte(global::System.Int32 referenz_Vorgaben_ID, global::System.Int32 klient_ID, global::System.String inhaltsstoff_Kuerzel, global::System.Double vorgabewert, global::System.DateTime datum)
        {
            Klient_Referenzwerte klient_Referenzwerte = new Klient_Referenzwerte();
            klient_Referenzwerte.Referenz_Vorgaben_ID = referenz_Vorgaben_ID;
            klient_Referenzwerte.Klient_ID = klient_ID;
            klient_Referenzwerte.Inhaltsstoff_Kuerzel = inhaltsstoff_Kuerzel;
            klient_Referenzwerte.Vorgabewert = vorgabewert;
            klient_Referenzwerte.Datum = datum;
            return klient_Referenzwerte;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Referenz_Vorgaben_ID
        {
            get
            {
                return _Referenz_Vorgaben_ID;
            }
            set
            {
                if (_Referenz_Vorgaben_ID != value)
                {
                    this.ReportPropertyChanging("Referenz_Vorgaben_ID");
                    this._Referenz_Vorgaben_ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Referenz_Vorgaben_ID");
                }
            }
        }
        private global::System.Int32 _Referenz_Vorgaben_ID;
    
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
                this.ReportPropertyChanging("Klient_ID");
                this._Klient_ID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Klient_ID");
            }
        }
        private global::System.Int32 _Klient_ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Inhaltsstoff_Kuerzel
        {
            get
            {
                return _Inhaltsstoff_Kuerzel;
            }
            set
            {
                this.ReportPropertyChanging("Inhaltsstoff_Kuerzel");
                this._Inhaltsstoff_Kuerzel = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Inhaltsstoff_Kuerzel");
            }
        }
        private global::System.String _Inhaltsstoff_Kuerzel;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double Vorgabewert
        {
            get
            {
                return _Vorgabewert;
            }
            set
            {
                this.ReportPropertyChanging("Vorgabewert");
                this._Vorgabewert = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Vorgabewert");
            }
        }
        private global::System.Double _Vorgabewert;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Datum
        {
            get
            {
                return _Datum;
            }
            set
            {
                this.ReportPropertyChanging("Datum");
                this._Datum = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Datum");
            }
        }
        private global::System.DateTime _Datum;
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Klient_Referenzwerte_KontaktMenge_Klient", "Klient")]
        public Klient KontaktMenge_Klient
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Referenzwerte_KontaktMenge_Klient", "Klient").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Referenzwerte_KontaktMenge_Klient", "Klient").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Klient> KontaktMenge_KlientReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Referenzwerte_KontaktMenge_Klient", "Klient");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_Klient_Referenzwerte_KontaktMenge_Klient", "Klient", value);
                }
            }
        }
    }
    
    /// <summary>
    /// Objekt für 'Klient_Sitzungsprotokoll'
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Klient_Sitzungsprotokoll")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Klient_Sitzungsprotokoll : Klient_Termin
    {
        /// <summary>
        /// Erstelle ein neues Klient_Sitzungsprotokoll Objekt.
        /// </summary>
        /// <param name="klient_Termin_ID">Anfangswert der Klient_Termin_ID-Eigenschaft.</param>
        /// <param name="zeit_Von">Anfangswert der Zeit_Von-Eigenschaft.</param>
        /// <param name="zeit_Bis">Anfangswert der Zeit_Bis-Eigenschaft.</param>
        public static Klient_Sitzungsprotokoll CreateKlient_Sitzungsprotokoll(global::System.Int32 klient_Termin_ID, global::System.DateTime zeit_Von, global::System.DateTime zeit_Bis)
        {
            Klient_Sitzungsprotokoll klient_Sitzungsprotokoll = new Klient_Sitzungsprotokoll();
            klient_Sitzungsprotokoll.Klient_Termin_ID = klient_Termin_ID;
            klient_Sitzungsprotokoll.Zeit_Von = zeit_Von;
            klient_Sitzungsprotokoll.Zeit_Bis = zeit_Bis;
            return klient_Sitzungsprotokoll;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Zeit_Von
        {
            get
            {
                return _Zeit_Von;
            }
            set
            {
                this.ReportPropertyChanging("Zeit_Von");
                this._Zeit_Von = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Zeit_Von");
            }
        }
        private global::System.DateTime _Zeit_Von;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Zeit_Bis
        {
            get
            {
                return _Zeit_Bis;
            }
            set
            {
                this.ReportPropertyChanging("Zeit_Bis");
                this._Zeit_Bis = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Zeit_Bis");
            }
        }
        private global::System.DateTime _Zeit_Bis;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Protokolltext
        {
            get
            {
                return _Protokolltext;
            }
            set
            {
                this.ReportPropertyChanging("Protokolltext");
                this._Protokolltext = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Protokolltext");
            }
        }
        private global::System.String _Protokolltext;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> Energieberechnung_Vorhanden
        {
            get
            {
                return _Energieberechnung_Vorhanden;
            }
            set
            {
                this.ReportPropertyChanging("Energieberechnung_Vorhanden");
                this._Energieberechnung_Vorhanden = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Energieberechnung_Vorhanden");
            }
        }
        private Nullable<global::System.Boolean> _Energieberechnung_Vorhanden;
    }

    #endregion
}

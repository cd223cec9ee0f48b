namespace TELROBEX.ALLEVIO.DB_Access {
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
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="KontaktMenge_Kind")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class KontaktMenge_Kind : EntityObject {
        #region Factory Method
    
        /// <summary>
        /// Create a new KontaktMenge_Kind object.
        /// </summary>
        /// <param name="kontakt_ID">Initial value of the Kontakt_ID property.</param>
        public static KontaktMenge_Kind CreateKontaktMenge_Kind(global::System.Int32 kontakt_ID) {
            KontaktMenge_Kind kontaktMenge_Kind = new KontaktMenge_Kind();
            kontaktMenge_Kind.Kontakt_ID = kontakt_ID;
            return kontaktMenge_Kind;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Kontakt_ID {
            get {
                return _Kontakt_ID;
            }
            set {
                if (_Kontakt_ID != value) {
                    OnKontakt_IDChanging(value);
                    ReportPropertyChanging("Kontakt_ID");
                    _Kontakt_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Kontakt_ID");
                    OnKontakt_IDChanged();
                }
            }
        }
        private global::System.Int32 _Kontakt_ID;
        partial void OnKontakt_IDChanging(global::System.Int32 value);
        partial void OnKontakt_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Anzahl_Kinder {
            get {
                return _Anzahl_Kinder;
            }
            set {
                OnAnzahl_KinderChanging(value);
                ReportPropertyChanging("Anzahl_Kinder");
                _Anzahl_Kinder = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Anzahl_Kinder");
                OnAnzahl_KinderChanged();
            }
        }
        private Nullable<global::System.Int32> _Anzahl_Kinder;
        partial void OnAnzahl_KinderChanging(Nullable<global::System.Int32> value);
        partial void OnAnzahl_KinderChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Kind1_Vorname {
            get {
                return _Kind1_Vorname;
            }
            set {
                OnKind1_VornameChanging(value);
                ReportPropertyChanging("Kind1_Vorname");
                _Kind1_Vorname = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Kind1_Vorname");
                OnKind1_VornameChanged();
            }
        }
        private global::System.String _Kind1_Vorname;
        partial void OnKind1_VornameChanging(global::System.String value);
        partial void OnKind1_VornameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> Kind1_Geburtsdatum {
            get {
                return _Kind1_Geburtsdatum;
            }
            set {
                OnKind1_GeburtsdatumChanging(value);
                ReportPropertyChanging("Kind1_Geburtsdatum");
                _Kind1_Geburtsdatum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Kind1_Geburtsdatum");
                OnKind1_GeburtsdatumChanged();
            }
        }
        private Nullable<global::System.DateTime> _Kind1_Geburtsdatum;
        partial void OnKind1_GeburtsdatumChanging(Nullable<global::System.DateTime> value);
        partial void OnKind1_GeburtsdatumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> Kind1_Vollstillen_ab_4 {
            get {
                return _Kind1_Vollstillen_ab_4;
            }
            set {
                OnKind1_Vollstillen_ab_4Changing(value);
                ReportPropertyChanging("Kind1_Vollstillen_ab_4");
                _Kind1_Vollstillen_ab_4 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Kind1_Vollstillen_ab_4");
                OnKind1_Vollstillen_ab_4Changed();
            }
        }
        private Nullable<global::System.Boolean> _Kind1_Vollstillen_ab_4;
        partial void OnKind1_Vollstillen_ab_4Changing(Nullable<global::System.Boolean> value);
        partial void OnKind1_Vollstillen_ab_4Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> Kind1_Vollstillen_bis_4 {
            get {
                return _Kind1_Vollstillen_bis_4;
            }
            set {
                OnKind1_Vollstillen_bis_4Changing(value);
                ReportPropertyChanging("Kind1_Vollstillen_bis_4");
                _Kind1_Vollstillen_bis_4 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Kind1_Vollstillen_bis_4");
                OnKind1_Vollstillen_bis_4Changed();
            }
        }
        private Nullable<global::System.Boolean> _Kind1_Vollstillen_bis_4;
        partial void OnKind1_Vollstillen_bis_4Changing(Nullable<global::System.Boolean> value);
        partial void OnKind1_Vollstillen_bis_4Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> Kind1_Teilstillen_ab_4 {
            get {
                return _Kind1_Teilstillen_ab_4;
            }
            set {
                OnKind1_Teilstillen_ab_4Changing(value);
                ReportPropertyChanging("Kind1_Teilstillen_ab_4");
                _Kind1_Teilstillen_ab_4 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Kind1_Teilstillen_ab_4");
                OnKind1_Teilstillen_ab_4Changed();
            }
        }
        private Nullable<global::System.Boolean> _Kind1_Teilstillen_ab_4;
        partial void OnKind1_Teilstillen_ab_4Changing(Nullable<global::System.Boolean> value);
        partial void OnKind1_Teilstillen_ab_4Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> Kind1_Beruecksichtigungsende {
            get {
                return _Kind1_Beruecksichtigungsende;
            }
            set {
                OnKind1_BeruecksichtigungsendeChanging(value);
                ReportPropertyChanging("Kind1_Beruecksichtigungsende");
                _Kind1_Beruecksichtigungsende = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Kind1_Beruecksichtigungsende");
                OnKind1_BeruecksichtigungsendeChanged();
            }
        }
        private Nullable<global::System.DateTime> _Kind1_Beruecksichtigungsende;
        partial void OnKind1_BeruecksichtigungsendeChanging(Nullable<global::System.DateTime> value);
        partial void OnKind1_BeruecksichtigungsendeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Kind2_Vorname {
            get {
                return _Kind2_Vorname;
            }
            set {
                OnKind2_VornameChanging(value);
                ReportPropertyChanging("Kind2_Vorname");
                _Kind2_Vorname = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Kind2_Vorname");
                OnKind2_VornameChanged();
            }
        }
        private global::System.String _Kind2_Vorname;
        partial void OnKind2_VornameChanging(global::System.String value);
        partial void OnKind2_VornameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> Kind2_Geburtsdatum {
            get {
                return _Kind2_Geburtsdatum;
            }
            set {
                OnKind2_GeburtsdatumChanging(value);
                ReportPropertyChanging("Kind2_Geburtsdatum");
                _Kind2_Geburtsdatum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Kind2_Geburtsdatum");
                OnKind2_GeburtsdatumChanged();
            }
        }
        private Nullable<global::System.DateTime> _Kind2_Geburtsdatum;
        partial void OnKind2_GeburtsdatumChanging(Nullable<global::System.DateTime> value);
        partial void OnKind2_GeburtsdatumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> Kind2_Vollstillen_ab_4 {
            get {
                return _Kind2_Vollstillen_ab_4;
            }
            set {
                OnKind2_Vollstillen_ab_4Changing(value);
                ReportPropertyChanging("Kind2_Vollstillen_ab_4");
                _Kind2_Vollstillen_ab_4 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Kind2_Vollstillen_ab_4");
                OnKind2_Vollstillen_ab_4Changed();
            }
        }
        private Nullable<global::System.Boolean> _Kind2_Vollstillen_ab_4;
        partial void OnKind2_Vollstillen_ab_4Changing(Nullable<global::System.Boolean> value);
        partial void OnKind2_Vollstillen_ab_4Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> Kind2_Vollstillen_bis_4 {
            get {
                return _Kind2_Vollstillen_bis_4;
            }
            set {
                OnKind2_Vollstillen_bis_4Changing(value);
                ReportPropertyChanging("Kind2_Vollstillen_bis_4");
                _Kind2_Vollstillen_bis_4 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Kind2_Vollstillen_bis_4");
                OnKind2_Vollstillen_bis_4Changed();
            }
        }
        private Nullable<global::System.Boolean> _Kind2_Vollstillen_bis_4;
        partial void OnKind2_Vollstillen_bis_4Changing(Nullable<global::System.Boolean> value);
        partial void OnKind2_Vollstillen_bis_4Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> Kind2_Teilstillen_ab_4 {
            get {
                return _Kind2_Teilstillen_ab_4;
            }
            set {
                OnKind2_Teilstillen_ab_4Changing(value);
                ReportPropertyChanging("Kind2_Teilstillen_ab_4");
                _Kind2_Teilstillen_ab_4 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Kind2_Teilstillen_ab_4");
                OnKind2_Teilstillen_ab_4Changed();
            }
        }
        private Nullable<global::System.Boolean> _Kind2_Teilstillen_ab_4;
        partial void OnKind2_Teilstillen_ab_4Changing(Nullable<global::System.Boolean> value);
        partial void OnKind2_Teilstillen_ab_4Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> Kind2_Beruecksichtigungsende {
            get {
                return _Kind2_Beruecksichtigungsende;
            }
            set {
                OnKind2_BeruecksichtigungsendeChanging(value);
                ReportPropertyChanging("Kind2_Beruecksichtigungsende");
                _Kind2_Beruecksichtigungsende = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Kind2_Beruecksichtigungsende");
                OnKind2_BeruecksichtigungsendeChanged();
            }
        }
        private Nullable<global::System.DateTime> _Kind2_Beruecksichtigungsende;
        partial void OnKind2_BeruecksichtigungsendeChanging(Nullable<global::System.DateTime> value);
        partial void OnKind2_BeruecksichtigungsendeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Kind1_Vollstillen_bis_Monat {
            get {
                return _Kind1_Vollstillen_bis_Monat;
            }
            set {
                OnKind1_Vollstillen_bis_MonatChanging(value);
                ReportPropertyChanging("Kind1_Vollstillen_bis_Monat");
                _Kind1_Vollstillen_bis_Monat = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Kind1_Vollstillen_bis_Monat");
                OnKind1_Vollstillen_bis_MonatChanged();
            }
        }
        private Nullable<global::System.Int32> _Kind1_Vollstillen_bis_Monat;
        partial void OnKind1_Vollstillen_bis_MonatChanging(Nullable<global::System.Int32> value);
        partial void OnKind1_Vollstillen_bis_MonatChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> Kind1_Individuelle_EnZulage_kJ {
            get {
                return _Kind1_Individuelle_EnZulage_kJ;
            }
            set {
                OnKind1_Individuelle_EnZulage_kJChanging(value);
                ReportPropertyChanging("Kind1_Individuelle_EnZulage_kJ");
                _Kind1_Individuelle_EnZulage_kJ = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Kind1_Individuelle_EnZulage_kJ");
                OnKind1_Individuelle_EnZulage_kJChanged();
            }
        }
        private Nullable<global::System.Double> _Kind1_Individuelle_EnZulage_kJ;
        partial void OnKind1_Individuelle_EnZulage_kJChanging(Nullable<global::System.Double> value);
        partial void OnKind1_Individuelle_EnZulage_kJChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> Kind1_Individuelle_EnZulage_kcal {
            get {
                return _Kind1_Individuelle_EnZulage_kcal;
            }
            set {
                OnKind1_Individuelle_EnZulage_kcalChanging(value);
                ReportPropertyChanging("Kind1_Individuelle_EnZulage_kcal");
                _Kind1_Individuelle_EnZulage_kcal = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Kind1_Individuelle_EnZulage_kcal");
                OnKind1_Individuelle_EnZulage_kcalChanged();
            }
        }
        private Nullable<global::System.Double> _Kind1_Individuelle_EnZulage_kcal;
        partial void OnKind1_Individuelle_EnZulage_kcalChanging(Nullable<global::System.Double> value);
        partial void OnKind1_Individuelle_EnZulage_kcalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Kind2_Vollstillen_bis_Monat {
            get {
                return _Kind2_Vollstillen_bis_Monat;
            }
            set {
                OnKind2_Vollstillen_bis_MonatChanging(value);
                ReportPropertyChanging("Kind2_Vollstillen_bis_Monat");
                _Kind2_Vollstillen_bis_Monat = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Kind2_Vollstillen_bis_Monat");
                OnKind2_Vollstillen_bis_MonatChanged();
            }
        }
        private Nullable<global::System.Int32> _Kind2_Vollstillen_bis_Monat;
        partial void OnKind2_Vollstillen_bis_MonatChanging(Nullable<global::System.Int32> value);
        partial void OnKind2_Vollstillen_bis_MonatChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> Kind2_Individuelle_EnZulage_kJ {
            get {
                return _Kind2_Individuelle_EnZulage_kJ;
            }
            set {
                OnKind2_Individuelle_EnZulage_kJChanging(value);
                ReportPropertyChanging("Kind2_Individuelle_EnZulage_kJ");
                _Kind2_Individuelle_EnZulage_kJ = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Kind2_Individuelle_EnZulage_kJ");
                OnKind2_Individuelle_EnZulage_kJChanged();
            }
        }
        private Nullable<global::System.Double> _Kind2_Individuelle_EnZulage_kJ;
        partial void OnKind2_Individuelle_EnZulage_kJChanging(Nullable<global::System.Double> value);
        partial void OnKind2_Individuelle_EnZulage_kJChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Double> Kind2_Individuelle_EnZulage_kcal {
            get {
                return _Kind2_Individuelle_EnZulage_kcal;
            }
            set {
                OnKind2_Individuelle_EnZulage_kcalChanging(value);
                ReportPropertyChanging("Kind2_Individuelle_EnZulage_kcal");
                _Kind2_Individuelle_EnZulage_kcal = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Kind2_Individuelle_EnZulage_kcal");
                OnKind2_Individuelle_EnZulage_kcalChanged();
            }
        }
        private Nullable<global::System.Double> _Kind2_Individuelle_EnZulage_kcal;
        partial void OnKind2_Individuelle_EnZulage_kcalChanging(Nullable<global::System.Double> value);
        partial void OnKind2_Individuelle_EnZulage_kcalChanged();

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_KontaktMenge_Kind_KontaktMenge_Klient", "Klient")]
        public Klient KontaktMenge_Klient {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_KontaktMenge_Kind_KontaktMenge_Klient", "Klient").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_KontaktMenge_Kind_KontaktMenge_Klient", "Klient").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Klient> KontaktMenge_KlientReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_KontaktMenge_Kind_KontaktMenge_Klient", "Klient");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_KontaktMenge_Kind_KontaktMenge_Klient", "Klient", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="LM_FilterMenge")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class LM_FilterMenge : EntityObject {
        #region Factory Method
    
        /// <summary>
        /// Create a new LM_FilterMenge object.
        /// </summary>
        /// <param name="filterName">Initial value of the FilterName property.</param>
        /// <param name="istPortionsFilter">Initial value of the IstPortionsFilter property.</param>
        /// <param name="filterString">Initial value of the FilterString property.</param>
        public static LM_FilterMenge CreateLM_FilterMenge(global::System.String filterName, global::System.Boolean istPortionsFilter, global::System.String filterString) {
            LM_FilterMenge lM_FilterMenge = new LM_FilterMenge();
            lM_FilterMenge.FilterName = filterName;
            lM_FilterMenge.IstPortionsFilter = istPortionsFilter;
            lM_FilterMenge.FilterString = filterString;
            return lM_FilterMenge;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String FilterName {
            get {
                return _FilterName;
            }
            set {
                if (_FilterName != value) {
                    OnFilterNameChanging(value);
                    ReportPropertyChanging("FilterName");
                    _FilterName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("FilterName");
                    OnFilterNameChanged();
                }
            }
        }
        private global::System.String _FilterName;
        partial void OnFilterNameChanging(global::System.String value);
        partial void OnFilterNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IstPortionsFilter {
            get {
                return _IstPortionsFilter;
            }
            set {
                OnIstPortionsFilterChanging(value);
                ReportPropertyChanging("IstPortionsFilter");
                _IstPortionsFilter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IstPortionsFilter");
                OnIstPortionsFilterChanged();
            }
        }
        private global::System.Boolean _IstPortionsFilter;
        partial void OnIstPortionsFilterChanging(global::System.Boolean value);
        partial void OnIstPortionsFilterChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String FilterString {
            get {
                return _FilterString;
            }
            set {
                OnFilterStringChanging(value);
                ReportPropertyChanging("FilterString");
                _FilterString = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("FilterString");
                OnFilterStringChanged();
            }
        }
        private global::System.String _FilterString;
        partial void OnFilterStringChanging(global::System.String value);
        partial void OnFilterStringChanged();

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="LM_Kategorie")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class LM_Kategorie : EntityObject {
        #region Factory Method
    
        /// <summary>
        /// Create a new LM_Kategorie object.
        /// </summary>
        /// <param name="lM_Kategorie_ID">Initial value of the LM_Kategorie_ID property.</param>
        /// <param name="benutzer_ID">Initial value of the Benutzer_ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="istLebensmittelkategorie">Initial value of the istLebensmittelkategorie property.</param>
        /// <param name="istRezeptkategorie">Initial value of the istRezeptkategorie property.</param>
        /// <param name="istSpeisenplankategorie">Initial value of the istSpeisenplankategorie property.</param>
        public static LM_Kategorie CreateLM_Kategorie(global::System.Int32 lM_Kategorie_ID, global::System.Int32 benutzer_ID, global::System.String name, global::System.Boolean istLebensmittelkategorie, global::System.Boolean istRezeptkategorie, global::System.Boolean istSpeisenplankategorie) {
            LM_Kategorie lM_Kategorie = new LM_Kategorie();
            lM_Kategorie.LM_Kategorie_ID = lM_Kategorie_ID;
            lM_Kategorie.Benutzer_ID = benutzer_ID;
            lM_Kategorie.Name = name;
            lM_Kategorie.istLebensmittelkategorie = istLebensmittelkategorie;
            lM_Kategorie.istRezeptkategorie = istRezeptkategorie;
            lM_Kategorie.istSpeisenplankategorie = istSpeisenplankategorie;
            return lM_Kategorie;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 LM_Kategorie_ID {
            get {
                return _LM_Kategorie_ID;
            }
            set {
                if (_LM_Kategorie_ID != value) {
                    OnLM_Kategorie_IDChanging(value);
                    ReportPropertyChanging("LM_Kategorie_ID");
                    _LM_Kategorie_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LM_Kategorie_ID");
                    OnLM_Kategorie_IDChanged();
                }
            }
        }
        private global::System.Int32 _LM_Kategorie_ID;
        partial void OnLM_Kategorie_IDChanging(global::System.Int32 value);
        partial void OnLM_Kategorie_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Benutzer_ID {
            get {
                return _Benutzer_ID;
            }
            set {
                OnBenutzer_IDChanging(value);
                ReportPropertyChanging("Benutzer_ID");
                _Benutzer_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Benutzer_ID");
                OnBenutzer_IDChanged();
            }
        }
        private global::System.Int32 _Benutzer_ID;
        partial void OnBenutzer_IDChanging(global::System.Int32 value);
        partial void OnBenutzer_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name {
            get {
                return _Name;
            }
            set {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Bemerkung {
            get {
                return _Bemerkung;
            }
            set {
                OnBemerkungChanging(value);
                ReportPropertyChanging("Bemerkung");
                _Bemerkung = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Bemerkung");
                OnBemerkungChanged();
            }
        }
        private global::System.String _Bemerkung;
        partial void OnBemerkungChanging(global::System.String value);
        partial void OnBemerkungChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean istLebensmittelkategorie {
            get {
                return _istLebensmittelkategorie;
            }
            set {
                OnistLebensmittelkategorieChanging(value);
                ReportPropertyChanging("istLebensmittelkategorie");
                _istLebensmittelkategorie = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("istLebensmittelkategorie");
                OnistLebensmittelkategorieChanged();
            }
        }
        private global::System.Boolean _istLebensmittelkategorie;
        partial void OnistLebensmittelkategorieChanging(global::System.Boolean value);
        partial void OnistLebensmittelkategorieChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean istRezeptkategorie {
            get {
                return _istRezeptkategorie;
            }
            set {
                OnistRezeptkategorieChanging(value);
                ReportPropertyChanging("istRezeptkategorie");
                _istRezeptkategorie = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("istRezeptkategorie");
                OnistRezeptkategorieChanged();
            }
        }
        private global::System.Boolean _istRezeptkategorie;
        partial void OnistRezeptkategorieChanging(global::System.Boolean value);
        partial void OnistRezeptkategorieChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean istSpeisenplankategorie {
            get {
                return _istSpeisenplankategorie;
            }
            set {
                OnistSpeisenplankategorieChanging(value);
                ReportPropertyChanging("istSpeisenplankategorie");
                _istSpeisenplankategorie = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("istSpeisenplankategorie");
                OnistSpeisenplankategorieChanged();
            }
        }
        private global::System.Boolean _istSpeisenplankategorie;
        partial void OnistSpeisenplankategorieChanging(global::System.Boolean value);
        partial void OnistSpeisenplankategorieChanged();

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_LM_Kategorie_KontaktMenge_Benutzer", "Benutzer")]
        public Benutzer KontaktMenge_Benutzer {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Benutzer>("ALLEVIO_SQL_DatabaseModel.FK_LM_Kategorie_KontaktMenge_Benutzer", "Benutzer").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Benutzer>("ALLEVIO_SQL_DatabaseModel.FK_LM_Kategorie_KontaktMenge_Benutzer", "Benutzer").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Benutzer> KontaktMenge_BenutzerReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Benutzer>("ALLEVIO_SQL_DatabaseModel.FK_LM_Kategorie_KontaktMenge_Benutzer", "Benutzer");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Benutzer>("ALLEVIO_SQL_DatabaseModel.FK_LM_Kategorie_KontaktMenge_Benutzer", "Benutzer", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_LM_Kategorie_Join_LM_Kategorie_Join", "LM_Kategorie_Join")]
        public EntityCollection<LM_Kategorie_Join> LM_Kategorie_Join {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LM_Kategorie_Join>("ALLEVIO_SQL_DatabaseModel.FK_LM_Kategorie_Join_LM_Kategorie_Join", "LM_Kategorie_Join");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LM_Kategorie_Join>("ALLEVIO_SQL_DatabaseModel.FK_LM_Kategorie_Join_LM_Kategorie_Join", "LM_Kategorie_Join", value);
                }
            }
        }
        #endregion
    }

    #endregion
    
}

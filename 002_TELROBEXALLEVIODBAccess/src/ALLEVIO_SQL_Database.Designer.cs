#region

using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

#endregion

namespace TELROBEX.ALLEVIO.DB_Access
{
    [Serializable]
    [EdmEntityType(NamespaceName = "ALLEVIO_SQL_DatabaseModel", Name = "Kontakt")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(Klient))]
    [KnownType(typeof(Externe_Kontakte))]
    [KnownType(typeof(Benutzer))]
    public partial class Kontakt : EntityObject
    {
        private int _Kontakt_ID;
        private string _Anrede;
        private string _Titel;
        private string _Vorname;
        private string _Nachname;
        private string _Strasse;
        private string _PLZ;
        private string _Ort;
        private string _Adresszusatz;
        private string _Land;
        private string _Telefon;
        private string _Handy;
        private string _FaxNr;
        private string _Email;
        private DateTime _Zeitstempel;

        public static Kontakt CreateKontakt(int kontakt_ID, string anrede, string nachname, DateTime zeitstempel)
        {
            var kontakt = new Kontakt();
            kontakt.Kontakt_ID = kontakt_ID;
            kontakt.Anrede = anrede;
            kontakt.Nachname = nachname;
            kontakt.Zeitstempel = zeitstempel;
            return kontakt;
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public int Kontakt_ID
        {
            get { return _Kontakt_ID; }
            set
            {
                if (_Kontakt_ID != value)
                {
                    ReportPropertyChanging("Kontakt_ID");
                    _Kontakt_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Kontakt_ID");
                }
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public string Anrede
        {
            get { return _Anrede; }
            set
            {
                ReportPropertyChanging("Anrede");
                _Anrede = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Anrede");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string Titel
        {
            get { return _Titel; }
            set
            {
                ReportPropertyChanging("Titel");
                _Titel = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Titel");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string Vorname
        {
            get { return _Vorname; }
            set
            {
                ReportPropertyChanging("Vorname");
                _Vorname = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Vorname");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public string Nachname
        {
            get { return _Nachname; }
            set
            {
                ReportPropertyChanging("Nachname");
                _Nachname = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Nachname");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string Strasse
        {
            get { return _Strasse; }
            set
            {
                ReportPropertyChanging("Strasse");
                _Strasse = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Strasse");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string PLZ
        {
            get { return _PLZ; }
            set
            {
                ReportPropertyChanging("PLZ");
                _PLZ = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PLZ");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string Ort
        {
            get { return _Ort; }
            set
            {
                ReportPropertyChanging("Ort");
                _Ort = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Ort");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string Adresszusatz
        {
            get { return _Adresszusatz; }
            set
            {
                ReportPropertyChanging("Adresszusatz");
                _Adresszusatz = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Adresszusatz");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string Land
        {
            get { return _Land; }
            set
            {
                ReportPropertyChanging("Land");
                _Land = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Land");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string Telefon
        {
            get { return _Telefon; }
            set
            {
                ReportPropertyChanging("Telefon");
                _Telefon = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Telefon");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string Handy
        {
            get { return _Handy; }
            set
            {
                ReportPropertyChanging("Handy");
                _Handy = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Handy");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string FaxNr
        {
            get { return _FaxNr; }
            set
            {
                ReportPropertyChanging("FaxNr");
                _FaxNr = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FaxNr");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string Email
        {
            get { return _Email; }
            set
            {
                ReportPropertyChanging("Email");
                _Email = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Email");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public DateTime Zeitstempel
        {
            get { return _Zeitstempel; }
            set
            {
                ReportPropertyChanging("Zeitstempel");
                _Zeitstempel = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Zeitstempel");
            }
        }
    }

    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "ALLEVIO_SQL_DatabaseModel", Name = "Zusatzstoffe")]
    public partial class Zusatzstoffe : EntityObject
    {
        private int _Zusatzstoff_ID;
        private string _Zusatzstoff_Bez;
        private int _Kennziffer;
        private bool _Ist_Allergen;
        private bool _Ist_Benutzerdefiniert;
        private bool _Ist_Dominant;
        private string _Kurzbezeichnung;

        public static Zusatzstoffe CreateZusatzstoffe(int zusatzstoff_ID, string zusatzstoff_Bez, int kennziffer,
            bool ist_Allergen, bool ist_Benutzerdefiniert, bool ist_Dominant, string kurzbezeichnung)
        {
            var zusatzstoffe = new Zusatzstoffe();
            zusatzstoffe.Zusatzstoff_ID = zusatzstoff_ID;
            zusatzstoffe.Zusatzstoff_Bez = zusatzstoff_Bez;
            zusatzstoffe.Kennziffer = kennziffer;
            zusatzstoffe.Ist_Allergen = ist_Allergen;
            zusatzstoffe.Ist_Benutzerdefiniert = ist_Benutzerdefiniert;
            zusatzstoffe.Ist_Dominant = ist_Dominant;
            zusatzstoffe.Kurzbezeichnung = kurzbezeichnung;
            return zusatzstoffe;
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public int Zusatzstoff_ID
        {
            get { return _Zusatzstoff_ID; }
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

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public string Zusatzstoff_Bez
        {
            get { return _Zusatzstoff_Bez; }
            set
            {
                ReportPropertyChanging("Zusatzstoff_Bez");
                _Zusatzstoff_Bez = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Zusatzstoff_Bez");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public int Kennziffer
        {
            get { return _Kennziffer; }
            set
            {
                ReportPropertyChanging("Kennziffer");
                _Kennziffer = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Kennziffer");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public bool Ist_Allergen
        {
            get { return _Ist_Allergen; }
            set
            {
                ReportPropertyChanging("Ist_Allergen");
                _Ist_Allergen = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Ist_Allergen");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public bool Ist_Benutzerdefiniert
        {
            get { return _Ist_Benutzerdefiniert; }
            set
            {
                ReportPropertyChanging("Ist_Benutzerdefiniert");
                _Ist_Benutzerdefiniert = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Ist_Benutzerdefiniert");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public bool Ist_Dominant
        {
            get { return _Ist_Dominant; }
            set
            {
                ReportPropertyChanging("Ist_Dominant");
                _Ist_Dominant = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Ist_Dominant");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        public string Kurzbezeichnung
        {
            get { return _Kurzbezeichnung; }
            set
            {
                ReportPropertyChanging("Kurzbezeichnung");
                _Kurzbezeichnung = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Kurzbezeichnung");
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("ALLEVIO_SQL_DatabaseModel", "LM_Zusatzstoffe", "BLS_Lebensmittel")]
        public EntityCollection<BLS_Lebensmittel> BLS_LebensmittelMenge
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager
                    .GetRelatedCollection<BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.LM_Zusatzstoffe", "BLS_Lebensmittel");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager
                        .InitializeRelatedCollection<BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.LM_Zusatzstoffe", "BLS_Lebensmittel", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("ALLEVIO_SQL_DatabaseModel", "LMO_Zusatzstoffe", "BLS_LebensmittelOverride")]
        public EntityCollection<BLS_LebensmittelOverride> BLS_LebensmittelOverride
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager
                    .GetRelatedCollection<BLS_LebensmittelOverride>("ALLEVIO_SQL_DatabaseModel.LMO_Zusatzstoffe", "BLS_LebensmittelOverride");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager
                        .InitializeRelatedCollection<BLS_LebensmittelOverride>("ALLEVIO_SQL_DatabaseModel.LMO_Zusatzstoffe", "BLS_LebensmittelOverride", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("ALLEVIO_SQL_DatabaseModel", "FK_Inhaltsstoff_Zusatzstoff_Konfig_Zusatzstoffe", "Inhaltsstoff_Zusatzstoff_Konfig")]
        public EntityCollection<Inhaltsstoff_Zusatzstoff_Konfig> Inhaltsstoff_Zusatzstoff_Konfig
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager
                    .GetRelatedCollection<Inhaltsstoff_Zusatzstoff_Konfig>("ALLEVIO_SQL_DatabaseModel.FK_Inhaltsstoff_Zusatzstoff_Konfig_Zusatzstoffe", "Inhaltsstoff_Zusatzstoff_Konfig");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager
                        .InitializeRelatedCollection<Inhaltsstoff_Zusatzstoff_Konfig>("ALLEVIO_SQL_DatabaseModel.FK_Inhaltsstoff_Zusatzstoff_Konfig_Zusatzstoffe", "Inhaltsstoff_Zusatzstoff_Konfig", value);
                }
            }
        }
    }
}

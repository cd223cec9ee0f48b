using System;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using TELROBEX.ALLEVIO.TELROBEXSystem;
namespace TELROBEX.ALLEVIO.DB_Access {
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class ALLEVIO_SQL_DatabaseEntities : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Constructs a new ALLEVIO_SQL_DatabaseEntities object using the connection string found in the 'ALLEVIO_SQL_DatabaseEntities' section of the application configuration file.
        /// </summary>
        public ALLEVIO_SQL_DatabaseEntities() : base("name=ALLEVIO_SQL_DatabaseEntities", "ALLEVIO_SQL_DatabaseEntities")
        {
            // Lazy loading is switched on in every constructor, so reading a navigation property
            // loads its related data on first access while the context is open.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Constructs a new ALLEVIO_SQL_DatabaseEntities object.
        /// </summary>
        public ALLEVIO_SQL_DatabaseEntities(string connectionString) : base(connectionString, "ALLEVIO_SQL_DatabaseEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Constructs a new ALLEVIO_SQL_DatabaseEntities object.
        /// </summary>
        public ALLEVIO_SQL_DatabaseEntities(EntityConnection connection) : base(connection, "ALLEVIO_SQL_DatabaseEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        #endregion


        /// <summary>
        /// Custom maxlength fetcher for string properties.
        /// </summary>
        public int? GetMaxLength(string entityTypeName, string propertyName) {
            // This queries the conceptual model, not the database, for the MaxLength facet of a
            // string property on the named entity type. The match uses the declaring type's short
            // name and the property name, both case-sensitive.
            var items =
            from meta in this.MetadataWorkspace.GetItems(DataSpace.CSpace)
            where meta.BuiltInTypeKind == BuiltInTypeKind.EntityType
            from p in (meta as EntityType).Properties
            select new { meta, p } into f
            where
              f.p.DeclaringType.Name == entityTypeName &&
              f.p.Name == propertyName &&
              f.p.TypeUsage.EdmType.Name == "String"
            select f.p.TypeUsage.Facets["MaxLength"];

            // When no string property matches, for example an unknown entity, an unknown property
            // or a non-string property, the method returns null instead of throwing.
            if (items.Count() > 0) {
                // Convert.ToInt32 runs on the facet value of the first match only. Counting and
                // then taking First runs the metadata query twice.
                Facet facet = items.First();
                return facet.IsUnbounded ? (int?)null : Convert.ToInt32(facet.Value);
            }
            else { return null; }
        }
        #region ObjectSet Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Klient_Attribut> Klient_AttributMenge
        {
            get
            {
                if ((_Klient_AttributMenge == null))
                {
                    // Each set is created only on its first access and then cached for the
                    // lifetime of this context. The entity set name passed here must match the
                    // container in the model.
                    _Klient_AttributMenge = base.CreateObjectSet<Klient_Attribut>("Klient_AttributMenge");
                }
                return _Klient_AttributMenge;
            }
        }
        private ObjectSet<Klient_Attribut> _Klient_AttributMenge;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Klient_Termin> Klient_TerminMenge
        {
            get
            {
                if ((_Klient_TerminMenge == null))
                {
                    _Klient_TerminMenge = base.CreateObjectSet<Klient_Termin>("Klient_TerminMenge");
                }
                return _Klient_TerminMenge;
            }
        }
        private ObjectSet<Klient_Termin> _Klient_TerminMenge;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Parameter> ParameterMenge
        {
            get
            {
                if ((_ParameterMenge == null))
                {
                    _ParameterMenge = base.CreateObjectSet<Parameter>("ParameterMenge");
                }
                return _ParameterMenge;
            }
        }
        private ObjectSet<Parameter> _ParameterMenge;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Kategorie> KategorieMenge
        {
            get
            {
                if ((_KategorieMenge == null))
                {
                    _KategorieMenge = base.CreateObjectSet<Kategorie>("KategorieMenge");
                }
                return _KategorieMenge;
            }
        }
        private ObjectSet<Kategorie> _KategorieMenge;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Kontakt> KontaktMenge
        {
            get
            {
                if ((_KontaktMenge == null))
                {
                    _KontaktMenge = base.CreateObjectSet<Kontakt>("KontaktMenge");
                }
                return _KontaktMenge;
            }
        }
        private ObjectSet<Kontakt> _KontaktMenge;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Attribut> AttributMenge
        {
            get
            {
                if ((_AttributMenge == null))
                {
                    _AttributMenge = base.CreateObjectSet<Attribut>("AttributMenge");
                }
                return _AttributMenge;
            }
        }
        private ObjectSet<Attribut> _AttributMenge;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Anzeige_Option> Anzeige_OptionMenge
        {
            get
            {
                if ((_Anzeige_OptionMenge == null))
                {
                    _Anzeige_OptionMenge = base.CreateObjectSet<Anzeige_Option>("Anzeige_OptionMenge");
                }
                return _Anzeige_OptionMenge;
            }
        }
        private ObjectSet<Anzeige_Option> _Anzeige_OptionMenge;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Erinnerung> ErinnerungMenge
        {
            get
            {
                if ((_ErinnerungMenge == null))
                {
                    _ErinnerungMenge = base.CreateObjectSet<Erinnerung>("ErinnerungMenge");
                }
                return _ErinnerungMenge;
            }
        }
        private ObjectSet<Erinnerung> _ErinnerungMenge;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Rollen> RollenMenge
        {
            get
            {
                if ((_RollenMenge == null))
                {
                    _RollenMenge = base.CreateObjectSet<Rollen>("RollenMenge");
                }
                return _RollenMenge;
            }
        }
        private ObjectSet<Rollen> _RollenMenge;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Benutzer_Rollen> Benutzer_RollenMenge
        {
            get
            {
                if ((_Benutzer_RollenMenge == null))
                {
                    _Benutzer_RollenMenge = base.CreateObjectSet<Benutzer_Rollen>("Benutzer_RollenMenge");
                }
                return _Benutzer_RollenMenge;
            }
        }
        private ObjectSet<Benutzer_Rollen> _Benutzer_RollenMenge;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<BLS_Hauptgruppe> BLS_HauptgruppeMenge
        {
            get
            {
                if ((_BLS_HauptgruppeMenge == null))
                {
                    _BLS_HauptgruppeMenge = base.CreateObjectSet<BLS_Hauptgruppe>("BLS_HauptgruppeMenge");
                }
                return _BLS_HauptgruppeMenge;
            }
        }
        private ObjectSet<BLS_Hauptgruppe> _BLS_HauptgruppeMenge;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<BLS_Inhaltstoff> BLS_InhaltstoffMenge
        {
            get
            {
                if ((_BLS_InhaltstoffMenge == null))
                {
                    _BLS_InhaltstoffMenge = base.CreateObjectSet<BLS_Inhaltstoff>("BLS_InhaltstoffMenge");
                }
                return _BLS_InhaltstoffMenge;
            }
        }
        private ObjectSet<BLS_Inhaltstoff> _BLS_InhaltstoffMenge;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Sport_Energieverbrauch> Sport_EnergieverbrauchMenge
        {
            get
            {
                if ((_Sport_EnergieverbrauchMenge == null))
                {
                    _Sport_EnergieverbrauchMenge = base.CreateObjectSet<Sport_Energieverbrauch>("Sport_EnergieverbrauchMenge");
                }
                return _Sport_EnergieverbrauchMenge;
            }
        }
        private ObjectSet<Sport_Energieverbrauch> _Sport_EnergieverbrauchMenge;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<BLS_Lebensmittel> BLS_LebensmittelMenge
        {
            get
            {
                if ((_BLS_LebensmittelMenge == null))
                {
                    _BLS_LebensmittelMenge = base.CreateObjectSet<BLS_Lebensmittel>("BLS_LebensmittelMenge");
                }
                return _BLS_LebensmittelMenge;
            }
        }
        private ObjectSet<BLS_Lebensmittel> _BLS_LebensmittelMenge;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<DACH_GruppeMenge> DACH_GruppeMenge
        {
            get
            {
                if ((_DACH_GruppeMenge == null))
                {
                    _DACH_GruppeMenge = base.CreateObjectSet<DACH_GruppeMenge>("DACH_GruppeMenge");
                }
                return _DACH_GruppeMenge;
            }
        }
        private ObjectSet<DACH_GruppeMenge> _DACH_GruppeMenge;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<DACH_ReferenzMenge> DACH_ReferenzMenge
        {
            get
            {
                if ((_DACH_ReferenzMenge == null))
                {
                    _DACH_ReferenzMenge = base.CreateObjectSet<DACH_ReferenzMenge>("DACH_ReferenzMenge");
                }
                return _DACH_ReferenzMenge;
            }
        }
        private ObjectSet<DACH_ReferenzMenge> _DACH_ReferenzMenge;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<LM_Sammlung> LM_Sammlung
        {
            get
            {
                if ((_LM_Sammlung == null))
                {
                    _LM_Sammlung = base.CreateObjectSet<LM_Sammlung>("LM_Sammlung");
                }
                return _LM_Sammlung;
            }
        }
        private ObjectSet<LM_Sammlung> _LM_Sammlung;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<LM_Kategorie> LM_KategorieMenge
        {
            get
            {
                if ((_LM_KategorieMenge == null))
                {
                    _LM_KategorieMenge = base.CreateObjectSet<LM_Kategorie>("LM_KategorieMenge");
                }
                return _LM_KategorieMenge;
            }
        }
        private ObjectSet<LM_Kategorie> _LM_KategorieMenge;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<LM_Kategorie_Join> LM_Kategorie_Join
        {
            get
            {
                if ((_LM_Kategorie_Join == null))
                {
                    _LM_Kategorie_Join = base.CreateObjectSet<LM_Kategorie_Join>("LM_Kategorie_Join");
                }
                return _LM_Kategorie_Join;
            }
        }
        private ObjectSet<LM_Kategorie_Join> _LM_Kategorie_Join;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<BLS_MatchingTabelle> BLS_MatchingTabelle
        {
            get
            {
                if ((_BLS_MatchingTabelle == null))
                {
                    _BLS_MatchingTabelle = base.CreateObjectSet<BLS_MatchingTabelle>("BLS_MatchingTabelle");
                }
                return _BLS_MatchingTabelle;
            }
        }
        private ObjectSet<BLS_MatchingTabelle> _BLS_MatchingTabelle;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<BLS_Untergruppe> BLS_UntergruppeMenge
        {
            get
            {
                if ((_BLS_UntergruppeMenge == null))
                {
                    _BLS_UntergruppeMenge = base.CreateObjectSet<BLS_Untergruppe>("BLS_UntergruppeMenge");
                }
                return _BLS_UntergruppeMenge;
            }
        }
        private ObjectSet<BLS_Untergruppe> _BLS_UntergruppeMenge;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Inhaltsstoff_Konfig> Inhaltsstoff_Konfig
        {
            get
            {
                if ((_Inhaltsstoff_Konfig == null))
                {
                    _Inhaltsstoff_Konfig = base.CreateObjectSet<Inhaltsstoff_Konfig>("Inhaltsstoff_Konfig");
                }
                return _Inhaltsstoff_Konfig;
            }
        }
        private ObjectSet<Inhaltsstoff_Konfig> _Inhaltsstoff_Konfig;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Speisenplan> Speisenplan
        {
            get
            {
                if ((_Speisenplan == null))
                {
                    _Speisenplan = base.CreateObjectSet<Speisenplan>("Speisenplan");
                }
                return _Speisenplan;
            }
        }
        private ObjectSet<Speisenplan> _Speisenplan;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<RZ_Aufbau> RZ_Aufbau
        {
            get
            {
                if ((_RZ_Aufbau == null))
                {
                    _RZ_Aufbau = base.CreateObjectSet<RZ_Aufbau>("RZ_Aufbau");
                }
                return _RZ_Aufbau;
            }
        }
        private ObjectSet<RZ_Aufbau> _RZ_Aufbau;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<GP_Einheit> GP_Einheit
        {
            get
            {
                if ((_GP_Einheit == null))
                {
                    _GP_Einheit = base.CreateObjectSet<GP_Einheit>("GP_Einheit");
                }
                return _GP_Einheit;
            }
        }
        private ObjectSet<GP_Einheit> _GP_Einheit;

        /// <summary>
        /// Versionsinformation
        /// </summary>
        public ObjectSet<Versionsinfo> Versionsinfo
        {
            get
            {
                if ((_Versionsinfo == null))
                {
                    _Versionsinfo = base.CreateObjectSet<Versionsinfo>("Versionsinfo");
                }
                return _Versionsinfo;
            }
        }
        private ObjectSet<Versionsinfo> _Versionsinfo;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<VP_Aufbau> VP_Aufbau
        {
            get
            {
                if ((_VP_Aufbau == null))
                {
                    _VP_Aufbau = base.CreateObjectSet<VP_Aufbau>("VP_Aufbau");
                }
                return _VP_Aufbau;
            }
        }
        private ObjectSet<VP_Aufbau> _VP_Aufbau;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<VP_Vorlage> VP_Vorlage
        {
            get
            {
                if ((_VP_Vorlage == null))
                {
                    _VP_Vorlage = base.CreateObjectSet<VP_Vorlage>("VP_Vorlage");
                }
                return _VP_Vorlage;
            }
        }
        private ObjectSet<VP_Vorlage> _VP_Vorlage;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<VorlagenMenge> VorlagenMenge
        {
            get
            {
                if ((_VorlagenMenge == null))
                {
                    _VorlagenMenge = base.CreateObjectSet<VorlagenMenge>("VorlagenMenge");
                }
                return _VorlagenMenge;
            }
        }
        private ObjectSet<VorlagenMenge> _VorlagenMenge;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<GV_BereichMenge> GV_BereichMenge
        {
            get
            {
                if ((_GV_BereichMenge == null))
                {
                    _GV_BereichMenge = base.CreateObjectSet<GV_BereichMenge>("GV_BereichMenge");
                }
                return _GV_BereichMenge;
            }
        }
        private ObjectSet<GV_BereichMenge> _GV_BereichMenge;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<VerpflegungMenge> VerpflegungMenge
        {
            get
            {
                if ((_VerpflegungMenge == null))
                {
                    _VerpflegungMenge = base.CreateObjectSet<VerpflegungMenge>("VerpflegungMenge");
                }
                return _VerpflegungMenge;
            }
        }
        private ObjectSet<VerpflegungMenge> _VerpflegungMenge;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Inhaltsstoff_Vorgaben> Inhaltsstoff_Vorgaben
        {
            get
            {
                if ((_Inhaltsstoff_Vorgaben == null))
                {
                    _Inhaltsstoff_Vorgaben = base.CreateObjectSet<Inhaltsstoff_Vorgaben>("Inhaltsstoff_Vorgaben");
                }
                return _Inhaltsstoff_Vorgaben;
            }
        }
        private ObjectSet<Inhaltsstoff_Vorgaben> _Inhaltsstoff_Vorgaben;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<LM_FilterMenge> LM_FilterMenge
        {
            get
            {
                if ((_LM_FilterMenge == null))
                {
                    _LM_FilterMenge = base.CreateObjectSet<LM_FilterMenge>("LM_FilterMenge");
                }
                return _LM_FilterMenge;
            }
        }
        private ObjectSet<LM_FilterMenge> _LM_FilterMenge;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Rezept> Rezept
        {
            get
            {
                if ((_Rezept == null))
                {
                    _Rezept = base.CreateObjectSet<Rezept>("Rezept");
                }
                return _Rezept;
            }
        }
        private ObjectSet<Rezept> _Rezept;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Kategorie_ExterneKontakte> Kategorie_ExterneKontakte
        {
            get
            {
                if ((_Kategorie_ExterneKontakte == null))
                {
                    _Kategorie_ExterneKontakte = base.CreateObjectSet<Kategorie_ExterneKontakte>("Kategorie_ExterneKontakte");
                }
                return _Kategorie_ExterneKontakte;
            }
        }
        private ObjectSet<Kategorie_ExterneKontakte> _Kategorie_ExterneKontakte;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<SP_Aufbau> SP_AufbauMenge
        {
            get
            {
                if ((_SP_AufbauMenge == null))
                {
                    _SP_AufbauMenge = base.CreateObjectSet<SP_Aufbau>("SP_AufbauMenge");
                }
                return _SP_AufbauMenge;
            }
        }
        private ObjectSet<SP_Aufbau> _SP_AufbauMenge;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<GV_Referenzwerte> GV_Referenzwerte
        {
            get
            {
                if ((_GV_Referenzwerte == null))
                {
                    _GV_Referenzwerte = base.CreateObjectSet<GV_Referenzwerte>("GV_Referenzwerte");
                }
                return _GV_Referenzwerte;
            }
        }
        private ObjectSet<GV_Referenzwerte> _GV_Referenzwerte;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<BLS_LebensmittelOverride> BLS_LebensmittelOverride
        {
            get
            {
                if ((_BLS_LebensmittelOverride == null))
                {
                    _BLS_LebensmittelOverride = base.CreateObjectSet<BLS_LebensmittelOverride>("BLS_LebensmittelOverride");
                }
                return _BLS_LebensmittelOverride;
            }
        }
        private ObjectSet<BLS_LebensmittelOverride> _BLS_LebensmittelOverride;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Zusatzstoffe> Zusatzstoffe
        {
            get
            {
                if ((_Zusatzstoffe == null))
                {
                    _Zusatzstoffe = base.CreateObjectSet<Zusatzstoffe>("Zusatzstoffe");
                }
                return _Zusatzstoffe;
            }
        }
        private ObjectSet<Zusatzstoffe> _Zusatzstoffe;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Inhaltsstoff_Anzeige> Inhaltsstoff_Anzeige
        {
            get
            {
                if ((_Inhaltsstoff_Anzeige == null))
                {
                    _Inhaltsstoff_Anzeige = base.CreateObjectSet<Inhaltsstoff_Anzeige>("Inhaltsstoff_Anzeige");
                }
                return _Inhaltsstoff_Anzeige;
            }
        }
        private ObjectSet<Inhaltsstoff_Anzeige> _Inhaltsstoff_Anzeige;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<KontaktMenge_Kind> KontaktMenge_Kind
        {
            get
            {
                if ((_KontaktMenge_Kind == null))
                {
                    _KontaktMenge_Kind = base.CreateObjectSet<KontaktMenge_Kind>("KontaktMenge_Kind");
                }
                return _KontaktMenge_Kind;
            }
        }
        private ObjectSet<KontaktMenge_Kind> _KontaktMenge_Kind;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Klient_Energievorgaben> Klient_Energievorgaben
        {
            get
            {
                if ((_Klient_Energievorgaben == null))
                {
                    _Klient_Energievorgaben = base.CreateObjectSet<Klient_Energievorgaben>("Klient_Energievorgaben");
                }
                return _Klient_Energievorgaben;
            }
        }
        private ObjectSet<Klient_Energievorgaben> _Klient_Energievorgaben;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Energieschema> Energieschema
        {
            get
            {
                if ((_Energieschema == null))
                {
                    _Energieschema = base.CreateObjectSet<Energieschema>("Energieschema");
                }
                return _Energieschema;
            }
        }
        private ObjectSet<Energieschema> _Energieschema;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Klient_Referenzwerte> Klient_Referenzwerte
        {
            get
            {
                if ((_Klient_Referenzwerte == null))
                {
                    _Klient_Referenzwerte = base.CreateObjectSet<Klient_Referenzwerte>("Klient_Referenzwerte");
                }
                return _Klient_Referenzwerte;
            }
        }
        private ObjectSet<Klient_Referenzwerte> _Klient_Referenzwerte;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<DiaetVorgabe> DiaetVorgabe
        {
            get
            {
                if ((_DiaetVorgabe == null))
                {
                    _DiaetVorgabe = base.CreateObjectSet<DiaetVorgabe>("DiaetVorgabe");
                }
                return _DiaetVorgabe;
            }
        }
        private ObjectSet<DiaetVorgabe> _DiaetVorgabe;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<VP_Vorlage_LM_Temp_Werte> VP_Vorlage_LM_Temp_Werte
        {
            get
            {
                if ((_VP_Vorlage_LM_Temp_Werte == null))
                {
                    _VP_Vorlage_LM_Temp_Werte = base.CreateObjectSet<VP_Vorlage_LM_Temp_Werte>("VP_Vorlage_LM_Temp_Werte");
                }
                return _VP_Vorlage_LM_Temp_Werte;
            }
        }
        private ObjectSet<VP_Vorlage_LM_Temp_Werte> _VP_Vorlage_LM_Temp_Werte;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<LM_Suchfilter> LM_Suchfilter
        {
            get
            {
                if ((_LM_Suchfilter == null))
                {
                    _LM_Suchfilter = base.CreateObjectSet<LM_Suchfilter>("LM_Suchfilter");
                }
                return _LM_Suchfilter;
            }
        }
        private ObjectSet<LM_Suchfilter> _LM_Suchfilter;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<BLS_SynonymMenge> BLS_SynonymMenge
        {
            get
            {
                if ((_BLS_SynonymMenge == null))
                {
                    _BLS_SynonymMenge = base.CreateObjectSet<BLS_SynonymMenge>("BLS_SynonymMenge");
                }
                return _BLS_SynonymMenge;
            }
        }
        private ObjectSet<BLS_SynonymMenge> _BLS_SynonymMenge;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<LM_Vorauswahl> LM_Vorauswahl
        {
            get
            {
                if ((_LM_Vorauswahl == null))
                {
                    _LM_Vorauswahl = base.CreateObjectSet<LM_Vorauswahl>("LM_Vorauswahl");
                }
                return _LM_Vorauswahl;
            }
        }
        private ObjectSet<LM_Vorauswahl> _LM_Vorauswahl;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Inhaltsstoff_Zusatzstoff_Konfig> Inhaltsstoff_Zusatzstoff_Konfig
        {
            get
            {
                if ((_Inhaltsstoff_Zusatzstoff_Konfig == null))
                {
                    _Inhaltsstoff_Zusatzstoff_Konfig = base.CreateObjectSet<Inhaltsstoff_Zusatzstoff_Konfig>("Inhaltsstoff_Zusatzstoff_Konfig");
                }
                return _Inhaltsstoff_Zusatzstoff_Konfig;
            }
        }
        private ObjectSet<Inhaltsstoff_Zusatzstoff_Konfig> _Inhaltsstoff_Zusatzstoff_Konfig;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Parameter_Richtwerte> Parameter_Richtwerte
        {
            get
            {
                if ((_Parameter_Richtwerte == null))
                {
                    _Parameter_Richtwerte = base.CreateObjectSet<Parameter_Richtwerte>("Parameter_Richtwerte");
                }
                return _Parameter_Richtwerte;
            }
        }
        private ObjectSet<Parameter_Richtwerte> _Parameter_Richtwerte;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Registrierungsinformation> Registrierungsinformation
        {
            get
            {
                if ((_Registrierungsinformation == null))
                {
                    _Registrierungsinformation = base.CreateObjectSet<Registrierungsinformation>("Registrierungsinformation");
                }
                return _Registrierungsinformation;
            }
        }
        private ObjectSet<Registrierungsinformation> _Registrierungsinformation;

        #endregion

        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Klient_AttributMenge EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToKlient_AttributMenge(Klient_Attribut klient_Attribut)
        {
            // The entity set name passed to AddObject must exactly match the name in the
            // conceptual model, or the call fails at run time.
            base.AddObject("Klient_AttributMenge", klient_Attribut);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Klient_TerminMenge EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToKlient_TerminMenge(Klient_Termin klient_Termin)
        {
            base.AddObject("Klient_TerminMenge", klient_Termin);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the ParameterMenge EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToParameterMenge(Parameter parameter)
        {
            base.AddObject("ParameterMenge", parameter);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the KategorieMenge EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToKategorieMenge(Kategorie kategorie)
        {
            base.AddObject("KategorieMenge", kategorie);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the KontaktMenge EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToKontaktMenge(Kontakt kontakt)
        {
            base.AddObject("KontaktMenge", kontakt);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the AttributMenge EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAttributMenge(Attribut attribut)
        {
            base.AddObject("AttributMenge", attribut);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Anzeige_OptionMenge EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAnzeige_OptionMenge(Anzeige_Option anzeige_Option)
        {
            base.AddObject("Anzeige_OptionMenge", anzeige_Option);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the ErinnerungMenge EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToErinnerungMenge(Erinnerung erinnerung)
        {
            base.AddObject("ErinnerungMenge", erinnerung);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the RollenMenge EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToRollenMenge(Rollen rollen)
        {
            base.AddObject("RollenMenge", rollen);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Benutzer_RollenMenge EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToBenutzer_RollenMenge(Benutzer_Rollen benutzer_Rollen)
        {
            base.AddObject("Benutzer_RollenMenge", benutzer_Rollen);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the BLS_HauptgruppeMenge EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToBLS_HauptgruppeMenge(BLS_Hauptgruppe bLS_Hauptgruppe)
        {
            base.AddObject("BLS_HauptgruppeMenge", bLS_Hauptgruppe);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the BLS_InhaltstoffMenge EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToBLS_InhaltstoffMenge(BLS_Inhaltstoff bLS_Inhaltstoff)
        {
            base.AddObject("BLS_InhaltstoffMenge", bLS_Inhaltstoff);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Sport_EnergieverbrauchMenge EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSport_EnergieverbrauchMenge(Sport_Energieverbrauch sport_Energieverbrauch)
        {
            base.AddObject("Sport_EnergieverbrauchMenge", sport_Energieverbrauch);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the BLS_LebensmittelMenge EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToBLS_LebensmittelMenge(BLS_Lebensmittel bLS_Lebensmittel)
        {
            base.AddObject("BLS_LebensmittelMenge", bLS_Lebensmittel);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the DACH_GruppeMenge EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDACH_GruppeMenge(DACH_GruppeMenge dACH_GruppeMenge)
        {
            base.AddObject("DACH_GruppeMenge", dACH_GruppeMenge);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the DACH_ReferenzMenge EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDACH_ReferenzMenge(DACH_ReferenzMenge dACH_ReferenzMenge)
        {
            base.AddObject("DACH_ReferenzMenge", dACH_ReferenzMenge);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the LM_Sammlung EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLM_Sammlung(LM_Sammlung lM_Sammlung)
        {
            base.AddObject("LM_Sammlung", lM_Sammlung);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the LM_KategorieMenge EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLM_KategorieMenge(LM_Kategorie lM_Kategorie)
        {
            base.AddObject("LM_KategorieMenge", lM_Kategorie);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the LM_Kategorie_Join EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLM_Kategorie_Join(LM_Kategorie_Join lM_Kategorie_Join)
        {
            base.AddObject("LM_Kategorie_Join", lM_Kategorie_Join);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the BLS_MatchingTabelle EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToBLS_MatchingTabelle(BLS_MatchingTabelle bLS_MatchingTabelle)
        {
            base.AddObject("BLS_MatchingTabelle", bLS_MatchingTabelle);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the BLS_UntergruppeMenge EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToBLS_UntergruppeMenge(BLS_Untergruppe bLS_Untergruppe)
        {
            base.AddObject("BLS_UntergruppeMenge", bLS_Untergruppe);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Inhaltsstoff_Konfig EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToInhaltsstoff_Konfig(Inhaltsstoff_Konfig inhaltsstoff_Konfig)
        {
            base.AddObject("Inhaltsstoff_Konfig", inhaltsstoff_Konfig);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Speisenplan EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSpeisenplan(Speisenplan speisenplan)
        {
            base.AddObject("Speisenplan", speisenplan);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the RZ_Aufbau EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToRZ_Aufbau(RZ_Aufbau rZ_Aufbau)
        {
            base.AddObject("RZ_Aufbau", rZ_Aufbau);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the GP_Einheit EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToGP_Einheit(GP_Einheit gP_Einheit)
        {
            base.AddObject("GP_Einheit", gP_Einheit);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Versionsinfo EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToVersionsinfo(Versionsinfo versionsinfo)
        {
            base.AddObject("Versionsinfo", versionsinfo);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the VP_Aufbau EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToVP_Aufbau(VP_Aufbau vP_Aufbau)
        {
            base.AddObject("VP_Aufbau", vP_Aufbau);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the VP_Vorlage EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToVP_Vorlage(VP_Vorlage vP_Vorlage)
        {
            base.AddObject("VP_Vorlage", vP_Vorlage);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the VorlagenMenge EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToVorlagenMenge(VorlagenMenge vorlagenMenge)
        {
            base.AddObject("VorlagenMenge", vorlagenMenge);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the GV_BereichMenge EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToGV_BereichMenge(GV_BereichMenge gV_BereichMenge)
        {
            base.AddObject("GV_BereichMenge", gV_BereichMenge);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the VerpflegungMenge EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToVerpflegungMenge(VerpflegungMenge verpflegungMenge)
        {
            base.AddObject("VerpflegungMenge", verpflegungMenge);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Inhaltsstoff_Vorgaben EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToInhaltsstoff_Vorgaben(Inhaltsstoff_Vorgaben inhaltsstoff_Vorgaben)
        {
            base.AddObject("Inhaltsstoff_Vorgaben", inhaltsstoff_Vorgaben);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the LM_FilterMenge EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLM_FilterMenge(LM_FilterMenge lM_FilterMenge)
        {
            base.AddObject("LM_FilterMenge", lM_FilterMenge);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Rezept EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToRezept(Rezept rezept)
        {
            base.AddObject("Rezept", rezept);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Kategorie_ExterneKontakte EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToKategorie_ExterneKontakte(Kategorie_ExterneKontakte kategorie_ExterneKontakte)
        {
            base.AddObject("Kategorie_ExterneKontakte", kategorie_ExterneKontakte);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the SP_AufbauMenge EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSP_AufbauMenge(SP_Aufbau sP_Aufbau)
        {
            base.AddObject("SP_AufbauMenge", sP_Aufbau);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the GV_Referenzwerte EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToGV_Referenzwerte(GV_Referenzwerte gV_Referenzwerte)
        {
            base.AddObject("GV_Referenzwerte", gV_Referenzwerte);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the BLS_LebensmittelOverride EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToBLS_LebensmittelOverride(BLS_LebensmittelOverride bLS_LebensmittelOverride)
        {
            base.AddObject("BLS_LebensmittelOverride", bLS_LebensmittelOverride);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Zusatzstoffe EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToZusatzstoffe(Zusatzstoffe zusatzstoffe)
        {
            base.AddObject("Zusatzstoffe", zusatzstoffe);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Inhaltsstoff_Anzeige EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToInhaltsstoff_Anzeige(Inhaltsstoff_Anzeige inhaltsstoff_Anzeige)
        {
            base.AddObject("Inhaltsstoff_Anzeige", inhaltsstoff_Anzeige);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the KontaktMenge_Kind EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToKontaktMenge_Kind(KontaktMenge_Kind kontaktMenge_Kind)
        {
            base.AddObject("KontaktMenge_Kind", kontaktMenge_Kind);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Klient_Energievorgaben EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToKlient_Energievorgaben(Klient_Energievorgaben klient_Energievorgaben)
        {
            base.AddObject("Klient_Energievorgaben", klient_Energievorgaben);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Energieschema EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEnergieschema(Energieschema energieschema)
        {
            base.AddObject("Energieschema", energieschema);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Klient_Referenzwerte EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToKlient_Referenzwerte(Klient_Referenzwerte klient_Referenzwerte)
        {
            base.AddObject("Klient_Referenzwerte", klient_Referenzwerte);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the DiaetVorgabe EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDiaetVorgabe(DiaetVorgabe diaetVorgabe)
        {
            base.AddObject("DiaetVorgabe", diaetVorgabe);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the VP_Vorlage_LM_Temp_Werte EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToVP_Vorlage_LM_Temp_Werte(VP_Vorlage_LM_Temp_Werte vP_Vorlage_LM_Temp_Werte)
        {
            base.AddObject("VP_Vorlage_LM_Temp_Werte", vP_Vorlage_LM_Temp_Werte);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the LM_Suchfilter EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLM_Suchfilter(LM_Suchfilter lM_Suchfilter)
        {
            base.AddObject("LM_Suchfilter", lM_Suchfilter);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the BLS_SynonymMenge EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToBLS_SynonymMenge(BLS_SynonymMenge bLS_SynonymMenge)
        {
            base.AddObject("BLS_SynonymMenge", bLS_SynonymMenge);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the LM_Vorauswahl EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLM_Vorauswahl(LM_Vorauswahl lM_Vorauswahl)
        {
            base.AddObject("LM_Vorauswahl", lM_Vorauswahl);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Inhaltsstoff_Zusatzstoff_Konfig EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToInhaltsstoff_Zusatzstoff_Konfig(Inhaltsstoff_Zusatzstoff_Konfig inhaltsstoff_Zusatzstoff_Konfig)
        {
            base.AddObject("Inhaltsstoff_Zusatzstoff_Konfig", inhaltsstoff_Zusatzstoff_Konfig);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Parameter_Richtwerte EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToParameter_Richtwerte(Parameter_Richtwerte parameter_Richtwerte)
        {
            base.AddObject("Parameter_Richtwerte", parameter_Richtwerte);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Registrierungsinformation EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToRegistrierungsinformation(Registrierungsinformation registrierungsinformation)
        {
            base.AddObject("Registrierungsinformation", registrierungsinformation);
        }

        #endregion


        /// <summary>
        /// hier kommt die von der Anwendung gesetzte Connection hin
        /// </summary>
        public static string GetDefaultConnectionString()
        {
            EntityConnectionStringBuilder eb = new EntityConnectionStringBuilder();

            // The provider string is read from the saved application setting each time this method
            // runs, so a change made through setConnection applies to the next context created.
            eb.ProviderConnectionString = TELROBEX.ALLEVIO.TELROBEXSystem.Properties.Settings.Default.ALLEVIOConnectionString;

            // A provider string that names an .sdf file, ignoring case and quotes, selects SQL Server
            // Compact 4.0. Anything else is treated as SQL Server. This check must match the one
            // in setConnection, or a compact file could receive the MultipleActiveResultSets
            // keyword.
            if (IsCompactConnectionString(eb.ProviderConnectionString)) {
                //SQL CE
                eb.Provider = "System.Data.SqlServerCe.4.0";
                eb.ProviderConnectionString = eb.ProviderConnectionString;
                // The compact case loads a separate storage model resource, ALLEVIO_ModelCE.ssdl, but
                // shares the conceptual model (csdl) and the mapping (msl) with the SQL Server
                // case. The two storage models must therefore keep the same mapped tables and
                // columns.
                eb.Metadata = @"res://*/TELROBEX.ALLEVIO.DB_Access.ALLEVIO_ModelCE.ssdl|res://*/ALLEVIO_Model.csdl|res://*/ALLEVIO_Model.msl";
            }
            else {
                eb.Provider = "System.Data.SqlClient";
                eb.ProviderConnectionString = eb.ProviderConnectionString;
                // The SQL Server case uses the storage model that is compiled together with the
                // shared conceptual and mapping resources.
                eb.Metadata = @"res://*/ALLEVIO_Model.csdl|res://*/ALLEVIO_Model.ssdl|res://*/ALLEVIO_Model.msl";
            }
            // The result is a full entity connection string: provider, provider connection string
            // and metadata resources. It can be handed directly to the string constructor.
            return eb.ToString();
        }

        public static void setConnection(string allevioConnectionString)
        {
            // The connection string gets MultipleActiveResultSets only when it is not already
            // named anywhere in it and the string does not point at a compact .sdf file. The
            // compact provider has no such keyword, so adding it there would break the connection.
            // The quote removal lets a quoted path such as "C:\x.sdf" still count as a compact
            // file.
            if (!allevioConnectionString.ToLower().Contains("multipleactiveresultsets") && !IsCompactConnectionString(allevioConnectionString))
            {
                // MultipleActiveResultSets muss true sein!
                int k = allevioConnectionString.LastIndexOf(';');
                // LastIndexOf returns -1 when there is no semicolon at all; in that case nothing
                // is inserted and the string is saved unchanged, without MultipleActiveResultSets.
                if (k >= 0)
                {
                    // The keyword goes in just before the last semicolon, not at the end. For
                    // "Data Source=s;Initial Catalog=d;" this gives "Data Source=s;Initial
                    // Catalog=d;MultipleActiveResultSets=True;". For "A=1;B=2", which has no
                    // trailing semicolon, it gives "A=1;MultipleActiveResultSets=True;B=2". Both
                    // are valid because the inserted text starts with its own separator.
                    allevioConnectionString = allevioConnectionString.Insert(k, ";" + "MultipleActiveResultSets=True");
                }
            }
            // The possibly extended string replaces the saved setting and is written to the user
            // settings store at once. Every later call to GetDefaultConnectionString and New uses
            // it, including in later runs of the program.
            TELROBEX.ALLEVIO.TELROBEXSystem.Properties.Settings.Default.ALLEVIOConnectionString = allevioConnectionString;
            TELROBEX.ALLEVIO.TELROBEXSystem.Properties.Settings.Default.Save();
        }

        internal static bool IsCompactConnectionString(string connectionString)
        {
            return connectionString.ToLower().Replace("\"", string.Empty).Split(';').Any(s => s.Trim().EndsWith(".sdf"));
        }

        public static ALLEVIO_SQL_DatabaseEntities New()
        {
            // Every call creates a new context with its own connection and change tracking. The
            // caller owns it and must dispose it.
            return new ALLEVIO_SQL_DatabaseEntities(GetDefaultConnectionString());
        }

        /// <summary>
        /// Rejects the modifications made in the <see cref="ALLEVIO_SQL_DatabaseEntities"/>
        /// </summary>
        /// <remarks>
        /// The modifications to the objects will be rejected, but inserts and deletions cannot be rejected.
        /// </remarks>
        public void RejectChanges()
        {
            // Only entries in the Modified state are visited, so added and deleted entities are
            // left as they are. RejectNews and RejectDeletions handle those.
            var entries = this.ObjectStateManager.GetObjectStateEntries(EntityState.Modified);
            foreach (var entry in entries)
            {
                // Revert changes made to the entry.
                for (int i = 0; i < entry.OriginalValues.FieldCount; i++)
                {
                    // Each current value is overwritten with its original value by field position.
                    // This relies on the current and original records listing the fields in the
                    // same order.
                    entry.CurrentValues.SetValue(i, entry.OriginalValues[i]);
                }
                // AcceptChanges marks the reverted entry as Unchanged, so a later SaveChanges
                // sends no update for it.
                entry.AcceptChanges();
            }
        }

        /// <summary>
        /// Gets whether there are any modifications to the <see cref="ALLEVIO_SQL_DatabaseEntities"/>
        /// </summary>
        public bool HasChanges
        {
            get
            {
                // The result is true as soon as one Modified entry is found. Added and deleted
                // entities do not count here; HasNews and HasDeleted report those.
                var entries = this.ObjectStateManager.GetObjectStateEntries(EntityState.Modified);
                foreach (var entry in entries)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Gets whether there any new items added to the <see cref="ALLEVIO_SQL_DatabaseEntities"/>
        /// </summary>
        public bool HasNews
        {
            get
            {
                // Only entries in the Added state are checked, and the first one found ends the
                // loop.
                var entries = this.ObjectStateManager.GetObjectStateEntries(EntityState.Added);
                foreach (var entry in entries)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Gets whether there any deletions made to the <see cref="ALLEVIO_SQL_DatabaseEntities"/>
        /// </summary>
        public bool HasDeleted
        {
            get
            {
                // Only entries in the Deleted state are checked, and the first one found ends the
                // loop.
                var entries = this.ObjectStateManager.GetObjectStateEntries(EntityState.Deleted);
                foreach (var entry in entries)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Rejects the deletions made in the <see cref="ALLEVIO_SQL_DatabaseEntities"/>
        /// </summary>
        /// <remarks>
        /// The deleted objects are put into the unchanged state, the other modifications are rejected.
        /// </remarks>
        public void RejectDeletions()
        {
            var entries = this.ObjectStateManager.GetObjectStateEntries(EntityState.Deleted);
            foreach (var entry in entries)
            {
                // The state must move from Deleted to Unchanged before the values can be restored.
                // Current values cannot be set while an entry is still marked Deleted.
                entry.ChangeState(EntityState.Unchanged);

                // Revert changes made to the entry.
                for (int i = 0; i < entry.OriginalValues.FieldCount; i++)
                {
                    entry.CurrentValues.SetValue(i, entry.OriginalValues[i]);
                }
                // Accepting the entry makes the restored values the new baseline, so a later save
                // neither deletes nor updates it.
                entry.AcceptChanges();
            }
        }

        /// <summary>
        /// Rejects the insertions made in the <see cref="ALLEVIO_SQL_DatabaseEntities"/>
        /// </summary>
        /// <remarks>
        /// The inserted objects are put into the detached state.
        /// </remarks>
        public void RejectNews()
        {
            var entries = this.ObjectStateManager.GetObjectStateEntries(EntityState.Added);
            foreach (var entry in entries)
            {
                // Detaching takes the added entity out of the context, so SaveChanges will not
                // insert it. The object itself stays usable by anyone who still holds a reference
                // to it.
                entry.ChangeState(EntityState.Detached);
            }
        }

        /// <summary>
        /// Returns a different object in the same entity with the same properties, but without object references~Keys are only copied if copyKeys is set
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entity"></param>
        /// <returns></returns>
        public T CopyEntity<T>(T entity, bool copyKeys = false) where T : EntityObject
        {
            // The copy is created through the context but is not attached or added. The caller
            // must add it to an entity set to have it saved.
            T newentity = this.CreateObject<T>();

            // The properties are read from the runtime type of entity, not from T. A subclass
            // passed as its base type therefore has its own scalar properties read as well, but
            // each value is written to the new object, which is created as exactly T.
            PropertyInfo[] entityproperties = entity.GetType().GetProperties();
            EdmScalarPropertyAttribute[] edmattributes;
            foreach (PropertyInfo pinfo in entityproperties)
            {
                // Only properties marked as EDM scalar properties are copied. Navigation
                // properties and their references are skipped, so the copy has no related objects.
                edmattributes = (EdmScalarPropertyAttribute[])pinfo.GetCustomAttributes(typeof(EdmScalarPropertyAttribute), false);

                foreach (EdmScalarPropertyAttribute edmattrib in edmattributes)
                {
                    // Key properties are copied only when copyKeys is true. Without it, the keys
                    // keep their default values, so the copy can be inserted as a new row when the
                    // store generates keys. With copyKeys set, the copy has the same key as the
                    // source. Attaching both to one context then conflicts.
                    if (copyKeys || !edmattrib.EntityKeyProperty)
                    {
                        //add or edit property on new entity
                        pinfo.SetValue(newentity, pinfo.GetValue(entity, null), null);
                    }
                }
            }
            
            return newentity;
        }
    }
}

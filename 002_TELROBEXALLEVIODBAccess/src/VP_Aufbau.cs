/*
 * Maps one row of the VP_Aufbau entity in the ALLEVIO_SQL_DatabaseModel onto an Entity Framework
 * EntityObject, with a key, two required integers, an optional quantity and a required date. Every
 * scalar setter wraps its assignment in ReportPropertyChanging and ReportPropertyChanged, so the
 * object's change tracking sees both the old and the new value. The navigation properties hold no
 * fields of their own: they read and write the related BLS_Lebensmittel and Klient entities
 * through the RelationshipManager. The factory fills the non-nullable members in one step.
 * VP_AufbauOverride is listed as a known type, so data-contract serialization can carry that
 * subtype wherever this type is declared.
 */
namespace TELROBEX.ALLEVIO.DB_Access
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Objekt für Klasse "VP_Aufbau".
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="VP_Aufbau")]
    [KnownTypeAttribute(typeof(VP_AufbauOverride))]
    [DataContractAttribute(IsReference=true)]
    public class VP_Aufbau : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new VP_Aufbau object.
        /// </summary>
        /// <param name="vP_Aufbau_ID">Initial value of the VP_Aufbau_ID property.</param>
        /// <param name="klient_ID">Initial value of the Klient_ID property.</param>
        /// <param name="lM_ID">Initial value of the LM_ID property.</param>
        /// <param name="datum">Initial value of the Datum property.</param>
        public static VP_Aufbau CreateVP_Aufbau(global::System.Int32 vP_Aufbau_ID, global::System.Int32 klient_ID, global::System.Int32 lM_ID, global::System.DateTime datum) {
            // Each assignment in the initializer runs the public setter, so change reporting fires
            // once per value. Menge is not set and stays null, so CreateVP_Aufbau(1, 7, 42, date)
            // yields Menge == null.
            return new VP_Aufbau {
                VP_Aufbau_ID = vP_Aufbau_ID,
                Klient_ID = klient_ID,
                LM_ID = lM_ID,
                Datum = datum
            };
        }
        #endregion
        #region Simple Properties
        /// <summary>
        /// Backing field for the entity key; EntityKeyProperty=true in the attribute below marks it
        /// as the identity the context uses to tell rows apart.
        /// </summary>
        private global::System.Int32 _VP_Aufbau_ID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 VP_Aufbau_ID
        {
            get
            {
                return this._VP_Aufbau_ID;
            }
            set
            {
                // Only the key setter compares first. With a current value of 5, assigning 5
                // raises no notifications and changes nothing, while assigning 6 runs the three
                // steps below.
                if (this._VP_Aufbau_ID != value)
                {
                    // Changing is reported before the field is written and Changed after it, so
                    // the tracker can read the old value first; swapping the order would hand it
                    // the new value as the original.
                    this.ReportPropertyChanging("VP_Aufbau_ID");
                    this._VP_Aufbau_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("VP_Aufbau_ID");
                }
            }
        }
        
        private global::System.Int32 _Klient_ID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 Klient_ID
        {
            get
            {
                return this._Klient_ID;
            }
            set
            {
                // Unlike the key, this setter reports a change even when the value is the same: a
                // Klient_ID of 3 set to 3 still raises both notifications.
                this.ReportPropertyChanging("Klient_ID");
                this._Klient_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Klient_ID");
            }
        }
        
        private global::System.Int32 _LM_ID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 LM_ID
        {
            get
            {
                return this._LM_ID;
            }
            set
            {
                this.ReportPropertyChanging("LM_ID");
                this._LM_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LM_ID");
            }
        }
        
        /// <summary>
        /// The nullable double matches IsNullable=true below. Null stands for no stored quantity,
        /// and it is the value after CreateVP_Aufbau, which does not take this member.
        /// </summary>
        private Nullable<global::System.Double> _Menge;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Double> Menge
        {
            get
            {
                return this._Menge;
            }
            set
            {
                this.ReportPropertyChanging("Menge");
                this._Menge = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Menge");
            }
        }
        
        /// <summary>
        /// DateTime is a value type, so an instance built with new and never given a date holds
        /// default(DateTime), not null; the factory forces a value.
        /// </summary>
        private global::System.DateTime _Datum;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime Datum
        {
            get
            {
                return this._Datum;
            }
            set
            {
                this.ReportPropertyChanging("Datum");
                this._Datum = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Datum");
            }
        }
        
        #endregion

        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Verzehrsprotokoll_Aufbau_BLS_LebensmittelMenge", "BLS_Lebensmittel")]
        public BLS_Lebensmittel BLS_LebensmittelMenge
        {
            // XmlIgnore and SoapIgnore leave this property out of XML and SOAP serialization,
            // while DataMember keeps it in data-contract serialization.
            get
            {
                // Value comes from the EntityReference selected by the relationship name and
                // target role; both strings must match the association named in the attribute
                // above.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_Verzehrsprotokoll_Aufbau_BLS_LebensmittelMenge", "BLS_Lebensmittel").Value;
            }
            // Assigning sets the reference's Value, so the pairing is kept by the relationship
            // manager and not in a field of this class.
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_Verzehrsprotokoll_Aufbau_BLS_LebensmittelMenge", "BLS_Lebensmittel").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<BLS_Lebensmittel> BLS_LebensmittelMengeReference
        {
            // Returns the EntityReference for the same relationship and role that
            // BLS_LebensmittelMenge uses; Browsable(false) keeps it out of designer property
            // grids.
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_Verzehrsprotokoll_Aufbau_BLS_LebensmittelMenge", "BLS_Lebensmittel");
            }
            set
            {
                // A null value is ignored, so assigning null leaves the current reference in
                // place; a non-null one is passed to InitializeRelatedReference under the same
                // relationship and role.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BLS_Lebensmittel>("ALLEVIO_SQL_DatabaseModel.FK_Verzehrsprotokoll_Aufbau_BLS_LebensmittelMenge", "BLS_Lebensmittel", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_Verzehrsprotokoll_Aufbau_KontaktMenge_Klient", "Klient")]
        public Klient KontaktMenge_Klient
        {
            get
            {
                // Uses the same pattern as BLS_LebensmittelMenge, but for the Klient end of its
                // own association, so the name string here must match
                // FK_Verzehrsprotokoll_Aufbau_KontaktMenge_Klient.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_Verzehrsprotokoll_Aufbau_KontaktMenge_Klient", "Klient").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_Verzehrsprotokoll_Aufbau_KontaktMenge_Klient", "Klient").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Klient> KontaktMenge_KlientReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_Verzehrsprotokoll_Aufbau_KontaktMenge_Klient", "Klient");
            }
            set
            {
                // Null is skipped here as in BLS_LebensmittelMengeReference, so setting null never
                // clears an existing Klient reference.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Klient>("ALLEVIO_SQL_DatabaseModel.FK_Verzehrsprotokoll_Aufbau_KontaktMenge_Klient", "Klient", value);
                }
            }
        }

        #endregion
    }
}

/*
 * Defines RZ_Aufbau, the base entity for recipe structure rows, with key Rezeptaufbau_ID, the
 * scalars LM_ID and Position, and a reference to one Rezept. RZ_Aufbau_Kommentar and
 * RZ_Aufbau_Lebensmittel derive from it and call these same setters from their own factories, so
 * the change reporting defined here applies to each of those row types. The Rezept link is held by
 * the RelationshipManager under a fixed relationship name and role, and nothing in this class
 * keeps LM_ID in step with it.
 */
namespace TELROBEX.ALLEVIO.DB_Access
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    #region Entitäten
    
    /// <summary>
    /// The two KnownType attributes let the data contract serializer produce the subclasses when a
    /// member is declared as RZ_Aufbau. IsReference=true keeps shared or cyclic object graphs
    /// intact, and the navigation properties can create such graphs.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="RZ_Aufbau")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [KnownTypeAttribute(typeof(RZ_Aufbau_Kommentar))]
    [KnownTypeAttribute(typeof(RZ_Aufbau_Lebensmittel))]
    public class RZ_Aufbau : EntityObject
    {
        #region Factory-Methode
        /// <summary>
        /// In dieser Methode wird ein neues Anfangsobjekt vom Typ <see cref="RZ_Aufbau"/> erzeugt.
        /// </summary>
        /// <param name="rezeptaufbau_ID">Anfangswert der 'Rezeptaufbau_ID'-Eigenschaft.</param>
        /// <param name="lM_ID">Anfangswert der 'LM_ID'-Eigenschaft.</param>
        /// <param name="position">Anfangswert der 'Position'-Eigenschaft.</param>
        public static RZ_Aufbau CreateRZ_Aufbau(global::System.Int32 rezeptaufbau_ID, global::System.Int32 lM_ID, global::System.Int32 position)
        {
            // For example, CreateRZ_Aufbau(5, 12, 3) returns an unattached row with key 5, LM_ID
            // 12, Position 3 and no Rezept.
            RZ_Aufbau rZ_Aufbau = new RZ_Aufbau();
            rZ_Aufbau.Rezeptaufbau_ID = rezeptaufbau_ID;
            rZ_Aufbau.LM_ID = lM_ID;
            rZ_Aufbau.Position = position;
            return rZ_Aufbau;
        }
        #endregion
        #region Primitive Eigenschaften
    
        /// <summary>
        /// Ruft den Wert der 'Rezeptaufbau_ID'-Eigenschaft ab: bzw. legt ihn fest.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 Rezeptaufbau_ID
        {
            get
            {
                return _Rezeptaufbau_ID;
            }
            set
            {
                // The key guard stops unchanged assignments from raising events. This matters
                // because Entity Framework refuses a key change on an entity it is tracking.
                if (_Rezeptaufbau_ID != value)
                {
                    this.ReportPropertyChanging("Rezeptaufbau_ID");
                    this._Rezeptaufbau_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Rezeptaufbau_ID");
                }
            }
        }
        private global::System.Int32 _Rezeptaufbau_ID;
    
        /// <summary>
        /// Ruft den Wert der 'LM_ID'-Eigenschaft ab: bzw. legt ihn fest.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 LM_ID
        {
            get
            {
                return _LM_ID;
            }
            set
            {
                // LM_ID and Position have no guard, so they report every assignment, even one with
                // an equal value.
                this.ReportPropertyChanging("LM_ID");
                this._LM_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LM_ID");
            }
        }
        private global::System.Int32 _LM_ID;
    
        /// <summary>
        /// Ruft den Wert der 'Position'-Eigenschaft ab: bzw. legt ihn fest.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 Position
        {
            get
            {
                return _Position;
            }
            set
            {
                this.ReportPropertyChanging("Position");
                this._Position = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Position");
            }
        }
        private global::System.Int32 _Position;

        #endregion
        #region Navigationseigenschaften
    
        /// <summary>
        /// Ruft den Wert der "Rezept" -Beziehungsnavigationseigenschaft für die "FK_LM_Rezeptaufbau_LM_RezepteMenge" -Beziehung ab.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ALLEVIO_SQL_DatabaseModel", "FK_LM_Rezeptaufbau_LM_RezepteMenge", "Rezept")]
        public Rezept Rezept
        {
            // XmlIgnore and SoapIgnore keep the XML and SOAP serializers from following this link,
            // while DataMember still includes it in data contract serialization. Value is null
            // when no Rezept is linked or loaded.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Rezept>("ALLEVIO_SQL_DatabaseModel.FK_LM_Rezeptaufbau_LM_RezepteMenge", "Rezept").Value;
            }
            // Setting a Rezept replaces the link through the same reference object that
            // RezeptReference returns. Setting null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Rezept>("ALLEVIO_SQL_DatabaseModel.FK_LM_Rezeptaufbau_LM_RezepteMenge", "Rezept").Value = value;
            }
        }
        /// <summary>
        /// Ruft den Wert der verwandten -Referenz für die "FK_LM_Rezeptaufbau_LM_RezepteMenge" - Beziehung ab.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Rezept> RezeptReference
        {
            // Exposes the reference object so callers can load the Rezept explicitly or check
            // whether it is loaded.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Rezept>("ALLEVIO_SQL_DatabaseModel.FK_LM_Rezeptaufbau_LM_RezepteMenge", "Rezept");
            }
            set
            {
                // A null assignment is ignored, so the current reference object is kept.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Rezept>("ALLEVIO_SQL_DatabaseModel.FK_LM_Rezeptaufbau_LM_RezepteMenge", "Rezept", value);
                }
            }
        }

        #endregion
    }

    #endregion

    #region Komplexe Typen
    
    #endregion
    
}

/*
 * Maps the Registrierungsinformation entity type onto an Entity Framework EntityObject whose six
 * members, from the key Lizenz_ID through Benutzeranzahl, are all declared non-nullable. Each
 * setter calls its partial Changing hook, reports the change to the tracker, writes through
 * StructuralObject.SetValidValue, reports completion, then calls its Changed hook. The three
 * required strings reject null at the write step. The class has no navigation properties, and
 * CreateRegistrierungsinformation is the one path shown that sets every member at once.
 */
#pragma warning disable 1591

namespace TELROBEX.ALLEVIO.DB_Access
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityType(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Registrierungsinformation")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class Registrierungsinformation : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Registrierungsinformation object.
        /// </summary>
        /// <param name="lizenz_ID">Initial value of the Lizenz_ID property.</param>
        /// <param name="lizenz_Schluessel">Initial value of the Lizenz_Schluessel property.</param>
        /// <param name="computername">Initial value of the Computername property.</param>
        /// <param name="zeitstempel">Initial value of the Zeitstempel property.</param>
        /// <param name="windowsuser">Initial value of the Windowsuser property.</param>
        /// <param name="benutzeranzahl">Initial value of the Benutzeranzahl property.</param>
        public static Registrierungsinformation CreateRegistrierungsinformation(global::System.Int32 lizenz_ID, global::System.String lizenz_Schluessel, global::System.String computername, global::System.DateTime zeitstempel, global::System.String windowsuser, global::System.Int32 benutzeranzahl)
        {
            // Every member is passed in. The string arguments go through setters that throw on
            // null, so a failing call stops at the first null among lizenz_Schluessel,
            // computername and windowsuser, in that order.
            Registrierungsinformation registrierungsinformation = new Registrierungsinformation();
            registrierungsinformation.Lizenz_ID = lizenz_ID;
            registrierungsinformation.Lizenz_Schluessel = lizenz_Schluessel;
            registrierungsinformation.Computername = computername;
            registrierungsinformation.Zeitstempel = zeitstempel;
            registrierungsinformation.Windowsuser = windowsuser;
            registrierungsinformation.Benutzeranzahl = benutzeranzahl;
            return registrierungsinformation;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Lizenz_ID
        {
            get
            {
                return _Lizenz_ID;
            }
            set
            {
                // The key setter alone skips equal values. When the same Lizenz_ID, for example 3
                // onto 3, is assigned again, it avoids a key-change report, which the context
                // rejects for tracked entities.
                if (_Lizenz_ID != value)
                {
                    this.Lizenz_IDChanging(value);
                    this.ReportPropertyChanging("Lizenz_ID");
                    _Lizenz_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Lizenz_ID");
                    // Called only when the key actually changed, after the tracker has been told.
                    this.Lizenz_IDChanged();
                }
            }
        }
        /// <summary>
        /// 0 until set; Lizenz_ID is the entity key.
        /// </summary>
        private global::System.Int32 _Lizenz_ID;
        partial void Lizenz_IDChanging(global::System.Int32 value);
        partial void Lizenz_IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Lizenz_Schluessel
        {
            get
            {
                return _Lizenz_Schluessel;
            }
            set
            {
                // Lizenz_SchluesselChanging runs before validation, so it can observe a null that
                // the write will reject.
                this.Lizenz_SchluesselChanging(value);
                this.ReportPropertyChanging("Lizenz_Schluessel");
                // false marks Lizenz_Schluessel as required: null raises a ConstraintException and
                // the field keeps its old value.
                _Lizenz_Schluessel = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Lizenz_Schluessel");
                this.Lizenz_SchluesselChanged();
            }
        }
        private global::System.String _Lizenz_Schluessel;
        partial void Lizenz_SchluesselChanging(global::System.String value);
        partial void Lizenz_SchluesselChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Computername
        {
            get
            {
                return _Computername;
            }
            set
            {
                this.ComputernameChanging(value);
                this.ReportPropertyChanging("Computername");
                // Computername is required in the same way; the string is stored as given, with no
                // length or format check in this class.
                _Computername = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Computername");
                this.ComputernameChanged();
            }
        }
        private global::System.String _Computername;
        partial void ComputernameChanging(global::System.String value);
        partial void ComputernameChanged();
    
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
                this.ZeitstempelChanging(value);
                this.ReportPropertyChanging("Zeitstempel");
                // DateTime is a value type, so SetValidValue returns it unchanged. Before
                // assignment the field holds DateTime.MinValue.
                _Zeitstempel = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Zeitstempel");
                this.ZeitstempelChanged();
            }
        }
        private global::System.DateTime _Zeitstempel;
        partial void ZeitstempelChanging(global::System.DateTime value);
        partial void ZeitstempelChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Windowsuser
        {
            get
            {
                return _Windowsuser;
            }
            set
            {
                this.WindowsuserChanging(value);
                this.ReportPropertyChanging("Windowsuser");
                // For Windowsuser, null throws and any other string is kept.
                _Windowsuser = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Windowsuser");
                this.WindowsuserChanged();
            }
        }
        private global::System.String _Windowsuser;
        partial void WindowsuserChanging(global::System.String value);
        partial void WindowsuserChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Benutzeranzahl
        {
            get
            {
                return _Benutzeranzahl;
            }
            set
            {
                this.BenutzeranzahlChanging(value);
                this.ReportPropertyChanging("Benutzeranzahl");
                // Benutzeranzahl is a plain int with no range check here, so 0 or a negative count
                // is stored as given. There is no equality guard, so each assignment notifies.
                _Benutzeranzahl = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Benutzeranzahl");
                this.BenutzeranzahlChanged();
            }
        }
        /// <summary>
        /// Defaults to 0 until assigned.
        /// </summary>
        private global::System.Int32 _Benutzeranzahl;
        partial void BenutzeranzahlChanging(global::System.Int32 value);
        partial void BenutzeranzahlChanged();

        #endregion

    }
    
    #endregion
}

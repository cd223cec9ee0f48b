/*
 * Maps the Parameter_Richtwerte entity type onto an Entity Framework EntityObject. It has integer
 * key ID; required Kennung, Zeigen, Klasse and Einheit; optional pairs Alter_von/Alter_bis,
 * Richtwert_von/Richtwert_bis and Groesse_von/Groesse_bis; and Geschlecht. Scalar setters follow
 * the same sequence of hook, notify, validate, notify, hook, so the change tracker sees each
 * write. Richtwert is a read-only string built on each read from the two Richtwert bounds. It
 * carries neither an EdmScalarProperty nor a DataMember attribute, so neither Entity Framework nor
 * the data contract serializer stores it. There are no navigation properties.
 */
#pragma warning disable 1591

namespace TELROBEX.ALLEVIO.DB_Access
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityType(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="Parameter_Richtwerte")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class Parameter_Richtwerte : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Parameter_Richtwerte object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="kennung">Initial value of the Kennung property.</param>
        /// <param name="zeigen">Initial value of the Zeigen property.</param>
        /// <param name="klasse">Initial value of the Klasse property.</param>
        /// <param name="einheit">Initial value of the Einheit property.</param>
        public static Parameter_Richtwerte CreateParameter_Richtwerte(global::System.Int32 id, global::System.String kennung, global::System.Boolean zeigen, global::System.String klasse, global::System.String einheit)
        {
            // Takes all five non-nullable members. kennung, klasse and einheit are checked by
            // their setters, so null for any of them throws. The Alter_, Groesse_, Richtwert_
            // members and Geschlecht stay null.
            Parameter_Richtwerte parameter_Richtwerte = new Parameter_Richtwerte();
            parameter_Richtwerte.ID = id;
            parameter_Richtwerte.Kennung = kennung;
            parameter_Richtwerte.Zeigen = zeigen;
            parameter_Richtwerte.Klasse = klasse;
            parameter_Richtwerte.Einheit = einheit;
            return parameter_Richtwerte;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only ID is guarded against equal values. Re-assigning the key of a tracked row,
                // say 12 onto 12, raises no key-change notification, which the context would
                // reject. Every other setter notifies on each assignment.
                if (_ID != value)
                {
                    // Runs before tracking, while _ID still holds the previous key.
                    this.IDChanging(value);
                    // Paired with ReportPropertyChanged after the write; the tracker captures the
                    // original value between the two calls.
                    this.ReportPropertyChanging("ID");
                    _ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                    this.IDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the key; 0 until the factory or the context assigns it.
        /// </summary>
        private global::System.Int32 _ID;
        partial void IDChanging(global::System.Int32 value);
        partial void IDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Kennung
        {
            get
            {
                return _Kennung;
            }
            set
            {
                // KennungChanging receives the incoming value before SetValidValue can reject it,
                // so it may see null.
                this.KennungChanging(value);
                this.ReportPropertyChanging("Kennung");
                // Required string: SetValidValue with false throws on null after KennungChanging
                // and ReportPropertyChanging have run, leaving _Kennung unchanged.
                _Kennung = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Kennung");
                this.KennungChanged();
            }
        }
        /// <summary>
        /// Null until assigned; the factory sets it.
        /// </summary>
        private global::System.String _Kennung;
        partial void KennungChanging(global::System.String value);
        partial void KennungChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Zeigen
        {
            get
            {
                return _Zeigen;
            }
            set
            {
                // No equality guard, so setting false onto false still runs both hooks and both
                // notifications.
                this.ZeigenChanging(value);
                this.ReportPropertyChanging("Zeigen");
                // Non-nullable bool, so there is no null state; before assignment the field holds
                // false.
                _Zeigen = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Zeigen");
                this.ZeigenChanged();
            }
        }
        private global::System.Boolean _Zeigen;
        partial void ZeigenChanging(global::System.Boolean value);
        partial void ZeigenChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Klasse
        {
            get
            {
                return _Klasse;
            }
            set
            {
                this.KlasseChanging(value);
                this.ReportPropertyChanging("Klasse");
                // Required like Kennung; null is rejected by SetValidValue.
                _Klasse = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Klasse");
                this.KlasseChanged();
            }
        }
        private global::System.String _Klasse;
        partial void KlasseChanging(global::System.String value);
        partial void KlasseChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Alter_von
        {
            get
            {
                return _Alter_von;
            }
            set
            {
                this.Alter_vonChanging(value);
                this.ReportPropertyChanging("Alter_von");
                // Alter_von and Alter_bis are set independently and are not compared in these
                // setters. A lower bound above the upper bound, such as 65 and 18, is stored as
                // given.
                _Alter_von = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Alter_von");
                this.Alter_vonChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _Alter_von;
        partial void Alter_vonChanging(global::System.Nullable<global::System.Int32> value);
        partial void Alter_vonChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Alter_bis
        {
            get
            {
                return _Alter_bis;
            }
            set
            {
                this.Alter_bisChanging(value);
                this.ReportPropertyChanging("Alter_bis");
                // SetValidValue for Nullable<int> accepts null here as for Alter_von.
                _Alter_bis = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Alter_bis");
                this.Alter_bisChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _Alter_bis;
        partial void Alter_bisChanging(global::System.Nullable<global::System.Int32> value);
        partial void Alter_bisChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Geschlecht
        {
            get
            {
                return _Geschlecht;
            }
            set
            {
                this.GeschlechtChanging(value);
                this.ReportPropertyChanging("Geschlecht");
                // Optional string; true lets null through.
                _Geschlecht = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Geschlecht");
                this.GeschlechtChanged();
            }
        }
        private global::System.String _Geschlecht;
        partial void GeschlechtChanging(global::System.String value);
        partial void GeschlechtChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> Richtwert_von
        {
            get
            {
                return _Richtwert_von;
            }
            set
            {
                this.Richtwert_vonChanging(value);
                this.ReportPropertyChanging("Richtwert_von");
                // Richtwert_von feeds the computed Richtwert string below. Changing it raises
                // notifications only for Richtwert_von, not for Richtwert.
                _Richtwert_von = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Richtwert_von");
                this.Richtwert_vonChanged();
            }
        }
        private global::System.Nullable<global::System.Double> _Richtwert_von;
        partial void Richtwert_vonChanging(global::System.Nullable<global::System.Double> value);
        partial void Richtwert_vonChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> Richtwert_bis
        {
            get
            {
                return _Richtwert_bis;
            }
            set
            {
                this.Richtwert_bisChanging(value);
                this.ReportPropertyChanging("Richtwert_bis");
                // The same holds for the upper bound: a listener on Richtwert is not told that its
                // text has changed.
                _Richtwert_bis = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Richtwert_bis");
                this.Richtwert_bisChanged();
            }
        }
        private global::System.Nullable<global::System.Double> _Richtwert_bis;
        partial void Richtwert_bisChanging(global::System.Nullable<global::System.Double> value);
        partial void Richtwert_bisChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Einheit
        {
            get
            {
                return _Einheit;
            }
            set
            {
                // EinheitChanging sees the value before the required check below can reject it.
                this.EinheitChanging(value);
                this.ReportPropertyChanging("Einheit");
                // Required here, while Parameter.Einheit accepts null; null throws a
                // ConstraintException.
                _Einheit = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Einheit");
                this.EinheitChanged();
            }
        }
        private global::System.String _Einheit;
        partial void EinheitChanging(global::System.String value);
        partial void EinheitChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> Groesse_von
        {
            get
            {
                return _Groesse_von;
            }
            set
            {
                this.Groesse_vonChanging(value);
                this.ReportPropertyChanging("Groesse_von");
                // Groesse_von and Groesse_bis are doubles with no ordering or range check in these
                // setters.
                _Groesse_von = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Groesse_von");
                this.Groesse_vonChanged();
            }
        }
        private global::System.Nullable<global::System.Double> _Groesse_von;
        partial void Groesse_vonChanging(global::System.Nullable<global::System.Double> value);
        partial void Groesse_vonChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> Groesse_bis
        {
            get
            {
                return _Groesse_bis;
            }
            set
            {
                this.Groesse_bisChanging(value);
                this.ReportPropertyChanging("Groesse_bis");
                _Groesse_bis = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Groesse_bis");
                this.Groesse_bisChanged();
            }
        }
        private global::System.Nullable<global::System.Double> _Groesse_bis;
        partial void Groesse_bisChanging(global::System.Nullable<global::System.Double> value);
        partial void Groesse_bisChanged();

        #endregion

        #region Non-Mapped Properties

        /// <summary>
        /// Read-only text computed on each get from Richtwert_von and Richtwert_bis. The doubles
        /// are formatted with ToString under the current culture, so the decimal separator can
        /// differ between machines.
        /// </summary>
        public string Richtwert
        {
            get
            {
                string zw = string.Empty;
                // Both bounds are present, giving a range: 18.5 and 24.9 give "18.5 bis 24.9"
                // where the culture uses a dot.
                if (Richtwert_von != null && Richtwert_bis != null)
                {
                    zw = Richtwert_von.ToString() + " bis " + Richtwert_bis.ToString();
                }
                else
                {
                    // Only the lower bound is present: 90 gives ">= 90".
                    if (Richtwert_von != null && Richtwert_bis == null)
                    {
                        zw = ">= " + Richtwert_von.ToString();
                    }
                    else
                    {
                        // Reached when only Richtwert_bis is set, where 5 gives "< 5", and also
                        // when both bounds are null. In that case the null Nullable<double> prints
                        // as empty text and the result is just "< ".
                        zw = "< " + Richtwert_bis.ToString();
                    }
                }
                return zw;
            }
        }

        #endregion
    }
    
    #endregion
}

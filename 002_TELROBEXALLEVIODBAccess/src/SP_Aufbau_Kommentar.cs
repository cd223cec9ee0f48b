/*
 * Defines the comment subtype of SP_Aufbau. It adds a nullable Text, the flags istUeberschrift,
 * istFettSchrift and istKursivSchrift, an Int32 Zeilentyp, an optional AnteilTageszufuhr, and six
 * Int32 colour components, three for the background and three for the foreground. The factory
 * takes every non-nullable value, inherited ones included, so only Text and AnteilTageszufuhr stay
 * null on a new instance. Each setter reports the change before and after the write so a tracking
 * context records it. Apart from the inherited key, none of these setters skips equal values.
 */
namespace TELROBEX.ALLEVIO.DB_Access
{
    using System;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    #region Entitäten
    
    /// <summary>
    /// Inherits the key SP_Aufbau_ID, the parent and position scalars, and the Speisenplan link.
    /// SP_Aufbau already lists this class as a known type for data contract serialization.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ALLEVIO_SQL_DatabaseModel", Name="SP_Aufbau_Kommentar")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class SP_Aufbau_Kommentar : SP_Aufbau
    {
        #region Factory-Methode
        /// <summary>
        /// In dieser Methode wird ein neues Anfangsobjekt vom Typ <see cref="SP_Aufbau_Kommentar"/> erzeugt.
        /// </summary>
        /// <param name="sP_Aufbau_ID">Anfangswert der 'SP_Aufbau_ID'-Eigenschaft.</param>
        /// <param name="sP_ID">Anfangswert der 'SP_ID'-Eigenschaft.</param>
        /// <param name="position">Anfangswert der 'Position'-Eigenschaft.</param>
        /// <param name="sP_Aufbau_Parent_ID">Anfangswert der 'SP_Aufbau_Parent_ID'-Eigenschaft.</param>
        /// <param name="istUeberschrift">Anfangswert der 'istUeberschrift'-Eigenschaft.</param>
        /// <param name="zeilentyp">Anfangswert der 'Zeilentyp'-Eigenschaft.</param>
        /// <param name="istFettSchrift">Anfangswert der 'istFettSchrift'-Eigenschaft.</param>
        /// <param name="istKursivSchrift">Anfangswert der 'istKursivSchrift'-Eigenschaft.</param>
        /// <param name="hintergrund_R">Anfangswert der 'Hintergrund_R'-Eigenschaft.</param>
        /// <param name="hintergrund_G">Anfangswert der 'Hintergrund_G'-Eigenschaft.</param>
        /// <param name="hintergrund_B">Anfangswert der 'Hintergrund_B'-Eigenschaft.</param>
        /// <param name="vordergrund_R">Anfangswert der 'Vordergrund_R'-Eigenschaft.</param>
        /// <param name="vordergrund_G">Anfangswert der 'Vordergrund_G'-Eigenschaft.</param>
        /// <param name="vordergrund_B">Anfangswert der 'Vordergrund_B'-Eigenschaft.</param>
        public static SP_Aufbau_Kommentar CreateSP_Aufbau_Kommentar(global::System.Int32 sP_Aufbau_ID, global::System.Int32 sP_ID, global::System.Int32 position, global::System.Int32 sP_Aufbau_Parent_ID, global::System.Boolean istUeberschrift, global::System.Int32 zeilentyp, global::System.Boolean istFettSchrift, global::System.Boolean istKursivSchrift, global::System.Int32 hintergrund_R, global::System.Int32 hintergrund_G, global::System.Int32 hintergrund_B, global::System.Int32 vordergrund_R, global::System.Int32 vordergrund_G, global::System.Int32 vordergrund_B)
        {
            // For example, CreateSP_Aufbau_Kommentar(20, 2, 5, 10, false, 1, true, false, 255,
            // 255, 255, 0, 0, 0) creates key 20 under parent 10 at position 5, with Zeilentyp 1,
            // bold on and italic off. Each background component is 255 and each foreground
            // component is 0, while Text and AnteilTageszufuhr stay null.
            SP_Aufbau_Kommentar sP_Aufbau_Kommentar = new SP_Aufbau_Kommentar();
            sP_Aufbau_Kommentar.SP_Aufbau_ID = sP_Aufbau_ID;
            sP_Aufbau_Kommentar.SP_ID = sP_ID;
            sP_Aufbau_Kommentar.Position = position;
            sP_Aufbau_Kommentar.SP_Aufbau_Parent_ID = sP_Aufbau_Parent_ID;
            sP_Aufbau_Kommentar.istUeberschrift = istUeberschrift;
            sP_Aufbau_Kommentar.Zeilentyp = zeilentyp;
            sP_Aufbau_Kommentar.istFettSchrift = istFettSchrift;
            sP_Aufbau_Kommentar.istKursivSchrift = istKursivSchrift;
            // The parameter list puts the three background components before the three foreground
            // ones. Swapping the two groups in a call still compiles but stores the colours the
            // wrong way round, because every component has the same Int32 type.
            sP_Aufbau_Kommentar.Hintergrund_R = hintergrund_R;
            sP_Aufbau_Kommentar.Hintergrund_G = hintergrund_G;
            sP_Aufbau_Kommentar.Hintergrund_B = hintergrund_B;
            sP_Aufbau_Kommentar.Vordergrund_R = vordergrund_R;
            sP_Aufbau_Kommentar.Vordergrund_G = vordergrund_G;
            sP_Aufbau_Kommentar.Vordergrund_B = vordergrund_B;
            return sP_Aufbau_Kommentar;
        }
        #endregion
        #region Primitive Eigenschaften
    
        /// <summary>
        /// Ruft den Wert der 'Text'-Eigenschaft ab: bzw. legt ihn fest.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Text
        {
            get
            {
                return _Text;
            }
            set
            {
                this.ReportPropertyChanging("Text");
                // The argument true allows null, so a row without text is valid and a cleared text
                // is stored as null.
                this._Text = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Text");
            }
        }
        private global::System.String _Text;
    
        /// <summary>
        /// Ruft den Wert der 'istUeberschrift'-Eigenschaft ab: bzw. legt ihn fest.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean istUeberschrift
        {
            get
            {
                return _istUeberschrift;
            }
            set
            {
                // istUeberschrift is a required Boolean, so it always holds true or false and
                // never null. Every assignment is reported, even an unchanged one.
                this.ReportPropertyChanging("istUeberschrift");
                this._istUeberschrift = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("istUeberschrift");
            }
        }
        private global::System.Boolean _istUeberschrift;
    
        /// <summary>
        /// Ruft den Wert der 'Zeilentyp'-Eigenschaft ab: bzw. legt ihn fest.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 Zeilentyp
        {
            get
            {
                return _Zeilentyp;
            }
            set
            {
                this.ReportPropertyChanging("Zeilentyp");
                // Zeilentyp is stored as a raw Int32. Any value is accepted here, and this class
                // defines no set of allowed values.
                this._Zeilentyp = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Zeilentyp");
            }
        }
        private global::System.Int32 _Zeilentyp;
    
        /// <summary>
        /// Ruft den Wert der 'AnteilTageszufuhr'-Eigenschaft ab: bzw. legt ihn fest.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Double> AnteilTageszufuhr
        {
            get
            {
                // Null means no value is stored, which is different from 0.0. The factory never
                // sets this property, so it stays null until assigned.
                return _AnteilTageszufuhr;
            }
            set
            {
                this.ReportPropertyChanging("AnteilTageszufuhr");
                // This overload of SetValidValue takes a nullable Double and passes the value
                // through, so null is stored as given.
                this._AnteilTageszufuhr = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AnteilTageszufuhr");
            }
        }
        private global::System.Nullable<global::System.Double> _AnteilTageszufuhr;
    
        /// <summary>
        /// Ruft den Wert der 'istFettSchrift'-Eigenschaft ab: bzw. legt ihn fest.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean istFettSchrift
        {
            get
            {
                return _istFettSchrift;
            }
            set
            {
                // Bold and italic are independent flags, so both can be true at once. Neither
                // setter consults the other.
                this.ReportPropertyChanging("istFettSchrift");
                this._istFettSchrift = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("istFettSchrift");
            }
        }
        private global::System.Boolean _istFettSchrift;
    
        /// <summary>
        /// Ruft den Wert der 'istKursivSchrift'-Eigenschaft ab: bzw. legt ihn fest.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean istKursivSchrift
        {
            get
            {
                return _istKursivSchrift;
            }
            set
            {
                this.ReportPropertyChanging("istKursivSchrift");
                this._istKursivSchrift = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("istKursivSchrift");
            }
        }
        private global::System.Boolean _istKursivSchrift;
    
        /// <summary>
        /// Ruft den Wert der 'Hintergrund_R'-Eigenschaft ab: bzw. legt ihn fest.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 Hintergrund_R
        {
            get
            {
                return _Hintergrund_R;
            }
            set
            {
                // Each colour component accepts any Int32. This class does not limit the values to
                // a range such as 0 to 255, so out-of-range numbers are stored as given.
                this.ReportPropertyChanging("Hintergrund_R");
                this._Hintergrund_R = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Hintergrund_R");
            }
        }
        private global::System.Int32 _Hintergrund_R;
    
        /// <summary>
        /// Ruft den Wert der 'Hintergrund_G'-Eigenschaft ab: bzw. legt ihn fest.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 Hintergrund_G
        {
            get
            {
                return _Hintergrund_G;
            }
            set
            {
                // Each of the three background components is reported separately. Changing one
                // component marks only that property as changed, not the colour as a whole.
                this.ReportPropertyChanging("Hintergrund_G");
                this._Hintergrund_G = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Hintergrund_G");
            }
        }
        private global::System.Int32 _Hintergrund_G;
    
        /// <summary>
        /// Ruft den Wert der 'Hintergrund_B'-Eigenschaft ab: bzw. legt ihn fest.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 Hintergrund_B
        {
            get
            {
                return _Hintergrund_B;
            }
            set
            {
                this.ReportPropertyChanging("Hintergrund_B");
                this._Hintergrund_B = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Hintergrund_B");
            }
        }
        private global::System.Int32 _Hintergrund_B;
    
        /// <summary>
        /// Ruft den Wert der 'Vordergrund_R'-Eigenschaft ab: bzw. legt ihn fest.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 Vordergrund_R
        {
            get
            {
                return _Vordergrund_R;
            }
            set
            {
                // The foreground components follow the same pattern as the background ones, with
                // their own fields and change reports, and no range check.
                this.ReportPropertyChanging("Vordergrund_R");
                this._Vordergrund_R = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Vordergrund_R");
            }
        }
        private global::System.Int32 _Vordergrund_R;
    
        /// <summary>
        /// Ruft den Wert der 'Vordergrund_G'-Eigenschaft ab: bzw. legt ihn fest.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 Vordergrund_G
        {
            get
            {
                return _Vordergrund_G;
            }
            set
            {
                // Vordergrund_G, like the other components, is required by the factory and has no
                // default other than the 0 of a fresh object.
                this.ReportPropertyChanging("Vordergrund_G");
                this._Vordergrund_G = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Vordergrund_G");
            }
        }
        private global::System.Int32 _Vordergrund_G;
    
        /// <summary>
        /// Ruft den Wert der 'Vordergrund_B'-Eigenschaft ab: bzw. legt ihn fest.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 Vordergrund_B
        {
            get
            {
                return _Vordergrund_B;
            }
            set
            {
                // Vordergrund_B is the last value the factory assigns. The factory's assignments
                // follow the parameter order, but no setter depends on another property's value.
                this.ReportPropertyChanging("Vordergrund_B");
                this._Vordergrund_B = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Vordergrund_B");
            }
        }
        private global::System.Int32 _Vordergrund_B;

        #endregion
    }

    #endregion

    #region Komplexe Typen
    
    #endregion
    
}

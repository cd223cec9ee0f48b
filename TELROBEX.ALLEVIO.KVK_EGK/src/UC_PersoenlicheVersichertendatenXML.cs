namespace TELROBEX.ALLEVIO.KVK_EGK {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/fa/vsdm/vsd/v5.2")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ws.gematik.de/fa/vsdm/vsd/v5.2", IsNullable=false)]
    public class UC_PersoenlicheVersichertendatenXML {
        
        private UC_PersoenlicheVersichertendatenXMLVersicherter versicherterField;
        
        private string cDM_VERSIONField;
        
        /// <remarks/>
        public UC_PersoenlicheVersichertendatenXMLVersicherter Versicherter {
            get {
                return this.versicherterField;
            }
            set {
                this.versicherterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CDM_VERSION {
            get {
                return this.cDM_VERSIONField;
            }
            set {
                this.cDM_VERSIONField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/fa/vsdm/vsd/v5.2")]
    public class UC_PersoenlicheVersichertendatenXMLVersicherter {
        
        /// <remarks/>
        public string Versicherten_ID { get; set; }
        
        /// <remarks/>
        public UC_PersoenlicheVersichertendatenXMLVersicherterPerson Person { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/fa/vsdm/vsd/v5.2")]
    public class UC_PersoenlicheVersichertendatenXMLVersicherterPerson {
        
        /// <remarks/>
        public string Geburtsdatum { get; set; }
        
        /// <remarks/>
        public string Vorname { get; set; }
        
        /// <remarks/>
        public string Nachname { get; set; }
        
        /// <remarks/>
        public string Geschlecht { get; set; }
        
        /// <remarks/>
        public string Vorsatzwort { get; set; }
        
        /// <remarks/>
        public string Namenszusatz { get; set; }
        
        /// <remarks/>
        public string Titel { get; set; }
        
        /// <remarks/>
        public UC_PersoenlicheVersichertendatenXMLVersicherterPersonStrassenAdresse StrassenAdresse { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/fa/vsdm/vsd/v5.2")]
    public class UC_PersoenlicheVersichertendatenXMLVersicherterPersonStrassenAdresse {
        
        /// <remarks/>
        public string Postleitzahl { get; set; }
        
        /// <remarks/>
        public string Ort { get; set; }
        
        /// <remarks/>
        public LandType Land { get; set; }
        
        /// <remarks/>
        public string Strasse { get; set; }
        
        /// <remarks/>
        public string Hausnummer { get; set; }
    }
}

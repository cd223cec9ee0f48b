namespace TELROBEX.ALLEVIO.KVK_EGK.v51 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/fa/vsds/UC_PersoenlicheVersichertendatenXML/v5.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ws.gematik.de/fa/vsds/UC_PersoenlicheVersichertendatenXML/v5.1", IsNullable=false)]
    public class UC_PersoenlicheVersichertendatenXML {
        
        /// <remarks/>
        public UC_PersoenlicheVersichertendatenXMLVersicherter Versicherter { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/fa/vsds/UC_PersoenlicheVersichertendatenXML/v5.1")]
    public class UC_PersoenlicheVersichertendatenXMLVersicherter {
        
        /// <remarks/>
        public string Versicherten_ID { get; set; }
        
        /// <remarks/>
        public UC_PersoenlicheVersichertendatenXMLVersicherterPerson Person { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/fa/vsds/UC_PersoenlicheVersichertendatenXML/v5.1")]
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/fa/vsds/UC_PersoenlicheVersichertendatenXML/v5.1")]
    public class UC_PersoenlicheVersichertendatenXMLVersicherterPersonStrassenAdresse {
        
        /// <remarks/>
        public string Postleitzahl { get; set; }
        
        /// <remarks/>
        public string Ort { get; set; }
        
        /// <remarks/>
        public UC_PersoenlicheVersichertendatenXMLVersicherterPersonStrassenAdresseLand Land { get; set; }
        
        /// <remarks/>
        public string Strasse { get; set; }
        
        /// <remarks/>
        public string Hausnummer { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/fa/vsds/UC_PersoenlicheVersichertendatenXML/v5.1")]
    public class UC_PersoenlicheVersichertendatenXMLVersicherterPersonStrassenAdresseLand {
        
        /// <remarks/>
        public string Wohnsitzlaendercode { get; set; }
    }
}

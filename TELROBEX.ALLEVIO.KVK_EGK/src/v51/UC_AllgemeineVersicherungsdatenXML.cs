namespace TELROBEX.ALLEVIO.KVK_EGK.v51 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/fa/vsds/UC_AllgemeineVersicherungsdatenXML/v5.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ws.gematik.de/fa/vsds/UC_AllgemeineVersicherungsdatenXML/v5.1", IsNullable=false)]
    public class UC_AllgemeineVersicherungsdatenXML {
        
        /// <remarks/>
        public UC_AllgemeineVersicherungsdatenXMLVersicherter Versicherter { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/fa/vsds/UC_AllgemeineVersicherungsdatenXML/v5.1")]
    public class UC_AllgemeineVersicherungsdatenXMLVersicherter {
        
        /// <remarks/>
        public UC_AllgemeineVersicherungsdatenXMLVersicherterVersicherungsschutz Versicherungsschutz { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/fa/vsds/UC_AllgemeineVersicherungsdatenXML/v5.1")]
    public class UC_AllgemeineVersicherungsdatenXMLVersicherterVersicherungsschutz {
        
        /// <remarks/>
        public string Beginn { get; set; }
        
        /// <remarks/>
        public string Ende { get; set; }
        
        /// <remarks/>
        public UC_AllgemeineVersicherungsdatenXMLVersicherterVersicherungsschutzKostentraeger Kostentraeger { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/fa/vsds/UC_AllgemeineVersicherungsdatenXML/v5.1")]
    public class UC_AllgemeineVersicherungsdatenXMLVersicherterVersicherungsschutzKostentraeger {
        
        /// <remarks/>
        public string Kostentraegerkennung { get; set; }
        
        /// <remarks/>
        public string Name { get; set; }
    }
}

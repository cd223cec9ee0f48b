namespace TELROBEX.ALLEVIO.KVK_EGK.v51 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/fa/vsds/UC_GeschuetzteVersichertendatenXML/v5.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ws.gematik.de/fa/vsds/UC_GeschuetzteVersichertendatenXML/v5.1", IsNullable=false)]
    public class UC_GeschuetzteVersichertendatenXML {
        
        /// <remarks/>
        public UC_GeschuetzteVersichertendatenXMLZuzahlungsstatus Zuzahlungsstatus { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/fa/vsds/UC_GeschuetzteVersichertendatenXML/v5.1")]
    public class UC_GeschuetzteVersichertendatenXMLZuzahlungsstatus {
        
        /// <remarks/>
        public string Status { get; set; }
        
        /// <remarks/>
        public string Gueltig_bis { get; set; }
    }
}

namespace TELROBEX.ALLEVIO.KVK_EGK {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/fa/vsdm/vsd/v5.2")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ws.gematik.de/fa/vsdm/vsd/v5.2", IsNullable=false)]
    public class UC_GeschuetzteVersichertendatenXML {
        
        /// <remarks/>
        public UC_GeschuetzteVersichertendatenXMLZuzahlungsstatus Zuzahlungsstatus { get; set; }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/fa/vsdm/vsd/v5.2")]
    public class UC_GeschuetzteVersichertendatenXMLZuzahlungsstatus {
        
        /// <remarks/>
        public string Status { get; set; }
        
        /// <remarks/>
        public string Gueltig_bis { get; set; }
    }
}

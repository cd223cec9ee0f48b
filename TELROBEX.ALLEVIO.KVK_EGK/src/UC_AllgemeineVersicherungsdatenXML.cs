namespace TELROBEX.ALLEVIO.KVK_EGK {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/fa/vsdm/vsd/v5.2")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ws.gematik.de/fa/vsdm/vsd/v5.2", IsNullable=false)]
    public class UC_AllgemeineVersicherungsdatenXML {
        
        private UC_AllgemeineVersicherungsdatenXMLVersicherter versicherterField;
        
        private string cDM_VERSIONField;
        
        /// <remarks/>
        public UC_AllgemeineVersicherungsdatenXMLVersicherter Versicherter {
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/fa/vsdm/vsd/v5.2")]
    public class UC_AllgemeineVersicherungsdatenXMLVersicherter {
        
        private UC_AllgemeineVersicherungsdatenXMLVersicherterVersicherungsschutz versicherungsschutzField;
        
        private UC_AllgemeineVersicherungsdatenXMLVersicherterZusatzinfos zusatzinfosField;
        
        /// <remarks/>
        public UC_AllgemeineVersicherungsdatenXMLVersicherterVersicherungsschutz Versicherungsschutz {
            get {
                return this.versicherungsschutzField;
            }
            set {
                this.versicherungsschutzField = value;
            }
        }
        
        /// <remarks/>
        public UC_AllgemeineVersicherungsdatenXMLVersicherterZusatzinfos Zusatzinfos {
            get {
                return this.zusatzinfosField;
            }
            set {
                this.zusatzinfosField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/fa/vsdm/vsd/v5.2")]
    public class UC_AllgemeineVersicherungsdatenXMLVersicherterVersicherungsschutz {
        
        private string beginnField;
        
        private string endeField;
        
        private UC_AllgemeineVersicherungsdatenXMLVersicherterVersicherungsschutzKostentraeger kostentraegerField;
        
        /// <remarks/>
        public string Beginn {
            get {
                return this.beginnField;
            }
            set {
                this.beginnField = value;
            }
        }
        
        /// <remarks/>
        public string Ende {
            get {
                return this.endeField;
            }
            set {
                this.endeField = value;
            }
        }
        
        /// <remarks/>
        public UC_AllgemeineVersicherungsdatenXMLVersicherterVersicherungsschutzKostentraeger Kostentraeger {
            get {
                return this.kostentraegerField;
            }
            set {
                this.kostentraegerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.gematik.de/fa/vsdm/vsd/v5.2")]
    public class Kostentraeger {
        
        private string kostentraegerkennungField;
        
        private string kostentraegerlaendercodeField;
        
        private string nameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Kostentraegerkennung {
            get {
                return this.kostentraegerkennungField;
            }
            set {
                this.kostentraegerkennungField = value;
            }
        }
        
        /// <remarks/>
        public string Kostentraegerlaendercode {
            get {
                return this.kostentraegerlaendercodeField;
            }
            set {
                this.kostentraegerlaendercodeField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/fa/vsdm/vsd/v5.2")]
    public class UC_AllgemeineVersicherungsdatenXMLVersicherterVersicherungsschutzKostentraeger : Kostentraeger {
        
        private Kostentraeger abrechnenderKostentraegerField;
        
        /// <remarks/>
        public Kostentraeger AbrechnenderKostentraeger {
            get {
                return this.abrechnenderKostentraegerField;
            }
            set {
                this.abrechnenderKostentraegerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.gematik.de/fa/vsdm/vsd/v5.2")]
    public class LandType {
        
        private string wohnsitzlaendercodeField;
        
        /// <remarks/>
        public string Wohnsitzlaendercode {
            get {
                return this.wohnsitzlaendercodeField;
            }
            set {
                this.wohnsitzlaendercodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/fa/vsdm/vsd/v5.2")]
    public class UC_AllgemeineVersicherungsdatenXMLVersicherterZusatzinfos {
        
        private UC_AllgemeineVersicherungsdatenXMLVersicherterZusatzinfosZusatzinfosGKV zusatzinfosGKVField;
        
        /// <remarks/>
        public UC_AllgemeineVersicherungsdatenXMLVersicherterZusatzinfosZusatzinfosGKV ZusatzinfosGKV {
            get {
                return this.zusatzinfosGKVField;
            }
            set {
                this.zusatzinfosGKVField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/fa/vsdm/vsd/v5.2")]
    public class UC_AllgemeineVersicherungsdatenXMLVersicherterZusatzinfosZusatzinfosGKV {
        
        private string versichertenartField;
        
        private UC_AllgemeineVersicherungsdatenXMLVersicherterZusatzinfosZusatzinfosGKVZusatzinfos_Abrechnung_GKV zusatzinfos_Abrechnung_GKVField;
        
        /// <remarks/>
        public string Versichertenart {
            get {
                return this.versichertenartField;
            }
            set {
                this.versichertenartField = value;
            }
        }
        
        /// <remarks/>
        public UC_AllgemeineVersicherungsdatenXMLVersicherterZusatzinfosZusatzinfosGKVZusatzinfos_Abrechnung_GKV Zusatzinfos_Abrechnung_GKV {
            get {
                return this.zusatzinfos_Abrechnung_GKVField;
            }
            set {
                this.zusatzinfos_Abrechnung_GKVField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/fa/vsdm/vsd/v5.2")]
    public class UC_AllgemeineVersicherungsdatenXMLVersicherterZusatzinfosZusatzinfosGKVZusatzinfos_Abrechnung_GKV {
        
        private UC_AllgemeineVersicherungsdatenXMLVersicherterZusatzinfosZusatzinfosGKVZusatzinfos_Abrechnung_GKVKostenerstattung kostenerstattungField;
        
        private string wOPField;
        
        /// <remarks/>
        public UC_AllgemeineVersicherungsdatenXMLVersicherterZusatzinfosZusatzinfosGKVZusatzinfos_Abrechnung_GKVKostenerstattung Kostenerstattung {
            get {
                return this.kostenerstattungField;
            }
            set {
                this.kostenerstattungField = value;
            }
        }
        
        /// <remarks/>
        public string WOP {
            get {
                return this.wOPField;
            }
            set {
                this.wOPField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/fa/vsdm/vsd/v5.2")]
    public class UC_AllgemeineVersicherungsdatenXMLVersicherterZusatzinfosZusatzinfosGKVZusatzinfos_Abrechnung_GKVKostenerstattung {
        
        private bool aerztlicheVersorgungField;
        
        private bool zahnaerztlicheVersorgungField;
        
        private bool stationaererBereichField;
        
        private bool veranlassteLeistungenField;
        
        /// <remarks/>
        public bool AerztlicheVersorgung {
            get {
                return this.aerztlicheVersorgungField;
            }
            set {
                this.aerztlicheVersorgungField = value;
            }
        }
        
        /// <remarks/>
        public bool ZahnaerztlicheVersorgung {
            get {
                return this.zahnaerztlicheVersorgungField;
            }
            set {
                this.zahnaerztlicheVersorgungField = value;
            }
        }
        
        /// <remarks/>
        public bool StationaererBereich {
            get {
                return this.stationaererBereichField;
            }
            set {
                this.stationaererBereichField = value;
            }
        }
        
        /// <remarks/>
        public bool VeranlassteLeistungen {
            get {
                return this.veranlassteLeistungenField;
            }
            set {
                this.veranlassteLeistungenField = value;
            }
        }
    }
}

namespace PELTELOR.ElreVia.ProfinetIO.IM {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.profibus.com/Common/2003/11/Primitives")]
    public enum ReferenceTypeEnumT {
        
        /// <remarks/>
        PartOf,
        
        /// <remarks/>
        Ref,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.profibus.com/Document")]
    public enum ReleaseTypeT {
        
        /// <remarks/>
        Draft,
        
        /// <remarks/>
        Version,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.profibus.com/Document", IncludeInSchema=false)]
    public enum ItemsChoiceType3 {
        
        /// <remarks/>
        PathElement,

        /// <remarks/>
        PathSeparator,
        
        /// <remarks/>
        QueryElement,
        
        /// <remarks/>
        allocator,
        
        /// <remarks/>
        paramseparator,
        
        /// <remarks/>
        urlseparator,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#", IncludeInSchema=false)]
    public enum ItemsChoiceType2 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("##any:")]
        Item,
        
        /// <remarks/>
        KeyName,
        
        /// <remarks/>
        KeyValue,
        
        /// <remarks/>
        MgmtData,
        
        /// <remarks/>
        PGPData,
        
        /// <remarks/>
        RetrievalMethod,
        
        /// <remarks/>
        SPKIData,
        
        /// <remarks/>
        X509Data,
    }
}

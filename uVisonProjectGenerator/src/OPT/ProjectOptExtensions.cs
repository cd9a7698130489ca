namespace uVisonProjectGenerator.OPT
{
    using System.Xml.Serialization;


// このソース コードは xsd によって自動的に生成されました, Version=2.0.50727.3038。


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ProjectOptExtensions {
    
    private string cExtField;
    
    private string aExtField;
    
    private string oExtField;
    
    private string lExtField;
    
    private string tExtField;
    
    private string pExtField;
    
    private string cppXField;
    
    /// <remarks/>
    public string cExt {
        get {
            return this.cExtField;
        }
        set {
            this.cExtField = value;
        }
    }
    
    /// <remarks/>
    public string aExt {
        get {
            return this.aExtField;
        }
        set {
            this.aExtField = value;
        }
    }
    
    /// <remarks/>
    public string oExt {
        get {
            return this.oExtField;
        }
        set {
            this.oExtField = value;
        }
    }
    
    /// <remarks/>
    public string lExt {
        get {
            return this.lExtField;
        }
        set {
            this.lExtField = value;
        }
    }
    
    /// <remarks/>
    public string tExt {
        get {
            return this.tExtField;
        }
        set {
            this.tExtField = value;
        }
    }
    
    /// <remarks/>
    public string pExt {
        get {
            return this.pExtField;
        }
        set {
            this.pExtField = value;
        }
    }
    
    /// <remarks/>
    public string CppX {
        get {
            return this.cppXField;
        }
        set {
            this.cppXField = value;
        }
    }
}
}

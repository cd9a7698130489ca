namespace uVisonProjectGenerator.MPW
{
    using System.Xml.Serialization;

// このソース コードは xsd によって自動的に生成されました, Version=2.0.50727.3038。


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ProjectWorkspaceSle7 {
    
    private ProjectWorkspaceSle7Apps[] appsField;
    
    private string execAppField;
    
    private string cfgAppField;
    
    private string bHexField;
    
    private string bListField;
    
    private string buGlbField;
    
    private string bCaseField;
    
    private string szMiscField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Apps")]
    public ProjectWorkspaceSle7Apps[] Apps {
        get {
            return this.appsField;
        }
        set {
            this.appsField = value;
        }
    }
    
    /// <remarks/>
    public string ExecApp {
        get {
            return this.execAppField;
        }
        set {
            this.execAppField = value;
        }
    }
    
    /// <remarks/>
    public string CfgApp {
        get {
            return this.cfgAppField;
        }
        set {
            this.cfgAppField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string bHex {
        get {
            return this.bHexField;
        }
        set {
            this.bHexField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string bList {
        get {
            return this.bListField;
        }
        set {
            this.bListField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string buGlb {
        get {
            return this.buGlbField;
        }
        set {
            this.buGlbField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string bCase {
        get {
            return this.bCaseField;
        }
        set {
            this.bCaseField = value;
        }
    }
    
    /// <remarks/>
    public string szMisc {
        get {
            return this.szMiscField;
        }
        set {
            this.szMiscField = value;
        }
    }
}
}

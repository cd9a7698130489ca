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
public class ProjectWorkspaceSle7Apps {
    
    private string bAnaField;
    
    private sbyte nLevelField;
    
    private string appField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string bAna {
        get {
            return this.bAnaField;
        }
        set {
            this.bAnaField = value;
        }
    }
    
    /// <remarks/>
    public sbyte nLevel {
        get {
            return this.nLevelField;
        }
        set {
            this.nLevelField = value;
        }
    }
    
    /// <remarks/>
    public string App {
        get {
            return this.appField;
        }
        set {
            this.appField = value;
        }
    }
}
}

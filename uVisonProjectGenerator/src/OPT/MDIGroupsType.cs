namespace uVisonProjectGenerator.OPT
{
    using System.Xml.Serialization;


// このソース コードは xsd によって自動的に生成されました, Version=2.0.50727.3038。


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class MDIGroupsType {
    
    private string orientationField;
    
    private string activeMDIGroupField;
    
    private MDIGroupsTypeMDIGroup[] mDIGroupField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string Orientation {
        get {
            return this.orientationField;
        }
        set {
            this.orientationField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string ActiveMDIGroup {
        get {
            return this.activeMDIGroupField;
        }
        set {
            this.activeMDIGroupField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("MDIGroup")]
    public MDIGroupsTypeMDIGroup[] MDIGroup {
        get {
            return this.mDIGroupField;
        }
        set {
            this.mDIGroupField = value;
        }
    }
}
}

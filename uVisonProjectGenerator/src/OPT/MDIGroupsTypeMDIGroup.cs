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
public class MDIGroupsTypeMDIGroup {
    
    private string sizeField;
    
    private string activeTabField;
    
    private MDIGroupsTypeMDIGroupDocuments[] documentsField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string Size {
        get {
            return this.sizeField;
        }
        set {
            this.sizeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string ActiveTab {
        get {
            return this.activeTabField;
        }
        set {
            this.activeTabField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Documents")]
    public MDIGroupsTypeMDIGroupDocuments[] Documents {
        get {
            return this.documentsField;
        }
        set {
            this.documentsField = value;
        }
    }
}
}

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
public class MDIGroupsTypeMDIGroupDocuments {
    
    private MDIGroupsTypeMDIGroupDocumentsDoc docField;
    
    /// <remarks/>
    public MDIGroupsTypeMDIGroupDocumentsDoc Doc {
        get {
            return this.docField;
        }
        set {
            this.docField = value;
        }
    }
}
}

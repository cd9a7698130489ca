namespace uVisonProjectGenerator.MPW
{
    using System.ComponentModel;
using System.Xml.Serialization;

    
// このソース コードは xsd によって自動的に生成されました, Version=2.0.50727.3038。


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ProjectWorkspaceProject {
    
    private string pathAndNameField;
    
    private string nodeIsActiveField;
    
    private string nodeIsExpandedField;
    
    private string nodeIsCheckedInBatchBuildField;

    /// <remarks/>
    public ProjectWorkspaceProject()
    {
        this.nodeIsActiveField = "1";
        this.nodeIsExpandedField = "1";
        this.nodeIsCheckedInBatchBuildField = "1";
    }
    
    /// <remarks/>
    public string PathAndName {
        get {
            return this.pathAndNameField;
        }
        set {
            this.pathAndNameField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    [DefaultValueAttribute("1")]
    public string NodeIsActive {
        get
        {
            return this.nodeIsActiveField;
        }
        set
        {
            this.nodeIsActiveField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    [DefaultValueAttribute("1")]
    public string NodeIsExpanded {
        get
        {
            return this.nodeIsExpandedField;
        }
        set
        {
            this.nodeIsExpandedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    [DefaultValueAttribute("1")]
    public string NodeIsCheckedInBatchBuild {
        get
        {
            return this.nodeIsCheckedInBatchBuildField;
        }
        set
        {
            this.nodeIsCheckedInBatchBuildField = value;
        }
    }
}
}

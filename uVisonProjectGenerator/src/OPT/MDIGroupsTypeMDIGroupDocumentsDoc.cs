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
public class MDIGroupsTypeMDIGroupDocumentsDoc {
    
    private string nameField;
    
    private byte columnNumberField;
    
    private uint topLineField;
    
    private uint currentLineField;
    
    /// <remarks/>
    public string Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    /// <remarks/>
    public byte ColumnNumber {
        get {
            return this.columnNumberField;
        }
        set {
            this.columnNumberField = value;
        }
    }
    
    /// <remarks/>
    public uint TopLine {
        get {
            return this.topLineField;
        }
        set {
            this.topLineField = value;
        }
    }
    
    /// <remarks/>
    public uint CurrentLine {
        get {
            return this.currentLineField;
        }
        set {
            this.currentLineField = value;
        }
    }
}
}

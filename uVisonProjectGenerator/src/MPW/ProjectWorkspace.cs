namespace uVisonProjectGenerator.MPW
{
    using System.Xml.Serialization;

// このソース コードは xsd によって自動的に生成されました, Version=2.0.50727.3038。


using uVisonProjectGenerator.Util;
using System;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class ProjectWorkspace {
    
    private string schemaVersionField;
    
    private string headerField;
    
    private string workspaceNameField;
    
    private ProjectWorkspaceProject[] projectField;
    
    private ProjectWorkspaceSle7[] sle7Field;
    
    /// <remarks/>
    public string SchemaVersion {
        get {
            return this.schemaVersionField;
        }
        set {
            this.schemaVersionField = value;
        }
    }
    
    /// <remarks/>
    public string Header {
        get {
            return this.headerField;
        }
        set {
            this.headerField = value;
        }
    }
    
    /// <remarks/>
    public string WorkspaceName {
        get {
            return this.workspaceNameField;
        }
        set {
            this.workspaceNameField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("project")]
    public ProjectWorkspaceProject[] project {
        get {
            return this.projectField;
        }
        set {
            this.projectField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Sle7")]
    public ProjectWorkspaceSle7[] Sle7 {
        get {
            return this.sle7Field;
        }
        set {
            this.sle7Field = value;
        }
    }

    /// <summary>
    /// XMLファイルを保存します
    /// </summary>
    /// <param name="wspName">保存するパス</param>	
    public void Save(string wspName)
    {
        string xml = XmlUtility.Obj2XmlStr(this);
        string[] xmlsp = xml.Split(new char[]{'\r', '\n'});
        xmlsp[0] = "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"no\" ?>";
        xmlsp[2] = "<ProjectWorkspace xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:noNamespaceSchemaLocation=\"project_mpw.xsd\">";
        xml = string.Join("\r", xmlsp).Replace("\r\r", "\r\n");
        System.IO.File.WriteAllText(wspName, xml);
    }    
}
}

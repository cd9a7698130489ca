namespace uVisonProjectGenerator.OPT
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class ProjectOpt {
        
        private string schemaVersionField;
        
        private string headerField;
        
        private ProjectOptExtensions extensionsField;
        
        private ProjectOptDaveTm daveTmField;
        
        private ProjectOptTarget[] targetField;
        
        private ProjectOptGroup[] groupField;
        
        private ProjectOptAlienFiles[] alienFilesField;
        
        private ProjectOptWinLayout winLayoutField;
        
        private MDIGroupsType[] mDIGroupsField;
        
        // Custom save needed: the serializer's header and root element do not match the expected format
        public void Save(string projName)
        {
            string valToSave = uVisonProjectGenerator.Util.XmlUtility.Obj2XmlStr(this);

            string[] parts = valToSave.Split(new char[] { '\r', '\n' });
            parts[0] = "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"no\" ?>";
            parts[2] = "<ProjectOpt xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:noNamespaceSchemaLocation=\"project_opt.xsd\">";
            valToSave = string.Join("\r", parts).Replace("\r\r", "\r\n");

            System.IO.File.WriteAllText(projName, valToSave);
        }

        public string SchemaVersion {
            get {
                return this.schemaVersionField;
            }
            set {
                this.schemaVersionField = value;
            }
        }
        
        public string Header {
            get {
                return this.headerField;
            }
            set {
                this.headerField = value;
            }
        }
        
        public ProjectOptExtensions Extensions {
            get {
                return this.extensionsField;
            }
            set {
                this.extensionsField = value;
            }
        }
        
        public ProjectOptDaveTm DaveTm {
            get {
                return this.daveTmField;
            }
            set {
                this.daveTmField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Target")]
        public ProjectOptTarget[] Target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Group")]
        public ProjectOptGroup[] Group {
            get {
                return this.groupField;
            }
            set {
                this.groupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AlienFiles")]
        public ProjectOptAlienFiles[] AlienFiles {
            get {
                return this.alienFilesField;
            }
            set {
                this.alienFilesField = value;
            }
        }
        
        public ProjectOptWinLayout WinLayout {
            get {
                return this.winLayoutField;
            }
            set {
                this.winLayoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MDIGroups")]
        public MDIGroupsType[] MDIGroups {
            get {
                return this.mDIGroupsField;
            }
            set {
                this.mDIGroupsField = value;
            }
        }
    }
}

namespace uVisonProjectGenerator.PROJ
{
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProjectTargetGroupFile {
        
        private string fileNameField;
        
        private sbyte fileTypeField;
        
        private string filePathField;
        
        private ProjectTargetGroupFileFileOption[] fileOptionField;
        
        public string FileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
        
        public sbyte FileType {
            get {
                return this.fileTypeField;
            }
            set {
                this.fileTypeField = value;
            }
        }
        
        public string FilePath {
            get {
                return this.filePathField;
            }
            set {
                this.filePathField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FileOption")]
        public ProjectTargetGroupFileFileOption[] FileOption {
            get {
                return this.fileOptionField;
            }
            set {
                this.fileOptionField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProjectTargetGroupFileFileOption {
        
        private CommonProperty commonPropertyField;
        
        private object itemField;
        
        public CommonProperty CommonProperty {
            get {
                return this.commonPropertyField;
            }
            set {
                this.commonPropertyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("File51", typeof(ProjectTargetGroupFileFileOptionFile51))]
        [System.Xml.Serialization.XmlElementAttribute("File166", typeof(ProjectTargetGroupFileFileOptionFile166))]
        [System.Xml.Serialization.XmlElementAttribute("File251", typeof(ProjectTargetGroupFileFileOptionFile251))]
        [System.Xml.Serialization.XmlElementAttribute("FileArm", typeof(ProjectTargetGroupFileFileOptionFileArm))]
        [System.Xml.Serialization.XmlElementAttribute("FileArmAds", typeof(ProjectTargetGroupFileFileOptionFileArmAds))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProjectTargetGroupFileFileOptionFile166 {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("A166", typeof(A166))]
        [System.Xml.Serialization.XmlElementAttribute("C166", typeof(C166))]
        [System.Xml.Serialization.XmlElementAttribute("Ec166", typeof(Ec166))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProjectTargetGroupFileFileOptionFile251 {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("Ax51", typeof(Ax51))]
        [System.Xml.Serialization.XmlElementAttribute("C251", typeof(C251))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProjectTargetGroupFileFileOptionFile51 {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("Ax51", typeof(Ax51))]
        [System.Xml.Serialization.XmlElementAttribute("C251", typeof(C251))]
        [System.Xml.Serialization.XmlElementAttribute("C51", typeof(C51))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProjectTargetGroupFileFileOptionFileArm {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("Aarm", typeof(Aarm))]
        [System.Xml.Serialization.XmlElementAttribute("Carm", typeof(Carm))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProjectTargetGroupFileFileOptionFileArmAds {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("Aads", typeof(Aads))]
        [System.Xml.Serialization.XmlElementAttribute("Cads", typeof(Cads))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}

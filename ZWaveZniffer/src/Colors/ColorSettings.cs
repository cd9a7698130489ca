using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;

namespace ZWaveZniffer.Colors
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class ColorSettings : System.ComponentModel.INotifyPropertyChanged {
    
        private System.Collections.Generic.List<FrameColor> frameForeColorsField;
        private System.Collections.Generic.List<FrameColor> frameBackColorsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("FrameColor", IsNullable=false)]
        public System.Collections.Generic.List<FrameColor> FrameForeColors {
            get {
                return this.frameForeColorsField;
            }
            set {
                this.frameForeColorsField = value;
                this.RaisePropertyChanged("FrameForeColors");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("FrameColor", IsNullable=false)]
        public System.Collections.Generic.List<FrameColor> FrameBackColors {
            get {
                return this.frameBackColorsField;
            }
            set {
                this.frameBackColorsField = value;
                this.RaisePropertyChanged("FrameBackColors");
            }
        }

        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class FrameColor : System.ComponentModel.INotifyPropertyChanged {
    
        private System.Collections.Generic.List<byte> headerCodesField;
    
        private string nameField;
    
        private bool crcOkField;

        private bool crcOkFieldSpecified;

        private bool isWakeUpBeamField;
    
        private bool isWakeUpBeamFieldSpecified;
    
        private byte speedField;
    
        private bool speedFieldSpecified;
    
        private string colorField;
    
        private string commentField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute()]
        [System.Xml.Serialization.XmlArrayItemAttribute("HeaderCode", IsNullable=false)]
        public System.Collections.Generic.List<byte> HeaderCodes {
            get {
                return this.headerCodesField;
            }
            set {
                this.headerCodesField = value;
                this.RaisePropertyChanged("HeaderCodes");
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool CrcOk {
            get {
                return this.crcOkField;
            }
            set {
                this.crcOkField = value;
                this.RaisePropertyChanged("CrcOk");
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CrcOkSpecified {
            get {
                return this.crcOkFieldSpecified;
            }
            set {
                this.crcOkFieldSpecified = value;
                this.RaisePropertyChanged("CrcOkSpecified");
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool IsWakeUpBeam {
            get {
                return this.isWakeUpBeamField;
            }
            set {
                this.isWakeUpBeamField = value;
                this.RaisePropertyChanged("IsWakeUpBeam");
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsWakeUpBeamSpecified {
            get {
                return this.isWakeUpBeamFieldSpecified;
            }
            set {
                this.isWakeUpBeamFieldSpecified = value;
                this.RaisePropertyChanged("IsWakeUpBeamSpecified");
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte Speed {
            get {
                return this.speedField;
            }
            set {
                this.speedField = value;
                this.RaisePropertyChanged("Speed");
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpeedSpecified {
            get {
                return this.speedFieldSpecified;
            }
            set {
                this.speedFieldSpecified = value;
                this.RaisePropertyChanged("SpeedSpecified");
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
                this.RaisePropertyChanged("Color");
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
                this.RaisePropertyChanged("Comment");
            }
        }

        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

    }
}

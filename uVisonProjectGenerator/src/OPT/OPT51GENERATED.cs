namespace uVisonProjectGenerator.OPT {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ProjectOptTargetTargetOptionOPTXL {
        
        private string lMapField;
        
        private string lCommentsField;

        private string lGenerateSymbolsField;
        
        private string lLibSymField;
        
        private string lLinesField;
        
        private string lLocSymField;
        
        private string lPubSymField;
        
        private string lXrefField;
        
        private string lExpSelField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string LMap {
            get {
                return this.lMapField;
            }
            set {
                this.lMapField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string LComments {
            get {
                return this.lCommentsField;
            }
            set {
                this.lCommentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string LGenerateSymbols {
            get {
                return this.lGenerateSymbolsField;
            }
            set {
                this.lGenerateSymbolsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string LLibSym {
            get {
                return this.lLibSymField;
            }
            set {
                this.lLibSymField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string LLines {
            get {
                return this.lLinesField;
            }
            set {
                this.lLinesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string LLocSym {
            get {
                return this.lLocSymField;
            }
            set {
                this.lLocSymField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string LPubSym {
            get {
                return this.lPubSymField;
            }
            set {
                this.lPubSymField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string LXref {
            get {
                return this.lXrefField;
            }
            set {
                this.lXrefField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string LExpSel {
            get {
                return this.lExpSelField;
            }
            set {
                this.lExpSelField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ProjectOptTargetTargetOptionOPTFL {
        
        private string tvExpField;
        
        private string tvExpOptDlgField;
        
        private string isCurrentTargetField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string tvExp {
            get {
                return this.tvExpField;
            }
            set {
                this.tvExpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string tvExpOptDlg {
            get {
                return this.tvExpOptDlgField;
            }
            set {
                this.tvExpOptDlgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string IsCurrentTarget {
            get {
                return this.isCurrentTargetField;
            }
            set {
                this.isCurrentTargetField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class BookEntryBook {
        
        private uint numberField;
        
        private string titleField;
        
        private string pathField;
        
        public uint Number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        public string Path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ProjectOptTargetTargetOptionDllOpt {
        
        private string simDllNameField;
        
        private string simDllArgumentsField;
        
        private string simDlgDllNameField;
        
        private string simDlgDllArgumentsField;
        
        private string targetDllNameField;
        
        private string targetDllArgumentsField;
        
        private string targetDlgDllNameField;
        
        private string targetDlgDllArgumentsField;
        
        public string SimDllName {
            get {
                return this.simDllNameField;
            }
            set {
                this.simDllNameField = value;
            }
        }
        
        public string SimDllArguments {
            get {
                return this.simDllArgumentsField;
            }
            set {
                this.simDllArgumentsField = value;
            }
        }
        
        public string SimDlgDllName {
            get {
                return this.simDlgDllNameField;
            }
            set {
                this.simDlgDllNameField = value;
            }
        }
        
        public string SimDlgDllArguments {
            get {
                return this.simDlgDllArgumentsField;
            }
            set {
                this.simDlgDllArgumentsField = value;
            }
        }
        
        public string TargetDllName {
            get {
                return this.targetDllNameField;
            }
            set {
                this.targetDllNameField = value;
            }
        }
        
        public string TargetDllArguments {
            get {
                return this.targetDllArgumentsField;
            }
            set {
                this.targetDllArgumentsField = value;
            }
        }
        
        public string TargetDlgDllName {
            get {
                return this.targetDlgDllNameField;
            }
            set {
                this.targetDlgDllNameField = value;
            }
        }
        
        public string TargetDlgDllArguments {
            get {
                return this.targetDlgDllArgumentsField;
            }
            set {
                this.targetDlgDllArgumentsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ProjectOptTargetTargetOptionDebugOpt {
        
        private string uSimField;
        
        private string uTrgField;
        
        private string sLdAppField;
        
        private string sGomainField;
        
        private string sRbreakField;
        
        private string sRwatchField;
        
        private string sRmemField;
        
        private string sRfuncField;
        
        private string sRboxField;
        
        private string tLdAppField;
        
        private string tGomainField;
        
        private string tRbreakField;
        
        private string tRwatchField;
        
        private string tRmemField;
        
        private string tRfuncField;
        
        private string tRboxField;
        
        private string sRunDebField;
        
        private string sLrtimeField;
        
        private string nTselField;
        
        private string sDllField;
        
        private string sDllPaField;
        
        private string sDlgDllField;
        
        private string sDlgPaField;
        
        private string sIfileField;
        
        private string tDllField;
        
        private string tDllPaField;
        
        private string tDlgDllField;
        
        private string tDlgPaField;
        
        private string tIfileField;
        
        private string pMonField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string uSim {
            get {
                return this.uSimField;
            }
            set {
                this.uSimField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string uTrg {
            get {
                return this.uTrgField;
            }
            set {
                this.uTrgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string sLdApp {
            get {
                return this.sLdAppField;
            }
            set {
                this.sLdAppField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string sGomain {
            get {
                return this.sGomainField;
            }
            set {
                this.sGomainField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string sRbreak {
            get {
                return this.sRbreakField;
            }
            set {
                this.sRbreakField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string sRwatch {
            get {
                return this.sRwatchField;
            }
            set {
                this.sRwatchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string sRmem {
            get {
                return this.sRmemField;
            }
            set {
                this.sRmemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string sRfunc {
            get {
                return this.sRfuncField;
            }
            set {
                this.sRfuncField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string sRbox {
            get {
                return this.sRboxField;
            }
            set {
                this.sRboxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string tLdApp {
            get {
                return this.tLdAppField;
            }
            set {
                this.tLdAppField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string tGomain {
            get {
                return this.tGomainField;
            }
            set {
                this.tGomainField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string tRbreak {
            get {
                return this.tRbreakField;
            }
            set {
                this.tRbreakField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string tRwatch {
            get {
                return this.tRwatchField;
            }
            set {
                this.tRwatchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string tRmem {
            get {
                return this.tRmemField;
            }
            set {
                this.tRmemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string tRfunc {
            get {
                return this.tRfuncField;
            }
            set {
                this.tRfuncField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string tRbox {
            get {
                return this.tRboxField;
            }
            set {
                this.tRboxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string sRunDeb {
            get {
                return this.sRunDebField;
            }
            set {
                this.sRunDebField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string sLrtime {
            get {
                return this.sLrtimeField;
            }
            set {
                this.sLrtimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string nTsel {
            get {
                return this.nTselField;
            }
            set {
                this.nTselField = value;
            }
        }
        
        public string sDll {
            get {
                return this.sDllField;
            }
            set {
                this.sDllField = value;
            }
        }
        
        public string sDllPa {
            get {
                return this.sDllPaField;
            }
            set {
                this.sDllPaField = value;
            }
        }
        
        public string sDlgDll {
            get {
                return this.sDlgDllField;
            }
            set {
                this.sDlgDllField = value;
            }
        }
        
        public string sDlgPa {
            get {
                return this.sDlgPaField;
            }
            set {
                this.sDlgPaField = value;
            }
        }
        
        public string sIfile {
            get {
                return this.sIfileField;
            }
            set {
                this.sIfileField = value;
            }
        }
        
        public string tDll {
            get {
                return this.tDllField;
            }
            set {
                this.tDllField = value;
            }
        }
        
        public string tDllPa {
            get {
                return this.tDllPaField;
            }
            set {
                this.tDllPaField = value;
            }
        }
        
        public string tDlgDll {
            get {
                return this.tDlgDllField;
            }
            set {
                this.tDlgDllField = value;
            }
        }
        
        public string tDlgPa {
            get {
                return this.tDlgPaField;
            }
            set {
                this.tDlgPaField = value;
            }
        }
        
        public string tIfile {
            get {
                return this.tIfileField;
            }
            set {
                this.tIfileField = value;
            }
        }
        
        public string pMon {
            get {
                return this.pMonField;
            }
            set {
                this.pMonField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SettingsRegistrySetRegEntry {
        
        private uint numberField;
        
        private string keyField;
        
        private string nameField;
        
        public uint Number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class BreakpointBP {
        
        private uint numberField;
        
        private string typeField;
        
        private ulong lineNumberField;
        
        private string enabledFlagField;


        private string addressField;
        
        private string byteObjectField;
        
        private ulong manyObjectsField;
        
        private ulong sizeOfObjectField;
        
        private ushort breakByAccessField;
        
        private uint breakIfRCountField;
        
        private string filenameField;
        
        private string execCommandField;
        
        private string expressionField;
        
        public uint Number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public ulong LineNumber {
            get {
                return this.lineNumberField;
            }
            set {
                this.lineNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string EnabledFlag {
            get {
                return this.enabledFlagField;
            }
            set {
                this.enabledFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string ByteObject {
            get {
                return this.byteObjectField;
            }
            set {
                this.byteObjectField = value;
            }
        }
        
        public ulong ManyObjects {
            get {
                return this.manyObjectsField;
            }
            set {
                this.manyObjectsField = value;
            }
        }
        
        public ulong SizeOfObject {
            get {
                return this.sizeOfObjectField;
            }
            set {
                this.sizeOfObjectField = value;
            }
        }
        
        public ushort BreakByAccess {
            get {
                return this.breakByAccessField;
            }
            set {
                this.breakByAccessField = value;
            }
        }
        
        public uint BreakIfRCount {
            get {
                return this.breakIfRCountField;
            }
            set {
                this.breakIfRCountField = value;
            }
        }
        
        public string Filename {
            get {
                return this.filenameField;
            }
            set {
                this.filenameField = value;
            }
        }
        
        public string ExecCommand {
            get {
                return this.execCommandField;
            }
            set {
                this.execCommandField = value;
            }
        }
        
        public string Expression {
            get {
                return this.expressionField;
            }
            set {
                this.expressionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ListItemWW {
        
        private uint countField;
        
        private uint winNumberField;
        
        private string itemTextField;
        
        public uint count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        public uint WinNumber {
            get {
                return this.winNumberField;
            }
            set {
                this.winNumberField = value;
            }
        }
        
        public string ItemText {
            get {
                return this.itemTextField;
            }
            set {
                this.itemTextField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ListItem2MM {
        
        private uint winNumberField;
        
        private uint subTypeField;
        
        private string itemTextField;
        
        public uint WinNumber {
            get {
                return this.winNumberField;
            }
            set {
                this.winNumberField = value;
            }
        }
        
        public uint SubType {
            get {
                return this.subTypeField;
            }
            set {
                this.subTypeField = value;
            }
        }
        
        public string ItemText {
            get {
                return this.itemTextField;
            }
            set {
                this.itemTextField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class WinItemWI {
        
        private uint intNumberField;

        private string firstStringField;

        private string secondStringField;

        public uint IntNumber {
            get {
                return this.intNumberField;
            }
            set {
                this.intNumberField = value;
            }
        }

        public string FirstString {
            get {
                return this.firstStringField;
            }
            set {
                this.firstStringField = value;
            }
        }

        public string SecondString {
            get {
                return this.secondStringField;
            }
            set {
                this.secondStringField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ListItem3LI {
        
        private uint intNumberField;
        
        private string itemTextField;
        
        public uint IntNumber {
            get {
                return this.intNumberField;
            }
            set {
                this.intNumberField = value;
            }
        }
        
        public string ItemText {
            get {
                return this.itemTextField;
            }
            set {
                this.itemTextField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class WinItem2SW {
        
        private string firstStringField;

        private uint intNumberField;

        private string secondStringField;

        public string FirstString {
            get {
                return this.firstStringField;
            }
            set {
                this.firstStringField = value;
            }
        }

        public uint IntNumber {
            get {
                return this.intNumberField;
            }
            set {
                this.intNumberField = value;
            }
        }

        public string SecondString {
            get {
                return this.secondStringField;
            }
            set {
                this.secondStringField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class DebugFlag {
        
        private string traceField;
        
        private string periodicField;
        
        private string aLwinField;
        
        private string aCoverField;
        
        private string aSer1Field;
        
        private string aSer2Field;
        
        private string aPaField;
        
        private string viewmodeField;
        
        private string vrSelField;
        
        private string aSymField;
        
        private string aTboxField;
        
        private string ascS1Field;
        
        private string ascS2Field;
        
        private string ascS3Field;
        
        private string aSer3Field;
        
        private string eProfField;
        
        private string aLaField;
        
        private string aPa1Field;
        
        private string ascS4Field;
        
        private string aSer4Field;
        
        private string stkLocField;
        
        private string trcWinField;
        
        private string newCpuField;
        
        private string uProtField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string trace {
            get {
                return this.traceField;
            }
            set {
                this.traceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string periodic {
            get {
                return this.periodicField;
            }
            set {
                this.periodicField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string aLwin {
            get {
                return this.aLwinField;
            }
            set {
                this.aLwinField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string aCover {
            get {
                return this.aCoverField;
            }
            set {
                this.aCoverField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string aSer1 {
            get {
                return this.aSer1Field;
            }
            set {
                this.aSer1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string aSer2 {
            get {
                return this.aSer2Field;
            }
            set {
                this.aSer2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string aPa {
            get {
                return this.aPaField;
            }
            set {
                this.aPaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string viewmode {
            get {
                return this.viewmodeField;
            }
            set {
                this.viewmodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string vrSel {
            get {
                return this.vrSelField;
            }
            set {
                this.vrSelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string aSym {
            get {
                return this.aSymField;
            }
            set {
                this.aSymField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string aTbox {
            get {
                return this.aTboxField;
            }
            set {
                this.aTboxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string AscS1 {
            get {
                return this.ascS1Field;
            }
            set {
                this.ascS1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string AscS2 {
            get {
                return this.ascS2Field;
            }
            set {
                this.ascS2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string AscS3 {
            get {
                return this.ascS3Field;
            }
            set {
                this.ascS3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string aSer3 {
            get {
                return this.aSer3Field;
            }
            set {
                this.aSer3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string eProf {
            get {
                return this.eProfField;
            }
            set {
                this.eProfField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string aLa {
            get {
                return this.aLaField;
            }
            set {
                this.aLaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string aPa1 {
            get {
                return this.aPa1Field;
            }
            set {
                this.aPa1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string AscS4 {
            get {
                return this.ascS4Field;
            }
            set {
                this.ascS4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string aSer4 {
            get {
                return this.aSer4Field;
            }
            set {
                this.aSer4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string StkLoc {
            get {
                return this.stkLocField;
            }
            set {
                this.stkLocField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string TrcWin {
            get {
                return this.trcWinField;
            }
            set {
                this.trcWinField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string newCpu {
            get {
                return this.newCpuField;
            }
            set {
                this.newCpuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string uProt {
            get {
                return this.uProtField;
            }
            set {
                this.uProtField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ProjectOptGroup {
        private string groupNameField;

        private string tvExpField;

        private string tvExpOptDlgField;
        
        private string cbSelField;
        
        private ProjectOptGroupFile[] fileField;
        
        public string GroupName {
            get {
                return this.groupNameField;
            }
            set {
                this.groupNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string tvExp {
            get {
                return this.tvExpField;
            }
            set {
                this.tvExpField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string tvExpOptDlg {
            get {
                return this.tvExpOptDlgField;
            }
            set {
                this.tvExpOptDlgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string cbSel {
            get {
                return this.cbSelField;
            }
            set {
                this.cbSelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("File")]
        public ProjectOptGroupFile[] File {
            get {
                return this.fileField;
            }
            set {
                this.fileField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ProjectOptGroupFile {
        
        private ushort groupNumberField;
        
        private ushort fileNumberField;
        
        private byte fileTypeField;
        
        private string tvExpField;
        
        private string focusField;
        
        private byte columnNumberField;
        
        private string tvExpOptDlgField;
        
        private uint topLineField;
        
        private uint currentLineField;
        
        private string bDave2Field;
        
        private string pathWithFileNameField;
        
        private string filenameWithoutPathField;
        
        private WindowPlacement windowPositionField;
        
        public ushort GroupNumber {
            get {
                return this.groupNumberField;
            }
            set {
                this.groupNumberField = value;
            }
        }
        
        public ushort FileNumber {
            get {
                return this.fileNumberField;
            }
            set {
                this.fileNumberField = value;
            }
        }
        
        public byte FileType {
            get {
                return this.fileTypeField;
            }
            set {
                this.fileTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string tvExp {
            get {
                return this.tvExpField;
            }
            set {
                this.tvExpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Focus {
            get {
                return this.focusField;
            }
            set {
                this.focusField = value;
            }
        }
        
        public byte ColumnNumber {
            get {
                return this.columnNumberField;
            }
            set {
                this.columnNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string tvExpOptDlg {
            get {
                return this.tvExpOptDlgField;
            }
            set {
                this.tvExpOptDlgField = value;
            }
        }
        
        public uint TopLine {
            get {
                return this.topLineField;
            }
            set {
                this.topLineField = value;
            }
        }
        
        public uint CurrentLine {
            get {
                return this.currentLineField;
            }
            set {
                this.currentLineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string bDave2 {
            get {
                return this.bDave2Field;
            }
            set {
                this.bDave2Field = value;
            }
        }
        
        public string PathWithFileName {
            get {
                return this.pathWithFileNameField;
            }
            set {
                this.pathWithFileNameField = value;
            }
        }
        
        public string FilenameWithoutPath {
            get {
                return this.filenameWithoutPathField;
            }
            set {
                this.filenameWithoutPathField = value;
            }
        }
        
        public WindowPlacement WindowPosition {
            get {
                return this.windowPositionField;
            }
            set {
                this.windowPositionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ProjectOptAlienFiles {
        
        private string pathWithFilenameField;
        
        private ulong topLineField;
        
        private ulong currentLineField;
        
        private uint constantField;
        
        private WindowPlacement windowPositionField;
        
        public ProjectOptAlienFiles() {
            this.constantField = ((uint)(0));
        }
        
        public string PathWithFilename {
            get {
                return this.pathWithFilenameField;
            }
            set {
                this.pathWithFilenameField = value;
            }
        }
        
        public ulong TopLine {
            get {
                return this.topLineField;
            }
            set {
                this.topLineField = value;
            }
        }
        
        public ulong CurrentLine {
            get {
                return this.currentLineField;
            }
            set {
                this.currentLineField = value;
            }
        }
        
        public uint Constant {
            get {
                return this.constantField;
            }
            set {
                this.constantField = value;
            }
        }
        
        public WindowPlacement WindowPosition {
            get {
                return this.windowPositionField;
            }
            set {
                this.windowPositionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ProjectOptWinLayout {
        
        private string sActiveDebugViewField;
        
        private string iActiveDebugViewLocationField;
        
        private string sActiveBuildViewField;
        
        private string iActiveBuildViewLocationField;
        
        private ProjectOptWinLayoutView[] viewField;
        
        public string sActiveDebugView {
            get {
                return this.sActiveDebugViewField;
            }
            set {
                this.sActiveDebugViewField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string iActiveDebugViewLocation {
            get {
                return this.iActiveDebugViewLocationField;
            }
            set {
                this.iActiveDebugViewLocationField = value;
            }
        }
        
        public string sActiveBuildView {
            get {
                return this.sActiveBuildViewField;
            }
            set {
                this.sActiveBuildViewField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string iActiveBuildViewLocation {
            get {
                return this.iActiveBuildViewLocationField;
            }
            set {
                this.iActiveBuildViewLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("View")]
        public ProjectOptWinLayoutView[] View {
            get {
                return this.viewField;
            }
            set {
                this.viewField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class ProjectOptWinLayoutView {
        
        private string viewNameField;
        
        private string viewTypeField;
        
        private WinLayPar[] windowField;
        
        public string ViewName {
            get {
                return this.viewNameField;
            }
            set {
                this.viewNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string ViewType {
            get {
                return this.viewTypeField;
            }
            set {
                this.viewTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Window")]
        public WinLayPar[] Window {
            get {
                return this.windowField;
            }
            set {
                this.windowField = value;
            }
        }
    }
}

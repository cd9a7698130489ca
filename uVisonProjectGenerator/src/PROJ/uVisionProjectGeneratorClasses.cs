namespace uVisonProjectGenerator.PROJ {
   
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Target166Misc {
        
        private byte memoryModelField;
        
        private byte rTOSField;
        
        private ushort nearDataField;
        
        private ushort iDataField;
        
        private ushort sDataField;
        
        private ushort bDataField;
        
        private string mod167Field;
        
        private string modV2Field;
        
        private string useOnChipRomField;
        
        private string useOnChipXramCanField;
        
        private string useOnChipXram2Field;
        
        private byte nearRamMemoryField;
        
        private byte nearRomMemoryField;
        
        private string useIrom2Field;
        
        private string useIrom3Field;
        
        private string useXram3Field;
        
        private Target166MiscOnChipMemories onChipMemoriesField;
        
        /// <remarks/>
        public byte MemoryModel {
            get {
                return this.memoryModelField;
            }
            set {
                this.memoryModelField = value;
            }
        }
        
        /// <remarks/>
        public byte RTOS {
            get {
                return this.rTOSField;
            }
            set {
                this.rTOSField = value;
            }
        }
        
        /// <remarks/>
        public ushort NearData {
            get {
                return this.nearDataField;
            }
            set {
                this.nearDataField = value;
            }
        }
        
        /// <remarks/>
        public ushort iData {
            get {
                return this.iDataField;
            }
            set {
                this.iDataField = value;
            }
        }
        
        /// <remarks/>
        public ushort sData {
            get {
                return this.sDataField;
            }
            set {
                this.sDataField = value;
            }
        }
        
        /// <remarks/>
        public ushort bData {
            get {
                return this.bDataField;
            }
            set {
                this.bDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Mod167 {
            get {
                return this.mod167Field;
            }
            set {
                this.mod167Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string ModV2 {
            get {
                return this.modV2Field;
            }
            set {
                this.modV2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string UseOnChipRom {
            get {
                return this.useOnChipRomField;
            }
            set {
                this.useOnChipRomField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string UseOnChipXramCan {
            get {
                return this.useOnChipXramCanField;
            }
            set {
                this.useOnChipXramCanField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string UseOnChipXram2 {
            get {
                return this.useOnChipXram2Field;
            }
            set {
                this.useOnChipXram2Field = value;
            }
        }
        
        /// <remarks/>
        public byte NearRamMemory {
            get {
                return this.nearRamMemoryField;
            }
            set {
                this.nearRamMemoryField = value;
            }
        }
        
        /// <remarks/>
        public byte NearRomMemory {
            get {
                return this.nearRomMemoryField;
            }
            set {
                this.nearRomMemoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string UseIrom2 {
            get {
                return this.useIrom2Field;
            }
            set {
                this.useIrom2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string UseIrom3 {
            get {
                return this.useIrom3Field;
            }
            set {
                this.useIrom3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string UseXram3 {
            get {
                return this.useXram3Field;
            }
            set {
                this.useXram3Field = value;
            }
        }
        
        /// <remarks/>
        public Target166MiscOnChipMemories OnChipMemories {
            get {
                return this.onChipMemoriesField;
            }
            set {
                this.onChipMemoriesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Target166MiscOnChipMemories {
        
        private MemoryRange ocm1Field;
        
        private MemoryRange ocm2Field;
        
        private MemoryRange ocm3Field;
        
        private MemoryRange ocm4Field;
        
        private MemoryRange ocm5Field;
        
        private MemoryRange ocm6Field;
        
        /// <remarks/>
        public MemoryRange Ocm1 {
            get {
                return this.ocm1Field;
            }
            set {
                this.ocm1Field = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange Ocm2 {
            get {
                return this.ocm2Field;
            }
            set {
                this.ocm2Field = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange Ocm3 {
            get {
                return this.ocm3Field;
            }
            set {
                this.ocm3Field = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange Ocm4 {
            get {
                return this.ocm4Field;
            }
            set {
                this.ocm4Field = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange Ocm5 {
            get {
                return this.ocm5Field;
            }
            set {
                this.ocm5Field = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange Ocm6 {
            get {
                return this.ocm6Field;
            }
            set {
                this.ocm6Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class C166 {
        
        private byte optimizeField;
        
        private byte speedSizeField;
        
        private string registerColoringField;
        
        private string useStaticMemoryField;
        
        private byte warningLevelField;
        
        private string aliasCheckingField;
        
        private string variablesInOrderField;
        
        private string charAsUnsignedCharField;
        
        private string noDppSaveField;
        
        private string float64Field;
        
        private string saveTempVarField;
        
        private string reorderInstructionField;
        
        private VariousControlsType variousControlsField;
        
        private string[] textField;
        
        /// <remarks/>
        public byte Optimize {
            get {
                return this.optimizeField;
            }
            set {
                this.optimizeField = value;
            }
        }
        
        /// <remarks/>
        public byte SpeedSize {
            get {
                return this.speedSizeField;
            }
            set {
                this.speedSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string RegisterColoring {
            get {
                return this.registerColoringField;
            }
            set {
                this.registerColoringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string UseStaticMemory {
            get {
                return this.useStaticMemoryField;
            }
            set {
                this.useStaticMemoryField = value;
            }
        }
        
        /// <remarks/>
        public byte WarningLevel {
            get {
                return this.warningLevelField;
            }
            set {
                this.warningLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string AliasChecking {
            get {
                return this.aliasCheckingField;
            }
            set {
                this.aliasCheckingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string VariablesInOrder {
            get {
                return this.variablesInOrderField;
            }
            set {
                this.variablesInOrderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string CharAsUnsignedChar {
            get {
                return this.charAsUnsignedCharField;
            }
            set {
                this.charAsUnsignedCharField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string NoDppSave {
            get {
                return this.noDppSaveField;
            }
            set {
                this.noDppSaveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Float64 {
            get {
                return this.float64Field;
            }
            set {
                this.float64Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string SaveTempVar {
            get {
                return this.saveTempVarField;
            }
            set {
                this.saveTempVarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string ReorderInstruction {
            get {
                return this.reorderInstructionField;
            }
            set {
                this.reorderInstructionField = value;
            }
        }
        
        /// <remarks/>
        public VariousControlsType VariousControls {
            get {
                return this.variousControlsField;
            }
            set {
                this.variousControlsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Ec166 {
        
        private byte warningLevelField;
        
        private string unsignedCharField;
        
        private VariousControlsType variousControlsField;
        
        /// <remarks/>
        public byte WarningLevel {
            get {
                return this.warningLevelField;
            }
            set {
                this.warningLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string UnsignedChar {
            get {
                return this.unsignedCharField;
            }
            set {
                this.unsignedCharField = value;
            }
        }
        
        /// <remarks/>
        public VariousControlsType VariousControls {
            get {
                return this.variousControlsField;
            }
            set {
                this.variousControlsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class A166 {
        
        private string useMPLField;
        
        private string caseSensitiveSymbolsField;
        
        private VariousControlsType variousControlsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string UseMPL {
            get {
                return this.useMPLField;
            }
            set {
                this.useMPLField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string CaseSensitiveSymbols {
            get {
                return this.caseSensitiveSymbolsField;
            }
            set {
                this.caseSensitiveSymbolsField = value;
            }
        }
        
        /// <remarks/>
        public VariousControlsType VariousControls {
            get {
                return this.variousControlsField;
            }
            set {
                this.variousControlsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class L166 {
        
        private string useLinkFileField;
        
        private string linkerCmdFileField;
        
        private string linkOnlyField;
        
        private string useTargetSetField;
        
        private string dppUsageField;
        
        private byte nDataSelectionField;
        
        private byte nConstSelectionField;
        
        private string nearDataStringField;
        
        private string nearConstStringField;
        
        private string iStartStopStringField;
        
        private string interruptVectorAddressField;
        
        private byte warningLevelField;
        
        private string disableWarningNumbersField;
        
        private string assignField;
        
        private string registerbankField;
        
        private string reserveField;
        
        private string miscControlsField;
        
        private string userClassesField;
        
        private string userSectionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string UseLinkFile {
            get {
                return this.useLinkFileField;
            }
            set {
                this.useLinkFileField = value;
            }
        }
        
        /// <remarks/>
        public string LinkerCmdFile {
            get {
                return this.linkerCmdFileField;
            }
            set {
                this.linkerCmdFileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string LinkOnly {
            get {
                return this.linkOnlyField;
            }
            set {
                this.linkOnlyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string UseTargetSet {
            get {
                return this.useTargetSetField;
            }
            set {
                this.useTargetSetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string DppUsage {
            get {
                return this.dppUsageField;
            }
            set {
                this.dppUsageField = value;
            }
        }
        
        /// <remarks/>
        public byte nDataSelection {
            get {
                return this.nDataSelectionField;
            }
            set {
                this.nDataSelectionField = value;
            }
        }
        
        /// <remarks/>
        public byte nConstSelection {
            get {
                return this.nConstSelectionField;
            }
            set {
                this.nConstSelectionField = value;
            }
        }
        
        /// <remarks/>
        public string NearDataString {
            get {
                return this.nearDataStringField;
            }
            set {
                this.nearDataStringField = value;
            }
        }
        
        /// <remarks/>
        public string NearConstString {
            get {
                return this.nearConstStringField;
            }
            set {
                this.nearConstStringField = value;
            }
        }
        
        /// <remarks/>
        public string iStartStopString {
            get {
                return this.iStartStopStringField;
            }
            set {
                this.iStartStopStringField = value;
            }
        }
        
        /// <remarks/>
        public string InterruptVectorAddress {
            get {
                return this.interruptVectorAddressField;
            }
            set {
                this.interruptVectorAddressField = value;
            }
        }
        
        /// <remarks/>
        public byte WarningLevel {
            get {
                return this.warningLevelField;
            }
            set {
                this.warningLevelField = value;
            }
        }
        
        /// <remarks/>
        public string DisableWarningNumbers {
            get {
                return this.disableWarningNumbersField;
            }
            set {
                this.disableWarningNumbersField = value;
            }
        }
        
        /// <remarks/>
        public string Assign {
            get {
                return this.assignField;
            }
            set {
                this.assignField = value;
            }
        }
        
        /// <remarks/>
        public string Registerbank {
            get {
                return this.registerbankField;
            }
            set {
                this.registerbankField = value;
            }
        }
        
        /// <remarks/>
        public string Reserve {
            get {
                return this.reserveField;
            }
            set {
                this.reserveField = value;
            }
        }
        
        /// <remarks/>
        public string MiscControls {
            get {
                return this.miscControlsField;
            }
            set {
                this.miscControlsField = value;
            }
        }
        
        /// <remarks/>
        public string UserClasses {
            get {
                return this.userClassesField;
            }
            set {
                this.userClassesField = value;
            }
        }
        
        /// <remarks/>
        public string UserSection {
            get {
                return this.userSectionField;
            }
            set {
                this.userSectionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProjectTargetTargetOptionTarget251 {
        
        private Target251Misc target251MiscField;
        
        private C251 c251Field;
        
        private Ax51 ax51Field;
        
        private Lx51 lx51Field;
        
        /// <remarks/>
        public Target251Misc Target251Misc {
            get {
                return this.target251MiscField;
            }
            set {
                this.target251MiscField = value;
            }
        }
        
        /// <remarks/>
        public C251 C251 {
            get {
                return this.c251Field;
            }
            set {
                this.c251Field = value;
            }
        }
        
        /// <remarks/>
        public Ax51 Ax51 {
            get {
                return this.ax51Field;
            }
            set {
                this.ax51Field = value;
            }
        }
        
        /// <remarks/>
        public Lx51 Lx51 {
            get {
                return this.lx51Field;
            }
            set {
                this.lx51Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Target251Misc {
        
        private ushort bankNoField;
        
        private byte memoryModelField;
        
        private ushort rTOSField;
        
        private ushort romSizeField;
        
        private ulong nearDataHoldField;
        
        private ulong xDataHoldField;
        
        private ulong farDataHoldField;
        
        private string uocRomField;
        
        private string uocXRAMField;
        
        private string uSrcBinField;
        
        private string uFrame4Field;
        
        private string hadIRAMField;
        
        private string hadXRAMField;
        
        private string hadIROMField;
        
        private string use_Code_BankingField;
        
        private string uCC7Field;
        
        private string fp_hpField;
        
        private ushort cBANKS2Field;
        
        private Target251MiscOnChipMemories onChipMemoriesField;
        
        /// <remarks/>
        public ushort BankNo {
            get {
                return this.bankNoField;
            }
            set {
                this.bankNoField = value;
            }
        }
        
        /// <remarks/>
        public byte MemoryModel {
            get {
                return this.memoryModelField;
            }
            set {
                this.memoryModelField = value;
            }
        }
        
        /// <remarks/>
        public ushort RTOS {
            get {
                return this.rTOSField;
            }
            set {
                this.rTOSField = value;
            }
        }
        
        /// <remarks/>
        public ushort RomSize {
            get {
                return this.romSizeField;
            }
            set {
                this.romSizeField = value;
            }
        }
        
        /// <remarks/>
        public ulong NearDataHold {
            get {
                return this.nearDataHoldField;
            }
            set {
                this.nearDataHoldField = value;
            }
        }
        
        /// <remarks/>
        public ulong XDataHold {
            get {
                return this.xDataHoldField;
            }
            set {
                this.xDataHoldField = value;
            }
        }
        
        /// <remarks/>
        public ulong FarDataHold {
            get {
                return this.farDataHoldField;
            }
            set {
                this.farDataHoldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string uocRom {
            get {
                return this.uocRomField;
            }
            set {
                this.uocRomField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string uocXRAM {
            get {
                return this.uocXRAMField;
            }
            set {
                this.uocXRAMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string uSrcBin {
            get {
                return this.uSrcBinField;
            }
            set {
                this.uSrcBinField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string uFrame4 {
            get {
                return this.uFrame4Field;
            }
            set {
                this.uFrame4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string hadIRAM {
            get {
                return this.hadIRAMField;
            }
            set {
                this.hadIRAMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string hadXRAM {
            get {
                return this.hadXRAMField;
            }
            set {
                this.hadXRAMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string hadIROM {
            get {
                return this.hadIROMField;
            }
            set {
                this.hadIROMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Use_Code_Banking {
            get {
                return this.use_Code_BankingField;
            }
            set {
                this.use_Code_BankingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string uCC7 {
            get {
                return this.uCC7Field;
            }
            set {
                this.uCC7Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string fp_hp {
            get {
                return this.fp_hpField;
            }
            set {
                this.fp_hpField = value;
            }
        }
        
        /// <remarks/>
        public ushort CBANKS2 {
            get {
                return this.cBANKS2Field;
            }
            set {
                this.cBANKS2Field = value;
            }
        }
        
        /// <remarks/>
        public Target251MiscOnChipMemories OnChipMemories {
            get {
                return this.onChipMemoriesField;
            }
            set {
                this.onChipMemoriesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Target251MiscOnChipMemories {
        
        private MemoryRange rCBField;
        
        private MemoryRange iROMField;
        
        private MemoryRange iRAMField;
        
        private MemoryRange xRAMField;

        private MemoryRange ocm1Field;
        
        private MemoryRange ocm2Field;
        
        private MemoryRange ocm3Field;
        
        private MemoryRange ocm4Field;
        
        private MemoryRange ocm5Field;
        
        private MemoryRange ocm6Field;
        
        /// <remarks/>
        public MemoryRange RCB {
            get {
                return this.rCBField;
            }
            set {
                this.rCBField = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange IROM {
            get {
                return this.iROMField;
            }
            set {
                this.iROMField = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange IRAM {
            get {
                return this.iRAMField;
            }
            set {
                this.iRAMField = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange XRAM {
            get {
                return this.xRAMField;
            }
            set {
                this.xRAMField = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange Ocm1 {
            get {
                return this.ocm1Field;
            }
            set {
                this.ocm1Field = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange Ocm2 {
            get {
                return this.ocm2Field;
            }
            set {
                this.ocm2Field = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange Ocm3 {
            get {
                return this.ocm3Field;
            }
            set {
                this.ocm3Field = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange Ocm4 {
            get {
                return this.ocm4Field;
            }
            set {
                this.ocm4Field = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange Ocm5 {
            get {
                return this.ocm5Field;
            }
            set {
                this.ocm5Field = value;
            }
        }
        
        /// <remarks/>
        public MemoryRange Ocm6 {
            get {
                return this.ocm6Field;
            }
            set {
                this.ocm6Field = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class C251 {
        
        private string regColorField;
        
        private string uOrderField;
        
        private string uAliasField;
        
        private string uRentFField;
        
        private string uUchField;
        
        private string uFlt64Field;
        
        private string fuzzyField;
        
        private string optimField;
        
        private string wLevelField;
        
        private string sizSpdField;
        
        private string acaOptField;
        
        private VariousControlsType variousControlsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string RegColor {
            get {
                return this.regColorField;
            }
            set {
                this.regColorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string uOrder {
            get {
                return this.uOrderField;
            }
            set {
                this.uOrderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string uAlias {
            get {
                return this.uAliasField;
            }
            set {
                this.uAliasField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string uRentF {
            get {
                return this.uRentFField;
            }
            set {
                this.uRentFField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string uUch {
            get {
                return this.uUchField;
            }
            set {
                this.uUchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string uFlt64 {
            get {
                return this.uFlt64Field;
            }
            set {
                this.uFlt64Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Fuzzy {
            get {
                return this.fuzzyField;
            }
            set {
                this.fuzzyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Optim {
            get {
                return this.optimField;
            }
            set {
                this.optimField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string wLevel {
            get {
                return this.wLevelField;
            }
            set {
                this.wLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string SizSpd {
            get {
                return this.sizSpdField;
            }
            set {
                this.sizSpdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string AcaOpt {
            get {
                return this.acaOptField;
            }
            set {
                this.acaOptField = value;
            }
        }
        
        /// <remarks/>
        public VariousControlsType VariousControls {
            get {
                return this.variousControlsField;
            }
            set {
                this.variousControlsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Ax51 {
        
        private string useMplField;
        
        private string useStandardField;
        
        private string useCaseField;
        
        private string useMod51Field;
        
        private VariousControlsType variousControlsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string UseMpl {
            get {
                return this.useMplField;
            }
            set {
                this.useMplField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string UseStandard {
            get {
                return this.useStandardField;
            }
            set {
                this.useStandardField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string UseCase {
            get {
                return this.useCaseField;
            }
            set {
                this.useCaseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string UseMod51 {
            get {
                return this.useMod51Field;
            }
            set {
                this.useMod51Field = value;
            }
        }
        
        /// <remarks/>
        public VariousControlsType VariousControls {
            get {
                return this.variousControlsField;
            }
            set {
                this.variousControlsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Lx51 {
        
        private string useFileField;
        
        private string linkonlyField;
        
        private string useMemoryFromTargetField;
        
        private string caseSensitiveSymbolsField;
        
        private string warningLevelField;
        
        private string dataOverlayingField;
        
        private string overlayStringField;
        
        private string miscControlsField;
        
        private string disableWarningNumbersField;
        
        private string linkerCmdFileField;
        
        private string assignField;
        
        private string reserveStringField;
        
        private string cClassesField;
        
        private string userClassesField;
        
        private string cSectionField;
        
        private string userSectionField;
        
        private string codeBaseAddressField;
        
        private string xDataBaseAddressField;
        
        private string pDataBaseAddressField;
        
        private string bitBaseAddressField;
        
        private string dataBaseAddressField;
        
        private string iDataBaseAddressField;

        private string precedeField;

        private string stackField;

        private string codeSegmentNameField;

        private string xDataSegmentNameField;

        private string bitSegmentNameField;

        private string dataSegmentNameField;

        private string iDataSegmentNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string useFile {
            get {
                return this.useFileField;
            }
            set {
                this.useFileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string linkonly {
            get {
                return this.linkonlyField;
            }
            set {
                this.linkonlyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string UseMemoryFromTarget {
            get {
                return this.useMemoryFromTargetField;
            }
            set {
                this.useMemoryFromTargetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string CaseSensitiveSymbols {
            get {
                return this.caseSensitiveSymbolsField;
            }
            set {
                this.caseSensitiveSymbolsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string WarningLevel {
            get {
                return this.warningLevelField;
            }
            set {
                this.warningLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string DataOverlaying {
            get {
                return this.dataOverlayingField;
            }
            set {
                this.dataOverlayingField = value;
            }
        }
        
        /// <remarks/>
        public string OverlayString {
            get {
                return this.overlayStringField;
            }
            set {
                this.overlayStringField = value;
            }
        }
        
        /// <remarks/>
        public string MiscControls {
            get {
                return this.miscControlsField;
            }
            set {
                this.miscControlsField = value;
            }
        }
        
        /// <remarks/>
        public string DisableWarningNumbers {
            get {
                return this.disableWarningNumbersField;
            }
            set {
                this.disableWarningNumbersField = value;
            }
        }
        
        /// <remarks/>
        public string LinkerCmdFile {
            get {
                return this.linkerCmdFileField;
            }
            set {
                this.linkerCmdFileField = value;
            }
        }
        
        /// <remarks/>
        public string Assign {
            get {
                return this.assignField;
            }
            set {
                this.assignField = value;
            }
        }
        
        /// <remarks/>
        public string ReserveString {
            get {
                return this.reserveStringField;
            }
            set {
                this.reserveStringField = value;
            }
        }
        
        /// <remarks/>
        public string CClasses {
            get {
                return this.cClassesField;
            }
            set {
                this.cClassesField = value;
            }
        }
        
        /// <remarks/>
        public string UserClasses {
            get {
                return this.userClassesField;
            }
            set {
                this.userClassesField = value;
            }
        }
        
        /// <remarks/>
        public string CSection {
            get {
                return this.cSectionField;
            }
            set {
                this.cSectionField = value;
            }
        }
        
        /// <remarks/>
        public string UserSection {
            get {
                return this.userSectionField;
            }
            set {
                this.userSectionField = value;
            }
        }
        
        /// <remarks/>
        public string CodeBaseAddress {
            get {
                return this.codeBaseAddressField;
            }
            set {
                this.codeBaseAddressField = value;
            }
        }
        
        /// <remarks/>
        public string XDataBaseAddress {
            get {
                return this.xDataBaseAddressField;
            }
            set {
                this.xDataBaseAddressField = value;
            }
        }
        
        /// <remarks/>
        public string PDataBaseAddress {
            get {
                return this.pDataBaseAddressField;
            }
            set {
                this.pDataBaseAddressField = value;
            }
        }
        
        /// <remarks/>
        public string BitBaseAddress {
            get {
                return this.bitBaseAddressField;
            }
            set {
                this.bitBaseAddressField = value;
            }
        }
        
        /// <remarks/>
        public string DataBaseAddress {
            get {
                return this.dataBaseAddressField;
            }
            set {
                this.dataBaseAddressField = value;
            }
        }
        
        /// <remarks/>
        public string IDataBaseAddress {
            get {
                return this.iDataBaseAddressField;
            }
            set {
                this.iDataBaseAddressField = value;
            }
        }
        
        /// <remarks/>
        public string Precede {
            get {
                return this.precedeField;
            }
            set {
                this.precedeField = value;
            }
        }
        
        /// <remarks/>
        public string Stack {
            get {
                return this.stackField;
            }
            set {
                this.stackField = value;
            }
        }
        
        /// <remarks/>
        public string CodeSegmentName {
            get {
                return this.codeSegmentNameField;
            }
            set {
                this.codeSegmentNameField = value;
            }
        }
        
        /// <remarks/>
        public string XDataSegmentName {
            get {
                return this.xDataSegmentNameField;
            }
            set {
                this.xDataSegmentNameField = value;
            }
        }

        /// <remarks/>
        public string BitSegmentName {
            get {
                return this.bitSegmentNameField;
            }
            set {
                this.bitSegmentNameField = value;
            }
        }

        /// <remarks/>
        public string DataSegmentName {
            get {
                return this.dataSegmentNameField;
            }
            set {
                this.dataSegmentNameField = value;
            }
        }

        /// <remarks/>
        public string IDataSegmentName {
            get {
                return this.iDataSegmentNameField;
            }
            set {
                this.iDataSegmentNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ProjectTargetTargetOptionTarget51 {
        
        private Target51Misc target51MiscField;
        
        private object itemField;
        
        private Ax51 ax51Field;
        
        private Lx51 lx51Field;
        
        /// <remarks/>
        public Target51Misc Target51Misc {
            get {
                return this.target51MiscField;
            }
            set {
                this.target51MiscField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        public Ax51 Ax51 {
            get {
                return this.ax51Field;
            }
            set {
                this.ax51Field = value;
            }
        }
        
        /// <remarks/>
        public Lx51 Lx51 {
            get {
                return this.lx51Field;
            }
            set {
                this.lx51Field = value;
            }
        }
    }
}

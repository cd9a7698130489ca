using System.Xml.Serialization;

namespace uVisonProjectGenerator.PROJ
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class TargetCommonOption
    {
        private string deviceField;

        private string vendorField;

        private string cpuField;

        private string flashUtilSpecField;

        private string startupFileField;

        private string flashDriverDllField;

        private string deviceIdField;

        private string registerFileField;

        private string memoryEnvField;

        private string cmpField;

        private string asmField;

        private string linkerField;

        private string oHStringField;

        private string infinionOptionDllField;

        private string sLE66CMiscField;

        private string sLE66AMiscField;

        private string sLE66LinkerMiscField;

        private byte useEnvField;

        private string binPathField;

        private string includePathField;

        private string libPathField;

        private string registerFilePathField;

        private string dBRegisterFilePathField;

        private TargetCommonOptionTargetStatus targetStatusField;

        private string outputDirectoryField;

        private string outputNameField;

        private string createExecutableField;

        private string createLibField;

        private string createHexFileField;

        private string debugInformationField;

        private string browseInformationField;

        private string listingPathField;

        private byte hexFormatSelectionField;

        private string merge32KField;

        private string createBatchFileField;

        private UserProgSettings beforeCompileField;

        private UserProgSettings beforeMakeField;

        private UserProgSettings afterMakeField;

        private string selectedForBatchBuildField;

        private string sVCSIdStringField;

        public string Device
        {
            get { return this.deviceField; }
            set { this.deviceField = value; }
        }

        public string Vendor
        {
            get { return this.vendorField; }
            set { this.vendorField = value; }
        }

        public string Cpu
        {
            get { return this.cpuField; }
            set { this.cpuField = value; }
        }

        public string FlashUtilSpec
        {
            get { return this.flashUtilSpecField; }
            set { this.flashUtilSpecField = value; }
        }

        public string StartupFile
        {
            get { return this.startupFileField; }
            set { this.startupFileField = value; }
        }

        public string FlashDriverDll
        {
            get { return this.flashDriverDllField; }
            set { this.flashDriverDllField = value; }
        }

        public string DeviceId
        {
            get { return this.deviceIdField; }
            set { this.deviceIdField = value; }
        }

        public string RegisterFile
        {
            get { return this.registerFileField; }
            set { this.registerFileField = value; }
        }

        public string MemoryEnv
        {
            get { return this.memoryEnvField; }
            set { this.memoryEnvField = value; }
        }

        public string Cmp
        {
            get { return this.cmpField; }
            set { this.cmpField = value; }
        }

        public string Asm
        {
            get { return this.asmField; }
            set { this.asmField = value; }
        }

        public string Linker
        {
            get { return this.linkerField; }
            set { this.linkerField = value; }
        }

        public string OHString
        {
            get { return this.oHStringField; }
            set { this.oHStringField = value; }
        }

        public string InfinionOptionDll
        {
            get { return this.infinionOptionDllField; }
            set { this.infinionOptionDllField = value; }
        }

        public string SLE66CMisc
        {
            get { return this.sLE66CMiscField; }
            set { this.sLE66CMiscField = value; }
        }

        public string SLE66AMisc
        {
            get { return this.sLE66AMiscField; }
            set { this.sLE66AMiscField = value; }
        }

        public string SLE66LinkerMisc
        {
            get { return this.sLE66LinkerMiscField; }
            set { this.sLE66LinkerMiscField = value; }
        }

        public byte UseEnv
        {
            get { return this.useEnvField; }
            set { this.useEnvField = value; }
        }

        public string BinPath
        {
            get { return this.binPathField; }
            set { this.binPathField = value; }
        }

        public string IncludePath
        {
            get { return this.includePathField; }
            set { this.includePathField = value; }
        }

        public string LibPath
        {
            get { return this.libPathField; }
            set { this.libPathField = value; }
        }

        public string RegisterFilePath
        {
            get { return this.registerFilePathField; }
            set { this.registerFilePathField = value; }
        }

        public string DBRegisterFilePath
        {
            get { return this.dBRegisterFilePathField; }
            set { this.dBRegisterFilePathField = value; }
        }

        public TargetCommonOptionTargetStatus TargetStatus
        {
            get { return this.targetStatusField; }
            set { this.targetStatusField = value; }
        }

        public string OutputDirectory
        {
            get { return this.outputDirectoryField; }
            set { this.outputDirectoryField = value; }
        }

        public string OutputName
        {
            get { return this.outputNameField; }
            set { this.outputNameField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string CreateExecutable
        {
            get { return this.createExecutableField; }
            set { this.createExecutableField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string CreateLib
        {
            get { return this.createLibField; }
            set { this.createLibField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string CreateHexFile
        {
            get { return this.createHexFileField; }
            set { this.createHexFileField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string DebugInformation
        {
            get { return this.debugInformationField; }
            set { this.debugInformationField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string BrowseInformation
        {
            get { return this.browseInformationField; }
            set { this.browseInformationField = value; }
        }

        public string ListingPath
        {
            get { return this.listingPathField; }
            set { this.listingPathField = value; }
        }

        public byte HexFormatSelection
        {
            get { return this.hexFormatSelectionField; }
            set { this.hexFormatSelectionField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string Merge32K
        {
            get { return this.merge32KField; }
            set { this.merge32KField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string CreateBatchFile
        {
            get { return this.createBatchFileField; }
            set { this.createBatchFileField = value; }
        }

        public UserProgSettings BeforeCompile
        {
            get { return this.beforeCompileField; }
            set { this.beforeCompileField = value; }
        }

        public UserProgSettings BeforeMake
        {
            get { return this.beforeMakeField; }
            set { this.beforeMakeField = value; }
        }

        public UserProgSettings AfterMake
        {
            get { return this.afterMakeField; }
            set { this.afterMakeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string SelectedForBatchBuild
        {
            get { return this.selectedForBatchBuildField; }
            set { this.selectedForBatchBuildField = value; }
        }

        public string SVCSIdString
        {
            get { return this.sVCSIdStringField; }
            set { this.sVCSIdStringField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class TargetCommonOptionTargetStatus
    {
        private string errorField;

        private string exitCodeStopField;

        private string buttonStopField;

        private string notGeneratedField;

        private string invalidFlashField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string Error
        {
            get { return this.errorField; }
            set { this.errorField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string ExitCodeStop
        {
            get { return this.exitCodeStopField; }
            set { this.exitCodeStopField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string ButtonStop
        {
            get { return this.buttonStopField; }
            set { this.buttonStopField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string NotGenerated
        {
            get { return this.notGeneratedField; }
            set { this.notGeneratedField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string InvalidFlash
        {
            get { return this.invalidFlashField; }
            set { this.invalidFlashField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VariousControlsType
    {
        private string miscControlsField;

        private string defineField;

        private string undefineField;

        private string includePathField;

        public string MiscControls
        {
            get { return this.miscControlsField; }
            set { this.miscControlsField = value; }
        }

        public string Define
        {
            get { return this.defineField; }
            set { this.defineField = value; }
        }

        public string Undefine
        {
            get { return this.undefineField; }
            set { this.undefineField = value; }
        }

        public string IncludePath
        {
            get { return this.includePathField; }
            set { this.includePathField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MemoryRange
    {
        private byte typeField;

        private string startAddressField;

        private string sizeField;

        public byte Type
        {
            get { return this.typeField; }
            set { this.typeField = value; }
        }

        public string StartAddress
        {
            get { return this.startAddressField; }
            set { this.startAddressField = value; }
        }

        public string Size
        {
            get { return this.sizeField; }
            set { this.sizeField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserProgSettings
    {
        private string runUserProg1Field;

        private string runUserProg2Field;

        private string userProg1NameField;

        private string userProg2NameField;

        private string userProg1Dos16ModeField;

        private string userProg2Dos16ModeField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string RunUserProg1
        {
            get { return this.runUserProg1Field; }
            set { this.runUserProg1Field = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string RunUserProg2
        {
            get { return this.runUserProg2Field; }
            set { this.runUserProg2Field = value; }
        }

        public string UserProg1Name
        {
            get { return this.userProg1NameField; }
            set { this.userProg1NameField = value; }
        }

        public string UserProg2Name
        {
            get { return this.userProg2NameField; }
            set { this.userProg2NameField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string UserProg1Dos16Mode
        {
            get { return this.userProg1Dos16ModeField; }
            set { this.userProg1Dos16ModeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string UserProg2Dos16Mode
        {
            get { return this.userProg2Dos16ModeField; }
            set { this.userProg2Dos16ModeField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class CommonProperty
    {

        private byte useCPPCompilerField;

        private object rVCTCodeConstField;

        private object rVCTZIField;

        private object rVCTOtherDataField;

        private byte moduleSelectionField;

        private byte includeInBuildField;

        private byte alwaysBuildField;

        private byte generateAssemblyFileField;

        private byte assembleAssemblyFileField;

        private byte publicsOnlyField;

        private object stopOnExitCodeField;

        private object customArgumentField;

        private object includeLibraryModulesField;

        private ushort bankNoField;

        private bool bankNoFieldSpecified;

        public byte UseCPPCompiler
        {
            get { return this.useCPPCompilerField; }
            set { this.useCPPCompilerField = value; }
        }

        public object RVCTCodeConst
        {
            get { return this.rVCTCodeConstField; }
            set { this.rVCTCodeConstField = value; }
        }

        public object RVCTZI
        {
            get { return this.rVCTZIField; }
            set { this.rVCTZIField = value; }
        }

        public object RVCTOtherData
        {
            get { return this.rVCTOtherDataField; }
            set { this.rVCTOtherDataField = value; }
        }

        public byte ModuleSelection
        {
            get { return this.moduleSelectionField; }
            set { this.moduleSelectionField = value; }
        }

        public byte IncludeInBuild
        {
            get { return this.includeInBuildField; }
            set { this.includeInBuildField = value; }
        }

        public byte AlwaysBuild
        {
            get { return this.alwaysBuildField; }
            set { this.alwaysBuildField = value; }
        }

        public byte GenerateAssemblyFile
        {
            get { return this.generateAssemblyFileField; }
            set { this.generateAssemblyFileField = value; }
        }

        public byte AssembleAssemblyFile
        {
            get { return this.assembleAssemblyFileField; }
            set { this.assembleAssemblyFileField = value; }
        }

        public byte PublicsOnly
        {
            get { return this.publicsOnlyField; }
            set { this.publicsOnlyField = value; }
        }

        public object StopOnExitCode
        {
            get { return this.stopOnExitCodeField; }
            set { this.stopOnExitCodeField = value; }
        }

        public object CustomArgument
        {
            get { return this.customArgumentField; }
            set { this.customArgumentField = value; }
        }

        public object IncludeLibraryModules
        {
            get { return this.includeLibraryModulesField; }
            set { this.includeLibraryModulesField = value; }
        }

        public ushort BankNo
        {
            get { return this.bankNoField; }
            set { this.bankNoField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BankNoSpecified
        {
            get { return this.bankNoFieldSpecified; }
            set { this.bankNoFieldSpecified = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class DllOption
    {
        private string simDllNameField;

        private string simDllArgumentsField;

        private string simDlgDllField;

        private string simDlgDllArgumentsField;

        private string targetDllNameField;

        private string targetDllArgumentsField;

        private string targetDlgDllField;

        private string targetDlgDllArgumentsField;

        public string SimDllName
        {
            get { return this.simDllNameField; }
            set { this.simDllNameField = value; }
        }

        public string SimDllArguments
        {
            get { return this.simDllArgumentsField; }
            set { this.simDllArgumentsField = value; }
        }

        public string SimDlgDll
        {
            get { return this.simDlgDllField; }
            set { this.simDlgDllField = value; }
        }

        public string SimDlgDllArguments
        {
            get { return this.simDlgDllArgumentsField; }
            set { this.simDlgDllArgumentsField = value; }
        }

        public string TargetDllName
        {
            get { return this.targetDllNameField; }
            set { this.targetDllNameField = value; }
        }

        public string TargetDllArguments
        {
            get { return this.targetDllArgumentsField; }
            set { this.targetDllArgumentsField = value; }
        }

        public string TargetDlgDll
        {
            get { return this.targetDlgDllField; }
            set { this.targetDlgDllField = value; }
        }

        public string TargetDlgDllArguments
        {
            get { return this.targetDlgDllArgumentsField; }
            set { this.targetDlgDllArgumentsField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class DebugOption
    {

        private DebugOptionSimulator simulatorField;

        private DebugOptionTarget targetField;

        private string runDebugAfterBuildField;

        private string targetSelectionField;

        private DebugOptionSimDlls simDllsField;

        private DebugOptionTargetDlls targetDllsField;

        public DebugOptionSimulator Simulator
        {
            get { return this.simulatorField; }
            set { this.simulatorField = value; }
        }

        public DebugOptionTarget Target
        {
            get { return this.targetField; }
            set { this.targetField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string RunDebugAfterBuild
        {
            get { return this.runDebugAfterBuildField; }
            set { this.runDebugAfterBuildField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string TargetSelection
        {
            get { return this.targetSelectionField; }
            set { this.targetSelectionField = value; }
        }

        public DebugOptionSimDlls SimDlls
        {
            get { return this.simDllsField; }
            set { this.simDllsField = value; }
        }

        public DebugOptionTargetDlls TargetDlls
        {
            get { return this.targetDllsField; }
            set { this.targetDllsField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class DebugOptionSimulator
    {
        private string useSimulatorField;

        private string loadApplicationAtStartupField;

        private string runToMainField;

        private string restoreBreakpointsField;

        private string restoreWatchpointsField;

        private string restoreMemoryDisplayField;

        private string restoreFunctionsField;

        private string restoreToolboxField;

        private string limitSpeedToRealTimeField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string UseSimulator
        {
            get { return this.useSimulatorField; }
            set { this.useSimulatorField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string LoadApplicationAtStartup
        {
            get { return this.loadApplicationAtStartupField; }
            set { this.loadApplicationAtStartupField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string RunToMain
        {
            get { return this.runToMainField; }
            set { this.runToMainField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string RestoreBreakpoints
        {
            get { return this.restoreBreakpointsField; }
            set { this.restoreBreakpointsField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string RestoreWatchpoints
        {
            get { return this.restoreWatchpointsField; }
            set { this.restoreWatchpointsField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string RestoreMemoryDisplay
        {
            get { return this.restoreMemoryDisplayField; }
            set { this.restoreMemoryDisplayField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string RestoreFunctions
        {
            get { return this.restoreFunctionsField; }
            set { this.restoreFunctionsField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string RestoreToolbox
        {
            get { return this.restoreToolboxField; }
            set { this.restoreToolboxField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string LimitSpeedToRealTime
        {
            get { return this.limitSpeedToRealTimeField; }
            set { this.limitSpeedToRealTimeField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class DebugOptionTarget
    {
        private string useTargetField;

        private string loadApplicationAtStartupField;

        private string runToMainField;

        private string restoreBreakpointsField;

        private string restoreWatchpointsField;

        private string restoreMemoryDisplayField;

        private string restoreFunctionsField;

        private string restoreToolboxField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string UseTarget
        {
            get { return this.useTargetField; }
            set { this.useTargetField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string LoadApplicationAtStartup
        {
            get { return this.loadApplicationAtStartupField; }
            set { this.loadApplicationAtStartupField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string RunToMain
        {
            get { return this.runToMainField; }
            set { this.runToMainField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string RestoreBreakpoints
        {
            get { return this.restoreBreakpointsField; }
            set { this.restoreBreakpointsField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string RestoreWatchpoints
        {
            get { return this.restoreWatchpointsField; }
            set { this.restoreWatchpointsField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string RestoreMemoryDisplay
        {
            get { return this.restoreMemoryDisplayField; }
            set { this.restoreMemoryDisplayField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string RestoreFunctions
        {
            get { return this.restoreFunctionsField; }
            set { this.restoreFunctionsField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string RestoreToolbox
        {
            get { return this.restoreToolboxField; }
            set { this.restoreToolboxField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class DebugOptionSimDlls
    {
        private string cpuDllField;

        private string cpuDllArgumentsField;

        private string peripheralDllField;

        private string peripheralDllArgumentsField;

        private string initializationFileField;

        public string CpuDll
        {
            get { return this.cpuDllField; }
            set { this.cpuDllField = value; }
        }

        public string CpuDllArguments
        {
            get { return this.cpuDllArgumentsField; }
            set { this.cpuDllArgumentsField = value; }
        }

        public string PeripheralDll
        {
            get { return this.peripheralDllField; }
            set { this.peripheralDllField = value; }
        }

        public string PeripheralDllArguments
        {
            get { return this.peripheralDllArgumentsField; }
            set { this.peripheralDllArgumentsField = value; }
        }

        public string InitializationFile
        {
            get { return this.initializationFileField; }
            set { this.initializationFileField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class DebugOptionTargetDlls
    {
        private string cpuDllField;

        private string cpuDllArgumentsField;

        private string peripheralDllField;

        private string peripheralDllArgumentsField;

        private string initializationFileField;

        private string driverField;

        public string CpuDll
        {
            get { return this.cpuDllField; }
            set { this.cpuDllField = value; }
        }

        public string CpuDllArguments
        {
            get { return this.cpuDllArgumentsField; }
            set { this.cpuDllArgumentsField = value; }
        }

        public string PeripheralDll
        {
            get { return this.peripheralDllField; }
            set { this.peripheralDllField = value; }
        }

        public string PeripheralDllArguments
        {
            get { return this.peripheralDllArgumentsField; }
            set { this.peripheralDllArgumentsField = value; }
        }

        public string InitializationFile
        {
            get { return this.initializationFileField; }
            set { this.initializationFileField = value; }
        }

        public string Driver
        {
            get { return this.driverField; }
            set { this.driverField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class Utilities
    {
        private UtilitiesFlash1 flash1Field;

        private object flash2Field;

        private object flash3Field;

        private object flash4Field;

        public UtilitiesFlash1 Flash1
        {
            get { return this.flash1Field; }
            set { this.flash1Field = value; }
        }

        public object Flash2
        {
            get { return this.flash2Field; }
            set { this.flash2Field = value; }
        }

        public object Flash3
        {
            get { return this.flash3Field; }
            set { this.flash3Field = value; }
        }

        public object Flash4
        {
            get { return this.flash4Field; }
            set { this.flash4Field = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class UtilitiesFlash1
    {
        private string useTargetDllField;

        private string useExternalToolField;

        private string runIndependentField;

        private string updateFlashBeforeDebuggingField;

        private string capabilityField;

        private string driverSelectionField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string UseTargetDll
        {
            get { return this.useTargetDllField; }
            set { this.useTargetDllField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string UseExternalTool
        {
            get { return this.useExternalToolField; }
            set { this.useExternalToolField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string RunIndependent
        {
            get { return this.runIndependentField; }
            set { this.runIndependentField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string UpdateFlashBeforeDebugging
        {
            get { return this.updateFlashBeforeDebuggingField; }
            set { this.updateFlashBeforeDebuggingField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string Capability
        {
            get { return this.capabilityField; }
            set { this.capabilityField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string DriverSelection
        {
            get { return this.driverSelectionField; }
            set { this.driverSelectionField = value; }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class ProjectTargetTargetOptionTarget166
    {
        private Target166Misc target166MiscField;

        private C166 c166Field;

        private Ec166 ec166Field;

        private A166 a166Field;

        private L166 l166Field;

        public Target166Misc Target166Misc
        {
            get { return this.target166MiscField; }
            set { this.target166MiscField = value; }
        }

        public C166 C166
        {
            get { return this.c166Field; }
            set { this.c166Field = value; }
        }

        public Ec166 Ec166
        {
            get { return this.ec166Field; }
            set { this.ec166Field = value; }
        }

        public A166 A166
        {
            get { return this.a166Field; }
            set { this.a166Field = value; }
        }

        public L166 L166
        {
            get { return this.l166Field; }
            set { this.l166Field = value; }
        }
    }
}

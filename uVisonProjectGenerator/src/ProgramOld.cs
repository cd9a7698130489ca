/*
 * Generates a Keil uVision project file (.uvproj) from a folder of earlier build outputs, with one
 * build target per region. Main111 parses the command-line flags and scans the subfolders of the
 * -s folder. For each region it keeps a FileList built from one folder's "list" and "Rels"
 * subfolders. GenerateProj then builds a PROJ.Project object with one ProjectTarget per region and
 * serializes it to XML. Each target gets compiler and assembler defines read from the listing
 * files and linker CLASSES and SEGMENTS text read from a single map file. It then patches the XML
 * header lines and writes the result into the -t folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using uVisonProjectGenerator.PROJ;
using uVisonProjectGenerator.Util;

namespace uVisonProjectGenerator
{
    /// <summary>
    /// Holds only static members, so nothing is shared between calls except the constant tags
    /// below, and no instance is ever created.
    /// </summary>
    class ProgramOld
    {
        /// <summary>
        /// Text removed from a folder's region remainder when -d is given, so a devmode folder
        /// reduces to the same region name as its plain folder.
        /// </summary>
        private const string devModeSuffix = "devmode";
        /// <summary>
        /// Text removed from the region remainder when -d2 is given; it runs after the -d removal
        /// when both flags are present.
        /// </summary>
        private const string devMode2Suffix = "starter_devmode";
        /// <summary>
        /// Extension appended to the project name when the output file path is built in
        /// GenerateProj.
        /// </summary>
        private const string projExtention = ".uvproj";
        //build file list
        //A51
        private const string A51_HEADER = "AX51 MACRO ASSEMBLER";
        /// <summary>
        /// The A51 tags mark where the define list starts and ends in an assembler listing. Which
        /// start tag is used is decided in ReadA51Defines, where "DF(" wins if both occur.
        /// </summary>
        private const string A51_DEFINE_SHORT_START_TAG = "DF(";
        private const string A51_DEFINE_LONG_START_TAG = "DEFINE(";
        private const string A51_DEFINE_END_TAG = ")";
        //C51
        private const string C51_HEADER = "C51 COMPILER";        
        /// <summary>
        /// Same tags as the A51 set, applied by ReadC51Defines to listings whose first line starts
        /// with C51_HEADER.
        /// </summary>
        private const string C51_DEFINE_LONG_START_TAG = "DEFINE(";
        private const string C51_DEFINE_SHORT_START_TAG = "DF(";
        private const string C51_DEFINE_END_TAG = ")";
        //LX51
        private const string LX51_HEADER = "LX51 LINKER/LOCATER";
        /// <summary>
        /// The CLASSES section runs from "CLASSES (" up to ") SEGMENTS", and the end tag is not
        /// part of the returned text.
        /// </summary>
        private const string LX51_CLASSES_START_TAG = "CLASSES (";
        private const string LX51_CLASSES_END_TAG = ") SEGMENTS";
        /// <summary>
        /// The SEGMENTS section ends at the first "))". ReadSegments keeps the first of those two
        /// parentheses so the last nested group stays balanced.
        /// </summary>
        private const string LX51_SEGMENTS_START_TAG = "SEGMENTS (";
        private const string LX51_SEGMENTS_END_TAG = "))";

        /// <summary>
        /// -s <build source> -p <Prod_id> -m <module_type> -t <target_dir> -d(optional) -d2(optional)
        /// </summary>
        /// <param name="args"></param>
        static void Main111(string[] args)
        {
            // Region names are matched exactly, so a folder remainder must equal one of these
            // strings to become a target; order here has no effect on target order.
            List<string> defaultFreqs = new List<string>();
            defaultFreqs.Add("ANZ");
            defaultFreqs.Add("EU");
            defaultFreqs.Add("HK");
            defaultFreqs.Add("IN");
            defaultFreqs.Add("JP");
            defaultFreqs.Add("JP_DK");
            defaultFreqs.Add("MY");
            defaultFreqs.Add("US");
            // Keyed by region name; every region added to usedFrequencies also gets an entry here,
            // which GenerateProj relies on when it indexes by region.
            Dictionary<string, FileList> FilesByFreq = new Dictionary<string, FileList>();
            // Flags map to their value text, or to null when a flag has no value, for example
            // "-d".
            Dictionary<string, string> argumentInputs = ProcessCommandLine(args);
            // Usage only prints a line; execution continues, and with no arguments the
            // required-flag check below fails, so nothing is generated.
            if (argumentInputs.Count == 0)
                Usage();

            // All four of -s, -p, -m and -t must be present; if any is missing the method ends
            // silently without output.
            if (argumentInputs.ContainsKey("-s") && argumentInputs.ContainsKey("-p") && argumentInputs.ContainsKey("-m") && argumentInputs.ContainsKey("-t"))
            {
                string prodName = argumentInputs["-p"];
                string moduleType = argumentInputs["-m"];
                List<string> usedFrequencies = new List<string>();
                // Only direct subfolders of the source folder are examined, and their order
                // decides the order of targets in the project.
                string[] directories = Directory.GetDirectories(argumentInputs["-s"]);
                foreach (string dir in directories)
                {
                    // GetFileNameWithoutExtension takes the last path segment and drops anything
                    // after its last dot, so folder names are expected to contain no dot.
                    string dirName = Path.GetFileNameWithoutExtension(dir);
                    // Both names only need to appear somewhere in the folder name. The Replace
                    // below removes just the exact "prod_module_" text, so a folder matching in
                    // another form keeps extra text and fails the region lookup.
                    if (dirName.Contains(prodName) && dirName.Contains(moduleType))
                    {
                        // Example: -p PROD -m SLAVE with folder "PROD_SLAVE_EU" leaves "EU", which
                        // is in defaultFreqs and becomes a target.
                        string right = dirName.Replace(prodName + "_" + moduleType + "_", "");
                        // The unmodified remainder is kept so the check below can tell whether a
                        // devmode suffix was removed from this folder.
                        string plainRight = right;
                        if (argumentInputs.ContainsKey("-d"))
                            right = right.Replace(devModeSuffix, "");
                        if (argumentInputs.ContainsKey("-d2"))
                            right = right.Replace(devMode2Suffix, "");

                        // Exact match against the list, so "JP_DK" and "JP" are distinct regions
                        // and any other remainder is ignored.
                        // When a plain folder and its devmode folder reduce to the same region (-d or
                        // -d2 given), the devmode folder is taken, whichever comes first. Both
                        // the "list" and "Rels" subfolders must exist, or GetFiles throws.
                        if (defaultFreqs.Contains(right) && (right != plainRight || !FilesByFreq.ContainsKey(right)))
                        {
                            // Later entries overwrite earlier ones for the same region, which is
                            // how a devmode folder replaces a plain one.
                            FilesByFreq[right] = new FileList(right, dir, Directory.GetFiles(dir + @"\list"), Directory.GetFiles(dir + @"\Rels"));
                            // The guard keeps each region once in the target list even when its
                            // folder entry is replaced.
                            if (!usedFrequencies.Contains(right))
                                usedFrequencies.Add(right);
                        }
                    }
                }

                // The -d and -d2 flags are passed only as presence booleans; any value given after
                // them is ignored.
                GenerateProj(prodName, moduleType, usedFrequencies, FilesByFreq, argumentInputs.ContainsKey("-d"),argumentInputs.ContainsKey("-d2"),argumentInputs["-t"]);
            }
        }

        /// <summary>
        /// Builds the whole project in memory and writes it in one call. If targetDir does not
        /// exist nothing is created and no error is reported.
        /// </summary>
        private static void GenerateProj(string prodName, string moduleType, List<string> usedFrequencies, Dictionary<string, FileList> files, bool useDevmode, bool useDevmode2, string targetDir)
        {
            
            if (Directory.Exists(targetDir))
            {
                // Defines whose text contains any entry of this list are dropped from both the C51
                // and A51 define lists; see ExistsInIndDefines.
                List<string> indDefines = new List<string>();
                indDefines.Add("MODULENAME");

                // Only -d adds "_devmode" to the file name; with -d2 alone the name is the plain
                // "prod_module", for example "PROD_SLAVE.uvproj".
                string projName = prodName + "_" + moduleType;
                if (useDevmode)
                    projName = projName + "_devmode";

                PROJ.Project proj = new PROJ.Project();
                proj.SchemaVersion = "1.0";
                proj.Header = "### uVision Project, (C) Keil Software";
                // One target slot per region, filled by index below. With no matching regions the
                // array is empty and a project with no targets is still written.
                proj.Targets = new ProjectTarget[usedFrequencies.Count];

                for (int i = 0; i < usedFrequencies.Count; i++)
                {
                    PROJ.ProjectTarget pt = new ProjectTarget();
                    // The target name is the region string, so targets appear as "EU", "US" and so
                    // on in the generated project.
                    pt.TargetName = usedFrequencies[i];
                    pt.ToolsetNumber = "0x0";
                    pt.ToolsetName = "MCS-51";

                    //The below code is lengthened for easier understanding and code readability.

                    PROJ.ProjectTargetTargetOption pttOption = new ProjectTargetTargetOption();

                    PROJ.TargetCommonOption tco = new TargetCommonOption();
                    tco.Device = "ZW0301";
                    tco.Vendor = "Zensys";
                    tco.Cpu = "IRAM(0-0x7F) XRAM(0-0x7FF) IROM(0-0x7FFF) CLOCK(32000000)";
                    tco.FlashUtilSpec = "";
                    tco.StartupFile = @"""LIB\STARTUP.A51"" (""Standard 8051 Startup Code"")";
                    tco.FlashDriverDll = "";
                    tco.DeviceId = "4478";
                    tco.RegisterFile = @"ZW0301.H";
                    tco.MemoryEnv = "";
                    tco.Cmp = "";
                    tco.Asm = "";
                    tco.Linker = "";
                    tco.OHString = "";

                    tco.InfinionOptionDll = "";
                    tco.SLE66CMisc = "";
                    tco.SLE66AMisc = "";
                    tco.SLE66LinkerMisc = "";
                    tco.UseEnv = 0;
                    tco.BinPath = @"C:\Keil\C51\BIN\";
                    tco.IncludePath = "";
                    tco.LibPath = "";
                    tco.RegisterFilePath = @"???zensys\";
                    tco.DBRegisterFilePath = @"???zensys\";

                    PROJ.TargetCommonOptionTargetStatus status = new TargetCommonOptionTargetStatus();
                    status.Error = "0";
                    status.ExitCodeStop = "0";
                    status.ButtonStop = "0";
                    status.NotGenerated = "0";
                    status.InvalidFlash = "1";

                    tco.TargetStatus = status;

                    // Output and listing paths are built from product, module and region. Example:
                    // PROD, slave, EU gives "\build_prj\PROD_slave_EU\Rels\" and the output name
                    // "PROD_slave_EU.aof".
                    tco.OutputDirectory = string.Format(@"\build_prj\{0}_{1}_{2}\Rels\", prodName, moduleType, usedFrequencies[i]);
                    tco.OutputName = String.Format("{0}_{1}_{2}.aof", prodName, moduleType, usedFrequencies[i]);
                    tco.CreateExecutable = "1";
                    tco.CreateLib = "0";
                    tco.CreateHexFile = "1";
                    tco.DebugInformation = "1";
                    tco.BrowseInformation = "1";
                    tco.ListingPath = string.Format(@"\build_prj\{0}_{1}_{2}\list\", prodName, moduleType, usedFrequencies[i]);
                    tco.HexFormatSelection = 0;
                    tco.Merge32K = "0";
                    tco.CreateBatchFile = "0";

                    PROJ.UserProgSettings beforeCompile, beforeMake, afterMake;
                    beforeCompile = new UserProgSettings();
                    beforeCompile.RunUserProg1 = "0";
                    beforeCompile.RunUserProg2 = "0";
                    beforeCompile.UserProg1Name = "";
                    beforeCompile.UserProg2Name = "";
                    beforeCompile.UserProg1Dos16Mode = "0";
                    beforeCompile.UserProg2Dos16Mode = "0";
                    tco.BeforeCompile = beforeCompile;

                    beforeMake = new UserProgSettings();
                    beforeMake.RunUserProg1 = "0";
                    beforeMake.RunUserProg2 = "0";
                    beforeMake.UserProg1Name = "";
                    beforeMake.UserProg2Name = "";
                    beforeMake.UserProg1Dos16Mode = "0";
                    beforeMake.UserProg2Dos16Mode = "0";
                    tco.BeforeMake = beforeMake;

                    afterMake = new UserProgSettings();
                    afterMake.RunUserProg1 = "1";
                    afterMake.RunUserProg2 = "0";
                    // string.Format only treats braces specially, so "%%" is written as two
                    // percent signs. Example: module "slave", product PROD, region EU gives "...
                    // MakePatch.bat SLAVE APP PROD_slave_EU".
                    afterMake.UserProg1Name = string.Format(@"cmd /c %%TOOLSDIR%%\uVisionProjectGenerator\MakePatch.bat {0} APP {1}_{2}_{3}", moduleType.ToUpper(),prodName,moduleType,usedFrequencies[i]);
                    afterMake.UserProg2Name = "";
                    afterMake.UserProg1Dos16Mode = "0";
                    afterMake.UserProg2Dos16Mode = "0";
                    tco.AfterMake = afterMake;

                    tco.SelectedForBatchBuild = "1";
                    tco.SVCSIdString = "";

                    pttOption.TargetCommonOption = tco;

                    PROJ.CommonProperty cp = new CommonProperty();
                    cp.UseCPPCompiler = 0;
                    cp.RVCTCodeConst = "0";
                    cp.RVCTZI = "0";
                    cp.RVCTOtherData = "0";
                    cp.ModuleSelection = 0;
                    cp.IncludeInBuild = 1;
                    cp.AlwaysBuild = 0;
                    cp.GenerateAssemblyFile = 0;
                    cp.AssembleAssemblyFile = 0;
                    cp.PublicsOnly = 0;
                    cp.StopOnExitCode = "3";
                    cp.CustomArgument = "";
                    cp.IncludeLibraryModules = "";
                    // The value 65535 is the largest value of an unsigned 16-bit number.
                    cp.BankNo = 65535;

                    pttOption.CommonProperty = cp;

                    PROJ.DllOption dllOption = new DllOption();
                    dllOption.SimDllName = "";
                    dllOption.SimDllArguments = "";
                    dllOption.SimDlgDll = "";
                    dllOption.SimDlgDllArguments = "";
                    dllOption.TargetDllName = "";
                    dllOption.TargetDllArguments = "";
                    dllOption.TargetDlgDll = "";
                    dllOption.TargetDlgDllArguments = "";
                    pttOption.DllOption = dllOption;
                    
                    PROJ.DebugOption debugOption = new DebugOption();
                    DebugOptionSimulator dosTr = new DebugOptionSimulator();
                    dosTr.UseSimulator = "1";
                    dosTr.LoadApplicationAtStartup = "1";
                    dosTr.RunToMain = "1";
                    dosTr.RestoreBreakpoints = "1";
                    dosTr.RestoreWatchpoints = "1";
                    dosTr.RestoreMemoryDisplay = "1";
                    dosTr.RestoreFunctions = "1";
                    dosTr.RestoreToolbox = "1";
                    dosTr.LimitSpeedToRealTime = "0";

                    debugOption.Simulator = dosTr;
                    DebugOptionTarget dotTr = new DebugOptionTarget();
                    dotTr.UseTarget = "0";
                    dotTr.LoadApplicationAtStartup = "1";
                    dotTr.RunToMain = "0";
                    dotTr.RestoreBreakpoints = "1";
                    dotTr.RestoreWatchpoints = "1";
                    dotTr.RestoreMemoryDisplay = "1";
                    dotTr.RestoreFunctions = "0";
                    dotTr.RestoreToolbox = "1";
                    debugOption.Target = dotTr;
                    debugOption.RunDebugAfterBuild = "0";
                    debugOption.TargetSelection = "-1";

                    debugOption.SimDlls = new DebugOptionSimDlls();
                    debugOption.TargetDlls = new DebugOptionTargetDlls();
                    pttOption.DebugOption = debugOption;
                    pttOption.Utilities = new Utilities();

                    // The 8051 options are built from four parts (target misc, C51 compiler,
                    // assembler, linker) before being attached to pttOption.Item.
                    ProjectTargetTargetOptionTarget51 pttot51 = new ProjectTargetTargetOptionTarget51();
                    Target51Misc t51Misc = new Target51Misc();
                    t51Misc.MemoryModel = 2;
                    t51Misc.RTOS = 0;
                    t51Misc.RomSize = 2;
                    // UInt64.MinValue is zero, so both hold values are written as 0.
                    t51Misc.DataHold = UInt64.MinValue;
                    t51Misc.XDataHold = UInt64.MinValue;
                    t51Misc.UseOnchipRom = "0";
                    t51Misc.UseOnchipArithmetic = "0";
                    t51Misc.UseMultipleDPTR = "0";
                    t51Misc.UseOnchipXram = "0";
                    t51Misc.HadIRAM = "1";
                    t51Misc.HadXRAM = "1";
                    t51Misc.HadIROM = "1";
                    t51Misc.Moda2 = "0";
                    t51Misc.Moddp2 = "0";
                    t51Misc.Modp2 = "0";
                    t51Misc.Mod517dp = "0";
                    t51Misc.Mod517au = "0";
                    t51Misc.Mode2 = "0";
                    t51Misc.useCB = "0";
                    t51Misc.useXB = "0";
                    t51Misc.useL251 = "1";
                    t51Misc.useA251 = "0";
                    t51Misc.Mx51 = "0";
                    t51Misc.ModC812 = "0";
                    t51Misc.ModCont = "0";
                    t51Misc.Lp51 = "0";
                    t51Misc.useXBS = "0";
                    t51Misc.ModDA = "0";
                    t51Misc.ModAB2 = "0";
                    t51Misc.Mx51P = "0";
                    t51Misc.hadXRAM2 = "0";
                    t51Misc.uocXram2 = "0";
                    t51Misc.ModC2 = "0";
                    t51Misc.ModH2 = "0";
                    t51Misc.Mdu_R515 = "0";
                    t51Misc.Mdu_F120 = "0";
                    t51Misc.Psoc = "0";
                    t51Misc.hadIROM2 = "0";
                    t51Misc.ModSmx2 = "0";
                    t51Misc.cBanks = 0;
                    t51Misc.xBanks = 0;

                    Target51MiscOnChipMemories memories = new Target51MiscOnChipMemories();
                    // A single MemoryRange object is assigned to all twelve memory slots below, so
                    // a change to range after this point appears in every slot.
                    PROJ.MemoryRange range = new MemoryRange();
                    range.Type = 0;
                    range.StartAddress = "0x0";
                    range.Size = "0xffff";

                    memories.RCB = range; memories.RXB = range; memories.Ocm1 = range;
                    memories.Ocm2 = range; memories.Ocm3 = range; memories.Ocr1 = range; memories.Ocr2 = range; memories.Ocr3 = range;
                    memories.IRO = range; memories.IRA = range; memories.XRA512 = range; memories.IROM512 = range;

                    t51Misc.OnChipMemories = memories;
                    pttot51.Target51Misc = t51Misc;

                    PROJ.C51 c51compiler = new C51();
                    c51compiler.RegisterColoring = "0";
                    c51compiler.VariablesInOrder = "0";
                    c51compiler.IntegerPromotion = "0";
                    c51compiler.uAregs = "0";
                    c51compiler.UseInterruptVector = "1";
                    c51compiler.Fuzzy = "2";
                    c51compiler.Optimize = "12";
                    c51compiler.WarningLevel = "1";
                    c51compiler.SizeSpeed = "0";
                    c51compiler.ObjectExtend = "1";
                    c51compiler.ACallAJmp = "1";
                    c51compiler.InterruptVectorAddress = 0;

                    PROJ.VariousControlsType c51vct = new VariousControlsType();

                    c51vct.MiscControls = "DB OE NOCO SB LC CD";
                    // The define list comes from this region's listing files; when none could be
                    // read the result is null and the Define field is left null.
                    c51vct.Define = ProcessC51LstFiles(files[usedFrequencies[i]].LstFiles, indDefines);
                    c51vct.Undefine = "";
                    c51vct.IncludePath = @"..\..\Z-Wave\IO_Defines;..\..\Z-Wave\include;..\Util_Func";
                    c51compiler.VariousControls = c51vct;
                    pttot51.Item = c51compiler;

                    PROJ.Ax51 asm = new PROJ.Ax51();
                    asm.UseMpl = "0";
                    asm.UseStandard = "1";
                    asm.UseCase = "0";
                    asm.UseMod51 = "0";
                    PROJ.VariousControlsType asmvct = new VariousControlsType();
                    // When no A51 defines are found the method returns null, and string
                    // concatenation treats it as empty, giving "NORB DF()".
                    asmvct.MiscControls = "NORB DF(" + ProcessA51LstFiles(files[usedFrequencies[i]].LstFiles, indDefines) + ")";
                    asmvct.Define = "";
                    asmvct.Undefine = "";
                    asmvct.IncludePath = @"..\..\Z-Wave\IO_Defines;..\..\Z-Wave\include;..\Util_Func";
                    asm.VariousControls = asmvct;
                    pttot51.Ax51 = asm;

                    PROJ.Lx51 lx51;
                    lx51 = new PROJ.Lx51();
                    lx51.useFile = "0";
                    lx51.linkonly = "0";
                    lx51.UseMemoryFromTarget = "1";
                    lx51.CaseSensitiveSymbols = "0";
                    lx51.WarningLevel = "2";
                    lx51.DataOverlaying = "1";
                    lx51.OverlayString = "";
                    lx51.MiscControls = "NOOVERLAY";
                    lx51.DisableWarningNumbers = "13,16,25,47";
                    lx51.LinkerCmdFile = "";
                    lx51.Assign = "";
                    lx51.ReserveString = "";
                    lx51.CClasses = "";
                    // Classes and segments come from the same map file list; either is null unless
                    // there is exactly one map file and it contains the section.
                    lx51.UserClasses = GetClasses(files[usedFrequencies[i]].MapFiles);
                    lx51.CSection = "";
                    lx51.UserSection = GetSegment(files[usedFrequencies[i]].MapFiles);
                    lx51.CodeBaseAddress = "";
                    lx51.XDataBaseAddress = "";
                    lx51.PDataBaseAddress = "";
                    lx51.BitBaseAddress = "";
                    lx51.DataBaseAddress = "";
                    lx51.IDataBaseAddress = "";
                    lx51.Precede = "";
                    lx51.Stack = "";
                    lx51.CodeSegmentName = "";
                    lx51.XDataSegmentName = "";
                    lx51.BitSegmentName = "";
                    lx51.DataSegmentName = "";
                    lx51.IDataSegmentName = "";

                    pttot51.Lx51 = lx51;
                    pttOption.Item = pttot51;

                    pt.TargetOption = pttOption;

                    // Only the first group has files (two fixed entries); the "Z-Wave Lib" and
                    // "Z-Wave Inc" groups are created with their Files left unset.
                    ProjectTargetGroup fileGroup = new ProjectTargetGroup();
                    fileGroup.GroupName = "Appl Source Code";
                    ProjectTargetGroupFile fileGroupFile1 = new ProjectTargetGroupFile();
                    fileGroupFile1.FileName = @"dev_ctrl_if.h";
                    fileGroupFile1.FileType = FileType.H;
                    fileGroupFile1.FilePath = @".\dev_ctrl_if.h";
                    ProjectTargetGroupFile fileGroupFile2 = new ProjectTargetGroupFile();
                    fileGroupFile2.FileName = @"dev_ctrl_if.c";
                    fileGroupFile2.FileType = FileType.C;
                    fileGroupFile2.FilePath = @".\dev_ctrl_if.c";
                    fileGroup.Files = new ProjectTargetGroupFile[2];
                    fileGroup.Files[0] = fileGroupFile1;
                    fileGroup.Files[1] = fileGroupFile2;

                    ProjectTargetGroup fileGroup2 = new ProjectTargetGroup();
                    fileGroup2.GroupName = "Z-Wave Lib";

                    ProjectTargetGroup fileGroup3 = new ProjectTargetGroup();
                    fileGroup3.GroupName = "Z-Wave Inc";


                    // Groups are written in this order, so the application group always comes
                    // first in each target.
                    pt.Groups = new ProjectTargetGroup[3];
                    pt.Groups[0] = fileGroup;
                    pt.Groups[1] = fileGroup2;
                    pt.Groups[2] = fileGroup3;

                    proj.Targets[i] = pt;
                }

                string serialized = XmlUtility.Obj2XmlStr(proj);

                //header and sec header problem caues because of the tag remover.
                string[] serSplit = serialized.Split('\r', '\n');

                // The indexes assume CR LF line endings. Splitting on both characters puts the
                // first line at index 0 and an empty entry at index 1, so index 2 is the second
                // line, the Project root tag, which is replaced.
                serSplit[0] = @"<?xml version=""1.0"" encoding=""UTF-8"" standalone=""no"" ?>";
                serSplit[2] = @"<Project xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xsi:noNamespaceSchemaLocation=""project_proj.xsd"">";
                // Splitting on '\r' and '\n' separately leaves an empty entry between each CR LF
                // pair, so "A\r\nB" becomes ["A","","B"]. Joining with '\r' gives "A\r\rB", and
                // the Replace turns that back into "A\r\nB", so the file keeps CR LF line endings.
                serialized = String.Join('\r'.ToString(), serSplit).Replace("\r\r", "\r\n");

                // File.WriteAllText replaces any existing file of the same name in the target
                // folder.
                System.IO.File.WriteAllText(Path.Combine(targetDir, projName + projExtention), serialized);
            }
        }

        /// <summary>
        /// Returns the SEGMENTS text only when exactly one map file is given; null, zero or several
        /// files give null.
        /// </summary>
        private static string GetSegment(string[] fileNames)
        {
            if(fileNames != null && fileNames.Length == 1 )
                return ReadSegments(fileNames[0]);
            return null;
        }
        /// <summary>
        /// Same rule as GetSegment: exactly one map file is read, and any other count returns null.
        /// </summary>
        private static string GetClasses(string[] fileNames)
        {
            if (fileNames != null && fileNames.Length == 1)
                return ReadClasses(fileNames[0]);
            return null;

        }

        /// <summary>
        /// Searches for an *.lst file for a-detect defines to be listed in defines section.
        /// </summary>
        /// <param name="fileNames"></param>
        /// <param name="indDefines"></param>
        /// <returns></returns>
        private static string ProcessC51LstFiles(string[] fileNames, List<string> indDefines)
        {
            // Collects unique defines in first-seen order across all files. Example: "A,B=1" then
            // "B=1,MODULENAME=X,C" gives "A,B=1,C".
            List<string> retVal = new List<string>();
            // fileNames must not be null, because the foreach throws on a null array.
            foreach (string file in fileNames)
            {
                string defines = ReadC51Defines(file);
                // A file that is missing, has the wrong first line or has no define tag returns
                // null and lands in the else branch.
                if (!string.IsNullOrEmpty(defines))
                {
                    //Defines should have seperated with ,
                    string[] definesSplitted = defines.Split(',');
                    foreach (string d in definesSplitted)
                    {
                        // The exclusion check runs before the duplicate check, so excluded defines
                        // never enter the list.
                        if (!ExistsInIndDefines(d, indDefines))
                        {
                            if (!retVal.Contains(d))
                                retVal.Add(d);
                        }
                    }
                }
                else
                {
                    // The file name goes to both the console, with a message, and the debug
                    // output; processing continues with the next file.
                    Console.WriteLine("Cannot read defines. " + file);
                    System.Diagnostics.Debug.WriteLine(file);
                }
            }

            // Returns null rather than an empty string when no define survived, which callers must
            // handle.
            if (retVal.Count > 0)
                return String.Join(",", retVal.ToArray());
            
            return null;
        }

        /// <summary>
        /// Same procedure as ProcessC51LstFiles but reads assembler listings through
        /// ReadA51Defines; its result is wrapped in "DF(...)" by GenerateProj.
        /// </summary>
        private static string ProcessA51LstFiles(string[] fileNames, List<string> indDefines)
        {
            List<string> retVal = new List<string>();
            foreach (string file in fileNames)
            {
                string defines = ReadA51Defines(file);
                if (!string.IsNullOrEmpty(defines))
                {
                    //Defines should have seperated with ,
                    string[] definesSplitted = defines.Split(',');
                    foreach (string d in definesSplitted)
                    {
                        if (!ExistsInIndDefines(d, indDefines))
                        {
                            if (!retVal.Contains(d))
                                retVal.Add(d);
                        }
                    }
                }
                else
                {
                    Console.WriteLine("Cannot read defines. " + file);
                    System.Diagnostics.Debug.WriteLine(file);
                }
            }

            if (retVal.Count > 0)
                return String.Join(",", retVal.ToArray());

            return null;
        }

        /// <summary>
        /// Uses substring matching, not equality, so "MODULENAME=SWITCH" is matched by
        /// "MODULENAME". An empty indDefines list matches nothing.
        /// </summary>
        private static bool ExistsInIndDefines(string di, List<string> indDefines)
        {
            bool retVal = false;
            foreach (string d in indDefines)
            {
                if (di.Contains(d))
                {
                    retVal = true;
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Each token starting with "-" becomes a key, and the tokens after it are joined with
        /// single spaces as its value. Tokens before the first flag are dropped.
        /// </summary>
        internal static Dictionary<string, string> ProcessCommandLine(string[] args)
        {
            Dictionary<string, string> hashTable = new Dictionary<string, string>();
            string currentKey = null;
            foreach (string a in args)
            {
                if (a.StartsWith("-"))
                {
                    currentKey = a;
                    // A repeated flag makes Dictionary.Add throw ArgumentException. A flag with no
                    // following value keeps null.
                    hashTable.Add(a, null);
                }
                else
                {
                    if (!string.IsNullOrEmpty(currentKey))
                    {
                        // null plus " " plus a gives " a", and Trim removes the leading space.
                        // Example: "-s C:\out x" yields "-s" mapped to "C:\out x".
                        hashTable[currentKey] = hashTable[currentKey] + " " + a;
                        hashTable[currentKey] = hashTable[currentKey].Trim();
                    }
                }
            }

            return hashTable;
        }

        /// <summary>
        /// Returns the define list from an assembler listing, or null when the file is missing,
        /// empty, lacks A51_HEADER on its first line or has no start tag.
        /// </summary>
        private static string ReadA51Defines(string fileName)
        {
            string defineStartTag = "";
            if (File.Exists(fileName))
            {
                string[] lines = File.ReadAllLines(fileName);
                if (lines.Length > 0)
                {
                    if (lines[0].StartsWith(A51_HEADER)) // if its a valid A51 header
                    {
                        //it may be [DEFINE (" or "[DF (" .replace is used for the case "DEFINE (xxxx=yy)" like defines.
                        //remove newline chars : cannot use srcLine.trim() as we have in and middle of the line whitespaces.
                        string srcLine = string.Join("", lines).Replace(Environment.NewLine, "").Replace("\r", "").Replace("\n","");
                        
                        if (srcLine.Contains(A51_DEFINE_LONG_START_TAG))
                            defineStartTag = A51_DEFINE_LONG_START_TAG;
                        // Checked second, so when both tags appear the short "DF(" tag wins even
                        // if "DEFINE(" comes first in the file.
                        if (srcLine.Contains(A51_DEFINE_SHORT_START_TAG))
                            defineStartTag = A51_DEFINE_SHORT_START_TAG;

                        if (!String.IsNullOrEmpty(defineStartTag))
                        {
                            // Takes the text between the first start tag and the first ")" after
                            // it. Example: "DF(A, B=1)" gives "A, B=1" and then "A,B=1". If no ")"
                            // follows, the length is negative and Substring throws.
                            string record = srcLine.Substring(srcLine.IndexOf(defineStartTag) + defineStartTag.Length, srcLine.IndexOf(A51_DEFINE_END_TAG, srcLine.IndexOf(defineStartTag)) - (srcLine.IndexOf(defineStartTag) + defineStartTag.Length));
                            //if contains ' -', or ' ', remove those items.
                            return record.Replace(" -","").Replace(" ","");
                        }                          
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Reads defines from C51 lst files, and returns them as a comma separated string.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static string ReadC51Defines(string fileName)
        {
            // Same procedure as ReadA51Defines, but for C51 compiler listings identified by
            // C51_HEADER on the first line.
            string defineStartTag = "";
            if (File.Exists(fileName))
            {
                string[] lines = File.ReadAllLines(fileName);
                if (lines.Length > 0)
                {
                    if (lines[0].StartsWith(C51_HEADER)) // if its a valid C51 header
                    {
                        //it may be [DEFINE (" or "[DF (" .replace is used for the case "DEFINE (xxxx=yy)" like defines.
                        //remove newline chars : cannot use srcLine.trim() as we have in and middle of the line whitespaces.
                        string srcLine = string.Join("", lines).Replace(Environment.NewLine, "").Replace("\r", "").Replace("\n", "");

                        if (srcLine.Contains(C51_DEFINE_LONG_START_TAG))
                            defineStartTag = C51_DEFINE_LONG_START_TAG;
                        if (srcLine.Contains(C51_DEFINE_SHORT_START_TAG))
                            defineStartTag = C51_DEFINE_SHORT_START_TAG;

                        if (!String.IsNullOrEmpty(defineStartTag))
                        {
                            // Cut from just after the start tag up to the first ")" after it, then
                            // spaces and " -" are removed, for example "DEFINE(X, -Y)" gives
                            // "X,Y".
                            string record = srcLine.Substring(srcLine.IndexOf(defineStartTag) + defineStartTag.Length, srcLine.IndexOf(C51_DEFINE_END_TAG, srcLine.IndexOf(defineStartTag)) - (srcLine.IndexOf(defineStartTag) + defineStartTag.Length));
                            //if contains ' -', or ' ', remove those items.
                            return record.Replace(" -", "").Replace(" ", "");
                        }                 
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the linker's SEGMENTS text from a map file, or null when the file is missing,
        /// empty, not headed by LX51_HEADER or has no SEGMENTS section.
        /// </summary>
        private static string ReadSegments(string fileName)
        {
            if (File.Exists(fileName))
            {
                string[] lines = File.ReadAllLines(fileName);
                if (lines.Length > 0)
                {
                    if (lines[0].StartsWith(LX51_HEADER)) // if its a valid LX51 header file.
                    {
                        Console.WriteLine("GetSegment:: LX51_HEADER is found");
                        // Removing ">> " after joining strips the continuation markers so a
                        // command split over several lines reads as one.
                        string srcLine = string.Join("", lines).Replace(Environment.NewLine, "").Replace("\r", "").Replace("\n", "").Replace(">> ",""); ;
                        if (srcLine.Contains(LX51_SEGMENTS_START_TAG))
                        {
                            //SEGMENTS ( 
                            string record = srcLine.Substring(srcLine.IndexOf(LX51_SEGMENTS_START_TAG) + LX51_SEGMENTS_START_TAG.Length, (srcLine.IndexOf(LX51_SEGMENTS_END_TAG, srcLine.IndexOf(LX51_SEGMENTS_START_TAG)) + 1) - (srcLine.IndexOf(LX51_SEGMENTS_START_TAG) + LX51_SEGMENTS_START_TAG.Length));
                            Console.WriteLine(String.Format("GetSegment found SEGMENT Section: \n {0}", record));
                            return record;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the linker's CLASSES text from a map file, using the same file checks and line
        /// joining as ReadSegments.
        /// </summary>
        private static string ReadClasses(string fileName)
        {
            if (File.Exists(fileName))
            {
                string[] lines = File.ReadAllLines(fileName);
                if (lines.Length > 0)
                {
                    if (lines[0].StartsWith(LX51_HEADER)) // if its a valid LX51 header file.
                    {
                        Console.WriteLine("LX51_HEADER is found");
                        string srcLine = string.Join("", lines).Replace(Environment.NewLine, "").Replace("\r", "").Replace("\n", "").Replace(">> ", ""); ;
                        if (srcLine.Contains(LX51_CLASSES_START_TAG))
                        {
                            //CLASSES ( 
                            string record = srcLine.Substring(srcLine.IndexOf(LX51_CLASSES_START_TAG) + LX51_CLASSES_START_TAG.Length, (srcLine.IndexOf(LX51_CLASSES_END_TAG, srcLine.IndexOf(LX51_CLASSES_START_TAG)) ) - (srcLine.IndexOf(LX51_CLASSES_START_TAG) + LX51_CLASSES_START_TAG.Length));
                            Console.WriteLine(String.Format("GetClasses found CLASSES Section: \n {0}", record));
                            return record;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Wrong usage prompt.
        /// </summary>
        private static void Usage()
        {
            // Prints only one line and returns, so the caller's flag checks decide whether
            // anything more happens.
            Console.WriteLine("uVisonProjectGenerator help.");
        }
    }
}

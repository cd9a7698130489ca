using System.Linq;

namespace uVisonProjectGenerator.PROJ
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Project
    {

        private string schemaVersionField;

        private string headerField;

        private ProjectTarget[] targetsField;

        public string SchemaVersion
        {
            get
            {
                return this.schemaVersionField;
            }
            set
            {
                this.schemaVersionField = value;
            }
        }

        public string Header
        {
            get
            {
                return this.headerField;
            }
            set
            {
                this.headerField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Target", IsNullable = false)]
        public ProjectTarget[] Targets
        {
            get
            {
                return this.targetsField;
            }
            set
            {
                this.targetsField = value;
            }
        }

        public ProjectTarget AddTarget(string targetName, string outputDirectory, string outputName, string listingPath)
        {
            System.Collections.Generic.List<ProjectTarget> targetList;
            if (Targets != null && Targets.Count() > 0)
                targetList = new System.Collections.Generic.List<ProjectTarget>(Targets);
            else
                targetList = new System.Collections.Generic.List<ProjectTarget>();

            ProjectTarget target = new ProjectTarget();
            target.TargetName = targetName;
            target.ToolsetNumber = "0x0";
            target.ToolsetName = "MCS-51";
            ProjectTargetTargetOption targetOption = new ProjectTargetTargetOption();
            TargetCommonOption targetCommonOption = new TargetCommonOption();            
            targetCommonOption.Device = "ZW0301";
            targetCommonOption.Vendor = "Pridevex";
            targetCommonOption.Cpu = "IRAM(0-0x7F) XRAM(0-0x7FF) IROM(0-0x7FFF) CLOCK(32000000)";
            targetCommonOption.StartupFile = "\"LIB\\STARTUP.A51\" (\"Standard 8051 Startup Code\")";
            targetCommonOption.DeviceId = "4478";
            targetCommonOption.RegisterFile = "ZW0301.H";
            targetCommonOption.UseEnv = 0;
            targetCommonOption.BinPath = "C:\\Keil\\C51\\BIN\\";
            targetCommonOption.RegisterFilePath = "???pridevex\\";
            targetCommonOption.DBRegisterFilePath = "???pridevex\\";
            
            targetCommonOption.OutputDirectory = !outputDirectory.EndsWith("\\") ? outputDirectory + "\\" : outputDirectory;            
            targetCommonOption.OutputName = outputName;
            targetCommonOption.CreateExecutable = "1";
            targetCommonOption.CreateHexFile = "1";
            targetCommonOption.BrowseInformation = "1";
            targetCommonOption.ListingPath = !listingPath.EndsWith("\\") ? listingPath + "\\" : listingPath;
           
            targetOption.TargetCommonOption = targetCommonOption;            
            target.TargetOption = targetOption;
            targetList.Add(target);
            Targets = targetList.ToArray();
            return target;
        }

        public void Save(string projName)
        {
            string xml = uVisonProjectGenerator.Util.XmlUtility.Obj2XmlStr(this);            
            string[] lines = xml.Split('\r', '\n');
            lines[0] = "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"no\" ?>";
            lines[2] = "<Project xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:noNamespaceSchemaLocation=\"project_proj.xsd\">";
            xml = string.Join("\r", lines).Replace("\r\r","\r\n");
            System.IO.File.WriteAllText(projName, xml);            
        }

        public ProjectTarget GetTarget(string targetName)
        {
            if (Targets != null)
            {
                foreach (var t in Targets)
                {
                    if (t.TargetName == targetName)
                    {
                        return t;
                    }
                }
            }
            return null;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProjectTarget
    {

        private string targetNameField;

        private string toolsetNumberField;

        private string toolsetNameField;

        private ProjectTargetTargetOption targetOptionField;

        private ProjectTargetGroup[] groupsField;

        public string TargetName
        {
            get
            {
                return this.targetNameField;
            }
            set
            {
                this.targetNameField = value;
            }
        }

        public string ToolsetNumber
        {
            get
            {
                return this.toolsetNumberField;
            }
            set
            {
                this.toolsetNumberField = value;
            }
        }

        public string ToolsetName
        {
            get
            {
                return this.toolsetNameField;
            }
            set
            {
                this.toolsetNameField = value;
            }
        }

        public ProjectTargetTargetOption TargetOption
        {
            get
            {
                return this.targetOptionField;
            }
            set
            {
                this.targetOptionField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Group", IsNullable = false)]
        public ProjectTargetGroup[] Groups
        {
            get
            {
                return this.groupsField;
            }
            set
            {
                this.groupsField = value;
            }
        }

        public void AddBeforeCompile(string userProg1Name, string userProg2Name)
        {
            if (this.TargetOption.TargetCommonOption.BeforeCompile == null)
            {
                this.TargetOption.TargetCommonOption.BeforeCompile = new UserProgSettings();
                this.TargetOption.TargetCommonOption.BeforeCompile.RunUserProg1 = "0";
                this.TargetOption.TargetCommonOption.BeforeCompile.UserProg1Name = "";
                this.TargetOption.TargetCommonOption.BeforeCompile.RunUserProg2 = "0";
                this.TargetOption.TargetCommonOption.BeforeCompile.UserProg2Name = "";
            }

            if (!string.IsNullOrEmpty(userProg1Name) && this.TargetOption.TargetCommonOption.BeforeCompile.RunUserProg1 == "0")
            {
                this.TargetOption.TargetCommonOption.BeforeCompile.RunUserProg1 = "1";
                this.TargetOption.TargetCommonOption.BeforeCompile.UserProg1Name = userProg1Name;
            }

            if (!string.IsNullOrEmpty(userProg2Name) && this.TargetOption.TargetCommonOption.BeforeCompile.RunUserProg2 == "0")
            {
                this.TargetOption.TargetCommonOption.BeforeCompile.RunUserProg2 = "1";
                this.TargetOption.TargetCommonOption.BeforeCompile.UserProg2Name = userProg2Name;
            }
        }

        public void AddBeforeMake(string userProg1Name, string userProg2Name)
        {
            if (this.TargetOption.TargetCommonOption.BeforeMake == null)
            {
                this.TargetOption.TargetCommonOption.BeforeMake = new UserProgSettings();
                this.TargetOption.TargetCommonOption.BeforeMake.RunUserProg1 = "0";
                this.TargetOption.TargetCommonOption.BeforeMake.UserProg1Name = "";
                this.TargetOption.TargetCommonOption.BeforeMake.RunUserProg2 = "0";
                this.TargetOption.TargetCommonOption.BeforeMake.UserProg2Name = "";
            }

            if (!string.IsNullOrEmpty(userProg1Name) && this.TargetOption.TargetCommonOption.BeforeMake.RunUserProg1 == "0")
            {
                this.TargetOption.TargetCommonOption.BeforeMake.RunUserProg1 = "1";
                this.TargetOption.TargetCommonOption.BeforeMake.UserProg1Name = userProg1Name;
            }

            if (!string.IsNullOrEmpty(userProg2Name) && this.TargetOption.TargetCommonOption.BeforeMake.RunUserProg2 == "0")
            {
                this.TargetOption.TargetCommonOption.BeforeMake.RunUserProg2 = "1";
                this.TargetOption.TargetCommonOption.BeforeMake.UserProg2Name = userProg2Name;
            }
        }

        public void AddAfterMake(string userProg1Name, string userProg2Name)
        {
            if (this.TargetOption.TargetCommonOption.AfterMake == null)
            {
                this.TargetOption.TargetCommonOption.AfterMake = new UserProgSettings();
                this.TargetOption.TargetCommonOption.AfterMake.RunUserProg1 = "0";
                this.TargetOption.TargetCommonOption.AfterMake.UserProg1Name = "";
                this.TargetOption.TargetCommonOption.AfterMake.RunUserProg2 = "0";
                this.TargetOption.TargetCommonOption.AfterMake.UserProg2Name = "";
            }

            if (!string.IsNullOrEmpty(userProg1Name) && this.TargetOption.TargetCommonOption.AfterMake.RunUserProg1 == "0")
            {
                this.TargetOption.TargetCommonOption.AfterMake.RunUserProg1 = "1";
                this.TargetOption.TargetCommonOption.AfterMake.UserProg1Name = userProg1Name;
            }

            if (!string.IsNullOrEmpty(userProg2Name) && this.TargetOption.TargetCommonOption.AfterMake.RunUserProg2 == "0")
            {
                this.TargetOption.TargetCommonOption.AfterMake.RunUserProg2 = "1";
                this.TargetOption.TargetCommonOption.AfterMake.UserProg2Name = userProg2Name;
            }
        }

        public void CreateC51DefaultSection(string includePath)
        {
            CreateTarget51();
            ProjectTargetTargetOptionTarget51 target = (ProjectTargetTargetOptionTarget51)this.TargetOption.Item;            
            ((C51)target.Item).Optimize = "12";
            ((C51)target.Item).WarningLevel = "1";
            ((C51)target.Item).SizeSpeed = "0";
            ((C51)target.Item).ObjectExtend = "1";
            ((C51)target.Item).ACallAJmp = "1";
            ((C51)target.Item).IntegerPromotion = "0";
            ((C51)target.Item).VariousControls = new VariousControlsType();
            ((C51)target.Item).VariousControls.MiscControls = "DB OE NOCO SB LC CD";
            ((C51)target.Item).VariousControls.Define = " ";
            ((C51)target.Item).VariousControls.Undefine = " ";
            ((C51)target.Item).VariousControls.IncludePath = includePath;
        }

        public void CreateAx51DefaultSection(string includePath)
        {
            CreateTarget51();
            ProjectTargetTargetOptionTarget51 target = (ProjectTargetTargetOptionTarget51)this.TargetOption.Item;
            target.Ax51.VariousControls = new VariousControlsType();
            target.Ax51.VariousControls.IncludePath = includePath;
            target.Ax51.VariousControls.Define = " ";
            target.Ax51.VariousControls.MiscControls = " ";
            target.Ax51.VariousControls.Undefine = " ";
        }

        public void CreateLx51Section(string miscControls, string disableWarningNumbers, string assign, string userClasses, string userSection)
        {
            CreateTarget51();
            ProjectTargetTargetOptionTarget51 target = (ProjectTargetTargetOptionTarget51)this.TargetOption.Item;
            target.Lx51.CaseSensitiveSymbols = "0";
            target.Lx51.MiscControls = miscControls;
            target.Lx51.DisableWarningNumbers = disableWarningNumbers;
            target.Lx51.Assign = assign;
            target.Lx51.UserClasses = userClasses;
            target.Lx51.UserSection = userSection;
        }
        public void CreateLx51Section(string linkerCmdFile)
        {
            CreateTarget51();
            ProjectTargetTargetOptionTarget51 target = (ProjectTargetTargetOptionTarget51)this.TargetOption.Item;
            target.Lx51.CaseSensitiveSymbols = "0";
            target.Lx51.MiscControls = "";
            target.Lx51.DisableWarningNumbers = "";
            target.Lx51.Assign = "";
            target.Lx51.UserClasses = "";
            target.Lx51.UserSection = "";
            target.Lx51.LinkerCmdFile = linkerCmdFile;
            target.Lx51.useFile = "1";
        }

        private void CreateTarget51()
        {
            if (this.TargetOption.Item == null)
            {
                this.TargetOption.Item = new ProjectTargetTargetOptionTarget51();
                ((ProjectTargetTargetOptionTarget51)this.TargetOption.Item).Item = new C51();                
                ((ProjectTargetTargetOptionTarget51)this.TargetOption.Item).Ax51 = new Ax51();
                ((ProjectTargetTargetOptionTarget51)this.TargetOption.Item).Lx51 = new Lx51();
                ((ProjectTargetTargetOptionTarget51)this.TargetOption.Item).Target51Misc = new Target51Misc();
                ((ProjectTargetTargetOptionTarget51)this.TargetOption.Item).Target51Misc.useL251 = "1";
                ((ProjectTargetTargetOptionTarget51)this.TargetOption.Item).Target51Misc.useA251 = "1";
                ((ProjectTargetTargetOptionTarget51)this.TargetOption.Item).Target51Misc.MemoryModel = 2;
                ((ProjectTargetTargetOptionTarget51)this.TargetOption.Item).Target51Misc.RomSize = 2;
            }
        }

        public void CreateGroups(params string[] groupNames)
        {
            System.Collections.Generic.List<ProjectTargetGroup> groupList;
            if (this.Groups != null && this.Groups.Count() > 0)
                groupList = new System.Collections.Generic.List<ProjectTargetGroup>(this.Groups);
            else
                groupList = new System.Collections.Generic.List<ProjectTargetGroup>();

            foreach (var groupName in groupNames)
            {
                ProjectTargetGroup groupItem = FindGroup(groupList.ToArray(), groupName);
                if (groupItem == null)
                {
                    ProjectTargetGroup grp = new ProjectTargetGroup();
                    grp.GroupName = groupName;
                    groupList.Add(grp);
                }
            }
            this.Groups = groupList.ToArray();
        }

        private ProjectTargetGroup FindGroup(ProjectTargetGroup[] groups, string groupName)
        {
            if (groups != null)
            {
                foreach (var g in groups)
                {
                    if (g.GroupName == groupName)
                    {
                        return g;
                    }
                }
            }
            return null;
        }

        public void AddGroupFile(string groupName, string ruleSrc, string cDefines, string aDefines, bool isC51, string codeMemory)
        {
            System.Console.WriteLine(string.Format("{0} {1} {2} {3}", groupName, codeMemory, isC51, ruleSrc));
            
            ProjectTargetGroup groupItem = FindGroup(this.Groups, groupName);           
            if (groupItem != null)
            {
                System.Collections.Generic.List<ProjectTargetGroupFile> fileList;
                if (groupItem.Files != null && groupItem.Files.Count() > 0)
                    fileList = new System.Collections.Generic.List<ProjectTargetGroupFile>(groupItem.Files);
                else
                    fileList = new System.Collections.Generic.List<ProjectTargetGroupFile>();

                ProjectTargetGroupFile fileItem = FindFile(groupItem.Files, System.IO.Path.GetFileName(ruleSrc));
                if (fileItem == null)
                {
                    fileItem = new ProjectTargetGroupFile();
                    fileItem.FileName = System.IO.Path.GetFileName(ruleSrc);
                    GetFileType(ruleSrc, fileItem);                    
                    fileItem.FilePath = GetFilePath(ruleSrc);                    
                    ProjectTargetGroupFileFileOption option = new ProjectTargetGroupFileFileOption();
                    System.Collections.Generic.List<ProjectTargetGroupFileFileOption> optionList = new System.Collections.Generic.List<ProjectTargetGroupFileFileOption>();
                    ProjectTargetGroupFileFileOptionFile51 opFile51 = new ProjectTargetGroupFileFileOptionFile51();
                    if (!string.IsNullOrEmpty(cDefines))
                    {
                        opFile51.Item = new C51();
                        ((C51)opFile51.Item).VariousControls = new VariousControlsType();
                        ((C51)opFile51.Item).VariousControls.MiscControls = "";
                        ((C51)opFile51.Item).VariousControls.Define = cDefines;
                        ((C51)opFile51.Item).VariousControls.IncludePath = "";                    
                    }
                    if (!string.IsNullOrEmpty(aDefines) && !isC51)
                    {
                        opFile51.Item = new Ax51();
                        ((Ax51)opFile51.Item).VariousControls = new VariousControlsType();
                        ((Ax51)opFile51.Item).VariousControls.MiscControls = "DF("+aDefines+")";
                        ((Ax51)opFile51.Item).VariousControls.Define = "";
                        ((Ax51)opFile51.Item).VariousControls.Undefine = "";
                        ((Ax51)opFile51.Item).VariousControls.IncludePath = "";
                    }

                    if (option.CommonProperty == null) option.CommonProperty = new CommonProperty();
                    option.CommonProperty.IncludeInBuild = 2;
                    option.CommonProperty.AlwaysBuild = 2;
                    if (isC51)
                    {
                        option.CommonProperty.GenerateAssemblyFile = 2;
                        option.CommonProperty.AssembleAssemblyFile = 2;
                    }
                    else
                    {
                        option.CommonProperty.GenerateAssemblyFile = 1;
                        option.CommonProperty.AssembleAssemblyFile = 1;
                    }
                    option.CommonProperty.PublicsOnly = 2;                 
                    if (codeMemory == "devmode" || codeMemory == "starter_devmode")
                    {
                        if (option.CommonProperty == null) option.CommonProperty = new CommonProperty();
                        option.CommonProperty.IncludeInBuild = 2;
                        option.CommonProperty.AlwaysBuild = 2;
                        option.CommonProperty.GenerateAssemblyFile = 1;
                        option.CommonProperty.AssembleAssemblyFile = 1;
                        option.CommonProperty.PublicsOnly = 2;
                    }
                    else if (codeMemory == "devmode_patch" || codeMemory == "starter_devmode_patch")
                    {
                        if (option.CommonProperty == null) option.CommonProperty = new CommonProperty();
                        option.CommonProperty.IncludeInBuild = 2;
                        option.CommonProperty.AlwaysBuild = 2;
                        option.CommonProperty.GenerateAssemblyFile = 1;
                        option.CommonProperty.AssembleAssemblyFile = 1;
                        option.CommonProperty.PublicsOnly = 2;
                    }

                    option.Item = opFile51;
                    optionList.Add(option);
                    fileItem.FileOption = optionList.ToArray();
                    fileList.Add(fileItem);                    
                }
                groupItem.Files = fileList.ToArray();
            }
            else
            {
                System.Console.WriteLine("Group not exists!!! "+groupName);
            }
        }        

        private string GetFilePath(string ruleSrc)
        {
            string res = "";
            if (System.IO.Path.GetFileName(ruleSrc) == ruleSrc)
                res = Generator.GetBuildDir(".\\"+ruleSrc.Replace("/", "\\"));
            else
                res = Generator.GetBuildDir(Tools.GetRelativePath(ruleSrc).Replace("/", "\\"));
            return res;
        }

        private ProjectTargetGroupFile FindFile(ProjectTargetGroupFile[] files, string fileName)
        {
            if (files != null)
            {
                foreach (var f in files)
                {
                    if (f.FileName.Trim().ToUpper() == fileName.Trim().ToUpper())
                    {
                        return f;
                    }
                }
            }
            return null;
        }

        private ProjectTargetGroupFile FindFile(string fileName)
        {            
            if (Groups != null)
            {
                foreach (var g in Groups)
                {
                    if (g.Files != null)
                    {
                        foreach (var f in g.Files)
                        {
                            if (f.FileName.Trim().ToUpper() == fileName.Trim().ToUpper())
                            {
                                return f;
                            }
                        }
                    }
                }
            }
            return null;
        }
        
        public void AddLibGroupFile(string groupName, string linkerSrcFile, string codeMemory)
        {
            string linkerSrc = RemoveLibFileOptions(linkerSrcFile);

            ProjectTargetGroupFile fx51 = FindFile(System.IO.Path.GetFileName(linkerSrc).Replace(".obj", ".c").Replace(".OBJ", ".C"));
            if (fx51 != null)
                return;
            ProjectTargetGroupFile fx251 = FindFile(System.IO.Path.GetFileName(linkerSrc).Replace(".obj", ".a51").Replace(".OBJ", ".A51"));
            if (fx251 != null)
                return;

            ProjectTargetGroup groupItem = FindGroup(this.Groups, groupName);            
            if (groupItem != null)
            {
                System.Collections.Generic.List<ProjectTargetGroupFile> fileList;
                if (groupItem.Files != null && groupItem.Files.Count() > 0)
                    fileList = new System.Collections.Generic.List<ProjectTargetGroupFile>(groupItem.Files);
                else
                    fileList = new System.Collections.Generic.List<ProjectTargetGroupFile>();

                ProjectTargetGroupFile fileItem = FindFile(groupItem.Files, System.IO.Path.GetFileName(linkerSrc));
                if (fileItem == null)
                {
                    fileItem = new ProjectTargetGroupFile();
                    fileItem.FileName = System.IO.Path.GetFileName(linkerSrc);
                    GetFileType(fileItem.FileName, fileItem);
                    fileItem.FilePath = GetFilePath(linkerSrc);

                    if (codeMemory == "devmode" || codeMemory == "starter_devmode")
                    {
                        System.Collections.Generic.List<ProjectTargetGroupFileFileOption> optionList = new System.Collections.Generic.List<ProjectTargetGroupFileFileOption>();
                        ProjectTargetGroupFileFileOption option = new ProjectTargetGroupFileFileOption();
                        if (option.CommonProperty == null) option.CommonProperty = new CommonProperty();
                        option.CommonProperty.IncludeInBuild = 1;
                        option.CommonProperty.AlwaysBuild = 2;
                        option.CommonProperty.GenerateAssemblyFile = 2;
                        option.CommonProperty.AssembleAssemblyFile = 2;
                        option.CommonProperty.PublicsOnly = 2;
                        option.CommonProperty.IncludeLibraryModules = GetFilePath(linkerSrcFile).Replace(fileItem.FilePath, "").Replace("(", "").Replace(")", "").Trim();
                        optionList.Add(option);
                        fileItem.FileOption = optionList.ToArray();
                    }
                    else if (codeMemory == "devmode_patch" || codeMemory == "starter_devmode_patch")
                    {
                        System.Collections.Generic.List<ProjectTargetGroupFileFileOption> optionList = new System.Collections.Generic.List<ProjectTargetGroupFileFileOption>();
                        ProjectTargetGroupFileFileOption option = new ProjectTargetGroupFileFileOption();
                        if (option.CommonProperty == null) option.CommonProperty = new CommonProperty();
                        option.CommonProperty.IncludeInBuild = 1;
                        option.CommonProperty.AlwaysBuild = 2;
                        option.CommonProperty.GenerateAssemblyFile = 2;
                        option.CommonProperty.AssembleAssemblyFile = 2;
                        if (linkerSrcFile.Contains("PUBLICSONLY"))
                        {
                            option.CommonProperty.PublicsOnly = 1;
                        }
                        else
                        {
                            option.CommonProperty.PublicsOnly = 2;
                        }
                        option.CommonProperty.IncludeLibraryModules = GetFilePath(linkerSrcFile).Replace(fileItem.FilePath, "").Replace("(", "").Replace(")", "").Trim();
                        optionList.Add(option);
                        fileItem.FileOption = optionList.ToArray();
                    }
                    fileList.Add(fileItem);
                }
                groupItem.Files = fileList.ToArray();
            }
            else
            {
                System.Console.WriteLine("Group not exists!!! " + groupName);                
            }
        }

        private string RemoveLibFileOptions(string fileName)
        {
            if (fileName.Contains("?C_STARTUP"))
                return fileName.Replace(" (?C_STARTUP )", "").Trim().Replace("/","\\");
            else if (fileName.Contains("PUBLICSONLY"))
            {
                string tmp = fileName.Replace("PUBLICSONLY (", "").Trim();
                return tmp.Substring(0, tmp.Length - 1).Trim().Replace("/", "\\");
            }
            return fileName.Replace("/", "\\");
        }

        public void AddIncludeGroupFile(string groupName, string includeFile)
        {
            ProjectTargetGroup groupItem = FindGroup(this.Groups, groupName);
            if (groupItem != null)
            {
                System.Collections.Generic.List<ProjectTargetGroupFile> fileList;
                if (groupItem.Files != null && groupItem.Files.Count() > 0)
                    fileList = new System.Collections.Generic.List<ProjectTargetGroupFile>(groupItem.Files);
                else
                    fileList = new System.Collections.Generic.List<ProjectTargetGroupFile>();

                ProjectTargetGroupFile fileItem = FindFile(groupItem.Files, RemoveLibFileOptions(System.IO.Path.GetFileName(includeFile)));
                if (fileItem == null)
                {
                    fileItem = new ProjectTargetGroupFile();
                    fileItem.FileName = RemoveLibFileOptions(System.IO.Path.GetFileName(includeFile));
                    GetFileType(includeFile, fileItem);
                    fileItem.FilePath = RemoveLibFileOptions(GetFilePath(includeFile));
                    fileList.Add(fileItem);
                }
                groupItem.Files = fileList.ToArray();
            }
            else
            {
                System.Console.WriteLine("Group not exists!!! " + groupName);
            }
        }

        private static void GetFileType(string ruleSrc, ProjectTargetGroupFile file)
        {
            if (ruleSrc.EndsWith(".c", System.StringComparison.InvariantCultureIgnoreCase))
                file.FileType = FileType.C;
            if (ruleSrc.EndsWith(".obj", System.StringComparison.InvariantCultureIgnoreCase) || ruleSrc.EndsWith(".aof", System.StringComparison.InvariantCultureIgnoreCase))
                file.FileType = FileType.Obj;
            if (ruleSrc.EndsWith(".a51", System.StringComparison.InvariantCultureIgnoreCase))
                file.FileType = FileType.A_Source;
            if (ruleSrc.EndsWith(".lib", System.StringComparison.InvariantCultureIgnoreCase))
                file.FileType = FileType.Lib;
            if (ruleSrc.EndsWith(".h", System.StringComparison.InvariantCultureIgnoreCase))
                file.FileType = FileType.H;
        }
    }    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProjectTargetTargetOption
    {

        private TargetCommonOption targetCommonOptionField;

        private CommonProperty commonPropertyField;

        private DllOption dllOptionField;

        private DebugOption debugOptionField;

        private Utilities utilitiesField;

        private object itemField;

        public TargetCommonOption TargetCommonOption
        {
            get
            {
                return this.targetCommonOptionField;
            }
            set
            {
                this.targetCommonOptionField = value;
            }
        }

        public CommonProperty CommonProperty
        {
            get
            {
                return this.commonPropertyField;
            }
            set
            {
                this.commonPropertyField = value;
            }
        }

        public DllOption DllOption
        {
            get
            {
                return this.dllOptionField;
            }
            set
            {
                this.dllOptionField = value;
            }
        }

        public DebugOption DebugOption
        {
            get
            {
                return this.debugOptionField;
            }
            set
            {
                this.debugOptionField = value;
            }
        }

        public Utilities Utilities
        {
            get
            {
                return this.utilitiesField;
            }
            set
            {
                this.utilitiesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("TargetArmAds", typeof(ProjectTargetTargetOptionTargetArmAds))]
        [System.Xml.Serialization.XmlElementAttribute("Target166", typeof(ProjectTargetTargetOptionTarget166))]
        [System.Xml.Serialization.XmlElementAttribute("TargetArm", typeof(ProjectTargetTargetOptionTargetArm))]
        [System.Xml.Serialization.XmlElementAttribute("Target251", typeof(ProjectTargetTargetOptionTarget251))]
        [System.Xml.Serialization.XmlElementAttribute("Target51", typeof(ProjectTargetTargetOptionTarget51))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
    }
}

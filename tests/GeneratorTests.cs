using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using uVisonProjectGenerator;
using Xunit;

namespace Tests
{
    // Runs the generator's Main in a work folder of its own, as a user runs the exe there.
    [Collection("CurrentDirectory")]
    public class GeneratorTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "gen" + Guid.NewGuid().ToString("N"));
        readonly string oldDir = Environment.CurrentDirectory;

        public GeneratorTests()
        {
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(dir, true);
        }

        static Dictionary<string, string> Keys(string mode, string toolchain, string ruleSrc)
        {
            return new Dictionary<string, string>
            {
                { "TARGET", "ZW_app" }, { "CODE_MEMORY_MODE", mode }, { "TOOLCHAIN", toolchain },
                { "VPATH", @"..\inc:C:\lib" }, { "CLASSSPEC", "CLASSES(CODE(0x0-0x7FFF))" },
                { "SEGMENTSPEC", "SEGMENTS(?PR?MAIN(0x10))" }, { "RELSDIR", @"..\build\rels" }, { "LISTDIR", @"..\BUILD\list" },
                { "CDEFINES", "A=1" }, { "RULESRC", ruleSrc }, { "PRODUCTDIR", "p" }, { "FREQUENCY", "EU" },
                { "LIBRARY", "slave" }, { "MAKESCHEME", "m" }, { "CHIP", "zw050x" }, { "SENSOR_TYPE", "s" }, { "BOARD", "b" },
                { "PATCH_ENABLE", "0" }, { "PATCH", "0" }, { "HOST_INTERFACE", "h" }, { "APP_NAME", "app" },
                { "RELFILES", "r" }, { "ZWLIBROOT", "z" },
            };
        }

        static string Run(Dictionary<string, string> keys, params string[] extra)
        {
            return Run(keys.Select(k => k.Key + "=" + k.Value).Concat(extra).ToArray());
        }

        static string Run(params string[] args)
        {
            TextWriter old = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try { typeof(Generator).Assembly.EntryPoint.Invoke(null, new object[] { args }); }
            finally { Console.SetOut(old); }
            return output.ToString();
        }

        static XDocument Load(string file)
        {
            string[] lines = File.ReadAllText(file).Split('\r');
            Assert.Equal("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"no\" ?>", lines[0]);
            Assert.Contains("xsi:noNamespaceSchemaLocation=", lines[1]);
            return XDocument.Load(file);
        }

        static string Value(XDocument doc, string path)
        {
            XElement e = doc.Root;
            foreach (string name in path.Split('/'))
                e = e.Element(name);
            return e.Value;
        }

        static XElement Group(XDocument doc, string name)
        {
            return doc.Descendants("Group").Single(g => g.Element("GroupName").Value == name);
        }

        static string[] FileNames(XDocument doc, string group)
        {
            return Group(doc, group).Descendants("FileName").Select(f => f.Value).ToArray();
        }

        const string Common = "Targets/Target/TargetOption/TargetCommonOption/";
        const string T51 = "Targets/Target/TargetOption/Target51/";

        [Fact]
        public void NewNormalTargetWritesOptionsAndProject()
        {
            Run(Keys("normal", "C51", @"..\src\main.c"));

            XDocument opt = Load("ZW_app.uvopt");
            Assert.Equal("ProjectOpt", opt.Root.Name.LocalName);
            XDocument doc = Load("ZW_app.uvproj");
            Assert.Single(doc.Descendants("Target"));
            Assert.Equal("EU", Value(doc, "Targets/Target/TargetName"));
            Assert.Equal(@"..\build_prj\rels\", Value(doc, Common + "OutputDirectory"));
            Assert.Equal(@"..\build_prj\list\", Value(doc, Common + "ListingPath"));
            Assert.Equal(@"cmd /c %%TOOLSDIR%%\uVisionProjectGenerator\MakePatch.bat ZW050X APP ZW_app", Value(doc, Common + "AfterMake/UserProg1Name"));
            Assert.Equal(@"..\INC;C:\LIB", Value(doc, T51 + "C51/VariousControls/IncludePath"));
            Assert.Equal(@"..\INC;C:\LIB", Value(doc, T51 + "Ax51/VariousControls/IncludePath"));
            Assert.Equal("CODE(0x0-0x7FFF)", Value(doc, T51 + "Lx51/UserClasses"));
            Assert.Equal("?PR?MAIN(0x10)", Value(doc, T51 + "Lx51/UserSection"));
            Assert.Equal(new[] { "Appl Source Code", "Z-Wave Lib", "Z-Wave Inc" }, doc.Descendants("GroupName").Select(g => g.Value));
            XElement file = Group(doc, "Appl Source Code").Element("Files").Element("File");
            Assert.Equal("main.c", file.Element("FileName").Value);
            Assert.Equal("1", file.Element("FileType").Value);
            Assert.Equal("A=1", file.Descendants("Define").Single().Value);
        }

        [Fact]
        public void AssemblerSourceGetsAssemblerDefinesWithLibrary()
        {
            Dictionary<string, string> keys = Keys("normal", "A51", @"..\src\start.a51");
            keys["ADEFINES"] = "B=2";
            Run(keys);

            XElement file = Group(Load("ZW_app.uvproj"), "Appl Source Code").Descendants("File").Single();
            Assert.Equal("2", file.Element("FileType").Value);
            Assert.Equal("DF(B=2,ZW_LIBRARY=slave)", file.Descendants("Ax51").Single().Element("VariousControls").Element("MiscControls").Value);
        }

        [Fact]
        public void DevmodeCopiesPatchIncludeAndMakesBasePatch()
        {
            Run(Keys("starter_devmode", "C51", @"..\src\main.c"));

            XDocument doc = Load("ZW_app.uvproj");
            Assert.Equal(@"cmd /C copy ..\..\Z-Wave\include\ZW_patch.inc ..\build_prj\rels", Value(doc, Common + "BeforeCompile/UserProg1Name"));
            Assert.Equal(@"cmd /c %%TOOLSDIR%%\uVisionProjectGenerator\MakePatch.bat ZW050X BASE ZW_app", Value(doc, Common + "AfterMake/UserProg1Name"));
            Assert.Equal("0", Value(doc, Common + "AfterMake/RunUserProg2"));
        }

        [Fact]
        public void LongBuildPathAddsOch51BeforeMakePatch()
        {
            Dictionary<string, string> keys = Keys("devmode", "C51", @"..\src\main.c");
            keys["RELSDIR"] = @"..\build\" + new string('r', 100 - @"..\build_prj\".Length - "ZW_app".Length);
            Run(keys);
            XDocument doc = Load("ZW_app.uvproj");
            Assert.StartsWith(@"cmd /c %%TOOLSDIR%%\uVisionProjectGenerator\MakePatch.bat", Value(doc, Common + "AfterMake/UserProg1Name"));

            File.Delete("ZW_app.uvproj");
            keys["RELSDIR"] += "r";
            Run(keys);
            doc = Load("ZW_app.uvproj");
            Assert.Equal(@"cmd /c %%TOOLSDIR%%\uVisionProjectGenerator\och51.bat ZW_app", Value(doc, Common + "AfterMake/UserProg1Name"));
            Assert.Equal(@"cmd /c %%TOOLSDIR%%\uVisionProjectGenerator\MakePatch.bat ZW050X BASE ZW_app", Value(doc, Common + "AfterMake/UserProg2Name"));
        }

        [Theory]
        [InlineData("devmode_patch", "P")]
        [InlineData("starter_devmode_patch", "M P")]
        public void PatchModesFindSegmentEndAndLinkFromLinFile(string mode, string makePatch)
        {
            Dictionary<string, string> keys = Keys(mode, "C51", @"..\src\main.c");
            keys["TARGET"] = "ZW_app_patch";
            Run(keys);

            XDocument doc = Load("ZW_app_patch.uvproj");
            Assert.Equal(@"cmd /c %%TOOLSDIR%%\uVisionProjectGenerator\uv-find-segment-end.bat ..\build_prj\rels\ZW_app.map EU app", Value(doc, Common + "BeforeMake/UserProg1Name"));
            Assert.Equal(@"cmd /c %%TOOLSDIR%%\uVisionProjectGenerator\MakePatch.bat " + makePatch, Value(doc, Common + "BeforeMake/UserProg2Name"));
            Assert.Equal(@"cmd /c %%TOOLSDIR%%\uVisionProjectGenerator\MakePatch.bat ZW050X PATCH ZW_app", Value(doc, Common + "AfterMake/UserProg1Name"));
            Assert.Equal(@"..\build_prj\rels\ZW_app_patch.lin", Value(doc, T51 + "Lx51/LinkerCmdFile"));
            Assert.Equal(new[] { "Z-Wave Patchtable Header", "Appl Source Code", "Z-Wave Lib", "Z-Wave Inc", "Z-Wave Patchtable Footer" },
                doc.Descendants("GroupName").Select(g => g.Value));
            Assert.Equal(new[] { "main.c" }, FileNames(doc, "Appl Source Code"));
        }

        [Fact]
        public void RuleSourceGroupFollowsPatchTableMarkers()
        {
            Dictionary<string, string> keys = Keys("devmode_patch", "C51", @"..\src\patchtable_header.c");
            Run(keys);
            keys["RULESRC"] = @"..\src\base.aof";
            Run(keys);
            keys["RULESRC"] = @"..\src\patchtable_footer.c";
            Run(keys);
            keys["RULESRC"] = @"..\src\patchtable_header_patchtable_footer.c";
            Run(keys);

            XDocument doc = Load("ZW_app.uvproj");
            Assert.Equal(new[] { "patchtable_header.c", "base.aof" }, FileNames(doc, "Z-Wave Patchtable Header"));
            Assert.Equal(new[] { "patchtable_footer.c", "patchtable_header_patchtable_footer.c" }, FileNames(doc, "Z-Wave Patchtable Footer"));
            Assert.Equal("3", Group(doc, "Z-Wave Patchtable Header").Descendants("FileType").Last().Value);
        }

        [Fact]
        public void LaterRunsAddFilesToTheExistingProject()
        {
            Run(Keys("devmode_patch", "C51", @"..\src\main.c"));
            File.WriteAllText("ZW_app.uvopt", "kept");

            Run(Keys("devmode_patch", "A51", @"..\src\start.a51"));
            Dictionary<string, string> keys = Keys("devmode_patch", "L51", "");
            keys["LINKER_SRC_FILES"] = @"..\lib\zw.lib, ..\lib\startup.obj (?C_STARTUP ), PUBLICSONLY (..\lib\base.obj), ..\build\rels\main.obj";
            Run(keys);
            File.WriteAllLines("deps.txt", new[] { "# comment", "", @"main.obj: C:\work\Z-Wave\include\ZW_typedefs.h", @"x.obj: ..\inc\io.h", @"y.obj: ..\lib\startup.obj (?C_STARTUP )" });
            keys = Keys("devmode_patch", "DEPEND", "");
            keys["DEPENDENCY_FILE"] = "deps.txt";
            Run(keys);
            Run(keys);
            keys["DEPENDENCY_FILE"] = "missing.txt";
            string output = Run(keys);

            Assert.False(File.Exists("uVisionProjGen_error_log.txt"));
            Assert.Equal("kept", File.ReadAllText("ZW_app.uvopt"));
            Assert.Contains("Path not found", output);
            XDocument doc = Load("ZW_app.uvproj");
            Assert.Equal(new[] { "main.c", "start.a51" }, FileNames(doc, "Appl Source Code"));
            Assert.Equal(new[] { "zw.lib", "startup.obj", "base.obj" }, FileNames(doc, "Z-Wave Lib"));
            XElement lib = Group(doc, "Z-Wave Lib");
            Assert.Equal(new[] { "4", "3", "3" }, lib.Descendants("FileType").Select(e => e.Value));
            Assert.Equal(new[] { "1", "2" }, lib.Descendants("PublicsOnly").Select(e => e.Value).Distinct().OrderBy(v => v));
            Assert.Equal("?C_STARTUP", lib.Descendants("File").ElementAt(1).Descendants("IncludeLibraryModules").Single().Value);
            XElement[] includes = Group(doc, "Z-Wave Inc").Descendants("File").ToArray();
            Assert.Equal(3, includes.Length);
            Assert.Equal(@"..\..\Z-WAVE\INCLUDE\ZW_TYPEDEFS.H", includes[0].Element("FilePath").Value);
            Assert.Equal(@" ..\INC\IO.H", includes[1].Element("FilePath").Value);
            Assert.Equal("5", includes[1].Element("FileType").Value);
        }

        [Fact]
        public void SupportedFunctionsAddsOnlyItsBeforeMakeStep()
        {
            Run(Keys("normal", "C51", @"..\src\main.c"));
            string written = File.ReadAllText("ZW_app.uvproj");
            Run("TARGET=ZW_app", "FREQUENCY=EU", @"RELSDIR=..\build\rels", @"CREATE_SUPPORTED_FUNC=C:\work\Z-Wave\include\funcs.txt");

            // The project is read and saved unchanged but for the step, the " " of empty defines kept.
            Assert.Equal(written, Regex.Replace(File.ReadAllText("ZW_app.uvproj"), @"\s*<BeforeMake>.*</BeforeMake>", "", RegexOptions.Singleline));
            XDocument doc = Load("ZW_app.uvproj");
            Assert.Equal(@"make-supported-functions-include.bat ..\..\Z-WAVE\INCLUDE\FUNCS.TXT ..\build_prj\rels\lib_supported_func.h", Value(doc, Common + "BeforeMake/UserProg1Name"));
            Assert.Equal(new[] { "main.c" }, doc.Descendants("FileName").Select(f => f.Value));
        }

        [Fact]
        public void WorkspaceListsProjectsForBatchBuild()
        {
            File.WriteAllText("a.uvproj", "");
            File.WriteAllText("b.uvproj", "");
            Run("CREATE_WORKSPACE=all");

            XDocument doc = Load("all.uvmpw");
            Assert.Equal("all", Value(doc, "WorkspaceName"));
            XElement[] projects = doc.Root.Elements("project").ToArray();
            Assert.Equal(new[] { "a.uvproj", "b.uvproj" }, projects.Select(p => Path.GetFileName(p.Element("PathAndName").Value)).OrderBy(n => n));
        }

        [Fact]
        public void BadArgumentsAreReportedOrLogged()
        {
            Assert.Contains("Invalid arguments", Run("TARGET=x"));

            string output = Run("TARGET=x", "TARGET=y");
            int exitCode = Environment.ExitCode;
            Environment.ExitCode = 0;
            Assert.Equal(1, exitCode);
            Assert.Contains("Error: ", output);
            string log = File.ReadAllText("uVisionProjGen_error_log.txt");
            Assert.Contains("Call with args:", log);
            Assert.Contains("TARGET=y", log);
            Assert.Contains("ArgumentException", log);
        }

        [Fact]
        public void ProductProjectTakesTheDevmodeFolderOfEachRegion()
        {
            foreach (string folder in new[] { "P_M_EU", "P_M_EUdevmode", "P_M_US" })
            {
                Directory.CreateDirectory(Path.Combine(dir, "src", folder, "list"));
                Directory.CreateDirectory(Path.Combine(dir, "src", folder, "Rels"));
                File.WriteAllLines(Path.Combine(dir, "src", folder, "list", "a.lst"), new[] { "C51 COMPILER V9", "DF(" + folder + "=1)" });
            }
            Directory.CreateDirectory("out");
            typeof(Generator).Assembly.GetType("uVisonProjectGenerator.ProgramOld").GetMethod("Main111", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .Invoke(null, new object[] { new[] { "-s", Path.Combine(dir, "src"), "-p", "P", "-m", "M", "-t", Path.Combine(dir, "out"), "-d" } });

            XDocument doc = XDocument.Load(Path.Combine("out", "P_M_devmode.uvproj"));
            Assert.Equal(new[] { "EU=P_M_EUdevmode=1", "US=P_M_US=1" }, doc.Root.Element("Targets").Elements("Target")
                .Select(t => t.Element("TargetName").Value + "=" + t.Descendants("C51").Single().Descendants("Define").Single().Value).OrderBy(t => t));
        }

        [Fact]
        public void BuildDirIsMappedOnce()
        {
            Assert.Equal(@"..\build_prj\rels", Generator.GetBuildDir(@"..\build\rels"));
            Assert.Equal(@"..\build_prj\rels", Generator.GetBuildDir(@"..\BUILD\rels"));
            Assert.Equal(@"..\Build\rels", Generator.GetBuildDir(@"..\Build\rels"));
        }
    }
}

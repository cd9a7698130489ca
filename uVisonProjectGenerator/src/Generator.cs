/*
 * Builds or updates a uVision project for one target from a dictionary of build settings keyed by
 * the constants below. GenerateTarget loads the .uvproj named after TARGET, or creates a new
 * project and a .uvopt. It picks the target for FREQUENCY and adds build commands and compiler,
 * assembler and linker sections chosen by CODE_MEMORY_MODE. It then calls AddFiles to place files
 * into groups. The path helpers turn colon-separated lists into semicolon-separated relative
 * paths, with build folders mapped through GetBuildDir.
 */
using uVisonProjectGenerator.MPW;
using System;
using System.Collections.Generic;
using System.IO;
using uVisonProjectGenerator;
using uVisonProjectGenerator.OPT;
using uVisonProjectGenerator.PROJ;
using uVisonProjectGenerator.Util;
using File = System.IO.File;

namespace uVisonProjectGenerator
{
    public class Generator
    {
        /// <summary>
        /// Keys into the commands dictionary. A key read with the indexer must be present or
        /// Dictionary throws KeyNotFoundException. CREATE_SUPPORTED_FUNC, ADEFINES,
        /// LINKER_SRC_FILES and DEPENDENCY_FILE are checked with ContainsKey first.
        /// </summary>
        public const string CODE_MEMORY_MODE = "CODE_MEMORY_MODE";
        public const string TARGET = "TARGET";

        public const string TOOLCHAIN = "TOOLCHAIN";
        public const string RELSDIR = "RELSDIR";
        public const string LISTDIR = "LISTDIR";
        public const string CDEFINES = "CDEFINES";

        public const string RULESRC = "RULESRC";
        public const string PRODUCTDIR = "PRODUCTDIR";
        public const string FREQUENCY = "FREQUENCY";
        public const string LIBRARY = "LIBRARY";

        public const string MAKESCHEME = "MAKESCHEME";
        public const string CHIP = "CHIP";
        public const string SENSOR_TYPE = "SENSOR_TYPE";
        public const string BOARD = "BOARD";
        public const string PATCH_ENABLE = "PATCH_ENABLE";
        public const string PATCH = "PATCH";
        public const string HOST_INTERFACE = "HOST_INTERFACE";

        public const string APP_NAME = "APP_NAME";
        public const string RELFILES = "RELFILES";

        public const string ZWLIBROOT = "ZWLIBROOT";
        public const string CLASSSPEC = "CLASSSPEC";
        public const string SEGMENTSPEC = "SEGMENTSPEC";

        public const string VPATH = "VPATH";
        public const string LINKER_SRC_FILES = "LINKER_SRC_FILES";
        public const string DEPENDENCY_FILE = "DEPENDENCY_FILE";
        public const string ADEFINES = "ADEFINES";
        public const string CREATE_WORKSPACE = "CREATE_WORKSPACE";
        public const string CREATE_SUPPORTED_FUNC = "CREATE_SUPPORTED_FUNC";
        public const string PROJ_EXTENTION = ".uvproj";
        public const string PROJ_OPT_EXTENTION = ".uvopt";

        public const string BUILD_DIR = "build_prj";

        /// <summary>
        /// Handles one target and one project file per call, so TARGET "app" gives app.uvproj and
        /// app.uvopt. CODE_MEMORY_MODE is needed unless the CREATE_SUPPORTED_FUNC branch returns
        /// early.
        /// </summary>
        public void GenerateTarget(Dictionary<string, string> commands)
        {
            Project uvprj = null;
            ProjectTarget uvtarget = null;

            string prj = commands[TARGET] + PROJ_EXTENTION;
            string opt = commands[TARGET] + PROJ_OPT_EXTENTION;
            string name = commands[TARGET];

            // For an existing project, the target for this FREQUENCY is looked up and the .uvopt
            // is left untouched.
            if (File.Exists(prj))
            {
                string xmlString = File.ReadAllText(prj);
                uvprj = XmlUtility.XmlStr2Obj<Project>(xmlString);
                uvtarget = uvprj.GetTarget(commands[FREQUENCY]);
            }
            else
            {
                // A new project's .uvopt is saved at once. Its target takes output and list
                // folders from RELSDIR and LISTDIR through GetBuildDir, and TARGET plus .aof as
                // the output name.
                uvprj = new Project();
                uvprj.SchemaVersion = "1.0";
                uvprj.Header = "### uVision Project, (C) Keil Software";
                ProjectOpt uvopt = new ProjectOpt();
                uvopt.SchemaVersion = "1.0";
                uvopt.Header = "### uVision Project, (C) Keil Software";
                uvopt.Save(opt);
                uvtarget = uvprj.AddTarget(commands[FREQUENCY], GetBuildDir(commands[RELSDIR]), name + ".aof", GetBuildDir(commands[LISTDIR]));
            }

            // With no target, nothing is added and the project is only saved.
            if (uvtarget != null)
            {
                // Only adds a pre-make step that writes lib_supported_func.h into the build
                // folder, then saves and returns, skipping every mode branch and AddFiles.
                if (commands.ContainsKey(CREATE_SUPPORTED_FUNC))
                {
                    uvtarget.AddBeforeMake("make-supported-functions-include.bat "
                          + Tools.GetRelativePath(commands[CREATE_SUPPORTED_FUNC]) + " "
                          + GetBuildDir(commands[RELSDIR]) + "\\lib_supported_func.h"
                          , null);

                    uvprj.Save(prj);
                    return;
                }
                if (commands[CODE_MEMORY_MODE] == "normal")
                {
                    uvtarget.AddAfterMake("cmd /c %%TOOLSDIR%%\\uVisionProjectGenerator\\MakePatch.bat " + commands[CHIP].ToUpper() + " APP " + name, null);

                    uvtarget.CreateC51DefaultSection(GetIncludePath(commands[VPATH]));
                    uvtarget.CreateAx51DefaultSection(GetIncludePath(commands[VPATH]));

                    uvtarget.CreateLx51Section("NOOVERLAY", "13,16,25,47", "PATCHTABLEFOOTER (0XFF7C)", GetClasses(commands[CLASSSPEC]), GetSegments(commands[SEGMENTSPEC]));
                    uvtarget.CreateGroups("Appl Source Code", "Z-Wave Lib", "Z-Wave Inc");
                    AddFiles(commands, uvtarget);
                }
                else if (commands[CODE_MEMORY_MODE] == "devmode" || commands[CODE_MEMORY_MODE] == "starter_devmode")
                {
                    uvtarget.AddBeforeCompile("cmd /C copy ..\\..\\Z-Wave\\include\\ZW_patch.inc " + GetBuildDir(commands[RELSDIR]), null);
                    // Past 100 characters of build folder plus name, och51.bat runs first with the
                    // _patch suffix removed, and MakePatch is passed as the second command. For
                    // example, app_patch becomes app.
                    if ((GetBuildDir(commands[RELSDIR]) + name).Length > 100)
                        uvtarget.AddAfterMake("cmd /c %%TOOLSDIR%%\\uVisionProjectGenerator\\och51.bat " + name.Replace("_patch", ""), "cmd /c %%TOOLSDIR%%\\uVisionProjectGenerator\\MakePatch.bat " + commands[CHIP].ToUpper() + " BASE " + name);
                    else
                        uvtarget.AddAfterMake("cmd /c %%TOOLSDIR%%\\uVisionProjectGenerator\\MakePatch.bat " + commands[CHIP].ToUpper() + " BASE " + name, null);
                    uvtarget.CreateC51DefaultSection(GetIncludePath(commands[VPATH]));
                    uvtarget.CreateAx51DefaultSection(GetIncludePath(commands[VPATH]));

                    uvtarget.CreateLx51Section("NOOVERLAY", "13,16,25,47", "PATCHTABLEFOOTER (0XFF7C)", GetClasses(commands[CLASSSPEC]), GetSegments(commands[SEGMENTSPEC]));

                    uvtarget.CreateGroups("Appl Source Code", "Z-Wave Lib", "Z-Wave Inc");
                    AddFiles(commands, uvtarget);
                }
                else if (commands[CODE_MEMORY_MODE] == "devmode_patch" || commands[CODE_MEMORY_MODE] == "starter_devmode_patch")
                {
                    // Patch modes read the base build's map file, e.g. name app_patch with RELSDIR
                    // ..\build gives ..\build_prj\app.map. The second command passes M P for
                    // starter_devmode_patch and P otherwise.
                    uvtarget.AddBeforeCompile("cmd /C copy ..\\..\\Z-Wave\\include\\ZW_patch.inc " + GetBuildDir(commands[RELSDIR]), null);
                    if (commands[CODE_MEMORY_MODE] == "starter_devmode_patch")
                        uvtarget.AddBeforeMake("cmd /c %%TOOLSDIR%%\\uVisionProjectGenerator\\uv-find-segment-end.bat "
                            + GetBuildDir(commands[RELSDIR]) + "\\" + name.Replace("_patch", "") + ".map "
                            + commands[FREQUENCY] + " " + commands[APP_NAME]
                            , "cmd /c %%TOOLSDIR%%\\uVisionProjectGenerator\\MakePatch.bat M P");
                    else
                        uvtarget.AddBeforeMake("cmd /c %%TOOLSDIR%%\\uVisionProjectGenerator\\uv-find-segment-end.bat "
                            + GetBuildDir(commands[RELSDIR]) + "\\" + name.Replace("_patch", "") + ".map "
                            + commands[FREQUENCY] + " " + commands[APP_NAME]
                            , "cmd /c %%TOOLSDIR%%\\uVisionProjectGenerator\\MakePatch.bat P");
                    if ((GetBuildDir(commands[RELSDIR]) + name).Length > 100)
                        uvtarget.AddAfterMake("cmd /c %%TOOLSDIR%%\\uVisionProjectGenerator\\och51.bat " + name.Replace("_patch", "")
                            , "cmd /c %%TOOLSDIR%%\\uVisionProjectGenerator\\MakePatch.bat " + commands[CHIP].ToUpper() + " PATCH " + name.Replace("_patch", ""));
                    else
                        uvtarget.AddAfterMake("cmd /c %%TOOLSDIR%%\\uVisionProjectGenerator\\MakePatch.bat " + commands[CHIP].ToUpper() + " PATCH " + name.Replace("_patch", ""), null);

                    uvtarget.CreateC51DefaultSection(GetIncludePath(commands[VPATH]));
                    uvtarget.CreateAx51DefaultSection(GetIncludePath(commands[VPATH]));

                    // The linker section comes from the target's .lin file instead of fixed
                    // options and class and segment specs. The patch table header and footer
                    // groups surround the other three.
                    uvtarget.CreateLx51Section(GetBuildDir(commands[RELSDIR]) + "\\" + name + ".lin");
                    uvtarget.CreateGroups("Z-Wave Patchtable Header", "Appl Source Code", "Z-Wave Lib", "Z-Wave Inc", "Z-Wave Patchtable Footer");
                    AddFiles(commands, uvtarget);
                }
            }
            // Reached for every mode, including an unrecognised CODE_MEMORY_MODE that adds
            // nothing.
            uvprj.Save(prj);
        }

        /// <summary>
        /// Places one rule's files by TOOLCHAIN. Any other toolchain, or DEPEND without
        /// DEPENDENCY_FILE, adds nothing.
        /// </summary>
        private static void AddFiles(Dictionary<string, string> commands, ProjectTarget target)
        {
            if ((commands[TOOLCHAIN] == "C51") || (commands[TOOLCHAIN] == "A51"))
            {
                string group = "Appl Source Code";
                if (commands[RULESRC].Contains("patchtable_header") || commands[RULESRC].EndsWith(".aof"))
                    group = "Z-Wave Patchtable Header";

                // Tested last, so a RULESRC matching both header and footer goes to the footer
                // group.
                if (commands[RULESRC].Contains("patchtable_footer"))
                    group = "Z-Wave Patchtable Footer";

                // ADEFINES "A=1" with LIBRARY "x" becomes "A=1,ZW_LIBRARY=x". The boolean is true
                // only for C51.
                if (commands.ContainsKey(ADEFINES))
                    target.AddGroupFile(group, commands[RULESRC], commands[CDEFINES], commands[ADEFINES] + ",ZW_LIBRARY=" + commands[LIBRARY],
                        commands[TOOLCHAIN] == "C51", commands[CODE_MEMORY_MODE]);
                else
                    target.AddGroupFile(group, commands[RULESRC], commands[CDEFINES], null, commands[TOOLCHAIN] == "C51", commands[CODE_MEMORY_MODE]);
            }
            else if (commands[TOOLCHAIN] == "L51")
            {
                if (commands.ContainsKey(LINKER_SRC_FILES))
                {
                    foreach (string f in commands[LINKER_SRC_FILES].Split(','))
                        target.AddLibGroupFile("Z-Wave Lib", f.Trim(), commands[CODE_MEMORY_MODE]);
                }
            }
            else if ((commands[TOOLCHAIN] == "DEPEND") && commands.ContainsKey(DEPENDENCY_FILE))
            {
                if (File.Exists(commands[DEPENDENCY_FILE]))
                {
                    string[] deps = File.ReadAllLines(commands[DEPENDENCY_FILE]);
                    foreach (string depText in deps)
                    {
                        // Blank lines and lines starting with # are skipped. Each other line
                        // becomes one semicolon list in Z-Wave Inc.
                        if (!string.IsNullOrEmpty(depText) && !depText.StartsWith("#"))
                        {
                            target.AddIncludeGroupFile("Z-Wave Inc", GetDependencyFileName(depText));
                        }
                    }
                }
                else
                    Console.WriteLine("Path not found" + commands[DEPENDENCY_FILE]);
            }
        }

        /// <summary>
        /// Swaps ':\' for '^' so drive letters survive the colon split. "a.obj: C:\inc\a.h" splits
        /// into "a.obj", dropped for having no slash, and " C^inc\a.h", restored to ':\' before
        /// GetBuildDir and Tools.GetRelativePath.
        /// </summary>
        private static string GetDependencyFileName(string depText)
        {
            string[] dep = depText.Replace(":\\", "^").Split(':');
            List<string> filenames = new List<string>();
            foreach (string dependency in dep)
            {
                if (string.IsNullOrEmpty(dependency.Trim()) || !(dependency.Contains(@"\") || dependency.Contains(@"/")))
                    continue;

                filenames.Add(Tools.GetRelativePath(GetBuildDir(dependency.Replace("^", ":\\"))));
            }
            return string.Join(";", filenames.ToArray());
        }

        /// <summary>
        /// Same drive-letter guard as GetDependencyFileName, but every non-blank part is kept.
        /// VPATH "..\inc:C:\zw\include" yields two entries joined by ';'.
        /// </summary>
        private static string GetIncludePath(string vPath)
        {
            var pPath = vPath.Replace(":\\", "^");
            var dep = pPath.Split(':');
            var filenames = new List<string>();
            foreach (var dependency in dep)
            {
                if (string.IsNullOrEmpty(dependency.Trim()))
                    continue;

                filenames.Add(Tools.GetRelativePath(GetBuildDir(dependency.Replace("^", ":\\"))));
            }
            return string.Join(";", filenames.ToArray());
        }

        /// <summary>
        /// Removes "SEGMENTS(", trims, then drops the last character, so "SEGMENTS(?PR?X(0x100)) "
        /// becomes "?PR?X(0x100)". Input that is empty after trimming makes Substring throw.
        /// </summary>
        private static string GetSegments(string segementText)
        {
            segementText = segementText.Replace("SEGMENTS(", "").Trim();
            return segementText.Substring(0, segementText.Length - 1);
        }

        /// <summary>
        /// Same stripping as GetSegments, for a "CLASSES(...)" spec.
        /// </summary>
        private string GetClasses(string classSpec)
        {
            string s = classSpec.Replace("CLASSES(", "").Trim();
            return s.Substring(0, s.Length - 1);
        }

        /// <summary>
        /// Case-sensitive substring swap, so "..\build\rels" becomes "..\build_prj\rels" while
        /// "\Build" is left unchanged.
        /// </summary>
        public static string GetBuildDir(string name)
        {
            return name.Replace("\\build", "\\build_prj").Replace("\\BUILD", "\\build_prj");
        }
    }
}

/*
 * Turns key=value command-line arguments into a dictionary and chooses one of three modes in
 * order. If every key in the required set is present, Generator builds a target project. Otherwise
 * a CREATE_WORKSPACE key gathers the .uvproj files in the current directory into a workspace file
 * named after its value. Otherwise a CREATE_SUPPORTED_FUNC key also goes to Generator. Any
 * exception is appended to a log with the arguments, and the exit code is set to 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace uVisonProjectGenerator
{
    class Program
    {
        /// <summary>
        /// A relative name, so the log lands in the current working directory; it is opened for
        /// appending, so earlier failures stay in it.
        /// </summary>
        static string ErrorFilename = "uVisionProjGen_error_log.txt";

        static void Main(string[] args)
        {
            try
            {
                Dictionary<string, string> commands = ProcessCommandLine(args);
                Generator generator = new Generator();

                // Generating target project file
                if (VerifyCommands(commands))
                {
                    // The full key set wins over CREATE_WORKSPACE or CREATE_SUPPORTED_FUNC when
                    // several are given.
                    generator.GenerateTarget(commands);
                }
                // Generating Z-Wave uVision workspace
                else if (commands.ContainsKey("CREATE_WORKSPACE"))
                {
                    // Searches only the top level of the current directory and returns full paths,
                    // so each PathAndName below is absolute.
                    string[] projs = Directory.GetFiles(Directory.GetCurrentDirectory(), "*.uvproj");

                    // With no .uvproj files found, nothing is written and no message is printed.
                    if (projs.Length > 0)
                    {
                        uVisonProjectGenerator.MPW.ProjectWorkspace workspace = new uVisonProjectGenerator.MPW.ProjectWorkspace();
                        workspace.WorkspaceName = commands["CREATE_WORKSPACE"];
                        workspace.SchemaVersion = "1.0";
                        workspace.Header = "### uVision Project, (C) Keil Software";
                        workspace.project = new uVisonProjectGenerator.MPW.ProjectWorkspaceProject[projs.Length];

                        for (int i = 0; i < projs.Length; i++)
                        {
                            uVisonProjectGenerator.MPW.ProjectWorkspaceProject proj = new uVisonProjectGenerator.MPW.ProjectWorkspaceProject();
                            proj.PathAndName = projs[i];
                            // Every project found is marked for batch build.
                            proj.NodeIsCheckedInBatchBuild = "1";

                            workspace.project[i] = proj;
                        }

                        // The extension is appended to the value, so CREATE_WORKSPACE=ZW writes
                        // ZW.uvmpw in the current directory.
                        workspace.Save(commands["CREATE_WORKSPACE"] + ".uvmpw");
                    }
                }
                else if (commands.ContainsKey("CREATE_SUPPORTED_FUNC"))
                {
                    // Reached only when some required key is missing, so Generator gets a partial
                    // key set here.
                    generator.GenerateTarget(commands);
                }
                else
                    Console.WriteLine("Invalid arguments");
            }
            catch (System.Exception ex)
            {
                // Dump arguments and error into our log file.
                using (TextWriter error_log = new StreamWriter(ErrorFilename, true))
                {
                    error_log.WriteLine();
                    error_log.WriteLine("Call with args:");
                    foreach (string s in args)
                    {
                        error_log.WriteLine(s);
                    }
                    error_log.WriteLine(ex.ToString());
                    error_log.Close();
                }
                // Calling build scripts learn of the failure from the exit code.
                Console.WriteLine("Error: " + ex.Message);
                // Setting ExitCode instead of calling Exit lets Main return normally once the log
                // is written.
                Environment.ExitCode = 1;
            }
        }

        /// <summary>
        /// Verifies that all the commands are set
        /// </summary>
        /// <param name="commands">Commands to verify</param>
        /// <returns>True if all commands are set, false otherwise</returns>
        static bool VerifyCommands(Dictionary<string, string> commands)
        {
            // Keys match case-sensitively and values are not checked, so an argument like "BOARD="
            // with an empty value still counts as set.
            return commands.ContainsKey("VPATH")
                && commands.ContainsKey("CLASSSPEC")
                && commands.ContainsKey("SEGMENTSPEC")
                && commands.ContainsKey("TOOLCHAIN")
                && commands.ContainsKey("RELSDIR")
                && commands.ContainsKey("LISTDIR")
                && commands.ContainsKey("CDEFINES")
                && commands.ContainsKey("RULESRC")
                && commands.ContainsKey("PRODUCTDIR")
                && commands.ContainsKey("FREQUENCY")
                && commands.ContainsKey("LIBRARY")
                && commands.ContainsKey("MAKESCHEME")
                && commands.ContainsKey("CHIP")
                && commands.ContainsKey("SENSOR_TYPE")
                && commands.ContainsKey("BOARD")
                && commands.ContainsKey("PATCH_ENABLE")
                && commands.ContainsKey("PATCH")
                && commands.ContainsKey("HOST_INTERFACE")
				&& commands.ContainsKey("APP_NAME")
                && commands.ContainsKey("RELFILES")
                && commands.ContainsKey("ZWLIBROOT");
        }

        /// <summary>
        /// Processes the command line arguments
        /// </summary>
        /// <param name="args">Arguments to process</param>
        /// <returns>Processed arguments</returns>
        static Dictionary<string, string> ProcessCommandLine(string[] args)
        {
            Dictionary<string, string> commands = new Dictionary<string,string>();

            foreach (string arg in args)
            {
                // Arguments without '=' are dropped silently.
                if (arg.Contains("="))
                {
                    // Splits at the first '=', so "CDEFINES=A=1" gives key CDEFINES and value
                    // "A=1"; a repeated key makes Add throw, which Main logs as a failure.
                    commands.Add(arg.Substring(0, arg.IndexOf("=")), arg.Substring(arg.IndexOf("=") + 1));
                }
            }

            return commands;
        }
    }
}

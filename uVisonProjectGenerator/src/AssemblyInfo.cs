using System;
using System.Reflection;
using System.Runtime.CompilerServices;

//
// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
//
[assembly: AssemblyTitle("uVisionProjectGenerator")]
[assembly: AssemblyDefaultAlias("uVisionProjectGenerator")]
[assembly: AssemblyDescription("uVision IDE makefile?")]
[assembly: AssemblyCompany("OBSARIA ltd")]
[assembly: AssemblyProduct("uVisionProjectGenerato.exe")]
[assembly: AssemblyCopyright("Copyright © OBSARIA ltd 2014")]
[assembly: AssemblyTrademark("OBSARIA")]
[assembly: AssemblyCulture("")]
//
// Version information for an assembly consists of the following four values:
//
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
//

[assembly: AssemblyVersion("1.0.0.0")]

using System.Reflection;
using System.Runtime.InteropServices;

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("Torvonix.Connect.IoT.Driver.Oib.Sdk63")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyProduct("Torvonix.Connect.IoT.Driver.Oib.Sdk63")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
[assembly: AssemblyVersion("6.3.0.0")]
[assembly: AssemblyFileVersion("6.3.0.0")]

// Setting ComVisible to false makes the types in this assembly not visible/addressable 
// directly from COM
[assembly: ComVisible(false)]

#region Using Directives
using System.Reflection;
#endregion

#region Assembly Attributes
[assembly: AssemblyVersionAttribute("6.3.0.0")]
#endregion

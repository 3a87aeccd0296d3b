using System.Reflection;

[assembly: AssemblyVersion("6.4.0.0")]

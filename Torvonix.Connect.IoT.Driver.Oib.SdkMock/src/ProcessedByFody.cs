/*
 * Declares an internal class that holds two internal string constants and nothing else.
 */
using System.Runtime.CompilerServices;

[CompilerGenerated]
internal class ProcessedByFody
{
    internal const string FodyVersion = "4.2.1.0";
    internal const string Costura = "3.3.3.0";
}

/*
 * Holds string constants describing the assembly, drawing its name and build configuration from
 * the shared version constants so both change with them.
 */
using System.Reflection;

internal class AssemblyRef
{
    public const string BaseResourceName = "Infragistics.Documents.Core.strings";

    internal const string AssemblyPrefix = "Infragistics";
    /// <summary>
    /// Joined at compile time, so a MajorMinor of "13.1" gives a name ending in ".v13.1".
    /// </summary>
    internal const string AssemblyName = "Infragistics.Documents.Core.v" + Infragistics.Shared.AssemblyVersion.MajorMinor;
    internal const string AssemblyProduct = "Infragistics.Documents.Core";
    internal const string AssemblyDescriptionBase = "Infragistics Document Core class library";

    internal const string Configuration = Infragistics.Shared.AssemblyVersion.Configuration;
    internal const string ProductTitleSuffix = "";
}

// Stand-in for the Infragistics control library: the Documents (Excel) assembly's identity, taken from Infragistics.Shared's constants.
using System.Reflection;
using System.Resources;
using Infragistics.Shared;

[assembly: AssemblyTitle(AssemblyRef.AssemblyName + AssemblyRef.ProductTitleSuffix)]
[assembly: AssemblyDescription(AssemblyRef.AssemblyDescriptionBase)]
[assembly: AssemblyConfiguration(AssemblyRef.Configuration)]
[assembly: AssemblyCompany(AssemblyVersion.CompanyName)]
[assembly: AssemblyProduct(AssemblyRef.AssemblyProduct + AssemblyRef.ProductTitleSuffix)]
[assembly: AssemblyVersion(AssemblyVersion.Version)]
[assembly: AssemblyFileVersion(AssemblyVersion.Version)]
[assembly: SatelliteContractVersion(AssemblyVersion.SatelliteContractVersion)]

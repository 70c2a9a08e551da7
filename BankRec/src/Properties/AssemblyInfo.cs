using System.Reflection;

[assembly: AssemblyTitle("BankRec")]
[assembly: AssemblyVersion("1.0.0.0")]

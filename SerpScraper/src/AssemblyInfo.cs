using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("SerpScraper")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("PelleVia")]
[assembly: AssemblyProduct("")]
[assembly: AssemblyCopyright("PelleVia")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

[assembly: AssemblyVersion("0.0.0.0")]

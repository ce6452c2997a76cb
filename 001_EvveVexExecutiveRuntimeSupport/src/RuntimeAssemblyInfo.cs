using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("EvveVex.Executive.Runtime")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("EvveVex Software Corporation")]
[assembly: AssemblyProduct("EvveVex.Executive.Runtime")]
[assembly: AssemblyCopyright("Copyright © EvveVex Software Corporation 2006 - " + "2024")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
[assembly: CompilationRelaxations(CompilationRelaxations.NoStringInterning)]

[assembly: Guid("82F8634E-6DE5-49D1-B569-2BE2041EED9A")]

[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("5.5.15.939")]

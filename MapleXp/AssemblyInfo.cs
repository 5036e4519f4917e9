using System.Reflection;
using System.Runtime.CompilerServices;

// The version is compared with the versions the version server offers (4 parts).
[assembly: AssemblyVersion("1.2.0.0")]
[assembly: AssemblyCompany("Brasator Software Mill")]
[assembly: AssemblyCopyright("Copyright © Brasator Software Mill")]

[assembly: InternalsVisibleTo("MapleXp.Tests")]

using System.Reflection;
using NationalInstruments.Internal;

[assembly: AssemblyVersion(LansaRel.Version)]
[assembly: AssemblyFileVersion(LansaRel.FileVersion)]
[assembly: AssemblyInformationalVersion(LansaRel.ProductVersion)]

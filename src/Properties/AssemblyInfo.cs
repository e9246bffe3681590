using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("CB_Multi_3.3")]
[assembly: AssemblyProduct("Multi Export")]
[assembly: ComVisible(false)]
[assembly: Guid("3f6b2c1e-8d4a-4e57-9b1f-2a7c5e9d0b64")]
[assembly: AssemblyVersion("3.3.0.0")]
[assembly: AssemblyFileVersion("3.3.0.0")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("CB_Multi_3.3.Tests")]

using System.Reflection;

// The program's version, which 关于 shows and 检查更新 compares with the update address's.
[assembly: AssemblyVersion("1.0.0.0")]

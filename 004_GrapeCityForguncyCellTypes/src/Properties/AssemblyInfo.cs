[assembly: System.Reflection.AssemblyVersion(Forguncy.ForguncyVersionPlugin.VersionString)]

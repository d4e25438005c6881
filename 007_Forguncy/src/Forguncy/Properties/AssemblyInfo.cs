[assembly: System.Reflection.AssemblyVersion(Forguncy.ForguncyVersion.VersionString)]

[assembly: System.Reflection.AssemblyVersion(GrapeCity.Forguncy.ServerApi.ForguncyVersion.VersionString)]

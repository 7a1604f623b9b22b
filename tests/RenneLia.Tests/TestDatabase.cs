using System;
using System.IO;

namespace RenneLia.Tests
{
    /// <summary>
    /// Gives the test run its own application-data folder (where the program keeps its connection file
    /// and its SQL CE database), before any of the program's settings are read.
    /// </summary>
    internal static class TestDatabase
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "RenneLia.Tests", Guid.NewGuid().ToString("N"));

        static TestDatabase()
        {
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Folder);
        }

        public static string NewFile(string name)
        {
            return Path.Combine(Folder, name + "-" + Guid.NewGuid().ToString("N") + ".sdf");
        }
    }
}

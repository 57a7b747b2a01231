using System;
using System.IO;
using System.Runtime.InteropServices;
using Calrito.Sda;
using Xunit;

// The stand-in reads its vehicle and working folder from the environment, which all tests share.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Calrito.Tests
{
    internal static class Vehicle
    {
        // .NET keeps its own copy of the environment; the stand-in reads the process's.
        [DllImport("libc", CharSet = CharSet.Ansi)]
        private static extern int setenv(string name, string value, int overwrite);

        /// <summary>
        /// Writes the vehicle description to a new folder, points the stand-in at it (and at the
        /// folder as its working folder) and starts an initialised SmartApi on it.
        /// </summary>
        internal static SmartApi Start(string description)
        {
            string root = Path.Combine(Path.GetTempPath(), "calrito-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            string file = Path.Combine(root, "vehicle.txt");
            File.WriteAllText(file, description);
            setenv("SDA_STUB_VEHICLE", file, 1);
            setenv("SDA_STUB_ROOT", root, 1);
            SmartApi api = Statics.getSmartApi();
            api.Initialize();
            return api;
        }
    }
}

using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Calrito.Dts;

namespace Calrito.Tests
{
    /// <summary>
    /// The host's part for the Dts tests: writes an object table (the csnidts stand-in's file
    /// format, see stubs/csnidts/dts_table.cpp), loads it and hands the root to the mapper.
    /// </summary>
    internal static class DtsKernel
    {
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr CSNIDTS_loadObjectTable(string path, out ObjectInfo_Struct root);

        /// <summary>The wrapper of the table's root (its first obj line).</summary>
        internal static T Load<T>(params string[] lines) where T : class
        {
            string file = Path.Combine(Path.GetTempPath(), "calrito-dts-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(file, lines);
            ObjectInfo_Struct root;
            IntPtr error = CSNIDTS_loadObjectTable(file, out root);
            File.Delete(file);
            if (error != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(error);
            return (T)(object)DTS_ObjectMapper.createObject(root.m_handle, root.m_type);
        }

        /// <summary>Waits until a signal set by an event handler (events come on a kernel thread).</summary>
        internal static void Wait(ManualResetEventSlim signal)
        {
            if (!signal.Wait(5000))
                throw new TimeoutException("no event within 5 s");
            signal.Reset();
        }
    }
}

/*
 * Loads a database file that sits beside the executable through a native load call and maps the
 * returned root handle to a DtsCollection. It prints each ECU base variant with its variants, then
 * each database com primitive with its request length and parameter names. It then runs the first
 * service asynchronously and synchronously, and the second service synchronously while catching
 * its DtsException. Attach registers event printers and returns a signal that Main waits on after
 * each run. The process exits with 1 if the load fails and 0 otherwise.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Calrito.Dts;

namespace DtsExample
{
    /// <summary>
    /// The host's part: loads the database beside the program through the csnidts stand-in, hands
    /// its root to DTS_ObjectMapper.createObject, walks the ECU variants and the com primitives with
    /// their request parameters, then executes the services with their events attached.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Sequential layout with Pack = 4 so the native load call can fill this record through its
        /// out parameter.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        private struct ObjectInfo
        {
            public IntPtr Handle;
            public MCDObjectType Type;
        }

        // The stand-in's load call (the host's own, not part of Calrito.Dts).
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr CSNIDTS_loadObjectTable(string path, out ObjectInfo root);

        /// <summary>
        /// The root's items are read by fixed index: 0 holds the base variants, 1 the database com
        /// primitives, and 2 the executable primitives.
        /// </summary>
        public static int Main()
        {
            string file = Path.Combine(AppContext.BaseDirectory, "ecu-database.txt");
            ObjectInfo info;
            // A nonzero return value is treated as failure; only a zero return goes on to use the
            // root.
            if (CSNIDTS_loadObjectTable(file, out info) != IntPtr.Zero)
            {
                Console.WriteLine("Cannot load " + file);
                return 1;
            }
            // The handle and type filled in by the native call decide which managed wrapper
            // createObject returns, and that object is cast to a collection.
            DtsCollection root = (DtsCollection)DTS_ObjectMapper.createObject(info.Handle, info.Type);
            Console.WriteLine("Loaded " + Path.GetFileName(file) + ": root " + root.ObjectType + " with " + root.Count + " items");

            DtsDbEcuBaseVariants baseVariants = (DtsDbEcuBaseVariants)root.GetObjectItemByIndex(0);
            foreach (string name in baseVariants.Names)
            {
                DtsDbEcuBaseVariant baseVariant = (DtsDbEcuBaseVariant)baseVariants.GetItemByName(name);
                Console.WriteLine("ECU base variant " + baseVariant.ShortName + " (" + baseVariant.LongName + ", " + baseVariant.DatabaseFile + ")");
                DtsDbEcuVariants variants = (DtsDbEcuVariants)baseVariant.DbEcuVariants;
                // The loop is bounded by Count, so an ECU base variant with no variants prints
                // only its own line.
                for (uint i = 0; i < variants.Count; i++)
                {
                    DtsDbEcuVariant variant = (DtsDbEcuVariant)variants.GetItemByIndex(i);
                    Console.WriteLine("  variant " + variant.ShortName + ": " + variant.LongName);
                }
            }

            DtsDbDiagComPrimitives dbPrimitives = (DtsDbDiagComPrimitives)root.GetObjectItemByIndex(1);
            Console.WriteLine("Com primitives in the database:");
            for (uint i = 0; i < dbPrimitives.Count; i++)
            {
                DtsDbRawService service = (DtsDbRawService)dbPrimitives.GetItemByIndex(i);
                DtsDbRequest request = (DtsDbRequest)service.DbRequest;
                // Each request's parameter names are joined with commas; an empty list prints
                // nothing after the word "parameters".
                string[] parameters = ((DtsDbRequestParameters)request.DbRequestParameters).Names;
                Console.WriteLine("  " + service.ShortName + " (" + service.Semantic + "), request of " + request.PDUMinLength
                    + " bytes or more, parameters " + string.Join(", ", parameters));
            }

            DtsDiagComPrimitives primitives = (DtsDiagComPrimitives)root.GetObjectItemByIndex(2);
            DtsService readVin = (DtsService)primitives.GetItemByIndex(0);
            Console.WriteLine("Executing " + readVin.InternalShortName + " (database " + ((DtsDbRawService)readVin.DbObject).ShortName + "), state " + readVin.State);
            ManualResetEventSlim terminated = Attach(readVin);
            readVin.ExecuteAsync();
            // Blocks until the terminated event fires, because ExecuteAsync can return before the
            // service finishes.
            terminated.Wait();
            Console.WriteLine("  state " + readVin.State);

            Console.WriteLine("Setting SuppressPositiveResponse (capability " + readVin.HasSuppressPositiveResponseCapability + ") and executing again");
            readVin.SuppressPositiveResponse = true;
            // The reset has to come before the next execution. Resetting after it could clear a
            // signal already set during ExecuteSync, and the wait would then never end.
            terminated.Reset();
            readVin.ExecuteSync();
            terminated.Wait();
            Console.WriteLine("  state " + readVin.State);

            DtsService clearDtcs = (DtsService)primitives.GetItemByIndex(1);
            Console.WriteLine("Executing " + clearDtcs.InternalShortName);
            // A new signal comes from attaching to the second service; readVin keeps its own
            // handlers.
            terminated = Attach(clearDtcs);
            string thrown = "nothing";
            try
            {
                clearDtcs.ExecuteSync();
            }
            catch (DtsException e)
            {
                // Records the name of the exception's base type and the error's description
                // instead of stopping the program.
                thrown = e.GetType().BaseType.Name + " \"" + e.Error.CodeDescription + "\"";
            }
            // Placed after the try/catch, so the wait for the terminated event also happens when
            // ExecuteSync throws.
            terminated.Wait();
            Console.WriteLine("  ExecuteSync threw " + thrown + ", state " + clearDtcs.State);
            return 0;
        }

        // Prints the primitive's events; the returned signal is set when it terminates.
        private static ManualResetEventSlim Attach(DtsService service)
        {
            // Starts unset; only the PrimitiveTerminated handler sets it.
            ManualResetEventSlim terminated = new ManualResetEventSlim();
            service.PrimitiveProgressInfo += (s, e) => Console.WriteLine("  event: progress " + e.Progress + "%");
            service.PrimitiveJobInfo += (s, e) => Console.WriteLine("  event: job info \"" + e.Info + "\"");
            service.PrimitiveHasResult += (s, e) => Console.WriteLine("  event: has result");
            service.PrimitiveError += (s, e) => Console.WriteLine("  event: error " + (int)e.Error.Code + " \"" + e.Error.CodeDescription + "\"");
            service.PrimitiveTerminated += (s, e) =>
            {
                Console.WriteLine("  event: terminated");
                // Releases whichever wait in Main is blocked on this service.
                terminated.Set();
            };
            return terminated;
        }
    }
}

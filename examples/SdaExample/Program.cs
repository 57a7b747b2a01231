using System;
using Calrito.Sda;

namespace SdaExample
{
    /// <summary>
    /// Starts the SmartApi, prints its version and state, runs the marshal self-test and ends it.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            SmartApi api = Statics.getSmartApi();
            api.Initialize();
            Console.WriteLine("Version: " + api.Version);
            Console.WriteLine("State: " + api.State);
            Statics.marshalTest();
            Console.WriteLine("Marshal test passed");
            api.End();
            Console.WriteLine("State: " + api.State);
        }
    }
}

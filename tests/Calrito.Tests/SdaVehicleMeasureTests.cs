using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Calrito.Sda;
using Xunit;

namespace Calrito.Tests
{
    /// <summary>
    /// Reads the Engine measurements Rpm and OilTemp from Car in two ways: once through an async
    /// read, then cyclically through a registration handle. Value infos list the names in
    /// description order, and OilTemp's 90.5 is typed Float.
    /// </summary>
    public class SdaVehicleMeasureTests
    {
        private const string Car = "target Engine variant=Engine_V2\n" +
                                   "measurement Engine Rpm value=812 unit=1/min\n" +
                                   "measurement Engine OilTemp value=90.5 unit=degC\n";

        [Fact]
        public void ValuesAreReadAndSampledUntilUnregistered()
        {
            SmartApi api = Vehicle.Start(Car);
            Assert.Equal(new[] { "Rpm", "OilTemp" }, api.GetMeasurementValueInfos("Engine", "Engine_V2").Select(i => i.Name));
            Assert.Equal(DataType.Float, api.GetSingleMeasurementValueInfos("Engine", "", new[] { "OilTemp" }).Single().Type);
            var reads = new List<ReadMeasurementResult>();
            var done = new ManualResetEventSlim();
            api.ReadMeasurementValuesAsync("Engine", new[] { "Rpm" }, (value, callId, error, finished) =>
            {
                lock (reads) reads.AddRange(value);
                if (finished) done.Set();
            });
            Assert.True(done.Wait(5000));
            // Value and unit come back as the text written in the description.
            Assert.Equal(("812", "1/min"), (reads.Single().Values.Single().MeasurementValue.Value, reads[0].Values[0].MeasurementValue.Unit));

            // With CycleTime 10, many cycles run during the 300 ms sleep. GetMeasurementValues
            // still returns exactly CollectCounter values, here 2.
            var rpm = new RegistrationConfig { Target = "Engine", Path = "Rpm", CycleTime = 10, CollectCounter = 2 };
            ulong handle = api.RegisterMeasurementValues(new[] { rpm }).Single().Handle;
            Thread.Sleep(300);
            Assert.Equal(2, api.GetMeasurementValues(new[] { handle }).Single().Values.Length);
            api.UnregisterMeasurementValues(new[] { handle });
            // After unregistering, the handle is unknown and reading it throws.
            Assert.Throws<SdaException>(() => api.GetMeasurementValues(new[] { handle }));
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Calrito.Sda;
using Xunit;

namespace Calrito.Tests
{
    public class SdaTargetTests
    {
        private const string Car = "target Engine variant=Engine_V2 address=0x10\ntarget Gearbox variant=GB_7\n";

        [Fact]
        public void IdentifyAllTargetsSetsCurrentVariant()
        {
            SmartApi api = Vehicle.Start(Car);
            Assert.Equal(new[] { "Engine", "Gearbox" }, api.Targets.Select(t => t.Name));
            Assert.Equal("", api.Targets[0].CurrentVariant);
            VariantIdentResult[] results = api.IdentifyAllTargets();
            Assert.Equal(new[] { "Engine_V2", "GB_7" }, results.Select(r => r.Variant));
            Assert.Equal("Engine_V2", api.Targets[0].CurrentVariant);
        }

        [Fact]
        public void IdentifyAllTargetsAsyncReportsEachThenFinishes()
        {
            SmartApi api = Vehicle.Start(Car);
            var reports = new List<VariantIdentResult>();
            var done = new ManualResetEventSlim();
            ulong id = api.IdentifyAllTargetsAsync((value, callId, error, finished) =>
            {
                lock (reports) reports.AddRange(value);
                if (finished) done.Set();
            });
            Assert.True(done.Wait(5000));
            Assert.NotEqual(0UL, id);
            Assert.Equal(new[] { "Engine", "Gearbox" }, reports.Select(r => r.Target));
        }
    }
}

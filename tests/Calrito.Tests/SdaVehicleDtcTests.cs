using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Calrito.Sda;
using Xunit;

namespace Calrito.Tests
{
    /// <summary>
    /// Reads, clears and lists DTCs of the single Engine target in Car. It checks that the status
    /// mask filters reads and that cleared codes vanish from later reads. Supported DTCs still list
    /// every code, each with status 0. Async calls report through a callback whose finished flag
    /// sets an event, which the test waits on for up to five seconds.
    /// </summary>
    public class SdaVehicleDtcTests
    {
        /// <summary>
        /// Three DTCs with statuses 0x09, 0x04 and 0x04; the last one is numbered 0.
        /// </summary>
        private const string Car = "target Engine variant=Engine_V2\n" +
                                   "dtc Engine 0x123456 status=0x09 text=\"Misfire cylinder 1\"\n" +
                                   "dtc Engine 0x654321 status=0x04 text=\"Coolant sensor\"\n" +
                                   "dtc Engine 0 status=0x04 text=\"Unnumbered\"\n";

        [Fact]
        public void ReadFollowsStatusMaskAndClearedDtcIsGone()
        {
            SmartApi api = Vehicle.Start(Car);
            var confirmed = new DtcReadConfig { DtcStatusBits = StatusBits.Confirmed };
            DtcResult dtc = api.ReadDtcs(new[] { "Engine" }, confirmed).Single().CurrentDtcs.Single();
            // The Confirmed mask keeps only 0x123456, whose status 0x09 is shown as
            // TestFailed|Confirmed. 0x654321, with status 0x04, is filtered out.
            Assert.Equal((0x123456u, "Misfire cylinder 1", "TestFailed|Confirmed"), (dtc.DtcNumber, dtc.Text, dtc.StatusText));

            // A list containing the unknown number 0x999999 or the number 0 makes the call throw.
            Assert.Throws<SdaException>(() => api.ClearSpecificDtcs("Engine", new uint[] { 0x123456, 0x999999, 0 }));
            var done = new ManualResetEventSlim();
            api.ClearSpecificDtcsAsync("Engine", new uint[] { 0x123456, 0x654321 }, (value, callId, error, finished) => { if (finished) done.Set(); });
            Assert.True(done.Wait(5000));

            var all = new DtcReadConfig { DtcStatusBits = (StatusBits)0xFF };
            // With mask 0xFF and an empty target list, Engine's result shows that only DTC 0
            // survived the async clear.
            Assert.Equal(new[] { (0u, 0x04u) }, api.ReadDtcs(new string[0], all).Single().CurrentDtcs.Select(d => (d.DtcNumber, d.Status)));
            api.ClearAllDtcs(new[] { "Engine" });
            // ClearAllDtcs also removes DTC 0, which a specific clear could not target.
            Assert.Empty(api.ReadDtcs(new[] { "Engine" }, all).Single().CurrentDtcs);
            var supported = new List<SupportedDtcResult>();
            done.Reset();
            api.ReadSupportedDtcsAsync(new[] { "Engine" }, all, (value, callId, error, finished) =>
            {
                lock (supported) supported.AddRange(value);
                if (finished) done.Set();
            });
            Assert.True(done.Wait(5000));
            // After every code has been cleared, the supported list still holds all three codes,
            // each with status 0.
            Assert.Equal(new[] { 0u, 0u, 0u }, supported.Single().DtcInfos.Select(d => d.Status));
        }
    }
}

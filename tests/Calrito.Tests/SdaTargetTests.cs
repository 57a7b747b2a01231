/*
 * Checks target listing and identification, both synchronous and asynchronous. It also covers
 * temporary targets with filters and status, identification values, and the error for an unknown
 * target. Identification fills CurrentVariant, which is empty before. The async test also polls
 * CFunctions._RunningAsyncCalls until the entry for the api is gone after the finished report.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Calrito.Sda;
using Xunit;

namespace Calrito.Tests
{
    public class SdaTargetTests
    {
        /// <summary>
        /// Engine has address 0x10 and variant Engine_V2, and Gearbox has no address.
        /// </summary>
        private const string Car = "target Engine variant=Engine_V2 address=0x10\ntarget Gearbox variant=GB_7\n";

        [Fact]
        public void IdentifyAllTargetsSetsCurrentVariant()
        {
            SmartApi api = Vehicle.Start(Car);
            Assert.Equal(new[] { "Engine", "Gearbox" }, api.Targets.Select(t => t.Name));
            // Before identification, CurrentVariant is an empty string, not null.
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
            // The handler is let go once the finished report has been handled.
            Assert.True(SpinWait.SpinUntil(() => { lock (CFunctions._RunningAsyncCalls) return !CFunctions._RunningAsyncCalls.ContainsKey(api); }, 5000));
            Assert.Equal(new[] { "Engine", "Gearbox" }, reports.Select(r => r.Target));
        }

        [Fact]
        public void AddedTargetIsFilteredIdentifiedAndRemoved()
        {
            SmartApi api = Vehicle.Start(Car);
            // The new target reuses Engine's definition under the name Engine2, is marked
            // Temporary, and carries the given link info.
            Target added = api.AddTarget(new LinkConfig { Name = "Engine2", Target = "Engine", LinkInfo = new LinkInfo { Module = "VCI", Link = "CAN1" } });
            Assert.True(added.Temporary);
            Assert.Equal("CAN1", added.LinkInfo.Link);
            // The Stop flag on the first filter keeps the later Gearbox filter from adding
            // anything, so only the two Engine targets come back.
            var filters = new[] { new TargetFilter { RegexString = "Engine.*", Stop = true }, new TargetFilter { RegexString = "Gearbox" } };
            Assert.Equal(new[] { "Engine", "Engine2" }, api.GetFilteredTargets(filters).Select(t => t.Name));
            Assert.Equal("Engine_V2", api.IdentifyTarget("Engine2").Variant);
            // Engine2 was just identified and is in communication. Gearbox was never identified
            // and stays disconnected.
            Assert.Equal(new[] { TargetState.Communication, TargetState.Disconnected },
                         api.GetTargetStatus(new[] { "Engine2", "Gearbox" }).Select(s => s.State));
            // Removing the temporary target restores the original list.
            api.RemoveTargets(new[] { "Engine2" });
            Assert.Equal(new[] { "Engine", "Gearbox" }, api.Targets.Select(t => t.Name));
        }

        [Fact]
        public void IdentificationValuesAreReadByNameAndDataId()
        {
            SmartApi api = Vehicle.Start(Car + "ident Engine VIN value=WVWZZZ1JZ3W386752 id=0xF190\nident Engine ODO value=12345 unit=km\n");
            ParameterInfo[] infos = api.GetIdentificationValueInfos("Engine");
            Assert.Equal(new[] { "VIN", "ODO" }, infos.Select(i => i.Name));
            Assert.Equal("km", infos[1].Unit);
            // 61840 is the decimal form of 0xF190, the id given to the VIN ident value.
            Assert.Equal("WVWZZZ1JZ3W386752", api.ReadDataByIdentifiers("Engine", new[] { "61840" })[0].Values[0].Value);
            var reports = new List<IdentValuesResult>();
            var done = new ManualResetEventSlim();
            api.ReadIdentificationValuesAsync(new[] { "Engine" }, (value, callId, error, finished) =>
            {
                lock (reports) reports.AddRange(value);
                if (finished) done.Set();
            });
            Assert.True(done.Wait(5000));
            // VIN and ODO are taken from the ident values by name, and ODOEcu names the target
            // that supplied ODO.
            VehicleData data = api.GetVehicleData(new[] { new QuickTestResult { Target = "Engine", IdentValuesResult = reports.Single() } });
            Assert.Equal(("WVWZZZ1JZ3W386752", "12345", "Engine"), (data.VIN, data.ODO, data.ODOEcu));
        }

        [Fact]
        public void UnknownTargetIsAnSdaException()
        {
            SmartApi api = Vehicle.Start(Car);
            // One unknown name among known ones fails the whole call with NotFound, and the
            // message names that target.
            SdaException e = Assert.Throws<SdaException>(() => api.IdentifyTargets(new[] { "Engine", "Brakes" }));
            Assert.Equal(ErrorCode.NotFound, e.Error.Code);
            Assert.Contains("Brakes", e.Message);
        }
    }
}

/*
 * Checks flashing, coding, vehicle updates, quick tests and ECU orders against a vehicle with an
 * Engine and a Gearbox target. The Car text supplies flash sessions with priorities and block
 * files, coding records with parameter layouts, one ident value and two DTCs with different status
 * bytes. Asynchronous calls go through Reports. It adapts each call's four-argument callback to
 * two arguments, collects every batch, and blocks until the finished report arrives or 5 seconds
 * pass.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Calrito.Sda;
using Xunit;

// WriteCodingFile and AddMissingTargetsToEcuOrder are marked obsolete but are members under test.
#pragma warning disable 0618

namespace Calrito.Tests
{
    public class SdaFlashTests
    {
        /// <summary>
        /// Boot has priority 2 and App has priority 1, and App also names variant Engine_V3. The
        /// DTC status bytes 0x09 and 0x04 differ, so the Confirmed filter in the quick test keeps
        /// only one DTC.
        /// </summary>
        private const string Car =
            "target Engine variant=Engine_V2\ntarget Gearbox variant=GB_7\n" +
            "flash Engine Boot priority=2 block=Code:boot_1.bin\nflash Engine App priority=1 variant=Engine_V3 version=3.0 block=Code:app_3.bin\n" +
            "coding Engine Options value=0A10 id=0x600 param=Speed:0:4:4 param=Mode:1:0:8\ncoding Gearbox Shift value=01\n" +
            "ident Engine SW value=3.1\ndtc Engine 0x123456 status=0x09 text=Misfire\ndtc Engine 0x654321 status=0x04 text=Pending\n";

        /// <summary>
        /// start receives the adapted callback and returns the call id, which is ignored. Batches
        /// may arrive on another thread, hence the lock, and a timeout fails the test through the
        /// assertion.
        /// </summary>
        private static List<T> Reports<T>(System.Func<System.Action<T[], bool>, ulong> start)
        {
            var reports = new List<T>();
            var done = new ManualResetEventSlim();
            start((value, finished) => { lock (reports) reports.AddRange(value); if (finished) done.Set(); });
            Assert.True(done.Wait(5000));
            return reports;
        }

        [Fact]
        public void FlashingRunsSessionsByPriorityReportsProgressAndSetsTheVariant()
        {
            SmartApi api = Vehicle.Start(Car);
            // Sessions are listed in description order, Boot before App.
            Assert.Equal(new[] { "Boot", "App" }, api.GetFlashSessionInfos("Engine", "Engine_V2").Select(s => s.Name));
            List<FlashResult> reports = Reports<FlashResult>(cb => api.ExecuteFlashSessionsAsync("Engine", new[] { "Boot", "App" }, false,
                (value, id, error, finished) => cb(value, finished)));
            // Boot is requested first, yet App runs first because its priority number is lower.
            // Each session reports three times.
            Assert.Equal(new[] { "App", "App", "App", "Boot", "Boot", "Boot" }, reports.Select(r => r.Session));
            // The progress of the first session runs 0, 50, 100.
            Assert.Equal(new ushort[] { 0, 50, 100 }, reports.Take(3).Select(r => r.Progress));
            // Flashing App switches Engine to the variant named on App's session line, and
            // identification then reports that variant.
            Assert.Equal("Engine_V3", api.IdentifyAllTargets()[0].Variant);

            // The config replaces the active file of Boot's Code block, changing boot_1.bin to
            // boot_2.bin.
            var config = new FlashSessionConfig { Name = "Boot", DataBlocks = new[] { new FlashDataBlockConfig { Name = "Code", ActiveFileName = "boot_2.bin" } } };
            FlashResult[] results = api.ExecuteFlashSessionsConfig("Engine", new[] { config }, true);
            Assert.Contains("block Code: boot_2.bin", results[0].Infos);
            // The replacement persists: a later listing with an empty variant still shows
            // boot_2.bin.
            Assert.Equal("boot_2.bin", api.GetFlashSessionInfos("Engine", "").First(s => s.Name == "Boot").DataBlocks[0].ActiveFileName);
        }

        [Fact]
        public void WrittenCodingAndConfigurationIsWhatTheNextReadReturns()
        {
            SmartApi api = Vehicle.Start(Car);
            // The line Options=0B20 addresses Engine's Options record, and the last report must be
            // at 100.
            List<WriteCodingResult> writes = Reports<WriteCodingResult>(cb => api.WriteCodingFileAsync("Options=0B20\n", "", "Engine", false,
                (value, id, error, finished) => cb(value, finished)));
            Assert.Equal(100, writes.Last().Progress);
            Assert.Equal("0B20", api.ReadCodingStrings(new[] { "Engine" })[0].CodingStrings[0].Value);

            api.PerformEcuConfiguration(new EcuConfigurationConfig { Target = "Engine", Direction = EcuConfigurationDirection.Write,
                Records = new[] { new ConfigRecord { Name = "Options", ConfigRecordValue = new byte[] { 0x5C, 0x07 } } } });
            // This call is a read because no Direction is set, and InfoType Parameters also
            // returns the decoded params.
            ConfigRecord read = api.PerformEcuConfiguration(new EcuConfigurationConfig { Target = "Engine", InfoType = ConfigRecordInfoType.Parameters })[0];
            Assert.Equal(new byte[] { 0x5C, 0x07 }, read.ConfigRecordValue);
            // 5 is the upper four bits of 0x5C and 7 is the whole second byte.
            Assert.Equal(new[] { "5", "7" }, read.Parameters.Select(p => p.Value));
            // An empty target list reads every target, and the written bytes now appear as the
            // coding string 5C07.
            Assert.Equal("5C07", api.ReadCodingStrings(new string[0]).First(c => c.Target == "Engine").CodingStrings[0].Value);
        }

        [Fact]
        public void VehicleUpdateFlashesThenCodesTheExpectedVariant()
        {
            SmartApi api = Vehicle.Start(Car);
            // The update text also codes Gearbox, but FilteredTargets keeps only Engine, so
            // exactly one update config results. Its expected variant comes from the App session
            // line.
            VehicleUpdateConfig config = api.CreateVehicleUpdateConfig(new CreateVehicleUpdateConfigConfig
            {
                UpdateFileContent = "flash Engine App\ncoding Engine Options value=0C30\ncoding Gearbox Shift value=02\n",
                FilteredTargets = new[] { "Engine" },
            });
            Assert.Equal("Engine_V3", Assert.Single(config.UpdateConfigs).ExpectedFlashVariant);
            List<UpdateVehicleResult> flashed = Reports<UpdateVehicleResult>(cb => api.PerformVehicleUpdateAsync(config,
                (value, id, error, finished) => cb(value, finished)));
            Assert.Equal("App", Assert.Single(Assert.Single(flashed).FlashResults).Session);
            // With the stage switched to CVCW, a second run leaves Engine coded 0C30, as the
            // update text requested.
            config.Stage = VehicleUpdateStage.CVCW;
            UpdateVehicleResult[] coded = api.PerformVehicleUpdate(config);
            Assert.Equal("0C30", api.ReadCodingStrings(new[] { "Engine" })[0].CodingStrings[0].Value);
            // ReturnContent makes the call return the report text itself, which must contain the
            // coding line.
            string report = api.CreateVehicleUpdateReport(coded, new VehicleReportConfig { ReturnContent = true, VehicleReportNumber = "U1" });
            Assert.Contains("coding Options = 0C30", report);
        }

        [Fact]
        public void QuickTestRunsTheStagesAskedForAndFeedsTheVehicleReport()
        {
            SmartApi api = Vehicle.Start(Car);
            // Only the three listed stages run, so VariantIdentResult stays null. The Confirmed
            // filter keeps the 0x09 DTC and drops the 0x04 one.
            var config = new QuicktestConfig { Mode = QuicktestMode.Custom, DtcConfig = new DtcReadConfig { DtcStatusBits = StatusBits.Confirmed },
                Stage = new[] { QuickTestStage.IdentValues, QuickTestStage.Dtcs, QuickTestStage.ClearDtcs } };
            List<QuickTestResult> results = Reports<QuickTestResult>(cb => api.PerformQuickTestAsync(new[] { "Engine" }, config,
                (value, id, error, finished) => cb(value, finished)));
            QuickTestResult engine = Assert.Single(results);
            Assert.Equal("3.1", engine.IdentValuesResult.IdentificationValues[0].Value);
            Assert.Equal(0x123456u, Assert.Single(engine.CurrentDtcResult.CurrentDtcs).DtcNumber);
            Assert.Null(engine.VariantIdentResult);
            // The ClearDtcs stage of the first run removed the Engine DTCs, so a second run reads
            // none.
            Assert.Empty(api.PerformQuickTest(new[] { "Engine" }, config)[0].CurrentDtcResult.CurrentDtcs);

            // With an empty first argument the report lands in the report folder and is named
            // after VehicleReportNumber, hence R7.txt.
            string path = api.CreateVehicleReport("", config, results.ToArray(), new VehicleReportConfig { VehicleReportNumber = "R7" });
            Assert.EndsWith("/R7.txt", path);
            Assert.Contains("dtc 123456 status 0x9: Misfire", System.IO.File.ReadAllText(path));
            // The upload is named by file name alone and lands in uploads/tester, beside the
            // report folder.
            api.UploadReport("R7.txt", new UploadReportConfiguration { UserName = "tester" });
            Assert.True(System.IO.File.Exists(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(path), "..", "uploads", "tester", "R7.txt")));
        }

        [Fact]
        public void EcuOrderIsBuiltFilteredWrittenAndReadBack()
        {
            SmartApi api = Vehicle.Start(Car);
            // The default order holds both targets in its first group, in description order.
            EcuOrder order = api.CreateDefaultECUOrder(EcuOrderCriteria.FlashCoding);
            Assert.Equal(new[] { "Engine", "Gearbox" }, order.groups[0].Items.Select(i => i.TargetId));
            EcuOrder engineOnly = api.FilterEcuOrder(order, new[] { "Engine" });
            api.SetProjectConfiguration("P", new ProjectConfig());
            // The ECU order path is requested for project P, which the previous line created.
            string path = api.GetEcuOrderFilePath("P", "", true);
            api.WriteEcuOrder(engineOnly, path);
            EcuOrder read = api.ReadEcuOrder(path);
            // The criteria survive the write and the read, and only Engine remains after
            // filtering.
            Assert.Equal(EcuOrderCriteria.FlashCoding, read.Criteria);
            Assert.Equal("Engine", Assert.Single(read.groups[0].Items).TargetId);
            // Missing targets are appended as a later group, so Gearbox ends up in the last group.
            EcuOrder completed = api.AddMissingTargetsToEcuOrder(read, new string[0]);
            Assert.Equal("Gearbox", completed.groups.Last().Items[0].TargetId);
        }

        [Fact]
        public void UnknownTargetIsAnSdaException()
        {
            SmartApi api = Vehicle.Start(Car);
            // Radio is not in the description, so the call throws and the message must name Radio.
            SdaException e = Assert.Throws<SdaException>(() => api.ExecuteFlashSessions("Radio", new[] { "App" }, false));
            Assert.Contains("Radio", e.Message);
        }
    }
}

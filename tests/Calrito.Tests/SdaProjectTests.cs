/*
 * Checks project configuration, discovery and conversion of project folders, database loading and
 * dynamic projects, and DTS and protocol settings. Persistence is checked with Restart, so a value
 * is expected to survive only if it was saved before. Project folders and database files are
 * created directly on disk, under paths derived from DtsConfiguration.ProjectPath.
 */
using System.IO;
using System.Linq;
using Calrito.Sda;
using Xunit;

namespace Calrito.Tests
{
    public class SdaProjectTests
    {
        /// <summary>
        /// The protocolset line gives the single CAN set, whose Baudrate of 500000 is read and
        /// changed later.
        /// </summary>
        private const string Car = "target Engine variant=Engine_V2\ntarget Gearbox variant=GB_7\nprotocolset CAN param=Baudrate:500000\n";

        /// <summary>
        /// Returns the api after a fresh Initialize, so only saved settings are expected to
        /// reappear.
        /// </summary>
        private static SmartApi Restart()
        {
            SmartApi api = Statics.getSmartApi();
            api.Initialize();
            return api;
        }

        [Fact]
        public void SavedProjectConfigurationIsReadAfterARestart()
        {
            SmartApi api = Vehicle.Start(Car);
            api.SetProjectConfiguration("Alpha", new ProjectConfig { ModelRange = "W206", VehicleInformations = new[] { "VIN1", "VIN2" },
                TargetFilters = new[] { new TargetFilter { RegexString = "Eng.*", LogicalAddress = 0x10 } } });
            // Saving makes Alpha part of what Restart reads back.
            api.SaveProjectConfiguration("Alpha");

            SmartApi again = Restart();
            ProjectConfig alpha = Assert.Single(again.ProjectConfigurations);
            Assert.Equal(("Alpha", "W206"), (alpha.Name, alpha.ModelRange));
            Assert.Equal(new[] { "VIN1", "VIN2" }, again.GetProjectConfiguration("Alpha").VehicleInformations);
            Assert.False(again.IsProjectConversionRequired("Alpha"));
            // Selecting Alpha turns its target filters into the session filters.
            again.SelectedProject = "Alpha";
            Assert.Equal("Eng.*", Assert.Single(again.SessionTargetFilters).RegexString);
            again.SelectedVehicleInformation = "VIN2";
            Assert.Equal("VIN2", again.SelectedVehicleInformation);
            // Only values listed in the project's VehicleInformations can be selected, and VIN3 is
            // not among them.
            Assert.Throws<SdaException>(() => again.SelectedVehicleInformation = "VIN3");
        }

        [Fact]
        public void NewProjectFolderIsListedAfterRefreshConvertedAndDetailed()
        {
            SmartApi api = Vehicle.Start(Car);
            string folder = Path.Combine(api.DtsConfiguration.ProjectPath, "Beta");
            Directory.CreateDirectory(Path.Combine(folder, "databases"));
            File.WriteAllText(Path.Combine(folder, "databases", "Engine_base.odx"), "odx");
            // A folder created on disk is not listed until RefreshProjectList runs.
            Assert.Empty(api.ProjectConfigurations);
            api.RefreshProjectList();
            Assert.Equal("Beta", Assert.Single(api.ProjectConfigurations).Name);
            // A newly found folder needs conversion, and after ConvertProject it no longer does.
            Assert.True(api.IsProjectConversionRequired("Beta"));
            api.ConvertProject("Beta");
            Assert.False(api.IsProjectConversionRequired("Beta"));

            api.SelectedProject = "Beta";
            ProjectDetails details = api.GetProjectDetails();
            // Engine_base.odx is tied to the Engine target, and the project type is ODX.
            Assert.Equal(new[] { "Engine" }, Assert.Single(details.LocalDbFiles).RelatedTargets);
            Assert.Equal(DatabaseType.Odx, details.DbType);
            // An empty name list returns details for every project, here only Beta.
            Assert.Equal("Beta", Assert.Single(api.GetProjectsDetails(new string[0])).ProjectName);
        }

        [Fact]
        public void DatabasesLoadUnloadAndMakeDynamicProjects()
        {
            SmartApi api = Vehicle.Start(Car);
            // Database names are resolved in the parent of ProjectPath, where Gearbox.pdx is
            // written. Radio.pdx is never created, so it fails with NotFound while the other load
            // still succeeds.
            string root = Path.GetDirectoryName(api.DtsConfiguration.ProjectPath);
            File.WriteAllText(Path.Combine(root, "Gearbox.pdx"), "pdx");
            LoadDatabaseResult[] loaded = api.LoadDatabaseFile(new[] { "Gearbox.pdx", "Radio.pdx" });
            Assert.Equal(new[] { true, false }, loaded.Select(r => r.Success));
            Assert.Equal(ErrorCode.NotFound, loaded[1].Error.Code);

            // The dynamic project built from the loaded file becomes the selected project.
            api.SelectDynamicProject("Dyn", new[] { "Gearbox.pdx" });
            Assert.Equal("Dyn", api.SelectedProject);
            ProjectDetails details = api.GetProjectDetails();
            Assert.Equal("Gearbox", details.LocalDbFiles[0].ShortName);
            Assert.Equal(new[] { "Gearbox" }, details.GlobalDbFiles[0].RelatedTargets);
            Assert.True(api.UnloadDatabaseFile(new[] { "Gearbox.pdx" })[0].Success);
            // The second unload reports failure because the file is already unloaded.
            Assert.False(api.UnloadDatabaseFile(new[] { "Gearbox.pdx" })[0].Success);
        }

        [Fact]
        public void DtsSettingsProtocolSetsAndSessionFiltersAreReadBack()
        {
            SmartApi api = Vehicle.Start(Car);
            DtsConfig dts = api.DtsConfiguration;
            // The settings are changed on the object, assigned back, saved and checked after
            // Restart. The report path contains a space.
            dts.DebugTraceLevel = 3;
            dts.VehicleReportPath = Path.Combine(Path.GetDirectoryName(dts.ProjectPath), "my reports");
            api.DtsConfiguration = dts;
            api.SaveDtsConfiguration();
            DtsConfig saved = Restart().DtsConfiguration;
            Assert.Equal((3u, dts.VehicleReportPath), (saved.DebugTraceLevel, saved.VehicleReportPath));

            GlobalProtocolParameterSet[] sets = api.GlobalProtocolParameterSets;
            Assert.Equal("500000", Assert.Single(sets).GlobalProtocolParameters[0].Value);
            // The edited array is assigned back through the setter before the new value is read.
            sets[0].GlobalProtocolParameters[0].Value = "250000";
            api.GlobalProtocolParameterSets = sets;
            Assert.Equal("250000", api.GlobalProtocolParameterSets[0].GlobalProtocolParameters[0].Value);

            // Session filters can also be set directly, and their Stop flag is kept.
            api.SessionTargetFilters = new[] { new TargetFilter { RegexString = "Gear.*", Stop = true } };
            Assert.True(Assert.Single(api.SessionTargetFilters).Stop);
        }
    }
}

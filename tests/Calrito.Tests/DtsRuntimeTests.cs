/*
 * Loads small run-time tables through DtsKernel.Load and checks the wrappers against the table
 * lines. Some tests grow, shrink or edit collections and read the changes back through fresh
 * lookups. The protocol parameter test executes a set and reads the outcome from its
 * PrimitiveJobInfo event, awaited with DtsKernel.Wait.
 */
using System;
using System.IO;
using System.Threading;
using Calrito.Dts;
using Xunit;

namespace Calrito.Tests
{
    // The run-time groups besides execution: configuration, link filters, protocol parameters,
    // monitoring, interfaces, system properties, licence infos and file locations.
    public class DtsRuntimeTests
    {
        [Fact]
        public void ConfigurationItems()
        {
            DtsCollection root = DtsKernel.Load<DtsCollection>("obj root eDTS_COLLECTION", "items root options vin",
                "obj options eDTS_OPTION_ITEMS", "items options heating",
                "obj heating eDTS_OPTION_ITEM ShortName=SeatHeating DecimalPlaces=1 DbObject=@dbHeating",
                "obj dbHeating eDTS_DB_CONFIGURATION_ID_ITEM ShortName=SeatHeating BitLength=2",
                "obj vin eDTS_DATA_ID_ITEM ShortName=VIN Error=@error",
                "obj error eDTS_ERROR Code=7 \"CodeDescription=value out of range\"");

            // The option item reaches its database item through DbObject=@dbHeating. With no Error
            // attribute in its line, HasError is false.
            DtsOptionItem heating = (DtsOptionItem)((DtsOptionItems)root.GetObjectItemByIndex(0)).GetItemByName("SeatHeating");
            Assert.Equal(1, heating.DecimalPlaces);
            Assert.False(heating.HasError);
            Assert.Equal(2u, ((DtsDbConfigurationIdItem)heating.DbObject).BitLength);
            DtsDataIdItem vin = (DtsDataIdItem)root.GetObjectItemByIndex(1);
            // Error=@error links an eDTS_ERROR object, so HasError turns true and its
            // CodeDescription comes from the quoted entry.
            Assert.True(vin.HasError);
            Assert.Equal("value out of range", vin.Error.CodeDescription);
        }

        [Fact]
        public void CanFiltersAndFilterConfigs()
        {
            DtsCollection root = DtsKernel.Load<DtsCollection>("obj root eDTS_COLLECTION", "items root entries filters configs",
                "obj entries eDTS_CAN_FILTER_ENTRIES", "obj filters eDTS_CAN_FILTERS", "obj configs eDTS_LOGICAL_LINK_FILTER_CONFIGS");
            DtsCanFilterEntries entries = (DtsCanFilterEntries)root.GetObjectItemByIndex(0);

            // CreateItem appends a new, empty entry to the table. Values set through the returned
            // wrapper are seen by a later GetItemByIndex.
            DtsCanFilterEntry entry = entries.CreateItem();
            entry.Identifier = 0x7E8;
            entry.Extended = true;
            Assert.Equal(0x7E8u, entries.GetItemByIndex(0).Identifier);
            Assert.True(entry.Extended);
            entries.RemoveItem(entry);
            // RemoveItem takes the wrapper itself, and the collection is empty again.
            Assert.Equal(0u, entries.Count);
            DtsCanFilters filters = (DtsCanFilters)root.GetObjectItemByIndex(1);
            filters.CreateItem("Body");
            Assert.Equal(new[] { "Body" }, filters.Names);
            DtsLogicalLinkFilterConfigs configs = (DtsLogicalLinkFilterConfigs)root.GetObjectItemByIndex(2);
            configs.CreateItem("Gateway");
            // A second filter config with the same name is rejected as a program violation.
            Assert.ThrowsAny<DtsProgramViolationException>(() => configs.CreateItem("Gateway"));
        }

        [Fact]
        public void ProtocolParameters()
        {
            // ParameterLevel.CP_P2=2 keys a level by parameter name. The timing set's request
            // lists p2 and p6, and each has both a Value and an InterfaceValue.
            DtsCollection root = DtsKernel.Load<DtsCollection>("obj root eDTS_COLLECTION", "items root sets timing p2",
                "obj sets eDTS_GLOBAL_PROTOCOL_PARAMETER_SETS", "items sets can",
                "obj can eDTS_GLOBAL_PROTOCOL_PARAMETER_SET ShortName=CAN Parameters=@canParameters",
                "obj canParameters eDTS_GLOBAL_PROTOCOL_PARAMETERS", "items canParameters baud",
                "obj baud eDTS_GLOBAL_PROTOCOL_PARAMETER ShortName=CP_Baudrate",
                "obj timing eDTS_PROTOCOL_PARAMETER_SET ShortName=Timing Request=@request ParameterLevel.CP_P2=2",
                "obj request eDTS_REQUEST", "items request p2 p6", "obj p2 eDTS_PROTOCOL_PARAMETER ShortName=CP_P2 Value=50 InterfaceValue=25 Unit=ms",
                "obj p6 eDTS_PROTOCOL_PARAMETER ShortName=CP_P6 Value=500 InterfaceValue=5000");

            DtsGlobalProtocolParameterSet can = ((DtsGlobalProtocolParameterSets)root.GetObjectItemByIndex(0)).GetItemByName("CAN");
            // Update runs before Parameters is read, and the loaded CP_Baudrate is then expected
            // to be listed.
            can.Update();
            Assert.Equal(new[] { "CP_Baudrate" }, can.Parameters.Names);
            DtsProtocolParameterSet timing = (DtsProtocolParameterSet)root.GetObjectItemByIndex(1);
            // GetParameterLevel returns a non-int value, so it is cast for the comparison with 2.
            Assert.Equal(2, (int)timing.GetParameterLevel("CP_P2"));
            Assert.Equal("ms", ((DtsProtocolParameter)root.GetObjectItemByIndex(2)).Unit);
            string info = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            // The handler stores the job info before setting the signal, so info is current once
            // Wait returns.
            timing.PrimitiveJobInfo += (s, e) => { info = e.Info; done.Set(); };
            // Only the named parameter takes its interface value. The following run reports
            // CP_P2=25 from InterfaceValue and CP_P6=500 from Value.
            timing.FetchValueFromInterface("CP_P2");
            timing.ExecuteSync();
            DtsKernel.Wait(done);
            Assert.Equal("Timing: CP_P2=25 CP_P6=500", info);
            // Fetching all values switches CP_P6 too, to 5000. CP_P2 stays 25.
            timing.FetchValuesFromInterface();
            timing.ExecuteSync();
            DtsKernel.Wait(done);
            Assert.Equal("Timing: CP_P2=25 CP_P6=5000", info);
            Assert.Equal(MCDDiagComPrimitiveState.PrimitiveState_Executed, timing.State);
        }

        [Fact]
        public void MonitoringLink()
        {
            // The Frames attribute is quoted because frames contain spaces, and commas separate
            // them. The third frame writes its identifier with three digits, as 7E0.
            DtsCollection root = DtsKernel.Load<DtsCollection>("obj root eDTS_COLLECTION", "items root link parameters",
                "obj link eDTS_MONITORING_LINK ShortName=CanMonitor \"Frames=07E0 02 10 01,07E8 02 50 01,7E0 03 22 F1 90\"",
                "obj parameters eDTS_MONITOR_PARAMETERS");
            DtsMonitoringLink link = (DtsMonitoringLink)root.GetObjectItemByIndex(0);
            DtsMonitorParameters parameters = (DtsMonitorParameters)root.GetObjectItemByIndex(1);

            // Fetching frames before the link has parameters and has been started is a program
            // violation.
            Assert.ThrowsAny<DtsProgramViolationException>(() => link.FetchMonitoringFrames(1));
            parameters.Baudrate = 500000;
            link.Parameters = parameters;
            string trace = Path.Combine(Path.GetTempPath(), "calrito-trace-" + Guid.NewGuid().ToString("N") + ".txt");
            link.OpenFileTrace(trace);
            link.Start();
            link.StartFileTrace();
            // The first fetch returns the first two frames as text, in table order.
            Assert.Equal(new[] { "07E0 02 10 01", "07E8 02 50 01" }, link.FetchMonitoringFrames(2));
            link.StopFileTrace();
            // The remaining frame comes back as bytes: the three-digit identifier 7E0 fills two
            // bytes, 0x07 0xE0, followed by 03 22 F1 90.
            Assert.Equal(new byte[] { 0x07, 0xE0, 0x03, 0x22, 0xF1, 0x90 }, link.FetchDtsMonitorFrames(5));
            link.Stop();
            link.CloseFileTrace();
            // The trace file holds only the frames fetched between StartFileTrace and
            // StopFileTrace. The third frame was fetched after stopping and is missing.
            Assert.Equal(new[] { "07E0 02 10 01", "07E8 02 50 01" }, File.ReadAllLines(trace));
            File.Delete(trace);
        }

        [Fact]
        public void InterfacesAndResources()
        {
            DtsCollection root = DtsKernel.Load<DtsCollection>("obj root eDTS_COLLECTION", "items root interfaces resources apis",
                "obj interfaces eDTS_INTERFACES", "items interfaces vci1 vci2",
                "obj vci1 eDTS_INTERFACE ShortName=VCI_1", "obj vci2 eDTS_INTERFACE ShortName=VCI_2",
                "obj resources eDTS_INTERFACE_RESOURCES", "items resources can1",
                "obj can1 eDTS_INTERFACE_RESOURCE ShortName=CAN1 ProtocolType=ISO_15765_2 Available=true InUse=false Interface=@vci1",
                "obj apis eDTS_PDU_API_INFORMATIONS", "items apis d_pdu", "obj d_pdu eDTS_PDU_API_INFORMATION");

            Assert.Equal(new[] { "VCI_1", "VCI_2" }, ((DtsInterfaces)root.GetObjectItemByIndex(0)).Names);
            DtsInterfaceResource can1 = (DtsInterfaceResource)((DtsInterfaceResources)root.GetObjectItemByIndex(1)).GetItemByName("CAN1");
            Assert.Equal("ISO_15765_2", can1.ProtocolType);
            Assert.True(can1.IsAvailable);
            Assert.False(can1.IsInUse);
            // An entry with no attributes still counts as an item.
            Assert.Equal(1u, ((DtsPduApiInformations)root.GetObjectItemByIndex(2)).Count);
        }

        [Fact]
        public void SystemPropertiesAndItems()
        {
            DtsCollection root = DtsKernel.Load<DtsCollection>("obj root eDTS_COLLECTION", "items root properties items",
                "obj properties eDTS_SYSTEM_PROPERTIES", "items properties language", "obj language eDTS_SYSTEM_PROPERTY Name=Language",
                "obj items eDTS_SYSTEM_ITEMS", "items items vin", "obj vin eDTS_SYSTEM_ITEM ShortName=VIN");
            DtsSystemProperties properties = (DtsSystemProperties)root.GetObjectItemByIndex(0);

            Assert.Equal("Language", properties.GetItemByIndex(0).Name);
            // CreateItem appends an item whose Name is set afterwards, so the count goes from 1 to
            // 2 and the new item sits at index 1.
            properties.CreateItem().Name = "Units";
            Assert.Equal(2u, properties.Count);
            Assert.Equal("Units", properties.GetItemByIndex(1).Name);
            DtsSystemItem vin = (DtsSystemItem)((DtsSystemItems)root.GetObjectItemByIndex(1)).GetItemByName("VIN");
            Assert.False(vin.HasError);
        }

        [Fact]
        public void LicenceInfos()
        {
            DtsLicenseInfos licences = DtsKernel.Load<DtsLicenseInfos>("obj licences eDTS_LICENSE_INFOS", "items licences base flash",
                "obj base eDTS_LICENSE_INFO ShortName=Base", "obj flash eDTS_LICENSE_INFO ShortName=Flash");

            Assert.Equal(2u, licences.Count);
            Assert.IsAssignableFrom<DtsLicenseInfo>(licences.GetItemByIndex(1));
            // With two items, index 2 is past the end and raises a program violation.
            Assert.ThrowsAny<DtsProgramViolationException>(() => licences.GetItemByIndex(2));
        }

        [Fact]
        public void FileLocations()
        {
            DtsFileLocations files = DtsKernel.Load<DtsFileLocations>("obj files eDTS_FILE_LOCATIONS", "items files engine",
                "obj engine eDTS_FILE_LOCATION ShortName=Engine FilePath=/db/engine.odx Version=1.0");

            DtsFileLocation engine = files.GetItemByIndex(0);
            Assert.Equal("/db/engine.odx", engine.FilePath);
            // A Version set through the wrapper is read back by a fresh GetItemByIndex(0).
            engine.Version = "1.1";
            Assert.Equal("1.1", files.GetItemByIndex(0).Version);
        }
    }
}

/*
 * Exercises the engine-level calls of SmartApi against the vehicle text in Car. Covered are
 * starting a server and connecting a remote client to it, configuration and system properties, the
 * lock token, interface scanning and DoIP detection, and refusal of a server address off this
 * machine. Each test starts its own api through Vehicle.Start. The asynchronous scan is awaited
 * through a ManualResetEventSlim, which the callback sets when it gets the finished report.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Calrito.Sda;
using Xunit;

namespace Calrito.Tests
{
    public class SdaEngineTests
    {
        /// <summary>
        /// Each line describes one piece of the vehicle, and later tests rely on specific values.
        /// Port 52100 appears in the server address. KeepAliveTimeout=4000 is read back as
        /// ClientDisconnectTimeout. Region=EU is the value a reset restores. VIN222 on the second
        /// doip line selects node 0x2020.
        /// </summary>
        private const string Car =
            "server port=52100\n" +
            "config MeasurementValueTimeout=250 Server.KeepAliveTimeout=4000\n" +
            "property Region value=EU\n" +
            "provider PDU type=2 version=1.2\n" +
            "interface VCI1 type=VX provider=PDU cable=OBD vendor=VendorA longname=\"Vehicle Interface 1\" " +
            "resource=CAN:HS-CAN link=HS-CAN:CAN doip=1\n" +
            "interface VCI2 type=VX provider=PDU cable=DoIP vendor=VendorB\n" +
            "doip 0x1010 ip=127.0.0.1 vin=VIN111\n" +
            "doip 0x2020 ip=::1 vin=VIN222\n";

        [Fact]
        public void RemoteConnectionJoinsTheServerItConnectsTo()
        {
            SmartApi api = Vehicle.Start(Car);
            // localhost is expected to come back as the loopback address joined to the port from
            // the server line.
            Assert.Equal("127.0.0.1:52100", api.StartServer("localhost"));
            SmartApi remote = api.ConnectRemoteServer("127.0.0.1:52100");
            // A new remote connection is registered under its handle, and the server lists it as a
            // client whose id is that same handle.
            Assert.Equal(remote.Handle, Statics.getRemoteConnectionByHandle(remote.Handle).Handle);
            Assert.Equal(remote.Handle, api.ProcessInfo.Servers.Single().ConnectedClients.Single().ClientId);
            api.DisconnectAllClients();
            Assert.Empty(api.ProcessInfo.Servers.Single().ConnectedClients);
            // Reconnect still succeeds after the server dropped every client, but fails once the
            // remote side has disconnected itself.
            Assert.True(remote.ReconnectRemoteServer(100));
            remote.Disconnect();
            Assert.False(remote.ReconnectRemoteServer(100));
            // 4000 is the Server.KeepAliveTimeout value from the config line, read back under
            // another name.
            Assert.Equal(4000u, api.ServerSettings.ClientDisconnectTimeout);
            api.SetBrokerUrl("https://broker.invalid/api");
            Assert.Equal("https://broker.invalid/api", api.Configuration.ServerConfig.BrokerUrl);
            // Stopping the only server leaves no addresses in the server configuration.
            api.StopServer("127.0.0.1:52100");
            Assert.Empty(api.ServerConfiguration.ServerAddresses);
        }

        [Fact]
        public void ConfigurationAndPropertiesAreReadBack()
        {
            SmartApi api = Vehicle.Start(Car);
            // The changed config is assigned back through the Configuration setter and saved, then
            // checked on the api returned by Statics.getSmartApi.
            SmartApiConfig config = api.Configuration;
            Assert.Equal(250u, config.MeasurementValueTimeout);
            config.TraceEnabled = true;
            api.Configuration = config;
            api.SaveConfiguration();
            Assert.True(Statics.getSmartApi().Configuration.TraceEnabled);
            Assert.EndsWith("/trace", api.CurrentDebugTraceDirectory);
            // Private mode is expected to blank the trace directory that was reported just before.
            api.EnablePrivateMode(true);
            Assert.Equal("", api.CurrentDebugTraceDirectory);
            api.StatusText = "flashing";
            Assert.Equal("flashing", api.ProcessInfo.StatusText);
            Assert.Equal("EU", api.GetSystemProperty("Region").Value);
            api.SetSystemProperty(new ParameterInput { Name = "Region", Value = "US" });
            Assert.Equal("US", api.GetSystemProperty("Region").Value);
            // The reset drops the override and restores EU from the property line, not an empty
            // value.
            api.ResetSystemProperty("Region");
            Assert.Equal("EU", api.GetSystemProperty("Region").Value);
            // Registered devices come back in description order.
            Assert.Equal(new[] { "VCI1", "VCI2" }, api.GetRegisteredDevices().Select(d => d.Name));
        }

        [Fact]
        public void LockNeedsItsTokenToUnlock()
        {
            SmartApi api = Vehicle.Start(Car);
            // Unlock needs the exact token that Lock returned, so token + 1 must throw. BreakLock
            // clears the lock with no token at all.
            ulong token = api.Lock();
            Assert.True(api.IsLocked());
            Assert.Throws<SdaException>(() => api.Unlock(token + 1));
            api.Unlock(token);
            Assert.False(api.IsLocked());
            api.Lock();
            api.BreakLock();
            Assert.False(api.IsLocked());
        }

        [Fact]
        public void InterfacesConnectScanAndDetect()
        {
            SmartApi api = Vehicle.Start(Car);
            Assert.Equal(new[] { "VCI1", "VCI2" }, api.InterfaceConfiguration.InterfaceProvider.Single().Modules.Select(m => m.Name));
            Module added = api.AddInterface(api.SupportedInterfaces.Single(), "VCI3", "DoIP", "");
            Assert.Equal("VendorA", added.VendorModuleName);
            api.ConnectInterfaces();
            var reports = new List<ScanInterfaceResult>();
            var done = new ManualResetEventSlim();
            // The callback may run on another thread, so the list is filled under a lock, and the
            // test waits up to 5000 ms for the finished flag.
            api.ScanInterfaceConnectionAsync(new[] { "VCI1", "VCI3" }, (value, id, error, finished) =>
            {
                lock (reports) reports.AddRange(value);
                if (finished) done.Set();
            });
            Assert.True(done.Wait(5000));
            // Reports are read in the order the names were passed: VCI1 comes first with no error,
            // and VCI3 comes second, not detected.
            Assert.Null(reports[0].Error);
            Assert.False(reports[1].Module.Detected);
            // Preselecting by VIN222 keeps only the doip node with that vin, which is 0x2020; the
            // 0x1010 node carries VIN111.
            ModuleDyn vci1 = api.DetectDynInterfaces(DoIPDetectionLevel.ModulesAndNodes,
                new DoIPParameter { PreselectionMode = PreselectionMode.Vin, PreselectionValue = "VIN222" })[0];
            Assert.Equal("0x2020", vci1.DoIPModule.DoIPNodes.Single().LogicalAddress);
            PhysicalLink link = api.GetPhysicalLinks(new[] { "VCI1" }).Single().Links.Single();
            Assert.Equal(LinkType.CAN, link.Type);
            // After the cache is cleared, the same link is expected back with a new Id, so link
            // ids do not survive ClearLinkCache.
            api.ClearLinkCache();
            Assert.NotEqual(link.Id, api.GetPhysicalLinks(new[] { "VCI1" }).Single().Links.Single().Id);
        }

        [Fact]
        public void ServerOnAnAddressOffThisMachineIsRefused()
        {
            SmartApi api = Vehicle.Start(Car);
            SdaException e = Assert.Throws<SdaException>(() => api.StartServer("192.0.2.7:52100"));
            Assert.Contains("loopback", e.Message);
        }
    }
}

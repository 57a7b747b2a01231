using System.Linq;
using System.Text;
using Calrito.Sda;
using Xunit;

namespace Calrito.Tests
{
    public class SdaMonitorTests
    {
        [Fact]
        public void ReadersReportWhatHappenedSinceTheyOpened()
        {
            SmartApi api = Vehicle.Start("interface VCI1 type=CAN link=HS-CAN:CAN\ntarget Engine variant=E1 link=HS-CAN\n");
            Assert.Equal(new[] { "HS-CAN" }, api.MonitoringLinks);
            api.AddUser("alice", "pw", 0);
            api.LogIn(new LogInOutConfig { Username = "alice", Password = "pw" });
            ulong link = api.CreateMonitoringLink("HS-CAN");
            ulong pdu = api.CreatePduMonitor();
            ulong events = api.OpenEventChannel();
            ulong trace = api.CreateApiTraceMonitor();
            api.OpenTraceFileMonitoringLink(link, "run1.trc");
            api.StartTraceFileMonitoringLink(link);
            api.LogOut(new LogInOutConfig());
            Assert.Equal(new[] { "logout alice" }, api.GetCurrentEvents(events, 0).Events.Select(e => e.Value));
            Assert.Empty(api.GetCurrentEvents(events, 0).Events);
            Assert.Contains(" logout alice ", Encoding.UTF8.GetString(api.GetApiTraceContent(trace, 0, 0)));
            Assert.Empty(api.GetMonitoringItems(link, 0, 0));
            Assert.Empty(api.GetPduMonitoringItems(pdu, 0, 0));
            api.StopTraceFileMonitoringLink(link);
            api.CloseTraceFileMonitoringLink(link);
            Assert.True(api.IsFile("/trace/run1.trc"));
            api.ReleaseMonitoringLink(link);
            api.ReleasePduMonitor(pdu);
            api.CloseEventChannel(events);
            api.ReleaseApiTraceMonitor(trace);
            Assert.Throws<SdaException>(() => api.GetMonitoringItems(link, 0, 0));
            Assert.Throws<SdaException>(() => api.CreateMonitoringLink("LS-CAN"));
        }
    }
}

/*
 * Opens every kind of monitor on a vehicle with one CAN link and one LIN link. It then runs
 * services, a DTC clear and an identification, and checks what each monitor collected since it was
 * opened. The HS-CAN link monitor sees only Engine traffic, the PDU monitor and the event channel
 * see both targets, and the API trace holds the calls as text. Each monitor is a handle that is
 * released at the end. A released link handle or an unknown link name raises SdaException.
 */
using System;
using System.Linq;
using System.Text;
using Calrito.Sda;
using Xunit;

namespace Calrito.Tests
{
    public class SdaMonitorTests
    {
        [Fact]
        public void LinksAndEventsReportWhatRanSinceTheyOpened()
        {
            // Engine sits on HS-CAN at address 0x7E0 and Seat sits on LIN1, so only Engine frames
            // reach the HS-CAN link monitor.
            SmartApi api = Vehicle.Start("interface VCI1 type=CAN link=HS-CAN:CAN link=LIN1:LIN\ntarget Engine variant=E1 link=HS-CAN address=0x7E0\n" +
                "target Seat variant=S1 link=LIN1\nservice Engine ReadVIN response=\"62 F1 90\"\nservice Seat Ping response=\"7E 00\"\n");
            Assert.Equal(new[] { "HS-CAN", "LIN1" }, api.MonitoringLinks);
            ulong link = api.CreateMonitoringLink("HS-CAN");
            ulong pdu = api.CreatePduMonitor();
            ulong events = api.OpenEventChannel();
            ulong trace = api.CreateApiTraceMonitor();
            // The trace file is opened and started before any traffic, so the run is recorded into
            // /trace/run1.trc.
            api.OpenTraceFileMonitoringLink(link, "run1.trc");
            api.StartTraceFileMonitoringLink(link);
            api.ExecuteService("Engine", new[] { new ServiceInput { Name = "ReadVIN", Pdu = new byte[] { 0x22, 0xF1, 0x90 } } });
            api.ExecuteService("Seat", new[] { new ServiceInput { Name = "Ping", Pdu = new byte[] { 0x3E, 0x00 } } });
            api.ClearAllDtcs(new[] { "Engine" });
            api.IdentifyTarget("Engine");
            MonitoringItem[] items = api.GetMonitoringItems(link, 0, 0);
            // The four frames are the ReadVIN request and response, then the DTC clear request and
            // response. Seat's frames do not appear, and identification adds no frame.
            Assert.Equal(new[] { "22-F1-90", "62-F1-90", "14-FF-FF-FF", "54" }, items.Select(i => BitConverter.ToString(i.Data)));
            // Requests are sent (false) and responses received (true), alternating.
            Assert.Equal(new[] { false, true, false, true }, items.Select(i => i.Receive));
            // The identifier is Engine's address from the description.
            Assert.Equal(0x7E0u, items[0].Identifier);
            // Reading removes the items, so a second read straight after is empty.
            Assert.Empty(api.GetMonitoringItems(link, 0, 0));
            // Six PDUs arrive in call order, two per operation. Identification adds none.
            Assert.Equal(new[] { "Engine", "Engine", "Seat", "Seat", "Engine", "Engine" }, api.GetPduMonitoringItems(pdu, 0, 0).Select(i => i.Source));
            SdaEvent[] happened = api.GetCurrentEvents(events, 0).Events;
            Assert.Equal(new[] { "ReadVIN Engine", "Ping Seat", "ClearAllDtcs Engine", "identify Engine" }, happened.Select(e => e.Value));
            // The identification event is a VariantChanged event carrying variant E1.
            Assert.Equal((EventType.VariantChanged, "E1"), (happened[3].Type, happened[3].Variant));
            Assert.Contains(" Ping Seat ", Encoding.UTF8.GetString(api.GetApiTraceContent(trace, 0, 0)));
            // The trace file is stopped and then closed before the file is checked.
            api.StopTraceFileMonitoringLink(link);
            api.CloseTraceFileMonitoringLink(link);
            Assert.True(api.IsFile("/trace/run1.trc"));
            api.ReleaseMonitoringLink(link);
            api.ReleasePduMonitor(pdu);
            api.CloseEventChannel(events);
            api.ReleaseApiTraceMonitor(trace);
            // Once released, the link handle is unknown, so reading from it throws.
            Assert.Throws<SdaException>(() => api.GetMonitoringItems(link, 0, 0));
            // LS-CAN is not one of the interface's links.
            Assert.Throws<SdaException>(() => api.CreateMonitoringLink("LS-CAN"));
        }
    }
}

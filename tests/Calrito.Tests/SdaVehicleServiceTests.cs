using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Calrito.Sda;
using Xunit;

namespace Calrito.Tests
{
    /// <summary>
    /// Runs the Car description's IdleSpeed service in four ways: directly, asynchronously, inside
    /// sequences and cyclically. Writing Speed=950 makes later reads and the parameter's
    /// DefaultValue report 950, and the Warmup sequence sets it to 1200. The stored value is
    /// therefore shared across calls on the same instance. Cyclic jobs are started, updated and
    /// stopped by handle, and the collect counter limits how many results GetCyclicResults returns.
    /// </summary>
    public class SdaVehicleServiceTests
    {
        /// <summary>
        /// IdleSpeed returns the fixed response bytes 6E 01 02. It is marked actuator=1, which
        /// GetActuatorServiceInfos picks up.
        /// </summary>
        private const string Car = "target Engine variant=Engine_V2\n" +
                                   "service Engine IdleSpeed param=Speed:800 response=\"6E 01 02\" actuator=1\n" +
                                   "sequence Warmup step=Engine:IdleSpeed:Speed=1200\n";

        /// <summary>
        /// Calls IdleSpeed with no parameters; the tests use it to read back the stored Speed.
        /// </summary>
        private static readonly ServiceInput ReadIdle = new ServiceInput { Name = "IdleSpeed" };

        [Fact]
        public void ExecutedValueIsStoredAndDescribed()
        {
            SmartApi api = Vehicle.Start(Car);
            var write = new ServiceInput { Name = "IdleSpeed", Parameters = new[] { new ParameterInput { Name = "Speed", Value = "950" } } };
            // Pdu holds the response bytes from the description, whatever Speed is written.
            Assert.Equal(new byte[] { 0x6E, 0x01, 0x02 }, api.ExecuteService("Engine", new[] { write }).Single().Responses.Single().Pdu);
            var results = new List<ServiceResult>();
            var done = new ManualResetEventSlim();
            api.ExecuteServiceAsync("Engine", new[] { ReadIdle }, (value, callId, error, finished) =>
            {
                lock (results) results.AddRange(value);
                if (finished) done.Set();
            });
            Assert.True(done.Wait(5000));
            Assert.Equal("950", results.Single().Responses[0].Parameters.Single().Value);
            // The parameter path is service/parameter. Its DefaultValue follows the last written
            // value, 950, not the 800 from the description.
            Assert.Equal("950", api.GetParameterInfo(new ParameterInfoConfig { Target = "Engine", Path = "IdleSpeed/Speed" }).DefaultValue);
            ServiceInfo info = api.GetServiceInfos("Engine", "Engine_V2", new string[0], ServiceInfoType.All).Single();
            // The test expects service ID 0x2E, with Speed as the only response parameter.
            Assert.Equal((0x2Eu, "Speed"), (info.ServiceID, info.Responses.Single().Parameters.Single().Name));
            Assert.Equal(new[] { "Speed" }, api.GetActuatorServiceInfos("Engine", "").Single().Parameters.Select(p => p.Name));
        }

        [Fact]
        public void SequencesAndCyclicServicesRepeatUntilStopped()
        {
            SmartApi api = Vehicle.Start(Car);
            // RunSequence runs Warmup's step Engine:IdleSpeed:Speed=1200, so the next read returns
            // 1200.
            api.RunSequence("Warmup");
            var config = new ExecuteSequenceConfig { inputs = new[] { new ExecuteSequenceInput { target = "Engine", services = new[] { ReadIdle } } } };
            Assert.Equal("1200", api.ExecuteSequence(config).Single().Responses[0].Parameters[0].Value);
            config.IsCyclic = true;
            config.CycleTime = 10;
            int rounds = 0;
            var done = new ManualResetEventSlim();
            api.ExecuteSequenceAsync(config, (value, callId, error, finished) => { Interlocked.Add(ref rounds, value.Length); if (finished) done.Set(); });
            // Each callback adds the number of results it delivered. Reaching two within five
            // seconds shows the cyclic sequence repeats.
            Assert.True(SpinWait.SpinUntil(() => Volatile.Read(ref rounds) >= 2, 5000));
            // CancelSequence stops the cyclic run, after which the callback reports finished.
            api.CancelSequence();
            Assert.True(done.Wait(5000));

            var cyclic = new CyclicStartConfig { Target = "Engine", Service = ReadIdle, CycleTime = 10, CollectCounter = 3 };
            // The handle is written back into the config so that UpdateCyclicServices can find the
            // job.
            cyclic.Handle = api.StartCyclicServices(new[] { cyclic }).Single().Handle;
            Thread.Sleep(300);
            // After 300 ms at 10 ms cycles, the results hold exactly CollectCounter entries, here
            // 3.
            Assert.Equal(3, api.GetCyclicResults(new[] { cyclic.Handle }).Single().Results.Length);
            cyclic.CollectCounter = 1;
            api.UpdateCyclicServices(new[] { cyclic });
            Thread.Sleep(300);
            // With CollectCounter lowered to 1, the same handle now returns a single result.
            Assert.Single(api.GetCyclicResults(new[] { cyclic.Handle }).Single().Results);
            api.StopCyclicServices(new[] { cyclic.Handle });
            // A stopped handle is unknown, and reading it throws.
            Assert.Throws<SdaException>(() => api.GetCyclicResults(new[] { cyclic.Handle }));
        }
    }
}

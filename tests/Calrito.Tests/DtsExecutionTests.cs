using System.Collections.Generic;
using System.Threading;
using Calrito.Dts;
using Xunit;

namespace Calrito.Tests
{
    public class DtsExecutionTests
    {
        private static readonly string[] Ecu =
        {
            "obj readVin eDTS_SERVICE ShortName=ReadVIN Request=@req",
            "obj req eDTS_REQUEST",
            "items req did",
            "obj did eDTS_REQUEST_PARAMETER ShortName=DID Value=0xF190 Default=0xF18C",
        };

        [Fact]
        public void ExecutionAnswersFromTheRequestAndReportsEvents()
        {
            DtsService service = DtsKernel.Load<DtsService>(Ecu);
            List<string> seen = new List<string>();
            ManualResetEventSlim done = new ManualResetEventSlim();
            service.PrimitiveProgressInfo += (s, e) => seen.Add("progress " + e.Progress);
            service.PrimitiveJobInfo += (s, e) => seen.Add(e.Info);
            service.PrimitiveHasResult += (s, e) => seen.Add("result");
            service.PrimitiveTerminated += (s, e) => done.Set();

            ((DtsDiagComPrimitive)service).ExecuteAsync();
            DtsKernel.Wait(done);
            Assert.Equal(new[] { "progress 50", "progress 100", "ReadVIN: DID=0xF190", "result" }, seen);
            Assert.Equal(MCDDiagComPrimitiveState.PrimitiveState_Executed, service.State);
            Assert.Equal(1u, ((DtsResults)((DtsDiagComPrimitive)service).FetchResults(0)).Count);

            service.ResetToDefaultValue("DID");
            service.SuppressPositiveResponse = false;
            Assert.Equal(1u, ((DtsResults)service.ExecuteSyncWithResults()).Count);
            DtsKernel.Wait(done);
            Assert.Equal("ReadVIN: DID=0xF18C", seen[6]);
            service.SuppressPositiveResponse = true;
            service.ExecuteSync();
            DtsKernel.Wait(done);
            Assert.Equal("ReadVIN: no response", seen[10]);
            Assert.Equal(MCDDiagComPrimitiveState.PrimitiveState_Executed, service.State);
        }

        [Fact]
        public void RepetitionReportsEachRunAndTheBufferOverflow()
        {
            DtsService service = DtsKernel.Load<DtsService>(Ecu);
            int runs = 0, overflows = 0;
            ManualResetEventSlim third = new ManualResetEventSlim(), stopped = new ManualResetEventSlim();
            service.PrimitiveHasIntermediateResult += (s, e) => { if (++runs == 3) third.Set(); };
            service.PrimitiveBufferOverflow += (s, e) => overflows++;
            service.PrimitiveRepetitionStopped += (s, e) => stopped.Set();
            service.RepetitionTime = 5;
            service.ResultBufferSize = 2;

            service.StartRepetition();
            DtsKernel.Wait(third);
            Assert.ThrowsAny<DtsProgramViolationException>(() => service.ExecuteSync());
            service.StopRepetition();
            DtsKernel.Wait(stopped);
            Assert.True(overflows >= 1);
            Assert.Equal(2u, ((DtsResults)((DtsDiagComPrimitive)service).FetchResults(-1)).Count);
            Assert.Equal(MCDRepetitionState.NONE, service.RepetitionState);
        }

        [Fact]
        public void ANegativeResponseIsAnErrorEventAndATypedException()
        {
            DtsService service = DtsKernel.Load<DtsService>("obj s eDTS_SERVICE ShortName=Reset \"NegativeResponse=conditions not correct\"");
            MCDError reported = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            service.PrimitiveError += (s, e) => reported = e.Error;
            service.PrimitiveTerminated += (s, e) => done.Set();

            DtsException thrown = Assert.ThrowsAny<DtsException>(() => service.ExecuteSync());
            DtsKernel.Wait(done);
            Assert.Equal("negative response from Reset: conditions not correct", reported.CodeDescription);
            Assert.Equal(thrown.Error.CodeDescription, reported.CodeDescription);
            Assert.Equal(MCDDiagComPrimitiveState.PrimitiveState_Error, service.State);
        }
    }
}

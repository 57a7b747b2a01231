/*
 * Runs the ReadVIN service from the shared Ecu table and checks what its events, state and results
 * report. Execution events arrive on a kernel thread, so the handlers only record into a list or
 * counters and set a ManualResetEventSlim. The test waits on it with DtsKernel.Wait, which resets
 * it so the same signal serves the next run. ReadVIN's job info names the service and the current
 * value of its DID request parameter. Resetting or overwriting that value therefore changes the
 * text that the next run reports.
 */
using System.Collections.Generic;
using System.Threading;
using Calrito.Dts;
using Xunit;

namespace Calrito.Tests
{
    public class DtsExecutionTests
    {
        // The root holds ReadVIN, its DID parameter and the DID parameter of ReadSW; ReadVIN's
        // parent is its logical link.
        private static readonly string[] Ecu =
        {
            "obj ecu eDTS_COLLECTION",
            "items ecu readVin did sw",
            "obj readVin eDTS_SERVICE ShortName=ReadVIN Request=@req LogicalLink=@link Parent=@link DbObject=@dbReadVin",
            "obj dbReadVin eDTS_DB_SERVICE ShortName=ReadVIN Semantic=IDENTIFICATION",
            "obj link eDTS_LOGICAL_LINK ShortName=Engine_UDS",
            "obj req eDTS_REQUEST",
            "items req did",
            "obj did eDTS_REQUEST_PARAMETER ShortName=DID Value=0xF190 Default=0xF18C DbObject=@dbDid",
            "obj dbDid eDTS_DB_REQUEST_PARAMETER ShortName=DID BytePos=1",
            "obj readSw eDTS_SERVICE ShortName=ReadSW Request=@swReq",
            "obj swReq eDTS_REQUEST",
            "items swReq sw",
            "obj sw eDTS_REQUEST_PARAMETER ShortName=DID Value=0xF188",
        };

        [Fact]
        public void ExecutionAnswersFromTheRequestAndReportsEvents()
        {
            DtsCollection ecu = DtsKernel.Load<DtsCollection>(Ecu);
            DtsService service = (DtsService)ecu.GetObjectItemByIndex(0);
            Assert.Equal(MCDObjectType.eDTS_LOGICAL_LINK, ((DtsLogicalLink)service.Parent).ObjectType);
            Assert.Equal("IDENTIFICATION", ((DtsDbService)service.DbObject).Semantic);
            List<string> seen = new List<string>();
            ManualResetEventSlim done = new ManualResetEventSlim();
            service.PrimitiveProgressInfo += (s, e) => seen.Add("progress " + e.Progress);
            service.PrimitiveJobInfo += (s, e) => seen.Add(e.Info);
            // The handler records "result" only when the event carries a logical link and a result
            // state. A mismatch then shows up in the list comparison instead of as an exception on
            // the kernel thread.
            service.PrimitiveHasResult += (s, e) => seen.Add(e.Link is DtsLogicalLink && e.ResultState is DtsResultState ? "result" : "no link or state");
            service.PrimitiveTerminated += (s, e) => done.Set();
            // Each lambda is a new delegate that was never added, so the loop removes handlers
            // that are not registered. The test expects this to leave the service's behaviour
            // unchanged.
            for (int i = 0; i < 4; i++) service.PrimitiveError -= (s, e) => { };

            service.ExecuteAsync();
            DtsKernel.Wait(done);
            // One run appends exactly these four entries in this order: two progress steps, the
            // job info and the result.
            Assert.Equal(new[] { "progress 50", "progress 100", "ReadVIN: DID=0xF190", "result" }, seen);
            Assert.Equal(MCDDiagComPrimitiveState.PrimitiveState_Executed, service.State);
            Assert.IsAssignableFrom<DtsResult>(((DtsResults)service.FetchResults(0)).GetItemByIndex(0));
            Assert.IsAssignableFrom<DtsResultState>(service.ResultState);

            service.ResetToDefaultValue("DID");
            service.SuppressPositiveResponse = false;
            Assert.Equal(1u, ((DtsResults)service.ExecuteSyncWithResults()).Count);
            DtsKernel.Wait(done);
            // Each run adds four entries, so the job infos of the second, third and fourth runs
            // sit at 6, 10 and 14. Here the second run answers with the default 0xF18C restored by
            // ResetToDefaultValue.
            Assert.Equal("ReadVIN: DID=0xF18C", seen[6]);
            // With the positive response suppressed, the job info reports no response, but the run
            // still ends in the Executed state.
            service.SuppressPositiveResponse = true;
            service.ExecuteSync();
            DtsKernel.Wait(done);
            Assert.Equal("ReadVIN: no response", seen[10]);
            Assert.Equal(MCDDiagComPrimitiveState.PrimitiveState_Executed, service.State);

            // ReadSW's DID value handed to ReadVIN changes what ReadVIN answers.
            DtsRequestParameter did = (DtsRequestParameter)ecu.GetObjectItemByIndex(1);
            Assert.Equal(1u, ((DtsDbRequestParameter)did.DbObject).BytePos);
            // Root item 2 is ReadSW's DID parameter, so this copies 0xF188 into ReadVIN's request.
            did.Value = ((DtsRequestParameter)ecu.GetObjectItemByIndex(2)).Value;
            service.SuppressPositiveResponse = false;
            service.ExecuteSync();
            DtsKernel.Wait(done);
            Assert.Equal("ReadVIN: DID=0xF188", seen[14]);
        }

        [Fact]
        public void RepetitionReportsEachRunAndTheBufferOverflow()
        {
            DtsService service = (DtsService)DtsKernel.Load<DtsCollection>(Ecu).GetObjectItemByIndex(0);
            int runs = 0, overflows = 0;
            ManualResetEventSlim third = new ManualResetEventSlim(), stopped = new ManualResetEventSlim();
            service.PrimitiveHasIntermediateResult += (s, e) => { if (++runs == 3) third.Set(); };
            service.PrimitiveBufferOverflow += (s, e) => overflows++;
            service.PrimitiveRepetitionStopped += (s, e) => stopped.Set();
            // With repetition time 5 and room for two results, at least three runs have produced
            // results by the third intermediate result. That is more than the buffer holds, hence
            // the overflow count checked after stopping.
            service.RepetitionTime = 5;
            service.ResultBufferSize = 2;

            service.StartRepetition();
            DtsKernel.Wait(third);
            // A one-shot execution while the repetition runs is a program violation.
            Assert.ThrowsAny<DtsProgramViolationException>(() => service.ExecuteSync());
            service.StopRepetition();
            DtsKernel.Wait(stopped);
            Assert.True(overflows >= 1);
            Assert.Equal(2u, ((DtsResults)service.FetchResults(-1)).Count);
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
            // The text is "negative response from ", the service's ShortName, ": " and the table's
            // NegativeResponse value. The thrown exception carries the same error.
            Assert.Equal("negative response from Reset: conditions not correct", reported.CodeDescription);
            Assert.Equal(thrown.Error.CodeDescription, reported.CodeDescription);
            Assert.Equal(MCDDiagComPrimitiveState.PrimitiveState_Error, service.State);
        }
    }
}

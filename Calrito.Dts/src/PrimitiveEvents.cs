using System;

namespace Calrito.Dts
{
    // The ten events of a com primitive. The sender is the primitive's wrapper; the arguments carry
    // the primitive, its logical link and what the event reports.

    /// <summary>What every com primitive event carries: the primitive and its logical link.</summary>
    public abstract class PrimitiveArgs : EventArgs
    {
        protected PrimitiveArgs(MCDDiagComPrimitive primitive, MCDLogicalLink link)
        {
            Primitive = primitive; Link = link;
        }
        public MCDDiagComPrimitive Primitive { get; }
        public MCDLogicalLink Link { get; }
    }

    /// <summary>Raised when the primitive's result buffer overflowed.</summary>
    public delegate void OnPrimitiveBufferOverflow(object sender, PrimitiveBufferOverflowArgs e);
    public class PrimitiveBufferOverflowArgs : PrimitiveArgs
    {
        public PrimitiveBufferOverflowArgs(MCDDiagComPrimitive primitive, MCDLogicalLink link) : base(primitive, link) { }
    }

    /// <summary>Raised when the primitive was cancelled while it ran.</summary>
    public delegate void OnPrimitiveCanceledDuringExecution(object sender, PrimitiveCanceledDuringExecutionArgs e);
    public class PrimitiveCanceledDuringExecutionArgs : PrimitiveArgs
    {
        public PrimitiveCanceledDuringExecutionArgs(MCDDiagComPrimitive primitive, MCDLogicalLink link) : base(primitive, link) { }
    }

    /// <summary>Raised when the primitive was cancelled before it started.</summary>
    public delegate void OnPrimitiveCanceledFromQueue(object sender, PrimitiveCanceledFromQueueArgs e);
    public class PrimitiveCanceledFromQueueArgs : PrimitiveArgs
    {
        public PrimitiveCanceledFromQueueArgs(MCDDiagComPrimitive primitive, MCDLogicalLink link) : base(primitive, link) { }
    }

    /// <summary>Raised when the primitive failed.</summary>
    public delegate void OnPrimitiveError(object sender, PrimitiveErrorArgs e);
    public class PrimitiveErrorArgs : PrimitiveArgs
    {
        public PrimitiveErrorArgs(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDError error) : base(primitive, link)
        {
            Error = error;
        }
        public MCDError Error { get; }
    }

    /// <summary>Raised when the primitive has an intermediate result.</summary>
    public delegate void OnPrimitiveHasIntermediateResult(object sender, PrimitiveHasIntermediateResultArgs e);
    public class PrimitiveHasIntermediateResultArgs : PrimitiveArgs
    {
        public PrimitiveHasIntermediateResultArgs(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate) : base(primitive, link)
        {
            ResultState = resultstate;
        }
        public MCDResultState ResultState { get; }
    }

    /// <summary>Raised when the primitive has a result.</summary>
    public delegate void OnPrimitiveHasResult(object sender, PrimitiveHasResultArgs e);
    public class PrimitiveHasResultArgs : PrimitiveArgs
    {
        public PrimitiveHasResultArgs(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate) : base(primitive, link)
        {
            ResultState = resultstate;
        }
        public MCDResultState ResultState { get; }
    }

    /// <summary>Raised when the job reports a text.</summary>
    public delegate void OnPrimitiveJobInfo(object sender, PrimitiveJobInfoArgs e);
    public class PrimitiveJobInfoArgs : PrimitiveArgs
    {
        public PrimitiveJobInfoArgs(MCDDiagComPrimitive primitive, MCDLogicalLink link, string info) : base(primitive, link)
        {
            Info = info;
        }
        public string Info { get; }
    }

    /// <summary>Raised when the job reports its progress.</summary>
    public delegate void OnPrimitiveProgressInfo(object sender, PrimitiveProgressInfoArgs e);
    public class PrimitiveProgressInfoArgs : PrimitiveArgs
    {
        public PrimitiveProgressInfoArgs(MCDDiagComPrimitive primitive, MCDLogicalLink link, byte progress) : base(primitive, link)
        {
            Progress = progress;
        }
        public byte Progress { get; }
    }

    /// <summary>Raised when the repetition of the primitive stopped.</summary>
    public delegate void OnPrimitiveRepetitionStopped(object sender, PrimitiveRepetitionStoppedArgs e);
    public class PrimitiveRepetitionStoppedArgs : PrimitiveArgs
    {
        public PrimitiveRepetitionStoppedArgs(MCDDiagComPrimitive primitive, MCDLogicalLink link) : base(primitive, link) { }
    }

    /// <summary>Raised when the primitive finished.</summary>
    public delegate void OnPrimitiveTerminated(object sender, PrimitiveTerminatedArgs e);
    public class PrimitiveTerminatedArgs : PrimitiveArgs
    {
        public PrimitiveTerminatedArgs(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate) : base(primitive, link)
        {
            ResultState = resultstate;
        }
        public MCDResultState ResultState { get; }
    }
}

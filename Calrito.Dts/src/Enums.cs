namespace Calrito.Dts
{
    // The enums the native side reads and writes as 4-byte ints. Members are declared only where
    // the wrappers or their comments name them; any other value the native side reports passes
    // through unchanged (the wrappers never check the range). MCDObjectType is in its own file.

    /// <summary>Whether a com primitive stands for a class or for an instance (a context range).</summary>
    public enum DtsComPrimitiveType : int
    {
        ComPrimitiveType_Class = 0,
        ComPrimitiveType_Instance = 1,
    }

    /// <summary>The execution state of a com primitive. IDLE and DCPS_INITIALISED are the two
    /// spellings the wrappers use for the state before execution.</summary>
    public enum MCDDiagComPrimitiveState : int
    {
        PrimitiveState_Constructed = 0,
        PrimitiveState_Queued = 1,
        PrimitiveState_Executed = 2,
        PrimitiveState_UnconditionalDone = 3,
        PrimitiveState_ConditionalDone = 4,
        PrimitiveState_Error = 5,
        IDLE = PrimitiveState_Constructed,
        DCPS_INITIALISED = PrimitiveState_Constructed,
    }

    /// <summary>The repetition state of a data primitive. NONE and REPSTATE_NOT_INITIALISED are the
    /// two spellings the wrappers use for "no repetition set up".</summary>
    public enum MCDRepetitionState : int
    {
        NONE = 0,
        REPSTATE_NOT_INITIALISED = NONE,
    }

    public enum DtsDiagCodedLengthType : int { }
    public enum DtsEventId : int { }
    public enum DtsEventType : int { }
    public enum DtsPhysicalLinkOrInterfaceType : int { }
    public enum DtsProtocolParameterLevel : int { }
    public enum MCDClampState : int { }
    public enum MCDConnectorPinType : int { }
    public enum MCDDataType : int { }
    public enum MCDDiagVarType : int { }
    public enum MCDErrorCodes : int { }
    public enum MCDInterfaceStatus : int { }
    public enum MCDLockState : int { }
    public enum MCDLogicalLinkState : int { }
    public enum MCDParameterType : int { }
    public enum MCDRangeInfo : int { }
    public enum MCDRepetitionMode : int { }
    public enum MCDResponseType : int { }
    public enum MCDResultType : int { }
    public enum MCDRuntimeMode : int { }
    public enum MCDSeverity : int { }
    public enum MCDTransmissionMode : int { }
}

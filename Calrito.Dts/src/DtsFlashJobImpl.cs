/*
 * Wraps one native flash-job object, identified by an IntPtr handle, behind the managed
 * DtsFlashJob interface. The constructor stores the handle and passes it, together with this
 * instance, to DTS_ObjectMapper.registerObject. Every member then forwards Handle to a CSWrap
 * native function and follows one convention: a non-zero IntPtr return is an error object, which
 * DTS_ObjectMapper.createException turns into a thrown exception. Object results arrive as a
 * handle-and-type pair that DTS_ObjectMapper.createObject wraps. Dispose, called directly or from
 * the finalizer, releases the event listener kept by the events part of this partial class, then
 * unregisters the handle and zeroes it.
 */
namespace Calrito.Dts
{
  using System;
  internal partial class DtsFlashJobImpl :
    MappedObject,
    DtsFlashJob
  {
    /// <summary>
    /// The handle is stored before registerObject runs, because that call reads it back through
    /// Handle.
    /// </summary>
    public DtsFlashJobImpl (IntPtr handle)
    {
      Handle = handle;
      DTS_ObjectMapper.registerObject(Handle, this);
    }
    /// <summary>
    /// Runs the shared cleanup and then suppresses finalization, so the finalizer does not repeat
    /// that cleanup for this instance.
    /// </summary>
    public void Dispose ()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    /// <summary>
    /// Does the same work whether it is called from Dispose or from the finalizer. A zero Handle
    /// marks an instance that is already disposed, so a second call does nothing.
    /// </summary>
    protected virtual void Dispose (Boolean disposing)
    {
      if (Handle != IntPtr.Zero)
      {
        // listener_handle holds the id returned by CSWrap.CSNIDTS_setEventListener and is zeroed
        // when the last event handler is removed. Releasing it needs Handle, so this step runs
        // before Handle is cleared.
        if (listener_handle != 0)
        {
          IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, listener_handle);
          // Unlike every other member, this path releases an error object instead of throwing it,
          // so cleanup, including the finalizer path, still goes on to unregister the handle.
          if (err != IntPtr.Zero) CSWrap.CSNIDTS_releaseObject(err);
          listener_handle = 0;
        }
        // Receives the same handle that the constructor registered, so this call must come before
        // Handle is set to zero.
        DTS_ObjectMapper.unregisterObject(Handle);
        Handle = IntPtr.Zero;
      }
    }
    ~DtsFlashJobImpl ()
    {
      Dispose(false);
    }
    /// <summary>
    /// Starts as IntPtr.Zero, and Dispose resets it to that value. Dispose(bool) tests for this
    /// value to tell a disposed instance.
    /// </summary>
    protected IntPtr m_dtsHandle = IntPtr.Zero;
    public IntPtr Handle
    {
      get
      {
        return m_dtsHandle;
      }
      set
      {
        m_dtsHandle = value;
      }
    }
    /// <summary>
    /// Write-only; the string goes straight to the native setter, and any failure comes back as an
    /// exception, not as a return value.
    /// </summary>
    public string SessionByFlashKey
    {
      set
      {
        GC.KeepAlive(this);
        IntPtr err = CSWrap.CSNIDTS_DtsFlashJob_setSessionByFlashKey(Handle,
          
value
        );
        if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
      }
    }
    public string SessionByName
    {
      set
      {
        GC.KeepAlive(this);
        IntPtr err = CSWrap.CSNIDTS_DtsFlashJob_setSessionByName(Handle,
          
value
        );
        if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
      }
    }
    /// <summary>
    /// The session is cast with as MappedObject before its native handle is looked up, so an object
    /// that is not a MappedObject reaches getHandle as null.
    /// </summary>
    public MCDDbFlashSession Session
    {
      set
      {
        GC.KeepAlive(this);
        IntPtr err = CSWrap.CSNIDTS_DtsFlashJob_setSession(Handle,
          DTS_ObjectMapper.getHandle(value as MappedObject)
        );
        if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
      }
    }
    /// <summary>
    /// All six arguments pass unchanged to the native createResult call, which fills the
    /// ObjectInfo_Struct with the new result's handle and type.
    /// </summary>
    public MCDResult CreateResult (MCDResultType resultType, MCDErrorCodes code, string codeDescription, ushort vendorCode, string vendorCodeDescription, MCDSeverity severity)
    {
      GC.KeepAlive(this);
      ObjectInfo_Struct result = new ObjectInfo_Struct();
      IntPtr err = CSWrap.CSNIDTS_DtsJob_createResult(Handle,
        resultType,
        code,
        codeDescription,
        vendorCode,
        vendorCodeDescription,
        severity,
        out result
      );
      if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
      // createObject builds the wrapper from that handle and type. The as cast gives null, not an
      // exception, when the wrapper is not a DtsResult.
      return 
        DTS_ObjectMapper.createObject(result.m_handle, result.m_type)
        as DtsResult
      ;
    }
    /// <summary>
    /// Inverse of CreateResult: the result's native handle is looked up through its MappedObject
    /// and handed back to the native job.
    /// </summary>
    public void ReleaseResult (MCDResult result)
    {
      GC.KeepAlive(this);
      IntPtr err = CSWrap.CSNIDTS_DtsJob_releaseResult(Handle,
        DTS_ObjectMapper.getHandle(result as MappedObject)
      );
      if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
    }
    /// <summary>
    /// A single byte read from the native job on each access; nothing is cached on the managed
    /// side.
    /// </summary>
    public byte Progress
    {
      get
      {
        GC.KeepAlive(this);
        byte result;
        IntPtr err = CSWrap.CSNIDTS_DtsJob_getProgress(Handle,
          out result
        );
        if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
        return result;
      }
    }
    public string JobInfo
    {
      get
      {
        GC.KeepAlive(this);
        String_Struct result = new String_Struct();
        IntPtr err = CSWrap.CSNIDTS_DtsJob_getJobInfo(Handle,
          out result
        );
        if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
        // The native call fills a String_Struct, and makeString converts it into the managed
        // string that is returned.
        return result.makeString();
      }
    }
    public MCDResults CreateResultCollection ()
    {
      GC.KeepAlive(this);
      ObjectInfo_Struct result = new ObjectInfo_Struct();
      IntPtr err = CSWrap.CSNIDTS_DtsJob_createResultCollection(Handle,
        out result
      );
      if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
      return 
        DTS_ObjectMapper.createObject(result.m_handle, result.m_type)
        as DtsResults
      ;
    }
    /// <summary>
    /// Both accessors go to the native data-primitive functions, so a read returns what the native
    /// side reports rather than a value remembered from the last managed assignment.
    /// </summary>
    public ushort ResultBufferSize
    {
      get
      {
        GC.KeepAlive(this);
        ushort result;
        IntPtr err = CSWrap.CSNIDTS_DtsDataPrimitive_getResultBufferSize(Handle,
          out result
        );
        if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
        return result;
      }
      set
      {
        GC.KeepAlive(this);
        IntPtr err = CSWrap.CSNIDTS_DtsDataPrimitive_setResultBufferSize(Handle,
          
value
        );
        if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
      }
    }
    public MCDRepetitionState RepetitionState
    {
      get
      {
        GC.KeepAlive(this);
        MCDRepetitionState result;
        IntPtr err = CSWrap.CSNIDTS_DtsDataPrimitive_getRepetitionState(Handle,
          out result
        );
        if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
        return result;
      }
    }
    /// <summary>
    /// An unsigned 16-bit value passed through as is in both directions; it sits beside
    /// RepetitionState and the Start, Stop and UpdateRepetition methods below.
    /// </summary>
    public ushort RepetitionTime
    {
      get
      {
        GC.KeepAlive(this);
        ushort result;
        IntPtr err = CSWrap.CSNIDTS_DtsDataPrimitive_getRepetitionTime(Handle,
          out result
        );
        if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
        return result;
      }
      set
      {
        GC.KeepAlive(this);
        IntPtr err = CSWrap.CSNIDTS_DtsDataPrimitive_setRepetitionTime(Handle,
          
value
        );
        if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
      }
    }
    public void StartRepetition ()
    {
      GC.KeepAlive(this);
      IntPtr err = CSWrap.CSNIDTS_DtsDataPrimitive_startRepetition(Handle);
      if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
    }
    public void StopRepetition ()
    {
      GC.KeepAlive(this);
      IntPtr err = CSWrap.CSNIDTS_DtsDataPrimitive_stopRepetition(Handle);
      if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
    }
    public void UpdateRepetitionParameters ()
    {
      GC.KeepAlive(this);
      IntPtr err = CSWrap.CSNIDTS_DtsDataPrimitive_updateRepetitionParameters(Handle);
      if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
    }
    /// <summary>
    /// Unlike ExecuteSync, this returns no result object; only an error is reported, as an
    /// exception.
    /// </summary>
    public void ExecuteAsync ()
    {
      GC.KeepAlive(this);
      IntPtr err = CSWrap.CSNIDTS_DtsDataPrimitive_executeAsync(Handle);
      if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
    }
    /// <summary>
    /// numReq reaches the native fetch unchanged. The returned collection is wrapped like the other
    /// object results, with the as cast to DtsResults.
    /// </summary>
    public MCDResults FetchResults (int numReq)
    {
      GC.KeepAlive(this);
      ObjectInfo_Struct result = new ObjectInfo_Struct();
      IntPtr err = CSWrap.CSNIDTS_DtsDataPrimitive_fetchResults(Handle,
        numReq,
        out result
      );
      if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
      return 
        DTS_ObjectMapper.createObject(result.m_handle, result.m_type)
        as DtsResults
      ;
    }
    public MCDResultState ResultState
    {
      get
      {
        GC.KeepAlive(this);
        ObjectInfo_Struct result = new ObjectInfo_Struct();
        IntPtr err = CSWrap.CSNIDTS_DtsDataPrimitive_getResultState(Handle,
          out result
        );
        if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
        return 
          DTS_ObjectMapper.createObject(result.m_handle, result.m_type)
          as DtsResultState
        ;
      }
    }
    /// <summary>
    /// Both values are passed through without range checks; cyclicTime is unsigned while
    /// numSendCycles is signed.
    /// </summary>
    public void StartCyclicSend (uint cyclicTime, int numSendCycles)
    {
      GC.KeepAlive(this);
      IntPtr err = CSWrap.CSNIDTS_DtsDataPrimitive_startCyclicSend(Handle,
        cyclicTime,
        numSendCycles
      );
      if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
    }
    /// <summary>
    /// Uses the diag-com primitive entry point rather than a job-specific one; errors surface as
    /// exceptions like every other call.
    /// </summary>
    public void Cancel ()
    {
      GC.KeepAlive(this);
      IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_cancel(Handle);
      if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
    }
    /// <summary>
    /// Three synchronous variants share this pattern and differ only in the native function and the
    /// wrapper type they expect: ExecuteSync expects a DtsResult, ExecuteSyncWithResultState a
    /// DtsResultState, and ExecuteSyncWithResults a DtsResults.
    /// </summary>
    public MCDResult ExecuteSync ()
    {
      GC.KeepAlive(this);
      ObjectInfo_Struct result = new ObjectInfo_Struct();
      IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSync(Handle,
        out result
      );
      if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
      return 
        DTS_ObjectMapper.createObject(result.m_handle, result.m_type)
        as DtsResult
      ;
    }
    /// <summary>
    /// Each read asks the native side for the object again and wraps the answer through
    /// createObject; whether the same managed instance comes back is up to DTS_ObjectMapper.
    /// </summary>
    public MCDDbDiagComPrimitive DbObject
    {
      get
      {
        GC.KeepAlive(this);
        ObjectInfo_Struct result = new ObjectInfo_Struct();
        IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_getDbObject(Handle,
          out result
        );
        if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
        return 
          DTS_ObjectMapper.createObject(result.m_handle, result.m_type)
          as DtsDbDiagComPrimitive
        ;
      }
    }
    public MCDErrors Errors
    {
      get
      {
        GC.KeepAlive(this);
        ObjectInfo_Struct result = new ObjectInfo_Struct();
        IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_getErrors(Handle,
          out result
        );
        if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
        return 
          DTS_ObjectMapper.createObject(result.m_handle, result.m_type)
          as DtsErrors
        ;
      }
    }
    public MCDRequest Request
    {
      get
      {
        GC.KeepAlive(this);
        ObjectInfo_Struct result = new ObjectInfo_Struct();
        IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_getRequest(Handle,
          out result
        );
        if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
        return 
          DTS_ObjectMapper.createObject(result.m_handle, result.m_type)
          as DtsRequest
        ;
      }
    }
    /// <summary>
    /// parameterName is not checked here; any problem with it surfaces only as a native error that
    /// is turned into an exception.
    /// </summary>
    public void ResetToDefaultValue (string parameterName)
    {
      GC.KeepAlive(this);
      IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_resetToDefaultValue(Handle,
        parameterName
      );
      if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
    }
    public void ResetToDefaultValues ()
    {
      GC.KeepAlive(this);
      IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_resetToDefaultValues(Handle);
      if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
    }
    public MCDResultState ExecuteSyncWithResultState ()
    {
      GC.KeepAlive(this);
      ObjectInfo_Struct result = new ObjectInfo_Struct();
      IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSyncWithResultState(Handle,
        out result
      );
      if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
      return 
        DTS_ObjectMapper.createObject(result.m_handle, result.m_type)
        as DtsResultState
      ;
    }
    public MCDResults ExecuteSyncWithResults ()
    {
      GC.KeepAlive(this);
      ObjectInfo_Struct result = new ObjectInfo_Struct();
      IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSyncWithResults(Handle,
        out result
      );
      if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
      return 
        DTS_ObjectMapper.createObject(result.m_handle, result.m_type)
        as DtsResults
      ;
    }
    /// <summary>
    /// The parent is returned through an as cast to DtsObject, so a wrapper of any other type gives
    /// null.
    /// </summary>
    public MCDObject Parent
    {
      get
      {
        GC.KeepAlive(this);
        ObjectInfo_Struct result = new ObjectInfo_Struct();
        IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_getParent(Handle,
          out result
        );
        if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
        return 
          DTS_ObjectMapper.createObject(result.m_handle, result.m_type)
          as DtsObject
        ;
      }
    }
    public uint UniqueRuntimeID
    {
      get
      {
        GC.KeepAlive(this);
        uint result;
        IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_getUniqueRuntimeID(Handle,
          out result
        );
        if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
        return result;
      }
    }
    public MCDDiagComPrimitiveState State
    {
      get
      {
        GC.KeepAlive(this);
        MCDDiagComPrimitiveState result;
        IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_getState(Handle,
          out result
        );
        if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
        return result;
      }
    }
    public string InternalShortName
    {
      get
      {
        GC.KeepAlive(this);
        String_Struct result = new String_Struct();
        IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_getInternalShortName(Handle,
          out result
        );
        if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
        return result.makeString();
      }
    }
    /// <summary>
    /// ObjectType and ObjectID use the generic DtsObject native functions rather than the job or
    /// primitive ones.
    /// </summary>
    public MCDObjectType ObjectType
    {
      get
      {
        GC.KeepAlive(this);
        MCDObjectType result;
        IntPtr err = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle,
          out result
        );
        if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
        return result;
      }
    }
    public uint ObjectID
    {
      get
      {
        GC.KeepAlive(this);
        uint result;
        IntPtr err = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle,
          out result
        );
        if (err != IntPtr.Zero) throw DTS_ObjectMapper.createException(err);
        return result;
      }
    }
  }
}

/*
 * Wraps a native DTS service handle as a managed object. Each wrapped member calls one CSWrap
 * function with Handle and turns a nonzero returned error object into an exception through
 * DTS_ObjectMapper.createException. Members that return an object wrap the returned handle and
 * type with DTS_ObjectMapper.createObject. The constructor registers the wrapper with
 * DTS_ObjectMapper under its handle, and Dispose or the finalizer unregisters it and zeroes
 * Handle. All ten events share one native event listener: the first subscription to any of them
 * registers it, handler_count tracks subscriptions across all of them, and the last removal
 * releases it.
 */
using System;
using CSNI;
namespace Calrito.Dts{
  /// <summary>
  /// The wrapper holds two native values: Handle, set by the constructor and zeroed by Dispose, and
  /// listener_handle, set when the first handler of any event is added and reset to 0 when the last
  /// one is removed or on Dispose.
  /// </summary>
  internal class DtsServiceImpl:MappedObject,DtsService,IDisposable{
    /// <summary>
    /// Handle must be assigned before registerObject is called, because Handle is the value passed
    /// to it.
    /// </summary>
    public DtsServiceImpl(IntPtr handle){
      Handle=handle; 
      // Pairs the native handle with this wrapper in DTS_ObjectMapper; Dispose removes the pairing
      // with unregisterObject before Handle is cleared.
      DTS_ObjectMapper.registerObject(Handle,this);
    }
    /// <summary>
    /// Explicit cleanup runs the same path the finalizer would run, then suppresses the finalizer
    /// so that path runs only once.
    /// </summary>
    public void Dispose(){
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    /// <summary>
    /// Both Dispose and the finalizer come here, and the steps taken are the same whichever value
    /// disposing has.
    /// </summary>
    protected virtual void Dispose(bool disposing){
      // A zero Handle marks the object as already disposed, so a second call to Dispose does
      // nothing.
      if(Handle!=IntPtr.Zero){
        // A nonzero listener_handle means some event handler is still subscribed, so the shared
        // native listener is released here instead of by a remove accessor.
        if(listener_handle!=0){
          IntPtr err=CSWrap.CSNIDTS_releaseEventListener(Handle,listener_handle);
          // The release error is not thrown here, because throwing would skip the unregister step
          // below and leave Handle set. The error object is released instead.
          if(err!=IntPtr.Zero){ CSWrap.CSNIDTS_releaseObject(err); }
          // Cleared so that no later path can release the same listener a second time.
          listener_handle=0;
        }
        // Unregistering uses the handle still stored in Handle, so it must run before Handle is
        // set to zero.
        DTS_ObjectMapper.unregisterObject(Handle);
        Handle=IntPtr.Zero;
      }
    }
    /// <summary>
    /// Runs only when Dispose was not called, and takes the same cleanup path.
    /// </summary>
    ~DtsServiceImpl(){
      Dispose(false);
    }
    // DtsService functions..
    public IntPtr Handle{
      get{ return m_dtsHandle; }
      set{ m_dtsHandle=value; }
    }
    /// <summary>
    /// This shows the pattern every native-backed member below follows. It calls the CSWrap
    /// function with Handle, and if the returned error object is nonzero, it builds an exception
    /// from it and throws. Otherwise it returns what the out parameter received.
    /// </summary>
    public MCDRangeInfo GetParameterValueRangeInfo(string shortName){
      MCDRangeInfo rangeInfo;
      GC.KeepAlive(this);
      IntPtr err=CSWrap.CSNIDTS_DtsService_getParameterValueRangeInfo(Handle,shortName,out rangeInfo);
      if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
      return rangeInfo;
    }
    public void SetParameterValueByRangeInfo(string shortName, MCDRangeInfo rangeInfo){
      GC.KeepAlive(this);
      IntPtr err=CSWrap.CSNIDTS_DtsService_setParameterValueByRangeInfo(Handle,shortName,rangeInfo);
      if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
    }
    /// <summary>
    /// Reads and writes go straight to the native side and nothing is cached, so each get reflects
    /// the current native value.
    /// </summary>
    public MCDTransmissionMode RuntimeTransmissionMode{
      get{
        MCDTransmissionMode tm;
        GC.KeepAlive(this);
        IntPtr err=CSWrap.CSNIDTS_DtsService_getRuntimeTransmissionMode(Handle,out tm);
        if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
        return tm;
      }
      set{
        GC.KeepAlive(this);
        IntPtr err=CSWrap.CSNIDTS_DtsService_setRuntimeTransmissionMode(Handle,value);
        if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
      }
    }
    /// <summary>
    /// Read-only here; the settable buffer size is ResultBufferSize further down.
    /// </summary>
    public ushort DefaultResultBufferSize{
      get{
        ushort size;
        GC.KeepAlive(this);
        IntPtr err=CSWrap.CSNIDTS_DtsService_getDefaultResultBufferSize(Handle,out size);
        if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
        return size;
      }
    }
    /// <summary>
    /// Reading and writing the suppress flag are split across two properties:
    /// IsSuppressPositiveResponse only gets and SuppressPositiveResponse only sets.
    /// </summary>
    public bool IsSuppressPositiveResponse{
      get{
        bool suppress;
        GC.KeepAlive(this);
        IntPtr err=CSWrap.CSNIDTS_DtsService_isSuppressPositiveResponse(Handle,out suppress);
        if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
        return suppress;
      }
    }
    public bool SuppressPositiveResponse{
      set{
        GC.KeepAlive(this);
        IntPtr err=CSWrap.CSNIDTS_DtsService_setSuppressPositiveResponse(Handle,value);
        if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
      }
    }
    /// <summary>
    /// Read-only query of the native object; it does not change the suppress flag.
    /// </summary>
    public bool HasSuppressPositiveResponseCapability{
      get{
        bool supports;
        GC.KeepAlive(this);
        IntPtr err=CSWrap.CSNIDTS_DtsService_hasSuppressPositiveResponseCapability(Handle,out supports);
        if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
        return supports;
      }
    }
    /// <summary>
    /// Looks up the native handle of the given database response through DTS_ObjectMapper.getHandle
    /// and asks the native side for the matching runtime response.
    /// </summary>
    public MCDResponse GetResponse(MCDDbResponse pDbResponse){
      ObjectInfo_Struct objInfo=new ObjectInfo_Struct();
      GC.KeepAlive(this);
      IntPtr err=CSWrap.CSNIDTS_DtsService_getResponse(Handle,DTS_ObjectMapper.getHandle(pDbResponse as MappedObject), out objInfo);
      if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
      // The returned ObjectInfo_Struct carries a handle and a type tag, and createObject uses both
      // to build the managed wrapper.
      MappedObject mapObj=DTS_ObjectMapper.createObject(objInfo.m_handle,objInfo.m_type);
      // The as cast yields null instead of throwing when the built wrapper is not a DtsResponse.
      return mapObj as DtsResponse;
    }
    
    // DtsDataPrimitive functions..
    
    public ushort ResultBufferSize{
      // The size is a ushort, so values run from 0 to 65535 and are passed to the native side with
      // no check here.
      get{
        ushort val;
        GC.KeepAlive(this);
        IntPtr err=CSWrap.CSNIDTS_DtsDataPrimitive_getResultBufferSize(Handle,out val);
        if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
        return val;
      }
      set{
        GC.KeepAlive(this);
        IntPtr err=CSWrap.CSNIDTS_DtsDataPrimitive_setResultBufferSize(Handle,value);
        if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
      }
    }
    /// <summary>
    /// Read-only; the state changes through StartRepetition and StopRepetition, not through a
    /// setter.
    /// </summary>
    public MCDRepetitionState RepetitionState{
      get{
        MCDRepetitionState val;
        GC.KeepAlive(this);
        IntPtr err=CSWrap.CSNIDTS_DtsDataPrimitive_getRepetitionState(Handle,out val);
        if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
        return val;
      }
    }
    /// <summary>
    /// Like ResultBufferSize, a ushort passed to and from the native side as given.
    /// </summary>
    public ushort RepetitionTime{
      get{
        ushort res;
        GC.KeepAlive(this);
        IntPtr err=CSWrap.CSNIDTS_DtsDataPrimitive_getRepetitionTime(Handle,out res);
        if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
        return res;
      }
      set{
        GC.KeepAlive(this);
        IntPtr err=CSWrap.CSNIDTS_DtsDataPrimitive_setRepetitionTime(Handle,value);
        if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
      }
    }
    /// <summary>
    /// StartRepetition, StopRepetition and UpdateRepetitionParameters each forward Handle alone and
    /// take no other arguments.
    /// </summary>
    public void StartRepetition(){
      GC.KeepAlive(this);
      IntPtr err=CSWrap.CSNIDTS_DtsDataPrimitive_startRepetition(Handle);
      if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
    }
    public void StopRepetition(){
      GC.KeepAlive(this);
      IntPtr err=CSWrap.CSNIDTS_DtsDataPrimitive_stopRepetition(Handle);
      if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
    }
    public void UpdateRepetitionParameters(){
      GC.KeepAlive(this);
      IntPtr err=CSWrap.CSNIDTS_DtsDataPrimitive_updateRepetitionParameters(Handle);
      if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
    }
    /// <summary>
    /// Unlike the ExecuteSync variants, this returns no result object.
    /// </summary>
    public void ExecuteAsync(){
      GC.KeepAlive(this);
      IntPtr err=CSWrap.CSNIDTS_DtsDataPrimitive_executeAsync(Handle);
      if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
    }
    /// <summary>
    /// numReq is passed to the native call as given, with no range check here.
    /// </summary>
    public  MCDResults FetchResults(int numReq){
      ObjectInfo_Struct objInfo=new ObjectInfo_Struct();
      GC.KeepAlive(this);
      IntPtr err=CSWrap.CSNIDTS_DtsDataPrimitive_fetchResults(Handle,numReq,out objInfo);
      if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
      MappedObject mapObj=DTS_ObjectMapper.createObject(objInfo.m_handle,objInfo.m_type);
      return mapObj as DtsResults;
    }
    /// <summary>
    /// Each read makes a fresh native call and builds a wrapper from the returned object info.
    /// </summary>
    public MCDResultState ResultState{
      get{
        ObjectInfo_Struct objInfo=new ObjectInfo_Struct();
        GC.KeepAlive(this);
        IntPtr err=CSWrap.CSNIDTS_DtsDataPrimitive_getResultState(Handle,out objInfo);
        if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
        MappedObject mapObj=DTS_ObjectMapper.createObject(objInfo.m_handle,objInfo.m_type);
        return mapObj as DtsResultState;
      }
    }
    /// <summary>
    /// cyclicTime and numSendCycles are handed to the native call unchanged, with no check here.
    /// </summary>
    public void StartCyclicSend(uint cyclicTime, int numSendCycles){
      GC.KeepAlive(this);
      IntPtr err=CSWrap.CSNIDTS_DtsDataPrimitive_startCyclicSend(Handle,cyclicTime,numSendCycles);
      if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
    }
    
    // DtsDiagComPrimitive functions..
    
    public void Cancel(){
      GC.KeepAlive(this);
      IntPtr err=CSWrap.CSNIDTS_DtsDiagComPrimitive_cancel(Handle);
      if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
    }
    /// <summary>
    /// The three execute variants differ only in the native function called and in the wrapper type
    /// the result is cast to: DtsResult here, and DtsResultState and DtsResults below.
    /// </summary>
    public MCDResult ExecuteSync(){
      ObjectInfo_Struct objInfo=new ObjectInfo_Struct();
      GC.KeepAlive(this);
      IntPtr err=CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSync(Handle,out objInfo);
      if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
      MappedObject mapObj=DTS_ObjectMapper.createObject(objInfo.m_handle,objInfo.m_type);
      return mapObj as DtsResult;
    }
    /// <summary>
    /// DbObject, Errors and Request each return a wrapper built from the object info of their
    /// native call, cast with as to the matching Dts type.
    /// </summary>
    public MCDDbDiagComPrimitive DbObject{
      get{
        ObjectInfo_Struct objInfo=new ObjectInfo_Struct();
        GC.KeepAlive(this);
        IntPtr err=CSWrap.CSNIDTS_DtsDiagComPrimitive_getDbObject(Handle,out objInfo);
        if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
        MappedObject mapObj=DTS_ObjectMapper.createObject(objInfo.m_handle,objInfo.m_type);
        return mapObj as DtsDbDiagComPrimitive;
      }
    }
    public MCDErrors Errors{
      get{
        ObjectInfo_Struct objInfo=new ObjectInfo_Struct();
        GC.KeepAlive(this);
        IntPtr err=CSWrap.CSNIDTS_DtsDiagComPrimitive_getErrors(Handle,out objInfo);
        if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
        MappedObject mapObj=DTS_ObjectMapper.createObject(objInfo.m_handle,objInfo.m_type);
        return mapObj as DtsErrors;
      }
    }
    public MCDRequest Request{
      get{
        ObjectInfo_Struct objInfo=new ObjectInfo_Struct();
        GC.KeepAlive(this);
        IntPtr err=CSWrap.CSNIDTS_DtsDiagComPrimitive_getRequest(Handle,out objInfo);
        if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
        MappedObject mapObj=DTS_ObjectMapper.createObject(objInfo.m_handle,objInfo.m_type);
        return mapObj as DtsRequest;
      }
    }
    /// <summary>
    /// parameterName is passed as given; ResetToDefaultValues below resets every parameter in one
    /// call.
    /// </summary>
    public void ResetToDefaultValue(string parameterName){
      GC.KeepAlive(this);
      IntPtr err=CSWrap.CSNIDTS_DtsDiagComPrimitive_resetToDefaultValue(Handle,parameterName);
      if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
    }
    public void ResetToDefaultValues(){
      GC.KeepAlive(this);
      IntPtr err=CSWrap.CSNIDTS_DtsDiagComPrimitive_resetToDefaultValues(Handle);
      if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
    }
    public MCDResultState ExecuteSyncWithResultState(){
      ObjectInfo_Struct objInfo=new ObjectInfo_Struct();
      GC.KeepAlive(this);
      IntPtr err=CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSyncWithResultState(Handle,out objInfo);
      if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
      MappedObject mapObj=DTS_ObjectMapper.createObject(objInfo.m_handle,objInfo.m_type);
      return mapObj as DtsResultState;
    }
    public MCDResults ExecuteSyncWithResults(){
      ObjectInfo_Struct objInfo=new ObjectInfo_Struct();
      GC.KeepAlive(this);
      IntPtr err=CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSyncWithResults(Handle,out objInfo);
      if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
      MappedObject mapObj=DTS_ObjectMapper.createObject(objInfo.m_handle,objInfo.m_type);
      return mapObj as DtsResults;
    }
    
    // DtsObject functions..
    
    public MCDObject Parent{
      // Parent, UniqueRuntimeID, State and InternalShortName use the DtsDiagComPrimitive entry
      // points, while ObjectType and ObjectID use the DtsObject ones.
      get{
        ObjectInfo_Struct objInfo=new ObjectInfo_Struct();
        GC.KeepAlive(this);
        IntPtr err=CSWrap.CSNIDTS_DtsDiagComPrimitive_getParent(Handle, out objInfo);
        if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
        MappedObject mapObj=DTS_ObjectMapper.createObject(objInfo.m_handle,objInfo.m_type);
        return mapObj as DtsObject;
      }
    }
    /// <summary>
    /// The 0 start value is overwritten by the out parameter, and on an error the exception is
    /// thrown before the value is used.
    /// </summary>
    public uint UniqueRuntimeID{
      get{
        uint uniqueID=0;
        GC.KeepAlive(this);
        IntPtr err=CSWrap.CSNIDTS_DtsDiagComPrimitive_getUniqueRuntimeID(Handle, out uniqueID);
        if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
        return uniqueID;
      }
    }
    public MCDDiagComPrimitiveState State{
      get{
        MCDDiagComPrimitiveState diagComPrimitiveState=new MCDDiagComPrimitiveState();
        GC.KeepAlive(this);
        IntPtr err=CSWrap.CSNIDTS_DtsDiagComPrimitive_getState(Handle, out diagComPrimitiveState);
        if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
        return diagComPrimitiveState;
      }
    }
    public string InternalShortName{
      get{
        String_Struct strct=new String_Struct();
        GC.KeepAlive(this);
        IntPtr err=CSWrap.CSNIDTS_DtsDiagComPrimitive_getInternalShortName(Handle, out strct);
        if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
        // makeString turns the native String_Struct filled by the call into a managed string.
        return strct.makeString();
      }
    }
    public MCDObjectType ObjectType {
      get{
        MCDObjectType type=new MCDObjectType();
        GC.KeepAlive(this);
        IntPtr err=CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out type);
        if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); } 
        return type;
      }
    }
    public uint ObjectID{
      get{
        uint ID=0;
        GC.KeepAlive(this);
        IntPtr err=CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out ID);
        if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
        return ID;
      }
    }
    
    
    // DtsEvents...
    
    private uint handler_count=0;
    /// <summary>
    /// handler_count counts subscriptions across all ten events together, not per event, and
    /// listener_handle holds the one native listener they share. For example, adding a handler to
    /// PrimitiveHasResult (count 0 to 1) registers the listener, and adding one to PrimitiveError
    /// (1 to 2) reuses it. Removing both brings the count back to 0 and releases it.
    /// </summary>
    private uint listener_handle=0;
    
    /// <summary>
    /// Backing delegate for the public event, raised only through _onPrimitiveBufferOverflow.
    /// </summary>
    internal event OnPrimitiveBufferOverflow __PrimitiveBufferOverflow;
    /// <summary>
    /// Raises the event with this wrapper as sender and returns true, or returns false when no
    /// handler is subscribed.
    /// </summary>
    internal bool _onPrimitiveBufferOverflow(MCDDiagComPrimitive primitive, MCDLogicalLink link){
      // Handlers run while the lock on this object is held, so add and remove on other threads
      // wait until they finish. A handler that throws releases the lock, and the exception reaches
      // the caller instead of the return value.
      lock(this){ 
        if(__PrimitiveBufferOverflow != null){
          __PrimitiveBufferOverflow(this,new PrimitiveBufferOverflowArgs(primitive, link));
          return true;
        }
      }
      return false;
    }
    public event OnPrimitiveBufferOverflow PrimitiveBufferOverflow{
      add{
        lock(this){
          __PrimitiveBufferOverflow += value;
          // Only the first subscription across all events registers the native listener, and its
          // handle is written straight into listener_handle.
          if(handler_count==0){
            IntPtr err=CSWrap.CSNIDTS_setEventListener(Handle,out listener_handle);
            if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
          }
          // The count rises once per added handler, so adding the same delegate twice counts twice
          // and needs two removals.
          handler_count++;
        }
      }
      remove{
        // Holds the handle to release once the lock is left; it stays null unless this removal
        // brought the count to 0.
        uint? release_handle=null;
        lock(this){
          // The delegate from before the removal is kept so the code can tell whether -= actually
          // removed anything.
          OnPrimitiveBufferOverflow before = __PrimitiveBufferOverflow;
          __PrimitiveBufferOverflow -= value;
          // Removing a handler that was never added leaves the same delegate instance, or null
          // stays null, so the count is not lowered. The handler_count > 0 test keeps the unsigned
          // count from wrapping below 0.
          if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveBufferOverflow)){
            handler_count--;
            // Zeroing listener_handle inside the lock keeps Dispose from releasing the same
            // listener again.
            if(handler_count==0){
              release_handle=listener_handle;
              listener_handle=0;
            }   
          }
        }
        // The native release runs after the lock is left, using the captured handle, and a handle
        // of 0 is skipped. If the release fails, the handler has already been removed and the
        // count lowered when the exception is thrown.
        if(release_handle.HasValue && release_handle.Value != 0){
          IntPtr err=CSWrap.CSNIDTS_releaseEventListener(Handle,release_handle.Value);
          if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
        }
      }
    }
    
    /// <summary>
    /// The nine events from here on follow the PrimitiveBufferOverflow pattern: an internal backing
    /// delegate, an _on method that raises it under the lock, and add and remove accessors that
    /// share handler_count and listener_handle.
    /// </summary>
    internal event OnPrimitiveCanceledDuringExecution __PrimitiveCanceledDuringExecution;
    internal bool _onPrimitiveCanceledDuringExecution(MCDDiagComPrimitive primitive, MCDLogicalLink link){
      lock(this){ 
        if(__PrimitiveCanceledDuringExecution != null){
          __PrimitiveCanceledDuringExecution(this,new PrimitiveCanceledDuringExecutionArgs(primitive, link));
          return true;
        }
      }
      return false;
    }
    public event OnPrimitiveCanceledDuringExecution PrimitiveCanceledDuringExecution{
      // Subscribing here while another event already has handlers reuses the listener registered
      // for that event.
      add{
        lock(this){
          __PrimitiveCanceledDuringExecution += value;
          if(handler_count==0){
            IntPtr err=CSWrap.CSNIDTS_setEventListener(Handle,out listener_handle);
            if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
          }
          handler_count++;
        }
      }
      remove{
        uint? release_handle=null;
        lock(this){
          OnPrimitiveCanceledDuringExecution before = __PrimitiveCanceledDuringExecution;
          __PrimitiveCanceledDuringExecution -= value;
          if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveCanceledDuringExecution)){
            handler_count--;
            if(handler_count==0){
              release_handle=listener_handle;
              listener_handle=0;
            }   
          }
        }
        if(release_handle.HasValue && release_handle.Value != 0){
          IntPtr err=CSWrap.CSNIDTS_releaseEventListener(Handle,release_handle.Value);
          if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
        }
      }
    }
    
    /// <summary>
    /// Same pattern as above; only the args type differs from the event before.
    /// </summary>
    internal event OnPrimitiveCanceledFromQueue __PrimitiveCanceledFromQueue;
    internal bool _onPrimitiveCanceledFromQueue(MCDDiagComPrimitive primitive, MCDLogicalLink link){
      lock(this){ 
        if(__PrimitiveCanceledFromQueue != null){
          __PrimitiveCanceledFromQueue(this,new PrimitiveCanceledFromQueueArgs(primitive, link));
          return true;
        }
      }
      return false;
    }
    public event OnPrimitiveCanceledFromQueue PrimitiveCanceledFromQueue{
      add{
        lock(this){
          __PrimitiveCanceledFromQueue += value;
          if(handler_count==0){
            IntPtr err=CSWrap.CSNIDTS_setEventListener(Handle,out listener_handle);
            if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
          }
          handler_count++;
        }
      }
      remove{
        uint? release_handle=null;
        lock(this){
          OnPrimitiveCanceledFromQueue before = __PrimitiveCanceledFromQueue;
          __PrimitiveCanceledFromQueue -= value;
          if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveCanceledFromQueue)){
            handler_count--;
            if(handler_count==0){
              release_handle=listener_handle;
              listener_handle=0;
            }   
          }
        }
        if(release_handle.HasValue && release_handle.Value != 0){
          IntPtr err=CSWrap.CSNIDTS_releaseEventListener(Handle,release_handle.Value);
          if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
        }
      }
    }
    
    internal event OnPrimitiveError __PrimitiveError;
    /// <summary>
    /// Besides primitive and link, the MCDError is also passed to handlers in PrimitiveErrorArgs.
    /// </summary>
    internal bool _onPrimitiveError(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDError error){
      lock(this){ 
        if(__PrimitiveError != null){
          __PrimitiveError(this, new PrimitiveErrorArgs(primitive, link, error));
          return true;
        }
      }
      return false;
    }
    public event OnPrimitiveError PrimitiveError{
      add{
        lock(this){
          __PrimitiveError += value;
          if(handler_count==0){
            IntPtr err=CSWrap.CSNIDTS_setEventListener(Handle,out listener_handle);
            if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
          }
          handler_count++;
        }
      }
      remove{
        uint? release_handle=null;
        lock(this){
          OnPrimitiveError before = __PrimitiveError;
          __PrimitiveError -= value;
          if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveError)){
            handler_count--;
            if(handler_count==0){
              release_handle=listener_handle;
              listener_handle=0;
            }   
          }
        }
        if(release_handle.HasValue && release_handle.Value != 0){
          IntPtr err=CSWrap.CSNIDTS_releaseEventListener(Handle,release_handle.Value);
          if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
        }
      }
    }
    
    internal event OnPrimitiveHasIntermediateResult __PrimitiveHasIntermediateResult;
    /// <summary>
    /// Passes the result state along in PrimitiveHasIntermediateResultArgs, in the same way
    /// _onPrimitiveHasResult does below.
    /// </summary>
    internal bool _onPrimitiveHasIntermediateResult(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate){
      lock(this){ 
        if(__PrimitiveHasIntermediateResult != null){
          __PrimitiveHasIntermediateResult(this, new PrimitiveHasIntermediateResultArgs(primitive, link, resultstate));
          return true;
        }
      }
      return false;
    }
    public event OnPrimitiveHasIntermediateResult PrimitiveHasIntermediateResult{
      add{
        lock(this){
          __PrimitiveHasIntermediateResult += value;
          if(handler_count==0){
            IntPtr err=CSWrap.CSNIDTS_setEventListener(Handle,out listener_handle);
            if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
          }
          handler_count++;
        }
      }
      remove{
        uint? release_handle=null;
        lock(this){
          OnPrimitiveHasIntermediateResult before = __PrimitiveHasIntermediateResult;
          __PrimitiveHasIntermediateResult -= value;
          if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveHasIntermediateResult)){
            handler_count--;
            if(handler_count==0){
              release_handle=listener_handle;
              listener_handle=0;
            }   
          }
        }
        if(release_handle.HasValue && release_handle.Value != 0){
          IntPtr err=CSWrap.CSNIDTS_releaseEventListener(Handle,release_handle.Value);
          if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
        }
      }
    }
    
    internal event OnPrimitiveHasResult __PrimitiveHasResult;
    /// <summary>
    /// The result state given by the caller reaches handlers unchanged inside
    /// PrimitiveHasResultArgs.
    /// </summary>
    internal bool _onPrimitiveHasResult(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate){
      lock(this){ 
        if(__PrimitiveHasResult != null){
          __PrimitiveHasResult(this, new PrimitiveHasResultArgs(primitive, link, resultstate));
          return true;
        }
      }
      return false;
    }
    public event OnPrimitiveHasResult PrimitiveHasResult{
      add{
        lock(this){
          __PrimitiveHasResult += value;
          if(handler_count==0){
            IntPtr err=CSWrap.CSNIDTS_setEventListener(Handle,out listener_handle);
            if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
          }
          handler_count++;
        }
      }
      remove{
        uint? release_handle=null;
        lock(this){
          OnPrimitiveHasResult before = __PrimitiveHasResult;
          __PrimitiveHasResult -= value;
          if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveHasResult)){
            handler_count--;
            if(handler_count==0){
              release_handle=listener_handle;
              listener_handle=0;
            }   
          }
        }
        if(release_handle.HasValue && release_handle.Value != 0){
          IntPtr err=CSWrap.CSNIDTS_releaseEventListener(Handle,release_handle.Value);
          if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
        }
      }
    }
    
    internal event OnPrimitiveJobInfo __PrimitiveJobInfo;
    /// <summary>
    /// The info string is handed to PrimitiveJobInfoArgs as given.
    /// </summary>
    internal bool _onPrimitiveJobInfo(MCDDiagComPrimitive primitive, MCDLogicalLink link, string info){
      lock(this){ 
        if(__PrimitiveJobInfo != null){
          __PrimitiveJobInfo(this,new PrimitiveJobInfoArgs(primitive, link, info));
          return true;
        }
      }
      return false;
    }
    public event OnPrimitiveJobInfo PrimitiveJobInfo{
      add{
        lock(this){
          __PrimitiveJobInfo += value;
          if(handler_count==0){
            IntPtr err=CSWrap.CSNIDTS_setEventListener(Handle,out listener_handle);
            if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
          }
          handler_count++;
        }
      }
      remove{
        uint? release_handle=null;
        lock(this){
          OnPrimitiveJobInfo before = __PrimitiveJobInfo;
          __PrimitiveJobInfo -= value;
          if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveJobInfo)){
            handler_count--;
            if(handler_count==0){
              release_handle=listener_handle;
              listener_handle=0;
            }   
          }
        }
        if(release_handle.HasValue && release_handle.Value != 0){
          IntPtr err=CSWrap.CSNIDTS_releaseEventListener(Handle,release_handle.Value);
          if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
        }
      }
    }
    
    internal event OnPrimitiveProgressInfo __PrimitiveProgressInfo;
    /// <summary>
    /// progress is a byte, so it can only carry values from 0 to 255; it is passed on as given.
    /// </summary>
    internal bool _onPrimitiveProgressInfo(MCDDiagComPrimitive primitive, MCDLogicalLink link, byte progress){
      lock(this){ 
        if(__PrimitiveProgressInfo != null){
          __PrimitiveProgressInfo(this,new PrimitiveProgressInfoArgs(primitive, link, progress));
          return true;
        }
      }
      return false;
    }
    public event OnPrimitiveProgressInfo PrimitiveProgressInfo{
      add{
        lock(this){
          __PrimitiveProgressInfo += value;
          if(handler_count==0){
            IntPtr err=CSWrap.CSNIDTS_setEventListener(Handle,out listener_handle);
            if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
          }
          handler_count++;
        }
      }
      remove{
        uint? release_handle=null;
        lock(this){
          OnPrimitiveProgressInfo before = __PrimitiveProgressInfo;
          __PrimitiveProgressInfo -= value;
          if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveProgressInfo)){
            handler_count--;
            if(handler_count==0){
              release_handle=listener_handle;
              listener_handle=0;
            }   
          }
        }
        if(release_handle.HasValue && release_handle.Value != 0){
          IntPtr err=CSWrap.CSNIDTS_releaseEventListener(Handle,release_handle.Value);
          if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
        }
      }
    }
    
    internal event OnPrimitiveRepetitionStopped __PrimitiveRepetitionStopped;
    /// <summary>
    /// Same two-argument form as the buffer overflow and cancel events.
    /// </summary>
    internal bool _onPrimitiveRepetitionStopped(MCDDiagComPrimitive primitive, MCDLogicalLink link){
      lock(this){ 
        if(__PrimitiveRepetitionStopped != null){
          __PrimitiveRepetitionStopped(this,new PrimitiveRepetitionStoppedArgs(primitive, link));
          return true;
        }
      }
      return false;
    }
    public event OnPrimitiveRepetitionStopped PrimitiveRepetitionStopped{
      add{
        lock(this){
          __PrimitiveRepetitionStopped += value;
          if(handler_count==0){
            IntPtr err=CSWrap.CSNIDTS_setEventListener(Handle,out listener_handle);
            if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
          }
          handler_count++;
        }
      }
      remove{
        uint? release_handle=null;
        lock(this){
          OnPrimitiveRepetitionStopped before = __PrimitiveRepetitionStopped;
          __PrimitiveRepetitionStopped -= value;
          if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveRepetitionStopped)){
            handler_count--;
            if(handler_count==0){
              release_handle=listener_handle;
              listener_handle=0;
            }   
          }
        }
        if(release_handle.HasValue && release_handle.Value != 0){
          IntPtr err=CSWrap.CSNIDTS_releaseEventListener(Handle,release_handle.Value);
          if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
        }
      }
    }
    
    internal event OnPrimitiveTerminated __PrimitiveTerminated;
    /// <summary>
    /// Like the result events, this carries a result state to its handlers.
    /// </summary>
    internal bool _onPrimitiveTerminated(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate){
      lock(this){ 
        if(__PrimitiveTerminated != null){
          __PrimitiveTerminated(this,new PrimitiveTerminatedArgs(primitive, link, resultstate));
          return true;
        }
      }
      return false;
    }
    public event OnPrimitiveTerminated PrimitiveTerminated{
      add{
        lock(this){
          __PrimitiveTerminated += value;
          if(handler_count==0){
            IntPtr err=CSWrap.CSNIDTS_setEventListener(Handle,out listener_handle);
            if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
          }
          handler_count++;
        }
      }
      // Removing the last handler of this event releases the listener only when no handler of any
      // other event remains, since the count is shared.
      remove{
        uint? release_handle=null;
        lock(this){
          OnPrimitiveTerminated before = __PrimitiveTerminated;
          __PrimitiveTerminated -= value;
          if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveTerminated)){
            handler_count--;
            if(handler_count==0){
              release_handle=listener_handle;
              listener_handle=0;
            }   
          }
        }
        if(release_handle.HasValue && release_handle.Value != 0){
          IntPtr err=CSWrap.CSNIDTS_releaseEventListener(Handle,release_handle.Value);
          if(err!=IntPtr.Zero){ throw DTS_ObjectMapper.createException(err); }
        }
      }
    }
    
    /// <summary>
    /// Backing field for Handle; it is IntPtr.Zero until the constructor sets it and again after
    /// Dispose.
    /// </summary>
    protected IntPtr m_dtsHandle=IntPtr.Zero;
  }
}

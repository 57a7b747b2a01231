/*
 * Wraps a native diagnostic communication primitive, identified by an IntPtr handle, in a managed
 * object. Each member passes Handle to a CSWrap function and checks the returned error pointer; a
 * non-zero pointer becomes an exception from DTS_ObjectMapper.createException. Native object
 * results arrive as an ObjectInfo_Struct holding a handle and a type, which
 * DTS_ObjectMapper.createObject turns into a managed wrapper. The constructor registers the handle
 * with the mapper, and disposal releases any event listener and unregisters it. The ten events
 * share one native listener and one handler count: the first handler added registers the listener
 * and removing the last one releases it.
 */
using System;

namespace Calrito.Dts{
 /// <summary>
 /// Handle is the only link to the native object, and the ObjectMapper registration is keyed on it.
 /// </summary>
 internal class DtsVariantIdentificationAndSelectionImpl : MappedObject, DtsVariantIdentificationAndSelection {
/// <summary>
/// The handle must be non-zero for cleanup to happen, because Dispose(bool) skips all work when
/// Handle is IntPtr.Zero.
/// </summary>
public DtsVariantIdentificationAndSelectionImpl(IntPtr handle) {
 Handle = handle;
   // Records this wrapper against its handle in DTS_ObjectMapper; Dispose(bool) removes that entry
   // with unregisterObject.
   DTS_ObjectMapper.registerObject(Handle, this);
}

public void Dispose() {
 // Cleanup runs first, and only then is the finalizer suppressed, so the object is not cleaned up
 // a second time.
 Dispose(true);
   GC.SuppressFinalize(this);
}

/// <summary>
/// The disposing flag is never read, so Dispose() and the finalizer take the same path. Once Handle
/// is zeroed, later calls do nothing.
/// </summary>
protected virtual void Dispose(bool disposing) {
 if (Handle != IntPtr.Zero) {
   // A listener registered through any of the ten events is released here even if handlers are
   // still attached, and it is released before Handle is cleared because the release call needs
   // it.
   if (listener_handle != 0) {
   IntPtr error = CSWrap.CSNIDTS_releaseEventListener(Handle, listener_handle);
       if (error != IntPtr.Zero) {
   // An error from releasing the listener is freed with releaseObject rather than thrown, so this
   // path never raises an exception.
   CSWrap.CSNIDTS_releaseObject(error);
 }
   listener_handle = 0;
 }
   // The mapper entry is removed while Handle still holds the key it was registered under.
   DTS_ObjectMapper.unregisterObject(Handle);
   Handle= IntPtr.Zero;
 }
}

    /// <summary>
    /// Runs only when Dispose() was never called, because Dispose() suppresses finalization.
    /// </summary>
    ~DtsVariantIdentificationAndSelectionImpl() {
 Dispose(false);
}

 /// <summary>
 /// After disposal this returns IntPtr.Zero, and every member still passes that value to its CSWrap
 /// call.
 /// </summary>
 public IntPtr Handle{
   get { 
      return m_dtsHandle;
   }
   set {
      m_dtsHandle = value; 
   } 
   } 
 protected IntPtr m_dtsHandle = IntPtr.Zero;


/// <summary>
/// Each call follows the same steps: the native function returns an error pointer, IntPtr.Zero
/// means success, and any other value is converted into a thrown exception.
/// </summary>
public void Cancel() {
 GC.KeepAlive( this );
 IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_cancel(Handle);
 if (error != IntPtr.Zero) {
 throw DTS_ObjectMapper.createException(error);
 }
}

/// <summary>
/// The native call fills result with a handle and a type. createObject builds the matching wrapper,
/// and the "as DtsResult" cast yields null if that wrapper is of another class.
/// </summary>
public MCDResult ExecuteSync() {
 GC.KeepAlive( this );
ObjectInfo_Struct result;
  // The struct is initialised before the call even though it is passed as out.
  result = new ObjectInfo_Struct();
 IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSync(Handle, out result);
 if (error != IntPtr.Zero) {
 throw DTS_ObjectMapper.createException(error);
 }
 return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsResult;
}

    /// <summary>
    /// Goes through the same handle-and-type conversion as ExecuteSync, and the cast leaves null
    /// for a wrapper that is not a DtsDbDiagComPrimitive.
    /// </summary>
    public MCDDbDiagComPrimitive DbObject {
 get {
 GC.KeepAlive( this );
ObjectInfo_Struct result;
  result = new ObjectInfo_Struct();
 IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_getDbObject(Handle, out result);
 if (error != IntPtr.Zero) {
 throw DTS_ObjectMapper.createException(error);
 }
 return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbDiagComPrimitive;
}
}
     /// <summary>
     /// The error collection comes back as a native object and is wrapped through the mapper on
     /// every read.
     /// </summary>
     public MCDErrors Errors {
 get {
 GC.KeepAlive( this );
ObjectInfo_Struct result;
  result = new ObjectInfo_Struct();
 IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_getErrors(Handle, out result);
 if (error != IntPtr.Zero) {
 throw DTS_ObjectMapper.createException(error);
 }
 return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsErrors;
}
}
     /// <summary>
     /// Each read makes a native call and asks the mapper for a wrapper; whether the same instance
     /// comes back depends on createObject.
     /// </summary>
     public MCDRequest Request {
 get {
 GC.KeepAlive( this );
ObjectInfo_Struct result;
  result = new ObjectInfo_Struct();
 IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_getRequest(Handle, out result);
 if (error != IntPtr.Zero) {
 throw DTS_ObjectMapper.createException(error);
 }
 return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsRequest;
}
}
 /// <summary>
 /// parameterName goes to the native call unchanged; no null or empty check is made here.
 /// </summary>
 public void ResetToDefaultValue(String parameterName) {
 GC.KeepAlive( this );
 IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_resetToDefaultValue(Handle, parameterName);
 if (error != IntPtr.Zero) {
 throw DTS_ObjectMapper.createException(error);
 }
}

/// <summary>
/// Takes no parameter name, unlike ResetToDefaultValue.
/// </summary>
public void ResetToDefaultValues() {
 GC.KeepAlive( this );
 IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_resetToDefaultValues(Handle);
 if (error != IntPtr.Zero) {
 throw DTS_ObjectMapper.createException(error);
 }
}

/// <summary>
/// Differs from ExecuteSync only in the native function called and in casting the result to
/// DtsResultState.
/// </summary>
public MCDResultState ExecuteSyncWithResultState() {
 GC.KeepAlive( this );
ObjectInfo_Struct result;
  result = new ObjectInfo_Struct();
 IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSyncWithResultState(Handle, out result);
 if (error != IntPtr.Zero) {
 throw DTS_ObjectMapper.createException(error);
 }
 return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsResultState;
}

/// <summary>
/// Returns a collection wrapper (DtsResults) rather than the single DtsResult from ExecuteSync.
/// </summary>
public MCDResults ExecuteSyncWithResults() {
 GC.KeepAlive( this );
ObjectInfo_Struct result;
  result = new ObjectInfo_Struct();
 IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSyncWithResults(Handle, out result);
 if (error != IntPtr.Zero) {
 throw DTS_ObjectMapper.createException(error);
 }
 return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsResults;
}
 /// <summary>
 /// The parent is cast to the general DtsObject, so callers get it as MCDObject and must cast
 /// further themselves.
 /// </summary>
 public MCDObject Parent {
 get {
 GC.KeepAlive( this );
ObjectInfo_Struct result;
  result = new ObjectInfo_Struct();
 IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_getParent(Handle, out result);
 if (error != IntPtr.Zero) {
 throw DTS_ObjectMapper.createException(error);
 }
 return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsObject;
}
}
 /// <summary>
 /// Scalar results are written straight into the out variable and need no mapper conversion.
 /// </summary>
 public UInt32 UniqueRuntimeID {
 get {
 GC.KeepAlive( this );
UInt32 result;
 IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_getUniqueRuntimeID(Handle, out result);
 if (error != IntPtr.Zero) {
 throw DTS_ObjectMapper.createException(error);
 }
 return result;
}
}
     /// <summary>
     /// The enum value is filled in directly by the native call.
     /// </summary>
     public MCDDiagComPrimitiveState State {
 get {
 GC.KeepAlive( this );
MCDDiagComPrimitiveState result;
 IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_getState(Handle, out result);
 if (error != IntPtr.Zero) {
 throw DTS_ObjectMapper.createException(error);
 }
 return result;
}
}
/// <summary>
/// Unlike the ExecuteSync variants, no result object is produced; only failure to start shows up,
/// as an exception.
/// </summary>
public void ExecuteAsync() {
 GC.KeepAlive( this );
 IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeAsync(Handle);
 if (error != IntPtr.Zero) {
 throw DTS_ObjectMapper.createException(error);
 }
}

/// <summary>
/// numReq is passed through unchanged, so any range rule for it is enforced on the native side, if
/// at all.
/// </summary>
public MCDResults FetchResults(int numReq) {
 GC.KeepAlive( this );
ObjectInfo_Struct result;
  result = new ObjectInfo_Struct();
 IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_fetchResults(Handle, numReq, out result);
 if (error != IntPtr.Zero) {
 throw DTS_ObjectMapper.createException(error);
 }
 return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsResults;
}
     /// <summary>
     /// Each read makes a fresh native call rather than returning a cached value.
     /// </summary>
     public MCDResultState ResultState {
 get {
 GC.KeepAlive( this );
ObjectInfo_Struct result;
  result = new ObjectInfo_Struct();
 IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_getResultState(Handle, out result);
 if (error != IntPtr.Zero) {
 throw DTS_ObjectMapper.createException(error);
 }
 return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsResultState;
}
}
    public string InternalShortName {
 get {
 GC.KeepAlive( this );
String_Struct result;
  result = new String_Struct();
 // The native string comes back in a String_Struct, and makeString converts it to a managed
 // string.
 IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_getInternalShortName(Handle, out result);
 if (error != IntPtr.Zero) {
 throw DTS_ObjectMapper.createException(error);
 }
 return result.makeString();
}
}
    /// <summary>
    /// Uses the DtsObject_ family of native functions rather than DtsDiagComPrimitive_, on the same
    /// handle.
    /// </summary>
    public MCDObjectType ObjectType {
 get {
 GC.KeepAlive( this );
MCDObjectType result;
 IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out result);
 if (error != IntPtr.Zero) {
 throw DTS_ObjectMapper.createException(error);
 }
 return result;
}
}
    public UInt32 ObjectID {
 get {
 GC.KeepAlive( this );
UInt32 result;
 // Also uses a DtsObject_ function, and is not the same value as UniqueRuntimeID, which comes from
 // a DtsDiagComPrimitive_ call.
 IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out result);
 if (error != IntPtr.Zero) {
 throw DTS_ObjectMapper.createException(error);
 }
 return result;
}
}

/// <summary>
/// Backing delegate for the public PrimitiveBufferOverflow event; the raise helper below reads it.
/// </summary>
internal event OnPrimitiveBufferOverflow __PrimitiveBufferOverflow;
/// <summary>
/// Raises the event while holding lock(this), so handlers run one at a time with respect to add and
/// remove. Returns true when at least one handler was attached and false otherwise, and an
/// exception from a handler propagates to the caller.
/// </summary>
internal bool _onPrimitiveBufferOverflow(MCDDiagComPrimitive primitive, MCDLogicalLink link){
 lock (this) {
 if (__PrimitiveBufferOverflow != null) {
 // The sender passed is always this wrapper, whatever primitive object arrives as the first
 // argument.
 __PrimitiveBufferOverflow(this, new PrimitiveBufferOverflowArgs(primitive, link));
 return true; }
}
 return false;
}
/// <summary>
/// handler_count is shared by all ten events. For example, adding one PrimitiveError handler takes
/// the count from 0 to 1 and calls setEventListener; adding a PrimitiveHasResult handler afterwards
/// takes it from 1 to 2 with no native call.
/// </summary>
public event OnPrimitiveBufferOverflow PrimitiveBufferOverflow {
 add {
 lock (this) {
 __PrimitiveBufferOverflow += value;
 if (handler_count == 0) { 
 // The returned listener id is stored in listener_handle, and every remove accessor and
 // Dispose(bool) release that same id.
 IntPtr error = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
 if (error != IntPtr.Zero) { 
 throw DTS_ObjectMapper.createException(error);
 }
 }
 handler_count++;
 }
 }
 remove {
 // Stays null unless this removal takes the shared count to zero.
 uint? handle = null;
 lock (this) {
 // The delegate is captured before removal so a change of reference shows whether value was
 // actually attached. Removing null, or a handler never added, leaves the field unchanged, so the
 // count is not decremented.
 OnPrimitiveBufferOverflow before = __PrimitiveBufferOverflow;
 __PrimitiveBufferOverflow -= value;
 // Adding the same delegate twice counts twice, and each removal takes off one occurrence, so the
 // count stays in step.
 if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveBufferOverflow)) {
 handler_count--;
 if (handler_count == 0) {
 // The id is moved to a local and zeroed while the lock is held, so no other accessor can release
 // the same id.
 handle = listener_handle;
 listener_handle = 0;
 }
 }
} if(handle != null && handle.Value != 0) {
 // The release happens outside the lock, and an id of 0 (no listener registered) is skipped.
 IntPtr error = CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)handle);
 if (error != IntPtr.Zero) {
 throw DTS_ObjectMapper.createException(error);
 }
 }
 }
}
internal event OnPrimitiveCanceledDuringExecution __PrimitiveCanceledDuringExecution;
/// <summary>
/// Same pattern as the buffer overflow event; its arguments are only the primitive and the link.
/// </summary>
internal bool _onPrimitiveCanceledDuringExecution(MCDDiagComPrimitive primitive, MCDLogicalLink link){
 lock (this) {
 if (__PrimitiveCanceledDuringExecution != null) {
 __PrimitiveCanceledDuringExecution(this, new PrimitiveCanceledDuringExecutionArgs(primitive, link));
 return true; }
}
 return false;
}
/// <summary>
/// Counts toward the shared handler_count, so its first handler registers the listener only if no
/// other event has handlers.
/// </summary>
public event OnPrimitiveCanceledDuringExecution PrimitiveCanceledDuringExecution {
 add {
 lock (this) {
 __PrimitiveCanceledDuringExecution += value;
 if (handler_count == 0) { 
 IntPtr error = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
 if (error != IntPtr.Zero) { 
 throw DTS_ObjectMapper.createException(error);
 }
 }
 handler_count++;
 }
 }
 remove {
 uint? handle = null;
 lock (this) {
 OnPrimitiveCanceledDuringExecution before = __PrimitiveCanceledDuringExecution;
 __PrimitiveCanceledDuringExecution -= value;
 // As in every remove accessor, only a removal that actually changed the delegate lowers the
 // shared count.
 if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveCanceledDuringExecution)) {
 handler_count--;
 if (handler_count == 0) {
 handle = listener_handle;
 listener_handle = 0;
 }
 }
} if(handle != null && handle.Value != 0) {
 IntPtr error = CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)handle);
 if (error != IntPtr.Zero) {
 throw DTS_ObjectMapper.createException(error);
 }
 }
 }
}
internal event OnPrimitiveCanceledFromQueue __PrimitiveCanceledFromQueue;
/// <summary>
/// Same raise pattern; the event args carry the primitive and the link.
/// </summary>
internal bool _onPrimitiveCanceledFromQueue(MCDDiagComPrimitive primitive, MCDLogicalLink link){
 lock (this) {
 if (__PrimitiveCanceledFromQueue != null) {
 __PrimitiveCanceledFromQueue(this, new PrimitiveCanceledFromQueueArgs(primitive, link));
 return true; }
}
 return false;
}
/// <summary>
/// Registration and release follow the same shared-count rules as the other events.
/// </summary>
public event OnPrimitiveCanceledFromQueue PrimitiveCanceledFromQueue {
 add {
 lock (this) {
 __PrimitiveCanceledFromQueue += value;
 if (handler_count == 0) { 
 IntPtr error = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
 if (error != IntPtr.Zero) { 
 throw DTS_ObjectMapper.createException(error);
 }
 }
 handler_count++;
 }
 }
 remove {
 uint? handle = null;
 lock (this) {
 OnPrimitiveCanceledFromQueue before = __PrimitiveCanceledFromQueue;
 __PrimitiveCanceledFromQueue -= value;
 if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveCanceledFromQueue)) {
 handler_count--;
 if (handler_count == 0) {
 handle = listener_handle;
 listener_handle = 0;
 }
 }
} if(handle != null && handle.Value != 0) {
 IntPtr error = CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)handle);
 if (error != IntPtr.Zero) {
 throw DTS_ObjectMapper.createException(error);
 }
 }
 }
}
internal event OnPrimitiveError __PrimitiveError;
/// <summary>
/// Besides the primitive and link, the handler receives the MCDError inside PrimitiveErrorArgs.
/// </summary>
internal bool _onPrimitiveError(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDError error){
 lock (this) {
 if (__PrimitiveError != null) {
 __PrimitiveError(this, new PrimitiveErrorArgs(primitive, link, error));
 return true; }
}
 return false;
}
/// <summary>
/// Shares the listener with the other events, so removing its last handler keeps the listener alive
/// while any other event still has handlers.
/// </summary>
public event OnPrimitiveError PrimitiveError {
 add {
 lock (this) {
 __PrimitiveError += value;
 if (handler_count == 0) { 
 IntPtr error = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
 if (error != IntPtr.Zero) { 
 throw DTS_ObjectMapper.createException(error);
 }
 }
 handler_count++;
 }
 }
 remove {
 uint? handle = null;
 lock (this) {
 OnPrimitiveError before = __PrimitiveError;
 __PrimitiveError -= value;
 if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveError)) {
 handler_count--;
 if (handler_count == 0) {
 handle = listener_handle;
 listener_handle = 0;
 }
 }
} if(handle != null && handle.Value != 0) {
 IntPtr error = CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)handle);
 if (error != IntPtr.Zero) {
 throw DTS_ObjectMapper.createException(error);
 }
 }
 }
}
internal event OnPrimitiveHasIntermediateResult __PrimitiveHasIntermediateResult;
/// <summary>
/// Passes the intermediate result state through to the handler in the event args.
/// </summary>
internal bool _onPrimitiveHasIntermediateResult(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate){
 lock (this) {
 if (__PrimitiveHasIntermediateResult != null) {
 __PrimitiveHasIntermediateResult(this, new PrimitiveHasIntermediateResultArgs(primitive, link, resultstate));
 return true; }
}
 return false;
}
/// <summary>
/// Same add and remove rules as the other nine events.
/// </summary>
public event OnPrimitiveHasIntermediateResult PrimitiveHasIntermediateResult {
 add {
 lock (this) {
 __PrimitiveHasIntermediateResult += value;
 if (handler_count == 0) { 
 IntPtr error = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
 if (error != IntPtr.Zero) { 
 throw DTS_ObjectMapper.createException(error);
 }
 }
 handler_count++;
 }
 }
 remove {
 uint? handle = null;
 lock (this) {
 OnPrimitiveHasIntermediateResult before = __PrimitiveHasIntermediateResult;
 __PrimitiveHasIntermediateResult -= value;
 if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveHasIntermediateResult)) {
 handler_count--;
 if (handler_count == 0) {
 handle = listener_handle;
 listener_handle = 0;
 }
 }
} if(handle != null && handle.Value != 0) {
 IntPtr error = CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)handle);
 if (error != IntPtr.Zero) {
 throw DTS_ObjectMapper.createException(error);
 }
 }
 }
}
internal event OnPrimitiveHasResult __PrimitiveHasResult;
/// <summary>
/// Carries a result state like the intermediate-result event, but is raised only through its own
/// backing delegate.
/// </summary>
internal bool _onPrimitiveHasResult(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate){
 lock (this) {
 if (__PrimitiveHasResult != null) {
 __PrimitiveHasResult(this, new PrimitiveHasResultArgs(primitive, link, resultstate));
 return true; }
}
 return false;
}
/// <summary>
/// Its first handler registers the shared listener only when handler_count is 0.
/// </summary>
public event OnPrimitiveHasResult PrimitiveHasResult {
 add {
 lock (this) {
 __PrimitiveHasResult += value;
 if (handler_count == 0) { 
 IntPtr error = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
 if (error != IntPtr.Zero) { 
 throw DTS_ObjectMapper.createException(error);
 }
 }
 handler_count++;
 }
 }
 remove {
 uint? handle = null;
 lock (this) {
 OnPrimitiveHasResult before = __PrimitiveHasResult;
 __PrimitiveHasResult -= value;
 if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveHasResult)) {
 handler_count--;
 if (handler_count == 0) {
 handle = listener_handle;
 listener_handle = 0;
 }
 }
} if(handle != null && handle.Value != 0) {
 IntPtr error = CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)handle);
 if (error != IntPtr.Zero) {
 throw DTS_ObjectMapper.createException(error);
 }
 }
 }
}
internal event OnPrimitiveJobInfo __PrimitiveJobInfo;
/// <summary>
/// The info string is passed to the handler as given, with no null check here.
/// </summary>
internal bool _onPrimitiveJobInfo(MCDDiagComPrimitive primitive, MCDLogicalLink link, string info){
 lock (this) {
 if (__PrimitiveJobInfo != null) {
 __PrimitiveJobInfo(this, new PrimitiveJobInfoArgs(primitive, link, info));
 return true; }
}
 return false;
}
/// <summary>
/// Follows the shared-count add and remove pattern.
/// </summary>
public event OnPrimitiveJobInfo PrimitiveJobInfo {
 add {
 lock (this) {
 __PrimitiveJobInfo += value;
 if (handler_count == 0) { 
 IntPtr error = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
 if (error != IntPtr.Zero) { 
 throw DTS_ObjectMapper.createException(error);
 }
 }
 handler_count++;
 }
 }
 remove {
 uint? handle = null;
 lock (this) {
 OnPrimitiveJobInfo before = __PrimitiveJobInfo;
 __PrimitiveJobInfo -= value;
 if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveJobInfo)) {
 handler_count--;
 if (handler_count == 0) {
 handle = listener_handle;
 listener_handle = 0;
 }
 }
} if(handle != null && handle.Value != 0) {
 IntPtr error = CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)handle);
 if (error != IntPtr.Zero) {
 throw DTS_ObjectMapper.createException(error);
 }
 }
 }
}
internal event OnPrimitiveProgressInfo __PrimitiveProgressInfo;
/// <summary>
/// The progress value arrives as a byte, so it is limited to 0 to 255; no narrower range is
/// enforced here.
/// </summary>
internal bool _onPrimitiveProgressInfo(MCDDiagComPrimitive primitive, MCDLogicalLink link, byte progress){
 lock (this) {
 if (__PrimitiveProgressInfo != null) {
 __PrimitiveProgressInfo(this, new PrimitiveProgressInfoArgs(primitive, link, progress));
 return true; }
}
 return false;
}
/// <summary>
/// Same registration rules as the other events.
/// </summary>
public event OnPrimitiveProgressInfo PrimitiveProgressInfo {
 add {
 lock (this) {
 __PrimitiveProgressInfo += value;
 if (handler_count == 0) { 
 IntPtr error = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
 if (error != IntPtr.Zero) { 
 throw DTS_ObjectMapper.createException(error);
 }
 }
 handler_count++;
 }
 }
 remove {
 uint? handle = null;
 lock (this) {
 OnPrimitiveProgressInfo before = __PrimitiveProgressInfo;
 __PrimitiveProgressInfo -= value;
 if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveProgressInfo)) {
 handler_count--;
 if (handler_count == 0) {
 handle = listener_handle;
 listener_handle = 0;
 }
 }
} if(handle != null && handle.Value != 0) {
 IntPtr error = CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)handle);
 if (error != IntPtr.Zero) {
 throw DTS_ObjectMapper.createException(error);
 }
 }
 }
}
internal event OnPrimitiveRepetitionStopped __PrimitiveRepetitionStopped;
/// <summary>
/// Its arguments are only the primitive and the link.
/// </summary>
internal bool _onPrimitiveRepetitionStopped(MCDDiagComPrimitive primitive, MCDLogicalLink link){
 lock (this) {
 if (__PrimitiveRepetitionStopped != null) {
 __PrimitiveRepetitionStopped(this, new PrimitiveRepetitionStoppedArgs(primitive, link));
 return true; }
}
 return false;
}
/// <summary>
/// Follows the shared-count add and remove pattern.
/// </summary>
public event OnPrimitiveRepetitionStopped PrimitiveRepetitionStopped {
 add {
 lock (this) {
 __PrimitiveRepetitionStopped += value;
 if (handler_count == 0) { 
 IntPtr error = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
 if (error != IntPtr.Zero) { 
 throw DTS_ObjectMapper.createException(error);
 }
 }
 handler_count++;
 }
 }
 remove {
 uint? handle = null;
 lock (this) {
 OnPrimitiveRepetitionStopped before = __PrimitiveRepetitionStopped;
 __PrimitiveRepetitionStopped -= value;
 if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveRepetitionStopped)) {
 handler_count--;
 if (handler_count == 0) {
 handle = listener_handle;
 listener_handle = 0;
 }
 }
} if(handle != null && handle.Value != 0) {
 IntPtr error = CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)handle);
 if (error != IntPtr.Zero) {
 throw DTS_ObjectMapper.createException(error);
 }
 }
 }
}
internal event OnPrimitiveTerminated __PrimitiveTerminated;
/// <summary>
/// Passes the final result state to the handler in the event args.
/// </summary>
internal bool _onPrimitiveTerminated(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate){
 lock (this) {
 if (__PrimitiveTerminated != null) {
 __PrimitiveTerminated(this, new PrimitiveTerminatedArgs(primitive, link, resultstate));
 return true; }
}
 return false;
}
/// <summary>
/// The last event sharing the listener; its remove releases the listener only when the overall
/// count reaches zero.
/// </summary>
public event OnPrimitiveTerminated PrimitiveTerminated {
 add {
 lock (this) {
 __PrimitiveTerminated += value;
 if (handler_count == 0) { 
 IntPtr error = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
 if (error != IntPtr.Zero) { 
 throw DTS_ObjectMapper.createException(error);
 }
 }
 handler_count++;
 }
 }
 remove {
 uint? handle = null;
 lock (this) {
 OnPrimitiveTerminated before = __PrimitiveTerminated;
 __PrimitiveTerminated -= value;
 if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveTerminated)) {
 handler_count--;
 if (handler_count == 0) {
 handle = listener_handle;
 listener_handle = 0;
 }
 }
} if(handle != null && handle.Value != 0) {
 IntPtr error = CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)handle);
 if (error != IntPtr.Zero) {
 throw DTS_ObjectMapper.createException(error);
 }
 }
 }
}
         /// <summary>
         /// Total handlers attached across all ten events, not per event. It changes only inside
         /// lock(this).
         /// </summary>
         private UInt32 handler_count=0;
    /// <summary>
    /// Native listener id, 0 when none is registered. A single registration serves all ten events.
    /// </summary>
    private UInt32 listener_handle=0;
   }
}

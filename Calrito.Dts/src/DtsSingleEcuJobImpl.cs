/*
 * Wraps a native diagnostic single-ECU job, identified by a pointer-sized handle, behind the
 * DtsSingleEcuJob interface. Every property and method passes that handle to a CSWrap native
 * function. A non-zero return is treated as an error object, which DTS_ObjectMapper turns into an
 * exception that is thrown. Handle and type pairs returned by the native side become wrapper
 * objects through DTS_ObjectMapper.createObject. The nine public events share one native event
 * listener: the first handler added to any of them registers it, and the removal that brings the
 * shared handler count back to zero releases it.
 */
using System;

#pragma warning disable 67
#pragma warning disable 109


namespace Calrito.Dts
{
    /// <summary>
    /// Serves job, data-primitive, diag-com-primitive and object members from a single handle: the
    /// native function families called below (DtsJob, DtsDataPrimitive, DtsDiagComPrimitive and
    /// DtsObject) all receive the same Handle value, so one wrapper answers for all of those roles.
    /// </summary>
    internal class DtsSingleEcuJobImpl : MappedObject,
                                                    DtsSingleEcuJob
    {

        /// <summary>
        /// Native handle of the wrapped object; IntPtr.Zero means no object. Dispose sets it back
        /// to zero, and after that the Handle != IntPtr.Zero check in Dispose skips all cleanup.
        /// </summary>
        protected nint m_dtsHandle = IntPtr.Zero;
        /// <summary>
        /// Stores the handle before registering, because the registration call reads Handle; the
        /// mapper keeps this wrapper under that value until Dispose unregisters it. A zero handle
        /// is not rejected here.
        /// </summary>
        public DtsSingleEcuJobImpl(nint handle)
        {
            Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }
        /// <summary>
        /// Runs the cleanup and then suppresses finalization, so the finalizer does not repeat the
        /// listener release and the mapper unregistration for an object already disposed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The disposing flag is never consulted, so explicit disposal and finalization take
        /// exactly the same steps. A second call finds Handle already zero and does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Handle != IntPtr.Zero) {
                // A non-zero listener_handle is the shared native listener still registered by an
                // event add accessor, so it is released here instead of being left attached to the
                // native object.
                if (listener_handle != 0) {
                    // Unlike the event remove accessors, this path does not throw on failure: a
                    // non-zero result is an error object that is released with
                    // CSNIDTS_releaseObject. Dispose therefore completes even when the native
                    // release fails, including when it runs on the finalizer thread.
                    nint res = CSWrap.CSNIDTS_releaseEventListener(Handle, listener_handle);
                    if (res != IntPtr.Zero) {
                        CSWrap.CSNIDTS_releaseObject(res);
                    }
                    listener_handle = 0;
                }
                // Unregistered before the handle is cleared, because the call needs the current
                // Handle value to find the mapper entry made in the constructor.
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }
        ~DtsSingleEcuJobImpl()
        {
            Dispose(false);
        }

        /// <summary>
        /// Every native call below reads the handle through this property. The setter is public, so
        /// the value can be replaced after construction.
        /// </summary>
        public nint Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }
        /// <summary>
        /// Passes all six arguments unchanged to the native job, which fills _return_struct with
        /// the new result's handle and type. createObject builds the matching wrapper from that
        /// pair, and the as cast yields null, not an exception, when that wrapper is not a
        /// DtsResult.
        /// </summary>
        public MCDResult CreateResult(MCDResultType resultType, MCDErrorCodes code, string codeDescription, UInt16 vendorCode, string vendorCodeDescription, MCDSeverity severity)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct _return_struct = new ObjectInfo_Struct();
            nint _native_return_value = CSWrap.CSNIDTS_DtsJob_createResult(Handle, resultType, code, codeDescription, vendorCode, vendorCodeDescription, severity, out _return_struct);
            // A non-zero return is a native error object, not a result. createException converts
            // it into a managed exception, and the out struct is never read on this path. Every
            // member below follows this same check-then-throw pattern.
            if (_native_return_value != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(_native_return_value);
            }
            return DTS_ObjectMapper.createObject(_return_struct.m_handle, _return_struct.m_type) as DtsResult;
        }
        /// <summary>
        /// Sends the handle of the given result wrapper, found through getHandle after casting to
        /// MappedObject, to the native job. This method does not dispose or unregister the managed
        /// wrapper itself.
        /// </summary>
        public void ReleaseResult(MCDResult result)
        {
            GC.KeepAlive(this);
            // The as cast yields null for a result that is not a MappedObject, and that null is
            // what reaches getHandle.
            nint _native_return_value = CSWrap.CSNIDTS_DtsJob_releaseResult(Handle, DTS_ObjectMapper.getHandle(result as MappedObject));
            if (_native_return_value != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(_native_return_value);
            }
        }
        /// <summary>
        /// Nothing is cached: each read makes a fresh native call, and the byte comes straight from
        /// the out parameter once the error check has passed.
        /// </summary>
        public byte Progress
        {
            get
            {
                GC.KeepAlive(this);
                byte param1;
                nint _native_return_value = CSWrap.CSNIDTS_DtsJob_getProgress(Handle, out param1);
                if (_native_return_value != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(_native_return_value);
                }
                return param1;
            }
        }
        /// <summary>
        /// The native call fills a String_Struct, and makeString builds the managed string from it
        /// only after the error check has passed.
        /// </summary>
        public string JobInfo
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct _return_struct = new String_Struct();
                nint _native_return_value = CSWrap.CSNIDTS_DtsJob_getJobInfo(Handle, out _return_struct);
                if (_native_return_value != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(_native_return_value);
                }
                return _return_struct.makeString();
            }
        }
        /// <summary>
        /// Returns the wrapper built from the handle and type that the native call reports. The
        /// result is null when that wrapper is not a DtsResults.
        /// </summary>
        public MCDResults CreateResultCollection()
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct _return_struct = new ObjectInfo_Struct();
            nint _native_return_value = CSWrap.CSNIDTS_DtsJob_createResultCollection(Handle, out _return_struct);
            if (_native_return_value != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(_native_return_value);
            }
            return DTS_ObjectMapper.createObject(_return_struct.m_handle, _return_struct.m_type) as DtsResults;
        }

        /// <summary>
        /// Backed by DtsDataPrimitive functions on the same handle. The setter passes the UInt16
        /// unchanged, so any limit on the size is enforced natively and reaches the caller as the
        /// exception from createException.
        /// </summary>
        public UInt16 ResultBufferSize
        {
            get
            {
                GC.KeepAlive(this);
                UInt16 param1;
                nint _native_return_value = CSWrap.CSNIDTS_DtsDataPrimitive_getResultBufferSize(Handle, out param1);
                if (_native_return_value != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(_native_return_value);
                }
                return param1;
            }
            set
            {
                GC.KeepAlive(this);
                nint _native_return_value = CSWrap.CSNIDTS_DtsDataPrimitive_setResultBufferSize(Handle, value);
                if (_native_return_value != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(_native_return_value);
                }
            }
        }
        /// <summary>
        /// The enum value is copied straight from the native out parameter. Nothing checks that it
        /// is a defined MCDRepetitionState member.
        /// </summary>
        public MCDRepetitionState RepetitionState
        {
            get
            {
                GC.KeepAlive(this);
                MCDRepetitionState param1;
                nint _native_return_value = CSWrap.CSNIDTS_DtsDataPrimitive_getRepetitionState(Handle, out param1);
                if (_native_return_value != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(_native_return_value);
                }
                return param1;
            }
        }
        /// <summary>
        /// The getter and the setter are separate native calls with no managed field behind them.
        /// Reading after a write returns whatever value the native side stored.
        /// </summary>
        public UInt16 RepetitionTime
        {
            get
            {
                GC.KeepAlive(this);
                UInt16 param1;
                nint _native_return_value = CSWrap.CSNIDTS_DtsDataPrimitive_getRepetitionTime(Handle, out param1);
                if (_native_return_value != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(_native_return_value);
                }
                return param1;
            }
            set
            {
                GC.KeepAlive(this);
                nint _native_return_value = CSWrap.CSNIDTS_DtsDataPrimitive_setRepetitionTime(Handle, value);
                if (_native_return_value != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(_native_return_value);
                }
            }
        }
        /// <summary>
        /// Sends only the handle. Success returns nothing, and a failure is thrown through the
        /// shared error pattern.
        /// </summary>
        public void StartRepetition()
        {
            GC.KeepAlive(this);
            nint _native_return_value = CSWrap.CSNIDTS_DtsDataPrimitive_startRepetition(Handle);
            if (_native_return_value != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(_native_return_value);
            }
        }
        /// <summary>
        /// Same handle-only call as StartRepetition, routed to the native stop function.
        /// </summary>
        public void StopRepetition()
        {
            GC.KeepAlive(this);
            nint _native_return_value = CSWrap.CSNIDTS_DtsDataPrimitive_stopRepetition(Handle);
            if (_native_return_value != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(_native_return_value);
            }
        }
        /// <summary>
        /// Takes no parameters of its own; the native function receives only the handle.
        /// </summary>
        public void UpdateRepetitionParameters()
        {
            GC.KeepAlive(this);
            nint _native_return_value = CSWrap.CSNIDTS_DtsDataPrimitive_updateRepetitionParameters(Handle);
            if (_native_return_value != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(_native_return_value);
            }
        }
        /// <summary>
        /// Returns no result object, unlike ExecuteSync. Results are obtained separately, for
        /// example through FetchResults or ResultState.
        /// </summary>
        public void ExecuteAsync()
        {
            GC.KeepAlive(this);
            nint _native_return_value = CSWrap.CSNIDTS_DtsDataPrimitive_executeAsync(Handle);
            if (_native_return_value != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(_native_return_value);
            }
        }
        /// <summary>
        /// numReq is passed as a signed Int32 with no validation, so zero and negative counts reach
        /// the native side as given. The returned collection is cast to DtsResults, and the cast
        /// yields null if the wrapper is of another type.
        /// </summary>
        public MCDResults FetchResults(Int32 numReq)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct _return_struct = new ObjectInfo_Struct();
            nint _native_return_value = CSWrap.CSNIDTS_DtsDataPrimitive_fetchResults(Handle, numReq, out _return_struct);
            if (_native_return_value != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(_native_return_value);
            }
            return DTS_ObjectMapper.createObject(_return_struct.m_handle, _return_struct.m_type) as DtsResults;
        }
        /// <summary>
        /// Unlike the enum-valued state getters, this returns an object wrapper built through
        /// createObject and cast to DtsResultState.
        /// </summary>
        public MCDResultState ResultState
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct _return_struct = new ObjectInfo_Struct();
                nint _native_return_value = CSWrap.CSNIDTS_DtsDataPrimitive_getResultState(Handle, out _return_struct);
                if (_native_return_value != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(_native_return_value);
                }
                return DTS_ObjectMapper.createObject(_return_struct.m_handle, _return_struct.m_type) as DtsResultState;
            }
        }
        /// <summary>
        /// cyclicTime is unsigned and numSendCycles is signed; both pass through unchanged, so what
        /// zero or a negative cycle count means is decided natively.
        /// </summary>
        public void StartCyclicSend(UInt32 cyclicTime, Int32 numSendCycles)
        {
            GC.KeepAlive(this);
            nint _native_return_value = CSWrap.CSNIDTS_DtsDataPrimitive_startCyclicSend(Handle, cyclicTime, numSendCycles);
            if (_native_return_value != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(_native_return_value);
            }
        }
        /// <summary>
        /// Uses the DtsDiagComPrimitive function family; like the other void members, it only
        /// throws or returns.
        /// </summary>
        public void Cancel()
        {
            GC.KeepAlive(this);
            nint _native_return_value = CSWrap.CSNIDTS_DtsDiagComPrimitive_cancel(Handle);
            if (_native_return_value != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(_native_return_value);
            }
        }
        /// <summary>
        /// Waits for the native call to return and wraps the single result it reports as DtsResult.
        /// ExecuteSyncWithResultState and ExecuteSyncWithResults below take the same path but
        /// return a result state or a results collection instead.
        /// </summary>
        public MCDResult ExecuteSync()
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct _return_struct = new ObjectInfo_Struct();
            nint _native_return_value = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSync(Handle, out _return_struct);
            if (_native_return_value != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(_native_return_value);
            }
            return DTS_ObjectMapper.createObject(_return_struct.m_handle, _return_struct.m_type) as DtsResult;
        }
        /// <summary>
        /// Each access asks the mapper to build a wrapper from the returned handle and type.
        /// Whether repeated reads return the same managed instance depends on
        /// DTS_ObjectMapper.createObject.
        /// </summary>
        public MCDDbDiagComPrimitive DbObject
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct _return_struct = new ObjectInfo_Struct();
                nint _native_return_value = CSWrap.CSNIDTS_DtsDiagComPrimitive_getDbObject(Handle, out _return_struct);
                if (_native_return_value != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(_native_return_value);
                }
                return DTS_ObjectMapper.createObject(_return_struct.m_handle, _return_struct.m_type) as DtsDbDiagComPrimitive;
            }
        }
        /// <summary>
        /// Built the same way as DbObject, with the cast to DtsErrors yielding null for any other
        /// wrapper type.
        /// </summary>
        public MCDErrors Errors
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct _return_struct = new ObjectInfo_Struct();
                nint _native_return_value = CSWrap.CSNIDTS_DtsDiagComPrimitive_getErrors(Handle, out _return_struct);
                if (_native_return_value != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(_native_return_value);
                }
                return DTS_ObjectMapper.createObject(_return_struct.m_handle, _return_struct.m_type) as DtsErrors;
            }
        }
        /// <summary>
        /// Returns the request wrapper for this handle, cast to DtsRequest.
        /// </summary>
        public MCDRequest Request
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct _return_struct = new ObjectInfo_Struct();
                nint _native_return_value = CSWrap.CSNIDTS_DtsDiagComPrimitive_getRequest(Handle, out _return_struct);
                if (_native_return_value != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(_native_return_value);
                }
                return DTS_ObjectMapper.createObject(_return_struct.m_handle, _return_struct.m_type) as DtsRequest;
            }
        }
        /// <summary>
        /// The parameter name is passed to the native call as given; null or unknown names are not
        /// checked here and only surface as a native error.
        /// </summary>
        public void ResetToDefaultValue(string parameterName)
        {
            GC.KeepAlive(this);
            nint _native_return_value = CSWrap.CSNIDTS_DtsDiagComPrimitive_resetToDefaultValue(Handle, parameterName);
            if (_native_return_value != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(_native_return_value);
            }
        }
        /// <summary>
        /// Same as ResetToDefaultValue but without a name, so the native call receives only the
        /// handle.
        /// </summary>
        public void ResetToDefaultValues()
        {
            GC.KeepAlive(this);
            nint _native_return_value = CSWrap.CSNIDTS_DtsDiagComPrimitive_resetToDefaultValues(Handle);
            if (_native_return_value != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(_native_return_value);
            }
        }
        /// <summary>
        /// Returns the result state object, not the results, after the synchronous native
        /// execution.
        /// </summary>
        public MCDResultState ExecuteSyncWithResultState()
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct _return_struct = new ObjectInfo_Struct();
            nint _native_return_value = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSyncWithResultState(Handle, out _return_struct);
            if (_native_return_value != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(_native_return_value);
            }
            return DTS_ObjectMapper.createObject(_return_struct.m_handle, _return_struct.m_type) as DtsResultState;
        }
        /// <summary>
        /// Returns the whole results collection from the synchronous execution, cast to DtsResults.
        /// </summary>
        public MCDResults ExecuteSyncWithResults()
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct _return_struct = new ObjectInfo_Struct();
            nint _native_return_value = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSyncWithResults(Handle, out _return_struct);
            if (_native_return_value != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(_native_return_value);
            }
            return DTS_ObjectMapper.createObject(_return_struct.m_handle, _return_struct.m_type) as DtsResults;
        }
        /// <summary>
        /// Cast to DtsObject, the broadest wrapper type used in this class, because the concrete
        /// type of the parent is set by the m_type the native call returns.
        /// </summary>
        public MCDObject Parent
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct _return_struct = new ObjectInfo_Struct();
                nint _native_return_value = CSWrap.CSNIDTS_DtsDiagComPrimitive_getParent(Handle, out _return_struct);
                if (_native_return_value != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(_native_return_value);
                }
                return DTS_ObjectMapper.createObject(_return_struct.m_handle, _return_struct.m_type) as DtsObject;
            }
        }
        /// <summary>
        /// The UInt32 comes straight from the native out parameter.
        /// </summary>
        public UInt32 UniqueRuntimeID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 param1;
                nint _native_return_value = CSWrap.CSNIDTS_DtsDiagComPrimitive_getUniqueRuntimeID(Handle, out param1);
                if (_native_return_value != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(_native_return_value);
                }
                return param1;
            }
        }
        /// <summary>
        /// Enum copied unchecked from the native out parameter, like RepetitionState.
        /// </summary>
        public MCDDiagComPrimitiveState State
        {
            get
            {
                GC.KeepAlive(this);
                MCDDiagComPrimitiveState param1;
                nint _native_return_value = CSWrap.CSNIDTS_DtsDiagComPrimitive_getState(Handle, out param1);
                if (_native_return_value != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(_native_return_value);
                }
                return param1;
            }
        }
        /// <summary>
        /// Converted through String_Struct.makeString, as in JobInfo.
        /// </summary>
        public string InternalShortName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct _return_struct = new String_Struct();
                nint _native_return_value = CSWrap.CSNIDTS_DtsDiagComPrimitive_getInternalShortName(Handle, out _return_struct);
                if (_native_return_value != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(_native_return_value);
                }
                return _return_struct.makeString();
            }
        }
        /// <summary>
        /// Uses the DtsObject function family on the same handle as the primitive and job calls
        /// above.
        /// </summary>
        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType param1;
                nint _native_return_value = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out param1);
                if (_native_return_value != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(_native_return_value);
                }
                return param1;
            }
        }
        /// <summary>
        /// Read from the DtsObject family. It is a separate native query from UniqueRuntimeID, and
        /// the two values are not related here.
        /// </summary>
        public UInt32 ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 param1;
                nint _native_return_value = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out param1);
                if (_native_return_value != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(_native_return_value);
                }
                return param1;
            }
        }
        /// <summary>
        /// Counts the handlers attached across all nine events together, not per event, and decides
        /// when the single native listener is registered or released. Example: one handler on
        /// PrimitiveError plus two on PrimitiveHasResult gives 3; only the removal that brings it
        /// to 0 releases the listener.
        /// </summary>
        private UInt32 handler_count = 0;

        /// <summary>
        /// Native listener handle written by CSNIDTS_setEventListener when the count leaves zero; 0
        /// means none is recorded. Both the remove accessors and Dispose release it.
        /// </summary>
        private uint listener_handle = 0;
        /// <summary>
        /// Backing delegate for PrimitiveBufferOverflow. The public accessors wrap every change to
        /// it with the shared listener bookkeeping.
        /// </summary>
        internal event OnPrimitiveBufferOverflow __PrimitiveBufferOverflow;
        /// <summary>
        /// Raises the event under the same lock the accessors take, so handlers cannot be added or
        /// removed during dispatch, and the handlers run while that lock is held. It returns true
        /// when at least one handler was invoked and false when none is attached. The sender is
        /// always this wrapper, while primitive and link are passed through unchanged.
        /// </summary>
        internal bool _onPrimitiveBufferOverflow(MCDDiagComPrimitive primitive, MCDLogicalLink link)
        {
            lock (this) {
                if (__PrimitiveBufferOverflow != null) {
                    __PrimitiveBufferOverflow(this, new PrimitiveBufferOverflowArgs(primitive, link));
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// The add and remove accessors below repeat, with only the delegate type and backing field
        /// changed, for all nine events, and all of them share handler_count and listener_handle.
        /// </summary>
        public event OnPrimitiveBufferOverflow PrimitiveBufferOverflow
        {
            add {
                lock (this) {
                    __PrimitiveBufferOverflow += value;
                    // Registers the native listener only for the first handler across all events.
                    // Later adds, on any event, only increment the count.
                    if (handler_count == 0) {
                        nint res = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (res != IntPtr.Zero) {
                            throw DTS_ObjectMapper.createException(res);
                        }
                    }
                    handler_count++;
                }
            }
            remove {
                // Holds the listener to release so that the native release call runs after the
                // lock is left. It stays null unless this removal brought the count to zero.
                uint? release_handle = default(uint?);
                lock (this) {
                    OnPrimitiveBufferOverflow before = __PrimitiveBufferOverflow;
                    __PrimitiveBufferOverflow -= value;
                    // Compares the delegate before and after removal: removing a handler that was
                    // never attached leaves the same delegate instance, so the count is not
                    // touched. Example: with a count of 2, removing an unattached handler keeps 2,
                    // while removing an attached one gives 1.
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveBufferOverflow)) {
                        handler_count--;
                        if (handler_count == 0) {
                            // listener_handle is zeroed inside the lock, so an add on another
                            // thread sees a count of 0 and registers a fresh listener while this
                            // thread releases the old one.
                            release_handle = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                // A zero captured handle is skipped, so no release call is made for a listener
                // that was never recorded.
                if (release_handle != null && release_handle.Value != 0) {
                    // Unlike Dispose, a failed release here is thrown, and by then handler_count
                    // and listener_handle have already been reset.
                    nint res = CSWrap.CSNIDTS_releaseEventListener(Handle, release_handle.Value);
                    if (res != IntPtr.Zero) {
                        throw DTS_ObjectMapper.createException(res);
                    }
                }
            }
        }
        /// <summary>
        /// Backing delegate for PrimitiveCanceledDuringExecution.
        /// </summary>
        internal event OnPrimitiveCanceledDuringExecution __PrimitiveCanceledDuringExecution;
        /// <summary>
        /// Same lock and true/false convention as _onPrimitiveBufferOverflow; the arguments carry
        /// only primitive and link.
        /// </summary>
        internal bool _onPrimitiveCanceledDuringExecution(MCDDiagComPrimitive primitive, MCDLogicalLink link)
        {
            lock (this) {
                if (__PrimitiveCanceledDuringExecution != null) {
                    __PrimitiveCanceledDuringExecution(this, new PrimitiveCanceledDuringExecutionArgs(primitive, link));
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Uses the same shared-count and listener registration as PrimitiveBufferOverflow.
        /// </summary>
        public event OnPrimitiveCanceledDuringExecution PrimitiveCanceledDuringExecution
        {
            add {
                lock (this) {
                    __PrimitiveCanceledDuringExecution += value;
                    if (handler_count == 0) {
                        nint res = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (res != IntPtr.Zero) {
                            throw DTS_ObjectMapper.createException(res);
                        }
                    }
                    handler_count++;
                }
            }
            remove {
                uint? release_handle = default(uint?);
                lock (this) {
                    OnPrimitiveCanceledDuringExecution before = __PrimitiveCanceledDuringExecution;
                    __PrimitiveCanceledDuringExecution -= value;
                    // Decrements only when the delegate really changed, as in the first event.
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveCanceledDuringExecution)) {
                        handler_count--;
                        if (handler_count == 0) {
                            release_handle = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (release_handle != null && release_handle.Value != 0) {
                    nint res = CSWrap.CSNIDTS_releaseEventListener(Handle, release_handle.Value);
                    if (res != IntPtr.Zero) {
                        throw DTS_ObjectMapper.createException(res);
                    }
                }
            }
        }
        /// <summary>
        /// Backing delegate for PrimitiveCanceledFromQueue.
        /// </summary>
        internal event OnPrimitiveCanceledFromQueue __PrimitiveCanceledFromQueue;
        /// <summary>
        /// Returns false when nothing is attached, otherwise invokes the handlers under the lock
        /// and returns true.
        /// </summary>
        internal bool _onPrimitiveCanceledFromQueue(MCDDiagComPrimitive primitive, MCDLogicalLink link)
        {
            lock (this) {
                if (__PrimitiveCanceledFromQueue != null) {
                    __PrimitiveCanceledFromQueue(this, new PrimitiveCanceledFromQueueArgs(primitive, link));
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Shares the listener and count with the other eight events.
        /// </summary>
        public event OnPrimitiveCanceledFromQueue PrimitiveCanceledFromQueue
        {
            add {
                lock (this) {
                    __PrimitiveCanceledFromQueue += value;
                    if (handler_count == 0) {
                        nint res = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (res != IntPtr.Zero) {
                            throw DTS_ObjectMapper.createException(res);
                        }
                    }
                    handler_count++;
                }
            }
            remove {
                uint? release_handle = default(uint?);
                lock (this) {
                    OnPrimitiveCanceledFromQueue before = __PrimitiveCanceledFromQueue;
                    __PrimitiveCanceledFromQueue -= value;
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveCanceledFromQueue)) {
                        handler_count--;
                        if (handler_count == 0) {
                            release_handle = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (release_handle != null && release_handle.Value != 0) {
                    nint res = CSWrap.CSNIDTS_releaseEventListener(Handle, release_handle.Value);
                    if (res != IntPtr.Zero) {
                        throw DTS_ObjectMapper.createException(res);
                    }
                }
            }
        }
        /// <summary>
        /// Backing delegate for PrimitiveError.
        /// </summary>
        internal event OnPrimitiveError __PrimitiveError;
        /// <summary>
        /// Also carries the MCDError passed in, wrapped with primitive and link in
        /// PrimitiveErrorArgs.
        /// </summary>
        internal bool _onPrimitiveError(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDError error)
        {
            lock (this) {
                if (__PrimitiveError != null) {
                    __PrimitiveError(this, new PrimitiveErrorArgs(primitive, link, error));
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Same add and remove bookkeeping as the other events.
        /// </summary>
        public event OnPrimitiveError PrimitiveError
        {
            add {
                lock (this) {
                    __PrimitiveError += value;
                    if (handler_count == 0) {
                        nint res = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (res != IntPtr.Zero) {
                            throw DTS_ObjectMapper.createException(res);
                        }
                    }
                    handler_count++;
                }
            }
            remove {
                uint? release_handle = default(uint?);
                lock (this) {
                    OnPrimitiveError before = __PrimitiveError;
                    __PrimitiveError -= value;
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveError)) {
                        handler_count--;
                        if (handler_count == 0) {
                            release_handle = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (release_handle != null && release_handle.Value != 0) {
                    nint res = CSWrap.CSNIDTS_releaseEventListener(Handle, release_handle.Value);
                    if (res != IntPtr.Zero) {
                        throw DTS_ObjectMapper.createException(res);
                    }
                }
            }
        }
        /// <summary>
        /// Backing delegate for PrimitiveHasIntermediateResult.
        /// </summary>
        internal event OnPrimitiveHasIntermediateResult __PrimitiveHasIntermediateResult;
        /// <summary>
        /// Adds the result state to the arguments; the sender is this wrapper, not the primitive
        /// argument.
        /// </summary>
        internal bool _onPrimitiveHasIntermediateResult(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate)
        {
            lock (this) {
                if (__PrimitiveHasIntermediateResult != null) {
                    __PrimitiveHasIntermediateResult(this, new PrimitiveHasIntermediateResultArgs(primitive, link, resultstate));
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Same shared-listener accessors as the first event.
        /// </summary>
        public event OnPrimitiveHasIntermediateResult PrimitiveHasIntermediateResult
        {
            add {
                lock (this) {
                    __PrimitiveHasIntermediateResult += value;
                    if (handler_count == 0) {
                        nint res = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (res != IntPtr.Zero) {
                            throw DTS_ObjectMapper.createException(res);
                        }
                    }
                    handler_count++;
                }
            }
            remove {
                uint? release_handle = default(uint?);
                lock (this) {
                    OnPrimitiveHasIntermediateResult before = __PrimitiveHasIntermediateResult;
                    __PrimitiveHasIntermediateResult -= value;
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveHasIntermediateResult)) {
                        handler_count--;
                        if (handler_count == 0) {
                            release_handle = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (release_handle != null && release_handle.Value != 0) {
                    nint res = CSWrap.CSNIDTS_releaseEventListener(Handle, release_handle.Value);
                    if (res != IntPtr.Zero) {
                        throw DTS_ObjectMapper.createException(res);
                    }
                }
            }
        }
        /// <summary>
        /// Backing delegate for PrimitiveHasResult.
        /// </summary>
        internal event OnPrimitiveHasResult __PrimitiveHasResult;
        /// <summary>
        /// Carries a result state like the intermediate-result event, but raises the separate
        /// PrimitiveHasResult handlers.
        /// </summary>
        internal bool _onPrimitiveHasResult(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate)
        {
            lock (this) {
                if (__PrimitiveHasResult != null) {
                    __PrimitiveHasResult(this, new PrimitiveHasResultArgs(primitive, link, resultstate));
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// First handler on any event registers the listener; this event is no exception.
        /// </summary>
        public event OnPrimitiveHasResult PrimitiveHasResult
        {
            add {
                lock (this) {
                    __PrimitiveHasResult += value;
                    if (handler_count == 0) {
                        nint res = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (res != IntPtr.Zero) {
                            throw DTS_ObjectMapper.createException(res);
                        }
                    }
                    handler_count++;
                }
            }
            remove {
                uint? release_handle = default(uint?);
                lock (this) {
                    OnPrimitiveHasResult before = __PrimitiveHasResult;
                    __PrimitiveHasResult -= value;
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveHasResult)) {
                        handler_count--;
                        if (handler_count == 0) {
                            release_handle = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (release_handle != null && release_handle.Value != 0) {
                    nint res = CSWrap.CSNIDTS_releaseEventListener(Handle, release_handle.Value);
                    if (res != IntPtr.Zero) {
                        throw DTS_ObjectMapper.createException(res);
                    }
                }
            }
        }
        /// <summary>
        /// Backing delegate for PrimitiveJobInfo.
        /// </summary>
        internal event OnPrimitiveJobInfo __PrimitiveJobInfo;
        /// <summary>
        /// Passes the info string through unchanged into PrimitiveJobInfoArgs.
        /// </summary>
        internal bool _onPrimitiveJobInfo(MCDDiagComPrimitive primitive, MCDLogicalLink link, string info)
        {
            lock (this) {
                if (__PrimitiveJobInfo != null) {
                    __PrimitiveJobInfo(this, new PrimitiveJobInfoArgs(primitive, link, info));
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Same shared-listener accessors.
        /// </summary>
        public event OnPrimitiveJobInfo PrimitiveJobInfo
        {
            add {
                lock (this) {
                    __PrimitiveJobInfo += value;
                    if (handler_count == 0) {
                        nint res = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (res != IntPtr.Zero) {
                            throw DTS_ObjectMapper.createException(res);
                        }
                    }
                    handler_count++;
                }
            }
            remove {
                uint? release_handle = default(uint?);
                lock (this) {
                    OnPrimitiveJobInfo before = __PrimitiveJobInfo;
                    __PrimitiveJobInfo -= value;
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveJobInfo)) {
                        handler_count--;
                        if (handler_count == 0) {
                            release_handle = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (release_handle != null && release_handle.Value != 0) {
                    nint res = CSWrap.CSNIDTS_releaseEventListener(Handle, release_handle.Value);
                    if (res != IntPtr.Zero) {
                        throw DTS_ObjectMapper.createException(res);
                    }
                }
            }
        }
        /// <summary>
        /// Backing delegate for PrimitiveProgressInfo.
        /// </summary>
        internal event OnPrimitiveProgressInfo __PrimitiveProgressInfo;
        /// <summary>
        /// Carries the progress byte as given. It is separate from the Progress property, which
        /// queries the native side on demand.
        /// </summary>
        internal bool _onPrimitiveProgressInfo(MCDDiagComPrimitive primitive, MCDLogicalLink link, byte progress)
        {
            lock (this) {
                if (__PrimitiveProgressInfo != null) {
                    __PrimitiveProgressInfo(this, new PrimitiveProgressInfoArgs(primitive, link, progress));
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Same shared-listener accessors.
        /// </summary>
        public event OnPrimitiveProgressInfo PrimitiveProgressInfo
        {
            add {
                lock (this) {
                    __PrimitiveProgressInfo += value;
                    if (handler_count == 0) {
                        nint res = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (res != IntPtr.Zero) {
                            throw DTS_ObjectMapper.createException(res);
                        }
                    }
                    handler_count++;
                }
            }
            remove {
                uint? release_handle = default(uint?);
                lock (this) {
                    OnPrimitiveProgressInfo before = __PrimitiveProgressInfo;
                    __PrimitiveProgressInfo -= value;
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveProgressInfo)) {
                        handler_count--;
                        if (handler_count == 0) {
                            release_handle = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (release_handle != null && release_handle.Value != 0) {
                    nint res = CSWrap.CSNIDTS_releaseEventListener(Handle, release_handle.Value);
                    if (res != IntPtr.Zero) {
                        throw DTS_ObjectMapper.createException(res);
                    }
                }
            }
        }
        /// <summary>
        /// Backing delegate for PrimitiveRepetitionStopped.
        /// </summary>
        internal event OnPrimitiveRepetitionStopped __PrimitiveRepetitionStopped;
        /// <summary>
        /// Arguments carry only primitive and link.
        /// </summary>
        internal bool _onPrimitiveRepetitionStopped(MCDDiagComPrimitive primitive, MCDLogicalLink link)
        {
            lock (this) {
                if (__PrimitiveRepetitionStopped != null) {
                    __PrimitiveRepetitionStopped(this, new PrimitiveRepetitionStoppedArgs(primitive, link));
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Same shared-listener accessors.
        /// </summary>
        public event OnPrimitiveRepetitionStopped PrimitiveRepetitionStopped
        {
            add {
                lock (this) {
                    __PrimitiveRepetitionStopped += value;
                    if (handler_count == 0) {
                        nint res = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (res != IntPtr.Zero) {
                            throw DTS_ObjectMapper.createException(res);
                        }
                    }
                    handler_count++;
                }
            }
            remove {
                uint? release_handle = default(uint?);
                lock (this) {
                    OnPrimitiveRepetitionStopped before = __PrimitiveRepetitionStopped;
                    __PrimitiveRepetitionStopped -= value;
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveRepetitionStopped)) {
                        handler_count--;
                        if (handler_count == 0) {
                            release_handle = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (release_handle != null && release_handle.Value != 0) {
                    nint res = CSWrap.CSNIDTS_releaseEventListener(Handle, release_handle.Value);
                    if (res != IntPtr.Zero) {
                        throw DTS_ObjectMapper.createException(res);
                    }
                }
            }
        }
        /// <summary>
        /// Backing delegate for PrimitiveTerminated.
        /// </summary>
        internal event OnPrimitiveTerminated __PrimitiveTerminated;
        /// <summary>
        /// Carries a result state; same lock and return convention as the other _on methods.
        /// </summary>
        internal bool _onPrimitiveTerminated(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate)
        {
            lock (this) {
                if (__PrimitiveTerminated != null) {
                    __PrimitiveTerminated(this, new PrimitiveTerminatedArgs(primitive, link, resultstate));
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Last of the nine events sharing handler_count and listener_handle; the release on its
        /// final removal follows the same steps as the first event.
        /// </summary>
        public event OnPrimitiveTerminated PrimitiveTerminated
        {
            add {
                lock (this) {
                    __PrimitiveTerminated += value;
                    if (handler_count == 0) {
                        nint res = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (res != IntPtr.Zero) {
                            throw DTS_ObjectMapper.createException(res);
                        }
                    }
                    handler_count++;
                }
            }
            remove {
                uint? release_handle = default(uint?);
                lock (this) {
                    OnPrimitiveTerminated before = __PrimitiveTerminated;
                    __PrimitiveTerminated -= value;
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveTerminated)) {
                        handler_count--;
                        if (handler_count == 0) {
                            release_handle = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (release_handle != null && release_handle.Value != 0) {
                    nint res = CSWrap.CSNIDTS_releaseEventListener(Handle, release_handle.Value);
                    if (res != IntPtr.Zero) {
                        throw DTS_ObjectMapper.createException(res);
                    }
                }
            }
        }
    }
}

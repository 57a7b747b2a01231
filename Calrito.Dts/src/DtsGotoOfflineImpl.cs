/*
 * Wraps a native diagnostic primitive in a managed object. Every method and property passes the
 * stored handle to a CSWrap function, throws the exception built by
 * DTS_ObjectMapper.createException when the returned error pointer is non-zero, and maps returned
 * object info to wrappers through DTS_ObjectMapper.createObject. The class also exposes ten events
 * whose handlers share one native event listener. handler_count counts subscriptions across all
 * ten events. The first add registers the listener into listener_handle, and the remove that
 * brings the count back to zero releases it. The internal _on methods raise each event under the
 * same lock, and Dispose releases any listener still held before unregistering the wrapper.
 */
using System;
using Calrito.Dts;

namespace Calrito.Dts
{
    /// <inheritdoc cref="DtsGotoOffline"/>
    internal class DtsGotoOfflineImpl
        : MappedObject,
        DtsGotoOffline
    {

        /// <summary>
        /// Counts the number of handlers in the current registered handler list.
        /// </summary>
        private UInt32 handler_count = 0;

        /// <summary>
        /// Stores the handle for releasing the event listener
        /// from the current native object.
        /// </summary>
        private UInt32 listener_handle = 0;

        /// <summary>
        /// Stores the native handle of the wrapped object.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;


        /// <summary>
        /// Wraps an '<see cref="DtsGotoOfflineImpl"/>' object.
        /// </summary>
        /// <param name="handle">The native handle to the object to wrap.</param>
        public DtsGotoOfflineImpl(IntPtr handle)
        {
            this.Handle = handle;
            // Links the native handle to this wrapper in DTS_ObjectMapper; Dispose(bool) removes
            // the link with unregisterObject.
            DTS_ObjectMapper.registerObject(Handle, this);
        }
        /// <inheritdoc cref="IDisposable.Dispose"/>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <inheritdoc cref="IDisposable.Dispose"/>
        protected virtual void Dispose(bool disposing)
        {
            // The zero check means a second Dispose call finds nothing to do, so listener release
            // and unregistering each happen at most once.
            if (this.Handle != IntPtr.Zero)
            {
                // A listener still registered at disposal is released here, whether or not every
                // handler was removed first.
                if (listener_handle != 0)
                {
                    IntPtr retVal = CSWrap.CSNIDTS_releaseEventListener(Handle, listener_handle);
                    // A non-zero result here is an error object. It is passed to
                    // CSNIDTS_releaseObject instead of being thrown, so a failed release raises no
                    // exception from this step, whether Dispose or the finalizer is running.
                    if (retVal != IntPtr.Zero) CSWrap.CSNIDTS_releaseObject(retVal);
                    // With listener_handle back at zero, a later event remove that drops
                    // handler_count to zero saves a zero handle and skips the native release.
                    listener_handle = 0;
                }

                DTS_ObjectMapper.unregisterObject(Handle);
                // From here on, Handle is IntPtr.Zero, and the members below pass that zero value
                // to the native layer.
                this.Handle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Releases the <see cref="DtsGotoOfflineImpl"/> object.
        /// </summary>
        ~DtsGotoOfflineImpl()
        {
            // Passes false, but Dispose(bool) ignores the flag, so the finalizer runs the same
            // listener release and unregistering as Dispose.
            Dispose(false);
        }

        /// <inheritdoc cref="MappedObject.Handle" />
        public IntPtr Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }
        public void Cancel()
        {
            GC.KeepAlive(this);
            // Only the error pointer is checked; cancel returns no value to the caller.
            IntPtr RV_return_error = CSWrap.CSNIDTS_DtsDiagComPrimitive_cancel(Handle);
            if (RV_return_error != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return_error);
        }
        public MCDResult ExecuteSync()
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct RV_return_objectinfo = new ObjectInfo_Struct();
            // The result comes back as a native handle plus type tag in the out struct. The
            // wrapper is returned as MCDResult through a DtsResult cast, which is null if the
            // mapped wrapper is of another type.
            IntPtr RV_return_error = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSync(Handle, out RV_return_objectinfo);
            if (RV_return_error != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return_error);
            return (DTS_ObjectMapper.createObject(RV_return_objectinfo.m_handle, RV_return_objectinfo.m_type) as DtsResult);
        }
        public MCDDbDiagComPrimitive DbObject
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct RV_return_objectinfo = new ObjectInfo_Struct();
                // Each read asks the native side again; the wrapper is obtained through
                // createObject and cast to DtsDbDiagComPrimitive.
                IntPtr RV_return_error = CSWrap.CSNIDTS_DtsDiagComPrimitive_getDbObject(Handle, out RV_return_objectinfo);
                if (RV_return_error != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return_error);
                return (DTS_ObjectMapper.createObject(RV_return_objectinfo.m_handle, RV_return_objectinfo.m_type) as DtsDbDiagComPrimitive);
            }
        }
        public MCDErrors Errors
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct RV_return_objectinfo = new ObjectInfo_Struct();
                // Errors are fetched on each read as a mapped DtsErrors wrapper, not kept on the
                // managed side.
                IntPtr RV_return_error = CSWrap.CSNIDTS_DtsDiagComPrimitive_getErrors(Handle, out RV_return_objectinfo);
                if (RV_return_error != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return_error);
                return (DTS_ObjectMapper.createObject(RV_return_objectinfo.m_handle, RV_return_objectinfo.m_type) as DtsErrors);
            }
        }
        public MCDRequest Request
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct RV_return_objectinfo = new ObjectInfo_Struct();
                // Each read returns the request wrapper produced by createObject for the returned
                // handle, cast to DtsRequest.
                IntPtr RV_return_error = CSWrap.CSNIDTS_DtsDiagComPrimitive_getRequest(Handle, out RV_return_objectinfo);
                if (RV_return_error != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return_error);
                return (DTS_ObjectMapper.createObject(RV_return_objectinfo.m_handle, RV_return_objectinfo.m_type) as DtsRequest);
            }
        }
        public void ResetToDefaultValue(string parameterName)
        {
            GC.KeepAlive(this);
            // parameterName is passed through unchanged; any validation, including of a null name,
            // happens on the native side.
            IntPtr RV_return_error = CSWrap.CSNIDTS_DtsDiagComPrimitive_resetToDefaultValue(Handle, parameterName);
            if (RV_return_error != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return_error);
        }
        public void ResetToDefaultValues()
        {
            GC.KeepAlive(this);
            IntPtr RV_return_error = CSWrap.CSNIDTS_DtsDiagComPrimitive_resetToDefaultValues(Handle);
            if (RV_return_error != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return_error);
        }
        public MCDResultState ExecuteSyncWithResultState()
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct RV_return_objectinfo = new ObjectInfo_Struct();
            // Differs from ExecuteSync only in the native function called and the wrapper type
            // cast to, here DtsResultState.
            IntPtr RV_return_error = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSyncWithResultState(Handle, out RV_return_objectinfo);
            if (RV_return_error != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return_error);
            return (DTS_ObjectMapper.createObject(RV_return_objectinfo.m_handle, RV_return_objectinfo.m_type) as DtsResultState);
        }
        public MCDResults ExecuteSyncWithResults()
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct RV_return_objectinfo = new ObjectInfo_Struct();
            // Same steps again, returning the results collection wrapper as DtsResults.
            IntPtr RV_return_error = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSyncWithResults(Handle, out RV_return_objectinfo);
            if (RV_return_error != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return_error);
            return (DTS_ObjectMapper.createObject(RV_return_objectinfo.m_handle, RV_return_objectinfo.m_type) as DtsResults);
        }
        public MCDObject Parent
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct RV_return_objectinfo = new ObjectInfo_Struct();
                // The parent is returned as a plain DtsObject; callers that need a more specific
                // type must cast it themselves.
                IntPtr RV_return_error = CSWrap.CSNIDTS_DtsDiagComPrimitive_getParent(Handle, out RV_return_objectinfo);
                if (RV_return_error != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return_error);
                return (DTS_ObjectMapper.createObject(RV_return_objectinfo.m_handle, RV_return_objectinfo.m_type) as DtsObject);
            }
        }
        public UInt32 UniqueRuntimeID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 RV_id = new UInt32();
                // A plain number comes back through the out parameter, so no object mapping is
                // involved.
                IntPtr RV_return_error = CSWrap.CSNIDTS_DtsDiagComPrimitive_getUniqueRuntimeID(Handle, out RV_id);
                if (RV_return_error != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return_error);
                return RV_id;
            }
        }
        public MCDDiagComPrimitiveState State
        {
            get
            {
                GC.KeepAlive(this);
                MCDDiagComPrimitiveState RV_state = new MCDDiagComPrimitiveState();
                // The state enum is filled directly by the native call and returned as is after
                // the error check.
                IntPtr RV_return_error = CSWrap.CSNIDTS_DtsDiagComPrimitive_getState(Handle, out RV_state);
                if (RV_return_error != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return_error);
                return RV_state;
            }
        }
        public void ExecuteAsync()
        {
            GC.KeepAlive(this);
            // Unlike the ExecuteSync variants, this returns no result object. The class offers
            // FetchResults, ResultState and the events below for reading what follows.
            IntPtr RV_return_error = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeAsync(Handle);
            if (RV_return_error != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return_error);
        }
        public MCDResults FetchResults(int numReq)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct RV_return_objectinfo = new ObjectInfo_Struct();
            // numReq is passed to the native call unchanged as a signed int; the managed side
            // makes no range check.
            IntPtr RV_return_error = CSWrap.CSNIDTS_DtsDiagComPrimitive_fetchResults(Handle, numReq, out RV_return_objectinfo);
            if (RV_return_error != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return_error);
            return (DTS_ObjectMapper.createObject(RV_return_objectinfo.m_handle, RV_return_objectinfo.m_type) as DtsResults);
        }
        public MCDResultState ResultState
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct RV_return_objectinfo = new ObjectInfo_Struct();
                IntPtr RV_return_error = CSWrap.CSNIDTS_DtsDiagComPrimitive_getResultState(Handle, out RV_return_objectinfo);
                if (RV_return_error != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return_error);
                return (DTS_ObjectMapper.createObject(RV_return_objectinfo.m_handle, RV_return_objectinfo.m_type) as DtsResultState);
            }
        }
        public string InternalShortName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct RV_return = new String_Struct();
                IntPtr RV_return_error = CSWrap.CSNIDTS_DtsDiagComPrimitive_getInternalShortName(Handle, out RV_return);
                if (RV_return_error != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return_error);
                // The native string struct is turned into a managed string only after the error
                // check passes.
                return RV_return.makeString();
            }
        }
        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType RV_type = new MCDObjectType();
                // Uses the same general native object functions as the other wrappers, here with
                // this primitive's handle.
                IntPtr RV_return_error = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out RV_type);
                if (RV_return_error != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return_error);
                return RV_type;
            }
        }
        public UInt32 ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 RV_id = new UInt32();
                IntPtr RV_return_error = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out RV_id);
                if (RV_return_error != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return_error);
                return RV_id;
            }
        }

        #region event handlers

        /// <summary>
        /// Stores the reached callback.
        /// </summary>
        internal event OnPrimitiveBufferOverflow __PrimitiveBufferOverflow;

        /// <summary>
        /// Fires the 'PrimitiveBufferOverflow' event.
        /// </summary>
        /// <returns>
        /// Returns true if at least one event handler has been called.
        /// </returns>
        internal bool _onPrimitiveBufferOverflow(MCDDiagComPrimitive primitive, MCDLogicalLink link)
        {
            // Handlers run while the lock on this is held. Raising, adding and removing on all ten
            // events are therefore serialised. A handler that subscribes or unsubscribes on the
            // same thread re-enters the lock.
            lock (this)
            {
                // A null delegate means no handler on this particular event, even when handlers on
                // other events keep the shared native listener registered.
                if (__PrimitiveBufferOverflow != null)
                {
                    // The sender is this wrapper. An exception thrown by a handler propagates out
                    // of this method, leaving the lock, and true is not returned.
                    __PrimitiveBufferOverflow(this, new PrimitiveBufferOverflowArgs(primitive, link));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Event for 'PrimitiveBufferOverflow'. 
        /// For more information see <see cref="OnPrimitiveBufferOverflow"/>.
        /// </summary>
        public event OnPrimitiveBufferOverflow PrimitiveBufferOverflow
        {
            add
            {
                // The delegate is combined first. If that registration then throws, the new
                // handler stays attached while handler_count is not incremented.
                lock (this)
                {
                    this.__PrimitiveBufferOverflow += value;
                    // handler_count is shared by all ten events. For example, adding one handler
                    // to PrimitiveError and then one to PrimitiveHasResult registers the native
                    // listener once and leaves the count at 2.
                    if (handler_count == 0)
                    {
                        var RV_return = CSWrap.CSNIDTS_setEventListener(Handle, out this.listener_handle);
                        if (RV_return != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return);
                    }
                    handler_count++;
                }
            }
            remove
            {
                // Stays null unless this removal takes the shared count to zero; the native
                // release outside the lock depends on it.
                Nullable<UInt32> releaseHandle = null;
                lock (this)
                {
                    OnPrimitiveBufferOverflow before = this.__PrimitiveBufferOverflow;
                    this.__PrimitiveBufferOverflow -= value;
                    // The reference comparison shows whether -= removed anything. Removing a
                    // delegate that was never added, or null, leaves the same instance in the
                    // field, so the shared count is not decremented.
                    if (handler_count > 0 && !ReferenceEquals(before, this.__PrimitiveBufferOverflow))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            // save the handle lock the actions
                            releaseHandle = listener_handle;
                            // Zeroing listener_handle inside the lock means a concurrent add sees
                            // a count of zero and registers a fresh listener.
                            listener_handle = 0;
                        }
                    }
                }

                // The native release runs after the lock is left. Continuing the earlier example,
                // removing the PrimitiveError handler takes the count from 2 to 1 with no release,
                // and then removing the PrimitiveHasResult handler takes it from 1 to 0 and
                // releases here.
                if (releaseHandle != null && releaseHandle.Value != 0)
                {
                    var RV_return = CSWrap.CSNIDTS_releaseEventListener(Handle, (UInt32)releaseHandle);
                    // A failed release throws after the delegate and the count have already been
                    // updated, so the handler is gone and listener_handle is already zero.
                    if (RV_return != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return);
                }
            }
        }

        /// <summary>
        /// Stores the reached callback.
        /// </summary>
        internal event OnPrimitiveCanceledDuringExecution __PrimitiveCanceledDuringExecution;

        /// <summary>
        /// Fires the 'PrimitiveCanceledDuringExecution' event.
        /// </summary>
        /// <returns>
        /// Returns true if at least one event handler has been called.
        /// </returns>
        internal bool _onPrimitiveCanceledDuringExecution(MCDDiagComPrimitive primitive, MCDLogicalLink link)
        {
            // Same raise steps as _onPrimitiveBufferOverflow, using the same lock and the shared
            // handler_count is not involved in raising.
            lock (this)
            {
                if (__PrimitiveCanceledDuringExecution != null)
                {
                    __PrimitiveCanceledDuringExecution(this, new PrimitiveCanceledDuringExecutionArgs(primitive, link));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Event for 'PrimitiveCanceledDuringExecution'. 
        /// For more information see <see cref="OnPrimitiveCanceledDuringExecution"/>.
        /// </summary>
        public event OnPrimitiveCanceledDuringExecution PrimitiveCanceledDuringExecution
        {
            add
            {
                // If any other event already has a handler, the count is above zero, so the first
                // handler on this event reuses that native listener instead of registering
                // another.
                lock (this)
                {
                    this.__PrimitiveCanceledDuringExecution += value;
                    if (handler_count == 0)
                    {
                        var RV_return = CSWrap.CSNIDTS_setEventListener(Handle, out this.listener_handle);
                        if (RV_return != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return);
                    }
                    handler_count++;
                }
            }
            remove
            {
                Nullable<UInt32> releaseHandle = null;
                lock (this)
                {
                    OnPrimitiveCanceledDuringExecution before = this.__PrimitiveCanceledDuringExecution;
                    this.__PrimitiveCanceledDuringExecution -= value;
                    // The shared count drops only when this event's delegate actually changed;
                    // removing a handler of another event through this event has no effect.
                    if (handler_count > 0 && !ReferenceEquals(before, this.__PrimitiveCanceledDuringExecution))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            // save the handle lock the actions
                            releaseHandle = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }

                // The release runs outside the lock, only for the removal that took the count to
                // zero with a non-zero saved handle.
                if (releaseHandle != null && releaseHandle.Value != 0)
                {
                    var RV_return = CSWrap.CSNIDTS_releaseEventListener(Handle, (UInt32)releaseHandle);
                    if (RV_return != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return);
                }
            }
        }

        /// <summary>
        /// Stores the reached callback.
        /// </summary>
        internal event OnPrimitiveCanceledFromQueue __PrimitiveCanceledFromQueue;

        /// <summary>
        /// Fires the 'PrimitiveCanceledFromQueue' event.
        /// </summary>
        /// <returns>
        /// Returns true if at least one event handler has been called.
        /// </returns>
        internal bool _onPrimitiveCanceledFromQueue(MCDDiagComPrimitive primitive, MCDLogicalLink link)
        {
            // Raising finds only handlers of this event; the args object is created only when at
            // least one is attached.
            lock (this)
            {
                if (__PrimitiveCanceledFromQueue != null)
                {
                    __PrimitiveCanceledFromQueue(this, new PrimitiveCanceledFromQueueArgs(primitive, link));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Event for 'PrimitiveCanceledFromQueue'. 
        /// For more information see <see cref="OnPrimitiveCanceledFromQueue"/>.
        /// </summary>
        public event OnPrimitiveCanceledFromQueue PrimitiveCanceledFromQueue
        {
            add
            {
                lock (this)
                {
                    // Added handlers accumulate in the delegate. Adding the same handler twice
                    // calls it twice and increments handler_count twice.
                    this.__PrimitiveCanceledFromQueue += value;
                    if (handler_count == 0)
                    {
                        var RV_return = CSWrap.CSNIDTS_setEventListener(Handle, out this.listener_handle);
                        if (RV_return != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return);
                    }
                    handler_count++;
                }
            }
            remove
            {
                Nullable<UInt32> releaseHandle = null;
                lock (this)
                {
                    OnPrimitiveCanceledFromQueue before = this.__PrimitiveCanceledFromQueue;
                    this.__PrimitiveCanceledFromQueue -= value;
                    // A handler added twice must be removed twice: each -= removes one occurrence
                    // and decrements the count once.
                    if (handler_count > 0 && !ReferenceEquals(before, this.__PrimitiveCanceledFromQueue))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            // save the handle lock the actions
                            releaseHandle = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }

                // Because the count is shared, a remove on this event can be the one that releases
                // the listener, even though the listener was registered while adding to another
                // event.
                if (releaseHandle != null && releaseHandle.Value != 0)
                {
                    var RV_return = CSWrap.CSNIDTS_releaseEventListener(Handle, (UInt32)releaseHandle);
                    if (RV_return != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return);
                }
            }
        }

        /// <summary>
        /// Stores the reached callback.
        /// </summary>
        internal event OnPrimitiveError __PrimitiveError;

        /// <summary>
        /// Fires the 'PrimitiveError' event.
        /// </summary>
        /// <returns>
        /// Returns true if at least one event handler has been called.
        /// </returns>
        internal bool _onPrimitiveError(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDError error)
        {
            lock (this)
            {
                if (__PrimitiveError != null)
                {
                    // Passes the error object received from the caller into the args alongside the
                    // primitive and link.
                    __PrimitiveError(this, new PrimitiveErrorArgs(primitive, link, error));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Event for 'PrimitiveError'. 
        /// For more information see <see cref="OnPrimitiveError"/>.
        /// </summary>
        public event OnPrimitiveError PrimitiveError
        {
            add
            {
                lock (this)
                {
                    this.__PrimitiveError += value;
                    if (handler_count == 0)
                    {
                        // The listener handle written by this call is the one every other event
                        // here relies on until the count returns to zero.
                        var RV_return = CSWrap.CSNIDTS_setEventListener(Handle, out this.listener_handle);
                        if (RV_return != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return);
                    }
                    handler_count++;
                }
            }
            remove
            {
                Nullable<UInt32> releaseHandle = null;
                lock (this)
                {
                    OnPrimitiveError before = this.__PrimitiveError;
                    this.__PrimitiveError -= value;
                    // If handler_count is already zero, for example after a failed registration,
                    // the delegate is still removed but the count stays at zero.
                    if (handler_count > 0 && !ReferenceEquals(before, this.__PrimitiveError))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            // save the handle lock the actions
                            releaseHandle = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }

                if (releaseHandle != null && releaseHandle.Value != 0)
                {
                    // A non-zero saved handle is passed back to the native side here, cast from
                    // the nullable value.
                    var RV_return = CSWrap.CSNIDTS_releaseEventListener(Handle, (UInt32)releaseHandle);
                    if (RV_return != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return);
                }
            }
        }

        /// <summary>
        /// Stores the reached callback.
        /// </summary>
        internal event OnPrimitiveHasIntermediateResult __PrimitiveHasIntermediateResult;

        /// <summary>
        /// Fires the 'PrimitiveHasIntermediateResult' event.
        /// </summary>
        /// <returns>
        /// Returns true if at least one event handler has been called.
        /// </returns>
        internal bool _onPrimitiveHasIntermediateResult(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate)
        {
            lock (this)
            {
                if (__PrimitiveHasIntermediateResult != null)
                {
                    // The result state given by the caller is forwarded in the args; this method
                    // does not query the native side.
                    __PrimitiveHasIntermediateResult(this, new PrimitiveHasIntermediateResultArgs(primitive, link, resultstate));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Event for 'PrimitiveHasIntermediateResult'. 
        /// For more information see <see cref="OnPrimitiveHasIntermediateResult"/>.
        /// </summary>
        public event OnPrimitiveHasIntermediateResult PrimitiveHasIntermediateResult
        {
            add
            {
                lock (this)
                {
                    this.__PrimitiveHasIntermediateResult += value;
                    if (handler_count == 0)
                    {
                        // Registration happens inside the lock, so two threads adding first
                        // handlers at once cannot both register a listener.
                        var RV_return = CSWrap.CSNIDTS_setEventListener(Handle, out this.listener_handle);
                        if (RV_return != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return);
                    }
                    handler_count++;
                }
            }
            remove
            {
                Nullable<UInt32> releaseHandle = null;
                lock (this)
                {
                    OnPrimitiveHasIntermediateResult before = this.__PrimitiveHasIntermediateResult;
                    this.__PrimitiveHasIntermediateResult -= value;
                    // Compares the delegate before and after the removal to decide whether to
                    // touch the shared count.
                    if (handler_count > 0 && !ReferenceEquals(before, this.__PrimitiveHasIntermediateResult))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            // save the handle lock the actions
                            releaseHandle = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }

                if (releaseHandle != null && releaseHandle.Value != 0)
                {
                    // Runs without the lock held, so handlers of other events may be raised while
                    // this release is in progress.
                    var RV_return = CSWrap.CSNIDTS_releaseEventListener(Handle, (UInt32)releaseHandle);
                    if (RV_return != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return);
                }
            }
        }

        /// <summary>
        /// Stores the reached callback.
        /// </summary>
        internal event OnPrimitiveHasResult __PrimitiveHasResult;

        /// <summary>
        /// Fires the 'PrimitiveHasResult' event.
        /// </summary>
        /// <returns>
        /// Returns true if at least one event handler has been called.
        /// </returns>
        internal bool _onPrimitiveHasResult(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate)
        {
            lock (this)
            {
                if (__PrimitiveHasResult != null)
                {
                    // Same pattern as the intermediate-result event, with its own delegate field
                    // and args type.
                    __PrimitiveHasResult(this, new PrimitiveHasResultArgs(primitive, link, resultstate));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Event for 'PrimitiveHasResult'. 
        /// For more information see <see cref="OnPrimitiveHasResult"/>.
        /// </summary>
        public event OnPrimitiveHasResult PrimitiveHasResult
        {
            add
            {
                lock (this)
                {
                    this.__PrimitiveHasResult += value;
                    if (handler_count == 0)
                    {
                        // Skipped when any of the ten events already has a counted handler, since
                        // they share listener_handle.
                        var RV_return = CSWrap.CSNIDTS_setEventListener(Handle, out this.listener_handle);
                        if (RV_return != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return);
                    }
                    handler_count++;
                }
            }
            remove
            {
                Nullable<UInt32> releaseHandle = null;
                lock (this)
                {
                    OnPrimitiveHasResult before = this.__PrimitiveHasResult;
                    this.__PrimitiveHasResult -= value;
                    // Unchanged delegates leave both the count and the listener untouched.
                    if (handler_count > 0 && !ReferenceEquals(before, this.__PrimitiveHasResult))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            // save the handle lock the actions
                            releaseHandle = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }

                if (releaseHandle != null && releaseHandle.Value != 0)
                {
                    // Error pointers from the release become exceptions, as in every other remove
                    // here.
                    var RV_return = CSWrap.CSNIDTS_releaseEventListener(Handle, (UInt32)releaseHandle);
                    if (RV_return != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return);
                }
            }
        }

        /// <summary>
        /// Stores the reached callback.
        /// </summary>
        internal event OnPrimitiveJobInfo __PrimitiveJobInfo;

        /// <summary>
        /// Fires the 'PrimitiveJobInfo' event.
        /// </summary>
        /// <returns>
        /// Returns true if at least one event handler has been called.
        /// </returns>
        internal bool _onPrimitiveJobInfo(MCDDiagComPrimitive primitive, MCDLogicalLink link, string info)
        {
            lock (this)
            {
                if (__PrimitiveJobInfo != null)
                {
                    // The info string is forwarded unchanged, including null.
                    __PrimitiveJobInfo(this, new PrimitiveJobInfoArgs(primitive, link, info));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Event for 'PrimitiveJobInfo'. 
        /// For more information see <see cref="OnPrimitiveJobInfo"/>.
        /// </summary>
        public event OnPrimitiveJobInfo PrimitiveJobInfo
        {
            add
            {
                lock (this)
                {
                    this.__PrimitiveJobInfo += value;
                    if (handler_count == 0)
                    {
                        // The out parameter writes straight into the listener_handle field while
                        // the lock is held.
                        var RV_return = CSWrap.CSNIDTS_setEventListener(Handle, out this.listener_handle);
                        if (RV_return != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return);
                    }
                    handler_count++;
                }
            }
            remove
            {
                Nullable<UInt32> releaseHandle = null;
                lock (this)
                {
                    OnPrimitiveJobInfo before = this.__PrimitiveJobInfo;
                    this.__PrimitiveJobInfo -= value;
                    // Only a real removal moves the shared count toward zero and the listener
                    // release.
                    if (handler_count > 0 && !ReferenceEquals(before, this.__PrimitiveJobInfo))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            // save the handle lock the actions
                            releaseHandle = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }

                if (releaseHandle != null && releaseHandle.Value != 0)
                {
                    var RV_return = CSWrap.CSNIDTS_releaseEventListener(Handle, (UInt32)releaseHandle);
                    if (RV_return != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return);
                }
            }
        }

        /// <summary>
        /// Stores the reached callback.
        /// </summary>
        internal event OnPrimitiveProgressInfo __PrimitiveProgressInfo;

        /// <summary>
        /// Fires the 'PrimitiveProgressInfo' event.
        /// </summary>
        /// <returns>
        /// Returns true if at least one event handler has been called.
        /// </returns>
        internal bool _onPrimitiveProgressInfo(MCDDiagComPrimitive primitive, MCDLogicalLink link, byte progress)
        {
            lock (this)
            {
                if (__PrimitiveProgressInfo != null)
                {
                    // The progress byte is forwarded as given, so its range is 0 to 255 as the
                    // type allows; no check is made here.
                    __PrimitiveProgressInfo(this, new PrimitiveProgressInfoArgs(primitive, link, progress));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Event for 'PrimitiveProgressInfo'. 
        /// For more information see <see cref="OnPrimitiveProgressInfo"/>.
        /// </summary>
        public event OnPrimitiveProgressInfo PrimitiveProgressInfo
        {
            add
            {
                lock (this)
                {
                    this.__PrimitiveProgressInfo += value;
                    if (handler_count == 0)
                    {
                        // Same first-subscriber registration as the other nine events.
                        var RV_return = CSWrap.CSNIDTS_setEventListener(Handle, out this.listener_handle);
                        if (RV_return != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return);
                    }
                    handler_count++;
                }
            }
            remove
            {
                Nullable<UInt32> releaseHandle = null;
                lock (this)
                {
                    OnPrimitiveProgressInfo before = this.__PrimitiveProgressInfo;
                    this.__PrimitiveProgressInfo -= value;
                    // Same removal check as the other events, applied to this event's delegate.
                    if (handler_count > 0 && !ReferenceEquals(before, this.__PrimitiveProgressInfo))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            // save the handle lock the actions
                            releaseHandle = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }

                if (releaseHandle != null && releaseHandle.Value != 0)
                {
                    // Releases the shared listener only when the last handler across all events
                    // has gone.
                    var RV_return = CSWrap.CSNIDTS_releaseEventListener(Handle, (UInt32)releaseHandle);
                    if (RV_return != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return);
                }
            }
        }

        /// <summary>
        /// Stores the reached callback.
        /// </summary>
        internal event OnPrimitiveRepetitionStopped __PrimitiveRepetitionStopped;

        /// <summary>
        /// Fires the 'PrimitiveRepetitionStopped' event.
        /// </summary>
        /// <returns>
        /// Returns true if at least one event handler has been called.
        /// </returns>
        internal bool _onPrimitiveRepetitionStopped(MCDDiagComPrimitive primitive, MCDLogicalLink link)
        {
            lock (this)
            {
                if (__PrimitiveRepetitionStopped != null)
                {
                    // This args type carries only the primitive and link.
                    __PrimitiveRepetitionStopped(this, new PrimitiveRepetitionStoppedArgs(primitive, link));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Event for 'PrimitiveRepetitionStopped'. 
        /// For more information see <see cref="OnPrimitiveRepetitionStopped"/>.
        /// </summary>
        public event OnPrimitiveRepetitionStopped PrimitiveRepetitionStopped
        {
            add
            {
                lock (this)
                {
                    this.__PrimitiveRepetitionStopped += value;
                    if (handler_count == 0)
                    {
                        // Registers the shared listener only when no handler is counted yet.
                        var RV_return = CSWrap.CSNIDTS_setEventListener(Handle, out this.listener_handle);
                        if (RV_return != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return);
                    }
                    handler_count++;
                }
            }
            remove
            {
                Nullable<UInt32> releaseHandle = null;
                lock (this)
                {
                    OnPrimitiveRepetitionStopped before = this.__PrimitiveRepetitionStopped;
                    this.__PrimitiveRepetitionStopped -= value;
                    // Decrements the shared count only when the handler was actually found.
                    if (handler_count > 0 && !ReferenceEquals(before, this.__PrimitiveRepetitionStopped))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            // save the handle lock the actions
                            releaseHandle = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }

                if (releaseHandle != null && releaseHandle.Value != 0)
                {
                    // Returned errors become exceptions after the lock has been released.
                    var RV_return = CSWrap.CSNIDTS_releaseEventListener(Handle, (UInt32)releaseHandle);
                    if (RV_return != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return);
                }
            }
        }

        /// <summary>
        /// Stores the reached callback.
        /// </summary>
        internal event OnPrimitiveTerminated __PrimitiveTerminated;

        /// <summary>
        /// Fires the 'PrimitiveTerminated' event.
        /// </summary>
        /// <returns>
        /// Returns true if at least one event handler has been called.
        /// </returns>
        internal bool _onPrimitiveTerminated(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate)
        {
            lock (this)
            {
                if (__PrimitiveTerminated != null)
                {
                    // Raised under the same lock as every other event, so a long-running handler
                    // delays adds, removes and other raises on this wrapper.
                    __PrimitiveTerminated(this, new PrimitiveTerminatedArgs(primitive, link, resultstate));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Event for 'PrimitiveTerminated'. 
        /// For more information see <see cref="OnPrimitiveTerminated"/>.
        /// </summary>
        public event OnPrimitiveTerminated PrimitiveTerminated
        {
            add
            {
                lock (this)
                {
                    this.__PrimitiveTerminated += value;
                    if (handler_count == 0)
                    {
                        // Shared listener registration, the same as in every other add accessor in
                        // this class.
                        var RV_return = CSWrap.CSNIDTS_setEventListener(Handle, out this.listener_handle);
                        if (RV_return != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return);
                    }
                    handler_count++;
                }
            }
            remove
            {
                Nullable<UInt32> releaseHandle = null;
                lock (this)
                {
                    OnPrimitiveTerminated before = this.__PrimitiveTerminated;
                    this.__PrimitiveTerminated -= value;
                    // The last event in the shared-count scheme; the rule is the same as above.
                    if (handler_count > 0 && !ReferenceEquals(before, this.__PrimitiveTerminated))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            // save the handle lock the actions
                            releaseHandle = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }

                if (releaseHandle != null && releaseHandle.Value != 0)
                {
                    // Once this release succeeds, the native listener is gone until some event's
                    // next add registers a new one.
                    var RV_return = CSWrap.CSNIDTS_releaseEventListener(Handle, (UInt32)releaseHandle);
                    if (RV_return != IntPtr.Zero) throw DTS_ObjectMapper.createException(RV_return);
                }
            }
        }


        #endregion // event handlers
    }
}

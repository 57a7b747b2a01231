/*
 * Wraps one native variant identification primitive, identified by a handle, behind managed
 * properties, methods and events. Each member passes the handle to a CSWrap native call, turns a
 * non-zero returned error pointer into an exception through DTS_ObjectMapper.createException, and
 * turns a returned handle-and-type pair into a managed wrapper through
 * DTS_ObjectMapper.createObject. The constructor registers the instance with DTS_ObjectMapper
 * under its handle, and Dispose releases any native event listener before unregistering it. All
 * ten events share one native listener: the first subscription on any of them registers it,
 * handler_count tracks subscriptions across all of them, and removing the last one releases it.
 */
using System;


namespace Calrito.Dts {
    /// <summary>
    /// Managed wrapper for a native variant identification object that also exposes the
    /// DtsDiagComPrimitive and DtsObject members. It holds its native handle and the shared
    /// listener state, and it is an IDisposable-style owner of both the registration and the
    /// listener.
    /// </summary>
    internal class DtsVariantIdentificationImpl : MappedObject, DtsVariantIdentification {

        /// <summary>
        /// The handle is stored before registration because registerObject is keyed by this.Handle;
        /// no native call is made here, so an IntPtr.Zero handle is accepted and stored as is.
        /// </summary>
        public DtsVariantIdentificationImpl(IntPtr handle) : base() {
            this.Handle = handle;
            // Pairs with unregisterObject in Dispose(bool); any path that drops the wrapper
            // without Dispose leaves the registration in place until the finalizer runs.
            DTS_ObjectMapper.registerObject(this.Handle, this);
        }

        #region Disposable

        /// <summary>
        /// Runs the shared cleanup and then suppresses the finalizer, so the cleanup is not
        /// repeated when the object is collected.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The finalizer runs the same cleanup as Dispose, because Dispose(bool) does not branch on
        /// its argument.
        /// </summary>
        ~DtsVariantIdentificationImpl() {
            this.Dispose(false);
        }

        /// <summary>
        /// The disposing flag is not consulted, so explicit disposal and finalization do identical
        /// native work. The outer Handle check makes a second call a no-op, because the handle is
        /// zeroed at the end of the first.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (this.Handle != IntPtr.Zero) {

                // A non-zero listener_handle means at least one event subscription registered a
                // native listener that has not yet been released. An error from the release is
                // freed with releaseObject instead of thrown, so cleanup, including from the
                // finalizer, continues to unregistering the handle.
                if (this.listener_handle != 0) {
                    IntPtr error = CSWrap.CSNIDTS_releaseEventListener(this.Handle, this.listener_handle);
                    if (error != IntPtr.Zero) {
                        CSWrap.CSNIDTS_releaseObject(error);
                    }
                    // Cleared so the listener is not released a second time; handler_count is not
                    // changed here.
                    this.listener_handle = 0;
                }
                // Unregistering must come before the handle is zeroed, since unregisterObject is
                // keyed by the current handle value.
                DTS_ObjectMapper.unregisterObject(this.Handle);
                this.Handle = IntPtr.Zero;
            }
        }

        #endregion


        #region Handle

        /// <summary>
        /// Every native call in this class reads the handle through this property; after Dispose it
        /// returns IntPtr.Zero, and later calls pass that zero handle to the native side.
        /// </summary>
        public IntPtr Handle {
            get {
                return this.m_dtsHandle;
            }
            set {
                this.m_dtsHandle = value;
            }
        }

        /// <summary>
        /// IntPtr.Zero marks a disposed wrapper or one that never received a handle; Dispose(bool)
        /// uses it as its done-already test.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        #endregion


        #region DtsDiagComPrimitiveImplBase

        /** see corresponding method in base type DtsDiagComPrimitive */
        public void Cancel() {
            // Marks this wrapper as reachable up to this point; the same call opens every member
            // in this region.
            GC.KeepAlive(this);

            // The native call returns an error object pointer instead of a status code;
            // IntPtr.Zero means success.
            IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_cancel(this.Handle);
            if (error != IntPtr.Zero) {
                // createException converts the native error pointer into the exception thrown
                // here; the same check-and-throw step follows every native call below.
                throw DTS_ObjectMapper.createException(error);
            }
        } /* public void Cancel(void) */

        /** see corresponding method in base type DtsDiagComPrimitive */
        public MCDResult ExecuteSync() {
            GC.KeepAlive(this);

            // The native call fills objectInfo with the handle and type code of the result object
            // it produced.
            ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
            IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSync(this.Handle, out objectInfo);
            if (error != IntPtr.Zero) {
                throw DTS_ObjectMapper.createException(error);
            }
            // createObject builds a wrapper from the handle and type; because of the as-cast, the
            // method returns null instead of throwing when that wrapper is not a DtsResult.
            return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsResult;
        } /* public MCDResult ExecuteSync(void) */

        /** see corresponding method in base type DtsDiagComPrimitive */
        public MCDDbDiagComPrimitive DbObject {
            get {
                // The property caches nothing, so each read makes a new native call and goes
                // through createObject again.
                GC.KeepAlive(this);

                ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
                // Returns the database-side definition of this primitive as a handle-and-type
                // pair, in the same form as ExecuteSync.
                IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_getDbObject(this.Handle, out objectInfo);
                if (error != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(error);
                }
                // As with ExecuteSync, an object of another type yields null through the as-cast
                // instead of an exception.
                return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsDbDiagComPrimitive;
            }
        } /* public MCDDbDiagComPrimitive DbObject { get; } */

        /** see corresponding method in base type DtsDiagComPrimitive */
        public MCDErrors Errors {
            get {
                GC.KeepAlive(this);

                ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
                // Reading Errors does not itself throw for errors already recorded; it throws only
                // if the native query fails.
                IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_getErrors(this.Handle, out objectInfo);
                if (error != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(error);
                }
                // The returned errors collection is a wrapper around a native handle and is null
                // if the created object is not a DtsErrors.
                return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsErrors;
            }
        } /* public MCDErrors Errors { get; } */

        /** see corresponding method in base type DtsDiagComPrimitive */
        public MCDRequest Request {
            get {
                GC.KeepAlive(this);

                ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
                // Retrieves the request object attached to this primitive; changes made through it
                // affect what later execute calls send, since both go through the same native
                // primitive.
                IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_getRequest(this.Handle, out objectInfo);
                if (error != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(error);
                }
                // Null is returned when the created object is not a DtsRequest.
                return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsRequest;
            }
        } /* public MCDRequest Request { get; } */

        /** see corresponding method in base type DtsDiagComPrimitive */
        public void ResetToDefaultValue(string parameterName) {
            GC.KeepAlive(this);

            // parameterName is forwarded unchanged with no managed-side check; an unknown or null
            // name is reported only through the returned error pointer.
            IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_resetToDefaultValue(this.Handle, parameterName);
            if (error != IntPtr.Zero) {
                throw DTS_ObjectMapper.createException(error);
            }
        } /* public void ResetToDefaultValue(string parameterName) */

        /** see corresponding method in base type DtsDiagComPrimitive */
        public void ResetToDefaultValues() {
            GC.KeepAlive(this);

            // Resets every parameter at once in a single native call.
            IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_resetToDefaultValues(this.Handle);
            if (error != IntPtr.Zero) {
                throw DTS_ObjectMapper.createException(error);
            }
        } /* public void ResetToDefaultValues(void) */

        /** see corresponding method in base type DtsDiagComPrimitive */
        public MCDResultState ExecuteSyncWithResultState() {
            GC.KeepAlive(this);

            ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
            // Runs the primitive synchronously but returns only its result state, not the results
            // themselves.
            IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSyncWithResultState(this.Handle, out objectInfo);
            if (error != IntPtr.Zero) {
                throw DTS_ObjectMapper.createException(error);
            }
            // The as-cast to DtsResultState yields null for any other wrapper type.
            return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsResultState;
        }

        /** see corresponding method in base type DtsDiagComPrimitive */
        public MCDResults ExecuteSyncWithResults() {
            GC.KeepAlive(this);

            ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
            // Synchronous execution that returns the full result collection in one step.
            IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSyncWithResults(this.Handle, out objectInfo);
            if (error != IntPtr.Zero) {
                throw DTS_ObjectMapper.createException(error);
            }
            return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsResults;
        }

        /** see corresponding method in base type DtsDiagComPrimitive */
        public MCDObject Parent {
            get {
                GC.KeepAlive(this);

                ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
                // The parent is mapped to the general DtsObject wrapper because its concrete type
                // is not fixed here.
                IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_getParent(this.Handle, out objectInfo);
                if (error != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(error);
                }
                // Any wrapper that is not a DtsObject comes back as null.
                return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsObject;
            }
        }

        /** see corresponding method in base type DtsDiagComPrimitive */
        public UInt32 UniqueRuntimeID {
            get {
                GC.KeepAlive(this);

                // No ObjectInfo_Struct is needed for plain numeric outputs; the native call writes
                // the value directly into id.
                UInt32 id;
                IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_getUniqueRuntimeID(this.Handle, out id);
                if (error != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(error);
                }
                // This is the primitive-level runtime ID, distinct from ObjectID, which is read
                // through a separate DtsObject call.
                return id;
            }
        }

        /** see corresponding method in base type DtsDiagComPrimitive */
        public MCDDiagComPrimitiveState State {
            get {
                GC.KeepAlive(this);

                // The native side writes the enum value directly; no range check is made on the
                // managed side, so an undefined value passes through unchanged.
                MCDDiagComPrimitiveState state;
                IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_getState(this.Handle, out state);
                if (error != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(error);
                }
                return state;
            }
        }

        /** see corresponding method in base type DtsDiagComPrimitive */
        public void ExecuteAsync() {
            GC.KeepAlive(this);

            // Starts execution and returns without creating a result wrapper, unlike ExecuteSync;
            // nothing here waits for completion.
            IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeAsync(this.Handle);
            if (error != IntPtr.Zero) {
                throw DTS_ObjectMapper.createException(error);
            }
        }

        /** see corresponding method in base type DtsDiagComPrimitive */
        public MCDResults FetchResults(int numReq) {
            GC.KeepAlive(this);

            ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
            // numReq is forwarded unchanged with no managed-side range check, so a negative int
            // reaches the native call as is.
            IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_fetchResults(this.Handle, numReq, out objectInfo);
            if (error != IntPtr.Zero) {
                throw DTS_ObjectMapper.createException(error);
            }
            // Null results when the created wrapper is not a DtsResults.
            return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsResults;
        }

        /** see corresponding method in base type DtsDiagComPrimitive */
        public MCDResultState ResultState {
            get {
                GC.KeepAlive(this);

                ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
                // Reads the current result state without executing anything, in contrast to
                // ExecuteSyncWithResultState.
                IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_getResultState(this.Handle, out objectInfo);
                if (error != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(error);
                }
                return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsResultState;
            }
        }

        /** see corresponding method in base type DtsDiagComPrimitive */
        public string InternalShortName {
            get {
                GC.KeepAlive(this);
                // The native call fills the struct with string data that makeString then converts
                // into a managed string.
                String_Struct str = new String_Struct();
                IntPtr error = CSWrap.CSNIDTS_DtsDiagComPrimitive_getInternalShortName(this.Handle, out str);
                if (error != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(error);
                }
                // makeString runs only after the error check, so a failed call throws before any
                // conversion.
                return str.makeString();
            }
        }

        #endregion

        #region DtsObjectImpl

        /** see corresponding method in base type DtsObject */
        public MCDObjectType ObjectType {
            get {
                GC.KeepAlive(this);

                MCDObjectType type;
                // Uses the generic DtsObject entry point instead of a DtsDiagComPrimitive one, and
                // the enum is written directly by the native call.
                IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectType(this.Handle, out type);
                if (error != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(error);
                }
                return type;
            }
        }

        /** see corresponding method in base type DtsObject */
        public UInt32 ObjectID {
            get {
                GC.KeepAlive(this);

                UInt32 id;
                // ObjectID comes from the DtsObject call and is separate from UniqueRuntimeID
                // above.
                IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectID(this.Handle, out id);
                if (error != IntPtr.Zero) {
                    throw DTS_ObjectMapper.createException(error);
                }
                return id;
            }
        }

        #endregion

        #region EventListener

        /// <summary>
        /// Total subscription count across all ten events, not per event. A transition from 0 to 1
        /// registers the native listener, and a transition from 1 to 0 releases it. Example:
        /// subscribing to PrimitiveError and then to PrimitiveHasResult registers once and leaves
        /// the count at 2.
        /// </summary>
        private UInt32 handler_count = 0;
        /// <summary>
        /// Native listener ID written by setEventListener through its out parameter; 0 means no
        /// listener is held. It is read by remove accessors and Dispose.
        /// </summary>
        private UInt32 listener_handle = 0;

        /// <summary>
        /// Backing delegate for PrimitiveBufferOverflow; it is internal so the raise method can
        /// invoke it, while public code subscribes through the custom accessors.
        /// </summary>
        internal event OnPrimitiveBufferOverflow __PrimitiveBufferOverflow;


        /// <summary>
        /// Raises the event while holding the instance lock and returns true only if a handler was
        /// subscribed, so the caller can tell whether anyone received the notification. Because the
        /// lock is reentrant, a handler on the same thread may subscribe or unsubscribe, while add
        /// or remove on another thread waits until the handlers return.
        /// </summary>
        internal bool _onPrimitiveBufferOverflow(MCDDiagComPrimitive primitive, MCDLogicalLink link) {
            lock (this) {
                if (this.__PrimitiveBufferOverflow != null) {
                    // The sender is this wrapper, while the primitive argument is passed
                    // separately inside the args object.
                    this.__PrimitiveBufferOverflow(this, new PrimitiveBufferOverflowArgs(primitive, link));
                    return true;
                }
                else {
                    return false;
                }
            }
        }

        /// <summary>event listener for the OnPrimitiveBufferOverflow event.</summary>
        public event OnPrimitiveBufferOverflow PrimitiveBufferOverflow {
            // The delegate is combined before the listener check, under the same lock that the
            // raise methods use, so a concurrent raise never sees a half-updated count.
            add {
                lock (this) {
                    this.__PrimitiveBufferOverflow += value;
                    // Only the first subscription across all events registers the native listener;
                    // later ones just increment the count.
                    if (this.handler_count == 0) {
                        // The out argument writes listener_handle directly while the lock is held.
                        IntPtr error = CSWrap.CSNIDTS_setEventListener(this.Handle, out this.listener_handle);
                        if (error != IntPtr.Zero) {
                            throw DTS_ObjectMapper.createException(error);
                        }
                    }
                    // Reached only after a successful registration, so a failed registration
                    // throws without incrementing the count.
                    this.handler_count++;
                }
            }
            // The handle to release is chosen under the lock, but the native release happens after
            // the lock is released.
            remove {
                UInt32? handle = null;
                lock (this) {
                    // The previous delegate is kept so a removal that matched nothing can be
                    // detected. Delegate removal returns the same instance when no match is found,
                    // including for a null value.
                    OnPrimitiveBufferOverflow before = this.__PrimitiveBufferOverflow;
                    this.__PrimitiveBufferOverflow -= value;
                    // The count is decremented only when something was actually removed, and only
                    // when it is above zero, which keeps the unsigned counter from wrapping to
                    // UInt32.MaxValue.
                    if (this.handler_count > 0 && !ReferenceEquals(before, this.__PrimitiveBufferOverflow)) {
                        this.handler_count--;
                        if (this.handler_count == 0) {
                            // The handle is moved into a local and the field is cleared inside the
                            // lock, so only this remover releases it, and a later add sees 0 and
                            // registers a new listener. Example: with a count of 2, one removal
                            // leaves 1 and keeps the listener; the next removal reaches 0 and
                            // releases it.
                            handle = this.listener_handle;
                            this.listener_handle = 0;
                        }
                    }
                }

                // A zero handle is skipped, because no listener was registered. Unlike Dispose, a
                // release error here is thrown to the caller.
                if (handle != null && handle.Value != 0) {
                    IntPtr error = CSWrap.CSNIDTS_releaseEventListener(this.Handle, handle.Value);
                    if (error != IntPtr.Zero) {
                        throw DTS_ObjectMapper.createException(error);
                    }
                }
            }
        } /* public event OnPrimitiveBufferOverflow PrimitiveBufferOverflow */

        /// <summary>
        /// Backing delegate for PrimitiveCanceledDuringExecution, raised only by the method below.
        /// </summary>
        internal event OnPrimitiveCanceledDuringExecution __PrimitiveCanceledDuringExecution;


        /// <summary>
        /// Same pattern as the buffer-overflow raise: the handlers are invoked under the lock, and
        /// the return value reports whether any existed.
        /// </summary>
        internal bool _onPrimitiveCanceledDuringExecution(MCDDiagComPrimitive primitive, MCDLogicalLink link) {
            lock (this) {
                if (this.__PrimitiveCanceledDuringExecution != null) {
                    this.__PrimitiveCanceledDuringExecution(this, new PrimitiveCanceledDuringExecutionArgs(primitive, link));
                    return true;
                }
                else {
                    return false;
                }
            }
        }

        /// <summary>event listener for the OnPrimitiveCanceledDuringExecution event.</summary>
        public event OnPrimitiveCanceledDuringExecution PrimitiveCanceledDuringExecution {
            // Subscribing here counts toward the same handler_count as every other event, so the
            // listener is registered only if no other event has handlers.
            add {
                lock (this) {
                    this.__PrimitiveCanceledDuringExecution += value;
                    if (this.handler_count == 0) {
                        IntPtr error = CSWrap.CSNIDTS_setEventListener(this.Handle, out this.listener_handle);
                        if (error != IntPtr.Zero) {
                            throw DTS_ObjectMapper.createException(error);
                        }
                    }
                    this.handler_count++;
                }
            }
            // Removing this event's last handler does not release the listener while any other
            // event still holds subscriptions, because the shared count stays above zero.
            remove {
                UInt32? handle = null;
                lock (this) {
                    OnPrimitiveCanceledDuringExecution before = this.__PrimitiveCanceledDuringExecution;
                    this.__PrimitiveCanceledDuringExecution -= value;
                    // A handler subscribed to a different event does not match here, so removing
                    // it through this accessor leaves the count unchanged.
                    if (this.handler_count > 0 && !ReferenceEquals(before, this.__PrimitiveCanceledDuringExecution)) {
                        this.handler_count--;
                        if (this.handler_count == 0) {
                            handle = this.listener_handle;
                            this.listener_handle = 0;
                        }
                    }
                }

                // The native release runs outside the lock, so raise methods and accessors are not
                // blocked during the call.
                if (handle != null && handle.Value != 0) {
                    IntPtr error = CSWrap.CSNIDTS_releaseEventListener(this.Handle, handle.Value);
                    if (error != IntPtr.Zero) {
                        throw DTS_ObjectMapper.createException(error);
                    }
                }
            }
        } /* public event OnPrimitiveCanceledDuringExecution PrimitiveCanceledDuringExecution */

        /// <summary>
        /// Backing delegate for PrimitiveCanceledFromQueue.
        /// </summary>
        internal event OnPrimitiveCanceledFromQueue __PrimitiveCanceledFromQueue;


        /// <summary>
        /// Returns false when no handler is attached, in which case the notification is not
        /// delivered to any managed code.
        /// </summary>
        internal bool _onPrimitiveCanceledFromQueue(MCDDiagComPrimitive primitive, MCDLogicalLink link) {
            lock (this) {
                if (this.__PrimitiveCanceledFromQueue != null) {
                    this.__PrimitiveCanceledFromQueue(this, new PrimitiveCanceledFromQueueArgs(primitive, link));
                    return true;
                }
                else {
                    return false;
                }
            }
        }

        /// <summary>event listener for the OnPrimitiveCanceledFromQueue event.</summary>
        public event OnPrimitiveCanceledFromQueue PrimitiveCanceledFromQueue {
            // As in the other add accessors, the count is incremented and the listener registered
            // together under one lock.
            add {
                lock (this) {
                    this.__PrimitiveCanceledFromQueue += value;
                    if (this.handler_count == 0) {
                        IntPtr error = CSWrap.CSNIDTS_setEventListener(this.Handle, out this.listener_handle);
                        if (error != IntPtr.Zero) {
                            throw DTS_ObjectMapper.createException(error);
                        }
                    }
                    this.handler_count++;
                }
            }
            // Uses the same unsubscribe scheme: detect an actual removal, decrement the shared
            // count, and release the listener only at zero.
            remove {
                UInt32? handle = null;
                lock (this) {
                    OnPrimitiveCanceledFromQueue before = this.__PrimitiveCanceledFromQueue;
                    this.__PrimitiveCanceledFromQueue -= value;
                    if (this.handler_count > 0 && !ReferenceEquals(before, this.__PrimitiveCanceledFromQueue)) {
                        this.handler_count--;
                        if (this.handler_count == 0) {
                            handle = this.listener_handle;
                            this.listener_handle = 0;
                        }
                    }
                }

                // A failure of the native release is thrown after listener_handle has already been
                // cleared.
                if (handle != null && handle.Value != 0) {
                    IntPtr error = CSWrap.CSNIDTS_releaseEventListener(this.Handle, handle.Value);
                    if (error != IntPtr.Zero) {
                        throw DTS_ObjectMapper.createException(error);
                    }
                }
            }
        } /* public event OnPrimitiveCanceledFromQueue PrimitiveCanceledFromQueue */

        /// <summary>
        /// Backing delegate for PrimitiveError.
        /// </summary>
        internal event OnPrimitiveError __PrimitiveError;


        /// <summary>
        /// The error parameter is the MCDError passed into the args; it is unrelated to the IntPtr
        /// local named error in the accessors below.
        /// </summary>
        internal bool _onPrimitiveError(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDError error) {
            lock (this) {
                if (this.__PrimitiveError != null) {
                    // The error object is handed to handlers inside PrimitiveErrorArgs together
                    // with the primitive and link.
                    this.__PrimitiveError(this, new PrimitiveErrorArgs(primitive, link, error));
                    return true;
                }
                else {
                    return false;
                }
            }
        }

        /// <summary>event listener for the OnPrimitiveError event.</summary>
        public event OnPrimitiveError PrimitiveError {
            // The local error here is the IntPtr returned by setEventListener, not an MCDError.
            add {
                lock (this) {
                    this.__PrimitiveError += value;
                    if (this.handler_count == 0) {
                        IntPtr error = CSWrap.CSNIDTS_setEventListener(this.Handle, out this.listener_handle);
                        if (error != IntPtr.Zero) {
                            throw DTS_ObjectMapper.createException(error);
                        }
                    }
                    this.handler_count++;
                }
            }
            // Shares handler_count and listener_handle with every other event, as the other remove
            // accessors do.
            remove {
                UInt32? handle = null;
                lock (this) {
                    OnPrimitiveError before = this.__PrimitiveError;
                    this.__PrimitiveError -= value;
                    if (this.handler_count > 0 && !ReferenceEquals(before, this.__PrimitiveError)) {
                        this.handler_count--;
                        if (this.handler_count == 0) {
                            handle = this.listener_handle;
                            this.listener_handle = 0;
                        }
                    }
                }

                // Runs only for the removal that took the shared count to zero.
                if (handle != null && handle.Value != 0) {
                    IntPtr error = CSWrap.CSNIDTS_releaseEventListener(this.Handle, handle.Value);
                    if (error != IntPtr.Zero) {
                        throw DTS_ObjectMapper.createException(error);
                    }
                }
            }
        } /* public event OnPrimitiveError PrimitiveError */

        /// <summary>
        /// Backing delegate for PrimitiveHasIntermediateResult.
        /// </summary>
        internal event OnPrimitiveHasIntermediateResult __PrimitiveHasIntermediateResult;


        /// <summary>
        /// Passes the result state through unchanged to handlers inside the args object.
        /// </summary>
        internal bool _onPrimitiveHasIntermediateResult(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate) {
            lock (this) {
                if (this.__PrimitiveHasIntermediateResult != null) {
                    this.__PrimitiveHasIntermediateResult(this, new PrimitiveHasIntermediateResultArgs(primitive, link, resultstate));
                    return true;
                }
                else {
                    return false;
                }
            }
        }

        /// <summary>event listener for the OnPrimitiveHasIntermediateResult event.</summary>
        public event OnPrimitiveHasIntermediateResult PrimitiveHasIntermediateResult {
            // Under the shared count, a subscription to this event alone is enough to keep the
            // native listener alive.
            add {
                lock (this) {
                    this.__PrimitiveHasIntermediateResult += value;
                    if (this.handler_count == 0) {
                        IntPtr error = CSWrap.CSNIDTS_setEventListener(this.Handle, out this.listener_handle);
                        if (error != IntPtr.Zero) {
                            throw DTS_ObjectMapper.createException(error);
                        }
                    }
                    this.handler_count++;
                }
            }
            // Removing a handler that was never added leaves both this delegate and the shared
            // count unchanged.
            remove {
                UInt32? handle = null;
                lock (this) {
                    OnPrimitiveHasIntermediateResult before = this.__PrimitiveHasIntermediateResult;
                    this.__PrimitiveHasIntermediateResult -= value;
                    if (this.handler_count > 0 && !ReferenceEquals(before, this.__PrimitiveHasIntermediateResult)) {
                        this.handler_count--;
                        if (this.handler_count == 0) {
                            handle = this.listener_handle;
                            this.listener_handle = 0;
                        }
                    }
                }

                // The handle is released against the current Handle value.
                if (handle != null && handle.Value != 0) {
                    IntPtr error = CSWrap.CSNIDTS_releaseEventListener(this.Handle, handle.Value);
                    if (error != IntPtr.Zero) {
                        throw DTS_ObjectMapper.createException(error);
                    }
                }
            }
        } /* public event OnPrimitiveHasIntermediateResult PrimitiveHasIntermediateResult */

        /// <summary>
        /// Backing delegate for PrimitiveHasResult.
        /// </summary>
        internal event OnPrimitiveHasResult __PrimitiveHasResult;


        /// <summary>
        /// Carries a result state in the same way as the intermediate-result raise, through a
        /// separate args type.
        /// </summary>
        internal bool _onPrimitiveHasResult(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate) {
            lock (this) {
                if (this.__PrimitiveHasResult != null) {
                    this.__PrimitiveHasResult(this, new PrimitiveHasResultArgs(primitive, link, resultstate));
                    return true;
                }
                else {
                    return false;
                }
            }
        }

        /// <summary>event listener for the OnPrimitiveHasResult event.</summary>
        public event OnPrimitiveHasResult PrimitiveHasResult {
            // Registration errors propagate from inside the lock as exceptions created by
            // createException.
            add {
                lock (this) {
                    this.__PrimitiveHasResult += value;
                    if (this.handler_count == 0) {
                        IntPtr error = CSWrap.CSNIDTS_setEventListener(this.Handle, out this.listener_handle);
                        if (error != IntPtr.Zero) {
                            throw DTS_ObjectMapper.createException(error);
                        }
                    }
                    this.handler_count++;
                }
            }
            // The handle is taken under the lock but released after it, as in the other remove
            // accessors.
            remove {
                UInt32? handle = null;
                lock (this) {
                    OnPrimitiveHasResult before = this.__PrimitiveHasResult;
                    this.__PrimitiveHasResult -= value;
                    if (this.handler_count > 0 && !ReferenceEquals(before, this.__PrimitiveHasResult)) {
                        this.handler_count--;
                        if (this.handler_count == 0) {
                            handle = this.listener_handle;
                            this.listener_handle = 0;
                        }
                    }
                }

                // The null check covers removals that did not bring the count to zero, and the
                // zero check covers a count that reached zero without a recorded listener.
                if (handle != null && handle.Value != 0) {
                    IntPtr error = CSWrap.CSNIDTS_releaseEventListener(this.Handle, handle.Value);
                    if (error != IntPtr.Zero) {
                        throw DTS_ObjectMapper.createException(error);
                    }
                }
            }
        } /* public event OnPrimitiveHasResult PrimitiveHasResult */

        /// <summary>
        /// Backing delegate for PrimitiveJobInfo.
        /// </summary>
        internal event OnPrimitiveJobInfo __PrimitiveJobInfo;


        /// <summary>
        /// The info string is forwarded as received, with no null or empty check before the args
        /// are built.
        /// </summary>
        internal bool _onPrimitiveJobInfo(MCDDiagComPrimitive primitive, MCDLogicalLink link, string info) {
            lock (this) {
                if (this.__PrimitiveJobInfo != null) {
                    this.__PrimitiveJobInfo(this, new PrimitiveJobInfoArgs(primitive, link, info));
                    return true;
                }
                else {
                    return false;
                }
            }
        }

        /// <summary>event listener for the OnPrimitiveJobInfo event.</summary>
        public event OnPrimitiveJobInfo PrimitiveJobInfo {
            // The first subscription across any event performs the one native registration.
            add {
                lock (this) {
                    this.__PrimitiveJobInfo += value;
                    if (this.handler_count == 0) {
                        IntPtr error = CSWrap.CSNIDTS_setEventListener(this.Handle, out this.listener_handle);
                        if (error != IntPtr.Zero) {
                            throw DTS_ObjectMapper.createException(error);
                        }
                    }
                    this.handler_count++;
                }
            }
            // Delegate removal detaches the most recently added matching handler, so subscribing
            // the same handler twice needs two removals to bring the count back down.
            remove {
                UInt32? handle = null;
                lock (this) {
                    OnPrimitiveJobInfo before = this.__PrimitiveJobInfo;
                    this.__PrimitiveJobInfo -= value;
                    if (this.handler_count > 0 && !ReferenceEquals(before, this.__PrimitiveJobInfo)) {
                        this.handler_count--;
                        if (this.handler_count == 0) {
                            handle = this.listener_handle;
                            this.listener_handle = 0;
                        }
                    }
                }

                // A release error here is thrown to the caller who removed the handler.
                if (handle != null && handle.Value != 0) {
                    IntPtr error = CSWrap.CSNIDTS_releaseEventListener(this.Handle, handle.Value);
                    if (error != IntPtr.Zero) {
                        throw DTS_ObjectMapper.createException(error);
                    }
                }
            }
        } /* public event OnPrimitiveJobInfo PrimitiveJobInfo */

        /// <summary>
        /// Backing delegate for PrimitiveProgressInfo.
        /// </summary>
        internal event OnPrimitiveProgressInfo __PrimitiveProgressInfo;


        /// <summary>
        /// progress is a byte, so only values 0 to 255 can arrive; it is passed unchanged to the
        /// args.
        /// </summary>
        internal bool _onPrimitiveProgressInfo(MCDDiagComPrimitive primitive, MCDLogicalLink link, byte progress) {
            lock (this) {
                if (this.__PrimitiveProgressInfo != null) {
                    this.__PrimitiveProgressInfo(this, new PrimitiveProgressInfoArgs(primitive, link, progress));
                    return true;
                }
                else {
                    return false;
                }
            }
        }

        /// <summary>event listener for the OnPrimitiveProgressInfo event.</summary>
        public event OnPrimitiveProgressInfo PrimitiveProgressInfo {
            // Joins the same shared listener and counter as every other event.
            add {
                lock (this) {
                    this.__PrimitiveProgressInfo += value;
                    if (this.handler_count == 0) {
                        IntPtr error = CSWrap.CSNIDTS_setEventListener(this.Handle, out this.listener_handle);
                        if (error != IntPtr.Zero) {
                            throw DTS_ObjectMapper.createException(error);
                        }
                    }
                    this.handler_count++;
                }
            }
            // Follows the same unsubscribe scheme, so the listener outlives this event's handlers
            // while other events still have subscribers.
            remove {
                UInt32? handle = null;
                lock (this) {
                    OnPrimitiveProgressInfo before = this.__PrimitiveProgressInfo;
                    this.__PrimitiveProgressInfo -= value;
                    if (this.handler_count > 0 && !ReferenceEquals(before, this.__PrimitiveProgressInfo)) {
                        this.handler_count--;
                        if (this.handler_count == 0) {
                            handle = this.listener_handle;
                            this.listener_handle = 0;
                        }
                    }
                }

                // Runs only when this removal took the shared count to zero.
                if (handle != null && handle.Value != 0) {
                    IntPtr error = CSWrap.CSNIDTS_releaseEventListener(this.Handle, handle.Value);
                    if (error != IntPtr.Zero) {
                        throw DTS_ObjectMapper.createException(error);
                    }
                }
            }
        } /* public event OnPrimitiveProgressInfo PrimitiveProgressInfo */

        /// <summary>
        /// Backing delegate for PrimitiveRepetitionStopped.
        /// </summary>
        internal event OnPrimitiveRepetitionStopped __PrimitiveRepetitionStopped;


        /// <summary>
        /// Like the cancellation raises, this one carries only the primitive and the link.
        /// </summary>
        internal bool _onPrimitiveRepetitionStopped(MCDDiagComPrimitive primitive, MCDLogicalLink link) {
            lock (this) {
                if (this.__PrimitiveRepetitionStopped != null) {
                    this.__PrimitiveRepetitionStopped(this, new PrimitiveRepetitionStoppedArgs(primitive, link));
                    return true;
                }
                else {
                    return false;
                }
            }
        }

        /// <summary>event listener for the OnPrimitiveRepetitionStopped event.</summary>
        public event OnPrimitiveRepetitionStopped PrimitiveRepetitionStopped {
            // The count is incremented after a successful registration or after the registration
            // step is skipped because the count was already non-zero.
            add {
                lock (this) {
                    this.__PrimitiveRepetitionStopped += value;
                    if (this.handler_count == 0) {
                        IntPtr error = CSWrap.CSNIDTS_setEventListener(this.Handle, out this.listener_handle);
                        if (error != IntPtr.Zero) {
                            throw DTS_ObjectMapper.createException(error);
                        }
                    }
                    this.handler_count++;
                }
            }
            // The previous delegate is compared by reference to decide whether the counter
            // changes.
            remove {
                UInt32? handle = null;
                lock (this) {
                    OnPrimitiveRepetitionStopped before = this.__PrimitiveRepetitionStopped;
                    this.__PrimitiveRepetitionStopped -= value;
                    if (this.handler_count > 0 && !ReferenceEquals(before, this.__PrimitiveRepetitionStopped)) {
                        this.handler_count--;
                        if (this.handler_count == 0) {
                            handle = this.listener_handle;
                            this.listener_handle = 0;
                        }
                    }
                }

                // The native release is attempted only with a non-zero handle taken out under the
                // lock.
                if (handle != null && handle.Value != 0) {
                    IntPtr error = CSWrap.CSNIDTS_releaseEventListener(this.Handle, handle.Value);
                    if (error != IntPtr.Zero) {
                        throw DTS_ObjectMapper.createException(error);
                    }
                }
            }
        } /* public event OnPrimitiveRepetitionStopped PrimitiveRepetitionStopped */

        /// <summary>
        /// Backing delegate for PrimitiveTerminated.
        /// </summary>
        internal event OnPrimitiveTerminated __PrimitiveTerminated;


        /// <summary>
        /// Delivers the final result state inside PrimitiveTerminatedArgs while the instance lock
        /// is held.
        /// </summary>
        internal bool _onPrimitiveTerminated(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate) {
            lock (this) {
                if (this.__PrimitiveTerminated != null) {
                    this.__PrimitiveTerminated(this, new PrimitiveTerminatedArgs(primitive, link, resultstate));
                    return true;
                }
                else {
                    return false;
                }
            }
        }

        /// <summary>event listener for the OnPrimitiveTerminated event.</summary>
        public event OnPrimitiveTerminated PrimitiveTerminated {
            // As with every event here, the first subscription registers the native listener and
            // later ones only add to the shared count.
            add {
                lock (this) {
                    this.__PrimitiveTerminated += value;
                    if (this.handler_count == 0) {
                        IntPtr error = CSWrap.CSNIDTS_setEventListener(this.Handle, out this.listener_handle);
                        if (error != IntPtr.Zero) {
                            throw DTS_ObjectMapper.createException(error);
                        }
                    }
                    this.handler_count++;
                }
            }
            // The last removal across all ten events clears listener_handle, so Dispose then finds
            // nothing to release.
            remove {
                UInt32? handle = null;
                lock (this) {
                    OnPrimitiveTerminated before = this.__PrimitiveTerminated;
                    this.__PrimitiveTerminated -= value;
                    if (this.handler_count > 0 && !ReferenceEquals(before, this.__PrimitiveTerminated)) {
                        this.handler_count--;
                        if (this.handler_count == 0) {
                            handle = this.listener_handle;
                            this.listener_handle = 0;
                        }
                    }
                }

                // The listener is released here rather than in Dispose when all handlers are
                // removed before disposal.
                if (handle != null && handle.Value != 0) {
                    IntPtr error = CSWrap.CSNIDTS_releaseEventListener(this.Handle, handle.Value);
                    if (error != IntPtr.Zero) {
                        throw DTS_ObjectMapper.createException(error);
                    }
                }
            }
        } /* public event OnPrimitiveTerminated PrimitiveTerminated */

        #endregion

    } /* internal class DtsVariantIdentificationImpl : DtsVariantIdentification */

} /* namespace Calrito.Dts */

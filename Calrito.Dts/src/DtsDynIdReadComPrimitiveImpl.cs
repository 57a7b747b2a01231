/*
 * Wraps a native diagnostic communication primitive, addressed by an IntPtr handle, behind the
 * managed interfaces it implements. Nearly every member forwards Handle to a matching CSWrap
 * function. A nonzero IntPtr result is turned into an exception by
 * DTS_ObjectMapper.createException and thrown. Object results come back as an ObjectInfo_Struct
 * holding a handle and a type, which DTS_ObjectMapper.createObject turns into a managed wrapper.
 * All ten events share a single native listener, counted through handler_count and
 * listener_handle. The listener is obtained when the first handler is added, released when the
 * last one is removed, and released again by Dispose if handlers are still attached.
 */
using System;

namespace Calrito.Dts
{
    /// <summary>
    /// Members are grouped in regions named after the interfaces they serve. Every call follows one
    /// contract: IntPtr.Zero means success, and any other value is an error object that is
    /// converted and thrown, so no call reports failure through its return value.
    /// </summary>
    class DtsDynIdReadComPrimitiveImpl: MappedObject , DtsDynIdReadComPrimitive
              
    {        
        /// <summary>
        /// Number of handlers whose subscription ran to the end, summed over all ten events rather
        /// than kept per event. The shared native listener exists exactly while this count is above
        /// zero.
        /// </summary>
        private uint handler_count = 0;
        /// <summary>
        /// Identifier of the shared native listener, filled by CSNIDTS_setEventListener when
        /// handler_count goes from 0 to 1. Zero means no listener is held, and both the remove
        /// accessors and Dispose skip the release call in that case.
        /// </summary>
        private UInt32 listener_handle = 0;

        #region Constructor & Destructor
        /// <summary>
        /// Takes the native handle without checking it. It records this instance against that
        /// handle in DTS_ObjectMapper, and Dispose later removes the entry through
        /// unregisterObject.
        /// </summary>
        public DtsDynIdReadComPrimitiveImpl(IntPtr handle)
        {
            Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        /// <summary>
        /// Does the cleanup first and only then suppresses finalization, so the finalizer does not
        /// run Dispose(false) again after a completed Dispose.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing flag is not consulted, so the finalizer path does the same work. Zeroing
        /// Handle at the end makes every later call a no-op, because the guard below then fails.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Handle != IntPtr.Zero)
            {
                // A listener is still held here only if some handlers were never removed. It is
                // released here so the native side stops holding a listener for a handle that is
                // about to be dropped.
                if (listener_handle != 0)
                {
                    // Unlike the event remove accessors, this path does not throw on failure. Any
                    // returned error object is freed through CSNIDTS_releaseObject instead, so
                    // neither Dispose nor the finalizer can raise an exception from here.
                    IntPtr _retVal = CSWrap.CSNIDTS_releaseEventListener(Handle, listener_handle);
                    if (_retVal != IntPtr.Zero)
                    {
                        CSWrap.CSNIDTS_releaseObject(_retVal);
                    }
                    // Cleared even when the release failed, so a second Dispose will not try to
                    // release the same listener again.
                    listener_handle = 0;
                }
                // Unregistration must run while Handle still holds the real value, because the
                // mapper entry was registered under that handle in the constructor.
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Runs only when Dispose was never called. It reaches the same cleanup through
        /// Dispose(false).
        /// </summary>
        ~DtsDynIdReadComPrimitiveImpl()
        {
            Dispose(false);
        }
        #endregion
        

        /// <summary>
        /// Backing store for Handle. IntPtr.Zero means the instance has been disposed or was never
        /// given a native object.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        /// <summary>
        /// The setter is public, and Dispose writes IntPtr.Zero through it. Whatever value is here
        /// is what every native call below receives.
        /// </summary>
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
        
        #region MCDDynIdReadComPrimitive Members

        
        /// <summary>
        /// The getter reads a handle and a type pair from native code and builds the wrapper
        /// through createObject. Because of the `as DtsValue` cast, a wrapper of any other type
        /// comes back as null instead of raising a cast exception.
        /// </summary>
        public MCDValue DynId
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value = new ObjectInfo_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDynIdReadComPrimitive_getDynId(Handle, out value);
                if(retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                
                return (DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsValue);
            }
            set
            {
                GC.KeepAlive(this);
                // Passes the native handle of the new value. A value that is not a MappedObject
                // reaches getHandle as null because of the `as` cast.
                IntPtr retVal = CSWrap.CSNIDTS_DtsDynIdReadComPrimitive_setDynId(Handle, DTS_ObjectMapper.getHandle(value as MappedObject));
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }                
            }
        }
        
        /// <summary>
        /// The getter receives a native String_Struct, and makeString turns it into the managed
        /// string that is returned. The setter passes the managed string straight to the native
        /// call.
        /// </summary>
        public string DefinitionMode
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct value = new String_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDynIdReadComPrimitive_getDefinitionMode(Handle, out value);
                if(retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                
                return value.makeString();
            }
            set
            {
                GC.KeepAlive(this);
                IntPtr retVal = CSWrap.CSNIDTS_DtsDynIdReadComPrimitive_setDefinitionMode(Handle, value);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }                
            }
        }
        #endregion

        #region MCDDataPrimitive Members

        
        /// <summary>
        /// A UInt16 read and written without range checks here, so only 0 to 65535 can be
        /// expressed. Any further limit is applied by the native side.
        /// </summary>
        public UInt16 ResultBufferSize
        {
            get
            {
                GC.KeepAlive(this);
                UInt16 value = 0;
                IntPtr retVal = CSWrap.CSNIDTS_DtsDataPrimitive_getResultBufferSize(Handle, out value);
                if(retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                
                return value;
            }
            set
            {
                GC.KeepAlive(this);
                IntPtr retVal = CSWrap.CSNIDTS_DtsDataPrimitive_setResultBufferSize(Handle, value);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }                
            }
        }
        
        /// <summary>
        /// Read-only property. The native call writes the state through the out parameter, and a
        /// failed call throws before the local value is returned.
        /// </summary>
        public MCDRepetitionState RepetitionState
        {
            get
            {
                GC.KeepAlive(this);
                MCDRepetitionState value = MCDRepetitionState.REPSTATE_NOT_INITIALISED;
                IntPtr retVal = CSWrap.CSNIDTS_DtsDataPrimitive_getRepetitionState(Handle, out value);
                if(retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                
                return value;
            }
        }
        
        /// <summary>
        /// Same pattern as ResultBufferSize: a UInt16 passed through unchanged in both directions.
        /// Any unit or minimum comes from the native side, not from this code.
        /// </summary>
        public UInt16 RepetitionTime
        {
            get
            {
                GC.KeepAlive(this);
                UInt16 value = 0;
                IntPtr retVal = CSWrap.CSNIDTS_DtsDataPrimitive_getRepetitionTime(Handle, out value);
                if(retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                
                return value;
            }
            set
            {
                GC.KeepAlive(this);
                IntPtr retVal = CSWrap.CSNIDTS_DtsDataPrimitive_setRepetitionTime(Handle, value);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }                
            }
        }
        
        /// <summary>
        /// Passes only the handle. Errors such as an invalid state surface as the exception built
        /// from the native result.
        /// </summary>
        public void StartRepetition()
        {
            GC.KeepAlive(this);
            IntPtr retVal = CSWrap.CSNIDTS_DtsDataPrimitive_startRepetition(Handle);
            if (retVal != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(retVal);
            }            
        }
        
        /// <summary>
        /// The counterpart of StartRepetition and shaped the same way. Whether the native object is
        /// actually repeating is not checked here; that is left to the native side.
        /// </summary>
        public void StopRepetition()
        {
            GC.KeepAlive(this);
            IntPtr retVal = CSWrap.CSNIDTS_DtsDataPrimitive_stopRepetition(Handle);
            if (retVal != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(retVal);
            }            
        }
        
        /// <summary>
        /// Takes no arguments, so it can only apply settings already stored on the native object,
        /// such as those written through RepetitionTime.
        /// </summary>
        public void UpdateRepetitionParameters()
        {
            GC.KeepAlive(this);
            IntPtr retVal = CSWrap.CSNIDTS_DtsDataPrimitive_updateRepetitionParameters(Handle);
            if (retVal != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(retVal);
            }            
        }
        
        /// <summary>
        /// Returns nothing. Within this class, outcomes can afterwards be read through
        /// FetchResults, ResultState or the Primitive events below.
        /// </summary>
        public void ExecuteAsync()
        {
            GC.KeepAlive(this);
            IntPtr retVal = CSWrap.CSNIDTS_DtsDataPrimitive_executeAsync(Handle);
            if (retVal != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(retVal);
            }            
        }

        /// <summary>
        /// numReq is forwarded unchanged, with no sign or range check. The returned object is cast
        /// to DtsResults, so a wrapper of another type yields null.
        /// </summary>
        public MCDResults FetchResults(Int32 numReq)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct value = new ObjectInfo_Struct();
            IntPtr retVal = CSWrap.CSNIDTS_DtsDataPrimitive_fetchResults(Handle, numReq, out value);
            if(retVal != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(retVal);
            }
            
            return (DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsResults);
        }
        
        /// <summary>
        /// Builds a new wrapper from the handle and type returned on each read. Callers should not
        /// assume that two reads return the same instance.
        /// </summary>
        public MCDResultState ResultState
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value = new ObjectInfo_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDataPrimitive_getResultState(Handle, out value);
                if(retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                
                return (DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsResultState);
            }
        }
        
        /// <summary>
        /// Both arguments are passed through unchanged. cyclicTime is unsigned while numSendCycles
        /// is signed, so negative cycle counts reach the native call as they are.
        /// </summary>
        public void StartCyclicSend(UInt32 cyclicTime, Int32 numSendCycles)
        {
            GC.KeepAlive(this);
            IntPtr retVal = CSWrap.CSNIDTS_DtsDataPrimitive_startCyclicSend(Handle, cyclicTime, numSendCycles);
            if (retVal != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(retVal);
            }            
        }
        #endregion

        #region MCDDiagComPrimitive Members
        
        /// <summary>
        /// Passes only the handle. Any failure raised by the native layer is rethrown as the mapped
        /// exception.
        /// </summary>
        public void Cancel()
        {
            GC.KeepAlive(this);
            IntPtr retVal = CSWrap.CSNIDTS_DtsDiagComPrimitive_cancel(Handle);
            if (retVal != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(retVal);
            }            
        }

        /// <summary>
        /// Blocks for as long as the native executeSync call runs. The result is a DtsResult
        /// wrapper, or null if createObject builds some other type.
        /// </summary>
        public MCDResult ExecuteSync()
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct value = new ObjectInfo_Struct();
            IntPtr retVal = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSync(Handle, out value);
            if(retVal != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(retVal);
            }
            
            return (DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsResult);
        }
        
        /// <summary>
        /// Read-only. The database description object is wrapped afresh on each access and cast to
        /// DtsDbDiagComPrimitive.
        /// </summary>
        public MCDDbDiagComPrimitive DbObject
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value = new ObjectInfo_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDiagComPrimitive_getDbObject(Handle, out value);
                if(retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                
                return (DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsDbDiagComPrimitive);
            }
        }
        
        /// <summary>
        /// Each access asks the native side again and wraps the returned collection as DtsErrors.
        /// </summary>
        public MCDErrors Errors
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value = new ObjectInfo_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDiagComPrimitive_getErrors(Handle, out value);
                if(retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                
                return (DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsErrors);
            }
        }
        
        /// <summary>
        /// Returns the request wrapper built from the native handle and type. A mismatched type
        /// gives null through the `as` cast.
        /// </summary>
        public MCDRequest Request
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value = new ObjectInfo_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDiagComPrimitive_getRequest(Handle, out value);
                if(retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                
                return (DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsRequest);
            }
        }
        
        /// <summary>
        /// The parameter name string is handed over as is. An unknown or null name is judged only
        /// by the native call, which reports it through the error pointer.
        /// </summary>
        public void ResetToDefaultValue(string parameterName)
        {
            GC.KeepAlive(this);
            IntPtr retVal = CSWrap.CSNIDTS_DtsDiagComPrimitive_resetToDefaultValue(Handle, parameterName);
            if (retVal != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(retVal);
            }            
        }
        
        /// <summary>
        /// The no-argument form of ResetToDefaultValue. It covers whatever the native side applies
        /// it to, with no filtering here.
        /// </summary>
        public void ResetToDefaultValues()
        {
            GC.KeepAlive(this);
            IntPtr retVal = CSWrap.CSNIDTS_DtsDiagComPrimitive_resetToDefaultValues(Handle);
            if (retVal != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(retVal);
            }            
        }
                
        /// <summary>
        /// Same flow as ExecuteSync, but it calls a different native entry point and expects a
        /// DtsResultState wrapper.
        /// </summary>
        public MCDResultState ExecuteSyncWithResultState()
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct value = new ObjectInfo_Struct();
            IntPtr retVal = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSyncWithResultState(Handle, out value);
            if(retVal != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(retVal);
            }
            
            return (DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsResultState);
        }
        
        /// <summary>
        /// A third synchronous variant. It returns a DtsResults collection wrapper, built the same
        /// way as in FetchResults.
        /// </summary>
        public MCDResults ExecuteSyncWithResults()
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct value = new ObjectInfo_Struct();
            IntPtr retVal = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSyncWithResults(Handle, out value);
            if(retVal != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(retVal);
            }
            
            return (DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsResults);
        }
          
        /// <summary>
        /// The parent is cast to the general DtsObject type, so any mapped wrapper type is accepted
        /// here.
        /// </summary>
        public MCDObject Parent
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value = new ObjectInfo_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDiagComPrimitive_getParent(Handle, out value);
                if(retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                
                return (DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsObject);
            }
        }

        /// <summary>
        /// The value comes straight from native code. Nothing in this class caches it or checks its
        /// uniqueness.
        /// </summary>
        public UInt32 UniqueRuntimeID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 value = 0;
                IntPtr retVal = CSWrap.CSNIDTS_DtsDiagComPrimitive_getUniqueRuntimeID(Handle, out value);
                if(retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                
                return value;
            }
        }

        /// <summary>
        /// The enum value the local starts with is replaced by the native call's out parameter when
        /// the call succeeds. When the call fails, the method throws before the local is returned.
        /// </summary>
        public MCDDiagComPrimitiveState State
        {
            get
            {
                GC.KeepAlive(this);
                MCDDiagComPrimitiveState value = MCDDiagComPrimitiveState.DCPS_INITIALISED;
                IntPtr retVal = CSWrap.CSNIDTS_DtsDiagComPrimitive_getState(Handle, out value);
                if(retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                
                return value;
            }
        }

        /// <summary>
        /// Converted from the native String_Struct on every access, like the DefinitionMode getter.
        /// </summary>
        public string InternalShortName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct value = new String_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDiagComPrimitive_getInternalShortName(Handle, out value);
                if(retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                
                return value.makeString();
            }
        }
        #endregion

                
        #region MCDObject Members

        /// <summary>
        /// Read from the native object rather than fixed by this class, even though the class
        /// itself is specific.
        /// </summary>
        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType value = MCDObjectType.OTypeLogicalLink;
                IntPtr retVal = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out value);
                if(retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                
                return value;
            }
        }


        /// <summary>
        /// Declared as uint and read into a UInt32; these are the same type in C#.
        /// </summary>
        public uint ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 value = 0;
                IntPtr retVal = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out value);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }

                return value;
            }
        }

        #endregion
        #region Events
              
          
        /// <summary>
        /// The delegate list that _onPrimitiveBufferOverflow invokes. It changes only through the
        /// public event's add and remove accessors below.
        /// </summary>
        internal event OnPrimitiveBufferOverflow __PrimitiveBufferOverflow;
        /// <summary>
        /// Invokes the handlers under lock(this) with this instance as the sender, and returns
        /// whether any handler was attached. Holding the lock means that handlers added or removed
        /// from another thread wait until dispatch finishes. Because the lock is re-entrant, a
        /// handler can still subscribe or unsubscribe on the same thread.
        /// </summary>
        internal bool _onPrimitiveBufferOverflow(MCDDiagComPrimitive primitive, MCDLogicalLink link)
        {
            lock(this)
            {
                if (__PrimitiveBufferOverflow != null)
                {
                    __PrimitiveBufferOverflow(this, new PrimitiveBufferOverflowArgs(primitive, link));
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Adding a handler to any of the ten events ties it to the one shared native listener.
        /// Example: adding a handler here moves handler_count from 0 to 1 and obtains
        /// listener_handle. Then adding one to PrimitiveError moves it to 2 without a new native
        /// call.
        /// </summary>
        public event OnPrimitiveBufferOverflow PrimitiveBufferOverflow
        {
            add
            {
                // The same lock guards the delegate fields, handler_count and listener_handle.
                // This way, two first subscriptions racing on different events cannot both request
                // a listener.
                lock (this)
                {
                    __PrimitiveBufferOverflow += value;
                    // Only the subscription that finds the count at zero asks native code for a
                    // listener. Every later one, on any event, reuses listener_handle.
                    if (handler_count == 0)
                    {
                        IntPtr retVal = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (retVal != IntPtr.Zero)
                        {
                            throw DTS_ObjectMapper.createException(retVal);
                        }
                    }
                    // Incremented last, so when setEventListener throws, the count keeps its old
                    // value.
                    handler_count++;
                }
            }
            // Works out inside the lock whether a native release is due, but makes that native
            // call after leaving the lock.
            remove
            {
                UInt32? release_handle_id = null;
                lock (this)
                {
                    // Taking a snapshot before `-=` lets the code tell a real removal from a
                    // no-op. Removing a handler that was never added, or null, leaves the delegate
                    // reference unchanged.
                    OnPrimitiveBufferOverflow before = __PrimitiveBufferOverflow;
                    __PrimitiveBufferOverflow -= value;
                    // Example: with count 2, removing handler A gives 1. Removing A a second time
                    // leaves the delegate unchanged, so the count stays at 1. The count > 0 test
                    // keeps the unsigned counter from wrapping below zero.
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveBufferOverflow))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            // The identifier is moved out, and the field is zeroed while still
                            // under the lock. This way a concurrent add sees count 0 and requests
                            // a fresh listener instead of reusing one being released.
                            release_handle_id = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                // Null means no release is due. A zero identifier means no listener was ever
                // stored.
                if (release_handle_id != null && release_handle_id.Value != 0)
                {
                    // A failed release throws to the caller of `-=`, after the handler has already
                    // been removed and the count updated.
                    IntPtr retVal = CSWrap.CSNIDTS_releaseEventListener(Handle, release_handle_id.Value);
                    if (retVal != IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(retVal);
                    }
                }
            }            
        }
        
        /// <summary>
        /// Backing delegate for the cancellation-during-execution notification. It is dispatched by
        /// the internal method below.
        /// </summary>
        internal event OnPrimitiveCanceledDuringExecution __PrimitiveCanceledDuringExecution;
        /// <summary>
        /// Raises PrimitiveCanceledDuringExecutionArgs built from the given primitive and link. It
        /// returns false, without creating args, when no handler is attached.
        /// </summary>
        internal bool _onPrimitiveCanceledDuringExecution(MCDDiagComPrimitive primitive, MCDLogicalLink link)
        {
            lock(this)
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
        /// Shares handler_count and listener_handle with every other event. Subscribing here after
        /// another event already has handlers does not call setEventListener.
        /// </summary>
        public event OnPrimitiveCanceledDuringExecution PrimitiveCanceledDuringExecution
        {
            add
            {
                lock (this)
                {
                    __PrimitiveCanceledDuringExecution += value;
                    if (handler_count == 0)
                    {
                        // Reached only for the first handler across all events. listener_handle is
                        // written through the out argument before the result is checked.
                        IntPtr retVal = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (retVal != IntPtr.Zero)
                        {
                            throw DTS_ObjectMapper.createException(retVal);
                        }
                    }
                    handler_count++;
                }
            }
            remove
            {
                // Same removal logic as PrimitiveBufferOverflow. The last handler removed from any
                // event releases the listener, not just the last one removed from this event.
                UInt32? release_handle_id = null;
                lock (this)
                {
                    OnPrimitiveCanceledDuringExecution before = __PrimitiveCanceledDuringExecution;
                    __PrimitiveCanceledDuringExecution -= value;
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveCanceledDuringExecution))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            release_handle_id = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                // Runs outside the lock. Only a nonzero identifier taken from listener_handle is
                // released.
                if (release_handle_id != null && release_handle_id.Value != 0)
                {
                    IntPtr retVal = CSWrap.CSNIDTS_releaseEventListener(Handle, release_handle_id.Value);
                    if (retVal != IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(retVal);
                    }
                }
            }            
        }
        
        /// <summary>
        /// Backing delegate for handlers told that the primitive was removed from a queue. Like the
        /// other backing fields, it is internal rather than public.
        /// </summary>
        internal event OnPrimitiveCanceledFromQueue __PrimitiveCanceledFromQueue;
        /// <summary>
        /// Dispatch happens under the instance lock. The boolean result tells the caller whether
        /// anyone was listening.
        /// </summary>
        internal bool _onPrimitiveCanceledFromQueue(MCDDiagComPrimitive primitive, MCDLogicalLink link)
        {
            lock(this)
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
        /// Subscription and unsubscription behave exactly like the other nine events, using the
        /// shared counter.
        /// </summary>
        public event OnPrimitiveCanceledFromQueue PrimitiveCanceledFromQueue
        {
            add
            {
                lock (this)
                {
                    __PrimitiveCanceledFromQueue += value;
                    if (handler_count == 0)
                    {
                        // The native listener is requested with this instance's Handle, so it is
                        // bound to this primitive only.
                        IntPtr retVal = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (retVal != IntPtr.Zero)
                        {
                            throw DTS_ObjectMapper.createException(retVal);
                        }
                    }
                    handler_count++;
                }
            }
            remove
            {
                UInt32? release_handle_id = null;
                lock (this)
                {
                    OnPrimitiveCanceledFromQueue before = __PrimitiveCanceledFromQueue;
                    __PrimitiveCanceledFromQueue -= value;
                    // A handler of the matching delegate type that was never added here leaves the
                    // count untouched, even if handlers are attached to other events.
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveCanceledFromQueue))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            release_handle_id = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (release_handle_id != null && release_handle_id.Value != 0)
                {
                    IntPtr retVal = CSWrap.CSNIDTS_releaseEventListener(Handle, release_handle_id.Value);
                    if (retVal != IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(retVal);
                    }
                }
            }            
        }
        
        /// <summary>
        /// Backing delegate for error notifications. Unlike the cancellation events, these also
        /// carry an MCDError.
        /// </summary>
        internal event OnPrimitiveError __PrimitiveError;
        /// <summary>
        /// Packs the primitive, the link and the error into PrimitiveErrorArgs before invoking. The
        /// error object is passed on as received.
        /// </summary>
        internal bool _onPrimitiveError(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDError error)
        {
            lock(this)
            {
                if (__PrimitiveError != null)
                {
                    __PrimitiveError(this, new PrimitiveErrorArgs(primitive, link, error));
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Example: if PrimitiveError holds the only handler (count 1), removing it drops the count
        /// to 0 and releases the listener, silencing every event of this instance.
        /// </summary>
        public event OnPrimitiveError PrimitiveError
        {
            add
            {
                lock (this)
                {
                    __PrimitiveError += value;
                    if (handler_count == 0)
                    {
                        // Failure here throws out of the add accessor. The handler has already
                        // been combined into __PrimitiveError at that point.
                        IntPtr retVal = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (retVal != IntPtr.Zero)
                        {
                            throw DTS_ObjectMapper.createException(retVal);
                        }
                    }
                    handler_count++;
                }
            }
            remove
            {
                UInt32? release_handle_id = null;
                lock (this)
                {
                    OnPrimitiveError before = __PrimitiveError;
                    __PrimitiveError -= value;
                    // The ReferenceEquals test detects real removal regardless of which delegate
                    // type the event uses.
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveError))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            release_handle_id = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (release_handle_id != null && release_handle_id.Value != 0)
                {
                    IntPtr retVal = CSWrap.CSNIDTS_releaseEventListener(Handle, release_handle_id.Value);
                    if (retVal != IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(retVal);
                    }
                }
            }            
        }
        
        /// <summary>
        /// Backing delegate for intermediate-result notifications, which carry an MCDResultState.
        /// </summary>
        internal event OnPrimitiveHasIntermediateResult __PrimitiveHasIntermediateResult;
        /// <summary>
        /// The result state is wrapped in PrimitiveHasIntermediateResultArgs together with the
        /// primitive and link, and sent with this instance as the sender.
        /// </summary>
        internal bool _onPrimitiveHasIntermediateResult(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate)
        {
            lock(this)
            {
                if (__PrimitiveHasIntermediateResult != null)
                {
                    __PrimitiveHasIntermediateResult(this, new PrimitiveHasIntermediateResultArgs(primitive, link, resultstate));
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Every handler attached here counts once toward handler_count, so two handlers on this
        /// event hold the listener until both are removed.
        /// </summary>
        public event OnPrimitiveHasIntermediateResult PrimitiveHasIntermediateResult
        {
            add
            {
                lock (this)
                {
                    __PrimitiveHasIntermediateResult += value;
                    if (handler_count == 0)
                    {
                        // As in the other add accessors, only a transition from zero triggers this
                        // native call.
                        IntPtr retVal = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (retVal != IntPtr.Zero)
                        {
                            throw DTS_ObjectMapper.createException(retVal);
                        }
                    }
                    handler_count++;
                }
            }
            remove
            {
                UInt32? release_handle_id = null;
                lock (this)
                {
                    OnPrimitiveHasIntermediateResult before = __PrimitiveHasIntermediateResult;
                    __PrimitiveHasIntermediateResult -= value;
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveHasIntermediateResult))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            release_handle_id = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                // The release uses the identifier captured under the lock, not the field, which
                // was already zeroed.
                if (release_handle_id != null && release_handle_id.Value != 0)
                {
                    IntPtr retVal = CSWrap.CSNIDTS_releaseEventListener(Handle, release_handle_id.Value);
                    if (retVal != IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(retVal);
                    }
                }
            }            
        }
        
        /// <summary>
        /// Backing delegate for final-result notifications. Its payload has the same shape as the
        /// intermediate-result event.
        /// </summary>
        internal event OnPrimitiveHasResult __PrimitiveHasResult;
        /// <summary>
        /// Builds PrimitiveHasResultArgs from the primitive, the link and the result state, and
        /// reports whether any handler received it.
        /// </summary>
        internal bool _onPrimitiveHasResult(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate)
        {
            lock(this)
            {
                if (__PrimitiveHasResult != null)
                {
                    __PrimitiveHasResult(this, new PrimitiveHasResultArgs(primitive, link, resultstate));
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Uses the shared subscription counting. Multicast handlers on this event each add one to
        /// handler_count.
        /// </summary>
        public event OnPrimitiveHasResult PrimitiveHasResult
        {
            add
            {
                lock (this)
                {
                    __PrimitiveHasResult += value;
                    if (handler_count == 0)
                    {
                        IntPtr retVal = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (retVal != IntPtr.Zero)
                        {
                            throw DTS_ObjectMapper.createException(retVal);
                        }
                    }
                    handler_count++;
                }
            }
            remove
            {
                UInt32? release_handle_id = null;
                lock (this)
                {
                    OnPrimitiveHasResult before = __PrimitiveHasResult;
                    __PrimitiveHasResult -= value;
                    // Example: with handlers on this event and on PrimitiveProgressInfo (count 2),
                    // removing this one leaves count 1, and the listener stays active for the
                    // progress handler.
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveHasResult))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            release_handle_id = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (release_handle_id != null && release_handle_id.Value != 0)
                {
                    IntPtr retVal = CSWrap.CSNIDTS_releaseEventListener(Handle, release_handle_id.Value);
                    if (retVal != IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(retVal);
                    }
                }
            }            
        }
        
        /// <summary>
        /// Backing delegate for job-information messages, which carry a string.
        /// </summary>
        internal event OnPrimitiveJobInfo __PrimitiveJobInfo;
        /// <summary>
        /// The info string is forwarded unchanged inside PrimitiveJobInfoArgs. No check for null or
        /// empty is done here.
        /// </summary>
        internal bool _onPrimitiveJobInfo(MCDDiagComPrimitive primitive, MCDLogicalLink link, string info)
        {
            lock(this)
            {
                if (__PrimitiveJobInfo != null)
                {
                    __PrimitiveJobInfo(this, new PrimitiveJobInfoArgs(primitive, link, info));
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same listener-sharing add and remove pattern as the events above.
        /// </summary>
        public event OnPrimitiveJobInfo PrimitiveJobInfo
        {
            add
            {
                lock (this)
                {
                    __PrimitiveJobInfo += value;
                    if (handler_count == 0)
                    {
                        IntPtr retVal = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (retVal != IntPtr.Zero)
                        {
                            throw DTS_ObjectMapper.createException(retVal);
                        }
                    }
                    handler_count++;
                }
            }
            remove
            {
                UInt32? release_handle_id = null;
                lock (this)
                {
                    OnPrimitiveJobInfo before = __PrimitiveJobInfo;
                    __PrimitiveJobInfo -= value;
                    // Removing null or an unknown handler leaves handler_count unchanged, so the
                    // listener is not released early.
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveJobInfo))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            release_handle_id = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (release_handle_id != null && release_handle_id.Value != 0)
                {
                    IntPtr retVal = CSWrap.CSNIDTS_releaseEventListener(Handle, release_handle_id.Value);
                    if (retVal != IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(retVal);
                    }
                }
            }            
        }
        
        /// <summary>
        /// Backing delegate for progress notifications, which carry a byte value.
        /// </summary>
        internal event OnPrimitiveProgressInfo __PrimitiveProgressInfo;
        /// <summary>
        /// The progress byte, 0 to 255 by type, is passed along without scaling or range checks.
        /// </summary>
        internal bool _onPrimitiveProgressInfo(MCDDiagComPrimitive primitive, MCDLogicalLink link, byte progress)
        {
            lock(this)
            {
                if (__PrimitiveProgressInfo != null)
                {
                    __PrimitiveProgressInfo(this, new PrimitiveProgressInfoArgs(primitive, link, progress));
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Shares the listener with the other events. The first handler on any event enables
        /// delivery for all of them.
        /// </summary>
        public event OnPrimitiveProgressInfo PrimitiveProgressInfo
        {
            add
            {
                lock (this)
                {
                    __PrimitiveProgressInfo += value;
                    if (handler_count == 0)
                    {
                        IntPtr retVal = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (retVal != IntPtr.Zero)
                        {
                            throw DTS_ObjectMapper.createException(retVal);
                        }
                    }
                    handler_count++;
                }
            }
            remove
            {
                UInt32? release_handle_id = null;
                lock (this)
                {
                    OnPrimitiveProgressInfo before = __PrimitiveProgressInfo;
                    __PrimitiveProgressInfo -= value;
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveProgressInfo))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            release_handle_id = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (release_handle_id != null && release_handle_id.Value != 0)
                {
                    // Released outside the lock. Any error is thrown after the state under the
                    // lock has already been updated.
                    IntPtr retVal = CSWrap.CSNIDTS_releaseEventListener(Handle, release_handle_id.Value);
                    if (retVal != IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(retVal);
                    }
                }
            }            
        }
        
        /// <summary>
        /// Backing delegate for the notification that repetition has stopped. It carries only the
        /// primitive and the link.
        /// </summary>
        internal event OnPrimitiveRepetitionStopped __PrimitiveRepetitionStopped;
        /// <summary>
        /// Dispatches PrimitiveRepetitionStoppedArgs under the instance lock and returns whether
        /// handlers were present.
        /// </summary>
        internal bool _onPrimitiveRepetitionStopped(MCDDiagComPrimitive primitive, MCDLogicalLink link)
        {
            lock(this)
            {
                if (__PrimitiveRepetitionStopped != null)
                {
                    __PrimitiveRepetitionStopped(this, new PrimitiveRepetitionStoppedArgs(primitive, link));
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same subscription bookkeeping as the other events, tied to handler_count.
        /// </summary>
        public event OnPrimitiveRepetitionStopped PrimitiveRepetitionStopped
        {
            add
            {
                lock (this)
                {
                    __PrimitiveRepetitionStopped += value;
                    if (handler_count == 0)
                    {
                        IntPtr retVal = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (retVal != IntPtr.Zero)
                        {
                            throw DTS_ObjectMapper.createException(retVal);
                        }
                    }
                    handler_count++;
                }
            }
            remove
            {
                UInt32? release_handle_id = null;
                lock (this)
                {
                    OnPrimitiveRepetitionStopped before = __PrimitiveRepetitionStopped;
                    __PrimitiveRepetitionStopped -= value;
                    // Both conditions must hold before the count is decremented: the counter is
                    // positive, and the delegate actually changed.
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveRepetitionStopped))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            release_handle_id = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (release_handle_id != null && release_handle_id.Value != 0)
                {
                    IntPtr retVal = CSWrap.CSNIDTS_releaseEventListener(Handle, release_handle_id.Value);
                    if (retVal != IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(retVal);
                    }
                }
            }            
        }
        
        /// <summary>
        /// Backing delegate for termination notifications, which carry a result state like the
        /// result events.
        /// </summary>
        internal event OnPrimitiveTerminated __PrimitiveTerminated;
        /// <summary>
        /// Builds PrimitiveTerminatedArgs from the primitive, link and result state. It returns
        /// false when no handler is attached.
        /// </summary>
        internal bool _onPrimitiveTerminated(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate)
        {
            lock(this)
            {
                if (__PrimitiveTerminated != null)
                {
                    __PrimitiveTerminated(this, new PrimitiveTerminatedArgs(primitive, link, resultstate));
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// The last event sharing the counter. Removing its final handler releases the listener
        /// only if no other event still holds handlers.
        /// </summary>
        public event OnPrimitiveTerminated PrimitiveTerminated
        {
            add
            {
                lock (this)
                {
                    __PrimitiveTerminated += value;
                    if (handler_count == 0)
                    {
                        IntPtr retVal = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (retVal != IntPtr.Zero)
                        {
                            throw DTS_ObjectMapper.createException(retVal);
                        }
                    }
                    handler_count++;
                }
            }
            remove
            {
                UInt32? release_handle_id = null;
                lock (this)
                {
                    OnPrimitiveTerminated before = __PrimitiveTerminated;
                    __PrimitiveTerminated -= value;
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveTerminated))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            // Capturing the identifier and zeroing the field in one locked step
                            // means only one remover ever releases a given listener.
                            release_handle_id = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (release_handle_id != null && release_handle_id.Value != 0)
                {
                    IntPtr retVal = CSWrap.CSNIDTS_releaseEventListener(Handle, release_handle_id.Value);
                    if (retVal != IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(retVal);
                    }
                }
            }            
        }
        #endregion
    }
}

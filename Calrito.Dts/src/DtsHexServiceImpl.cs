using System;

namespace Calrito.Dts
{
    /// <summary>
    /// Hex service
    /// </summary>
    /// <remarks>
    /// <para>
    ///The interface provides the description for hexadecimal request messages. The service primitive
    ///can be used for the access to transparent and proprietary protocols (RefPdu), as well as for mocking
    ///diagnostic services. In database mode, the query supplies the following supplementary
    ///information.
    ///</para>
    ///	<para>
    ///	It is the service parameter ("Parameter" object) that defines the length of the response.
    ///For read services (REQUEST_TYPE = “READ”) the result is evaluated according to the rules 
    ///defined for the type of service parameter. The ("OutputParameter" object) can also be used 
    ///independently of the service primitive.
    ///</para>
    ///
    ///<para>But the result can also be evaluated, independently of the primitive, by means of a
    ///COUTPUTPARAM object. The same output parameter can be selected from numerous
    ///diagnostic services for evaluation if they are of an identical type.
    ///</para>
    /// </remarks>
    internal class DtsHexServiceImpl : MappedObject, DtsHexService
    {
        /// <summary>
        /// Wraps a native object that already exists; the constructor only stores its handle. It
        /// then registers this instance with DTS_ObjectMapper under that handle, and Dispose undoes
        /// this with unregisterObject on the same value, so the two calls must stay paired.
        /// </summary>
        public DtsHexServiceImpl(IntPtr handle)
        {
            this.Handle = handle;
            DTS_ObjectMapper.registerObject(this.Handle, this);
        }

        /// <summary>
        /// Runs the shared teardown and then tells the garbage collector to skip the finalizer.
        /// After teardown the handle is already zero, so a second pass would do nothing.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing flag is never read, so the explicit path and the finalizer path do the
        /// same work: release the native event listener, then unregister. Handle is zeroed at the
        /// end, so the outer check turns any later call into a no-op. For example, calling Dispose
        /// twice makes the native calls only once.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Handle != IntPtr.Zero)
            {
                // listener_handle is non-zero only while the first event add has registered a
                // listener and the last matching remove has not yet released it. This branch
                // releases a listener that subscribers left in place.
                if (listener_handle != 0)
                {
                    // Unlike the event remove accessors, this path does not turn a failure into an
                    // exception. A non-zero error object is released with CSNIDTS_releaseObject,
                    // so disposal, including from the finalizer thread, does not throw here.
                    IntPtr hRes = CSWrap.CSNIDTS_releaseEventListener(this.Handle, listener_handle);
                    if (hRes != IntPtr.Zero)
                    {
                        CSWrap.CSNIDTS_releaseObject(hRes);
                    }

                    // Zeroed so the same listener id is not released a second time through this
                    // object.
                    listener_handle = 0;
                }

                // Unregistering has to happen before Handle is cleared, because unregisterObject
                // needs the old handle value to find the entry.
                DTS_ObjectMapper.unregisterObject(this.Handle);
                this.Handle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Fallback for instances that are never disposed explicitly. It runs the same native
        /// release and unregister steps through Dispose(false).
        /// </summary>
        ~DtsHexServiceImpl()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Backed by m_dtsHandle. Every native call in this class passes this value, and zero marks
        /// a wrapper that has been disposed. The setter writes the field directly and does not
        /// touch DTS_ObjectMapper registration.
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

        /// <summary>
        /// Service ID 
        /// </summary>
        public UInt32 ServiceID
        {
            // Native calls report failure by returning a non-zero error handle. Zero means
            // success, and only then is the out value returned. Any non-zero handle is turned into
            // an exception by DTS_ObjectMapper.createException and thrown, so a caller never
            // receives a value from a failed call. Every accessor and method below follows this
            // convention.
            get
            {
                GC.KeepAlive(this);

                uint ret; 

                IntPtr hRes = CSWrap.CSNIDTS_DtsHexService_getServiceID(this.Handle, out ret);
                if (hRes != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(hRes);
                }
                return ret;
            }
            set
            {
                // No range check happens here. The 32-bit value goes to the native hex-service
                // setter unchanged, and a native rejection comes back as a thrown exception.
                GC.KeepAlive(this);

                IntPtr hRes = CSWrap.CSNIDTS_DtsHexService_setServiceID(this.Handle, value);
                if (hRes != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(hRes);
                }
            }
        }

        /// <summary>
        /// ResultBufferSize 
        /// </summary>
        public UInt16 ResultBufferSize
        {
            // The same handle is passed to several groups of native functions: hex-service,
            // data-primitive, diag-com-primitive and object functions. This getter uses the
            // data-primitive group.
            get
            {
                GC.KeepAlive(this);

                ushort ret;

                IntPtr hRes = CSWrap.CSNIDTS_DtsDataPrimitive_getResultBufferSize(this.Handle, out ret);
                if (hRes != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(hRes);
                }
                return ret;
            }
            set
            {
                // The ushort type limits the buffer size to 0 through 65535 before anything
                // reaches native code. Any further limits are reported only through the returned
                // error handle.
                GC.KeepAlive(this);

                IntPtr hRes = CSWrap.CSNIDTS_DtsDataPrimitive_setResultBufferSize(this.Handle, value);
                if (hRes != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(hRes);
                }
            }
        }

        /// <summary>
        /// RepetitionState 
        /// </summary>
        public MCDRepetitionState RepetitionState
        {
            get
            {
                // Read-only here, with no setter in this class. The enum value comes straight from
                // the native call on each read, so the wrapper never caches a stale state.
                GC.KeepAlive(this);

                MCDRepetitionState ret; 

                IntPtr hRes = CSWrap.CSNIDTS_DtsDataPrimitive_getRepetitionState(this.Handle, out ret);
                if (hRes != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(hRes);
                }
                return ret;
            }
        }
        /// <summary>
        /// RepetitionTime 
        /// </summary>
        public UInt16 RepetitionTime
        {
            // A ushort read back from the data-primitive layer. It is the same value the setter
            // below writes.
            get
            {
                GC.KeepAlive(this);

                ushort ret;

                IntPtr hRes = CSWrap.CSNIDTS_DtsDataPrimitive_getRepetitionTime(this.Handle, out ret);
                if (hRes != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(hRes);
                }
                return ret;
            }
            set
            {
                // The value is forwarded unchanged within the ushort range of 0 through 65535.
                // This class does not check it against RepetitionState, so whether a change takes
                // effect during a running repetition is decided natively.
                GC.KeepAlive(this);

                IntPtr hRes = CSWrap.CSNIDTS_DtsDataPrimitive_setRepetitionTime(this.Handle, value);
                if (hRes != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(hRes);
                }
            }
        }
        /// <summary>
        /// startRepetition 
        /// </summary>
        public void StartRepetition()
        {
            // Keeps no managed-side flag. Callers who need the outcome read RepetitionState again,
            // and the PrimitiveRepetitionStopped event exists for the stop side.
            GC.KeepAlive(this);

            IntPtr hRes = CSWrap.CSNIDTS_DtsDataPrimitive_startRepetition(this.Handle);
            if (hRes != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(hRes);
            }
        }
        /// <summary>
        /// stopRepetition 
        /// </summary>
        public void StopRepetition()
        {
            // Like StartRepetition, this only forwards the request and throws if native code
            // reports an error.
            GC.KeepAlive(this);

            IntPtr hRes = CSWrap.CSNIDTS_DtsDataPrimitive_stopRepetition(this.Handle);
            if (hRes != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(hRes);
            }
        }
        /// <summary>
        /// updateRepetitionParameters 
        /// </summary>
        public void UpdateRepetitionParameters()
        {
            // Takes no arguments. It acts on whatever repetition settings the native object
            // currently holds, such as a RepetitionTime written earlier.
            GC.KeepAlive(this);

            IntPtr hRes = CSWrap.CSNIDTS_DtsDataPrimitive_updateRepetitionParameters(this.Handle);
            if (hRes != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(hRes);
            }
        }
        /// <summary>
        /// executeAsynchronously 
        /// </summary>
        public void ExecuteAsync()
        {
            // Returns nothing. After starting, outcomes are read through other members such as
            // FetchResults and ResultState, or through the result events further down.
            GC.KeepAlive(this);

            IntPtr hRes = CSWrap.CSNIDTS_DtsDataPrimitive_executeAsync(this.Handle);
            if (hRes != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(hRes);
            }
        }
        /// <summary>
        /// fetchResults 
        /// </summary>
        public MCDResults FetchResults(Int32 numReq)
        {
            // numReq is passed to native code unchanged. On success, native code fills a handle
            // and type pair, and createObject builds a wrapper for that type. The `as DtsResults`
            // cast yields null instead of throwing if the created object is of another type, so
            // callers should handle null.
            GC.KeepAlive(this);

            ObjectInfo_Struct ret = new ObjectInfo_Struct();

            IntPtr hRes = CSWrap.CSNIDTS_DtsDataPrimitive_fetchResults(this.Handle, numReq, out ret);
            if (hRes != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(hRes);
            }
            return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsResults;
        }
        /// <summary>
        /// ResultState 
        /// </summary>
        public MCDResultState ResultState
        {
            get
            {
                GC.KeepAlive(this);

                // Filled by the native call only on success. On failure the exception is thrown
                // before m_handle or m_type is read.
                ObjectInfo_Struct ret = new ObjectInfo_Struct();

                IntPtr hRes = CSWrap.CSNIDTS_DtsDataPrimitive_getResultState(this.Handle, out ret);
                if (hRes != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(hRes);
                }
                // Built from the native handle and type like the other object-returning members.
                // The `as` cast gives null if the wrapper is not a DtsResultState.
                return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsResultState;
            }
        }
        /// <summary>
        /// startCyclicSend 
        /// </summary>
        public void StartCyclicSend(UInt32 cyclicTime, Int32 numSendCycles)
        {
            // Both arguments are forwarded without checks. For example, a negative numSendCycles
            // reaches native code as-is, and its meaning is decided there.
            GC.KeepAlive(this);

            IntPtr hRes = CSWrap.CSNIDTS_DtsDataPrimitive_startCyclicSend(this.Handle, cyclicTime, numSendCycles);
            if (hRes != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(hRes);
            }
        }
        /// <summary>
        /// cancel 
        /// </summary>
        public void Cancel()
        {
            // Uses the diag-com-primitive native group. This wrapper does not change its own
            // state, and the cancellation outcome arrives through events such as
            // PrimitiveCanceledDuringExecution or PrimitiveCanceledFromQueue when handlers are
            // attached.
            GC.KeepAlive(this);

            IntPtr hRes = CSWrap.CSNIDTS_DtsDiagComPrimitive_cancel(this.Handle);
            if (hRes != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(hRes);
            }
        }
        /// <summary>
        /// executeSynchronously 
        /// </summary>
        public MCDResult ExecuteSync()
        {
            // Blocks inside the native call and returns a single result wrapper. The wrapper is
            // cast with `as DtsResult`, so a mismatched type yields null, not an exception.
            GC.KeepAlive(this);

            ObjectInfo_Struct ret = new ObjectInfo_Struct();

            IntPtr hRes = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSync(this.Handle, out ret);
            if (hRes != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(hRes);
            }
            return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsResult;
        }
        /// <summary>
        /// The underlying DB object. 
        /// </summary>
        /// <remarks>
        /// <para>Can be a DB diag service or any other DB object that is used by the diag service when required. Eg: Protocol dependent settings.</para>
        /// </remarks>
        public MCDDbDiagComPrimitive DbObject
        {
            get
            {
                // Asks native code for the database object behind this primitive and wraps it
                // through DTS_ObjectMapper. The cast to DtsDbDiagComPrimitive yields null on a
                // type mismatch.
                GC.KeepAlive(this);

                ObjectInfo_Struct ret = new ObjectInfo_Struct();

                IntPtr hRes = CSWrap.CSNIDTS_DtsDiagComPrimitive_getDbObject(this.Handle, out ret);
                if (hRes != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(hRes);
                }
                return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbDiagComPrimitive;
            }
        }
        /// <summary>
        /// The underlying diag errors object. 
        /// </summary>
        /// <remarks>
        /// <para>We provide the collection to the user to manipulate directly. This is required because application of error set definitions is done at a higher level.</para>
        /// </remarks>
        public MCDErrors Errors
        {
            get
            {
                // Returns a wrapper over the native error collection. Each read calls into native
                // code again rather than reusing a stored instance on this side.
                GC.KeepAlive(this);

                ObjectInfo_Struct ret = new ObjectInfo_Struct();

                IntPtr hRes = CSWrap.CSNIDTS_DtsDiagComPrimitive_getErrors(this.Handle, out ret);
                if (hRes != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(hRes);
                }
                return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsErrors;
            }
        }
        /// <summary>
        /// The underlying diag request object.
        /// </summary>
        /// <remarks>
        /// <para>Primarily to support the values attribute of the diag request. 
        /// Which is used to initialise the parameters provided in the collection?</para>
        /// </remarks>
        public MCDRequest Request
        {
            get
            {
                // Wraps the native request object. Like the other object getters, it returns null
                // if the created wrapper is not a DtsRequest.
                GC.KeepAlive(this);

                ObjectInfo_Struct ret = new ObjectInfo_Struct();

                IntPtr hRes = CSWrap.CSNIDTS_DtsDiagComPrimitive_getRequest(this.Handle, out ret);
                if (hRes != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(hRes);
                }
                return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsRequest;
            }
        }
        /// <summary>
        /// Set a single primitive's parameter to it's default value.
        /// </summary>
        public void ResetToDefaultValue(String parameterName)
        {
            // parameterName is passed to native code without checks. Whatever the native call
            // reports about the name comes back as a thrown exception.
            GC.KeepAlive(this);

            IntPtr hRes = CSWrap.CSNIDTS_DtsDiagComPrimitive_resetToDefaultValue(this.Handle, parameterName);
            if (hRes != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(hRes);
            }
        }
        /// <summary>
        /// Set all the primitive's parameters to their default values.
        /// </summary>
        public void ResetToDefaultValues()
        {
            // Resets every parameter in one native call. Callers do not need to loop over names
            // with ResetToDefaultValue.
            GC.KeepAlive(this);

            IntPtr hRes = CSWrap.CSNIDTS_DtsDiagComPrimitive_resetToDefaultValues(this.Handle);
            if (hRes != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(hRes);
            }
        }
        /// <summary>
        /// Execute a diag comm primitive in synchronous mode and return only the overall comm result state.
        /// </summary>
        public MCDResultState ExecuteSyncWithResultState()
        {
            // Runs synchronously like ExecuteSync but returns only the overall state object. The
            // cast to DtsResultState yields null on a type mismatch.
            GC.KeepAlive(this);

            ObjectInfo_Struct ret = new ObjectInfo_Struct();

            IntPtr hRes = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSyncWithResultState(this.Handle, out ret);
            if (hRes != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(hRes);
            }
            return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsResultState;
        }
        /// <summary>
        /// Run this diag comm primitive in synchronous mode and return all of the results.
        /// </summary>
        public MCDResults ExecuteSyncWithResults()
        {
            // Synchronous run that returns the whole results collection wrapped through
            // DTS_ObjectMapper. The result is null if the wrapper is not a DtsResults.
            GC.KeepAlive(this);

            ObjectInfo_Struct ret = new ObjectInfo_Struct();

            IntPtr hRes = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSyncWithResults(this.Handle, out ret);
            if (hRes != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(hRes);
            }
            return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsResults;
        }
        /// <summary>
        /// Parent object
        /// </summary>
        /// <remarks>
        /// <para>Each object can return its parent in the hierarchy of the MCD objects of the source side. This is mapped internally with the reference of a DB object to its runtime container (implicit conversion).</para>
        /// </remarks>
        public MCDObject Parent
        {
            get
            {
                // The parent comes back as a handle and type pair, so its concrete wrapper type is
                // chosen by createObject from m_type. It is then cast to DtsObject.
                GC.KeepAlive(this);

                ObjectInfo_Struct ret = new ObjectInfo_Struct();

                IntPtr hRes = CSWrap.CSNIDTS_DtsDiagComPrimitive_getParent(this.Handle, out ret);
                if (hRes != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(hRes);
                }
                return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsObject;
            }
        }
        /// <summary>
        /// Unique runtime ID for this primitive.
        /// </summary>
        public uint UniqueRuntimeID
        {
            get
            {
                // Read from native code on each call; nothing is stored on this side.
                GC.KeepAlive(this);

                uint ret;

                IntPtr hRes = CSWrap.CSNIDTS_DtsDiagComPrimitive_getUniqueRuntimeID(this.Handle, out ret);
                if (hRes != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(hRes);
                }
                return ret;
            }
        }
        /// <summary>
        /// Primitive state.
        /// </summary>
        public MCDDiagComPrimitiveState State
        {
            get
            {
                // Returned directly as the enum value written by native code. No conversion
                // happens on the managed side.
                GC.KeepAlive(this);

                MCDDiagComPrimitiveState ret;

                IntPtr hRes = CSWrap.CSNIDTS_DtsDiagComPrimitive_getState(this.Handle, out ret);
                if (hRes != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(hRes);
                }
                return ret;
            }
        }
        /// <summary>
        /// Internal short name of the primitive from which it was created from.
        /// </summary>
        public String InternalShortName
        {
            get
            {
                // The native call fills a String_Struct, and makeString converts it to a managed
                // string. That conversion runs only after the error check has passed.
                GC.KeepAlive(this);

                String_Struct ret = new String_Struct();

                IntPtr hRes = CSWrap.CSNIDTS_DtsDiagComPrimitive_getInternalShortName(this.Handle, out ret);
                if (hRes != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(hRes);
                }
                return ret.makeString();
            }
        }
        /// <summary>
        /// Object type
        /// </summary>
        public MCDObjectType ObjectType
        {
            get
            {
                // Uses the generic object layer of the native interface with the same handle as
                // the primitive-specific calls above.
                GC.KeepAlive(this);

                MCDObjectType ret;

                IntPtr hRes = CSWrap.CSNIDTS_DtsObject_getObjectType(this.Handle, out ret);
                if (hRes != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(hRes);
                }
                return ret;
            }
        }
        /// <summary>
        /// Object ID 
        /// </summary>
        public UInt32 ObjectID
        {
            get
            {
                // The same handle is read through the object-layer function. This id comes from
                // native code and is separate from UniqueRuntimeID, which is read through the
                // diag-com-primitive layer.
                GC.KeepAlive(this);

                uint ret;

                IntPtr hRes = CSWrap.CSNIDTS_DtsObject_getObjectID(this.Handle, out ret);
                if (hRes != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(hRes);
                }
                return ret;
            }
        }

        #region Events

        /// <summary>
        /// One counter shared by all ten events of this class, counting subscriptions across them
        /// rather than per event. For example, one PrimitiveError handler and two
        /// PrimitiveHasResult handlers give 3, and the native listener stays registered until all
        /// three are removed.
        /// </summary>
        private uint handler_count = 0;
        /// <summary>
        /// Id of the single native event listener that serves every event here. Zero means none is
        /// registered. Dispose checks this before releasing.
        /// </summary>
        private uint listener_handle = 0;
        /// <summary>
        /// Native object handle behind Handle. It starts at zero and returns to zero on Dispose.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        /// OnPrimitiveBufferOverflow event
        /// <summary>
        /// The event occurs when the underlying sending buffer overflowed.
        /// </summary>
        internal event OnPrimitiveBufferOverflow __PrimitiveBufferOverflow;
        /// <summary>
        /// Called with argument wrappers that are already built. It raises the event under the
        /// object's lock, so add or remove calls from other threads wait until the handlers return.
        /// The sender is this wrapper, while the primitive argument travels inside the args. It
        /// returns true only if a handler was attached and invoked. An exception thrown by a
        /// handler propagates out before any value is returned.
        /// </summary>
        internal bool _onPrimitiveBufferOverflow(MCDDiagComPrimitive primitive, MCDLogicalLink link)
        {
            lock (this)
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
        /// Every add increments handler_count, including a second add of the same delegate. Only
        /// the add that finds the count at zero registers the native listener into listener_handle.
        /// For example, the first handler on any of the ten events registers, and a later handler
        /// on another event just raises the count to 2.
        /// </summary>
        public event OnPrimitiveBufferOverflow PrimitiveBufferOverflow
        {
            add
            {
                lock (this)
                {
                    __PrimitiveBufferOverflow += value;
                    if (handler_count == 0)
                    {
                        // This runs after the delegate has been combined and before handler_count
                        // is incremented. On failure the exception is thrown with the count still
                        // at zero.
                        IntPtr hRes = CSWrap.CSNIDTS_setEventListener(this.Handle, out listener_handle);
                        if (hRes != IntPtr.Zero)
                        {
                            throw DTS_ObjectMapper.createException(hRes);
                        }
                    }
                    handler_count++;
                }
            }
            // Delegates are immutable, so removing a handler that was never attached leaves the
            // field holding the same reference. ReferenceEquals then blocks the decrement. For
            // example, with a count of 2, removing an unknown handler keeps 2, removing a real one
            // gives 1 and keeps the listener, and removing the last gives 0 and releases it.
            remove
            {
                uint? releaseHandle = null;
                lock (this)
                {
                    OnPrimitiveBufferOverflow before = __PrimitiveBufferOverflow;
                    __PrimitiveBufferOverflow -= value;
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveBufferOverflow))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            // The id is captured and the field zeroed inside the lock. A
                            // concurrent add then sees a count of zero and registers a fresh
                            // listener, while this old id is released after the lock is left.
                            releaseHandle = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                // The native release runs outside the lock, so the monitor that the dispatchers
                // also take is not held during the call. If the release fails, the exception is
                // thrown after the handler has already been removed and the count updated.
                if (releaseHandle != null && releaseHandle.Value != 0)
                {
                    IntPtr hRes = CSWrap.CSNIDTS_releaseEventListener(this.Handle, releaseHandle.Value);
                    if (hRes != IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(hRes);
                    }
                }
            }
        }

        /// OnPrimitiveCanceledDuringExecution event
        /// <summary>
        /// The event occurs when the primitive is canceled.
        /// </summary>
        internal event OnPrimitiveCanceledDuringExecution __PrimitiveCanceledDuringExecution;
        /// <summary>
        /// Same locked dispatch as _onPrimitiveBufferOverflow, with the primitive and link carried
        /// in PrimitiveCanceledDuringExecutionArgs. It returns false when nothing is subscribed.
        /// </summary>
        internal bool _onPrimitiveCanceledDuringExecution(MCDDiagComPrimitive primitive, MCDLogicalLink link)
        {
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
        /// Shares handler_count and listener_handle with the other nine events. Adding here while
        /// another event already has handlers does not register a second native listener.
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
                        IntPtr hRes = CSWrap.CSNIDTS_setEventListener(this.Handle, out listener_handle);
                        if (hRes != IntPtr.Zero)
                        {
                            throw DTS_ObjectMapper.createException(hRes);
                        }
                    }
                    handler_count++;
                }
            }
            remove
            {
                uint? releaseHandle = null;
                lock (this)
                {
                    // This snapshot taken before removal is what ReferenceEquals compares against.
                    // Without it, a remove of a handler that was never added would still lower the
                    // shared count.
                    OnPrimitiveCanceledDuringExecution before = __PrimitiveCanceledDuringExecution;
                    __PrimitiveCanceledDuringExecution -= value;
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveCanceledDuringExecution))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            releaseHandle = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (releaseHandle != null && releaseHandle.Value != 0)
                {
                    IntPtr hRes = CSWrap.CSNIDTS_releaseEventListener(this.Handle, releaseHandle.Value);
                    if (hRes != IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(hRes);
                    }
                }
            }
        }

        /// OnPrimitiveCanceledFromQueue event
        /// <summary>
        /// The event occurs when the primitive is removed from the job queue.
        /// </summary>
        internal event OnPrimitiveCanceledFromQueue __PrimitiveCanceledFromQueue;
        /// <summary>
        /// Raised under the same lock as every other dispatcher, so handlers of different events on
        /// this object never run at the same time from different threads.
        /// </summary>
        internal bool _onPrimitiveCanceledFromQueue(MCDDiagComPrimitive primitive, MCDLogicalLink link)
        {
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
        /// Follows the shared-counter pattern: register on the first subscription across all
        /// events, and only count later ones.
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
                        IntPtr hRes = CSWrap.CSNIDTS_setEventListener(this.Handle, out listener_handle);
                        if (hRes != IntPtr.Zero)
                        {
                            throw DTS_ObjectMapper.createException(hRes);
                        }
                    }
                    handler_count++;
                }
            }
            remove
            {
                uint? releaseHandle = null;
                lock (this)
                {
                    OnPrimitiveCanceledFromQueue before = __PrimitiveCanceledFromQueue;
                    __PrimitiveCanceledFromQueue -= value;
                    // handler_count > 0 guards the unsigned counter against wrapping below zero if
                    // removes outnumber adds. It also pairs with the reference check so that only
                    // real removals count.
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveCanceledFromQueue))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            releaseHandle = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (releaseHandle != null && releaseHandle.Value != 0)
                {
                    IntPtr hRes = CSWrap.CSNIDTS_releaseEventListener(this.Handle, releaseHandle.Value);
                    if (hRes != IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(hRes);
                    }
                }
            }
        }

        /// OnPrimitiveError event
        /// <summary>
        /// The event occurs when the logical link reports an error.
        /// </summary>
        internal event OnPrimitiveError __PrimitiveError;
        /// <summary>
        /// Also passes the error wrapper into PrimitiveErrorArgs next to the primitive and link.
        /// The error object is handed over as received and is not copied here.
        /// </summary>
        internal bool _onPrimitiveError(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDError error)
        {
            lock (this)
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
        /// Same add and remove scheme. A duplicate subscription of one delegate raises the shared
        /// count twice and needs two removes before the count drops for both.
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
                        IntPtr hRes = CSWrap.CSNIDTS_setEventListener(this.Handle, out listener_handle);
                        if (hRes != IntPtr.Zero)
                        {
                            throw DTS_ObjectMapper.createException(hRes);
                        }
                    }
                    handler_count++;
                }
            }
            remove
            {
                uint? releaseHandle = null;
                lock (this)
                {
                    OnPrimitiveError before = __PrimitiveError;
                    __PrimitiveError -= value;
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveError))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            // Cleared under the lock together with the count reaching zero.
                            // Dispose later sees zero and does not release this id a second time.
                            releaseHandle = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (releaseHandle != null && releaseHandle.Value != 0)
                {
                    IntPtr hRes = CSWrap.CSNIDTS_releaseEventListener(this.Handle, releaseHandle.Value);
                    if (hRes != IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(hRes);
                    }
                }
            }
        }

        /// OnPrimitiveHasIntermediateResult event
        /// <summary>
        /// The event occurs when the primitive has an intermediate result object.
        /// </summary>
        internal event OnPrimitiveHasIntermediateResult __PrimitiveHasIntermediateResult;
        /// <summary>
        /// The resultstate parameter is placed in PrimitiveHasIntermediateResultArgs along with the
        /// primitive and link.
        /// </summary>
        internal bool _onPrimitiveHasIntermediateResult(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate)
        {
            lock (this)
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
        /// Attaching only to this event is enough to create the shared native listener that also
        /// feeds every other event dispatcher here.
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
                        IntPtr hRes = CSWrap.CSNIDTS_setEventListener(this.Handle, out listener_handle);
                        if (hRes != IntPtr.Zero)
                        {
                            throw DTS_ObjectMapper.createException(hRes);
                        }
                    }
                    handler_count++;
                }
            }
            remove
            {
                uint? releaseHandle = null;
                lock (this)
                {
                    OnPrimitiveHasIntermediateResult before = __PrimitiveHasIntermediateResult;
                    __PrimitiveHasIntermediateResult -= value;
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveHasIntermediateResult))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            releaseHandle = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                // A null releaseHandle means the count did not reach zero, or the handler was not
                // found. A zero value means no listener id was stored, so no native call is made.
                if (releaseHandle != null && releaseHandle.Value != 0)
                {
                    IntPtr hRes = CSWrap.CSNIDTS_releaseEventListener(this.Handle, releaseHandle.Value);
                    if (hRes != IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(hRes);
                    }
                }
            }
        }

        /// OnPrimitiveHasResult event
        /// <summary>
        /// The event occurs when the primitive has a result object.
        /// </summary>
        internal event OnPrimitiveHasResult __PrimitiveHasResult;
        /// <summary>
        /// Carries a resultstate like the intermediate variant. Returning true tells the caller
        /// that at least one handler received it.
        /// </summary>
        internal bool _onPrimitiveHasResult(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate)
        {
            lock (this)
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
        /// Uses the same shared counter. Removing the last PrimitiveHasResult handler releases the
        /// listener only if no other event still holds subscriptions.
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
                        IntPtr hRes = CSWrap.CSNIDTS_setEventListener(this.Handle, out listener_handle);
                        if (hRes != IntPtr.Zero)
                        {
                            throw DTS_ObjectMapper.createException(hRes);
                        }
                    }
                    handler_count++;
                }
            }
            remove
            {
                uint? releaseHandle = null;
                lock (this)
                {
                    OnPrimitiveHasResult before = __PrimitiveHasResult;
                    __PrimitiveHasResult -= value;
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveHasResult))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            releaseHandle = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (releaseHandle != null && releaseHandle.Value != 0)
                {
                    IntPtr hRes = CSWrap.CSNIDTS_releaseEventListener(this.Handle, releaseHandle.Value);
                    if (hRes != IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(hRes);
                    }
                }
            }
        }

        /// OnPrimitiveJobInfo event
        /// <summary>
        /// The event occurs when the primitive reports information about the current job.
        /// </summary>
        internal event OnPrimitiveJobInfo __PrimitiveJobInfo;
        /// <summary>
        /// The info string goes into PrimitiveJobInfoArgs as received, with no conversion or check
        /// in this method.
        /// </summary>
        internal bool _onPrimitiveJobInfo(MCDDiagComPrimitive primitive, MCDLogicalLink link, String info)
        {
            lock (this)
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
        /// Follows the same counting: the first handler across all events registers the listener,
        /// and later ones only increment.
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
                        IntPtr hRes = CSWrap.CSNIDTS_setEventListener(this.Handle, out listener_handle);
                        if (hRes != IntPtr.Zero)
                        {
                            throw DTS_ObjectMapper.createException(hRes);
                        }
                    }
                    handler_count++;
                }
            }
            remove
            {
                uint? releaseHandle = null;
                lock (this)
                {
                    OnPrimitiveJobInfo before = __PrimitiveJobInfo;
                    __PrimitiveJobInfo -= value;
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveJobInfo))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            releaseHandle = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (releaseHandle != null && releaseHandle.Value != 0)
                {
                    IntPtr hRes = CSWrap.CSNIDTS_releaseEventListener(this.Handle, releaseHandle.Value);
                    if (hRes != IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(hRes);
                    }
                }
            }
        }

        /// OnPrimitiveProgressInfo event
        /// <summary>
        /// The event occurs when the primitive reports progress for the current job.
        /// </summary>
        internal event OnPrimitiveProgressInfo __PrimitiveProgressInfo;
        /// <summary>
        /// progress is a byte, so values handed to handlers range from 0 to 255. No scaling or
        /// clamping happens here.
        /// </summary>
        internal bool _onPrimitiveProgressInfo(MCDDiagComPrimitive primitive, MCDLogicalLink link, byte progress)
        {
            lock (this)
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
        /// The same shared listener bookkeeping applies. This event alone does not own a separate
        /// native registration.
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
                        IntPtr hRes = CSWrap.CSNIDTS_setEventListener(this.Handle, out listener_handle);
                        if (hRes != IntPtr.Zero)
                        {
                            throw DTS_ObjectMapper.createException(hRes);
                        }
                    }
                    handler_count++;
                }
            }
            remove
            {
                uint? releaseHandle = null;
                lock (this)
                {
                    OnPrimitiveProgressInfo before = __PrimitiveProgressInfo;
                    __PrimitiveProgressInfo -= value;
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveProgressInfo))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            releaseHandle = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (releaseHandle != null && releaseHandle.Value != 0)
                {
                    IntPtr hRes = CSWrap.CSNIDTS_releaseEventListener(this.Handle, releaseHandle.Value);
                    if (hRes != IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(hRes);
                    }
                }
            }
        }

        /// OnPrimitiveRepetitionStopped event
        /// <summary>
        /// The event occurs when the repetition of the primitive has been stopped.
        /// </summary>
        internal event OnPrimitiveRepetitionStopped __PrimitiveRepetitionStopped;
        /// <summary>
        /// Carries only the primitive and link. It returns false when no handler is attached, so a
        /// caller can tell the notification went nowhere.
        /// </summary>
        internal bool _onPrimitiveRepetitionStopped(MCDDiagComPrimitive primitive, MCDLogicalLink link)
        {
            lock (this)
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
        /// Subscribing here keeps the shared listener alive for all events until every subscription
        /// across them has been removed.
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
                        IntPtr hRes = CSWrap.CSNIDTS_setEventListener(this.Handle, out listener_handle);
                        if (hRes != IntPtr.Zero)
                        {
                            throw DTS_ObjectMapper.createException(hRes);
                        }
                    }
                    handler_count++;
                }
            }
            remove
            {
                uint? releaseHandle = null;
                lock (this)
                {
                    OnPrimitiveRepetitionStopped before = __PrimitiveRepetitionStopped;
                    __PrimitiveRepetitionStopped -= value;
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveRepetitionStopped))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            releaseHandle = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (releaseHandle != null && releaseHandle.Value != 0)
                {
                    IntPtr hRes = CSWrap.CSNIDTS_releaseEventListener(this.Handle, releaseHandle.Value);
                    if (hRes != IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(hRes);
                    }
                }
            }
        }

        /// OnPrimitiveTerminated event
        /// <summary>
        /// The event occurs when the primitive terminated it's protocol execution.
        /// </summary>
        internal event OnPrimitiveTerminated __PrimitiveTerminated;
        /// <summary>
        /// The last dispatcher, with a resultstate in PrimitiveTerminatedArgs. Like the others,
        /// handlers run while this object's lock is held.
        /// </summary>
        internal bool _onPrimitiveTerminated(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate)
        {
            lock (this)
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
        /// Same register-on-first, release-on-last scheme. A release failure in the remove accessor
        /// surfaces to the code doing the unsubscribe.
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
                        IntPtr hRes = CSWrap.CSNIDTS_setEventListener(this.Handle, out listener_handle);
                        if (hRes != IntPtr.Zero)
                        {
                            throw DTS_ObjectMapper.createException(hRes);
                        }
                    }
                    handler_count++;
                }
            }
            remove
            {
                uint? releaseHandle = null;
                lock (this)
                {
                    OnPrimitiveTerminated before = __PrimitiveTerminated;
                    __PrimitiveTerminated -= value;
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveTerminated))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            releaseHandle = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                // Reached after the lock is released, with the id taken from the removal that
                // brought the shared count to zero.
                if (releaseHandle != null && releaseHandle.Value != 0)
                {
                    IntPtr hRes = CSWrap.CSNIDTS_releaseEventListener(this.Handle, releaseHandle.Value);
                    if (hRes != IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(hRes);
                    }
                }
            }
        }

        #endregion
    }
}

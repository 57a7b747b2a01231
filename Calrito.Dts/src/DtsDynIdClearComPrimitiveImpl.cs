/*
 * Wraps a native diagnostic communication primitive, reached through an IntPtr handle, so managed
 * code can read and set its properties, run it, and subscribe to its events. Each member passes
 * the stored Handle to a CSWrap function. A non-zero IntPtr status is turned into an exception by
 * DTS_ObjectMapper.createException, and returned native objects are wrapped by
 * DTS_ObjectMapper.createObject from a handle-and-type pair. The constructor registers the
 * instance with DTS_ObjectMapper under its handle; Dispose unregisters it and releases any event
 * listener. All ten public events share one native listener, counted by handler_count: the first
 * subscription sets it up and the last removal releases it.
 */
using System;

namespace Calrito.Dts
{
    /// <summary>
    /// This class implements a <c>DiagnosticCommunicationObject</c> used by <see cref="MCDDynIdClearComPrimitive"/> interfaces
    /// </summary>
    internal class DtsDynIdClearComPrimitiveImpl :
        MappedObject,
        DtsDynIdClearComPrimitive
    {
        /// <summary>
        /// Constructor called when new instance of MCDObject is created.
        /// </summary>
        /// <param name="handle">a handle that can be used for interop with native code</param>
        public DtsDynIdClearComPrimitiveImpl(IntPtr handle)
        {
            // The handle is stored first because the registration on the next line and every later
            // native call read it back through the Handle property.
            this.Handle = handle;

            // Records this instance in DTS_ObjectMapper under its native handle. Dispose removes
            // the entry with unregisterObject, so each constructed instance stays registered until
            // it is disposed or finalized.
            DTS_ObjectMapper.registerObject(this.Handle, this);
        }

        /// <summary>
        /// Allows an explicit call to Dispose. Releases unmanaged resources and calls Dispose of member objects.
        /// </summary>
        public void Dispose()
        {
            // SuppressFinalize runs after Dispose(true), so an explicitly disposed instance is not
            // disposed a second time by the finalizer.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The explicit and finalizer paths take the same steps. Setting Handle to zero at the end
        /// makes any later call a no-op, so calling Dispose twice, or Dispose followed by
        /// finalization, does not release or unregister twice.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.Handle != IntPtr.Zero)
            {
                // A non-zero listener_handle means an event add set a native listener that no
                // remove has released yet. Zero means no listener is held, so the native release
                // is skipped.
                if (listener_handle != 0)
                {
                    // A non-zero status here is released with CSNIDTS_releaseObject and is not
                    // turned into an exception, so disposal goes on to clear the listener and
                    // unregister the object.
                    IntPtr status = CSWrap.CSNIDTS_releaseEventListener(this.Handle,listener_handle);
                    if (status != IntPtr.Zero)
                    {
                        CSWrap.CSNIDTS_releaseObject(status);
                    }
                    // Clearing the field keeps a later event remove from releasing the same
                    // listener again, because the remove paths skip a zero listener handle.
                    listener_handle = 0;
                }

                // Unregistering uses the handle before it is cleared on the next line; reversing
                // these two steps would pass IntPtr.Zero to unregisterObject.
                DTS_ObjectMapper.unregisterObject(this.Handle);

                this.Handle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Runs only when Dispose was not called, because Dispose suppresses finalization. It takes
        /// the same release steps with disposing set to false.
        /// </summary>
        ~DtsDynIdClearComPrimitiveImpl()
        {
            this.Dispose(false);
        }

        #region Utility functions
        /// <summary>
        /// Native handle used by DTS interface to refer to this object
        /// </summary>
        public IntPtr Handle
        {
            // Returns IntPtr.Zero before the constructor sets it and after Dispose clears it;
            // every native call in the class passes this value.
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }
        #endregion

        #region Public interface implementation

        #region Implementation of interface: MCDDynIdClearComPrimitive

        /// @copydoc MCDDynIdClearComPrimitive::DynId
        public MCDValue DynId
        {
            // The native call fills an ObjectInfo_Struct with a handle and a type, and
            // createObject builds the matching managed wrapper from them. Because of the as cast,
            // a wrapper that is not a DtsValue comes back as null rather than throwing.
            get
            {
                GC.KeepAlive( this );
                MCD.ObjectInfo_Struct valueHandleAndType = new MCD.ObjectInfo_Struct();
                IntPtr status = CSWrap.CSNIDTS_DtsDynIdClearComPrimitive_getDynId( this.Handle, out valueHandleAndType );
                if ( status != IntPtr.Zero )
                {
                    throw DTS_ObjectMapper.createException( status );
                }
                return DTS_ObjectMapper.createObject(valueHandleAndType.m_handle, valueHandleAndType.m_type) as DtsValue;
            }
            set
            {
                GC.KeepAlive( this );
                // The new value is cast with as to MappedObject to get its native handle. A value
                // that is not a MappedObject reaches getHandle as null.
                IntPtr status = CSWrap.CSNIDTS_DtsDynIdClearComPrimitive_setDynId( this.Handle, DTS_ObjectMapper.getHandle(value as MappedObject) );
                if ( status != IntPtr.Zero )
                {
                    throw DTS_ObjectMapper.createException( status );
                }
            }
        }

        /// @copydoc MCDDynIdClearComPrimitive::DefinitionMode
        public String DefinitionMode
        {
            // The native side writes the text into a String_Struct, and makeString converts it to
            // a managed string. On a non-zero status the exception is thrown before any
            // conversion.
            get
            {
                GC.KeepAlive( this );
                MCD.String_Struct definitionMode = new MCD.String_Struct();
                IntPtr status = CSWrap.CSNIDTS_DtsDynIdClearComPrimitive_getDefinitionMode( this.Handle, out definitionMode );
                if ( status != IntPtr.Zero )
                {
                    throw DTS_ObjectMapper.createException( status );
                }
                return definitionMode.makeString();
            }
            set
            {
                GC.KeepAlive( this );
                // The managed string is passed straight to the native setter; any conversion is
                // left to the CSWrap declaration.
                IntPtr status = CSWrap.CSNIDTS_DtsDynIdClearComPrimitive_setDefinitionMode( this.Handle, value );
                if ( status != IntPtr.Zero )
                {
                    throw DTS_ObjectMapper.createException( status );
                }
            }
        }
        #endregion

        #region Implementation of interface: MCDDataPrimitive

        /// @copydoc MCDDataPrimitive::ResultBufferSize
        public UInt16 ResultBufferSize
        {
            // The value is read into a UInt16, so it lies between 0 and 65535.
            get
            {
                GC.KeepAlive( this );
                UInt16 resultBufferSize = new UInt16();
                IntPtr status = CSWrap.CSNIDTS_DtsDataPrimitive_getResultBufferSize( this.Handle, out resultBufferSize );
                if ( status != IntPtr.Zero )
                {
                    throw DTS_ObjectMapper.createException( status );
                }
                return resultBufferSize;
            }
            set
            {
                GC.KeepAlive( this );
                // The setter takes a UInt16, so values above 65535 cannot be passed in from
                // managed code.
                IntPtr status = CSWrap.CSNIDTS_DtsDataPrimitive_setResultBufferSize( this.Handle, value );
                if ( status != IntPtr.Zero )
                {
                    throw DTS_ObjectMapper.createException( status );
                }
            }
        }

        /// @copydoc MCDDataPrimitive::RepetitionState
        public MCDRepetitionState RepetitionState
        {
            get
            {
                GC.KeepAlive( this );
                // The NONE initialiser is overwritten by the out argument. It is never returned on
                // failure, because a non-zero status throws first.
                MCDRepetitionState repetitionState = MCDRepetitionState.NONE;
                IntPtr status = CSWrap.CSNIDTS_DtsDataPrimitive_getRepetitionState( this.Handle, out repetitionState );
                if ( status != IntPtr.Zero )
                {
                    throw DTS_ObjectMapper.createException( status );
                }
                return repetitionState;
            }
        }

        /// @copydoc MCDDataPrimitive::RepetitionTime
        public UInt16 RepetitionTime
        {
            // The repetition time is read into a UInt16 through the same out pattern as
            // ResultBufferSize.
            get
            {
                GC.KeepAlive( this );
                UInt16 repetitionTime = new UInt16();
                IntPtr status = CSWrap.CSNIDTS_DtsDataPrimitive_getRepetitionTime( this.Handle, out repetitionTime );
                if ( status != IntPtr.Zero )
                {
                    throw DTS_ObjectMapper.createException( status );
                }
                return repetitionTime;
            }
            set
            {
                GC.KeepAlive( this );
                // The UInt16 value is forwarded unchanged; no range check is done here.
                IntPtr status = CSWrap.CSNIDTS_DtsDataPrimitive_setRepetitionTime( this.Handle, value );
                if ( status != IntPtr.Zero )
                {
                    throw DTS_ObjectMapper.createException( status );
                }
            }
        }

        /// @copydoc MCDDataPrimitive::StartRepetition
        public void StartRepetition()
        {
            GC.KeepAlive( this );
            // Forwards to the native start call and throws on a non-zero status. It does not read
            // or change RepetitionState itself.
            IntPtr status = CSWrap.CSNIDTS_DtsDataPrimitive_startRepetition( this.Handle );
            if ( status != IntPtr.Zero )
            {
                throw DTS_ObjectMapper.createException( status );
            }
        }

        /// @copydoc MCDDataPrimitive::StopRepetition
        public void StopRepetition()
        {
            GC.KeepAlive( this );
            // Forwards to the native stop call and throws on a non-zero status.
            IntPtr status = CSWrap.CSNIDTS_DtsDataPrimitive_stopRepetition( this.Handle );
            if ( status != IntPtr.Zero )
            {
                throw DTS_ObjectMapper.createException( status );
            }
        }

        /// @copydoc MCDDataPrimitive::UpdateRepetitionParameters
        public void UpdateRepetitionParameters()
        {
            GC.KeepAlive( this );
            // Takes no arguments, so it passes along nothing itself; the parameters it applies are
            // those already held by the native object, such as a RepetitionTime set earlier.
            IntPtr status = CSWrap.CSNIDTS_DtsDataPrimitive_updateRepetitionParameters( this.Handle );
            if ( status != IntPtr.Zero )
            {
                throw DTS_ObjectMapper.createException( status );
            }
        }

        /// @copydoc MCDDataPrimitive::ExecuteAsync
        public void ExecuteAsync()
        {
            GC.KeepAlive( this );
            // Unlike ExecuteSync, this returns no result object.
            IntPtr status = CSWrap.CSNIDTS_DtsDataPrimitive_executeAsync( this.Handle );
            if ( status != IntPtr.Zero )
            {
                throw DTS_ObjectMapper.createException( status );
            }
        }

        /// @copydoc MCDDataPrimitive::FetchResults
        public MCDResults FetchResults(Int32 numReq)
        {
            GC.KeepAlive( this );
            MCD.ObjectInfo_Struct resultsHandleAndType = new MCD.ObjectInfo_Struct();
            // numReq is forwarded unchanged as an Int32; no range or sign check is done here. The
            // returned collection is wrapped by createObject and cast with as to DtsResults.
            IntPtr status = CSWrap.CSNIDTS_DtsDataPrimitive_fetchResults( this.Handle, numReq, out resultsHandleAndType );
            if ( status != IntPtr.Zero )
            {
                throw DTS_ObjectMapper.createException( status );
            }
            return DTS_ObjectMapper.createObject(resultsHandleAndType.m_handle, resultsHandleAndType.m_type) as DtsResults;
        }

        /// @copydoc MCDDataPrimitive::ResultState
        public MCDResultState ResultState
        {
            get
            {
                GC.KeepAlive( this );
                MCD.ObjectInfo_Struct resultSetHandleAndType = new MCD.ObjectInfo_Struct();
                // Fetches a result-state object, not an enum value. It is wrapped and cast the
                // same way as the results in FetchResults, so a wrapper of another type yields
                // null.
                IntPtr status = CSWrap.CSNIDTS_DtsDataPrimitive_getResultState( this.Handle, out resultSetHandleAndType );
                if ( status != IntPtr.Zero )
                {
                    throw DTS_ObjectMapper.createException( status );
                }
                return DTS_ObjectMapper.createObject(resultSetHandleAndType.m_handle, resultSetHandleAndType.m_type) as DtsResultState;
            }
        }

        /// @copydoc MCDDataPrimitive::StartCyclicSend
        public void StartCyclicSend(UInt32 cyclicTime, Int32 numSendCycles)
        {
            GC.KeepAlive( this );
            // cyclicTime (UInt32) and numSendCycles (Int32) are forwarded unchanged; this method
            // does no validation, so a zero or negative cycle count reaches the native call as
            // given.
            IntPtr status = CSWrap.CSNIDTS_DtsDataPrimitive_startCyclicSend( this.Handle, cyclicTime, numSendCycles );
            if ( status != IntPtr.Zero )
            {
                throw DTS_ObjectMapper.createException( status );
            }
        }
        #endregion

        #region Implementation of interface: MCDDiagComPrimitive

        /// @copydoc MCDDiagComPrimitive::Cancel()
        public void Cancel()
        {
            GC.KeepAlive( this );
            // Forwards the cancel request and throws on a non-zero status.
            IntPtr status = CSWrap.CSNIDTS_DtsDiagComPrimitive_cancel( this.Handle );
            if ( status != IntPtr.Zero )
            {
                throw DTS_ObjectMapper.createException( status );
            }
        }

        /// @copydoc MCDDiagComPrimitive::ExecuteSync()
        public MCDResult ExecuteSync()
        {
            GC.KeepAlive( this );
            MCD.ObjectInfo_Struct resultHandleAndType = new MCD.ObjectInfo_Struct();
            // Returns a single result wrapped from the handle-and-type pair.
            // ExecuteSyncWithResults and ExecuteSyncWithResultState return a collection and a
            // result state instead.
            IntPtr status = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSync( this.Handle, out resultHandleAndType );
            if ( status != IntPtr.Zero )
            {
                throw DTS_ObjectMapper.createException( status );
            }
            return DTS_ObjectMapper.createObject(resultHandleAndType.m_handle, resultHandleAndType.m_type) as DtsResult;
        }

        /// @copydoc MCDDiagComPrimitive::DbObject
        public MCDDbDiagComPrimitive DbObject
        {
            get
            {
                GC.KeepAlive( this );
                MCD.ObjectInfo_Struct dbPrimitiveHandleAndType = new MCD.ObjectInfo_Struct();
                // Returns the database description object behind this primitive, wrapped and cast
                // with as to DtsDbDiagComPrimitive.
                IntPtr status = CSWrap.CSNIDTS_DtsDiagComPrimitive_getDbObject( this.Handle, out dbPrimitiveHandleAndType );
                if ( status != IntPtr.Zero )
                {
                    throw DTS_ObjectMapper.createException( status );
                }
                return DTS_ObjectMapper.createObject(dbPrimitiveHandleAndType.m_handle, dbPrimitiveHandleAndType.m_type) as DtsDbDiagComPrimitive;
            }
        }

        /// @copydoc MCDDiagComPrimitive::Errors
        public MCDErrors Errors
        {
            get
            {
                GC.KeepAlive( this );
                MCD.ObjectInfo_Struct errorsHandleAndType = new MCD.ObjectInfo_Struct();
                // Reads the error collection through the same handle-and-type pattern as the other
                // object getters.
                IntPtr status = CSWrap.CSNIDTS_DtsDiagComPrimitive_getErrors( this.Handle, out errorsHandleAndType );
                if ( status != IntPtr.Zero )
                {
                    throw DTS_ObjectMapper.createException( status );
                }
                return DTS_ObjectMapper.createObject(errorsHandleAndType.m_handle, errorsHandleAndType.m_type) as DtsErrors;
            }
        }

        /// @copydoc MCDDiagComPrimitive::Request
        public MCDRequest Request
        {
            get
            {
                GC.KeepAlive( this );
                MCD.ObjectInfo_Struct requestHandleAndType = new MCD.ObjectInfo_Struct();
                // Returns the request object wrapped by createObject and cast with as to
                // DtsRequest.
                IntPtr status = CSWrap.CSNIDTS_DtsDiagComPrimitive_getRequest( this.Handle, out requestHandleAndType );
                if ( status != IntPtr.Zero )
                {
                    throw DTS_ObjectMapper.createException( status );
                }
                return DTS_ObjectMapper.createObject(requestHandleAndType.m_handle, requestHandleAndType.m_type) as DtsRequest;
            }
        }

        /// @copydoc MCDDiagComPrimitive::ResetToDefaultValue(String)
        public void ResetToDefaultValue(String parameterName)
        {
            GC.KeepAlive( this );
            // parameterName is forwarded unchanged; a null or unknown name is handled by the
            // native side, which reports it through the status.
            IntPtr status = CSWrap.CSNIDTS_DtsDiagComPrimitive_resetToDefaultValue( this.Handle, parameterName );
            if ( status != IntPtr.Zero )
            {
                throw DTS_ObjectMapper.createException( status );
            }
        }

        /// @copydoc MCDDiagComPrimitive::ResetToDefaultValues()
        public void ResetToDefaultValues()
        {
            GC.KeepAlive( this );
            // Resets every parameter in one native call, in contrast to ResetToDefaultValue, which
            // names one parameter.
            IntPtr status = CSWrap.CSNIDTS_DtsDiagComPrimitive_resetToDefaultValues( this.Handle );
            if ( status != IntPtr.Zero )
            {
                throw DTS_ObjectMapper.createException( status );
            }
        }

        /// @copydoc MCDDiagComPrimitive::ExecuteSyncWithResultState()
        public MCDResultState ExecuteSyncWithResultState()
        {
            GC.KeepAlive( this );
            MCD.ObjectInfo_Struct resultstateHandleAndType = new MCD.ObjectInfo_Struct();
            // Runs synchronously and returns a result-state wrapper instead of a single result.
            IntPtr status = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSyncWithResultState( this.Handle, out resultstateHandleAndType );
            if ( status != IntPtr.Zero )
            {
                throw DTS_ObjectMapper.createException( status );
            }
            return DTS_ObjectMapper.createObject(resultstateHandleAndType.m_handle, resultstateHandleAndType.m_type) as DtsResultState;
        }

        /// @copydoc MCDDiagComPrimitive::ExecuteSyncWithResults()
        public MCDResults ExecuteSyncWithResults()
        {
            GC.KeepAlive( this );
            MCD.ObjectInfo_Struct resultsHandleAndType = new MCD.ObjectInfo_Struct();
            // Runs synchronously and returns a results collection wrapper, cast with as to
            // DtsResults.
            IntPtr status = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSyncWithResults( this.Handle, out resultsHandleAndType );
            if ( status != IntPtr.Zero )
            {
                throw DTS_ObjectMapper.createException( status );
            }
            return DTS_ObjectMapper.createObject(resultsHandleAndType.m_handle, resultsHandleAndType.m_type) as DtsResults;
        }

        /// @copydoc MCDDiagComPrimitive::Parent
        public MCDObject Parent
        {
            get
            {
                GC.KeepAlive( this );
                MCD.ObjectInfo_Struct parentObjHandleAndType = new MCD.ObjectInfo_Struct();
                // The parent may be of any object type, so the wrapper is cast to the general
                // DtsObject.
                IntPtr status = CSWrap.CSNIDTS_DtsDiagComPrimitive_getParent( this.Handle, out parentObjHandleAndType );
                if ( status != IntPtr.Zero )
                {
                    throw DTS_ObjectMapper.createException( status );
                }
                return DTS_ObjectMapper.createObject(parentObjHandleAndType.m_handle, parentObjHandleAndType.m_type) as DtsObject;
            }
        }

        /// @copydoc MCDDiagComPrimitive::UniqueRuntimeID
        public UInt32 UniqueRuntimeID
        {
            get
            {
                GC.KeepAlive( this );
                // The identifier comes back through a uint out parameter; on a non-zero status the
                // exception is thrown before it is returned.
                uint uniqueRuntimeID = new uint();
                IntPtr status = CSWrap.CSNIDTS_DtsDiagComPrimitive_getUniqueRuntimeID( this.Handle, out uniqueRuntimeID );
                if ( status != IntPtr.Zero )
                {
                    throw DTS_ObjectMapper.createException( status );
                }
                return uniqueRuntimeID;
            }
        }

        /// @copydoc MCDDiagComPrimitive::State
        public MCDDiagComPrimitiveState State
        {
            get
            {
                GC.KeepAlive( this );
                // The IDLE initialiser only gives the local a value; the native call writes the
                // real state through the out argument.
                MCDDiagComPrimitiveState state = MCDDiagComPrimitiveState.IDLE;
                IntPtr status = CSWrap.CSNIDTS_DtsDiagComPrimitive_getState( this.Handle, out state );
                if ( status != IntPtr.Zero )
                {
                    throw DTS_ObjectMapper.createException( status );
                }
                return state;
            }
        }

        /// @copydoc MCDDiagComPrimitive::InternalShortName
        public String InternalShortName
        {
            get
            {
                GC.KeepAlive( this );
                MCD.String_Struct internalShortName = new MCD.String_Struct();
                // Same String_Struct and makeString conversion as the DefinitionMode getter.
                IntPtr status = CSWrap.CSNIDTS_DtsDiagComPrimitive_getInternalShortName( this.Handle, out internalShortName );
                if ( status != IntPtr.Zero )
                {
                    throw DTS_ObjectMapper.createException( status );
                }
                return internalShortName.makeString();
            }
        }
        #endregion

        #region Implementation of interface: MCDObject

        /// @copydoc MCDObject::ObjectType
        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive( this );
                // The DIAG_COM_PRIMITIVE initialiser is replaced by whatever the native side
                // writes through the out argument.
                MCDObjectType objectType = MCDObjectType.DIAG_COM_PRIMITIVE;
                IntPtr status = CSWrap.CSNIDTS_DtsObject_getObjectType( this.Handle, out objectType );
                if ( status != IntPtr.Zero )
                {
                    throw DTS_ObjectMapper.createException( status );
                }
                return objectType;
            }
        }

        /// @copydoc MCDObject::ObjectID
        public UInt32 ObjectID
        {
            get
            {
                GC.KeepAlive( this );
                uint objectId = new uint();
                // Reads the object identifier into a uint through the generic DtsObject entry
                // point rather than a primitive-specific one.
                IntPtr status = CSWrap.CSNIDTS_DtsObject_getObjectID( this.Handle, out objectId );
                if ( status != IntPtr.Zero )
                {
                    throw DTS_ObjectMapper.createException( status );
                }
                return objectId;
            }
        }
        #endregion
        #endregion
        #region Events

        /// <summary>
        /// Backing delegate for PrimitiveBufferOverflow. Public code subscribes through the custom
        /// accessors below, which also keep the shared native listener in step.
        /// </summary>
        internal event OnPrimitiveBufferOverflow __PrimitiveBufferOverflow;
        /// <summary>
        /// Invokes the handlers while holding lock(this), the same lock the add and remove
        /// accessors take, so a subscription change from another thread waits until the handlers
        /// return. Returns true when at least one handler was attached and false otherwise. If a
        /// handler throws, the exception propagates and nothing is returned.
        /// </summary>
        internal bool _onPrimitiveBufferOverflow(MCDDiagComPrimitive primitive,MCDLogicalLink link)
        {
            lock(this)
            {
                if (__PrimitiveBufferOverflow != null)
                {
                    __PrimitiveBufferOverflow(this, new PrimitiveBufferOverflowArgs(primitive,link));
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// handler_count is shared by all ten events, so only the first subscription to any event,
        /// when the count is zero, creates the native listener. For example, adding a
        /// PrimitiveError handler moves the count from 0 to 1 and sets the listener; adding a
        /// PrimitiveHasResult handler then moves it to 2 with no native call.
        /// </summary>
        public event OnPrimitiveBufferOverflow PrimitiveBufferOverflow
        {
            add
            {
                lock(this)
                {
                    // The handler is combined before the listener check. Both steps happen under
                    // the lock, so no event raised through the lock can see a listener without
                    // this delegate.
                    __PrimitiveBufferOverflow += value;
                    if (handler_count == 0)
                    {
                        // On success the native side writes the new listener into listener_handle.
                        // Dispose and the last remove release that listener.
                        IntPtr status = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (status != IntPtr.Zero)
                        {
                            throw DTS_ObjectMapper.createException(status);
                        }
                    }
                    handler_count++;
                }
            }
            remove
            {
                // Holds the listener to release, captured under the lock. It stays null unless
                // this removal brings handler_count to zero.
                uint? release = null;
                lock(this)
                {
                    // The snapshot detects whether the removal changed anything. Removing a
                    // handler that was never added, or null, leaves the delegate as the same
                    // reference, so the count is not decremented.
                    OnPrimitiveBufferOverflow before = __PrimitiveBufferOverflow;
                    __PrimitiveBufferOverflow -= value;
                    // The handler_count > 0 test stops the unsigned counter from wrapping below
                    // zero.
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveBufferOverflow))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            // The listener is taken and the field cleared inside the lock, so a
                            // concurrent remove or a later Dispose sees zero and does not release
                            // the same listener again.
                            release = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                // The native release is made after the lock is left. A zero captured value means
                // no listener was held, so nothing is released.
                if (release != null && release.Value != 0)
                {
                    IntPtr status = CSWrap.CSNIDTS_releaseEventListener(Handle, release.Value);
                    if (status != IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(status);
                    }
                }
            }
        }
        /// <summary>
        /// Backing delegate for PrimitiveCanceledDuringExecution; it shares handler_count and
        /// listener_handle with every other event in the class.
        /// </summary>
        internal event OnPrimitiveCanceledDuringExecution __PrimitiveCanceledDuringExecution;
        /// <summary>
        /// Raised with this as sender and an args object carrying the primitive and link. Returns
        /// true only when a handler ran, under the same lock the accessors use.
        /// </summary>
        internal bool _onPrimitiveCanceledDuringExecution(MCDDiagComPrimitive primitive,MCDLogicalLink link)
        {
            lock(this)
            {
                if (__PrimitiveCanceledDuringExecution != null)
                {
                    __PrimitiveCanceledDuringExecution(this, new PrimitiveCanceledDuringExecutionArgs(primitive,link));
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The add and remove accessors follow the shared counting scheme: the listener is created
        /// only when handler_count is zero and released only when the count drops back to zero.
        /// </summary>
        public event OnPrimitiveCanceledDuringExecution PrimitiveCanceledDuringExecution
        {
            add
            {
                lock(this)
                {
                    __PrimitiveCanceledDuringExecution += value;
                    // Zero here means no handler is attached to any of the ten events, not just to
                    // this one.
                    if (handler_count == 0)
                    {
                        IntPtr status = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (status != IntPtr.Zero)
                        {
                            throw DTS_ObjectMapper.createException(status);
                        }
                    }
                    handler_count++;
                }
            }
            remove
            {
                uint? release = null;
                lock(this)
                {
                    OnPrimitiveCanceledDuringExecution before = __PrimitiveCanceledDuringExecution;
                    __PrimitiveCanceledDuringExecution -= value;
                    // Only a removal that actually detached a handler decrements the shared count.
                    // For example, with counts of two, the first effective removal leaves 1 and
                    // keeps the listener, and the second leaves 0 and releases it.
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveCanceledDuringExecution))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            release = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (release != null && release.Value != 0)
                {
                    // A failed release throws after listener_handle has already been zeroed, so
                    // Dispose will not try this listener again.
                    IntPtr status = CSWrap.CSNIDTS_releaseEventListener(Handle, release.Value);
                    if (status != IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(status);
                    }
                }
            }
        }
        /// <summary>
        /// Backing delegate for PrimitiveCanceledFromQueue, raised by
        /// _onPrimitiveCanceledFromQueue.
        /// </summary>
        internal event OnPrimitiveCanceledFromQueue __PrimitiveCanceledFromQueue;
        /// <summary>
        /// Same raise pattern: null-check and invoke under lock(this). A false return tells the
        /// caller that no handler was attached.
        /// </summary>
        internal bool _onPrimitiveCanceledFromQueue(MCDDiagComPrimitive primitive,MCDLogicalLink link)
        {
            lock(this)
            {
                if (__PrimitiveCanceledFromQueue != null)
                {
                    __PrimitiveCanceledFromQueue(this, new PrimitiveCanceledFromQueueArgs(primitive,link));
                    return true;
                }
            }

            return false;
        }

        public event OnPrimitiveCanceledFromQueue PrimitiveCanceledFromQueue
        {
            add
            {
                lock(this)
                {
                    // The handler is combined even when other events already hold the listener; in
                    // that case the count is above zero and no native call is made.
                    __PrimitiveCanceledFromQueue += value;
                    if (handler_count == 0)
                    {
                        IntPtr status = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (status != IntPtr.Zero)
                        {
                            throw DTS_ObjectMapper.createException(status);
                        }
                    }
                    handler_count++;
                }
            }
            remove
            {
                uint? release = null;
                lock(this)
                {
                    // Snapshot taken under the lock so the reference comparison below sees the
                    // delegate exactly as it was just before this removal.
                    OnPrimitiveCanceledFromQueue before = __PrimitiveCanceledFromQueue;
                    __PrimitiveCanceledFromQueue -= value;
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveCanceledFromQueue))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            release = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                // The null and zero checks together cover both an ineffective removal and a count
                // that reached zero without a listener held.
                if (release != null && release.Value != 0)
                {
                    IntPtr status = CSWrap.CSNIDTS_releaseEventListener(Handle, release.Value);
                    if (status != IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(status);
                    }
                }
            }
        }
        /// <summary>
        /// Backing delegate for PrimitiveError, whose raise method also carries the MCDError.
        /// </summary>
        internal event OnPrimitiveError __PrimitiveError;
        /// <summary>
        /// Packs primitive, link and error into PrimitiveErrorArgs and invokes the handlers under
        /// the lock. Returns false when no handler is attached, so the error is not delivered
        /// anywhere by this method.
        /// </summary>
        internal bool _onPrimitiveError(MCDDiagComPrimitive primitive,MCDLogicalLink link,MCDError error)
        {
            lock(this)
            {
                if (__PrimitiveError != null)
                {
                    __PrimitiveError(this, new PrimitiveErrorArgs(primitive,link,error));
                    return true;
                }
            }

            return false;
        }

        public event OnPrimitiveError PrimitiveError
        {
            add
            {
                lock(this)
                {
                    __PrimitiveError += value;
                    if (handler_count == 0)
                    {
                        // The listener is set up once for the whole object. Subscribing to
                        // PrimitiveError after any other event already has a handler only
                        // increments handler_count.
                        IntPtr status = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (status != IntPtr.Zero)
                        {
                            throw DTS_ObjectMapper.createException(status);
                        }
                    }
                    handler_count++;
                }
            }
            remove
            {
                uint? release = null;
                lock(this)
                {
                    OnPrimitiveError before = __PrimitiveError;
                    __PrimitiveError -= value;
                    // Removing the same PrimitiveError handler twice decrements the count only
                    // once, because the second removal leaves the delegate reference unchanged.
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveError))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            release = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (release != null && release.Value != 0)
                {
                    IntPtr status = CSWrap.CSNIDTS_releaseEventListener(Handle, release.Value);
                    if (status != IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(status);
                    }
                }
            }
        }
        /// <summary>
        /// Backing delegate for PrimitiveHasIntermediateResult, whose args carry a result state.
        /// </summary>
        internal event OnPrimitiveHasIntermediateResult __PrimitiveHasIntermediateResult;
        /// <summary>
        /// The resultstate is passed to the handlers unchanged inside
        /// PrimitiveHasIntermediateResultArgs; true is returned once the handlers have run.
        /// </summary>
        internal bool _onPrimitiveHasIntermediateResult(MCDDiagComPrimitive primitive,MCDLogicalLink link,MCDResultState resultstate)
        {
            lock(this)
            {
                if (__PrimitiveHasIntermediateResult != null)
                {
                    __PrimitiveHasIntermediateResult(this, new PrimitiveHasIntermediateResultArgs(primitive,link,resultstate));
                    return true;
                }
            }

            return false;
        }

        public event OnPrimitiveHasIntermediateResult PrimitiveHasIntermediateResult
        {
            add
            {
                lock(this)
                {
                    __PrimitiveHasIntermediateResult += value;
                    // The same zero check as every other add accessor; only the transition from 0
                    // to 1 registers a listener.
                    if (handler_count == 0)
                    {
                        IntPtr status = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (status != IntPtr.Zero)
                        {
                            throw DTS_ObjectMapper.createException(status);
                        }
                    }
                    handler_count++;
                }
            }
            remove
            {
                uint? release = null;
                lock(this)
                {
                    OnPrimitiveHasIntermediateResult before = __PrimitiveHasIntermediateResult;
                    __PrimitiveHasIntermediateResult -= value;
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveHasIntermediateResult))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            // The listener is taken only when this removal is the last one across
                            // all events.
                            release = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (release != null && release.Value != 0)
                {
                    IntPtr status = CSWrap.CSNIDTS_releaseEventListener(Handle, release.Value);
                    if (status != IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(status);
                    }
                }
            }
        }
        /// <summary>
        /// Backing delegate for PrimitiveHasResult.
        /// </summary>
        internal event OnPrimitiveHasResult __PrimitiveHasResult;
        /// <summary>
        /// Delivers the final result state through PrimitiveHasResultArgs, under the same lock and
        /// with the same true or false return as the other raise methods.
        /// </summary>
        internal bool _onPrimitiveHasResult(MCDDiagComPrimitive primitive,MCDLogicalLink link,MCDResultState resultstate)
        {
            lock(this)
            {
                if (__PrimitiveHasResult != null)
                {
                    __PrimitiveHasResult(this, new PrimitiveHasResultArgs(primitive,link,resultstate));
                    return true;
                }
            }

            return false;
        }

        public event OnPrimitiveHasResult PrimitiveHasResult
        {
            add
            {
                lock(this)
                {
                    __PrimitiveHasResult += value;
                    if (handler_count == 0)
                    {
                        // A failing CSNIDTS_setEventListener call throws from inside the lock; the
                        // lock is still released as the exception leaves the lock block.
                        IntPtr status = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (status != IntPtr.Zero)
                        {
                            throw DTS_ObjectMapper.createException(status);
                        }
                    }
                    handler_count++;
                }
            }
            remove
            {
                uint? release = null;
                lock(this)
                {
                    OnPrimitiveHasResult before = __PrimitiveHasResult;
                    __PrimitiveHasResult -= value;
                    // Unlike the add accessor, this check depends on whether the delegate changed,
                    // so a handler attached twice must be removed twice before the count reaches
                    // the value it had before both adds.
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveHasResult))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            release = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (release != null && release.Value != 0)
                {
                    IntPtr status = CSWrap.CSNIDTS_releaseEventListener(Handle, release.Value);
                    if (status != IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(status);
                    }
                }
            }
        }
        /// <summary>
        /// Backing delegate for PrimitiveJobInfo, whose args carry an info string.
        /// </summary>
        internal event OnPrimitiveJobInfo __PrimitiveJobInfo;
        /// <summary>
        /// The info string is passed to the handlers unchanged, including null; the method does not
        /// inspect it.
        /// </summary>
        internal bool _onPrimitiveJobInfo(MCDDiagComPrimitive primitive,MCDLogicalLink link,String info)
        {
            lock(this)
            {
                if (__PrimitiveJobInfo != null)
                {
                    __PrimitiveJobInfo(this, new PrimitiveJobInfoArgs(primitive,link,info));
                    return true;
                }
            }

            return false;
        }

        public event OnPrimitiveJobInfo PrimitiveJobInfo
        {
            add
            {
                lock(this)
                {
                    __PrimitiveJobInfo += value;
                    if (handler_count == 0)
                    {
                        // Shares the single listener with the other events; the native call is
                        // skipped whenever handler_count is already above zero.
                        IntPtr status = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (status != IntPtr.Zero)
                        {
                            throw DTS_ObjectMapper.createException(status);
                        }
                    }
                    handler_count++;
                }
            }
            remove
            {
                uint? release = null;
                lock(this)
                {
                    OnPrimitiveJobInfo before = __PrimitiveJobInfo;
                    __PrimitiveJobInfo -= value;
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveJobInfo))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            // Capturing the listener and zeroing the field in one locked step is
                            // what keeps the native release from being requested twice.
                            release = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (release != null && release.Value != 0)
                {
                    IntPtr status = CSWrap.CSNIDTS_releaseEventListener(Handle, release.Value);
                    if (status != IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(status);
                    }
                }
            }
        }
        /// <summary>
        /// Backing delegate for PrimitiveProgressInfo, whose args carry a Byte progress value.
        /// </summary>
        internal event OnPrimitiveProgressInfo __PrimitiveProgressInfo;
        /// <summary>
        /// progress is a Byte, so the handlers receive a value from 0 to 255. It is forwarded
        /// unchanged, with no scaling or clamping here.
        /// </summary>
        internal bool _onPrimitiveProgressInfo(MCDDiagComPrimitive primitive,MCDLogicalLink link,Byte progress)
        {
            lock(this)
            {
                if (__PrimitiveProgressInfo != null)
                {
                    __PrimitiveProgressInfo(this, new PrimitiveProgressInfoArgs(primitive,link,progress));
                    return true;
                }
            }

            return false;
        }

        public event OnPrimitiveProgressInfo PrimitiveProgressInfo
        {
            add
            {
                lock(this)
                {
                    // The count is incremented after the listener call succeeds; handler_count
                    // then reflects this subscription as well as those on the other events.
                    __PrimitiveProgressInfo += value;
                    if (handler_count == 0)
                    {
                        IntPtr status = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (status != IntPtr.Zero)
                        {
                            throw DTS_ObjectMapper.createException(status);
                        }
                    }
                    handler_count++;
                }
            }
            remove
            {
                uint? release = null;
                lock(this)
                {
                    OnPrimitiveProgressInfo before = __PrimitiveProgressInfo;
                    __PrimitiveProgressInfo -= value;
                    // A remove that changes nothing, such as removing a handler never added,
                    // leaves handler_count and the listener untouched.
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveProgressInfo))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            release = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (release != null && release.Value != 0)
                {
                    IntPtr status = CSWrap.CSNIDTS_releaseEventListener(Handle, release.Value);
                    if (status != IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(status);
                    }
                }
            }
        }
        /// <summary>
        /// Backing delegate for PrimitiveRepetitionStopped.
        /// </summary>
        internal event OnPrimitiveRepetitionStopped __PrimitiveRepetitionStopped;
        /// <summary>
        /// Carries only primitive and link. Handlers run while the lock is held, so a handler that
        /// blocks holds up subscription changes on other threads.
        /// </summary>
        internal bool _onPrimitiveRepetitionStopped(MCDDiagComPrimitive primitive,MCDLogicalLink link)
        {
            lock(this)
            {
                if (__PrimitiveRepetitionStopped != null)
                {
                    __PrimitiveRepetitionStopped(this, new PrimitiveRepetitionStoppedArgs(primitive,link));
                    return true;
                }
            }

            return false;
        }

        public event OnPrimitiveRepetitionStopped PrimitiveRepetitionStopped
        {
            add
            {
                lock(this)
                {
                    __PrimitiveRepetitionStopped += value;
                    if (handler_count == 0)
                    {
                        // As in the other add accessors, listener_handle is written by the native
                        // call only when no handler exists yet on any event.
                        IntPtr status = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (status != IntPtr.Zero)
                        {
                            throw DTS_ObjectMapper.createException(status);
                        }
                    }
                    handler_count++;
                }
            }
            remove
            {
                uint? release = null;
                lock(this)
                {
                    OnPrimitiveRepetitionStopped before = __PrimitiveRepetitionStopped;
                    __PrimitiveRepetitionStopped -= value;
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveRepetitionStopped))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            // Hand-off of the last listener: the value moves to the local and the
                            // field becomes zero before the lock is left.
                            release = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (release != null && release.Value != 0)
                {
                    IntPtr status = CSWrap.CSNIDTS_releaseEventListener(Handle, release.Value);
                    if (status != IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(status);
                    }
                }
            }
        }
        /// <summary>
        /// Backing delegate for PrimitiveTerminated, whose args carry the final result state.
        /// </summary>
        internal event OnPrimitiveTerminated __PrimitiveTerminated;
        /// <summary>
        /// Invokes the handlers under lock(this) with PrimitiveTerminatedArgs, and returns whether
        /// any handler was attached.
        /// </summary>
        internal bool _onPrimitiveTerminated(MCDDiagComPrimitive primitive,MCDLogicalLink link,MCDResultState resultstate)
        {
            lock(this)
            {
                if (__PrimitiveTerminated != null)
                {
                    __PrimitiveTerminated(this, new PrimitiveTerminatedArgs(primitive,link,resultstate));
                    return true;
                }
            }

            return false;
        }

        public event OnPrimitiveTerminated PrimitiveTerminated
        {
            add
            {
                lock(this)
                {
                    // Last of the ten add accessors that share handler_count; the listener created
                    // here may later be released by removing a handler from a different event.
                    __PrimitiveTerminated += value;
                    if (handler_count == 0)
                    {
                        IntPtr status = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (status != IntPtr.Zero)
                        {
                            throw DTS_ObjectMapper.createException(status);
                        }
                    }
                    handler_count++;
                }
            }
            remove
            {
                uint? release = null;
                lock(this)
                {
                    OnPrimitiveTerminated before = __PrimitiveTerminated;
                    __PrimitiveTerminated -= value;
                    // The decrement is shared, so removing the last PrimitiveTerminated handler
                    // releases the listener only if no other event still has handlers.
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveTerminated))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            release = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                if (release != null && release.Value != 0)
                {
                    // The release uses the captured value, not the field, which was already zeroed
                    // inside the lock.
                    IntPtr status = CSWrap.CSNIDTS_releaseEventListener(Handle, release.Value);
                    if (status != IntPtr.Zero)
                    {
                        throw DTS_ObjectMapper.createException(status);
                    }
                }
            }
        }
        #endregion

        #region Private data members

        /// <summary>
        /// Native handle for this object. It is set once by the constructor and reset to zero by
        /// Dispose; zero is the marker Dispose checks to skip a second release.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;
        /// <summary>
        /// Number of effective subscriptions across all ten events together, not per event. It is
        /// raised by each add and lowered only when a remove actually detaches a handler; the
        /// native listener exists while it is above zero.
        /// </summary>
        private uint handler_count = 0;
        /// <summary>
        /// Native listener set by the first add. Zero means none is held; both Dispose and the
        /// remove accessors zero it when they take it for release.
        /// </summary>
        private uint listener_handle = 0;

        #endregion
    } // class
} // namespace

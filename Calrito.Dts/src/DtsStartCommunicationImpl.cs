/*
 * Wraps one native start-communication diagnostic primitive, identified by an IntPtr handle, and
 * forwards each property and method to a matching CSWrap native call. Every such call returns an
 * error pointer: a non-zero pointer is turned into a thrown exception by DTS_ObjectMapper. Native
 * objects come back as ObjectInfo_Struct handle/type pairs that the mapper turns into managed
 * wrappers. The instance registers itself with the mapper when constructed and unregisters on
 * disposal. Ten events share one native event listener, created by the first subscription to any
 * of them and released when the shared count returns to zero or the object is disposed. The
 * internal _on... methods raise those events and report whether a handler ran.
 */
using System;

namespace Calrito.Dts
{
	#region DtsStartCommunicationImpl
	internal class DtsStartCommunicationImpl
  	    : MappedObject
	    , DtsStartCommunication
    {

        /// <summary>
        /// Counts subscriptions across all ten events together, not per event. An add that finds it
        /// at zero creates the native listener first, and a remove that brings it back to zero
        /// releases that listener.
        /// </summary>
        private uint handler_count = 0;
        /// <summary>
        /// Native id of the shared event listener, written by CSNIDTS_setEventListener; zero means
        /// no listener is held. Dispose and the last remove both read it and reset it to zero, so
        /// the same id is not released twice.
        /// </summary>
        private uint listener_handle = 0;

		#region Handle

		/// <summary>
		/// Backing field of Handle. IntPtr.Zero marks an instance that is already disposed, and
		/// Dispose checks for it so that a second call does nothing.
		/// </summary>
		protected System.IntPtr m_dtsHandle = System.IntPtr.Zero;

        #endregion
        #region constructors / destructors / finalizers

        /// <summary>
        /// Stores the native handle and registers this wrapper with DTS_ObjectMapper under that
        /// handle. Dispose undoes the registration, so the two steps must stay paired.
        /// </summary>
        public DtsStartCommunicationImpl(System.IntPtr handle)
		{
		    Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
		}


        /// <summary>
        /// Releases the native resources now, then takes the object off the finalization queue
        /// because the finalizer would have nothing left to do.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs the same cleanup whether it is called from Dispose or from the finalizer. The
        /// Handle test makes repeated calls harmless: after the first run Handle is zero and the
        /// whole body is skipped.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Handle != System.IntPtr.Zero)
            {
                // Releases the shared event listener if some event still has subscribers. An error
                // pointer returned here is released rather than thrown, so cleanup always goes on
                // to unregister the object.
                if (listener_handle != 0)
                {
                    System.IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, listener_handle);
                    if(err != System.IntPtr.Zero)
                    {
                        CSWrap.CSNIDTS_releaseObject(err);
                    }
                    // Cleared so that a later remove accessor, which reads listener_handle, finds
                    // zero and does not release the listener a second time.
                    listener_handle = 0;
                }

                // The object was registered under this handle value in the constructor, so
                // unregistering has to happen while Handle still holds it.
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = System.IntPtr.Zero;
            }
        }



         /// <summary>
         /// Finalizer path for instances that were never disposed explicitly. It runs the same
         /// cleanup, including listener release and unregistering.
         /// </summary>
         ~DtsStartCommunicationImpl()
        {
            Dispose(false);
        }

        #endregion
        #region INTERFACE: DtsStartCommunication 
        #region PROPERTIES

        /// <summary>
        /// Raw native handle passed to every CSWrap call in this class; after Dispose it is
        /// IntPtr.Zero.
        /// </summary>
        public System.IntPtr Handle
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
        /// Asks the native side whether this primitive can suppress the positive response. A
        /// non-zero error pointer becomes an exception instead of a value.
        /// </summary>
        public bool HasSuppressPositiveResponseCapability
        {
            get
            {
                // References this instance so it counts as reachable at least up to this point.
                // The same line opens every native accessor below.
                GC.KeepAlive(this);
                bool r_retVal;
                IntPtr r_errval = CSWrap.CSNIDTS_DtsStartCommunication_hasSuppressPositiveResponseCapability(Handle, out r_retVal);
                if (r_errval != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(r_errval);
                return r_retVal;
            }
        }

        /// <summary>
        /// Reads the current suppress-positive-response setting. It pairs with the set-only
        /// SuppressPositiveResponse below, which has no getter.
        /// </summary>
        public bool IsSuppressPositiveResponse
        {
            get
            {
                GC.KeepAlive(this);
                bool r_retVal;
                IntPtr r_errval = CSWrap.CSNIDTS_DtsStartCommunication_isSuppressPositiveResponse(Handle, out r_retVal);
                if (r_errval != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(r_errval);
                return r_retVal;
            }
        }

        /// <summary>
        /// Set-only: writes the flag through the native setter. Reading it back goes through
        /// IsSuppressPositiveResponse.
        /// </summary>
        public bool SuppressPositiveResponse
        {
            set
            {
                GC.KeepAlive(this);
                IntPtr r_errval = CSWrap.CSNIDTS_DtsStartCommunication_setSuppressPositiveResponse(Handle, value);
                if (r_errval != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(r_errval);
            }
        }




        #endregion
        #region METHODS


        /// <summary>
        /// Uses the generic DtsDiagComPrimitive cancel entry point with this object's handle; a
        /// returned error is thrown.
        /// </summary>
        public void Cancel()
        {
            GC.KeepAlive(this);
            IntPtr r_errval = CSWrap.CSNIDTS_DtsDiagComPrimitive_cancel(Handle);
            if (r_errval != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(r_errval);
        }
        /// <summary>
        /// Runs the primitive synchronously and wraps the native result. The mapper builds the
        /// wrapper from the returned handle and type code. The as cast yields null, not an
        /// exception, when that wrapper is not a DtsResult.
        /// </summary>
        public Calrito.Dts.MCDResult ExecuteSync()
        {
            GC.KeepAlive(this);
            // Initialised only because the native call fills it through out. Its m_handle and
            // m_type carry the native object and its type code for createObject.
            Calrito.Dts.ObjectInfo_Struct r_retVal = new Calrito.Dts.ObjectInfo_Struct();
            IntPtr r_errval = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSync(Handle, out r_retVal);
            if (r_errval != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(r_errval);
            return DTS_ObjectMapper.createObject(r_retVal.m_handle, r_retVal.m_type) as Calrito.Dts.DtsResult;
        }






        #endregion
        #endregion
        #region INTERFACE: MCDStartCommunication
        #region PROPERTIES
        #endregion
        #region METHODS


        #endregion
        #endregion
        #region INTERFACE: MCDDiagComPrimitive 
        #region PROPERTIES


        /// <summary>
        /// Database description of this primitive, built by the mapper from the native handle/type
        /// pair. It is null if the built object is not a DtsDbDiagComPrimitive.
        /// </summary>
        public Calrito.Dts.MCDDbDiagComPrimitive DbObject 
        {
            get
            {
                GC.KeepAlive(this);
                Calrito.Dts.ObjectInfo_Struct r_retVal = new Calrito.Dts.ObjectInfo_Struct();
                IntPtr r_errval = CSWrap.CSNIDTS_DtsDiagComPrimitive_getDbObject(Handle, out r_retVal);
                if (r_errval != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(r_errval);
                return DTS_ObjectMapper.createObject(r_retVal.m_handle, r_retVal.m_type) as Calrito.Dts.DtsDbDiagComPrimitive;
            }
        }

        /// <summary>
        /// Errors recorded for this primitive, wrapped the same way and cast to DtsErrors.
        /// </summary>
        public Calrito.Dts.MCDErrors Errors 
        {
            get
            {
                GC.KeepAlive(this);
                Calrito.Dts.ObjectInfo_Struct r_retVal = new Calrito.Dts.ObjectInfo_Struct();
                IntPtr r_errval = CSWrap.CSNIDTS_DtsDiagComPrimitive_getErrors(Handle, out r_retVal);
                if (r_errval != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(r_errval);
                return DTS_ObjectMapper.createObject(r_retVal.m_handle, r_retVal.m_type) as Calrito.Dts.DtsErrors;
            }
        }

        /// <summary>
        /// Native request object of this primitive, wrapped the same way and cast to DtsRequest.
        /// </summary>
        public Calrito.Dts.MCDRequest Request 
        {
            get
            {
                GC.KeepAlive(this);
                Calrito.Dts.ObjectInfo_Struct r_retVal = new Calrito.Dts.ObjectInfo_Struct();
                IntPtr r_errval = CSWrap.CSNIDTS_DtsDiagComPrimitive_getRequest(Handle, out r_retVal);
                if (r_errval != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(r_errval);
                return DTS_ObjectMapper.createObject(r_retVal.m_handle, r_retVal.m_type) as Calrito.Dts.DtsRequest;
            }
        }

        #endregion
        #region METHODS


        /// <summary>
        /// Resets one request parameter, chosen by name, to its default. The name is passed through
        /// unchanged, and any error the native side returns for it is thrown.
        /// </summary>
        public void ResetToDefaultValue(System.String parameterName)
        {
            GC.KeepAlive(this);
            IntPtr r_errval = CSWrap.CSNIDTS_DtsDiagComPrimitive_resetToDefaultValue(Handle, parameterName);
            if (r_errval != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(r_errval);
        }

        /// <summary>
        /// Resets all request parameters in a single native call. A failure surfaces the same way,
        /// as a thrown exception.
        /// </summary>
        public void ResetToDefaultValues()
        {
            GC.KeepAlive(this);
            IntPtr r_errval = CSWrap.CSNIDTS_DtsDiagComPrimitive_resetToDefaultValues(Handle);
            if (r_errval != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(r_errval);
        }




        #endregion
        #endregion
        #region INTERFACE: MCDDiagComPrimitive 
        #region PROPERTIES


        /// <summary>
        /// Owning object as reported by the native side. The mapper wraps it and it is cast to
        /// DtsObject, which gives null for any other wrapper type.
        /// </summary>
        public Calrito.Dts.MCDObject Parent 
        {
            get
            {
                GC.KeepAlive(this);
                Calrito.Dts.ObjectInfo_Struct r_retVal = new Calrito.Dts.ObjectInfo_Struct();
                IntPtr r_errval = CSWrap.CSNIDTS_DtsDiagComPrimitive_getParent(Handle, out r_retVal);
                if (r_errval != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(r_errval);
                return DTS_ObjectMapper.createObject(r_retVal.m_handle, r_retVal.m_type) as Calrito.Dts.DtsObject;
            }
        }

        /// <summary>
        /// Runtime id read straight into a uint. No wrapper object is built, so this value can
        /// never come back null.
        /// </summary>
        public System.UInt32 UniqueRuntimeID 
        {
            get
            {
                GC.KeepAlive(this);
                uint r_retVal;
                IntPtr r_errval = CSWrap.CSNIDTS_DtsDiagComPrimitive_getUniqueRuntimeID(Handle, out r_retVal);
                if (r_errval != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(r_errval);
                return r_retVal;
            }
        }

        #endregion
        #region METHODS


        /// <summary>
        /// Starts the primitive without waiting and returns nothing, so any result has to be read
        /// by a later call.
        /// </summary>
        public void ExecuteAsync()
        {
            GC.KeepAlive(this);
            IntPtr r_errval = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeAsync(Handle);
            if (r_errval != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(r_errval);
        }

        /// <summary>
        /// Passes numReq to the native fetch unchanged; its range is not checked on this side. The
        /// returned collection is wrapped and cast to DtsResults.
        /// </summary>
        public Calrito.Dts.MCDResults FetchResults(System.Int32 numReq)
        {
            GC.KeepAlive(this);
            Calrito.Dts.ObjectInfo_Struct r_retVal = new Calrito.Dts.ObjectInfo_Struct();
            IntPtr r_errval = CSWrap.CSNIDTS_DtsDiagComPrimitive_fetchResults(Handle, numReq, out r_retVal);
            if (r_errval != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(r_errval);
            return DTS_ObjectMapper.createObject(r_retVal.m_handle, r_retVal.m_type) as Calrito.Dts.DtsResults;
        }







        #endregion
        #endregion
        #region INTERFACE: DtsDiagComPrimitive 
        #region PROPERTIES


        /// <summary>
        /// The native call fills the enum value directly, so no mapper lookup is involved.
        /// </summary>
        public Calrito.Dts.MCDDiagComPrimitiveState State 
        {
            get
            {
                GC.KeepAlive(this);
                Calrito.Dts.MCDDiagComPrimitiveState r_retVal;
                IntPtr r_errval = CSWrap.CSNIDTS_DtsDiagComPrimitive_getState(Handle, out r_retVal);
                if (r_errval != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(r_errval);
                return r_retVal;
            }
        }

        #endregion
        #region METHODS


        /// <summary>
        /// Synchronous run that returns a result-state object instead of a single result. It is
        /// cast to DtsResultState and is null if the built wrapper has another type.
        /// </summary>
        public Calrito.Dts.MCDResultState ExecuteSyncWithResultState()
        {
            GC.KeepAlive(this);
            Calrito.Dts.ObjectInfo_Struct r_retVal = new Calrito.Dts.ObjectInfo_Struct();
            IntPtr r_errval = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSyncWithResultState(Handle, out r_retVal);
            if (r_errval != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(r_errval);
            return DTS_ObjectMapper.createObject(r_retVal.m_handle, r_retVal.m_type) as Calrito.Dts.DtsResultState;
        }

        /// <summary>
        /// Synchronous run that returns a results collection, wrapped by the mapper and cast to
        /// DtsResults.
        /// </summary>
        public Calrito.Dts.MCDResults ExecuteSyncWithResults()
        {
            GC.KeepAlive(this);
            Calrito.Dts.ObjectInfo_Struct r_retVal = new Calrito.Dts.ObjectInfo_Struct();
            IntPtr r_errval = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSyncWithResults(Handle, out r_retVal);
            if (r_errval != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(r_errval);
            return DTS_ObjectMapper.createObject(r_retVal.m_handle, r_retVal.m_type) as Calrito.Dts.DtsResults;
        }






        #endregion
        #endregion
        #region INTERFACE: DtsDiagComPrimitive
        #region PROPERTIES


        /// <summary>
        /// Reads the result state without executing anything. It is wrapped the same way as the
        /// return value of ExecuteSyncWithResultState.
        /// </summary>
        public Calrito.Dts.MCDResultState ResultState 
        {
            get
            {
                GC.KeepAlive(this);
                Calrito.Dts.ObjectInfo_Struct r_retVal = new Calrito.Dts.ObjectInfo_Struct();
                IntPtr r_errval = CSWrap.CSNIDTS_DtsDiagComPrimitive_getResultState(Handle, out r_retVal);
                if (r_errval != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(r_errval);
                return DTS_ObjectMapper.createObject(r_retVal.m_handle, r_retVal.m_type) as Calrito.Dts.DtsResultState;
            }
        }

        #endregion
        #region METHODS

        #endregion
        #endregion
        #region INTERFACE: MCDControlPrimitive 
        #region PROPERTIES


        /// <summary>
        /// The native call fills a String_Struct, and makeString converts it to a managed string
        /// before it is returned.
        /// </summary>
        public System.String InternalShortName 
        {
            get
            {
                GC.KeepAlive(this);
                Calrito.Dts.String_Struct r_retVal = new Calrito.Dts.String_Struct();
                IntPtr r_errval = CSWrap.CSNIDTS_DtsDiagComPrimitive_getInternalShortName(Handle, out r_retVal);
                if (r_errval != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(r_errval);
                return r_retVal.makeString();
            }
        }

        #endregion
        #region METHODS

        #endregion
        #endregion
        #region INTERFACE: DtsControlPrimitive
        #region PROPERTIES
        #endregion
        #region METHODS

        #endregion
        #endregion
        #region INTERFACE: MCDObject 
        #region PROPERTIES


        /// <summary>
        /// The native DtsObject getter fills the object-type enum directly.
        /// </summary>
        public Calrito.Dts.MCDObjectType ObjectType 
        {
            get
            {
                GC.KeepAlive(this);
                Calrito.Dts.MCDObjectType r_retVal;
                IntPtr r_errval = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out r_retVal);
                if (r_errval != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(r_errval);
                return r_retVal;
            }
        }

        #endregion
        #region METHODS

        #endregion
        #endregion
        #region INTERFACE: DtsObject
        #region PROPERTIES


        /// <summary>
        /// Object id read through the native DtsObject getter as a plain uint.
        /// </summary>
        public System.UInt32 ObjectID 
        {
            get
            {
                GC.KeepAlive(this);
                uint r_retVal;
                IntPtr r_errval = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out r_retVal);
                if (r_errval != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(r_errval);
                return r_retVal;
            }
        }

        #endregion
        #region METHODS

        #endregion
        #endregion
        #region Callback: OnPrimitiveBufferOverflow
                    /// <summary>
                    /// Backing delegate for PrimitiveBufferOverflow. Only the public event's
                    /// accessors change it, and they keep handler_count in step with it.
                    /// </summary>
                    internal event OnPrimitiveBufferOverflow __PrimitiveBufferOverflow;
                    /// <summary>
                    /// Raises PrimitiveBufferOverflow with this wrapper as sender and the primitive
                    /// and link packed into PrimitiveBufferOverflowArgs. It returns true when
                    /// handlers were invoked and false when none is subscribed. Handlers run while
                    /// the lock is held, so a subscribe or unsubscribe on another thread waits
                    /// until they return.
                    /// </summary>
                    internal bool _onPrimitiveBufferOverflow(MCDDiagComPrimitive primitive, MCDLogicalLink link)
                    {
                        lock(this)
                        {
                            if(__PrimitiveBufferOverflow != null)
                            {
                                __PrimitiveBufferOverflow(this,  new PrimitiveBufferOverflowArgs(primitive, link));
                                return true;
                            }
                        }
                        return false;
                    }

            /// <summary>
            /// Custom accessors tie managed subscriptions to the native listener shared by all ten
            /// events. Example: subscribe here (count 0, listener created, count 1); subscribe to
            /// PrimitiveError (count 2, no new listener); unsubscribe both (count 1, then 0,
            /// listener released).
            /// </summary>
            public event OnPrimitiveBufferOverflow PrimitiveBufferOverflow
            {
                add
                {
                    lock(this)
                    {
                        __PrimitiveBufferOverflow += value;
                        if (handler_count == 0)
                        {
                            // Runs only for the first subscription across every event, and writes
                            // the listener id into the shared field. If it throws, handler_count
                            // stays at zero, so the next add tries again.
                            IntPtr err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                            if (err != System.IntPtr.Zero)
                            {
                                throw DTS_ObjectMapper.createException(err);
                            }
                        }
                        handler_count++;
                    }
                }
                remove
                {
                    // Holds the listener id to release, if any. The id is taken under the lock,
                    // but the native release runs after the lock is left.
                    uint? objhandle = null;
                    lock(this)
                    {
                        OnPrimitiveBufferOverflow before = __PrimitiveBufferOverflow;
                        __PrimitiveBufferOverflow -= value;
						// Removing a handler that was never added returns the same delegate
						// instance, so the reference comparison leaves the count alone. The
						// handler_count>0 test keeps the unsigned counter from wrapping below
						// zero.
						if(handler_count>0 && !ReferenceEquals(before, __PrimitiveBufferOverflow))
						{
							handler_count--;
							if (handler_count == 0)
							{
								// Last subscription gone: the id is moved out and the field
								// cleared inside the lock, so a concurrent add sees a zero count
								// and creates a fresh listener.
								objhandle = listener_handle;
								listener_handle = 0;
							}
						} 
                    }
					// A zero id is skipped. This covers the case where Dispose already released
					// the listener and cleared the field.
					if (objhandle != null && objhandle.Value != 0)
					{
						IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)objhandle);
						if (err != System.IntPtr.Zero)
						{
							throw DTS_ObjectMapper.createException(err);
						}
					}
                }
            }

        #endregion
        #region Callback: OnPrimitiveCanceledDuringExecution
                    /// <summary>
                    /// Backing delegate for PrimitiveCanceledDuringExecution. Its subscriptions
                    /// count toward the same handler_count as every other event here.
                    /// </summary>
                    internal event OnPrimitiveCanceledDuringExecution __PrimitiveCanceledDuringExecution;
                    /// <summary>
                    /// Raises PrimitiveCanceledDuringExecution with primitive and link. A false
                    /// return only means nobody subscribed to this event, even if other events have
                    /// handlers and the native listener exists.
                    /// </summary>
                    internal bool _onPrimitiveCanceledDuringExecution(MCDDiagComPrimitive primitive, MCDLogicalLink link)
                    {
                        lock(this)
                        {
                            if(__PrimitiveCanceledDuringExecution != null)
                            {
                                __PrimitiveCanceledDuringExecution(this,  new PrimitiveCanceledDuringExecutionArgs(primitive, link));
                                return true;
                            }
                        }
                        return false;
                    }

            /// <summary>
            /// Same scheme as PrimitiveBufferOverflow. Subscribing one handler twice counts twice,
            /// and it must be removed twice before the count can reach zero.
            /// </summary>
            public event OnPrimitiveCanceledDuringExecution PrimitiveCanceledDuringExecution
            {
                add
                {
                    lock(this)
                    {
                        __PrimitiveCanceledDuringExecution += value;
                        if (handler_count == 0)
                        {
                            // Skipped when another event already has a subscriber, because
                            // handler_count is then non-zero and the shared listener already
                            // exists.
                            IntPtr err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                            if (err != System.IntPtr.Zero)
                            {
                                throw DTS_ObjectMapper.createException(err);
                            }
                        }
                        handler_count++;
                    }
                }
                remove
                {
                    uint? objhandle = null;
                    lock(this)
                    {
                        OnPrimitiveCanceledDuringExecution before = __PrimitiveCanceledDuringExecution;
                        __PrimitiveCanceledDuringExecution -= value;
						// Example: two handlers here give count 2. Removing one lowers it to 1,
						// and removing an unknown handler leaves the delegate and the count
						// unchanged. Removing the second brings the count to 0 and frees the
						// listener.
						if(handler_count>0 && !ReferenceEquals(before, __PrimitiveCanceledDuringExecution))
						{
							handler_count--;
							if (handler_count == 0)
							{
								objhandle = listener_handle;
								listener_handle = 0;
							}
						} 
                    }
					if (objhandle != null && objhandle.Value != 0)
					{
						IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)objhandle);
						if (err != System.IntPtr.Zero)
						{
							throw DTS_ObjectMapper.createException(err);
						}
					}
                }
            }

        #endregion
        #region Callback: OnPrimitiveCanceledFromQueue
                    /// <summary>
                    /// Backing delegate for PrimitiveCanceledFromQueue, changed only through the
                    /// accessors below.
                    /// </summary>
                    internal event OnPrimitiveCanceledFromQueue __PrimitiveCanceledFromQueue;
                    /// <summary>
                    /// Raises PrimitiveCanceledFromQueue. A handler that throws propagates out of
                    /// this method, and the lock statement still releases the lock.
                    /// </summary>
                    internal bool _onPrimitiveCanceledFromQueue(MCDDiagComPrimitive primitive, MCDLogicalLink link)
                    {
                        lock(this)
                        {
                            if(__PrimitiveCanceledFromQueue != null)
                            {
                                __PrimitiveCanceledFromQueue(this,  new PrimitiveCanceledFromQueueArgs(primitive, link));
                                return true;
                            }
                        }
                        return false;
                    }

            /// <summary>
            /// The counting logic matches the other nine events. All ten share handler_count, so
            /// changing it in one accessor alone would throw the shared count out of step.
            /// </summary>
            public event OnPrimitiveCanceledFromQueue PrimitiveCanceledFromQueue
            {
                add
                {
                    lock(this)
                    {
                        __PrimitiveCanceledFromQueue += value;
                        if (handler_count == 0)
                        {
                            IntPtr err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                            if (err != System.IntPtr.Zero)
                            {
                                throw DTS_ObjectMapper.createException(err);
                            }
                        }
                        handler_count++;
                    }
                }
                remove
                {
                    uint? objhandle = null;
                    lock(this)
                    {
                        // Captured so the reference comparison below can tell whether the removal
                        // changed anything.
                        OnPrimitiveCanceledFromQueue before = __PrimitiveCanceledFromQueue;
                        __PrimitiveCanceledFromQueue -= value;
						if(handler_count>0 && !ReferenceEquals(before, __PrimitiveCanceledFromQueue))
						{
							handler_count--;
							if (handler_count == 0)
							{
								objhandle = listener_handle;
								listener_handle = 0;
							}
						} 
                    }
					// The release error is thrown after listener_handle is already zero, so
					// Dispose does not try that release again.
					if (objhandle != null && objhandle.Value != 0)
					{
						IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)objhandle);
						if (err != System.IntPtr.Zero)
						{
							throw DTS_ObjectMapper.createException(err);
						}
					}
                }
            }

        #endregion
        #region Callback: OnPrimitiveError
                    /// <summary>
                    /// Backing delegate for PrimitiveError. Its arguments carry an MCDError in
                    /// addition to primitive and link.
                    /// </summary>
                    internal event OnPrimitiveError __PrimitiveError;
                    /// <summary>
                    /// Raises PrimitiveError with primitive, link and error packed into
                    /// PrimitiveErrorArgs, returning whether any handler ran.
                    /// </summary>
                    internal bool _onPrimitiveError(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDError error)
                    {
                        lock(this)
                        {
                            if(__PrimitiveError != null)
                            {
                                __PrimitiveError(this,  new PrimitiveErrorArgs(primitive, link, error));
                                return true;
                            }
                        }
                        return false;
                    }

            /// <summary>
            /// Same shared-listener scheme. Subscribing only to this event is enough to create the
            /// native listener.
            /// </summary>
            public event OnPrimitiveError PrimitiveError
            {
                add
                {
                    lock(this)
                    {
                        __PrimitiveError += value;
                        if (handler_count == 0)
                        {
                            IntPtr err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                            if (err != System.IntPtr.Zero)
                            {
                                throw DTS_ObjectMapper.createException(err);
                            }
                        }
                        handler_count++;
                    }
                }
                remove
                {
                    uint? objhandle = null;
                    lock(this)
                    {
                        OnPrimitiveError before = __PrimitiveError;
                        __PrimitiveError -= value;
						// Counts down only when the delegate actually changed, as in the other
						// events.
						if(handler_count>0 && !ReferenceEquals(before, __PrimitiveError))
						{
							handler_count--;
							if (handler_count == 0)
							{
								objhandle = listener_handle;
								listener_handle = 0;
							}
						} 
                    }
					if (objhandle != null && objhandle.Value != 0)
					{
						IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)objhandle);
						if (err != System.IntPtr.Zero)
						{
							throw DTS_ObjectMapper.createException(err);
						}
					}
                }
            }

        #endregion
        #region Callback: OnPrimitiveHasIntermediateResult
                    /// <summary>
                    /// Backing delegate for PrimitiveHasIntermediateResult. Its arguments carry an
                    /// MCDResultState besides primitive and link.
                    /// </summary>
                    internal event OnPrimitiveHasIntermediateResult __PrimitiveHasIntermediateResult;
                    /// <summary>
                    /// Raises PrimitiveHasIntermediateResult with the result state passed through
                    /// unchanged. It returns false when nothing is subscribed.
                    /// </summary>
                    internal bool _onPrimitiveHasIntermediateResult(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate)
                    {
                        lock(this)
                        {
                            if(__PrimitiveHasIntermediateResult != null)
                            {
                                __PrimitiveHasIntermediateResult(this,  new PrimitiveHasIntermediateResultArgs(primitive, link, resultstate));
                                return true;
                            }
                        }
                        return false;
                    }

            /// <summary>
            /// Same subscription and listener counting as the other events.
            /// </summary>
            public event OnPrimitiveHasIntermediateResult PrimitiveHasIntermediateResult
            {
                add
                {
                    lock(this)
                    {
                        __PrimitiveHasIntermediateResult += value;
                        if (handler_count == 0)
                        {
                            IntPtr err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                            if (err != System.IntPtr.Zero)
                            {
                                throw DTS_ObjectMapper.createException(err);
                            }
                        }
                        handler_count++;
                    }
                }
                remove
                {
                    uint? objhandle = null;
                    lock(this)
                    {
                        OnPrimitiveHasIntermediateResult before = __PrimitiveHasIntermediateResult;
                        __PrimitiveHasIntermediateResult -= value;
						if(handler_count>0 && !ReferenceEquals(before, __PrimitiveHasIntermediateResult))
						{
							handler_count--;
							if (handler_count == 0)
							{
								objhandle = listener_handle;
								listener_handle = 0;
							}
						} 
                    }
					if (objhandle != null && objhandle.Value != 0)
					{
						IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)objhandle);
						if (err != System.IntPtr.Zero)
						{
							throw DTS_ObjectMapper.createException(err);
						}
					}
                }
            }

        #endregion
        #region Callback: OnPrimitiveHasResult
                    /// <summary>
                    /// Backing delegate for PrimitiveHasResult.
                    /// </summary>
                    internal event OnPrimitiveHasResult __PrimitiveHasResult;
                    /// <summary>
                    /// Raises PrimitiveHasResult with primitive, link and result state. The
                    /// true/false contract is the same as for the other raisers.
                    /// </summary>
                    internal bool _onPrimitiveHasResult(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate)
                    {
                        lock(this)
                        {
                            if(__PrimitiveHasResult != null)
                            {
                                __PrimitiveHasResult(this,  new PrimitiveHasResultArgs(primitive, link, resultstate));
                                return true;
                            }
                        }
                        return false;
                    }

            /// <summary>
            /// Subscription shares handler_count and the native listener with the other nine
            /// events.
            /// </summary>
            public event OnPrimitiveHasResult PrimitiveHasResult
            {
                add
                {
                    lock(this)
                    {
                        __PrimitiveHasResult += value;
                        if (handler_count == 0)
                        {
                            IntPtr err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                            if (err != System.IntPtr.Zero)
                            {
                                throw DTS_ObjectMapper.createException(err);
                            }
                        }
                        handler_count++;
                    }
                }
                remove
                {
                    uint? objhandle = null;
                    lock(this)
                    {
                        OnPrimitiveHasResult before = __PrimitiveHasResult;
                        __PrimitiveHasResult -= value;
						if(handler_count>0 && !ReferenceEquals(before, __PrimitiveHasResult))
						{
							handler_count--;
							if (handler_count == 0)
							{
								objhandle = listener_handle;
								listener_handle = 0;
							}
						} 
                    }
					if (objhandle != null && objhandle.Value != 0)
					{
						IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)objhandle);
						if (err != System.IntPtr.Zero)
						{
							throw DTS_ObjectMapper.createException(err);
						}
					}
                }
            }

        #endregion
        #region Callback: OnPrimitiveJobInfo
                    /// <summary>
                    /// Backing delegate for PrimitiveJobInfo. Its arguments carry a plain info
                    /// string.
                    /// </summary>
                    internal event OnPrimitiveJobInfo __PrimitiveJobInfo;
                    /// <summary>
                    /// Passes the info string into PrimitiveJobInfoArgs unchanged and raises
                    /// PrimitiveJobInfo under the lock.
                    /// </summary>
                    internal bool _onPrimitiveJobInfo(MCDDiagComPrimitive primitive, MCDLogicalLink link, string info)
                    {
                        lock(this)
                        {
                            if(__PrimitiveJobInfo != null)
                            {
                                __PrimitiveJobInfo(this,  new PrimitiveJobInfoArgs(primitive, link, info));
                                return true;
                            }
                        }
                        return false;
                    }

            /// <summary>
            /// Same scheme: the first add on any event creates the listener, and the last matching
            /// remove releases it.
            /// </summary>
            public event OnPrimitiveJobInfo PrimitiveJobInfo
            {
                add
                {
                    lock(this)
                    {
                        __PrimitiveJobInfo += value;
                        if (handler_count == 0)
                        {
                            IntPtr err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                            if (err != System.IntPtr.Zero)
                            {
                                throw DTS_ObjectMapper.createException(err);
                            }
                        }
                        handler_count++;
                    }
                }
                remove
                {
                    uint? objhandle = null;
                    lock(this)
                    {
                        OnPrimitiveJobInfo before = __PrimitiveJobInfo;
                        __PrimitiveJobInfo -= value;
						if(handler_count>0 && !ReferenceEquals(before, __PrimitiveJobInfo))
						{
							handler_count--;
							if (handler_count == 0)
							{
								objhandle = listener_handle;
								listener_handle = 0;
							}
						} 
                    }
					if (objhandle != null && objhandle.Value != 0)
					{
						IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)objhandle);
						if (err != System.IntPtr.Zero)
						{
							throw DTS_ObjectMapper.createException(err);
						}
					}
                }
            }

        #endregion
        #region Callback: OnPrimitiveProgressInfo
                    /// <summary>
                    /// Backing delegate for PrimitiveProgressInfo.
                    /// </summary>
                    internal event OnPrimitiveProgressInfo __PrimitiveProgressInfo;
                    /// <summary>
                    /// Passes the progress byte through as given; no range is enforced here. It
                    /// returns whether a handler received it.
                    /// </summary>
                    internal bool _onPrimitiveProgressInfo(MCDDiagComPrimitive primitive, MCDLogicalLink link, byte progress)
                    {
                        lock(this)
                        {
                            if(__PrimitiveProgressInfo != null)
                            {
                                __PrimitiveProgressInfo(this,  new PrimitiveProgressInfoArgs(primitive, link, progress));
                                return true;
                            }
                        }
                        return false;
                    }

            /// <summary>
            /// Same shared-listener accessors as the other events.
            /// </summary>
            public event OnPrimitiveProgressInfo PrimitiveProgressInfo
            {
                add
                {
                    lock(this)
                    {
                        __PrimitiveProgressInfo += value;
                        if (handler_count == 0)
                        {
                            IntPtr err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                            if (err != System.IntPtr.Zero)
                            {
                                throw DTS_ObjectMapper.createException(err);
                            }
                        }
                        handler_count++;
                    }
                }
                remove
                {
                    uint? objhandle = null;
                    lock(this)
                    {
                        OnPrimitiveProgressInfo before = __PrimitiveProgressInfo;
                        __PrimitiveProgressInfo -= value;
						// A remove that matched no handler leaves the count untouched here too.
						if(handler_count>0 && !ReferenceEquals(before, __PrimitiveProgressInfo))
						{
							handler_count--;
							if (handler_count == 0)
							{
								objhandle = listener_handle;
								listener_handle = 0;
							}
						} 
                    }
					if (objhandle != null && objhandle.Value != 0)
					{
						IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)objhandle);
						if (err != System.IntPtr.Zero)
						{
							throw DTS_ObjectMapper.createException(err);
						}
					}
                }
            }

        #endregion
        #region Callback: OnPrimitiveRepetitionStopped
                    /// <summary>
                    /// Backing delegate for PrimitiveRepetitionStopped.
                    /// </summary>
                    internal event OnPrimitiveRepetitionStopped __PrimitiveRepetitionStopped;
                    /// <summary>
                    /// Raises PrimitiveRepetitionStopped with primitive and link, returning false
                    /// when no handler is subscribed.
                    /// </summary>
                    internal bool _onPrimitiveRepetitionStopped(MCDDiagComPrimitive primitive, MCDLogicalLink link)
                    {
                        lock(this)
                        {
                            if(__PrimitiveRepetitionStopped != null)
                            {
                                __PrimitiveRepetitionStopped(this,  new PrimitiveRepetitionStoppedArgs(primitive, link));
                                return true;
                            }
                        }
                        return false;
                    }

            /// <summary>
            /// Same counting scheme; the native listener is not tied to this particular event.
            /// </summary>
            public event OnPrimitiveRepetitionStopped PrimitiveRepetitionStopped
            {
                add
                {
                    lock(this)
                    {
                        __PrimitiveRepetitionStopped += value;
                        if (handler_count == 0)
                        {
                            IntPtr err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                            if (err != System.IntPtr.Zero)
                            {
                                throw DTS_ObjectMapper.createException(err);
                            }
                        }
                        handler_count++;
                    }
                }
                remove
                {
                    uint? objhandle = null;
                    lock(this)
                    {
                        OnPrimitiveRepetitionStopped before = __PrimitiveRepetitionStopped;
                        __PrimitiveRepetitionStopped -= value;
						if(handler_count>0 && !ReferenceEquals(before, __PrimitiveRepetitionStopped))
						{
							handler_count--;
							if (handler_count == 0)
							{
								objhandle = listener_handle;
								listener_handle = 0;
							}
						} 
                    }
					if (objhandle != null && objhandle.Value != 0)
					{
						IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)objhandle);
						if (err != System.IntPtr.Zero)
						{
							throw DTS_ObjectMapper.createException(err);
						}
					}
                }
            }

        #endregion
        #region Callback: OnPrimitiveTerminated
                    /// <summary>
                    /// Backing delegate for PrimitiveTerminated. Its arguments carry the final
                    /// MCDResultState.
                    /// </summary>
                    internal event OnPrimitiveTerminated __PrimitiveTerminated;
                    /// <summary>
                    /// Raises PrimitiveTerminated with primitive, link and result state, holding
                    /// the lock while handlers run.
                    /// </summary>
                    internal bool _onPrimitiveTerminated(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate)
                    {
                        lock(this)
                        {
                            if(__PrimitiveTerminated != null)
                            {
                                __PrimitiveTerminated(this,  new PrimitiveTerminatedArgs(primitive, link, resultstate));
                                return true;
                            }
                        }
                        return false;
                    }

            /// <summary>
            /// Last of the ten events sharing handler_count and listener_handle, with identical
            /// accessor logic.
            /// </summary>
            public event OnPrimitiveTerminated PrimitiveTerminated
            {
                add
                {
                    lock(this)
                    {
                        __PrimitiveTerminated += value;
                        if (handler_count == 0)
                        {
                            IntPtr err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                            if (err != System.IntPtr.Zero)
                            {
                                throw DTS_ObjectMapper.createException(err);
                            }
                        }
                        handler_count++;
                    }
                }
                remove
                {
                    uint? objhandle = null;
                    lock(this)
                    {
                        OnPrimitiveTerminated before = __PrimitiveTerminated;
                        __PrimitiveTerminated -= value;
						if(handler_count>0 && !ReferenceEquals(before, __PrimitiveTerminated))
						{
							handler_count--;
							if (handler_count == 0)
							{
								objhandle = listener_handle;
								listener_handle = 0;
							}
						} 
                    }
					// The release happens outside the lock, and a zero id means no listener is
					// held, so nothing is released.
					if (objhandle != null && objhandle.Value != 0)
					{
						IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)objhandle);
						if (err != System.IntPtr.Zero)
						{
							throw DTS_ObjectMapper.createException(err);
						}
					}
                }
            }

        #endregion

	}

	#endregion//DtsStartCommunicationImpl
}

using System;
using System.Runtime.InteropServices;

namespace Calrito.Dts
{
    /// <summary>
    /// Managed wrapper around one native multiple-ECU job handle. Every member forwards to a native
    /// entry point, and a non-zero returned pointer is an error object that becomes an exception.
    /// The ten public events share one server-side listener, counted in handler_count.
    /// </summary>
    internal class DtsMultipleEcuJobImpl : MappedObject , DtsMultipleEcuJob
    {
		#region aggregated functions

		/// <summary>
		/// Asks the server to build a result on this job from the given type, codes, descriptions
		/// and severity. The returned handle and type tag are then wrapped through the object
		/// mapper.
		/// </summary>
		public MCDResult CreateResult(MCDResultType resultType, MCDErrorCodes code, string codeDescription, ushort vendorCode, string vendorCodeDescription, MCDSeverity severity)
		{
			// Keeps this instance reachable at least up to this point.
			GC.KeepAlive(this);
			ObjectInfo_Struct result_objectInfo;
			// The out struct is read only after err is zero; on an error it is never used.
			IntPtr err = CSWrap.CSNIDTS_DtsJob_createResult(Handle, resultType, code, codeDescription, vendorCode, vendorCodeDescription, severity, out result_objectInfo);
			if (err != IntPtr.Zero)
				throw DTS_ObjectMapper.createException(err);
			// The as cast yields null rather than throwing when the mapped object is not a
			// DtsResult.
			return DTS_ObjectMapper.createObject(result_objectInfo.m_handle, result_objectInfo.m_type) as DtsResult;
		}

		/// <summary>
		/// Hands a result back to the server for this job.
		/// </summary>
		public void ReleaseResult(MCDResult result)
		{
			GC.KeepAlive(this);
			// A result that is not a MappedObject reaches getHandle as null.
			IntPtr err = CSWrap.CSNIDTS_DtsJob_releaseResult(Handle, DTS_ObjectMapper.getHandle(result as MappedObject));
			if (err != IntPtr.Zero)
				throw DTS_ObjectMapper.createException(err);
		}

		/// <summary>
		/// Read from the server on every access; this wrapper caches nothing. The range is that of
		/// byte, 0 to 255.
		/// </summary>
		public byte Progress
		{
			get
			{
				GC.KeepAlive(this);
				byte result_return;
				IntPtr err = CSWrap.CSNIDTS_DtsJob_getProgress(Handle, out result_return);
				if (err != IntPtr.Zero)
					throw DTS_ObjectMapper.createException(err);
				return result_return;
			}
		}

		/// <summary>
		/// The native string struct is turned into a managed string by makeString on each read.
		/// </summary>
		public string JobInfo
		{
			get
			{
				GC.KeepAlive(this);
				String_Struct result_return;
				IntPtr err = CSWrap.CSNIDTS_DtsJob_getJobInfo(Handle, out result_return);
				if (err != IntPtr.Zero)
					throw DTS_ObjectMapper.createException(err);
				return result_return.makeString();
			}
		}

		/// <summary>
		/// Wraps the returned collection handle; null if the mapped object is not a DtsResults.
		/// </summary>
		public MCDResults CreateResultCollection()
		{
			GC.KeepAlive(this);
			ObjectInfo_Struct result_objectInfo;
			IntPtr err = CSWrap.CSNIDTS_DtsJob_createResultCollection(Handle, out result_objectInfo);
			if (err != IntPtr.Zero)
				throw DTS_ObjectMapper.createException(err);
			return DTS_ObjectMapper.createObject(result_objectInfo.m_handle, result_objectInfo.m_type) as DtsResults;
		}

		/// <summary>
		/// Served by the DtsDataPrimitive entry points, which are called with this job's handle.
		/// The range is that of ushort, 0 to 65535, and the setter forwards the value without a
		/// check of its own.
		/// </summary>
		public ushort ResultBufferSize
		{
			get
			{
				GC.KeepAlive(this);
				ushort result_return;
				IntPtr err = CSWrap.CSNIDTS_DtsDataPrimitive_getResultBufferSize(Handle, out result_return);
				if (err != IntPtr.Zero)
					throw DTS_ObjectMapper.createException(err);
				return result_return;
			}
			set
			{
				GC.KeepAlive(this);
				IntPtr err = CSWrap.CSNIDTS_DtsDataPrimitive_setResultBufferSize(Handle, value);
				if (err != IntPtr.Zero)
					throw DTS_ObjectMapper.createException(err);
			}
		}

		/// <summary>
		/// Read-only here. The wrapper keeps no repetition state of its own, so this server value
		/// is the only source for it.
		/// </summary>
		public MCDRepetitionState RepetitionState
		{
			get
			{
				GC.KeepAlive(this);
				MCDRepetitionState result_return;
				IntPtr err = CSWrap.CSNIDTS_DtsDataPrimitive_getRepetitionState(Handle, out result_return);
				if (err != IntPtr.Zero)
					throw DTS_ObjectMapper.createException(err);
				return result_return;
			}
		}

		/// <summary>
		/// Also a ushort, so the largest value that can be set is 65535. Any limit beyond that is
		/// left to the server.
		/// </summary>
		public ushort RepetitionTime
		{
			get
			{
				GC.KeepAlive(this);
				ushort result_return;
				IntPtr err = CSWrap.CSNIDTS_DtsDataPrimitive_getRepetitionTime(Handle, out result_return);
				if (err != IntPtr.Zero)
					throw DTS_ObjectMapper.createException(err);
				return result_return;
			}
			set
			{
				GC.KeepAlive(this);
				IntPtr err = CSWrap.CSNIDTS_DtsDataPrimitive_setRepetitionTime(Handle, value);
				if (err != IntPtr.Zero)
					throw DTS_ObjectMapper.createException(err);
			}
		}

		/// <summary>
		/// Only forwards to the server; the outcome is seen through RepetitionState or
		/// PrimitiveRepetitionStopped.
		/// </summary>
		public void StartRepetition()
		{
			GC.KeepAlive(this);
			IntPtr err = CSWrap.CSNIDTS_DtsDataPrimitive_startRepetition(Handle);
			if (err != IntPtr.Zero)
				throw DTS_ObjectMapper.createException(err);
		}

		/// <summary>
		/// Only forwards to the server; a native error surfaces as an exception like everywhere
		/// else.
		/// </summary>
		public void StopRepetition()
		{
			GC.KeepAlive(this);
			IntPtr err = CSWrap.CSNIDTS_DtsDataPrimitive_stopRepetition(Handle);
			if (err != IntPtr.Zero)
				throw DTS_ObjectMapper.createException(err);
		}

		public void UpdateRepetitionParameters()
		{
			GC.KeepAlive(this);
			IntPtr err = CSWrap.CSNIDTS_DtsDataPrimitive_updateRepetitionParameters(Handle);
			if (err != IntPtr.Zero)
				throw DTS_ObjectMapper.createException(err);
		}

		/// <summary>
		/// Returns once the native call returns. Results are then read through FetchResults or
		/// ResultState, or they arrive through the events below while a listener is registered.
		/// </summary>
		public void ExecuteAsync()
		{
			GC.KeepAlive(this);
			IntPtr err = CSWrap.CSNIDTS_DtsDataPrimitive_executeAsync(Handle);
			if (err != IntPtr.Zero)
				throw DTS_ObjectMapper.createException(err);
		}

		/// <summary>
		/// numReq is passed as given, so how zero or negative counts behave is decided by the
		/// native side.
		/// </summary>
		public MCDResults FetchResults(int numReq)
		{
			GC.KeepAlive(this);
			ObjectInfo_Struct result_objectInfo;
			IntPtr err = CSWrap.CSNIDTS_DtsDataPrimitive_fetchResults(Handle, numReq, out result_objectInfo);
			if (err != IntPtr.Zero)
				throw DTS_ObjectMapper.createException(err);
			return DTS_ObjectMapper.createObject(result_objectInfo.m_handle, result_objectInfo.m_type) as DtsResults;
		}

		public MCDResultState ResultState
		{
			get
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct result_objectInfo;
				IntPtr err = CSWrap.CSNIDTS_DtsDataPrimitive_getResultState(Handle, out result_objectInfo);
				if (err != IntPtr.Zero)
					throw DTS_ObjectMapper.createException(err);
				return DTS_ObjectMapper.createObject(result_objectInfo.m_handle, result_objectInfo.m_type) as DtsResultState;
			}
		}

		/// <summary>
		/// cyclicTime is unsigned and numSendCycles signed. Both are forwarded as given.
		/// </summary>
		public void StartCyclicSend(uint cyclicTime, int numSendCycles)
		{
			GC.KeepAlive(this);
			IntPtr err = CSWrap.CSNIDTS_DtsDataPrimitive_startCyclicSend(Handle, cyclicTime, numSendCycles);
			if (err != IntPtr.Zero)
				throw DTS_ObjectMapper.createException(err);
		}

		/// <summary>
		/// Uses the DtsDiagComPrimitive entry point with this job's handle.
		/// </summary>
		public void Cancel()
		{
			GC.KeepAlive(this);
			IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_cancel(Handle);
			if (err != IntPtr.Zero)
				throw DTS_ObjectMapper.createException(err);
		}

		/// <summary>
		/// Returns a single result. ExecuteSyncWithResultState and ExecuteSyncWithResults are the
		/// variants returning a result state or a result collection.
		/// </summary>
		public MCDResult ExecuteSync()
		{
			GC.KeepAlive(this);
			ObjectInfo_Struct result_objectInfo;
			IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSync(Handle, out result_objectInfo);
			if (err != IntPtr.Zero)
				throw DTS_ObjectMapper.createException(err);
			return DTS_ObjectMapper.createObject(result_objectInfo.m_handle, result_objectInfo.m_type) as DtsResult;
		}

		public MCDDbDiagComPrimitive DbObject
		{
			get
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct result_objectInfo;
				IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_getDbObject(Handle, out result_objectInfo);
				if (err != IntPtr.Zero)
					throw DTS_ObjectMapper.createException(err);
				return DTS_ObjectMapper.createObject(result_objectInfo.m_handle, result_objectInfo.m_type) as DtsDbDiagComPrimitive;
			}
		}

		public MCDErrors Errors
		{
			get
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct result_objectInfo;
				IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_getErrors(Handle, out result_objectInfo);
				if (err != IntPtr.Zero)
					throw DTS_ObjectMapper.createException(err);
				return DTS_ObjectMapper.createObject(result_objectInfo.m_handle, result_objectInfo.m_type) as DtsErrors;
			}
		}

		public MCDRequest Request
		{
			get
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct result_objectInfo;
				IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_getRequest(Handle, out result_objectInfo);
				if (err != IntPtr.Zero)
					throw DTS_ObjectMapper.createException(err);
				return DTS_ObjectMapper.createObject(result_objectInfo.m_handle, result_objectInfo.m_type) as DtsRequest;
			}
		}

		/// <summary>
		/// The parameter name is passed through as given; no lookup happens on this side.
		/// </summary>
		public void ResetToDefaultValue(string parameterName)
		{
			GC.KeepAlive(this);
			IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_resetToDefaultValue(Handle, parameterName);
			if (err != IntPtr.Zero)
				throw DTS_ObjectMapper.createException(err);
		}

		public void ResetToDefaultValues()
		{
			GC.KeepAlive(this);
			IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_resetToDefaultValues(Handle);
			if (err != IntPtr.Zero)
				throw DTS_ObjectMapper.createException(err);
		}

		public MCDResultState ExecuteSyncWithResultState()
		{
			GC.KeepAlive(this);
			ObjectInfo_Struct result_objectInfo;
			IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSyncWithResultState(Handle, out result_objectInfo);
			if (err != IntPtr.Zero)
				throw DTS_ObjectMapper.createException(err);
			return DTS_ObjectMapper.createObject(result_objectInfo.m_handle, result_objectInfo.m_type) as DtsResultState;
		}

		public MCDResults ExecuteSyncWithResults()
		{
			GC.KeepAlive(this);
			ObjectInfo_Struct result_objectInfo;
			IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSyncWithResults(Handle, out result_objectInfo);
			if (err != IntPtr.Zero)
				throw DTS_ObjectMapper.createException(err);
			return DTS_ObjectMapper.createObject(result_objectInfo.m_handle, result_objectInfo.m_type) as DtsResults;
		}

		/// <summary>
		/// Typed as DtsObject; null if the mapped parent is not one.
		/// </summary>
		public MCDObject Parent
		{
			get
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct result_objectInfo;
				IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_getParent(Handle, out result_objectInfo);
				if (err != IntPtr.Zero)
					throw DTS_ObjectMapper.createException(err);
				return DTS_ObjectMapper.createObject(result_objectInfo.m_handle, result_objectInfo.m_type) as DtsObject;
			}
		}

		/// <summary>
		/// Taken from the DtsDiagComPrimitive entry point, unlike ObjectID, which comes from
		/// DtsObject.
		/// </summary>
		public UInt32 UniqueRuntimeID
		{
			get
			{
				GC.KeepAlive(this);
				uint result_return;
				IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_getUniqueRuntimeID(Handle, out result_return);
				if (err != IntPtr.Zero)
					throw DTS_ObjectMapper.createException(err);
				return result_return;
			}
		}

		public MCDDiagComPrimitiveState State
		{
			get
			{
				GC.KeepAlive(this);
				MCDDiagComPrimitiveState result_return;
				IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_getState(Handle, out result_return);
				if (err != IntPtr.Zero)
					throw DTS_ObjectMapper.createException(err);
				return result_return;
			}
		}

		public string InternalShortName
		{
			get
			{
				GC.KeepAlive(this);
				String_Struct result_return;
				IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_getInternalShortName(Handle, out result_return);
				if (err != IntPtr.Zero)
					throw DTS_ObjectMapper.createException(err);
				return result_return.makeString();
			}
		}

		public MCDObjectType ObjectType
		{
			get
			{
				GC.KeepAlive(this);
				MCDObjectType result_return;
				IntPtr err = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out result_return);
				if (err != IntPtr.Zero)
					throw DTS_ObjectMapper.createException(err);
				return result_return;
			}
		}

		public UInt32 ObjectID
		{
			get
			{
				GC.KeepAlive(this);
				uint result_return;
				IntPtr err = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out result_return);
				if (err != IntPtr.Zero)
					throw DTS_ObjectMapper.createException(err);
				return result_return;
			}
		}

		#endregion // aggregated functions

        /// <summary>
        /// Registers this wrapper with the object mapper under its native handle; Dispose removes
        /// the entry again.
        /// </summary>
        public DtsMultipleEcuJobImpl(IntPtr handle)
        {
            Handle = handle;
            Calrito.Dts.DTS_ObjectMapper.registerObject(Handle, this);
        }

        /// <summary>
        /// Releases the listener and mapper entry now. Once they are gone, the finalizer is not
        /// needed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // A zero handle marks the wrapper as disposed, so a second Dispose, or the finalizer
            // after Dispose, does nothing.
            if (Handle != System.IntPtr.Zero)
            {
                // A non-zero value means subscribers were never all removed, so the server
                // listener is still alive and must go with the wrapper.
                if (listener_handle != 0)
                {
                    // A non-zero return is an error object. It is released instead of thrown
                    // because this path also runs from the finalizer, where an unhandled exception
                    // ends the process.
                    var ret = CSWrap.CSNIDTS_releaseEventListener(Handle, listener_handle);
                    if(ret != System.IntPtr.Zero)
                    {
                        CSWrap.CSNIDTS_releaseObject(ret);
                    }
                    listener_handle = 0;
                }
                // Unregistering must come before Handle is cleared, because the mapper entry is
                // keyed by the handle value.
                Calrito.Dts.DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Covers a wrapper that was never disposed, so its listener and mapper entry are still
        /// released.
        /// </summary>
        ~DtsMultipleEcuJobImpl()
        {
            Dispose(false);
        }

        #region Public properties
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        /// <summary>
        /// Zero after disposal. Every native call below passes this value unchecked.
        /// </summary>
        public IntPtr Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }
        #endregion

        #region events
        /// <summary>
        /// Counts subscriptions over all ten events combined, not per event. Example: two handlers
        /// on PrimitiveHasResult plus one on PrimitiveError give 3. The listener is created on the
        /// first of those adds and released only when the third removal brings the count back to 0.
        /// </summary>
        private uint handler_count;
        /// <summary>
        /// Zero means no server-side listener exists; Dispose relies on this to decide whether one
        /// still needs releasing.
        /// </summary>
        private uint listener_handle;

        #region PrimitiveBufferOverflow
        internal event OnPrimitiveBufferOverflow __PrimitiveBufferOverflow;

        /// <summary> internal invokator function for the event <see cref="PrimitiveBufferOverflow"/>. </summary>
        /// <param name="primitive"> the primitive / job that called the event </param>
        /// <param name="link"> the logical link of the event </param>
        internal bool _onPrimitiveBufferOverflow(MCDDiagComPrimitive primitive, MCDLogicalLink link)
        {
            // Handlers run while the lock is held, so a subscribe or unsubscribe from another
            // thread waits until dispatch ends. The same thread may re-enter, because Monitor
            // locks are reentrant.
            lock (this)
            {
                if (__PrimitiveBufferOverflow != null)
                {
                    __PrimitiveBufferOverflow(this, new PrimitiveBufferOverflowArgs(primitive, link));
                    // True tells the caller that at least one handler received the event.
                    return true;
                }
            }
            // False tells the caller that the event had no subscriber on this wrapper.
            return false;
        }
        
        /// <summary> handles the addition of a new event handler to the event <see cref="PrimitiveBufferOverflow"/>. </summary>
        public event OnPrimitiveBufferOverflow PrimitiveBufferOverflow
        {
            add
            {
                lock (this)
                {
                    // add new event handler to list of event handler
                    __PrimitiveBufferOverflow += value;
                    // test if the this is the first event listener.
                    // In case of first subscirber, then create new event listener on server side.
                    // The argument listener_handle is used to store the server side allocated event
                    // listener handle 
                    if (handler_count == 0)
                    {
                        // The out argument writes straight into the field. This runs inside the
                        // lock, so two first subscriptions cannot each create a listener.
                        var err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        // If creation fails, the exception skips the increment and the count stays
                        // 0, so the next add tries to create the listener again.
                        if (err != System.IntPtr.Zero)
                            throw DTS_ObjectMapper.createException(err);
                    }
                    // advance the handler counter to indicate the success addition of the 
                    // event handler.
                    handler_count++;
                }
            }

            remove
            {
                // Stays null unless this removal is the last one; only then is a native release
                // made.
                System.Nullable<uint> release_listener = null;
                lock (this)
                {
                    // remove the event handler from list of event handlers
                    OnPrimitiveBufferOverflow before = __PrimitiveBufferOverflow;
                    __PrimitiveBufferOverflow -= value;
                    // test if successfully remove an event handler from event handler list
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveBufferOverflow))
                    {
                        // decremenet the event handler counter
                        handler_count--;
                        // test if the last handler was removed from the event handler list
                        if (handler_count == 0)
                        {
                            // remmber the event listener handle for releasing the server 
                            // side event listener handle after leaving the lock scope,
                            // in order avoid a potential deadlock
                            release_listener = listener_handle;
                            // Cleared inside the lock, so an add that follows sees count 0 and
                            // creates a new listener rather than reusing the one about to be
                            // released.
                            listener_handle = 0;
                        }
                    }
                }
                // only try to realease the server side event listener handle 
                // if the last handler was removed from the event handler
                // list.
                if (release_listener != null && release_listener.Value != 0)
                {
                    // Count and field are already reset when this runs. If the release fails, the
                    // exception reports it, but no later removal will retry it.
                    var err = CSWrap.CSNIDTS_releaseEventListener(Handle, release_listener.Value);
                    if (err != System.IntPtr.Zero)
                        throw DTS_ObjectMapper.createException(err);
                }
            }
        }
        #endregion

        #region PrimitiveCanceledDuringExecution
        internal event OnPrimitiveCanceledDuringExecution __PrimitiveCanceledDuringExecution;

        /// <summary> internal invokator function for the event <see cref="PrimitiveCanceledDuringExecution"/>. </summary>
        /// <param name="primitive"> the primitive / job that called the event </param>
        /// <param name="link"> the logical link of the event </param>
        internal bool _onPrimitiveCanceledDuringExecution(MCDDiagComPrimitive primitive, MCDLogicalLink link)
        {
            // Same dispatch rule as the buffer overflow event: handlers run under the lock, and
            // the result tells whether any were attached.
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
        
        /// <summary> handles the addition of a new event handler to the event <see cref="PrimitiveCanceledDuringExecution"/>. </summary>
        public event OnPrimitiveCanceledDuringExecution PrimitiveCanceledDuringExecution
        {
            add
            {
                lock (this)
                {
                    // add new event handler to list of event handler
                    __PrimitiveCanceledDuringExecution += value;
                    // test if the this is the first event listener.
                    // In case of first subscirber, then create new event listener on server side.
                    // The argument listener_handle is used to store the server side allocated event
                    // listener handle 
                    if (handler_count == 0)
                    {
                        // Shares the one listener and handler_count with every other event of this
                        // wrapper.
                        var err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (err != System.IntPtr.Zero)
                            throw DTS_ObjectMapper.createException(err);
                    }
                    // advance the handler counter to indicate the success addition of the 
                    // event handler.
                    handler_count++;
                }
            }

            remove
            {
                System.Nullable<uint> release_listener = null;
                lock (this)
                {
                    // remove the event handler from list of event handlers
                    OnPrimitiveCanceledDuringExecution before = __PrimitiveCanceledDuringExecution;
                    __PrimitiveCanceledDuringExecution -= value;
                    // test if successfully remove an event handler from event handler list
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveCanceledDuringExecution))
                    {
                        // decremenet the event handler counter
                        handler_count--;
                        // test if the last handler was removed from the event handler list
                        if (handler_count == 0)
                        {
                            // remmber the event listener handle for releasing the server 
                            // side event listener handle after leaving the lock scope,
                            // in order avoid a potential deadlock
                            release_listener = listener_handle;
                            // Cleared under the lock for the same reason as in the other remove
                            // accessors.
                            listener_handle = 0;
                        }
                    }
                }
                // only try to realease the server side event listener handle 
                // if the last handler was removed from the event handler
                // list.
                if (release_listener != null && release_listener.Value != 0)
                {
                    var err = CSWrap.CSNIDTS_releaseEventListener(Handle, release_listener.Value);
                    if (err != System.IntPtr.Zero)
                        throw DTS_ObjectMapper.createException(err);
                }
            }
        }
        #endregion

        #region PrimitiveCanceledFromQueue
        internal event OnPrimitiveCanceledFromQueue __PrimitiveCanceledFromQueue;

        /// <summary> internal invokator function for the event <see cref="PrimitiveCanceledFromQueue"/>. </summary>
        /// <param name="primitive"> the primitive / job that called the event </param>
        /// <param name="link"> the logical link of the event </param>
        internal bool _onPrimitiveCanceledFromQueue(MCDDiagComPrimitive primitive, MCDLogicalLink link)
        {
            // Dispatch under the lock; returns false when no handler is attached.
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
        
        /// <summary> handles the addition of a new event handler to the event <see cref="PrimitiveCanceledFromQueue"/>. </summary>
        public event OnPrimitiveCanceledFromQueue PrimitiveCanceledFromQueue
        {
            add
            {
                lock (this)
                {
                    // add new event handler to list of event handler
                    __PrimitiveCanceledFromQueue += value;
                    // test if the this is the first event listener.
                    // In case of first subscirber, then create new event listener on server side.
                    // The argument listener_handle is used to store the server side allocated event
                    // listener handle 
                    if (handler_count == 0)
                    {
                        // Creates the listener only if no event of this wrapper has a subscriber
                        // yet.
                        var err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (err != System.IntPtr.Zero)
                            throw DTS_ObjectMapper.createException(err);
                    }
                    // advance the handler counter to indicate the success addition of the 
                    // event handler.
                    handler_count++;
                }
            }

            remove
            {
                System.Nullable<uint> release_listener = null;
                lock (this)
                {
                    // remove the event handler from list of event handlers
                    OnPrimitiveCanceledFromQueue before = __PrimitiveCanceledFromQueue;
                    __PrimitiveCanceledFromQueue -= value;
                    // test if successfully remove an event handler from event handler list
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveCanceledFromQueue))
                    {
                        // decremenet the event handler counter
                        handler_count--;
                        // test if the last handler was removed from the event handler list
                        if (handler_count == 0)
                        {
                            // remmber the event listener handle for releasing the server 
                            // side event listener handle after leaving the lock scope,
                            // in order avoid a potential deadlock
                            release_listener = listener_handle;
                            // After this, a new add to any event creates a fresh server listener.
                            listener_handle = 0;
                        }
                    }
                }
                // only try to realease the server side event listener handle 
                // if the last handler was removed from the event handler
                // list.
                if (release_listener != null && release_listener.Value != 0)
                {
                    var err = CSWrap.CSNIDTS_releaseEventListener(Handle, release_listener.Value);
                    if (err != System.IntPtr.Zero)
                        throw DTS_ObjectMapper.createException(err);
                }
            }
        }
        #endregion

        #region PrimitiveError
        internal event OnPrimitiveError __PrimitiveError;

        /// <summary> internal invokator function for the event <see cref="PrimitiveError"/>. </summary>
        /// <param name="primitive"> the primitive / job that called the event </param>
        /// <param name="link"> the logical link of the event </param>
        /// <param name="error"> the error object with further troubleshooting information </param>
        internal bool _onPrimitiveError(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDError error)
        {
            // The error argument is passed to handlers unchanged inside the event args.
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
        
        /// <summary> handles the addition of a new event handler to the event <see cref="PrimitiveError"/>. </summary>
        public event OnPrimitiveError PrimitiveError
        {
            add
            {
                lock (this)
                {
                    // add new event handler to list of event handler
                    __PrimitiveError += value;
                    // test if the this is the first event listener.
                    // In case of first subscirber, then create new event listener on server side.
                    // The argument listener_handle is used to store the server side allocated event
                    // listener handle 
                    if (handler_count == 0)
                    {
                        // A subscriber here also keeps the listener alive for all other events.
                        var err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (err != System.IntPtr.Zero)
                            throw DTS_ObjectMapper.createException(err);
                    }
                    // advance the handler counter to indicate the success addition of the 
                    // event handler.
                    handler_count++;
                }
            }

            remove
            {
                System.Nullable<uint> release_listener = null;
                lock (this)
                {
                    // remove the event handler from list of event handlers
                    OnPrimitiveError before = __PrimitiveError;
                    __PrimitiveError -= value;
                    // test if successfully remove an event handler from event handler list
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveError))
                    {
                        // decremenet the event handler counter
                        handler_count--;
                        // test if the last handler was removed from the event handler list
                        if (handler_count == 0)
                        {
                            // remmber the event listener handle for releasing the server 
                            // side event listener handle after leaving the lock scope,
                            // in order avoid a potential deadlock
                            release_listener = listener_handle;
                            // Reached only when this removal takes the combined count to zero,
                            // whichever event the earlier handlers belonged to.
                            listener_handle = 0;
                        }
                    }
                }
                // only try to realease the server side event listener handle 
                // if the last handler was removed from the event handler
                // list.
                if (release_listener != null && release_listener.Value != 0)
                {
                    var err = CSWrap.CSNIDTS_releaseEventListener(Handle, release_listener.Value);
                    if (err != System.IntPtr.Zero)
                        throw DTS_ObjectMapper.createException(err);
                }
            }
        }
        #endregion

        #region PrimitiveHasIntermediateResult
        internal event OnPrimitiveHasIntermediateResult __PrimitiveHasIntermediateResult;

        /// <summary> internal invokator function for the event <see cref="PrimitiveHasIntermediateResult"/>. </summary>
        /// <param name="primitive"> the primitive / job that called the event </param>
        /// <param name="link"> the logical link of the event </param>
        /// <param name="resultstate"> References an <see cref="MCDResultState"/> object, that shall be sent in this scope </param>
        internal bool _onPrimitiveHasIntermediateResult(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate)
        {
            // The result state argument is forwarded to handlers inside the args object.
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
        
        /// <summary> handles the addition of a new event handler to the event <see cref="PrimitiveHasIntermediateResult"/>. </summary>
        public event OnPrimitiveHasIntermediateResult PrimitiveHasIntermediateResult
        {
            add
            {
                lock (this)
                {
                    // add new event handler to list of event handler
                    __PrimitiveHasIntermediateResult += value;
                    // test if the this is the first event listener.
                    // In case of first subscirber, then create new event listener on server side.
                    // The argument listener_handle is used to store the server side allocated event
                    // listener handle 
                    if (handler_count == 0)
                    {
                        // Skipped when any other event already holds a subscription, since the
                        // listener then already exists.
                        var err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (err != System.IntPtr.Zero)
                            throw DTS_ObjectMapper.createException(err);
                    }
                    // advance the handler counter to indicate the success addition of the 
                    // event handler.
                    handler_count++;
                }
            }

            remove
            {
                System.Nullable<uint> release_listener = null;
                lock (this)
                {
                    // remove the event handler from list of event handlers
                    OnPrimitiveHasIntermediateResult before = __PrimitiveHasIntermediateResult;
                    __PrimitiveHasIntermediateResult -= value;
                    // test if successfully remove an event handler from event handler list
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveHasIntermediateResult))
                    {
                        // decremenet the event handler counter
                        handler_count--;
                        // test if the last handler was removed from the event handler list
                        if (handler_count == 0)
                        {
                            // remmber the event listener handle for releasing the server 
                            // side event listener handle after leaving the lock scope,
                            // in order avoid a potential deadlock
                            release_listener = listener_handle;
                            // Reset under the lock, while the native release happens outside it.
                            listener_handle = 0;
                        }
                    }
                }
                // only try to realease the server side event listener handle 
                // if the last handler was removed from the event handler
                // list.
                if (release_listener != null && release_listener.Value != 0)
                {
                    var err = CSWrap.CSNIDTS_releaseEventListener(Handle, release_listener.Value);
                    if (err != System.IntPtr.Zero)
                        throw DTS_ObjectMapper.createException(err);
                }
            }
        }
        #endregion

        #region PrimitiveHasResult
        internal event OnPrimitiveHasResult __PrimitiveHasResult;

        /// <summary> internal invokator function for the event <see cref="PrimitiveHasResult"/>. </summary>
        /// <param name="primitive"> the primitive / job that called the event </param>
        /// <param name="link"> the logical link of the event </param>
        /// <param name="resultstate"> References an <see cref="MCDResultState"/> object, that shall be sent in this scope </param>
        internal bool _onPrimitiveHasResult(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate)
        {
            // Dispatch under the lock; returns true when handlers received the result state.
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
        
        /// <summary> handles the addition of a new event handler to the event <see cref="PrimitiveHasResult"/>. </summary>
        public event OnPrimitiveHasResult PrimitiveHasResult
        {
            add
            {
                lock (this)
                {
                    // add new event handler to list of event handler
                    __PrimitiveHasResult += value;
                    // test if the this is the first event listener.
                    // In case of first subscirber, then create new event listener on server side.
                    // The argument listener_handle is used to store the server side allocated event
                    // listener handle 
                    if (handler_count == 0)
                    {
                        // Same shared listener creation as in the other add accessors.
                        var err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (err != System.IntPtr.Zero)
                            throw DTS_ObjectMapper.createException(err);
                    }
                    // advance the handler counter to indicate the success addition of the 
                    // event handler.
                    handler_count++;
                }
            }

            remove
            {
                System.Nullable<uint> release_listener = null;
                lock (this)
                {
                    // remove the event handler from list of event handlers
                    OnPrimitiveHasResult before = __PrimitiveHasResult;
                    __PrimitiveHasResult -= value;
                    // test if successfully remove an event handler from event handler list
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveHasResult))
                    {
                        // decremenet the event handler counter
                        handler_count--;
                        // test if the last handler was removed from the event handler list
                        if (handler_count == 0)
                        {
                            // remmber the event listener handle for releasing the server 
                            // side event listener handle after leaving the lock scope,
                            // in order avoid a potential deadlock
                            release_listener = listener_handle;
                            // A later add to any event sees zero here and creates a new listener.
                            listener_handle = 0;
                        }
                    }
                }
                // only try to realease the server side event listener handle 
                // if the last handler was removed from the event handler
                // list.
                if (release_listener != null && release_listener.Value != 0)
                {
                    var err = CSWrap.CSNIDTS_releaseEventListener(Handle, release_listener.Value);
                    if (err != System.IntPtr.Zero)
                        throw DTS_ObjectMapper.createException(err);
                }
            }
        }
        #endregion

        #region PrimitiveJobInfo
        internal event OnPrimitiveJobInfo __PrimitiveJobInfo;

        /// <summary> internal invokator function for the event <see cref="PrimitiveJobInfo"/>. </summary>
        /// <param name="primitive"> the primitive / job that called the event </param>
        /// <param name="link"> the logical link of the event </param>
        /// <param name="info"> the textual information about the job progress </param>
        internal bool _onPrimitiveJobInfo(MCDDiagComPrimitive primitive, MCDLogicalLink link, string info)
        {
            // The info text is passed through to handlers unchanged.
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
        
        /// <summary> handles the addition of a new event handler to the event <see cref="PrimitiveJobInfo"/>. </summary>
        public event OnPrimitiveJobInfo PrimitiveJobInfo
        {
            add
            {
                lock (this)
                {
                    // add new event handler to list of event handler
                    __PrimitiveJobInfo += value;
                    // test if the this is the first event listener.
                    // In case of first subscirber, then create new event listener on server side.
                    // The argument listener_handle is used to store the server side allocated event
                    // listener handle 
                    if (handler_count == 0)
                    {
                        // Created only for the first subscription across all events.
                        var err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (err != System.IntPtr.Zero)
                            throw DTS_ObjectMapper.createException(err);
                    }
                    // advance the handler counter to indicate the success addition of the 
                    // event handler.
                    handler_count++;
                }
            }

            remove
            {
                System.Nullable<uint> release_listener = null;
                lock (this)
                {
                    // remove the event handler from list of event handlers
                    OnPrimitiveJobInfo before = __PrimitiveJobInfo;
                    __PrimitiveJobInfo -= value;
                    // test if successfully remove an event handler from event handler list
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveJobInfo))
                    {
                        // decremenet the event handler counter
                        handler_count--;
                        // test if the last handler was removed from the event handler list
                        if (handler_count == 0)
                        {
                            // remmber the event listener handle for releasing the server 
                            // side event listener handle after leaving the lock scope,
                            // in order avoid a potential deadlock
                            release_listener = listener_handle;
                            // Cleared before the lock is left, so the value to release is held
                            // only in release_listener.
                            listener_handle = 0;
                        }
                    }
                }
                // only try to realease the server side event listener handle 
                // if the last handler was removed from the event handler
                // list.
                if (release_listener != null && release_listener.Value != 0)
                {
                    var err = CSWrap.CSNIDTS_releaseEventListener(Handle, release_listener.Value);
                    if (err != System.IntPtr.Zero)
                        throw DTS_ObjectMapper.createException(err);
                }
            }
        }
        #endregion

        #region PrimitiveProgressInfo
        internal event OnPrimitiveProgressInfo __PrimitiveProgressInfo;

        /// <summary> internal invokator function for the event <see cref="PrimitiveProgressInfo"/>. </summary>
        /// <param name="primitive"> the primitive / job that called the event </param>
        /// <param name="link"> the logical link of the event </param>
        /// <param name="progress"> general information about the current progress in percent (0%-100%) </param>
        internal bool _onPrimitiveProgressInfo(MCDDiagComPrimitive primitive, MCDLogicalLink link, byte progress)
        {
            // The progress byte is forwarded as received.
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
        
        /// <summary> handles the addition of a new event handler to the event <see cref="PrimitiveProgressInfo"/>. </summary>
        public event OnPrimitiveProgressInfo PrimitiveProgressInfo
        {
            add
            {
                lock (this)
                {
                    // add new event handler to list of event handler
                    __PrimitiveProgressInfo += value;
                    // test if the this is the first event listener.
                    // In case of first subscirber, then create new event listener on server side.
                    // The argument listener_handle is used to store the server side allocated event
                    // listener handle 
                    if (handler_count == 0)
                    {
                        // Shares the listener with all other events; no separate native
                        // registration per event.
                        var err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (err != System.IntPtr.Zero)
                            throw DTS_ObjectMapper.createException(err);
                    }
                    // advance the handler counter to indicate the success addition of the 
                    // event handler.
                    handler_count++;
                }
            }

            remove
            {
                System.Nullable<uint> release_listener = null;
                lock (this)
                {
                    // remove the event handler from list of event handlers
                    OnPrimitiveProgressInfo before = __PrimitiveProgressInfo;
                    __PrimitiveProgressInfo -= value;
                    // test if successfully remove an event handler from event handler list
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveProgressInfo))
                    {
                        // decremenet the event handler counter
                        handler_count--;
                        // test if the last handler was removed from the event handler list
                        if (handler_count == 0)
                        {
                            // remmber the event listener handle for releasing the server 
                            // side event listener handle after leaving the lock scope,
                            // in order avoid a potential deadlock
                            release_listener = listener_handle;
                            // Same reset-then-release order as the other remove accessors.
                            listener_handle = 0;
                        }
                    }
                }
                // only try to realease the server side event listener handle 
                // if the last handler was removed from the event handler
                // list.
                if (release_listener != null && release_listener.Value != 0)
                {
                    var err = CSWrap.CSNIDTS_releaseEventListener(Handle, release_listener.Value);
                    if (err != System.IntPtr.Zero)
                        throw DTS_ObjectMapper.createException(err);
                }
            }
        }
        #endregion

        #region PrimitiveRepetitionStopped
        internal event OnPrimitiveRepetitionStopped __PrimitiveRepetitionStopped;

        /// <summary> internal invokator function for the event <see cref="PrimitiveRepetitionStopped"/>. </summary>
        /// <param name="primitive"> the primitive / job that called the event </param>
        /// <param name="link"> the logical link of the event </param>
        internal bool _onPrimitiveRepetitionStopped(MCDDiagComPrimitive primitive, MCDLogicalLink link)
        {
            // Dispatch under the lock; returns false when nobody listens.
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
        
        /// <summary> handles the addition of a new event handler to the event <see cref="PrimitiveRepetitionStopped"/>. </summary>
        public event OnPrimitiveRepetitionStopped PrimitiveRepetitionStopped
        {
            add
            {
                lock (this)
                {
                    // add new event handler to list of event handler
                    __PrimitiveRepetitionStopped += value;
                    // test if the this is the first event listener.
                    // In case of first subscirber, then create new event listener on server side.
                    // The argument listener_handle is used to store the server side allocated event
                    // listener handle 
                    if (handler_count == 0)
                    {
                        // Creation happens only at combined count zero.
                        var err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (err != System.IntPtr.Zero)
                            throw DTS_ObjectMapper.createException(err);
                    }
                    // advance the handler counter to indicate the success addition of the 
                    // event handler.
                    handler_count++;
                }
            }

            remove
            {
                System.Nullable<uint> release_listener = null;
                lock (this)
                {
                    // remove the event handler from list of event handlers
                    OnPrimitiveRepetitionStopped before = __PrimitiveRepetitionStopped;
                    __PrimitiveRepetitionStopped -= value;
                    // test if successfully remove an event handler from event handler list
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveRepetitionStopped))
                    {
                        // decremenet the event handler counter
                        handler_count--;
                        // test if the last handler was removed from the event handler list
                        if (handler_count == 0)
                        {
                            // remmber the event listener handle for releasing the server 
                            // side event listener handle after leaving the lock scope,
                            // in order avoid a potential deadlock
                            release_listener = listener_handle;
                            // Cleared under the lock, released after it.
                            listener_handle = 0;
                        }
                    }
                }
                // only try to realease the server side event listener handle 
                // if the last handler was removed from the event handler
                // list.
                if (release_listener != null && release_listener.Value != 0)
                {
                    var err = CSWrap.CSNIDTS_releaseEventListener(Handle, release_listener.Value);
                    if (err != System.IntPtr.Zero)
                        throw DTS_ObjectMapper.createException(err);
                }
            }
        }
        #endregion

        #region PrimitiveTerminated
        internal event OnPrimitiveTerminated __PrimitiveTerminated;

        /// <summary> internal invokator function for the event <see cref="PrimitiveTerminated"/>. </summary>
        /// <param name="primitive"> the primitive / job that called the event </param>
        /// <param name="link"> the logical link of the event </param>
        /// <param name="resultstate"> References an <see cref="MCDResultState"/> object, that shall be sent in this scope </param>
        internal bool _onPrimitiveTerminated(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate)
        {
            // The result state is forwarded inside the args object, as for the other result
            // events.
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
        
        /// <summary> handles the addition of a new event handler to the event <see cref="PrimitiveTerminated"/>. </summary>
        public event OnPrimitiveTerminated PrimitiveTerminated
        {
            add
            {
                lock (this)
                {
                    // add new event handler to list of event handler
                    __PrimitiveTerminated += value;
                    // test if the this is the first event listener.
                    // In case of first subscirber, then create new event listener on server side.
                    // The argument listener_handle is used to store the server side allocated event
                    // listener handle 
                    if (handler_count == 0)
                    {
                        // Same first-subscriber rule as every other event here.
                        var err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (err != System.IntPtr.Zero)
                            throw DTS_ObjectMapper.createException(err);
                    }
                    // advance the handler counter to indicate the success addition of the 
                    // event handler.
                    handler_count++;
                }
            }

            remove
            {
                System.Nullable<uint> release_listener = null;
                lock (this)
                {
                    // remove the event handler from list of event handlers
                    OnPrimitiveTerminated before = __PrimitiveTerminated;
                    __PrimitiveTerminated -= value;
                    // test if successfully remove an event handler from event handler list
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveTerminated))
                    {
                        // decremenet the event handler counter
                        handler_count--;
                        // test if the last handler was removed from the event handler list
                        if (handler_count == 0)
                        {
                            // remmber the event listener handle for releasing the server 
                            // side event listener handle after leaving the lock scope,
                            // in order avoid a potential deadlock
                            release_listener = listener_handle;
                            // Reset under the lock; the native release follows outside it.
                            listener_handle = 0;
                        }
                    }
                }
                // only try to realease the server side event listener handle 
                // if the last handler was removed from the event handler
                // list.
                if (release_listener != null && release_listener.Value != 0)
                {
                    var err = CSWrap.CSNIDTS_releaseEventListener(Handle, release_listener.Value);
                    if (err != System.IntPtr.Zero)
                        throw DTS_ObjectMapper.createException(err);
                }
            }
        }
        #endregion
            #endregion


    }
};

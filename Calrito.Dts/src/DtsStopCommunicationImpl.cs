using System;

namespace Calrito.Dts
{
    /// <summary>
    /// Wraps one native stop-communication primitive handle. All ten events share one native event
    /// listener, which exists only while at least one handler is attached.
    /// </summary>
    internal class DtsStopCommunicationImpl:
    MappedObject,
    DtsStopCommunication
    {
        // The number of subscriptions to this object
        //
        private uint handler_count = 0;

        // The underlying listener
        //
        private uint listener_handle = 0;

        // Ctor
        //
        public DtsStopCommunicationImpl(IntPtr handle)
        {
            // Handle must be set before registering, because the mapper keys this wrapper on it.
            Handle = handle;
            // Registering lets the mapper resolve this native handle back to this wrapper
            // instance.
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        // Dispose
        //
        public void Dispose()
        {
            // The native listener and the mapper entry are released here, so the finalizer has
            // nothing left to do and is skipped.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Dispose
        //
        protected virtual void Dispose(bool disposing)
        {
            // A zero Handle means already disposed, so a second Dispose, or the finalizer after
            // Dispose, does nothing.
            if (Handle != IntPtr.Zero)
            {
                // A listener_handle of 0 means no native listener is set.
                if (listener_handle != 0)
                {
                    // Dispose also runs from the finalizer, so a release error is not thrown. The
                    // returned error object is freed and dropped.
                    IntPtr error_handle = CSWrap.CSNIDTS_releaseEventListener(Handle, listener_handle);
                    if (error_handle != IntPtr.Zero)
                    {
                        CSWrap.CSNIDTS_releaseObject(error_handle);
                    };
                    // handler_count is not reset here. Only the listener handle is cleared.
                    listener_handle = 0;
                }

                // Unregister while Handle still holds the key the mapper registered under, then
                // clear it.
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            };
        }

        // Dtor
        //
        ~DtsStopCommunicationImpl()
        {
            // The finalizer runs the same native release and unregister as Dispose, with disposing
            // false.
            Dispose(false);
        }

        // Implementation of the handle property
        //
        protected IntPtr m_dtsHandle = IntPtr.Zero;
        /// <summary>
        /// Handle is zero after Dispose. The members below still pass it to native calls unchanged.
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

        // Gets a boolean value whether it is allowed to send any outgoing service to do not request a positive response.
        //
        public bool HasSuppressPositiveResponseCapability
        {
            get
            {
                GC.KeepAlive(this);
                Boolean retVal;
                // Every native call returns an error handle. Zero means success, and only then is
                // the out value used. Non-zero is turned into a managed exception by the mapper
                // and thrown.
                var exceptionHandleValue = CSWrap.CSNIDTS_DtsStopCommunication_hasSuppressPositiveResponseCapability(Handle, out retVal);
                if (exceptionHandleValue != System.IntPtr.Zero)
                {
                    throw Calrito.Dts.DTS_ObjectMapper.createException(exceptionHandleValue);
                }
                return retVal;
            }
        }

        // Gets a boolean value whether the suppress positive response feature is activated or not. 
        //
        public bool IsSuppressPositiveResponse
        {
            get
            {
                GC.KeepAlive(this);
                Boolean retVal;
                var exceptionHandleValue = CSWrap.CSNIDTS_DtsStopCommunication_isSuppressPositiveResponse(Handle, out retVal);
                if (exceptionHandleValue != System.IntPtr.Zero)
                {
                    throw Calrito.Dts.DTS_ObjectMapper.createException(exceptionHandleValue);
                }
                return retVal;
            }
        }

        // Sets a Boolean value which indicates that during next execution of the diagnostic communication primitive, the suppress positive response indication is set inside of the service. 
        //
        public Boolean SuppressPositiveResponse
        {
            set
            {
                GC.KeepAlive(this);
                // This property is write-only. The current setting is read through
                // IsSuppressPositiveResponse.
                var exceptionHandleValue = CSWrap.CSNIDTS_DtsStopCommunication_setSuppressPositiveResponse(Handle, value);
                if (exceptionHandleValue != System.IntPtr.Zero)
                {
                    throw Calrito.Dts.DTS_ObjectMapper.createException(exceptionHandleValue);
                }
            }
        }

        // Cancels all outstanding requests. This will have an effect only if this primitive is currently queued or executed. Please note, that the execution of a primitive and consequently its cancellation depends on the communication link that is used for communication. 
        //
        public void Cancel()
        {
            GC.KeepAlive(this);
            // The primitive-level members from here on call the generic DtsDiagComPrimitive entry
            // points with this handle.
            var exceptionHandleValue = CSWrap.CSNIDTS_DtsDiagComPrimitive_cancel(Handle);
            if (exceptionHandleValue != System.IntPtr.Zero)
            {
                throw Calrito.Dts.DTS_ObjectMapper.createException(exceptionHandleValue);
            }
        }

        // Executes the communication. The method will return after the communication is completed. Since the complete communication including all requests and possible repetitions will be executed within this method, the execution may last a very long time. 
        //
        public MCDResult ExecuteSync()
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct retValInfo;
            // This call blocks the calling thread until the whole communication is completed.
            var exceptionHandleValue = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSync(Handle, out retValInfo);
            if (exceptionHandleValue != System.IntPtr.Zero)
            {
                throw Calrito.Dts.DTS_ObjectMapper.createException(exceptionHandleValue);
            }
            // The mapper builds the wrapper from the native handle and type. The "as" cast yields
            // null when the mapped object is not a DtsResult.
            return Calrito.Dts.DTS_ObjectMapper.createObject(retValInfo.m_handle, retValInfo.m_type) as DtsResult;
        }

        // The object returns a wrapper object which provides access to the diag comm primitive object in the database. 
        //
        public MCDDbDiagComPrimitive DbObject
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct retValInfo;
                var exceptionHandleValue = CSWrap.CSNIDTS_DtsDiagComPrimitive_getDbObject(Handle, out retValInfo);
                if (exceptionHandleValue != System.IntPtr.Zero)
                {
                    throw Calrito.Dts.DTS_ObjectMapper.createException(exceptionHandleValue);
                }
                // The result is null when the mapped object is not a DtsDbDiagComPrimitive.
                return Calrito.Dts.DTS_ObjectMapper.createObject(retValInfo.m_handle, retValInfo.m_type) as DtsDbDiagComPrimitive;
            }
        }

        // A collection to access the errors which were generated during the execution/cancellation of the diagnostic communication primitive.     Before executing/canceling the diagnostic communication primitive, the diagnostic communication primitive has an empty list of errors. During the execution/cancellation, each created error is put into the list of errors. 
        //
        public MCDErrors Errors
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct retValInfo;
                var exceptionHandleValue = CSWrap.CSNIDTS_DtsDiagComPrimitive_getErrors(Handle, out retValInfo);
                if (exceptionHandleValue != System.IntPtr.Zero)
                {
                    throw Calrito.Dts.DTS_ObjectMapper.createException(exceptionHandleValue);
                }
                // The result is null when the mapped object is not a DtsErrors.
                return Calrito.Dts.DTS_ObjectMapper.createObject(retValInfo.m_handle, retValInfo.m_type) as DtsErrors;
            }
        }

        // Returns the request of this diagnostic communication primitive. 
        //
        public MCDRequest Request
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct retValInfo;
                var exceptionHandleValue = CSWrap.CSNIDTS_DtsDiagComPrimitive_getRequest(Handle, out retValInfo);
                if (exceptionHandleValue != System.IntPtr.Zero)
                {
                    throw Calrito.Dts.DTS_ObjectMapper.createException(exceptionHandleValue);
                }
                // The result is null when the mapped object is not a DtsRequest.
                return Calrito.Dts.DTS_ObjectMapper.createObject(retValInfo.m_handle, retValInfo.m_type) as DtsRequest;
            }
        }

        // Resets the given parameter which belongs to this diagnostic comunication primitive to the default value. 
        //
        public void ResetToDefaultValue(String parameterName)
        {
            GC.KeepAlive(this);
            // parameterName is passed to native unchecked. Null or unknown names are reported only
            // through the returned error handle.
            var exceptionHandleValue = CSWrap.CSNIDTS_DtsDiagComPrimitive_resetToDefaultValue(Handle, parameterName);
            if (exceptionHandleValue != System.IntPtr.Zero)
            {
                throw Calrito.Dts.DTS_ObjectMapper.createException(exceptionHandleValue);
            }
        }

        // Resets the parameters of this diagnostic communication primitive to the default value. 
        //
        public void ResetToDefaultValues()
        {
            GC.KeepAlive(this);
            var exceptionHandleValue = CSWrap.CSNIDTS_DtsDiagComPrimitive_resetToDefaultValues(Handle);
            if (exceptionHandleValue != System.IntPtr.Zero)
            {
                throw Calrito.Dts.DTS_ObjectMapper.createException(exceptionHandleValue);
            }
        }

        // Executes the communication. The method will return after the communication is completed. Since the complete communication including all requests and possible repetitions will be excuted within this method, the execution may last a very long time. The method returns a result state represented by object of type MCDResultState. 
        //
        public MCDResultState ExecuteSyncWithResultState()
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct retValInfo;
            var exceptionHandleValue = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSyncWithResultState(Handle, out retValInfo);
            if (exceptionHandleValue != System.IntPtr.Zero)
            {
                throw Calrito.Dts.DTS_ObjectMapper.createException(exceptionHandleValue);
            }
            // The result is null when the mapped object is not a DtsResultState.
            return Calrito.Dts.DTS_ObjectMapper.createObject(retValInfo.m_handle, retValInfo.m_type) as DtsResultState;
        }

        // Executes the communication. The method will return after the communication is completed. Since the complete communication including all requests and possible repetitions will be excuted within this method, the execution may last a very long time. The method returns a collection of result objects. 
        //
        public MCDResults ExecuteSyncWithResults()
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct retValInfo;
            var exceptionHandleValue = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSyncWithResults(Handle, out retValInfo);
            if (exceptionHandleValue != System.IntPtr.Zero)
            {
                throw Calrito.Dts.DTS_ObjectMapper.createException(exceptionHandleValue);
            }
            // The result is null when the mapped object is not a DtsResults.
            return Calrito.Dts.DTS_ObjectMapper.createObject(retValInfo.m_handle, retValInfo.m_type) as DtsResults;
        }

        // Returns the parent object of this diagnostic communication primitive. All diagnostic communication primitives of one function class are children of that one. The parent object of the function class is the diagnostic layer.     The parent property on diagnostic object always refers onto an object with higher ranking. That means: - HL_Activate.Parent == FnctActivate- FnctActivate.Parent == DLActivate(Information about hierachy is stored in Database). 
        //
        public MCDObject Parent
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct retValInfo;
                var exceptionHandleValue = CSWrap.CSNIDTS_DtsDiagComPrimitive_getParent(Handle, out retValInfo);
                if (exceptionHandleValue != System.IntPtr.Zero)
                {
                    throw Calrito.Dts.DTS_ObjectMapper.createException(exceptionHandleValue);
                }
                // The result is null when the mapped object is not a DtsObject.
                return Calrito.Dts.DTS_ObjectMapper.createObject(retValInfo.m_handle, retValInfo.m_type) as DtsObject;
            }
        }

        // This property delivers an unique ID for this diagnostic communication primitive object in this run of the diagnostic application.     Each diagnostic communication primitive object which is created in this application gets an unique run time ID. In further runs of the diagnostic application, a (different) new run time ID will be assigned to this object. 
        //
        public UInt32 UniqueRuntimeID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 retVal;
                var exceptionHandleValue = CSWrap.CSNIDTS_DtsDiagComPrimitive_getUniqueRuntimeID(Handle, out retVal);
                if (exceptionHandleValue != System.IntPtr.Zero)
                {
                    throw Calrito.Dts.DTS_ObjectMapper.createException(exceptionHandleValue);
                }
                return retVal;
            }
        }

        // Returns the current state of the diagnostic communication primitive. This state represents the "process state" of the primitive, that is the state within the complete communication process. It does not necessarily represent the sending or receiving state of the diagnostic communication primitive. 
        //
        public MCDDiagComPrimitiveState State
        {
            get
            {
                GC.KeepAlive(this);
                MCDDiagComPrimitiveState retVal;
                // The state enum is filled in directly by native code. No wrapper object is
                // created for it.
                var exceptionHandleValue = CSWrap.CSNIDTS_DtsDiagComPrimitive_getState(Handle, out retVal);
                if (exceptionHandleValue != System.IntPtr.Zero)
                {
                    throw Calrito.Dts.DTS_ObjectMapper.createException(exceptionHandleValue);
                }
                return retVal;
            }
        }

        // Executes the communication. This method will return after the communication is queued successfully. Otherwise an error occurred. 
        //
        public void ExecuteAsync()
        {
            GC.KeepAlive(this);
            // This call returns once the primitive is queued. Progress and outcome arrive through
            // the events below, which fire only while a handler keeps the native listener set.
            var exceptionHandleValue = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeAsync(Handle);
            if (exceptionHandleValue != System.IntPtr.Zero)
            {
                throw Calrito.Dts.DTS_ObjectMapper.createException(exceptionHandleValue);
            }
        }

        // Waits at most the given timeout for results. It returns a collection of diagnostic results at maximum the given number of requests. This function is blocking until the requested number of results are fetched or all communication is completed. To reduce the number of worker threads the resources needed for this primitive can be released and will be automatically reserved as soon as needed. 
        //
        public MCDResults FetchResults(Int32 numReq)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct retValInfo;
            // numReq is passed to native unchanged. Its range is checked only on the native side.
            var exceptionHandleValue = CSWrap.CSNIDTS_DtsDiagComPrimitive_fetchResults(Handle, numReq, out retValInfo);
            if (exceptionHandleValue != System.IntPtr.Zero)
            {
                throw Calrito.Dts.DTS_ObjectMapper.createException(exceptionHandleValue);
            }
            return Calrito.Dts.DTS_ObjectMapper.createObject(retValInfo.m_handle, retValInfo.m_type) as DtsResults;
        }

        // Waits for result state and returns the last result, the number of results and the state. All results of a communication will be evaluated and removed from the result handler. To reduce the number of worker threads the resources needed for this primitive can be released and will be automatically reserved as soon as needed. 
        //
        public MCDResultState ResultState
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct retValInfo;
                var exceptionHandleValue = CSWrap.CSNIDTS_DtsDiagComPrimitive_getResultState(Handle, out retValInfo);
                if (exceptionHandleValue != System.IntPtr.Zero)
                {
                    throw Calrito.Dts.DTS_ObjectMapper.createException(exceptionHandleValue);
                }
                // Each read asks native for a new result state. Per the comment above, it waits
                // for and consumes the results.
                return Calrito.Dts.DTS_ObjectMapper.createObject(retValInfo.m_handle, retValInfo.m_type) as DtsResultState;
            }
        }

        // This property returns the value of the "internal" short name mechanism mentioned in the ASAM MCD-2 D specification. All server related names and labels must not contain special characters (e.g. blank, dot comma, brackets) in order to be more readable for the user.     Some communication servers operate with internal diagnostic names and labels. This can be data identifier, service names, parameter names, DTC names etc. These diagnostic names and labels can contain special characters.     The InternalShortName mechanism does not allow special characters in the "logical" short name (like in earlier MDF releases), but support mapping between logical and internal short names (called "internal" short name in ASAM MCD-2 D). For each object type, the database can contain a mapping string (called InternalShortName mapping in HTML proxy). This mapping string will be interpreted by the diagnostic server for replacing special characters in the internal short name.     If the InternalShortName mechanism is used, it will be realized independent proxy, which is customer specific if no generic mechanism can be used. Therefore, the server has to configure the custom specific interpretation algorithm during server loading. The server implements a translation step between the special names the server uses and the names used in DiagInstances and the diagnostic API.     As example the following mapping string might be used: [0x41 - 0x60] - 0xA2, [0x20 (blank), 0x2C (complete stop)] - 0x5F. According this string mapping, the characters which are between the ASCII values 0x41 and 0x60 will be replaced by 0xA2. Blanks and complete stops will be replaced by underscores (ASCII code = 0x5F). All other characters should be passed without modification along with the internal short name. 
        //
        public String InternalShortName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct retValInfo;
                var exceptionHandleValue = CSWrap.CSNIDTS_DtsDiagComPrimitive_getInternalShortName(Handle, out retValInfo);
                if (exceptionHandleValue != System.IntPtr.Zero)
                {
                    throw Calrito.Dts.DTS_ObjectMapper.createException(exceptionHandleValue);
                }
                // The native string structure is turned into a managed string here.
                return retValInfo.makeString();
            }
        }

        // Returns the object type of this diagnostic object. 
        //
        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType retVal;
                // The object-level members call the generic DtsObject entry points.
                var exceptionHandleValue = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out retVal);
                if (exceptionHandleValue != System.IntPtr.Zero)
                {
                    throw Calrito.Dts.DTS_ObjectMapper.createException(exceptionHandleValue);
                }
                return retVal;
            }
        }

        // This property delivers an unique ID for this diagnostic object in the whole database. This ID is assigned by the ODX database, it never changes. 
        //
        public UInt32 ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 retVal;
                var exceptionHandleValue = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out retVal);
                if (exceptionHandleValue != System.IntPtr.Zero)
                {
                    throw Calrito.Dts.DTS_ObjectMapper.createException(exceptionHandleValue);
                }
                return retVal;
            }
        }

        // Bound once for onPrimitiveBufferOverflow 
        internal event OnPrimitiveBufferOverflow __PrimitiveBufferOverflow;
        /// <summary>
        /// This dispatch method raises the managed event for a native buffer-overflow notification.
        /// It returns true only when at least one handler was invoked.
        /// </summary>
        internal Boolean _onPrimitiveBufferOverflow(
            MCDDiagComPrimitive primitive,
            MCDLogicalLink link)
        {
            // Handlers run while this lock is held. An add or remove from another thread waits
            // until they return. Because the lock is reentrant, a handler may subscribe or
            // unsubscribe on the same thread.
            lock (this)
            {
                // A null delegate means no handler is attached to this particular event. Other
                // events may still hold the shared listener.
                if (__PrimitiveBufferOverflow != null)
                {
                    __PrimitiveBufferOverflow(
                        this,
                        new PrimitiveBufferOverflowArgs(
                            primitive,
                            link));
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Attaching the first handler to any of the ten events sets the single native listener,
        /// and removing the last one releases it. Example: PrimitiveError add takes the count 0→1
        /// and sets the listener. PrimitiveHasResult add takes it 1→2 with no native call. Two
        /// removes take it 2→1 and then 1→0, and only the last remove releases the listener.
        /// </summary>
        public event OnPrimitiveBufferOverflow PrimitiveBufferOverflow
        {
            add {
                lock (this)
                {
                    // The delegate is attached before the native call. If setting the listener
                    // fails, it stays attached.
                    __PrimitiveBufferOverflow += value;
                    // handler_count is shared by all events. Checking it per event would set a
                    // second listener and overwrite listener_handle.
                    if (handler_count == 0)
                    {
                        // On success, listener_handle receives the native id that a later remove
                        // or Dispose passes back for release.
                        IntPtr error_handle = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (error_handle != IntPtr.Zero)
                        {
                            // The throw skips the increment, so the count stays 0 and the next add
                            // tries to set the listener again.
                            throw Calrito.Dts.DTS_ObjectMapper.createException(error_handle);
                        }
                    };
                    handler_count++;
                }
            }

            remove {
                // A null release means this remove does not release the native listener.
                uint? release = null;
                lock (this)
                {
                    OnPrimitiveBufferOverflow before = __PrimitiveBufferOverflow;
                    __PrimitiveBufferOverflow -= value;
                    // The count is lowered on every remove while it is above zero. It never wraps
                    // below zero.
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveBufferOverflow))
                    {
                        handler_count--;
                        if (handler_count == 0)
                        {
                            // The id is captured and cleared inside the lock. A concurrent add
                            // then sees count 0 and sets a new listener, and Dispose does not
                            // release this one a second time.
                            release = listener_handle;
                            listener_handle = 0;
                        }
                    }
                }
                // The native release runs after the lock is left, so it never runs while this lock
                // is held.
                if (release != null && release.Value != 0)
                {
                    IntPtr error_handle = CSWrap.CSNIDTS_releaseEventListener(Handle, release.Value);
                    if (error_handle != IntPtr.Zero)
                    {
                        // The exception is thrown after the listener state has already been
                        // cleared. The wrapper treats the listener as gone even if native release
                        // failed.
                        throw Calrito.Dts.DTS_ObjectMapper.createException(error_handle);
                    }
                }
            }
        }
    
        // Bound once for onPrimitiveCanceledDuringExecution 
        internal event OnPrimitiveCanceledDuringExecution __PrimitiveCanceledDuringExecution;
        /// <summary>
        /// This dispatch method is for cancellation while executing. It returns true only if a
        /// handler was invoked under the lock.
        /// </summary>
        internal Boolean _onPrimitiveCanceledDuringExecution(
            MCDDiagComPrimitive primitive,
            MCDLogicalLink link)
        {
            lock (this)
            {
                if (__PrimitiveCanceledDuringExecution != null)
                {
                    __PrimitiveCanceledDuringExecution(
                        this,
                        new PrimitiveCanceledDuringExecutionArgs(
                            primitive,
                            link));
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same shared-listener rules as PrimitiveBufferOverflow. It counts toward the same
        /// handler_count.
        /// </summary>
        public event OnPrimitiveCanceledDuringExecution PrimitiveCanceledDuringExecution
        {
            add {
                lock (this)
                {
                    __PrimitiveCanceledDuringExecution += value;
                    if (handler_count == 0)
                    {
                        IntPtr error_handle = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (error_handle != IntPtr.Zero)
                        {
                            throw Calrito.Dts.DTS_ObjectMapper.createException(error_handle);
                        }
                    };
                    handler_count++;
                }
            }

            remove {
                uint? release = null;
                lock (this)
                {
                    OnPrimitiveCanceledDuringExecution before = __PrimitiveCanceledDuringExecution;
                    __PrimitiveCanceledDuringExecution -= value;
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
                    IntPtr error_handle = CSWrap.CSNIDTS_releaseEventListener(Handle, release.Value);
                    if (error_handle != IntPtr.Zero)
                    {
                        throw Calrito.Dts.DTS_ObjectMapper.createException(error_handle);
                    }
                }
            }
        }
    
        // Bound once for onPrimitiveCanceledFromQueue 
        internal event OnPrimitiveCanceledFromQueue __PrimitiveCanceledFromQueue;
        /// <summary>
        /// This dispatch method is for cancellation while queued. It returns true only if a handler
        /// was invoked under the lock.
        /// </summary>
        internal Boolean _onPrimitiveCanceledFromQueue(
            MCDDiagComPrimitive primitive,
            MCDLogicalLink link)
        {
            lock (this)
            {
                if (__PrimitiveCanceledFromQueue != null)
                {
                    __PrimitiveCanceledFromQueue(
                        this,
                        new PrimitiveCanceledFromQueueArgs(
                            primitive,
                            link));
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same shared-listener rules as PrimitiveBufferOverflow. It counts toward the same
        /// handler_count.
        /// </summary>
        public event OnPrimitiveCanceledFromQueue PrimitiveCanceledFromQueue
        {
            add {
                lock (this)
                {
                    __PrimitiveCanceledFromQueue += value;
                    if (handler_count == 0)
                    {
                        IntPtr error_handle = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (error_handle != IntPtr.Zero)
                        {
                            throw Calrito.Dts.DTS_ObjectMapper.createException(error_handle);
                        }
                    };
                    handler_count++;
                }
            }

            remove {
                uint? release = null;
                lock (this)
                {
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
                if (release != null && release.Value != 0)
                {
                    IntPtr error_handle = CSWrap.CSNIDTS_releaseEventListener(Handle, release.Value);
                    if (error_handle != IntPtr.Zero)
                    {
                        throw Calrito.Dts.DTS_ObjectMapper.createException(error_handle);
                    }
                }
            }
        }
    
        // Bound once for onPrimitiveError 
        internal event OnPrimitiveError __PrimitiveError;
        /// <summary>
        /// This dispatch method passes the native error object through to the handlers unchanged.
        /// It returns true only if a handler was invoked.
        /// </summary>
        internal Boolean _onPrimitiveError(
            MCDDiagComPrimitive primitive,
            MCDLogicalLink link,
            MCDError error)
        {
            lock (this)
            {
                if (__PrimitiveError != null)
                {
                    __PrimitiveError(
                        this,
                        new PrimitiveErrorArgs(
                            primitive,
                            link,
                            error));
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same shared-listener rules as PrimitiveBufferOverflow. It counts toward the same
        /// handler_count.
        /// </summary>
        public event OnPrimitiveError PrimitiveError
        {
            add {
                lock (this)
                {
                    __PrimitiveError += value;
                    if (handler_count == 0)
                    {
                        IntPtr error_handle = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (error_handle != IntPtr.Zero)
                        {
                            throw Calrito.Dts.DTS_ObjectMapper.createException(error_handle);
                        }
                    };
                    handler_count++;
                }
            }

            remove {
                uint? release = null;
                lock (this)
                {
                    OnPrimitiveError before = __PrimitiveError;
                    __PrimitiveError -= value;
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
                    IntPtr error_handle = CSWrap.CSNIDTS_releaseEventListener(Handle, release.Value);
                    if (error_handle != IntPtr.Zero)
                    {
                        throw Calrito.Dts.DTS_ObjectMapper.createException(error_handle);
                    }
                }
            }
        }
    
        // Bound once for onPrimitiveHasIntermediateResult 
        internal event OnPrimitiveHasIntermediateResult __PrimitiveHasIntermediateResult;
        /// <summary>
        /// This dispatch method passes the intermediate result state unchanged. It returns true
        /// only if a handler was invoked.
        /// </summary>
        internal Boolean _onPrimitiveHasIntermediateResult(
            MCDDiagComPrimitive primitive,
            MCDLogicalLink link,
            MCDResultState resultstate)
        {
            lock (this)
            {
                if (__PrimitiveHasIntermediateResult != null)
                {
                    __PrimitiveHasIntermediateResult(
                        this,
                        new PrimitiveHasIntermediateResultArgs(
                            primitive,
                            link,
                            resultstate));
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same shared-listener rules as PrimitiveBufferOverflow. It counts toward the same
        /// handler_count.
        /// </summary>
        public event OnPrimitiveHasIntermediateResult PrimitiveHasIntermediateResult
        {
            add {
                lock (this)
                {
                    __PrimitiveHasIntermediateResult += value;
                    if (handler_count == 0)
                    {
                        IntPtr error_handle = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (error_handle != IntPtr.Zero)
                        {
                            throw Calrito.Dts.DTS_ObjectMapper.createException(error_handle);
                        }
                    };
                    handler_count++;
                }
            }

            remove {
                uint? release = null;
                lock (this)
                {
                    OnPrimitiveHasIntermediateResult before = __PrimitiveHasIntermediateResult;
                    __PrimitiveHasIntermediateResult -= value;
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveHasIntermediateResult))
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
                    IntPtr error_handle = CSWrap.CSNIDTS_releaseEventListener(Handle, release.Value);
                    if (error_handle != IntPtr.Zero)
                    {
                        throw Calrito.Dts.DTS_ObjectMapper.createException(error_handle);
                    }
                }
            }
        }
    
        // Bound once for onPrimitiveHasResult 
        internal event OnPrimitiveHasResult __PrimitiveHasResult;
        /// <summary>
        /// This dispatch method passes the final result state unchanged. It returns true only if a
        /// handler was invoked.
        /// </summary>
        internal Boolean _onPrimitiveHasResult(
            MCDDiagComPrimitive primitive,
            MCDLogicalLink link,
            MCDResultState resultstate)
        {
            lock (this)
            {
                if (__PrimitiveHasResult != null)
                {
                    __PrimitiveHasResult(
                        this,
                        new PrimitiveHasResultArgs(
                            primitive,
                            link,
                            resultstate));
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same shared-listener rules as PrimitiveBufferOverflow. It counts toward the same
        /// handler_count.
        /// </summary>
        public event OnPrimitiveHasResult PrimitiveHasResult
        {
            add {
                lock (this)
                {
                    __PrimitiveHasResult += value;
                    if (handler_count == 0)
                    {
                        IntPtr error_handle = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (error_handle != IntPtr.Zero)
                        {
                            throw Calrito.Dts.DTS_ObjectMapper.createException(error_handle);
                        }
                    };
                    handler_count++;
                }
            }

            remove {
                uint? release = null;
                lock (this)
                {
                    OnPrimitiveHasResult before = __PrimitiveHasResult;
                    __PrimitiveHasResult -= value;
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
                    IntPtr error_handle = CSWrap.CSNIDTS_releaseEventListener(Handle, release.Value);
                    if (error_handle != IntPtr.Zero)
                    {
                        throw Calrito.Dts.DTS_ObjectMapper.createException(error_handle);
                    }
                }
            }
        }
    
        // Bound once for onPrimitiveJobInfo 
        internal event OnPrimitiveJobInfo __PrimitiveJobInfo;
        /// <summary>
        /// This dispatch method passes the job info text as received. It returns true only if a
        /// handler was invoked.
        /// </summary>
        internal Boolean _onPrimitiveJobInfo(
            MCDDiagComPrimitive primitive,
            MCDLogicalLink link,
            String info)
        {
            lock (this)
            {
                if (__PrimitiveJobInfo != null)
                {
                    __PrimitiveJobInfo(
                        this,
                        new PrimitiveJobInfoArgs(
                            primitive,
                            link,
                            info));
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same shared-listener rules as PrimitiveBufferOverflow. It counts toward the same
        /// handler_count.
        /// </summary>
        public event OnPrimitiveJobInfo PrimitiveJobInfo
        {
            add {
                lock (this)
                {
                    __PrimitiveJobInfo += value;
                    if (handler_count == 0)
                    {
                        IntPtr error_handle = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (error_handle != IntPtr.Zero)
                        {
                            throw Calrito.Dts.DTS_ObjectMapper.createException(error_handle);
                        }
                    };
                    handler_count++;
                }
            }

            remove {
                uint? release = null;
                lock (this)
                {
                    OnPrimitiveJobInfo before = __PrimitiveJobInfo;
                    __PrimitiveJobInfo -= value;
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveJobInfo))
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
                    IntPtr error_handle = CSWrap.CSNIDTS_releaseEventListener(Handle, release.Value);
                    if (error_handle != IntPtr.Zero)
                    {
                        throw Calrito.Dts.DTS_ObjectMapper.createException(error_handle);
                    }
                }
            }
        }
    
        // Bound once for onPrimitiveProgressInfo 
        internal event OnPrimitiveProgressInfo __PrimitiveProgressInfo;
        /// <summary>
        /// The progress byte is passed through unscaled. It returns true only if a handler was
        /// invoked.
        /// </summary>
        internal Boolean _onPrimitiveProgressInfo(
            MCDDiagComPrimitive primitive,
            MCDLogicalLink link,
            Byte progress)
        {
            lock (this)
            {
                if (__PrimitiveProgressInfo != null)
                {
                    __PrimitiveProgressInfo(
                        this,
                        new PrimitiveProgressInfoArgs(
                            primitive,
                            link,
                            progress));
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same shared-listener rules as PrimitiveBufferOverflow. It counts toward the same
        /// handler_count.
        /// </summary>
        public event OnPrimitiveProgressInfo PrimitiveProgressInfo
        {
            add {
                lock (this)
                {
                    __PrimitiveProgressInfo += value;
                    if (handler_count == 0)
                    {
                        IntPtr error_handle = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (error_handle != IntPtr.Zero)
                        {
                            throw Calrito.Dts.DTS_ObjectMapper.createException(error_handle);
                        }
                    };
                    handler_count++;
                }
            }

            remove {
                uint? release = null;
                lock (this)
                {
                    OnPrimitiveProgressInfo before = __PrimitiveProgressInfo;
                    __PrimitiveProgressInfo -= value;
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
                    IntPtr error_handle = CSWrap.CSNIDTS_releaseEventListener(Handle, release.Value);
                    if (error_handle != IntPtr.Zero)
                    {
                        throw Calrito.Dts.DTS_ObjectMapper.createException(error_handle);
                    }
                }
            }
        }
    
        // Bound once for onPrimitiveRepetitionStopped 
        internal event OnPrimitiveRepetitionStopped __PrimitiveRepetitionStopped;
        /// <summary>
        /// This dispatch method is for stopped repetition. It returns true only if a handler was
        /// invoked under the lock.
        /// </summary>
        internal Boolean _onPrimitiveRepetitionStopped(
            MCDDiagComPrimitive primitive,
            MCDLogicalLink link)
        {
            lock (this)
            {
                if (__PrimitiveRepetitionStopped != null)
                {
                    __PrimitiveRepetitionStopped(
                        this,
                        new PrimitiveRepetitionStoppedArgs(
                            primitive,
                            link));
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same shared-listener rules as PrimitiveBufferOverflow. It counts toward the same
        /// handler_count.
        /// </summary>
        public event OnPrimitiveRepetitionStopped PrimitiveRepetitionStopped
        {
            add {
                lock (this)
                {
                    __PrimitiveRepetitionStopped += value;
                    if (handler_count == 0)
                    {
                        IntPtr error_handle = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (error_handle != IntPtr.Zero)
                        {
                            throw Calrito.Dts.DTS_ObjectMapper.createException(error_handle);
                        }
                    };
                    handler_count++;
                }
            }

            remove {
                uint? release = null;
                lock (this)
                {
                    OnPrimitiveRepetitionStopped before = __PrimitiveRepetitionStopped;
                    __PrimitiveRepetitionStopped -= value;
                    if (handler_count > 0 && !ReferenceEquals(before, __PrimitiveRepetitionStopped))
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
                    IntPtr error_handle = CSWrap.CSNIDTS_releaseEventListener(Handle, release.Value);
                    if (error_handle != IntPtr.Zero)
                    {
                        throw Calrito.Dts.DTS_ObjectMapper.createException(error_handle);
                    }
                }
            }
        }
    
        // Bound once for onPrimitiveTerminated 
        internal event OnPrimitiveTerminated __PrimitiveTerminated;
        /// <summary>
        /// This dispatch method passes the termination result state unchanged. It returns true only
        /// if a handler was invoked.
        /// </summary>
        internal Boolean _onPrimitiveTerminated(
            MCDDiagComPrimitive primitive,
            MCDLogicalLink link,
            MCDResultState resultstate)
        {
            lock (this)
            {
                if (__PrimitiveTerminated != null)
                {
                    __PrimitiveTerminated(
                        this,
                        new PrimitiveTerminatedArgs(
                            primitive,
                            link,
                            resultstate));
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same shared-listener rules as PrimitiveBufferOverflow. It counts toward the same
        /// handler_count.
        /// </summary>
        public event OnPrimitiveTerminated PrimitiveTerminated
        {
            add {
                lock (this)
                {
                    __PrimitiveTerminated += value;
                    if (handler_count == 0)
                    {
                        IntPtr error_handle = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
                        if (error_handle != IntPtr.Zero)
                        {
                            throw Calrito.Dts.DTS_ObjectMapper.createException(error_handle);
                        }
                    };
                    handler_count++;
                }
            }

            remove {
                uint? release = null;
                lock (this)
                {
                    OnPrimitiveTerminated before = __PrimitiveTerminated;
                    __PrimitiveTerminated -= value;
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
                    IntPtr error_handle = CSWrap.CSNIDTS_releaseEventListener(Handle, release.Value);
                    if (error_handle != IntPtr.Zero)
                    {
                        throw Calrito.Dts.DTS_ObjectMapper.createException(error_handle);
                    }
                }
            }
        }
    }
}

/*
 * Wraps a native delay primitive handle. TimeDelay is readable and writable, and the class also
 * offers primitive operations (synchronous and asynchronous execution, cancel, result fetching,
 * parameter resets) and read-only properties. Every native call turns a nonzero returned pointer
 * into a thrown exception and maps returned handle/type pairs to managed objects. Ten public
 * events share a single native listener: handler_count counts subscriptions across all of them.
 * The first add calls CSNIDTS_setEventListener and stores listener_handle; the last effective
 * remove releases that listener outside the lock. Each internal _on method raises its event under
 * the same lock. Dispose releases a listener that is still held, then unregisters the handle from
 * DTS_ObjectMapper.
 */
namespace Calrito.Dts {
	using System;
	internal class DtsDelayImpl : MappedObject, DtsDelay {
	


    /// <summary>
    /// Native handle of the wrapped primitive; IntPtr.Zero marks an instance that has been
    /// disposed.
    /// </summary>
    protected IntPtr m_dtsHandle = IntPtr.Zero;
    public DtsDelayImpl(IntPtr handle)
    {
      Handle = handle;
      // Registers this wrapper under its handle so DTS_ObjectMapper can find it; Dispose reverses
      // this.
      DTS_ObjectMapper.registerObject(Handle, this);
    }

    /// <summary>
    /// Destroys the underlying native object. If you do not call Dispose, the CLR 
    /// will call the dispose at an undetermined point in time.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      // The finalizer is skipped because Dispose(true) has already released the listener and
      // zeroed Handle.
      GC.SuppressFinalize(this);
    }
    protected virtual void Dispose(bool disposing)
    {
      // A zero handle makes repeated Dispose calls, or a finalizer run after Dispose, do nothing.
      if (Handle != IntPtr.Zero) {
        // Check for event handlers which are still subscribed
				if(listener_handle != 0) {
				  IntPtr error_ptr = CSWrap.CSNIDTS_releaseEventListener(Handle, listener_handle);

				  // A failed release is freed through releaseObject instead of being thrown, so
				  // Dispose, including the finalizer path, still goes on to unregister the handle.
				  if (error_ptr != IntPtr.Zero) {
					CSWrap.CSNIDTS_releaseObject(error_ptr);
				}
				// Clearing listener_handle keeps a second Dispose call from releasing the same
				// listener again.
				listener_handle = 0;
			}

        //destroy this object
        //unsubscribe at C++ object to allow deletion
        DTS_ObjectMapper.unregisterObject(Handle);
        Handle = IntPtr.Zero;
      }

    }
    ~DtsDelayImpl()
    {
      Dispose(false);
    }
    public IntPtr Handle {
      get{
        return m_dtsHandle;
      }
      set{
        m_dtsHandle = value;
      }
    }
			
			
			
				/// <summary>
				/// The value comes straight from the native delay object through an out parameter;
				/// no conversion is done on the managed side.
				/// </summary>
				public uint TimeDelay { get {
					GC.KeepAlive(this);
					uint uintReturn;
					IntPtr excptPtr = CSWrap.CSNIDTS_DtsDelay_getTimeDelay(
						Handle, 
						out uintReturn
					);
					if (excptPtr != IntPtr.Zero) {
						throw DTS_ObjectMapper.createException(excptPtr);
					}
					return uintReturn;
				} 
				// The new value is passed to native code unchanged; a rejection comes back as a
				// native exception and is thrown here.
				set {
					GC.KeepAlive(this);
					IntPtr excptPtr = CSWrap.CSNIDTS_DtsDelay_setTimeDelay(
						Handle, 
						value
					);
					if (excptPtr != IntPtr.Zero) {
						throw DTS_ObjectMapper.createException(excptPtr);
					}
				}}
			
			

  
        			/// <summary>
        			/// Cancel uses the DiagComPrimitive cancel entry point, not a delay-specific
        			/// one, passing only this handle.
        			/// </summary>
        			public void Cancel() {
            				GC.KeepAlive(this);
            				IntPtr excptPtr = CSWrap.CSNIDTS_DtsDiagComPrimitive_cancel(
              					Handle
            				);
            				if (excptPtr != IntPtr.Zero) {
              					throw DTS_ObjectMapper.createException(excptPtr);
            				}
          			}
      		
			
			
        			/// <summary>
        			/// Returns the native result mapped to a managed object; the `as` cast yields
        			/// null if the mapped object is not a DtsResult.
        			/// </summary>
        			public MCDResult ExecuteSync() {
            				GC.KeepAlive(this);
            				ObjectInfo_Struct objectInfo_Struct;
            				objectInfo_Struct = new ObjectInfo_Struct();
            				IntPtr excptPtr = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSync(
              					Handle, 
              					out objectInfo_Struct
            				);
            				if (excptPtr != IntPtr.Zero) {
              					throw DTS_ObjectMapper.createException(excptPtr);
            				}
            				return DTS_ObjectMapper.createObject(objectInfo_Struct.m_handle, objectInfo_Struct.m_type) as Calrito.Dts.DtsResult;
          			}
      		
			
			
        			/// <summary>
        			/// Maps the native database description of this primitive to a
        			/// DtsDbDiagComPrimitive, or null if the mapped type differs.
        			/// </summary>
        			public MCDDbDiagComPrimitive DbObject { get {
            				GC.KeepAlive(this);
            				ObjectInfo_Struct objectInfo_Struct;
            				objectInfo_Struct = new ObjectInfo_Struct();
            				IntPtr excptPtr = CSWrap.CSNIDTS_DtsDiagComPrimitive_getDbObject(
              					Handle, 
              					out objectInfo_Struct
            				);
            				if (excptPtr != IntPtr.Zero) {
              					throw DTS_ObjectMapper.createException(excptPtr);
            				}
            				return DTS_ObjectMapper.createObject(objectInfo_Struct.m_handle, objectInfo_Struct.m_type) as Calrito.Dts.DtsDbDiagComPrimitive;
          			}}
      		
			
			
        			/// <summary>
        			/// Each read asks native code again and maps a fresh handle/type pair, so the
        			/// errors object is not cached.
        			/// </summary>
        			public MCDErrors Errors { get {
            				GC.KeepAlive(this);
            				ObjectInfo_Struct objectInfo_Struct;
            				objectInfo_Struct = new ObjectInfo_Struct();
            				IntPtr excptPtr = CSWrap.CSNIDTS_DtsDiagComPrimitive_getErrors(
              					Handle, 
              					out objectInfo_Struct
            				);
            				if (excptPtr != IntPtr.Zero) {
              					throw DTS_ObjectMapper.createException(excptPtr);
            				}
            				return DTS_ObjectMapper.createObject(objectInfo_Struct.m_handle, objectInfo_Struct.m_type) as Calrito.Dts.DtsErrors;
          			}}
      		
			
			
        			/// <summary>
        			/// Fetches the request object of this primitive from native code on every read.
        			/// </summary>
        			public MCDRequest Request { get {
            				GC.KeepAlive(this);
            				ObjectInfo_Struct objectInfo_Struct;
            				objectInfo_Struct = new ObjectInfo_Struct();
            				IntPtr excptPtr = CSWrap.CSNIDTS_DtsDiagComPrimitive_getRequest(
              					Handle, 
              					out objectInfo_Struct
            				);
            				if (excptPtr != IntPtr.Zero) {
              					throw DTS_ObjectMapper.createException(excptPtr);
            				}
            				return DTS_ObjectMapper.createObject(objectInfo_Struct.m_handle, objectInfo_Struct.m_type) as Calrito.Dts.DtsRequest;
          			}}
      		
			
			

  
        			/// <summary>
        			/// Passes parameterName unchanged to native code; an unknown or null name is
        			/// left for native code to report as an exception.
        			/// </summary>
        			public void ResetToDefaultValue(string parameterName) {
            				GC.KeepAlive(this);
            				IntPtr excptPtr = CSWrap.CSNIDTS_DtsDiagComPrimitive_resetToDefaultValue(
              					Handle, 
							 parameterName
            				);
            				if (excptPtr != IntPtr.Zero) {
              					throw DTS_ObjectMapper.createException(excptPtr);
            				}
          			}
      		
			
			
        			/// <summary>
        			/// Resets all parameters in one native call, with no name argument.
        			/// </summary>
        			public void ResetToDefaultValues() {
            				GC.KeepAlive(this);
            				IntPtr excptPtr = CSWrap.CSNIDTS_DtsDiagComPrimitive_resetToDefaultValues(
              					Handle
            				);
            				if (excptPtr != IntPtr.Zero) {
              					throw DTS_ObjectMapper.createException(excptPtr);
            				}
          			}
      		
			
			
        			/// <summary>
        			/// Same execution path as ExecuteSync, but it maps the answer to a
        			/// DtsResultState instead of a DtsResult.
        			/// </summary>
        			public MCDResultState ExecuteSyncWithResultState() {
            				GC.KeepAlive(this);
            				ObjectInfo_Struct objectInfo_Struct;
            				objectInfo_Struct = new ObjectInfo_Struct();
            				IntPtr excptPtr = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSyncWithResultState(
              					Handle, 
              					out objectInfo_Struct
            				);
            				if (excptPtr != IntPtr.Zero) {
              					throw DTS_ObjectMapper.createException(excptPtr);
            				}
            				return DTS_ObjectMapper.createObject(objectInfo_Struct.m_handle, objectInfo_Struct.m_type) as Calrito.Dts.DtsResultState;
          			}
      		
			
			
        			/// <summary>
        			/// Variant that returns a results collection; the `as` cast gives null if the
        			/// mapped object is not DtsResults.
        			/// </summary>
        			public MCDResults ExecuteSyncWithResults() {
            				GC.KeepAlive(this);
            				ObjectInfo_Struct objectInfo_Struct;
            				objectInfo_Struct = new ObjectInfo_Struct();
            				IntPtr excptPtr = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSyncWithResults(
              					Handle, 
              					out objectInfo_Struct
            				);
            				if (excptPtr != IntPtr.Zero) {
              					throw DTS_ObjectMapper.createException(excptPtr);
            				}
            				return DTS_ObjectMapper.createObject(objectInfo_Struct.m_handle, objectInfo_Struct.m_type) as Calrito.Dts.DtsResults;
          			}
      		
			
			
        			/// <summary>
        			/// The parent is mapped only as DtsObject, so callers must cast it to a more
        			/// specific type themselves.
        			/// </summary>
        			public MCDObject Parent { get {
            				GC.KeepAlive(this);
            				ObjectInfo_Struct objectInfo_Struct;
            				objectInfo_Struct = new ObjectInfo_Struct();
            				IntPtr excptPtr = CSWrap.CSNIDTS_DtsDiagComPrimitive_getParent(
              					Handle, 
              					out objectInfo_Struct
            				);
            				if (excptPtr != IntPtr.Zero) {
              					throw DTS_ObjectMapper.createException(excptPtr);
            				}
            				return DTS_ObjectMapper.createObject(objectInfo_Struct.m_handle, objectInfo_Struct.m_type) as Calrito.Dts.DtsObject;
          			}}
      		
			
			
        			/// <summary>
        			/// Read through a DiagComPrimitive entry point, so it is separate from ObjectID
        			/// below, which uses the DtsObject entry point.
        			/// </summary>
        			public uint UniqueRuntimeID { get {
            				GC.KeepAlive(this);
            				uint uintReturn;
            				IntPtr excptPtr = CSWrap.CSNIDTS_DtsDiagComPrimitive_getUniqueRuntimeID(
              					Handle, 
              					out uintReturn
            				);
            				if (excptPtr != IntPtr.Zero) {
              					throw DTS_ObjectMapper.createException(excptPtr);
            				}
            				return uintReturn;
          			}}
      		
			

   
        			/// <summary>
        			/// The enum value is filled directly by the native out parameter, with no
        			/// mapping through DTS_ObjectMapper.
        			/// </summary>
        			public MCDDiagComPrimitiveState State { get {
            				GC.KeepAlive(this);
            				MCDDiagComPrimitiveState enumReturn;
            				IntPtr excptPtr = CSWrap.CSNIDTS_DtsDiagComPrimitive_getState(
              					Handle, 
              					out enumReturn
            				);
            				if (excptPtr != IntPtr.Zero) {
              					throw DTS_ObjectMapper.createException(excptPtr);
            				}
            				return enumReturn;
          			}}
      		
			
        			/// <summary>
        			/// Returns nothing; results are read separately, for example through
        			/// FetchResults or ResultState.
        			/// </summary>
        			public void ExecuteAsync() {
            				GC.KeepAlive(this);
            				IntPtr excptPtr = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeAsync(
              					Handle
            				);
            				if (excptPtr != IntPtr.Zero) {
              					throw DTS_ObjectMapper.createException(excptPtr);
            				}
          			}
      		
        			/// <summary>
        			/// numReq is passed to native code unchanged as a signed int, and no range
        			/// check is made here.
        			/// </summary>
        			public MCDResults FetchResults(int numReq) {
            				GC.KeepAlive(this);
            				ObjectInfo_Struct objectInfo_Struct;
            				objectInfo_Struct = new ObjectInfo_Struct();
            				IntPtr excptPtr = CSWrap.CSNIDTS_DtsDiagComPrimitive_fetchResults(
              					Handle, 
							 numReq,
              					out objectInfo_Struct
            				);
            				if (excptPtr != IntPtr.Zero) {
              					throw DTS_ObjectMapper.createException(excptPtr);
            				}
            				return DTS_ObjectMapper.createObject(objectInfo_Struct.m_handle, objectInfo_Struct.m_type) as Calrito.Dts.DtsResults;
          			}
      		
			
			
        			/// <summary>
        			/// Reads the current result state as a mapped object, without executing the
        			/// primitive.
        			/// </summary>
        			public MCDResultState ResultState { get {
            				GC.KeepAlive(this);
            				ObjectInfo_Struct objectInfo_Struct;
            				objectInfo_Struct = new ObjectInfo_Struct();
            				IntPtr excptPtr = CSWrap.CSNIDTS_DtsDiagComPrimitive_getResultState(
              					Handle, 
              					out objectInfo_Struct
            				);
            				if (excptPtr != IntPtr.Zero) {
              					throw DTS_ObjectMapper.createException(excptPtr);
            				}
            				return DTS_ObjectMapper.createObject(objectInfo_Struct.m_handle, objectInfo_Struct.m_type) as Calrito.Dts.DtsResultState;
          			}}
      		
			

  
        			/// <summary>
        			/// The native string comes back in a String_Struct and is turned into a managed
        			/// string by makeString only after the call succeeded.
        			/// </summary>
        			public string InternalShortName { get {
            				GC.KeepAlive(this);
            				String_Struct stringReturn;
            				stringReturn = new String_Struct();
            				IntPtr excptPtr = CSWrap.CSNIDTS_DtsDiagComPrimitive_getInternalShortName(
              					Handle, 
              					out stringReturn
            				);
            				if (excptPtr != IntPtr.Zero) {
              					throw DTS_ObjectMapper.createException(excptPtr);
            				}
            				return stringReturn.makeString();
          			}}
      		
			
			
        			/// <summary>
        			/// The DtsObject entry point is used here, shared with other wrapped types,
        			/// rather than a delay-specific one.
        			/// </summary>
        			public MCDObjectType ObjectType { get {
            				GC.KeepAlive(this);
            				MCDObjectType enumReturn;
            				IntPtr excptPtr = CSWrap.CSNIDTS_DtsObject_getObjectType(
              					Handle, 
              					out enumReturn
            				);
            				if (excptPtr != IntPtr.Zero) {
              					throw DTS_ObjectMapper.createException(excptPtr);
            				}
            				return enumReturn;
          			}}
      		
			
			
        			/// <summary>
        			/// Object identifier read through the generic DtsObject call, distinct from
        			/// UniqueRuntimeID.
        			/// </summary>
        			public uint ObjectID { get {
            				GC.KeepAlive(this);
            				uint uintReturn;
            				IntPtr excptPtr = CSWrap.CSNIDTS_DtsObject_getObjectID(
              					Handle, 
              					out uintReturn
            				);
            				if (excptPtr != IntPtr.Zero) {
              					throw DTS_ObjectMapper.createException(excptPtr);
            				}
            				return uintReturn;
          			}}
      		
			
			
		
			
			
			
		
			

  
        			/// <summary>
        			/// handler_count is one counter shared by all ten events, and listener_handle
        			/// is the single native listener they share, with 0 meaning none. Both are
        			/// changed only under lock(this), except where Dispose clears listener_handle.
        			/// </summary>
        			private uint handler_count = 0;
        			private uint listener_handle = 0;
        				/// <summary>
        				/// Backing delegate that the public event's add and remove accessors
        				/// change; the internal raiser invokes it.
        				/// </summary>
        				internal event OnPrimitiveBufferOverflow __PrimitiveBufferOverflow;
				/// <summary>
				/// Handlers run while lock(this) is held, so an add or remove on another thread
				/// waits until they finish. The return value is false when nothing is subscribed to
				/// this event.
				/// </summary>
				internal bool _onPrimitiveBufferOverflow(MCDDiagComPrimitive primitive, MCDLogicalLink link) {
					lock (this){
						if (__PrimitiveBufferOverflow != null){
							__PrimitiveBufferOverflow(this, new PrimitiveBufferOverflowArgs(primitive, link));
							return true;
						}
					}
					return false;
				}
				public event OnPrimitiveBufferOverflow PrimitiveBufferOverflow {
					// The first subscription to any of the ten events creates the native listener.
					// For example, the first PrimitiveBufferOverflow handler finds handler_count
					// 0, calls setEventListener, and leaves the count at 1.
					add {
						lock (this) {
							 __PrimitiveBufferOverflow += value;
							 if(handler_count == 0) {
								 // listener_handle is filled by the native call through its out
								 // parameter, while the lock is held.
								 IntPtr excptPtr = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
								 if (excptPtr != IntPtr.Zero) {
									 throw DTS_ObjectMapper.createException(excptPtr);
								 }
							 }
							 handler_count++;
						 }
					}
					remove {
						// Holds the listener handle to release after the lock is left; it stays
						// empty unless this remove drops the shared count to 0.
						uint? unsubscribe_handle = new uint?();
						lock (this) {
						 OnPrimitiveBufferOverflow before = __PrimitiveBufferOverflow;
						 __PrimitiveBufferOverflow -= value;
						 // Delegate removal returns the same instance when the handler was not
						 // subscribed, so removing an unknown handler leaves handler_count
						 // unchanged.
						 if(handler_count > 0 && !ReferenceEquals(before, __PrimitiveBufferOverflow)) {
							 handler_count --;
							 if(handler_count == 0) {
								 // It is important not to be locked when calling a exported function to prevent dead locks!
								 unsubscribe_handle = listener_handle;
								 listener_handle = 0;
							 }
						 }
						}
						// The null check and the zero check skip the native call. For example, a
						// count going from 2 to 1 leaves unsubscribe_handle empty, so no release
						// happens.
						if(unsubscribe_handle.HasValue && unsubscribe_handle.Value != 0) {
							IntPtr excptPtr = CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)unsubscribe_handle);
							if (excptPtr != IntPtr.Zero) {
								throw DTS_ObjectMapper.createException(excptPtr);
							}
						}
					}
				}
			
				internal event OnPrimitiveCanceledDuringExecution __PrimitiveCanceledDuringExecution;
				/// <summary>
				/// Same raising pattern; the args carry the primitive and link passed in, and the
				/// sender is always this wrapper.
				/// </summary>
				internal bool _onPrimitiveCanceledDuringExecution(MCDDiagComPrimitive primitive, MCDLogicalLink link) {
					lock (this){
						if (__PrimitiveCanceledDuringExecution != null){
							__PrimitiveCanceledDuringExecution(this, new PrimitiveCanceledDuringExecutionArgs(primitive, link));
							return true;
						}
					}
					return false;
				}
				public event OnPrimitiveCanceledDuringExecution PrimitiveCanceledDuringExecution {
					add {
						lock (this) {
							 __PrimitiveCanceledDuringExecution += value;
							 // If a PrimitiveBufferOverflow handler already exists, handler_count
							 // is 1 here, so this add skips setEventListener and only raises the
							 // count to 2.
							 if(handler_count == 0) {
								 IntPtr excptPtr = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
								 if (excptPtr != IntPtr.Zero) {
									 throw DTS_ObjectMapper.createException(excptPtr);
								 }
							 }
							 handler_count++;
						 }
					}
					remove {
						uint? unsubscribe_handle = new uint?();
						lock (this) {
						 OnPrimitiveCanceledDuringExecution before = __PrimitiveCanceledDuringExecution;
						 __PrimitiveCanceledDuringExecution -= value;
						 // A handler that was only added to another event leaves this delegate
						 // unchanged, so the shared count is not decremented for it.
						 if(handler_count > 0 && !ReferenceEquals(before, __PrimitiveCanceledDuringExecution)) {
							 handler_count --;
							 if(handler_count == 0) {
								 // It is important not to be locked when calling a exported function to prevent dead locks!
								 unsubscribe_handle = listener_handle;
								 listener_handle = 0;
							 }
						 }
						}
						if(unsubscribe_handle.HasValue && unsubscribe_handle.Value != 0) {
							IntPtr excptPtr = CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)unsubscribe_handle);
							if (excptPtr != IntPtr.Zero) {
								throw DTS_ObjectMapper.createException(excptPtr);
							}
						}
					}
				}
			
				internal event OnPrimitiveCanceledFromQueue __PrimitiveCanceledFromQueue;
				/// <summary>
				/// Raised under the same lock as every other event of this instance, so no two
				/// events of one instance run their handlers at the same moment on different
				/// threads.
				/// </summary>
				internal bool _onPrimitiveCanceledFromQueue(MCDDiagComPrimitive primitive, MCDLogicalLink link) {
					lock (this){
						if (__PrimitiveCanceledFromQueue != null){
							__PrimitiveCanceledFromQueue(this, new PrimitiveCanceledFromQueueArgs(primitive, link));
							return true;
						}
					}
					return false;
				}
				public event OnPrimitiveCanceledFromQueue PrimitiveCanceledFromQueue {
					add {
						lock (this) {
							 __PrimitiveCanceledFromQueue += value;
							 // Every event shares this check, so subscribing to ten different
							 // events still creates only one native listener.
							 if(handler_count == 0) {
								 IntPtr excptPtr = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
								 if (excptPtr != IntPtr.Zero) {
									 throw DTS_ObjectMapper.createException(excptPtr);
								 }
							 }
							 handler_count++;
						 }
					}
					remove {
						uint? unsubscribe_handle = new uint?();
						lock (this) {
						 OnPrimitiveCanceledFromQueue before = __PrimitiveCanceledFromQueue;
						 __PrimitiveCanceledFromQueue -= value;
						 // The count falls only when the delegate list actually changed; it must
						 // reach 0 across all ten events before the listener is released.
						 if(handler_count > 0 && !ReferenceEquals(before, __PrimitiveCanceledFromQueue)) {
							 handler_count --;
							 if(handler_count == 0) {
								 // It is important not to be locked when calling a exported function to prevent dead locks!
								 unsubscribe_handle = listener_handle;
								 listener_handle = 0;
							 }
						 }
						}
						if(unsubscribe_handle.HasValue && unsubscribe_handle.Value != 0) {
							IntPtr excptPtr = CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)unsubscribe_handle);
							if (excptPtr != IntPtr.Zero) {
								throw DTS_ObjectMapper.createException(excptPtr);
							}
						}
					}
				}
			
				internal event OnPrimitiveError __PrimitiveError;
				/// <summary>
				/// Unlike the two-argument events, this one also forwards an MCDError into
				/// PrimitiveErrorArgs.
				/// </summary>
				internal bool _onPrimitiveError(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDError error) {
					lock (this){
						if (__PrimitiveError != null){
							__PrimitiveError(this, new PrimitiveErrorArgs(primitive, link, error));
							return true;
						}
					}
					return false;
				}
				public event OnPrimitiveError PrimitiveError {
					add {
						lock (this) {
							 __PrimitiveError += value;
							 // The native listener is created when the shared count is 0, no
							 // matter which event received the first handler.
							 if(handler_count == 0) {
								 IntPtr excptPtr = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
								 if (excptPtr != IntPtr.Zero) {
									 throw DTS_ObjectMapper.createException(excptPtr);
								 }
							 }
							 handler_count++;
						 }
					}
					remove {
						uint? unsubscribe_handle = new uint?();
						lock (this) {
						 OnPrimitiveError before = __PrimitiveError;
						 __PrimitiveError -= value;
						 // The handler_count > 0 test keeps the unsigned counter from wrapping
						 // below zero to 4294967295.
						 if(handler_count > 0 && !ReferenceEquals(before, __PrimitiveError)) {
							 handler_count --;
							 if(handler_count == 0) {
								 // It is important not to be locked when calling a exported function to prevent dead locks!
								 unsubscribe_handle = listener_handle;
								 listener_handle = 0;
							 }
						 }
						}
						if(unsubscribe_handle.HasValue && unsubscribe_handle.Value != 0) {
							IntPtr excptPtr = CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)unsubscribe_handle);
							if (excptPtr != IntPtr.Zero) {
								throw DTS_ObjectMapper.createException(excptPtr);
							}
						}
					}
				}
			
				internal event OnPrimitiveHasIntermediateResult __PrimitiveHasIntermediateResult;
				/// <summary>
				/// Forwards the result state passed in, alongside primitive and link, to the
				/// handlers.
				/// </summary>
				internal bool _onPrimitiveHasIntermediateResult(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate) {
					lock (this){
						if (__PrimitiveHasIntermediateResult != null){
							__PrimitiveHasIntermediateResult(this, new PrimitiveHasIntermediateResultArgs(primitive, link, resultstate));
							return true;
						}
					}
					return false;
				}
				public event OnPrimitiveHasIntermediateResult PrimitiveHasIntermediateResult {
					add {
						lock (this) {
							 __PrimitiveHasIntermediateResult += value;
							 if(handler_count == 0) {
								 // The out argument overwrites listener_handle only when the
								 // shared count is 0, so an existing listener is kept.
								 IntPtr excptPtr = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
								 if (excptPtr != IntPtr.Zero) {
									 throw DTS_ObjectMapper.createException(excptPtr);
								 }
							 }
							 handler_count++;
						 }
					}
					remove {
						uint? unsubscribe_handle = new uint?();
						lock (this) {
						 OnPrimitiveHasIntermediateResult before = __PrimitiveHasIntermediateResult;
						 __PrimitiveHasIntermediateResult -= value;
						 if(handler_count > 0 && !ReferenceEquals(before, __PrimitiveHasIntermediateResult)) {
							 handler_count --;
							 // Reaching 0 moves the handle into unsubscribe_handle and clears the
							 // field while still under the lock, so a concurrent add sees no
							 // listener and creates a new one.
							 if(handler_count == 0) {
								 // It is important not to be locked when calling a exported function to prevent dead locks!
								 unsubscribe_handle = listener_handle;
								 listener_handle = 0;
							 }
						 }
						}
						if(unsubscribe_handle.HasValue && unsubscribe_handle.Value != 0) {
							IntPtr excptPtr = CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)unsubscribe_handle);
							if (excptPtr != IntPtr.Zero) {
								throw DTS_ObjectMapper.createException(excptPtr);
							}
						}
					}
				}
			
				internal event OnPrimitiveHasResult __PrimitiveHasResult;
				/// <summary>
				/// Same three-argument shape as the intermediate-result event; the result state is
				/// forwarded unchanged in PrimitiveHasResultArgs.
				/// </summary>
				internal bool _onPrimitiveHasResult(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate) {
					lock (this){
						if (__PrimitiveHasResult != null){
							__PrimitiveHasResult(this, new PrimitiveHasResultArgs(primitive, link, resultstate));
							return true;
						}
					}
					return false;
				}
				public event OnPrimitiveHasResult PrimitiveHasResult {
					add {
						lock (this) {
							 __PrimitiveHasResult += value;
							 if(handler_count == 0) {
								 // One native listener serves every event kind, so the first
								 // subscription to any of them creates it here.
								 IntPtr excptPtr = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
								 if (excptPtr != IntPtr.Zero) {
									 throw DTS_ObjectMapper.createException(excptPtr);
								 }
							 }
							 handler_count++;
						 }
					}
					remove {
						uint? unsubscribe_handle = new uint?();
						lock (this) {
						 OnPrimitiveHasResult before = __PrimitiveHasResult;
						 __PrimitiveHasResult -= value;
						 if(handler_count > 0 && !ReferenceEquals(before, __PrimitiveHasResult)) {
							 handler_count --;
							 if(handler_count == 0) {
								 // It is important not to be locked when calling a exported function to prevent dead locks!
								 unsubscribe_handle = listener_handle;
								 listener_handle = 0;
							 }
						 }
						}
						// The native release runs after the lock is left, using the handle
						// captured while the lock was held.
						if(unsubscribe_handle.HasValue && unsubscribe_handle.Value != 0) {
							IntPtr excptPtr = CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)unsubscribe_handle);
							if (excptPtr != IntPtr.Zero) {
								throw DTS_ObjectMapper.createException(excptPtr);
							}
						}
					}
				}
			
				internal event OnPrimitiveJobInfo __PrimitiveJobInfo;
				/// <summary>
				/// The info string is forwarded as given; null is passed on unchanged to
				/// PrimitiveJobInfoArgs.
				/// </summary>
				internal bool _onPrimitiveJobInfo(MCDDiagComPrimitive primitive, MCDLogicalLink link, string info) {
					lock (this){
						if (__PrimitiveJobInfo != null){
							__PrimitiveJobInfo(this, new PrimitiveJobInfoArgs(primitive, link, info));
							return true;
						}
					}
					return false;
				}
				public event OnPrimitiveJobInfo PrimitiveJobInfo {
					add {
						lock (this) {
							 __PrimitiveJobInfo += value;
							 if(handler_count == 0) {
								 // The shared count decides whether a native listener is created,
								 // exactly as in the other events.
								 IntPtr excptPtr = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
								 if (excptPtr != IntPtr.Zero) {
									 throw DTS_ObjectMapper.createException(excptPtr);
								 }
							 }
							 handler_count++;
						 }
					}
					remove {
						uint? unsubscribe_handle = new uint?();
						lock (this) {
						 OnPrimitiveJobInfo before = __PrimitiveJobInfo;
						 __PrimitiveJobInfo -= value;
						 if(handler_count > 0 && !ReferenceEquals(before, __PrimitiveJobInfo)) {
							 handler_count --;
							 if(handler_count == 0) {
								 // It is important not to be locked when calling a exported function to prevent dead locks!
								 unsubscribe_handle = listener_handle;
								 listener_handle = 0;
							 }
						 }
						}
						// Only the remove that drops the shared count to 0 reaches this native
						// release.
						if(unsubscribe_handle.HasValue && unsubscribe_handle.Value != 0) {
							IntPtr excptPtr = CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)unsubscribe_handle);
							if (excptPtr != IntPtr.Zero) {
								throw DTS_ObjectMapper.createException(excptPtr);
							}
						}
					}
				}
			
				internal event OnPrimitiveProgressInfo __PrimitiveProgressInfo;
				/// <summary>
				/// The progress value is a byte, passed to the args as received; its range is
				/// whatever the caller supplies, 0 to 255.
				/// </summary>
				internal bool _onPrimitiveProgressInfo(MCDDiagComPrimitive primitive, MCDLogicalLink link, byte progress) {
					lock (this){
						if (__PrimitiveProgressInfo != null){
							__PrimitiveProgressInfo(this, new PrimitiveProgressInfoArgs(primitive, link, progress));
							return true;
						}
					}
					return false;
				}
				public event OnPrimitiveProgressInfo PrimitiveProgressInfo {
					add {
						lock (this) {
							 __PrimitiveProgressInfo += value;
							 // The native listener is only requested on the shared count's first
							 // subscription.
							 if(handler_count == 0) {
								 IntPtr excptPtr = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
								 if (excptPtr != IntPtr.Zero) {
									 throw DTS_ObjectMapper.createException(excptPtr);
								 }
							 }
							 handler_count++;
						 }
					}
					remove {
						uint? unsubscribe_handle = new uint?();
						lock (this) {
						 OnPrimitiveProgressInfo before = __PrimitiveProgressInfo;
						 __PrimitiveProgressInfo -= value;
						 if(handler_count > 0 && !ReferenceEquals(before, __PrimitiveProgressInfo)) {
							 handler_count --;
							 if(handler_count == 0) {
								 // It is important not to be locked when calling a exported function to prevent dead locks!
								 unsubscribe_handle = listener_handle;
								 listener_handle = 0;
							 }
						 }
						}
						// Released outside the lock, with the handle taken under the lock, just as
						// in the other events.
						if(unsubscribe_handle.HasValue && unsubscribe_handle.Value != 0) {
							IntPtr excptPtr = CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)unsubscribe_handle);
							if (excptPtr != IntPtr.Zero) {
								throw DTS_ObjectMapper.createException(excptPtr);
							}
						}
					}
				}
			
				internal event OnPrimitiveRepetitionStopped __PrimitiveRepetitionStopped;
				/// <summary>
				/// Two-argument event; it returns true only when at least one handler is attached
				/// to this event.
				/// </summary>
				internal bool _onPrimitiveRepetitionStopped(MCDDiagComPrimitive primitive, MCDLogicalLink link) {
					lock (this){
						if (__PrimitiveRepetitionStopped != null){
							__PrimitiveRepetitionStopped(this, new PrimitiveRepetitionStoppedArgs(primitive, link));
							return true;
						}
					}
					return false;
				}
				public event OnPrimitiveRepetitionStopped PrimitiveRepetitionStopped {
					add {
						lock (this) {
							 __PrimitiveRepetitionStopped += value;
							 if(handler_count == 0) {
								 IntPtr excptPtr = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
								 if (excptPtr != IntPtr.Zero) {
									 throw DTS_ObjectMapper.createException(excptPtr);
								 }
							 }
							 handler_count++;
						 }
					}
					remove {
						uint? unsubscribe_handle = new uint?();
						lock (this) {
						 OnPrimitiveRepetitionStopped before = __PrimitiveRepetitionStopped;
						 __PrimitiveRepetitionStopped -= value;
						 // Because the count is shared, removing this event's last handler while
						 // another event still has one leaves the native listener in place.
						 if(handler_count > 0 && !ReferenceEquals(before, __PrimitiveRepetitionStopped)) {
							 handler_count --;
							 if(handler_count == 0) {
								 // It is important not to be locked when calling a exported function to prevent dead locks!
								 unsubscribe_handle = listener_handle;
								 listener_handle = 0;
							 }
						 }
						}
						if(unsubscribe_handle.HasValue && unsubscribe_handle.Value != 0) {
							IntPtr excptPtr = CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)unsubscribe_handle);
							if (excptPtr != IntPtr.Zero) {
								throw DTS_ObjectMapper.createException(excptPtr);
							}
						}
					}
				}
			
				internal event OnPrimitiveTerminated __PrimitiveTerminated;
				/// <summary>
				/// Forwards the result state to the handlers in PrimitiveTerminatedArgs.
				/// </summary>
				internal bool _onPrimitiveTerminated(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate) {
					lock (this){
						if (__PrimitiveTerminated != null){
							__PrimitiveTerminated(this, new PrimitiveTerminatedArgs(primitive, link, resultstate));
							return true;
						}
					}
					return false;
				}
				public event OnPrimitiveTerminated PrimitiveTerminated {
					add {
						lock (this) {
							 __PrimitiveTerminated += value;
							 // The native listener is requested only when no subscription exists
							 // on any of the ten events.
							 if(handler_count == 0) {
								 IntPtr excptPtr = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
								 if (excptPtr != IntPtr.Zero) {
									 throw DTS_ObjectMapper.createException(excptPtr);
								 }
							 }
							 handler_count++;
						 }
					}
					remove {
						uint? unsubscribe_handle = new uint?();
						lock (this) {
						 OnPrimitiveTerminated before = __PrimitiveTerminated;
						 __PrimitiveTerminated -= value;
						 if(handler_count > 0 && !ReferenceEquals(before, __PrimitiveTerminated)) {
							 handler_count --;
							 if(handler_count == 0) {
								 // It is important not to be locked when calling a exported function to prevent dead locks!
								 unsubscribe_handle = listener_handle;
								 listener_handle = 0;
							 }
						 }
						}
						// When this remove was the last subscription overall, the captured handle
						// is released here and a native failure is thrown to the caller.
						if(unsubscribe_handle.HasValue && unsubscribe_handle.Value != 0) {
							IntPtr excptPtr = CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)unsubscribe_handle);
							if (excptPtr != IntPtr.Zero) {
								throw DTS_ObjectMapper.createException(excptPtr);
							}
						}
					}
				}
			
	}
}

/*
 * Wraps one native diagnostic-primitive object, identified by an IntPtr handle, behind the managed
 * interface DtsGotoOnline. Every operation and property passes Handle to a matching CSWrap
 * function and treats a non-zero returned pointer as an error, which
 * DTS_ObjectMapper.createException turns into a thrown exception. Object results come back as a
 * handle-and-type pair that DTS_ObjectMapper.createObject turns into a managed wrapper. Ten events
 * share a single native listener: the first handler added to any of them registers it, and
 * removing the last handler from all of them, or disposing, releases it. The constructor registers
 * the instance with DTS_ObjectMapper, and Dispose unregisters it.
 */
namespace Calrito.Dts
{
	using System;
	
	internal class DtsGotoOnlineImpl : MappedObject, DtsGotoOnline
	{
		/// <summary>
		/// Number of delegates currently attached across all ten events taken together, not per
		/// event. It moves from 0 to 1 when the native listener is registered and from 1 to 0 when
		/// it is released.
		/// </summary>
		private UInt32 handler_count;
		/// <summary>
		/// Id of the native event listener that CSNIDTS_setEventListener returns. Zero means no
		/// listener is held, and both Dispose and the remove accessors test for that value.
		/// </summary>
		private UInt32 listener_handle;
		
		/// <summary>
		/// Native handle for this object. IntPtr.Zero marks an instance that is disposed or was
		/// never given a handle.
		/// </summary>
		protected IntPtr m_dtsHandle = IntPtr.Zero;
		/// <summary>
		/// Registers this instance with DTS_ObjectMapper under its handle, and Dispose removes that
		/// entry. The handle must be set before registering, because it is the key used.
		/// </summary>
		public DtsGotoOnlineImpl( IntPtr handle )
		{
			Handle = handle;
			DTS_ObjectMapper.registerObject( Handle, this );
		}

		/// <summary>
		/// Runs the shared cleanup with disposing set to true. It then suppresses the finalizer, so
		/// the cleanup does not run a second time from the finalizer.
		/// </summary>
		public void Dispose()
		{
			Dispose(true); GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Cleanup shared by Dispose and the finalizer. It does nothing once Handle is zero, so
		/// calling it again is harmless. It releases any native listener that is still held,
		/// unregisters the handle from the mapper and clears it. The disposing flag is not read, so
		/// both paths do the same work.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if ( Handle != IntPtr.Zero )
			{
				if (listener_handle != 0)
				{
					// An error from this release is not thrown, unlike in the event accessors. The
					// returned error object is released instead, so this path, which also runs
					// from the finalizer, ends without an exception.
					IntPtr res = CSWrap.CSNIDTS_releaseEventListener(Handle, listener_handle);
					if ( res != IntPtr.Zero )
					{
						CSWrap.CSNIDTS_releaseObject( res );
					}
					// Clearing the id first means a later pass through this code does not try to
					// release the same listener twice.
					listener_handle = 0;
				}
				// The handle is still valid at this point, so it can serve as the key for the
				// mapper entry that the constructor added. Zeroing it afterwards makes later calls
				// pass IntPtr.Zero to the native side.
				DTS_ObjectMapper.unregisterObject( Handle );
				Handle = IntPtr.Zero;
			}
		}
		/// <summary>
		/// Runs only when Dispose was never called, because Dispose suppresses finalization.
		/// </summary>
		~DtsGotoOnlineImpl()
		{
			Dispose(false);
		}

		/// <summary>
		/// The setter is public, so code outside this class can replace the handle. The mapper
		/// entry stays under the old handle until Dispose runs.
		/// </summary>
		public IntPtr Handle { get { return m_dtsHandle; } set { m_dtsHandle = value; } }

		/// <summary>
		/// Shows the pattern that every void operation below follows: one native call on Handle,
		/// and an exception built from the returned error pointer when it is not zero.
		/// </summary>
		public void Cancel()
		{
			GC.KeepAlive(this);
			IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_cancel(Handle);
			if ( err != IntPtr.Zero )
			{
				throw DTS_ObjectMapper.createException( err );
			}
		}
		/// <summary>
		/// Runs the primitive synchronously and wraps the returned handle-and-type pair through
		/// DTS_ObjectMapper.createObject. Because of the `as` cast, the result is null when the
		/// wrapper created is not a DtsResult.
		/// </summary>
		public MCDResult ExecuteSync()
		{
			GC.KeepAlive(this);
			ObjectInfo_Struct tag_m_ret;

			tag_m_ret = new ObjectInfo_Struct();
			IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSync(Handle, out tag_m_ret);
			if ( err != IntPtr.Zero )
			{
				throw DTS_ObjectMapper.createException( err );
			}
			return DTS_ObjectMapper.createObject( tag_m_ret.m_handle, tag_m_ret.m_type ) as DtsResult;
		}
		/// <summary>
		/// Each object-valued property repeats the ExecuteSync pattern with its own getter and cast
		/// target. Each read makes a new native call instead of returning a cached value.
		/// </summary>
		public MCDDbDiagComPrimitive DbObject { get { GC.KeepAlive(this); ObjectInfo_Struct tag_m_ret; tag_m_ret = new ObjectInfo_Struct(); IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_getDbObject(Handle, out tag_m_ret); if ( err != IntPtr.Zero ) { throw DTS_ObjectMapper.createException( err ); } return DTS_ObjectMapper.createObject( tag_m_ret.m_handle, tag_m_ret.m_type ) as DtsDbDiagComPrimitive; } }
		public MCDErrors Errors { get { GC.KeepAlive(this); ObjectInfo_Struct tag_m_ret; tag_m_ret = new ObjectInfo_Struct(); IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_getErrors(Handle, out tag_m_ret); if ( err != IntPtr.Zero ) { throw DTS_ObjectMapper.createException( err ); } return DTS_ObjectMapper.createObject( tag_m_ret.m_handle, tag_m_ret.m_type ) as DtsErrors; } }
		public MCDRequest Request { get { GC.KeepAlive(this); ObjectInfo_Struct tag_m_ret; tag_m_ret = new ObjectInfo_Struct(); IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_getRequest(Handle, out tag_m_ret); if ( err != IntPtr.Zero ) { throw DTS_ObjectMapper.createException( err ); } return DTS_ObjectMapper.createObject( tag_m_ret.m_handle, tag_m_ret.m_type ) as DtsRequest; } }
		/// <summary>
		/// Passes parameterName through unchanged, and a failure surfaces as the mapped exception.
		/// ResetToDefaultValues below does the same for all parameters in one call, without a name.
		/// </summary>
		public void ResetToDefaultValue(string parameterName)
		{
			GC.KeepAlive(this);
			IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_resetToDefaultValue(Handle, parameterName);
			if ( err != IntPtr.Zero )
			{
				throw DTS_ObjectMapper.createException( err );
			}
		}
		public void ResetToDefaultValues()
		{
			GC.KeepAlive(this);
			IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_resetToDefaultValues(Handle);
			if ( err != IntPtr.Zero )
			{
				throw DTS_ObjectMapper.createException( err );
			}
		}
		/// <summary>
		/// Same flow as ExecuteSync. The only differences are the native entry point and that the
		/// wrapper is cast to DtsResultState, giving null on a type mismatch.
		/// </summary>
		public MCDResultState ExecuteSyncWithResultState()
		{
			GC.KeepAlive(this);
			ObjectInfo_Struct tag_m_ret;

			tag_m_ret = new ObjectInfo_Struct();
			IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSyncWithResultState(Handle, out tag_m_ret);
			if ( err != IntPtr.Zero )
			{
				throw DTS_ObjectMapper.createException( err );
			}
			return DTS_ObjectMapper.createObject( tag_m_ret.m_handle, tag_m_ret.m_type ) as DtsResultState;
		}
		/// <summary>
		/// Same flow again, cast to DtsResults.
		/// </summary>
		public MCDResults ExecuteSyncWithResults()
		{
			GC.KeepAlive(this);
			ObjectInfo_Struct tag_m_ret;

			tag_m_ret = new ObjectInfo_Struct();
			IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSyncWithResults(Handle, out tag_m_ret);
			if ( err != IntPtr.Zero )
			{
				throw DTS_ObjectMapper.createException( err );
			}
			return DTS_ObjectMapper.createObject( tag_m_ret.m_handle, tag_m_ret.m_type ) as DtsResults;
		}
		/// <summary>
		/// Wraps the parent through the mapper and casts it to the general DtsObject type, so any
		/// wrapper derived from it is returned as it is.
		/// </summary>
		public MCDObject Parent { get { GC.KeepAlive(this); ObjectInfo_Struct tag_m_ret; tag_m_ret = new ObjectInfo_Struct(); IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_getParent(Handle, out tag_m_ret); if ( err != IntPtr.Zero ) { throw DTS_ObjectMapper.createException( err ); } return DTS_ObjectMapper.createObject( tag_m_ret.m_handle, tag_m_ret.m_type ) as DtsObject; } }
		/// <summary>
		/// Value-typed properties such as this one and State read the out value directly and return
		/// it, without going through the object mapper.
		/// </summary>
		public UInt32 UniqueRuntimeID { get { GC.KeepAlive(this); UInt32 tag_m_ret; IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_getUniqueRuntimeID(Handle, out tag_m_ret); if ( err != IntPtr.Zero ) { throw DTS_ObjectMapper.createException( err ); } return tag_m_ret; } }
		public MCDDiagComPrimitiveState State { get { GC.KeepAlive(this); MCDDiagComPrimitiveState tag_m_ret; IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_getState(Handle, out tag_m_ret); if ( err != IntPtr.Zero ) { throw DTS_ObjectMapper.createException( err ); } return tag_m_ret; } }
		/// <summary>
		/// Only starts the execution and returns nothing. A native error is still thrown here, but
		/// no result object is produced.
		/// </summary>
		public void ExecuteAsync()
		{
			GC.KeepAlive(this);
			IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeAsync(Handle);
			if ( err != IntPtr.Zero )
			{
				throw DTS_ObjectMapper.createException( err );
			}
		}
		/// <summary>
		/// numReq is handed to the native call unchanged. The returned collection is wrapped and
		/// cast to DtsResults, so a mismatched wrapper yields null.
		/// </summary>
		public MCDResults FetchResults(System.Int32 numReq)
		{
			GC.KeepAlive(this);
			ObjectInfo_Struct tag_m_ret;

			tag_m_ret = new ObjectInfo_Struct();
			IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_fetchResults(Handle, numReq, out tag_m_ret);
			if ( err != IntPtr.Zero )
			{
				throw DTS_ObjectMapper.createException( err );
			}
			return DTS_ObjectMapper.createObject( tag_m_ret.m_handle, tag_m_ret.m_type ) as DtsResults;
		}
		/// <summary>
		/// Same as the ResultState returned by ExecuteSyncWithResultState, but read as a property
		/// without running the primitive.
		/// </summary>
		public MCDResultState ResultState { get { GC.KeepAlive(this); ObjectInfo_Struct tag_m_ret; tag_m_ret = new ObjectInfo_Struct(); IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_getResultState(Handle, out tag_m_ret); if ( err != IntPtr.Zero ) { throw DTS_ObjectMapper.createException( err ); } return DTS_ObjectMapper.createObject( tag_m_ret.m_handle, tag_m_ret.m_type ) as DtsResultState; } }
		/// <summary>
		/// The native string comes back in a String_Struct, which makeString converts to a managed
		/// string.
		/// </summary>
		public string InternalShortName { get { GC.KeepAlive(this); String_Struct tag_m_ret; tag_m_ret = new String_Struct(); IntPtr err = CSWrap.CSNIDTS_DtsDiagComPrimitive_getInternalShortName(Handle, out tag_m_ret); if ( err != IntPtr.Zero ) { throw DTS_ObjectMapper.createException( err ); } return tag_m_ret.makeString(); } }
		/// <summary>
		/// Unlike the members above, this property and ObjectID call the DtsObject_ entry points
		/// rather than the DtsDiagComPrimitive_ ones.
		/// </summary>
		public MCDObjectType ObjectType { get { GC.KeepAlive(this); MCDObjectType tag_m_ret; IntPtr err = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out tag_m_ret); if ( err != IntPtr.Zero ) { throw DTS_ObjectMapper.createException( err ); } return tag_m_ret; } }
		public System.UInt32 ObjectID { get { GC.KeepAlive(this); System.UInt32 tag_m_ret; IntPtr err = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out tag_m_ret); if ( err != IntPtr.Zero ) { throw DTS_ObjectMapper.createException( err ); } return tag_m_ret; } }
		
		/// <summary>
		/// Backing delegate for the public PrimitiveBufferOverflow event. The custom accessors
		/// below keep this field in step with handler_count.
		/// </summary>
		internal event OnPrimitiveBufferOverflow __PrimitiveBufferOverflow;
		/// <summary>
		/// Raises the event under lock(this) and returns true when at least one handler was
		/// attached and invoked, or false when none was. Handlers run while the lock is held, so
		/// any add or remove on another thread waits until they finish.
		/// </summary>
		internal bool _onPrimitiveBufferOverflow(MCDDiagComPrimitive primitive, MCDLogicalLink link)
		{
			lock(this)
			{
				// The copy is only used for the null test. The invocation below reads the field
				// again, which gives the same value here because add and remove also take this
				// lock.
				OnPrimitiveBufferOverflow eventHandler = __PrimitiveBufferOverflow;
				if (eventHandler != null)
				{
					__PrimitiveBufferOverflow(this, new PrimitiveBufferOverflowArgs(primitive, link));
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Custom accessors make sure the native listener exists while any handler is attached. The
		/// same add and remove logic is repeated for every event in this class.
		/// </summary>
		public event OnPrimitiveBufferOverflow PrimitiveBufferOverflow
		{
			add
			{
				lock(this)
				{
					__PrimitiveBufferOverflow += value;
					// A count of zero means no event currently holds a listener, so this first
					// handler, whatever event it belongs to, registers one. Later adds only
					// increase the count.
					if (handler_count == 0)
					{
						// The out parameter writes the new id straight into listener_handle while
						// the lock is held.
						IntPtr err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
						if ( err != IntPtr.Zero )
						{
							throw DTS_ObjectMapper.createException( err );
						}
					}
					handler_count++;
				}
			}
			remove
			{
				// Stays null unless this removal takes the count to zero. It carries the listener
				// id out of the lock.
				UInt32? oldListenerHandle = null;
				lock(this)
				{
					// Removing a delegate that was never attached leaves the field as the same
					// reference. Comparing against this snapshot detects that case, so the count
					// is not decremented.
					OnPrimitiveBufferOverflow before = __PrimitiveBufferOverflow;
					__PrimitiveBufferOverflow -= value;
					// The count is decremented only when the delegate was actually attached and
					// removed. Example: two adds followed by two removes on any events bring the
					// count back to 0 and release the listener.
					if (handler_count > 0 && !object.ReferenceEquals(before, __PrimitiveBufferOverflow))
					{
						handler_count--;
						if (handler_count == 0)
						{
							// The id is taken and the field cleared inside the lock. An add that
							// arrives right after therefore sees a count of 0 and registers a
							// fresh listener instead of reusing the one being released.
							oldListenerHandle = listener_handle;
							listener_handle = 0;
						}
					}
				}

				// The native release runs outside the lock, and its error is thrown to the caller
				// that removed the handler. The delegate is already detached and the count already
				// updated by then.
				if (oldListenerHandle != null && oldListenerHandle.Value != 0)
				{
					IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, (UInt32)oldListenerHandle);
					if ( err != IntPtr.Zero )
					{
						throw DTS_ObjectMapper.createException( err );
					}
				}
			}
		}
		
		internal event OnPrimitiveCanceledDuringExecution __PrimitiveCanceledDuringExecution;
		/// <summary>
		/// Raises the canceled-during-execution event with the primitive and link, under the same
		/// lock and true-or-false return rules as the buffer-overflow raiser.
		/// </summary>
		internal bool _onPrimitiveCanceledDuringExecution(MCDDiagComPrimitive primitive, MCDLogicalLink link)
		{
			lock(this)
			{
				OnPrimitiveCanceledDuringExecution eventHandler = __PrimitiveCanceledDuringExecution;
				if (eventHandler != null)
				{
					__PrimitiveCanceledDuringExecution(this, new PrimitiveCanceledDuringExecutionArgs(primitive, link));
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Uses the same shared counter and listener as every other event. Attaching here when
		/// another event already has handlers only increases the count.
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
						IntPtr err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
						if ( err != IntPtr.Zero )
						{
							throw DTS_ObjectMapper.createException( err );
						}
					}
					handler_count++;
				}
			}
			remove
			{
				UInt32? oldListenerHandle = null;
				lock(this)
				{
					OnPrimitiveCanceledDuringExecution before = __PrimitiveCanceledDuringExecution;
					__PrimitiveCanceledDuringExecution -= value;
					if (handler_count > 0 && !object.ReferenceEquals(before, __PrimitiveCanceledDuringExecution))
					{
						handler_count--;
						if (handler_count == 0)
						{
							oldListenerHandle = listener_handle;
							listener_handle = 0;
						}
					}
				}

				if (oldListenerHandle != null && oldListenerHandle.Value != 0)
				{
					IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, (UInt32)oldListenerHandle);
					if ( err != IntPtr.Zero )
					{
						throw DTS_ObjectMapper.createException( err );
					}
				}
			}
		}
		
		internal event OnPrimitiveCanceledFromQueue __PrimitiveCanceledFromQueue;
		/// <summary>
		/// Raiser for cancellation from the queue. It returns false when no handler is attached, so
		/// no event arguments are built in that case.
		/// </summary>
		internal bool _onPrimitiveCanceledFromQueue(MCDDiagComPrimitive primitive, MCDLogicalLink link)
		{
			lock(this)
			{
				OnPrimitiveCanceledFromQueue eventHandler = __PrimitiveCanceledFromQueue;
				if (eventHandler != null)
				{
					__PrimitiveCanceledFromQueue(this, new PrimitiveCanceledFromQueueArgs(primitive, link));
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Add and remove follow the shared-listener scheme. Example: with one PrimitiveHasResult
		/// handler attached, adding here moves the count from 1 to 2 without a native call.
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
						if ( err != IntPtr.Zero )
						{
							throw DTS_ObjectMapper.createException( err );
						}
					}
					handler_count++;
				}
			}
			remove
			{
				UInt32? oldListenerHandle = null;
				lock(this)
				{
					OnPrimitiveCanceledFromQueue before = __PrimitiveCanceledFromQueue;
					__PrimitiveCanceledFromQueue -= value;
					if (handler_count > 0 && !object.ReferenceEquals(before, __PrimitiveCanceledFromQueue))
					{
						handler_count--;
						if (handler_count == 0)
						{
							oldListenerHandle = listener_handle;
							listener_handle = 0;
						}
					}
				}

				if (oldListenerHandle != null && oldListenerHandle.Value != 0)
				{
					IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, (UInt32)oldListenerHandle);
					if ( err != IntPtr.Zero )
					{
						throw DTS_ObjectMapper.createException( err );
					}
				}
			}
		}
		
		internal event OnPrimitiveError __PrimitiveError;
		/// <summary>
		/// The error event also carries the MCDError received, and passes it on unchanged in
		/// PrimitiveErrorArgs.
		/// </summary>
		internal bool _onPrimitiveError(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDError error)
		{
			lock(this)
			{
				OnPrimitiveError eventHandler = __PrimitiveError;
				if (eventHandler != null)
				{
					__PrimitiveError(this, new PrimitiveErrorArgs(primitive, link, error));
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Same accessors. A failing setEventListener call in add throws the mapped exception to
		/// the subscriber.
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
						if ( err != IntPtr.Zero )
						{
							throw DTS_ObjectMapper.createException( err );
						}
					}
					handler_count++;
				}
			}
			remove
			{
				UInt32? oldListenerHandle = null;
				lock(this)
				{
					OnPrimitiveError before = __PrimitiveError;
					__PrimitiveError -= value;
					if (handler_count > 0 && !object.ReferenceEquals(before, __PrimitiveError))
					{
						handler_count--;
						if (handler_count == 0)
						{
							oldListenerHandle = listener_handle;
							listener_handle = 0;
						}
					}
				}

				if (oldListenerHandle != null && oldListenerHandle.Value != 0)
				{
					IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, (UInt32)oldListenerHandle);
					if ( err != IntPtr.Zero )
					{
						throw DTS_ObjectMapper.createException( err );
					}
				}
			}
		}
		
		internal event OnPrimitiveHasIntermediateResult __PrimitiveHasIntermediateResult;
		/// <summary>
		/// Passes the intermediate result state to handlers together with the primitive and link.
		/// </summary>
		internal bool _onPrimitiveHasIntermediateResult(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate)
		{
			lock(this)
			{
				OnPrimitiveHasIntermediateResult eventHandler = __PrimitiveHasIntermediateResult;
				if (eventHandler != null)
				{
					__PrimitiveHasIntermediateResult(this, new PrimitiveHasIntermediateResultArgs(primitive, link, resultstate));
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
					if (handler_count == 0)
					{
						IntPtr err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
						if ( err != IntPtr.Zero )
						{
							throw DTS_ObjectMapper.createException( err );
						}
					}
					handler_count++;
				}
			}
			remove
			{
				UInt32? oldListenerHandle = null;
				lock(this)
				{
					OnPrimitiveHasIntermediateResult before = __PrimitiveHasIntermediateResult;
					__PrimitiveHasIntermediateResult -= value;
					if (handler_count > 0 && !object.ReferenceEquals(before, __PrimitiveHasIntermediateResult))
					{
						handler_count--;
						if (handler_count == 0)
						{
							oldListenerHandle = listener_handle;
							listener_handle = 0;
						}
					}
				}

				if (oldListenerHandle != null && oldListenerHandle.Value != 0)
				{
					IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, (UInt32)oldListenerHandle);
					if ( err != IntPtr.Zero )
					{
						throw DTS_ObjectMapper.createException( err );
					}
				}
			}
		}
		
		internal event OnPrimitiveHasResult __PrimitiveHasResult;
		/// <summary>
		/// Passes the final result state in PrimitiveHasResultArgs. Like every raiser here, it
		/// returns true only when a handler actually ran.
		/// </summary>
		internal bool _onPrimitiveHasResult(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate)
		{
			lock(this)
			{
				OnPrimitiveHasResult eventHandler = __PrimitiveHasResult;
				if (eventHandler != null)
				{
					__PrimitiveHasResult(this, new PrimitiveHasResultArgs(primitive, link, resultstate));
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Same accessors. Removing the last handler here releases the listener even when it was
		/// registered by an add on a different event.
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
						if ( err != IntPtr.Zero )
						{
							throw DTS_ObjectMapper.createException( err );
						}
					}
					handler_count++;
				}
			}
			remove
			{
				UInt32? oldListenerHandle = null;
				lock(this)
				{
					OnPrimitiveHasResult before = __PrimitiveHasResult;
					__PrimitiveHasResult -= value;
					if (handler_count > 0 && !object.ReferenceEquals(before, __PrimitiveHasResult))
					{
						handler_count--;
						if (handler_count == 0)
						{
							oldListenerHandle = listener_handle;
							listener_handle = 0;
						}
					}
				}

				if (oldListenerHandle != null && oldListenerHandle.Value != 0)
				{
					IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, (UInt32)oldListenerHandle);
					if ( err != IntPtr.Zero )
					{
						throw DTS_ObjectMapper.createException( err );
					}
				}
			}
		}
		
		internal event OnPrimitiveJobInfo __PrimitiveJobInfo;
		/// <summary>
		/// The info string is handed to handlers as it was received, with no conversion.
		/// </summary>
		internal bool _onPrimitiveJobInfo(MCDDiagComPrimitive primitive, MCDLogicalLink link, string info)
		{
			lock(this)
			{
				OnPrimitiveJobInfo eventHandler = __PrimitiveJobInfo;
				if (eventHandler != null)
				{
					__PrimitiveJobInfo(this, new PrimitiveJobInfoArgs(primitive, link, info));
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
						IntPtr err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
						if ( err != IntPtr.Zero )
						{
							throw DTS_ObjectMapper.createException( err );
						}
					}
					handler_count++;
				}
			}
			remove
			{
				UInt32? oldListenerHandle = null;
				lock(this)
				{
					OnPrimitiveJobInfo before = __PrimitiveJobInfo;
					__PrimitiveJobInfo -= value;
					if (handler_count > 0 && !object.ReferenceEquals(before, __PrimitiveJobInfo))
					{
						handler_count--;
						if (handler_count == 0)
						{
							oldListenerHandle = listener_handle;
							listener_handle = 0;
						}
					}
				}

				if (oldListenerHandle != null && oldListenerHandle.Value != 0)
				{
					IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, (UInt32)oldListenerHandle);
					if ( err != IntPtr.Zero )
					{
						throw DTS_ObjectMapper.createException( err );
					}
				}
			}
		}
		
		internal event OnPrimitiveProgressInfo __PrimitiveProgressInfo;
		/// <summary>
		/// Progress arrives as a single Byte and is passed on unchanged, so its range is 0 to 255.
		/// No clamping is applied.
		/// </summary>
		internal bool _onPrimitiveProgressInfo(MCDDiagComPrimitive primitive, MCDLogicalLink link, Byte progress)
		{
			lock(this)
			{
				OnPrimitiveProgressInfo eventHandler = __PrimitiveProgressInfo;
				if (eventHandler != null)
				{
					__PrimitiveProgressInfo(this, new PrimitiveProgressInfoArgs(primitive, link, progress));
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
					__PrimitiveProgressInfo += value;
					if (handler_count == 0)
					{
						IntPtr err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
						if ( err != IntPtr.Zero )
						{
							throw DTS_ObjectMapper.createException( err );
						}
					}
					handler_count++;
				}
			}
			remove
			{
				UInt32? oldListenerHandle = null;
				lock(this)
				{
					OnPrimitiveProgressInfo before = __PrimitiveProgressInfo;
					__PrimitiveProgressInfo -= value;
					if (handler_count > 0 && !object.ReferenceEquals(before, __PrimitiveProgressInfo))
					{
						handler_count--;
						if (handler_count == 0)
						{
							oldListenerHandle = listener_handle;
							listener_handle = 0;
						}
					}
				}

				if (oldListenerHandle != null && oldListenerHandle.Value != 0)
				{
					IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, (UInt32)oldListenerHandle);
					if ( err != IntPtr.Zero )
					{
						throw DTS_ObjectMapper.createException( err );
					}
				}
			}
		}
		
		internal event OnPrimitiveRepetitionStopped __PrimitiveRepetitionStopped;
		/// <summary>
		/// Raiser for a stopped repetition, with the primitive and link only.
		/// </summary>
		internal bool _onPrimitiveRepetitionStopped(MCDDiagComPrimitive primitive, MCDLogicalLink link)
		{
			lock(this)
			{
				OnPrimitiveRepetitionStopped eventHandler = __PrimitiveRepetitionStopped;
				if (eventHandler != null)
				{
					__PrimitiveRepetitionStopped(this, new PrimitiveRepetitionStoppedArgs(primitive, link));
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
						IntPtr err = CSWrap.CSNIDTS_setEventListener(Handle, out listener_handle);
						if ( err != IntPtr.Zero )
						{
							throw DTS_ObjectMapper.createException( err );
						}
					}
					handler_count++;
				}
			}
			remove
			{
				UInt32? oldListenerHandle = null;
				lock(this)
				{
					OnPrimitiveRepetitionStopped before = __PrimitiveRepetitionStopped;
					__PrimitiveRepetitionStopped -= value;
					if (handler_count > 0 && !object.ReferenceEquals(before, __PrimitiveRepetitionStopped))
					{
						handler_count--;
						if (handler_count == 0)
						{
							oldListenerHandle = listener_handle;
							listener_handle = 0;
						}
					}
				}

				if (oldListenerHandle != null && oldListenerHandle.Value != 0)
				{
					IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, (UInt32)oldListenerHandle);
					if ( err != IntPtr.Zero )
					{
						throw DTS_ObjectMapper.createException( err );
					}
				}
			}
		}
		
		internal event OnPrimitiveTerminated __PrimitiveTerminated;
		/// <summary>
		/// Passes the result state at termination to handlers under the same lock.
		/// </summary>
		internal bool _onPrimitiveTerminated(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate)
		{
			lock(this)
			{
				OnPrimitiveTerminated eventHandler = __PrimitiveTerminated;
				if (eventHandler != null)
				{
					__PrimitiveTerminated(this, new PrimitiveTerminatedArgs(primitive, link, resultstate));
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// The last event shares handler_count and listener_handle with the other nine. Dispose
		/// releases any listener still held even if handlers remain attached.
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
						if ( err != IntPtr.Zero )
						{
							throw DTS_ObjectMapper.createException( err );
						}
					}
					handler_count++;
				}
			}
			remove
			{
				UInt32? oldListenerHandle = null;
				lock(this)
				{
					OnPrimitiveTerminated before = __PrimitiveTerminated;
					__PrimitiveTerminated -= value;
					if (handler_count > 0 && !object.ReferenceEquals(before, __PrimitiveTerminated))
					{
						handler_count--;
						if (handler_count == 0)
						{
							oldListenerHandle = listener_handle;
							listener_handle = 0;
						}
					}
				}

				// When this removal leaves no handlers on any event, the listener id captured
				// above is released here, outside the lock.
				if (oldListenerHandle != null && oldListenerHandle.Value != 0)
				{
					IntPtr err = CSWrap.CSNIDTS_releaseEventListener(Handle, (UInt32)oldListenerHandle);
					if ( err != IntPtr.Zero )
					{
						throw DTS_ObjectMapper.createException( err );
					}
				}
			}
		}
	}

}

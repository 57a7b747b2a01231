using System;
namespace Calrito.Dts
{
/// <summary>
/// <class name="DtsProtocolParameterSetImpl">
/// This class is used to read and write protocol specific parameters.
/// <p>Supported protocol specific parameters are those defined by
/// class "ODXProtocolParameter".</p>
/// </summary>
 
internal class DtsProtocolParameterSetImpl : MappedObject, DtsProtocolParameterSet
{

                  /// <summary>
                  /// Counts subscriptions across all ten events of this object together, not per
                  /// event. One native listener serves every event, so it is registered when this
                  /// count goes from 0 to 1 and released when it falls back to 0.
                  /// </summary>
                  private  uint handler_count = 0;
                  /// <summary>
                  /// Native listener id filled in by CSNIDTS_setEventListener; 0 means no listener
                  /// is registered. The remove accessors and Dispose set it back to 0 once they
                  /// take the id for release.
                  /// </summary>
                  private  uint listener_handle=0;

        /// <summary>
        /// IntPtr.Zero before the constructor sets it and again after Dispose. Dispose tests for
        /// this value.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        public DtsProtocolParameterSetImpl(IntPtr handle)
        {
            Handle = handle;
            // Registers this wrapper under its native handle with DTS_ObjectMapper; Dispose
            // removes the entry again.
            DTS_ObjectMapper.registerObject(Handle, this);
        }
        public void Dispose()
        {
            Dispose(true);
            // Dispose has already done the finalizer's work, so the finalizer is suppressed.
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            // A zero Handle marks an object already disposed, so a second Dispose call, or the
            // finalizer after Dispose, does nothing.
            if(Handle != IntPtr.Zero)
            {
                // Releases the shared native listener even if subscribers remain, because Handle
                // is cleared below and a later remove would pass a zero handle.
                if(listener_handle!=0)
                {                    
                    // A release error is freed here rather than thrown. This path also runs from
                    // the finalizer, where an unhandled exception ends the process.
                    IntPtr dtserror= CSWrap.CSNIDTS_releaseEventListener(Handle,  listener_handle);
                    if (dtserror != IntPtr.Zero) 
                    {
                        CSWrap.CSNIDTS_releaseObject(dtserror);                        
                    }
                    listener_handle=0;
                }
    

                // Unregisters before Handle is cleared, because the entry was registered under
                // this handle value in the constructor.
                DTS_ObjectMapper.unregisterObject(Handle);   
                Handle = IntPtr.Zero;
            }
        }  
        ~DtsProtocolParameterSetImpl()
        {
            // Passes false because other managed objects may already be finalized. Dispose(bool)
            // does the same native cleanup either way.
            Dispose(false);
        }


        /// <summary>
        ///  This property returns a internal handle to the DTS interface object.
        ///  <p>The returned handle depends on the implementation and should
        ///  only be used for printing or logging purposes. Do not make any
        ///  assumptions about the contents of the handle.
        ///  </p>
        /// </summary>
        public IntPtr Handle
        {
            // Dispose sets this back to IntPtr.Zero to mark the object as released.
            get{ return m_dtsHandle;}
            set{ m_dtsHandle = value;}
        }

        /// <summary>
        /// This method returns the DtsProtocolParameterLevel value of a specific
        /// parameter.
        /// </summary>
        /// <param name="shortName">The short name of the requested parameter.</param>
        /// <returns>The visibility of the parameter.</returns>
        public DtsProtocolParameterLevel GetParameterLevel(String shortName)
        {
            GC.KeepAlive(this);

            DtsProtocolParameterLevel level;
            // A non-zero return is a native error object, and createException turns it into the
            // exception thrown. level is only read when the call returned zero. Every native call
            // in this class follows this error rule.
            IntPtr dtserror = CSWrap.CSNIDTS_DtsProtocolParameterSet_getParameterLevel(Handle, shortName, out level);
            if (dtserror != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(dtserror);
            }
            return level;
        }

        /// <summary>
        /// Read the actual parameter values from diagnostics tool.
        /// <p>This method is useful if user has registered for synchronous notification objects.
        /// You'll find further information in the specification.</p>
        /// </summary>
        /// <param name="shortName">Short name of the parameter.
        /// </param>
        public void FetchValueFromInterface(String shortName)
        {
            GC.KeepAlive(this);
            
            IntPtr dtserror = CSWrap.CSNIDTS_DtsProtocolParameterSet_fetchValueFromInterface(Handle, shortName);
            if (dtserror != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(dtserror);
            }
        }

        /// <summary>
        /// Read the actual parameter values from diagnostics tool.
        /// <p>This method is useful if user has registered for synchronous notification objects.
        /// You'll find further information in the specification.</p>
        /// </summary>
        public void FetchValuesFromInterface()
        {
            GC.KeepAlive(this);
            
            IntPtr dtserror = CSWrap.CSNIDTS_DtsProtocolParameterSet_fetchValuesFromInterface(Handle);
            if (dtserror != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(dtserror);
            }
        }

        /// <summary>
        /// [Blocking and non-blocking call]<br/>
        /// Tries to cancel the execution of this primitive.
        /// <p>The call to this method results in an end notification of the running or posted
        /// execution request:</p> 
        /// <ul> <li>The event listener method <method>MCDDiagComPrimitive.PrimitiveCanceledFromQueue</method> takes place when this primitive is still
        /// waiting for execution in the primitive queue.</li>
        /// <li>The event listener method <method>MCDDiagComPrimitive.PrimitiveCanceledDuringExecution</method> takes place on a running execution.</li>
        /// <li>Otherwise the error function is called with the state <var>MCDDiagComPrimitiveError.Primitive_NotInResultState</var>.</li>
        /// </ul>
        /// </summary>
        public void Cancel()
        {
            GC.KeepAlive(this);
            
            IntPtr dtserror = CSWrap.CSNIDTS_DtsDiagComPrimitive_cancel(Handle);
            if (dtserror != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(dtserror);
            }
        }

        /// <summary>
        /// [Blocking call]<br/>
        /// Starts the execution of this primitive, blocks until execution is finished,
        /// and returns the result object.<p>This blocking synchronous
        /// method may not be called from a callback function of this
        /// primitive because it will create a deadlock.</p>
        /// Possible exceptions:
        /// <ul>
        /// <li><exception>MCDGeneralException</exception> if primitive is not in DONE state</li><br/>
        /// <li><exception>MCDGeneralException</exception> if primitive is not the result of a fitting MCDDiagComJob</li><br/>
        /// </ul>
        /// </summary>		
        /// <returns>Object of type MCDResult.<br/>This object created by the AIF runtime and returned to the user.</returns>
        public MCDResult ExecuteSync()
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct objects;
            objects.m_type = new MCDObjectType();
            objects.m_handle = IntPtr.Zero;
            // m_handle and m_type are used only when the call returned no error. createObject
            // builds the wrapper for that handle and type.
            IntPtr dtserror = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSync(Handle,out objects);
            if (dtserror != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(dtserror);
            }
            // The "as" cast yields null instead of throwing if the created object is not a
            // DtsResult, so a caller can receive null.
            DtsResult retValue=DTS_ObjectMapper.createObject(objects.m_handle,objects.m_type) as DtsResult;
            return retValue;
        }
        /// <summary>
        /// Returns a DbObject to the corresponding DbDiagComPrimitive class.
        /// <p>The DbObject returned is null for all primitives of modified
        /// types even if they are based on a Db Primitive</p>
        /// <p>The user can check the type of the DbObject returned by
        /// <method>MCDDiagComPrimitive.getObjectType</method>
        /// , if the type is DbJob, DbRequest, or DbProtocol, the user need to cast the MCDDbDiagComPrimitive to 
        /// MCDDbJob, MCDDbRequest or MCDDbProtocol to get the right data.</p>
        /// </summary>
        /// <returns>Object of type MCDDbDiagComPrimitive.<br/>This object created by the AIF runtime and returned to the user.</returns>   
        public MCDDbDiagComPrimitive DbObject
        {
            get{    GC.KeepAlive(this);

            ObjectInfo_Struct objects;
            objects.m_type = new MCDObjectType();
            objects.m_handle = IntPtr.Zero;
            IntPtr dtserror = CSWrap.CSNIDTS_DtsDiagComPrimitive_getDbObject(Handle,out objects);
            if (dtserror != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(dtserror);
            }
            // As in ExecuteSync, a created object of another type becomes null here rather than an
            // exception.
            DtsDbDiagComPrimitive retValue=DTS_ObjectMapper.createObject(objects.m_handle,objects.m_type) as DtsDbDiagComPrimitive;
            return retValue;
            }
        }
        /// <summary>
        /// Returns a collection of all associated MCDErrors.
        /// </summary>
        public MCDErrors Errors
        {
            get{    GC.KeepAlive(this);

            ObjectInfo_Struct objects;
            objects.m_type = new MCDObjectType();
            objects.m_handle = IntPtr.Zero;
            IntPtr dtserror = CSWrap.CSNIDTS_DtsDiagComPrimitive_getErrors(Handle,out objects);
            if (dtserror != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(dtserror);
            }
            // A created object that is not DtsErrors becomes null rather than an exception.
            DtsErrors retValue=DTS_ObjectMapper.createObject(objects.m_handle,objects.m_type) as DtsErrors;
            return retValue;
            }
        }

        /// <summary>
        /// Returns a object of type <type>MCDRequest</type> containing the current request data.<br/>
        /// If the MCD-Primitive has been created from a <type>MCDDynamicJob</type> then you can use the returned MCDRequest
        /// to modify the request binary data and thus execute dynamically created jobs.<p/>
        /// The option of assigning request objects during run-time enables the user to execute dynamically created jobs.
        /// The objects contained in this interface are based on the <type>DTSComPrimitiveData</type> interface returned by execution
        /// of the <type>DTSDynamicJob</type> interface.
        /// <p>@see <type>MCDDynamicJob</type></p>
        /// </summary>
        public MCDRequest Request
        {
            get{    GC.KeepAlive(this);

            ObjectInfo_Struct objects;
            objects.m_type = new MCDObjectType();
            objects.m_handle = IntPtr.Zero;
            IntPtr dtserror = CSWrap.CSNIDTS_DtsDiagComPrimitive_getRequest(Handle,out objects);
            if (dtserror != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(dtserror);
            }
            // A created object that is not DtsRequest becomes null rather than an exception.
            DtsRequest retValue=DTS_ObjectMapper.createObject(objects.m_handle,objects.m_type) as DtsRequest;
            return retValue;
            }
        }
        /// <summary>
        /// Resets the value of the given parameter to its default value.
        /// </summary>
        /// <param name="parameterName">Name of the parameter to reset.</param>
        public void ResetToDefaultValue(String parameterName)
        {
            GC.KeepAlive(this);
            
            IntPtr dtserror = CSWrap.CSNIDTS_DtsDiagComPrimitive_resetToDefaultValue(Handle,parameterName);
            if (dtserror != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(dtserror);
            }
        }
        /// <summary>
        /// Resets all the parameter values to its default values.
        /// </summary>
        public void ResetToDefaultValues()
        {
            GC.KeepAlive(this);
            
            IntPtr dtserror = CSWrap.CSNIDTS_DtsDiagComPrimitive_resetToDefaultValues(Handle);
            if (dtserror != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(dtserror);
            } 
        }
        
         /// <summary>
        /// [Blocking call]<br/>
        /// Starts the execution of this primitive, blocks until execution is finished, and returns the result state.
        /// <p>The requested <type>MCDResult</type> object created by the AIF runtime can be accessed by calling the function <method>MCDDiagComPrimitive.FetchResults</method>
        /// with the value '1'.
        /// For an Io primitive only the return value parameter will be check according to the\n
        /// length.Detailed additional feedback (e.g. expected lower or upper boarder) will be given to the upper layer.<p>This blocking synchronous method may not be called from a callback function of this primitive
        /// because it will create a deadlock.</p></summary>		
        /// Possible exceptions:
        /// <ul> <li><exception>MCDGeneralException</exception> if primitive is not in DONE state</li>
        /// <li><exception>MCDGeneralException</exception> if primitive is not the result of a fitting MCDDiagComJob</li>
        /// </ul>
        /// <returns>Object using the interface <type>MCDResultState</type> containing the result state value.
        /// <br/>This object is created by the AIF runtime and returned to the user.<br/>
        /// If a blocking call is canceled by calling <method>MCDDiagComPrimitive.Cancel</method> a exception will be thrown.
        /// @see <enum>MCDResultState</enum></returns>
        public MCDResultState ExecuteSyncWithResultState()
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct state;
            state.m_type = new MCDObjectType();
            state.m_handle = IntPtr.Zero;
            IntPtr dtserror = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSyncWithResultState(Handle,out state);
            if (dtserror != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(dtserror);
            }
            // A created object that is not DtsResultState becomes null rather than an exception.
            DtsResultState retValue=DTS_ObjectMapper.createObject(state.m_handle,state.m_type) as DtsResultState;
            return retValue;
        } 
 
        
        /// <summary>
        /// [Blocking call]<br/>
        /// Starts the execution of this primitive, blocks until execution is finished, and returns the result state.<p>The requested <type>MCDResults</type> object created by the AIF runtime can be accessed
        /// by calling the function <method>MCDDiagComPrimitive.FetchResults</method> with the value '0'.</p>
        /// <p>This blocking synchronous method may not be called from a callback function of this primitive
        /// because it will create a deadlock.</p>
        /// Possible exceptions:
        /// <ul>
        /// <li><exception>MCDGeneralException</exception> if primitive is not in DONE state</li><br/>
        /// <li><exception>MCDGeneralException</exception> if primitive is not the result of a fitting MCDDiagComJob</li><br/>
        /// </ul>
        /// </summary>		
        /// <returns>result state : Object using the interface <type>MCDResults</type> containing the result state value.<br/>This object is created by the AIF runtime and returned to the user.<br/> If a blocking call is canceled by calling <method>MCDDiagComPrimitive.Cancel</method> a exception will be thrown.</returns>

        public MCDResults ExecuteSyncWithResults()
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct results;
            results.m_type = new MCDObjectType();
            results.m_handle = IntPtr.Zero;
            IntPtr dtserror = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeSyncWithResults(Handle,out results);
            if (dtserror != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(dtserror);
            }
            // A created object that is not DtsResults becomes null rather than an exception.
            DtsResults retValue=DTS_ObjectMapper.createObject(results.m_handle,results.m_type) as DtsResults;
            return retValue;
        }               
        
        /// <summary>
        /// Returns the parent of this DiagComPrimitive.
        /// </summary>
        public MCDObject Parent
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct objects;
                objects.m_type = new MCDObjectType();
                objects.m_handle = IntPtr.Zero;
                IntPtr dtserror = CSWrap.CSNIDTS_DtsDiagComPrimitive_getParent(Handle,out objects);
                if (dtserror != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(dtserror);
                }
                DtsObject retValue=DTS_ObjectMapper.createObject(objects.m_handle,objects.m_type) as DtsObject;
                return retValue;            
            }
        }
        
        /// <summary>
        /// The primitive has an ID value of 0 upon construction, IDs are assigned
        /// at the first call of <method>executeAsync</method>. Primitives that
        /// have been canceled before execution has started will not be cleared up
        /// immediately but when execution has been started.
        /// </summary>
        /// <returns>value : This value is the unique runtime id of the primitive.</returns>
        public uint UniqueRuntimeID
        {
            get
            {
                GC.KeepAlive(this);
                uint value;
                IntPtr dtserror = CSWrap.CSNIDTS_DtsDiagComPrimitive_getUniqueRuntimeID(Handle,out value);
                if (dtserror != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(dtserror);
                }
                return value;
            }
        }

        /// <summary>
        /// <property>state Property</property><br/>
        /// <var>MCDDiagComPrimitiveState.PrimitiveState_Constructed</var>
        /// <p>The constructor phase was successful, the execution request can now be sent.</p><br
        /// /><var>MCDDiagComPrimitiveState.PrimitiveState_Queued</var>
        /// <p>The primitive has been posted with <method>executeAsync</method>. It is now waiting in the
        /// primitive queue.</p><br/><var>MCDDiagComPrimitiveState.PrimitiveState_Executed</var>
        /// <p>The request has been sent to the target interface. </p><br/>
        /// <var>MCDDiagComPrimitiveState.PrimitiveState_UnconditionalDone</var>
        /// <p>The request has been executed successfully. You'll find further information in the
        /// specification.</p>
        /// <br/><var>MCDDiagComPrimitiveState.PrimitiveState_ConditionalDone</var>
        /// <p>The request has been executed successfully. You'll find further information in the
        /// specification.</p>
        /// <br/><var>MCDDiagComPrimitiveState.PrimitiveState_Error</var>
        /// <p>An error has occured and the job has been terminated. You'll find further
        /// information in the specification.</p>
        /// </summary>	    
        /// <returns>value : Current execution state of this primitive</returns>
        public MCDDiagComPrimitiveState State
        {
            get
            {
                GC.KeepAlive(this);
                MCDDiagComPrimitiveState value;
                IntPtr dtserror = CSWrap.CSNIDTS_DtsDiagComPrimitive_getState(Handle,out value);
                if (dtserror != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(dtserror);
                }
                return value;
            }
        }
        /// <summary>
        /// [Non-blocking call]<br/>
        /// Starts the execution of this primitive. This means the execution of
        /// the Dts Primitive
        /// <br/>This method starts the execution of this primitive in an asynchronous way. If no costum event
        /// listener is registered with this method directly, all messages will be sent to the event listener of the
        /// D-MCDLogicalLink object which was used to create the Dts Primitive.
        /// <p>You'll find the complete mechanism in the specification.</p><br/>
        /// Possible exceptions:
        /// <ul>
        /// <li><exception>MCDGeneralException</exception> if the AIF runtime runs out of memory</li>
        /// </ul>
        /// <br/><br/>
        /// <property>Status update by using callback messages</property><br/>
        /// While the execution the user will get several messages about the current execution status. The user can
        /// register own take place when a job has been finished or has aborted with errors. For further information
        /// about the callback messages read the AIF specification which is on the AIF web site.
        /// </summary>		
        public void ExecuteAsync()
        {
            GC.KeepAlive(this);
            
            IntPtr dtserror = CSWrap.CSNIDTS_DtsDiagComPrimitive_executeAsync(Handle);
            if (dtserror != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(dtserror);
            }
        }
        /// <summary>
        /// Fetches the results of this primitive.
        /// </summary>
        /// <param name="numReq">value of 1 indicates the request results : 0 indicates all results</param>
        /// <returns>the result of the requested primitive</returns>
        public MCDResults FetchResults(int numReq)
        {
            GC.KeepAlive(this);
            
            ObjectInfo_Struct result;
            result.m_type = new MCDObjectType();
            result.m_handle = IntPtr.Zero;
            // numReq is passed through unchanged. Per the summary, 1 fetches the request results
            // and 0 all results; any other value goes to the runtime as it is.
            IntPtr dtserror = CSWrap.CSNIDTS_DtsDiagComPrimitive_fetchResults(Handle, numReq, out result);
            if (dtserror != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(dtserror);
            }
            DtsResults retValue=DTS_ObjectMapper.createObject(result.m_handle,result.m_type) as DtsResults;
            return retValue;
        }

        /// <summary>
        /// <property>Result state after execution</property>
        /// <var>MCDResultState.ResultState_Ok</var>
        /// <p>Everything worked as expected.</p><br/>
        /// <var>MCDResultState.ResultState_Warning</var>
        /// <p>Limit values are trespassed.</p><br/>
        /// <var>MCDResultState.ResultState_Error</var>
        /// <p>An error has occured and the job has been terminated.</p>
        /// </summary>
        /// <returns>value : result state, for further information look to the result state</returns>
        public MCDResultState ResultState
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value;
                value.m_type = new MCDObjectType();
                value.m_handle = IntPtr.Zero;
                IntPtr dtserror = CSWrap.CSNIDTS_DtsDiagComPrimitive_getResultState(Handle,out value);
                if (dtserror != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(dtserror);
                }
                DtsResultState retValue=DTS_ObjectMapper.createObject(value.m_handle,value.m_type) as DtsResultState;
                return retValue;
            }
        }

        /// <summary>
        /// This property returns the internal short name of this primitive.
        /// </summary>
        /// <returns>The internal short name.</returns>
        public String InternalShortName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct parameterName;
                parameterName = new String_Struct();
                IntPtr dtserror = CSWrap.CSNIDTS_DtsDiagComPrimitive_getInternalShortName(Handle, out parameterName);
                if (dtserror != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(dtserror);
                }



                // The native call returns a String_Struct, and makeString converts it into the
                // managed string returned.
                return parameterName.makeString();
            }
        }
        /// <summary>
        /// <property>Type of object</property>
        /// This method determines the object type of the underlying CDF node, for further information
        /// look into ODX-C/AIF specification.
        /// <var>MCDObjectType.ObjectType_Db_Job</var>
        /// <p>This object points to a active job.</p><br/>
        /// <var>MCDObjectType.ObjectType_Db_Request</var>
        /// <p>This object points to a request.</p><br/>
        /// <var>MCDObjectType.ObjectType_Db_Protocol</var>
        /// <p>This object points to a protocol.</p><br/>
        /// <var>MCDObjectType.ObjectType_unspecified</var>
        /// <p>The ODX-C/AIF database entry does not fit into one of the other categories.</p><br/>
        /// <var>MCDObjectType.ObjectType_Job</var>
        /// <p>This object points to a job which is modified by configuration.</p><br/>
        /// <var>MCDObjectType.ObjectType_Request</var>
        /// <p>This object points to a request which is modified by configuration.</p><br/>
        /// <var>MCDObjectType.ObjectType_Protocol</var>
        /// <p>This object points to a protocol which is modified by configuration.</p><br/>
        /// </summary>
        /// <returns>Type of the object of type MCDObject</returns>
        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType value;
                IntPtr dtserror = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle,out value);
                if (dtserror != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(dtserror);
                }
                return value;
            }
        }
        
        /// <summary>
        /// <property>Object ID property</property><br/>
        /// Returns the ID of the underlying CDF node. The semantics of the
        /// object ID are explained in the AIF database specification.
        /// </summary>
        public uint ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                uint value;
                IntPtr dtserror = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle,out value);
                if (dtserror != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(dtserror);
                }
                return value;
            }
        }
internal event OnPrimitiveBufferOverflow __PrimitiveBufferOverflow;

internal bool _onPrimitiveBufferOverflow(MCDDiagComPrimitive primitive, MCDLogicalLink link)
{
	// Handlers run while this object's lock is held, so add and remove on other threads wait until
	// dispatch ends. A handler may subscribe or unsubscribe on the same thread because the lock is
	// reentrant.
	lock(this)
	{
		if(this.__PrimitiveBufferOverflow!= null)
		{ 
			this.__PrimitiveBufferOverflow(this, new PrimitiveBufferOverflowArgs(primitive, link));
			// True tells the caller that at least one handler received the event; false means none
			// was attached. The sender is this wrapper, and primitive and link are passed through
			// in the args.
			return true;
		}
	}
	return false;
} 

    /// <summary>
    /// <br>Occurs when buffer overflow in signal primitive.</br>
    /// <p>This event fires when the result of the corresponding signal job terminates with the value 'Overflow'
    /// or when the internal event queue overflows because of too many notifications.
    /// The received signal values might be incorrect. To receive the signal values never blocks the event
    /// dispatching. The AIF environment stays calling this function at each time a new result is ready for the
    /// notification event-queue, but the queue is full.
    /// </p>With this function the number of lost notification events will be counted, while the apps synchronous
    /// events are relaxed.
    /// </summary>	
	public event OnPrimitiveBufferOverflow PrimitiveBufferOverflow
	{  
      add {  lock(this) { 
	__PrimitiveBufferOverflow += value; 
	// Only the first subscription to any event registers the native listener; later adds reuse
	// listener_handle. The check is inside the lock so two first subscribers cannot both register
	// one.
	if(handler_count==0)
	{		
		IntPtr dtserror=CSWrap.CSNIDTS_setEventListener(Handle,out listener_handle);
		if (dtserror != IntPtr.Zero) 
		{
			throw DTS_ObjectMapper.createException(dtserror);
		}
	}
	// The count grows only after registration returned without error. If registration throws, the
	// count stays at 0 and the next add tries to register again.
	handler_count++;
	} }
      remove  
	{
		// Null means this call has nothing to release. A value means this call removed the last
		// subscription and owns the listener id.
		uint? native_handle=null;
		lock(this) 
		{ 
			OnPrimitiveBufferOverflow before = __PrimitiveBufferOverflow;
			__PrimitiveBufferOverflow -= value; 
			// Guards the unsigned counter. A remove with the count already at 0 would otherwise
			// wrap it to 4294967295, and later adds would then never see 0 and never register a
			// listener.
			if(handler_count>0 && !ReferenceEquals(before, __PrimitiveBufferOverflow))
			{
				handler_count--; 			
				if(handler_count==0)
				{
					// The id is copied out and listener_handle cleared while still locked. An add
					// racing with this remove then sees a count of 0 and a cleared id, and
					// registers a new listener instead of reusing the one about to be released.
					native_handle=listener_handle;
					listener_handle=0;
				}
			} 
		}
		// The native release runs after the lock is left, so threads adding, removing or
		// dispatching events do not wait on the native call. If it fails, the exception is thrown
		// after the local state was already cleared, so this id is not handed out for release a
		// second time.
		if(native_handle!=null && native_handle.Value != 0)
		{
			IntPtr dtserror=CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)native_handle);
			if (dtserror != IntPtr.Zero) 
			{
				throw DTS_ObjectMapper.createException(dtserror);
			}
		}
	}
	}
internal event OnPrimitiveCanceledDuringExecution __PrimitiveCanceledDuringExecution;

internal bool _onPrimitiveCanceledDuringExecution(MCDDiagComPrimitive primitive, MCDLogicalLink link)
{
	// Dispatch runs under the same lock as the add and remove accessors; the return says whether
	// any handler was attached.
	lock(this)
	{
		if(this.__PrimitiveCanceledDuringExecution!= null)
		{ 
			this.__PrimitiveCanceledDuringExecution(this, new PrimitiveCanceledDuringExecutionArgs(primitive, link));
			return true;
		}
	}
	return false;
} 

    /// <summary>
    /// <br>Occurs when primitive was canceled while executing.</br>
    /// </summary>	
	public event OnPrimitiveCanceledDuringExecution PrimitiveCanceledDuringExecution
	{  
      // Same counting as PrimitiveBufferOverflow: this event shares handler_count and the single
      // native listener with the other nine events.
      add {  lock(this) { 
	__PrimitiveCanceledDuringExecution += value; 
	if(handler_count==0)
	{		
		IntPtr dtserror=CSWrap.CSNIDTS_setEventListener(Handle,out listener_handle);
		if (dtserror != IntPtr.Zero) 
		{
			throw DTS_ObjectMapper.createException(dtserror);
		}
	}
	handler_count++;
	} }
      remove  
	{
		uint? native_handle=null;
		lock(this) 
		{ 
			// Removing from this event can release the listener that other events still rely on
			// only when the shared count reaches 0.
			OnPrimitiveCanceledDuringExecution before = __PrimitiveCanceledDuringExecution;
			__PrimitiveCanceledDuringExecution -= value; 
			if(handler_count>0 && !ReferenceEquals(before, __PrimitiveCanceledDuringExecution))
			{
				handler_count--; 			
				if(handler_count==0)
				{
					native_handle=listener_handle;
					listener_handle=0;
				}
			} 
		}
		if(native_handle!=null && native_handle.Value != 0)
		{
			IntPtr dtserror=CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)native_handle);
			if (dtserror != IntPtr.Zero) 
			{
				throw DTS_ObjectMapper.createException(dtserror);
			}
		}
	}
	}
internal event OnPrimitiveCanceledFromQueue __PrimitiveCanceledFromQueue;

internal bool _onPrimitiveCanceledFromQueue(MCDDiagComPrimitive primitive, MCDLogicalLink link)
{
	// Dispatch runs under the same lock as the add and remove accessors; the return says whether
	// any handler was attached.
	lock(this)
	{
		if(this.__PrimitiveCanceledFromQueue!= null)
		{ 
			this.__PrimitiveCanceledFromQueue(this, new PrimitiveCanceledFromQueueArgs(primitive, link));
			return true;
		}
	}
	return false;
} 

    /// <summary>
    /// <br>Occurs when primitive was canceled from queue.</br>
    /// </summary>	
	public event OnPrimitiveCanceledFromQueue PrimitiveCanceledFromQueue
	{  
      // Shares handler_count and the native listener with the other events, so the first add of
      // any of them registers it.
      add {  lock(this) { 
	__PrimitiveCanceledFromQueue += value; 
	if(handler_count==0)
	{		
		IntPtr dtserror=CSWrap.CSNIDTS_setEventListener(Handle,out listener_handle);
		if (dtserror != IntPtr.Zero) 
		{
			throw DTS_ObjectMapper.createException(dtserror);
		}
	}
	handler_count++;
	} }
      remove  
	{
		uint? native_handle=null;
		lock(this) 
		{ 
			OnPrimitiveCanceledFromQueue before = __PrimitiveCanceledFromQueue;
			__PrimitiveCanceledFromQueue -= value; 
			if(handler_count>0 && !ReferenceEquals(before, __PrimitiveCanceledFromQueue))
			{
				handler_count--; 			
				if(handler_count==0)
				{
					native_handle=listener_handle;
					listener_handle=0;
				}
			} 
		}
		if(native_handle!=null && native_handle.Value != 0)
		{
			IntPtr dtserror=CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)native_handle);
			if (dtserror != IntPtr.Zero) 
			{
				throw DTS_ObjectMapper.createException(dtserror);
			}
		}
	}
	}
internal event OnPrimitiveError __PrimitiveError;

internal bool _onPrimitiveError(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDError error)
{
	// Dispatch runs under the same lock as the add and remove accessors; the error object is
	// passed to handlers unchanged.
	lock(this)
	{
		if(this.__PrimitiveError!= null)
		{ 
			this.__PrimitiveError(this, new PrimitiveErrorArgs(primitive, link, error));
			return true;
		}
	}
	return false;
} 

    /// <summary>
    /// <br>Occurs when a primitive has an error.</br>
    /// </summary>	
	public event OnPrimitiveError PrimitiveError
	{  
      // Shares handler_count and the native listener with the other events, so the first add of
      // any of them registers it.
      add {  lock(this) { 
	__PrimitiveError += value; 
	if(handler_count==0)
	{		
		IntPtr dtserror=CSWrap.CSNIDTS_setEventListener(Handle,out listener_handle);
		if (dtserror != IntPtr.Zero) 
		{
			throw DTS_ObjectMapper.createException(dtserror);
		}
	}
	handler_count++;
	} }
      remove  
	{
		uint? native_handle=null;
		lock(this) 
		{ 
			OnPrimitiveError before = __PrimitiveError;
			__PrimitiveError -= value; 
			if(handler_count>0 && !ReferenceEquals(before, __PrimitiveError))
			{
				handler_count--; 			
				if(handler_count==0)
				{
					native_handle=listener_handle;
					listener_handle=0;
				}
			} 
		}
		if(native_handle!=null && native_handle.Value != 0)
		{
			IntPtr dtserror=CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)native_handle);
			if (dtserror != IntPtr.Zero) 
			{
				throw DTS_ObjectMapper.createException(dtserror);
			}
		}
	}
	}
internal event OnPrimitiveHasIntermediateResult __PrimitiveHasIntermediateResult;

internal bool _onPrimitiveHasIntermediateResult(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate)
{
	// Dispatch runs under the same lock as the add and remove accessors; the result state is
	// passed to handlers unchanged.
	lock(this)
	{
		if(this.__PrimitiveHasIntermediateResult!= null)
		{ 
			this.__PrimitiveHasIntermediateResult(this, new PrimitiveHasIntermediateResultArgs(primitive, link, resultstate));
			return true;
		}
	}
	return false;
} 

    /// <summary>
    /// <br>Occurs when a intermediate response came from the corresponding diagnostic service.</br>
    /// <p>This event takes place when a receive message has passed the receive filter but other more
    /// receive message are expected. To get the result, a calling of the method <method>MCDDiagComPrimitive.fetchResults</method> is necessary.</p>
    /// </summary>	
	public event OnPrimitiveHasIntermediateResult PrimitiveHasIntermediateResult
	{  
      // Shares handler_count and the native listener with the other events, so the first add of
      // any of them registers it.
      add {  lock(this) { 
	__PrimitiveHasIntermediateResult += value; 
	if(handler_count==0)
	{		
		IntPtr dtserror=CSWrap.CSNIDTS_setEventListener(Handle,out listener_handle);
		if (dtserror != IntPtr.Zero) 
		{
			throw DTS_ObjectMapper.createException(dtserror);
		}
	}
	handler_count++;
	} }
      remove  
	{
		uint? native_handle=null;
		lock(this) 
		{ 
			OnPrimitiveHasIntermediateResult before = __PrimitiveHasIntermediateResult;
			__PrimitiveHasIntermediateResult -= value; 
			if(handler_count>0 && !ReferenceEquals(before, __PrimitiveHasIntermediateResult))
			{
				handler_count--; 			
				if(handler_count==0)
				{
					native_handle=listener_handle;
					listener_handle=0;
				}
			} 
		}
		if(native_handle!=null && native_handle.Value != 0)
		{
			IntPtr dtserror=CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)native_handle);
			if (dtserror != IntPtr.Zero) 
			{
				throw DTS_ObjectMapper.createException(dtserror);
			}
		}
	}
	}
internal event OnPrimitiveHasResult __PrimitiveHasResult;

internal bool _onPrimitiveHasResult(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate)
{
	// Dispatch runs under the same lock as the add and remove accessors; the result state is
	// passed to handlers unchanged.
	lock(this)
	{
		if(this.__PrimitiveHasResult!= null)
		{ 
			this.__PrimitiveHasResult(this, new PrimitiveHasResultArgs(primitive, link, resultstate));
			return true;
		}
	}
	return false;
} 

    /// <summary>
    /// <br>Occurs when a result came from the corresponding diagnostic service.</br>
    /// <p>This event takes place after a receive message has passed the receive filter. To get the result
    /// a calling of the method MCDDiagComPrimitive.fetchResults is necessary.</p>
    /// </summary>	
	public event OnPrimitiveHasResult PrimitiveHasResult
	{  
      // Shares handler_count and the native listener with the other events, so the first add of
      // any of them registers it.
      add {  lock(this) { 
	__PrimitiveHasResult += value; 
	if(handler_count==0)
	{		
		IntPtr dtserror=CSWrap.CSNIDTS_setEventListener(Handle,out listener_handle);
		if (dtserror != IntPtr.Zero) 
		{
			throw DTS_ObjectMapper.createException(dtserror);
		}
	}
	handler_count++;
	} }
      remove  
	{
		uint? native_handle=null;
		lock(this) 
		{ 
			OnPrimitiveHasResult before = __PrimitiveHasResult;
			__PrimitiveHasResult -= value; 
			if(handler_count>0 && !ReferenceEquals(before, __PrimitiveHasResult))
			{
				handler_count--; 			
				if(handler_count==0)
				{
					native_handle=listener_handle;
					listener_handle=0;
				}
			} 
		}
		if(native_handle!=null && native_handle.Value != 0)
		{
			IntPtr dtserror=CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)native_handle);
			if (dtserror != IntPtr.Zero) 
			{
				throw DTS_ObjectMapper.createException(dtserror);
			}
		}
	}
	}
internal event OnPrimitiveJobInfo __PrimitiveJobInfo;

internal bool _onPrimitiveJobInfo(MCDDiagComPrimitive primitive, MCDLogicalLink link, String info)
{
	// Dispatch runs under the same lock as the add and remove accessors; the info text is passed
	// to handlers unchanged.
	lock(this)
	{
		if(this.__PrimitiveJobInfo!= null)
		{ 
			this.__PrimitiveJobInfo(this, new PrimitiveJobInfoArgs(primitive, link, info));
			return true;
		}
	}
	return false;
} 

    /// <summary>
    /// <br>Occurs when the involved ECU has returned an information text.</br>
    /// <p>The corresponding diagnostic service is an ECU Flash Job which returns an
    /// information text. It corresponds to the ASAM standards CCP_ECU_JOB, XCP_ECU_JOB and CCP_XCP_ECU_JOB.
    /// You'll find further information in the specification.</p>
    /// </summary>	
	public event OnPrimitiveJobInfo PrimitiveJobInfo
	{  
      // Shares handler_count and the native listener with the other events, so the first add of
      // any of them registers it.
      add {  lock(this) { 
	__PrimitiveJobInfo += value; 
	if(handler_count==0)
	{		
		IntPtr dtserror=CSWrap.CSNIDTS_setEventListener(Handle,out listener_handle);
		if (dtserror != IntPtr.Zero) 
		{
			throw DTS_ObjectMapper.createException(dtserror);
		}
	}
	handler_count++;
	} }
      remove  
	{
		uint? native_handle=null;
		lock(this) 
		{ 
			OnPrimitiveJobInfo before = __PrimitiveJobInfo;
			__PrimitiveJobInfo -= value; 
			if(handler_count>0 && !ReferenceEquals(before, __PrimitiveJobInfo))
			{
				handler_count--; 			
				if(handler_count==0)
				{
					native_handle=listener_handle;
					listener_handle=0;
				}
			} 
		}
		if(native_handle!=null && native_handle.Value != 0)
		{
			IntPtr dtserror=CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)native_handle);
			if (dtserror != IntPtr.Zero) 
			{
				throw DTS_ObjectMapper.createException(dtserror);
			}
		}
	}
	}
internal event OnPrimitiveProgressInfo __PrimitiveProgressInfo;

internal bool _onPrimitiveProgressInfo(MCDDiagComPrimitive primitive, MCDLogicalLink link, byte progress)
{
	// Dispatch runs under the same lock as the add and remove accessors; the progress byte is
	// passed on unchanged.
	lock(this)
	{
		if(this.__PrimitiveProgressInfo!= null)
		{ 
			this.__PrimitiveProgressInfo(this, new PrimitiveProgressInfoArgs(primitive, link, progress));
			return true;
		}
	}
	return false;
} 

    /// <summary>
    /// <br>Occurs when the corresponding diagnostic job reports its current progress.</br>
    /// </summary>	
	public event OnPrimitiveProgressInfo PrimitiveProgressInfo
	{  
      // Shares handler_count and the native listener with the other events, so the first add of
      // any of them registers it.
      add {  lock(this) { 
	__PrimitiveProgressInfo += value; 
	if(handler_count==0)
	{		
		IntPtr dtserror=CSWrap.CSNIDTS_setEventListener(Handle,out listener_handle);
		if (dtserror != IntPtr.Zero) 
		{
			throw DTS_ObjectMapper.createException(dtserror);
		}
	}
	handler_count++;
	} }
      remove  
	{
		uint? native_handle=null;
		lock(this) 
		{ 
			OnPrimitiveProgressInfo before = __PrimitiveProgressInfo;
			__PrimitiveProgressInfo -= value; 
			if(handler_count>0 && !ReferenceEquals(before, __PrimitiveProgressInfo))
			{
				handler_count--; 			
				if(handler_count==0)
				{
					native_handle=listener_handle;
					listener_handle=0;
				}
			} 
		}
		if(native_handle!=null && native_handle.Value != 0)
		{
			IntPtr dtserror=CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)native_handle);
			if (dtserror != IntPtr.Zero) 
			{
				throw DTS_ObjectMapper.createException(dtserror);
			}
		}
	}
	}
internal event OnPrimitiveRepetitionStopped __PrimitiveRepetitionStopped;

internal bool _onPrimitiveRepetitionStopped(MCDDiagComPrimitive primitive, MCDLogicalLink link)
{
	// Dispatch runs under the same lock as the add and remove accessors; the return says whether
	// any handler was attached.
	lock(this)
	{
		if(this.__PrimitiveRepetitionStopped!= null)
		{ 
			this.__PrimitiveRepetitionStopped(this, new PrimitiveRepetitionStoppedArgs(primitive, link));
			return true;
		}
	}
	return false;
} 

    /// <summary>
    /// <br>Occurs when primitive stopped execution repetition.</br>
    /// </summary>	
	public event OnPrimitiveRepetitionStopped PrimitiveRepetitionStopped
	{  
      // Shares handler_count and the native listener with the other events, so the first add of
      // any of them registers it.
      add {  lock(this) { 
	__PrimitiveRepetitionStopped += value; 
	if(handler_count==0)
	{		
		IntPtr dtserror=CSWrap.CSNIDTS_setEventListener(Handle,out listener_handle);
		if (dtserror != IntPtr.Zero) 
		{
			throw DTS_ObjectMapper.createException(dtserror);
		}
	}
	handler_count++;
	} }
      remove  
	{
		uint? native_handle=null;
		lock(this) 
		{ 
			OnPrimitiveRepetitionStopped before = __PrimitiveRepetitionStopped;
			__PrimitiveRepetitionStopped -= value; 
			if(handler_count>0 && !ReferenceEquals(before, __PrimitiveRepetitionStopped))
			{
				handler_count--; 			
				if(handler_count==0)
				{
					native_handle=listener_handle;
					listener_handle=0;
				}
			} 
		}
		if(native_handle!=null && native_handle.Value != 0)
		{
			IntPtr dtserror=CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)native_handle);
			if (dtserror != IntPtr.Zero) 
			{
				throw DTS_ObjectMapper.createException(dtserror);
			}
		}
	}
	}
internal event OnPrimitiveTerminated __PrimitiveTerminated;

internal bool _onPrimitiveTerminated(MCDDiagComPrimitive primitive, MCDLogicalLink link, MCDResultState resultstate)
{
	// Dispatch runs under the same lock as the add and remove accessors; the result state is
	// passed to handlers unchanged.
	lock(this)
	{
		if(this.__PrimitiveTerminated!= null)
		{ 
			this.__PrimitiveTerminated(this, new PrimitiveTerminatedArgs(primitive, link, resultstate));
			return true;
		}
	}
	return false;
} 

    /// <summary>
    /// <br>Occurs when a primitive has terminated.</br>
    /// </summary>	
	public event OnPrimitiveTerminated PrimitiveTerminated
	{  
      // Shares handler_count and the native listener with the other events, so the first add of
      // any of them registers it.
      add {  lock(this) { 
	__PrimitiveTerminated += value; 
	if(handler_count==0)
	{		
		IntPtr dtserror=CSWrap.CSNIDTS_setEventListener(Handle,out listener_handle);
		if (dtserror != IntPtr.Zero) 
		{
			throw DTS_ObjectMapper.createException(dtserror);
		}
	}
	handler_count++;
	} }
      remove  
	{
		uint? native_handle=null;
		lock(this) 
		{ 
			OnPrimitiveTerminated before = __PrimitiveTerminated;
			__PrimitiveTerminated -= value; 
			if(handler_count>0 && !ReferenceEquals(before, __PrimitiveTerminated))
			{
				handler_count--; 			
				if(handler_count==0)
				{
					native_handle=listener_handle;
					listener_handle=0;
				}
			} 
		}
		if(native_handle!=null && native_handle.Value != 0)
		{
			IntPtr dtserror=CSWrap.CSNIDTS_releaseEventListener(Handle, (uint)native_handle);
			if (dtserror != IntPtr.Zero) 
			{
				throw DTS_ObjectMapper.createException(dtserror);
			}
		}
	}
	}
    }
}

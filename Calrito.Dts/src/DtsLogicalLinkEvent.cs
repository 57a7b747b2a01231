/*
 * Wraps a native logical link event handle and exposes its fields as read-only properties. The
 * constructor registers the wrapper in DTS_ObjectMapper under the handle, and Dispose or the
 * finalizer unregisters it once and zeroes the handle. Every getter reads from the native event at
 * the moment it is called, with nothing cached. Enum and numeric values come back directly through
 * out parameters, strings come back in a String_Struct converted with makeString, and related
 * objects come back as a handle and type pair that DTS_ObjectMapper.createObject turns into a
 * wrapper. A nonzero error handle from any native call is converted by
 * DTS_ObjectMapper.createException and thrown.
 */
using System;

namespace Calrito.Dts
{
    internal class DtsLogicalLinkEventImpl : MappedObject, DtsLogicalLinkEvent
    {
        /// <summary>
        /// Native event handle used by every getter; it becomes IntPtr.Zero after disposal.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        #region C'tor and D'tor

        public DtsLogicalLinkEventImpl(IntPtr handle)
        {
            Handle = handle;
            // Registration uses the handle just assigned as its key, so the order of these two
            // lines matters.
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        /// <summary>
        /// Explicit cleanup; SuppressFinalize stops the finalizer from unregistering the handle
        /// again.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing flag is ignored. Resetting Handle after unregistering means only the first
        /// call does any work.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Unregisters the handle when the wrapper is collected without Dispose having been called.
        /// </summary>
        ~DtsLogicalLinkEventImpl()
        {
            Dispose(false);
        }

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

        #endregion

        #region Functions from interface DtsEvent

        /// <summary>
        /// Read through the generic DtsEvent accessor; the initial 0 is replaced by the out value
        /// on success.
        /// </summary>
        public DtsEventType EventType
        {
            get
            {
                // Keeps the wrapper reachable up to here, so the finalizer cannot unregister
                // Handle before the native call.
                GC.KeepAlive(this);
                DtsEventType retval = 0;
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsEvent_getEventType(Handle, out retval);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return retval;
            }
        }

        /// <summary>
        /// Like EventType, a plain value returned through the out parameter, with the initial 0
        /// never surviving a successful call.
        /// </summary>
        public DtsEventId EventId
        {
            get
            {
                GC.KeepAlive(this);
                DtsEventId retval = 0;
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsEvent_getEventId(Handle, out retval);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return retval;
            }
        }
	
        #endregion

        #region Functions from interface DtsLogicalLinkEvent

        /// <summary>
        /// All properties in this region use the CSNIDTS_DtsEvent native accessors on the same
        /// handle. This one wraps the event's error object; the as cast to DtsError yields null if
        /// the created wrapper is of another type.
        /// </summary>
        public MCDError Error
        {
            get
            {
                GC.KeepAlive(this);
                MCDError retval = null;
                ObjectInfo_Struct dtsRetVal = new ObjectInfo_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsEvent_getError(Handle, out dtsRetVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                retval = DTS_ObjectMapper.createObject(dtsRetVal.m_handle, dtsRetVal.m_type) as DtsError;

                return retval;
            }
        }

        /// <summary>
        /// Wraps the event's diagnostic primitive handle through createObject; the value is null if
        /// the wrapper is not a DtsDiagComPrimitive.
        /// </summary>
        public MCDDiagComPrimitive DiagComPrimitive
        {
            get
            {
                GC.KeepAlive(this);
                MCDDiagComPrimitive retval = null;
                ObjectInfo_Struct dtsRetVal = new ObjectInfo_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsEvent_getDiagComPrimitive(Handle, out dtsRetVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                retval = DTS_ObjectMapper.createObject(dtsRetVal.m_handle, dtsRetVal.m_type) as DtsDiagComPrimitive;

                return retval;
            }
        }

        /// <summary>
        /// The initial empty string is never returned. On success makeString replaces it, and on
        /// failure the exception leaves first.
        /// </summary>
        public String JobInfo
        {
            get
            {
                GC.KeepAlive(this);
                String retval = "";
                String_Struct dtsRetVal = new String_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsEvent_getJobInfo(Handle, out dtsRetVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                retval = dtsRetVal.makeString();

                return retval;
            }
        }

        /// <summary>
        /// A single byte passed back by the native call as is, with no scaling or range check here.
        /// </summary>
        public Byte Progress
        {
            get
            {
                GC.KeepAlive(this);
                Byte retval = 0;
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsEvent_getProgress(Handle, out retval);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return retval;
            }
        }

        /// <summary>
        /// Object-valued like Error: the native handle and type are wrapped, then cast to
        /// DtsResultState.
        /// </summary>
        public MCDResultState ResultState
        {
            get
            {
                GC.KeepAlive(this);
                MCDResultState retval = null;
                ObjectInfo_Struct dtsRetVal = new ObjectInfo_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsEvent_getResultState(Handle, out dtsRetVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                retval = DTS_ObjectMapper.createObject(dtsRetVal.m_handle, dtsRetVal.m_type) as DtsResultState;

                return retval;
            }
        }

        /// <summary>
        /// Enum value taken straight from the out parameter; the initial 0 is overwritten on
        /// success.
        /// </summary>
        public MCDLockState LockState
        {
            get
            {
                GC.KeepAlive(this);
                MCDLockState retval = 0;
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsEvent_getLockState(Handle, out retval);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return retval;
            }
        }

        /// <summary>
        /// Each read asks createObject for a wrapper of the link handle the native event reports,
        /// cast to DtsLogicalLink.
        /// </summary>
        public MCDLogicalLink LogicalLink
        {
            get
            {
                GC.KeepAlive(this);
                MCDLogicalLink retval = null;
                ObjectInfo_Struct dtsRetVal = new ObjectInfo_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsEvent_getLogicalLink(Handle, out dtsRetVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                retval = DTS_ObjectMapper.createObject(dtsRetVal.m_handle, dtsRetVal.m_type) as DtsLogicalLink;

                return retval;
            }
        }

        /// <summary>
        /// Enum read on every access, so it reflects whatever the native event reports at that
        /// moment.
        /// </summary>
        public MCDLogicalLinkState LogicalLinkState
        {
            get
            {
                GC.KeepAlive(this);
                MCDLogicalLinkState retval = 0;
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsEvent_getLogicalLinkState(Handle, out retval);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return retval;
            }
        }

        /// <summary>
        /// Converted from the String_Struct by makeString, like JobInfo.
        /// </summary>
        public String Clamp
        {
            get
            {
                GC.KeepAlive(this);
                String retval = "";
                String_Struct dtsRetVal = new String_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsEvent_getClamp(Handle, out dtsRetVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                retval = dtsRetVal.makeString();

                return retval;
            }
        }

        /// <summary>
        /// Enum passed back directly by the native accessor.
        /// </summary>
        public MCDClampState ClampState
        {
            get
            {
                GC.KeepAlive(this);
                MCDClampState retval = 0;
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsEvent_getClampState(Handle, out retval);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return retval;
            }
        }

        /// <summary>
        /// Handle and type from the native event, wrapped and cast to DtsMonitoringLink; the result
        /// is null if the cast fails.
        /// </summary>
        public MCDMonitoringLink MonitoringLink
        {
            get
            {
                GC.KeepAlive(this);
                MCDMonitoringLink retval = null;
                ObjectInfo_Struct dtsRetVal = new ObjectInfo_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsEvent_getMonitoringLink(Handle, out dtsRetVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                retval = DTS_ObjectMapper.createObject(dtsRetVal.m_handle, dtsRetVal.m_type) as DtsMonitoringLink;

                return retval;
            }
        }

        /// <summary>
        /// Wrapped through createObject and exposed as MCDInterface via the DtsInterface cast.
        /// </summary>
        public MCDInterface Interface
        {
            get
            {
                GC.KeepAlive(this);
                MCDInterface retval = null;
                ObjectInfo_Struct dtsRetVal = new ObjectInfo_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsEvent_getInterface(Handle, out dtsRetVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                retval = DTS_ObjectMapper.createObject(dtsRetVal.m_handle, dtsRetVal.m_type) as DtsInterface;

                return retval;
            }
        }

        /// <summary>
        /// Enum value straight from the native call, with no conversion here.
        /// </summary>
        public MCDInterfaceStatus InterfaceStatus
        {
            get
            {
                GC.KeepAlive(this);
                MCDInterfaceStatus retval = 0;
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsEvent_getInterfaceStatus(Handle, out retval);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return retval;
            }
        }

        /// <summary>
        /// Same wrap-and-cast pattern, using DtsConfigurationRecord as the cast target.
        /// </summary>
        public MCDConfigurationRecord ConfigurationRecord
        {
            get
            {
                GC.KeepAlive(this);
                MCDConfigurationRecord retval = null;
                ObjectInfo_Struct dtsRetVal = new ObjectInfo_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsEvent_getConfigurationRecord(Handle, out dtsRetVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                retval = DTS_ObjectMapper.createObject(dtsRetVal.m_handle, dtsRetVal.m_type) as DtsConfigurationRecord;

                return retval;
            }
        }

        /// <summary>
        /// The list is returned as a DtsValues wrapper behind the MCDValues interface; elements are
        /// not copied here.
        /// </summary>
        public MCDValues DynIdList
        {
            get
            {
                GC.KeepAlive(this);
                MCDValues retval = null;
                ObjectInfo_Struct dtsRetVal = new ObjectInfo_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsEvent_getDynIdList(Handle, out dtsRetVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                retval = DTS_ObjectMapper.createObject(dtsRetVal.m_handle, dtsRetVal.m_type) as DtsValues;

                return retval;
            }
        }

        #endregion

        #region Functions from interface DtsObject

        /// <summary>
        /// Object type queried from the native side on each access; the initial 0 is overwritten
        /// before it is returned.
        /// </summary>
        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType retval = 0;
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out retval);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return retval;
            }
        }

        /// <summary>
        /// Object ID fetched through the generic DtsObject accessor and returned as reported.
        /// </summary>
        public UInt32 ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 retval = 0;
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out retval);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return retval;
            }
        }
        #endregion
    }
}

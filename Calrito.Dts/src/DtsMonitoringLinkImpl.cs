/*
 * Wraps a native monitoring link: each member passes the stored handle to a CSWrap call and throws
 * the exception DTS_ObjectMapper builds whenever that call returns a non-zero error pointer. The
 * lifecycle matches the filter-values wrapper: the constructor registers the instance with
 * DTS_ObjectMapper under its handle, and Dispose or the finalizer removes that entry once and
 * zeroes the handle. Start, Stop and the file-trace methods are single native calls, and two fetch
 * methods return frames as strings or as raw bytes. Write-only properties send event thresholds
 * and monitor parameters to the native side, and related objects come back as wrappers built from
 * the handle and type the native side reports.
 */
namespace Calrito.Dts
{
    using System;

    internal class DtsMonitoringLinkImpl : MappedObject, DtsMonitoringLink
    {
        /// <summary>
        /// Native handle that every call forwards; IntPtr.Zero means the mapper entry has already
        /// been removed.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        /// <summary>
        /// Handle is set first because registerObject is given Handle, which ties this instance to
        /// the native object in DTS_ObjectMapper.
        /// </summary>
        public DtsMonitoringLinkImpl(IntPtr handle)
        {
            Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        #region IDisposable Members
        public void Dispose()
        {
            // Call virtual dispose method
            Dispose (true);
            // tell GC to not call the finalizer
            GC.SuppressFinalize (this);
        }

        // dispose pattern 
        protected virtual void Dispose (bool disposing)
        {
            // Guards against a second unregister: once Handle is zero, a repeated Dispose or the
            // finalizer does nothing. The disposing flag is not used, and no native release call
            // is made here.
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        // destructor - gets called from GC
        ~DtsMonitoringLinkImpl()
        {
            // Performs the same unregister when Dispose was never called; an explicit Dispose
            // suppresses this.
            Dispose (false);
        }
        #endregion

        #region DtsObject Members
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

        #region MCDMonitoringLink Members

        /// <summary>
        /// numReq is passed to the native call unchanged, and the result is converted from the
        /// StringArray_Struct the native side filled, so its length comes from that struct rather
        /// than from numReq.
        /// </summary>
        public System.String[] FetchMonitoringFrames(uint numReq)
        {
            GC.KeepAlive (this);
            StringArray_Struct fetched = new StringArray_Struct();
            IntPtr error = CSWrap.CSNIDTS_DtsMonitoringLink_fetchMonitoringFrames(Handle, numReq, out fetched);
            // A zero return means success; any other value is a native error object that
            // createException turns into the thrown exception.
            if (error != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(error);

            // return value
            return fetched.ToStringArray();
        }

        /// <summary>
        /// The native call reports a handle and type, createObject wraps them, and the as-cast
        /// gives null if the wrapper is not a DtsInterfaceResource.
        /// </summary>
        public MCDInterfaceResource InterfaceResource
        {
            get
            {
                GC.KeepAlive (this);
                ObjectInfo_Struct objInfo = new ObjectInfo_Struct();
                IntPtr error = CSWrap.CSNIDTS_DtsMonitoringLink_getInterfaceResource(Handle, out objInfo);
                if (error != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(error);

                // return value
                return DTS_ObjectMapper.createObject(objInfo.m_handle, objInfo.m_type) as Calrito.Dts.DtsInterfaceResource; 
            }
        }        

        /// <summary>
        /// Uses the same handle-and-type lookup as InterfaceResource; the local named m_handle is a
        /// temporary struct, not the class field.
        /// </summary>
        public MCDMessageFilters MessageFilters
        {
            get
            {
                // keep .Net alive
                GC.KeepAlive (this);

                // temp handle
                ObjectInfo_Struct m_handle = new ObjectInfo_Struct();

                // get
                IntPtr error = CSWrap.CSNIDTS_DtsMonitoringLink_getMessageFilters(Handle, out m_handle);
                if (error != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(error);

                // return
                return DTS_ObjectMapper.createObject(m_handle.m_handle, m_handle.m_type) as Calrito.Dts.DtsMessageFilters;
            }
        }

        /// <summary>
        /// Write-only: the value goes to the native side at once and cannot be read back through
        /// this wrapper.
        /// </summary>
        public ushort NoOfSampleToFireEvent
        {
            set
            {
                GC.KeepAlive (this);
                IntPtr error = CSWrap.CSNIDTS_DtsMonitoringLink_setNoOfSampleToFireEvent(Handle, value);
                if (error != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(error);
            }
        }

        /// <summary>
        /// Also write-only; the ushort type limits the value to 0 through 65535 before it reaches
        /// the native side.
        /// </summary>
        public ushort TimeToFireEvent
        {
            set
            {
                GC.KeepAlive (this);
                IntPtr error = CSWrap.CSNIDTS_DtsMonitoringLink_setTimeToFireEvent(Handle, value);
                if (error != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(error);
            }
        }

        /// <summary>
        /// Start and Stop each make one native call, and any native failure surfaces as the thrown
        /// exception.
        /// </summary>
        public void Start()
        {
            GC.KeepAlive (this);
            IntPtr error = CSWrap.CSNIDTS_DtsMonitoringLink_start(Handle);
            if (error != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(error);
        }

        public void Stop()
        {
            GC.KeepAlive (this);
            IntPtr error = CSWrap.CSNIDTS_DtsMonitoringLink_stop(Handle);
            if (error != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(error);
        }

        /// <summary>
        /// StartFileTrace and StopFileTrace are single native calls with the same error handling as
        /// Start and Stop.
        /// </summary>
        public void StartFileTrace()
        {
            GC.KeepAlive (this);
            IntPtr error = CSWrap.CSNIDTS_DtsMonitoringLink_startFileTrace(Handle);
            if (error != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(error);
        }

        public void StopFileTrace()
        {
            GC.KeepAlive (this);
            IntPtr error = CSWrap.CSNIDTS_DtsMonitoringLink_stopFileTrace(Handle);
            if (error != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(error);
        }

        /// <summary>
        /// FileName is handed to the native call as given, with no managed check for null or empty
        /// before the call.
        /// </summary>
        public void OpenFileTrace(System.String FileName)
        {
            // keep .Net alive
            GC.KeepAlive(this);

            // get
            IntPtr error = CSWrap.CSNIDTS_DtsMonitoringLink_openFileTrace(Handle, FileName);
            if (error != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(error);
        }

        public void CloseFileTrace()
        {
            // keep .Net alive
            GC.KeepAlive (this);

            // get
            IntPtr error = CSWrap.CSNIDTS_DtsMonitoringLink_closeFileTrace(Handle);
            if (error != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(error);
        }

        /// <summary>
        /// Frames come back as bytes converted from the ByteField_Struct the native side filled,
        /// not as the strings FetchMonitoringFrames returns.
        /// </summary>
        public byte[] FetchDtsMonitorFrames(uint numReq)
        {
            GC.KeepAlive (this);
            ByteField_Struct fetched = new ByteField_Struct();
            IntPtr error = CSWrap.CSNIDTS_DtsMonitoringLink_fetchDtsMonitorFrames(Handle, numReq, out fetched);
            if (error != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(error);

            // return value
            return fetched.ToByteArray();
        }

        /// <summary>
        /// The parameters object is passed by its native handle, found through
        /// DTS_ObjectMapper.getHandle after a cast to MappedObject.
        /// </summary>
        public DtsMonitorParameters Parameters
        {
            set
            {
                // keep .Net alive
                GC.KeepAlive(this);

                // set
                IntPtr error = CSWrap.CSNIDTS_DtsMonitoringLink_setParameters(Handle, DTS_ObjectMapper.getHandle(value as MappedObject));
                if (error != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(error);
            }
        }

        #endregion

        #region DtsNamedObject Members

        /// <summary>
        /// The native side fills a String_Struct that makeString turns into the returned string;
        /// ShortName and LongName below take the same steps through their own native calls.
        /// </summary>
        public System.String Description
        {
            get
            {
                // keep .Net alive
                GC.KeepAlive (this);

                // temp handle
                String_Struct temp = new String_Struct();

                // get
                IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out temp);
                if (error != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(error);

                // return
                return temp.makeString();
            }
        }

        public System.String ShortName
        {
            get
            {
                // keep .Net alive
                GC.KeepAlive (this);

                // temp handle
                String_Struct temp = new String_Struct();

                // get
                IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out temp);
                if (error != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(error);

                // return
                return temp.makeString();
            }
        }

        public System.String LongName
        {
            get
            {
                // keep .Net alive
                GC.KeepAlive (this);

                // temp handle
                String_Struct temp = new String_Struct();

                // get
                IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out temp);
                if (error != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(error);

                // return
                return temp.makeString();
            }
        }

        /// <summary>
        /// Read from the native object on every access, like the other identifiers here.
        /// </summary>
        public uint StringID
        {
            get
            {
                GC.KeepAlive (this);
                uint dts_stringID = 0;
                IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out dts_stringID);
                if (error != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(error);

                // return value
                return dts_stringID;
            }
        }        
        #endregion

        #region DtsObject Members

        /// <summary>
        /// The enum value is filled in directly by the native call, and the initial value is
        /// overwritten when the call succeeds.
        /// </summary>
        public Calrito.Dts.MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive (this);
                MCDObjectType objectType = new MCDObjectType();
                IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out objectType);
                if (error != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(error);

                // return value
                return objectType;
            }
        }

        /// <summary>
        /// Read from the native side on every access and never cached.
        /// </summary>
        public uint ObjectID
        {
            get
            {
                GC.KeepAlive (this);
                uint dts_objectID = 0;
                IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out dts_objectID);
                if (error != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(error);

                // return value
                return dts_objectID;
            }
        }
        #endregion
    }
}

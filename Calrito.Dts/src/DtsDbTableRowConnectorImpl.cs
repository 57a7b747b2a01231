/*
 * Wraps a native handle to a row connector and exposes read-only properties: the table and row it
 * links, its database identifiers, its naming strings and its generic object identity. The
 * constructor registers the wrapper with DTS_ObjectMapper under the handle, and Dispose removes
 * that entry and zeroes the handle. Each getter passes the handle to one CSWrap function that
 * fills an out value and returns an error pointer; a non-zero pointer is converted by
 * DTS_ObjectMapper.createException and thrown before the out value is used. Object results go
 * through DTS_ObjectMapper.createObject and string results through String_Struct.makeString, and
 * nothing is cached, so every read calls into native code again.
 */
using System;


namespace Calrito.Dts
{
    class DtsDbTableRowConnectorImpl : MappedObject, DtsDbTableRowConnector
    {
        /// <summary>
        /// Native handle behind every getter; IntPtr.Zero after Dispose.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        public DtsDbTableRowConnectorImpl(IntPtr handle)
        {
            Handle = handle;
            // Registration ties the handle to this instance in the mapper until Dispose
            // unregisters it.
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Unregistering and then zeroing the handle makes repeated calls harmless, because
            // later calls find IntPtr.Zero and do nothing.
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Runs only if Dispose was never called, since Dispose suppresses finalization; it
        /// performs the same cleanup.
        /// </summary>
        ~DtsDbTableRowConnectorImpl()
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


        /// <summary>
        /// Table this connector points into; the result is cast with as DtsDbTable, so a mapped
        /// object of another type yields null.
        /// </summary>
        public MCDDbTable DbTable
        {
            get
            {
            GC.KeepAlive(this);

                ObjectInfo_Struct result = new ObjectInfo_Struct();
                IntPtr ex_p = CSWrap.CSNIDTS_DtsDbTableRowConnector_getDbTable(Handle, out result );

                if( ex_p != IntPtr.Zero )
                    throw DTS_ObjectMapper.createException( ex_p );

                return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbTable;
            }
        }

        /// <summary>
        /// The row comes back as a table parameter and is cast as DtsDbTableParameter, the same
        /// type the items of DtsDbTableParametersImpl are cast to.
        /// </summary>
        public MCDDbTableParameter DbTableRow
        {
            get
            {
            GC.KeepAlive(this);

                ObjectInfo_Struct result = new ObjectInfo_Struct();
                IntPtr ex_p = CSWrap.CSNIDTS_DtsDbTableRowConnector_getDbTableRow(Handle, out result );

                if( ex_p != IntPtr.Zero )
                    throw DTS_ObjectMapper.createException( ex_p );

                return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbTableParameter;
            }
        }


        /// <summary>
        /// This getter and the next three read identifiers through the DtsDbObject entry points,
        /// each converted with makeString.
        /// </summary>
        public String LongNameID
        {
            get
            {
            GC.KeepAlive(this);

                String_Struct result = new String_Struct();
                IntPtr ex_p = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out result );

                if( ex_p != IntPtr.Zero )
                    throw DTS_ObjectMapper.createException( ex_p );

                return result.makeString();
            }
        }

        public String DescriptionID
        {
            get
            {
            GC.KeepAlive(this);

                String_Struct result = new String_Struct();
                IntPtr ex_p = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out result );

                if( ex_p != IntPtr.Zero )
                    throw DTS_ObjectMapper.createException( ex_p );

                return result.makeString();
            }
        }

        public String UniqueObjectIdentifier
        {
            get
            {
            GC.KeepAlive(this);

                String_Struct result = new String_Struct();
                IntPtr ex_p = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out result );

                if( ex_p != IntPtr.Zero )
                    throw DTS_ObjectMapper.createException( ex_p );

                return result.makeString();
            }
        }

        /// <summary>
        /// Database file name as reported by the native side for this object.
        /// </summary>
        public String DatabaseFile
        {
            get
            {
            GC.KeepAlive(this);

                String_Struct result = new String_Struct();
                IntPtr ex_p = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out result );

                if( ex_p != IntPtr.Zero )
                    throw DTS_ObjectMapper.createException( ex_p );

                return result.makeString();
            }
        }


        /// <summary>
        /// This getter and the next two read naming text through the DtsNamedObject entry points.
        /// </summary>
        public String Description
        {
            get
            {
            GC.KeepAlive(this);

                String_Struct result = new String_Struct();
                IntPtr ex_p = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out result );

                if( ex_p != IntPtr.Zero )
                    throw DTS_ObjectMapper.createException( ex_p );

                return result.makeString();
            }
        }

        public String ShortName
        {
            get
            {
            GC.KeepAlive(this);

                String_Struct result = new String_Struct();
                IntPtr ex_p = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out result );

                if( ex_p != IntPtr.Zero )
                    throw DTS_ObjectMapper.createException( ex_p );

                return result.makeString();
            }
        }

        public String LongName
        {
            get
            {
            GC.KeepAlive(this);

                String_Struct result = new String_Struct();
                IntPtr ex_p = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out result );

                if( ex_p != IntPtr.Zero )
                    throw DTS_ObjectMapper.createException( ex_p );

                return result.makeString();
            }
        }

        /// <summary>
        /// StringID comes back as a number, not a string. result starts at 0 and is returned only
        /// when the call reports no error.
        /// </summary>
        public UInt32 StringID
        {
            get
            {
            GC.KeepAlive(this);

                UInt32 result = 0;
                IntPtr ex_p = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out result );

                if( ex_p != IntPtr.Zero )
                    throw DTS_ObjectMapper.createException( ex_p );

                return result;
            }
        }


        /// <summary>
        /// result begins as the default MCDObjectType value and is returned only after the native
        /// call reports no error.
        /// </summary>
        public MCDObjectType ObjectType
        {
            get
            {
            GC.KeepAlive(this);

                MCDObjectType result = new MCDObjectType();
                IntPtr ex_p = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out result );

                if( ex_p != IntPtr.Zero )
                    throw DTS_ObjectMapper.createException( ex_p );

                return result;
            }
        }

        /// <summary>
        /// Numeric identity read through the generic DtsObject entry point, shared with the
        /// collection wrappers.
        /// </summary>
        public UInt32 ObjectID
        {
            get
            {
            GC.KeepAlive(this);

                UInt32 result = 0;
                IntPtr ex_p = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out result );

                if( ex_p != IntPtr.Zero )
                    throw DTS_ObjectMapper.createException( ex_p );

                return result;
            }
        }


    }
}

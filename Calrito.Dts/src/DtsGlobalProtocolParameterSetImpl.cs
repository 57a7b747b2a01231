/*
 * Wraps a native DTS global protocol parameter set, held as an IntPtr handle, in a managed object.
 * The constructor stores the handle and registers this wrapper with DTS_ObjectMapper. Dispose or
 * the finalizer unregisters it and sets the handle to zero. Each member passes Handle to a CSWrap
 * native function. A nonzero returned pointer becomes an exception that the mapper builds and that
 * is then thrown. Otherwise the out value is converted and returned: strings through makeString,
 * objects through createObject. After Dispose, Handle is zero, and members pass that zero to the
 * native calls.
 */
namespace Calrito.Dts
{
    internal class DtsGlobalProtocolParameterSetImpl : MappedObject, DtsGlobalProtocolParameterSet
    {
        /// <summary>
        /// Keeps the value of a DTS handle
        /// </summary>
        protected System.IntPtr m_dtsHandle = System.IntPtr.Zero;

        /// <summary>
        /// Constructor registering the handle with the object mapper
        /// </summary>
        /// <param name="handle"> value of handle </param>
        public DtsGlobalProtocolParameterSetImpl(System.IntPtr handle)
            : base()
        {
            // Handle is assigned first so that the value given to registerObject is the same
            // stored value that Dispose later unregisters.
            this.Handle = handle;
            DTS_ObjectMapper.registerObject(this.Handle, this);
        }
        
        /// <summary>
        /// Releases the DTS handle
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Dispose(true) has already unregistered the handle, so finalization is suppressed to
            // avoid running the same step again.
            System.GC.SuppressFinalize(this);
        }

       /// <summary>
       /// Releases the DTS handle
       /// </summary> 
        protected virtual void Dispose(bool disposing)
        {
            // The first call zeroes Handle, so repeated Dispose calls, or a finalizer after
            // Dispose, skip this block.
            if (this.Handle != System.IntPtr.Zero)
            {
                // Unregistering comes before zeroing because unregisterObject needs the handle
                // value.
                DTS_ObjectMapper.unregisterObject(this.Handle);
                this.Handle = System.IntPtr.Zero;
            }
        }
        
        /// <summary>
        /// Finalizer releasing the DTS handle
        /// </summary>
        ~DtsGlobalProtocolParameterSetImpl()
        {
            // Runs only if Dispose was never called, because Dispose suppresses finalization; it
            // performs the same unregister step.
            this.Dispose(false);
        }
        
        /// <summary>
        /// Keeps the value of a DTS handle
        /// </summary>
        public System.IntPtr Handle
        {
            // returns the object handle
            get
            {
                return this.m_dtsHandle;
            }
            // sets the object handle
            set
            {
                this.m_dtsHandle = value;
            }
        }

        /// <summary>Method Update.</summary>
        public void Update()
        {
            System.GC.KeepAlive(this);
            // Native calls report failure by returning a nonzero exception handle instead of
            // throwing, and zero means success; every member below follows this pattern.
            System.IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsGlobalProtocolParameterSet_update(this.Handle);

            if (exceptionHandle != System.IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(exceptionHandle);
            }
        }

        /// <summary>Property Parameters.</summary>
        public DtsGlobalProtocolParameters Parameters
        {
            get
            {
                System.GC.KeepAlive(this);
                ObjectInfo_Struct result = new ObjectInfo_Struct();
                // The native call fills result with a handle plus an object type, and the mapper
                // needs both to build the wrapper.
                System.IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsGlobalProtocolParameterSet_getParameters(this.Handle, out result);

                if (exceptionHandle != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(exceptionHandle);
                }

                // The as cast yields null instead of throwing if the mapper builds an object that
                // is not a DtsGlobalProtocolParameters.
                return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsGlobalProtocolParameters;
            }
        }

        /// <summary>Property Description.</summary>
        public string Description
        {
            get
            {
                System.GC.KeepAlive(this);
                String_Struct result = new String_Struct();
                // Description, ShortName and LongName call the DtsNamedObject native getters with
                // this handle. The filled String_Struct is turned into a managed string only after
                // the error check.
                System.IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsNamedObject_getDescription(this.Handle, out result);

                if (exceptionHandle != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(exceptionHandle);
                }

                return result.makeString();
            }
        }

        /// <summary>Property ShortName.</summary>
        public string ShortName
        {
            get
            {
                System.GC.KeepAlive(this);
                String_Struct result = new String_Struct();
                System.IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsNamedObject_getShortName(this.Handle, out result);

                if (exceptionHandle != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(exceptionHandle);
                }

                return result.makeString();
            }
        }

        /// <summary>Property LongName.</summary>
        public string LongName
        {
            get
            {
                System.GC.KeepAlive(this);
                String_Struct result = new String_Struct();
                System.IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsNamedObject_getLongName(this.Handle, out result);

                if (exceptionHandle != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(exceptionHandle);
                }

                return result.makeString();
            }
        }

        /// <summary>Property StringID.</summary>
        public uint StringID
        {
            get
            {
                System.GC.KeepAlive(this);
                uint result;
                // StringID and ObjectID return the out value directly, and it is read only once
                // the exception check has passed.
                System.IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsNamedObject_getStringID(this.Handle, out result);

                if (exceptionHandle != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(exceptionHandle);
                }

                return result;
            }
        }

        /// <summary>Property ObjectType.</summary>
        public MCDObjectType ObjectType
        {
            get
            {
                System.GC.KeepAlive(this);
                MCDObjectType result;
                // Uses the generic DtsObject native getter, the same one the collection wrapper
                // calls.
                System.IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsObject_getObjectType(this.Handle, out result);

                if (exceptionHandle != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(exceptionHandle);
                }

                return result;
            }
        }

        /// <summary>Property ObjectID.</summary>
        public uint ObjectID
        {
            get
            {
                System.GC.KeepAlive(this);
                uint result;
                System.IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsObject_getObjectID(this.Handle, out result);

                if (exceptionHandle != System.IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(exceptionHandle);
                }

                return result;
            }
        }
    }
}

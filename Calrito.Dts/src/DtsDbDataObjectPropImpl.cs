/*
 * Wraps a native DTS object handle and exposes its coding details through read-only properties:
 * coded and physical data types, a computation-method object, a coded length type and a byte-order
 * flag, plus several bool getters named for the validity of these. Each property is a separate
 * native call through CSWrap with the stored handle; the class never checks one getter's result
 * before answering another, so a caller must read any such flag itself. A nonzero IntPtr from any
 * call becomes an exception via DTS_ObjectMapper.createException. Lifetime follows the same
 * pattern as the other wrappers: registration with DTS_ObjectMapper in the constructor, and
 * unregistration and a zeroed handle in Dispose or the finalizer.
 */
using System;

namespace Calrito.Dts
{
    /// <summary>
    /// Generated C#.NET source file
    /// </summary>
    internal class DtsDbDataObjectPropImpl : MappedObject, DtsDbDataObjectProp
    {
        /// <summary>
        /// Handle used by every getter; IntPtr.Zero both before construction finishes and after
        /// Dispose, which is the value Dispose checks for.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        #region constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public DtsDbDataObjectPropImpl(IntPtr handle)
        {
            // Must precede registration, since registerObject reads the Handle property, which is
            // still IntPtr.Zero until this line runs.
            Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        #endregion

        #region Dispose and finalize

        /// <summary>
        /// dispose
        /// </summary>
        public void Dispose()
        {
            // SuppressFinalize follows Dispose(true) so the finalizer does not repeat the
            // unregistering later.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// dispose - protected
        /// notifies the wrapper that the unmanaged DTS object should be disposed
        /// in this function the object is removed from the mapper and the DTS
        /// object handle is invalidated
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // The disposing flag is not consulted; the zero check alone makes a second call do
            // nothing.
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                // Clearing the handle after unregistering is what makes the zero check above stop
                // a repeat unregistration.
                Handle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// finalizer
        /// </summary>
        ~DtsDbDataObjectPropImpl()
        {
            // Reached only when Dispose() was not called first, because that call suppresses
            // finalization.
            Dispose(false);
        }
        #endregion

        #region public C# properties

        /// <summary>
        /// handle property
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

        /// <summary>
        /// The native call writes an MCDDataType straight into the out value; a nonzero return is
        /// turned into the thrown exception before paramOut is used.
        /// </summary>
        public MCDDataType CodedType
        {
            get
            {
                // GC.KeepAlive(this) keeps this wrapper reachable at least up to this point; each
                // getter begins with it.
                GC.KeepAlive(this);
                MCDDataType paramOut;
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbDataObjectProp_getCodedType(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        /// <summary>
        /// Returns the concrete DtsDbCompuMethod type rather than an MCD interface, unlike the
        /// object getters in DtsDbDataIdItemImpl.
        /// </summary>
        public DtsDbCompuMethod CompuMethod
        {
            get
            {
                GC.KeepAlive(this);
                // The native call fills a handle and type code; createObject builds the wrapper
                // from both.
                ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbDataObjectProp_getCompuMethod(Handle, out mstObj_Out);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                // The as cast gives null, not an exception, if createObject returns something
                // other than a DtsDbCompuMethod.
                return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsDbCompuMethod;
            }
        }

        /// <summary>
        /// Same steps as CodedType, through the PhysicalType CSWrap function.
        /// </summary>
        public MCDDataType PhysicalType
        {
            get
            {
                GC.KeepAlive(this);
                MCDDataType paramOut;
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbDataObjectProp_getPhysicalType(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        /// <summary>
        /// Only the native call's bool is returned; this class reads nothing else to decide it.
        /// </summary>
        public bool IsDiagCodedTypeValid
        {
            get
            {
                GC.KeepAlive(this);
                bool paramOut;
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbDataObjectProp_isDiagCodedTypeValid(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        public bool IsPhysicalTypeValid
        {
            get
            {
                GC.KeepAlive(this);
                bool paramOut;
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbDataObjectProp_isPhysicalTypeValid(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        /// <summary>
        /// A separate native call from CompuMethod; reading one does not trigger or cache the
        /// other.
        /// </summary>
        public bool IsCompuMethodValid
        {
            get
            {
                GC.KeepAlive(this);
                bool paramOut;
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbDataObjectProp_isCompuMethodValid(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        /// <summary>
        /// The out value is the DtsDiagCodedLengthType enum written directly by the native layer.
        /// </summary>
        public DtsDiagCodedLengthType DiagCodedLengthType
        {
            get
            {
                GC.KeepAlive(this);
                DtsDiagCodedLengthType paramOut;
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbDataObjectProp_getDiagCodedLengthType(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        public bool IsDiagCodedLengthTypeValid
        {
            get
            {
                GC.KeepAlive(this);
                bool paramOut;
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbDataObjectProp_isDiagCodedLengthTypeValid(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        /// <summary>
        /// The byte order comes back as a bool; the code does not say which order false stands for.
        /// </summary>
        public bool IsHighlowByteOrder
        {
            get
            {
                GC.KeepAlive(this);
                bool paramOut;
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbDataObjectProp_isHighlowByteOrder(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }


        /// <summary>
        /// The getters from here on call CSWrap functions named for DtsDbObject, DtsNamedObject and
        /// DtsObject, the same ones DtsDbDataIdItemImpl uses.
        /// </summary>
        public string LongNameID
        {
            get
            {
                GC.KeepAlive(this);
                // String_Struct is filled by the native call and only turned into a managed string
                // by makeString once the call returned zero.
                String_Struct paramOut = new String_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut.makeString();
            }
        }

        public string DescriptionID
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct paramOut = new String_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut.makeString();
            }
        }

        public string UniqueObjectIdentifier
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct paramOut = new String_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut.makeString();
            }
        }

        public string DatabaseFile
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct paramOut = new String_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut.makeString();
            }
        }

        public string Description
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct paramOut = new String_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut.makeString();
            }
        }

        public string ShortName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct paramOut = new String_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut.makeString();
            }
        }

        public string LongName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct paramOut = new String_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut.makeString();
            }
        }

        /// <summary>
        /// Read as a UInt32 with the same error check as the string getters.
        /// </summary>
        public UInt32 StringID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 paramOut;
                IntPtr retVal = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        /// <summary>
        /// Returns the MCDObjectType the native side writes for this handle.
        /// </summary>
        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType paramOut;
                IntPtr retVal = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        /// <summary>
        /// Read through the DtsObject-level CSWrap call with the same handle.
        /// </summary>
        public UInt32 ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 paramOut;
                IntPtr retVal = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        #endregion

    }

}

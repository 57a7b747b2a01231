/*
 * Wraps a native DTS object handle as a managed object and exposes its data through read-only
 * properties, each making one call into CSWrap with the stored handle. Every getter follows the
 * same steps: it passes Handle and an out slot to a CSWrap function, turns any nonzero IntPtr
 * result into a thrown exception through DTS_ObjectMapper.createException, and otherwise returns
 * the out value, converted to a string or a mapped wrapper where needed. The constructor registers
 * the instance with DTS_ObjectMapper under its handle, and Dispose or the finalizer unregisters it
 * and sets the handle back to zero.
 */
using System;

namespace Calrito.Dts
{
    /// <summary>
    /// Generated C#.NET source file
    /// </summary>
    internal class DtsDbDataIdItemImpl : MappedObject, DtsDbDataIdItem
    {
        /// <summary>
        /// Native handle that every getter passes to CSWrap; it starts at IntPtr.Zero, and Dispose
        /// sets it back to zero, so Dispose treats zero as "nothing left to unregister".
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        #region constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public DtsDbDataIdItemImpl(IntPtr handle)
        {
            // Handle is assigned before registering because registerObject is given the Handle
            // property, not the parameter; with the two lines swapped the object would be
            // registered under IntPtr.Zero, the field's initial value.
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
            // Dispose(true) does the unregistering, and SuppressFinalize then keeps the finalizer
            // from running Dispose(false) later for this same instance.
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
            // The disposing flag is not read, so explicit disposal and finalization take the same
            // steps; the zero check makes any later call find Handle cleared and do nothing.
            if (Handle != IntPtr.Zero)
            {
                // Unregistration must use the handle before the next line clears it, since the
                // zero written there would no longer match the value the object was registered
                // under.
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// finalizer
        /// </summary>
        ~DtsDbDataIdItemImpl()
        {
            // Runs only when Dispose() was never called, because Dispose() suppresses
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
        /// Like the getters down to DbSDGs, this reads through a CSWrap function named for
        /// DtsDbConfigurationItem, passing this object's own handle.
        /// </summary>
        public UInt32 BitLength
        {
            get
            {
                // GC.KeepAlive(this) keeps this instance reachable at least up to this call; every
                // getter in the class starts with it.
                GC.KeepAlive(this);
                UInt32 paramOut;
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbConfigurationItem_getBitLength(Handle, out paramOut);
                // A nonzero return is an error handle that createException turns into the thrown
                // exception; paramOut is only returned when the call gave back zero.
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        /// <summary>
        /// Same steps as BitLength, with the position written by the native call into a UInt16 out
        /// parameter.
        /// </summary>
        public UInt16 BitPos
        {
            get
            {
                GC.KeepAlive(this);
                UInt16 paramOut;
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbConfigurationItem_getBitPos(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        public UInt32 BytePos
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 paramOut;
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbConfigurationItem_getBytePos(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        /// <summary>
        /// The native call writes the MCDDataType value straight into the out parameter; no mapping
        /// happens on the managed side.
        /// </summary>
        public MCDDataType DataType
        {
            get
            {
                GC.KeepAlive(this);
                MCDDataType paramOut;
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbConfigurationItem_getDataType(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        public MCDDbUnit DbUnit
        {
            get
            {
                GC.KeepAlive(this);
                // ObjectInfo_Struct receives a handle and a type code from the native call; both
                // go to createObject to build the matching wrapper.
                ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbConfigurationItem_getDbUnit(Handle, out mstObj_Out);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                // The as cast yields null rather than throwing when the object createObject builds
                // is not a DtsDbUnit.
                return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsDbUnit;
            }
        }

        /// <summary>
        /// Same steps as DbUnit, but the created object is cast to DtsConstraint, so a mismatch
        /// yields null.
        /// </summary>
        public MCDConstraint InternalConstraint
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbConfigurationItem_getInternalConstraint(Handle, out mstObj_Out);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsConstraint;
            }
        }

        /// <summary>
        /// Same steps as DbUnit, with the created object cast to DtsInterval.
        /// </summary>
        public MCDInterval Interval
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbConfigurationItem_getInterval(Handle, out mstObj_Out);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsInterval;
            }
        }

        public string Semantic
        {
            get
            {
                GC.KeepAlive(this);
                // The native call fills String_Struct, and makeString, reached only after a zero
                // return, builds the managed string from it.
                String_Struct paramOut = new String_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbConfigurationItem_getSemantic(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut.makeString();
            }
        }

        /// <summary>
        /// Same object-returning steps as DbUnit, cast to DtsTextTableElements.
        /// </summary>
        public MCDTextTableElements TextTableElements
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbConfigurationItem_getTextTableElements(Handle, out mstObj_Out);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsTextTableElements;
            }
        }

        public bool IsComplex
        {
            get
            {
                GC.KeepAlive(this);
                bool paramOut;
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbConfigurationItem_isComplex(Handle, out paramOut);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return paramOut;
            }
        }

        /// <summary>
        /// Same object-returning steps as DbUnit, cast to DtsDbSpecialDataGroups.
        /// </summary>
        public MCDDbSpecialDataGroups DbSDGs
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct mstObj_Out = new ObjectInfo_Struct();
                IntPtr retVal = CSWrap.CSNIDTS_DtsDbConfigurationItem_getDbSDGs(Handle, out mstObj_Out);
                if (retVal != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(retVal);
                }
                return DTS_ObjectMapper.createObject(mstObj_Out.m_handle, mstObj_Out.m_type) as DtsDbSpecialDataGroups;
            }
        }


        /// <summary>
        /// From here on the getters call CSWrap functions named for DtsDbObject, DtsNamedObject and
        /// DtsObject with the same handle; DtsDbDataObjectPropImpl repeats them unchanged.
        /// </summary>
        public string LongNameID
        {
            get
            {
                GC.KeepAlive(this);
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
        /// Numeric counterpart of the name getters, read as a UInt32 out value with the same error
        /// check.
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
        /// The object type comes back as an MCDObjectType value written straight into the out
        /// parameter.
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
        /// Read through the DtsObject-level CSWrap call, as in the other wrappers shown here.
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

/*
 * Wraps one native DTS interface connector pin behind the MCD interface and exposes only read-only
 * properties. Every getter works the same way: it passes the stored handle to a CSWrap function
 * and throws the exception DTS_ObjectMapper builds from any non-zero returned pointer. Otherwise
 * it returns the output value, and String_Struct results are turned into managed strings with
 * makeString. Nothing is cached, so each property read is a new native call. The instance is
 * registered with DTS_ObjectMapper under its handle when it is built, and it is unregistered, with
 * its handle set to zero, on Dispose or finalization.
 */
using System;

namespace Calrito.Dts
{
    /// <summary>
    /// -----------------------------------------------------------------------
    /// Member of class DTS_DBInterfaceConnectorPin implementing API MCD-3.
    /// Implementation of DTS interface to MCD3D.
    /// </summary>
    internal class DtsDbInterfaceConnectorPinImpl : MappedObject, DtsDbInterfaceConnectorPin
    {
        /// <summary>
        /// Native pin handle that every getter passes to CSWrap; it is zero before construction
        /// sets it and again after disposal.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        #region constructors / destructors
        /// <summary>
        /// Registration uses the handle just stored, so the mapper links this wrapper to the native
        /// pin.
        /// </summary>
        public DtsDbInterfaceConnectorPinImpl(IntPtr handle)
        {
            Handle = handle;

            DTS_ObjectMapper.registerObject(Handle, this);
        }

        // public implementation of IDisposable pattern
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        // free-up managed objects and native resources
        protected virtual void Dispose(bool disposing)
        {
            // Because the handle is zeroed inside this block, a repeated Dispose skips the
            // unregister call. The disposing flag does not change what happens.
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Runs only when Dispose was never called, since Dispose suppresses finalization.
        /// </summary>
        ~DtsDbInterfaceConnectorPinImpl()
        {
            Dispose(false);
        }

        #endregion

        #region public properties
        /// <summary>
        /// Data (handle in DTS, pointer semantics).
        /// </summary>
        public IntPtr Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }

        #endregion

        #region MCD3D interface methods

        #region DtsDbInterfaceConnectorPin implementation
        public UInt32 PinNumber
        {
            get
            {
                GC.KeepAlive(this);

                UInt32 pNum;
                // The pin number comes from its own native getter; pNum is returned only when that
                // call reports no error.
                IntPtr intPtr = CSWrap.CSNIDTS_DtsDbInterfaceConnectorPin_getPinNumber(Handle, out pNum);

                // A non-zero pointer is the native error, and the exception built from it takes
                // the place of the return value.
                if (IntPtr.Zero != intPtr)
                {
                    throw DTS_ObjectMapper.createException(intPtr);
                }

                return pNum;
            }
        }

        public UInt32 PinNumberOnVCI
        {
            get
            {
                GC.KeepAlive(this);

                UInt32 pNum;
                // Same steps as PinNumber, but through a separate native getter, so each of the
                // two values costs its own call.
                IntPtr intPtr = CSWrap.CSNIDTS_DtsDbInterfaceConnectorPin_getPinNumberOnVCI(Handle, out pNum);

                if (IntPtr.Zero != intPtr)
                {
                    throw DTS_ObjectMapper.createException(intPtr);
                }

                return pNum;
            }
        }

        public MCDConnectorPinType PinType
        {
            get
            {
                GC.KeepAlive(this);

                MCDConnectorPinType pType;
                // The native side writes the MCDConnectorPinType value straight into the out
                // parameter, so no conversion is done here.
                IntPtr intPtr = CSWrap.CSNIDTS_DtsDbInterfaceConnectorPin_getPinType(Handle, out pType);

                if (IntPtr.Zero != intPtr)
                {
                    throw DTS_ObjectMapper.createException(intPtr);
                }

                return pType;
            }
        }
        #endregion

        #region DtsDbObject implementation
        public string LongNameID
        {
            get
            {
                GC.KeepAlive(this);

                String_Struct stringID;
                // These DtsDbObject getters call generic CSWrap functions rather than pin-specific
                // ones, and only the handle picks which object is read.
                IntPtr intPtr = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out stringID);

                if (IntPtr.Zero != intPtr)
                {
                    throw DTS_ObjectMapper.createException(intPtr);
                }

                // makeString runs only after the error check, so it never converts a struct from a
                // failed call.
                return stringID.makeString();
            }
        }

        public string DescriptionID
        {
            get
            {
                GC.KeepAlive(this);

                String_Struct stringID;
                IntPtr intPtr = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out stringID);

                if (IntPtr.Zero != intPtr)
                {
                    throw DTS_ObjectMapper.createException(intPtr);
                }

                return stringID.makeString();
            }
        }

        public string UniqueObjectIdentifier
        {
            get
            {
                GC.KeepAlive(this);

                String_Struct uuid;
                // The identifier is read as a native string struct and returned as text without
                // parsing.
                IntPtr intPtr = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out uuid);
                if (IntPtr.Zero != intPtr)
                {
                    throw DTS_ObjectMapper.createException(intPtr);
                }

                return uuid.makeString();
            }
        }

        public string DatabaseFile
        {
            get
            {
                GC.KeepAlive(this);

                String_Struct fileName;
                // The file name text is returned as the native side gives it; no path handling is
                // done here.
                IntPtr intPtr = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out fileName);

                if (IntPtr.Zero != intPtr)
                {
                    throw DTS_ObjectMapper.createException(intPtr);
                }

                return fileName.makeString();
            }
        }
        #endregion

        #region DTSNamedObject implementation
        public string Description
        {
            get
            {
                GC.KeepAlive(this);

                String_Struct descr;
                // Description and DescriptionID above come from two different native functions.
                IntPtr intPtr = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out descr);

                if (IntPtr.Zero != intPtr)
                {
                    throw DTS_ObjectMapper.createException(intPtr);
                }

                return descr.makeString();
            }
        }

        public string ShortName
        {
            get
            {
                GC.KeepAlive(this);

                String_Struct shortName;
                IntPtr intPtr = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out shortName);

                if (IntPtr.Zero != intPtr)
                {
                    throw DTS_ObjectMapper.createException(intPtr);
                }

                return shortName.makeString();
            }
        }

        public string LongName
        {
            get
            {
                GC.KeepAlive(this);

                String_Struct longName;
                IntPtr intPtr = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out longName);

                if (IntPtr.Zero != intPtr)
                {
                    throw DTS_ObjectMapper.createException(intPtr);
                }

                return longName.makeString();
            }
        }

        public UInt32 StringID
        {
            get
            {
                GC.KeepAlive(this);

                UInt32 stringID;
                // StringID is a number rather than text, so it is returned straight from the out
                // parameter without makeString.
                IntPtr intPtr = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out stringID);

                if (IntPtr.Zero != intPtr)
                {
                    throw DTS_ObjectMapper.createException(intPtr);
                }

                return stringID;
            }
        }
        #endregion

        #region DtsObject implementation
        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);

                MCDObjectType objType;
                // Uses the generic DtsObject getter, so the type reported is the one the native
                // side holds for this handle.
                IntPtr intPtr = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out objType);

                if (IntPtr.Zero != intPtr)
                {
                    throw DTS_ObjectMapper.createException(intPtr);
                }

                return objType;
            }
        }

        public UInt32 ObjectID
        {
            get
            {
                GC.KeepAlive(this);

                UInt32 objID;
                // Each read makes a native call; the ID is not stored on the managed side.
                IntPtr intPtr = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out objID);

                if (IntPtr.Zero != intPtr)
                {
                    throw DTS_ObjectMapper.createException(intPtr);
                }

                return objID;
            }
        }

        #endregion
        #endregion

        #region own properties

        #endregion

        #region own methods

        #endregion

    } // DtsDbInterfaceConnectorPinImpl
} // Calrito.Dts

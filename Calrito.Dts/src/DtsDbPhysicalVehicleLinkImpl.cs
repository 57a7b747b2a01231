/*
 * Wraps one native physical vehicle link object, identified by an IntPtr handle, as a managed
 * object. The constructor stores the handle and registers this wrapper with DTS_ObjectMapper under
 * it, and Dispose or the finalizer unregisters it and zeroes the handle. Every getter follows the
 * same path: it passes Handle to a CSWrap function, which returns an error handle plus an out
 * value. If the error handle is non-zero, the getter throws the exception the mapper builds from
 * it; otherwise it converts and returns the out value. After disposal the getters pass IntPtr.Zero
 * to the native side.
 */
using System;

namespace Calrito.Dts
{
    internal class DtsDbPhysicalVehicleLinkImpl : MappedObject, DtsDbPhysicalVehicleLink
    {          
        /// <summary>
        /// Backing store for Handle; IntPtr.Zero means the handle has not been set yet or has
        /// already been released.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        public DtsDbPhysicalVehicleLinkImpl(IntPtr handle)
        {
            // Handle is set before registering, so the mapper is given the real handle rather than
            // zero.
            Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        /// <summary>
        /// Explicit release; SuppressFinalize keeps the finalizer from running the release a second
        /// time later.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The zero check makes repeat calls a no-op: the first call unregisters and zeroes Handle,
        /// and later calls from Dispose or the finalizer find zero and skip the body.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (Handle != IntPtr.Zero)
            {
                // Unregistering has to happen before zeroing, because it is passed the current
                // handle value.
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Runs the same release for wrappers that were never disposed explicitly, with disposing
        /// set to false.
        /// </summary>
        ~DtsDbPhysicalVehicleLinkImpl()
        {
            Dispose(false);
        }


        
        public IntPtr Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }



/// <summary>
/// The native call fills an ObjectInfo_Struct with a handle and a type, and the mapper turns that
/// pair into a managed wrapper. The as cast yields null if that wrapper is not a
/// DtsDbVehicleConnectorPins.
/// </summary>
public MCDDbVehicleConnectorPins DbVehicleConnectorPins 
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct _retVal = new ObjectInfo_Struct();
                // A non-zero return means failure; _retVal is then ignored and the mapper's
                // exception is thrown instead.
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbPhysicalVehicleLink_getDbVehicleConnectorPins(Handle, out _retVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return DTS_ObjectMapper.createObject(_retVal.m_handle, _retVal.m_type) as DtsDbVehicleConnectorPins;
            }
        }



/// <summary>
/// Reads the link-specific type string through the DtsDbPhysicalVehicleLink entry point and
/// converts the returned String_Struct with makeString.
/// </summary>
public string Type 
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct _retVal = new String_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbPhysicalVehicleLink_getType(Handle, out _retVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return _retVal.makeString();
            }
        }



/// <summary>
/// This getter and the ones after it call entry points named for DtsDbObject, DtsNamedObject and
/// DtsObject with this same handle. The inherited members are therefore read from the same native
/// object as the link-specific ones.
/// </summary>
public string LongNameID 
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct _retVal = new String_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out _retVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return _retVal.makeString();
            }
        }



public string DescriptionID 
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct _retVal = new String_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out _retVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return _retVal.makeString();
            }
        }



public string UniqueObjectIdentifier 
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct _retVal = new String_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out _retVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return _retVal.makeString();
            }
        }



public string DatabaseFile 
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct _retVal = new String_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out _retVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return _retVal.makeString();
            }
        }



public string Description 
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct _retVal = new String_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out _retVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return _retVal.makeString();
            }
        }



public string ShortName 
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct _retVal = new String_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out _retVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return _retVal.makeString();
            }
        }



public string LongName 
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct _retVal = new String_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out _retVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return _retVal.makeString();
            }
        }



/// <summary>
/// Value-typed results such as this uint come straight back in the out parameter, with no
/// conversion step.
/// </summary>
public uint StringID 
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 _retVal = new UInt32();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out _retVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return _retVal;
            }
        }



/// <summary>
/// The MCDObjectType enum is filled directly by the native call through its out parameter.
/// </summary>
public MCDObjectType ObjectType 
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType _retVal = new MCDObjectType();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out _retVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return _retVal;
            }
        }



/// <summary>
/// Numeric id read through the generic DtsObject entry point; an error handle becomes a thrown
/// exception, as in every other getter.
/// </summary>
public uint ObjectID 
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 _retVal = new UInt32();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out _retVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return _retVal;
            }
        }



    }
}

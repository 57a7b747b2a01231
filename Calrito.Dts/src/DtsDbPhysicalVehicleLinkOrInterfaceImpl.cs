/*
 * Wraps one native physical link-or-interface database object behind an IntPtr handle.
 * Construction stores the handle and registers the wrapper with DTS_ObjectMapper; Dispose or the
 * finalizer unregisters it once and sets the handle to zero. Each getter passes Handle to a CSWrap
 * function that returns an error handle and an out value. A non-zero error handle makes the getter
 * throw the mapper-built exception. Otherwise it returns the value, converting strings with
 * makeString and object references with DTS_ObjectMapper.createObject. After disposal the getters
 * pass IntPtr.Zero to the native side.
 */
using System;

namespace Calrito.Dts
{
    internal class DtsDbPhysicalVehicleLinkOrInterfaceImpl : MappedObject, DtsDbPhysicalVehicleLinkOrInterface
    {          
        /// <summary>
        /// Backing store for Handle; IntPtr.Zero marks a wrapper that holds no native object.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        public DtsDbPhysicalVehicleLinkOrInterfaceImpl(IntPtr handle)
        {
            // Assigned before registration, so registerObject is called with the real handle.
            Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        /// <summary>
        /// Explicit release; suppressing finalization stops the finalizer from repeating the work
        /// later on the collector's finalizer thread.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only a non-zero handle is unregistered, and zeroing it afterwards makes later calls do
        /// nothing, including the finalizer's. This makes the method idempotent.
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
        /// Runs the release for wrappers that were never disposed; Dispose suppresses it otherwise.
        /// </summary>
        ~DtsDbPhysicalVehicleLinkOrInterfaceImpl()
        {
            Dispose(false);
        }


        
        /// <summary>
        /// The public setter lets other code replace the handle directly; Dispose(bool) uses it to
        /// zero the handle.
        /// </summary>
        public IntPtr Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }



/// <summary>
/// Type string read through the LinkOrInterface-specific entry point; a failure throws before
/// makeString is reached.
/// </summary>
public string Type 
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct _retVal = new String_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbPhysicalVehicleLinkOrInterface_getType(Handle, out _retVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return _retVal.makeString();
            }
        }



/// <summary>
/// Returns the mapper's wrapper for the reported handle and type. If that wrapper is not a
/// DtsDbVehicleConnectorPins, the as cast gives null rather than throwing.
/// </summary>
public MCDDbVehicleConnectorPins DbVehicleConnectorPins 
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct _retVal = new ObjectInfo_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbPhysicalVehicleLinkOrInterface_getDbVehicleConnectorPins(Handle, out _retVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return DTS_ObjectMapper.createObject(_retVal.m_handle, _retVal.m_type) as DtsDbVehicleConnectorPins;
            }
        }



/// <summary>
/// The enum comes back directly in the out parameter; the native side decides its value and no
/// managed check is made on it.
/// </summary>
public DtsPhysicalLinkOrInterfaceType PILType 
        {
            get
            {
                GC.KeepAlive(this);
                DtsPhysicalLinkOrInterfaceType _retVal = new DtsPhysicalLinkOrInterfaceType();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbPhysicalVehicleLinkOrInterface_getPILType(Handle, out _retVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return _retVal;
            }
        }



/// <summary>
/// Declared as MCDDbRequestParameters but cast to DtsDbRequestParameters, so the result is null
/// whenever the mapper returns a wrapper of another type.
/// </summary>
public MCDDbRequestParameters CommunicationParameters 
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct _retVal = new ObjectInfo_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbPhysicalVehicleLinkOrInterface_getCommunicationParameters(Handle, out _retVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return DTS_ObjectMapper.createObject(_retVal.m_handle, _retVal.m_type) as DtsDbRequestParameters;
            }
        }



/// <summary>
/// Same two-step path as DbVehicleConnectorPins: a native call yields a handle and a type, then
/// createObject and an as cast to DtsDbInterfaceConnectorPins.
/// </summary>
public MCDDbInterfaceConnectorPins DbInterfaceConnectorPins 
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct _retVal = new ObjectInfo_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbPhysicalVehicleLinkOrInterface_getDbInterfaceConnectorPins(Handle, out _retVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return DTS_ObjectMapper.createObject(_retVal.m_handle, _retVal.m_type) as DtsDbInterfaceConnectorPins;
            }
        }



/// <summary>
/// The numeric link id is copied straight from the out parameter.
/// </summary>
public uint PhysicalLinkId 
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 _retVal = new UInt32();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbPhysicalVehicleLinkOrInterface_getPhysicalLinkId(Handle, out _retVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return _retVal;
            }
        }



/// <summary>
/// String key for the link, converted from the native String_Struct by makeString.
/// </summary>
public string PhysicalLinkKey 
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct _retVal = new String_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbPhysicalVehicleLinkOrInterface_getPhysicalLinkKey(Handle, out _retVal);
                if (errorHandle != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return _retVal.makeString();
            }
        }



/// <summary>
/// From here on, the getters use the DtsDbObject, DtsNamedObject and DtsObject entry points with
/// the same handle. The inherited members and the link-specific ones thus read the same native
/// object.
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
/// Unsigned id read through the named-object entry point; no conversion is applied.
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
/// The object type enum is filled in directly by the native call.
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
/// Generic object id; as in every getter, a non-zero error handle causes a throw rather than a
/// default return value.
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

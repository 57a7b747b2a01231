/*
 * Wraps a native object handle behind the DtsDbDelay interface and exposes its database
 * description as read-only properties and query methods. Most members call CSWrap's
 * DtsDbDiagComPrimitive functions; the rest call the DtsDbObject, DtsNamedObject and DtsObject
 * getters with the same handle. Every member follows one pattern: call the native function with
 * Handle, throw the exception built by DTS_ObjectMapper.createException when a non-zero error
 * handle comes back, then convert the out value. Object results go through
 * DTS_ObjectMapper.createObject, strings through String_Struct.makeString, and enums, flags and
 * numbers are returned as delivered. Lifetime handling matches the collection wrapper: register
 * with the mapper on construction, unregister on Dispose or finalization.
 */
using Calrito.Mc.Api;
using System;

namespace Calrito.Dts
{
    /// <summary>
    /// Holds no managed state besides the handle. Every property read repeats the native call and,
    /// for object results, another createObject conversion, so callers needing a value repeatedly
    /// should keep the result.
    /// </summary>
    class DtsDbDelayImpl : MappedObject, DtsDbDelay
    {
        /// <summary>
        /// IntPtr.Zero marks the disposed state. Dispose(bool) checks it so unregistration happens
        /// at most once.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        /// <summary>
        /// The handle is stored before registering, so the mapper entry and Handle refer to the
        /// same native object.
        /// </summary>
        public DtsDbDelayImpl(IntPtr handle)
        {
            Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        /// <summary>
        /// Explicit release path. Afterwards the finalizer is suppressed and Handle is zero, so any
        /// later member call passes a zero handle to the native functions.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The handle is cleared only after unregistering, because unregisterObject is given the
        /// handle value.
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
        /// Finalizer path for wrappers never disposed explicitly. It runs the same unregistration
        /// as Dispose().
        /// </summary>
        ~DtsDbDelayImpl()
        {
            Dispose(false);
        }

        public System.IntPtr Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }

        /// <summary>
        /// The request comes back as a handle/type pair, and createObject wraps it. The as-cast
        /// returns null when the wrapper is not a DtsDbRequest, which must convert implicitly to
        /// the declared MCDDbRequest return type.
        /// </summary>
        public MCDDbRequest DbRequest
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct resultObject = new ObjectInfo_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbRequest(Handle, out resultObject);
                if (IntPtr.Zero != errorHandle)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return DTS_ObjectMapper.createObject(resultObject.m_handle, resultObject.m_type) as DtsDbRequest;
            }
        }
        /// <summary>
        /// Responses of all types. GetDbResponsesByType narrows this to a single MCDResponseType.
        /// </summary>
        public MCDDbResponses DbResponses
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct resultObject = new ObjectInfo_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbResponses(Handle, out resultObject);
                if (IntPtr.Zero != errorHandle)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return DTS_ObjectMapper.createObject(resultObject.m_handle, resultObject.m_type) as DtsDbResponses;
            }
        }
        /// <summary>
        /// Converted the same way as DbRequest, and null if the created wrapper is not a
        /// DtsDbFunctionalClasses.
        /// </summary>
        public MCDDbFunctionalClasses DbFunctionalClasses
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct resultObject = new ObjectInfo_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbFunctionalClasses(Handle, out resultObject);
                if (IntPtr.Zero != errorHandle)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return DTS_ObjectMapper.createObject(resultObject.m_handle, resultObject.m_type) as DtsDbFunctionalClasses;
            }
        }
        /// <summary>
        /// Strings arrive as a String_Struct, and makeString builds the managed string on every
        /// read; no copy is kept in this object.
        /// </summary>
        public string Semantic
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct resultObject = new String_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getSemantic(Handle, out resultObject);
                if (IntPtr.Zero != errorHandle)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return resultObject.makeString();
            }
        }
        /// <summary>
        /// The native call writes the enum value straight into the out variable with no conversion.
        /// The bool and DtsComPrimitiveType getters below work the same way.
        /// </summary>
        public MCDTransmissionMode TransmissionMode
        {
            get
            {
                GC.KeepAlive(this);
                MCDTransmissionMode resultObject;
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getTransmissionMode(Handle, out resultObject);
                if (IntPtr.Zero != errorHandle)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return resultObject;
            }
        }
        /// <summary>
        /// The native flag is returned as delivered. A native error throws instead of yielding
        /// false.
        /// </summary>
        public bool IsApiExecutable
        {
            get
            {
                GC.KeepAlive(this);
                Boolean resultObject;
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_isApiExecutable(Handle, out resultObject);
                if (IntPtr.Zero != errorHandle)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return resultObject;
            }
        }
        public bool IsNoOperation
        {
            get
            {
                GC.KeepAlive(this);
                Boolean resultObject;
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_isNoOperation(Handle, out resultObject);
                if (IntPtr.Zero != errorHandle)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return resultObject;
            }
        }
        /// <summary>
        /// Unlike the MCD-typed members, this returns the Dts-specific primitive type enum.
        /// </summary>
        public DtsComPrimitiveType ComPrimitiveType
        {
            get
            {
                GC.KeepAlive(this);
                DtsComPrimitiveType resultObject;
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getComPrimitiveType(Handle, out resultObject);
                if (IntPtr.Zero != errorHandle)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return resultObject;
            }
        }
        /// <summary>
        /// The ID is an object result cast to DtsValue. Callers get null, not an exception, if
        /// createObject returns some other wrapper type.
        /// </summary>
        public MCDValue ID
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct resultObject = new ObjectInfo_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getID(Handle, out resultObject);
                if (IntPtr.Zero != errorHandle)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return DTS_ObjectMapper.createObject(resultObject.m_handle, resultObject.m_type) as DtsValue;
            }
        }

        /// <summary>
        /// Exposed as a method rather than a property, but it is a plain flag read with the same
        /// error handling.
        /// </summary>
        public bool SupportsPDUInformation()
        {
            GC.KeepAlive(this);
            Boolean resultObject;
            IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_supportsPDUInformation(Handle, out resultObject);
            if (IntPtr.Zero != errorHandle)
            {
                throw DTS_ObjectMapper.createException(errorHandle);
            }
            return resultObject;
        }

        /// <summary>
        /// The requested response type is passed unchanged to native code, and the result is cast
        /// to DtsDbResponses like the unfiltered DbResponses getter.
        /// </summary>
        public MCDDbResponses GetDbResponsesByType(MCDResponseType type)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct resultObject = new ObjectInfo_Struct();
            IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbResponsesByType(Handle, type, out resultObject);
            if (IntPtr.Zero != errorHandle)
            {
                throw DTS_ObjectMapper.createException(errorHandle);
            }
            return DTS_ObjectMapper.createObject(resultObject.m_handle, resultObject.m_type) as DtsDbResponses;
        }
        /// <summary>
        /// Declared with the Dts type itself, so no interface widening happens. A failed cast still
        /// gives null.
        /// </summary>
        public DtsDbProtocolParameters DbProtocolParameters
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct resultObject = new ObjectInfo_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbProtocolParameters(Handle, out resultObject);
                if (IntPtr.Zero != errorHandle)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return DTS_ObjectMapper.createObject(resultObject.m_handle, resultObject.m_type) as DtsDbProtocolParameters;
            }
        }
        /// <summary>
        /// The chart is identified to native code by its handle from DTS_ObjectMapper.getHandle.
        /// The as MappedObject cast hands getHandle null for a chart implementation not derived
        /// from MappedObject.
        /// </summary>
        public MCDDbEcuStateTransitions GetDbEcuStateTransitionsByDbObject(MCDDbEcuStateChart chart)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct resultObject = new ObjectInfo_Struct();
            IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbEcuStateTransitionsByDbObject(Handle, DTS_ObjectMapper.getHandle(chart as MappedObject), out resultObject);
            if (IntPtr.Zero != errorHandle)
            {
                throw DTS_ObjectMapper.createException(errorHandle);
            }
            return DTS_ObjectMapper.createObject(resultObject.m_handle, resultObject.m_type) as DtsDbEcuStateTransitions;
        }
        /// <summary>
        /// Semantic-string variant of the transition lookup. The string is passed as is to the
        /// native call, and the result is converted as in the chart overload.
        /// </summary>
        public MCDDbEcuStateTransitions GetDbEcuStateTransitionsBySemantic(string semantic)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct resultObject = new ObjectInfo_Struct();
            IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbEcuStateTransitionsBySemantic(Handle, semantic, out resultObject);
            if (IntPtr.Zero != errorHandle)
            {
                throw DTS_ObjectMapper.createException(errorHandle);
            }
            return DTS_ObjectMapper.createObject(resultObject.m_handle, resultObject.m_type) as DtsDbEcuStateTransitions;
        }
        /// <summary>
        /// Precondition states for a chart, found with the same handle lookup as
        /// GetDbEcuStateTransitionsByDbObject.
        /// </summary>
        public MCDDbEcuStates GetDbPreConditionStatesByDbObject(MCDDbEcuStateChart chart)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct resultObject = new ObjectInfo_Struct();
            IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbPreConditionStatesByDbObject(Handle, DTS_ObjectMapper.getHandle(chart as MappedObject), out resultObject);
            if (IntPtr.Zero != errorHandle)
            {
                throw DTS_ObjectMapper.createException(errorHandle);
            }
            return DTS_ObjectMapper.createObject(resultObject.m_handle, resultObject.m_type) as DtsDbEcuStates;
        }
        /// <summary>
        /// Semantic-string variant with the same DtsDbEcuStates conversion.
        /// </summary>
        public MCDDbEcuStates GetDbPreConditionStatesBySemantic(string semantic)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct resultObject = new ObjectInfo_Struct();
            IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbPreConditionStatesBySemantic(Handle, semantic, out resultObject);
            if (IntPtr.Zero != errorHandle)
            {
                throw DTS_ObjectMapper.createException(errorHandle);
            }
            return DTS_ObjectMapper.createObject(resultObject.m_handle, resultObject.m_type) as DtsDbEcuStates;
        }
        /// <summary>
        /// DID is read independently of HasDID; this getter does not check the flag before calling
        /// native code.
        /// </summary>
        public MCDValue DID
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct resultObject = new ObjectInfo_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDID(Handle, out resultObject);
                if (IntPtr.Zero != errorHandle)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return DTS_ObjectMapper.createObject(resultObject.m_handle, resultObject.m_type) as DtsValue;
            }
        }
        /// <summary>
        /// Flag read, returned exactly as the native call delivers it.
        /// </summary>
        public bool HasDID
        {
            get
            {
                GC.KeepAlive(this);
                Boolean resultObject;
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_hasDID(Handle, out resultObject);
                if (IntPtr.Zero != errorHandle)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return resultObject;
            }
        }

        /// <summary>
        /// String getter like Semantic, read from the DiagComPrimitive native function rather than
        /// the DtsDbObject ones below.
        /// </summary>
        public string InternalShortName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct resultObject = new String_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getInternalShortName(Handle, out resultObject);
                if (IntPtr.Zero != errorHandle)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return resultObject.makeString();
            }
        }

        // from DtsDbObject
        public string LongNameID
        {
            // From here down, the getters call the DtsDbObject, DtsNamedObject and DtsObject
            // native functions with this same handle.
            get
            {
                GC.KeepAlive(this);
                String_Struct resultObject = new String_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out resultObject);
                if (IntPtr.Zero != errorHandle)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return resultObject.makeString();
            }
        }
        // from DtsDbObject
        public string DescriptionID
        {
            // Built from a String_Struct on each read, like LongNameID.
            get
            {
                GC.KeepAlive(this);
                String_Struct resultObject = new String_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out resultObject);
                if (IntPtr.Zero != errorHandle)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return resultObject.makeString();
            }
        }
        // from DtsDbObject
        public string UniqueObjectIdentifier
        {
            // Same string conversion, using the DtsDbObject unique-identifier getter.
            get
            {
                GC.KeepAlive(this);
                String_Struct resultObject = new String_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out resultObject);
                if (IntPtr.Zero != errorHandle)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return resultObject.makeString();
            }
        }
        // from DtsDbObject
        public string DatabaseFile
        {
            // Same string conversion, using the DtsDbObject database-file getter.
            get
            {
                GC.KeepAlive(this);
                String_Struct resultObject = new String_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out resultObject);
                if (IntPtr.Zero != errorHandle)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return resultObject.makeString();
            }
        }
        // from DtsNamedObject
        public string Description
        {
            // Description, ShortName and LongName use the named-object getters, and each read
            // returns a freshly built string.
            get
            {
                GC.KeepAlive(this);
                String_Struct resultObject = new String_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out resultObject);
                if (IntPtr.Zero != errorHandle)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return resultObject.makeString();
            }
        }
        // from DtsNamedObject
        public string ShortName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct resultObject = new String_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out resultObject);
                if (IntPtr.Zero != errorHandle)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return resultObject.makeString();
            }
        }
        // from DtsNamedObject
        public string LongName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct resultObject = new String_Struct();
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out resultObject);
                if (IntPtr.Zero != errorHandle)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return resultObject.makeString();
            }
        }
        // from DtsNamedObject
        public UInt32 StringID
        {
            // The numeric string ID is returned as the UInt32 the native call delivers.
            get
            {
                GC.KeepAlive(this);
                UInt32 resultObject;
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out resultObject);
                if (IntPtr.Zero != errorHandle)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return resultObject;
            }
        }
        // from DtsObject
        public MCDObjectType ObjectType
        {
            // DtsDbDataRecordsImpl makes the identical calls, so object-type queries share one
            // handle pattern across wrapper classes.
            get
            {
                GC.KeepAlive(this);
                MCDObjectType resultObject;
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out resultObject);
                if (IntPtr.Zero != errorHandle)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return resultObject;
            }
        }
        // from DtsObject
        public uint ObjectID
        {
            // Read through the generic object getter. Like every member here, it throws on a
            // non-zero error handle instead of returning 0.
            get
            {
                GC.KeepAlive(this);
                UInt32 resultObject;
                IntPtr errorHandle = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out resultObject);
                if (IntPtr.Zero != errorHandle)
                {
                    throw DTS_ObjectMapper.createException(errorHandle);
                }
                return resultObject;
            }
        }
    }
}

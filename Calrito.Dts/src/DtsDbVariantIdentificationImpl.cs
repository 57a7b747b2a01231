/*
 * Holds one native DTS handle and exposes the read-only attributes of a database diagnostic
 * primitive, each through one CSWrap native function. Construction registers the wrapper with
 * DTS_ObjectMapper under the handle. Explicit disposal or finalization unregisters it and zeroes
 * the handle. Each accessor passes Handle to its native function and gets back an error pointer. A
 * non-zero pointer becomes a thrown exception via createException. On success the accessor returns
 * the raw out value, a string made from a String_Struct, or a wrapper that createObject builds
 * from a returned handle and type tag and that is then cast with as.
 */
namespace Calrito.Dts
{
    using System;
    using Calrito;
    
    
    /// <summary> 
    /// Implementation of interface MCDDbVariantIdentification.
    /// </summary>
    internal class DtsDbVariantIdentificationImpl : MappedObject, DtsDbVariantIdentification
    {
        
        /// <summary>
        /// Holds the wrapped native handle. IntPtr.Zero stands for no handle or a disposed wrapper,
        /// and Dispose acts only when the handle differs from it.
        /// </summary>
        protected System.IntPtr m_dtsHandle = System.IntPtr.Zero;
        
        /// <summary>
        /// Assigns Handle first and registers afterwards, so the mapper entry uses the same value
        /// that Dispose will later unregister. No check rejects a zero handle.
        /// </summary>
        public DtsDbVariantIdentificationImpl(System.IntPtr handle)
        {
            this.Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }
        
        /// <summary>
        /// Runs the cleanup with disposing set to true, then calls SuppressFinalize so the
        /// finalizer is skipped for this already cleaned-up object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// The disposing flag is not consulted, so both callers unregister the same way. Zeroing
        /// Handle makes repeat calls harmless: the first call unregisters and sets Zero, and the
        /// second sees Zero and returns.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if ((Handle != System.IntPtr.Zero))
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = System.IntPtr.Zero;
            }
        }
        
        /// <summary>
        /// Reached only when Dispose() was never called, because Dispose() suppresses finalization.
        /// It routes into the same cleanup with disposing set to false.
        /// </summary>
        ~DtsDbVariantIdentificationImpl()
        {
            Dispose(false);
        }
        
        /// <summary> 
        /// Get and set the DTS handle of this object.
        /// </summary>
        public System.IntPtr Handle
        {
            get
            {
                return this.m_dtsHandle;
            }
            // Assigning a new handle does not touch the mapper. The object stays registered under
            // the old value, and a later Dispose unregisters whatever value the field holds then.
            set
            {
                this.m_dtsHandle = value;
            }
        }
        
        /// <summary> 
        /// Get the value of attribute DbRequest.
        /// </summary>
        public MCDDbRequest DbRequest
        {
            get
            {
                System.GC.KeepAlive(this);
                ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
                // A returned IntPtr.Zero means success, and objectInfo then carries the handle and
                // type tag of the request. Any other pointer is an error.
                System.IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbRequest(Handle, out objectInfo);
                if ((error != System.IntPtr.Zero))
                {
                    // The error pointer is turned into an exception by createException and thrown,
                    // so objectInfo is not used after a failed call.
                    throw DTS_ObjectMapper.createException(error);
                }
                // Both the handle and the type tag go to createObject. The as cast to DtsDbRequest
                // yields null, not an exception, if the created object is of another type.
                return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsDbRequest;
            }
        }
        
        /// <summary> 
        /// Get the value of attribute DbResponses.
        /// </summary>
        public MCDDbResponses DbResponses
        {
            get
            {
                System.GC.KeepAlive(this);
                ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
                // Follows the DbRequest sequence for the response collection: call, check the
                // error pointer, then wrap.
                System.IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbResponses(Handle, out objectInfo);
                if ((error != System.IntPtr.Zero))
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                // The result is cast to DtsDbResponses and exposed as MCDDbResponses. A type
                // mismatch gives null.
                return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsDbResponses;
            }
        }
        
        /// <summary> 
        /// Get the value of attribute DbFunctionalClasses.
        /// </summary>
        public MCDDbFunctionalClasses DbFunctionalClasses
        {
            get
            {
                System.GC.KeepAlive(this);
                ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
                // Reads the functional-class collection. objectInfo is consumed only once the
                // error pointer is Zero.
                System.IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbFunctionalClasses(Handle, out objectInfo);
                if ((error != System.IntPtr.Zero))
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsDbFunctionalClasses;
            }
        }
        
        /// <summary> 
        /// Get the value of attribute Semantic.
        /// </summary>
        public string Semantic
        {
            get
            {
                System.GC.KeepAlive(this);
                String_Struct str = new String_Struct();
                // The native call fills a String_Struct rather than returning a managed string
                // directly.
                System.IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getSemantic(Handle, out str);
                if ((error != System.IntPtr.Zero))
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                // makeString converts the structure to a managed string. This step runs only when
                // the error check passed.
                return str.makeString();
            }
        }
        
        /// <summary> 
        /// Get the value of attribute TransmissionMode.
        /// </summary>
        public MCDTransmissionMode TransmissionMode
        {
            get
            {
                System.GC.KeepAlive(this);
                MCDTransmissionMode tTransmissionMode;
                // The transmission mode enum is written directly into the out variable, so nothing
                // is converted afterwards. Failure throws before the return.
                System.IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getTransmissionMode(Handle, out tTransmissionMode);
                if ((error != System.IntPtr.Zero))
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return tTransmissionMode;
            }
        }
        
        /// <summary> 
        /// Get the value of attribute IsApiExecutable.
        /// </summary>
        public bool IsApiExecutable
        {
            get
            {
                System.GC.KeepAlive(this);
                System.Boolean tIsApiExecutable;
                // Boolean attributes read a System.Boolean out value and need no wrapper. The
                // error check still comes first.
                System.IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_isApiExecutable(Handle, out tIsApiExecutable);
                if ((error != System.IntPtr.Zero))
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return tIsApiExecutable;
            }
        }
        
        /// <summary> 
        /// Get the value of attribute IsNoOperation.
        /// </summary>
        public bool IsNoOperation
        {
            get
            {
                System.GC.KeepAlive(this);
                System.Boolean tIsNoOperation;
                // Same boolean sequence as IsApiExecutable, through the isNoOperation entry point.
                System.IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_isNoOperation(Handle, out tIsNoOperation);
                if ((error != System.IntPtr.Zero))
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return tIsNoOperation;
            }
        }
        
        /// <summary> 
        /// Get the value of attribute ComPrimitiveType.
        /// </summary>
        public DtsComPrimitiveType ComPrimitiveType
        {
            get
            {
                System.GC.KeepAlive(this);
                DtsComPrimitiveType dtsComPrimitiveType;
                // The primitive type arrives as a DtsComPrimitiveType value written by the native
                // call and is returned unchanged.
                System.IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getComPrimitiveType(Handle, out dtsComPrimitiveType);
                if ((error != System.IntPtr.Zero))
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return dtsComPrimitiveType;
            }
        }
        
        /// <summary> 
        /// Get the value of attribute ID.
        /// </summary>
        public MCDValue ID
        {
            get
            {
                System.GC.KeepAlive(this);
                ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
                // ID arrives as an object handle and type tag, not a plain number, so it is
                // wrapped through createObject.
                System.IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getID(Handle, out objectInfo);
                if ((error != System.IntPtr.Zero))
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                // The created object is cast to DtsValue. A different type yields null through as.
                return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsValue;
            }
        }
        
        /// <summary> 
        /// Determine if PDU information are supported.
        /// </summary>
        public bool SupportsPDUInformation()
        {
            System.GC.KeepAlive(this);
            System.Boolean tReturnValue;
            // A method, not a property, with the same call, check and return steps and a boolean
            // out value.
            System.IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_supportsPDUInformation(Handle, out tReturnValue);
            if ((error != System.IntPtr.Zero))
            {
                throw DTS_ObjectMapper.createException(error);
            }
            return tReturnValue;
        }
        
        /// <summary> 
        /// Gets all DB responses of a given type.
        /// </summary>
        public MCDDbResponses GetDbResponsesByType(MCDResponseType type)
        {
            System.GC.KeepAlive(this);
            ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
            // The requested response type is forwarded unchanged. The managed code performs no
            // validation, and the native side determines which responses are returned.
            System.IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbResponsesByType(Handle, type, out objectInfo);
            if ((error != System.IntPtr.Zero))
            {
                throw DTS_ObjectMapper.createException(error);
            }
            return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsDbResponses;
        }
        
        /// <summary> 
        /// Get the value of attribute DbProtocolParameters.
        /// </summary>
        public DtsDbProtocolParameters DbProtocolParameters
        {
            get
            {
                System.GC.KeepAlive(this);
                ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
                // Returns the concrete DtsDbProtocolParameters type, so the cast target and the
                // declared return type match.
                System.IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbProtocolParameters(Handle, out objectInfo);
                if ((error != System.IntPtr.Zero))
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsDbProtocolParameters;
            }
        }
        
        /// <summary> 
        /// Gets all state transitions by a state chart reference.
        /// </summary>
        public MCDDbEcuStateTransitions GetDbEcuStateTransitionsByDbObject(MCDDbEcuStateChart chart)
        {
            System.GC.KeepAlive(this);
            ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
            // The chart becomes a native handle through a cast to MappedObject and
            // DTS_ObjectMapper.getHandle. If chart is not a MappedObject, getHandle receives null
            // from the as cast.
            System.IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbEcuStateTransitionsByDbObject(Handle, DTS_ObjectMapper.getHandle(chart as MappedObject), out objectInfo);
            if ((error != System.IntPtr.Zero))
            {
                throw DTS_ObjectMapper.createException(error);
            }
            return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsDbEcuStateTransitions;
        }
        
        /// <summary> 
        /// Gets all state transitions by a semantic.
        /// </summary>
        public MCDDbEcuStateTransitions GetDbEcuStateTransitionsBySemantic(string semantic)
        {
            System.GC.KeepAlive(this);
            ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
            // semantic is handed to the native call without a null or empty check here. The
            // managed side applies no filter of its own.
            System.IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbEcuStateTransitionsBySemantic(Handle, semantic, out objectInfo);
            if ((error != System.IntPtr.Zero))
            {
                throw DTS_ObjectMapper.createException(error);
            }
            return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsDbEcuStateTransitions;
        }
        
        /// <summary> 
        /// Gets all precondition states by a state chart reference.
        /// </summary>
        public MCDDbEcuStates GetDbPreConditionStatesByDbObject(MCDDbEcuStateChart chart)
        {
            System.GC.KeepAlive(this);
            ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
            // Uses the same chart-to-handle conversion as the transition lookup, but wraps the
            // result as DtsDbEcuStates for the precondition states.
            System.IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbPreConditionStatesByDbObject(Handle, DTS_ObjectMapper.getHandle(chart as MappedObject), out objectInfo);
            if ((error != System.IntPtr.Zero))
            {
                throw DTS_ObjectMapper.createException(error);
            }
            return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsDbEcuStates;
        }
        
        /// <summary> 
        /// Gets all precondition states by a semantic.
        /// </summary>
        public MCDDbEcuStates GetDbPreConditionStatesBySemantic(string semantic)
        {
            System.GC.KeepAlive(this);
            ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
            // Semantic-based precondition lookup. The result is cast to DtsDbEcuStates only after
            // the error pointer is confirmed Zero.
            System.IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbPreConditionStatesBySemantic(Handle, semantic, out objectInfo);
            if ((error != System.IntPtr.Zero))
            {
                throw DTS_ObjectMapper.createException(error);
            }
            return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsDbEcuStates;
        }
        
        /// <summary> 
        /// Get the value of attribute DID.
        /// </summary>
        public MCDValue DID
        {
            get
            {
                System.GC.KeepAlive(this);
                ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
                // DID is fetched as an object and wrapped as DtsValue. HasDID is not consulted
                // first; any failure surfaces as the exception from the error pointer.
                System.IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDID(Handle, out objectInfo);
                if ((error != System.IntPtr.Zero))
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsValue;
            }
        }
        
        /// <summary> 
        /// Get the value of attribute HasDID.
        /// </summary>
        public bool HasDID
        {
            get
            {
                System.GC.KeepAlive(this);
                System.Boolean tHasDID;
                // Independent native call that reports through a boolean out value whether a DID
                // is present.
                System.IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_hasDID(Handle, out tHasDID);
                if ((error != System.IntPtr.Zero))
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return tHasDID;
            }
        }
        
        /// <summary> 
        /// Get the value of attribute InternalShortName.
        /// </summary>
        public string InternalShortName
        {
            get
            {
                System.GC.KeepAlive(this);
                String_Struct str = new String_Struct();
                // String_Struct sequence for the internal short name, a native function separate
                // from the ShortName getter below.
                System.IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getInternalShortName(Handle, out str);
                if ((error != System.IntPtr.Zero))
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return str.makeString();
            }
        }
        
        /// <summary> 
        /// Get the value of attribute LongNameID.
        /// </summary>
        public string LongNameID
        {
            get
            {
                System.GC.KeepAlive(this);
                String_Struct str = new String_Struct();
                // The remaining getters call entry points under the DtsDbObject, DtsNamedObject
                // and DtsObject prefixes, still passing this wrapper's Handle.
                System.IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out str);
                if ((error != System.IntPtr.Zero))
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return str.makeString();
            }
        }
        
        /// <summary> 
        /// Get the value of attribute DescriptionID.
        /// </summary>
        public string DescriptionID
        {
            get
            {
                System.GC.KeepAlive(this);
                String_Struct str = new String_Struct();
                // Description identifier text, converted by makeString after a successful call.
                System.IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out str);
                if ((error != System.IntPtr.Zero))
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return str.makeString();
            }
        }
        
        /// <summary> 
        /// Get the value of attribute UniqueObjectIdentifier.
        /// </summary>
        public string UniqueObjectIdentifier
        {
            get
            {
                System.GC.KeepAlive(this);
                String_Struct str = new String_Struct();
                // Reads the unique identifier string. An error throws before makeString is
                // reached.
                System.IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out str);
                if ((error != System.IntPtr.Zero))
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return str.makeString();
            }
        }
        
        /// <summary> 
        /// Get the value of attribute DatabaseFile.
        /// </summary>
        public string DatabaseFile
        {
            get
            {
                System.GC.KeepAlive(this);
                String_Struct str = new String_Struct();
                // Database file name via the DtsDbObject entry point, converted only on success.
                System.IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out str);
                if ((error != System.IntPtr.Zero))
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return str.makeString();
            }
        }
        
        /// <summary> 
        /// Get the value of attribute Description.
        /// </summary>
        public string Description
        {
            get
            {
                System.GC.KeepAlive(this);
                String_Struct str = new String_Struct();
                // Description text from the DtsNamedObject entry point, a separate native call
                // from DescriptionID.
                System.IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out str);
                if ((error != System.IntPtr.Zero))
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return str.makeString();
            }
        }
        
        /// <summary> 
        /// Get the value of attribute ShortName.
        /// </summary>
        public string ShortName
        {
            get
            {
                System.GC.KeepAlive(this);
                String_Struct str = new String_Struct();
                // Short name via DtsNamedObject, distinct from InternalShortName, which uses the
                // diagnostic-primitive entry point.
                System.IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out str);
                if ((error != System.IntPtr.Zero))
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return str.makeString();
            }
        }
        
        /// <summary> 
        /// Get the value of attribute LongName.
        /// </summary>
        public string LongName
        {
            get
            {
                System.GC.KeepAlive(this);
                String_Struct str = new String_Struct();
                // Long name via DtsNamedObject, separate from LongNameID, which reads through
                // DtsDbObject.
                System.IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out str);
                if ((error != System.IntPtr.Zero))
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return str.makeString();
            }
        }
        
        /// <summary> 
        /// Get the value of attribute StringID.
        /// </summary>
        public uint StringID
        {
            get
            {
                System.GC.KeepAlive(this);
                uint tStringID;
                // StringID is a uint written directly by the native call, not a string like the ID
                // getters above.
                System.IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out tStringID);
                if ((error != System.IntPtr.Zero))
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return tStringID;
            }
        }
        
        /// <summary> 
        /// Get the value of attribute ObjectType.
        /// </summary>
        public MCDObjectType ObjectType
        {
            get
            {
                System.GC.KeepAlive(this);
                MCDObjectType tObjectType;
                // The object type enum from the DtsObject entry point, returned as written once
                // the error pointer is Zero.
                System.IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out tObjectType);
                if ((error != System.IntPtr.Zero))
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return tObjectType;
            }
        }
        
        /// <summary> 
        /// Get the value of attribute ObjectID.
        /// </summary>
        public uint ObjectID
        {
            get
            {
                System.GC.KeepAlive(this);
                uint tObjectID;
                // ObjectID is a uint out value. A non-zero error pointer throws instead of
                // returning it.
                System.IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out tObjectID);
                if ((error != System.IntPtr.Zero))
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                return tObjectID;
            }
        }
    }
}

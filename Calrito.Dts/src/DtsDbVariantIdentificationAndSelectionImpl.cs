/*
 * Wraps one native DTS handle as a managed object and exposes read-only attributes of a database
 * diagnostic primitive, each by forwarding to one CSWrap native function. The constructor
 * registers the wrapper with DTS_ObjectMapper under its handle. Dispose or the finalizer
 * unregisters it and sets the handle to zero. Every accessor follows one sequence: call the native
 * function with Handle, and turn a non-zero error pointer into a thrown exception through
 * DTS_ObjectMapper.createException. Otherwise it returns the out value directly, a string built
 * from a String_Struct, or a wrapper that DTS_ObjectMapper.createObject builds from a returned
 * handle and type tag.
 */
namespace Calrito.Dts
{
    using System;
    using Calrito;
    
    
    /// <summary> 
    /// Implementation of interface MCDDbVariantIdentificationAndSelection.
    /// </summary>
    internal class DtsDbVariantIdentificationAndSelectionImpl : MappedObject, DtsDbVariantIdentificationAndSelection
    {
        
        /// <summary>
        /// Native handle of the wrapped object. IntPtr.Zero marks a wrapper with no handle or one
        /// already disposed, and Dispose tests for exactly this value before unregistering.
        /// </summary>
        protected System.IntPtr m_dtsHandle = System.IntPtr.Zero;
        
        /// <summary>
        /// Stores the handle before registering, so registerObject receives the same value that
        /// Dispose later passes to unregisterObject. The constructor does not check the handle, so
        /// a zero handle is stored and registered as given.
        /// </summary>
        public DtsDbVariantIdentificationAndSelectionImpl(System.IntPtr handle)
        {
            this.Handle = handle;
            DTS_ObjectMapper.registerObject(Handle, this);
        }
        
        /// <summary>
        /// Runs the shared cleanup with disposing set to true, then suppresses finalization so the
        /// finalizer does not run again for an object that is already cleaned up.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Cleanup ignores the disposing flag: the explicit path and the finalizer path both
        /// unregister the handle and set it to zero. Because the handle is zeroed, a second call
        /// finds Zero and does nothing. For example, calling Dispose() twice unregisters only once.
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
        /// Runs only if Dispose() was never called, since Dispose() suppresses finalization. It
        /// unregisters through the same path with disposing set to false.
        /// </summary>
        ~DtsDbVariantIdentificationAndSelectionImpl()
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
            // The setter only assigns the field and neither registers the new value nor
            // unregisters the old one. After a change, the mapper still holds this object under
            // the old handle, while a later Dispose unregisters the new handle instead.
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
                // The native call returns an error pointer. IntPtr.Zero means success, and
                // objectInfo then holds the handle and type tag of the request object. Any other
                // value means failure.
                System.IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbRequest(Handle, out objectInfo);
                if ((error != System.IntPtr.Zero))
                {
                    // On failure the error pointer goes to createException and the resulting
                    // exception is thrown, so the partly filled objectInfo is never read.
                    throw DTS_ObjectMapper.createException(error);
                }
                // createObject receives both the native handle and its type tag. The as cast
                // yields null rather than throwing if the object it returns is not a DtsDbRequest.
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
                // Same call, check and wrap sequence as DbRequest. Here the out-structure
                // describes the collection of responses.
                System.IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbResponses(Handle, out objectInfo);
                if ((error != System.IntPtr.Zero))
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                // The wrapper is cast to DtsDbResponses but returned through the MCDDbResponses
                // interface. A mismatched object type gives null, not an exception.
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
                // Fetches the functional-class collection with the same error-pointer convention.
                // objectInfo is read only when the returned pointer is IntPtr.Zero.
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
                // String results come back in a String_Struct filled by the native call.
                System.IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getSemantic(Handle, out str);
                if ((error != System.IntPtr.Zero))
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                // makeString turns the native string structure into a managed string. It is
                // reached only after the error check has passed.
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
                // Enum values are written straight into the out variable by the native call, so no
                // conversion follows. On error the exception is thrown before the variable is
                // returned.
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
                // Boolean attributes use a plain System.Boolean out variable and skip any wrapper
                // creation. A non-zero error pointer still throws before the value is used.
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
                // Same boolean sequence as IsApiExecutable, using the isNoOperation entry point.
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
                // The primitive type comes back as a DtsComPrimitiveType enum value written
                // directly by the native call.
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
                // ID is delivered as an object handle and type tag, not as a number, so it goes
                // through createObject like the collection getters.
                System.IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getID(Handle, out objectInfo);
                if ((error != System.IntPtr.Zero))
                {
                    throw DTS_ObjectMapper.createException(error);
                }
                // The created object is cast to DtsValue. If the native side describes another
                // type, the as cast gives null.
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
            // A method rather than a property, but it follows the same call, check and return
            // sequence with a boolean out value.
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
            // The response-type filter is passed to the native call unchanged, with no
            // managed-side validation. The native side alone decides which responses match.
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
                // Unlike most object getters, this returns the concrete DtsDbProtocolParameters
                // type rather than an MCD interface, so the as cast and the return type are the
                // same.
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
            // Converts the chart to a native handle by casting it to MappedObject and asking
            // DTS_ObjectMapper.getHandle. A chart that is not a MappedObject reaches getHandle as
            // null through the as cast.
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
            // The semantic string goes to the native call as given. Null or empty text is not
            // checked here, and the managed side adds no filtering of its own.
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
            // Same chart-to-handle conversion as GetDbEcuStateTransitionsByDbObject. Here the
            // result is wrapped as DtsDbEcuStates, the precondition state collection.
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
            // Same semantic-based lookup as the transition query, but the result is cast to
            // DtsDbEcuStates. A non-zero error pointer throws before any wrapper is created.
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
                // DID is fetched as an object and wrapped as DtsValue. This getter does not
                // consult HasDID first; a failure shows up only as the exception built from the
                // native error pointer.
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
                // A separate native call from DID that reports through a boolean out value whether
                // a DID exists.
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
                // Same String_Struct sequence as Semantic, using the internal short-name entry
                // point of the diagnostic primitive.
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
                // From here on, the getters call entry points under the DtsDbObject,
                // DtsNamedObject and DtsObject prefixes instead of DtsDbDiagComPrimitive. Each
                // still passes this wrapper's Handle.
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
                // Returns the description identifier as a managed string built by makeString after
                // a successful call.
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
                // Unique identifier text is read through the same String_Struct conversion. An
                // error pointer throws before makeString runs.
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
                // Reads the database file name through the DtsDbObject entry point. The string is
                // converted only on success.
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
                // Description text comes from the DtsNamedObject entry point, not from
                // DescriptionID. The two are separate native calls.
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
                // Short name through the DtsNamedObject entry point, separate from
                // InternalShortName above, which uses a different native function.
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
                // Long name text via the DtsNamedObject entry point, distinct from the LongNameID
                // getter that reads through DtsDbObject.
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
                // StringID is a numeric uint written directly by the native call, unlike the
                // string-valued ID getters above.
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
                // The object type enum comes from the DtsObject entry point and is returned as
                // written once the error pointer is Zero.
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
                // ObjectID is a uint out value from the DtsObject entry point. As in every getter,
                // a non-zero error pointer throws instead of returning it.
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

/*
 * Wraps a native object handle so it can be used as a managed DtsDbDynIdClearComPrimitive. The
 * constructor stores the handle and registers this instance with DTS_ObjectMapper. Dispose or the
 * finalizer later unregisters it and sets the handle to zero. Every property and method follows
 * one pattern: call a CSWrap native function with Handle and an out value, throw the exception
 * built from a non-zero returned pointer, and otherwise convert the out value. Plain enums, bools
 * and uints come back unchanged, strings and string arrays come back as structs that are
 * converted, and object results come back as an ObjectInfo_Struct that DTS_ObjectMapper turns into
 * a managed wrapper.
 */
using System;

namespace Calrito.Dts
{
    /// <summary>
    /// The same handle is passed to native functions from several families (DtsDbDataPrimitive,
    /// DtsDbDiagComPrimitive, DtsDbObject, DtsNamedObject, DtsObject and others), so this one class
    /// answers all of those interface members for a single native object.
    /// </summary>
    internal class DtsDbDynIdClearComPrimitiveImpl : MappedObject, DtsDbDynIdClearComPrimitive
    {
        /// <summary>
        /// A zero value means this instance holds no registered handle; Dispose relies on that to
        /// decide whether to unregister.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        /// <summary>
        /// No check is made on the incoming handle, so whatever value is passed is stored and
        /// registered as given.
        /// </summary>
        public DtsDbDynIdClearComPrimitiveImpl(IntPtr handle)
        {
            Handle = handle;
            // Registration comes after Handle is assigned because registerObject reads the handle
            // from the property to key the mapping to this instance.
            DTS_ObjectMapper.registerObject(Handle, this);
            
        }

        #region class Dispose pattern

        /// <summary>
        /// release native API object.
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) does the unregistering, and SuppressFinalize then stops the finalizer
            // from repeating that work later.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing flag does not change what happens here, so explicit disposal and
        /// finalization both follow the same path.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Because the handle is zeroed below, a second Dispose call, or a finalizer run after
            // Dispose, skips the unregister step and does nothing.
            if (this.Handle != IntPtr.Zero)
            {
                // Unregistering must happen before the handle is cleared, since the mapping is
                // keyed by the handle value; clearing it first would pass zero instead.
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        // Unmanaged resources exist
        // => need to implement Dispose pattern and finalizer
        // warning: must not access managed objects in finalizer!
        ~DtsDbDynIdClearComPrimitiveImpl()
        {
            // Runs only if Dispose was never called, because Dispose suppresses finalization.
            Dispose(false);
        }
        #endregion

        /// <summary>
        /// This is the value handed to every native call below; after Dispose it reads as
        /// IntPtr.Zero.
        /// </summary>
        public IntPtr Handle
        {
            get => m_dtsHandle;
            set => m_dtsHandle = value;
        }



        public string[] DefinitionModes
        { get
            {
                // GC.KeepAlive(this) marks the instance as reachable at this point, so the
                // finalizer that unregisters the handle cannot have run before here.
                GC.KeepAlive(this);
                StringArray_Struct value = new StringArray_Struct();
                // The native call returns an exception pointer rather than the result; zero means
                // success, and the result is written into value.
                IntPtr ex = CSWrap.CSNIDTS_DtsDbDynIdClearComPrimitive_getDefinitionModes( Handle, out value );
            
                // A non-zero pointer means the native side failed, and the content of value is
                // then ignored.
                if( ex != IntPtr.Zero ) 
                {
                    // createException turns the native exception pointer into a managed exception,
                    // which is thrown in place of returning a result.
                    throw DTS_ObjectMapper.createException(ex);
                }           
                // The native string array struct is converted to a managed string[] only after the
                // call has succeeded.
                return value.ToStringArray();
            }
        }
        public MCDRuntimeMode RuntimeMode
        { get
            {
                GC.KeepAlive(this);
                MCDRuntimeMode value;
                // This reads through the DtsDbDiagService function family with the same handle,
                // and the enum is written directly into value without any conversion.
                IntPtr ex = CSWrap.CSNIDTS_DtsDbDiagService_getRuntimeMode( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                return value;
            }
        }
        public MCDDbAccessLevel AccessLevel
        { get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value = new ObjectInfo_Struct();
                // Object-valued results arrive as an ObjectInfo_Struct carrying a native handle
                // and a type tag, not as a managed object.
                IntPtr ex = CSWrap.CSNIDTS_DtsDbDataPrimitive_getAccessLevel( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                // createObject builds or looks up a wrapper from the handle and type tag; the as
                // cast yields null if that wrapper is not a DtsDbAccessLevel, so callers may
                // receive null.
                return DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsDbAccessLevel;
            }
        }
        public MCDRepetitionMode RepetitionMode
        { get
            {
                GC.KeepAlive(this);
                MCDRepetitionMode value;
                // The enum value is passed back as the native side reports it.
                IntPtr ex = CSWrap.CSNIDTS_DtsDbDataPrimitive_getRepetitionMode( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                return value;
            }
        }
        public MCDDbSpecialDataGroups DbSDGs
        { get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value = new ObjectInfo_Struct();
                // The special data groups come back as an object handle that is wrapped below, in
                // the same way as AccessLevel.
                IntPtr ex = CSWrap.CSNIDTS_DtsDbDataPrimitive_getDbSDGs( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                // As with every as cast in this class, a wrapper of a different type produces null
                // instead of an exception.
                return DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsDbSpecialDataGroups;
            }
        }
        /// <summary>
        /// Unlike the properties, this takes an argument that selects which related primitives are
        /// wanted.
        /// </summary>
        public MCDDbDataPrimitives GetRelatedDataPrimitives( string relationType)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct value = new ObjectInfo_Struct();
            // relationType is passed unchanged to the native call, and CSWrap handles its
            // marshalling; no null or empty check is made here.
            IntPtr ex = CSWrap.CSNIDTS_DtsDbDataPrimitive_getRelatedDataPrimitives( Handle, relationType, out value );
            
            if( ex != IntPtr.Zero ) 
            {
                throw DTS_ObjectMapper.createException(ex);
            }           
            return DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsDbDataPrimitives;
        }
        public uint RepetitionTime
        { get
            {
                GC.KeepAlive(this);
                uint value;
                // The uint is returned as reported, with no unit conversion applied here.
                IntPtr ex = CSWrap.CSNIDTS_DtsDbDataPrimitive_getRepetitionTime( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                return value;
            }
        }
        public MCDAudience AudienceState
        { get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value = new ObjectInfo_Struct();
                // The audience state comes back as an object handle, wrapped as DtsAudience below.
                IntPtr ex = CSWrap.CSNIDTS_DtsDbDataPrimitive_getAudienceState( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                return DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsAudience;
            }
        }
        public MCDDbAdditionalAudiences DbDisabledAdditionalAudiences
        { get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value = new ObjectInfo_Struct();
                // The disabled and enabled audience lists use two separate native functions but
                // are wrapped as the same DtsDbAdditionalAudiences type.
                IntPtr ex = CSWrap.CSNIDTS_DtsDbDataPrimitive_getDbDisabledAdditionalAudiences( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                return DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsDbAdditionalAudiences;
            }
        }
        public MCDDbAdditionalAudiences DbEnabledAdditionalAudiences
        { get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value = new ObjectInfo_Struct();
                IntPtr ex = CSWrap.CSNIDTS_DtsDbDataPrimitive_getDbEnabledAdditionalAudiences( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                return DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsDbAdditionalAudiences;
            }
        }
        public MCDDbRequest DbRequest
        { get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value = new ObjectInfo_Struct();
                // The request definition comes back as an object handle, wrapped as DtsDbRequest
                // below.
                IntPtr ex = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbRequest( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                return DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsDbRequest;
            }
        }
        public MCDDbResponses DbResponses
        { get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value = new ObjectInfo_Struct();
                // This returns all responses, while GetDbResponsesByType below asks the native
                // side to filter by a response type.
                IntPtr ex = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbResponses( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                return DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsDbResponses;
            }
        }
        public MCDDbFunctionalClasses DbFunctionalClasses
        { get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value = new ObjectInfo_Struct();
                IntPtr ex = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbFunctionalClasses( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                return DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsDbFunctionalClasses;
            }
        }
        public string Semantic
        { get
            {
                GC.KeepAlive(this);
                String_Struct value = new String_Struct();
                // String results arrive in a String_Struct, and makeString produces the managed
                // string once the call has succeeded.
                IntPtr ex = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getSemantic( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                return value.makeString();
            }
        }
        public MCDTransmissionMode TransmissionMode
        { get
            {
                GC.KeepAlive(this);
                MCDTransmissionMode value;
                IntPtr ex = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getTransmissionMode( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                return value;
            }
        }
        public bool IsApiExecutable
        { get
            {
                GC.KeepAlive(this);
                bool value;
                // Bool results are written straight into value, with no conversion.
                IntPtr ex = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_isApiExecutable( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                return value;
            }
        }
        public bool IsNoOperation
        { get
            {
                GC.KeepAlive(this);
                bool value;
                IntPtr ex = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_isNoOperation( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                return value;
            }
        }
        public DtsComPrimitiveType ComPrimitiveType
        { get
            {
                GC.KeepAlive(this);
                DtsComPrimitiveType value;
                // The primitive type enum is read from the DtsDbDiagComPrimitive family, even
                // though this object registers itself as a dynamic ID clear primitive.
                IntPtr ex = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getComPrimitiveType( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                return value;
            }
        }
        public MCDValue ID
        { get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value = new ObjectInfo_Struct();
                IntPtr ex = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getID( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                return DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsValue;
            }
        }
        public bool SupportsPDUInformation()
        {
            GC.KeepAlive(this);
            bool value;
            IntPtr ex = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_supportsPDUInformation( Handle, out value );
            
            if( ex != IntPtr.Zero ) 
            {
                throw DTS_ObjectMapper.createException(ex);
            }           
            return value;
        }
        public MCDDbResponses GetDbResponsesByType( MCDResponseType type)
        {
            // Same call pattern as DbResponses, but the MCDResponseType argument is forwarded so
            // the native side does the filtering.
            GC.KeepAlive(this);
            ObjectInfo_Struct value = new ObjectInfo_Struct();
            // The enum argument is passed as is, with no range check on this side.
            IntPtr ex = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbResponsesByType( Handle, type , out value );
            
            if( ex != IntPtr.Zero ) 
            {
                throw DTS_ObjectMapper.createException(ex);
            }           
            return DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsDbResponses;
        }
        public DtsDbProtocolParameters DbProtocolParameters
        { get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value = new ObjectInfo_Struct();
                // The protocol parameters come back as an object handle, wrapped as
                // DtsDbProtocolParameters below.
                IntPtr ex = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbProtocolParameters( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                return DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsDbProtocolParameters;
            }
        }
        /// <summary>
        /// Takes a chart object instead of a string and must turn it into a native handle before
        /// the call.
        /// </summary>
        public MCDDbEcuStateTransitions GetDbEcuStateTransitionsByDbObject( MCDDbEcuStateChart chart)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct value = new ObjectInfo_Struct();
            // The chart is passed as an interface, so it is cast to MappedObject and its native
            // handle is fetched through getHandle; the native side receives only that handle.
            IntPtr ex = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbEcuStateTransitionsByDbObject( Handle, DTS_ObjectMapper.getHandle(chart as MappedObject) , out value );
            
            if( ex != IntPtr.Zero ) 
            {
                throw DTS_ObjectMapper.createException(ex);
            }           
            return DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsDbEcuStateTransitions;
        }
        public MCDDbEcuStateTransitions GetDbEcuStateTransitionsBySemantic( string semantic)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct value = new ObjectInfo_Struct();
            // The semantic string version of the transition lookup, with the string forwarded
            // unchanged.
            IntPtr ex = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbEcuStateTransitionsBySemantic( Handle, semantic , out value );
            
            if( ex != IntPtr.Zero ) 
            {
                throw DTS_ObjectMapper.createException(ex);
            }           
            return DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsDbEcuStateTransitions;
        }
        public MCDDbEcuStates GetDbPreConditionStatesByDbObject( MCDDbEcuStateChart chart)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct value = new ObjectInfo_Struct();
            // Resolves the chart to its native handle in the same way as
            // GetDbEcuStateTransitionsByDbObject, but returns precondition states instead of
            // transitions.
            IntPtr ex = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbPreConditionStatesByDbObject( Handle, DTS_ObjectMapper.getHandle(chart as MappedObject) , out value );
            
            if( ex != IntPtr.Zero ) 
            {
                throw DTS_ObjectMapper.createException(ex);
            }           
            return DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsDbEcuStates;
        }
        public MCDDbEcuStates GetDbPreConditionStatesBySemantic( string semantic)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct value = new ObjectInfo_Struct();
            // Lookup by semantic string, forwarded unchanged, for the same precondition states.
            IntPtr ex = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbPreConditionStatesBySemantic( Handle, semantic , out value );
            
            if( ex != IntPtr.Zero ) 
            {
                throw DTS_ObjectMapper.createException(ex);
            }           
            return DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsDbEcuStates;
        }
        public MCDValue DID
        { get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value = new ObjectInfo_Struct();
                // Returns the DID value as a DtsValue wrapper, in the same way as ID above.
                IntPtr ex = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDID( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                return DTS_ObjectMapper.createObject(value.m_handle, value.m_type) as DtsValue;
            }
        }
        public bool HasDID
        { get
            {
                GC.KeepAlive(this);
                bool value;
                // HasDID is a separate native query, so callers can check it before reading DID.
                IntPtr ex = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_hasDID( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                return value;
            }
        }
        public string InternalShortName
        { get
            {
                GC.KeepAlive(this);
                String_Struct value = new String_Struct();
                // This name string comes from the DtsDbDiagComPrimitive family, while ShortName
                // below comes from DtsNamedObject.
                IntPtr ex = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getInternalShortName( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                return value.makeString();
            }
        }
        public string LongNameID
        { get
            {
                GC.KeepAlive(this);
                String_Struct value = new String_Struct();
                // From here on the getters use the DtsDbObject function family, again passing the
                // same handle.
                IntPtr ex = CSWrap.CSNIDTS_DtsDbObject_getLongNameID( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                return value.makeString();
            }
        }
        public string DescriptionID
        { get
            {
                GC.KeepAlive(this);
                String_Struct value = new String_Struct();
                // The description ID string is converted with makeString after the error check,
                // like the other string getters.
                IntPtr ex = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                return value.makeString();
            }
        }
        public string UniqueObjectIdentifier
        { get
            {
                GC.KeepAlive(this);
                String_Struct value = new String_Struct();
                // Returns the unique identifier string as the native side reports it.
                IntPtr ex = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                return value.makeString();
            }
        }
        public string DatabaseFile
        { get
            {
                GC.KeepAlive(this);
                String_Struct value = new String_Struct();
                // Returns the database file string as the native side reports it.
                IntPtr ex = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                return value.makeString();
            }
        }
        public string Description
        { get
            {
                GC.KeepAlive(this);
                String_Struct value = new String_Struct();
                // From here on the getters use the DtsNamedObject function family.
                IntPtr ex = CSWrap.CSNIDTS_DtsNamedObject_getDescription( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                return value.makeString();
            }
        }
        public string ShortName
        { get
            {
                GC.KeepAlive(this);
                String_Struct value = new String_Struct();
                // The short name is read through the DtsNamedObject family.
                IntPtr ex = CSWrap.CSNIDTS_DtsNamedObject_getShortName( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                return value.makeString();
            }
        }
        public string LongName
        { get
            {
                GC.KeepAlive(this);
                String_Struct value = new String_Struct();
                // The long name is read through the DtsNamedObject family, like ShortName above.
                IntPtr ex = CSWrap.CSNIDTS_DtsNamedObject_getLongName( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                return value.makeString();
            }
        }
        public uint StringID
        { get
            {
                GC.KeepAlive(this);
                uint value;
                // StringID is a plain uint from the DtsNamedObject family.
                IntPtr ex = CSWrap.CSNIDTS_DtsNamedObject_getStringID( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                return value;
            }
        }
        public MCDObjectType ObjectType
        { get
            {
                GC.KeepAlive(this);
                MCDObjectType value;
                // The last two getters use the DtsObject function family, with the enum returned
                // unchanged.
                IntPtr ex = CSWrap.CSNIDTS_DtsObject_getObjectType( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                return value;
            }
        }
        public uint ObjectID
        { get
            {
                GC.KeepAlive(this);
                uint value;
                // ObjectID is a plain uint, checked and returned in the same way as every other
                // getter in this class.
                IntPtr ex = CSWrap.CSNIDTS_DtsObject_getObjectID( Handle, out value );
            
                if( ex != IntPtr.Zero ) 
                {
                    throw DTS_ObjectMapper.createException(ex);
                }           
                return value;
            }
        }
    }
}

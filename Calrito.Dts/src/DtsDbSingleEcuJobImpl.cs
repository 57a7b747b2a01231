/*
 * Wraps a native handle to a single-ECU job from the diagnostic database and exposes its read-only
 * data, grouped by the interface layer each member comes from. Every member passes Handle and any
 * arguments to a CSWrap function, throws the exception DTS_ObjectMapper builds when the returned
 * error pointer is non-zero, and then converts the output. Scalars and enums are returned as
 * received, text arrives in a String_Struct turned into a string by makeString, and related
 * objects arrive as a handle-and-type pair that DTS_ObjectMapper.createObject wraps. Nothing is
 * cached, so every access is a new native call.
 */
using System;

namespace Calrito.Dts
{
    internal class DtsDbSingleEcuJobImpl : MappedObject, DtsDbSingleEcuJob
    {
        /// <summary>
        /// Starts as IntPtr.Zero and is set by the constructor. Dispose resets it to IntPtr.Zero,
        /// which is what the Dispose guard checks.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        public DtsDbSingleEcuJobImpl(IntPtr handle)
        {
            Handle = handle;
            // Registers this wrapper in the mapper under its native handle. The matching
            // unregisterObject happens in Dispose.
            DTS_ObjectMapper.registerObject(Handle, this);
        }
        #region IDisposable Pattern
        public void Dispose()
        {
            Dispose(true);
            // Once disposed explicitly, the finalizer is suppressed so the unregistration is not
            // repeated.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only the first Dispose unregisters. It zeroes Handle, so later calls, including the
            // one from the finalizer, skip the block.
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = IntPtr.Zero;
            }
        }

        ~DtsDbSingleEcuJobImpl()
        {
            // The finalizer reaches the same unregistration as an explicit Dispose, because the
            // disposing flag is not consulted in Dispose(bool).
            Dispose(false);
        }
        #endregion

        #region Properties (non-inherited)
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
        #endregion

        #region Properties (from DtsDbJob)
        public MCDVersion Version
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct r_object = new ObjectInfo_Struct();
                // The version arrives as a handle-and-type pair and is wrapped by the mapper. The
                // as cast yields null if the wrapper is not a DtsVersion.
                IntPtr _exc = CSWrap.CSNIDTS_DtsDbJob_getVersion(Handle, out r_object);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);
                return DTS_ObjectMapper.createObject(r_object.m_handle, r_object.m_type) as DtsVersion;
            }
        }
        public string ParentName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct parentName = new String_Struct();
                // The parent name arrives in a String_Struct and is converted to a managed string
                // by makeString before returning.
                IntPtr _exc = CSWrap.CSNIDTS_DtsDbJob_getParentName(Handle, out parentName);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);
                return parentName.makeString();
            }
        }
        public bool IsReducedResultEnabled
        {
            get
            {
                GC.KeepAlive(this);
                bool isReducedResultEnabled;
                // The bool is written by the native out parameter. It is returned only when the
                // error pointer is zero, because otherwise the exception is thrown first.
                IntPtr _exc = CSWrap.CSNIDTS_DtsDbJob_isReducedResultEnabled(Handle, out isReducedResultEnabled);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);

                return isReducedResultEnabled;
            }
        }
        public string SourceFilePath
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct sourceFilePath = new String_Struct();
                // The file path is returned exactly as the native side reports it, converted from
                // its String_Struct.
                IntPtr _exc = CSWrap.CSNIDTS_DtsDbJob_getSourceFilePath(Handle, out sourceFilePath);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);
                return sourceFilePath.makeString();
            }
        }
        public MCDDbCodeInformations DbCodeInformations
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct r_object = new ObjectInfo_Struct();
                // The code-information collection is wrapped by the mapper and cast to
                // DtsDbCodeInformations.
                IntPtr _exc = CSWrap.CSNIDTS_DtsDbJob_getDbCodeInformations(Handle, out r_object);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);
                return DTS_ObjectMapper.createObject(r_object.m_handle, r_object.m_type) as DtsDbCodeInformations;
            }
        }
        #endregion Properties (from DtsDbJob)

        #region Properties (from DtsDbDataPrimitive)
        public MCDDbAccessLevel AccessLevel
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct r_object = new ObjectInfo_Struct();
                // The access level comes back as a wrapped object, not as an enum, so it needs the
                // handle-and-type conversion.
                IntPtr _exc = CSWrap.CSNIDTS_DtsDbDataPrimitive_getAccessLevel(Handle, out r_object);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);
                return DTS_ObjectMapper.createObject(r_object.m_handle, r_object.m_type) as DtsDbAccessLevel;
            }
        }
        public MCDRepetitionMode RepetitionMode
        {
            get
            {
                GC.KeepAlive(this);
                MCDRepetitionMode repetitionMode;
                // Unlike object-valued members, the repetition mode enum is written directly into
                // the out parameter and needs no mapper conversion.
                IntPtr _exc = CSWrap.CSNIDTS_DtsDbDataPrimitive_getRepetitionMode(Handle, out repetitionMode);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);

                return repetitionMode;
            }
        }
        public MCDDbSpecialDataGroups DbSDGs
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct r_object = new ObjectInfo_Struct();
                // The special data groups come back as one wrapped collection object.
                IntPtr _exc = CSWrap.CSNIDTS_DtsDbDataPrimitive_getDbSDGs(Handle, out r_object);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);
                return DTS_ObjectMapper.createObject(r_object.m_handle, r_object.m_type) as DtsDbSpecialDataGroups;
            }
        }

        // method with results
        public MCDDbDataPrimitives GetRelatedDataPrimitives(string relationType)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct r_object = new ObjectInfo_Struct();
            // relationType is passed to the native side unchanged. The result is a collection of
            // primitives related to this job in that way.
            IntPtr _exc = CSWrap.CSNIDTS_DtsDbDataPrimitive_getRelatedDataPrimitives(Handle, relationType, out r_object);
            if (_exc != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(_exc);
            return DTS_ObjectMapper.createObject(r_object.m_handle, r_object.m_type) as DtsDbDataPrimitives;
        }

        public UInt32 RepetitionTime
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 repetitionTime;
                // The repetition time is returned as the raw unsigned value, with no conversion on
                // the managed side.
                IntPtr _exc = CSWrap.CSNIDTS_DtsDbDataPrimitive_getRepetitionTime(Handle, out repetitionTime);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);

                return repetitionTime;
            }
        }
        public MCDAudience AudienceState
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct r_object = new ObjectInfo_Struct();
                // The audience state is a wrapped object and is cast to DtsAudience.
                IntPtr _exc = CSWrap.CSNIDTS_DtsDbDataPrimitive_getAudienceState(Handle, out r_object);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);
                return DTS_ObjectMapper.createObject(r_object.m_handle, r_object.m_type) as DtsAudience;
            }
        }
        public MCDDbAdditionalAudiences DbDisabledAdditionalAudiences
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct r_object = new ObjectInfo_Struct();
                // The disabled audiences and the enabled audiences below come from two separate
                // native functions that share one result type.
                IntPtr _exc = CSWrap.CSNIDTS_DtsDbDataPrimitive_getDbDisabledAdditionalAudiences(Handle, out r_object);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);
                return DTS_ObjectMapper.createObject(r_object.m_handle, r_object.m_type) as DtsDbAdditionalAudiences;
            }
        }
        public MCDDbAdditionalAudiences DbEnabledAdditionalAudiences
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct r_object = new ObjectInfo_Struct();
                // The counterpart of DbDisabledAdditionalAudiences, read through its own native
                // function.
                IntPtr _exc = CSWrap.CSNIDTS_DtsDbDataPrimitive_getDbEnabledAdditionalAudiences(Handle, out r_object);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);
                return DTS_ObjectMapper.createObject(r_object.m_handle, r_object.m_type) as DtsDbAdditionalAudiences;
            }
        }
        #endregion Properties (from DtsDbDataPrimitive)
        #region Properties (from DtsDbDiagComPrimitive)
        public MCDDbRequest DbRequest
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct r_object = new ObjectInfo_Struct();
                // The request definition is wrapped by the mapper and cast to DtsDbRequest.
                IntPtr _exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbRequest(Handle, out r_object);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);
                return DTS_ObjectMapper.createObject(r_object.m_handle, r_object.m_type) as DtsDbRequest;
            }
        }
        public MCDDbResponses DbResponses
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct r_object = new ObjectInfo_Struct();
                // Returns the full response collection; GetDbResponsesByType returns only the
                // responses matching one MCDResponseType.
                IntPtr _exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbResponses(Handle, out r_object);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);
                return DTS_ObjectMapper.createObject(r_object.m_handle, r_object.m_type) as DtsDbResponses;
            }
        }
        public MCDDbFunctionalClasses DbFunctionalClasses
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct r_object = new ObjectInfo_Struct();
                // The functional classes come back as one wrapped collection.
                IntPtr _exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbFunctionalClasses(Handle, out r_object);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);
                return DTS_ObjectMapper.createObject(r_object.m_handle, r_object.m_type) as DtsDbFunctionalClasses;
            }
        }
        public string Semantic
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct semantic = new String_Struct();
                // The semantic string is also what GetDbEcuStateTransitionsBySemantic and
                // GetDbPreConditionStatesBySemantic take as their key.
                IntPtr _exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getSemantic(Handle, out semantic);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);
                return semantic.makeString();
            }
        }

        public MCDTransmissionMode TransmissionMode
        {
            get
            {
                GC.KeepAlive(this);
                MCDTransmissionMode transmissionMode;
                // The transmission mode enum is written directly by the native call.
                IntPtr _exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getTransmissionMode(Handle, out transmissionMode);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);

                return transmissionMode;
            }
        }

        public bool IsApiExecutable
        {
            get
            {
                GC.KeepAlive(this);
                bool isApiExecutable;
                // The flag is read through the DtsDbDiagComPrimitive function family, like the
                // other members of this region.
                IntPtr _exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_isApiExecutable(Handle, out isApiExecutable);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);

                return isApiExecutable;
            }
        }

        public bool IsNoOperation
        {
            get
            {
                GC.KeepAlive(this);
                bool isNoOperation;
                // Read separately from IsApiExecutable; each flag costs its own native call.
                IntPtr _exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_isNoOperation(Handle, out isNoOperation);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);

                return isNoOperation;
            }
        }
        public DtsComPrimitiveType ComPrimitiveType
        {
            get
            {
                GC.KeepAlive(this);
                DtsComPrimitiveType comPrimitiveType;
                // Returns the Dts-specific DtsComPrimitiveType enum rather than an MCD enum,
                // written directly by the native call.
                IntPtr _exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getComPrimitiveType(Handle, out comPrimitiveType);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);

                return comPrimitiveType;
            }
        }
        public MCDValue ID
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct r_object = new ObjectInfo_Struct();
                // The ID is a wrapped value object, not a number, and is cast to DtsValue.
                IntPtr _exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getID(Handle, out r_object);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);
                return DTS_ObjectMapper.createObject(r_object.m_handle, r_object.m_type) as DtsValue;
            }
        }

        // method with results
        public bool SupportsPDUInformation()
        {
            GC.KeepAlive(this);
            bool supports;
            // Although written as a method, this follows the same pattern as the boolean
            // properties: an out parameter checked against the error pointer.
            IntPtr _exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_supportsPDUInformation(Handle, out supports);
            if (_exc != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(_exc);
            return supports;
        }

        // method with results
        public MCDDbResponses GetDbResponsesByType(MCDResponseType type)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct r_object = new ObjectInfo_Struct();
            // The response type is passed through to the native filter. The result is wrapped in
            // the same way as the DbResponses collection.
            IntPtr _exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbResponsesByType(Handle, type, out r_object);
            if (_exc != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(_exc);
            return DTS_ObjectMapper.createObject(r_object.m_handle, r_object.m_type) as DtsDbResponses;
        }

        public DtsDbProtocolParameters DbProtocolParameters
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct r_object = new ObjectInfo_Struct();
                // Returns the Dts-specific DtsDbProtocolParameters interface rather than an MCD
                // type.
                IntPtr _exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbProtocolParameters(Handle, out r_object);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);
                return DTS_ObjectMapper.createObject(r_object.m_handle, r_object.m_type) as DtsDbProtocolParameters;
            }
        }

        // method with results
        public MCDDbEcuStateTransitions GetDbEcuStateTransitionsByDbObject(MCDDbEcuStateChart chart)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct r_object = new ObjectInfo_Struct();
            // The chart is cast to MappedObject and converted back to its native handle by the
            // mapper. This lets the native function receive the same handle the chart wrapper was
            // built from.
            IntPtr _exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbEcuStateTransitionsByDbObject(Handle, DTS_ObjectMapper.getHandle(chart as MappedObject), out r_object);
            if (_exc != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(_exc);
            return DTS_ObjectMapper.createObject(r_object.m_handle, r_object.m_type) as DtsDbEcuStateTransitions;
        }

        // method with results
        public MCDDbEcuStateTransitions GetDbEcuStateTransitionsBySemantic(string semantic)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct r_object = new ObjectInfo_Struct();
            // This is the string-keyed form of the transition lookup; semantic is passed through
            // unchanged.
            IntPtr _exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbEcuStateTransitionsBySemantic(Handle, semantic, out r_object);
            if (_exc != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(_exc);
            return DTS_ObjectMapper.createObject(r_object.m_handle, r_object.m_type) as DtsDbEcuStateTransitions;
        }

        // method with results
        public MCDDbEcuStates GetDbPreConditionStatesByDbObject(MCDDbEcuStateChart chart)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct r_object = new ObjectInfo_Struct();
            // Uses the same chart-to-handle conversion as GetDbEcuStateTransitionsByDbObject, but
            // returns the precondition states instead of transitions.
            IntPtr _exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbPreConditionStatesByDbObject(Handle, DTS_ObjectMapper.getHandle(chart as MappedObject), out r_object);
            if (_exc != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(_exc);
            return DTS_ObjectMapper.createObject(r_object.m_handle, r_object.m_type) as DtsDbEcuStates;
        }

        // method with results
        public MCDDbEcuStates GetDbPreConditionStatesBySemantic(string semantic)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct r_object = new ObjectInfo_Struct();
            // This is the string-keyed form of the precondition-state lookup.
            IntPtr _exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbPreConditionStatesBySemantic(Handle, semantic, out r_object);
            if (_exc != IntPtr.Zero)
                throw DTS_ObjectMapper.createException(_exc);
            return DTS_ObjectMapper.createObject(r_object.m_handle, r_object.m_type) as DtsDbEcuStates;
        }
        public MCDValue DID
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct r_object = new ObjectInfo_Struct();
                // The DID is returned as a wrapped DtsValue. HasDID is a separate native query
                // that callers can check before reading it.
                IntPtr _exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDID(Handle, out r_object);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);
                return DTS_ObjectMapper.createObject(r_object.m_handle, r_object.m_type) as DtsValue;
            }
        }

        public bool HasDID
        {
            get
            {
                GC.KeepAlive(this);
                bool hasDID;
                // The presence flag is written directly by the native call.
                IntPtr _exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_hasDID(Handle, out hasDID);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);

                return hasDID;
            }
        }
        public string InternalShortName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct internalShortName = new String_Struct();
                // This internal name is read through its own native function and is distinct from
                // ShortName in the DtsNamedObject region.
                IntPtr _exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getInternalShortName(Handle, out internalShortName);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);
                return internalShortName.makeString();
            }
        }
        #endregion Properties (from DtsDbDiagComPrimitive)

        #region Properties (from DtsDbObject)
        public string LongNameID
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct longNameID = new String_Struct();
                // The long-name identifier comes from the DtsDbObject function family, while
                // LongName below comes from DtsNamedObject.
                IntPtr _exc = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out longNameID);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);
                return longNameID.makeString();
            }
        }
        public string DescriptionID
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct descriptionID = new String_Struct();
                // The description identifier is returned as text, converted from a String_Struct.
                IntPtr _exc = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out descriptionID);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);
                return descriptionID.makeString();
            }
        }
        public string UniqueObjectIdentifier
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct uniqueObjectIdentifier = new String_Struct();
                // The identifier is returned exactly as the native side formats it.
                IntPtr _exc = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out uniqueObjectIdentifier);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);
                return uniqueObjectIdentifier.makeString();
            }
        }
        public string DatabaseFile
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct databaseFile = new String_Struct();
                // Reports the database file this object belongs to, as a managed string.
                IntPtr _exc = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out databaseFile);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);
                return databaseFile.makeString();
            }
        }
        #endregion Properties (from DtsDbObject)
        #region Properties (from DtsNamedObject)
        public string Description
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct description = new String_Struct();
                // The description text is converted from a String_Struct by makeString.
                IntPtr _exc = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out description);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);
                return description.makeString();
            }
        }
        public string ShortName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct shortName = new String_Struct();
                // The short name is read fresh from native on each access, like every member here.
                IntPtr _exc = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out shortName);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);
                return shortName.makeString();
            }
        }
        public string LongName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct longName = new String_Struct();
                // The long name is read through the DtsNamedObject family, unlike the LongNameID
                // lookup.
                IntPtr _exc = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out longName);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);
                return longName.makeString();
            }
        }

        public UInt32 StringID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 stringID;
                // The numeric string ID is returned unchanged from the out parameter.
                IntPtr _exc = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out stringID);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);

                return stringID;
            }
        }
        #endregion Properties (from DtsNamedObject)
        #region Properties (from DtsObject)
        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType objectType;
                // The object type comes from the most general DtsObject function family, which
                // DtsDbServicesImpl also uses with its own handle.
                IntPtr _exc = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out objectType);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);

                return objectType;
            }
        }

        public UInt32 ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 objectID;
                // The object ID is read from the same DtsObject function family as ObjectType,
                // written directly into an unsigned out parameter.
                IntPtr _exc = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out objectID);
                if (_exc != IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(_exc);

                return objectID;
            }
        }
        #endregion Properties (from DtsObject)

    }

}

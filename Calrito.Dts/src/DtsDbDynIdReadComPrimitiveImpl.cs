/*
 * Presents one native database object, reached through an opaque handle, as a .NET object whose
 * properties and methods each forward to one CSWrap native function. Every member follows the same
 * path: it passes Handle and an out variable to native code, and a non-zero returned pointer is an
 * error that DTS_ObjectMapper.createException turns into a thrown exception. Otherwise the out
 * value is returned in one of three ways: as is, as a string built from a native string struct, or
 * as a wrapper that DTS_ObjectMapper.createObject builds from a returned handle and type code. The
 * constructor registers the handle with DTS_ObjectMapper, and Dispose or the finalizer unregisters
 * it, so the handle is state shared with the mapper for the wrapper's whole life.
 */
using System;

namespace Calrito.Dts
{
    internal class DtsDbDynIdReadComPrimitiveImpl : MappedObject, DtsDbDynIdReadComPrimitive
    {
        /// <summary>
        /// Native handle of the wrapped object; it stays IntPtr.Zero until the constructor sets it,
        /// and it returns to zero once Dispose has run.
        /// </summary>
        protected IntPtr m_dtsHandle = IntPtr.Zero;

        /// <summary>
        /// The handle must be stored before registration, because registerObject is given the
        /// Handle property, which reads this field back.
        /// </summary>
        public DtsDbDynIdReadComPrimitiveImpl(IntPtr handle)
        {
            this.Handle = handle;
            // Pairs the native handle with this wrapper in DTS_ObjectMapper; the pairing stays in
            // place until Dispose or the finalizer removes it.
            DTS_ObjectMapper.registerObject(Handle, this);
        }

        /// <summary>
        /// Explicit cleanup path: it runs the shared cleanup with disposing set to true, then tells
        /// the garbage collector the finalizer need not run.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Suppressing finalization stops the finalizer from calling Dispose(false) later; if
            // it did run, the zero-handle check would make that call do nothing.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Shared cleanup for Dispose and the finalizer; both paths do the same work, removing the
        /// mapper entry and clearing the handle.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {	
            // The zero check makes cleanup idempotent: a second Dispose, or a finalizer run after
            // Dispose, finds Handle already zero and skips unregisterObject.
            if (Handle != IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                // Clearing the handle marks the wrapper as disposed; any member called afterwards
                // passes IntPtr.Zero to its native function.
                Handle = IntPtr.Zero;
            }
        }
	
        /// <summary>
        /// Runs only when Dispose was never called, since Dispose suppresses finalization; the
        /// mapper entry is still removed without an explicit Dispose.
        /// </summary>
        ~DtsDbDynIdReadComPrimitiveImpl()
        {
            this.Dispose(false);
        }
        /// <summary>
        /// Every native call in this class reads the handle through this property, and Dispose uses
        /// the setter to clear it.
        /// </summary>
        public IntPtr Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }
        /// <summary>
        /// Read from native code on every access, with nothing cached; the names arrive in a
        /// StringArray_Struct and are converted to a managed string array.
        /// </summary>
        public string[] DefinitionModes
        {
            get
            {
                // Every member in this class starts with GC.KeepAlive(this) and then makes exactly
                // one native call.
                GC.KeepAlive(this);
                StringArray_Struct value1 = new StringArray_Struct();
                IntPtr dtsDbDynIdReadComPrimitiveGetDefinitionModesResult = 
                            CSWrap.CSNIDTS_DtsDbDynIdReadComPrimitive_getDefinitionModes(Handle, out value1);
                // A non-zero return is an error pointer, not a result: it becomes a thrown
                // exception, so value1 is only read when the call returned IntPtr.Zero.
                if (dtsDbDynIdReadComPrimitiveGetDefinitionModesResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetDefinitionModesResult); 
                // The conversion runs only after the error check, so ToStringArray is never
                // applied to the struct of a failed call.
                return value1.ToStringArray();
            }
        }
        /// <summary>
        /// The out parameter already has the enum type, so the native value is returned without any
        /// conversion.
        /// </summary>
        public MCDRuntimeMode RuntimeMode
        {
            get
            {
                GC.KeepAlive(this);
                MCDRuntimeMode value1;
                IntPtr dtsDbDynIdReadComPrimitiveGetRuntimeModeResult = 
                            CSWrap.CSNIDTS_DtsDbDiagService_getRuntimeMode(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveGetRuntimeModeResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetRuntimeModeResult); 
                return value1;
            }
        }
        /// <summary>
        /// Object-valued members take two steps: native code fills an ObjectInfo_Struct with a
        /// handle and a type code, and createObject turns that pair into a managed wrapper.
        /// </summary>
        public MCDDbAccessLevel AccessLevel
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value1 = new ObjectInfo_Struct();
                IntPtr dtsDbDynIdReadComPrimitiveGetAccessLevelResult = 
                            CSWrap.CSNIDTS_DtsDbDataPrimitive_getAccessLevel(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveGetAccessLevelResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetAccessLevelResult); 
                // The as cast yields null rather than throwing if the created object does not
                // implement DtsDbAccessLevel; the result is returned through the MCDDbAccessLevel
                // interface type.
                return DTS_ObjectMapper.createObject(value1.m_handle, value1.m_type) as DtsDbAccessLevel;
            }
        }
        /// <summary>
        /// Enum read straight from the native call, like RuntimeMode and TransmissionMode.
        /// </summary>
        public MCDRepetitionMode RepetitionMode
        {
            get
            {
                GC.KeepAlive(this);
                MCDRepetitionMode value1;
                IntPtr dtsDbDynIdReadComPrimitiveGetRepetitionModeResult = 
                            CSWrap.CSNIDTS_DtsDbDataPrimitive_getRepetitionMode(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveGetRepetitionModeResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetRepetitionModeResult); 
                return value1;
            }
        }
        /// <summary>
        /// Special data groups come back as one collection wrapper, built by the mapper from the
        /// returned handle and type code.
        /// </summary>
        public MCDDbSpecialDataGroups DbSDGs
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value1 = new ObjectInfo_Struct();
                IntPtr dtsDbDynIdReadComPrimitiveGetDbSDGsResult = 
                            CSWrap.CSNIDTS_DtsDbDataPrimitive_getDbSDGs(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveGetDbSDGsResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetDbSDGsResult); 
                return DTS_ObjectMapper.createObject(value1.m_handle, value1.m_type) as DtsDbSpecialDataGroups;
            }
        }
        /// <summary>
        /// relationType is passed to native code unchanged, with no null or empty check on this
        /// side; whatever native code reports for it, a non-zero return becomes an exception.
        /// </summary>
        public MCDDbDataPrimitives GetRelatedDataPrimitives(string relationType)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct value1 = new ObjectInfo_Struct();
            IntPtr dtsDbDynIdReadComPrimitiveGetRelatedDataPrimitivesResult = 
                        CSWrap.CSNIDTS_DtsDbDataPrimitive_getRelatedDataPrimitives(Handle, relationType, out value1);
            if (dtsDbDynIdReadComPrimitiveGetRelatedDataPrimitivesResult != IntPtr.Zero) 
                        throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetRelatedDataPrimitivesResult); 
            return DTS_ObjectMapper.createObject(value1.m_handle, value1.m_type) as DtsDbDataPrimitives;
        }
        /// <summary>
        /// value1 starts at 0, but that zero is never returned for a failed call, because the error
        /// check throws before the return.
        /// </summary>
        public uint RepetitionTime
        {
            get
            {
                GC.KeepAlive(this);
                uint value1 = 0;
                IntPtr dtsDbDynIdReadComPrimitiveGetRepetitionTimeResult = 
                            CSWrap.CSNIDTS_DtsDbDataPrimitive_getRepetitionTime(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveGetRepetitionTimeResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetRepetitionTimeResult); 
                return value1;
            }
        }
        /// <summary>
        /// Returns a single audience wrapper rather than a collection; the native type code decides
        /// which wrapper createObject builds.
        /// </summary>
        public MCDAudience AudienceState
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value1 = new ObjectInfo_Struct();
                IntPtr dtsDbDynIdReadComPrimitiveGetAudienceStateResult = 
                            CSWrap.CSNIDTS_DtsDbDataPrimitive_getAudienceState(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveGetAudienceStateResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetAudienceStateResult); 
                return DTS_ObjectMapper.createObject(value1.m_handle, value1.m_type) as DtsAudience;
            }
        }
        /// <summary>
        /// Disabled and enabled additional audiences are read by two separate native calls, each
        /// returning its own collection wrapper of the same interface type.
        /// </summary>
        public MCDDbAdditionalAudiences DbDisabledAdditionalAudiences
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value1 = new ObjectInfo_Struct();
                IntPtr dtsDbDynIdReadComPrimitiveGetDbDisabledAdditionalAudiencesResult = 
                            CSWrap.CSNIDTS_DtsDbDataPrimitive_getDbDisabledAdditionalAudiences(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveGetDbDisabledAdditionalAudiencesResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetDbDisabledAdditionalAudiencesResult); 
                return DTS_ObjectMapper.createObject(value1.m_handle, value1.m_type) as DtsDbAdditionalAudiences;
            }
        }
        public MCDDbAdditionalAudiences DbEnabledAdditionalAudiences
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value1 = new ObjectInfo_Struct();
                IntPtr dtsDbDynIdReadComPrimitiveGetDbEnabledAdditionalAudiencesResult = 
                            CSWrap.CSNIDTS_DtsDbDataPrimitive_getDbEnabledAdditionalAudiences(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveGetDbEnabledAdditionalAudiencesResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetDbEnabledAdditionalAudiencesResult); 
                return DTS_ObjectMapper.createObject(value1.m_handle, value1.m_type) as DtsDbAdditionalAudiences;
            }
        }
        /// <summary>
        /// Returns the request definition as a single wrapper, while DbResponses below returns a
        /// collection.
        /// </summary>
        public MCDDbRequest DbRequest
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value1 = new ObjectInfo_Struct();
                IntPtr dtsDbDynIdReadComPrimitiveGetDbRequestResult = 
                            CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbRequest(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveGetDbRequestResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetDbRequestResult); 
                return DTS_ObjectMapper.createObject(value1.m_handle, value1.m_type) as DtsDbRequest;
            }
        }
        /// <summary>
        /// Unfiltered responses; GetDbResponsesByType asks native code for only the responses of
        /// one type.
        /// </summary>
        public MCDDbResponses DbResponses
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value1 = new ObjectInfo_Struct();
                IntPtr dtsDbDynIdReadComPrimitiveGetDbResponsesResult = 
                            CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbResponses(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveGetDbResponsesResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetDbResponsesResult); 
                return DTS_ObjectMapper.createObject(value1.m_handle, value1.m_type) as DtsDbResponses;
            }
        }
        public MCDDbFunctionalClasses DbFunctionalClasses
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value1 = new ObjectInfo_Struct();
                IntPtr dtsDbDynIdReadComPrimitiveGetDbFunctionalClassesResult = 
                            CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbFunctionalClasses(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveGetDbFunctionalClassesResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetDbFunctionalClassesResult); 
                return DTS_ObjectMapper.createObject(value1.m_handle, value1.m_type) as DtsDbFunctionalClasses;
            }
        }
        /// <summary>
        /// Text arrives in a String_Struct; makeString builds the managed string after the error
        /// check has passed.
        /// </summary>
        public string Semantic
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct value1 = new String_Struct();
                IntPtr dtsDbDynIdReadComPrimitiveGetSemanticResult = 
                            CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getSemantic(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveGetSemanticResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetSemanticResult); 
                return value1.makeString();
            }
        }
        public MCDTransmissionMode TransmissionMode
        {
            get
            {
                GC.KeepAlive(this);
                MCDTransmissionMode value1;
                IntPtr dtsDbDynIdReadComPrimitiveGetTransmissionModeResult = 
                            CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getTransmissionMode(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveGetTransmissionModeResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetTransmissionModeResult); 
                return value1;
            }
        }
        /// <summary>
        /// Starts as false, but a failed call throws, so false is returned only when native code
        /// reports false.
        /// </summary>
        public bool IsApiExecutable
        {
            get
            {
                GC.KeepAlive(this);
                bool value1 = false;
                IntPtr dtsDbDynIdReadComPrimitiveIsApiExecutableResult = 
                            CSWrap.CSNIDTS_DtsDbDiagComPrimitive_isApiExecutable(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveIsApiExecutableResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveIsApiExecutableResult); 
                return value1;
            }
        }
        /// <summary>
        /// Boolean read the same way as IsApiExecutable, through its own native function.
        /// </summary>
        public bool IsNoOperation
        {
            get
            {
                GC.KeepAlive(this);
                bool value1 = false;
                IntPtr dtsDbDynIdReadComPrimitiveIsNoOperationResult = 
                            CSWrap.CSNIDTS_DtsDbDiagComPrimitive_isNoOperation(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveIsNoOperationResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveIsNoOperationResult); 
                return value1;
            }
        }
        /// <summary>
        /// Unlike the other enum members, this one uses a Dts-prefixed enum; it is still returned
        /// unchanged from the out parameter.
        /// </summary>
        public DtsComPrimitiveType ComPrimitiveType
        {
            get
            {
                GC.KeepAlive(this);
                DtsComPrimitiveType value1;
                IntPtr dtsDbDynIdReadComPrimitiveGetComPrimitiveTypeResult = 
                            CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getComPrimitiveType(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveGetComPrimitiveTypeResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetComPrimitiveTypeResult); 
                return value1;
            }
        }
        /// <summary>
        /// Returned as a DtsValue wrapper, so the value's content is read through further native
        /// calls on that wrapper.
        /// </summary>
        public MCDValue ID
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value1 = new ObjectInfo_Struct();
                IntPtr dtsDbDynIdReadComPrimitiveGetIDResult = 
                            CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getID(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveGetIDResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetIDResult); 
                return DTS_ObjectMapper.createObject(value1.m_handle, value1.m_type) as DtsValue;
            }
        }
        /// <summary>
        /// A method rather than a property, but it runs the same call, check and return steps as
        /// the boolean properties.
        /// </summary>
        public bool SupportsPDUInformation()
        {
            GC.KeepAlive(this);
            bool value1 = false;
            IntPtr dtsDbDynIdReadComPrimitiveSupportsPDUInformationResult = 
                        CSWrap.CSNIDTS_DtsDbDiagComPrimitive_supportsPDUInformation(Handle, out value1);
            if (dtsDbDynIdReadComPrimitiveSupportsPDUInformationResult != IntPtr.Zero) 
                        throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveSupportsPDUInformationResult); 
            return value1;
        }
        /// <summary>
        /// The response type is forwarded to native code, which selects the matching responses; the
        /// result comes back as a collection wrapper like DbResponses.
        /// </summary>
        public MCDDbResponses GetDbResponsesByType(MCDResponseType type)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct value1 = new ObjectInfo_Struct();
            IntPtr dtsDbDynIdReadComPrimitiveGetDbResponsesByTypeResult = 
                        CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbResponsesByType(Handle, type, out value1);
            if (dtsDbDynIdReadComPrimitiveGetDbResponsesByTypeResult != IntPtr.Zero) 
                        throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetDbResponsesByTypeResult); 
            return DTS_ObjectMapper.createObject(value1.m_handle, value1.m_type) as DtsDbResponses;
        }
        /// <summary>
        /// Declared with the concrete DtsDbProtocolParameters type instead of an MCD interface, so
        /// the cast result is returned as is.
        /// </summary>
        public DtsDbProtocolParameters DbProtocolParameters
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value1 = new ObjectInfo_Struct();
                IntPtr dtsDbDynIdReadComPrimitiveGetDbProtocolParametersResult = 
                            CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbProtocolParameters(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveGetDbProtocolParametersResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetDbProtocolParametersResult); 
                return DTS_ObjectMapper.createObject(value1.m_handle, value1.m_type) as DtsDbProtocolParameters;
            }
        }
        /// <summary>
        /// Looks up transitions for a given state chart object; GetDbEcuStateTransitionsBySemantic
        /// offers the same lookup keyed by a semantic string.
        /// </summary>
        public MCDDbEcuStateTransitions GetDbEcuStateTransitionsByDbObject(MCDDbEcuStateChart chart)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct value1 = new ObjectInfo_Struct();
            IntPtr dtsDbDynIdReadComPrimitiveGetDbEcuStateTransitionsByDbObjectResult = 
                        CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbEcuStateTransitionsByDbObject(Handle, DTS_ObjectMapper.getHandle(chart as MappedObject), out value1);
            if (dtsDbDynIdReadComPrimitiveGetDbEcuStateTransitionsByDbObjectResult != IntPtr.Zero) 
                        throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetDbEcuStateTransitionsByDbObjectResult); 
            return DTS_ObjectMapper.createObject(value1.m_handle, value1.m_type) as DtsDbEcuStateTransitions;
        }
        /// <summary>
        /// The semantic string is forwarded unchanged; matching and any empty-result handling
        /// happen on the native side.
        /// </summary>
        public MCDDbEcuStateTransitions GetDbEcuStateTransitionsBySemantic(string semantic)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct value1 = new ObjectInfo_Struct();
            IntPtr dtsDbDynIdReadComPrimitiveGetDbEcuStateTransitionsBySemanticResult = 
                        CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbEcuStateTransitionsBySemantic(Handle, semantic, out value1);
            if (dtsDbDynIdReadComPrimitiveGetDbEcuStateTransitionsBySemanticResult != IntPtr.Zero) 
                        throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetDbEcuStateTransitionsBySemanticResult); 
            return DTS_ObjectMapper.createObject(value1.m_handle, value1.m_type) as DtsDbEcuStateTransitions;
        }
        /// <summary>
        /// Same handle-based lookup as the transitions method above, but it yields the precondition
        /// states for the given chart.
        /// </summary>
        public MCDDbEcuStates GetDbPreConditionStatesByDbObject(MCDDbEcuStateChart chart)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct value1 = new ObjectInfo_Struct();
            IntPtr dtsDbDynIdReadComPrimitiveGetDbPreConditionStatesByDbObjectResult = 
                        CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbPreConditionStatesByDbObject(Handle, DTS_ObjectMapper.getHandle(chart as MappedObject), out value1);
            if (dtsDbDynIdReadComPrimitiveGetDbPreConditionStatesByDbObjectResult != IntPtr.Zero) 
                        throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetDbPreConditionStatesByDbObjectResult); 
            return DTS_ObjectMapper.createObject(value1.m_handle, value1.m_type) as DtsDbEcuStates;
        }
        /// <summary>
        /// String-keyed counterpart of GetDbPreConditionStatesByDbObject.
        /// </summary>
        public MCDDbEcuStates GetDbPreConditionStatesBySemantic(string semantic)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct value1 = new ObjectInfo_Struct();
            IntPtr dtsDbDynIdReadComPrimitiveGetDbPreConditionStatesBySemanticResult = 
                        CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbPreConditionStatesBySemantic(Handle, semantic, out value1);
            if (dtsDbDynIdReadComPrimitiveGetDbPreConditionStatesBySemanticResult != IntPtr.Zero) 
                        throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetDbPreConditionStatesBySemanticResult); 
            return DTS_ObjectMapper.createObject(value1.m_handle, value1.m_type) as DtsDbEcuStates;
        }
        /// <summary>
        /// This getter does not consult HasDID first, so callers decide whether to check HasDID
        /// before reading the identifier.
        /// </summary>
        public MCDValue DID
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct value1 = new ObjectInfo_Struct();
                IntPtr dtsDbDynIdReadComPrimitiveGetDIDResult = 
                            CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDID(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveGetDIDResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetDIDResult); 
                return DTS_ObjectMapper.createObject(value1.m_handle, value1.m_type) as DtsValue;
            }
        }
        /// <summary>
        /// A separate native query, independent of the DID getter above.
        /// </summary>
        public bool HasDID
        {
            get
            {
                GC.KeepAlive(this);
                bool value1 = false;
                IntPtr dtsDbDynIdReadComPrimitiveHasDIDResult = 
                            CSWrap.CSNIDTS_DtsDbDiagComPrimitive_hasDID(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveHasDIDResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveHasDIDResult); 
                return value1;
            }
        }
        /// <summary>
        /// Another string read through String_Struct and makeString; it uses its own native
        /// function, separate from ShortName.
        /// </summary>
        public string InternalShortName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct value1 = new String_Struct();
                IntPtr dtsDbDynIdReadComPrimitiveGetInternalShortNameResult = 
                            CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getInternalShortName(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveGetInternalShortNameResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetInternalShortNameResult); 
                return value1.makeString();
            }
        }
        /// <summary>
        /// This member and the three after it call DtsDbObject-level native functions, passing this
        /// object's handle as it is.
        /// </summary>
        public string LongNameID
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct value1 = new String_Struct();
                IntPtr dtsDbDynIdReadComPrimitiveGetLongNameIDResult = 
                            CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveGetLongNameIDResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetLongNameIDResult); 
                return value1.makeString();
            }
        }
        public string DescriptionID
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct value1 = new String_Struct();
                IntPtr dtsDbDynIdReadComPrimitiveGetDescriptionIDResult = 
                            CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveGetDescriptionIDResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetDescriptionIDResult); 
                return value1.makeString();
            }
        }
        public string UniqueObjectIdentifier
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct value1 = new String_Struct();
                IntPtr dtsDbDynIdReadComPrimitiveGetUniqueObjectIdentifierResult = 
                            CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveGetUniqueObjectIdentifierResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetUniqueObjectIdentifierResult); 
                return value1.makeString();
            }
        }
        public string DatabaseFile
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct value1 = new String_Struct();
                IntPtr dtsDbDynIdReadComPrimitiveGetDatabaseFileResult = 
                            CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveGetDatabaseFileResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetDatabaseFileResult); 
                return value1.makeString();
            }
        }
        /// <summary>
        /// Description, ShortName, LongName and StringID use DtsNamedObject-level native functions
        /// on the same handle.
        /// </summary>
        public string Description
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct value1 = new String_Struct();
                IntPtr dtsDbDynIdReadComPrimitiveGetDescriptionResult = 
                            CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveGetDescriptionResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetDescriptionResult); 
                return value1.makeString();
            }
        }
        public string ShortName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct value1 = new String_Struct();
                IntPtr dtsDbDynIdReadComPrimitiveGetShortNameResult = 
                            CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveGetShortNameResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetShortNameResult); 
                return value1.makeString();
            }
        }
        public string LongName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct value1 = new String_Struct();
                IntPtr dtsDbDynIdReadComPrimitiveGetLongNameResult = 
                            CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveGetLongNameResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetLongNameResult); 
                return value1.makeString();
            }
        }
        /// <summary>
        /// Numeric identifier read into a uint that starts at 0; a failed call throws instead of
        /// returning that 0.
        /// </summary>
        public uint StringID
        {
            get
            {
                GC.KeepAlive(this);
                uint value1 = 0;
                IntPtr dtsDbDynIdReadComPrimitiveGetStringIDResult = 
                            CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveGetStringIDResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetStringIDResult); 
                return value1;
            }
        }
        /// <summary>
        /// Object type and object ID come from DtsObject-level native functions, the most general
        /// level this class calls.
        /// </summary>
        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType value1;
                IntPtr dtsDbDynIdReadComPrimitiveGetObjectTypeResult = 
                            CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveGetObjectTypeResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetObjectTypeResult); 
                return value1;
            }
        }
        public uint ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                uint value1 = 0;
                IntPtr dtsDbDynIdReadComPrimitiveGetObjectIDResult = 
                            CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out value1);
                if (dtsDbDynIdReadComPrimitiveGetObjectIDResult != IntPtr.Zero) 
                            throw DTS_ObjectMapper.createException(dtsDbDynIdReadComPrimitiveGetObjectIDResult); 
                return value1;
            }
        }
    }
}

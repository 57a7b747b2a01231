/*
 * Wraps native DTS objects behind the MCD and Dts interfaces. Each Impl class holds a native
 * handle, registers itself with DTS_ObjectMapper when constructed and unregisters on Dispose or
 * finalization. Every accessor passes the handle to one CSWrap function and treats a non-zero
 * IntPtr return as an error, which DTS_ObjectMapper.createException turns into a thrown exception.
 * On success it converts the out value: strings arrive in a String_Struct read through makeString,
 * objects arrive as an ObjectInfo_Struct whose handle and type go to
 * DTS_ObjectMapper.createObject, and enums, bools and integers are returned as they are. The
 * matching-pattern collection adds index access, list and array copies, and a non-generic
 * enumerator built on Count and GetItemByIndex.
 */
namespace Calrito.Dts
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

#pragma warning disable 1591
    /// <summary>
    /// Index-based collection of matching patterns. Items are fetched from native code on each
    /// access and not kept in this wrapper, so two calls with the same index make two native calls.
    /// </summary>
    internal class DtsDbMatchingPatternsImpl : MappedObject, DtsDbMatchingPatterns
    {
        /// <summary>
        /// Native handle of the wrapped object. IntPtr.Zero is the value Dispose tests, so its
        /// cleanup runs at most once per handle.
        /// </summary>
        protected System.IntPtr m_dtsHandle = System.IntPtr.Zero;

        /// <summary>
        /// Takes an existing native handle; this wrapper does not create the native object itself.
        /// </summary>
        public DtsDbMatchingPatternsImpl(System.IntPtr handle)
        {
            this.Handle = handle;
            // The handle is stored before registering, so the mapper receives the same handle
            // value that the accessors will later pass to native code.
            DTS_ObjectMapper.registerObject(this.Handle, this);
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Suppressing finalization after the explicit dispose keeps the finalizer from running
            // Dispose(false). The zero-handle check would also turn a second pass into a no-op.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing flag is not consulted, so explicit disposal and finalization do the same
        /// unregistering step.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.Handle != System.IntPtr.Zero)
            {
                // Unregistering comes before clearing, because this call needs the handle value
                // that the next line overwrites.
                DTS_ObjectMapper.unregisterObject(this.Handle);
                // With the handle at zero, any later Dispose or finalizer call skips this block.
                this.Handle = System.IntPtr.Zero;
            }
        }

        /// <summary>
        /// Runs only when Dispose() was not called, since Dispose() suppresses finalization of this
        /// object.
        /// </summary>
        ~DtsDbMatchingPatternsImpl()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Plain read and write of m_dtsHandle. Setting it neither registers nor unregisters with
        /// the mapper; only the constructor and Dispose do that.
        /// </summary>
        public System.IntPtr Handle
        {
            get
            {
                return this.m_dtsHandle;
            }

            set
            {
                this.m_dtsHandle = value;
            }
        }

        /// <summary>
        /// Looks up one pattern by zero-based index through the native call. A failing call
        /// surfaces as the exception from createException, not as a returned null.
        /// </summary>
        public MCDDbMatchingPattern GetItemByIndex(UInt32 index)
        {
            // GC.KeepAlive marks this wrapper as reachable up to this point; the same call opens
            // every accessor in the file.
            GC.KeepAlive(this);
            // The native call fills this struct with the item's handle and its type, which are
            // both needed to build the managed wrapper.
            ObjectInfo_Struct pItem = new ObjectInfo_Struct();
            IntPtr __ret = CSWrap.CSNIDTS_DtsDbMatchingPatterns_getItemByIndex(this.Handle, index, out pItem);
            // A non-zero return is an error object, not a result; only IntPtr.Zero signals
            // success.
            if (__ret != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(__ret);
            }
            // The wrapper comes from DTS_ObjectMapper.createObject using the returned handle and
            // type. The `as` cast yields null instead of throwing when that object is not a
            // DtsDbMatchingPattern.
            return DTS_ObjectMapper.createObject(pItem.m_handle, pItem.m_type) as DtsDbMatchingPattern;
        }

        /// <summary>
        /// Count is re-queried from native code on each read, through the generic DtsCollection
        /// count function. Loops that test Count therefore call into native code on every pass.
        /// </summary>
        public UInt32 Count
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 pCount;
                IntPtr __ret = CSWrap.CSNIDTS_DtsCollection_getCount(this.Handle, out pCount);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pCount;
            }
        }

        /// <summary>
        /// Same lookup as GetItemByIndex, but through the generic DtsCollection entry point, with
        /// the item typed only as a DtsObject.
        /// </summary>
        public MCDObject GetObjectItemByIndex(UInt32 index)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct pItem = new ObjectInfo_Struct();
            IntPtr __ret = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(this.Handle, index, out pItem);
            if (__ret != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(__ret);
            }
            // The `as` cast to DtsObject returns null rather than throwing if the created object
            // has another type.
            return DTS_ObjectMapper.createObject(pItem.m_handle, pItem.m_type) as DtsObject;
        }

        /// <summary>
        /// The object-type enum is read straight from the out parameter, and no wrapper object is
        /// created.
        /// </summary>
        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType pType;
                IntPtr __ret = CSWrap.CSNIDTS_DtsObject_getObjectType(this.Handle, out pType);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pType;
            }
        }

        /// <summary>
        /// A plain UInt32 from the base DtsObject level, read the same way in all three wrapper
        /// classes here.
        /// </summary>
        public UInt32 ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 pID;
                IntPtr __ret = CSWrap.CSNIDTS_DtsObject_getObjectID(this.Handle, out pID);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pID;
            }
        }

        /// <summary>
        /// Builds a snapshot of all items. With Count 3 the loop reads Count four times (for
        /// indices 0, 1, 2 and the final failing test) and calls GetItemByIndex three times.
        /// </summary>
        public List<MCDDbMatchingPattern> ToList()
        {
            List<MCDDbMatchingPattern> list = new List<MCDDbMatchingPattern>();
            for (UInt32 index = 0; index < this.Count; ++index)
            {
                list.Add(this.GetItemByIndex(index));
            }
            return list;
        }

        public MCDDbMatchingPattern[] ToArray()
        {
            // The array is sized from one Count read, and Count is read again as the loop bound.
            // An empty collection gives a zero-length array without any item call.
            MCDDbMatchingPattern[] tmp = new MCDDbMatchingPattern[this.Count];
            for (UInt32 index = 0; index < this.Count; ++index)
            {
                tmp[index] = this.GetItemByIndex(index);
            }
            return tmp;
        }

        /// <summary>
        /// Each call returns a new enumerator positioned before the first item, so separate
        /// enumerations keep separate positions.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new DtsDbMatchingPatternsEnumerator(this);
        }

        /// <summary>
        /// Non-generic enumerator over the collection by index. It stores only the position and
        /// reads items and Count from native code on demand.
        /// </summary>
        private class DtsDbMatchingPatternsEnumerator : IEnumerator
        {
            public DtsDbMatchingPatternsEnumerator(DtsDbMatchingPatternsImpl classList)
            {
                m_classList = classList;
                // -1 is the before-first position, so the first MoveNext lands on index 0.
                m_index = -1;
            }
            public void Reset()
            {
                m_index = -1;
            }
            public object Current
            {
                get
                {
                    // Current is not cached: each read calls GetItemByIndex again, with the stored
                    // index cast to UInt32.
                    return m_classList.GetItemByIndex((UInt32)m_index);
                }
            }
            /// <summary>
            /// Advances first and then tests against Count. With Count 2 the calls return true
            /// (index 0), true (index 1) and false (index 2); with Count 0 the first call already
            /// returns false.
            /// </summary>
            public bool MoveNext()
            {
                m_index++;
                // The int index is compared with the UInt32 Count after both widen to long, so the
                // comparison does not wrap around.
                if (m_index >= m_classList.Count)
                {
                    return false;
                }
                return true;
            }
            private DtsDbMatchingPatternsImpl m_classList;
            /// <summary>
            /// Kept as int so that the -1 starting position can be represented.
            /// </summary>
            private int m_index;
        }
    }
    /// <summary>
    /// Wrapper for a multiple-ECU job whose members map onto native functions of several levels:
    /// DtsDbMultipleEcuJob itself, DtsDbJob, DtsDbDataPrimitive, DtsDbDiagComPrimitive,
    /// DtsDbObject, DtsNamedObject and DtsObject. The prefix in each CSWrap name shows which level
    /// supplies a member, and every level receives the same handle.
    /// </summary>
    internal class DtsDbMultipleEcuJobImpl : MappedObject, DtsDbMultipleEcuJob
    {
        protected System.IntPtr m_dtsHandle = System.IntPtr.Zero;

        /// <summary>
        /// Construction, Dispose and Handle follow the same pattern as the matching-pattern
        /// collection: register on create, unregister once.
        /// </summary>
        public DtsDbMultipleEcuJobImpl(System.IntPtr handle)
        {
            this.Handle = handle;
            DTS_ObjectMapper.registerObject(this.Handle, this);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (this.Handle != System.IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(this.Handle);
                this.Handle = System.IntPtr.Zero;
            }
        }

        ~DtsDbMultipleEcuJobImpl()
        {
            this.Dispose(false);
        }

        public System.IntPtr Handle
        {
            get
            {
                return this.m_dtsHandle;
            }

            set
            {
                this.m_dtsHandle = value;
            }
        }

        /// <summary>
        /// The only member served by a DtsDbMultipleEcuJob-specific native function. The locations
        /// come back as a handle-and-type pair, which createObject turns into a wrapper.
        /// </summary>
        public MCDDbLocations DbLocations
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct pLocations = new ObjectInfo_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbMultipleEcuJob_getDbLocations(this.Handle, out pLocations);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return DTS_ObjectMapper.createObject(pLocations.m_handle, pLocations.m_type) as DtsDbLocations;
            }
        }

        /// <summary>
        /// Version is supplied by the DtsDbJob-level native call. The result is cast to DtsVersion,
        /// which gives null if createObject returns another type.
        /// </summary>
        public MCDVersion Version
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct pVersion = new ObjectInfo_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbJob_getVersion(this.Handle, out pVersion);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return DTS_ObjectMapper.createObject(pVersion.m_handle, pVersion.m_type) as DtsVersion;
            }
        }

        /// <summary>
        /// Text results arrive in a String_Struct, and makeString turns them into a managed string
        /// only after the error check has passed.
        /// </summary>
        public string ParentName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct pName = new String_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbJob_getParentName(this.Handle, out pName);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pName.makeString();
            }
        }

        /// <summary>
        /// The boolean is copied directly from the out parameter. On error the out value is
        /// discarded and the exception is thrown instead.
        /// </summary>
        public bool IsReducedResultEnabled
        {
            get
            {
                GC.KeepAlive(this);
                bool pEnabled;
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbJob_isReducedResultEnabled(this.Handle, out pEnabled);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pEnabled;
            }
        }

        public string SourceFilePath
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct pFilePath = new String_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbJob_getSourceFilePath(this.Handle, out pFilePath);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pFilePath.makeString();
            }
        }

        /// <summary>
        /// Code informations are obtained through the DtsDbJob level, like Version, and wrapped the
        /// same way.
        /// </summary>
        public MCDDbCodeInformations DbCodeInformations
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct pCodeInformations = new ObjectInfo_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbJob_getDbCodeInformations(this.Handle, out pCodeInformations);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return DTS_ObjectMapper.createObject(pCodeInformations.m_handle, pCodeInformations.m_type) as DtsDbCodeInformations;
            }
        }

        public MCDDbAccessLevel AccessLevel
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct pLevel = new ObjectInfo_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbDataPrimitive_getAccessLevel(this.Handle, out pLevel);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return DTS_ObjectMapper.createObject(pLevel.m_handle, pLevel.m_type) as DtsDbAccessLevel;
            }
        }

        /// <summary>
        /// Enum values such as the repetition mode are returned exactly as the native side wrote
        /// them, with no range check in this wrapper.
        /// </summary>
        public MCDRepetitionMode RepetitionMode
        {
            get
            {
                GC.KeepAlive(this);
                MCDRepetitionMode pMode;
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbDataPrimitive_getRepetitionMode(this.Handle, out pMode);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pMode;
            }
        }

        /// <summary>
        /// Special data groups are read through the data-primitive level and wrapped as a
        /// DtsDbSpecialDataGroups collection.
        /// </summary>
        public MCDDbSpecialDataGroups DbSDGs
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct pSDGs = new ObjectInfo_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbDataPrimitive_getDbSDGs(this.Handle, out pSDGs);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return DTS_ObjectMapper.createObject(pSDGs.m_handle, pSDGs.m_type) as DtsDbSpecialDataGroups;
            }
        }

        /// <summary>
        /// The relationType string goes to the native call unchanged. Which relation names are
        /// accepted is decided there, and a rejection shows up as the thrown exception.
        /// </summary>
        public MCDDbDataPrimitives GetRelatedDataPrimitives(string relationType)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct pDataPrimitives = new ObjectInfo_Struct();
            IntPtr __ret = CSWrap.CSNIDTS_DtsDbDataPrimitive_getRelatedDataPrimitives(this.Handle, relationType, out pDataPrimitives);
            if (__ret != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(__ret);
            }
            return DTS_ObjectMapper.createObject(pDataPrimitives.m_handle, pDataPrimitives.m_type) as DtsDbDataPrimitives;
        }

        /// <summary>
        /// RepetitionTime is a raw uint from native code; this wrapper applies no unit conversion.
        /// </summary>
        public uint RepetitionTime
        {
            get
            {
                GC.KeepAlive(this);
                uint pRepTime;
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbDataPrimitive_getRepetitionTime(this.Handle, out pRepTime);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pRepTime;
            }
        }

        public MCDAudience AudienceState
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct pAudienceState = new ObjectInfo_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbDataPrimitive_getAudienceState(this.Handle, out pAudienceState);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return DTS_ObjectMapper.createObject(pAudienceState.m_handle, pAudienceState.m_type) as DtsAudience;
            }
        }

        /// <summary>
        /// Disabled and enabled additional audiences come from two separate native calls and are
        /// wrapped independently.
        /// </summary>
        public MCDDbAdditionalAudiences DbDisabledAdditionalAudiences
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct pDisabledAdditionalAudiences = new ObjectInfo_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbDataPrimitive_getDbDisabledAdditionalAudiences(this.Handle, out pDisabledAdditionalAudiences);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return DTS_ObjectMapper.createObject(pDisabledAdditionalAudiences.m_handle, pDisabledAdditionalAudiences.m_type) as DtsDbAdditionalAudiences;
            }
        }

        public MCDDbAdditionalAudiences DbEnabledAdditionalAudiences
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct pEnabledAdditionalAudiences = new ObjectInfo_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbDataPrimitive_getDbEnabledAdditionalAudiences(this.Handle, out pEnabledAdditionalAudiences);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return DTS_ObjectMapper.createObject(pEnabledAdditionalAudiences.m_handle, pEnabledAdditionalAudiences.m_type) as DtsDbAdditionalAudiences;
            }
        }

        /// <summary>
        /// From here the members use the DtsDbDiagComPrimitive native functions for the request,
        /// the responses and related data.
        /// </summary>
        public MCDDbRequest DbRequest
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct pRequest = new ObjectInfo_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbRequest(this.Handle, out pRequest);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return DTS_ObjectMapper.createObject(pRequest.m_handle, pRequest.m_type) as DtsDbRequest;
            }
        }

        public MCDDbResponses DbResponses
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct pResponse = new ObjectInfo_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbResponses(this.Handle, out pResponse);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return DTS_ObjectMapper.createObject(pResponse.m_handle, pResponse.m_type) as DtsDbResponses;
            }
        }

        public MCDDbFunctionalClasses DbFunctionalClasses
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct pFunctionalClasses = new ObjectInfo_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbFunctionalClasses(this.Handle, out pFunctionalClasses);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return DTS_ObjectMapper.createObject(pFunctionalClasses.m_handle, pFunctionalClasses.m_type) as DtsDbFunctionalClasses;
            }
        }

        public string Semantic
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct pSemantic = new String_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getSemantic(this.Handle, out pSemantic);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pSemantic.makeString();
            }
        }

        public MCDTransmissionMode TransmissionMode
        {
            get
            {
                GC.KeepAlive(this);
                MCDTransmissionMode pMode;
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getTransmissionMode(this.Handle, out pMode);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pMode;
            }
        }

        public bool IsApiExecutable
        {
            get
            {
                GC.KeepAlive(this);
                bool pExecutable;
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_isApiExecutable(this.Handle, out pExecutable);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pExecutable;
            }
        }

        public bool IsNoOperation
        {
            get
            {
                GC.KeepAlive(this);
                bool pIsNoOperation;
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_isNoOperation(this.Handle, out pIsNoOperation);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pIsNoOperation;
            }
        }

        /// <summary>
        /// Returns the Dts-specific DtsComPrimitiveType enum rather than an MCD type, read directly
        /// from the out parameter.
        /// </summary>
        public DtsComPrimitiveType ComPrimitiveType
        {
            get
            {
                GC.KeepAlive(this);
                DtsComPrimitiveType pType;
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getComPrimitiveType(this.Handle, out pType);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pType;
            }
        }

        /// <summary>
        /// ID is a value object created from the returned handle and type, not a scalar.
        /// </summary>
        public MCDValue ID
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct pID = new ObjectInfo_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getID(this.Handle, out pID);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return DTS_ObjectMapper.createObject(pID.m_handle, pID.m_type) as DtsValue;
            }
        }

        /// <summary>
        /// A method rather than a property, but it follows the same pattern: one native call, the
        /// error check, then the boolean out value.
        /// </summary>
        public bool SupportsPDUInformation()
        {
            GC.KeepAlive(this);
            bool pSupported;
            IntPtr __ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_supportsPDUInformation(this.Handle, out pSupported);
            if (__ret != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(__ret);
            }
            return pSupported;
        }

        /// <summary>
        /// The response-type enum is passed straight through, and the matching responses come back
        /// as a single collection wrapper.
        /// </summary>
        public MCDDbResponses GetDbResponsesByType(MCDResponseType type)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct pResponses = new ObjectInfo_Struct();
            IntPtr __ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbResponsesByType(this.Handle, type, out pResponses);
            if (__ret != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(__ret);
            }
            return DTS_ObjectMapper.createObject(pResponses.m_handle, pResponses.m_type) as DtsDbResponses;
        }

        /// <summary>
        /// Typed as DtsDbProtocolParameters instead of an MCD interface, which matches the cast
        /// applied to the created wrapper.
        /// </summary>
        public DtsDbProtocolParameters DbProtocolParameters
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct pProtocolParameters = new ObjectInfo_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbProtocolParameters(this.Handle, out pProtocolParameters);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return DTS_ObjectMapper.createObject(pProtocolParameters.m_handle, pProtocolParameters.m_type) as DtsDbProtocolParameters;
            }
        }

        public MCDDbEcuStateTransitions GetDbEcuStateTransitionsByDbObject(MCDDbEcuStateChart chart)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct pStateTransitions = new ObjectInfo_Struct();
            // The chart's native handle comes from DTS_ObjectMapper.getHandle after an `as
            // MappedObject` cast. A chart object that does not derive from MappedObject reaches
            // getHandle as null.
            IntPtr __ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbEcuStateTransitionsByDbObject(this.Handle, DTS_ObjectMapper.getHandle(chart as MappedObject), out pStateTransitions);
            if (__ret != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(__ret);
            }
            return DTS_ObjectMapper.createObject(pStateTransitions.m_handle, pStateTransitions.m_type) as DtsDbEcuStateTransitions;
        }

        /// <summary>
        /// Semantic variant of the lookup above: the filter is a string passed as it is, instead of
        /// a chart handle.
        /// </summary>
        public MCDDbEcuStateTransitions GetDbEcuStateTransitionsBySemantic(string semantic)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct pStateTransitions = new ObjectInfo_Struct();
            IntPtr __ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbEcuStateTransitionsBySemantic(this.Handle, semantic, out pStateTransitions);
            if (__ret != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(__ret);
            }
            return DTS_ObjectMapper.createObject(pStateTransitions.m_handle, pStateTransitions.m_type) as DtsDbEcuStateTransitions;
        }

        /// <summary>
        /// Converts the chart to a handle the same way as GetDbEcuStateTransitionsByDbObject, and
        /// returns the precondition states as a DtsDbEcuStates collection.
        /// </summary>
        public MCDDbEcuStates GetDbPreConditionStatesByDbObject(MCDDbEcuStateChart chart)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct pStates = new ObjectInfo_Struct();
            IntPtr __ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbPreConditionStatesByDbObject(this.Handle, DTS_ObjectMapper.getHandle(chart as MappedObject), out pStates);
            if (__ret != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(__ret);
            }
            return DTS_ObjectMapper.createObject(pStates.m_handle, pStates.m_type) as DtsDbEcuStates;
        }

        public MCDDbEcuStates GetDbPreConditionStatesBySemantic(string semantic)
        {
            GC.KeepAlive(this);
            ObjectInfo_Struct pStates = new ObjectInfo_Struct();
            IntPtr __ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbPreConditionStatesBySemantic(this.Handle, semantic, out pStates);
            if (__ret != IntPtr.Zero)
            {
                throw DTS_ObjectMapper.createException(__ret);
            }
            return DTS_ObjectMapper.createObject(pStates.m_handle, pStates.m_type) as DtsDbEcuStates;
        }

        /// <summary>
        /// DID is wrapped the same way as ID. HasDID below is a separate native query, and this
        /// getter does not consult it first.
        /// </summary>
        public MCDValue DID
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct pDID = new ObjectInfo_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDID(this.Handle, out pDID);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return DTS_ObjectMapper.createObject(pDID.m_handle, pDID.m_type) as DtsValue;
            }
        }

        public bool HasDID
        {
            get
            {
                GC.KeepAlive(this);
                bool pValHasDID;
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_hasDID(this.Handle, out pValHasDID);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pValHasDID;
            }
        }

        public string InternalShortName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct pInternalShortName = new String_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getInternalShortName(this.Handle, out pInternalShortName);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pInternalShortName.makeString();
            }
        }

        /// <summary>
        /// The string members that follow come from the DtsDbObject and DtsNamedObject levels. They
        /// are identical across the wrapper classes in this file and differ only in the handle they
        /// pass.
        /// </summary>
        public string LongNameID
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct pNameID = new String_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(this.Handle, out pNameID);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pNameID.makeString();
            }
        }

        public string DescriptionID
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct pDescriptionID = new String_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(this.Handle, out pDescriptionID);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pDescriptionID.makeString();
            }
        }

        public string UniqueObjectIdentifier
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct pUniqueObjectIdentifier = new String_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(this.Handle, out pUniqueObjectIdentifier);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pUniqueObjectIdentifier.makeString();
            }
        }

        public string DatabaseFile
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct pDatabaseFile = new String_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(this.Handle, out pDatabaseFile);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pDatabaseFile.makeString();
            }
        }

        public string Description
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct pDescription = new String_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsNamedObject_getDescription(this.Handle, out pDescription);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pDescription.makeString();
            }
        }

        public string ShortName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct pShortName = new String_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsNamedObject_getShortName(this.Handle, out pShortName);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pShortName.makeString();
            }
        }

        public string LongName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct pLongName = new String_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsNamedObject_getLongName(this.Handle, out pLongName);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pLongName.makeString();
            }
        }

        /// <summary>
        /// StringID is a uint read directly from the DtsNamedObject level.
        /// </summary>
        public uint StringID
        {
            get
            {
                GC.KeepAlive(this);
                uint pStringID;
                IntPtr __ret = CSWrap.CSNIDTS_DtsNamedObject_getStringID(this.Handle, out pStringID);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pStringID;
            }
        }

        /// <summary>
        /// ObjectType and ObjectID use the base DtsObject native calls, which all three wrapper
        /// classes share.
        /// </summary>
        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType pType;
                IntPtr __ret = CSWrap.CSNIDTS_DtsObject_getObjectType(this.Handle, out pType);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pType;
            }
        }

        public uint ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 pID;
                IntPtr __ret = CSWrap.CSNIDTS_DtsObject_getObjectID(this.Handle, out pID);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pID;
            }
        }
    }

    /// <summary>
    /// Wrapper for a database ODX file, exposing its file name and versions plus the common
    /// named-object members. Lifetime handling matches the other wrappers.
    /// </summary>
    internal class DtsDbODXFileImpl : MappedObject, DtsDbODXFile
    {
        protected System.IntPtr m_dtsHandle = System.IntPtr.Zero;

        public DtsDbODXFileImpl(System.IntPtr handle)
        {
            this.Handle = handle;
            DTS_ObjectMapper.registerObject(this.Handle, this);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (this.Handle != System.IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(this.Handle);
                this.Handle = System.IntPtr.Zero;
            }
        }

        ~DtsDbODXFileImpl()
        {
            this.Dispose(false);
        }

        public System.IntPtr Handle
        {
            get
            {
                return this.m_dtsHandle;
            }

            set
            {
                this.m_dtsHandle = value;
            }
        }

        /// <summary>
        /// The file name string is read through the DtsDbODXFile native call and converted by
        /// makeString.
        /// </summary>
        public string FileName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct pMCDValue = new String_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbODXFile_getFileName(this.Handle, out pMCDValue);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pMCDValue.makeString();
            }
        }

        /// <summary>
        /// FileVersion is plain text, while ODXVersion below is a DtsVersion object built through
        /// createObject; the two come from separate native calls.
        /// </summary>
        public string FileVersion
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct pODXVersion = new String_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbODXFile_getFileVersion(this.Handle, out pODXVersion);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pODXVersion.makeString();
            }
        }

        /// <summary>
        /// The `as` cast returns null if the created object is not a DtsVersion.
        /// </summary>
        public MCDVersion ODXVersion
        {
            get
            {
                GC.KeepAlive(this);
                ObjectInfo_Struct pODXVersion = new ObjectInfo_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbODXFile_getODXVersion(this.Handle, out pODXVersion);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return DTS_ObjectMapper.createObject(pODXVersion.m_handle, pODXVersion.m_type) as DtsVersion;
            }
        }

        /// <summary>
        /// From here the members are the shared DtsDbObject, DtsNamedObject and DtsObject
        /// accessors, each a single native call with the usual error check.
        /// </summary>
        public string LongNameID
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct pNameID = new String_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(this.Handle, out pNameID);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pNameID.makeString();
            }
        }

        public string DescriptionID
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct pDescriptionID = new String_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(this.Handle, out pDescriptionID);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pDescriptionID.makeString();
            }
        }

        public string UniqueObjectIdentifier
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct pUniqueObjectIdentifier = new String_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(this.Handle, out pUniqueObjectIdentifier);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pUniqueObjectIdentifier.makeString();
            }
        }

        public string DatabaseFile
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct pDatabaseFile = new String_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(this.Handle, out pDatabaseFile);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pDatabaseFile.makeString();
            }
        }

        public string Description
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct pDescription = new String_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsNamedObject_getDescription(this.Handle, out pDescription);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pDescription.makeString();
            }
        }

        public string ShortName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct pShortName = new String_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsNamedObject_getShortName(this.Handle, out pShortName);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pShortName.makeString();
            }
        }

        public string LongName
        {
            get
            {
                GC.KeepAlive(this);
                String_Struct pLongName = new String_Struct();
                IntPtr __ret = CSWrap.CSNIDTS_DtsNamedObject_getLongName(this.Handle, out pLongName);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pLongName.makeString();
            }
        }

        public uint StringID
        {
            get
            {
                GC.KeepAlive(this);
                uint pStringID;
                IntPtr __ret = CSWrap.CSNIDTS_DtsNamedObject_getStringID(this.Handle, out pStringID);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pStringID;
            }
        }

        public MCDObjectType ObjectType
        {
            get
            {
                GC.KeepAlive(this);
                MCDObjectType pType;
                IntPtr __ret = CSWrap.CSNIDTS_DtsObject_getObjectType(this.Handle, out pType);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pType;
            }
        }

        /// <summary>
        /// ObjectID is read as UInt32 and returned as uint, which is the same type under another
        /// name.
        /// </summary>
        public uint ObjectID
        {
            get
            {
                GC.KeepAlive(this);
                UInt32 pID;
                IntPtr __ret = CSWrap.CSNIDTS_DtsObject_getObjectID(this.Handle, out pID);
                if (__ret != IntPtr.Zero)
                {
                    throw DTS_ObjectMapper.createException(__ret);
                }
                return pID;
            }
        }
    }

#pragma warning restore 1591
}

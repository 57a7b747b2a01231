/*
 * Keeps a process-wide, two-way table between native object handles and the managed objects that
 * wrap them, and builds the right wrapper or exception class from a handle's type tag. A forward
 * dictionary maps each handle to an Entry holding a weak reference to its latest wrapper plus a
 * registration count. A ConditionalWeakTable maps each wrapper back to its handle. createObject
 * and createException look up or construct under the dictionary's lock, registerObject and
 * unregisterObject keep both tables and the count in step, and the last unregistration releases
 * the native object. Kernel events arrive through onEvent, which finds the live wrapper and calls
 * a nonpublic dispatcher on it by reflection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Calrito.Dts
{
    /// <summary>
    /// Maps native object handles to their managed wrappers. Every wrapper registers itself under
    /// its handle when it is built and unregisters when it is disposed. The table holds weak
    /// references, so it never keeps a wrapper alive; while a wrapper lives, the same handle gives
    /// the same wrapper.
    /// </summary>
    public static class DTS_ObjectMapper
    {
        // Per handle: its latest wrapper and how many wrappers registered under it are not yet
        // unregistered. A collected wrapper whose finalizer has not run yet still counts, so its
        // late unregisterObject does not release the handle under a newer wrapper of it.
        private sealed class Entry
        {
            /// <summary>
            /// Overwritten by every registerObject for this handle, so it always points at the most
            /// recent wrapper. An older wrapper of the same handle can still be alive but is no
            /// longer returned by lookup. Being weak, it reads as empty once that wrapper is
            /// collected, even though Count still includes it.
            /// </summary>
            public WeakReference<object> Wrapper;
            /// <summary>
            /// Goes up by one in registerObject and down by one in unregisterObject. The entry is
            /// removed and the native object released only when it reaches zero. For example, two
            /// registrations followed by one unregistration leave 1, and the handle stays mapped.
            /// </summary>
            public int Count;
        }

        /// <summary>
        /// A plain Dictionary is not thread-safe, so every read and write happens under
        /// lock(m_objectTable). The dictionary object itself is the lock for all of the mapper's
        /// state, including m_eventCallbackRegistered. lookup relies on its caller already holding
        /// this lock.
        /// </summary>
        private static readonly Dictionary<IntPtr, Entry> m_objectTable = new Dictionary<IntPtr, Entry>();
        // The reverse direction (wrapper -> handle), for getHandle; entries go with their wrapper.
        private static readonly ConditionalWeakTable<object, StrongBox<IntPtr>> m_handleTable = new ConditionalWeakTable<object, StrongBox<IntPtr>>();

        // The one callback through which the kernel reports events; the field keeps the delegate
        // alive while native code holds it. Registered with the first createObject.
        private static readonly CSWrap.EventCallback m_eventCallback = onEvent;
        /// <summary>
        /// Read and set only inside createObject's lock, so at most one thread performs the native
        /// registration. It becomes true only after CSNIDTS_setEventCallback returns. If that call
        /// throws, the flag stays false and the next createObject tries again.
        /// </summary>
        private static bool m_eventCallbackRegistered;

        // The com primitives' dispatchers, in the order of CSWrap.EventCallback's event kinds.
        private static readonly string[] m_dispatchers =
        {
            "_onPrimitiveBufferOverflow", "_onPrimitiveCanceledDuringExecution", "_onPrimitiveCanceledFromQueue",
            "_onPrimitiveError", "_onPrimitiveHasIntermediateResult", "_onPrimitiveHasResult", "_onPrimitiveJobInfo",
            "_onPrimitiveProgressInfo", "_onPrimitiveRepetitionStopped", "_onPrimitiveTerminated",
        };

        /// <summary>
        /// The wrapper of a native object: the registered one if the handle is known and its
        /// wrapper still lives, otherwise a new wrapper built for the type tag. Null for
        /// IntPtr.Zero and for a tag that has no wrapper class.
        /// </summary>
        public static MappedObject createObject(IntPtr handle, MCDObjectType type)
        {
            // A zero handle stands for "no object". It returns before the lock is taken, so it
            // never triggers the callback registration or a lookup.
            if (handle == IntPtr.Zero)
                return null;

            // Lookup and construction run under one lock (the constructor's registerObject takes
            // it again on the same thread), so two threads asking for one handle get one wrapper.
            lock (m_objectTable)
            {
                // The event callback is registered here, before the first wrapper is looked up or
                // built. createException and registerObject do not do this, so the callback is
                // registered only once some handle has gone through createObject.
                if (!m_eventCallbackRegistered)
                {
                    // The static field is passed rather than a new delegate, so the native side
                    // keeps the very instance that m_eventCallback roots for the life of the
                    // process.
                    CSWrap.CSNIDTS_setEventCallback(m_eventCallback);
                    m_eventCallbackRegistered = true;
                }
                // The "as" cast means a live object under this handle that is not a MappedObject,
                // such as an exception, is not returned. In that case a new wrapper is constructed
                // for the type tag.
                MappedObject known = lookup(handle) as MappedObject;
                if (known != null)
                    return known;
                // construct returns null for a type tag it has no case for, and that null goes
                // straight back to the caller. Nothing is registered in that case.
                return construct(handle, type);
            }
        }

        /// <summary>The same as createObject(handle, (MCDObjectType)type).</summary>
        public static MappedObject createObject(IntPtr handle, int type)
        {
            // The int is cast without any range check. A value that matches no MCDObjectType case
            // falls through to construct's default and gives null, the same as an unknown tag
            // passed directly.
            return createObject(handle, (MCDObjectType)type);
        }

        /// <summary>
        /// The exception for a native error object (the non-zero return of a CSWrap call). Its type
        /// tag picks the class: a system exception, a program violation, or else the generic
        /// DtsException. An error whose tag cannot be read is wrapped as the generic one.
        /// </summary>
        internal static MCDException createException(IntPtr errorHandle)
        {
            // Takes the same lock as createObject, so two threads turning one error handle into an
            // exception at the same time get a single exception object.
            lock (m_objectTable)
            {
                // A live exception already registered under this handle is reused. Within its
                // lifetime, the same error handle therefore always yields the same exception
                // instance.
                MCDException known = lookup(errorHandle) as MCDException;
                if (known != null)
                    return known;

                MCDObjectType type;
                // Asks the kernel for the error object's type tag. Any non-zero return is itself a
                // handle to a new error object describing why the query failed.
                IntPtr err = CSWrap.CSNIDTS_DtsObject_getObjectType(errorHandle, out type);
                // When the tag query fails, the value in type is not used. The secondary error
                // handle is released, and the tag is forced to the generic exception kind.
                if (err != IntPtr.Zero)
                {
                    // The failed look-up made an error object of its own; it is not needed.
                    CSWrap.CSNIDTS_releaseObject(err);
                    // This tag matches neither specific case below, so it sends the error to the
                    // default branch, DtsExceptionImpl.
                    type = MCDObjectType.eDTS_EXCEPTION;
                }

                // Only two tags get their own classes. Every other tag, including the
                // eDTS_EXCEPTION fallback and any tag with no exception meaning, becomes
                // DtsExceptionImpl.
                switch (type)
                {
                    case MCDObjectType.eDTS_SYSTEM_EXCEPTION: return new DtsSystemExceptionImpl(errorHandle);
                    case MCDObjectType.eDTS_PROGRAM_VIOLATION_EXCEPTION: return new DtsProgramViolationExceptionImpl(errorHandle);
                    default: return new DtsExceptionImpl(errorHandle);
                }
            }
        }

        /// <summary>
        /// Records obj as the wrapper of handle (each wrapper's constructor calls this); it replaces
        /// an older wrapper of the handle.
        /// </summary>
        internal static void registerObject(IntPtr handle, object obj)
        {
            // C# lock is re-entrant on the same thread. A constructor that calls this while
            // createObject or createException already holds the lock does not deadlock.
            lock (m_objectTable)
            {
                Entry entry;
                // The first registration of a handle creates its Entry with Count 0, and the
                // increment below brings it to 1.
                if (!m_objectTable.TryGetValue(handle, out entry))
                    m_objectTable[handle] = entry = new Entry();
                // The previous weak reference for this handle is replaced, not kept, so lookup
                // returns only the newest wrapper from this point on.
                entry.Wrapper = new WeakReference<object>(obj);
                // Example: wrapper A registers (Count 1) and is collected before its finalizer
                // runs. createObject then finds no live target and builds B (Count 2). When A's
                // late unregisterObject arrives, Count drops to 1, and the handle stays mapped to
                // B.
                entry.Count++;
                // AddOrUpdate means that if the same object registers again, its reverse entry now
                // holds the new handle rather than throwing on a duplicate key.
                m_handleTable.AddOrUpdate(obj, new StrongBox<IntPtr>(handle));
            }
        }

        /// <summary>
        /// Called by each wrapper's Dispose (and finalizer). When the last wrapper of the handle
        /// unregisters, the handle is forgotten and the native object released. An unknown handle
        /// is ignored.
        /// </summary>
        internal static void unregisterObject(IntPtr handle)
        {
            // Same lock as registerObject, so a decrement cannot interleave with a registration on
            // another thread.
            lock (m_objectTable)
            {
                Entry entry;
                // The lookup is checked first, so an unknown handle returns without decrementing
                // anything. The pre-decrement then returns while other registrations remain. For
                // example, Count 2 becomes 1 and returns, while Count 1 becomes 0 and falls
                // through to release.
                if (!m_objectTable.TryGetValue(handle, out entry) || --entry.Count > 0)
                    return;
                // The entry is removed before the native release. If the kernel later reuses the
                // same handle value, createObject starts a fresh Entry instead of finding this
                // one.
                m_objectTable.Remove(handle);
                object target;
                // Only the wrapper the weak reference still points at, the newest one, loses its
                // reverse entry here. An older wrapper's entry in m_handleTable goes away only
                // when that wrapper is collected.
                if (entry.Wrapper.TryGetTarget(out target))
                    m_handleTable.Remove(target);
                // The native release happens inside the lock and after both tables are updated. No
                // other thread can look up or register this handle between the table update and
                // the release.
                CSWrap.CSNIDTS_releaseObject(handle);
            }
        }

        /// <summary>
        /// The handle obj was registered with; IntPtr.Zero for null and for a wrapper that is not
        /// (or no longer) registered.
        /// </summary>
        internal static IntPtr getHandle(MappedObject obj)
        {
            StrongBox<IntPtr> box;
            // ConditionalWeakTable is thread-safe, so this read takes no lock. A null obj returns
            // IntPtr.Zero before the table is touched.
            if (obj == null || !m_handleTable.TryGetValue(obj, out box))
                return IntPtr.Zero;
            // The handle stored at registration time, or the newer one if this wrapper registered
            // again.
            return box.Value;
        }

        /// <summary>
        /// The kernel's event callback (on a kernel thread): calls the dispatcher of the event kind
        /// on the live wrapper of the primitive, with the wrapper as the primitive, its logical link
        /// and the error, result state, job info or progress the event carries. An event for a
        /// handle without a live wrapper is dropped. An exception of a handler is written to the
        /// trace, because it must not reach the native caller.
        /// </summary>
        private static void onEvent(IntPtr handle, int kind, IntPtr about, MCDObjectType aboutType, int progress, IntPtr text, IntPtr link, MCDObjectType linkType)
        {
            object wrapper;
            // The lock is held only for the lookup. Reflection and the handler call below run
            // without it, so a handler never blocks other threads' table access while it executes.
            lock (m_objectTable)
                wrapper = lookup(handle);
            // Any of three conditions drops the event: no live wrapper, a kind outside
            // m_dispatchers, or no nonpublic instance method of that name on the wrapper's runtime
            // type. For example, kind 3 selects "_onPrimitiveError", while kind 10 or -1 is
            // rejected.
            MethodInfo dispatcher = wrapper == null || kind < 0 || kind >= m_dispatchers.Length ? null
                : wrapper.GetType().GetMethod(m_dispatchers[kind], BindingFlags.Instance | BindingFlags.NonPublic);
            if (dispatcher == null)
                return;
            // The argument array is sized from the dispatcher's own signature, so handlers with
            // two or three parameters are both served by the same code.
            ParameterInfo[] parameters = dispatcher.GetParameters();
            object[] args = new object[parameters.Length];
            // The first argument is always the wrapper itself, which stands for the primitive the
            // event is about.
            args[0] = wrapper;
            // This goes through the public path, which takes the lock itself, so it may build and
            // register a new wrapper for the link handle. A zero link gives null.
            object logicalLink = createObject(link, linkType);
            // If the link wrapper does not fit the declared parameter type, null is passed
            // instead. A null wrapper also fails IsInstanceOfType, so a zero or unknown link
            // arrives as null too.
            args[1] = parameters[1].ParameterType.IsInstanceOfType(logicalLink) ? logicalLink : null;
            // Only dispatchers with a third parameter receive a payload. For two-parameter ones,
            // progress, text and about are not read at all.
            if (args.Length > 2)
            {
                // The declared type of the third parameter chooses which part of the event payload
                // is converted.
                Type carried = parameters[2].ParameterType;
                // A byte parameter gets progress cast to byte. In the default unchecked context
                // this keeps the low eight bits, so 300 arrives as 44. A string parameter gets the
                // UTF-16 text, or null when text is IntPtr.Zero. Any other type gets a wrapper
                // built from about and aboutType.
                object value = carried == typeof(byte) ? (byte)progress
                    : carried == typeof(string) ? Marshal.PtrToStringUni(text)
                    : createObject(about, aboutType);
                // A value that does not match the parameter type is replaced by null, so Invoke is
                // not handed an argument of the wrong type. A boxed byte passes this check for a
                // byte parameter.
                args[2] = carried.IsInstanceOfType(value) ? value : null;
            }
            try
            {
                // MethodInfo.Invoke wraps any exception the handler throws in a
                // TargetInvocationException, which is what the catch below expects.
                dispatcher.Invoke(wrapper, args);
            }
            catch (TargetInvocationException e)
            {
                // Only the inner exception, the handler's own, is written to the trace, and the
                // event is then treated as handled.
                System.Diagnostics.Trace.WriteLine("Calrito.Dts: an event handler failed: " + e.InnerException);
            }
        }

        // The live wrapper registered for handle, or null. Callers hold the lock.
        private static object lookup(IntPtr handle)
        {
            Entry entry;
            object target;
            // Zero is never a key. A handle that has an entry but whose wrapper has been collected
            // also yields null, which lets createObject build a replacement.
            if (handle != IntPtr.Zero && m_objectTable.TryGetValue(handle, out entry) && entry.Wrapper.TryGetTarget(out target))
                return target;
            return null;
        }

        // A new wrapper for a handle of the given type, or null when the type has no wrapper class.
        private static MappedObject construct(IntPtr handle, MCDObjectType type)
        {
            // Each case pairs one type tag with one wrapper class. A tag with no case, including
            // the exception tags that createException handles, yields null. It runs inside
            // createObject's lock.
            switch (type)
            {
                case MCDObjectType.eDTS_ACCESS_KEYS: return new DtsAccessKeysImpl(handle);
                case MCDObjectType.eDTS_CAN_FILTER_ENTRIES: return new DtsCanFilterEntriesImpl(handle);
                case MCDObjectType.eDTS_CAN_FILTER_ENTRY: return new DtsCanFilterEntryImpl(handle);
                case MCDObjectType.eDTS_CAN_FILTERS: return new DtsCanFiltersImpl(handle);
                case MCDObjectType.eDTS_COLLECTION: return new DtsCollectionImpl(handle);
                case MCDObjectType.eDTS_COM_PRIMITIVE_EVENT: return new DtsComPrimitiveEventImpl(handle);
                case MCDObjectType.eDTS_CONFIGURATION_ID_ITEM: return new DtsConfigurationIdItemImpl(handle);
                case MCDObjectType.eDTS_CONSTRAINT: return new DtsConstraintImpl(handle);
                case MCDObjectType.eDTS_DATA_ID_ITEM: return new DtsDataIdItemImpl(handle);
                case MCDObjectType.eDTS_DATATYPE_COLLECTION: return new DtsDatatypeCollectionImpl(handle);
                case MCDObjectType.eDTS_DB_ACCESS_LEVEL: return new DtsDbAccessLevelImpl(handle);
                case MCDObjectType.eDTS_DB_ADDITIONAL_AUDIENCE: return new DtsDbAdditionalAudienceImpl(handle);
                case MCDObjectType.eDTS_DB_ADDITIONAL_AUDIENCES: return new DtsDbAdditionalAudiencesImpl(handle);
                case MCDObjectType.eDTS_DB_CODE_INFORMATIONS: return new DtsDbCodeInformationsImpl(handle);
                case MCDObjectType.eDTS_DB_CODING_DATA: return new DtsDbCodingDataImpl(handle);
                case MCDObjectType.eDTS_DB_COMPU_SCALE: return new DtsDbCompuScaleImpl(handle);
                case MCDObjectType.eDTS_DB_COMPU_SCALES: return new DtsDbCompuScalesImpl(handle);
                case MCDObjectType.eDTS_DB_COMPUTATION: return new DtsDbComputationImpl(handle);
                case MCDObjectType.eDTS_DB_CONFIGURATION_DATA: return new DtsDbConfigurationDataImpl(handle);
                case MCDObjectType.eDTS_DB_CONFIGURATION_DATAS: return new DtsDbConfigurationDatasImpl(handle);
                case MCDObjectType.eDTS_DB_CONFIGURATION_ID_ITEM: return new DtsDbConfigurationIdItemImpl(handle);
                case MCDObjectType.eDTS_DB_CONFIGURATION_RECORDS: return new DtsDbConfigurationRecordsImpl(handle);
                case MCDObjectType.eDTS_DB_CONTROL_PRIMITIVES: return new DtsDbControlPrimitivesImpl(handle);
                case MCDObjectType.eDTS_DB_DATA_ID_ITEM: return new DtsDbDataIdItemImpl(handle);
                case MCDObjectType.eDTS_DB_DATA_OBJECT_PROP: return new DtsDbDataObjectPropImpl(handle);
                case MCDObjectType.eDTS_DB_DATA_PRIMITIVES: return new DtsDbDataPrimitivesImpl(handle);
                case MCDObjectType.eDTS_DB_DATA_RECORDS: return new DtsDbDataRecordsImpl(handle);
                case MCDObjectType.eDTS_DB_DELAY: return new DtsDbDelayImpl(handle);
                case MCDObjectType.eDTS_DB_DIAG_COM_PRIMITIVES: return new DtsDbDiagComPrimitivesImpl(handle);
                case MCDObjectType.eDTS_DB_DIAG_OBJECT_CONNECTOR: return new DtsDbDiagObjectConnectorImpl(handle);
                case MCDObjectType.eDTS_DB_DIAG_SERVICES: return new DtsDbDiagServicesImpl(handle);
                case MCDObjectType.eDTS_DB_DIAG_TROUBLE_CODE_CONNECTOR: return new DtsDbDiagTroubleCodeConnectorImpl(handle);
                case MCDObjectType.eDTS_DB_DIAG_TROUBLE_CODE_CONNECTORS: return new DtsDbDiagTroubleCodeConnectorsImpl(handle);
                case MCDObjectType.eDTS_DB_DIAG_TROUBLE_CODES: return new DtsDbDiagTroubleCodesImpl(handle);
                case MCDObjectType.eDTS_DB_DIAG_VARIABLE: return new DtsDbDiagVariableImpl(handle);
                case MCDObjectType.eDTS_DB_DIAG_VARIABLES: return new DtsDbDiagVariablesImpl(handle);
                case MCDObjectType.eDTS_DB_DYN_ID_CLEAR_COM_PRIMITIVE: return new DtsDbDynIdClearComPrimitiveImpl(handle);
                case MCDObjectType.eDTS_DB_DYN_ID_DEFINE_COM_PRIMITIVE: return new DtsDbDynIdDefineComPrimitiveImpl(handle);
                case MCDObjectType.eDTS_DB_DYN_ID_READ_COM_PRIMITIVE: return new DtsDbDynIdReadComPrimitiveImpl(handle);
                case MCDObjectType.eDTS_DB_ECU_BASE_VARIANT: return new DtsDbEcuBaseVariantImpl(handle);
                case MCDObjectType.eDTS_DB_ECU_BASE_VARIANTS: return new DtsDbEcuBaseVariantsImpl(handle);
                case MCDObjectType.eDTS_DB_ECU_MEM: return new DtsDbEcuMemImpl(handle);
                case MCDObjectType.eDTS_DB_ECU_MEMS: return new DtsDbEcuMemsImpl(handle);
                case MCDObjectType.eDTS_DB_ECU_STATE_CHART: return new DtsDbEcuStateChartImpl(handle);
                case MCDObjectType.eDTS_DB_ECU_STATE_CHARTS: return new DtsDbEcuStateChartsImpl(handle);
                case MCDObjectType.eDTS_DB_ECU_STATE: return new DtsDbEcuStateImpl(handle);
                case MCDObjectType.eDTS_DB_ECU_STATE_TRANSITION_ACTION: return new DtsDbEcuStateTransitionActionImpl(handle);
                case MCDObjectType.eDTS_DB_ECU_STATE_TRANSITION_ACTIONS: return new DtsDbEcuStateTransitionActionsImpl(handle);
                case MCDObjectType.eDTS_DB_ECU_STATE_TRANSITIONS: return new DtsDbEcuStateTransitionsImpl(handle);
                case MCDObjectType.eDTS_DB_ECU_STATES: return new DtsDbEcuStatesImpl(handle);
                case MCDObjectType.eDTS_DB_ECU_VARIANT: return new DtsDbEcuVariantImpl(handle);
                case MCDObjectType.eDTS_DB_ECU_VARIANTS: return new DtsDbEcuVariantsImpl(handle);
                case MCDObjectType.eDTS_DB_ENV_DATA_CONNECTOR: return new DtsDbEnvDataConnectorImpl(handle);
                case MCDObjectType.eDTS_DB_ENV_DATA_CONNECTORS: return new DtsDbEnvDataConnectorsImpl(handle);
                case MCDObjectType.eDTS_DB_ENV_DATA_DESC: return new DtsDbEnvDataDescImpl(handle);
                case MCDObjectType.eDTS_DB_ENV_DATA_DESCS: return new DtsDbEnvDataDescsImpl(handle);
                case MCDObjectType.eDTS_DB_EXTERNAL_ACCESS_METHOD: return new DtsDbExternalAccessMethodImpl(handle);
                case MCDObjectType.eDTS_DB_FAULT_MEMORIES: return new DtsDbFaultMemoriesImpl(handle);
                case MCDObjectType.eDTS_DB_FAULT_MEMORY: return new DtsDbFaultMemoryImpl(handle);
                case MCDObjectType.eDTS_DB_FLASH_CHECKSUMS: return new DtsDbFlashChecksumsImpl(handle);
                case MCDObjectType.eDTS_DB_FLASH_DATA_BLOCKS: return new DtsDbFlashDataBlocksImpl(handle);
                case MCDObjectType.eDTS_DB_FLASH_FILTER: return new DtsDbFlashFilterImpl(handle);
                case MCDObjectType.eDTS_DB_FLASH_FILTERS: return new DtsDbFlashFiltersImpl(handle);
                case MCDObjectType.eDTS_DB_FLASH_IDENT: return new DtsDbFlashIdentImpl(handle);
                case MCDObjectType.eDTS_DB_FLASH_IDENTS: return new DtsDbFlashIdentsImpl(handle);
                case MCDObjectType.eDTS_DB_FLASH_SECURITIES: return new DtsDbFlashSecuritiesImpl(handle);
                case MCDObjectType.eDTS_DB_FLASH_SECURITY: return new DtsDbFlashSecurityImpl(handle);
                case MCDObjectType.eDTS_DB_FLASH_SEGMENTS: return new DtsDbFlashSegmentsImpl(handle);
                case MCDObjectType.eDTS_DB_FLASH_SESSION_CLASS: return new DtsDbFlashSessionClassImpl(handle);
                case MCDObjectType.eDTS_DB_FLASH_SESSION_CLASSES: return new DtsDbFlashSessionClassesImpl(handle);
                case MCDObjectType.eDTS_DB_FLASH_SESSIONS: return new DtsDbFlashSessionsImpl(handle);
                case MCDObjectType.eDTS_DB_FUNCTION_DIAG_COM_CONNECTOR: return new DtsDbFunctionDiagComConnectorImpl(handle);
                case MCDObjectType.eDTS_DB_FUNCTION_DIAG_COM_CONNECTORS: return new DtsDbFunctionDiagComConnectorsImpl(handle);
                case MCDObjectType.eDTS_DB_FUNCTION_DICTIONARY: return new DtsDbFunctionDictionaryImpl(handle);
                case MCDObjectType.eDTS_DB_FUNCTION_IN_PARAMETER: return new DtsDbFunctionInParameterImpl(handle);
                case MCDObjectType.eDTS_DB_FUNCTION_IN_PARAMETERS: return new DtsDbFunctionInParametersImpl(handle);
                case MCDObjectType.eDTS_DB_FUNCTION_NODE_GROUPS: return new DtsDbFunctionNodeGroupsImpl(handle);
                case MCDObjectType.eDTS_DB_FUNCTION_NODE: return new DtsDbFunctionNodeImpl(handle);
                case MCDObjectType.eDTS_DB_FUNCTION_NODES: return new DtsDbFunctionNodesImpl(handle);
                case MCDObjectType.eDTS_DB_FUNCTION_OUT_PARAMETER: return new DtsDbFunctionOutParameterImpl(handle);
                case MCDObjectType.eDTS_DB_FUNCTIONAL_CLASS: return new DtsDbFunctionalClassImpl(handle);
                case MCDObjectType.eDTS_DB_FUNCTIONAL_CLASSES: return new DtsDbFunctionalClassesImpl(handle);
                case MCDObjectType.eDTS_DB_FUNCTIONAL_GROUP: return new DtsDbFunctionalGroupImpl(handle);
                case MCDObjectType.eDTS_DB_FUNCTIONAL_GROUPS: return new DtsDbFunctionalGroupsImpl(handle);
                case MCDObjectType.eDTS_DB_GOTO_OFFLINE: return new DtsDbGotoOfflineImpl(handle);
                case MCDObjectType.eDTS_DB_GOTO_ONLINE: return new DtsDbGotoOnlineImpl(handle);
                case MCDObjectType.eDTS_DB_HEX_SERVICE: return new DtsDbHexServiceImpl(handle);
                case MCDObjectType.eDTS_DB_INTERFACE_CABLE: return new DtsDbInterfaceCableImpl(handle);
                case MCDObjectType.eDTS_DB_INTERFACE_CABLES: return new DtsDbInterfaceCablesImpl(handle);
                case MCDObjectType.eDTS_DB_INTERFACE_CONNECTOR_PIN: return new DtsDbInterfaceConnectorPinImpl(handle);
                case MCDObjectType.eDTS_DB_INTERFACE_CONNECTOR_PINS: return new DtsDbInterfaceConnectorPinsImpl(handle);
                case MCDObjectType.eDTS_DB_ITEM_VALUES: return new DtsDbItemValuesImpl(handle);
                case MCDObjectType.eDTS_DB_JOBS: return new DtsDbJobsImpl(handle);
                case MCDObjectType.eDTS_DB_LOCATIONS: return new DtsDbLocationsImpl(handle);
                case MCDObjectType.eDTS_DB_LOGICAL_LINKS: return new DtsDbLogicalLinksImpl(handle);
                case MCDObjectType.eDTS_DB_MATCHING_PARAMETERS: return new DtsDbMatchingParametersImpl(handle);
                case MCDObjectType.eDTS_DB_MATCHING_PATTERN: return new DtsDbMatchingPatternImpl(handle);
                case MCDObjectType.eDTS_DB_MATCHING_PATTERNS: return new DtsDbMatchingPatternsImpl(handle);
                case MCDObjectType.eDTS_DB_MULTIPLE_ECU_JOB: return new DtsDbMultipleEcuJobImpl(handle);
                case MCDObjectType.eDTS_DB_ODX_FILE: return new DtsDbODXFileImpl(handle);
                case MCDObjectType.eDTS_DB_ODX_FILES: return new DtsDbODXFilesImpl(handle);
                case MCDObjectType.eDTS_DB_OPTION_ITEMS: return new DtsDbOptionItemsImpl(handle);
                case MCDObjectType.eDTS_DB_PARAMETERS: return new DtsDbParametersImpl(handle);
                case MCDObjectType.eDTS_DB_PHYSICAL_MEMORIES: return new DtsDbPhysicalMemoriesImpl(handle);
                case MCDObjectType.eDTS_DB_PHYSICAL_MEMORY: return new DtsDbPhysicalMemoryImpl(handle);
                case MCDObjectType.eDTS_DB_PHYSICAL_SEGMENT: return new DtsDbPhysicalSegmentImpl(handle);
                case MCDObjectType.eDTS_DB_PHYSICAL_SEGMENTS: return new DtsDbPhysicalSegmentsImpl(handle);
                case MCDObjectType.eDTS_DB_PHYSICAL_VEHICLE_LINK: return new DtsDbPhysicalVehicleLinkImpl(handle);
                case MCDObjectType.eDTS_DB_PHYSICAL_VEHICLE_LINK_OR_INTERFACE: return new DtsDbPhysicalVehicleLinkOrInterfaceImpl(handle);
                case MCDObjectType.eDTS_DB_PHYSICAL_VEHICLE_LINK_OR_INTERFACES: return new DtsDbPhysicalVehicleLinkOrInterfacesImpl(handle);
                case MCDObjectType.eDTS_DB_PRECONDITION_DEFINITIONS: return new DtsDbPreconditionDefinitionsImpl(handle);
                case MCDObjectType.eDTS_DB_PROJECT_DESCRIPTION: return new DtsDbProjectDescriptionImpl(handle);
                case MCDObjectType.eDTS_DB_PROJECT_DESCRIPTIONS: return new DtsDbProjectDescriptionsImpl(handle);
                case MCDObjectType.eDTS_DB_PROTOCOL_PARAMETER_SET: return new DtsDbProtocolParameterSetImpl(handle);
                case MCDObjectType.eDTS_DB_PROTOCOL_PARAMETERS: return new DtsDbProtocolParametersImpl(handle);
                case MCDObjectType.eDTS_DB_RAW_SERVICE: return new DtsDbRawServiceImpl(handle);
                case MCDObjectType.eDTS_DB_REQUEST: return new DtsDbRequestImpl(handle);
                case MCDObjectType.eDTS_DB_REQUEST_PARAMETERS: return new DtsDbRequestParametersImpl(handle);
                case MCDObjectType.eDTS_DB_RESPONSE_PARAMETER: return new DtsDbResponseParameterImpl(handle);
                case MCDObjectType.eDTS_DB_RESPONSE_PARAMETERS: return new DtsDbResponseParametersImpl(handle);
                case MCDObjectType.eDTS_DB_RESPONSES: return new DtsDbResponsesImpl(handle);
                case MCDObjectType.eDTS_DB_SERVICES: return new DtsDbServicesImpl(handle);
                case MCDObjectType.eDTS_DB_SINGLE_ECU_JOB: return new DtsDbSingleEcuJobImpl(handle);
                case MCDObjectType.eDTS_DB_SPECIAL_DATA_GROUP_CAPTION: return new DtsDbSpecialDataGroupCaptionImpl(handle);
                case MCDObjectType.eDTS_DB_SPECIAL_DATA_GROUPS: return new DtsDbSpecialDataGroupsImpl(handle);
                case MCDObjectType.eDTS_DB_START_COMMUNICATION: return new DtsDbStartCommunicationImpl(handle);
                case MCDObjectType.eDTS_DB_STOP_COMMUNICATION: return new DtsDbStopCommunicationImpl(handle);
                case MCDObjectType.eDTS_DB_SUB_COMPONENT: return new DtsDbSubComponentImpl(handle);
                case MCDObjectType.eDTS_DB_SUB_COMPONENT_PARAM_CONNECTOR: return new DtsDbSubComponentParamConnectorImpl(handle);
                case MCDObjectType.eDTS_DB_SUB_COMPONENT_PARAM_CONNECTORS: return new DtsDbSubComponentParamConnectorsImpl(handle);
                case MCDObjectType.eDTS_DB_SYSTEM_ITEM: return new DtsDbSystemItemImpl(handle);
                case MCDObjectType.eDTS_DB_SYSTEM_ITEMS: return new DtsDbSystemItemsImpl(handle);
                case MCDObjectType.eDTS_DB_TABLE_PARAMETER: return new DtsDbTableParameterImpl(handle);
                case MCDObjectType.eDTS_DB_TABLE_PARAMETERS: return new DtsDbTableParametersImpl(handle);
                case MCDObjectType.eDTS_DB_TABLE_ROW_CONNECTOR: return new DtsDbTableRowConnectorImpl(handle);
                case MCDObjectType.eDTS_DB_TABLE_ROW_CONNECTORS: return new DtsDbTableRowConnectorsImpl(handle);
                case MCDObjectType.eDTS_DB_TABLES: return new DtsDbTablesImpl(handle);
                case MCDObjectType.eDTS_DB_UNIT_GROUPS: return new DtsDbUnitGroupsImpl(handle);
                case MCDObjectType.eDTS_DB_UNIT: return new DtsDbUnitImpl(handle);
                case MCDObjectType.eDTS_DB_UNITS: return new DtsDbUnitsImpl(handle);
                case MCDObjectType.eDTS_DB_VARIANT_CODING_DOMAIN: return new DtsDbVariantCodingDomainImpl(handle);
                case MCDObjectType.eDTS_DB_VARIANT_CODING_DOMAINS: return new DtsDbVariantCodingDomainsImpl(handle);
                case MCDObjectType.eDTS_DB_VARIANT_CODING_FRAGMENT: return new DtsDbVariantCodingFragmentImpl(handle);
                case MCDObjectType.eDTS_DB_VARIANT_CODING_FRAGMENTS: return new DtsDbVariantCodingFragmentsImpl(handle);
                case MCDObjectType.eDTS_DB_VARIANT_CODING_STRINGS: return new DtsDbVariantCodingStringsImpl(handle);
                case MCDObjectType.eDTS_DB_VARIANT_IDENTIFICATION_AND_SELECTION: return new DtsDbVariantIdentificationAndSelectionImpl(handle);
                case MCDObjectType.eDTS_DB_VARIANT_IDENTIFICATION: return new DtsDbVariantIdentificationImpl(handle);
                case MCDObjectType.eDTS_DB_VEHICLE_CONNECTOR: return new DtsDbVehicleConnectorImpl(handle);
                case MCDObjectType.eDTS_DB_VEHICLE_CONNECTOR_PIN: return new DtsDbVehicleConnectorPinImpl(handle);
                case MCDObjectType.eDTS_DB_VEHICLE_CONNECTOR_PINS: return new DtsDbVehicleConnectorPinsImpl(handle);
                case MCDObjectType.eDTS_DB_VEHICLE_CONNECTORS: return new DtsDbVehicleConnectorsImpl(handle);
                case MCDObjectType.eDTS_DB_VEHICLE_INFORMATION: return new DtsDbVehicleInformationImpl(handle);
                case MCDObjectType.eDTS_DB_VEHICLE_INFORMATIONS: return new DtsDbVehicleInformationsImpl(handle);
                case MCDObjectType.eDTS_DELAY: return new DtsDelayImpl(handle);
                case MCDObjectType.eDTS_DIAG_COM_PRIMITIVES: return new DtsDiagComPrimitivesImpl(handle);
                case MCDObjectType.eDTS_DYN_ID_CLEAR_COM_PRIMITIVE: return new DtsDynIdClearComPrimitiveImpl(handle);
                case MCDObjectType.eDTS_DYN_ID_READ_COM_PRIMITIVE: return new DtsDynIdReadComPrimitiveImpl(handle);
                case MCDObjectType.eDTS_FILE_LOCATION: return new DtsFileLocationImpl(handle);
                case MCDObjectType.eDTS_FILE_LOCATIONS: return new DtsFileLocationsImpl(handle);
                case MCDObjectType.eDTS_FLASH_JOB: return new DtsFlashJobImpl(handle);
                case MCDObjectType.eDTS_GLOBAL_PROTOCOL_PARAMETER_SET: return new DtsGlobalProtocolParameterSetImpl(handle);
                case MCDObjectType.eDTS_GLOBAL_PROTOCOL_PARAMETER_SETS: return new DtsGlobalProtocolParameterSetsImpl(handle);
                case MCDObjectType.eDTS_GLOBAL_PROTOCOL_PARAMETERS: return new DtsGlobalProtocolParametersImpl(handle);
                case MCDObjectType.eDTS_GOTO_OFFLINE: return new DtsGotoOfflineImpl(handle);
                case MCDObjectType.eDTS_GOTO_ONLINE: return new DtsGotoOnlineImpl(handle);
                case MCDObjectType.eDTS_HEX_SERVICE: return new DtsHexServiceImpl(handle);
                case MCDObjectType.eDTS_INTERFACE_INFORMATIONS: return new DtsInterfaceInformationsImpl(handle);
                case MCDObjectType.eDTS_INTERFACE_LINK_INFORMATIONS: return new DtsInterfaceLinkInformationsImpl(handle);
                case MCDObjectType.eDTS_INTERFACE_RESOURCE: return new DtsInterfaceResourceImpl(handle);
                case MCDObjectType.eDTS_INTERFACE_RESOURCES: return new DtsInterfaceResourcesImpl(handle);
                case MCDObjectType.eDTS_INTERFACES: return new DtsInterfacesImpl(handle);
                case MCDObjectType.eDTS_INTERVALS: return new DtsIntervalsImpl(handle);
                case MCDObjectType.eDTS_LICENSE_INFOS: return new DtsLicenseInfosImpl(handle);
                case MCDObjectType.eDTS_LINK_MAPPINGS: return new DtsLinkMappingsImpl(handle);
                case MCDObjectType.eDTS_LOGICAL_LINK_CONFIGS: return new DtsLogicalLinkConfigsImpl(handle);
                case MCDObjectType.eDTS_LOGICAL_LINK_EVENT: return new DtsLogicalLinkEventImpl(handle);
                case MCDObjectType.eDTS_LOGICAL_LINK_FILTER_CONFIGS: return new DtsLogicalLinkFilterConfigsImpl(handle);
                case MCDObjectType.eDTS_MESSAGE_FILTER_VALUES: return new DtsMessageFilterValuesImpl(handle);
                case MCDObjectType.eDTS_MONITOR_PARAMETERS: return new DtsMonitorParametersImpl(handle);
                case MCDObjectType.eDTS_MONITORING_LINK: return new DtsMonitoringLinkImpl(handle);
                case MCDObjectType.eDTS_MULTIPLE_ECU_JOB: return new DtsMultipleEcuJobImpl(handle);
                case MCDObjectType.eDTS_OPTION_ITEM: return new DtsOptionItemImpl(handle);
                case MCDObjectType.eDTS_OPTION_ITEMS: return new DtsOptionItemsImpl(handle);
                case MCDObjectType.eDTS_PDU_API_INFORMATIONS: return new DtsPduApiInformationsImpl(handle);
                case MCDObjectType.eDTS_PHYSICAL_INTERFACE_LINK: return new DtsPhysicalInterfaceLinkImpl(handle);
                case MCDObjectType.eDTS_PROTOCOL_PARAMETER: return new DtsProtocolParameterImpl(handle);
                case MCDObjectType.eDTS_PROTOCOL_PARAMETER_SET: return new DtsProtocolParameterSetImpl(handle);
                case MCDObjectType.eDTS_READ_DIAG_COM_PRIMITIVES: return new DtsReadDiagComPrimitivesImpl(handle);
                case MCDObjectType.eDTS_REQUEST_PARAMETER: return new DtsRequestParameterImpl(handle);
                case MCDObjectType.eDTS_REQUEST_PARAMETERS: return new DtsRequestParametersImpl(handle);
                case MCDObjectType.eDTS_RESULTS: return new DtsResultsImpl(handle);
                case MCDObjectType.eDTS_SCALE_CONSTRAINTS: return new DtsScaleConstraintsImpl(handle);
                case MCDObjectType.eDTS_SERVICE: return new DtsServiceImpl(handle);
                case MCDObjectType.eDTS_SINGLE_ECU_JOB: return new DtsSingleEcuJobImpl(handle);
                case MCDObjectType.eDTS_START_COMMUNICATION: return new DtsStartCommunicationImpl(handle);
                case MCDObjectType.eDTS_STOP_COMMUNICATION: return new DtsStopCommunicationImpl(handle);
                case MCDObjectType.eDTS_SYSTEM_ITEM: return new DtsSystemItemImpl(handle);
                case MCDObjectType.eDTS_SYSTEM_ITEMS: return new DtsSystemItemsImpl(handle);
                case MCDObjectType.eDTS_SYSTEM_PROPERTIES: return new DtsSystemPropertiesImpl(handle);
                case MCDObjectType.eDTS_SYSTEM_PROPERTY: return new DtsSystemPropertyImpl(handle);
                case MCDObjectType.eDTS_TEXT_TABLE_ELEMENT: return new DtsTextTableElementImpl(handle);
                case MCDObjectType.eDTS_TEXT_TABLE_ELEMENTS: return new DtsTextTableElementsImpl(handle);
                case MCDObjectType.eDTS_VALUES: return new DtsValuesImpl(handle);
                case MCDObjectType.eDTS_VARIANT_IDENTIFICATION_AND_SELECTION: return new DtsVariantIdentificationAndSelectionImpl(handle);
                case MCDObjectType.eDTS_VARIANT_IDENTIFICATION: return new DtsVariantIdentificationImpl(handle);
                // Error records are the one tag served by the nested ErrorImpl rather than a
                // top-level wrapper class.
                case MCDObjectType.eDTS_ERROR: return new ErrorImpl(handle);
                case MCDObjectType.eDTS_ACCESS_KEY: return new DtsAccessKeyImpl(handle);
                case MCDObjectType.eDTS_AUDIENCE: return new DtsAudienceImpl(handle);
                case MCDObjectType.eDTS_CAN_FILTER: return new DtsCanFilterImpl(handle);
                case MCDObjectType.eDTS_CONFIGURATION_RECORD: return new DtsConfigurationRecordImpl(handle);
                case MCDObjectType.eDTS_DB_CODE_INFORMATION: return new DtsDbCodeInformationImpl(handle);
                case MCDObjectType.eDTS_DB_COMPONENT_CONNECTORS: return new DtsDbComponentConnectorsImpl(handle);
                case MCDObjectType.eDTS_DB_COMPU_METHOD: return new DtsDbCompuMethodImpl(handle);
                case MCDObjectType.eDTS_DB_CONFIGURATION_RECORD: return new DtsDbConfigurationRecordImpl(handle);
                case MCDObjectType.eDTS_DB_CONTROL_PRIMITIVE: return new DtsDbControlPrimitiveImpl(handle);
                case MCDObjectType.eDTS_DB_DATA_RECORD: return new DtsDbDataRecordImpl(handle);
                case MCDObjectType.eDTS_DB_DIAG_TROUBLE_CODE: return new DtsDbDiagTroubleCodeImpl(handle);
                case MCDObjectType.eDTS_DB_ECU_STATE_TRANSITION: return new DtsDbEcuStateTransitionImpl(handle);
                case MCDObjectType.eDTS_DB_FLASH_CHECKSUM: return new DtsDbFlashChecksumImpl(handle);
                case MCDObjectType.eDTS_DB_FLASH_DATA_BLOCK: return new DtsDbFlashDataBlockImpl(handle);
                case MCDObjectType.eDTS_DB_FLASH_SEGMENT: return new DtsDbFlashSegmentImpl(handle);
                case MCDObjectType.eDTS_DB_FLASH_SESSION: return new DtsDbFlashSessionImpl(handle);
                case MCDObjectType.eDTS_DB_FUNCTION_NODE_GROUP: return new DtsDbFunctionNodeGroupImpl(handle);
                case MCDObjectType.eDTS_DB_FUNCTION_OUT_PARAMETERS: return new DtsDbFunctionOutParametersImpl(handle);
                case MCDObjectType.eDTS_DB_IDENT_DESCRIPTION: return new DtsDbIdentDescriptionImpl(handle);
                case MCDObjectType.eDTS_DB_ITEM_VALUE: return new DtsDbItemValueImpl(handle);
                case MCDObjectType.eDTS_DB_LIMIT: return new DtsDbLimitImpl(handle);
                case MCDObjectType.eDTS_DB_LOCATION: return new DtsDbLocationImpl(handle);
                case MCDObjectType.eDTS_DB_LOGICAL_LINK: return new DtsDbLogicalLinkImpl(handle);
                case MCDObjectType.eDTS_DB_MATCHING_PARAMETER: return new DtsDbMatchingParameterImpl(handle);
                case MCDObjectType.eDTS_DB_OPTION_ITEM: return new DtsDbOptionItemImpl(handle);
                case MCDObjectType.eDTS_DB_PHYSICAL_DIMENSION: return new DtsDbPhysicalDimensionImpl(handle);
                case MCDObjectType.eDTS_DB_PRECONDITION_DEFINITION: return new DtsDbPreconditionDefinitionImpl(handle);
                case MCDObjectType.eDTS_DB_PROTOCOL_PARAMETER: return new DtsDbProtocolParameterImpl(handle);
                case MCDObjectType.eDTS_DB_REQUEST_PARAMETER: return new DtsDbRequestParameterImpl(handle);
                case MCDObjectType.eDTS_DB_RESPONSE: return new DtsDbResponseImpl(handle);
                case MCDObjectType.eDTS_DB_SERVICE: return new DtsDbServiceImpl(handle);
                case MCDObjectType.eDTS_DB_SPECIAL_DATA_GROUP: return new DtsDbSpecialDataGroupImpl(handle);
                case MCDObjectType.eDTS_DB_TABLE: return new DtsDbTableImpl(handle);
                case MCDObjectType.eDTS_DB_UNIT_GROUP: return new DtsDbUnitGroupImpl(handle);
                case MCDObjectType.eDTS_DB_VARIANT_CODING_STRING: return new DtsDbVariantCodingStringImpl(handle);
                case MCDObjectType.eDTS_ERRORS: return new DtsErrorsImpl(handle);
                case MCDObjectType.eDTS_GLOBAL_PROTOCOL_PARAMETER: return new DtsGlobalProtocolParameterImpl(handle);
                case MCDObjectType.eDTS_INTERFACE: return new DtsInterfaceImpl(handle);
                case MCDObjectType.eDTS_INTERFACE_INFORMATION: return new DtsInterfaceInformationImpl(handle);
                case MCDObjectType.eDTS_INTERFACE_LINK_INFORMATION: return new DtsInterfaceLinkInformationImpl(handle);
                case MCDObjectType.eDTS_INTERVAL: return new DtsIntervalImpl(handle);
                case MCDObjectType.eDTS_LICENSE_INFO: return new DtsLicenseInfoImpl(handle);
                case MCDObjectType.eDTS_LINK_MAPPING: return new DtsLinkMappingImpl(handle);
                case MCDObjectType.eDTS_LOGICAL_LINK: return new DtsLogicalLinkImpl(handle);
                case MCDObjectType.eDTS_LOGICAL_LINK_CONFIG: return new DtsLogicalLinkConfigImpl(handle);
                case MCDObjectType.eDTS_LOGICAL_LINK_FILTER_CONFIG: return new DtsLogicalLinkFilterConfigImpl(handle);
                case MCDObjectType.eDTS_MESSAGE_FILTERS: return new DtsMessageFiltersImpl(handle);
                case MCDObjectType.eDTS_PARAMETER_META_INFO: return new DtsParameterMetaInfoImpl(handle);
                case MCDObjectType.eDTS_PDU_API_INFORMATION: return new DtsPduApiInformationImpl(handle);
                case MCDObjectType.eDTS_REQUEST: return new DtsRequestImpl(handle);
                case MCDObjectType.eDTS_RESPONSE: return new DtsResponseImpl(handle);
                case MCDObjectType.eDTS_RESULT: return new DtsResultImpl(handle);
                case MCDObjectType.eDTS_RESULT_STATE: return new DtsResultStateImpl(handle);
                case MCDObjectType.eDTS_SCALE_CONSTRAINT: return new DtsScaleConstraintImpl(handle);
                case MCDObjectType.eDTS_VALUE: return new DtsValueImpl(handle);
                case MCDObjectType.eDTS_VERSION: return new DtsVersionImpl(handle);
                // An unknown tag builds nothing and registers nothing. createObject passes this
                // null on to its caller.
                default: return null;
            }
        }

        /// <summary>
        /// The error record of an exception (MCDException.Error) or of a PrimitiveError event. It
        /// stays registered, like the exceptions that carry it.
        /// </summary>
        private sealed class ErrorImpl : DtsItemImpl, DtsError
        {
            /// <summary>
            /// Adds no state beyond the handle given to the base class.
            /// </summary>
            public ErrorImpl(IntPtr handle) : base(handle) { }

            /// <summary>
            /// Each getter calls into the kernel on every read, with no caching. A non-zero return
            /// becomes a thrown exception through check, so v is returned only on success.
            /// </summary>
            public MCDErrorCodes Code { get { MCDErrorCodes v; check(CSWrap.CSNIDTS_DtsError_getCode(Handle, out v)); return v; } }
            /// <summary>
            /// The native string structure is turned into a managed string by makeString after the
            /// call has succeeded.
            /// </summary>
            public string CodeDescription { get { String_Struct v; check(CSWrap.CSNIDTS_DtsError_getCodeDescription(Handle, out v)); return v.makeString(); } }
            public MCDSeverity Severity { get { MCDSeverity v; check(CSWrap.CSNIDTS_DtsError_getSeverity(Handle, out v)); return v; } }
            /// <summary>
            /// The kernel reports the vendor code as an unsigned 16-bit value, so it is returned as
            /// ushort with no conversion.
            /// </summary>
            public ushort VendorCode { get { ushort v; check(CSWrap.CSNIDTS_DtsError_getVendorCode(Handle, out v)); return v; } }
            public string VendorCodeDescription { get { String_Struct v; check(CSWrap.CSNIDTS_DtsError_getVendorCodeDescription(Handle, out v)); return v.makeString(); } }

            /// <summary>
            /// Shared by all of the getters above. It turns a CSWrap return value into either
            /// nothing (zero) or a thrown exception.
            /// </summary>
            private static void check(IntPtr error)
            {
                // A non-zero value is an error handle. createException turns it into the exception
                // class chosen by its type tag, or reuses an exception already registered for it,
                // and that exception is thrown.
                if (error != IntPtr.Zero)
                    throw createException(error);
            }
        }
    }
}

/*
 * Binds managed code to the exports of csnidts.dll. Each static extern maps one CSNIDTS_ function:
 * a wrapper passes the target handle and plain arguments, receives any result through the trailing
 * out parameter, and must check the returned IntPtr before it trusts that out value. Kernel
 * objects and texts come back as ObjectInfo_Struct, String_Struct, StringArray_Struct or
 * ByteField_Struct, and they travel inward only as IntPtr handles. Events take a separate path. A
 * primitive is enrolled with CSNIDTS_setEventListener, and the kernel then calls the one
 * EventCallback registered through CSNIDTS_setEventCallback. That delegate must stay referenced
 * while the kernel may call it, because the function pointer handed out does not keep it alive.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Dts
{
    /// <summary>
    /// The native entry points of the DTS kernel (csnidts.dll), one per CSNIDTS_* function the
    /// wrappers call. The first argument is always the native object handle. Every call returns
    /// IntPtr.Zero on success or the handle of a native error object, which
    /// DTS_ObjectMapper.createException turns into an MCDException. Strings cross as UTF-16, bool
    /// as a 4-byte BOOL, enums as int.
    /// </summary>
    internal static partial class CSWrap
    {
        /// <summary>
        /// The index crosses as an unsigned 32-bit value, so a C# int has to be cast first; an
        /// unchecked cast of -1 arrives as 4294967295, not as a negative number. The item is
        /// written into the out ObjectInfo_Struct, which the marshaller copies back after the
        /// native call returns.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsAccessKeys_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Takes nothing beyond the collection handle, so the kernel creates the entry with
        /// whatever values it chooses. Any identifier or extended flag the caller wants must then
        /// go through the DtsCanFilterEntry setters declared just below.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsCanFilterEntries_createItem(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsCanFilterEntries_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The entry to drop is named by its own native handle, not by index or by name, so the
        /// caller needs a handle from an earlier createItem or getItemByIndex result. There is no
        /// out parameter: a zero return is the only sign of success.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsCanFilterEntries_removeItem(IntPtr handle, IntPtr entryHandle);
        /// <summary>
        /// The out bool is read from a 4-byte native value, and the default marshaller turns any
        /// nonzero number into true. Managed code therefore sees only true or false, even if the
        /// kernel writes 1, -1 or another nonzero value.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsCanFilterEntry_getExtended(IntPtr handle, out bool returnValue);
        /// <summary>
        /// The identifier is an unsigned 32-bit number, the same width setIdentifier takes, so a
        /// value read here can be written back unchanged without a narrowing cast.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsCanFilterEntry_getIdentifier(IntPtr handle, out uint returnValue);
        /// <summary>
        /// Setters in this file take the new value by value and return only the error handle.
        /// Nothing confirms the stored value except reading it back through the matching getter.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsCanFilterEntry_setExtended(IntPtr handle, bool value);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsCanFilterEntry_setIdentifier(IntPtr handle, uint value);
        /// <summary>
        /// Unlike the entry collection above, filters are created under a caller-supplied name. The
        /// name is marshalled as a pointer to null-terminated UTF-16, so a null C# string reaches
        /// the kernel as a null pointer and an embedded '\0' cuts the name short.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsCanFilters_createItem(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsCanFilters_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Name lookup and index lookup fill the same ObjectInfo_Struct shape, so once the returned
        /// error handle is zero a wrapper can treat both results alike.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsCanFilters_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Removal again identifies the filter by handle. A name that getItemByName resolves has to
        /// be turned into a handle first; the string itself cannot be passed here.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsCanFilters_removeItem(IntPtr handle, IntPtr itemHandle);
        /// <summary>
        /// A count entry point that works for any collection handle. The count has the same uint
        /// width as the indices the getItemByIndex entry points take, so it can serve as a loop
        /// bound without conversion.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsCollection_getCount(IntPtr handle, out uint returnValue);
        /// <summary>
        /// A type-neutral accessor that works on a DtsCollection handle rather than on one concrete
        /// collection type. Its signature therefore fixes no element type, and the caller learns
        /// what came back only from the filled struct.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsCollection_getObjectItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsConfigurationItem_getDbObject(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// hasError further down is the bool companion of this getter. Both still report failure of
        /// the call itself through the return value, so a call can succeed and still report that
        /// the item holds an error.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsConfigurationItem_getError(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsConfigurationItem_getItemValue(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The flag arrives through the out parameter, while the method's own return stays reserved
        /// for a failed call. A zero return together with true means the query worked and the item
        /// carries an error.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsConfigurationItem_hasError(IntPtr handle, out bool returnValue);
        /// <summary>
        /// Constraint objects expose their interval and their scale constraints as separate
        /// objects. Reading both costs two native transitions on the same handle.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsConstraint_getInterval(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsConstraint_getScaleConstraints(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsConstraint_isComputed(IntPtr handle, out bool returnValue);
        /// <summary>
        /// Starts execution and returns without an out parameter, so no result can be delivered by
        /// this call. Results have to be collected through another call such as fetchResults, and a
        /// zero return only says the start request itself did not fail.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDataPrimitive_executeAsync(IntPtr handle);
        /// <summary>
        /// numReq is a signed int, unlike the unsigned counts used elsewhere in this file, so a
        /// negative request value passes through as it stands. Whatever is fetched comes back as a
        /// single ObjectInfo_Struct.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDataPrimitive_fetchResults(IntPtr handle, int numReq, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The state comes back as an MCDRepetitionState enum, which crosses as its underlying
        /// integer. A number the managed enum does not name still arrives, as an unnamed enum
        /// value, instead of failing.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDataPrimitive_getRepetitionState(IntPtr handle, out MCDRepetitionState returnValue);
        /// <summary>
        /// On the runtime primitive the repetition time is a 16-bit ushort, while the
        /// DtsDbDataPrimitive getter further down writes a 32-bit uint. Copying a database value
        /// into setRepetitionTime therefore needs a narrowing cast, and 70000 wraps to 4464 under
        /// unchecked arithmetic.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDataPrimitive_getRepetitionTime(IntPtr handle, out ushort returnValue);
        /// <summary>
        /// Also a ushort, so the largest buffer size this getter or its setter can express is
        /// 65535.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDataPrimitive_getResultBufferSize(IntPtr handle, out ushort returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDataPrimitive_getResultState(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDataPrimitive_setRepetitionTime(IntPtr handle, ushort value);
        /// <summary>
        /// Takes the same ushort width its getter writes. An int of 65536 cast unchecked becomes 0,
        /// so larger values must be clamped before the call.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDataPrimitive_setResultBufferSize(IntPtr handle, ushort value);
        /// <summary>
        /// The widths are mixed: cyclicTime is an unsigned 32-bit value while numSendCycles is a
        /// signed int. The two arguments are not interchangeable without a cast, and a negative
        /// cycle count can be expressed.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDataPrimitive_startCyclicSend(IntPtr handle, uint cyclicTime, int numSendCycles);
        /// <summary>
        /// Carries only the handle, so any repetition settings it uses must already be stored on
        /// the native object through earlier setter calls.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDataPrimitive_startRepetition(IntPtr handle);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDataPrimitive_stopRepetition(IntPtr handle);
        /// <summary>
        /// Like startRepetition, it takes no values of its own. The parameters it applies can only
        /// be the ones already written to the same handle through the setters above.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDataPrimitive_updateRepetitionParameters(IntPtr handle);
        /// <summary>
        /// A second count entry point beside DtsCollection_getCount, bound to a different native
        /// export. The two are separate symbols, and which one applies depends on the kind of
        /// collection handle held.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDatatypeCollection_getCount(IntPtr handle, out uint returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDatatypeCollection_removeAll(IntPtr handle);
        /// <summary>
        /// Index-based removal, the counterpart of removeAll. The index has the same uint width as
        /// the count returned two entries earlier.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDatatypeCollection_removeByIndex(IntPtr handle, uint index);
        /// <summary>
        /// The access level links to a com primitive object and to an external access method. The
        /// latter exists in text form here and in object form through DtsDbExternalAccessMethod
        /// further down.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbAccessLevel_getAccessDiagComPrimitive(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbAccessLevel_getAccessLevelValue(IntPtr handle, out uint returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbAccessLevel_getExternalAccessMethod(IntPtr handle, out String_Struct returnValue);
        /// <summary>
        /// The bool companion of getExternalAccessMethod. The text getter itself has no separate
        /// way to signal that the method is absent.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbAccessLevel_hasExternalAccessMethod(IntPtr handle, out bool returnValue);
        /// <summary>
        /// This collection's index parameter is named uIndex but has the same uint type as the
        /// other getItemByIndex entry points.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbAdditionalAudiences_getItemByIndex(IntPtr handle, uint uIndex, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbAdditionalAudiences_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// These node getters take only the node handle and each returns a linked collection or
        /// object as a new ObjectInfo_Struct. Walking from a node to one of its parameters takes
        /// one call for the collection and one more per item.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbBaseFunctionNode_getAudienceState(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbBaseFunctionNode_getDbComponentConnectors(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbBaseFunctionNode_getDbFunctionInParams(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbBaseFunctionNode_getDbFunctionOutParams(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbBaseFunctionNode_getDbMultipleEcuJobs(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The version of a function node comes back as an object, not as text, so reading it as a
        /// string takes a further call on the returned handle.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbBaseFunctionNode_getVersion(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbCodeInformations_getItemByIndex(IntPtr handle, uint uIndex, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbCodeInformations_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Text results come back in a String_Struct through the out parameter, so the marshaller
        /// does no string conversion on the way out. CharSet.Unicode governs only the string
        /// parameters passed in.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbCodingData_getFileName(IntPtr handle, out String_Struct returnValue);
        /// <summary>
        /// The late-bound flag of coding data crosses as a 4-byte BOOL like the other flags, so any
        /// nonzero value written by the kernel reads as true.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbCodingData_isLateBound(IntPtr handle, out bool returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbCompuScale_getCompuConstValue(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Coefficients are read one at a time as doubles by position, paired with
        /// getCompuDenominatorCount. Reading 4 denominators this way costs 5 native calls, while
        /// getCompuDenominatorsAsString returns text in a single call.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbCompuScale_getCompuDenominatorAt(IntPtr handle, uint idx, out double returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbCompuScale_getCompuDenominatorCount(IntPtr handle, out uint returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbCompuScale_getCompuDenominatorsAsString(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbCompuScale_getCompuInverseValue(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The numerator side mirrors the denominator entry points: an indexed double getter, a
        /// uint count and a text form, each bound to its own export.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbCompuScale_getCompuNumeratorAt(IntPtr handle, uint idx, out double returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbCompuScale_getCompuNumeratorCount(IntPtr handle, out uint returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbCompuScale_getCompuNumeratorsAsString(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbCompuScale_getDescription(IntPtr handle, out String_Struct returnValue);
        /// <summary>
        /// The lower and upper limits each have an isXValid partner further down. The getter's
        /// signature offers no other way to signal that a limit is absent.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbCompuScale_getLowerLimit(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbCompuScale_getShortLabel(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbCompuScale_getUpperLimit(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Each isXValid flag in this group matches a getter of the same property above: const
        /// value, inverse value, description, lower limit, short label and upper limit.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbCompuScale_isCompuConstValueValid(IntPtr handle, out bool returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbCompuScale_isCompuInverseValueValid(IntPtr handle, out bool returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbCompuScale_isDescriptionValid(IntPtr handle, out bool returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbCompuScale_isLowerLimitValid(IntPtr handle, out bool returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbCompuScale_isShortLabelValid(IntPtr handle, out bool returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbCompuScale_isUpperLimitValid(IntPtr handle, out bool returnValue);
        /// <summary>
        /// The scale collection is indexed only; no name lookup is declared for it, so finding a
        /// scale by label means iterating and reading getShortLabel on each item.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbCompuScales_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbComputation_getCompuDefaultValue(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// A computation yields its scales as one collection object. The default value and its
        /// validity flag sit beside it as separate calls on the computation handle.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbComputation_getDbCompuScales(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbComputation_isCompuDefaultValueValid(IntPtr handle, out bool returnValue);
        /// <summary>
        /// Configuration data exposes six linked collections or objects. Each getter is a separate
        /// export that needs only the configuration data handle.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbConfigurationData_getDbAdditionalAudiences(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbConfigurationData_getDbConfigurationRecords(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbConfigurationData_getDbEcuBaseVariants(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbConfigurationData_getDbEcuVariants(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbConfigurationData_getDbSDGs(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbConfigurationData_getVersion(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Lookup by name and by index on configuration data sets, both writing one
        /// ObjectInfo_Struct.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbConfigurationDatas_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbConfigurationDatas_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The bit length is a uint, while the bit position in the next entry is a ushort and the
        /// byte position a uint. A caller combining them has to widen the ushort itself.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbConfigurationItem_getBitLength(IntPtr handle, out uint returnValue);
        /// <summary>
        /// Bit positions have different widths across this file: a ushort here, a byte for
        /// DtsDbParameter_getBitPos, and a uint for DtsDbVariantCodingFragment_getBitPosition. A
        /// helper shared by these types needs the widest of them.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbConfigurationItem_getBitPos(IntPtr handle, out ushort returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbConfigurationItem_getBytePos(IntPtr handle, out uint returnValue);
        /// <summary>
        /// The data type crosses as an MCDDataType integer. Kernel values without a managed name
        /// survive as unnamed enum values instead of causing an error.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbConfigurationItem_getDataType(IntPtr handle, out MCDDataType returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbConfigurationItem_getDbSDGs(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbConfigurationItem_getDbUnit(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbConfigurationItem_getInternalConstraint(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbConfigurationItem_getInterval(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbConfigurationItem_getSemantic(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbConfigurationItem_getTextTableElements(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The complexity flag is a plain BOOL out value with no related getter declared here.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbConfigurationItem_isComplex(IntPtr handle, out bool returnValue);
        /// <summary>
        /// The key here is another native object, passed by handle. The configuration ID must be
        /// held as an object, not supplied as text or a number.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbConfigurationRecords_getItemByConfigurationID(IntPtr handle, IntPtr configurationIDHandle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbConfigurationRecords_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbConfigurationRecords_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbControlPrimitives_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbControlPrimitives_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Selects by an MCDObjectType passed by value as an int. It is the same enum the global
        /// alias TypeEnum names.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbControlPrimitives_getItemByType(IntPtr handle, MCDObjectType type, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDataObjectProp_getCodedType(IntPtr handle, out MCDDataType returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDataObjectProp_getCompuMethod(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The coded length type uses its own enum, DtsDiagCodedLengthType, and has a validity flag
        /// further down in this group.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDataObjectProp_getDiagCodedLengthType(IntPtr handle, out DtsDiagCodedLengthType returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDataObjectProp_getPhysicalType(IntPtr handle, out MCDDataType returnValue);
        /// <summary>
        /// The four isXValid and isHighlowByteOrder flags of a data object property are separate
        /// exports, each costing its own native transition.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDataObjectProp_isCompuMethodValid(IntPtr handle, out bool returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDataObjectProp_isDiagCodedLengthTypeValid(IntPtr handle, out bool returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDataObjectProp_isDiagCodedTypeValid(IntPtr handle, out bool returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDataObjectProp_isHighlowByteOrder(IntPtr handle, out bool returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDataObjectProp_isPhysicalTypeValid(IntPtr handle, out bool returnValue);
        /// <summary>
        /// The database data primitive yields its access level, audience state, enabled and
        /// disabled audiences and SDGs as separate objects.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDataPrimitive_getAccessLevel(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDataPrimitive_getAudienceState(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDataPrimitive_getDbDisabledAdditionalAudiences(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDataPrimitive_getDbEnabledAdditionalAudiences(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDataPrimitive_getDbSDGs(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Filters related primitives by a relation type given as UTF-16 text. The string is
        /// matched on the native side, so case or spelling differences are the kernel's to judge.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDataPrimitive_getRelatedDataPrimitives(IntPtr handle, string relationType, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDataPrimitive_getRepetitionMode(IntPtr handle, out MCDRepetitionMode returnValue);
        /// <summary>
        /// The database repetition time is a 32-bit uint, twice the width of the runtime
        /// primitive's ushort repetition time above.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDataPrimitive_getRepetitionTime(IntPtr handle, out uint returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDataPrimitives_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDataPrimitives_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Three lookups on one record collection: by a data ID object handle, by a key string and
        /// by a name string. Key and name are both plain text, so passing one where the other is
        /// meant still compiles.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDataRecords_getItemByDataID(IntPtr handle, IntPtr dataIDHandle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDataRecords_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDataRecords_getItemByKey(IntPtr handle, string key, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDataRecords_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The com primitive type is its own enum, DtsComPrimitiveType, separate from
        /// MCDObjectType, so the two cannot be compared without a conversion.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagComPrimitive_getComPrimitiveType(IntPtr handle, out DtsComPrimitiveType returnValue);
        /// <summary>
        /// hasDID further down is the bool companion of this getter.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagComPrimitive_getDID(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The state chart can be named in two ways: by the chart object's handle here, or by its
        /// semantic text in the next entry. Both return the transitions as one collection object.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagComPrimitive_getDbEcuStateTransitionsByDbObject(IntPtr handle, IntPtr chartHandle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagComPrimitive_getDbEcuStateTransitionsBySemantic(IntPtr handle, string semantic, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagComPrimitive_getDbFunctionalClasses(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Precondition states follow the same pattern as the transitions: one export taking a
        /// chart handle and one taking semantic text.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagComPrimitive_getDbPreConditionStatesByDbObject(IntPtr handle, IntPtr chartHandle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagComPrimitive_getDbPreConditionStatesBySemantic(IntPtr handle, string semantic, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagComPrimitive_getDbProtocolParameters(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagComPrimitive_getDbRequest(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagComPrimitive_getDbResponses(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Responses can be fetched all at once or filtered by an MCDResponseType. The filter value
        /// crosses as an int.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagComPrimitive_getDbResponsesByType(IntPtr handle, MCDResponseType type, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagComPrimitive_getID(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagComPrimitive_getInternalShortName(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagComPrimitive_getSemantic(IntPtr handle, out String_Struct returnValue);
        /// <summary>
        /// The transmission mode read from the database object is a fixed property. DtsService has
        /// a separate runtime getter and setter for the same enum further down.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagComPrimitive_getTransmissionMode(IntPtr handle, out MCDTransmissionMode returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagComPrimitive_hasDID(IntPtr handle, out bool returnValue);
        /// <summary>
        /// Three independent flags of a database com primitive, each a 4-byte BOOL result from its
        /// own export.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagComPrimitive_isApiExecutable(IntPtr handle, out bool returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagComPrimitive_isNoOperation(IntPtr handle, out bool returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagComPrimitive_supportsPDUInformation(IntPtr handle, out bool returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagComPrimitives_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagComPrimitives_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Type-based lookup on com primitives uses the same MCDObjectType argument as the control
        /// primitive lookup above, bound to a different export.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagComPrimitives_getItemByType(IntPtr handle, MCDObjectType type, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// A diag object connector yields four kinds of connector collection, each fetched by its
        /// own call.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagObjectConnector_getDbDiagTroubleCodeConnectors(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagObjectConnector_getDbEnvDataConnectors(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagObjectConnector_getDbFunctionDiagComConnectors(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagObjectConnector_getDbTableRowConnectors(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The runtime mode of a database service is an MCDRuntimeMode enum crossing as int.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagService_getRuntimeMode(IntPtr handle, out MCDRuntimeMode returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagServices_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagServices_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// A trouble code connector links one trouble code object and one fault memory object.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagTroubleCodeConnector_getDbDiagTroubleCode(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagTroubleCodeConnector_getDbFaultMemory(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagTroubleCodeConnectors_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagTroubleCodeConnectors_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagTroubleCodes_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagTroubleCodes_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// A list of texts returned as a single StringArray_Struct instead of a collection handle,
        /// so reading it needs no getCount or getItemByIndex round trips.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagVariable_getDbRelationTypes(IntPtr handle, out StringArray_Struct returnValue);
        /// <summary>
        /// The variable's value type is an MCDDiagVarType enum; the read-before-write flag beside
        /// it is a BOOL.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagVariable_getValueType(IntPtr handle, out MCDDiagVarType returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagVariable_isReadBeforeWrite(IntPtr handle, out bool returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagVariables_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDiagVariables_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The clear, define and read primitive types each have their own export for the same
        /// StringArray_Struct query. They bind different native symbols, so they are not
        /// interchangeable.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDynIdClearComPrimitive_getDefinitionModes(IntPtr handle, out StringArray_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDynIdDefineComPrimitive_getDefinitionModes(IntPtr handle, out StringArray_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbDynIdReadComPrimitive_getDefinitionModes(IntPtr handle, out StringArray_Struct returnValue);
        /// <summary>
        /// A base variant yields its patterns and its variants as two collection objects.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuBaseVariant_getDbBaseVariantPatterns(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuBaseVariant_getDbEcuVariants(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuBaseVariants_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuBaseVariants_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// An ECU memory object yields five linked collections, each fetched by its own export.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuMem_getBaseVariants(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuMem_getDbAdditionalAudiences(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuMem_getDbSDGs(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuMem_getFlashSessions(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuMem_getVariants(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuMems_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuMems_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// A state chart exposes transitions, states, start state and two primitive collections,
        /// plus its semantic as text.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuStateChart_getDbEcuStateTransitions(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuStateChart_getDbEcuStates(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuStateChart_getDbPreConditionStateDiagComPrimitives(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuStateChart_getDbStartState(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuStateChart_getDbStateTransitionDiagComPrimitives(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuStateChart_getSemantic(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuStateCharts_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuStateCharts_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The semantic is passed as UTF-16 text, the same string type that getSemantics in the
        /// next entry returns inside a StringArray_Struct.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuStateCharts_getItemBySemanticAttribute(IntPtr handle, string semantic, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuStateCharts_getSemantics(IntPtr handle, out StringArray_Struct returnValue);
        /// <summary>
        /// A transition action yields its primitive, its request parameter and its value as three
        /// separate objects.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuStateTransitionAction_getDbDiagComPrimitive(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuStateTransitionAction_getDbRequestParameter(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuStateTransitionAction_getValue(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuStateTransitionActions_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuStateTransitions_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuStateTransitions_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// A single ECU state yields its own transitions and the primitives restricted in it.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuState_getDbEcuStateTransitions(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuState_getDbRestrictedDiagComPrimitives(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuStates_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuStates_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Navigates from a variant up to its base variant object.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuVariant_getDbEcuBaseVariant(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuVariants_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcuVariants_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Locations of a database ECU come back as one collection object.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEcu_getDbLocations(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// An env data connector yields the env data and its description as separate objects.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEnvDataConnector_getDbEnvData(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEnvDataConnector_getDbEnvDataDesc(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEnvDataConnectors_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEnvDataConnectors_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEnvDataDesc_getCommonDbEnvDatas(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The trouble code is passed as a raw unsigned 32-bit number, not as a DTC object handle,
        /// so a caller holding a DTC object has to read its numeric code first.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEnvDataDesc_getCompleteDbEnvDatasByDiagTroubleCode(IntPtr handle, uint troublecode, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The specific-data lookup takes the same uint trouble code as the complete-data lookup
        /// above, but binds a different export.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEnvDataDesc_getSpecificDbEnvDatasForDiagTroubleCode(IntPtr handle, uint troublecode, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEnvDataDescs_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbEnvDataDescs_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The method is returned as text in a String_Struct.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbExternalAccessMethod_getMethod(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFaultMemories_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFaultMemories_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Single-DTC lookup by a uint trouble code, separate from the level-range query in the
        /// next entry.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFaultMemory_getDbDiagTroubleCodeByTroubleCode(IntPtr handle, uint troublecode, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The level range is given as two ushort bounds, each limited to 0..65535. A wider value
        /// has to be clamped before the call, since an unchecked cast of 65536 gives 0.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFaultMemory_getDbDiagTroubleCodes(IntPtr handle, ushort levelLowerLimit, ushort levelUpperLimit, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashChecksums_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashChecksums_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashDataBlocks_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashDataBlocks_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Each flash filter bound exists in a 32-bit and a 64-bit form. The uint getter can
        /// express values only up to 4294967295 (0xFFFFFFFF), so an address such as 0x100000000 is
        /// representable only through the 64-bit form.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashFilter_getFilterEnd(IntPtr handle, out uint returnValue);
        /// <summary>
        /// The 64-bit end writes a ulong, which a C# long cannot hold above 9223372036854775807
        /// without an unchecked conversion.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashFilter_getFilterEnd64(IntPtr handle, out ulong returnValue);
        /// <summary>
        /// The size also comes in both widths. A wrapper can pick the 64-bit pair consistently so
        /// start, end and size share one type.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashFilter_getFilterSize(IntPtr handle, out uint returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashFilter_getFilterSize64(IntPtr handle, out ulong returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashFilter_getFilterStart(IntPtr handle, out uint returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashFilter_getFilterStart64(IntPtr handle, out ulong returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashFilters_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashFilters_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// A flash ident yields its ident values and its read description as objects.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashIdent_getIdentValues(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashIdent_getReadDbIdentDescription(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashIdents_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashIdents_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashSecurities_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashSecurities_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// A flash security object yields checksum, signature, method and validity, each as a
        /// separate object.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashSecurity_getFlashwareChecksum(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashSecurity_getFlashwareSignature(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashSecurity_getSecurityMethod(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashSecurity_getValidity(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashSegments_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashSegments_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// A session class lists its sessions as one collection object.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashSessionClass_getDbFlashSessions(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashSessionClasses_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashSessionClasses_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The flash key is passed as UTF-16 text, so the same string can be used with
        /// getFlashKeyPriority in the next entry.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashSessions_getDbFlashSessionByFlashKey(IntPtr handle, string flashkey, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The priority for a flash key is read as a uint from the sessions collection, keyed by
        /// the same string, rather than from a session object.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashSessions_getFlashKeyPriority(IntPtr handle, string flashkey, out uint returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashSessions_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFlashSessions_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// A function diag com connector yields its primitive and its logical link as objects.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionDiagComConnector_getDbDiagComPrimitive(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionDiagComConnector_getDbLogicalLink(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionDiagComConnectors_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionDiagComConnectors_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionDictionary_getDbAdditionalAudiences(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionDictionary_getDbFunctionNodeGroups(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionDictionary_getDbFunctionNodes(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionDictionary_getDbSDGs(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// In and out parameters of a function each report a data type, a connector, a linked
        /// database parameter and a unit through separate exports.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionInParameter_getDataType(IntPtr handle, out MCDDataType returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionInParameter_getDbFunctionDiagComConnector(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionInParameter_getDbRequestParameter(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionInParameter_getDbUnit(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Locations for an item can be fetched by the item's index or by its name, each returning
        /// one collection object.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionInParameters_getDbLocationsForItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionInParameters_getDbLocationsForItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Unlike the other index lookups, this one also takes the handle of a location object as
        /// context, so a lookup here needs two inputs where other collections need one.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionInParameters_getItemByIndex(IntPtr handle, uint index, IntPtr locationContextHandle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The name lookup takes the same extra location handle as the index lookup above.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionInParameters_getItemByName(IntPtr handle, string name, IntPtr locationContextHandle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Function node groups support lookup by index and by name.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionNodeGroups_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionNodeGroups_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// A function node has enabled and disabled additional audiences, child nodes and SDGs,
        /// each returned as its own object.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionNode_getDbDisabledAdditionalAudiences(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionNode_getDbEnabledAdditionalAudiences(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionNode_getDbFunctionNodes(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionNode_getDbSDGs(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionNodes_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionNodes_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The output side mirrors the input parameter, except that it links a response parameter
        /// instead of a request parameter.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionOutParameter_getDataType(IntPtr handle, out MCDDataType returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionOutParameter_getDbFunctionDiagComConnector(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionOutParameter_getDbResponseParameter(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionOutParameter_getDbUnit(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// A functional class yields its data primitives and a location object.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionalClass_getDbDataPrimitives(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionalClass_getDbLocation(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionalClasses_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionalClasses_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The members of a functional group come back as one collection object.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionalGroup_getGroupMembers(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionalGroups_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbFunctionalGroups_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// A cable yields its connector pins as a collection and its connector type as text.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbInterfaceCable_getDbInterfaceConnectorPins(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbInterfaceCable_getInterfaceConnectorType(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbInterfaceCables_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbInterfaceCables_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Pin numbers on the interface connector are uint, while the vehicle connector pin's
        /// getPinNumber further down writes a ushort, so a shared managed pin type needs the wider
        /// uint.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbInterfaceConnectorPin_getPinNumber(IntPtr handle, out uint returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbInterfaceConnectorPin_getPinNumberOnVCI(IntPtr handle, out uint returnValue);
        /// <summary>
        /// The pin type crosses as an MCDConnectorPinType integer.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbInterfaceConnectorPin_getPinType(IntPtr handle, out MCDConnectorPinType returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbInterfaceConnectorPins_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbInterfaceConnectorPins_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbItemValues_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Item values can be looked up by a key given as text. The next entry looks them up by a
        /// physical constant value given as an object handle.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbItemValues_getItemByKey(IntPtr handle, string key, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbItemValues_getItemByPhysicalConstantValue(IntPtr handle, IntPtr physicalConstantValueHandle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// A database job yields code informations, parent name, source file path, version object
        /// and a reduced-result flag, each from its own export.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbJob_getDbCodeInformations(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbJob_getParentName(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbJob_getSourceFilePath(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbJob_getVersion(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The reduced-result flag is a 4-byte BOOL like the other flags.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbJob_isReducedResultEnabled(IntPtr handle, out bool returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbJobs_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbJobs_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Location collections support lookup by index and by name.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbLocations_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbLocations_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbLogicalLinks_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbLogicalLinks_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Matching parameters are indexed only; no name lookup is declared.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbMatchingParameters_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbMatchingPattern_getDbMatchingParameters(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbMatchingPatterns_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// A multiple-ECU job has its own locations getter, separate from the ECU one above.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbMultipleEcuJob_getDbLocations(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The file name and file version come back as text, while the ODX version two entries on
        /// comes back as an object, so the two versions are read in different ways.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbODXFile_getFileName(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbODXFile_getFileVersion(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbODXFile_getODXVersion(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbODXFiles_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Four text identifiers of any database object, each returned in its own String_Struct.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbObject_getDatabaseFile(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbObject_getDescriptionID(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbObject_getLongNameID(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(IntPtr handle, out String_Struct returnValue);
        /// <summary>
        /// Database option items support lookup by index and by name.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbOptionItems_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbOptionItems_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The bit length is a uint, while the bit position in the next entry fits in a byte.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getBitLength(IntPtr handle, out uint returnValue);
        /// <summary>
        /// A bit position here is a byte, 0..255, and the byte position two entries on is a uint. A
        /// combined bit offset bytePos * 8 + bitPos needs a 64-bit type, since a bytePos of
        /// 600000000 times 8 already exceeds uint's 4294967295.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getBitPos(IntPtr handle, out byte returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getByteLength(IntPtr handle, out uint returnValue);
        /// <summary>
        /// A database parameter has two byte positions, this one and getODXBytePos further down.
        /// Each is a separate export returning uint.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getBytePos(IntPtr handle, out uint returnValue);
        /// <summary>
        /// The coded default here, the default value further down and the hasDefaultValue flag are
        /// three separate calls.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getCodedDefaultValue(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Three getters here write an MCDDataType: the coded parameter type, the data type and
        /// getParameterType further down. They bind different exports, so swapping one for another
        /// changes which property is read although the result type stays the same.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getCodedParameterType(IntPtr handle, out MCDDataType returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getDataType(IntPtr handle, out MCDDataType returnValue);
        /// <summary>
        /// Several navigation getters follow that take only the parameter handle and each return
        /// one linked object.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getDbDTCs(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getDbDataObjectProp(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// A parameter can hold nested parameters, returned as a collection object from the same
        /// parameter handle.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getDbParameters(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getDbSDGs(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Table-related parameters link a table, a key parameter and struct parameters, each from
        /// its own export.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getDbTable(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getDbTableKeyParam(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getDbTableStructParams(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The unit is available as an object here and as text through getUnit further down.
        /// hasDbUnit is the bool companion of this getter.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getDbUnit(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Decimal places and radix are both ushort values.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getDecimalPlaces(IntPtr handle, out ushort returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getDefaultValue(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getDisplayLevel(IntPtr handle, out uint returnValue);
        /// <summary>
        /// The maximum number of items is a uint.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getDtsMaxNumberOfItems(IntPtr handle, out uint returnValue);
        /// <summary>
        /// The internal and physical constraints each have a hasX flag further down in this group.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getInternalConstraint(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Conversion takes the input value as an object handle and writes the converted value as a
        /// new object into the out struct. Afterwards the caller holds both the input handle and
        /// the output handle.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getInternalFromPhysicalValue(IntPtr handle, IntPtr pValueHandle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The PDU fragment conversions come in two directions: fragment to internal value here,
        /// and internal value to fragment further down.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getInternalValueFromPDUFragment(IntPtr handle, IntPtr pValueHandle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getInterval(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getKeys(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getLengthKey(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Besides the MCDDataType getters, a parameter also reports an MCDParameterType, a
        /// different enum.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getMCDParameterType(IntPtr handle, out MCDParameterType returnValue);
        /// <summary>
        /// Maximum and minimum length are ushort, so no length above 65535 can be reported through
        /// them.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getMaxLength(IntPtr handle, out ushort returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getMinLength(IntPtr handle, out ushort returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getODXBytePos(IntPtr handle, out uint returnValue);
        /// <summary>
        /// The reverse of getInternalValueFromPDUFragment. It also takes its input by handle and
        /// writes a new object.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getPDUFragmentFromInternalValue(IntPtr handle, IntPtr pValueHandle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getParameterMetaInformation(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getParameterType(IntPtr handle, out MCDDataType returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getPhysicalConstraint(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Physical from internal is the reverse of getInternalFromPhysicalValue above, with the
        /// same handle-in, object-out shape.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getPhysicalFromInternalValue(IntPtr handle, IntPtr pValueHandle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getRadix(IntPtr handle, out ushort returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getSemantic(IntPtr handle, out String_Struct returnValue);
        /// <summary>
        /// A structure is selected by a key object passed as a handle.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getStructureByKey(IntPtr handle, IntPtr keyHandle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getTableRowShortName(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getTextTableElements(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// getUnit and getUnitTextID both return text in a String_Struct.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getUnit(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getUnitTextID(IntPtr handle, out String_Struct returnValue);
        /// <summary>
        /// Valid intervals come in an internal and a physical form, each a collection object.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getValidInternalIntervals(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_getValidPhysicalIntervals(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The four has-flags of a database parameter each cross as a 4-byte BOOL.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_hasDbUnit(IntPtr handle, out bool returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_hasDefaultValue(IntPtr handle, out bool returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_hasInternalConstraint(IntPtr handle, out bool returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_hasPhysicalConstraint(IntPtr handle, out bool returnValue);
        /// <summary>
        /// isConstant and isVariableLength end the parameter group as two independent flags.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_isConstant(IntPtr handle, out bool returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameter_isVariableLength(IntPtr handle, out bool returnValue);
        /// <summary>
        /// Database parameter collections support lookup by index and by name.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameters_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbParameters_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Physical memories support lookup by index and by name.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbPhysicalMemories_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbPhysicalMemories_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbPhysicalMemory_getPhysicalSegments(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Segment block size and addresses are 32-bit uint values; no 64-bit forms are declared
        /// for them, unlike the flash filter bounds.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbPhysicalSegment_getBlockSize(IntPtr handle, out uint returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbPhysicalSegment_getEndAddress(IntPtr handle, out uint returnValue);
        /// <summary>
        /// The fill byte comes back as a ByteField_Struct rather than a single byte, so the caller
        /// reads it out of that struct.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbPhysicalSegment_getFillByte(IntPtr handle, out ByteField_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbPhysicalSegment_getStartAddress(IntPtr handle, out uint returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbPhysicalSegments_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbPhysicalSegments_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// A link or interface yields its communication parameters and its interface and vehicle
        /// connector pins as objects.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbPhysicalVehicleLinkOrInterface_getCommunicationParameters(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbPhysicalVehicleLinkOrInterface_getDbInterfaceConnectorPins(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbPhysicalVehicleLinkOrInterface_getDbVehicleConnectorPins(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// getPILType gives an enum, while getType further down gives text. The two are read
        /// through different calls and types.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbPhysicalVehicleLinkOrInterface_getPILType(IntPtr handle, out DtsPhysicalLinkOrInterfaceType returnValue);
        /// <summary>
        /// The physical link is identified both by a uint id and, in the next entry, by a text key.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbPhysicalVehicleLinkOrInterface_getPhysicalLinkId(IntPtr handle, out uint returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbPhysicalVehicleLinkOrInterface_getPhysicalLinkKey(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbPhysicalVehicleLinkOrInterface_getType(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbPhysicalVehicleLinkOrInterfaces_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbPhysicalVehicleLinkOrInterfaces_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The plain vehicle link has its own connector-pin and type exports, separate from those
        /// of the link-or-interface type above.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbPhysicalVehicleLink_getDbVehicleConnectorPins(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbPhysicalVehicleLink_getType(IntPtr handle, out String_Struct returnValue);
        /// <summary>
        /// Precondition definitions are indexed only.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbPreconditionDefinitions_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Project descriptions support lookup by index and by name.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbProjectDescriptions_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbProjectDescriptions_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Database protocol parameters support lookup by index and by name.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbProtocolParameters_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbProtocolParameters_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbRequestParameters_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbRequestParameters_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// A database request yields its parameters, SDGs and default PDU as objects.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbRequest_getDbRequestParameters(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbRequest_getDbSDGs(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbRequest_getDefaultPDU(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The PDU length bounds are ushort, so no request PDU length above 65535 can be reported.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbRequest_getPDUMaxLength(IntPtr handle, out ushort returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbRequest_getPDUMinLength(IntPtr handle, out ushort returnValue);
        /// <summary>
        /// A response parameter yields its NRC constant values as an object and a request byte
        /// position as a uint.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbResponseParameter_getNrcConstValues(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbResponseParameter_getRequestBytePos(IntPtr handle, out uint returnValue);
        /// <summary>
        /// Response parameter collections support lookup by index and by name.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbResponseParameters_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbResponseParameters_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbResponses_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbResponses_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Database services support lookup by index and by name.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbServices_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbServices_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Special data groups are indexed only.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbSpecialDataGroups_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// A sub-component parameter connector yields its primitive and its in and out parameter
        /// collections.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbSubComponentParamConnector_getDbDiagComPrimitive(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbSubComponentParamConnector_getDbSubComponentInParams(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbSubComponentParamConnector_getDbSubComponentOutParams(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbSubComponentParamConnectors_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbSubComponentParamConnectors_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// A sub-component yields five connector or pattern collections and its semantic text.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbSubComponent_getDbDiagTroubleCodeConnectors(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbSubComponent_getDbEnvDataConnectors(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbSubComponent_getDbSubComponentParamConnectors(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbSubComponent_getDbSubComponentPatterns(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbSubComponent_getDbTableRowConnectors(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbSubComponent_getSemantic(IntPtr handle, out String_Struct returnValue);
        /// <summary>
        /// The system parameter name comes back as text.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbSystemItem_getSystemParameterName(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbSystemItems_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbSystemItems_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// A table parameter has audience state and audience collections like the data primitive,
        /// plus a key object and an API-executable flag.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbTableParameter_getAudienceState(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbTableParameter_getDbDisabledAdditionalAudiences(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbTableParameter_getDbEnabledAdditionalAudiences(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbTableParameter_getKey(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbTableParameter_isApiExecutable(IntPtr handle, out bool returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbTableParameters_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Here the key is an object passed by handle, unlike DtsDbItemValues_getItemByKey above,
        /// which takes the key as text.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbTableParameters_getItemByKey(IntPtr handle, IntPtr keyHandle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbTableParameters_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// A row connector yields the table and the row as two objects.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbTableRowConnector_getDbTable(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbTableRowConnector_getDbTableRow(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbTableRowConnectors_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbTableRowConnectors_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Database tables support lookup by index and by name.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbTables_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbTables_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbUnitGroups_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbUnitGroups_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// A unit yields its physical dimension and unit groups as objects and its display name as
        /// text.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbUnit_getDbPhysicalDimension(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbUnit_getDbUnitGroups(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbUnit_getDisplayName(IntPtr handle, out String_Struct returnValue);
        /// <summary>
        /// The factor and offset relating SI to this unit are read as two separate doubles.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbUnit_getFactorSItoUnit(IntPtr handle, out double returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbUnit_getOffsetSItoUnit(IntPtr handle, out double returnValue);
        /// <summary>
        /// The bool companion of getDbPhysicalDimension.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbUnit_hasDbPhysicalDimension(IntPtr handle, out bool returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbUnits_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbUnits_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// A variant coding domain yields default strings, external default strings and fragments
        /// as collection objects.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVariantCodingDomain_getDefaultStrings(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVariantCodingDomain_getExternalDefaultStrings(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVariantCodingDomain_getFragments(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The segment number of a domain is a ushort and can be looked up by uint index or by
        /// name.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVariantCodingDomain_getSegmentNumberOfDomainByIndex(IntPtr handle, uint index, out ushort returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVariantCodingDomain_getSegmentNumberOfDomainByName(IntPtr handle, string name, out ushort returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVariantCodingDomains_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVariantCodingDomains_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Fragment bit length, bit position and byte position are all uint, wider than the
        /// database parameter's byte-sized bit position.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVariantCodingFragment_getBitLength(IntPtr handle, out uint returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVariantCodingFragment_getBitPosition(IntPtr handle, out uint returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVariantCodingFragment_getBytePosition(IntPtr handle, out uint returnValue);
        /// <summary>
        /// One export serves two views, chosen by a bool input that is marshalled as a 4-byte value
        /// with true sent as 1.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVariantCodingFragment_getFragmentMeanings(IntPtr handle, bool bIsInternal, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVariantCodingFragment_getParameterMetaInformation(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Read and write security levels are separate uint getters.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVariantCodingFragment_getReadSecurityLevel(IntPtr handle, out uint returnValue);
        /// <summary>
        /// The supplement key is selected by a uint index and returned as text.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVariantCodingFragment_getTextTableSupplementKey(IntPtr handle, uint index, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVariantCodingFragment_getWriteSecurityLevel(IntPtr handle, out uint returnValue);
        /// <summary>
        /// The bool companion of getBitPosition above.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVariantCodingFragment_hasBitPosition(IntPtr handle, out bool returnValue);
        /// <summary>
        /// Fragments support lookup by index and by name.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVariantCodingFragments_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVariantCodingFragments_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Coding strings support lookup by index and by name.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVariantCodingStrings_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVariantCodingStrings_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// A vehicle connector pin yields its connector object and a ushort pin number.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVehicleConnectorPin_getDbVehicleConnector(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVehicleConnectorPin_getPinNumber(IntPtr handle, out ushort returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVehicleConnectorPins_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVehicleConnectorPins_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// A vehicle connector lists its pins as one collection object.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVehicleConnector_getDbVehicleConnectorPins(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVehicleConnectors_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVehicleConnectors_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Vehicle information yields logical links, physical links or interfaces, and vehicle
        /// connectors as collection objects.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVehicleInformation_getDbLogicalLinks(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVehicleInformation_getDbPhysicalVehicleLinkOrInterfaces(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVehicleInformation_getDbVehicleConnectors(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVehicleInformations_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDbVehicleInformations_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The delay getter and setter share one uint width, so a value read can be written back
        /// unchanged.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDelay_getTimeDelay(IntPtr handle, out uint returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDelay_setTimeDelay(IntPtr handle, uint value);
        /// <summary>
        /// Cancel takes only the handle and writes nothing back.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDiagComPrimitive_cancel(IntPtr handle);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDiagComPrimitive_executeAsync(IntPtr handle);
        /// <summary>
        /// The three synchronous variants differ only in the export they bind. Each holds the
        /// calling thread until the native call returns and writes one object to the out struct, so
        /// calling them from a UI thread stalls that thread.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDiagComPrimitive_executeSync(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDiagComPrimitive_executeSyncWithResultState(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDiagComPrimitive_executeSyncWithResults(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The runtime primitive's fetchResults also takes a signed int request count.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDiagComPrimitive_fetchResults(IntPtr handle, int numReq, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDiagComPrimitive_getDbObject(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The errors of a runtime primitive come back as one collection object.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDiagComPrimitive_getErrors(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDiagComPrimitive_getInternalShortName(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDiagComPrimitive_getParent(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDiagComPrimitive_getRequest(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDiagComPrimitive_getResultState(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The primitive's state crosses as an MCDDiagComPrimitiveState integer, and the runtime ID
        /// is a uint.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDiagComPrimitive_getState(IntPtr handle, out MCDDiagComPrimitiveState returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDiagComPrimitive_getUniqueRuntimeID(IntPtr handle, out uint returnValue);
        /// <summary>
        /// Resets one parameter named by UTF-16 text. The next entry resets all parameters and
        /// takes no name.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDiagComPrimitive_resetToDefaultValue(IntPtr handle, string parameterName);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDiagComPrimitive_resetToDefaultValues(IntPtr handle);
        /// <summary>
        /// Runtime primitive collections are indexed only.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDiagComPrimitives_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The definition mode is read back as a String_Struct but set as a plain string. The
        /// dynamic id is read as an object and set by handle.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDynIdClearComPrimitive_getDefinitionMode(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDynIdClearComPrimitive_getDynId(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDynIdClearComPrimitive_setDefinitionMode(IntPtr handle, string value);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDynIdClearComPrimitive_setDynId(IntPtr handle, IntPtr valueHandle);
        /// <summary>
        /// The read primitive repeats the clear primitive's four accessors on its own exports.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDynIdReadComPrimitive_getDefinitionMode(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDynIdReadComPrimitive_getDynId(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDynIdReadComPrimitive_setDefinitionMode(IntPtr handle, string value);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsDynIdReadComPrimitive_setDynId(IntPtr handle, IntPtr valueHandle);
        /// <summary>
        /// An event object has one getter per possible payload. Its enums, such as MCDClampState
        /// and MCDLockState, cross as integers.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsEvent_getClamp(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsEvent_getClampState(IntPtr handle, out MCDClampState returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsEvent_getConfigurationRecord(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsEvent_getDiagComPrimitive(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsEvent_getDynIdList(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsEvent_getError(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Event id and event type use their own enums, DtsEventId and DtsEventType.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsEvent_getEventId(IntPtr handle, out DtsEventId returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsEvent_getEventType(IntPtr handle, out DtsEventType returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsEvent_getInterface(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsEvent_getInterfaceStatus(IntPtr handle, out MCDInterfaceStatus returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsEvent_getJobInfo(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsEvent_getLockState(IntPtr handle, out MCDLockState returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsEvent_getLogicalLink(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsEvent_getLogicalLinkState(IntPtr handle, out MCDLogicalLinkState returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsEvent_getMonitoringLink(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Progress here is a byte, 0..255, while the EventCallback delegate further down delivers
        /// progress as an int.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsEvent_getProgress(IntPtr handle, out byte returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsEvent_getResultState(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// An exception object yields its error as an object, its source file as text and its
        /// source line as a uint.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsException_getError(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsException_getSourceFile(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsException_getSourceLine(IntPtr handle, out uint returnValue);
        /// <summary>
        /// File location getters return String_Struct values.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsFileLocation_getFilePath(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsFileLocation_getShortName(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsFileLocation_getVersion(IntPtr handle, out String_Struct returnValue);
        /// <summary>
        /// File location setters take UTF-16 strings; a null C# string is sent as a null pointer.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsFileLocation_setFilePath(IntPtr handle, string value);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsFileLocation_setShortName(IntPtr handle, string value);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsFileLocation_setVersion(IntPtr handle, string value);
        /// <summary>
        /// File locations are indexed only.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsFileLocations_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// A session can be selected in three ways: by a session object handle, by flash key text
        /// or by name text. All three return only the error handle.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsFlashJob_setSession(IntPtr handle, IntPtr valueHandle);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsFlashJob_setSessionByFlashKey(IntPtr handle, string value);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsFlashJob_setSessionByName(IntPtr handle, string value);
        /// <summary>
        /// A global parameter set yields its parameters as one object. update takes only the
        /// handle.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsGlobalProtocolParameterSet_getParameters(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsGlobalProtocolParameterSet_update(IntPtr handle);
        /// <summary>
        /// Global parameter sets and their parameters both support lookup by index and by name.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsGlobalProtocolParameterSets_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsGlobalProtocolParameterSets_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsGlobalProtocolParameters_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsGlobalProtocolParameters_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The service ID getter and setter share one uint width.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsHexService_getServiceID(IntPtr handle, out uint returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsHexService_setServiceID(IntPtr handle, uint value);
        /// <summary>
        /// Interface and interface-link informations are indexed only.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsInterfaceInformations_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsInterfaceLinkInformations_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// An interface resource yields its physical interface link and interface as objects, its
        /// protocol type as text, and two BOOL flags.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsInterfaceResource_getDbPhysicalInterfaceLink(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsInterfaceResource_getInterface(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsInterfaceResource_getProtocolType(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsInterfaceResource_isAvailable(IntPtr handle, out bool returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsInterfaceResource_isInUse(IntPtr handle, out bool returnValue);
        /// <summary>
        /// Interface resources and interfaces support lookup by index and by name.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsInterfaceResources_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsInterfaceResources_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsInterfaces_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsInterfaces_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Intervals are indexed only.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsIntervals_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// This is the widest signature in the file. After the job handle come the result type,
        /// error code and description, a vendor code limited to 0..65535, its description and a
        /// severity. The three enums travel as ints, both descriptions as UTF-16 pointers, and the
        /// new result comes back through the out struct.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsJob_createResult(IntPtr handle, MCDResultType resultType, MCDErrorCodes code, string codeDescription, ushort vendorCode, string vendorCodeDescription, MCDSeverity severity, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Creates an empty result collection with no inputs beyond the job handle.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsJob_createResultCollection(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsJob_getJobInfo(IntPtr handle, out String_Struct returnValue);
        /// <summary>
        /// A job's progress is a byte, like the event's progress getter.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsJob_getProgress(IntPtr handle, out byte returnValue);
        /// <summary>
        /// The result to release is passed by handle. No out value confirms the release beyond the
        /// zero return.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsJob_releaseResult(IntPtr handle, IntPtr resultHandle);
        /// <summary>
        /// License infos are indexed only.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsLicenseInfos_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Link mappings are created with no arguments and removed by the item's own handle.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsLinkMappings_createItem(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsLinkMappings_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsLinkMappings_removeItem(IntPtr handle, IntPtr itemHandle);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsLogicalLinkConfigs_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Filter configs are created under a UTF-16 name, unlike link mappings.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsLogicalLinkFilterConfigs_createItem(IntPtr handle, string filterName, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsLogicalLinkFilterConfigs_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsLogicalLinkFilterConfigs_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsLogicalLinkFilterConfigs_removeItem(IntPtr handle, IntPtr filterConfigHandle);
        /// <summary>
        /// Unlike collections that create their own items, this one adds an existing object by
        /// handle. It can remove either by that same handle or by uint index.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsMessageFilterValues_add(IntPtr handle, IntPtr filterValueHandle);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsMessageFilterValues_remove(IntPtr handle, IntPtr filterValueHandle);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsMessageFilterValues_removeAll(IntPtr handle);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsMessageFilterValues_removeByIndex(IntPtr handle, uint index);
        /// <summary>
        /// Baudrate, bit sample point, samples per bit and sync jump width are uint setters. The
        /// CAN FD flag is a 4-byte BOOL.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsMonitorParameters_setBaudrate(IntPtr handle, uint value);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsMonitorParameters_setBitSamplePoint(IntPtr handle, uint value);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsMonitorParameters_setCanFD(IntPtr handle, bool value);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsMonitorParameters_setSamplesPerBit(IntPtr handle, uint value);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsMonitorParameters_setSyncJumpWidth(IntPtr handle, uint value);
        /// <summary>
        /// The trace calls closeFileTrace, startFileTrace and stopFileTrace take only the handle;
        /// openFileTrace alone carries data, a file name.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsMonitoringLink_closeFileTrace(IntPtr handle);
        /// <summary>
        /// Frames can be fetched in two forms: raw bytes in one ByteField_Struct, or texts in a
        /// StringArray_Struct in the next entry. numReq is unsigned here, unlike the int request
        /// counts of the primitives' fetchResults.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsMonitoringLink_fetchDtsMonitorFrames(IntPtr handle, uint numReq, out ByteField_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsMonitoringLink_fetchMonitoringFrames(IntPtr handle, uint numReq, out StringArray_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsMonitoringLink_getInterfaceResource(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Message filters come back as one collection object.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsMonitoringLink_getMessageFilters(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The file name is marshalled as a null-terminated UTF-16 pointer.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsMonitoringLink_openFileTrace(IntPtr handle, string fileName);
        /// <summary>
        /// The sample count and time thresholds are both ushort, so neither can exceed 65535.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsMonitoringLink_setNoOfSampleToFireEvent(IntPtr handle, ushort value);
        /// <summary>
        /// Monitor parameters are handed over as an object handle, not as individual values.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsMonitoringLink_setParameters(IntPtr handle, IntPtr valueHandle);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsMonitoringLink_setTimeToFireEvent(IntPtr handle, ushort value);
        /// <summary>
        /// start and stop take only the handle.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsMonitoringLink_start(IntPtr handle);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsMonitoringLink_startFileTrace(IntPtr handle);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsMonitoringLink_stop(IntPtr handle);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsMonitoringLink_stopFileTrace(IntPtr handle);
        /// <summary>
        /// All names of a named collection come back at once in a StringArray_Struct.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsNamedCollection_getNames(IntPtr handle, out StringArray_Struct returnValue);
        /// <summary>
        /// Description, long name and short name return text; the string ID is a uint.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsNamedObject_getDescription(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsNamedObject_getLongName(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsNamedObject_getShortName(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsNamedObject_getStringID(IntPtr handle, out uint returnValue);
        /// <summary>
        /// Every object reports a uint object ID and an MCDObjectType.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsObject_getObjectID(IntPtr handle, out uint returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsObject_getObjectType(IntPtr handle, out MCDObjectType returnValue);
        /// <summary>
        /// An option item yields decimal places, its value and a matching database value, and can
        /// be set from a database object or a value object, both by handle.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsOptionItem_getDecimalPlaces(IntPtr handle, out ushort returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsOptionItem_getItemValueDts(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsOptionItem_getMatchingDbItemValue(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsOptionItem_setItemValueByDbObject(IntPtr handle, IntPtr valueHandle);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsOptionItem_setItemValueDts(IntPtr handle, IntPtr valueHandle);
        /// <summary>
        /// Option items support lookup by index and by name.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsOptionItems_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsOptionItems_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Adds parameters by a uint count rather than by passing objects.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsParameter_addDtsParameters(IntPtr handle, uint count);
        /// <summary>
        /// Creates a value object from the parameter; the new object comes back through the out
        /// struct.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsParameter_createDtsValue(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The runtime parameter's bit position is a byte, as on the database parameter.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsParameter_getBitPos(IntPtr handle, out byte returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsParameter_getByteLength(IntPtr handle, out uint returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsParameter_getBytePos(IntPtr handle, out uint returnValue);
        /// <summary>
        /// The runtime parameter repeats several MCDDataType getters: coded type, data type and
        /// type.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsParameter_getCodedType(IntPtr handle, out MCDDataType returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsParameter_getCodedValue(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsParameter_getDataType(IntPtr handle, out MCDDataType returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsParameter_getDbObject(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsParameter_getDecimalPlaces(IntPtr handle, out ushort returnValue);
        /// <summary>
        /// The length key, nested parameters and scale constraints each come back as objects.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsParameter_getDtsLengthKey(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsParameter_getDtsParameters(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsParameter_getInternalScaleConstraint(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsParameter_getLongNameID(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsParameter_getMCDParameterType(IntPtr handle, out MCDParameterType returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsParameter_getPhysicalScaleConstraint(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsParameter_getRadix(IntPtr handle, out ushort returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsParameter_getSemantic(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsParameter_getType(IntPtr handle, out MCDDataType returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsParameter_getUnit(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsParameter_getUnitTextID(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsParameter_getValue(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The range info is written to an out MCDRangeInfo rather than an ObjectInfo_Struct.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsParameter_getValueRangeInfo(IntPtr handle, out MCDRangeInfo returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsParameter_getValueTextID(IntPtr handle, out String_Struct returnValue);
        /// <summary>
        /// hasValue and isDtsVariableLength are the runtime parameter's BOOL flags.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsParameter_hasValue(IntPtr handle, out bool returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsParameter_isDtsVariableLength(IntPtr handle, out bool returnValue);
        /// <summary>
        /// Both the coded value and the value are set from an object passed by handle.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsParameter_setCodedValue(IntPtr handle, IntPtr valueHandle);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsParameter_setValue(IntPtr handle, IntPtr valueHandle);
        /// <summary>
        /// PDU API informations are indexed only.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsPduApiInformations_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The physical interface link yields its interface as an object.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsPhysicalInterfaceLink_getInterface(IntPtr handle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// One parameter is fetched by short name, or all parameters with no name. The parameter
        /// level is read by short name into a DtsProtocolParameterLevel.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsProtocolParameterSet_fetchValueFromInterface(IntPtr handle, string shortName);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsProtocolParameterSet_fetchValuesFromInterface(IntPtr handle);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsProtocolParameterSet_getParameterLevel(IntPtr handle, string shortName, out DtsProtocolParameterLevel returnValue);
        /// <summary>
        /// Read primitive collections are indexed only.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsReadDiagComPrimitives_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The request parameter adds parameters by uint count, like the runtime parameter.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsRequestParameter_addParameters(IntPtr handle, uint count);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsRequestParameter_createValue(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsRequestParameter_getLengthKey(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsRequestParameter_getParameters(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsRequestParameter_isVariableLength(IntPtr handle, out bool returnValue);
        /// <summary>
        /// Two setters take a value object by handle, each bound to its own export.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsRequestParameter_setValuePDUConform(IntPtr handle, IntPtr valueHandle);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsRequestParameter_setValueUnchecked(IntPtr handle, IntPtr valueHandle);
        /// <summary>
        /// Request parameters support lookup by index and by name.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsRequestParameters_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsRequestParameters_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// add takes an error object handle and an MCDResultType. addWithContent takes an existing
        /// result handle. Both write the new entry to the out struct.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsResults_add(IntPtr handle, IntPtr pErrorHandle, MCDResultType type, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsResults_addWithContent(IntPtr handle, IntPtr pResultHandle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsResults_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// Scale constraints are indexed only.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsScaleConstraints_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The default result buffer size is a ushort, like the primitive's buffer size.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsService_getDefaultResultBufferSize(IntPtr handle, out ushort returnValue);
        /// <summary>
        /// Range info for a parameter named by UTF-16 text is read into an out MCDRangeInfo. The
        /// setter further down passes it back by value with the same name.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsService_getParameterValueRangeInfo(IntPtr handle, string shortName, out MCDRangeInfo returnValue);
        /// <summary>
        /// The response matching a database response object is fetched by that object's handle.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsService_getResponse(IntPtr handle, IntPtr pDbResponseHandle, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The runtime transmission mode has a getter and a setter of the same enum type, so a read
        /// value can be written back directly.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsService_getRuntimeTransmissionMode(IntPtr handle, out MCDTransmissionMode returnValue);
        /// <summary>
        /// The suppress-positive-response trio of has, is and set appears here and again for
        /// StartCommunication and StopCommunication, each on its own exports.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsService_hasSuppressPositiveResponseCapability(IntPtr handle, out bool returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsService_isSuppressPositiveResponse(IntPtr handle, out bool returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsService_setParameterValueByRangeInfo(IntPtr handle, string shortName, MCDRangeInfo rangeInfo);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsService_setRuntimeTransmissionMode(IntPtr handle, MCDTransmissionMode value);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsService_setSuppressPositiveResponse(IntPtr handle, bool value);
        /// <summary>
        /// The StartCommunication trio mirrors the DtsService one.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsStartCommunication_hasSuppressPositiveResponseCapability(IntPtr handle, out bool returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsStartCommunication_isSuppressPositiveResponse(IntPtr handle, out bool returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsStartCommunication_setSuppressPositiveResponse(IntPtr handle, bool value);
        /// <summary>
        /// The StopCommunication trio mirrors the DtsService one.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsStopCommunication_hasSuppressPositiveResponseCapability(IntPtr handle, out bool returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsStopCommunication_isSuppressPositiveResponse(IntPtr handle, out bool returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsStopCommunication_setSuppressPositiveResponse(IntPtr handle, bool value);
        /// <summary>
        /// System items support lookup by index and by name.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsSystemItems_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsSystemItems_getItemByName(IntPtr handle, string name, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// System properties are created with no arguments.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsSystemProperties_createItem(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsSystemProperties_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// A property value can be set from a plain string or from a value object handle. Reading
        /// it back goes through getValue, which returns an object.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsSystemProperty_getName(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsSystemProperty_getValue(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsSystemProperty_setName(IntPtr handle, string value);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsSystemProperty_setStringValue(IntPtr handle, string value);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsSystemProperty_setValue(IntPtr handle, IntPtr valueHandle);
        /// <summary>
        /// A text table element yields description, long name and long name ID as text, and its
        /// interval as an object.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsTextTableElement_getDescription(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsTextTableElement_getInterval(IntPtr handle, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsTextTableElement_getLongName(IntPtr handle, out String_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsTextTableElement_getLongNameID(IntPtr handle, out String_Struct returnValue);
        /// <summary>
        /// Text table elements and values are indexed only.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsTextTableElements_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsValues_getItemByIndex(IntPtr handle, uint index, out ObjectInfo_Struct returnValue);
        /// <summary>
        /// The listener is identified by a uint of the same width that setEventListener writes.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_releaseEventListener(IntPtr handle, uint listener_handle);
        /// <summary>
        /// Takes nothing but the handle and returns an error handle like the other entry points.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_releaseObject(IntPtr handle);
        /// <summary>
        /// The listener identifier comes back as a uint through the out parameter.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_setEventListener(IntPtr handle, out uint returnValue);

        // The fields of an error record (DtsError: an exception's Error, the error of a
        // PrimitiveError event), read by DTS_ObjectMapper's error wrapper.
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsError_getCode(IntPtr handle, out MCDErrorCodes returnValue);
        /// <summary>
        /// The code description comes back as text.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsError_getCodeDescription(IntPtr handle, out String_Struct returnValue);
        /// <summary>
        /// The severity crosses as an MCDSeverity integer, the same enum DtsJob_createResult takes.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsError_getSeverity(IntPtr handle, out MCDSeverity returnValue);
        /// <summary>
        /// The vendor code is a ushort, the same width createResult takes, so an error's code can
        /// be passed back unchanged.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsError_getVendorCode(IntPtr handle, out ushort returnValue);
        /// <summary>
        /// The vendor code description comes back as text, the last of the error record's five
        /// fields.
        /// </summary>
        [DllImport("csnidts.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CSNIDTS_DtsError_getVendorCodeDescription(IntPtr handle, out String_Struct returnValue);

        /// <summary>
        /// How the kernel reports an event of a com primitive that has a listener: the primitive's
        /// handle, the event (0 BufferOverflow, 1 CanceledDuringExecution, 2 CanceledFromQueue,
        /// 3 Error, 4 HasIntermediateResult, 5 HasResult, 6 JobInfo, 7 ProgressInfo,
        /// 8 RepetitionStopped, 9 Terminated), the object it carries (the error or the result
        /// state) with its type, the progress in percent, a UTF-16 text (the job info) and the
        /// primitive's logical link with its type (zero if it has none). It is called on a thread
        /// of the kernel's.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void EventCallback(IntPtr handle, int kind, IntPtr about, MCDObjectType aboutType, int progress, IntPtr text, IntPtr link, MCDObjectType linkType);

        /// <summary>Registers the one event callback (DTS_ObjectMapper does, once).</summary>
        [DllImport("csnidts.dll")]
        public static extern void CSNIDTS_setEventCallback(EventCallback callback);
    }
}

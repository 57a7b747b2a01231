/*
 * Binds managed code to the native library sda_cswrap.dll through P/Invoke: each declaration is a
 * static extern whose entry point is the method name itself, and the class holds no managed logic
 * of its own. The declarations form three groups: raw memory allocation and release, a create,
 * release and array-release trio for each native struct type, and the SmartApi_ operations, each
 * of which takes an IntPtr handle first and returns an IntPtr. Strings cross as UTF-16 because of
 * CharSet.Unicode, structs go in by ref or come back through out parameters the marshaller fills,
 * and arrays travel as a pointer with a separate UInt32 count, as a StructArray_Struct, or as a
 * lone pointer whose block must carry its own length. Memory the native side allocates goes back
 * through this library's own release functions.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    internal partial class CFunctions
    {
        // Allocate memory for strings, arrays and structs


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr alloc_memory(UInt32 size);

        /// <summary>
        /// Both allocators take a UInt32, so one request tops out at 4,294,967,295 units, and the
        /// declaration does not say whether length counts characters or bytes, so a caller sizing a
        /// UTF-16 buffer has to follow the native convention. A block from here is native memory:
        /// it goes back through this library, not through Marshal.FreeHGlobal or
        /// Marshal.FreeCoTaskMem, since nothing here ties these allocators to those heaps.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr alloc_string_memory(UInt32 length);




        // Free memory for strings, arrays and structs
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void free_memory(IntPtr ptr);

        /// <summary>
        /// Takes the handle as an IntPtr copied by value, so the call cannot clear the caller's
        /// variable; after release that variable still holds the old address, and setting it to
        /// IntPtr.Zero keeps later code from passing it again.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseObject(IntPtr objectHandle);




        // Get Api-handle
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr getSmartApi(out ObjectInfo_Struct returnValue);


        // Get connction handle
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr getRemoteConnectionByHandle(out ObjectInfo_Struct returnValue, ulong handle);


        // Object release functions
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseMemory(System.IntPtr memPointer);

        /// <summary>
        /// Unlike the other release functions this one takes its StringArray_Struct by ref, so the
        /// native side works on the caller's struct through a pointer and any field it changes is
        /// visible in the caller's variable afterwards. SmartApi_GetVendorModuleNames,
        /// SmartApi_GetMonitoringLinks, SmartApi_CheckUpdateSuccess, SmartApi_FilterFiles and
        /// SmartApi_GetCertificateChainById all fill a StringArray_Struct of the type this takes.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseStringArray(ref StringArray_Struct Handle);

        /// <summary>
        /// Parameter order here is pointer first and count second, the reverse of the releaseXArray
        /// functions below, which take size first. Since UInt32 and IntPtr do not convert into each
        /// other implicitly, the compiler rejects swapped arguments, but a count taken from the
        /// wrong array still compiles.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void release_pointer_array(System.IntPtr arrayPointer, UInt32 count);

        /// <summary>
        /// Takes no count at all, so whatever length the native side releases has to be recoverable
        /// from the block itself rather than from the caller.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseSimpleArray(System.IntPtr arrayPointer);


        // Release and create structs
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseSdaError(System.IntPtr structPointer);


        /// <summary>
        /// Like every releaseXArray below, size comes first and the data pointer second; the size
        /// travels as its own UInt32 because an IntPtr carries no length, so it has to be the value
        /// the block was described with when it was received.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseSdaErrorArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// Takes no arguments, so any field is filled through the returned pointer afterwards, and
        /// releaseSdaError takes that same IntPtr back. SmartApi_DeleteFiles and
        /// SmartApi_DeleteDirectory return an SdaError_Struct as a managed out value instead, which
        /// is a separate route from this pointer.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createSdaError();


        /// <summary>
        /// Takes a pointer to one native VariantIdentResult; SmartApi_IdentifyTarget returns its
        /// result as a managed VariantIdentResult_Struct filled by the marshaller, which is a
        /// value, not a pointer to pass here.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseVariantIdentResult(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseVariantIdentResultArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createVariantIdentResult();


        /// <summary>
        /// No signature here names a ReadDtcResult_Struct; SmartApi_ReadDtcs returns a
        /// StructArray_Struct whose element type the declaration does not fix, so the code that
        /// unpacks that block decides which release fits its contents.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseReadDtcResult(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseReadDtcResultArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createReadDtcResult();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseNamedItem(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseNamedItemArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// The signature has no error out parameter, so the returned IntPtr is the only thing to
        /// check; writing through IntPtr.Zero faults with an access violation rather than raising a
        /// managed null reference.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createNamedItem();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseTarget(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseTargetArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_AddTarget returns a managed Target_Struct through its out parameter, which is
        /// separate from the native block allocated here; only a pointer like this one matches the
        /// IntPtr that releaseTarget takes.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createTarget();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseDtcResult(System.IntPtr structPointer);


        /// <summary>
        /// A UInt32 size caps one call at 4,294,967,295, and a C# int count needs a cast; cast
        /// unchecked, a negative int wraps, so -1 becomes 4,294,967,295 and reaches the native side
        /// as a huge size.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseDtcResultArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createDtcResult();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseProjectConfig(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseProjectConfigArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_GetProjectConfiguration and SmartApi_SetProjectConfiguration move a
        /// ProjectConfig_Struct by value through out and ref, so a configuration can round-trip
        /// without this native allocation; a pointer from here goes back through
        /// releaseProjectConfig.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createProjectConfig();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseTargetFilter(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseTargetFilterArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_GetFilteredTargets takes its filters by ref as a StructArray_Struct, and the
        /// session filter getter and setter use StructArray_Struct as well, rather than this
        /// pointer or a count-and-pointer pair.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createTargetFilter();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseTargetConfig(System.IntPtr structPointer);


        /// <summary>
        /// Renaming any of these C# methods breaks the binding, because no EntryPoint is given and
        /// the method name is the exported name looked up; the failure shows as
        /// EntryPointNotFoundException at the first call, not at startup.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseTargetConfigArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createTargetConfig();


        /// <summary>
        /// The signature cannot tell a pointer from createMvciServerError apart from any other
        /// IntPtr, so passing a pointer to a different struct type compiles and reaches this
        /// function unchanged.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseMvciServerError(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseMvciServerErrorArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createMvciServerError();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseServiceInfo(System.IntPtr structPointer);


        /// <summary>
        /// The DLL is located and loaded on the first call into any of these declarations; if
        /// sda_cswrap.dll cannot be found, that first call throws DllNotFoundException, even when
        /// it is a release function.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseServiceInfoArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createServiceInfo();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseParameterInfo(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseParameterInfoArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_GetParameterInfo returns a managed ParameterInfo_Struct through out, driven by
        /// a ParameterInfoConfig_Struct passed by ref; the pointer from this create is a separate
        /// native block that releaseParameterInfo takes back.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createParameterInfo();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseQuickTestResult(System.IntPtr structPointer);


        /// <summary>
        /// QuickTestResult values feed SmartApi_CreateVehicleReport and SmartApi_GetVehicleData
        /// only inside a StructArray_Struct passed by ref, never as a bare pointer with a count.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseQuickTestResultArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createQuickTestResult();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseParameterResult(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseParameterResultArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_GetSystemProperty fills a ParameterResult_Struct through out, so its previous
        /// content is replaced rather than merged; this create produces a native block instead,
        /// which releaseParameterResult takes back.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createParameterResult();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseCodingResult(System.IntPtr structPointer);


        /// <summary>
        /// IntPtr is 4 bytes in a 32-bit process and 8 in a 64-bit one while UInt32 stays 4, so
        /// size and pointer occupy different widths on 64-bit and the process bitness has to match
        /// the native DLL.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseCodingResultArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createCodingResult();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseQuicktestConfig(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseQuicktestConfigArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_PerformQuickTest, its _Async form and SmartApi_CreateVehicleReport each take a
        /// QuicktestConfig_Struct by ref; the native side can change fields through that reference,
        /// and the change shows in the caller's struct after return.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createQuicktestConfig();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseIdentValuesResult(System.IntPtr structPointer);


        /// <summary>
        /// Parameter names such as size and structArrayDataPointer play no part in binding; only
        /// order and types must match the native function, so renaming a parameter is harmless
        /// while reordering two of them is not.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseIdentValuesResultArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createIdentValuesResult();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseSupportedDtcResult(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes or returns a SupportedDtcResult_Struct directly;
        /// SmartApi_ReadSupportedDtcs hands its results back in a StructArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseSupportedDtcResultArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createSupportedDtcResult();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releasePduMonitoringItem(System.IntPtr structPointer);


        /// <summary>
        /// SmartApi_GetPduMonitoringItems returns a StructArray_Struct, not a pointer and count, so
        /// freeing a run of PduMonitoringItem with this function needs its size and data pointer
        /// taken from what the caller holds.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releasePduMonitoringItemArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createPduMonitoringItem();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseResponseInfo(System.IntPtr structPointer);


        /// <summary>
        /// The default calling convention of DllImport is Winapi, the platform default for native
        /// APIs; every declaration here relies on it since none sets CallingConvention.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseResponseInfoArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createResponseInfo();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseDtcReadConfig(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseDtcReadConfigArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_ReadDtcs, SmartApi_ReadSupportedDtcs and both _Async forms take a
        /// DtcReadConfig_Struct by ref, which the marshaller passes as its own pointer; the IntPtr
        /// from this create is not that argument.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createDtcReadConfig();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseCodingString(System.IntPtr structPointer);


        /// <summary>
        /// SmartApi_ReadCodingStrings and its _Async form return coding data through a
        /// StructArray_Struct or a callback, never as a CodingString_Struct out value.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseCodingStringArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createCodingString();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseClearDtcResult(System.IntPtr structPointer);


        /// <summary>
        /// SmartApi_ClearAllDtcs returns its outcome through an out StructArray_Struct; this array
        /// release takes a size and pointer, so it fits only a caller that has both at hand.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseClearDtcResultArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createClearDtcResult();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseServiceInput(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseServiceInputArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_ExecuteService, SmartApi_ExecuteServiceInDefaultSession, SmartApi_UnlockVehicle
        /// and their _Async forms take their services as a StructArray_Struct by ref rather than as
        /// this pointer.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createServiceInput();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseParameterInput(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseParameterInputArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_SetSystemProperty takes a ParameterInput_Struct by ref and no separate name, so
        /// whatever names the property has to be inside that struct; a pointer from here goes back
        /// through releaseParameterInput.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createParameterInput();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseServiceResult(System.IntPtr structPointer);


        /// <summary>
        /// A release call on a run of size entries relies on the block being contiguous; passing a
        /// pointer that does not start the run hands the native side an address it did not
        /// describe.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseServiceResultArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createServiceResult();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseResponseResult(System.IntPtr structPointer);


        /// <summary>
        /// After a release the pointer belongs to the native side again, and the call gives no
        /// status back, so nothing in the signature reports a pointer it did not recognise.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseResponseResultArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createResponseResult();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseServiceFilter(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseServiceFilterArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// Takes nothing and returns a pointer, so a ServiceFilter from here starts with whatever
        /// values the native side sets; any field the caller needs is written through the pointer
        /// after creation.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createServiceFilter();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseMonitoringItem(System.IntPtr structPointer);


        /// <summary>
        /// SmartApi_GetMonitoringItems returns its items in a StructArray_Struct; which release
        /// fits those items is fixed by the element type inside it, not by this declaration.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseMonitoringItemArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createMonitoringItem();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseServerSettings(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseServerSettingsArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_GetServerSettings fills a ServerSettings_Struct through out and has no setter
        /// here; a native ServerSettings from this create goes back through releaseServerSettings.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createServerSettings();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseReadDataResult(System.IntPtr structPointer);


        /// <summary>
        /// SmartApi_ReadDataByIdentifiers returns a StructArray_Struct; a native run of
        /// ReadDataResult released here needs its size passed first and its pointer second.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseReadDataResultArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createReadDataResult();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseRegistrationResult(System.IntPtr structPointer);


        /// <summary>
        /// SmartApi_RegisterMeasurementValues returns a StructArray_Struct; nothing in that
        /// signature returns a pointer of the shape this array release takes.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseRegistrationResultArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createRegistrationResult();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseRegistrationConfig(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseRegistrationConfigArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_RegisterMeasurementValues takes its input values as a StructArray_Struct by
        /// ref, so a RegistrationConfig built here reaches it only inside such a block.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createRegistrationConfig();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseMeasurementResult(System.IntPtr structPointer);


        /// <summary>
        /// Each releaseXArray returns void, so a wrong size or pointer is not reported back; the
        /// caller has no managed signal that the release matched the block.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseMeasurementResultArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createMeasurementResult();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseMeasurementValueResult(System.IntPtr structPointer);


        /// <summary>
        /// SmartApi_GetMeasurementValues returns a StructArray_Struct, while its handles argument
        /// is a lone pointer with no length beside it.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseMeasurementValueResultArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createMeasurementValueResult();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseServerInfo(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseServerInfoArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// As with every create here, the returned IntPtr is untyped; assigning it to code that
        /// expects a different struct type compiles and fails only at run time.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createServerInfo();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseClientConnection(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes or returns a ClientConnection_Struct directly, and
        /// SmartApi_DisconnectAllClients takes only the handle.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseClientConnectionArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createClientConnection();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseSdaStatus(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseSdaStatusArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_GetProcessInfo fills an SdaStatus_Struct through out; a native SdaStatus from
        /// this create is a separate block that releaseSdaStatus takes back.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createSdaStatus();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseTransmissionValues(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseTransmissionValuesArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_GetTransmissionInfo fills a TransmissionValues_Struct through out, so its
        /// content is replaced on each call rather than accumulated.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createTransmissionValues();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseEventReport(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseEventReportArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_GetCurrentEvents fills an EventReport_Struct through out; a native EventReport
        /// from this create goes back through releaseEventReport.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createEventReport();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseSdaEvent(System.IntPtr structPointer);


        /// <summary>
        /// The native struct behind this pointer may hold pointers of its own; freeing only the
        /// outer block from managed code would leave them, which is why release goes through the
        /// native function rather than a Marshal free.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseSdaEventArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createSdaEvent();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseDtsConfig(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseDtsConfigArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_GetDtsConfiguration and SmartApi_SetDtsConfiguration pass a DtsConfig_Struct
        /// through out and ref, and SmartApi_SaveDtsConfiguration takes only the handle.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createDtsConfig();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseInterfaceConfiguration(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseInterfaceConfigurationArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_GetInterfaceConfiguration and SmartApi_SetInterfaceConfiguration move an
        /// InterfaceConfiguration_Struct by value; this create gives a native block instead.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createInterfaceConfiguration();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseInterfaceProvider(System.IntPtr structPointer);


        /// <summary>
        /// SmartApi_GetInterfaceProviders and SmartApi_SetInterfaceProviders move providers as a
        /// StructArray_Struct, not as a size and pointer of the shape this release takes.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseInterfaceProviderArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createInterfaceProvider();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseModule(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseModuleArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_AddInterface returns a Module_Struct through out; a native Module from this
        /// create is a separate block released through releaseModule.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createModule();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseResourceAssignment(System.IntPtr structPointer);


        /// <summary>
        /// A count of 0 is representable here, as everywhere the size is a UInt32; the declaration
        /// does not say what the native side does with an empty run.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseResourceAssignmentArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createResourceAssignment();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseInterfaceResource(System.IntPtr structPointer);


        /// <summary>
        /// Like the other single-item release functions, this one takes only a pointer, so a run of
        /// InterfaceResource entries has to go through the array form with its size.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseInterfaceResourceArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createInterfaceResource();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseScanInterfaceResult(System.IntPtr structPointer);


        /// <summary>
        /// SmartApi_ScanInterfaceConnection and its _Async form take the interfaces as a pointer
        /// with a UInt32 length and return a StructArray_Struct or a callback result.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseScanInterfaceResultArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createScanInterfaceResult();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseReadMeasurementResult(System.IntPtr structPointer);


        /// <summary>
        /// SmartApi_ReadMeasurementValues returns a StructArray_Struct; its _Async form returns
        /// only a call handle.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseReadMeasurementResultArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createReadMeasurementResult();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseGlobalProtocolParameterSet(System.IntPtr structPointer);


        /// <summary>
        /// SmartApi_GetGlobalProtocolParameterSets and its setter move parameter sets as a
        /// StructArray_Struct, so a run released here must come from a block whose size the caller
        /// knows.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseGlobalProtocolParameterSetArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createGlobalProtocolParameterSet();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseGlobalProtocolParameter(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a GlobalProtocolParameter_Struct directly; these three
        /// functions are the only ones naming this type.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseGlobalProtocolParameterArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createGlobalProtocolParameter();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseSystemStatus(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseSystemStatusArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_GetStatusInfo fills a SystemStatus_Struct through out; a native SystemStatus
        /// from this create goes back through releaseSystemStatus.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createSystemStatus();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseRequestResult(System.IntPtr structPointer);


        /// <summary>
        /// Calling a release function on IntPtr.Zero passes a null pointer straight through; the
        /// declaration adds no check before the native code runs.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseRequestResultArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createRequestResult();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseNegativeResponse(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes or returns a NegativeResponse_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseNegativeResponseArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createNegativeResponse();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseCyclicStartConfig(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseCyclicStartConfigArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_StartCyclicServices and SmartApi_UpdateCyclicServices take their services as a
        /// StructArray_Struct by ref, not as this pointer.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createCyclicStartConfig();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseCyclicStartResult(System.IntPtr structPointer);


        /// <summary>
        /// A cyclic start result released here needs the same size that described its block; the
        /// UInt32 parameter cannot tell a wrong size from a right one.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseCyclicStartResultArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createCyclicStartResult();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseCyclicServiceResult(System.IntPtr structPointer);


        /// <summary>
        /// SmartApi_GetCyclicResults returns a StructArray_Struct, while its handles argument is a
        /// lone pointer with no count.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseCyclicServiceResultArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createCyclicServiceResult();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseProjectDetails(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseProjectDetailsArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_GetProjectDetails fills one ProjectDetails_Struct through out, while
        /// SmartApi_GetProjectsDetails returns several in a StructArray_Struct; this create is a
        /// third, native route.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createProjectDetails();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseDbFileInfo(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes or returns a DbFileInfo_Struct directly; the array release
        /// needs its size from the caller.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseDbFileInfoArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createDbFileInfo();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseInterfaceInformation(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseInterfaceInformationArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_AddInterface and SmartApi_GetVendorModuleNames take an
        /// InterfaceInformation_Struct by ref, which the marshaller passes as its own pointer, not
        /// the one created here.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createInterfaceInformation();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseResourceInformation(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseResourceInformationArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_AddResource takes a ResourceInformation_Struct by ref along with a name and a
        /// UInt16 number.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createResourceInformation();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseFlashSessionInfo(System.IntPtr structPointer);


        /// <summary>
        /// SmartApi_GetFlashSessionInfos returns a StructArray_Struct, not a size and pointer pair
        /// of the shape this release takes.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseFlashSessionInfoArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createFlashSessionInfo();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseFlashSegmentInfo(System.IntPtr structPointer);


        /// <summary>
        /// A flash segment run released here needs its size first and data pointer second, the
        /// order every releaseXArray shares.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseFlashSegmentInfoArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createFlashSegmentInfo();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseFlashDataBlockInfo(System.IntPtr structPointer);


        /// <summary>
        /// The single and array forms are not interchangeable: the single form carries no size, so
        /// it cannot release a run.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseFlashDataBlockInfoArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createFlashDataBlockInfo();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseInterfaceProviderDyn(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes an InterfaceProviderDyn_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseInterfaceProviderDynArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createInterfaceProviderDyn();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseVariantInfo(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes or returns a VariantInfo_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseVariantInfoArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createVariantInfo();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseFlashResult(System.IntPtr structPointer);


        /// <summary>
        /// SmartApi_ExecuteFlashSessions returns a StructArray_Struct; its _Async form returns only
        /// a call handle.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseFlashResultArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createFlashResult();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseDoIPParameter(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseDoIPParameterArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_DetectDynInterfaces and SmartApi_ConnectDynInterface take a
        /// DoIPParameter_Struct by ref, and SmartApi_GetDefaultDoIPParameter fills one through out;
        /// a native DoIPParameter from here goes back through releaseDoIPParameter.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createDoIPParameter();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseFileSystemElement(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a FileSystemElement_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseFileSystemElementArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createFileSystemElement();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseDirectoryInfo(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseDirectoryInfoArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// Many directory calls, such as SmartApi_GetProjectDirectory, SmartApi_GetTraceDirectory
        /// and SmartApi_CreateDirectory, fill a DirectoryInfo_Struct through out, a managed value
        /// separate from this native block.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createDirectoryInfo();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseFileInfo(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseFileInfoArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_CreateFile and SmartApi_GetFileInfo fill a FileInfo_Struct through out, and
        /// SmartApi_CalculateChecksum takes one by ref.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createFileInfo();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseEcuOrder(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseEcuOrderArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_ReadEcuOrder, SmartApi_CreateDefaultECUOrder and the filter calls fill an
        /// EcuOrder_Struct through out, and SmartApi_WriteEcuOrder takes one by ref.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createEcuOrder();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseEcuLogicalLink(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes an EcuLogicalLink_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseEcuLogicalLinkArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createEcuLogicalLink();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseEcuOrderItem(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes an EcuOrderItem_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseEcuOrderItemArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createEcuOrderItem();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseModuleDyn(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a ModuleDyn_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseModuleDynArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createModuleDyn();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseDoIPModule(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a DoIPModule_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseDoIPModuleArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createDoIPModule();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseDoIPNode(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a DoIPNode_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseDoIPNodeArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createDoIPNode();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseSmartApiConfig(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseSmartApiConfigArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_GetConfiguration and SmartApi_SetConfiguration move a SmartApiConfig_Struct by
        /// out and ref.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createSmartApiConfig();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseServerConfig(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a ServerConfig_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseServerConfigArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createServerConfig();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseVendorModule(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a VendorModule_Struct directly; vendor modules otherwise
        /// appear only as names, as in SmartApi_GetVendorModuleNames.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseVendorModuleArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createVendorModule();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseSmartApiServerConfig(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseSmartApiServerConfigArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_GetServerConfiguration fills a SmartApiServerConfig_Struct through out and has
        /// no setter here.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createSmartApiServerConfig();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseUserInfo(System.IntPtr structPointer);


        /// <summary>
        /// SmartApi_GetUsers returns users in a StructArray_Struct; adding, updating and removing
        /// users passes plain strings and a UserRights value instead.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseUserInfoArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createUserInfo();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseServerHandler(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseServerHandlerArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_RegisterServerHandler takes a ServerHandler_Struct by ref, so the native side
        /// sees it through a pointer valid only for that call.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createServerHandler();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseVehicleReportConfig(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseVehicleReportConfigArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_CreateVehicleReport and SmartApi_CreateVehicleUpdateReport take a
        /// VehicleReportConfig_Struct by ref.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createVehicleReportConfig();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseSpecialDataGroup(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a SpecialDataGroup_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseSpecialDataGroupArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createSpecialDataGroup();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseSpecialData(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a SpecialData_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseSpecialDataArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createSpecialData();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseFileCopyResult(System.IntPtr structPointer);


        /// <summary>
        /// SmartApi_CopyFiles returns a StructArray_Struct; its _Async form returns only a call
        /// handle.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseFileCopyResultArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createFileCopyResult();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseFileCopyConfig(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseFileCopyConfigArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_CopyFiles, its _Async form and SmartApi_CopyProjectWithFilters take a
        /// FileCopyConfig_Struct by ref.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createFileCopyConfig();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseDirectoryCopyConfig(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseDirectoryCopyConfigArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_CopyDirectories and its _Async form take a DirectoryCopyConfig_Struct by ref.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createDirectoryCopyConfig();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseDirectoryCopyResult(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here returns a DirectoryCopyResult_Struct directly;
        /// SmartApi_CopyDirectories returns a StructArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseDirectoryCopyResultArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createDirectoryCopyResult();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseUnlockResult(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseUnlockResultArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_UnlockVehicle fills an UnlockResult_Struct through out, and
        /// SmartApi_ReleaseVehicleUnlock takes a UInt64, not this pointer.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createUnlockResult();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseDeviceInfo(System.IntPtr structPointer);


        /// <summary>
        /// SmartApi_GetRegisteredDevices returns a StructArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseDeviceInfoArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createDeviceInfo();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseVehicleIdentificationResult(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a VehicleIdentificationResult_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseVehicleIdentificationResultArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createVehicleIdentificationResult();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseSystemInfo(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseSystemInfoArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_GetSystemInfo fills a SystemInfo_Struct through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createSystemInfo();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseUpdatePackageInfo(System.IntPtr structPointer);


        /// <summary>
        /// SmartApi_GetUpdatePackages, SmartApi_GetPackagesFromBroker and
        /// SmartApi_CheckUpdatesOnBroker return a StructArray_Struct, and
        /// SmartApi_ApplyUpdatePackage and SmartApi_AutoUpdate take one by ref.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseUpdatePackageInfoArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createUpdatePackageInfo();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseSocketBridgeInfo(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a SocketBridgeInfo_Struct; socket bridges are otherwise
        /// reached through UInt64 handles.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseSocketBridgeInfoArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createSocketBridgeInfo();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseConnectionAddress(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a ConnectionAddress_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseConnectionAddressArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createConnectionAddress();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseFlashSessionConfig(System.IntPtr structPointer);


        /// <summary>
        /// SmartApi_ExecuteFlashSessionsConfig and its _Async form take their session configs as a
        /// StructArray_Struct by ref.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseFlashSessionConfigArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createFlashSessionConfig();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseFlashDataBlockConfig(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a FlashDataBlockConfig_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseFlashDataBlockConfigArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createFlashDataBlockConfig();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseFileFilter(System.IntPtr structPointer);


        /// <summary>
        /// SmartApi_CopyProjectWithFilters and SmartApi_FilterFiles take their filters as a
        /// StructArray_Struct by ref.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseFileFilterArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createFileFilter();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseDirectoryMapping(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a DirectoryMapping_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseDirectoryMappingArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createDirectoryMapping();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseUpdateVehicleResult(System.IntPtr structPointer);


        /// <summary>
        /// SmartApi_UpdateVehicle returns a StructArray_Struct; its _Async form returns only a call
        /// handle.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseUpdateVehicleResultArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createUpdateVehicleResult();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseTargetStatus(System.IntPtr structPointer);


        /// <summary>
        /// SmartApi_GetTargetStatus takes targets as a pointer with a UInt32 length and returns a
        /// StructArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseTargetStatusArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createTargetStatus();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releasePhysicalLink(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a PhysicalLink_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releasePhysicalLinkArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createPhysicalLink();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releasePhysicalLinksOnModule(System.IntPtr structPointer);


        /// <summary>
        /// SmartApi_SetPhysicalLinks takes module links as a StructArray_Struct by ref, while
        /// SmartApi_GetPhysicalLinks takes modules as a pointer with a length.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releasePhysicalLinksOnModuleArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createPhysicalLinksOnModule();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseFlashSessionsClassInfo(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a FlashSessionsClassInfo_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseFlashSessionsClassInfoArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createFlashSessionsClassInfo();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseVehicleData(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseVehicleDataArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_GetVehicleData fills a VehicleData_Struct through out from quick test results
        /// passed by ref.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createVehicleData();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseLoadDatabaseResult(System.IntPtr structPointer);


        /// <summary>
        /// SmartApi_LoadDatabaseFile and SmartApi_UnloadDatabaseFile both return a
        /// StructArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseLoadDatabaseResultArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createLoadDatabaseResult();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseDoIPItem(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a DoIPItem_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseDoIPItemArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createDoIPItem();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseDoIPInfo(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a DoIPInfo_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseDoIPInfoArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createDoIPInfo();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseTcpInfo(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a TcpInfo_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseTcpInfoArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createTcpInfo();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseFileReferenceResult(System.IntPtr structPointer);


        /// <summary>
        /// SmartApi_GetFileReferences takes files as a pointer with a UInt32 length and returns a
        /// StructArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseFileReferenceResultArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createFileReferenceResult();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseTokenHandlerConfiguration(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a TokenHandlerConfiguration_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseTokenHandlerConfigurationArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createTokenHandlerConfiguration();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseUploadReportConfiguration(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseUploadReportConfigurationArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_UploadReport takes an UploadReportConfiguration_Struct by ref along with a file
        /// name string.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createUploadReportConfiguration();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseConstraintInfo(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a ConstraintInfo_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseConstraintInfoArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createConstraintInfo();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseScaleConstraintInfo(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a ScaleConstraintInfo_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseScaleConstraintInfoArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createScaleConstraintInfo();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseWLanSignalData(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseWLanSignalDataArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_GetWLanSignalData fills a WLanSignalData_Struct through out for a named
        /// interface.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createWLanSignalData();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseBrokerInfo(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a BrokerInfo_Struct; the broker is otherwise addressed through
        /// SmartApi_SetBrokerUrl with a plain string.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseBrokerInfoArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createBrokerInfo();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releasePathCopyConfig(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releasePathCopyConfigArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_CopyPath and its _Async form take a PathCopyConfig_Struct by ref.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createPathCopyConfig();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releasePathCopyResult(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here returns a PathCopyResult_Struct directly; SmartApi_CopyPath returns
        /// a StructArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releasePathCopyResultArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createPathCopyResult();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseCopyConfig(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a CopyConfig_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseCopyConfigArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createCopyConfig();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseOauth2Config(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes an Oauth2Config_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseOauth2ConfigArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createOauth2Config();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseNameValue(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a NameValue_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseNameValueArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createNameValue();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseWriteCodingResult(System.IntPtr structPointer);


        /// <summary>
        /// SmartApi_WriteCodingFile returns a StructArray_Struct; its _Async form returns only a
        /// call handle.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseWriteCodingResultArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createWriteCodingResult();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseVehicleUpdateConfig(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseVehicleUpdateConfigArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_PerformVehicleUpdate and its _Async form take a VehicleUpdateConfig_Struct by
        /// ref, and SmartApi_CreateVehicleUpdateConfig fills one through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createVehicleUpdateConfig();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseUpdateConfig(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes an UpdateConfig_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseUpdateConfigArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createUpdateConfig();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseExecuteSequenceConfig(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseExecuteSequenceConfigArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_ExecuteSequence and its _Async form take an ExecuteSequenceConfig_Struct by
        /// ref.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createExecuteSequenceConfig();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseExecuteSequenceInput(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes an ExecuteSequenceInput_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseExecuteSequenceInputArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createExecuteSequenceInput();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseTraceFileConfig(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a TraceFileConfig_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseTraceFileConfigArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createTraceFileConfig();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseParameterInfoConfig(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseParameterInfoConfigArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_GetParameterInfo takes a ParameterInfoConfig_Struct by ref and returns a
        /// ParameterInfo_Struct through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createParameterInfoConfig();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseConfigRecord(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a ConfigRecord_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseConfigRecordArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createConfigRecord();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseDataRecord(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a DataRecord_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseDataRecordArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createDataRecord();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseEcuConfigurationConfig(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseEcuConfigurationConfigArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_PerformEcuConfiguration and its _Async form take an
        /// EcuConfigurationConfig_Struct by ref.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createEcuConfigurationConfig();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseConfigParameterItem(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a ConfigParameterItem_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseConfigParameterItemArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createConfigParameterItem();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseUnitInfo(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a UnitInfo_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseUnitInfoArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createUnitInfo();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseUpdateVehicleConfig(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseUpdateVehicleConfigArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_UpdateVehicle and its _Async form take an UpdateVehicleConfig_Struct by ref.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createUpdateVehicleConfig();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseLogInOutConfig(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseLogInOutConfigArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_LogIn and SmartApi_LogOut both take a LogInOutConfig_Struct by ref.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createLogInOutConfig();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseCreateVehicleUpdateConfigConfig(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseCreateVehicleUpdateConfigConfigArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_CreateVehicleUpdateConfig takes a CreateVehicleUpdateConfigConfig_Struct by ref
        /// and returns a VehicleUpdateConfig_Struct through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createCreateVehicleUpdateConfigConfig();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseLinkConfig(System.IntPtr structPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseLinkConfigArray(UInt32 size, System.IntPtr structArrayDataPointer);


        /// <summary>
        /// SmartApi_AddTarget takes a LinkConfig_Struct by ref and returns a Target_Struct through
        /// out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createLinkConfig();


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseLinkInfo(System.IntPtr structPointer);


        /// <summary>
        /// No declaration here takes a LinkInfo_Struct directly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void releaseLinkInfoArray(UInt32 size, System.IntPtr structArrayDataPointer);


        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr createLinkInfo();




        // Functions used by the API
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_Initialize(System.IntPtr Handle);

        /// <summary>
        /// Every SmartApi_ function takes the IntPtr handle first and returns an IntPtr of its own;
        /// that return is a separate channel from any out returnValue, so reading only the out
        /// value ignores what comes back through the return.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_End(System.IntPtr Handle);

        /// <summary>
        /// A null address string crosses as a null pointer, not an empty string; the out
        /// String_Struct is filled by the marshaller after the native call, so its fields are
        /// meaningful only once the call has returned.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_StartServer(System.IntPtr Handle, System.String address, out String_Struct returnValue);

        /// <summary>
        /// Takes the address again but gives no out value back, so only the IntPtr return carries
        /// anything from this call.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_StopServer(System.IntPtr Handle, System.String address);

        /// <summary>
        /// RestartMode crosses as its underlying integer, so a value outside the enum's named
        /// members still compiles through a cast and reaches the native side unchanged.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_RestartServer(System.IntPtr Handle, RestartMode mode);

        /// <summary>
        /// The configuration comes back through out, so the caller's struct is replaced rather than
        /// merged with what it held before.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetProjectConfiguration(System.IntPtr Handle, System.String name, out ProjectConfig_Struct returnValue);

        /// <summary>
        /// config goes by ref, so the native side reads the caller's struct through a pointer valid
        /// only for this call and may change fields that the caller then sees.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_SetProjectConfiguration(System.IntPtr Handle, System.String name, ref ProjectConfig_Struct config);

        /// <summary>
        /// Takes only a name, so it acts on a configuration identified by that string; a null name
        /// crosses as a null pointer.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_SaveProjectConfiguration(System.IntPtr Handle, System.String name);

        /// <summary>
        /// The UInt64 out has the width of the monitorHandle parameters that
        /// SmartApi_GetMonitoringItems and SmartApi_ReleaseMonitoringLink take.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_CreateMonitoringLink(System.IntPtr Handle, System.String physicalInterfaceLink, out UInt64 returnValue);

        /// <summary>
        /// timeout and idleTimeout are both UInt32, so 0 is the smallest value either can carry and
        /// 4,294,967,295 the largest; the declaration fixes no unit.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetMonitoringItems(System.IntPtr Handle, UInt64 MonitorHandle, UInt32 timeout, UInt32 idleTimeout, out StructArray_Struct returnValue);

        /// <summary>
        /// Takes the monitor handle by value, so the caller's UInt64 keeps its old value after the
        /// call.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ReleaseMonitoringLink(System.IntPtr Handle, UInt64 monitorHandle);

        /// <summary>
        /// Has the same parameter shape as SmartApi_GetMonitoringItems: a UInt64 handle, two UInt32
        /// timeouts and an out StructArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetPduMonitoringItems(System.IntPtr Handle, UInt64 monitorHandle, UInt32 timeout, UInt32 idleTimeout, out StructArray_Struct returnValue);

        /// <summary>
        /// Unlike SmartApi_CreateMonitoringLink, this takes no link name, only the handle.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_CreatePduMonitor(System.IntPtr Handle, out UInt64 returnValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_SaveConfiguration(System.IntPtr Handle);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ReleasePduMonitor(System.IntPtr Handle, UInt64 monitorHandle);

        /// <summary>
        /// The synchronous form returns results through an out StructArray_Struct; the _Async form
        /// replaces that with a UInt64 callHandle and a callback pointer, so results there cannot
        /// come back through an out parameter.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_IdentifyAllTargets(System.IntPtr Handle, out StructArray_Struct returnValue);

        /// <summary>
        /// callback is a raw function pointer; if it comes from
        /// Marshal.GetFunctionPointerForDelegate, the delegate must stay reachable for as long as
        /// the native side can still call it, or the garbage collector may collect it underneath.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_IdentifyAllTargets_Async(System.IntPtr Handle, out UInt64 callHandle, System.IntPtr callback);

        /// <summary>
        /// target is a pointer with a separate UInt32 length rather than a string, so the caller
        /// builds the block itself and keeps it valid for the call.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ReadIdentificationValues(System.IntPtr Handle, System.IntPtr target, UInt32 target_length, out StructArray_Struct returnValue);

        /// <summary>
        /// Because target is a raw pointer, the marshaller neither copies nor pins anything here;
        /// the lifetime of that block across the asynchronous work is left to the caller.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ReadIdentificationValues_Async(System.IntPtr Handle, System.IntPtr target, UInt32 target_length, out UInt64 callHandle, System.IntPtr callback);

        /// <summary>
        /// Mixes conventions: target is a single string while identifiers is a pointer with its own
        /// UInt32 length.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ReadDataByIdentifiers(System.IntPtr Handle, string target, System.IntPtr identifiers, UInt32 identifiers_length, out StructArray_Struct returnValue);

        /// <summary>
        /// Takes one target string and fills one VariantIdentResult_Struct, unlike
        /// SmartApi_IdentifyTargets, which takes a pointer with a length.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_IdentifyTarget(System.IntPtr Handle, System.String target, out VariantIdentResult_Struct returnValue);

        /// <summary>
        /// config goes by ref even as input, so the native side can change it and any change shows
        /// in the caller's variable after return.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ReadDtcs(System.IntPtr Handle, System.IntPtr targets, UInt32 targets_length, ref DtcReadConfig_Struct config, out StructArray_Struct returnValue);

        /// <summary>
        /// The ref config gives the native side a pointer valid only during the call, so
        /// asynchronous work can rely on its content only if the native side copies it before
        /// returning.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ReadDtcs_Async(System.IntPtr Handle, System.IntPtr targets, UInt32 targets_length, ref DtcReadConfig_Struct config, out UInt64 callHandle, System.IntPtr callback);

        /// <summary>
        /// Has exactly the parameter list of SmartApi_ReadDtcs, so the two can be swapped at a call
        /// site without a compiler error.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ReadSupportedDtcs(System.IntPtr Handle, System.IntPtr targets, UInt32 targets_length, ref DtcReadConfig_Struct config, out StructArray_Struct returnValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ReadSupportedDtcs_Async(System.IntPtr Handle, System.IntPtr targets, UInt32 targets_length, ref DtcReadConfig_Struct config, out UInt64 callHandle, System.IntPtr callback);

        /// <summary>
        /// Takes targets and length but no config, unlike the read functions above.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ClearAllDtcs(System.IntPtr Handle, System.IntPtr targets, UInt32 targets_length, out StructArray_Struct returnValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ClearAllDtcs_Async(System.IntPtr Handle, System.IntPtr targets, UInt32 targets_length, out UInt64 callHandle, System.IntPtr callback);

        /// <summary>
        /// A null variant crosses as a null pointer, which differs from an empty string, passed as
        /// a pointer to a lone terminator; ServiceInfoType crosses as its underlying integer.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetServiceInfos(System.IntPtr Handle, System.String target, System.String variant, System.IntPtr services, UInt32 services_length, ServiceInfoType type, out StructArray_Struct returnValue);

        /// <summary>
        /// Takes target and variant strings and returns a StructArray_Struct; neither string has a
        /// length beside it, since each crosses null-terminated.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetFlashSessionInfos(System.IntPtr Handle, System.String target, System.String variant, out StructArray_Struct returnValue);

        /// <summary>
        /// ignorePriority is a C# bool, which P/Invoke marshals by default as a four-byte Win32
        /// BOOL, so the native side sees 1 or 0 in a 32-bit slot.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ExecuteFlashSessions(System.IntPtr Handle, System.String target, System.IntPtr sessions, UInt32 sessions_length, bool ignorePriority, out StructArray_Struct returnValue);

        /// <summary>
        /// sessions is a raw pointer with a length, so as with the other _Async forms its lifetime
        /// across the pending call is the caller's concern.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ExecuteFlashSessions_Async(System.IntPtr Handle, System.String target, System.IntPtr sessions, UInt32 sessions_length, bool ignorePriority, out UInt64 callHandle, System.IntPtr callback);

        /// <summary>
        /// Takes targets as pointer and length and returns coding strings in a StructArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ReadCodingStrings(System.IntPtr Handle, System.IntPtr targets, UInt32 targets_length, out StructArray_Struct returnValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ReadCodingStrings_Async(System.IntPtr Handle, System.IntPtr targets, UInt32 targets_length, out UInt64 callHandle, System.IntPtr callback);

        /// <summary>
        /// quicktestConfig goes by ref beside the targets pointer and length; the
        /// StructArray_Struct out holds the results.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_PerformQuickTest(System.IntPtr Handle, System.IntPtr targets, UInt32 targets_length, ref QuicktestConfig_Struct quicktestConfig, out StructArray_Struct returnValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_PerformQuickTest_Async(System.IntPtr Handle, System.IntPtr targets, UInt32 targets_length, ref QuicktestConfig_Struct quicktestConfig, out UInt64 callHandle, System.IntPtr callback);

        /// <summary>
        /// Returns an ObjectInfo_Struct, the same out type getSmartApi and
        /// getRemoteConnectionByHandle fill, while taking an address string.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ConnectRemoteServer(System.IntPtr Handle, System.String address, out ObjectInfo_Struct returnValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetMeasurementValueInfos(System.IntPtr Handle, System.String target, System.String variant, out StructArray_Struct returnValue);

        /// <summary>
        /// values goes in by ref as a StructArray_Struct and results come out in a second
        /// StructArray_Struct, so input and output are separate blocks.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_RegisterMeasurementValues(System.IntPtr Handle, ref StructArray_Struct values, out StructArray_Struct returnValue);

        /// <summary>
        /// handles is a lone pointer with no length, so the block has to carry its own count; a
        /// plain array pointer without one gives the native side nothing to stop at.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetMeasurementValues(System.IntPtr Handle, System.IntPtr handles, out StructArray_Struct returnValue);

        /// <summary>
        /// Takes the same lone handles pointer as SmartApi_GetMeasurementValues and returns nothing
        /// but the IntPtr.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_UnregisterMeasurementValues(System.IntPtr Handle, System.IntPtr handles);

        /// <summary>
        /// Takes a target but no variant, unlike SmartApi_GetMeasurementValueInfos.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetIdentificationValueInfos(System.IntPtr Handle, System.String target, out StructArray_Struct returnValue);

        /// <summary>
        /// Takes only the handle, while SmartApi_CancelAsyncCalls takes a pointer to specific call
        /// handles.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_CancelAllAsyncCalls(System.IntPtr Handle);

        /// <summary>
        /// algorithm is unsigned while appId is a signed Int32, so appId accepts negative values
        /// that algorithm cannot; the seed comes back as a ValueArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_CreateSeed(System.IntPtr Handle, UInt32 algorithm, Int32 appId, out ValueArray_Struct returnValue);

        /// <summary>
        /// key is a lone pointer with no length, the same shape as the licence bytes of
        /// SmartApi_SendLicense, so the block has to carry its own size.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_SendKey(System.IntPtr Handle, System.IntPtr key);

        /// <summary>
        /// The UInt64 out has the width that SmartApi_CloseEventChannel and
        /// SmartApi_GetCurrentEvents take as their channel handle.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_OpenEventChannel(System.IntPtr Handle, out UInt64 returnValue);

        /// <summary>
        /// The lowercase handle parameter sits beside Handle; C# is case-sensitive, so both names
        /// are legal, and only their order and types matter to the binding.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_CloseEventChannel(System.IntPtr Handle, UInt64 handle);

        /// <summary>
        /// Takes one UInt32 timeout, not the two that the monitoring calls take, and fills an
        /// EventReport_Struct through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetCurrentEvents(System.IntPtr Handle, UInt64 handle, UInt32 timeout, out EventReport_Struct returnValue);

        /// <summary>
        /// Of the four trace-file monitoring calls, only this one takes a file name; start, stop
        /// and close take just the monitor handle.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_OpenTraceFileMonitoringLink(System.IntPtr Handle, UInt64 monitorHandle, string traceFileName);

        /// <summary>
        /// Takes only the monitor handle, so no file name is passed here.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_StartTraceFileMonitoringLink(System.IntPtr Handle, UInt64 monitorHandle);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_StopTraceFileMonitoringLink(System.IntPtr Handle, UInt64 monitorHandle);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_CloseTraceFileMonitoringLink(System.IntPtr Handle, UInt64 monitorHandle);

        /// <summary>
        /// Takes only the handle; what it saves is not passed in.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_SaveInterfaceConfiguration(System.IntPtr Handle);

        /// <summary>
        /// interfaces is a pointer with a UInt32 length, so an empty list is a length of 0 with
        /// whatever pointer the caller passes.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ScanInterfaceConnection(System.IntPtr Handle, System.IntPtr interfaces, UInt32 interfaces_length, out StructArray_Struct returnValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ScanInterfaceConnection_Async(System.IntPtr Handle, System.IntPtr interfaces, UInt32 interfaces_length, out UInt64 callHandle, System.IntPtr callback);

        /// <summary>
        /// Takes only the handle, the same shape as SmartApi_End.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_Disconnect(System.IntPtr Handle);

        /// <summary>
        /// shortName crosses as UTF-16 and the long name returns in a String_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetInterfaceLongName(System.IntPtr Handle, System.String shortName, out String_Struct returnValue);

        /// <summary>
        /// target is a string while values is a pointer with its own UInt32 length.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ReadMeasurementValues(System.IntPtr Handle, System.String target, System.IntPtr values, UInt32 values_length, out StructArray_Struct returnValue);


        /// <summary>
        /// Same inputs as the synchronous form, with the result replaced by a call handle and a
        /// callback pointer.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ReadMeasurementValues_Async(System.IntPtr Handle, System.String target, System.IntPtr values, UInt32 values_length, out UInt64 callHandle, System.IntPtr callback);

        /// <summary>
        /// offset is UInt64 and length UInt32, so an offset such as 5,000,000,000, past the
        /// 4,294,967,295 limit of UInt32, is reachable, while one read cannot ask for more than
        /// 4,294,967,295 units; leaveOpen crosses as a four-byte BOOL.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ReadFile(System.IntPtr Handle, System.String filePath, UInt64 offset, UInt32 length, bool leaveOpen, out ValueArray_Struct returnValue);

        /// <summary>
        /// Takes only the handle; there is no list of interfaces, unlike
        /// SmartApi_DisconnectDynInterfaces.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ConnectInterfaces(System.IntPtr Handle);

        /// <summary>
        /// Takes only the handle, the counterpart shape to SmartApi_ConnectInterfaces.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_DisconnectInterfaces(System.IntPtr Handle);

        /// <summary>
        /// Takes only the handle; nothing comes back but the IntPtr.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ExecuteDoIPBroadcast(System.IntPtr Handle);

        /// <summary>
        /// Takes only the handle and returns no list, so a refreshed list is read through other
        /// calls.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_RefreshProjectList(System.IntPtr Handle);

        /// <summary>
        /// Unlike SmartApi_IdentifyAllTargets, this takes an explicit targets pointer with a UInt32
        /// length.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_IdentifyTargets(System.IntPtr Handle, System.IntPtr targets, UInt32 targets_length, out StructArray_Struct returnValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_IdentifyTargets_Async(System.IntPtr Handle, System.IntPtr targets, UInt32 targets_length, out UInt64 callHandle, System.IntPtr callback);

        /// <summary>
        /// Same shape as SmartApi_GetFlashSessionInfos: target and variant strings with a
        /// StructArray_Struct out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetActuatorServiceInfos(System.IntPtr Handle, System.String target, System.String variant, out StructArray_Struct returnValue);

        /// <summary>
        /// bridgeHandle is a UInt64, the width SmartApi_CreateSocketBridge returns through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ReleaseSocketBridge(System.IntPtr Handle, UInt64 bridgeHandle);

        /// <summary>
        /// Ports are UInt16, so 0 to 65,535; an int port of 70,000 needs a cast and, unchecked,
        /// wraps to 4,464, since 70,000 minus 65,536 is 4,464.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_CreateSocketBridge(System.IntPtr Handle, UInt16 clientPort, UInt16 serverPort, out UInt64 returnValue);

        /// <summary>
        /// paths is a pointer with a UInt32 length, beside target and variant strings.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetSingleMeasurementValueInfos(System.IntPtr Handle, System.String target, System.String variant, System.IntPtr paths, UInt32 paths_length, out StructArray_Struct returnValue);

        /// <summary>
        /// Filters goes in by ref as a StructArray_Struct and the matching targets come out in
        /// another.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetFilteredTargets(System.IntPtr Handle, ref StructArray_Struct Filters, out StructArray_Struct returnValue);

        /// <summary>
        /// The out bool is marshalled as a four-byte BOOL by default, so any nonzero native value
        /// reads as true.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_IsProjectConversionRequired(System.IntPtr Handle, System.String name, out bool returnValue);

        /// <summary>
        /// Takes only a name and returns no out value.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ConvertProject(System.IntPtr Handle, System.String name);

        /// <summary>
        /// Takes only the handle, like SmartApi_SaveConfiguration and
        /// SmartApi_SaveInterfaceConfiguration.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_SaveDtsConfiguration(System.IntPtr Handle);

        /// <summary>
        /// services goes in by ref as a StructArray_Struct and the start results come out in
        /// another.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_StartCyclicServices(System.IntPtr Handle, ref StructArray_Struct services, out StructArray_Struct returnValue);

        /// <summary>
        /// handles is a lone pointer with no length, so the block has to carry its own count.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetCyclicResults(System.IntPtr Handle, IntPtr handles, out StructArray_Struct returnValue);

        /// <summary>
        /// Takes the same lone handles pointer as SmartApi_GetCyclicResults.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_StopCyclicServices(System.IntPtr Handle, System.IntPtr handles);

        /// <summary>
        /// Takes no project name, unlike SmartApi_GetProjectsDetails, which takes a list of names.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetProjectDetails(System.IntPtr Handle, out ProjectDetails_Struct returnValue);

        /// <summary>
        /// Takes only the handle.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ClearLinkCache(System.IntPtr Handle);

        /// <summary>
        /// number is a UInt16, so 0 to 65,535; resourceInfo goes by ref beside the name.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_AddResource(System.IntPtr Handle, System.String name, ref ResourceInformation_Struct resourceInfo, UInt16 number);

        /// <summary>
        /// Takes one name, while SmartApi_RemoveResource takes a module name and a resource name.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_RemoveInterface(System.IntPtr Handle, System.String name);

        /// <summary>
        /// name, cable and vendorModuleName are three strings in a row, so swapping them compiles
        /// without error; the added module returns through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_AddInterface(System.IntPtr Handle, ref InterfaceInformation_Struct interfaceInfo, System.String name, System.String cable, System.String vendorModuleName, out Module_Struct returnValue);

        /// <summary>
        /// moduleName comes before resourceName; both are strings, so the compiler does not catch
        /// them swapped.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_RemoveResource(System.IntPtr Handle, System.String moduleName, System.String resourceName);

        /// <summary>
        /// Fills a ParameterResult_Struct through out for the named property.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetSystemProperty(System.IntPtr Handle, System.String name, out ParameterResult_Struct returnValue);

        /// <summary>
        /// Takes only a name and returns no out value.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ResetSystemProperty(System.IntPtr Handle, System.String name);

        /// <summary>
        /// Takes no name beside the ParameterInput_Struct, unlike the getter and the reset.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_SetSystemProperty(System.IntPtr Handle, ref ParameterInput_Struct parameter);

        /// <summary>
        /// Takes an InterfaceInformation_Struct by ref, while the Ex form takes a plain string;
        /// both fill a StringArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetVendorModuleNames(System.IntPtr Handle, ref InterfaceInformation_Struct interfaceInfo, out StringArray_Struct returnValue);

        /// <summary>
        /// Fills a StringArray_Struct, the type releaseStringArray takes by ref.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetVendorModuleNamesEx(System.IntPtr Handle, string name, out StringArray_Struct returnValue);

        /// <summary>
        /// services goes by ref as a StructArray_Struct, and results come out in a separate one.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ExecuteService(System.IntPtr Handle, System.String target, ref StructArray_Struct services, out StructArray_Struct returnValue);

        /// <summary>
        /// services goes by ref, so the native side sees it through a pointer valid only during
        /// this call.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ExecuteService_Async(System.IntPtr Handle, System.String target, ref StructArray_Struct services, out UInt64 callHandle, System.IntPtr callback);

        /// <summary>
        /// DoIPDetectionLevel crosses as its underlying integer; doIPParameter goes by ref.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_DetectDynInterfaces(System.IntPtr Handle, DoIPDetectionLevel doIPDetection, ref DoIPParameter_Struct doIPParameter, out StructArray_Struct returnValue);

        /// <summary>
        /// Same inputs as the synchronous form, with a call handle and callback instead of the out
        /// array.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_DetectDynInterfaces_Async(System.IntPtr Handle, DoIPDetectionLevel doIPDetection, ref DoIPParameter_Struct doIPParameter, out UInt64 callHandle, System.IntPtr callback);

        /// <summary>
        /// doIPDetection here is a bool, not the DoIPDetectionLevel enum of the detect calls.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ConnectDynInterface(System.IntPtr Handle, string name, bool doIPDetection, ref DoIPParameter_Struct doIPParameter);

        /// <summary>
        /// interfaces is a pointer with a UInt32 length.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_DisconnectDynInterfaces(System.IntPtr Handle, System.IntPtr interfaces, UInt32 interfaces_length);

        /// <summary>
        /// Same shape as SmartApi_StartCyclicServices: a StructArray_Struct by ref in and one out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_UpdateCyclicServices(System.IntPtr Handle, ref StructArray_Struct services, out StructArray_Struct returnValue);

        /// <summary>
        /// callHandles is a lone pointer with no length, so the block has to carry its own count.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_CancelAsyncCalls(System.IntPtr Handle, System.IntPtr callHandles);

        /// <summary>
        /// recursive crosses as a four-byte BOOL.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetProjectDirectory(System.IntPtr Handle, bool recursive, out DirectoryInfo_Struct returnValue);

        /// <summary>
        /// Same shape as SmartApi_GetProjectDirectory.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetSelectedProjectDirectory(System.IntPtr Handle, bool recursive, out DirectoryInfo_Struct returnValue);

        /// <summary>
        /// buffer is a lone pointer with no length; the UInt32 out can report at most
        /// 4,294,967,295, and FileWriteMode crosses as its underlying integer.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_WriteFile(System.IntPtr Handle, string filePath, System.IntPtr buffer, FileWriteMode mode, bool leaveOpen, out UInt32 returnValue);

        /// <summary>
        /// files goes by ref; the SdaError_Struct out is a second result beside the IntPtr return.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_DeleteFiles(System.IntPtr Handle, ref StructArray_Struct files, out SdaError_Struct returnValue);

        /// <summary>
        /// baseDirectory here is a DirectoryInfo_Struct by ref, while SmartApi_FindFiles takes the
        /// base directory as a string.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_FindDirectories(System.IntPtr Handle, ref DirectoryInfo_Struct baseDirectory, string pattern, bool recursive, out StructArray_Struct returnValue);

        /// <summary>
        /// baseDirectory is a plain string here.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_FindFiles(System.IntPtr Handle, string baseDirectory, string pattern, bool recursive, out StructArray_Struct returnValue);

        /// <summary>
        /// The directory goes in by ref and the initialised one comes out through a separate out
        /// parameter.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_InitializeDirectoryElements(System.IntPtr Handle, ref DirectoryInfo_Struct directory, bool recursive, out DirectoryInfo_Struct returnValue);

        /// <summary>
        /// Takes a base directory by ref and a name string; the new file returns as a
        /// FileInfo_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_CreateFile(System.IntPtr Handle, ref DirectoryInfo_Struct baseDirectory, string name, out FileInfo_Struct returnValue);

        /// <summary>
        /// Same shape as SmartApi_CreateFile with a DirectoryInfo_Struct out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_CreateDirectory(System.IntPtr Handle, ref DirectoryInfo_Struct baseDirectory, string name, out DirectoryInfo_Struct returnValue);

        /// <summary>
        /// Takes a path string, unlike SmartApi_DeleteFiles, which takes a StructArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_DeleteDirectory(System.IntPtr Handle, string directoryPath, out SdaError_Struct returnValue);

        /// <summary>
        /// Same shape as SmartApi_GetProjectDirectory.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetTraceDirectory(System.IntPtr Handle, bool recursive, out DirectoryInfo_Struct returnValue);

        /// <summary>
        /// Three structs go by ref in one call, so the native side sees each through its own
        /// pointer, valid only during the call.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_CreateVehicleReport(System.IntPtr Handle, string fileName, ref QuicktestConfig_Struct config, ref StructArray_Struct quickTestResults, ref VehicleReportConfig_Struct vehicleReportConfig, out String_Struct returnValue);

        /// <summary>
        /// Takes a path string and fills an EcuOrder_Struct through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ReadEcuOrder(System.IntPtr Handle, string path, out EcuOrder_Struct returnValue);

        /// <summary>
        /// The input order and the result are separate parameters, so the input survives unless the
        /// native side changes it through the ref.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_FilterEcuOrder(System.IntPtr Handle, ref EcuOrder_Struct ecuOrder, IntPtr targets, UInt32 targets_length, out EcuOrder_Struct returnValue);

        /// <summary>
        /// Same shape as SmartApi_FilterEcuOrder.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_AddMissingTargetsToEcuOrder(System.IntPtr Handle, ref EcuOrder_Struct ecuOrder, IntPtr targets, UInt32 targets_length, out EcuOrder_Struct returnValue);

        /// <summary>
        /// The UInt64 out has the width of the token that SmartApi_Unlock takes.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_Lock(System.IntPtr Handle, out UInt64 returnValue);

        /// <summary>
        /// Takes the token by value.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_Unlock(System.IntPtr Handle, UInt64 token);

        /// <summary>
        /// The out bool is a four-byte BOOL by default.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_IsLocked(System.IntPtr Handle, out bool returnValue);

        /// <summary>
        /// Takes no token, unlike SmartApi_Unlock.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_BreakLock(System.IntPtr Handle);

        /// <summary>
        /// senseState comes before the interfaces pointer and its UInt32 length.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_SetEthernetPinState(System.IntPtr Handle, bool senseState, System.IntPtr interfaces, UInt32 interfaces_length);

        /// <summary>
        /// PinState crosses as its underlying integer through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetEthernetPinState(System.IntPtr Handle, string name, out PinState returnValue);

        /// <summary>
        /// Takes no DoIPParameter_Struct, unlike SmartApi_DetectDynInterfaces.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_DetectDynInterfacesEx(System.IntPtr Handle, DoIPDetectionLevel doIPDetection, out StructArray_Struct returnValue);

        /// <summary>
        /// Same inputs as the synchronous Ex form, with a call handle and callback.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_DetectDynInterfacesEx_Async(System.IntPtr Handle, DoIPDetectionLevel doIPDetection, out UInt64 callHandle, System.IntPtr callback);

        /// <summary>
        /// Takes no DoIPParameter_Struct, unlike SmartApi_ConnectDynInterface.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ConnectDynInterfaceEx(System.IntPtr Handle, string name, bool doIPDetection);

        /// <summary>
        /// username and password cross as UTF-16 strings, and UserRights crosses as its underlying
        /// integer.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_AddUser(System.IntPtr Handle, string username, string password, UserRights rights);

        /// <summary>
        /// Takes only a username.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_RemoveUser(System.IntPtr Handle, string username);

        /// <summary>
        /// Returns users in a StructArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetUsers(System.IntPtr Handle, out StructArray_Struct returnValue);

        /// <summary>
        /// config goes by ref, the same struct type SmartApi_LogIn takes.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_LogOut(System.IntPtr Handle, ref LogInOutConfig_Struct config);

        /// <summary>
        /// originalUsername, newUsername and newPassword are three strings in a row, so swapping
        /// them compiles without error.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_UpdateUser(System.IntPtr Handle, string originalUsername, string newUsername, string newPassword, UserRights newRights);

        /// <summary>
        /// The out bool is a four-byte BOOL by default.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetServerUserManagement(System.IntPtr Handle, out bool returnValue);

        /// <summary>
        /// value crosses as a four-byte BOOL.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_SetServerUserManagement(System.IntPtr Handle, bool value);

        /// <summary>
        /// serverHandler goes by ref, so the native side sees it through a pointer valid only
        /// during this call unless it copies the content.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_RegisterServerHandler(System.IntPtr Handle, ref ServerHandler_Struct serverHandler);

        /// <summary>
        /// Takes only the handle.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_DisconnectAllClients(System.IntPtr Handle);

        /// <summary>
        /// Takes a UInt64 bridge handle and returns a bool through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_TestSocketBridge(System.IntPtr Handle, UInt64 socketBridgeHandle, out bool returnValue);

        /// <summary>
        /// config goes by ref; results come back in a StructArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_CopyFiles(System.IntPtr Handle, ref FileCopyConfig_Struct config, out StructArray_Struct returnValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_CopyFiles_Async(System.IntPtr Handle, ref FileCopyConfig_Struct config, out UInt64 callHandle, System.IntPtr callback);

        /// <summary>
        /// Same shape as SmartApi_CopyFiles with a DirectoryCopyConfig_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_CopyDirectories(System.IntPtr Handle, ref DirectoryCopyConfig_Struct config, out StructArray_Struct returnValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_CopyDirectories_Async(System.IntPtr Handle, ref DirectoryCopyConfig_Struct config, out UInt64 callHandle, System.IntPtr callback);

        /// <summary>
        /// file goes by ref and the checksum returns as a UInt64 through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_CalculateChecksum(System.IntPtr Handle, ref FileInfo_Struct file, out UInt64 returnValue);


        /// <summary>
        /// Takes only a name string.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_RunSequence(System.IntPtr Handle, string name);

        /// <summary>
        /// services goes by ref; the UnlockResult_Struct returns through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_UnlockVehicle(System.IntPtr Handle, string target, ref StructArray_Struct services, out UnlockResult_Struct returnValue);

        /// <summary>
        /// unlockHandle is a UInt64 by value.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ReleaseVehicleUnlock(System.IntPtr Handle, UInt64 unlockHandle);

        /// <summary>
        /// Takes only the handle.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_CancelSequence(System.IntPtr Handle);

        /// <summary>
        /// Returns devices in a StructArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetRegisteredDevices(System.IntPtr Handle, out StructArray_Struct returnValue);

        /// <summary>
        /// Fills a SystemInfo_Struct through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetSystemInfo(System.IntPtr Handle, out SystemInfo_Struct returnValue);

        /// <summary>
        /// packages goes by ref and nothing comes back but the IntPtr.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ApplyUpdatePackage(System.IntPtr Handle, ref StructArray_Struct packages);

        /// <summary>
        /// Takes a new name rather than a destination path, unlike SmartApi_MoveFile.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_RenameFile(System.IntPtr Handle, string filePath, string newName);

        /// <summary>
        /// Declared with IntPtr rather than System.IntPtr, which is the same type.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_OnConnectionBroken(IntPtr Handle);

        /// <summary>
        /// Takes a path string and returns a StructArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetUpdatePackages(System.IntPtr Handle, string path, out StructArray_Struct returnValue);

        /// <summary>
        /// Takes only the handle and returns a StructArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetPackagesFromBroker(System.IntPtr Handle, out StructArray_Struct returnValue);

        /// <summary>
        /// getOnlyNewPackages crosses as a four-byte BOOL.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_CheckUpdatesOnBroker(System.IntPtr Handle, bool getOnlyNewPackages, out StructArray_Struct returnValue);

        /// <summary>
        /// packages goes by ref and justDownload crosses as a four-byte BOOL.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_AutoUpdate(System.IntPtr Handle, ref StructArray_Struct packages, bool justDownload);

        /// <summary>
        /// Same shape as SmartApi_GetProjectDirectory.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetConfigDirectory(System.IntPtr Handle, bool recursive, out DirectoryInfo_Struct returnValue);

        /// <summary>
        /// licenseBytes is a lone pointer with no length.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_SendLicense(System.IntPtr Handle, IntPtr licenseBytes);

        /// <summary>
        /// The UInt64 out has the width of the apiTraceHandle the next two calls take.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_CreateApiTraceMonitor(System.IntPtr Handle, out UInt64 returnValue);
        
        /// <summary>
        /// Same timeout pair as the monitoring calls, but returns a ValueArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetApiTraceContent(System.IntPtr Handle, UInt64 apiTraceHandle, UInt32 timeout, UInt32 idleTimeout, out ValueArray_Struct returnValue);
        
        /// <summary>
        /// Takes the trace handle by value.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ReleaseApiTraceMonitor(System.IntPtr Handle, UInt64 apiTraceHandle);

        /// <summary>
        /// Declared with String rather than string, which is the same type.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetCurrentVersions(System.IntPtr Handle, String name, out String_Struct returnValue);

        /// <summary>
        /// Fills a StringArray_Struct, the type releaseStringArray takes by ref.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_CheckUpdateSuccess(System.IntPtr Handle, out StringArray_Struct returnValue);

        /// <summary>
        /// Takes only the handle.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_CleanUpdateTmp(System.IntPtr Handle);

        /// <summary>
        /// configSessions goes by ref as a StructArray_Struct, unlike
        /// SmartApi_ExecuteFlashSessions, which takes a pointer with a length.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ExecuteFlashSessionsConfig(System.IntPtr Handle, string target, ref StructArray_Struct configSessions, bool ignorePriority, out StructArray_Struct returnValue);

        /// <summary>
        /// Same inputs as the synchronous form, with a call handle and callback.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ExecuteFlashSessionsConfig_Async(System.IntPtr Handle, string target, ref StructArray_Struct configSessions, bool ignorePriority, out UInt64 callHandle, System.IntPtr callback);

        /// <summary>
        /// names is a pointer with a UInt32 length.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_LoadDatabaseFile(System.IntPtr Handle, System.IntPtr names, UInt32 names_length, out StructArray_Struct returnValue);

        /// <summary>
        /// filters and config go by ref, test crosses as a four-byte BOOL, and srcDirectory is a
        /// string.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_CopyProjectWithFilters(System.IntPtr Handle, ref StructArray_Struct filters, bool test, ref FileCopyConfig_Struct config, string srcDirectory, out StructArray_Struct returnValue);

        /// <summary>
        /// timeOut is a signed Int32, unlike the UInt32 timeouts elsewhere, so negative values are
        /// representable here.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ReconnectRemoteServer(System.IntPtr Handle, Int32 timeOut, out bool returnValue);

        /// <summary>
        /// filters goes by ref and the matching names come back in a StringArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_FilterFiles(System.IntPtr Handle, ref StructArray_Struct filters, string srcDirectory, out StringArray_Struct returnValue);

        /// <summary>
        /// Same shape as SmartApi_LoadDatabaseFile.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_UnloadDatabaseFile(System.IntPtr Handle, System.IntPtr names, UInt32 names_length, out StructArray_Struct returnValue);

        /// <summary>
        /// Takes only the handle and returns a StructArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetPublicDirectories(System.IntPtr Handle, out StructArray_Struct returnValue);

        /// <summary>
        /// config goes by ref and results come back in a StructArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_UpdateVehicle(System.IntPtr Handle, ref UpdateVehicleConfig_Struct config, out StructArray_Struct returnValue);

        /// <summary>
        /// Same inputs as the synchronous form, with a call handle and callback.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_UpdateVehicle_Async(System.IntPtr Handle, ref UpdateVehicleConfig_Struct config, out UInt64 callHandle, System.IntPtr callback);

        /// <summary>
        /// Same shape as SmartApi_ExecuteService.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ExecuteServiceInDefaultSession(System.IntPtr Handle, string target, ref StructArray_Struct services, out StructArray_Struct returnValue);

        /// <summary>
        /// Same shape as SmartApi_ExecuteService_Async.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ExecuteServiceInDefaultSession_Async(System.IntPtr Handle, string target, ref StructArray_Struct services, out UInt64 callHandle, System.IntPtr callback);

        /// <summary>
        /// targets is a pointer with a UInt32 length.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetTargetStatus(System.IntPtr Handle, System.IntPtr targets, UInt32 targets_length, out StructArray_Struct returnValue);

        /// <summary>
        /// modules is a pointer with a length, while SmartApi_SetPhysicalLinks takes a
        /// StructArray_Struct by ref.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetPhysicalLinks(System.IntPtr Handle, System.IntPtr modules, UInt32 modules_length, out StructArray_Struct returnValue);

        /// <summary>
        /// moduleLinks goes by ref and results come back in a StructArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_SetPhysicalLinks(System.IntPtr Handle, ref StructArray_Struct moduleLinks, out StructArray_Struct returnValue);

        /// <summary>
        /// src and dest are both strings, so swapping them compiles without error; the bool out is
        /// a four-byte BOOL.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_MoveFile(System.IntPtr Handle, string src, string dest, out bool returnValue);

        /// <summary>
        /// Same shape as SmartApi_MoveFile.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_MoveDirectory(System.IntPtr Handle, string src, string dest, out bool returnValue);

        /// <summary>
        /// The bool out is a four-byte BOOL by default.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_PathExists(System.IntPtr Handle, string path, out bool returnValue);

        /// <summary>
        /// Takes a path string and returns a String_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ResolvePath(System.IntPtr Handle, string filepath, out String_Struct returnValue);

        /// <summary>
        /// quickTestResults goes by ref and the VehicleData_Struct returns through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetVehicleData(System.IntPtr Handle, ref StructArray_Struct quickTestResults, out VehicleData_Struct returnValue);

        /// <summary>
        /// names is a pointer with a UInt32 length.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetProjectsDetails(System.IntPtr Handle, System.IntPtr names, UInt32 names_length, out StructArray_Struct returnValue);

        /// <summary>
        /// configuration goes by ref beside a file name string.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_UploadReport(System.IntPtr Handle, string fileName, ref UploadReportConfiguration_Struct configuration);

        /// <summary>
        /// files is a pointer with a UInt32 length.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetFileReferences(System.IntPtr Handle, System.IntPtr files, UInt32 files_length, out StructArray_Struct returnValue);

        /// <summary>
        /// Takes only the handle.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_OnConnectionClosed(System.IntPtr Handle);

        /// <summary>
        /// The bool out is a four-byte BOOL by default.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_OpenTerminal(System.IntPtr Handle, out bool returnValue);

        /// <summary>
        /// Takes only the handle.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_CloseTerminal(System.IntPtr Handle);

        /// <summary>
        /// Same shape as SmartApi_PathExists.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_IsDirectory(System.IntPtr Handle, string path, out bool returnValue);

        /// <summary>
        /// recursive crosses as a four-byte BOOL.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetDirectoryInfo(System.IntPtr Handle, string path, bool recursive, out DirectoryInfo_Struct returnValue);

        /// <summary>
        /// Fills a FileInfo_Struct through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetFileInfo(System.IntPtr Handle, string path, out FileInfo_Struct returnValue);

        /// <summary>
        /// Same shape as SmartApi_IsDirectory.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_IsFile(System.IntPtr Handle, string path, out bool returnValue);

        /// <summary>
        /// Takes an interface name string.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetWLanSignalData(System.IntPtr Handle, string name, out WLanSignalData_Struct returnValue);

        /// <summary>
        /// Takes only the handle and returns a StructArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ClearDoIPEcuCollection(System.IntPtr Handle, out StructArray_Struct returnValue);

        /// <summary>
        /// Takes a single string.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_SetBrokerUrl(System.IntPtr Handle, string Url);

        /// <summary>
        /// config goes by ref and results come back in a StructArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_CopyPath(System.IntPtr Handle, ref PathCopyConfig_Struct config, out StructArray_Struct returnValue);

        /// <summary>
        /// Same inputs as the synchronous form, with a call handle and callback.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_CopyPath_Async(System.IntPtr Handle, ref PathCopyConfig_Struct config, out UInt64 callHandle, System.IntPtr callback);

        /// <summary>
        /// The bool out is a four-byte BOOL by default.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ThirdPartyLogin(System.IntPtr Handle, string clientId, out bool returnValue);

        /// <summary>
        /// Takes only the handle.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ClearUpdatePackages(System.IntPtr Handle);

        /// <summary>
        /// Takes a clientId string and returns a String_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetThirdPartyLoginUrl(System.IntPtr Handle, string clientId, out String_Struct returnValue);

        /// <summary>
        /// files is a pointer with a UInt32 length beside a name string.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_SelectDynamicProject(System.IntPtr Handle, string name, System.IntPtr files, UInt32 files_length);

        /// <summary>
        /// Four strings in a row, so swapping them compiles without error.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetCertificateByPublicKey(System.IntPtr Handle, string clientId, string publicKey, string partNr, string aki, out String_Struct returnValue);

        /// <summary>
        /// Six strings in a row, so swapping any two compiles without error.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_CreateCertificateFromCSR(System.IntPtr Handle, string clientId, string CSR, string partNr, string aki, string comment, string hardwarePartNumber, out String_Struct returnValue);

        /// <summary>
        /// Three strings in a row and a StringArray_Struct out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetCertificateChainById(System.IntPtr Handle, string clientId, string externalId, string ski, out StringArray_Struct returnValue);

        /// <summary>
        /// EcuOrderCriteria crosses as its underlying integer.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_CreateDefaultECUOrder(System.IntPtr Handle, EcuOrderCriteria criteria, out EcuOrder_Struct returnValue);

        /// <summary>
        /// CodingFileContent and CodingFile are both strings in adjacent positions, so swapping
        /// them compiles without error; forceFlag is a four-byte BOOL.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_WriteCodingFile(System.IntPtr Handle, string CodingFileContent, string CodingFile, string target, bool forceFlag, out StructArray_Struct returnValue);

        /// <summary>
        /// Same inputs as the synchronous form, with a call handle and callback.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_WriteCodingFile_Async(System.IntPtr Handle, string CodingFileContent, string CodingFile, string target, bool forceFlag, out UInt64 callHandle, System.IntPtr callback);

        /// <summary>
        /// Takes the order before the path, the reverse of SmartApi_ReadEcuOrder, which takes the
        /// path first.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_WriteEcuOrder(System.IntPtr Handle, ref EcuOrder_Struct ecuOrder, string path);

        /// <summary>
        /// isFlashCoding crosses as a four-byte BOOL.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetEcuOrderFilePath(System.IntPtr Handle, string project, string vit, bool isFlashCoding, out String_Struct returnValue);

        /// <summary>
        /// vehicleUpdateConfig goes by ref and results come back in a StructArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_PerformVehicleUpdate(System.IntPtr Handle, ref VehicleUpdateConfig_Struct vehicleUpdateConfig, out StructArray_Struct returnValue);

        /// <summary>
        /// Same inputs as the synchronous form, with a call handle and callback.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_PerformVehicleUpdate_Async(System.IntPtr Handle, ref VehicleUpdateConfig_Struct vehicleUpdateConfig, out UInt64 callHandle, System.IntPtr callback);

        /// <summary>
        /// Same shape as SmartApi_CancelAsyncCalls: a lone pointer with no length.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_TriggerAsyncCancels(System.IntPtr Handle, System.IntPtr callHandles);

        /// <summary>
        /// config goes by ref and results come back in a StructArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ExecuteSequence(System.IntPtr Handle, ref ExecuteSequenceConfig_Struct config, out StructArray_Struct returnValue);

        /// <summary>
        /// Same inputs as the synchronous form, with a call handle and callback.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ExecuteSequence_Async(System.IntPtr Handle, ref ExecuteSequenceConfig_Struct config, out UInt64 callHandle, System.IntPtr callback);

        /// <summary>
        /// name and path are both strings, so swapping them compiles without error.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_AddPublicDirectory(System.IntPtr Handle, string name, string path);

        /// <summary>
        /// results and reportConfig go by ref; the String_Struct returns through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_CreateVehicleUpdateReport(System.IntPtr Handle, ref StructArray_Struct results, ref VehicleReportConfig_Struct reportConfig, out String_Struct returnValue);

        /// <summary>
        /// config goes by ref and a ParameterInfo_Struct returns through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetParameterInfo(System.IntPtr Handle, ref ParameterInfoConfig_Struct config, out ParameterInfo_Struct returnValue);

        /// <summary>
        /// config goes by ref and results come back in a StructArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_PerformEcuConfiguration(System.IntPtr Handle, ref EcuConfigurationConfig_Struct config, out StructArray_Struct returnValue);

        /// <summary>
        /// Same inputs as the synchronous form, with a call handle and callback.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_PerformEcuConfiguration_Async(System.IntPtr Handle, ref EcuConfigurationConfig_Struct config, out UInt64 callHandle, System.IntPtr callback);

        /// <summary>
        /// dtcs is the count-prefixed block from CopyArray(uint[]), so the count travels with the
        /// numbers. A null or empty array arrives as a null pointer.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ClearSpecificDtcs(System.IntPtr Handle, string target, UIntPtr dtcs, out StructArray_Struct returnValue);

        /// <summary>
        /// The same count-prefixed block as SmartApi_ClearSpecificDtcs. The call returns with a
        /// callHandle while the work goes on, so the native side reads dtcs before it returns.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_ClearSpecificDtcs_Async(System.IntPtr Handle, string target, UIntPtr dtcs, out UInt64 callHandle, System.IntPtr callback);

        /// <summary>
        /// Takes only the handle.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_StartSOVDServer(System.IntPtr Handle);

        /// <summary>
        /// Takes only the handle.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_StopSOVDServer(System.IntPtr Handle);

        /// <summary>
        /// config goes by ref, the same struct type SmartApi_LogOut takes.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_LogIn(System.IntPtr Handle, ref LogInOutConfig_Struct config);

        /// <summary>
        /// config goes by ref and a VehicleUpdateConfig_Struct returns through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_CreateVehicleUpdateConfig(System.IntPtr Handle, ref CreateVehicleUpdateConfigConfig_Struct config, out VehicleUpdateConfig_Struct returnValue);

        /// <summary>
        /// enable crosses as a four-byte BOOL.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_EnablePrivateMode(System.IntPtr Handle, bool enable);

        /// <summary>
        /// config goes by ref and a Target_Struct returns through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_AddTarget(System.IntPtr Handle, ref LinkConfig_Struct config, out Target_Struct returnValue);

        /// <summary>
        /// targets is a pointer with a UInt32 length.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_RemoveTargets(System.IntPtr Handle, System.IntPtr targets, UInt32 targets_length);

        /// <summary>
        /// Takes only the handle and returns a StructArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetProjectConfigurations(System.IntPtr Handle, out StructArray_Struct returnValue);

        /// <summary>
        /// ApiState crosses as its underlying integer through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetState(System.IntPtr Handle, out ApiState returnValue);

        /// <summary>
        /// Returns a String_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetVersion(System.IntPtr Handle, out String_Struct returnValue);

        /// <summary>
        /// Returns a String_Struct; SmartApi_SetSelectedProject takes a plain string.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetSelectedProject(System.IntPtr Handle, out String_Struct returnValue);

        /// <summary>
        /// A null value crosses as a null pointer.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_SetSelectedProject(System.IntPtr Handle, string value);

        /// <summary>
        /// Fills a SmartApiConfig_Struct through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetConfiguration(System.IntPtr Handle, out SmartApiConfig_Struct returnValue);

        /// <summary>
        /// configuration goes by ref.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_SetConfiguration(System.IntPtr Handle, ref SmartApiConfig_Struct configuration);

        /// <summary>
        /// Fills a ServerSettings_Struct through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetServerSettings(System.IntPtr Handle, out ServerSettings_Struct returnValue);

        /// <summary>
        /// Returns a String_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetSelectedVehicleInformation(System.IntPtr Handle, out String_Struct returnValue);

        /// <summary>
        /// A null value crosses as a null pointer.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_SetSelectedVehicleInformation(System.IntPtr Handle, string value);

        /// <summary>
        /// Takes only the handle and returns a StructArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetTargets(System.IntPtr Handle, out StructArray_Struct returnValue);

        /// <summary>
        /// Fills an SdaStatus_Struct through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetProcessInfo(System.IntPtr Handle, out SdaStatus_Struct returnValue);

        /// <summary>
        /// Fills a TransmissionValues_Struct through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetTransmissionInfo(System.IntPtr Handle, out TransmissionValues_Struct returnValue);

        /// <summary>
        /// The UInt64 out has the width of the ulong that getRemoteConnectionByHandle takes.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetHandle(System.IntPtr Handle, out UInt64 returnValue);

        /// <summary>
        /// Fills a DtsConfig_Struct through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetDtsConfiguration(System.IntPtr Handle, out DtsConfig_Struct returnValue);

        /// <summary>
        /// dtsConfiguration goes by ref.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_SetDtsConfiguration(System.IntPtr Handle, ref DtsConfig_Struct dtsConfiguration);

        /// <summary>
        /// Fills an InterfaceConfiguration_Struct through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetInterfaceConfiguration(System.IntPtr Handle, out InterfaceConfiguration_Struct returnValue);

        /// <summary>
        /// interfaceConfiguration goes by ref.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_SetInterfaceConfiguration(System.IntPtr Handle, ref InterfaceConfiguration_Struct interfaceConfiguration);

        /// <summary>
        /// Fills a StringArray_Struct, the type releaseStringArray takes by ref.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetMonitoringLinks(System.IntPtr Handle, out StringArray_Struct returnValue);

        /// <summary>
        /// Returns a StructArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetGlobalProtocolParameterSets(System.IntPtr Handle, out StructArray_Struct returnValue);

        /// <summary>
        /// globalProtocolParameterSets goes by ref.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_SetGlobalProtocolParameterSets(System.IntPtr Handle, ref StructArray_Struct globalProtocolParameterSets);

        /// <summary>
        /// Fills a SystemStatus_Struct through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetStatusInfo(System.IntPtr Handle, out SystemStatus_Struct returnValue);

        /// <summary>
        /// Returns a StructArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetSessionTargetFilters(System.IntPtr Handle, out StructArray_Struct returnValue);

        /// <summary>
        /// sessionTargetFilters goes by ref.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_SetSessionTargetFilters(System.IntPtr Handle, ref StructArray_Struct sessionTargetFilters);

        /// <summary>
        /// Returns a StructArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetSupportedInterfaces(System.IntPtr Handle, out StructArray_Struct returnValue);

        /// <summary>
        /// Returns a StructArray_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetInterfaceProviders(System.IntPtr Handle, out StructArray_Struct returnValue);

        /// <summary>
        /// interfaceProviders goes by ref.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_SetInterfaceProviders(System.IntPtr Handle, ref StructArray_Struct interfaceProviders);

        /// <summary>
        /// Returns a String_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetCurrentDebugTraceDirectory(System.IntPtr Handle, out String_Struct returnValue);

        /// <summary>
        /// Fills a SmartApiServerConfig_Struct through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetServerConfiguration(System.IntPtr Handle, out SmartApiServerConfig_Struct returnValue);

        /// <summary>
        /// The UInt64 out fixes no unit.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetCallDuration(System.IntPtr Handle, out UInt64 returnValue);

        /// <summary>
        /// A null value crosses as a null pointer.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_SetStatusText(System.IntPtr Handle, string value);

        /// <summary>
        /// Fills a DoIPParameter_Struct through out, the type SmartApi_DetectDynInterfaces and
        /// SmartApi_ConnectDynInterface take by ref.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SmartApi_GetDefaultDoIPParameter(System.IntPtr Handle, out DoIPParameter_Struct returnValue);
    }
}

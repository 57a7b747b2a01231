/*
 * Declares static P/Invoke entry points into the native sda_cswrap.dll, four for each struct type:
 * a single call that sends one struct by ref and receives one through out, an array call that does
 * the same with the shared StructArray_Struct, and two calls that pass a struct or an array
 * together with a raw function pointer. The members hold no state and have no managed bodies, so
 * all data moves through the runtime marshaler at each call. Binding is lazy: the library and each
 * export are looked up by method name on the first call, so a missing library or symbol shows up
 * then as an exception. Every import uses CharSet.Unicode and the default calling convention, and
 * none returns a value, so results come back only through out parameters, ref inputs or callbacks.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    partial class MarshalTest
    {
        /// <summary>
        /// Passes one SdaError_Struct by reference and receives one through out; ref marshals in
        /// both directions, so native writes to inputValue also reach the caller's variable, next
        /// to the separate outputValue.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleSdaErrorInput(
            ref SdaError_Struct inputValue,
            out SdaError_Struct outputValue);

        /// <summary>
        /// Every array entry point takes the same StructArray_Struct, so the compiler cannot tell
        /// whether it holds SdaError_Struct elements; the caller must fill it with that type before
        /// calling.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arraySdaErrorInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// callback is a bare function pointer; if it comes from
        /// Marshal.GetFunctionPointerForDelegate, the delegate must stay referenced while native
        /// code may call it, or the collector can reclaim it.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackSdaError(
            ref SdaError_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Combines the untyped array with the untyped callback, so both the element type and the
        /// delegate signature are matched to SdaError_Struct only by the caller, never by the
        /// compiler.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArraySdaError(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleVariantIdentResultInput(
            ref VariantIdentResult_Struct inputValue,
            out VariantIdentResult_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayVariantIdentResultInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// There is no out parameter here; anything native code reports comes back only through the
        /// function pointer or through writes to the ref VariantIdentResult_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackVariantIdentResult(
            ref VariantIdentResult_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// As an IntPtr, the callback carries no signature, so a delegate whose parameters do not
        /// match what native code passes still compiles; the array's element type is equally
        /// unchecked.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayVariantIdentResult(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// outputValue is out, so whatever the caller's variable held is not sent; only the
        /// ReadDtcResult_Struct written natively is copied back after the call returns.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleReadDtcResultInput(
            ref ReadDtcResult_Struct inputValue,
            out ReadDtcResult_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayReadDtcResultInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackReadDtcResult(
            ref ReadDtcResult_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// The StructArray_Struct goes by ref alongside the callback; a caller that creates the
        /// delegate only for this call must keep it referenced at least until the call returns.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayReadDtcResult(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleNamedItemInput(
            ref NamedItem_Struct inputValue,
            out NamedItem_Struct outputValue);

        /// <summary>
        /// Input array by ref, result array through out; the caller need not initialize
        /// outputValue, and it is assigned from the native result once the call returns normally.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayNamedItemInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// No CallingConvention is named, so the default Winapi convention applies to this export,
        /// and a pointer made from a delegate uses the same default unless attributed otherwise.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackNamedItem(
            ref NamedItem_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayNamedItem(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// No EntryPoint is given, so the method name is the native export looked up; renaming this
        /// declaration changes which symbol in sda_cswrap.dll it binds to.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleTargetInput(
            ref Target_Struct inputValue,
            out Target_Struct outputValue);

        /// <summary>
        /// Nothing in the signature ties this StructArray_Struct to Target_Struct, so passing an
        /// array built for another entry point is not caught at compile time.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayTargetInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackTarget(
            ref Target_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayTarget(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleDtcResultInput(
            ref DtcResult_Struct inputValue,
            out DtcResult_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayDtcResultInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// Binding is lazy: sda_cswrap.dll and this export are resolved on the first call, so a
        /// missing one throws DllNotFoundException or EntryPointNotFoundException at that point.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackDtcResult(
            ref DtcResult_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// The element type of the array and the shape of the callback are both matched to
        /// DtcResult_Struct by convention alone, not by any type in this signature.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayDtcResult(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// To compare a round trip, copy the ProjectConfig_Struct before calling, since the ref
        /// input may be rewritten by native code and then no longer shows what was sent.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleProjectConfigInput(
            ref ProjectConfig_Struct inputValue,
            out ProjectConfig_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayProjectConfigInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackProjectConfig(
            ref ProjectConfig_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// A function pointer from a delegate stays valid only while that delegate is reachable;
        /// calling GC.KeepAlive on it after this returns stops the collector freeing it mid-call.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayProjectConfig(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleTargetFilterInput(
            ref TargetFilter_Struct inputValue,
            out TargetFilter_Struct outputValue);

        /// <summary>
        /// Returns void, so there is no status to check; a caller learns the outcome only from the
        /// StructArray_Struct written to outputValue and any changes to inputValue.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayTargetFilterInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// The TargetFilter_Struct is passed by ref with the callback, so native writes to it are
        /// visible to the caller once the call returns.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackTargetFilter(
            ref TargetFilter_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayTargetFilter(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// No parameter is a string, so CharSet.Unicode on this import does not decide how
        /// TargetConfig_Struct text fields marshal; the struct's own layout attribute does that.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleTargetConfigInput(
            ref TargetConfig_Struct inputValue,
            out TargetConfig_Struct outputValue);

        /// <summary>
        /// Shares StructArray_Struct with every other array entry, so only the method chosen
        /// signals that the elements are meant to be TargetConfig_Struct values.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayTargetConfigInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackTargetConfig(
            ref TargetConfig_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayTargetConfig(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleMvciServerErrorInput(
            ref MvciServerError_Struct inputValue,
            out MvciServerError_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayMvciServerErrorInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// SetLastError is left at its default of false, so Marshal.GetLastWin32Error after this
        /// call says nothing about what the native side did.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackMvciServerError(
            ref MvciServerError_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Passes the array by ref plus a raw function pointer; the delegate's lifetime and its
        /// parameter shape are both the caller's responsibility, as neither is checked here.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayMvciServerError(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Single-value form: one ServiceInfo_Struct goes in by ref and one comes back through out,
        /// so a caller can compare the two after the call, given a saved copy of the input.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleServiceInfoInput(
            ref ServiceInfo_Struct inputValue,
            out ServiceInfo_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayServiceInfoInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackServiceInfo(
            ref ServiceInfo_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array counterpart of callbackServiceInfo; the StructArray_Struct must hold
        /// ServiceInfo_Struct elements, which the shared type cannot enforce, and the delegate must
        /// stay alive throughout.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayServiceInfo(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleParameterInfoInput(
            ref ParameterInfo_Struct inputValue,
            out ParameterInfo_Struct outputValue);

        /// <summary>
        /// The out array is written natively and marshaled back after return; whatever outputValue
        /// held before is not passed in, so it needs no initial value.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayParameterInfoInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// The caller must supply a live function pointer; the IntPtr type lets any value through,
        /// so validity depends only on how the pointer is created and held.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackParameterInfo(
            ref ParameterInfo_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayParameterInfo(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// The export is found by this exact method name, singleQuickTestResultInput;
        /// sda_cswrap.dll must export a symbol with that spelling or the first call throws.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleQuickTestResultInput(
            ref QuickTestResult_Struct inputValue,
            out QuickTestResult_Struct outputValue);

        /// <summary>
        /// Pairs with singleQuickTestResultInput: the same round trip, but over a
        /// StructArray_Struct whose elements the caller must make QuickTestResult_Struct values.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayQuickTestResultInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackQuickTestResult(
            ref QuickTestResult_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayQuickTestResult(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleParameterResultInput(
            ref ParameterResult_Struct inputValue,
            out ParameterResult_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayParameterResultInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// Any result comes back via the function pointer, not a return value; the delegate must
        /// match the signature native code calls it with, which this IntPtr does not describe.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackParameterResult(
            ref ParameterResult_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Nothing links this StructArray_Struct to ParameterResult_Struct except the method name,
        /// so an array prepared for another type compiles here unchanged.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayParameterResult(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// ref marshals CodingResult_Struct in both directions and out only back, so the input may
        /// be changed by native code while outputValue holds the separate result.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleCodingResultInput(
            ref CodingResult_Struct inputValue,
            out CodingResult_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayCodingResultInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackCodingResult(
            ref CodingResult_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// The delegate behind callback must outlive every native call to it; if it is collected
        /// early, native code is left holding a pointer that is no longer valid.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayCodingResult(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleQuicktestConfigInput(
            ref QuicktestConfig_Struct inputValue,
            out QuicktestConfig_Struct outputValue);

        /// <summary>
        /// No status is returned; a failure to load sda_cswrap.dll or find
        /// arrayQuicktestConfigInput throws on the first call rather than producing a result.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayQuicktestConfigInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// The QuicktestConfig_Struct goes by ref, so the function pointer is the only added
        /// channel; the import itself returns nothing and has no out parameter.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackQuicktestConfig(
            ref QuicktestConfig_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayQuicktestConfig(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Since outputValue is out, C# requires no prior assignment; the marshaler fills it with
        /// the IdentValuesResult_Struct from native memory when the call returns.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleIdentValuesResultInput(
            ref IdentValuesResult_Struct inputValue,
            out IdentValuesResult_Struct outputValue);

        /// <summary>
        /// Array round trip for IdentValuesResult_Struct; the shared StructArray_Struct gives no
        /// compile-time guard on the element type, so the caller must keep it consistent.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayIdentValuesResultInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackIdentValuesResult(
            ref IdentValuesResult_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayIdentValuesResult(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleSupportedDtcResultInput(
            ref SupportedDtcResult_Struct inputValue,
            out SupportedDtcResult_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arraySupportedDtcResultInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// No CallingConvention is stated, so both this export and the function pointer it receives
        /// must use the platform default, Winapi, to be called correctly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackSupportedDtcResult(
            ref SupportedDtcResult_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// The array input and the callback are both untyped at this boundary; matching them to
        /// SupportedDtcResult_Struct and keeping the delegate reachable falls to the caller.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArraySupportedDtcResult(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// inputValue is ref, so the runtime passes a pointer to the PduMonitoringItem_Struct; any
        /// fields the native code changes come back into the caller's variable.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singlePduMonitoringItemInput(
            ref PduMonitoringItem_Struct inputValue,
            out PduMonitoringItem_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayPduMonitoringItemInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackPduMonitoringItem(
            ref PduMonitoringItem_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Keep the delegate referenced, for example with GC.KeepAlive after the call, so the
        /// collector cannot free it while native code may still invoke the pointer.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayPduMonitoringItem(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleResponseInfoInput(
            ref ResponseInfo_Struct inputValue,
            out ResponseInfo_Struct outputValue);

        /// <summary>
        /// StructArray_Struct goes in by ref and comes out by out; the method name is the only
        /// marker that the elements are ResponseInfo_Struct values.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayResponseInfoInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// Returns nothing; data flows back only through calls to the function pointer or through
        /// native writes to the ref ResponseInfo_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackResponseInfo(
            ref ResponseInfo_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayResponseInfo(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Declared static extern, so calls go straight to the native export with no managed body,
        /// and no instance of MarshalTest is needed to make them.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleDtcReadConfigInput(
            ref DtcReadConfig_Struct inputValue,
            out DtcReadConfig_Struct outputValue);

        /// <summary>
        /// A StructArray_Struct built for another entry point compiles here too; only the caller
        /// ensures it holds DtcReadConfig_Struct elements before the call.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayDtcReadConfigInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackDtcReadConfig(
            ref DtcReadConfig_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayDtcReadConfig(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleCodingStringInput(
            ref CodingString_Struct inputValue,
            out CodingString_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayCodingStringInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// The function pointer is opaque to the marshaler, so no check ties the delegate's
        /// parameters to CodingString_Struct; a wrong delegate shape still compiles.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackCodingString(
            ref CodingString_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Both the array and the callback must be prepared for CodingString_Struct by the caller,
        /// and the delegate must stay reachable for as long as native code may use it.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayCodingString(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// If sda_cswrap.dll cannot be found at the first call, DllNotFoundException is thrown
        /// here; if it loads but lacks this export, EntryPointNotFoundException is thrown instead.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleClearDtcResultInput(
            ref ClearDtcResult_Struct inputValue,
            out ClearDtcResult_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayClearDtcResultInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackClearDtcResult(
            ref ClearDtcResult_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array-with-callback form for ClearDtcResult_Struct; the shared array type and the IntPtr
        /// callback give no compile-time type checks on either argument.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayClearDtcResult(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleServiceInputInput(
            ref ServiceInput_Struct inputValue,
            out ServiceInput_Struct outputValue);

        /// <summary>
        /// The export name follows the method name exactly, including the repeated Input in
        /// arrayServiceInputInput, since no EntryPoint overrides it.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayServiceInputInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// ServiceInput_Struct goes by ref and the callback pointer is the only other argument, so
        /// any result comes back through one of those two.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackServiceInput(
            ref ServiceInput_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayServiceInput(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// As with the ServiceInput entries, singleParameterInputInput is bound by this exact name;
        /// changing the name would change the export looked up in sda_cswrap.dll.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleParameterInputInput(
            ref ParameterInput_Struct inputValue,
            out ParameterInput_Struct outputValue);

        /// <summary>
        /// outputValue receives a StructArray_Struct written natively; its elements are meant to be
        /// ParameterInput_Struct values, which the shared type does not enforce.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayParameterInputInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackParameterInput(
            ref ParameterInput_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayParameterInput(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleServiceResultInput(
            ref ServiceResult_Struct inputValue,
            out ServiceResult_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayServiceResultInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// The callback is called with the default Winapi convention, since none is named here; a
        /// delegate attributed with another convention would not match it.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackServiceResult(
            ref ServiceResult_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// The StructArray_Struct is passed by ref, so native writes to it come back; the callback
        /// delegate must be kept alive until native code is done with it.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayServiceResult(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Both parameters have the same struct type, so after the call the caller can compare a
        /// saved copy of inputValue with outputValue field by field.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleResponseResultInput(
            ref ResponseResult_Struct inputValue,
            out ResponseResult_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayResponseResultInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackResponseResult(
            ref ResponseResult_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array and callback together: the caller fixes the element type to ResponseResult_Struct
        /// and holds the delegate for the duration of any native calls.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayResponseResult(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleServiceFilterInput(
            ref ServiceFilter_Struct inputValue,
            out ServiceFilter_Struct outputValue);

        /// <summary>
        /// Gives no status back; whatever the native side produces arrives only in the
        /// StructArray_Struct assigned to outputValue or in the ref input.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayServiceFilterInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// A delegate converted to this IntPtr is not kept alive by the pointer itself; the caller
        /// must hold a reference to it while native code may call it.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackServiceFilter(
            ref ServiceFilter_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayServiceFilter(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// The ref input goes across as a pointer; where the marshaler must convert the struct, the
        /// changes native code makes are copied back when the call returns.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleMonitoringItemInput(
            ref MonitoringItem_Struct inputValue,
            out MonitoringItem_Struct outputValue);

        /// <summary>
        /// Same StructArray_Struct type as every array entry, so an array of MonitoringItem_Struct
        /// is distinguished only by calling this particular method.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayMonitoringItemInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackMonitoringItem(
            ref MonitoringItem_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayMonitoringItem(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleServerSettingsInput(
            ref ServerSettings_Struct inputValue,
            out ServerSettings_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayServerSettingsInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// There is no out here; ServerSettings_Struct data leaves native code only through the
        /// callback or through changes to the ref input.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackServerSettings(
            ref ServerSettings_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// An IntPtr callback and an untyped array: the caller matches both to
        /// ServerSettings_Struct and keeps the delegate reachable throughout.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayServerSettings(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Bound lazily at first call by the method name in sda_cswrap.dll; an exception at that
        /// point means the library or this symbol was not found.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleReadDataResultInput(
            ref ReadDataResult_Struct inputValue,
            out ReadDataResult_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayReadDataResultInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackReadDataResult(
            ref ReadDataResult_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Holding the delegate in a field, or calling GC.KeepAlive on it after this call, stops
        /// the collector reclaiming it while native code might call back.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayReadDataResult(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleRegistrationResultInput(
            ref RegistrationResult_Struct inputValue,
            out RegistrationResult_Struct outputValue);

        /// <summary>
        /// The incoming array goes by ref and may be rewritten natively; keep a copy of it to
        /// compare against the StructArray_Struct returned in outputValue.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayRegistrationResultInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// No CallingConvention is named, so the default applies; a delegate passed as this pointer
        /// must use that same convention to be called correctly.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackRegistrationResult(
            ref RegistrationResult_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayRegistrationResult(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// outputValue need not be initialized; the out parameter is filled from the native
        /// RegistrationConfig_Struct once the call returns.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleRegistrationConfigInput(
            ref RegistrationConfig_Struct inputValue,
            out RegistrationConfig_Struct outputValue);

        /// <summary>
        /// Shared array type again: only the caller ensures the elements are
        /// RegistrationConfig_Struct values, since the compiler cannot see the element type.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayRegistrationConfigInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackRegistrationConfig(
            ref RegistrationConfig_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayRegistrationConfig(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleMeasurementResultInput(
            ref MeasurementResult_Struct inputValue,
            out MeasurementResult_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayMeasurementResultInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// Because the callback is a plain IntPtr, its parameter list is not checked against
        /// MeasurementResult_Struct; a mismatched delegate compiles without complaint.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackMeasurementResult(
            ref MeasurementResult_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// The array and the function pointer both cross untyped; the delegate must stay referenced
        /// until native code stops calling it.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayMeasurementResult(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// SetLastError stays false, so a native error code is not captured for
        /// Marshal.GetLastWin32Error; the two struct values are the only result of this call.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleMeasurementValueResultInput(
            ref MeasurementValueResult_Struct inputValue,
            out MeasurementValueResult_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayMeasurementValueResultInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackMeasurementValueResult(
            ref MeasurementValueResult_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array-with-callback form for MeasurementValueResult_Struct; element type and delegate
        /// shape are matched only by convention, and the delegate must outlive its use.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayMeasurementValueResult(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleServerInfoInput(
            ref ServerInfo_Struct inputValue,
            out ServerInfo_Struct outputValue);

        /// <summary>
        /// Input and output arrays share StructArray_Struct; outputValue needs no initial value and
        /// is assigned from native memory on return.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayServerInfoInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// The ServerInfo_Struct goes by ref and the callback as a raw pointer; the import returns
        /// nothing of its own, so results come back through those two.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackServerInfo(
            ref ServerInfo_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayServerInfo(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// The method name is the export name; if sda_cswrap.dll lacks singleClientConnectionInput,
        /// EntryPointNotFoundException is thrown at the first call.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleClientConnectionInput(
            ref ClientConnection_Struct inputValue,
            out ClientConnection_Struct outputValue);

        /// <summary>
        /// The StructArray_Struct passed here should contain ClientConnection_Struct elements; the
        /// shared type leaves that unchecked at compile time.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayClientConnectionInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackClientConnection(
            ref ClientConnection_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayClientConnection(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleSdaStatusInput(
            ref SdaStatus_Struct inputValue,
            out SdaStatus_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arraySdaStatusInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// Results arrive through the function pointer or the ref SdaStatus_Struct; keep the
        /// delegate alive for every call native code may make to it.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackSdaStatus(
            ref SdaStatus_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Both the array's element type and the callback's signature must be matched to
        /// SdaStatus_Struct by the caller, as neither type says so.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArraySdaStatus(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// ref passes TransmissionValues_Struct in and back, out only back; save the input first if
        /// it must be compared with the result afterwards.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleTransmissionValuesInput(
            ref TransmissionValues_Struct inputValue,
            out TransmissionValues_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayTransmissionValuesInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackTransmissionValues(
            ref TransmissionValues_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// The delegate behind callback is not rooted by the pointer; a field or a GC.KeepAlive
        /// after the call keeps the pointer valid.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayTransmissionValues(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleEventReportInput(
            ref EventReport_Struct inputValue,
            out EventReport_Struct outputValue);

        /// <summary>
        /// Returns void, so outcomes arrive only in outputValue; a missing export raises
        /// EntryPointNotFoundException on first use rather than returning a code.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayEventReportInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// No calling convention is named, so the function pointer must follow the platform default
        /// that this export is called with.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackEventReport(
            ref EventReport_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayEventReport(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Static extern with no body; each call marshals the SdaEvent_Struct into native memory
        /// and the native result back into outputValue.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleSdaEventInput(
            ref SdaEvent_Struct inputValue,
            out SdaEvent_Struct outputValue);

        /// <summary>
        /// Elements must be SdaEvent_Struct values, but StructArray_Struct cannot say so; the
        /// compiler accepts any array of the shared type here.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arraySdaEventInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackSdaEvent(
            ref SdaEvent_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArraySdaEvent(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleDtsConfigInput(
            ref DtsConfig_Struct inputValue,
            out DtsConfig_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayDtsConfigInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// The IntPtr callback carries no type, so nothing ensures its delegate takes
        /// DtsConfig_Struct in the shape native code passes.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackDtsConfig(
            ref DtsConfig_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array by ref plus function pointer; the caller chooses the element type and keeps the
        /// delegate referenced across the whole call.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayDtsConfig(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// InterfaceConfiguration_Struct goes in by ref, so native edits return to the caller;
        /// outputValue receives a separate native-written value.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleInterfaceConfigurationInput(
            ref InterfaceConfiguration_Struct inputValue,
            out InterfaceConfiguration_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayInterfaceConfigurationInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackInterfaceConfiguration(
            ref InterfaceConfiguration_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Both arguments are untyped at this boundary; the array must hold
        /// InterfaceConfiguration_Struct values and the delegate must stay alive.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayInterfaceConfiguration(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleInterfaceProviderInput(
            ref InterfaceProvider_Struct inputValue,
            out InterfaceProvider_Struct outputValue);

        /// <summary>
        /// No EntryPoint, so arrayInterfaceProviderInput itself is the symbol looked up in
        /// sda_cswrap.dll on the first call.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayInterfaceProviderInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// Nothing comes back through a return value or out parameter; the function pointer and the
        /// ref InterfaceProvider_Struct are the only channels.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackInterfaceProvider(
            ref InterfaceProvider_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayInterfaceProvider(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// The caller need not initialize outputValue; the Module_Struct written by native code is
        /// marshaled into it after the call.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleModuleInput(
            ref Module_Struct inputValue,
            out Module_Struct outputValue);

        /// <summary>
        /// A StructArray_Struct meant for Module_Struct elements; the shared type would just as
        /// readily accept an array prepared for any other entry.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayModuleInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackModule(
            ref Module_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayModule(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleResourceAssignmentInput(
            ref ResourceAssignment_Struct inputValue,
            out ResourceAssignment_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayResourceAssignmentInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// A delegate used for callback needs the default Winapi convention, since none is named
        /// here for either the export or the pointer.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackResourceAssignment(
            ref ResourceAssignment_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// The caller matches both the array's element type and the callback's shape to
        /// ResourceAssignment_Struct and holds the delegate until native code is done.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayResourceAssignment(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// With no status returned, success is judged only from outputValue; binding failures throw
        /// at the first call instead of being reported.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleInterfaceResourceInput(
            ref InterfaceResource_Struct inputValue,
            out InterfaceResource_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayInterfaceResourceInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackInterfaceResource(
            ref InterfaceResource_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array-with-callback form for InterfaceResource_Struct; the delegate must not be
        /// collected while native code still holds its pointer.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayInterfaceResource(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleScanInterfaceResultInput(
            ref ScanInterfaceResult_Struct inputValue,
            out ScanInterfaceResult_Struct outputValue);

        /// <summary>
        /// The ref array may be rewritten natively; keep a copy if it must be compared with the
        /// StructArray_Struct returned through outputValue.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayScanInterfaceResultInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// ScanInterfaceResult_Struct goes by ref with a raw callback pointer; the delegate's
        /// parameters are not checked against the struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackScanInterfaceResult(
            ref ScanInterfaceResult_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayScanInterfaceResult(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// SetLastError is false, so Marshal.GetLastWin32Error is not meaningful after this call;
        /// only the struct values carry anything back.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleReadMeasurementResultInput(
            ref ReadMeasurementResult_Struct inputValue,
            out ReadMeasurementResult_Struct outputValue);

        /// <summary>
        /// ReadMeasurementResult_Struct elements are expected here but not enforced by the shared
        /// StructArray_Struct type.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayReadMeasurementResultInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackReadMeasurementResult(
            ref ReadMeasurementResult_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayReadMeasurementResult(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleGlobalProtocolParameterSetInput(
            ref GlobalProtocolParameterSet_Struct inputValue,
            out GlobalProtocolParameterSet_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayGlobalProtocolParameterSetInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// The callback pointer is untyped, so a delegate whose signature does not fit
        /// GlobalProtocolParameterSet_Struct still compiles.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackGlobalProtocolParameterSet(
            ref GlobalProtocolParameterSet_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Both array and callback must be prepared for GlobalProtocolParameterSet_Struct by the
        /// caller; the delegate must stay reachable throughout.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayGlobalProtocolParameterSet(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Single round trip for GlobalProtocolParameter_Struct: ref marshals in both directions
        /// and out only back, so the input may change as well.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleGlobalProtocolParameterInput(
            ref GlobalProtocolParameter_Struct inputValue,
            out GlobalProtocolParameter_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayGlobalProtocolParameterInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackGlobalProtocolParameter(
            ref GlobalProtocolParameter_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// An array of GlobalProtocolParameter_Struct in the shared container, plus a callback
        /// whose delegate the caller must keep alive for the call.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayGlobalProtocolParameter(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleSystemStatusInput(
            ref SystemStatus_Struct inputValue,
            out SystemStatus_Struct outputValue);

        /// <summary>
        /// Bound by its exact name in sda_cswrap.dll on the first call; outputValue is assigned
        /// from the native StructArray_Struct on return.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arraySystemStatusInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// Nothing is returned; SystemStatus_Struct data comes back only through the callback or
        /// through native writes to the ref input.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackSystemStatus(
            ref SystemStatus_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArraySystemStatus(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Both parameters are RequestResult_Struct, so the caller can compare what was sent with
        /// what came back, given a copy taken beforehand.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleRequestResultInput(
            ref RequestResult_Struct inputValue,
            out RequestResult_Struct outputValue);

        /// <summary>
        /// The shared StructArray_Struct does not state its element type; using it here assumes
        /// RequestResult_Struct elements filled in by the caller.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayRequestResultInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackRequestResult(
            ref RequestResult_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayRequestResult(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleNegativeResponseInput(
            ref NegativeResponse_Struct inputValue,
            out NegativeResponse_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayNegativeResponseInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// The default calling convention applies to both the export and the pointer; a delegate
        /// must be declared to match it.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackNegativeResponse(
            ref NegativeResponse_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// The array's element type and the callback's signature are tied to
        /// NegativeResponse_Struct only by the caller, not by the signature.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayNegativeResponse(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// No EntryPoint, so singleCyclicStartConfigInput must be exported under exactly this name;
        /// a mismatch surfaces as EntryPointNotFoundException.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleCyclicStartConfigInput(
            ref CyclicStartConfig_Struct inputValue,
            out CyclicStartConfig_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayCyclicStartConfigInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackCyclicStartConfig(
            ref CyclicStartConfig_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Keep the callback's delegate referenced until native code is finished with it, or the
        /// pointer may no longer be valid when called.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayCyclicStartConfig(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleCyclicStartResultInput(
            ref CyclicStartResult_Struct inputValue,
            out CyclicStartResult_Struct outputValue);

        /// <summary>
        /// Nothing but the method name marks this StructArray_Struct as holding
        /// CyclicStartResult_Struct elements; the caller must keep them consistent.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayCyclicStartResultInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// The ref struct and the function pointer are the only arguments; there is no out value
        /// and no return value to read.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackCyclicStartResult(
            ref CyclicStartResult_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayCyclicStartResult(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// outputValue is out, so its starting contents are ignored; it ends up holding the
        /// CyclicServiceResult_Struct written natively.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleCyclicServiceResultInput(
            ref CyclicServiceResult_Struct inputValue,
            out CyclicServiceResult_Struct outputValue);

        /// <summary>
        /// Array round trip; the shared type accepts any StructArray_Struct, so keeping the
        /// elements CyclicServiceResult_Struct is the caller's responsibility.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayCyclicServiceResultInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackCyclicServiceResult(
            ref CyclicServiceResult_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayCyclicServiceResult(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleProjectDetailsInput(
            ref ProjectDetails_Struct inputValue,
            out ProjectDetails_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayProjectDetailsInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// The callback is a bare IntPtr; create it from a delegate matching what native code
        /// passes, and hold that delegate while it may be called.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackProjectDetails(
            ref ProjectDetails_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array input and callback both cross untyped; the caller ensures ProjectDetails_Struct
        /// elements and a delegate that stays alive.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayProjectDetails(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Returns void; a failure to bind to sda_cswrap.dll shows as an exception at the first
        /// call, not as a return code.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleDbFileInfoInput(
            ref DbFileInfo_Struct inputValue,
            out DbFileInfo_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayDbFileInfoInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackDbFileInfo(
            ref DbFileInfo_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array-with-callback form for DbFileInfo_Struct; GC.KeepAlive on the delegate after the
        /// call keeps its pointer valid throughout.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayDbFileInfo(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleInterfaceInformationInput(
            ref InterfaceInformation_Struct inputValue,
            out InterfaceInformation_Struct outputValue);

        /// <summary>
        /// Input array by ref and output array by out; outputValue needs no initialization and is
        /// filled from the native result on return.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayInterfaceInformationInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// The struct goes by ref, so native changes reach the caller; the callback delegate's
        /// signature is not checked against InterfaceInformation_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackInterfaceInformation(
            ref InterfaceInformation_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayInterfaceInformation(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// CharSet.Unicode affects no string parameter here, since there is none; string fields of
        /// ResourceInformation_Struct follow that struct's own layout attribute.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleResourceInformationInput(
            ref ResourceInformation_Struct inputValue,
            out ResourceInformation_Struct outputValue);

        /// <summary>
        /// The StructArray_Struct should hold ResourceInformation_Struct values; the compiler
        /// accepts any array of that shared type.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayResourceInformationInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackResourceInformation(
            ref ResourceInformation_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayResourceInformation(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleFlashSessionInfoInput(
            ref FlashSessionInfo_Struct inputValue,
            out FlashSessionInfo_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayFlashSessionInfoInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// No out parameter and no return value; FlashSessionInfo_Struct data can come back only
        /// via the callback or the ref input.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackFlashSessionInfo(
            ref FlashSessionInfo_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Both the array's elements and the callback's shape must suit FlashSessionInfo_Struct;
        /// nothing in this declaration checks either.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayFlashSessionInfo(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// ref marshals FlashSegmentInfo_Struct both ways and out marshals back only, so copy the
        /// input first to compare it with the result.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleFlashSegmentInfoInput(
            ref FlashSegmentInfo_Struct inputValue,
            out FlashSegmentInfo_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayFlashSegmentInfoInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackFlashSegmentInfo(
            ref FlashSegmentInfo_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// The delegate behind this pointer must remain reachable for as long as native code may
        /// call it with FlashSegmentInfo_Struct data.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayFlashSegmentInfo(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleFlashDataBlockInfoInput(
            ref FlashDataBlockInfo_Struct inputValue,
            out FlashDataBlockInfo_Struct outputValue);

        /// <summary>
        /// Shared StructArray_Struct, so an array of other elements compiles here; the caller keeps
        /// it to FlashDataBlockInfo_Struct values.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayFlashDataBlockInfoInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// The default convention applies to the callback as to the export, since neither names
        /// another; a delegate must be declared to match.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackFlashDataBlockInfo(
            ref FlashDataBlockInfo_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayFlashDataBlockInfo(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Bound by this exact name when first called; outputValue receives the native
        /// InterfaceProviderDyn_Struct after return.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleInterfaceProviderDynInput(
            ref InterfaceProviderDyn_Struct inputValue,
            out InterfaceProviderDyn_Struct outputValue);

        /// <summary>
        /// Array form of the same round trip, with the element type kept by the caller since
        /// StructArray_Struct is shared by every array entry.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayInterfaceProviderDynInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackInterfaceProviderDyn(
            ref InterfaceProviderDyn_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayInterfaceProviderDyn(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleVariantInfoInput(
            ref VariantInfo_Struct inputValue,
            out VariantInfo_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayVariantInfoInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// The IntPtr callback gives the marshaler no signature, so the delegate must be matched to
        /// VariantInfo_Struct by hand.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackVariantInfo(
            ref VariantInfo_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array by ref with a function pointer; the array's element type and the delegate's
        /// lifetime are both left to the caller.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayVariantInfo(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// SetLastError is not set, so no native error code is captured; the only results are the
        /// two FlashResult_Struct values.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleFlashResultInput(
            ref FlashResult_Struct inputValue,
            out FlashResult_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayFlashResultInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackFlashResult(
            ref FlashResult_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array-with-callback form for FlashResult_Struct; the delegate must outlive native use of
        /// its pointer, or later calls hit an invalid address.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayFlashResult(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleDoIPParameterInput(
            ref DoIPParameter_Struct inputValue,
            out DoIPParameter_Struct outputValue);

        /// <summary>
        /// Returns nothing; the outcome is the StructArray_Struct marshaled back into outputValue
        /// and any native changes to the ref input.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayDoIPParameterInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// DoIPParameter_Struct goes by ref with a raw callback; hold the delegate behind the
        /// callback until native code is done with it.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackDoIPParameter(
            ref DoIPParameter_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayDoIPParameter(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// The caller's FileSystemElement_Struct is passed by ref and may be changed; outputValue
        /// is a separate native-written result.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleFileSystemElementInput(
            ref FileSystemElement_Struct inputValue,
            out FileSystemElement_Struct outputValue);

        /// <summary>
        /// Shared array type, so only the caller ensures the elements are FileSystemElement_Struct
        /// values before the call.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayFileSystemElementInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackFileSystemElement(
            ref FileSystemElement_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayFileSystemElement(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleDirectoryInfoInput(
            ref DirectoryInfo_Struct inputValue,
            out DirectoryInfo_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayDirectoryInfoInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// No out value here; results come back through the callback or through native changes to
        /// the ref DirectoryInfo_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackDirectoryInfo(
            ref DirectoryInfo_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array and callback are both untyped at the boundary; the caller supplies
        /// DirectoryInfo_Struct elements and a matching, live delegate.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayDirectoryInfo(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// If the export is missing, EntryPointNotFoundException is thrown on first call; otherwise
        /// outputValue holds the native FileInfo_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleFileInfoInput(
            ref FileInfo_Struct inputValue,
            out FileInfo_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayFileInfoInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackFileInfo(
            ref FileInfo_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Keep the delegate referenced, for example with GC.KeepAlive after the call, so its
        /// pointer stays valid while native code uses it.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayFileInfo(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleEcuOrderInput(
            ref EcuOrder_Struct inputValue,
            out EcuOrder_Struct outputValue);

        /// <summary>
        /// The ref array may be changed natively; outputValue is assigned separately from the
        /// native StructArray_Struct result.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayEcuOrderInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// No calling convention is named, so the default applies to both the export and the
        /// callback pointer passed with EcuOrder_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackEcuOrder(
            ref EcuOrder_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayEcuOrder(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// outputValue need not be set first; the EcuLogicalLink_Struct written by native code is
        /// copied into it on return.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleEcuLogicalLinkInput(
            ref EcuLogicalLink_Struct inputValue,
            out EcuLogicalLink_Struct outputValue);

        /// <summary>
        /// Only the method chosen marks the elements as EcuLogicalLink_Struct; the shared array
        /// type carries no such information.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayEcuLogicalLinkInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackEcuLogicalLink(
            ref EcuLogicalLink_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayEcuLogicalLink(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleEcuOrderItemInput(
            ref EcuOrderItem_Struct inputValue,
            out EcuOrderItem_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayEcuOrderItemInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// The callback's signature is not checked against EcuOrderItem_Struct; a delegate of the
        /// wrong shape compiles and is passed as is.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackEcuOrderItem(
            ref EcuOrderItem_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array and function pointer: the element type and the delegate's lifetime are the
        /// caller's to keep, as neither is enforced here.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayEcuOrderItem(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Static extern bound lazily by name; ModuleDyn_Struct goes in by ref, so it may change,
        /// and the native result comes back through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleModuleDynInput(
            ref ModuleDyn_Struct inputValue,
            out ModuleDyn_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayModuleDynInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackModuleDyn(
            ref ModuleDyn_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array-with-callback form for ModuleDyn_Struct; the delegate must stay reachable and the
        /// elements must be of that type.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayModuleDyn(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleDoIPModuleInput(
            ref DoIPModule_Struct inputValue,
            out DoIPModule_Struct outputValue);

        /// <summary>
        /// arrayDoIPModuleInput is looked up by this exact name; outputValue receives the native
        /// StructArray_Struct and needs no initial value.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayDoIPModuleInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// DoIPModule_Struct by ref plus an untyped callback; any returned data comes through one
        /// of those, since there is no out parameter.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackDoIPModule(
            ref DoIPModule_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayDoIPModule(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Passes DoIPNode_Struct by ref and reads the native result through out; save the input
        /// first to compare the two afterwards.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleDoIPNodeInput(
            ref DoIPNode_Struct inputValue,
            out DoIPNode_Struct outputValue);

        /// <summary>
        /// The StructArray_Struct must hold DoIPNode_Struct elements; the shared type cannot stop
        /// an array built for another entry.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayDoIPNodeInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackDoIPNode(
            ref DoIPNode_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayDoIPNode(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleSmartApiConfigInput(
            ref SmartApiConfig_Struct inputValue,
            out SmartApiConfig_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arraySmartApiConfigInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// The callback pointer is untyped, so the delegate's parameters must be matched to
        /// SmartApiConfig_Struct without compiler help.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackSmartApiConfig(
            ref SmartApiConfig_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array by ref with a function pointer; keep the delegate alive and the elements
        /// SmartApiConfig_Struct for the whole call.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArraySmartApiConfig(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Returns void and sets no last error, so the ServerConfig_Struct in outputValue is the
        /// only result a caller can read.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleServerConfigInput(
            ref ServerConfig_Struct inputValue,
            out ServerConfig_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayServerConfigInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackServerConfig(
            ref ServerConfig_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// The delegate behind callback must stay reachable while native code may call it; the
        /// array's element type is unchecked.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayServerConfig(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleVendorModuleInput(
            ref VendorModule_Struct inputValue,
            out VendorModule_Struct outputValue);

        /// <summary>
        /// Input array by ref and result array by out; only the method name marks the elements as
        /// VendorModule_Struct values.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayVendorModuleInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// VendorModule_Struct goes by ref with a raw function pointer; the delegate must use the
        /// default calling convention to match.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackVendorModule(
            ref VendorModule_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayVendorModule(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// No EntryPoint, so singleSmartApiServerConfigInput is the exact symbol looked up in
        /// sda_cswrap.dll on the first call.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleSmartApiServerConfigInput(
            ref SmartApiServerConfig_Struct inputValue,
            out SmartApiServerConfig_Struct outputValue);

        /// <summary>
        /// The shared StructArray_Struct accepts any elements; the caller keeps them
        /// SmartApiServerConfig_Struct for this entry point.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arraySmartApiServerConfigInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackSmartApiServerConfig(
            ref SmartApiServerConfig_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArraySmartApiServerConfig(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleUserInfoInput(
            ref UserInfo_Struct inputValue,
            out UserInfo_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayUserInfoInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// No out value or return value; UserInfo_Struct data comes back only via the callback or
        /// native changes to the ref input.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackUserInfo(
            ref UserInfo_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Both arguments are untyped at the boundary; the caller matches the array and the
        /// delegate to UserInfo_Struct and keeps the delegate alive.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayUserInfo(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// ref marshals ServerHandler_Struct in both directions and out only back, so the input may
        /// be rewritten alongside outputValue.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleServerHandlerInput(
            ref ServerHandler_Struct inputValue,
            out ServerHandler_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayServerHandlerInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackServerHandler(
            ref ServerHandler_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array-with-callback form for ServerHandler_Struct; GC.KeepAlive on the delegate after
        /// the call keeps its pointer valid.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayServerHandler(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleVehicleReportConfigInput(
            ref VehicleReportConfig_Struct inputValue,
            out VehicleReportConfig_Struct outputValue);

        /// <summary>
        /// outputValue is out, so its previous contents are not sent; the native StructArray_Struct
        /// is marshaled into it on return.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayVehicleReportConfigInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// The callback's shape is not checked against VehicleReportConfig_Struct; a delegate of
        /// the wrong signature compiles.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackVehicleReportConfig(
            ref VehicleReportConfig_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayVehicleReportConfig(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// The method name is the export name; a missing singleSpecialDataGroupInput in
        /// sda_cswrap.dll throws EntryPointNotFoundException at first call.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleSpecialDataGroupInput(
            ref SpecialDataGroup_Struct inputValue,
            out SpecialDataGroup_Struct outputValue);

        /// <summary>
        /// Elements must be SpecialDataGroup_Struct, but the shared StructArray_Struct type does
        /// not record or enforce that.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arraySpecialDataGroupInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackSpecialDataGroup(
            ref SpecialDataGroup_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArraySpecialDataGroup(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleSpecialDataInput(
            ref SpecialData_Struct inputValue,
            out SpecialData_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arraySpecialDataInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// Results return only via the function pointer or the ref SpecialData_Struct; hold the
        /// delegate while native code may call it.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackSpecialData(
            ref SpecialData_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array and callback both cross untyped; the caller supplies SpecialData_Struct elements
        /// and a delegate of matching shape.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArraySpecialData(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Both parameters are FileCopyResult_Struct, so a saved copy of the input can be compared
        /// with outputValue after the call.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleFileCopyResultInput(
            ref FileCopyResult_Struct inputValue,
            out FileCopyResult_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayFileCopyResultInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackFileCopyResult(
            ref FileCopyResult_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// The delegate must outlive every native call through this pointer; the array's element
        /// type is left to the caller.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayFileCopyResult(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleFileCopyConfigInput(
            ref FileCopyConfig_Struct inputValue,
            out FileCopyConfig_Struct outputValue);

        /// <summary>
        /// Returns void; failure to load the library or find this export throws on the first call
        /// rather than returning a status.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayFileCopyConfigInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// FileCopyConfig_Struct by ref plus a function pointer; the delegate behind it is not kept
        /// alive by the pointer itself.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackFileCopyConfig(
            ref FileCopyConfig_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayFileCopyConfig(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// outputValue need not be initialized; the native DirectoryCopyConfig_Struct is copied
        /// into it once the call returns.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleDirectoryCopyConfigInput(
            ref DirectoryCopyConfig_Struct inputValue,
            out DirectoryCopyConfig_Struct outputValue);

        /// <summary>
        /// Shares StructArray_Struct with every array entry, so only this method marks the elements
        /// as DirectoryCopyConfig_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayDirectoryCopyConfigInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackDirectoryCopyConfig(
            ref DirectoryCopyConfig_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayDirectoryCopyConfig(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleDirectoryCopyResultInput(
            ref DirectoryCopyResult_Struct inputValue,
            out DirectoryCopyResult_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayDirectoryCopyResultInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// No calling convention is named, so the callback must follow the default Winapi
        /// convention that native code calls it with.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackDirectoryCopyResult(
            ref DirectoryCopyResult_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array-with-callback form for DirectoryCopyResult_Struct; element type and delegate
        /// lifetime are both the caller's to keep.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayDirectoryCopyResult(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// UnlockResult_Struct goes in by ref, so native edits come back; outputValue holds a
        /// separate native-written value.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleUnlockResultInput(
            ref UnlockResult_Struct inputValue,
            out UnlockResult_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayUnlockResultInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackUnlockResult(
            ref UnlockResult_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Keep the delegate referenced until native code stops calling it; the array should hold
        /// UnlockResult_Struct elements.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayUnlockResult(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleDeviceInfoInput(
            ref DeviceInfo_Struct inputValue,
            out DeviceInfo_Struct outputValue);

        /// <summary>
        /// The ref array may be rewritten natively; copy it first if it must be compared with the
        /// StructArray_Struct in outputValue.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayDeviceInfoInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// DeviceInfo_Struct by ref with a raw callback; the marshaler does not check the
        /// delegate's parameters against the struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackDeviceInfo(
            ref DeviceInfo_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayDeviceInfo(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Bound lazily by this exact name; VehicleIdentificationResult_Struct travels in by ref
        /// and back through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleVehicleIdentificationResultInput(
            ref VehicleIdentificationResult_Struct inputValue,
            out VehicleIdentificationResult_Struct outputValue);

        /// <summary>
        /// The shared array type gives no compile-time check that elements are
        /// VehicleIdentificationResult_Struct values.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayVehicleIdentificationResultInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackVehicleIdentificationResult(
            ref VehicleIdentificationResult_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayVehicleIdentificationResult(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleSystemInfoInput(
            ref SystemInfo_Struct inputValue,
            out SystemInfo_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arraySystemInfoInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// SetLastError is not set, so Marshal.GetLastWin32Error tells nothing after this call;
        /// results come via the callback or ref input.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackSystemInfo(
            ref SystemInfo_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array and callback both untyped at the boundary; the caller matches them to
        /// SystemInfo_Struct and keeps the delegate reachable.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArraySystemInfo(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// ref marshals UpdatePackageInfo_Struct both ways and out only back, so save the input to
        /// compare with the result.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleUpdatePackageInfoInput(
            ref UpdatePackageInfo_Struct inputValue,
            out UpdatePackageInfo_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayUpdatePackageInfoInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackUpdatePackageInfo(
            ref UpdatePackageInfo_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// The delegate behind callback must remain reachable for native use; GC.KeepAlive after
        /// the call is one way to ensure that.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayUpdatePackageInfo(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleSocketBridgeInfoInput(
            ref SocketBridgeInfo_Struct inputValue,
            out SocketBridgeInfo_Struct outputValue);

        /// <summary>
        /// Input by ref, result by out; only the method name marks the StructArray_Struct elements
        /// as SocketBridgeInfo_Struct values.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arraySocketBridgeInfoInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// SocketBridgeInfo_Struct by ref plus a function pointer; there is no out value and no
        /// return value here.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackSocketBridgeInfo(
            ref SocketBridgeInfo_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArraySocketBridgeInfo(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// No EntryPoint, so singleConnectionAddressInput must be exported under exactly this name
        /// or the first call throws.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleConnectionAddressInput(
            ref ConnectionAddress_Struct inputValue,
            out ConnectionAddress_Struct outputValue);

        /// <summary>
        /// Elements should be ConnectionAddress_Struct, which the shared StructArray_Struct type
        /// leaves to the caller to ensure.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayConnectionAddressInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackConnectionAddress(
            ref ConnectionAddress_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayConnectionAddress(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleFlashSessionConfigInput(
            ref FlashSessionConfig_Struct inputValue,
            out FlashSessionConfig_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayFlashSessionConfigInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// The callback pointer carries no signature; the delegate must be matched to
        /// FlashSessionConfig_Struct by the caller.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackFlashSessionConfig(
            ref FlashSessionConfig_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array by ref with a function pointer; the delegate must stay alive and the elements must
        /// be FlashSessionConfig_Struct values.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayFlashSessionConfig(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Returns void; the FlashDataBlockConfig_Struct written to outputValue is the only result,
        /// and the ref input may also change.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleFlashDataBlockConfigInput(
            ref FlashDataBlockConfig_Struct inputValue,
            out FlashDataBlockConfig_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayFlashDataBlockConfigInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackFlashDataBlockConfig(
            ref FlashDataBlockConfig_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array-with-callback form for FlashDataBlockConfig_Struct; neither the element type nor
        /// the delegate shape is checked.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayFlashDataBlockConfig(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleFileFilterInput(
            ref FileFilter_Struct inputValue,
            out FileFilter_Struct outputValue);

        /// <summary>
        /// outputValue is out and needs no initial value; the native StructArray_Struct is
        /// marshaled into it on return.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayFileFilterInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// The default calling convention applies to this callback, since none is named; the
        /// delegate must be declared to match it.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackFileFilter(
            ref FileFilter_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayFileFilter(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// DirectoryMapping_Struct goes in by ref and the result comes back through out; the two
        /// can be compared given a saved copy.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleDirectoryMappingInput(
            ref DirectoryMapping_Struct inputValue,
            out DirectoryMapping_Struct outputValue);

        /// <summary>
        /// The shared StructArray_Struct does not carry its element type; the caller keeps it
        /// DirectoryMapping_Struct here.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayDirectoryMappingInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackDirectoryMapping(
            ref DirectoryMapping_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayDirectoryMapping(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleUpdateVehicleResultInput(
            ref UpdateVehicleResult_Struct inputValue,
            out UpdateVehicleResult_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayUpdateVehicleResultInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// No out value; UpdateVehicleResult_Struct data comes back only through the callback or
        /// through changes to the ref input.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackUpdateVehicleResult(
            ref UpdateVehicleResult_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array and function pointer are both untyped; the caller supplies
        /// UpdateVehicleResult_Struct elements and a live, matching delegate.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayUpdateVehicleResult(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Bound by exact name at first call; a missing library throws DllNotFoundException, a
        /// missing export EntryPointNotFoundException.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleTargetStatusInput(
            ref TargetStatus_Struct inputValue,
            out TargetStatus_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayTargetStatusInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackTargetStatus(
            ref TargetStatus_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// The delegate must stay reachable while native code holds its pointer; the array should
        /// contain TargetStatus_Struct elements.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayTargetStatus(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singlePhysicalLinkInput(
            ref PhysicalLink_Struct inputValue,
            out PhysicalLink_Struct outputValue);

        /// <summary>
        /// The ref array may be rewritten; outputValue is assigned separately from the native
        /// result after the call returns.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayPhysicalLinkInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// PhysicalLink_Struct by ref with an untyped callback; the delegate's signature must be
        /// matched by the caller.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackPhysicalLink(
            ref PhysicalLink_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayPhysicalLink(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// outputValue need not be initialized; the PhysicalLinksOnModule_Struct written natively
        /// is marshaled into it on return.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singlePhysicalLinksOnModuleInput(
            ref PhysicalLinksOnModule_Struct inputValue,
            out PhysicalLinksOnModule_Struct outputValue);

        /// <summary>
        /// The shared array type accepts any elements; only the caller ensures they are
        /// PhysicalLinksOnModule_Struct values.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayPhysicalLinksOnModuleInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackPhysicalLinksOnModule(
            ref PhysicalLinksOnModule_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayPhysicalLinksOnModule(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleFlashSessionsClassInfoInput(
            ref FlashSessionsClassInfo_Struct inputValue,
            out FlashSessionsClassInfo_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayFlashSessionsClassInfoInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// The function pointer gives the marshaler no signature, so the delegate must be matched
        /// to FlashSessionsClassInfo_Struct by hand.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackFlashSessionsClassInfo(
            ref FlashSessionsClassInfo_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array by ref plus callback; keep the delegate referenced and the elements
        /// FlashSessionsClassInfo_Struct for the whole call.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayFlashSessionsClassInfo(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// ref marshals VehicleData_Struct in both directions and out only back; copy the input
        /// first to compare it with outputValue.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleVehicleDataInput(
            ref VehicleData_Struct inputValue,
            out VehicleData_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayVehicleDataInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackVehicleData(
            ref VehicleData_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array-with-callback form for VehicleData_Struct; GC.KeepAlive on the delegate after the
        /// call keeps its pointer valid.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayVehicleData(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleLoadDatabaseResultInput(
            ref LoadDatabaseResult_Struct inputValue,
            out LoadDatabaseResult_Struct outputValue);

        /// <summary>
        /// Returns void; the outcome arrives only in the StructArray_Struct written to outputValue
        /// and any change to the ref input.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayLoadDatabaseResultInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// LoadDatabaseResult_Struct by ref plus a raw function pointer; the delegate is not rooted
        /// by the pointer and must be held.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackLoadDatabaseResult(
            ref LoadDatabaseResult_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayLoadDatabaseResult(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// No EntryPoint, so singleDoIPItemInput is the exact symbol looked up; outputValue is
        /// filled from the native result.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleDoIPItemInput(
            ref DoIPItem_Struct inputValue,
            out DoIPItem_Struct outputValue);

        /// <summary>
        /// Elements must be DoIPItem_Struct values, but the shared StructArray_Struct cannot
        /// enforce that at compile time.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayDoIPItemInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackDoIPItem(
            ref DoIPItem_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayDoIPItem(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleDoIPInfoInput(
            ref DoIPInfo_Struct inputValue,
            out DoIPInfo_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayDoIPInfoInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// No out parameter and no return value; DoIPInfo_Struct data comes back only via the
        /// callback or the ref input.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackDoIPInfo(
            ref DoIPInfo_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Both the array's element type and the callback's shape are matched to DoIPInfo_Struct
        /// only by the caller.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayDoIPInfo(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// SetLastError is false, so no native error code is captured; the TcpInfo_Struct values
        /// are the only result.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleTcpInfoInput(
            ref TcpInfo_Struct inputValue,
            out TcpInfo_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayTcpInfoInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackTcpInfo(
            ref TcpInfo_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Keep the delegate alive for every native call through this pointer; the array should
        /// hold TcpInfo_Struct elements.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayTcpInfo(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleFileReferenceResultInput(
            ref FileReferenceResult_Struct inputValue,
            out FileReferenceResult_Struct outputValue);

        /// <summary>
        /// outputValue is out, so its earlier contents are not sent; the native StructArray_Struct
        /// is copied into it on return.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayFileReferenceResultInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// The callback is untyped, so a delegate that does not fit FileReferenceResult_Struct
        /// still compiles and is passed.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackFileReferenceResult(
            ref FileReferenceResult_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayFileReferenceResult(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// TokenHandlerConfiguration_Struct goes in by ref and may be changed; outputValue receives
        /// the separate native result.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleTokenHandlerConfigurationInput(
            ref TokenHandlerConfiguration_Struct inputValue,
            out TokenHandlerConfiguration_Struct outputValue);

        /// <summary>
        /// The shared array type leaves it to the caller to fill the array with
        /// TokenHandlerConfiguration_Struct elements.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayTokenHandlerConfigurationInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackTokenHandlerConfiguration(
            ref TokenHandlerConfiguration_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayTokenHandlerConfiguration(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleUploadReportConfigurationInput(
            ref UploadReportConfiguration_Struct inputValue,
            out UploadReportConfiguration_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayUploadReportConfigurationInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// No calling convention is named, so the callback must use the default that native code
        /// calls it with.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackUploadReportConfiguration(
            ref UploadReportConfiguration_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array and callback both untyped; the caller keeps the elements
        /// UploadReportConfiguration_Struct and the delegate reachable.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayUploadReportConfiguration(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Returns nothing; a binding failure throws at the first call, and otherwise outputValue
        /// holds the native ConstraintInfo_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleConstraintInfoInput(
            ref ConstraintInfo_Struct inputValue,
            out ConstraintInfo_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayConstraintInfoInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackConstraintInfo(
            ref ConstraintInfo_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array-with-callback form for ConstraintInfo_Struct; the delegate must outlive its use by
        /// native code.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayConstraintInfo(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleScaleConstraintInfoInput(
            ref ScaleConstraintInfo_Struct inputValue,
            out ScaleConstraintInfo_Struct outputValue);

        /// <summary>
        /// Input array by ref, result by out; only the method name marks the elements as
        /// ScaleConstraintInfo_Struct values.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayScaleConstraintInfoInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// ScaleConstraintInfo_Struct by ref plus a raw pointer; the delegate behind it must be
        /// held by the caller.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackScaleConstraintInfo(
            ref ScaleConstraintInfo_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayScaleConstraintInfo(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Bound by this exact name; WLanSignalData_Struct travels in by ref, so it may change, and
        /// back through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleWLanSignalDataInput(
            ref WLanSignalData_Struct inputValue,
            out WLanSignalData_Struct outputValue);

        /// <summary>
        /// The shared StructArray_Struct gives no compile-time check that the elements are
        /// WLanSignalData_Struct values.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayWLanSignalDataInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackWLanSignalData(
            ref WLanSignalData_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayWLanSignalData(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleBrokerInfoInput(
            ref BrokerInfo_Struct inputValue,
            out BrokerInfo_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayBrokerInfoInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// Results come back only through the callback or the ref BrokerInfo_Struct, since there is
        /// no out or return value.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackBrokerInfo(
            ref BrokerInfo_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// The array's element type and the callback's signature are tied to BrokerInfo_Struct only
        /// by the caller.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayBrokerInfo(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// ref marshals PathCopyConfig_Struct both ways and out only back; save the input to
        /// compare it with the result.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singlePathCopyConfigInput(
            ref PathCopyConfig_Struct inputValue,
            out PathCopyConfig_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayPathCopyConfigInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackPathCopyConfig(
            ref PathCopyConfig_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// The delegate must stay reachable while native code may call it; GC.KeepAlive after the
        /// call is one way to ensure that.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayPathCopyConfig(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singlePathCopyResultInput(
            ref PathCopyResult_Struct inputValue,
            out PathCopyResult_Struct outputValue);

        /// <summary>
        /// The ref array may be rewritten natively; outputValue receives a separate
        /// StructArray_Struct after the call returns.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayPathCopyResultInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// PathCopyResult_Struct by ref with an untyped callback; the delegate's parameters are not
        /// checked against the struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackPathCopyResult(
            ref PathCopyResult_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayPathCopyResult(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// outputValue needs no initial value; the native CopyConfig_Struct is marshaled into it
        /// once the call returns.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleCopyConfigInput(
            ref CopyConfig_Struct inputValue,
            out CopyConfig_Struct outputValue);

        /// <summary>
        /// Shares StructArray_Struct with every array entry, so the caller must fill it with
        /// CopyConfig_Struct elements.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayCopyConfigInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackCopyConfig(
            ref CopyConfig_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayCopyConfig(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleOauth2ConfigInput(
            ref Oauth2Config_Struct inputValue,
            out Oauth2Config_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayOauth2ConfigInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// The IntPtr callback carries no signature; the delegate must be matched to
        /// Oauth2Config_Struct by the caller.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackOauth2Config(
            ref Oauth2Config_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array by ref with a function pointer; keep the delegate alive and the elements
        /// Oauth2Config_Struct throughout.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayOauth2Config(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Both parameters are NameValue_Struct, so a saved copy of the input can be compared with
        /// outputValue after the call.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleNameValueInput(
            ref NameValue_Struct inputValue,
            out NameValue_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayNameValueInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackNameValue(
            ref NameValue_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array-with-callback form for NameValue_Struct; neither the element type nor the
        /// delegate's shape is checked here.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayNameValue(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleWriteCodingResultInput(
            ref WriteCodingResult_Struct inputValue,
            out WriteCodingResult_Struct outputValue);

        /// <summary>
        /// Returns void; the result is the StructArray_Struct written to outputValue, and binding
        /// failures throw at the first call.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayWriteCodingResultInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// WriteCodingResult_Struct by ref plus a function pointer; the delegate is not rooted by
        /// the pointer and must be held.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackWriteCodingResult(
            ref WriteCodingResult_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayWriteCodingResult(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// No EntryPoint, so singleVehicleUpdateConfigInput must be exported under exactly this
        /// name in sda_cswrap.dll.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleVehicleUpdateConfigInput(
            ref VehicleUpdateConfig_Struct inputValue,
            out VehicleUpdateConfig_Struct outputValue);

        /// <summary>
        /// Elements must be VehicleUpdateConfig_Struct values; the shared StructArray_Struct type
        /// does not enforce that.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayVehicleUpdateConfigInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackVehicleUpdateConfig(
            ref VehicleUpdateConfig_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayVehicleUpdateConfig(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleUpdateConfigInput(
            ref UpdateConfig_Struct inputValue,
            out UpdateConfig_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayUpdateConfigInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// No out value; UpdateConfig_Struct data returns only through the callback or native
        /// writes to the ref input.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackUpdateConfig(
            ref UpdateConfig_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array and callback both untyped; the caller supplies UpdateConfig_Struct elements and a
        /// delegate kept alive for the call.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayUpdateConfig(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// ref marshals ExecuteSequenceConfig_Struct both ways and out only back, so the input may
        /// change alongside outputValue.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleExecuteSequenceConfigInput(
            ref ExecuteSequenceConfig_Struct inputValue,
            out ExecuteSequenceConfig_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayExecuteSequenceConfigInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackExecuteSequenceConfig(
            ref ExecuteSequenceConfig_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// The delegate behind this pointer must remain reachable; the array should contain
        /// ExecuteSequenceConfig_Struct elements.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayExecuteSequenceConfig(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleExecuteSequenceInputInput(
            ref ExecuteSequenceInput_Struct inputValue,
            out ExecuteSequenceInput_Struct outputValue);

        /// <summary>
        /// Bound by its exact name, with the repeated Input in arrayExecuteSequenceInputInput;
        /// outputValue is filled on return.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayExecuteSequenceInputInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// ExecuteSequenceInput_Struct by ref with an untyped callback; the delegate must match
        /// what native code passes.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackExecuteSequenceInput(
            ref ExecuteSequenceInput_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayExecuteSequenceInput(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// outputValue need not be initialized; the native TraceFileConfig_Struct is copied into it
        /// when the call returns.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleTraceFileConfigInput(
            ref TraceFileConfig_Struct inputValue,
            out TraceFileConfig_Struct outputValue);

        /// <summary>
        /// The shared array type accepts any elements; only the caller keeps them
        /// TraceFileConfig_Struct values here.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayTraceFileConfigInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackTraceFileConfig(
            ref TraceFileConfig_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayTraceFileConfig(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleParameterInfoConfigInput(
            ref ParameterInfoConfig_Struct inputValue,
            out ParameterInfoConfig_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayParameterInfoConfigInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// The default calling convention applies to this callback, since none is named; a delegate
        /// must be declared to match.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackParameterInfoConfig(
            ref ParameterInfoConfig_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array by ref plus callback; the caller matches both to ParameterInfoConfig_Struct and
        /// keeps the delegate reachable.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayParameterInfoConfig(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// SetLastError is not set, so no native error code is captured; the ConfigRecord_Struct
        /// values are the only result.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleConfigRecordInput(
            ref ConfigRecord_Struct inputValue,
            out ConfigRecord_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayConfigRecordInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackConfigRecord(
            ref ConfigRecord_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array-with-callback form for ConfigRecord_Struct; GC.KeepAlive on the delegate after the
        /// call keeps its pointer valid.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayConfigRecord(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleDataRecordInput(
            ref DataRecord_Struct inputValue,
            out DataRecord_Struct outputValue);

        /// <summary>
        /// The ref array may be rewritten; copy it first if it must be compared with the
        /// StructArray_Struct in outputValue.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayDataRecordInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// DataRecord_Struct by ref plus a raw function pointer; there is no out parameter and no
        /// return value.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackDataRecord(
            ref DataRecord_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayDataRecord(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// EcuConfigurationConfig_Struct goes in by ref and may change; outputValue holds a
        /// separate native-written value.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleEcuConfigurationConfigInput(
            ref EcuConfigurationConfig_Struct inputValue,
            out EcuConfigurationConfig_Struct outputValue);

        /// <summary>
        /// Only the method name marks these StructArray_Struct elements as
        /// EcuConfigurationConfig_Struct values.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayEcuConfigurationConfigInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackEcuConfigurationConfig(
            ref EcuConfigurationConfig_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayEcuConfigurationConfig(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleConfigParameterItemInput(
            ref ConfigParameterItem_Struct inputValue,
            out ConfigParameterItem_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayConfigParameterItemInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// The callback is untyped, so a delegate not fitting ConfigParameterItem_Struct still
        /// compiles and reaches native code.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackConfigParameterItem(
            ref ConfigParameterItem_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array and function pointer both untyped; element type and delegate lifetime are both the
        /// caller's to keep.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayConfigParameterItem(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Returns void; a missing export throws EntryPointNotFoundException at first call,
        /// otherwise outputValue holds the native UnitInfo_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleUnitInfoInput(
            ref UnitInfo_Struct inputValue,
            out UnitInfo_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayUnitInfoInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackUnitInfo(
            ref UnitInfo_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array-with-callback form for UnitInfo_Struct; the delegate must outlive native use of
        /// its pointer.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayUnitInfo(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleUpdateVehicleConfigInput(
            ref UpdateVehicleConfig_Struct inputValue,
            out UpdateVehicleConfig_Struct outputValue);

        /// <summary>
        /// Input array by ref, result by out; the elements are meant to be
        /// UpdateVehicleConfig_Struct, which the shared type does not check.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayUpdateVehicleConfigInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// UpdateVehicleConfig_Struct by ref with a raw callback; the delegate behind it must be
        /// held for as long as it may be called.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackUpdateVehicleConfig(
            ref UpdateVehicleConfig_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayUpdateVehicleConfig(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Bound lazily by exact name; LogInOutConfig_Struct goes in by ref and the native result
        /// comes back through out.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleLogInOutConfigInput(
            ref LogInOutConfig_Struct inputValue,
            out LogInOutConfig_Struct outputValue);

        /// <summary>
        /// The shared StructArray_Struct gives no compile-time guarantee that the elements are
        /// LogInOutConfig_Struct values.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayLogInOutConfigInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackLogInOutConfig(
            ref LogInOutConfig_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayLogInOutConfig(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleCreateVehicleUpdateConfigConfigInput(
            ref CreateVehicleUpdateConfigConfig_Struct inputValue,
            out CreateVehicleUpdateConfigConfig_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayCreateVehicleUpdateConfigConfigInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// No out value; CreateVehicleUpdateConfigConfig_Struct data returns only via the callback
        /// or the ref input.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackCreateVehicleUpdateConfigConfig(
            ref CreateVehicleUpdateConfigConfig_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// Array and callback both untyped; the caller matches them to
        /// CreateVehicleUpdateConfigConfig_Struct and keeps the delegate alive.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayCreateVehicleUpdateConfigConfig(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// ref marshals LinkConfig_Struct both ways and out only back; save the input first to
        /// compare it with outputValue.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleLinkConfigInput(
            ref LinkConfig_Struct inputValue,
            out LinkConfig_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayLinkConfigInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackLinkConfig(
            ref LinkConfig_Struct inputValue,
            IntPtr callback);

        /// <summary>
        /// The delegate must stay reachable while native code may call it; the array should hold
        /// LinkConfig_Struct elements.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayLinkConfig(
            ref StructArray_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void singleLinkInfoInput(
            ref LinkInfo_Struct inputValue,
            out LinkInfo_Struct outputValue);

        /// <summary>
        /// outputValue is out and needs no initial value; only the method name marks the elements
        /// as LinkInfo_Struct.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void arrayLinkInfoInput(
            ref StructArray_Struct inputValue,
            out StructArray_Struct outputValue);

        /// <summary>
        /// LinkInfo_Struct by ref plus an untyped function pointer; the delegate's signature and
        /// lifetime are the caller's to keep.
        /// </summary>
        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackLinkInfo(
            ref LinkInfo_Struct inputValue,
            IntPtr callback);

        [DllImport("sda_cswrap.dll", CharSet = CharSet.Unicode)]
        public static extern void callbackArrayLinkInfo(
            ref StructArray_Struct inputValue,
            IntPtr callback);
    }
}

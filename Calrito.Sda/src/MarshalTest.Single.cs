/*
 * Round-trips one record type, or an array of it, through native test entries and throws at the
 * first difference it finds. PerformMarshalTestSingle picks the type by name and builds a value
 * with that type's randomX method; randomArray repeats that for arrays. It keeps the value in a
 * check object and converts it into the type's _Struct or into a StructArray_Struct. RoundTrip and
 * RoundTripArray then make two native calls with that one native value. The input entry returns a
 * copy, which is read back and compared with CompareTo. The callback entry receives a function
 * pointer to the check's method, and that method records in callbackSucceeded whether the data
 * native code handed back matched. The check delegate is kept alive across the callback call, and
 * the flag is read only after that call has returned.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    partial class MarshalTest
    {
        /// <summary>
        /// Shape of the per-type singleXInput entries: the record goes in by reference and the
        /// answer comes back in a separate out value, so the answer can be compared with the
        /// original without overwriting it.
        /// </summary>
        private delegate void SingleInput<S>(ref S inputValue, out S outputValue);
        /// <summary>
        /// Shape of the per-type callbackX entries: the record by reference, plus an unmanaged
        /// function pointer made from the check delegate, which the entry is expected to call with
        /// the record it received.
        /// </summary>
        private delegate void SingleCallback<S>(ref S inputValue, IntPtr callback);
        /// <summary>
        /// Array counterpart of SingleInput. It needs no type parameter because arrays of all
        /// element types cross as a StructArray_Struct.
        /// </summary>
        private delegate void ArrayInput(ref StructArray_Struct inputValue, out StructArray_Struct outputValue);
        /// <summary>
        /// Array counterpart of SingleCallback. It takes the same StructArray_Struct that was sent
        /// to the array input entry.
        /// </summary>
        private delegate void ArrayCallback(ref StructArray_Struct inputValue, IntPtr callback);
        /// <summary>
        /// Shape of the per-type initObjectArray methods, which fill a StructArray_Struct in place
        /// from a managed array before anything is sent.
        /// </summary>
        private delegate void InitArray<T>(ref StructArray_Struct array, T[] values);

        /// <summary>
        /// Sends one record through singleXInput and callbackX and checks both answers against
        /// what was sent. The check delegate is kept alive until native code has called it.
        /// </summary>
        private static void RoundTrip<T, S>(string name, T input, S native, SingleInput<S> single, Func<S, T> read,
            SingleCallback<S> callback, Delegate check, Func<bool> callbackSucceeded) where T : IComparable
        {
            S output;
            // Stage one: the input entry gets native by reference and returns its answer in
            // output, so native stays available for stage two.
            single(ref native, out output);
            // read turns the answer back into the managed type; every call site passes s =>
            // s.getObject(true). Any nonzero CompareTo result throws, for example "Marshal test
            // NamedItem: the record came back changed".
            if (read(output).CompareTo(input) != 0)
                throw new Exception("Marshal test " + name + ": the record came back changed");
            // Stage two sends the same native value that stage one held by reference, so anything
            // the input entry wrote into it is what the callback entry now sees. The function
            // pointer alone does not keep the delegate reachable.
            callback(ref native, Marshal.GetFunctionPointerForDelegate(check));
            // Keeps the check delegate alive until the native call has returned. Without it, the
            // collector could reclaim the delegate after its last managed use, and a callback
            // through the pointer during the call would find it invalid.
            GC.KeepAlive(check);
            // callbackSucceeded is a Func, so the check's field is read now, after the callback
            // ran, and not when the arguments were built. For RecordCheck the flag starts false,
            // so a callback that never arrives throws here.
            if (!callbackSucceeded())
                throw new Exception("Marshal test " + name + ": the callback got another record");
        }

        /// <summary>
        /// The same for an array, through arrayXInput and callbackArrayX.
        /// </summary>
        private static void RoundTripArray<T>(string name, T[] input, InitArray<T> init, ArrayInput array,
            Func<StructArray_Struct, bool, T[]> read, ArrayCallback callback, Delegate check, Func<bool> callbackSucceeded) where T : IComparable
        {
            // Starts from a zeroed StructArray_Struct, which init fills from the managed array
            // before anything crosses.
            StructArray_Struct native = new StructArray_Struct();
            // init is the type's initObjectArray. The filled native array is kept for both stages.
            init(ref native, input);
            StructArray_Struct output;
            // Stage one for arrays: the entry gets the filled array by reference and answers in a
            // separate StructArray_Struct.
            array(ref native, out output);
            // The stage-one answer is converted with true as the second argument, while
            // RecordArrayCheck passes false for the array the callback receives.
            T[] result = read(output, true);
            // Length is checked before the element loop, so result[i] never reads past the end.
            // For example, 3 sent and 2 returned throws "...: the array came back with another
            // length".
            if (result.Length != input.Length)
                throw new Exception("Marshal test " + name + ": the array came back with another length");
            for (int i = 0; i < input.Length; i++)
            {
                // Elements are compared by position, so the same records in another order also
                // fail. A difference at index 1 throws "...: element 1 came back changed".
                if (input[i].CompareTo(result[i]) != 0)
                    throw new Exception("Marshal test " + name + ": element " + i + " came back changed");
            }
            // The callback entry gets the native array built by init, not the output of stage one.
            callback(ref native, Marshal.GetFunctionPointerForDelegate(check));
            // Same lifetime rule as in RoundTrip: the delegate must stay reachable until callback
            // has returned.
            GC.KeepAlive(check);
            // The flag is read as soon as callback returns, so the native side has to invoke the
            // pointer before it returns for the check to count.
            if (!callbackSucceeded())
                throw new Exception("Marshal test " + name + ": the callback got another array");
        }

        /// <summary>
        /// Builds the managed array for the X_Array cases from a single element generator, such as
        /// randomArray(randomTarget).
        /// </summary>
        private static T[] randomArray<T>(Func<bool, T> random)
        {
            // If RandomGenerator is a System.Random, Next(1, 5) excludes the upper bound and gives
            // 1 to 4 elements, so these tests never send an empty array.
            T[] result = new T[RandomGenerator.Next(1, 5)];
            for (int i = 0; i < result.Length; i++)
            {
                // Each element comes from its own generator call, always made with the argument
                // true.
                result[i] = random(true);
            }
            return result;
        }

        /// <summary>
        /// Callback check for the records that have no check class of their own.
        /// </summary>
        private sealed class RecordCheck<T, S> where T : IComparable
        {
            /// <summary>
            /// Starts false, and each callback overwrites it with that call's result, so only the
            /// last call counts.
            /// </summary>
            public bool callbackSucceeded;
            /// <summary>
            /// The record that was sent. RoundTrip compares stage one against this same value.
            /// </summary>
            public T inputData;
            /// <summary>
            /// Converts the struct that native code passes to the callback. The call sites supply s
            /// =&gt; s.getObject(false), while stage one reads with true.
            /// </summary>
            public Func<S, T> read;

            /// <summary>
            /// Has the by-ref shape of the per-type single callback delegates. Because the class is
            /// generic, call sites wrap this method in a non-generic type such as
            /// SdaErrorSingleCallbackDelegate, since Marshal.GetFunctionPointerForDelegate rejects
            /// generic delegates.
            /// </summary>
            internal void OnCallback(ref S param)
            {
                // Records whether the received record compares equal. A record differing in any
                // compared field gives a nonzero result and sets the flag to false.
                callbackSucceeded = read(param).CompareTo(inputData) == 0;
            }
        }

        /// <summary>
        /// Array counterpart of RecordCheck. Each case creates a new instance, so no state carries
        /// over from an earlier run.
        /// </summary>
        private sealed class RecordArrayCheck<T> where T : IComparable
        {
            /// <summary>
            /// Only ever set to true, at the end of a fully matching call. A mismatching or missing
            /// call leaves it false, and a later mismatch does not clear an earlier success.
            /// </summary>
            public bool callbackSucceeded;
            /// <summary>
            /// The managed array that initObjectArray converted. RoundTripArray compares stage one
            /// against this same array.
            /// </summary>
            public T[] inputArray;
            /// <summary>
            /// The same getObjectArray reader that RoundTripArray uses, called here with false as
            /// the second argument.
            /// </summary>
            public Func<StructArray_Struct, bool, T[]> read;

            /// <summary>
            /// Native code calls this through the function pointer, passing the array it received.
            /// </summary>
            internal void OnCallback(ref StructArray_Struct param)
            {
                // Passes false, unlike the true used when RoundTripArray reads its stage-one
                // output.
                T[] received = read(param, false);
                // A length difference returns before the loop and leaves the flag false. For
                // example, 4 sent and 3 received fails without comparing any element.
                if (received.Length != inputArray.Length)
                    return;
                for (int i = 0; i < inputArray.Length; i++)
                {
                    // The first differing element ends the check with the flag still false.
                    if (inputArray[i].CompareTo(received[i]) != 0)
                        return;
                }
                // Reached only when the lengths match and every position compares equal.
                callbackSucceeded = true;
            }
        }

        /// <summary>
        /// Runs the round trip for one type ("X") or an array of it ("X_Array"); a mismatch or an
        /// unknown name throws.
        /// </summary>
        public static void PerformMarshalTestSingle(string name)
        {
            // A string switch matches ordinally and case-sensitively, so "sdaerror" or a null name
            // falls to default. Each type has a plain case and an _Array case.
            switch (name)
            {
                // The name is also passed to RoundTrip, so a failure here reads, for example,
                // "Marshal test SdaError: the callback got another record".
                case "SdaError":
                {
                    // SdaError uses the generic RecordCheck, which reads the callback record with
                    // getObject(false).
                    var check = new RecordCheck<SdaError, SdaError_Struct> { inputData = randomSdaError(), read = s => s.getObject(false) };
                    // Arguments are evaluated left to right, so SdaError_Struct is built from
                    // check.inputData before RoundTrip starts. T and S are inferred as SdaError
                    // and SdaError_Struct.
                    RoundTrip(name, check.inputData, new SdaError_Struct(check.inputData), singleSdaErrorInput, s => s.getObject(true),
                        callbackSdaError, new SdaErrorSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    // C# forbids falling through into the next case, so each block ends with
                    // return.
                    return;
                }
                case "SdaError_Array":
                {
                    // RecordArrayCheck reads with SdaError_Struct.getObjectArray, the same method
                    // RoundTripArray uses for stage one; only the flag passed differs.
                    var check = new RecordArrayCheck<SdaError> { inputArray = randomArray(randomSdaError), read = SdaError_Struct.getObjectArray };
                    // initObjectArray converts check.inputArray into the one native array that
                    // both array entries receive.
                    RoundTripArray(name, check.inputArray, SdaError_Struct.initObjectArray, arraySdaErrorInput, SdaError_Struct.getObjectArray,
                        callbackArraySdaError, new SdaErrorArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "VariantIdentResult":
                {
                    // VariantIdentResultCallbackCheck takes the place of RecordCheck. This method
                    // touches only its inputData and callbackSucceeded.
                    var check = new VariantIdentResultCallbackCheck { inputData = randomVariantIdentResult() };
                    // Its OnCallback method is wrapped in VariantIdentResultSingleCallbackDelegate
                    // so that a function pointer can be made for callbackVariantIdentResult.
                    RoundTrip(name, check.inputData, new VariantIdentResult_Struct(check.inputData), singleVariantIdentResultInput, s => s.getObject(true),
                        callbackVariantIdentResult, new VariantIdentResultSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "VariantIdentResult_Array":
                {
                    // The array case uses a different class, VariantIdentResultArrayCheck. Its
                    // inputArray is the array RoundTripArray compares stage one against.
                    var check = new VariantIdentResultArrayCheck { inputArray = randomArray(randomVariantIdentResult) };
                    // OnExecute_VariantIdentResultArray_ACT is the callback target. The flag is
                    // read through the lambda after callbackArrayVariantIdentResult returns.
                    RoundTripArray(name, check.inputArray, VariantIdentResult_Struct.initObjectArray, arrayVariantIdentResultInput, VariantIdentResult_Struct.getObjectArray,
                        callbackArrayVariantIdentResult, new VariantIdentResultArrayCallbackDelegate(check.OnExecute_VariantIdentResultArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "ReadDtcResult":
                {
                    // ReadDtcResultCheck holds the record, and that value is both RoundTrip's
                    // input and the source of the native ReadDtcResult_Struct.
                    var check = new ReadDtcResultCheck { inputData = randomReadDtcResult() };
                    // OnExecute_ReadDtcResult_ACT is what native code reaches through the pointer.
                    // RoundTrip throws if callbackSucceeded is false afterwards.
                    RoundTrip(name, check.inputData, new ReadDtcResult_Struct(check.inputData), singleReadDtcResultInput, s => s.getObject(true),
                        callbackReadDtcResult, new ReadDtcResultSingleCallbackDelegate(check.OnExecute_ReadDtcResult_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "ReadDtcResult_Array":
                {
                    // randomArray calls randomReadDtcResult once per element to fill inputArray.
                    var check = new ReadDtcResultArrayCheck { inputArray = randomArray(randomReadDtcResult) };
                    // Stage one reads the output with ReadDtcResult_Struct.getObjectArray and
                    // true. How the callback array is read is up to the array check class.
                    RoundTripArray(name, check.inputArray, ReadDtcResult_Struct.initObjectArray, arrayReadDtcResultInput, ReadDtcResult_Struct.getObjectArray,
                        callbackArrayReadDtcResult, new ReadDtcResultArrayCallbackDelegate(check.OnExecute_ReadDtcResultArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "NamedItem":
                {
                    // NamedItemCheck carries the record. The comparison made inside the callback
                    // belongs to that class, not to RecordCheck.
                    var check = new NamedItemCheck { inputData = randomNamedItem() };
                    // A stage-one mismatch throws before callbackNamedItem is called, so the check
                    // method runs only for records that already survived one trip.
                    RoundTrip(name, check.inputData, new NamedItem_Struct(check.inputData), singleNamedItemInput, s => s.getObject(true),
                        callbackNamedItem, new NamedItemSingleCallbackDelegate(check.OnExecute_NamedItem_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "NamedItem_Array":
                {
                    // inputArray is built before any native call and is both marshalled and
                    // compared.
                    var check = new NamedItemArrayCheck { inputArray = randomArray(randomNamedItem) };
                    // OnExecute_NamedItemArray_ACT has to match the by-ref StructArray_Struct
                    // signature of NamedItemArrayCallbackDelegate for this construction to
                    // compile.
                    RoundTripArray(name, check.inputArray, NamedItem_Struct.initObjectArray, arrayNamedItemInput, NamedItem_Struct.getObjectArray,
                        callbackArrayNamedItem, new NamedItemArrayCallbackDelegate(check.OnExecute_NamedItemArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "Target":
                {
                    // TargetCheck is a dedicated class. callbackSucceeded is the only member
                    // RoundTrip reads from it.
                    var check = new TargetCheck { inputData = randomTarget() };
                    // Target_Struct wraps the same record that TargetCheck compares with and that
                    // stage one compares against.
                    RoundTrip(name, check.inputData, new Target_Struct(check.inputData), singleTargetInput, s => s.getObject(true),
                        callbackTarget, new TargetSingleCallbackDelegate(check.OnExecute_Target_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "Target_Array":
                {
                    // The array case uses TargetArrayCallbackHandler, which is named differently
                    // from the Check classes but is used the same way.
                    var check = new TargetArrayCallbackHandler { inputArray = randomArray(randomTarget) };
                    // CheckTargetArray is the method native code reaches from callbackArrayTarget.
                    RoundTripArray(name, check.inputArray, Target_Struct.initObjectArray, arrayTargetInput, Target_Struct.getObjectArray,
                        callbackArrayTarget, new TargetArrayCallbackDelegate(check.CheckTargetArray), () => check.callbackSucceeded);
                    return;
                }
                case "DtcResult":
                {
                    // Generic RecordCheck with T as DtcResult and S as DtcResult_Struct. read
                    // pulls the callback record with getObject(false).
                    var check = new RecordCheck<DtcResult, DtcResult_Struct> { inputData = randomDtcResult(), read = s => s.getObject(false) };
                    // The flag lambda captures check, so the value read after callbackDtcResult is
                    // the one OnCallback stored during that call.
                    RoundTrip(name, check.inputData, new DtcResult_Struct(check.inputData), singleDtcResultInput, s => s.getObject(true),
                        callbackDtcResult, new DtcResultSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "DtcResult_Array":
                {
                    // DtcResult_Struct.getObjectArray is passed as a method group that matches
                    // Func<StructArray_Struct, bool, DtcResult[]>.
                    var check = new RecordArrayCheck<DtcResult> { inputArray = randomArray(randomDtcResult), read = DtcResult_Struct.getObjectArray };
                    // If the callback array differs in length or in any element, the flag stays
                    // false and this throws "Marshal test DtcResult_Array: the callback got
                    // another array".
                    RoundTripArray(name, check.inputArray, DtcResult_Struct.initObjectArray, arrayDtcResultInput, DtcResult_Struct.getObjectArray,
                        callbackArrayDtcResult, new DtcResultArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "ProjectConfig":
                {
                    // RecordCheck keeps the result of the last callback, so if
                    // callbackProjectConfig called back twice, the second comparison would decide.
                    var check = new RecordCheck<ProjectConfig, ProjectConfig_Struct> { inputData = randomProjectConfig(), read = s => s.getObject(false) };
                    // Stage one compares getObject(true) of the output with inputData; the
                    // callback compares getObject(false) of what it receives.
                    RoundTrip(name, check.inputData, new ProjectConfig_Struct(check.inputData), singleProjectConfigInput, s => s.getObject(true),
                        callbackProjectConfig, new ProjectConfigSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "ProjectConfig_Array":
                {
                    // Each element of inputArray comes from its own randomProjectConfig call.
                    var check = new RecordArrayCheck<ProjectConfig> { inputArray = randomArray(randomProjectConfig), read = ProjectConfig_Struct.getObjectArray };
                    // OnCallback here only ever sets the flag to true, so a success in one
                    // callback survives any later call.
                    RoundTripArray(name, check.inputArray, ProjectConfig_Struct.initObjectArray, arrayProjectConfigInput, ProjectConfig_Struct.getObjectArray,
                        callbackArrayProjectConfig, new ProjectConfigArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "TargetFilter":
                {
                    // Same generic pattern as DtcResult, typed for TargetFilter and
                    // TargetFilter_Struct.
                    var check = new RecordCheck<TargetFilter, TargetFilter_Struct> { inputData = randomTargetFilter(), read = s => s.getObject(false) };
                    // TargetFilterSingleCallbackDelegate wraps the generic OnCallback in a
                    // non-generic delegate type so that a function pointer can be made from it.
                    RoundTrip(name, check.inputData, new TargetFilter_Struct(check.inputData), singleTargetFilterInput, s => s.getObject(true),
                        callbackTargetFilter, new TargetFilterSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "TargetFilter_Array":
                {
                    // The check and RoundTripArray are given the same
                    // TargetFilter_Struct.getObjectArray reader.
                    var check = new RecordArrayCheck<TargetFilter> { inputArray = randomArray(randomTargetFilter), read = TargetFilter_Struct.getObjectArray };
                    // A shorter callback array makes OnCallback return early, for example 2
                    // received for 3 sent, and the run fails.
                    RoundTripArray(name, check.inputArray, TargetFilter_Struct.initObjectArray, arrayTargetFilterInput, TargetFilter_Struct.getObjectArray,
                        callbackArrayTargetFilter, new TargetFilterArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "TargetConfig":
                {
                    // TargetConfigCallbackCheck is a dedicated class, so its comparison is its
                    // own, not RecordCheck's.
                    var check = new TargetConfigCallbackCheck { inputData = randomTargetConfig() };
                    // TargetConfig_Struct is built once and serves both the
                    // singleTargetConfigInput call and the callbackTargetConfig call.
                    RoundTrip(name, check.inputData, new TargetConfig_Struct(check.inputData), singleTargetConfigInput, s => s.getObject(true),
                        callbackTargetConfig, new TargetConfigSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "TargetConfig_Array":
                {
                    // TargetConfigArrayCallbackCheck keeps the array, and initObjectArray converts
                    // that same array.
                    var check = new TargetConfigArrayCallbackCheck { inputArray = randomArray(randomTargetConfig) };
                    // The flag is read after callbackArrayTargetConfig returns, so the class has
                    // to have set it by then.
                    RoundTripArray(name, check.inputArray, TargetConfig_Struct.initObjectArray, arrayTargetConfigInput, TargetConfig_Struct.getObjectArray,
                        callbackArrayTargetConfig, new TargetConfigArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "MvciServerError":
                {
                    // A dedicated check class again, but RoundTrip still runs its own stage-one
                    // comparison first.
                    var check = new MvciServerErrorCallbackCheck { inputData = randomMvciServerError() };
                    // A stage-one failure reads "Marshal test MvciServerError: the record came
                    // back changed", and callbackMvciServerError is then never reached.
                    RoundTrip(name, check.inputData, new MvciServerError_Struct(check.inputData), singleMvciServerErrorInput, s => s.getObject(true),
                        callbackMvciServerError, new MvciServerErrorSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "MvciServerError_Array":
                {
                    // The array check receives the array from randomArray(randomMvciServerError)
                    // before any conversion.
                    var check = new MvciServerErrorArrayCallbackCheck { inputArray = randomArray(randomMvciServerError) };
                    // The callback target is OnCallback on MvciServerErrorArrayCallbackCheck,
                    // wrapped in the type's array callback delegate.
                    RoundTripArray(name, check.inputArray, MvciServerError_Struct.initObjectArray, arrayMvciServerErrorInput, MvciServerError_Struct.getObjectArray,
                        callbackArrayMvciServerError, new MvciServerErrorArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "ServiceInfo":
                {
                    // ServiceInfoCallbackCheck holds inputData, which is also the source of
                    // ServiceInfo_Struct.
                    var check = new ServiceInfoCallbackCheck { inputData = randomServiceInfo() };
                    // Stage one reads with getObject(true), as every single-record case does, then
                    // the callback stage begins.
                    RoundTrip(name, check.inputData, new ServiceInfo_Struct(check.inputData), singleServiceInfoInput, s => s.getObject(true),
                        callbackServiceInfo, new ServiceInfoSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "ServiceInfo_Array":
                {
                    // randomArray fills ServiceInfoArrayCallbackCheck.inputArray, which is the
                    // array sent and compared.
                    var check = new ServiceInfoArrayCallbackCheck { inputArray = randomArray(randomServiceInfo) };
                    // ServiceInfo_Struct.initObjectArray fills the native array used by both
                    // arrayServiceInfoInput and callbackArrayServiceInfo.
                    RoundTripArray(name, check.inputArray, ServiceInfo_Struct.initObjectArray, arrayServiceInfoInput, ServiceInfo_Struct.getObjectArray,
                        callbackArrayServiceInfo, new ServiceInfoArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "ParameterInfo":
                {
                    // ParameterInfoCheck uses a method named Verify as its callback target.
                    var check = new ParameterInfoCheck { inputData = randomParameterInfo() };
                    // Verify is wrapped in ParameterInfoSingleCallbackDelegate; RoundTrip keeps
                    // that delegate alive across callbackParameterInfo.
                    RoundTrip(name, check.inputData, new ParameterInfo_Struct(check.inputData), singleParameterInfoInput, s => s.getObject(true),
                        callbackParameterInfo, new ParameterInfoSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "ParameterInfo_Array":
                {
                    // ParameterInfoArrayCheck also exposes Verify, with the array signature.
                    var check = new ParameterInfoArrayCheck { inputArray = randomArray(randomParameterInfo) };
                    // Elements are compared in order at stage one, so a reordered ParameterInfo
                    // array fails before the callback.
                    RoundTripArray(name, check.inputArray, ParameterInfo_Struct.initObjectArray, arrayParameterInfoInput, ParameterInfo_Struct.getObjectArray,
                        callbackArrayParameterInfo, new ParameterInfoArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "QuickTestResult":
                {
                    // QuickTestResultCheck holds the record that is sent and compared.
                    var check = new QuickTestResultCheck { inputData = randomQuickTestResult() };
                    // The Verify target runs during callbackQuickTestResult, and only its
                    // callbackSucceeded field is read afterwards.
                    RoundTrip(name, check.inputData, new QuickTestResult_Struct(check.inputData), singleQuickTestResultInput, s => s.getObject(true),
                        callbackQuickTestResult, new QuickTestResultSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "QuickTestResult_Array":
                {
                    // The array version of the Verify check, filled with one to several random
                    // records.
                    var check = new QuickTestResultArrayCheck { inputArray = randomArray(randomQuickTestResult) };
                    // The stage-one output is read with
                    // QuickTestResult_Struct.getObjectArray(output, true).
                    RoundTripArray(name, check.inputArray, QuickTestResult_Struct.initObjectArray, arrayQuickTestResultInput, QuickTestResult_Struct.getObjectArray,
                        callbackArrayQuickTestResult, new QuickTestResultArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "ParameterResult":
                {
                    // ParameterResultCheck keeps inputData for its own comparison inside Verify.
                    var check = new ParameterResultCheck { inputData = randomParameterResult() };
                    // ParameterResult_Struct is built from inputData while the arguments are
                    // evaluated, before any native call.
                    RoundTrip(name, check.inputData, new ParameterResult_Struct(check.inputData), singleParameterResultInput, s => s.getObject(true),
                        callbackParameterResult, new ParameterResultSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "ParameterResult_Array":
                {
                    // ParameterResultArrayCheck receives its array before initObjectArray converts
                    // it.
                    var check = new ParameterResultArrayCheck { inputArray = randomArray(randomParameterResult) };
                    // A length mismatch at stage one throws "Marshal test ParameterResult_Array:
                    // the array came back with another length".
                    RoundTripArray(name, check.inputArray, ParameterResult_Struct.initObjectArray, arrayParameterResultInput, ParameterResult_Struct.getObjectArray,
                        callbackArrayParameterResult, new ParameterResultArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "CodingResult":
                {
                    // CodingResultCheck's callback target is OnExecute_CodingResult_ACT.
                    var check = new CodingResultCheck { inputData = randomCodingResult() };
                    // The T type argument is inferred from check.inputData, and S from the
                    // CodingResult_Struct argument.
                    RoundTrip(name, check.inputData, new CodingResult_Struct(check.inputData), singleCodingResultInput, s => s.getObject(true),
                        callbackCodingResult, new CodingResultSingleCallbackDelegate(check.OnExecute_CodingResult_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "CodingResult_Array":
                {
                    // CodingResultArrayCheck pairs with OnExecute_CodingResultArray_ACT below.
                    var check = new CodingResultArrayCheck { inputArray = randomArray(randomCodingResult) };
                    // RoundTripArray reads stage one with CodingResult_Struct.getObjectArray and
                    // then hands the original native array to callbackArrayCodingResult.
                    RoundTripArray(name, check.inputArray, CodingResult_Struct.initObjectArray, arrayCodingResultInput, CodingResult_Struct.getObjectArray,
                        callbackArrayCodingResult, new CodingResultArrayCallbackDelegate(check.OnExecute_CodingResultArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "QuicktestConfig":
                {
                    // QuicktestConfigCheck holds the record; note the lowercase t in Quicktest,
                    // which the case name and all type names share.
                    var check = new QuicktestConfigCheck { inputData = randomQuicktestConfig() };
                    // OnExecute_QuicktestConfig_ACT runs during the callback call, and its flag is
                    // read after it.
                    RoundTrip(name, check.inputData, new QuicktestConfig_Struct(check.inputData), singleQuicktestConfigInput, s => s.getObject(true),
                        callbackQuicktestConfig, new QuicktestConfigSingleCallbackDelegate(check.OnExecute_QuicktestConfig_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "QuicktestConfig_Array":
                {
                    // QuicktestConfigArrayCheck receives the random array.
                    var check = new QuicktestConfigArrayCheck { inputArray = randomArray(randomQuicktestConfig) };
                    // OnExecute_QuicktestConfigArray_ACT is wrapped in
                    // QuicktestConfigArrayCallbackDelegate before its pointer is taken.
                    RoundTripArray(name, check.inputArray, QuicktestConfig_Struct.initObjectArray, arrayQuicktestConfigInput, QuicktestConfig_Struct.getObjectArray,
                        callbackArrayQuicktestConfig, new QuicktestConfigArrayCallbackDelegate(check.OnExecute_QuicktestConfigArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "IdentValuesResult":
                {
                    // IdentValuesResultCheck holds the sent value for its callback comparison.
                    var check = new IdentValuesResultCheck { inputData = randomIdentValuesResult() };
                    // If singleIdentValuesResultInput returns an unequal record, RoundTrip throws
                    // before callbackIdentValuesResult.
                    RoundTrip(name, check.inputData, new IdentValuesResult_Struct(check.inputData), singleIdentValuesResultInput, s => s.getObject(true),
                        callbackIdentValuesResult, new IdentValuesResultSingleCallbackDelegate(check.OnExecute_IdentValuesResult_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "IdentValuesResult_Array":
                {
                    // The array is built first, then stored in IdentValuesResultArrayCheck.
                    var check = new IdentValuesResultArrayCheck { inputArray = randomArray(randomIdentValuesResult) };
                    // Both array entries for IdentValuesResult get the same native array filled by
                    // initObjectArray.
                    RoundTripArray(name, check.inputArray, IdentValuesResult_Struct.initObjectArray, arrayIdentValuesResultInput, IdentValuesResult_Struct.getObjectArray,
                        callbackArrayIdentValuesResult, new IdentValuesResultArrayCallbackDelegate(check.OnExecute_IdentValuesResultArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "SupportedDtcResult":
                {
                    // SupportedDtcResultCheck holds the value sent.
                    var check = new SupportedDtcResultCheck { inputData = randomSupportedDtcResult() };
                    // The callback target is OnExecute_SupportedDtcResult_ACT; a false flag
                    // afterwards throws "...: the callback got another record".
                    RoundTrip(name, check.inputData, new SupportedDtcResult_Struct(check.inputData), singleSupportedDtcResultInput, s => s.getObject(true),
                        callbackSupportedDtcResult, new SupportedDtcResultSingleCallbackDelegate(check.OnExecute_SupportedDtcResult_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "SupportedDtcResult_Array":
                {
                    // SupportedDtcResultArrayCheck keeps inputArray for its own element checks.
                    var check = new SupportedDtcResultArrayCheck { inputArray = randomArray(randomSupportedDtcResult) };
                    // A wrong element at stage one throws with its index before the callback stage
                    // starts.
                    RoundTripArray(name, check.inputArray, SupportedDtcResult_Struct.initObjectArray, arraySupportedDtcResultInput, SupportedDtcResult_Struct.getObjectArray,
                        callbackArraySupportedDtcResult, new SupportedDtcResultArrayCallbackDelegate(check.OnExecute_SupportedDtcResultArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "PduMonitoringItem":
                {
                    // PduMonitoringItemCheck is a dedicated class.
                    var check = new PduMonitoringItemCheck { inputData = randomPduMonitoringItem() };
                    // PduMonitoringItem_Struct is created once, and both native calls receive it
                    // by reference.
                    RoundTrip(name, check.inputData, new PduMonitoringItem_Struct(check.inputData), singlePduMonitoringItemInput, s => s.getObject(true),
                        callbackPduMonitoringItem, new PduMonitoringItemSingleCallbackDelegate(check.OnExecute_PduMonitoringItem_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "PduMonitoringItem_Array":
                {
                    // PduMonitoringItemArrayCheck receives the array from
                    // randomArray(randomPduMonitoringItem).
                    var check = new PduMonitoringItemArrayCheck { inputArray = randomArray(randomPduMonitoringItem) };
                    // OnExecute_PduMonitoringItemArray_ACT must have the StructArray_Struct by-ref
                    // signature to be wrapped in PduMonitoringItemArrayCallbackDelegate.
                    RoundTripArray(name, check.inputArray, PduMonitoringItem_Struct.initObjectArray, arrayPduMonitoringItemInput, PduMonitoringItem_Struct.getObjectArray,
                        callbackArrayPduMonitoringItem, new PduMonitoringItemArrayCallbackDelegate(check.OnExecute_PduMonitoringItemArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "ResponseInfo":
                {
                    // ResponseInfoCheck holds the record.
                    var check = new ResponseInfoCheck { inputData = randomResponseInfo() };
                    // Stage one and then OnExecute_ResponseInfo_ACT; both compare against the same
                    // inputData.
                    RoundTrip(name, check.inputData, new ResponseInfo_Struct(check.inputData), singleResponseInfoInput, s => s.getObject(true),
                        callbackResponseInfo, new ResponseInfoSingleCallbackDelegate(check.OnExecute_ResponseInfo_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "ResponseInfo_Array":
                {
                    // ResponseInfoArrayCheck receives the array.
                    var check = new ResponseInfoArrayCheck { inputArray = randomArray(randomResponseInfo) };
                    // The output of arrayResponseInfoInput is read with true and compared element
                    // by element.
                    RoundTripArray(name, check.inputArray, ResponseInfo_Struct.initObjectArray, arrayResponseInfoInput, ResponseInfo_Struct.getObjectArray,
                        callbackArrayResponseInfo, new ResponseInfoArrayCallbackDelegate(check.OnExecute_ResponseInfoArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "DtcReadConfig":
                {
                    // DtcReadConfigCheck holds the config that is sent.
                    var check = new DtcReadConfigCheck { inputData = randomDtcReadConfig() };
                    // The delegate for OnExecute_DtcReadConfig_ACT is kept alive by RoundTrip
                    // until callbackDtcReadConfig returns.
                    RoundTrip(name, check.inputData, new DtcReadConfig_Struct(check.inputData), singleDtcReadConfigInput, s => s.getObject(true),
                        callbackDtcReadConfig, new DtcReadConfigSingleCallbackDelegate(check.OnExecute_DtcReadConfig_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "DtcReadConfig_Array":
                {
                    // DtcReadConfigArrayCheck receives the array.
                    var check = new DtcReadConfigArrayCheck { inputArray = randomArray(randomDtcReadConfig) };
                    // DtcReadConfig_Struct.initObjectArray fills the one native array sent to both
                    // entries.
                    RoundTripArray(name, check.inputArray, DtcReadConfig_Struct.initObjectArray, arrayDtcReadConfigInput, DtcReadConfig_Struct.getObjectArray,
                        callbackArrayDtcReadConfig, new DtcReadConfigArrayCallbackDelegate(check.OnExecute_DtcReadConfigArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "CodingString":
                {
                    // CodingStringCheck holds the value.
                    var check = new CodingStringCheck { inputData = randomCodingString() };
                    // OnExecute_CodingString_ACT is the callback target; RoundTrip reads the
                    // check's flag through the lambda.
                    RoundTrip(name, check.inputData, new CodingString_Struct(check.inputData), singleCodingStringInput, s => s.getObject(true),
                        callbackCodingString, new CodingStringSingleCallbackDelegate(check.OnExecute_CodingString_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "CodingString_Array":
                {
                    // CodingStringArrayCheck receives the random array.
                    var check = new CodingStringArrayCheck { inputArray = randomArray(randomCodingString) };
                    // Its OnExecute_CodingStringArray_ACT method is the target of
                    // callbackArrayCodingString.
                    RoundTripArray(name, check.inputArray, CodingString_Struct.initObjectArray, arrayCodingStringInput, CodingString_Struct.getObjectArray,
                        callbackArrayCodingString, new CodingStringArrayCallbackDelegate(check.OnExecute_CodingStringArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "ClearDtcResult":
                {
                    // ClearDtcResultCheck holds the result record.
                    var check = new ClearDtcResultCheck { inputData = randomClearDtcResult() };
                    // ClearDtcResult_Struct is built from inputData, so stage one and the callback
                    // start from the same data.
                    RoundTrip(name, check.inputData, new ClearDtcResult_Struct(check.inputData), singleClearDtcResultInput, s => s.getObject(true),
                        callbackClearDtcResult, new ClearDtcResultSingleCallbackDelegate(check.OnExecute_ClearDtcResult_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "ClearDtcResult_Array":
                {
                    // ClearDtcResultArrayCheck receives the array.
                    var check = new ClearDtcResultArrayCheck { inputArray = randomArray(randomClearDtcResult) };
                    // Stage-one length or element differences throw before
                    // OnExecute_ClearDtcResultArray_ACT can run.
                    RoundTripArray(name, check.inputArray, ClearDtcResult_Struct.initObjectArray, arrayClearDtcResultInput, ClearDtcResult_Struct.getObjectArray,
                        callbackArrayClearDtcResult, new ClearDtcResultArrayCallbackDelegate(check.OnExecute_ClearDtcResultArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "ServiceInput":
                {
                    // ServiceInputCheck holds the record; the entry is therefore named
                    // singleServiceInputInput.
                    var check = new ServiceInputCheck { inputData = randomServiceInput() };
                    // The callback target OnExecute_ServiceInput_ACT is wrapped in
                    // ServiceInputSingleCallbackDelegate.
                    RoundTrip(name, check.inputData, new ServiceInput_Struct(check.inputData), singleServiceInputInput, s => s.getObject(true),
                        callbackServiceInput, new ServiceInputSingleCallbackDelegate(check.OnExecute_ServiceInput_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "ServiceInput_Array":
                {
                    // ServiceInputArrayCheck receives the array.
                    var check = new ServiceInputArrayCheck { inputArray = randomArray(randomServiceInput) };
                    // arrayServiceInputInput and callbackArrayServiceInput both get the native
                    // array that ServiceInput_Struct.initObjectArray built.
                    RoundTripArray(name, check.inputArray, ServiceInput_Struct.initObjectArray, arrayServiceInputInput, ServiceInput_Struct.getObjectArray,
                        callbackArrayServiceInput, new ServiceInputArrayCallbackDelegate(check.OnExecute_ServiceInputArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "ParameterInput":
                {
                    // ParameterInputCheck holds the record.
                    var check = new ParameterInputCheck { inputData = randomParameterInput() };
                    // As with ServiceInput, the doubled suffix in singleParameterInputInput comes
                    // from the type name plus the entry's Input suffix.
                    RoundTrip(name, check.inputData, new ParameterInput_Struct(check.inputData), singleParameterInputInput, s => s.getObject(true),
                        callbackParameterInput, new ParameterInputSingleCallbackDelegate(check.OnExecute_ParameterInput_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "ParameterInput_Array":
                {
                    // ParameterInputArrayCheck receives the array.
                    var check = new ParameterInputArrayCheck { inputArray = randomArray(randomParameterInput) };
                    // OnExecute_ParameterInputArray_ACT is the callback method.
                    RoundTripArray(name, check.inputArray, ParameterInput_Struct.initObjectArray, arrayParameterInputInput, ParameterInput_Struct.getObjectArray,
                        callbackArrayParameterInput, new ParameterInputArrayCallbackDelegate(check.OnExecute_ParameterInputArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "ServiceResult":
                {
                    // ServiceResultCheck holds the result that is sent.
                    var check = new ServiceResultCheck { inputData = randomServiceResult() };
                    // The flag of ServiceResultCheck is read only after callbackServiceResult
                    // returns.
                    RoundTrip(name, check.inputData, new ServiceResult_Struct(check.inputData), singleServiceResultInput, s => s.getObject(true),
                        callbackServiceResult, new ServiceResultSingleCallbackDelegate(check.OnExecute_ServiceResult_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "ServiceResult_Array":
                {
                    // ServiceResultArrayCheck receives the array.
                    var check = new ServiceResultArrayCheck { inputArray = randomArray(randomServiceResult) };
                    // Element order matters at stage one: element i of the output is compared with
                    // element i of inputArray.
                    RoundTripArray(name, check.inputArray, ServiceResult_Struct.initObjectArray, arrayServiceResultInput, ServiceResult_Struct.getObjectArray,
                        callbackArrayServiceResult, new ServiceResultArrayCallbackDelegate(check.OnExecute_ServiceResultArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "ResponseResult":
                {
                    // ResponseResultCheck holds the record.
                    var check = new ResponseResultCheck { inputData = randomResponseResult() };
                    // OnExecute_ResponseResult_ACT is the target reached through the function
                    // pointer.
                    RoundTrip(name, check.inputData, new ResponseResult_Struct(check.inputData), singleResponseResultInput, s => s.getObject(true),
                        callbackResponseResult, new ResponseResultSingleCallbackDelegate(check.OnExecute_ResponseResult_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "ResponseResult_Array":
                {
                    // ResponseResultArrayCheck receives the array.
                    var check = new ResponseResultArrayCheck { inputArray = randomArray(randomResponseResult) };
                    // A mismatch throws "Marshal test ResponseResult_Array: element N came back
                    // changed", with N the first differing index.
                    RoundTripArray(name, check.inputArray, ResponseResult_Struct.initObjectArray, arrayResponseResultInput, ResponseResult_Struct.getObjectArray,
                        callbackArrayResponseResult, new ResponseResultArrayCallbackDelegate(check.OnExecute_ResponseResultArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "ServiceFilter":
                {
                    // ServiceFilterCheck holds the filter record.
                    var check = new ServiceFilterCheck { inputData = randomServiceFilter() };
                    // ServiceFilter_Struct carries inputData into both native calls.
                    RoundTrip(name, check.inputData, new ServiceFilter_Struct(check.inputData), singleServiceFilterInput, s => s.getObject(true),
                        callbackServiceFilter, new ServiceFilterSingleCallbackDelegate(check.OnExecute_ServiceFilter_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "ServiceFilter_Array":
                {
                    // ServiceFilterArrayCheck receives the array.
                    var check = new ServiceFilterArrayCheck { inputArray = randomArray(randomServiceFilter) };
                    // OnExecute_ServiceFilterArray_ACT is wrapped, and RoundTripArray keeps the
                    // delegate alive.
                    RoundTripArray(name, check.inputArray, ServiceFilter_Struct.initObjectArray, arrayServiceFilterInput, ServiceFilter_Struct.getObjectArray,
                        callbackArrayServiceFilter, new ServiceFilterArrayCallbackDelegate(check.OnExecute_ServiceFilterArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "MonitoringItem":
                {
                    // MonitoringItemCheck holds the item.
                    var check = new MonitoringItemCheck { inputData = randomMonitoringItem() };
                    // Stage one reads back with getObject(true), then the callback compares inside
                    // OnExecute_MonitoringItem_ACT.
                    RoundTrip(name, check.inputData, new MonitoringItem_Struct(check.inputData), singleMonitoringItemInput, s => s.getObject(true),
                        callbackMonitoringItem, new MonitoringItemSingleCallbackDelegate(check.OnExecute_MonitoringItem_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "MonitoringItem_Array":
                {
                    // MonitoringItemArrayCheck receives the array.
                    var check = new MonitoringItemArrayCheck { inputArray = randomArray(randomMonitoringItem) };
                    // MonitoringItem_Struct.getObjectArray is the reader for the stage-one output.
                    RoundTripArray(name, check.inputArray, MonitoringItem_Struct.initObjectArray, arrayMonitoringItemInput, MonitoringItem_Struct.getObjectArray,
                        callbackArrayMonitoringItem, new MonitoringItemArrayCallbackDelegate(check.OnExecute_MonitoringItemArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "ServerSettings":
                {
                    // ServerSettingsCheck holds the settings record.
                    var check = new ServerSettingsCheck { inputData = randomServerSettings() };
                    // callbackServerSettings receives a function pointer to
                    // OnExecute_ServerSettings_ACT.
                    RoundTrip(name, check.inputData, new ServerSettings_Struct(check.inputData), singleServerSettingsInput, s => s.getObject(true),
                        callbackServerSettings, new ServerSettingsSingleCallbackDelegate(check.OnExecute_ServerSettings_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "ServerSettings_Array":
                {
                    // ServerSettingsArrayCheck receives the array.
                    var check = new ServerSettingsArrayCheck { inputArray = randomArray(randomServerSettings) };
                    // initObjectArray converts inputArray once, and the native array is then
                    // reused for the callback stage.
                    RoundTripArray(name, check.inputArray, ServerSettings_Struct.initObjectArray, arrayServerSettingsInput, ServerSettings_Struct.getObjectArray,
                        callbackArrayServerSettings, new ServerSettingsArrayCallbackDelegate(check.OnExecute_ServerSettingsArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "ReadDataResult":
                {
                    // ReadDataResultCheck holds the record.
                    var check = new ReadDataResultCheck { inputData = randomReadDataResult() };
                    // A stage-one mismatch reads "Marshal test ReadDataResult: the record came
                    // back changed".
                    RoundTrip(name, check.inputData, new ReadDataResult_Struct(check.inputData), singleReadDataResultInput, s => s.getObject(true),
                        callbackReadDataResult, new ReadDataResultSingleCallbackDelegate(check.OnExecute_ReadDataResult_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "ReadDataResult_Array":
                {
                    // ReadDataResultArrayCheck receives the array.
                    var check = new ReadDataResultArrayCheck { inputArray = randomArray(randomReadDataResult) };
                    // OnExecute_ReadDataResultArray_ACT is the array callback target.
                    RoundTripArray(name, check.inputArray, ReadDataResult_Struct.initObjectArray, arrayReadDataResultInput, ReadDataResult_Struct.getObjectArray,
                        callbackArrayReadDataResult, new ReadDataResultArrayCallbackDelegate(check.OnExecute_ReadDataResultArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "RegistrationResult":
                {
                    // RegistrationResultCheck holds the record.
                    var check = new RegistrationResultCheck { inputData = randomRegistrationResult() };
                    // RegistrationResult_Struct is built from inputData while the arguments are
                    // evaluated.
                    RoundTrip(name, check.inputData, new RegistrationResult_Struct(check.inputData), singleRegistrationResultInput, s => s.getObject(true),
                        callbackRegistrationResult, new RegistrationResultSingleCallbackDelegate(check.OnExecute_RegistrationResult_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "RegistrationResult_Array":
                {
                    // RegistrationResultArrayCheck receives the array.
                    var check = new RegistrationResultArrayCheck { inputArray = randomArray(randomRegistrationResult) };
                    // Both array entries get the same native array.
                    RoundTripArray(name, check.inputArray, RegistrationResult_Struct.initObjectArray, arrayRegistrationResultInput, RegistrationResult_Struct.getObjectArray,
                        callbackArrayRegistrationResult, new RegistrationResultArrayCallbackDelegate(check.OnExecute_RegistrationResultArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "RegistrationConfig":
                {
                    // RegistrationConfigCheck holds the config.
                    var check = new RegistrationConfigCheck { inputData = randomRegistrationConfig() };
                    // OnExecute_RegistrationConfig_ACT is kept reachable across
                    // callbackRegistrationConfig by GC.KeepAlive in RoundTrip.
                    RoundTrip(name, check.inputData, new RegistrationConfig_Struct(check.inputData), singleRegistrationConfigInput, s => s.getObject(true),
                        callbackRegistrationConfig, new RegistrationConfigSingleCallbackDelegate(check.OnExecute_RegistrationConfig_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "RegistrationConfig_Array":
                {
                    // RegistrationConfigArrayCheck receives the array.
                    var check = new RegistrationConfigArrayCheck { inputArray = randomArray(randomRegistrationConfig) };
                    // Output length is compared first, then each element, before the callback
                    // stage.
                    RoundTripArray(name, check.inputArray, RegistrationConfig_Struct.initObjectArray, arrayRegistrationConfigInput, RegistrationConfig_Struct.getObjectArray,
                        callbackArrayRegistrationConfig, new RegistrationConfigArrayCallbackDelegate(check.OnExecute_RegistrationConfigArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "MeasurementResult":
                {
                    // MeasurementResultCheck holds the record.
                    var check = new MeasurementResultCheck { inputData = randomMeasurementResult() };
                    // The callback target is OnExecute_MeasurementResult_ACT.
                    RoundTrip(name, check.inputData, new MeasurementResult_Struct(check.inputData), singleMeasurementResultInput, s => s.getObject(true),
                        callbackMeasurementResult, new MeasurementResultSingleCallbackDelegate(check.OnExecute_MeasurementResult_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "MeasurementResult_Array":
                {
                    // MeasurementResultArrayCheck receives the array.
                    var check = new MeasurementResultArrayCheck { inputArray = randomArray(randomMeasurementResult) };
                    // MeasurementResult_Struct.getObjectArray reads stage one with true.
                    RoundTripArray(name, check.inputArray, MeasurementResult_Struct.initObjectArray, arrayMeasurementResultInput, MeasurementResult_Struct.getObjectArray,
                        callbackArrayMeasurementResult, new MeasurementResultArrayCallbackDelegate(check.OnExecute_MeasurementResultArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "MeasurementValueResult":
                {
                    // MeasurementValueResultCheck holds the record.
                    var check = new MeasurementValueResultCheck { inputData = randomMeasurementValueResult() };
                    // MeasurementValueResult_Struct is sent twice, first to the input entry and
                    // then to the callback entry.
                    RoundTrip(name, check.inputData, new MeasurementValueResult_Struct(check.inputData), singleMeasurementValueResultInput, s => s.getObject(true),
                        callbackMeasurementValueResult, new MeasurementValueResultSingleCallbackDelegate(check.OnExecute_MeasurementValueResult_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "MeasurementValueResult_Array":
                {
                    // MeasurementValueResultArrayCheck receives the array.
                    var check = new MeasurementValueResultArrayCheck { inputArray = randomArray(randomMeasurementValueResult) };
                    // OnExecute_MeasurementValueResultArray_ACT is the callback method.
                    RoundTripArray(name, check.inputArray, MeasurementValueResult_Struct.initObjectArray, arrayMeasurementValueResultInput, MeasurementValueResult_Struct.getObjectArray,
                        callbackArrayMeasurementValueResult, new MeasurementValueResultArrayCallbackDelegate(check.OnExecute_MeasurementValueResultArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "ServerInfo":
                {
                    // ServerInfoCheck holds the record.
                    var check = new ServerInfoCheck { inputData = randomServerInfo() };
                    // If OnExecute_ServerInfo_ACT never runs or finds a difference, the flag is
                    // false afterwards and RoundTrip throws.
                    RoundTrip(name, check.inputData, new ServerInfo_Struct(check.inputData), singleServerInfoInput, s => s.getObject(true),
                        callbackServerInfo, new ServerInfoSingleCallbackDelegate(check.OnExecute_ServerInfo_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "ServerInfo_Array":
                {
                    // ServerInfoArrayCheck receives the array.
                    var check = new ServerInfoArrayCheck { inputArray = randomArray(randomServerInfo) };
                    // ServerInfo_Struct.initObjectArray builds the native array from inputArray.
                    RoundTripArray(name, check.inputArray, ServerInfo_Struct.initObjectArray, arrayServerInfoInput, ServerInfo_Struct.getObjectArray,
                        callbackArrayServerInfo, new ServerInfoArrayCallbackDelegate(check.OnExecute_ServerInfoArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "ClientConnection":
                {
                    // ClientConnectionCheck holds the record.
                    var check = new ClientConnectionCheck { inputData = randomClientConnection() };
                    // callbackClientConnection gets a pointer to OnExecute_ClientConnection_ACT.
                    RoundTrip(name, check.inputData, new ClientConnection_Struct(check.inputData), singleClientConnectionInput, s => s.getObject(true),
                        callbackClientConnection, new ClientConnectionSingleCallbackDelegate(check.OnExecute_ClientConnection_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "ClientConnection_Array":
                {
                    // ClientConnectionArrayCheck receives the array.
                    var check = new ClientConnectionArrayCheck { inputArray = randomArray(randomClientConnection) };
                    // Stage one compares input[i] with result[i] in index order.
                    RoundTripArray(name, check.inputArray, ClientConnection_Struct.initObjectArray, arrayClientConnectionInput, ClientConnection_Struct.getObjectArray,
                        callbackArrayClientConnection, new ClientConnectionArrayCallbackDelegate(check.OnExecute_ClientConnectionArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "SdaStatus":
                {
                    // SdaStatusCheck holds the status record.
                    var check = new SdaStatusCheck { inputData = randomSdaStatus() };
                    // SdaStatus_Struct is built from inputData and passed by reference to both
                    // entries.
                    RoundTrip(name, check.inputData, new SdaStatus_Struct(check.inputData), singleSdaStatusInput, s => s.getObject(true),
                        callbackSdaStatus, new SdaStatusSingleCallbackDelegate(check.OnExecute_SdaStatus_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "SdaStatus_Array":
                {
                    // SdaStatusArrayCheck receives the array.
                    var check = new SdaStatusArrayCheck { inputArray = randomArray(randomSdaStatus) };
                    // OnExecute_SdaStatusArray_ACT is wrapped in SdaStatusArrayCallbackDelegate.
                    RoundTripArray(name, check.inputArray, SdaStatus_Struct.initObjectArray, arraySdaStatusInput, SdaStatus_Struct.getObjectArray,
                        callbackArraySdaStatus, new SdaStatusArrayCallbackDelegate(check.OnExecute_SdaStatusArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "TransmissionValues":
                {
                    // TransmissionValuesCheck holds the record.
                    var check = new TransmissionValuesCheck { inputData = randomTransmissionValues() };
                    // OnExecute_TransmissionValues_ACT is the callback target.
                    RoundTrip(name, check.inputData, new TransmissionValues_Struct(check.inputData), singleTransmissionValuesInput, s => s.getObject(true),
                        callbackTransmissionValues, new TransmissionValuesSingleCallbackDelegate(check.OnExecute_TransmissionValues_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "TransmissionValues_Array":
                {
                    // TransmissionValuesArrayCheck receives the array.
                    var check = new TransmissionValuesArrayCheck { inputArray = randomArray(randomTransmissionValues) };
                    // A length difference at stage one throws before any element is compared.
                    RoundTripArray(name, check.inputArray, TransmissionValues_Struct.initObjectArray, arrayTransmissionValuesInput, TransmissionValues_Struct.getObjectArray,
                        callbackArrayTransmissionValues, new TransmissionValuesArrayCallbackDelegate(check.OnExecute_TransmissionValuesArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "EventReport":
                {
                    // EventReportCheck holds the report.
                    var check = new EventReportCheck { inputData = randomEventReport() };
                    // Stage one with singleEventReportInput, then callbackEventReport with the
                    // check delegate's pointer.
                    RoundTrip(name, check.inputData, new EventReport_Struct(check.inputData), singleEventReportInput, s => s.getObject(true),
                        callbackEventReport, new EventReportSingleCallbackDelegate(check.OnExecute_EventReport_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "EventReport_Array":
                {
                    // EventReportArrayCheck receives the array.
                    var check = new EventReportArrayCheck { inputArray = randomArray(randomEventReport) };
                    // OnExecute_EventReportArray_ACT is the array callback target.
                    RoundTripArray(name, check.inputArray, EventReport_Struct.initObjectArray, arrayEventReportInput, EventReport_Struct.getObjectArray,
                        callbackArrayEventReport, new EventReportArrayCallbackDelegate(check.OnExecute_EventReportArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "SdaEvent":
                {
                    // SdaEventCheck holds the event record.
                    var check = new SdaEventCheck { inputData = randomSdaEvent() };
                    // The flag lambda reads SdaEventCheck.callbackSucceeded after callbackSdaEvent
                    // returns.
                    RoundTrip(name, check.inputData, new SdaEvent_Struct(check.inputData), singleSdaEventInput, s => s.getObject(true),
                        callbackSdaEvent, new SdaEventSingleCallbackDelegate(check.OnExecute_SdaEvent_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "SdaEvent_Array":
                {
                    // SdaEventArrayCheck receives the array.
                    var check = new SdaEventArrayCheck { inputArray = randomArray(randomSdaEvent) };
                    // SdaEvent_Struct.initObjectArray and getObjectArray convert in the two
                    // directions.
                    RoundTripArray(name, check.inputArray, SdaEvent_Struct.initObjectArray, arraySdaEventInput, SdaEvent_Struct.getObjectArray,
                        callbackArraySdaEvent, new SdaEventArrayCallbackDelegate(check.OnExecute_SdaEventArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "DtsConfig":
                {
                    // DtsConfigCheck holds the config.
                    var check = new DtsConfigCheck { inputData = randomDtsConfig() };
                    // OnExecute_DtsConfig_ACT is the callback target.
                    RoundTrip(name, check.inputData, new DtsConfig_Struct(check.inputData), singleDtsConfigInput, s => s.getObject(true),
                        callbackDtsConfig, new DtsConfigSingleCallbackDelegate(check.OnExecute_DtsConfig_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "DtsConfig_Array":
                {
                    // The array check is DtsConfigArrayCheck, but its method is named
                    // CheckDtsConfigArray, not OnExecute_…_ACT.
                    var check = new DtsConfigArrayCheck { inputArray = randomArray(randomDtsConfig) };
                    // CheckDtsConfigArray is wrapped in DtsConfigArrayCallbackDelegate for
                    // callbackArrayDtsConfig.
                    RoundTripArray(name, check.inputArray, DtsConfig_Struct.initObjectArray, arrayDtsConfigInput, DtsConfig_Struct.getObjectArray,
                        callbackArrayDtsConfig, new DtsConfigArrayCallbackDelegate(check.CheckDtsConfigArray), () => check.callbackSucceeded);
                    return;
                }
                case "InterfaceConfiguration":
                {
                    // InterfaceConfiguration uses a class named SingleCallbackHandler, which fills
                    // the role of a Check class.
                    var check = new InterfaceConfigurationSingleCallbackHandler { inputData = randomInterfaceConfiguration() };
                    // CheckInterfaceConfiguration is the callback target; its class's
                    // callbackSucceeded is read afterwards.
                    RoundTrip(name, check.inputData, new InterfaceConfiguration_Struct(check.inputData), singleInterfaceConfigurationInput, s => s.getObject(true),
                        callbackInterfaceConfiguration, new InterfaceConfigurationSingleCallbackDelegate(check.CheckInterfaceConfiguration), () => check.callbackSucceeded);
                    return;
                }
                case "InterfaceConfiguration_Array":
                {
                    // InterfaceConfigurationArrayCallbackHandler holds the array.
                    var check = new InterfaceConfigurationArrayCallbackHandler { inputArray = randomArray(randomInterfaceConfiguration) };
                    // CheckInterfaceConfigurationArray runs during
                    // callbackArrayInterfaceConfiguration.
                    RoundTripArray(name, check.inputArray, InterfaceConfiguration_Struct.initObjectArray, arrayInterfaceConfigurationInput, InterfaceConfiguration_Struct.getObjectArray,
                        callbackArrayInterfaceConfiguration, new InterfaceConfigurationArrayCallbackDelegate(check.CheckInterfaceConfigurationArray), () => check.callbackSucceeded);
                    return;
                }
                case "InterfaceProvider":
                {
                    // InterfaceProviderSingleCallbackHandler holds the record.
                    var check = new InterfaceProviderSingleCallbackHandler { inputData = randomInterfaceProvider() };
                    // CheckInterfaceProvider is the method reached through the pointer.
                    RoundTrip(name, check.inputData, new InterfaceProvider_Struct(check.inputData), singleInterfaceProviderInput, s => s.getObject(true),
                        callbackInterfaceProvider, new InterfaceProviderSingleCallbackDelegate(check.CheckInterfaceProvider), () => check.callbackSucceeded);
                    return;
                }
                case "InterfaceProvider_Array":
                {
                    // InterfaceProviderArrayCallbackHandler holds the array.
                    var check = new InterfaceProviderArrayCallbackHandler { inputArray = randomArray(randomInterfaceProvider) };
                    // CheckInterfaceProviderArray is wrapped in
                    // InterfaceProviderArrayCallbackDelegate.
                    RoundTripArray(name, check.inputArray, InterfaceProvider_Struct.initObjectArray, arrayInterfaceProviderInput, InterfaceProvider_Struct.getObjectArray,
                        callbackArrayInterfaceProvider, new InterfaceProviderArrayCallbackDelegate(check.CheckInterfaceProviderArray), () => check.callbackSucceeded);
                    return;
                }
                case "Module":
                {
                    // ModuleSingleCallbackHandler holds the module record.
                    var check = new ModuleSingleCallbackHandler { inputData = randomModule() };
                    // Module_Struct is built from inputData; CheckModule is the callback target.
                    RoundTrip(name, check.inputData, new Module_Struct(check.inputData), singleModuleInput, s => s.getObject(true),
                        callbackModule, new ModuleSingleCallbackDelegate(check.CheckModule), () => check.callbackSucceeded);
                    return;
                }
                case "Module_Array":
                {
                    // ModuleArrayCallbackHandler holds the array.
                    var check = new ModuleArrayCallbackHandler { inputArray = randomArray(randomModule) };
                    // CheckModuleArray runs during callbackArrayModule, and its flag is read after
                    // that call returns.
                    RoundTripArray(name, check.inputArray, Module_Struct.initObjectArray, arrayModuleInput, Module_Struct.getObjectArray,
                        callbackArrayModule, new ModuleArrayCallbackDelegate(check.CheckModuleArray), () => check.callbackSucceeded);
                    return;
                }
                case "ResourceAssignment":
                {
                    // ResourceAssignmentSingleCallbackHandler holds the record.
                    var check = new ResourceAssignmentSingleCallbackHandler { inputData = randomResourceAssignment() };
                    // CheckResourceAssignment is wrapped in
                    // ResourceAssignmentSingleCallbackDelegate.
                    RoundTrip(name, check.inputData, new ResourceAssignment_Struct(check.inputData), singleResourceAssignmentInput, s => s.getObject(true),
                        callbackResourceAssignment, new ResourceAssignmentSingleCallbackDelegate(check.CheckResourceAssignment), () => check.callbackSucceeded);
                    return;
                }
                case "ResourceAssignment_Array":
                {
                    // ResourceAssignmentArrayCallbackHandler holds the array.
                    var check = new ResourceAssignmentArrayCallbackHandler { inputArray = randomArray(randomResourceAssignment) };
                    // CheckResourceAssignmentArray is the callback target.
                    RoundTripArray(name, check.inputArray, ResourceAssignment_Struct.initObjectArray, arrayResourceAssignmentInput, ResourceAssignment_Struct.getObjectArray,
                        callbackArrayResourceAssignment, new ResourceAssignmentArrayCallbackDelegate(check.CheckResourceAssignmentArray), () => check.callbackSucceeded);
                    return;
                }
                case "InterfaceResource":
                {
                    // InterfaceResourceSingleCallbackHandler holds the record.
                    var check = new InterfaceResourceSingleCallbackHandler { inputData = randomInterfaceResource() };
                    // Stage one, then CheckInterfaceResource through callbackInterfaceResource.
                    RoundTrip(name, check.inputData, new InterfaceResource_Struct(check.inputData), singleInterfaceResourceInput, s => s.getObject(true),
                        callbackInterfaceResource, new InterfaceResourceSingleCallbackDelegate(check.CheckInterfaceResource), () => check.callbackSucceeded);
                    return;
                }
                case "InterfaceResource_Array":
                {
                    // InterfaceResourceArrayCallbackHandler holds the array.
                    var check = new InterfaceResourceArrayCallbackHandler { inputArray = randomArray(randomInterfaceResource) };
                    // InterfaceResource_Struct.getObjectArray reads the stage-one output with
                    // true.
                    RoundTripArray(name, check.inputArray, InterfaceResource_Struct.initObjectArray, arrayInterfaceResourceInput, InterfaceResource_Struct.getObjectArray,
                        callbackArrayInterfaceResource, new InterfaceResourceArrayCallbackDelegate(check.CheckInterfaceResourceArray), () => check.callbackSucceeded);
                    return;
                }
                case "ScanInterfaceResult":
                {
                    // ScanInterfaceResultSingleCallbackHandler holds the result.
                    var check = new ScanInterfaceResultSingleCallbackHandler { inputData = randomScanInterfaceResult() };
                    // CheckScanInterfaceResult is the callback target.
                    RoundTrip(name, check.inputData, new ScanInterfaceResult_Struct(check.inputData), singleScanInterfaceResultInput, s => s.getObject(true),
                        callbackScanInterfaceResult, new ScanInterfaceResultSingleCallbackDelegate(check.CheckScanInterfaceResult), () => check.callbackSucceeded);
                    return;
                }
                case "ScanInterfaceResult_Array":
                {
                    // ScanInterfaceResultArrayCallbackHandler holds the array.
                    var check = new ScanInterfaceResultArrayCallbackHandler { inputArray = randomArray(randomScanInterfaceResult) };
                    // CheckScanInterfaceResultArray is wrapped in
                    // ScanInterfaceResultArrayCallbackDelegate.
                    RoundTripArray(name, check.inputArray, ScanInterfaceResult_Struct.initObjectArray, arrayScanInterfaceResultInput, ScanInterfaceResult_Struct.getObjectArray,
                        callbackArrayScanInterfaceResult, new ScanInterfaceResultArrayCallbackDelegate(check.CheckScanInterfaceResultArray), () => check.callbackSucceeded);
                    return;
                }
                case "ReadMeasurementResult":
                {
                    // ReadMeasurementResultSingleCallbackHandler holds the record.
                    var check = new ReadMeasurementResultSingleCallbackHandler { inputData = randomReadMeasurementResult() };
                    // CheckReadMeasurementResult runs during callbackReadMeasurementResult.
                    RoundTrip(name, check.inputData, new ReadMeasurementResult_Struct(check.inputData), singleReadMeasurementResultInput, s => s.getObject(true),
                        callbackReadMeasurementResult, new ReadMeasurementResultSingleCallbackDelegate(check.CheckReadMeasurementResult), () => check.callbackSucceeded);
                    return;
                }
                case "ReadMeasurementResult_Array":
                {
                    // ReadMeasurementResultArrayCallbackHandler holds the array.
                    var check = new ReadMeasurementResultArrayCallbackHandler { inputArray = randomArray(randomReadMeasurementResult) };
                    // CheckReadMeasurementResultArray is the array callback target.
                    RoundTripArray(name, check.inputArray, ReadMeasurementResult_Struct.initObjectArray, arrayReadMeasurementResultInput, ReadMeasurementResult_Struct.getObjectArray,
                        callbackArrayReadMeasurementResult, new ReadMeasurementResultArrayCallbackDelegate(check.CheckReadMeasurementResultArray), () => check.callbackSucceeded);
                    return;
                }
                case "GlobalProtocolParameterSet":
                {
                    // GlobalProtocolParameterSetSingleCallbackHandler holds the parameter set.
                    var check = new GlobalProtocolParameterSetSingleCallbackHandler { inputData = randomGlobalProtocolParameterSet() };
                    // CheckGlobalProtocolParameterSet is the callback target.
                    RoundTrip(name, check.inputData, new GlobalProtocolParameterSet_Struct(check.inputData), singleGlobalProtocolParameterSetInput, s => s.getObject(true),
                        callbackGlobalProtocolParameterSet, new GlobalProtocolParameterSetSingleCallbackDelegate(check.CheckGlobalProtocolParameterSet), () => check.callbackSucceeded);
                    return;
                }
                case "GlobalProtocolParameterSet_Array":
                {
                    // GlobalProtocolParameterSetArrayCallbackHandler holds the array.
                    var check = new GlobalProtocolParameterSetArrayCallbackHandler { inputArray = randomArray(randomGlobalProtocolParameterSet) };
                    // CheckGlobalProtocolParameterSetArray is wrapped and kept alive across
                    // callbackArrayGlobalProtocolParameterSet.
                    RoundTripArray(name, check.inputArray, GlobalProtocolParameterSet_Struct.initObjectArray, arrayGlobalProtocolParameterSetInput, GlobalProtocolParameterSet_Struct.getObjectArray,
                        callbackArrayGlobalProtocolParameterSet, new GlobalProtocolParameterSetArrayCallbackDelegate(check.CheckGlobalProtocolParameterSetArray), () => check.callbackSucceeded);
                    return;
                }
                case "GlobalProtocolParameter":
                {
                    // The single-parameter type goes back to the generic RecordCheck, reading the
                    // callback record with getObject(false).
                    var check = new RecordCheck<GlobalProtocolParameter, GlobalProtocolParameter_Struct> { inputData = randomGlobalProtocolParameter(), read = s => s.getObject(false) };
                    // OnCallback stores whether that record equals inputData; the last call's
                    // result is the one read.
                    RoundTrip(name, check.inputData, new GlobalProtocolParameter_Struct(check.inputData), singleGlobalProtocolParameterInput, s => s.getObject(true),
                        callbackGlobalProtocolParameter, new GlobalProtocolParameterSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "GlobalProtocolParameter_Array":
                {
                    // RecordArrayCheck<GlobalProtocolParameter> uses
                    // GlobalProtocolParameter_Struct.getObjectArray as its reader.
                    var check = new RecordArrayCheck<GlobalProtocolParameter> { inputArray = randomArray(randomGlobalProtocolParameter), read = GlobalProtocolParameter_Struct.getObjectArray };
                    // The flag becomes true only if callbackArrayGlobalProtocolParameter delivers
                    // an array of equal length with every element equal in order.
                    RoundTripArray(name, check.inputArray, GlobalProtocolParameter_Struct.initObjectArray, arrayGlobalProtocolParameterInput, GlobalProtocolParameter_Struct.getObjectArray,
                        callbackArrayGlobalProtocolParameter, new GlobalProtocolParameterArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "SystemStatus":
                {
                    // Generic RecordCheck for SystemStatus and SystemStatus_Struct.
                    var check = new RecordCheck<SystemStatus, SystemStatus_Struct> { inputData = randomSystemStatus(), read = s => s.getObject(false) };
                    // SystemStatusSingleCallbackDelegate is the non-generic wrapper needed for the
                    // function pointer.
                    RoundTrip(name, check.inputData, new SystemStatus_Struct(check.inputData), singleSystemStatusInput, s => s.getObject(true),
                        callbackSystemStatus, new SystemStatusSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "SystemStatus_Array":
                {
                    // RecordArrayCheck for SystemStatus, with inputArray filled by randomArray.
                    var check = new RecordArrayCheck<SystemStatus> { inputArray = randomArray(randomSystemStatus), read = SystemStatus_Struct.getObjectArray };
                    // A callback array with one element fewer makes OnCallback return at the
                    // length test, and the run fails.
                    RoundTripArray(name, check.inputArray, SystemStatus_Struct.initObjectArray, arraySystemStatusInput, SystemStatus_Struct.getObjectArray,
                        callbackArraySystemStatus, new SystemStatusArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "RequestResult":
                {
                    // Generic RecordCheck for RequestResult.
                    var check = new RecordCheck<RequestResult, RequestResult_Struct> { inputData = randomRequestResult(), read = s => s.getObject(false) };
                    // Stage one reads with getObject(true); the check's reader uses
                    // getObject(false).
                    RoundTrip(name, check.inputData, new RequestResult_Struct(check.inputData), singleRequestResultInput, s => s.getObject(true),
                        callbackRequestResult, new RequestResultSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "RequestResult_Array":
                {
                    // RecordArrayCheck for RequestResult.
                    var check = new RecordArrayCheck<RequestResult> { inputArray = randomArray(randomRequestResult), read = RequestResult_Struct.getObjectArray };
                    // The check reads the callback array with false, RoundTripArray reads the
                    // stage-one output with true.
                    RoundTripArray(name, check.inputArray, RequestResult_Struct.initObjectArray, arrayRequestResultInput, RequestResult_Struct.getObjectArray,
                        callbackArrayRequestResult, new RequestResultArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "NegativeResponse":
                {
                    // Generic RecordCheck for NegativeResponse.
                    var check = new RecordCheck<NegativeResponse, NegativeResponse_Struct> { inputData = randomNegativeResponse(), read = s => s.getObject(false) };
                    // A false flag after callbackNegativeResponse throws "Marshal test
                    // NegativeResponse: the callback got another record".
                    RoundTrip(name, check.inputData, new NegativeResponse_Struct(check.inputData), singleNegativeResponseInput, s => s.getObject(true),
                        callbackNegativeResponse, new NegativeResponseSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "NegativeResponse_Array":
                {
                    // RecordArrayCheck for NegativeResponse.
                    var check = new RecordArrayCheck<NegativeResponse> { inputArray = randomArray(randomNegativeResponse), read = NegativeResponse_Struct.getObjectArray };
                    // Stage one must return the same number of NegativeResponse elements before
                    // the callback is attempted.
                    RoundTripArray(name, check.inputArray, NegativeResponse_Struct.initObjectArray, arrayNegativeResponseInput, NegativeResponse_Struct.getObjectArray,
                        callbackArrayNegativeResponse, new NegativeResponseArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "CyclicStartConfig":
                {
                    // Generic RecordCheck for CyclicStartConfig.
                    var check = new RecordCheck<CyclicStartConfig, CyclicStartConfig_Struct> { inputData = randomCyclicStartConfig(), read = s => s.getObject(false) };
                    // CyclicStartConfig_Struct is built once and passed by reference to both
                    // entries.
                    RoundTrip(name, check.inputData, new CyclicStartConfig_Struct(check.inputData), singleCyclicStartConfigInput, s => s.getObject(true),
                        callbackCyclicStartConfig, new CyclicStartConfigSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "CyclicStartConfig_Array":
                {
                    // RecordArrayCheck for CyclicStartConfig.
                    var check = new RecordArrayCheck<CyclicStartConfig> { inputArray = randomArray(randomCyclicStartConfig), read = CyclicStartConfig_Struct.getObjectArray };
                    // The first differing callback element stops OnCallback with the flag still
                    // false.
                    RoundTripArray(name, check.inputArray, CyclicStartConfig_Struct.initObjectArray, arrayCyclicStartConfigInput, CyclicStartConfig_Struct.getObjectArray,
                        callbackArrayCyclicStartConfig, new CyclicStartConfigArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "CyclicStartResult":
                {
                    // Generic RecordCheck for CyclicStartResult.
                    var check = new RecordCheck<CyclicStartResult, CyclicStartResult_Struct> { inputData = randomCyclicStartResult(), read = s => s.getObject(false) };
                    // OnCallback compares read(param) with inputData using CyclicStartResult's
                    // CompareTo.
                    RoundTrip(name, check.inputData, new CyclicStartResult_Struct(check.inputData), singleCyclicStartResultInput, s => s.getObject(true),
                        callbackCyclicStartResult, new CyclicStartResultSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "CyclicStartResult_Array":
                {
                    // RecordArrayCheck for CyclicStartResult.
                    var check = new RecordArrayCheck<CyclicStartResult> { inputArray = randomArray(randomCyclicStartResult), read = CyclicStartResult_Struct.getObjectArray };
                    // Element comparisons use input[i].CompareTo(...) in both stages, so the sent
                    // element is the receiver of the call.
                    RoundTripArray(name, check.inputArray, CyclicStartResult_Struct.initObjectArray, arrayCyclicStartResultInput, CyclicStartResult_Struct.getObjectArray,
                        callbackArrayCyclicStartResult, new CyclicStartResultArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "CyclicServiceResult":
                {
                    // Generic RecordCheck for CyclicServiceResult.
                    var check = new RecordCheck<CyclicServiceResult, CyclicServiceResult_Struct> { inputData = randomCyclicServiceResult(), read = s => s.getObject(false) };
                    // The flag lambda reads the field after callbackCyclicServiceResult returns.
                    RoundTrip(name, check.inputData, new CyclicServiceResult_Struct(check.inputData), singleCyclicServiceResultInput, s => s.getObject(true),
                        callbackCyclicServiceResult, new CyclicServiceResultSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "CyclicServiceResult_Array":
                {
                    // RecordArrayCheck for CyclicServiceResult.
                    var check = new RecordArrayCheck<CyclicServiceResult> { inputArray = randomArray(randomCyclicServiceResult), read = CyclicServiceResult_Struct.getObjectArray };
                    // initObjectArray fills the native array, which stage two reuses unchanged
                    // from stage one's by-ref call.
                    RoundTripArray(name, check.inputArray, CyclicServiceResult_Struct.initObjectArray, arrayCyclicServiceResultInput, CyclicServiceResult_Struct.getObjectArray,
                        callbackArrayCyclicServiceResult, new CyclicServiceResultArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "ProjectDetails":
                {
                    // Generic RecordCheck for ProjectDetails.
                    var check = new RecordCheck<ProjectDetails, ProjectDetails_Struct> { inputData = randomProjectDetails(), read = s => s.getObject(false) };
                    // T is ProjectDetails and S is ProjectDetails_Struct, inferred from the second
                    // and third arguments.
                    RoundTrip(name, check.inputData, new ProjectDetails_Struct(check.inputData), singleProjectDetailsInput, s => s.getObject(true),
                        callbackProjectDetails, new ProjectDetailsSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "ProjectDetails_Array":
                {
                    // RecordArrayCheck for ProjectDetails.
                    var check = new RecordArrayCheck<ProjectDetails> { inputArray = randomArray(randomProjectDetails), read = ProjectDetails_Struct.getObjectArray };
                    // A length difference at stage one throws "Marshal test ProjectDetails_Array:
                    // the array came back with another length".
                    RoundTripArray(name, check.inputArray, ProjectDetails_Struct.initObjectArray, arrayProjectDetailsInput, ProjectDetails_Struct.getObjectArray,
                        callbackArrayProjectDetails, new ProjectDetailsArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "DbFileInfo":
                {
                    // Generic RecordCheck for DbFileInfo.
                    var check = new RecordCheck<DbFileInfo, DbFileInfo_Struct> { inputData = randomDbFileInfo(), read = s => s.getObject(false) };
                    // DbFileInfo_Struct carries inputData into both native calls.
                    RoundTrip(name, check.inputData, new DbFileInfo_Struct(check.inputData), singleDbFileInfoInput, s => s.getObject(true),
                        callbackDbFileInfo, new DbFileInfoSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "DbFileInfo_Array":
                {
                    // RecordArrayCheck for DbFileInfo.
                    var check = new RecordArrayCheck<DbFileInfo> { inputArray = randomArray(randomDbFileInfo), read = DbFileInfo_Struct.getObjectArray };
                    // The check's reader and RoundTripArray's reader are the same
                    // DbFileInfo_Struct.getObjectArray.
                    RoundTripArray(name, check.inputArray, DbFileInfo_Struct.initObjectArray, arrayDbFileInfoInput, DbFileInfo_Struct.getObjectArray,
                        callbackArrayDbFileInfo, new DbFileInfoArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "InterfaceInformation":
                {
                    // Generic RecordCheck for InterfaceInformation.
                    var check = new RecordCheck<InterfaceInformation, InterfaceInformation_Struct> { inputData = randomInterfaceInformation(), read = s => s.getObject(false) };
                    // InterfaceInformationSingleCallbackDelegate wraps OnCallback for
                    // callbackInterfaceInformation.
                    RoundTrip(name, check.inputData, new InterfaceInformation_Struct(check.inputData), singleInterfaceInformationInput, s => s.getObject(true),
                        callbackInterfaceInformation, new InterfaceInformationSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "InterfaceInformation_Array":
                {
                    // RecordArrayCheck for InterfaceInformation.
                    var check = new RecordArrayCheck<InterfaceInformation> { inputArray = randomArray(randomInterfaceInformation), read = InterfaceInformation_Struct.getObjectArray };
                    // The flag only becomes true on a full match and is never reset by a later
                    // call.
                    RoundTripArray(name, check.inputArray, InterfaceInformation_Struct.initObjectArray, arrayInterfaceInformationInput, InterfaceInformation_Struct.getObjectArray,
                        callbackArrayInterfaceInformation, new InterfaceInformationArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "ResourceInformation":
                {
                    // Generic RecordCheck for ResourceInformation.
                    var check = new RecordCheck<ResourceInformation, ResourceInformation_Struct> { inputData = randomResourceInformation(), read = s => s.getObject(false) };
                    // Stage one, then the callback stage with the same ResourceInformation_Struct.
                    RoundTrip(name, check.inputData, new ResourceInformation_Struct(check.inputData), singleResourceInformationInput, s => s.getObject(true),
                        callbackResourceInformation, new ResourceInformationSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "ResourceInformation_Array":
                {
                    // RecordArrayCheck for ResourceInformation.
                    var check = new RecordArrayCheck<ResourceInformation> { inputArray = randomArray(randomResourceInformation), read = ResourceInformation_Struct.getObjectArray };
                    // Elements are matched by index, so equal records in a different order fail.
                    RoundTripArray(name, check.inputArray, ResourceInformation_Struct.initObjectArray, arrayResourceInformationInput, ResourceInformation_Struct.getObjectArray,
                        callbackArrayResourceInformation, new ResourceInformationArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "FlashSessionInfo":
                {
                    // Generic RecordCheck for FlashSessionInfo.
                    var check = new RecordCheck<FlashSessionInfo, FlashSessionInfo_Struct> { inputData = randomFlashSessionInfo(), read = s => s.getObject(false) };
                    // If callbackFlashSessionInfo never calls back, the flag keeps its initial
                    // false and RoundTrip throws.
                    RoundTrip(name, check.inputData, new FlashSessionInfo_Struct(check.inputData), singleFlashSessionInfoInput, s => s.getObject(true),
                        callbackFlashSessionInfo, new FlashSessionInfoSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "FlashSessionInfo_Array":
                {
                    // RecordArrayCheck for FlashSessionInfo.
                    var check = new RecordArrayCheck<FlashSessionInfo> { inputArray = randomArray(randomFlashSessionInfo), read = FlashSessionInfo_Struct.getObjectArray };
                    // FlashSessionInfo_Struct.initObjectArray converts the managed array for both
                    // entries.
                    RoundTripArray(name, check.inputArray, FlashSessionInfo_Struct.initObjectArray, arrayFlashSessionInfoInput, FlashSessionInfo_Struct.getObjectArray,
                        callbackArrayFlashSessionInfo, new FlashSessionInfoArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "FlashSegmentInfo":
                {
                    // Generic RecordCheck for FlashSegmentInfo.
                    var check = new RecordCheck<FlashSegmentInfo, FlashSegmentInfo_Struct> { inputData = randomFlashSegmentInfo(), read = s => s.getObject(false) };
                    // FlashSegmentInfoSingleCallbackDelegate is the non-generic wrapper for
                    // OnCallback.
                    RoundTrip(name, check.inputData, new FlashSegmentInfo_Struct(check.inputData), singleFlashSegmentInfoInput, s => s.getObject(true),
                        callbackFlashSegmentInfo, new FlashSegmentInfoSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "FlashSegmentInfo_Array":
                {
                    // RecordArrayCheck for FlashSegmentInfo.
                    var check = new RecordArrayCheck<FlashSegmentInfo> { inputArray = randomArray(randomFlashSegmentInfo), read = FlashSegmentInfo_Struct.getObjectArray };
                    // Stage one must hand back every element unchanged before the callback runs.
                    RoundTripArray(name, check.inputArray, FlashSegmentInfo_Struct.initObjectArray, arrayFlashSegmentInfoInput, FlashSegmentInfo_Struct.getObjectArray,
                        callbackArrayFlashSegmentInfo, new FlashSegmentInfoArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "FlashDataBlockInfo":
                {
                    // Generic RecordCheck for FlashDataBlockInfo.
                    var check = new RecordCheck<FlashDataBlockInfo, FlashDataBlockInfo_Struct> { inputData = randomFlashDataBlockInfo(), read = s => s.getObject(false) };
                    // The data block record is compared once at stage one and once inside
                    // OnCallback.
                    RoundTrip(name, check.inputData, new FlashDataBlockInfo_Struct(check.inputData), singleFlashDataBlockInfoInput, s => s.getObject(true),
                        callbackFlashDataBlockInfo, new FlashDataBlockInfoSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "FlashDataBlockInfo_Array":
                {
                    // RecordArrayCheck for FlashDataBlockInfo.
                    var check = new RecordArrayCheck<FlashDataBlockInfo> { inputArray = randomArray(randomFlashDataBlockInfo), read = FlashDataBlockInfo_Struct.getObjectArray };
                    // A mismatch at index 0 reads "Marshal test FlashDataBlockInfo_Array: element
                    // 0 came back changed".
                    RoundTripArray(name, check.inputArray, FlashDataBlockInfo_Struct.initObjectArray, arrayFlashDataBlockInfoInput, FlashDataBlockInfo_Struct.getObjectArray,
                        callbackArrayFlashDataBlockInfo, new FlashDataBlockInfoArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "InterfaceProviderDyn":
                {
                    // Generic RecordCheck for InterfaceProviderDyn, not the handler class used for
                    // InterfaceProvider.
                    var check = new RecordCheck<InterfaceProviderDyn, InterfaceProviderDyn_Struct> { inputData = randomInterfaceProviderDyn(), read = s => s.getObject(false) };
                    // InterfaceProviderDyn_Struct is built from the same inputData that OnCallback
                    // compares with.
                    RoundTrip(name, check.inputData, new InterfaceProviderDyn_Struct(check.inputData), singleInterfaceProviderDynInput, s => s.getObject(true),
                        callbackInterfaceProviderDyn, new InterfaceProviderDynSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "InterfaceProviderDyn_Array":
                {
                    // RecordArrayCheck for InterfaceProviderDyn.
                    var check = new RecordArrayCheck<InterfaceProviderDyn> { inputArray = randomArray(randomInterfaceProviderDyn), read = InterfaceProviderDyn_Struct.getObjectArray };
                    // The flag is read through the lambda after callbackArrayInterfaceProviderDyn
                    // returns.
                    RoundTripArray(name, check.inputArray, InterfaceProviderDyn_Struct.initObjectArray, arrayInterfaceProviderDynInput, InterfaceProviderDyn_Struct.getObjectArray,
                        callbackArrayInterfaceProviderDyn, new InterfaceProviderDynArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "VariantInfo":
                {
                    // Generic RecordCheck for VariantInfo.
                    var check = new RecordCheck<VariantInfo, VariantInfo_Struct> { inputData = randomVariantInfo(), read = s => s.getObject(false) };
                    // OnCallback stores the comparison result of each call, so the last call
                    // decides.
                    RoundTrip(name, check.inputData, new VariantInfo_Struct(check.inputData), singleVariantInfoInput, s => s.getObject(true),
                        callbackVariantInfo, new VariantInfoSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "VariantInfo_Array":
                {
                    // RecordArrayCheck for VariantInfo.
                    var check = new RecordArrayCheck<VariantInfo> { inputArray = randomArray(randomVariantInfo), read = VariantInfo_Struct.getObjectArray };
                    // VariantInfo_Struct.getObjectArray reads both the stage-one output and, with
                    // false, the callback array.
                    RoundTripArray(name, check.inputArray, VariantInfo_Struct.initObjectArray, arrayVariantInfoInput, VariantInfo_Struct.getObjectArray,
                        callbackArrayVariantInfo, new VariantInfoArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "FlashResult":
                {
                    // Generic RecordCheck for FlashResult.
                    var check = new RecordCheck<FlashResult, FlashResult_Struct> { inputData = randomFlashResult(), read = s => s.getObject(false) };
                    // Stage-one output goes through getObject(true) before it is compared.
                    RoundTrip(name, check.inputData, new FlashResult_Struct(check.inputData), singleFlashResultInput, s => s.getObject(true),
                        callbackFlashResult, new FlashResultSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "FlashResult_Array":
                {
                    // RecordArrayCheck for FlashResult.
                    var check = new RecordArrayCheck<FlashResult> { inputArray = randomArray(randomFlashResult), read = FlashResult_Struct.getObjectArray };
                    // Both array entries get the same native array built from inputArray.
                    RoundTripArray(name, check.inputArray, FlashResult_Struct.initObjectArray, arrayFlashResultInput, FlashResult_Struct.getObjectArray,
                        callbackArrayFlashResult, new FlashResultArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "DoIPParameter":
                {
                    // Generic RecordCheck for DoIPParameter.
                    var check = new RecordCheck<DoIPParameter, DoIPParameter_Struct> { inputData = randomDoIPParameter(), read = s => s.getObject(false) };
                    // DoIPParameterSingleCallbackDelegate is kept alive across
                    // callbackDoIPParameter.
                    RoundTrip(name, check.inputData, new DoIPParameter_Struct(check.inputData), singleDoIPParameterInput, s => s.getObject(true),
                        callbackDoIPParameter, new DoIPParameterSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "DoIPParameter_Array":
                {
                    // RecordArrayCheck for DoIPParameter.
                    var check = new RecordArrayCheck<DoIPParameter> { inputArray = randomArray(randomDoIPParameter), read = DoIPParameter_Struct.getObjectArray };
                    // OnCallback returns at the first differing DoIPParameter, leaving the flag
                    // false.
                    RoundTripArray(name, check.inputArray, DoIPParameter_Struct.initObjectArray, arrayDoIPParameterInput, DoIPParameter_Struct.getObjectArray,
                        callbackArrayDoIPParameter, new DoIPParameterArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "FileSystemElement":
                {
                    // Generic RecordCheck for FileSystemElement.
                    var check = new RecordCheck<FileSystemElement, FileSystemElement_Struct> { inputData = randomFileSystemElement(), read = s => s.getObject(false) };
                    // FileSystemElement_Struct is sent by reference to both entries.
                    RoundTrip(name, check.inputData, new FileSystemElement_Struct(check.inputData), singleFileSystemElementInput, s => s.getObject(true),
                        callbackFileSystemElement, new FileSystemElementSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "FileSystemElement_Array":
                {
                    // RecordArrayCheck for FileSystemElement.
                    var check = new RecordArrayCheck<FileSystemElement> { inputArray = randomArray(randomFileSystemElement), read = FileSystemElement_Struct.getObjectArray };
                    // Output length must equal inputArray.Length before any element is compared.
                    RoundTripArray(name, check.inputArray, FileSystemElement_Struct.initObjectArray, arrayFileSystemElementInput, FileSystemElement_Struct.getObjectArray,
                        callbackArrayFileSystemElement, new FileSystemElementArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "DirectoryInfo":
                {
                    // Generic RecordCheck for DirectoryInfo. Only System is imported here, so the
                    // name refers to the type in this namespace.
                    var check = new RecordCheck<DirectoryInfo, DirectoryInfo_Struct> { inputData = randomDirectoryInfo(), read = s => s.getObject(false) };
                    // DirectoryInfo_Struct carries the record into both native calls.
                    RoundTrip(name, check.inputData, new DirectoryInfo_Struct(check.inputData), singleDirectoryInfoInput, s => s.getObject(true),
                        callbackDirectoryInfo, new DirectoryInfoSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "DirectoryInfo_Array":
                {
                    // RecordArrayCheck for DirectoryInfo.
                    var check = new RecordArrayCheck<DirectoryInfo> { inputArray = randomArray(randomDirectoryInfo), read = DirectoryInfo_Struct.getObjectArray };
                    // The callback array is read with false and must match inputArray element by
                    // element.
                    RoundTripArray(name, check.inputArray, DirectoryInfo_Struct.initObjectArray, arrayDirectoryInfoInput, DirectoryInfo_Struct.getObjectArray,
                        callbackArrayDirectoryInfo, new DirectoryInfoArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "FileInfo":
                {
                    // Generic RecordCheck for FileInfo, resolved in this namespace as with
                    // DirectoryInfo.
                    var check = new RecordCheck<FileInfo, FileInfo_Struct> { inputData = randomFileInfo(), read = s => s.getObject(false) };
                    // Stage one, then callbackFileInfo with a pointer to OnCallback.
                    RoundTrip(name, check.inputData, new FileInfo_Struct(check.inputData), singleFileInfoInput, s => s.getObject(true),
                        callbackFileInfo, new FileInfoSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "FileInfo_Array":
                {
                    // RecordArrayCheck for FileInfo.
                    var check = new RecordArrayCheck<FileInfo> { inputArray = randomArray(randomFileInfo), read = FileInfo_Struct.getObjectArray };
                    // A reordered FileInfo array fails at stage one.
                    RoundTripArray(name, check.inputArray, FileInfo_Struct.initObjectArray, arrayFileInfoInput, FileInfo_Struct.getObjectArray,
                        callbackArrayFileInfo, new FileInfoArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "EcuOrder":
                {
                    // Generic RecordCheck for EcuOrder.
                    var check = new RecordCheck<EcuOrder, EcuOrder_Struct> { inputData = randomEcuOrder(), read = s => s.getObject(false) };
                    // EcuOrder_Struct is built from inputData while RoundTrip's arguments are
                    // evaluated.
                    RoundTrip(name, check.inputData, new EcuOrder_Struct(check.inputData), singleEcuOrderInput, s => s.getObject(true),
                        callbackEcuOrder, new EcuOrderSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "EcuOrder_Array":
                {
                    // RecordArrayCheck for EcuOrder.
                    var check = new RecordArrayCheck<EcuOrder> { inputArray = randomArray(randomEcuOrder), read = EcuOrder_Struct.getObjectArray };
                    // EcuOrder_Struct.initObjectArray fills the native array that both entries
                    // use.
                    RoundTripArray(name, check.inputArray, EcuOrder_Struct.initObjectArray, arrayEcuOrderInput, EcuOrder_Struct.getObjectArray,
                        callbackArrayEcuOrder, new EcuOrderArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "EcuLogicalLink":
                {
                    // Generic RecordCheck for EcuLogicalLink.
                    var check = new RecordCheck<EcuLogicalLink, EcuLogicalLink_Struct> { inputData = randomEcuLogicalLink(), read = s => s.getObject(false) };
                    // A false flag after callbackEcuLogicalLink throws "...: the callback got
                    // another record".
                    RoundTrip(name, check.inputData, new EcuLogicalLink_Struct(check.inputData), singleEcuLogicalLinkInput, s => s.getObject(true),
                        callbackEcuLogicalLink, new EcuLogicalLinkSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "EcuLogicalLink_Array":
                {
                    // RecordArrayCheck for EcuLogicalLink.
                    var check = new RecordArrayCheck<EcuLogicalLink> { inputArray = randomArray(randomEcuLogicalLink), read = EcuLogicalLink_Struct.getObjectArray };
                    // The flag turns true only for an equal-length array with every element equal.
                    RoundTripArray(name, check.inputArray, EcuLogicalLink_Struct.initObjectArray, arrayEcuLogicalLinkInput, EcuLogicalLink_Struct.getObjectArray,
                        callbackArrayEcuLogicalLink, new EcuLogicalLinkArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "EcuOrderItem":
                {
                    // Generic RecordCheck for EcuOrderItem.
                    var check = new RecordCheck<EcuOrderItem, EcuOrderItem_Struct> { inputData = randomEcuOrderItem(), read = s => s.getObject(false) };
                    // Stage one compares the returned EcuOrderItem with inputData through
                    // CompareTo.
                    RoundTrip(name, check.inputData, new EcuOrderItem_Struct(check.inputData), singleEcuOrderItemInput, s => s.getObject(true),
                        callbackEcuOrderItem, new EcuOrderItemSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "EcuOrderItem_Array":
                {
                    // RecordArrayCheck for EcuOrderItem.
                    var check = new RecordArrayCheck<EcuOrderItem> { inputArray = randomArray(randomEcuOrderItem), read = EcuOrderItem_Struct.getObjectArray };
                    // EcuOrderItemArrayCallbackDelegate wraps OnCallback.
                    RoundTripArray(name, check.inputArray, EcuOrderItem_Struct.initObjectArray, arrayEcuOrderItemInput, EcuOrderItem_Struct.getObjectArray,
                        callbackArrayEcuOrderItem, new EcuOrderItemArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "ModuleDyn":
                {
                    // Generic RecordCheck for ModuleDyn, not the handler class used for Module.
                    var check = new RecordCheck<ModuleDyn, ModuleDyn_Struct> { inputData = randomModuleDyn(), read = s => s.getObject(false) };
                    // ModuleDyn_Struct carries the record into both calls.
                    RoundTrip(name, check.inputData, new ModuleDyn_Struct(check.inputData), singleModuleDynInput, s => s.getObject(true),
                        callbackModuleDyn, new ModuleDynSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "ModuleDyn_Array":
                {
                    // RecordArrayCheck for ModuleDyn.
                    var check = new RecordArrayCheck<ModuleDyn> { inputArray = randomArray(randomModuleDyn), read = ModuleDyn_Struct.getObjectArray };
                    // A length mismatch at stage one throws before the callback stage.
                    RoundTripArray(name, check.inputArray, ModuleDyn_Struct.initObjectArray, arrayModuleDynInput, ModuleDyn_Struct.getObjectArray,
                        callbackArrayModuleDyn, new ModuleDynArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "DoIPModule":
                {
                    // Generic RecordCheck for DoIPModule.
                    var check = new RecordCheck<DoIPModule, DoIPModule_Struct> { inputData = randomDoIPModule(), read = s => s.getObject(false) };
                    // The callback compares with getObject(false) of the received struct.
                    RoundTrip(name, check.inputData, new DoIPModule_Struct(check.inputData), singleDoIPModuleInput, s => s.getObject(true),
                        callbackDoIPModule, new DoIPModuleSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "DoIPModule_Array":
                {
                    // RecordArrayCheck for DoIPModule.
                    var check = new RecordArrayCheck<DoIPModule> { inputArray = randomArray(randomDoIPModule), read = DoIPModule_Struct.getObjectArray };
                    // Index order is part of the check in both stages.
                    RoundTripArray(name, check.inputArray, DoIPModule_Struct.initObjectArray, arrayDoIPModuleInput, DoIPModule_Struct.getObjectArray,
                        callbackArrayDoIPModule, new DoIPModuleArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "DoIPNode":
                {
                    // Generic RecordCheck for DoIPNode.
                    var check = new RecordCheck<DoIPNode, DoIPNode_Struct> { inputData = randomDoIPNode(), read = s => s.getObject(false) };
                    // DoIPNodeSingleCallbackDelegate is the non-generic wrapper around OnCallback.
                    RoundTrip(name, check.inputData, new DoIPNode_Struct(check.inputData), singleDoIPNodeInput, s => s.getObject(true),
                        callbackDoIPNode, new DoIPNodeSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "DoIPNode_Array":
                {
                    // RecordArrayCheck for DoIPNode.
                    var check = new RecordArrayCheck<DoIPNode> { inputArray = randomArray(randomDoIPNode), read = DoIPNode_Struct.getObjectArray };
                    // The check's flag is read after callbackArrayDoIPNode returns.
                    RoundTripArray(name, check.inputArray, DoIPNode_Struct.initObjectArray, arrayDoIPNodeInput, DoIPNode_Struct.getObjectArray,
                        callbackArrayDoIPNode, new DoIPNodeArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "SmartApiConfig":
                {
                    // Generic RecordCheck for SmartApiConfig.
                    var check = new RecordCheck<SmartApiConfig, SmartApiConfig_Struct> { inputData = randomSmartApiConfig(), read = s => s.getObject(false) };
                    // SmartApiConfig_Struct is sent to singleSmartApiConfigInput and then to
                    // callbackSmartApiConfig.
                    RoundTrip(name, check.inputData, new SmartApiConfig_Struct(check.inputData), singleSmartApiConfigInput, s => s.getObject(true),
                        callbackSmartApiConfig, new SmartApiConfigSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "SmartApiConfig_Array":
                {
                    // RecordArrayCheck for SmartApiConfig.
                    var check = new RecordArrayCheck<SmartApiConfig> { inputArray = randomArray(randomSmartApiConfig), read = SmartApiConfig_Struct.getObjectArray };
                    // Both stages compare against the same inputArray.
                    RoundTripArray(name, check.inputArray, SmartApiConfig_Struct.initObjectArray, arraySmartApiConfigInput, SmartApiConfig_Struct.getObjectArray,
                        callbackArraySmartApiConfig, new SmartApiConfigArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "ServerConfig":
                {
                    // Generic RecordCheck for ServerConfig, the last type handled by the generic
                    // classes in this switch.
                    var check = new RecordCheck<ServerConfig, ServerConfig_Struct> { inputData = randomServerConfig(), read = s => s.getObject(false) };
                    // OnCallback is wrapped in ServerConfigSingleCallbackDelegate.
                    RoundTrip(name, check.inputData, new ServerConfig_Struct(check.inputData), singleServerConfigInput, s => s.getObject(true),
                        callbackServerConfig, new ServerConfigSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "ServerConfig_Array":
                {
                    // RecordArrayCheck for ServerConfig.
                    var check = new RecordArrayCheck<ServerConfig> { inputArray = randomArray(randomServerConfig), read = ServerConfig_Struct.getObjectArray };
                    // A shorter callback array, for example 1 received for 2 sent, leaves the flag
                    // false.
                    RoundTripArray(name, check.inputArray, ServerConfig_Struct.initObjectArray, arrayServerConfigInput, ServerConfig_Struct.getObjectArray,
                        callbackArrayServerConfig, new ServerConfigArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "VendorModule":
                {
                    // From here, dedicated CallbackCheck classes take over again;
                    // VendorModuleCallbackCheck holds the record.
                    var check = new VendorModuleCallbackCheck { inputData = randomVendorModule() };
                    // Its OnCallback is the target reached from callbackVendorModule.
                    RoundTrip(name, check.inputData, new VendorModule_Struct(check.inputData), singleVendorModuleInput, s => s.getObject(true),
                        callbackVendorModule, new VendorModuleSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "VendorModule_Array":
                {
                    // VendorModuleArrayCallbackCheck holds the array.
                    var check = new VendorModuleArrayCallbackCheck { inputArray = randomArray(randomVendorModule) };
                    // VendorModule_Struct.initObjectArray converts the array once for both
                    // entries.
                    RoundTripArray(name, check.inputArray, VendorModule_Struct.initObjectArray, arrayVendorModuleInput, VendorModule_Struct.getObjectArray,
                        callbackArrayVendorModule, new VendorModuleArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "SmartApiServerConfig":
                {
                    // SmartApiServerConfigCallbackCheck holds the config.
                    var check = new SmartApiServerConfigCallbackCheck { inputData = randomSmartApiServerConfig() };
                    // SmartApiServerConfig_Struct is built from inputData before any native call.
                    RoundTrip(name, check.inputData, new SmartApiServerConfig_Struct(check.inputData), singleSmartApiServerConfigInput, s => s.getObject(true),
                        callbackSmartApiServerConfig, new SmartApiServerConfigSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "SmartApiServerConfig_Array":
                {
                    // SmartApiServerConfigArrayCallbackCheck holds the array.
                    var check = new SmartApiServerConfigArrayCallbackCheck { inputArray = randomArray(randomSmartApiServerConfig) };
                    // Stage one compares lengths first, then each element.
                    RoundTripArray(name, check.inputArray, SmartApiServerConfig_Struct.initObjectArray, arraySmartApiServerConfigInput, SmartApiServerConfig_Struct.getObjectArray,
                        callbackArraySmartApiServerConfig, new SmartApiServerConfigArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "UserInfo":
                {
                    // UserInfoCallbackCheck holds the record.
                    var check = new UserInfoCallbackCheck { inputData = randomUserInfo() };
                    // A stage-one difference throws before OnCallback can run.
                    RoundTrip(name, check.inputData, new UserInfo_Struct(check.inputData), singleUserInfoInput, s => s.getObject(true),
                        callbackUserInfo, new UserInfoSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "UserInfo_Array":
                {
                    // UserInfoArrayCallbackCheck holds the array.
                    var check = new UserInfoArrayCallbackCheck { inputArray = randomArray(randomUserInfo) };
                    // OnCallback of the array check is wrapped in UserInfoArrayCallbackDelegate.
                    RoundTripArray(name, check.inputArray, UserInfo_Struct.initObjectArray, arrayUserInfoInput, UserInfo_Struct.getObjectArray,
                        callbackArrayUserInfo, new UserInfoArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "ServerHandler":
                {
                    // ServerHandlerCallbackCheck holds the record.
                    var check = new ServerHandlerCallbackCheck { inputData = randomServerHandler() };
                    // ServerHandler_Struct is passed by reference to both native entries.
                    RoundTrip(name, check.inputData, new ServerHandler_Struct(check.inputData), singleServerHandlerInput, s => s.getObject(true),
                        callbackServerHandler, new ServerHandlerSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "ServerHandler_Array":
                {
                    // ServerHandlerArrayCallbackCheck holds the array.
                    var check = new ServerHandlerArrayCallbackCheck { inputArray = randomArray(randomServerHandler) };
                    // The flag is read once callbackArrayServerHandler has returned.
                    RoundTripArray(name, check.inputArray, ServerHandler_Struct.initObjectArray, arrayServerHandlerInput, ServerHandler_Struct.getObjectArray,
                        callbackArrayServerHandler, new ServerHandlerArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "VehicleReportConfig":
                {
                    // VehicleReportConfigCallbackCheck holds the config.
                    var check = new VehicleReportConfigCallbackCheck { inputData = randomVehicleReportConfig() };
                    // OnCallback runs during callbackVehicleReportConfig; the delegate is kept
                    // alive until that returns.
                    RoundTrip(name, check.inputData, new VehicleReportConfig_Struct(check.inputData), singleVehicleReportConfigInput, s => s.getObject(true),
                        callbackVehicleReportConfig, new VehicleReportConfigSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "VehicleReportConfig_Array":
                {
                    // VehicleReportConfigArrayCallbackCheck holds the array.
                    var check = new VehicleReportConfigArrayCallbackCheck { inputArray = randomArray(randomVehicleReportConfig) };
                    // A mismatch at index 2 would read "Marshal test VehicleReportConfig_Array:
                    // element 2 came back changed".
                    RoundTripArray(name, check.inputArray, VehicleReportConfig_Struct.initObjectArray, arrayVehicleReportConfigInput, VehicleReportConfig_Struct.getObjectArray,
                        callbackArrayVehicleReportConfig, new VehicleReportConfigArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "SpecialDataGroup":
                {
                    // SpecialDataGroupCallbackCheck holds the group.
                    var check = new SpecialDataGroupCallbackCheck { inputData = randomSpecialDataGroup() };
                    // SpecialDataGroup_Struct carries inputData into both calls.
                    RoundTrip(name, check.inputData, new SpecialDataGroup_Struct(check.inputData), singleSpecialDataGroupInput, s => s.getObject(true),
                        callbackSpecialDataGroup, new SpecialDataGroupSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "SpecialDataGroup_Array":
                {
                    // SpecialDataGroupArrayCallbackCheck holds the array.
                    var check = new SpecialDataGroupArrayCallbackCheck { inputArray = randomArray(randomSpecialDataGroup) };
                    // SpecialDataGroup_Struct.getObjectArray reads the stage-one output with true.
                    RoundTripArray(name, check.inputArray, SpecialDataGroup_Struct.initObjectArray, arraySpecialDataGroupInput, SpecialDataGroup_Struct.getObjectArray,
                        callbackArraySpecialDataGroup, new SpecialDataGroupArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "SpecialData":
                {
                    // SpecialDataCallbackCheck holds the record.
                    var check = new SpecialDataCallbackCheck { inputData = randomSpecialData() };
                    // OnCallback is wrapped in SpecialDataSingleCallbackDelegate.
                    RoundTrip(name, check.inputData, new SpecialData_Struct(check.inputData), singleSpecialDataInput, s => s.getObject(true),
                        callbackSpecialData, new SpecialDataSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "SpecialData_Array":
                {
                    // SpecialDataArrayCallbackCheck holds the array.
                    var check = new SpecialDataArrayCallbackCheck { inputArray = randomArray(randomSpecialData) };
                    // Both array entries share the native array built by initObjectArray.
                    RoundTripArray(name, check.inputArray, SpecialData_Struct.initObjectArray, arraySpecialDataInput, SpecialData_Struct.getObjectArray,
                        callbackArraySpecialData, new SpecialDataArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "FileCopyResult":
                {
                    // FileCopyResultCallbackCheck holds the result.
                    var check = new FileCopyResultCallbackCheck { inputData = randomFileCopyResult() };
                    // Stage one through singleFileCopyResultInput, then the callback stage.
                    RoundTrip(name, check.inputData, new FileCopyResult_Struct(check.inputData), singleFileCopyResultInput, s => s.getObject(true),
                        callbackFileCopyResult, new FileCopyResultSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "FileCopyResult_Array":
                {
                    // FileCopyResultArrayCallbackCheck holds the array.
                    var check = new FileCopyResultArrayCallbackCheck { inputArray = randomArray(randomFileCopyResult) };
                    // Element order matters at stage one.
                    RoundTripArray(name, check.inputArray, FileCopyResult_Struct.initObjectArray, arrayFileCopyResultInput, FileCopyResult_Struct.getObjectArray,
                        callbackArrayFileCopyResult, new FileCopyResultArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "FileCopyConfig":
                {
                    // FileCopyConfigCallbackCheck holds the config.
                    var check = new FileCopyConfigCallbackCheck { inputData = randomFileCopyConfig() };
                    // FileCopyConfig_Struct is built from the same inputData the check compares
                    // with.
                    RoundTrip(name, check.inputData, new FileCopyConfig_Struct(check.inputData), singleFileCopyConfigInput, s => s.getObject(true),
                        callbackFileCopyConfig, new FileCopyConfigSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "FileCopyConfig_Array":
                {
                    // FileCopyConfigArrayCallbackCheck holds the array.
                    var check = new FileCopyConfigArrayCallbackCheck { inputArray = randomArray(randomFileCopyConfig) };
                    // The flag lambda reads the field after callbackArrayFileCopyConfig returns.
                    RoundTripArray(name, check.inputArray, FileCopyConfig_Struct.initObjectArray, arrayFileCopyConfigInput, FileCopyConfig_Struct.getObjectArray,
                        callbackArrayFileCopyConfig, new FileCopyConfigArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "DirectoryCopyConfig":
                {
                    // DirectoryCopyConfigCallbackCheck holds the config.
                    var check = new DirectoryCopyConfigCallbackCheck { inputData = randomDirectoryCopyConfig() };
                    // OnCallback is the target of callbackDirectoryCopyConfig.
                    RoundTrip(name, check.inputData, new DirectoryCopyConfig_Struct(check.inputData), singleDirectoryCopyConfigInput, s => s.getObject(true),
                        callbackDirectoryCopyConfig, new DirectoryCopyConfigSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "DirectoryCopyConfig_Array":
                {
                    // DirectoryCopyConfigArrayCallbackCheck holds the array.
                    var check = new DirectoryCopyConfigArrayCallbackCheck { inputArray = randomArray(randomDirectoryCopyConfig) };
                    // Stage-one length and element checks run before the callback stage.
                    RoundTripArray(name, check.inputArray, DirectoryCopyConfig_Struct.initObjectArray, arrayDirectoryCopyConfigInput, DirectoryCopyConfig_Struct.getObjectArray,
                        callbackArrayDirectoryCopyConfig, new DirectoryCopyConfigArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "DirectoryCopyResult":
                {
                    // DirectoryCopyResultCallbackCheck holds the result.
                    var check = new DirectoryCopyResultCallbackCheck { inputData = randomDirectoryCopyResult() };
                    // DirectoryCopyResult_Struct is sent to both entries by reference.
                    RoundTrip(name, check.inputData, new DirectoryCopyResult_Struct(check.inputData), singleDirectoryCopyResultInput, s => s.getObject(true),
                        callbackDirectoryCopyResult, new DirectoryCopyResultSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "DirectoryCopyResult_Array":
                {
                    // DirectoryCopyResultArrayCallbackCheck holds the array.
                    var check = new DirectoryCopyResultArrayCallbackCheck { inputArray = randomArray(randomDirectoryCopyResult) };
                    // OnCallback is wrapped in DirectoryCopyResultArrayCallbackDelegate.
                    RoundTripArray(name, check.inputArray, DirectoryCopyResult_Struct.initObjectArray, arrayDirectoryCopyResultInput, DirectoryCopyResult_Struct.getObjectArray,
                        callbackArrayDirectoryCopyResult, new DirectoryCopyResultArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "UnlockResult":
                {
                    // UnlockResultCallbackCheck holds the result.
                    var check = new UnlockResultCallbackCheck { inputData = randomUnlockResult() };
                    // A false flag after callbackUnlockResult throws "Marshal test UnlockResult:
                    // the callback got another record".
                    RoundTrip(name, check.inputData, new UnlockResult_Struct(check.inputData), singleUnlockResultInput, s => s.getObject(true),
                        callbackUnlockResult, new UnlockResultSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "UnlockResult_Array":
                {
                    // UnlockResultArrayCallbackCheck holds the array.
                    var check = new UnlockResultArrayCallbackCheck { inputArray = randomArray(randomUnlockResult) };
                    // UnlockResult_Struct.initObjectArray converts inputArray.
                    RoundTripArray(name, check.inputArray, UnlockResult_Struct.initObjectArray, arrayUnlockResultInput, UnlockResult_Struct.getObjectArray,
                        callbackArrayUnlockResult, new UnlockResultArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "DeviceInfo":
                {
                    // DeviceInfoCallbackCheck holds the record.
                    var check = new DeviceInfoCallbackCheck { inputData = randomDeviceInfo() };
                    // Stage one reads with getObject(true), then OnCallback is called from native
                    // code.
                    RoundTrip(name, check.inputData, new DeviceInfo_Struct(check.inputData), singleDeviceInfoInput, s => s.getObject(true),
                        callbackDeviceInfo, new DeviceInfoSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "DeviceInfo_Array":
                {
                    // DeviceInfoArrayCallbackCheck holds the array.
                    var check = new DeviceInfoArrayCallbackCheck { inputArray = randomArray(randomDeviceInfo) };
                    // The native array from initObjectArray goes to both array entries.
                    RoundTripArray(name, check.inputArray, DeviceInfo_Struct.initObjectArray, arrayDeviceInfoInput, DeviceInfo_Struct.getObjectArray,
                        callbackArrayDeviceInfo, new DeviceInfoArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "VehicleIdentificationResult":
                {
                    // VehicleIdentificationResultCallbackCheck holds the result.
                    var check = new VehicleIdentificationResultCallbackCheck { inputData = randomVehicleIdentificationResult() };
                    // VehicleIdentificationResult_Struct is built once from inputData.
                    RoundTrip(name, check.inputData, new VehicleIdentificationResult_Struct(check.inputData), singleVehicleIdentificationResultInput, s => s.getObject(true),
                        callbackVehicleIdentificationResult, new VehicleIdentificationResultSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "VehicleIdentificationResult_Array":
                {
                    // VehicleIdentificationResultArrayCallbackCheck holds the array.
                    var check = new VehicleIdentificationResultArrayCallbackCheck { inputArray = randomArray(randomVehicleIdentificationResult) };
                    // A length difference at stage one throws before any element is compared.
                    RoundTripArray(name, check.inputArray, VehicleIdentificationResult_Struct.initObjectArray, arrayVehicleIdentificationResultInput, VehicleIdentificationResult_Struct.getObjectArray,
                        callbackArrayVehicleIdentificationResult, new VehicleIdentificationResultArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "SystemInfo":
                {
                    // SystemInfoCallbackCheck holds the record, a different type from the
                    // SystemStatus handled generically above.
                    var check = new SystemInfoCallbackCheck { inputData = randomSystemInfo() };
                    // OnCallback is wrapped in SystemInfoSingleCallbackDelegate.
                    RoundTrip(name, check.inputData, new SystemInfo_Struct(check.inputData), singleSystemInfoInput, s => s.getObject(true),
                        callbackSystemInfo, new SystemInfoSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "SystemInfo_Array":
                {
                    // SystemInfoArrayCallbackCheck holds the array.
                    var check = new SystemInfoArrayCallbackCheck { inputArray = randomArray(randomSystemInfo) };
                    // The flag is read after callbackArraySystemInfo returns.
                    RoundTripArray(name, check.inputArray, SystemInfo_Struct.initObjectArray, arraySystemInfoInput, SystemInfo_Struct.getObjectArray,
                        callbackArraySystemInfo, new SystemInfoArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "UpdatePackageInfo":
                {
                    // UpdatePackageInfoCallbackCheck holds the record.
                    var check = new UpdatePackageInfoCallbackCheck { inputData = randomUpdatePackageInfo() };
                    // UpdatePackageInfo_Struct carries inputData into both native calls.
                    RoundTrip(name, check.inputData, new UpdatePackageInfo_Struct(check.inputData), singleUpdatePackageInfoInput, s => s.getObject(true),
                        callbackUpdatePackageInfo, new UpdatePackageInfoSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "UpdatePackageInfo_Array":
                {
                    // UpdatePackageInfoArrayCallbackCheck holds the array.
                    var check = new UpdatePackageInfoArrayCallbackCheck { inputArray = randomArray(randomUpdatePackageInfo) };
                    // Stage one compares in index order.
                    RoundTripArray(name, check.inputArray, UpdatePackageInfo_Struct.initObjectArray, arrayUpdatePackageInfoInput, UpdatePackageInfo_Struct.getObjectArray,
                        callbackArrayUpdatePackageInfo, new UpdatePackageInfoArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "SocketBridgeInfo":
                {
                    // SocketBridgeInfoCallbackCheck holds the record.
                    var check = new SocketBridgeInfoCallbackCheck { inputData = randomSocketBridgeInfo() };
                    // OnCallback is the target of callbackSocketBridgeInfo.
                    RoundTrip(name, check.inputData, new SocketBridgeInfo_Struct(check.inputData), singleSocketBridgeInfoInput, s => s.getObject(true),
                        callbackSocketBridgeInfo, new SocketBridgeInfoSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "SocketBridgeInfo_Array":
                {
                    // SocketBridgeInfoArrayCallbackCheck holds the array.
                    var check = new SocketBridgeInfoArrayCallbackCheck { inputArray = randomArray(randomSocketBridgeInfo) };
                    // SocketBridgeInfo_Struct.getObjectArray reads the stage-one output.
                    RoundTripArray(name, check.inputArray, SocketBridgeInfo_Struct.initObjectArray, arraySocketBridgeInfoInput, SocketBridgeInfo_Struct.getObjectArray,
                        callbackArraySocketBridgeInfo, new SocketBridgeInfoArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "ConnectionAddress":
                {
                    // ConnectionAddressCallbackCheck holds the address record.
                    var check = new ConnectionAddressCallbackCheck { inputData = randomConnectionAddress() };
                    // A stage-one mismatch reads "Marshal test ConnectionAddress: the record came
                    // back changed".
                    RoundTrip(name, check.inputData, new ConnectionAddress_Struct(check.inputData), singleConnectionAddressInput, s => s.getObject(true),
                        callbackConnectionAddress, new ConnectionAddressSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "ConnectionAddress_Array":
                {
                    // ConnectionAddressArrayCallbackCheck holds the array.
                    var check = new ConnectionAddressArrayCallbackCheck { inputArray = randomArray(randomConnectionAddress) };
                    // Both entries receive the native array built from inputArray.
                    RoundTripArray(name, check.inputArray, ConnectionAddress_Struct.initObjectArray, arrayConnectionAddressInput, ConnectionAddress_Struct.getObjectArray,
                        callbackArrayConnectionAddress, new ConnectionAddressArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "FlashSessionConfig":
                {
                    // FlashSessionConfigCallbackCheck holds the config.
                    var check = new FlashSessionConfigCallbackCheck { inputData = randomFlashSessionConfig() };
                    // FlashSessionConfig_Struct is passed by reference to both entries.
                    RoundTrip(name, check.inputData, new FlashSessionConfig_Struct(check.inputData), singleFlashSessionConfigInput, s => s.getObject(true),
                        callbackFlashSessionConfig, new FlashSessionConfigSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "FlashSessionConfig_Array":
                {
                    // FlashSessionConfigArrayCallbackCheck holds the array.
                    var check = new FlashSessionConfigArrayCallbackCheck { inputArray = randomArray(randomFlashSessionConfig) };
                    // OnCallback is wrapped in FlashSessionConfigArrayCallbackDelegate and kept
                    // alive during the call.
                    RoundTripArray(name, check.inputArray, FlashSessionConfig_Struct.initObjectArray, arrayFlashSessionConfigInput, FlashSessionConfig_Struct.getObjectArray,
                        callbackArrayFlashSessionConfig, new FlashSessionConfigArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "FlashDataBlockConfig":
                {
                    // FlashDataBlockConfigCallbackCheck holds the config.
                    var check = new FlashDataBlockConfigCallbackCheck { inputData = randomFlashDataBlockConfig() };
                    // Stage one, then OnCallback through callbackFlashDataBlockConfig.
                    RoundTrip(name, check.inputData, new FlashDataBlockConfig_Struct(check.inputData), singleFlashDataBlockConfigInput, s => s.getObject(true),
                        callbackFlashDataBlockConfig, new FlashDataBlockConfigSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "FlashDataBlockConfig_Array":
                {
                    // FlashDataBlockConfigArrayCallbackCheck holds the array.
                    var check = new FlashDataBlockConfigArrayCallbackCheck { inputArray = randomArray(randomFlashDataBlockConfig) };
                    // A length mismatch throws "...: the array came back with another length".
                    RoundTripArray(name, check.inputArray, FlashDataBlockConfig_Struct.initObjectArray, arrayFlashDataBlockConfigInput, FlashDataBlockConfig_Struct.getObjectArray,
                        callbackArrayFlashDataBlockConfig, new FlashDataBlockConfigArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "FileFilter":
                {
                    // FileFilterCallbackCheck holds the filter.
                    var check = new FileFilterCallbackCheck { inputData = randomFileFilter() };
                    // FileFilter_Struct is built from inputData.
                    RoundTrip(name, check.inputData, new FileFilter_Struct(check.inputData), singleFileFilterInput, s => s.getObject(true),
                        callbackFileFilter, new FileFilterSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "FileFilter_Array":
                {
                    // FileFilterArrayCallbackCheck holds the array.
                    var check = new FileFilterArrayCallbackCheck { inputArray = randomArray(randomFileFilter) };
                    // The flag lambda reads the check's field after the callback call.
                    RoundTripArray(name, check.inputArray, FileFilter_Struct.initObjectArray, arrayFileFilterInput, FileFilter_Struct.getObjectArray,
                        callbackArrayFileFilter, new FileFilterArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "DirectoryMapping":
                {
                    // DirectoryMappingCallbackCheck holds the mapping.
                    var check = new DirectoryMappingCallbackCheck { inputData = randomDirectoryMapping() };
                    // OnCallback is wrapped in DirectoryMappingSingleCallbackDelegate.
                    RoundTrip(name, check.inputData, new DirectoryMapping_Struct(check.inputData), singleDirectoryMappingInput, s => s.getObject(true),
                        callbackDirectoryMapping, new DirectoryMappingSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "DirectoryMapping_Array":
                {
                    // DirectoryMappingArrayCallbackCheck holds the array.
                    var check = new DirectoryMappingArrayCallbackCheck { inputArray = randomArray(randomDirectoryMapping) };
                    // Element order matters in stage one.
                    RoundTripArray(name, check.inputArray, DirectoryMapping_Struct.initObjectArray, arrayDirectoryMappingInput, DirectoryMapping_Struct.getObjectArray,
                        callbackArrayDirectoryMapping, new DirectoryMappingArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "UpdateVehicleResult":
                {
                    // UpdateVehicleResultCallbackCheck holds the result.
                    var check = new UpdateVehicleResultCallbackCheck { inputData = randomUpdateVehicleResult() };
                    // UpdateVehicleResult_Struct goes to both entries by reference.
                    RoundTrip(name, check.inputData, new UpdateVehicleResult_Struct(check.inputData), singleUpdateVehicleResultInput, s => s.getObject(true),
                        callbackUpdateVehicleResult, new UpdateVehicleResultSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "UpdateVehicleResult_Array":
                {
                    // UpdateVehicleResultArrayCallbackCheck holds the array.
                    var check = new UpdateVehicleResultArrayCallbackCheck { inputArray = randomArray(randomUpdateVehicleResult) };
                    // UpdateVehicleResult_Struct.initObjectArray converts inputArray.
                    RoundTripArray(name, check.inputArray, UpdateVehicleResult_Struct.initObjectArray, arrayUpdateVehicleResultInput, UpdateVehicleResult_Struct.getObjectArray,
                        callbackArrayUpdateVehicleResult, new UpdateVehicleResultArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "TargetStatus":
                {
                    // TargetStatusCallbackCheck holds the status.
                    var check = new TargetStatusCallbackCheck { inputData = randomTargetStatus() };
                    // A false flag after callbackTargetStatus throws.
                    RoundTrip(name, check.inputData, new TargetStatus_Struct(check.inputData), singleTargetStatusInput, s => s.getObject(true),
                        callbackTargetStatus, new TargetStatusSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "TargetStatus_Array":
                {
                    // TargetStatusArrayCallbackCheck holds the array.
                    var check = new TargetStatusArrayCallbackCheck { inputArray = randomArray(randomTargetStatus) };
                    // Stage one compares lengths first, then elements in order.
                    RoundTripArray(name, check.inputArray, TargetStatus_Struct.initObjectArray, arrayTargetStatusInput, TargetStatus_Struct.getObjectArray,
                        callbackArrayTargetStatus, new TargetStatusArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "PhysicalLink":
                {
                    // PhysicalLinkCallbackCheck holds the link record.
                    var check = new PhysicalLinkCallbackCheck { inputData = randomPhysicalLink() };
                    // OnCallback is the target reached from callbackPhysicalLink.
                    RoundTrip(name, check.inputData, new PhysicalLink_Struct(check.inputData), singlePhysicalLinkInput, s => s.getObject(true),
                        callbackPhysicalLink, new PhysicalLinkSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "PhysicalLink_Array":
                {
                    // PhysicalLinkArrayCallbackCheck holds the array.
                    var check = new PhysicalLinkArrayCallbackCheck { inputArray = randomArray(randomPhysicalLink) };
                    // Both array entries share the native array.
                    RoundTripArray(name, check.inputArray, PhysicalLink_Struct.initObjectArray, arrayPhysicalLinkInput, PhysicalLink_Struct.getObjectArray,
                        callbackArrayPhysicalLink, new PhysicalLinkArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "PhysicalLinksOnModule":
                {
                    // PhysicalLinksOnModuleCallbackCheck holds the record.
                    var check = new PhysicalLinksOnModuleCallbackCheck { inputData = randomPhysicalLinksOnModule() };
                    // PhysicalLinksOnModule_Struct is built from inputData.
                    RoundTrip(name, check.inputData, new PhysicalLinksOnModule_Struct(check.inputData), singlePhysicalLinksOnModuleInput, s => s.getObject(true),
                        callbackPhysicalLinksOnModule, new PhysicalLinksOnModuleSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "PhysicalLinksOnModule_Array":
                {
                    // PhysicalLinksOnModuleArrayCallbackCheck holds the array.
                    var check = new PhysicalLinksOnModuleArrayCallbackCheck { inputArray = randomArray(randomPhysicalLinksOnModule) };
                    // OnCallback is wrapped in PhysicalLinksOnModuleArrayCallbackDelegate.
                    RoundTripArray(name, check.inputArray, PhysicalLinksOnModule_Struct.initObjectArray, arrayPhysicalLinksOnModuleInput, PhysicalLinksOnModule_Struct.getObjectArray,
                        callbackArrayPhysicalLinksOnModule, new PhysicalLinksOnModuleArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "FlashSessionsClassInfo":
                {
                    // FlashSessionsClassInfoCallbackCheck holds the record.
                    var check = new FlashSessionsClassInfoCallbackCheck { inputData = randomFlashSessionsClassInfo() };
                    // Stage one, then the callback with a pointer to OnCallback.
                    RoundTrip(name, check.inputData, new FlashSessionsClassInfo_Struct(check.inputData), singleFlashSessionsClassInfoInput, s => s.getObject(true),
                        callbackFlashSessionsClassInfo, new FlashSessionsClassInfoSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "FlashSessionsClassInfo_Array":
                {
                    // FlashSessionsClassInfoArrayCallbackCheck holds the array.
                    var check = new FlashSessionsClassInfoArrayCallbackCheck { inputArray = randomArray(randomFlashSessionsClassInfo) };
                    // A mismatch names the first differing index in its message.
                    RoundTripArray(name, check.inputArray, FlashSessionsClassInfo_Struct.initObjectArray, arrayFlashSessionsClassInfoInput, FlashSessionsClassInfo_Struct.getObjectArray,
                        callbackArrayFlashSessionsClassInfo, new FlashSessionsClassInfoArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "VehicleData":
                {
                    // VehicleDataCallbackCheck holds the record.
                    var check = new VehicleDataCallbackCheck { inputData = randomVehicleData() };
                    // VehicleData_Struct is passed by reference to both entries.
                    RoundTrip(name, check.inputData, new VehicleData_Struct(check.inputData), singleVehicleDataInput, s => s.getObject(true),
                        callbackVehicleData, new VehicleDataSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "VehicleData_Array":
                {
                    // VehicleDataArrayCallbackCheck holds the array.
                    var check = new VehicleDataArrayCallbackCheck { inputArray = randomArray(randomVehicleData) };
                    // The flag is read after callbackArrayVehicleData returns.
                    RoundTripArray(name, check.inputArray, VehicleData_Struct.initObjectArray, arrayVehicleDataInput, VehicleData_Struct.getObjectArray,
                        callbackArrayVehicleData, new VehicleDataArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "LoadDatabaseResult":
                {
                    // LoadDatabaseResultCallbackCheck holds the result.
                    var check = new LoadDatabaseResultCallbackCheck { inputData = randomLoadDatabaseResult() };
                    // OnCallback is wrapped in LoadDatabaseResultSingleCallbackDelegate.
                    RoundTrip(name, check.inputData, new LoadDatabaseResult_Struct(check.inputData), singleLoadDatabaseResultInput, s => s.getObject(true),
                        callbackLoadDatabaseResult, new LoadDatabaseResultSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "LoadDatabaseResult_Array":
                {
                    // LoadDatabaseResultArrayCallbackCheck holds the array.
                    var check = new LoadDatabaseResultArrayCallbackCheck { inputArray = randomArray(randomLoadDatabaseResult) };
                    // LoadDatabaseResult_Struct.getObjectArray reads the stage-one output with
                    // true.
                    RoundTripArray(name, check.inputArray, LoadDatabaseResult_Struct.initObjectArray, arrayLoadDatabaseResultInput, LoadDatabaseResult_Struct.getObjectArray,
                        callbackArrayLoadDatabaseResult, new LoadDatabaseResultArrayCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "DoIPItem":
                {
                    // DoIPItemCallbackCheck holds the record, with OnCallback as its target.
                    var check = new DoIPItemCallbackCheck { inputData = randomDoIPItem() };
                    // DoIPItem_Struct is built from inputData and sent to both entries.
                    RoundTrip(name, check.inputData, new DoIPItem_Struct(check.inputData), singleDoIPItemInput, s => s.getObject(true),
                        callbackDoIPItem, new DoIPItemSingleCallbackDelegate(check.OnCallback), () => check.callbackSucceeded);
                    return;
                }
                case "DoIPItem_Array":
                {
                    // The array case switches to DoIPItemArrayCheck, whose target method is
                    // Verify.
                    var check = new DoIPItemArrayCheck { inputArray = randomArray(randomDoIPItem) };
                    // Verify is wrapped in DoIPItemArrayCallbackDelegate for
                    // callbackArrayDoIPItem.
                    RoundTripArray(name, check.inputArray, DoIPItem_Struct.initObjectArray, arrayDoIPItemInput, DoIPItem_Struct.getObjectArray,
                        callbackArrayDoIPItem, new DoIPItemArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "DoIPInfo":
                {
                    // DoIPInfoCheck holds the record; Verify is its callback method.
                    var check = new DoIPInfoCheck { inputData = randomDoIPInfo() };
                    // The flag of DoIPInfoCheck is read after callbackDoIPInfo returns.
                    RoundTrip(name, check.inputData, new DoIPInfo_Struct(check.inputData), singleDoIPInfoInput, s => s.getObject(true),
                        callbackDoIPInfo, new DoIPInfoSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "DoIPInfo_Array":
                {
                    // DoIPInfoArrayCheck holds the array.
                    var check = new DoIPInfoArrayCheck { inputArray = randomArray(randomDoIPInfo) };
                    // A stage-one length mismatch throws before Verify can run.
                    RoundTripArray(name, check.inputArray, DoIPInfo_Struct.initObjectArray, arrayDoIPInfoInput, DoIPInfo_Struct.getObjectArray,
                        callbackArrayDoIPInfo, new DoIPInfoArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "TcpInfo":
                {
                    // TcpInfoCheck holds the record.
                    var check = new TcpInfoCheck { inputData = randomTcpInfo() };
                    // Verify is wrapped in TcpInfoSingleCallbackDelegate and kept alive across the
                    // call.
                    RoundTrip(name, check.inputData, new TcpInfo_Struct(check.inputData), singleTcpInfoInput, s => s.getObject(true),
                        callbackTcpInfo, new TcpInfoSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "TcpInfo_Array":
                {
                    // TcpInfoArrayCheck holds the array.
                    var check = new TcpInfoArrayCheck { inputArray = randomArray(randomTcpInfo) };
                    // TcpInfo_Struct.initObjectArray converts inputArray for both entries.
                    RoundTripArray(name, check.inputArray, TcpInfo_Struct.initObjectArray, arrayTcpInfoInput, TcpInfo_Struct.getObjectArray,
                        callbackArrayTcpInfo, new TcpInfoArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "FileReferenceResult":
                {
                    // FileReferenceResultCheck holds the result.
                    var check = new FileReferenceResultCheck { inputData = randomFileReferenceResult() };
                    // Stage one reads the output with getObject(true), then Verify runs in the
                    // callback.
                    RoundTrip(name, check.inputData, new FileReferenceResult_Struct(check.inputData), singleFileReferenceResultInput, s => s.getObject(true),
                        callbackFileReferenceResult, new FileReferenceResultSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "FileReferenceResult_Array":
                {
                    // FileReferenceResultArrayCheck holds the array.
                    var check = new FileReferenceResultArrayCheck { inputArray = randomArray(randomFileReferenceResult) };
                    // Element order matters at stage one.
                    RoundTripArray(name, check.inputArray, FileReferenceResult_Struct.initObjectArray, arrayFileReferenceResultInput, FileReferenceResult_Struct.getObjectArray,
                        callbackArrayFileReferenceResult, new FileReferenceResultArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "TokenHandlerConfiguration":
                {
                    // TokenHandlerConfigurationCheck holds the config.
                    var check = new TokenHandlerConfigurationCheck { inputData = randomTokenHandlerConfiguration() };
                    // TokenHandlerConfiguration_Struct is built from inputData.
                    RoundTrip(name, check.inputData, new TokenHandlerConfiguration_Struct(check.inputData), singleTokenHandlerConfigurationInput, s => s.getObject(true),
                        callbackTokenHandlerConfiguration, new TokenHandlerConfigurationSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "TokenHandlerConfiguration_Array":
                {
                    // TokenHandlerConfigurationArrayCheck holds the array.
                    var check = new TokenHandlerConfigurationArrayCheck { inputArray = randomArray(randomTokenHandlerConfiguration) };
                    // Verify is the target of callbackArrayTokenHandlerConfiguration.
                    RoundTripArray(name, check.inputArray, TokenHandlerConfiguration_Struct.initObjectArray, arrayTokenHandlerConfigurationInput, TokenHandlerConfiguration_Struct.getObjectArray,
                        callbackArrayTokenHandlerConfiguration, new TokenHandlerConfigurationArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "UploadReportConfiguration":
                {
                    // UploadReportConfigurationCheck holds the config.
                    var check = new UploadReportConfigurationCheck { inputData = randomUploadReportConfiguration() };
                    // A false flag after callbackUploadReportConfiguration throws.
                    RoundTrip(name, check.inputData, new UploadReportConfiguration_Struct(check.inputData), singleUploadReportConfigurationInput, s => s.getObject(true),
                        callbackUploadReportConfiguration, new UploadReportConfigurationSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "UploadReportConfiguration_Array":
                {
                    // UploadReportConfigurationArrayCheck holds the array.
                    var check = new UploadReportConfigurationArrayCheck { inputArray = randomArray(randomUploadReportConfiguration) };
                    // Both array entries share the native array built by initObjectArray.
                    RoundTripArray(name, check.inputArray, UploadReportConfiguration_Struct.initObjectArray, arrayUploadReportConfigurationInput, UploadReportConfiguration_Struct.getObjectArray,
                        callbackArrayUploadReportConfiguration, new UploadReportConfigurationArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "ConstraintInfo":
                {
                    // ConstraintInfoCheck holds the record.
                    var check = new ConstraintInfoCheck { inputData = randomConstraintInfo() };
                    // Verify is wrapped in ConstraintInfoSingleCallbackDelegate.
                    RoundTrip(name, check.inputData, new ConstraintInfo_Struct(check.inputData), singleConstraintInfoInput, s => s.getObject(true),
                        callbackConstraintInfo, new ConstraintInfoSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "ConstraintInfo_Array":
                {
                    // ConstraintInfoArrayCheck holds the array.
                    var check = new ConstraintInfoArrayCheck { inputArray = randomArray(randomConstraintInfo) };
                    // Stage one compares lengths first, then elements.
                    RoundTripArray(name, check.inputArray, ConstraintInfo_Struct.initObjectArray, arrayConstraintInfoInput, ConstraintInfo_Struct.getObjectArray,
                        callbackArrayConstraintInfo, new ConstraintInfoArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "ScaleConstraintInfo":
                {
                    // ScaleConstraintInfoCheck holds the record.
                    var check = new ScaleConstraintInfoCheck { inputData = randomScaleConstraintInfo() };
                    // ScaleConstraintInfo_Struct goes to both entries by reference.
                    RoundTrip(name, check.inputData, new ScaleConstraintInfo_Struct(check.inputData), singleScaleConstraintInfoInput, s => s.getObject(true),
                        callbackScaleConstraintInfo, new ScaleConstraintInfoSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "ScaleConstraintInfo_Array":
                {
                    // ScaleConstraintInfoArrayCheck holds the array.
                    var check = new ScaleConstraintInfoArrayCheck { inputArray = randomArray(randomScaleConstraintInfo) };
                    // The flag is read after callbackArrayScaleConstraintInfo returns.
                    RoundTripArray(name, check.inputArray, ScaleConstraintInfo_Struct.initObjectArray, arrayScaleConstraintInfoInput, ScaleConstraintInfo_Struct.getObjectArray,
                        callbackArrayScaleConstraintInfo, new ScaleConstraintInfoArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "WLanSignalData":
                {
                    // WLanSignalDataCheck holds the record.
                    var check = new WLanSignalDataCheck { inputData = randomWLanSignalData() };
                    // Stage one, then Verify through callbackWLanSignalData.
                    RoundTrip(name, check.inputData, new WLanSignalData_Struct(check.inputData), singleWLanSignalDataInput, s => s.getObject(true),
                        callbackWLanSignalData, new WLanSignalDataSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "WLanSignalData_Array":
                {
                    // WLanSignalDataArrayCheck holds the array.
                    var check = new WLanSignalDataArrayCheck { inputArray = randomArray(randomWLanSignalData) };
                    // WLanSignalData_Struct.getObjectArray reads the stage-one output.
                    RoundTripArray(name, check.inputArray, WLanSignalData_Struct.initObjectArray, arrayWLanSignalDataInput, WLanSignalData_Struct.getObjectArray,
                        callbackArrayWLanSignalData, new WLanSignalDataArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "BrokerInfo":
                {
                    // BrokerInfoCheck holds the record.
                    var check = new BrokerInfoCheck { inputData = randomBrokerInfo() };
                    // BrokerInfo_Struct is built from inputData.
                    RoundTrip(name, check.inputData, new BrokerInfo_Struct(check.inputData), singleBrokerInfoInput, s => s.getObject(true),
                        callbackBrokerInfo, new BrokerInfoSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "BrokerInfo_Array":
                {
                    // BrokerInfoArrayCheck holds the array.
                    var check = new BrokerInfoArrayCheck { inputArray = randomArray(randomBrokerInfo) };
                    // Verify is wrapped in BrokerInfoArrayCallbackDelegate.
                    RoundTripArray(name, check.inputArray, BrokerInfo_Struct.initObjectArray, arrayBrokerInfoInput, BrokerInfo_Struct.getObjectArray,
                        callbackArrayBrokerInfo, new BrokerInfoArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "PathCopyConfig":
                {
                    // PathCopyConfigCheck holds the config.
                    var check = new PathCopyConfigCheck { inputData = randomPathCopyConfig() };
                    // A stage-one mismatch reads "Marshal test PathCopyConfig: the record came
                    // back changed".
                    RoundTrip(name, check.inputData, new PathCopyConfig_Struct(check.inputData), singlePathCopyConfigInput, s => s.getObject(true),
                        callbackPathCopyConfig, new PathCopyConfigSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "PathCopyConfig_Array":
                {
                    // PathCopyConfigArrayCheck holds the array.
                    var check = new PathCopyConfigArrayCheck { inputArray = randomArray(randomPathCopyConfig) };
                    // Element order matters at stage one.
                    RoundTripArray(name, check.inputArray, PathCopyConfig_Struct.initObjectArray, arrayPathCopyConfigInput, PathCopyConfig_Struct.getObjectArray,
                        callbackArrayPathCopyConfig, new PathCopyConfigArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "PathCopyResult":
                {
                    // PathCopyResultCheck holds the result.
                    var check = new PathCopyResultCheck { inputData = randomPathCopyResult() };
                    // Verify runs during callbackPathCopyResult.
                    RoundTrip(name, check.inputData, new PathCopyResult_Struct(check.inputData), singlePathCopyResultInput, s => s.getObject(true),
                        callbackPathCopyResult, new PathCopyResultSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "PathCopyResult_Array":
                {
                    // PathCopyResultArrayCheck holds the array.
                    var check = new PathCopyResultArrayCheck { inputArray = randomArray(randomPathCopyResult) };
                    // PathCopyResult_Struct.initObjectArray converts inputArray.
                    RoundTripArray(name, check.inputArray, PathCopyResult_Struct.initObjectArray, arrayPathCopyResultInput, PathCopyResult_Struct.getObjectArray,
                        callbackArrayPathCopyResult, new PathCopyResultArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "CopyConfig":
                {
                    // CopyConfigCheck holds the config.
                    var check = new CopyConfigCheck { inputData = randomCopyConfig() };
                    // CopyConfig_Struct is sent to both entries by reference.
                    RoundTrip(name, check.inputData, new CopyConfig_Struct(check.inputData), singleCopyConfigInput, s => s.getObject(true),
                        callbackCopyConfig, new CopyConfigSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "CopyConfig_Array":
                {
                    // CopyConfigArrayCheck holds the array.
                    var check = new CopyConfigArrayCheck { inputArray = randomArray(randomCopyConfig) };
                    // A length mismatch throws before the callback stage.
                    RoundTripArray(name, check.inputArray, CopyConfig_Struct.initObjectArray, arrayCopyConfigInput, CopyConfig_Struct.getObjectArray,
                        callbackArrayCopyConfig, new CopyConfigArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "Oauth2Config":
                {
                    // Oauth2ConfigCheck holds the config.
                    var check = new Oauth2ConfigCheck { inputData = randomOauth2Config() };
                    // Verify is wrapped in Oauth2ConfigSingleCallbackDelegate.
                    RoundTrip(name, check.inputData, new Oauth2Config_Struct(check.inputData), singleOauth2ConfigInput, s => s.getObject(true),
                        callbackOauth2Config, new Oauth2ConfigSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "Oauth2Config_Array":
                {
                    // Oauth2ConfigArrayCheck holds the array.
                    var check = new Oauth2ConfigArrayCheck { inputArray = randomArray(randomOauth2Config) };
                    // The flag is read after callbackArrayOauth2Config returns.
                    RoundTripArray(name, check.inputArray, Oauth2Config_Struct.initObjectArray, arrayOauth2ConfigInput, Oauth2Config_Struct.getObjectArray,
                        callbackArrayOauth2Config, new Oauth2ConfigArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "NameValue":
                {
                    // NameValueCheck holds the pair record.
                    var check = new NameValueCheck { inputData = randomNameValue() };
                    // NameValue_Struct is built from inputData.
                    RoundTrip(name, check.inputData, new NameValue_Struct(check.inputData), singleNameValueInput, s => s.getObject(true),
                        callbackNameValue, new NameValueSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "NameValue_Array":
                {
                    // NameValueArrayCheck holds the array.
                    var check = new NameValueArrayCheck { inputArray = randomArray(randomNameValue) };
                    // Both array entries share one native array.
                    RoundTripArray(name, check.inputArray, NameValue_Struct.initObjectArray, arrayNameValueInput, NameValue_Struct.getObjectArray,
                        callbackArrayNameValue, new NameValueArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "WriteCodingResult":
                {
                    // WriteCodingResultCheck holds the result.
                    var check = new WriteCodingResultCheck { inputData = randomWriteCodingResult() };
                    // Stage one reads with getObject(true), then Verify runs in the callback.
                    RoundTrip(name, check.inputData, new WriteCodingResult_Struct(check.inputData), singleWriteCodingResultInput, s => s.getObject(true),
                        callbackWriteCodingResult, new WriteCodingResultSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "WriteCodingResult_Array":
                {
                    // WriteCodingResultArrayCheck holds the array.
                    var check = new WriteCodingResultArrayCheck { inputArray = randomArray(randomWriteCodingResult) };
                    // A difference at an index names that index in the exception.
                    RoundTripArray(name, check.inputArray, WriteCodingResult_Struct.initObjectArray, arrayWriteCodingResultInput, WriteCodingResult_Struct.getObjectArray,
                        callbackArrayWriteCodingResult, new WriteCodingResultArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "VehicleUpdateConfig":
                {
                    // VehicleUpdateConfigCheck holds the config.
                    var check = new VehicleUpdateConfigCheck { inputData = randomVehicleUpdateConfig() };
                    // Verify is the target of callbackVehicleUpdateConfig.
                    RoundTrip(name, check.inputData, new VehicleUpdateConfig_Struct(check.inputData), singleVehicleUpdateConfigInput, s => s.getObject(true),
                        callbackVehicleUpdateConfig, new VehicleUpdateConfigSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "VehicleUpdateConfig_Array":
                {
                    // VehicleUpdateConfigArrayCheck holds the array.
                    var check = new VehicleUpdateConfigArrayCheck { inputArray = randomArray(randomVehicleUpdateConfig) };
                    // VehicleUpdateConfig_Struct.getObjectArray reads the stage-one output.
                    RoundTripArray(name, check.inputArray, VehicleUpdateConfig_Struct.initObjectArray, arrayVehicleUpdateConfigInput, VehicleUpdateConfig_Struct.getObjectArray,
                        callbackArrayVehicleUpdateConfig, new VehicleUpdateConfigArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "UpdateConfig":
                {
                    // UpdateConfigCheck holds the config.
                    var check = new UpdateConfigCheck { inputData = randomUpdateConfig() };
                    // UpdateConfig_Struct goes to both entries by reference.
                    RoundTrip(name, check.inputData, new UpdateConfig_Struct(check.inputData), singleUpdateConfigInput, s => s.getObject(true),
                        callbackUpdateConfig, new UpdateConfigSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "UpdateConfig_Array":
                {
                    // UpdateConfigArrayCheck holds the array.
                    var check = new UpdateConfigArrayCheck { inputArray = randomArray(randomUpdateConfig) };
                    // Verify is wrapped in UpdateConfigArrayCallbackDelegate and kept alive across
                    // the call.
                    RoundTripArray(name, check.inputArray, UpdateConfig_Struct.initObjectArray, arrayUpdateConfigInput, UpdateConfig_Struct.getObjectArray,
                        callbackArrayUpdateConfig, new UpdateConfigArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "ExecuteSequenceConfig":
                {
                    // ExecuteSequenceConfigCheck holds the config.
                    var check = new ExecuteSequenceConfigCheck { inputData = randomExecuteSequenceConfig() };
                    // A false flag after callbackExecuteSequenceConfig throws.
                    RoundTrip(name, check.inputData, new ExecuteSequenceConfig_Struct(check.inputData), singleExecuteSequenceConfigInput, s => s.getObject(true),
                        callbackExecuteSequenceConfig, new ExecuteSequenceConfigSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "ExecuteSequenceConfig_Array":
                {
                    // ExecuteSequenceConfigArrayCheck holds the array.
                    var check = new ExecuteSequenceConfigArrayCheck { inputArray = randomArray(randomExecuteSequenceConfig) };
                    // Stage one compares lengths, then elements in order.
                    RoundTripArray(name, check.inputArray, ExecuteSequenceConfig_Struct.initObjectArray, arrayExecuteSequenceConfigInput, ExecuteSequenceConfig_Struct.getObjectArray,
                        callbackArrayExecuteSequenceConfig, new ExecuteSequenceConfigArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "ExecuteSequenceInput":
                {
                    // ExecuteSequenceInputCheck holds the record.
                    var check = new ExecuteSequenceInputCheck { inputData = randomExecuteSequenceInput() };
                    // ExecuteSequenceInput_Struct is built from inputData.
                    RoundTrip(name, check.inputData, new ExecuteSequenceInput_Struct(check.inputData), singleExecuteSequenceInputInput, s => s.getObject(true),
                        callbackExecuteSequenceInput, new ExecuteSequenceInputSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "ExecuteSequenceInput_Array":
                {
                    // ExecuteSequenceInputArrayCheck holds the array.
                    var check = new ExecuteSequenceInputArrayCheck { inputArray = randomArray(randomExecuteSequenceInput) };
                    // The flag is read after callbackArrayExecuteSequenceInput returns.
                    RoundTripArray(name, check.inputArray, ExecuteSequenceInput_Struct.initObjectArray, arrayExecuteSequenceInputInput, ExecuteSequenceInput_Struct.getObjectArray,
                        callbackArrayExecuteSequenceInput, new ExecuteSequenceInputArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "TraceFileConfig":
                {
                    // TraceFileConfigCheck holds the config.
                    var check = new TraceFileConfigCheck { inputData = randomTraceFileConfig() };
                    // Verify is wrapped in TraceFileConfigSingleCallbackDelegate.
                    RoundTrip(name, check.inputData, new TraceFileConfig_Struct(check.inputData), singleTraceFileConfigInput, s => s.getObject(true),
                        callbackTraceFileConfig, new TraceFileConfigSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "TraceFileConfig_Array":
                {
                    // TraceFileConfigArrayCheck holds the array.
                    var check = new TraceFileConfigArrayCheck { inputArray = randomArray(randomTraceFileConfig) };
                    // TraceFileConfig_Struct.initObjectArray converts inputArray for both entries.
                    RoundTripArray(name, check.inputArray, TraceFileConfig_Struct.initObjectArray, arrayTraceFileConfigInput, TraceFileConfig_Struct.getObjectArray,
                        callbackArrayTraceFileConfig, new TraceFileConfigArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "ParameterInfoConfig":
                {
                    // ParameterInfoConfigCheck holds the config.
                    var check = new ParameterInfoConfigCheck { inputData = randomParameterInfoConfig() };
                    // Stage one, then Verify through callbackParameterInfoConfig.
                    RoundTrip(name, check.inputData, new ParameterInfoConfig_Struct(check.inputData), singleParameterInfoConfigInput, s => s.getObject(true),
                        callbackParameterInfoConfig, new ParameterInfoConfigSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "ParameterInfoConfig_Array":
                {
                    // ParameterInfoConfigArrayCheck holds the array.
                    var check = new ParameterInfoConfigArrayCheck { inputArray = randomArray(randomParameterInfoConfig) };
                    // Element order matters at stage one.
                    RoundTripArray(name, check.inputArray, ParameterInfoConfig_Struct.initObjectArray, arrayParameterInfoConfigInput, ParameterInfoConfig_Struct.getObjectArray,
                        callbackArrayParameterInfoConfig, new ParameterInfoConfigArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "ConfigRecord":
                {
                    // ConfigRecordCheck holds the record.
                    var check = new ConfigRecordCheck { inputData = randomConfigRecord() };
                    // ConfigRecord_Struct is sent to both entries by reference.
                    RoundTrip(name, check.inputData, new ConfigRecord_Struct(check.inputData), singleConfigRecordInput, s => s.getObject(true),
                        callbackConfigRecord, new ConfigRecordSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "ConfigRecord_Array":
                {
                    // ConfigRecordArrayCheck holds the array.
                    var check = new ConfigRecordArrayCheck { inputArray = randomArray(randomConfigRecord) };
                    // A length mismatch throws before the callback stage.
                    RoundTripArray(name, check.inputArray, ConfigRecord_Struct.initObjectArray, arrayConfigRecordInput, ConfigRecord_Struct.getObjectArray,
                        callbackArrayConfigRecord, new ConfigRecordArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "DataRecord":
                {
                    // DataRecordCheck holds the record.
                    var check = new DataRecordCheck { inputData = randomDataRecord() };
                    // Verify runs during callbackDataRecord, and its flag is read afterwards.
                    RoundTrip(name, check.inputData, new DataRecord_Struct(check.inputData), singleDataRecordInput, s => s.getObject(true),
                        callbackDataRecord, new DataRecordSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "DataRecord_Array":
                {
                    // DataRecordArrayCheck holds the array.
                    var check = new DataRecordArrayCheck { inputArray = randomArray(randomDataRecord) };
                    // DataRecord_Struct.getObjectArray reads the stage-one output with true.
                    RoundTripArray(name, check.inputArray, DataRecord_Struct.initObjectArray, arrayDataRecordInput, DataRecord_Struct.getObjectArray,
                        callbackArrayDataRecord, new DataRecordArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "EcuConfigurationConfig":
                {
                    // EcuConfigurationConfigCheck holds the config.
                    var check = new EcuConfigurationConfigCheck { inputData = randomEcuConfigurationConfig() };
                    // EcuConfigurationConfig_Struct is built from inputData.
                    RoundTrip(name, check.inputData, new EcuConfigurationConfig_Struct(check.inputData), singleEcuConfigurationConfigInput, s => s.getObject(true),
                        callbackEcuConfigurationConfig, new EcuConfigurationConfigSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "EcuConfigurationConfig_Array":
                {
                    // EcuConfigurationConfigArrayCheck holds the array.
                    var check = new EcuConfigurationConfigArrayCheck { inputArray = randomArray(randomEcuConfigurationConfig) };
                    // Verify is wrapped in EcuConfigurationConfigArrayCallbackDelegate.
                    RoundTripArray(name, check.inputArray, EcuConfigurationConfig_Struct.initObjectArray, arrayEcuConfigurationConfigInput, EcuConfigurationConfig_Struct.getObjectArray,
                        callbackArrayEcuConfigurationConfig, new EcuConfigurationConfigArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "ConfigParameterItem":
                {
                    // ConfigParameterItemCheck holds the item.
                    var check = new ConfigParameterItemCheck { inputData = randomConfigParameterItem() };
                    // A false flag after callbackConfigParameterItem throws.
                    RoundTrip(name, check.inputData, new ConfigParameterItem_Struct(check.inputData), singleConfigParameterItemInput, s => s.getObject(true),
                        callbackConfigParameterItem, new ConfigParameterItemSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "ConfigParameterItem_Array":
                {
                    // ConfigParameterItemArrayCheck holds the array.
                    var check = new ConfigParameterItemArrayCheck { inputArray = randomArray(randomConfigParameterItem) };
                    // Both array entries share one native array.
                    RoundTripArray(name, check.inputArray, ConfigParameterItem_Struct.initObjectArray, arrayConfigParameterItemInput, ConfigParameterItem_Struct.getObjectArray,
                        callbackArrayConfigParameterItem, new ConfigParameterItemArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "UnitInfo":
                {
                    // UnitInfoCheck holds the record.
                    var check = new UnitInfoCheck { inputData = randomUnitInfo() };
                    // Verify is the target of callbackUnitInfo.
                    RoundTrip(name, check.inputData, new UnitInfo_Struct(check.inputData), singleUnitInfoInput, s => s.getObject(true),
                        callbackUnitInfo, new UnitInfoSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "UnitInfo_Array":
                {
                    // UnitInfoArrayCheck holds the array.
                    var check = new UnitInfoArrayCheck { inputArray = randomArray(randomUnitInfo) };
                    // Stage one compares lengths first, then elements.
                    RoundTripArray(name, check.inputArray, UnitInfo_Struct.initObjectArray, arrayUnitInfoInput, UnitInfo_Struct.getObjectArray,
                        callbackArrayUnitInfo, new UnitInfoArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "UpdateVehicleConfig":
                {
                    // UpdateVehicleConfigCheck holds the config, a different type from
                    // UpdateVehicleResult above.
                    var check = new UpdateVehicleConfigCheck { inputData = randomUpdateVehicleConfig() };
                    // UpdateVehicleConfig_Struct goes to both entries by reference.
                    RoundTrip(name, check.inputData, new UpdateVehicleConfig_Struct(check.inputData), singleUpdateVehicleConfigInput, s => s.getObject(true),
                        callbackUpdateVehicleConfig, new UpdateVehicleConfigSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "UpdateVehicleConfig_Array":
                {
                    // UpdateVehicleConfigArrayCheck holds the array.
                    var check = new UpdateVehicleConfigArrayCheck { inputArray = randomArray(randomUpdateVehicleConfig) };
                    // The flag is read after callbackArrayUpdateVehicleConfig returns.
                    RoundTripArray(name, check.inputArray, UpdateVehicleConfig_Struct.initObjectArray, arrayUpdateVehicleConfigInput, UpdateVehicleConfig_Struct.getObjectArray,
                        callbackArrayUpdateVehicleConfig, new UpdateVehicleConfigArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "LogInOutConfig":
                {
                    // LogInOutConfigCheck holds the config.
                    var check = new LogInOutConfigCheck { inputData = randomLogInOutConfig() };
                    // Verify is wrapped in LogInOutConfigSingleCallbackDelegate.
                    RoundTrip(name, check.inputData, new LogInOutConfig_Struct(check.inputData), singleLogInOutConfigInput, s => s.getObject(true),
                        callbackLogInOutConfig, new LogInOutConfigSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "LogInOutConfig_Array":
                {
                    // LogInOutConfigArrayCheck holds the array.
                    var check = new LogInOutConfigArrayCheck { inputArray = randomArray(randomLogInOutConfig) };
                    // LogInOutConfig_Struct.initObjectArray converts inputArray.
                    RoundTripArray(name, check.inputArray, LogInOutConfig_Struct.initObjectArray, arrayLogInOutConfigInput, LogInOutConfig_Struct.getObjectArray,
                        callbackArrayLogInOutConfig, new LogInOutConfigArrayCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "CreateVehicleUpdateConfigConfig":
                {
                    // CreateVehicleUpdateConfigConfigCheck holds the config; its single-record
                    // target is Verify.
                    var check = new CreateVehicleUpdateConfigConfigCheck { inputData = randomCreateVehicleUpdateConfigConfig() };
                    // Stage one, then Verify through callbackCreateVehicleUpdateConfigConfig.
                    RoundTrip(name, check.inputData, new CreateVehicleUpdateConfigConfig_Struct(check.inputData), singleCreateVehicleUpdateConfigConfigInput, s => s.getObject(true),
                        callbackCreateVehicleUpdateConfigConfig, new CreateVehicleUpdateConfigConfigSingleCallbackDelegate(check.Verify), () => check.callbackSucceeded);
                    return;
                }
                case "CreateVehicleUpdateConfigConfig_Array":
                {
                    // CreateVehicleUpdateConfigConfigArrayCheck holds the array.
                    var check = new CreateVehicleUpdateConfigConfigArrayCheck { inputArray = randomArray(randomCreateVehicleUpdateConfigConfig) };
                    // The array check's target here is
                    // OnExecute_CreateVehicleUpdateConfigConfig_ACT, not Verify.
                    RoundTripArray(name, check.inputArray, CreateVehicleUpdateConfigConfig_Struct.initObjectArray, arrayCreateVehicleUpdateConfigConfigInput, CreateVehicleUpdateConfigConfig_Struct.getObjectArray,
                        callbackArrayCreateVehicleUpdateConfigConfig, new CreateVehicleUpdateConfigConfigArrayCallbackDelegate(check.OnExecute_CreateVehicleUpdateConfigConfig_ACT), () => check.callbackSucceeded);
                    return;
                }
                // LinkConfig's CompareTo is shown: it orders by Name, then Target, then LinkInfo,
                // and a null LinkInfo sorts before a present one.
                case "LinkConfig":
                {
                    // LinkConfigCheck holds a random LinkConfig for its OnExecute_LinkConfig_ACT
                    // comparison.
                    var check = new LinkConfigCheck { inputData = randomLinkConfig() };
                    // Stage one passes only if output.CompareTo(input) is 0. For example, equal
                    // Name and Target but LinkInfo present on one side and null on the other gives
                    // 1 or -1 and throws. Name and Target use String.CompareTo, which is
                    // culture-sensitive.
                    RoundTrip(name, check.inputData, new LinkConfig_Struct(check.inputData), singleLinkConfigInput, s => s.getObject(true),
                        callbackLinkConfig, new LinkConfigSingleCallbackDelegate(check.OnExecute_LinkConfig_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "LinkConfig_Array":
                {
                    // LinkConfigArrayCheck holds the array.
                    var check = new LinkConfigArrayCheck { inputArray = randomArray(randomLinkConfig) };
                    // Stage one calls input[i].CompareTo(result[i]); a null result element makes
                    // LinkConfig.CompareTo return 1, which throws.
                    RoundTripArray(name, check.inputArray, LinkConfig_Struct.initObjectArray, arrayLinkConfigInput, LinkConfig_Struct.getObjectArray,
                        callbackArrayLinkConfig, new LinkConfigArrayCallbackDelegate(check.OnExecute_LinkConfigArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                // LinkInfo's CompareTo compares Module first, then Link, so two links that differ
                // only in Link still fail.
                case "LinkInfo":
                {
                    // LinkInfoCheck holds the random LinkInfo.
                    var check = new LinkInfoCheck { inputData = randomLinkInfo() };
                    // For example, output Module "A" against input Module "B" gives -1 at the
                    // first comparison, and the record counts as changed.
                    RoundTrip(name, check.inputData, new LinkInfo_Struct(check.inputData), singleLinkInfoInput, s => s.getObject(true),
                        callbackLinkInfo, new LinkInfoSingleCallbackDelegate(check.OnExecute_LinkInfo_ACT), () => check.callbackSucceeded);
                    return;
                }
                case "LinkInfo_Array":
                {
                    // LinkInfoArrayCheck holds the array.
                    var check = new LinkInfoArrayCheck { inputArray = randomArray(randomLinkInfo) };
                    // input[i].CompareTo(result[i]) returns 1 for a null returned element, so a
                    // missing LinkInfo also fails.
                    RoundTripArray(name, check.inputArray, LinkInfo_Struct.initObjectArray, arrayLinkInfoInput, LinkInfo_Struct.getObjectArray,
                        callbackArrayLinkInfo, new LinkInfoArrayCallbackDelegate(check.OnExecute_LinkInfoArray_ACT), () => check.callbackSucceeded);
                    return;
                }
                // Any name without a case, including null, lands here.
                default:
                    // The message carries the name, for example "Marshal test: unknown type
                    // Targets", and nameof(name) supplies the parameter name.
                    throw new ArgumentException("Marshal test: unknown type " + name, nameof(name));
            }
        }
    }
}

/*
 * Holds the callback receivers that check whether values passed back through a callback match the
 * values a test supplied, plus the delegate types those callbacks are typed with. Each handler
 * class holds an expected value and a callbackSucceeded flag. inputData holds one expected item
 * and inputArray holds an expected list. A caller assigns the expected value, passes the handler's
 * Check method where a matching delegate is wanted, and reads the flag after the callback has run.
 * Single-item checks decode the incoming struct with getObject(false); list checks unpack a
 * StructArray_Struct with the element type's static getObjectArray. Both count a CompareTo result
 * of zero as a match.
 */
using System;

namespace Calrito.Sda
{
    internal partial class MarshalTest
    {
        private sealed partial class DtsConfigArrayCheck
        {
            /// <summary>
            /// Has the DtsConfigArrayCallbackDelegate shape: it takes the list as a
            /// StructArray_Struct by reference, decodes it into DtsConfig objects, and raises
            /// callbackSucceeded only when every decoded element compares equal to the element at
            /// the same position in inputArray.
            /// </summary>
            internal void CheckDtsConfigArray(ref StructArray_Struct param)
            {
                // The element struct type's static getObjectArray turns the packed array into
                // managed objects, so the comparison below works on DtsConfig instances rather
                // than raw structs.
                DtsConfig[] received = DtsConfig_Struct.getObjectArray(param, false);
                // A length mismatch counts as failure without comparing any element; for example,
                // 2 received against 3 expected returns here. inputArray has to be assigned before
                // the callback fires, because reading Length on a null array throws
                // NullReferenceException.
                if (received.Length != inputArray.Length)
                {
                    // Returning leaves callbackSucceeded as it was, so on a fresh handler it stays
                    // false.
                    return;
                }
                // The uint counter and the int Length are both widened to long for the comparison,
                // and a uint is a valid array index, so the loop covers positions 0 through Length
                // - 1. With two empty arrays the body never runs and the flag is set to true.
                for (uint index = 0u; index < inputArray.Length; index++)
                {
                    // The expected element is the receiver of CompareTo and the decoded element is
                    // its argument. The first nonzero result ends the check; with three elements
                    // where index 1 differs, index 2 is never examined.
                    if (inputArray[index].CompareTo(received[index]) != 0)
                    {
                        return;
                    }
                }
                // Reached only when the lengths agree and every pair compared to zero. The flag is
                // raised here and lowered nowhere in this method, so after one matching list a
                // later mismatching call leaves it true.
                callbackSucceeded = true;
            }
        }

        /// <summary>
        /// Checks one InterfaceConfiguration delivered through
        /// InterfaceConfigurationSingleCallbackDelegate against inputData.
        /// </summary>
        private sealed class InterfaceConfigurationSingleCallbackHandler
        {
            /// <summary>
            /// Overwritten on every callback, so it reflects only the most recent delivery; it is
            /// false until the first call.
            /// </summary>
            public bool callbackSucceeded;
            /// <summary>
            /// Expected value that the decoded object is compared against; it must be set before
            /// the callback is invoked.
            /// </summary>
            public InterfaceConfiguration inputData;

            internal void CheckInterfaceConfiguration(ref InterfaceConfiguration_Struct param)
            {
                // Decodes the struct with getObject(false) and puts the decoded object on the left
                // of CompareTo with inputData as the argument, which is the reverse of the order
                // the list handlers use. Because the result is assigned rather than only raised, a
                // mismatch after an earlier match resets the flag to false.
                callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
            }
        }

        /// <summary>
        /// List counterpart of InterfaceConfigurationSingleCallbackHandler; its Check method has
        /// the InterfaceConfigurationArrayCallbackDelegate signature.
        /// </summary>
        private sealed class InterfaceConfigurationArrayCallbackHandler
        {
            /// <summary>
            /// Expected elements in the order the callback is expected to deliver them; position
            /// matters, so the same items in another order fail.
            /// </summary>
            public InterfaceConfiguration[] inputArray;
            /// <summary>
            /// A default bool field, so it starts false; it is set only on a full match and failed
            /// checks return without touching it.
            /// </summary>
            public bool callbackSucceeded;

            /// <summary>
            /// Unlike the single-item handlers, this check only ever sets the flag to true, so one
            /// successful delivery is enough for the flag to read true afterwards.
            /// </summary>
            internal void CheckInterfaceConfigurationArray(ref StructArray_Struct param)
            {
                // InterfaceConfiguration_Struct.getObjectArray decodes the shared
                // StructArray_Struct layout into this element type; the same layout is decoded
                // with a different struct type's method in each list handler.
                InterfaceConfiguration[] received = InterfaceConfiguration_Struct.getObjectArray(param, false);
                // Counts must agree before elements are compared, which also keeps received[index]
                // in range in the loop below.
                if (received.Length != inputArray.Length)
                {
                    return;
                }
                // Walks positions 0 to Length - 1; for a two-element list, indexes 0 and 1 are
                // compared in that order.
                for (uint index = 0u; index < inputArray.Length; index++)
                {
                    // Expected element first, received element as the CompareTo argument; any
                    // nonzero result, negative or positive, ends the check.
                    if (inputArray[index].CompareTo(received[index]) != 0)
                    {
                        return;
                    }
                }
                // Only a same-length list whose every position compared to zero gets here.
                callbackSucceeded = true;
            }
        }

        /// <summary>
        /// Compares one InterfaceProvider from an InterfaceProviderSingleCallbackDelegate callback
        /// with inputData; the InterfaceProviderDyn types are not checked by this handler.
        /// </summary>
        private sealed class InterfaceProviderSingleCallbackHandler
        {
            /// <summary>
            /// Replaced on every call, so after two callbacks, where the first matched and the
            /// second did not, it reads false.
            /// </summary>
            public bool callbackSucceeded;
            /// <summary>
            /// Must be assigned before the callback runs, because it is the argument to CompareTo.
            /// </summary>
            public InterfaceProvider inputData;

            internal void CheckInterfaceProvider(ref InterfaceProvider_Struct param)
            {
                // getObject(false) builds the managed InterfaceProvider from the struct received
                // by reference, and the flag becomes true exactly when CompareTo returns 0.
                callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
            }
        }

        /// <summary>
        /// Element-wise check of an InterfaceProvider list delivered as a StructArray_Struct.
        /// </summary>
        private sealed class InterfaceProviderArrayCallbackHandler
        {
            /// <summary>
            /// The expected list; an empty array here matches only an empty received list.
            /// </summary>
            public InterfaceProvider[] inputArray;
            /// <summary>
            /// Only raised, never cleared, by CheckInterfaceProviderArray.
            /// </summary>
            public bool callbackSucceeded;

            internal void CheckInterfaceProviderArray(ref StructArray_Struct param)
            {
                // Decodes with InterfaceProvider_Struct, so the packed elements must be
                // InterfaceProvider structs rather than the Dyn variant.
                InterfaceProvider[] received = InterfaceProvider_Struct.getObjectArray(param, false);
                // Lengths 4 and 4 go on to the loop; lengths 4 and 5 stop here with the flag
                // unchanged.
                if (received.Length != inputArray.Length)
                {
                    return;
                }
                for (uint index = 0u; index < inputArray.Length; index++)
                {
                    // Stops at the first pair whose comparison is nonzero.
                    if (inputArray[index].CompareTo(received[index]) != 0)
                    {
                        return;
                    }
                }
                // All positions matched, so the delivered list equals inputArray element by
                // element.
                callbackSucceeded = true;
            }
        }

        /// <summary>
        /// Checks a single Module from ModuleSingleCallbackDelegate; the ModuleDyn delegates take a
        /// different struct type and do not fit this method.
        /// </summary>
        private sealed class ModuleSingleCallbackHandler
        {
            /// <summary>
            /// Assigned from the comparison each time, so it always shows the outcome of the latest
            /// callback.
            /// </summary>
            public bool callbackSucceeded;
            /// <summary>
            /// Expected Module used as the CompareTo argument.
            /// </summary>
            public Module inputData;

            internal void CheckModule(ref Module_Struct param)
            {
                // The decoded Module is the receiver of CompareTo and inputData is the argument; a
                // result of 0 sets true and any other result sets false.
                callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
            }
        }

        /// <summary>
        /// List form of the Module check, shaped for ModuleArrayCallbackDelegate.
        /// </summary>
        private sealed class ModuleArrayCallbackHandler
        {
            /// <summary>
            /// Expected Modules in delivery order.
            /// </summary>
            public Module[] inputArray;
            /// <summary>
            /// Stays false until a full match, then stays true for the rest of this handler's life.
            /// </summary>
            public bool callbackSucceeded;

            internal void CheckModuleArray(ref StructArray_Struct param)
            {
                // Module_Struct.getObjectArray produces one Module per packed element of the
                // received array.
                Module[] received = Module_Struct.getObjectArray(param, false);
                // With 3 expected and 0 received, the check ends here and the flag keeps its prior
                // value.
                if (received.Length != inputArray.Length)
                {
                    return;
                }
                for (uint index = 0u; index < inputArray.Length; index++)
                {
                    // Element order matters: expected [A, B] against received [B, A] fails at
                    // index 0 unless A and B compare equal.
                    if (inputArray[index].CompareTo(received[index]) != 0)
                    {
                        return;
                    }
                }
                // Every element compared equal and the counts agreed.
                callbackSucceeded = true;
            }
        }

        /// <summary>
        /// Target is checked only as a list; no single-item Target handler appears among these
        /// classes.
        /// </summary>
        private sealed class TargetArrayCallbackHandler
        {
            /// <summary>
            /// Expected Target elements, compared position by position.
            /// </summary>
            public Target[] inputArray;
            /// <summary>
            /// Set to true on success and never reset by CheckTargetArray.
            /// </summary>
            public bool callbackSucceeded;

            /// <summary>
            /// Has the TargetArrayCallbackDelegate signature: void return and a StructArray_Struct
            /// taken by reference.
            /// </summary>
            internal void CheckTargetArray(ref StructArray_Struct param)
            {
                // Target_Struct.getObjectArray decodes the received array into Target objects.
                Target[] received = Target_Struct.getObjectArray(param, false);
                // Unequal counts end the check before any element is compared.
                if (received.Length != inputArray.Length)
                {
                    return;
                }
                for (uint index = 0u; index < inputArray.Length; index++)
                {
                    // A nonzero CompareTo at any index, for example index 0 of a one-element list,
                    // leaves the flag unchanged.
                    if (inputArray[index].CompareTo(received[index]) != 0)
                    {
                        return;
                    }
                }
                // Reached when both lists have the same length and all elements compared to zero,
                // including the case where both are empty.
                callbackSucceeded = true;
            }
        }

        /// <summary>
        /// Compares one ResourceAssignment received through
        /// ResourceAssignmentSingleCallbackDelegate with inputData.
        /// </summary>
        private sealed class ResourceAssignmentSingleCallbackHandler
        {
            /// <summary>
            /// Reflects only the last callback, because each call assigns it.
            /// </summary>
            public bool callbackSucceeded;
            /// <summary>
            /// Expected value, passed as the CompareTo argument.
            /// </summary>
            public ResourceAssignment inputData;

            internal void CheckResourceAssignment(ref ResourceAssignment_Struct param)
            {
                // A matching first delivery followed by a differing second delivery ends with the
                // flag false, since the second comparison overwrites the first.
                callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
            }
        }

        /// <summary>
        /// List counterpart for ResourceAssignment, with the
        /// ResourceAssignmentArrayCallbackDelegate shape.
        /// </summary>
        private sealed class ResourceAssignmentArrayCallbackHandler
        {
            /// <summary>
            /// Expected list; must not be null when the callback runs, because its Length is read
            /// first.
            /// </summary>
            public ResourceAssignment[] inputArray;
            /// <summary>
            /// Starts false and is raised only by a complete match.
            /// </summary>
            public bool callbackSucceeded;

            internal void CheckResourceAssignmentArray(ref StructArray_Struct param)
            {
                // ResourceAssignment_Struct.getObjectArray converts the StructArray_Struct
                // contents to ResourceAssignment objects.
                ResourceAssignment[] received = ResourceAssignment_Struct.getObjectArray(param, false);
                // Counts are compared before any element access so the loop cannot index past the
                // received array.
                if (received.Length != inputArray.Length)
                {
                    return;
                }
                for (uint index = 0u; index < inputArray.Length; index++)
                {
                    // The first differing position ends the check; later positions are not
                    // examined.
                    if (inputArray[index].CompareTo(received[index]) != 0)
                    {
                        return;
                    }
                }
                // Flag raised only after the whole list matched.
                callbackSucceeded = true;
            }
        }

        /// <summary>
        /// Single-item InterfaceResource check for InterfaceResourceSingleCallbackDelegate.
        /// </summary>
        private sealed class InterfaceResourceSingleCallbackHandler
        {
            /// <summary>
            /// Assigned, not accumulated: its value is the outcome of the most recent call.
            /// </summary>
            public bool callbackSucceeded;
            /// <summary>
            /// Expected InterfaceResource; assign it before the callback fires.
            /// </summary>
            public InterfaceResource inputData;

            internal void CheckInterfaceResource(ref InterfaceResource_Struct param)
            {
                // The decoded object calls CompareTo with inputData as the argument, and only a
                // result of 0 counts as success.
                callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
            }
        }

        /// <summary>
        /// List check for InterfaceResource, matching InterfaceResourceArrayCallbackDelegate.
        /// </summary>
        private sealed class InterfaceResourceArrayCallbackHandler
        {
            /// <summary>
            /// Expected elements in order.
            /// </summary>
            public InterfaceResource[] inputArray;
            /// <summary>
            /// Raised once the full list matches, and left as it is by every failing path.
            /// </summary>
            public bool callbackSucceeded;

            internal void CheckInterfaceResourceArray(ref StructArray_Struct param)
            {
                // InterfaceResource_Struct.getObjectArray unpacks the received array.
                InterfaceResource[] received = InterfaceResource_Struct.getObjectArray(param, false);
                // Two lists of different length never match, whatever their contents.
                if (received.Length != inputArray.Length)
                {
                    return;
                }
                for (uint index = 0u; index < inputArray.Length; index++)
                {
                    // Comparison runs from index 0 upward and returns on the first nonzero result.
                    if (inputArray[index].CompareTo(received[index]) != 0)
                    {
                        return;
                    }
                }
                // Every position compared equal.
                callbackSucceeded = true;
            }
        }

        /// <summary>
        /// Checks one ScanInterfaceResult passed through ScanInterfaceResultSingleCallbackDelegate.
        /// </summary>
        private sealed class ScanInterfaceResultSingleCallbackHandler
        {
            /// <summary>
            /// Overwritten per callback; false before any call.
            /// </summary>
            public bool callbackSucceeded;
            /// <summary>
            /// Expected result, compared against the decoded struct.
            /// </summary>
            public ScanInterfaceResult inputData;

            internal void CheckScanInterfaceResult(ref ScanInterfaceResult_Struct param)
            {
                // getObject(false) decodes the struct, and the flag is true only if the decoded
                // object's CompareTo with inputData gives 0.
                callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
            }
        }

        /// <summary>
        /// Element-wise list check for ScanInterfaceResult.
        /// </summary>
        private sealed class ScanInterfaceResultArrayCallbackHandler
        {
            /// <summary>
            /// Expected list; its order must match the order of delivery.
            /// </summary>
            public ScanInterfaceResult[] inputArray;
            /// <summary>
            /// Set only on success and never cleared by this handler.
            /// </summary>
            public bool callbackSucceeded;

            internal void CheckScanInterfaceResultArray(ref StructArray_Struct param)
            {
                // ScanInterfaceResult_Struct.getObjectArray turns the packed elements into
                // ScanInterfaceResult objects.
                ScanInterfaceResult[] received = ScanInterfaceResult_Struct.getObjectArray(param, false);
                // A received list of 1 against 2 expected returns here without comparing either
                // element.
                if (received.Length != inputArray.Length)
                {
                    return;
                }
                for (uint index = 0u; index < inputArray.Length; index++)
                {
                    // Expected element as the receiver of CompareTo, received element as the
                    // argument; any nonzero result stops the check.
                    if (inputArray[index].CompareTo(received[index]) != 0)
                    {
                        return;
                    }
                }
                // Reached only after all elements matched.
                callbackSucceeded = true;
            }
        }

        /// <summary>
        /// Single ReadMeasurementResult check for ReadMeasurementResultSingleCallbackDelegate.
        /// </summary>
        private sealed class ReadMeasurementResultSingleCallbackHandler
        {
            /// <summary>
            /// Holds the outcome of the latest callback only.
            /// </summary>
            public bool callbackSucceeded;
            /// <summary>
            /// Expected value the decoded result is compared with.
            /// </summary>
            public ReadMeasurementResult inputData;

            internal void CheckReadMeasurementResult(ref ReadMeasurementResult_Struct param)
            {
                // A CompareTo result of 0 sets true and anything else sets false, so a failing
                // call undoes an earlier success.
                callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
            }
        }

        /// <summary>
        /// List form of the ReadMeasurementResult check.
        /// </summary>
        private sealed class ReadMeasurementResultArrayCallbackHandler
        {
            /// <summary>
            /// Expected results, compared by position.
            /// </summary>
            public ReadMeasurementResult[] inputArray;
            /// <summary>
            /// Raised by a full match and never lowered here.
            /// </summary>
            public bool callbackSucceeded;

            internal void CheckReadMeasurementResultArray(ref StructArray_Struct param)
            {
                // ReadMeasurementResult_Struct.getObjectArray decodes the StructArray_Struct into
                // managed results.
                ReadMeasurementResult[] received = ReadMeasurementResult_Struct.getObjectArray(param, false);
                // A count mismatch ends the check with the flag untouched.
                if (received.Length != inputArray.Length)
                {
                    return;
                }
                for (uint index = 0u; index < inputArray.Length; index++)
                {
                    // With expected [X, Y, Z], a nonzero comparison at Z still returns after X and
                    // Y matched, leaving the flag unchanged.
                    if (inputArray[index].CompareTo(received[index]) != 0)
                    {
                        return;
                    }
                }
                // Same length and every element compared to zero.
                callbackSucceeded = true;
            }
        }

        /// <summary>
        /// Checks one GlobalProtocolParameterSet from
        /// GlobalProtocolParameterSetSingleCallbackDelegate; the plain GlobalProtocolParameter
        /// delegates use another struct type.
        /// </summary>
        private sealed class GlobalProtocolParameterSetSingleCallbackHandler
        {
            /// <summary>
            /// Overwritten each call.
            /// </summary>
            public bool callbackSucceeded;
            /// <summary>
            /// Expected parameter set used as the CompareTo argument.
            /// </summary>
            public GlobalProtocolParameterSet inputData;

            internal void CheckGlobalProtocolParameterSet(ref GlobalProtocolParameterSet_Struct param)
            {
                // The flag is true exactly when the decoded set compares equal to inputData.
                callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
            }
        }

        /// <summary>
        /// List check for GlobalProtocolParameterSet, matching
        /// GlobalProtocolParameterSetArrayCallbackDelegate.
        /// </summary>
        private sealed class GlobalProtocolParameterSetArrayCallbackHandler
        {
            /// <summary>
            /// Expected sets in delivery order.
            /// </summary>
            public GlobalProtocolParameterSet[] inputArray;
            /// <summary>
            /// Starts false; set true only after a complete match.
            /// </summary>
            public bool callbackSucceeded;

            internal void CheckGlobalProtocolParameterSetArray(ref StructArray_Struct param)
            {
                // GlobalProtocolParameterSet_Struct.getObjectArray decodes each packed set.
                GlobalProtocolParameterSet[] received = GlobalProtocolParameterSet_Struct.getObjectArray(param, false);
                // Different counts mean no match, so the method returns before the loop.
                if (received.Length != inputArray.Length)
                {
                    return;
                }
                for (uint index = 0u; index < inputArray.Length; index++)
                {
                    // The first nonzero CompareTo ends the check at that index.
                    if (inputArray[index].CompareTo(received[index]) != 0)
                    {
                        return;
                    }
                }
                // Every set in the received list matched the expected set at the same position.
                callbackSucceeded = true;
            }
        }

        /// <summary>
        /// Every delegate here returns void and takes its argument by reference. All list variants
        /// share StructArray_Struct as the parameter type, so only the delegate name tells which
        /// element type the list carries and which getObjectArray decodes it. Single variants take
        /// the element's own _Struct type.
        /// </summary>
        public delegate void BrokerInfoArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void BrokerInfoSingleCallbackDelegate(ref BrokerInfo_Struct param);
        public delegate void ClearDtcResultArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ClearDtcResultSingleCallbackDelegate(ref ClearDtcResult_Struct param);
        public delegate void ClientConnectionArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ClientConnectionSingleCallbackDelegate(ref ClientConnection_Struct param);
        public delegate void CodingResultArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void CodingResultSingleCallbackDelegate(ref CodingResult_Struct param);
        public delegate void CodingStringArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void CodingStringSingleCallbackDelegate(ref CodingString_Struct param);
        public delegate void ConfigParameterItemArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ConfigParameterItemSingleCallbackDelegate(ref ConfigParameterItem_Struct param);
        public delegate void ConfigRecordArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ConfigRecordSingleCallbackDelegate(ref ConfigRecord_Struct param);
        public delegate void ConnectionAddressArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ConnectionAddressSingleCallbackDelegate(ref ConnectionAddress_Struct param);
        public delegate void ConstraintInfoArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ConstraintInfoSingleCallbackDelegate(ref ConstraintInfo_Struct param);
        public delegate void CopyConfigArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void CopyConfigSingleCallbackDelegate(ref CopyConfig_Struct param);
        public delegate void CreateVehicleUpdateConfigConfigArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void CreateVehicleUpdateConfigConfigSingleCallbackDelegate(ref CreateVehicleUpdateConfigConfig_Struct param);
        public delegate void CyclicServiceResultArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void CyclicServiceResultSingleCallbackDelegate(ref CyclicServiceResult_Struct param);
        public delegate void CyclicStartConfigArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void CyclicStartConfigSingleCallbackDelegate(ref CyclicStartConfig_Struct param);
        public delegate void CyclicStartResultArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void CyclicStartResultSingleCallbackDelegate(ref CyclicStartResult_Struct param);
        public delegate void DataRecordArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void DataRecordSingleCallbackDelegate(ref DataRecord_Struct param);
        public delegate void DbFileInfoArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void DbFileInfoSingleCallbackDelegate(ref DbFileInfo_Struct param);
        public delegate void DeviceInfoArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void DeviceInfoSingleCallbackDelegate(ref DeviceInfo_Struct param);
        public delegate void DirectoryCopyConfigArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void DirectoryCopyConfigSingleCallbackDelegate(ref DirectoryCopyConfig_Struct param);
        public delegate void DirectoryCopyResultArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void DirectoryCopyResultSingleCallbackDelegate(ref DirectoryCopyResult_Struct param);
        public delegate void DirectoryInfoArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void DirectoryInfoSingleCallbackDelegate(ref DirectoryInfo_Struct param);
        public delegate void DirectoryMappingArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void DirectoryMappingSingleCallbackDelegate(ref DirectoryMapping_Struct param);
        public delegate void DoIPInfoArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void DoIPInfoSingleCallbackDelegate(ref DoIPInfo_Struct param);
        public delegate void DoIPItemArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void DoIPItemSingleCallbackDelegate(ref DoIPItem_Struct param);
        public delegate void DoIPModuleArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void DoIPModuleSingleCallbackDelegate(ref DoIPModule_Struct param);
        public delegate void DoIPNodeArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void DoIPNodeSingleCallbackDelegate(ref DoIPNode_Struct param);
        public delegate void DoIPParameterArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void DoIPParameterSingleCallbackDelegate(ref DoIPParameter_Struct param);
        public delegate void DtcReadConfigArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void DtcReadConfigSingleCallbackDelegate(ref DtcReadConfig_Struct param);
        public delegate void DtcResultArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void DtcResultSingleCallbackDelegate(ref DtcResult_Struct param);
        /// <summary>
        /// Handler methods bind by signature: DtsConfigArrayCheck.CheckDtsConfigArray fits this
        /// delegate because both take ref StructArray_Struct and return void.
        /// </summary>
        public delegate void DtsConfigArrayCallbackDelegate(ref StructArray_Struct param);
        /// <summary>
        /// A single-item DtsConfig delegate is declared, but among the handlers above DtsConfig is
        /// checked only as a list.
        /// </summary>
        public delegate void DtsConfigSingleCallbackDelegate(ref DtsConfig_Struct param);
        public delegate void EcuConfigurationConfigArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void EcuConfigurationConfigSingleCallbackDelegate(ref EcuConfigurationConfig_Struct param);
        public delegate void EcuLogicalLinkArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void EcuLogicalLinkSingleCallbackDelegate(ref EcuLogicalLink_Struct param);
        /// <summary>
        /// The declarations are ordered by full name, which is why the EcuOrderItem pair sits
        /// between the EcuOrder list and single delegates.
        /// </summary>
        public delegate void EcuOrderArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void EcuOrderItemArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void EcuOrderItemSingleCallbackDelegate(ref EcuOrderItem_Struct param);
        public delegate void EcuOrderSingleCallbackDelegate(ref EcuOrder_Struct param);
        public delegate void EventReportArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void EventReportSingleCallbackDelegate(ref EventReport_Struct param);
        public delegate void ExecuteSequenceConfigArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ExecuteSequenceConfigSingleCallbackDelegate(ref ExecuteSequenceConfig_Struct param);
        public delegate void ExecuteSequenceInputArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ExecuteSequenceInputSingleCallbackDelegate(ref ExecuteSequenceInput_Struct param);
        public delegate void FileCopyConfigArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void FileCopyConfigSingleCallbackDelegate(ref FileCopyConfig_Struct param);
        public delegate void FileCopyResultArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void FileCopyResultSingleCallbackDelegate(ref FileCopyResult_Struct param);
        public delegate void FileFilterArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void FileFilterSingleCallbackDelegate(ref FileFilter_Struct param);
        public delegate void FileInfoArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void FileInfoSingleCallbackDelegate(ref FileInfo_Struct param);
        public delegate void FileReferenceResultArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void FileReferenceResultSingleCallbackDelegate(ref FileReferenceResult_Struct param);
        public delegate void FileSystemElementArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void FileSystemElementSingleCallbackDelegate(ref FileSystemElement_Struct param);
        public delegate void FlashDataBlockConfigArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void FlashDataBlockConfigSingleCallbackDelegate(ref FlashDataBlockConfig_Struct param);
        public delegate void FlashDataBlockInfoArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void FlashDataBlockInfoSingleCallbackDelegate(ref FlashDataBlockInfo_Struct param);
        public delegate void FlashResultArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void FlashResultSingleCallbackDelegate(ref FlashResult_Struct param);
        public delegate void FlashSegmentInfoArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void FlashSegmentInfoSingleCallbackDelegate(ref FlashSegmentInfo_Struct param);
        public delegate void FlashSessionConfigArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void FlashSessionConfigSingleCallbackDelegate(ref FlashSessionConfig_Struct param);
        public delegate void FlashSessionInfoArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void FlashSessionInfoSingleCallbackDelegate(ref FlashSessionInfo_Struct param);
        public delegate void FlashSessionsClassInfoArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void FlashSessionsClassInfoSingleCallbackDelegate(ref FlashSessionsClassInfo_Struct param);
        /// <summary>
        /// Same ordering effect: the GlobalProtocolParameterSet pair falls between the two
        /// GlobalProtocolParameter delegates, and the Set handlers above fit those two.
        /// </summary>
        public delegate void GlobalProtocolParameterArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void GlobalProtocolParameterSetArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void GlobalProtocolParameterSetSingleCallbackDelegate(ref GlobalProtocolParameterSet_Struct param);
        public delegate void GlobalProtocolParameterSingleCallbackDelegate(ref GlobalProtocolParameter_Struct param);
        public delegate void IdentValuesResultArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void IdentValuesResultSingleCallbackDelegate(ref IdentValuesResult_Struct param);
        /// <summary>
        /// CheckInterfaceConfigurationArray and CheckInterfaceConfiguration above fit this pair.
        /// </summary>
        public delegate void InterfaceConfigurationArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void InterfaceConfigurationSingleCallbackDelegate(ref InterfaceConfiguration_Struct param);
        public delegate void InterfaceInformationArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void InterfaceInformationSingleCallbackDelegate(ref InterfaceInformation_Struct param);
        public delegate void InterfaceProviderArrayCallbackDelegate(ref StructArray_Struct param);
        /// <summary>
        /// The Dyn variants take InterfaceProviderDyn_Struct for single items, so the
        /// InterfaceProvider handlers above fit only the non-Dyn delegates.
        /// </summary>
        public delegate void InterfaceProviderDynArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void InterfaceProviderDynSingleCallbackDelegate(ref InterfaceProviderDyn_Struct param);
        public delegate void InterfaceProviderSingleCallbackDelegate(ref InterfaceProvider_Struct param);
        /// <summary>
        /// Signatures used by the InterfaceResource list and single handlers.
        /// </summary>
        public delegate void InterfaceResourceArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void InterfaceResourceSingleCallbackDelegate(ref InterfaceResource_Struct param);
        public delegate void LinkConfigArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void LinkConfigSingleCallbackDelegate(ref LinkConfig_Struct param);
        public delegate void LinkInfoArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void LinkInfoSingleCallbackDelegate(ref LinkInfo_Struct param);
        public delegate void LoadDatabaseResultArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void LoadDatabaseResultSingleCallbackDelegate(ref LoadDatabaseResult_Struct param);
        public delegate void LogInOutConfigArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void LogInOutConfigSingleCallbackDelegate(ref LogInOutConfig_Struct param);
        public delegate void MeasurementResultArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void MeasurementResultSingleCallbackDelegate(ref MeasurementResult_Struct param);
        public delegate void MeasurementValueResultArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void MeasurementValueResultSingleCallbackDelegate(ref MeasurementValueResult_Struct param);
        /// <summary>
        /// The Module handlers fit this delegate and ModuleSingleCallbackDelegate, not the
        /// ModuleDyn pair declared between them.
        /// </summary>
        public delegate void ModuleArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ModuleDynArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ModuleDynSingleCallbackDelegate(ref ModuleDyn_Struct param);
        public delegate void ModuleSingleCallbackDelegate(ref Module_Struct param);
        public delegate void MonitoringItemArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void MonitoringItemSingleCallbackDelegate(ref MonitoringItem_Struct param);
        public delegate void MvciServerErrorArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void MvciServerErrorSingleCallbackDelegate(ref MvciServerError_Struct param);
        public delegate void NameValueArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void NameValueSingleCallbackDelegate(ref NameValue_Struct param);
        public delegate void NamedItemArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void NamedItemSingleCallbackDelegate(ref NamedItem_Struct param);
        public delegate void NegativeResponseArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void NegativeResponseSingleCallbackDelegate(ref NegativeResponse_Struct param);
        public delegate void Oauth2ConfigArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void Oauth2ConfigSingleCallbackDelegate(ref Oauth2Config_Struct param);
        public delegate void ParameterInfoArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ParameterInfoConfigArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ParameterInfoConfigSingleCallbackDelegate(ref ParameterInfoConfig_Struct param);
        public delegate void ParameterInfoSingleCallbackDelegate(ref ParameterInfo_Struct param);
        public delegate void ParameterInputArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ParameterInputSingleCallbackDelegate(ref ParameterInput_Struct param);
        public delegate void ParameterResultArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ParameterResultSingleCallbackDelegate(ref ParameterResult_Struct param);
        public delegate void PathCopyConfigArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void PathCopyConfigSingleCallbackDelegate(ref PathCopyConfig_Struct param);
        public delegate void PathCopyResultArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void PathCopyResultSingleCallbackDelegate(ref PathCopyResult_Struct param);
        public delegate void PduMonitoringItemArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void PduMonitoringItemSingleCallbackDelegate(ref PduMonitoringItem_Struct param);
        public delegate void PhysicalLinkArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void PhysicalLinkSingleCallbackDelegate(ref PhysicalLink_Struct param);
        public delegate void PhysicalLinksOnModuleArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void PhysicalLinksOnModuleSingleCallbackDelegate(ref PhysicalLinksOnModule_Struct param);
        public delegate void ProjectConfigArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ProjectConfigSingleCallbackDelegate(ref ProjectConfig_Struct param);
        public delegate void ProjectDetailsArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ProjectDetailsSingleCallbackDelegate(ref ProjectDetails_Struct param);
        public delegate void QuickTestResultArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void QuickTestResultSingleCallbackDelegate(ref QuickTestResult_Struct param);
        public delegate void QuicktestConfigArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void QuicktestConfigSingleCallbackDelegate(ref QuicktestConfig_Struct param);
        public delegate void ReadDataResultArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ReadDataResultSingleCallbackDelegate(ref ReadDataResult_Struct param);
        public delegate void ReadDtcResultArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ReadDtcResultSingleCallbackDelegate(ref ReadDtcResult_Struct param);
        /// <summary>
        /// The ReadMeasurementResult handlers' signatures.
        /// </summary>
        public delegate void ReadMeasurementResultArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ReadMeasurementResultSingleCallbackDelegate(ref ReadMeasurementResult_Struct param);
        public delegate void RegistrationConfigArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void RegistrationConfigSingleCallbackDelegate(ref RegistrationConfig_Struct param);
        public delegate void RegistrationResultArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void RegistrationResultSingleCallbackDelegate(ref RegistrationResult_Struct param);
        public delegate void RequestResultArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void RequestResultSingleCallbackDelegate(ref RequestResult_Struct param);
        /// <summary>
        /// Signatures met by the ResourceAssignment handlers.
        /// </summary>
        public delegate void ResourceAssignmentArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ResourceAssignmentSingleCallbackDelegate(ref ResourceAssignment_Struct param);
        public delegate void ResourceInformationArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ResourceInformationSingleCallbackDelegate(ref ResourceInformation_Struct param);
        public delegate void ResponseInfoArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ResponseInfoSingleCallbackDelegate(ref ResponseInfo_Struct param);
        public delegate void ResponseResultArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ResponseResultSingleCallbackDelegate(ref ResponseResult_Struct param);
        public delegate void ScaleConstraintInfoArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ScaleConstraintInfoSingleCallbackDelegate(ref ScaleConstraintInfo_Struct param);
        /// <summary>
        /// Signatures met by the ScanInterfaceResult handlers.
        /// </summary>
        public delegate void ScanInterfaceResultArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ScanInterfaceResultSingleCallbackDelegate(ref ScanInterfaceResult_Struct param);
        public delegate void SdaErrorArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void SdaErrorSingleCallbackDelegate(ref SdaError_Struct param);
        public delegate void SdaEventArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void SdaEventSingleCallbackDelegate(ref SdaEvent_Struct param);
        public delegate void SdaStatusArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void SdaStatusSingleCallbackDelegate(ref SdaStatus_Struct param);
        public delegate void ServerConfigArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ServerConfigSingleCallbackDelegate(ref ServerConfig_Struct param);
        public delegate void ServerHandlerArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ServerHandlerSingleCallbackDelegate(ref ServerHandler_Struct param);
        public delegate void ServerInfoArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ServerInfoSingleCallbackDelegate(ref ServerInfo_Struct param);
        public delegate void ServerSettingsArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ServerSettingsSingleCallbackDelegate(ref ServerSettings_Struct param);
        public delegate void ServiceFilterArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ServiceFilterSingleCallbackDelegate(ref ServiceFilter_Struct param);
        public delegate void ServiceInfoArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ServiceInfoSingleCallbackDelegate(ref ServiceInfo_Struct param);
        public delegate void ServiceInputArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ServiceInputSingleCallbackDelegate(ref ServiceInput_Struct param);
        public delegate void ServiceResultArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void ServiceResultSingleCallbackDelegate(ref ServiceResult_Struct param);
        public delegate void SmartApiConfigArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void SmartApiConfigSingleCallbackDelegate(ref SmartApiConfig_Struct param);
        public delegate void SmartApiServerConfigArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void SmartApiServerConfigSingleCallbackDelegate(ref SmartApiServerConfig_Struct param);
        public delegate void SocketBridgeInfoArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void SocketBridgeInfoSingleCallbackDelegate(ref SocketBridgeInfo_Struct param);
        public delegate void SpecialDataArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void SpecialDataGroupArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void SpecialDataGroupSingleCallbackDelegate(ref SpecialDataGroup_Struct param);
        public delegate void SpecialDataSingleCallbackDelegate(ref SpecialData_Struct param);
        public delegate void SupportedDtcResultArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void SupportedDtcResultSingleCallbackDelegate(ref SupportedDtcResult_Struct param);
        public delegate void SystemInfoArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void SystemInfoSingleCallbackDelegate(ref SystemInfo_Struct param);
        public delegate void SystemStatusArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void SystemStatusSingleCallbackDelegate(ref SystemStatus_Struct param);
        /// <summary>
        /// TargetArrayCallbackHandler.CheckTargetArray fits this delegate. Target has only this
        /// list form here, while TargetConfig and TargetFilter below come in both list and single
        /// forms.
        /// </summary>
        public delegate void TargetArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void TargetConfigArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void TargetConfigSingleCallbackDelegate(ref TargetConfig_Struct param);
        public delegate void TargetFilterArrayCallbackDelegate(ref StructArray_Struct param);
        public delegate void TargetFilterSingleCallbackDelegate(ref TargetFilter_Struct param);
    }
}

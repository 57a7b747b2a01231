/*
 * Verifies marshalled data by comparison. Each nested class holds an expected value or array and
 * has an OnExecute_..._ACT method that turns the struct it receives back into managed objects and
 * compares them with CompareTo. A caller has to assign inputData or inputArray before the callback
 * runs, and read callbackSucceeded after it. Single-value checks overwrite the flag on every call
 * with the result of one comparison. Array checks unpack a StructArray_Struct through the element
 * type's getObjectArray, require equal lengths and an equal element at each index, and write the
 * flag only when all of that holds.
 */
using System;

namespace Calrito.Sda
{
    internal partial class MarshalTest
    {
        private sealed partial class CreateVehicleUpdateConfigConfigArrayCheck
        {
		/// <summary>
		/// Sets callbackSucceeded to true only when the unpacked array has as many elements as
		/// inputArray and each pair compares as zero. Every early return leaves the flag untouched,
		/// so on a fresh instance it stays false.
		/// </summary>
		internal void OnExecute_CreateVehicleUpdateConfigConfig_ACT(ref StructArray_Struct param)
		{
			// The element type is fixed by calling
			// CreateVehicleUpdateConfigConfig_Struct.getObjectArray; param itself is the untyped
			// StructArray_Struct that every array check receives.
			CreateVehicleUpdateConfigConfig[] outputArray = CreateVehicleUpdateConfigConfig_Struct.getObjectArray(param, false);
			// The count is checked before any element, which keeps the loop below from indexing
			// past the end of outputArray. A null inputArray throws NullReferenceException here
			// instead of failing the check.
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			// The uint index and the int Length both widen to long for the comparison, so the loop
			// covers indices 0 to Length-1. With two empty arrays it runs zero times and the flag
			// becomes true.
			for (uint i = 0; i < inputArray.Length; ++i)
			{
				// Any nonzero CompareTo result counts as a difference. Example: expected [A, B]
				// against received [A, C] passes index 0 and returns at index 1 with the flag
				// unset.
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			// Reached only after the length check and every element comparison have passed.
			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// Holds one expected LinkConfig and records whether the struct handed to the callback
        /// converts back to a value that compares equal to it.
        /// </summary>
        private sealed class LinkConfigCheck
        {
            /// <summary>
            /// Written on every call, true or false, so it reflects only the most recent callback.
            /// </summary>
            public bool callbackSucceeded;
            /// <summary>
            /// Must be assigned before the callback runs, since it is the argument passed to
            /// CompareTo.
            /// </summary>
            public LinkConfig inputData;

		internal void OnExecute_LinkConfig_ACT(ref LinkConfig_Struct param)
		{
			// getObject(false) builds a LinkConfig from the received struct, and that object's
			// CompareTo is called with inputData. The converted value is the receiver and the
			// expected value the argument; only a result of exactly zero yields true.
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        /// <summary>
        /// Array counterpart of LinkConfigCheck: the expected elements sit in inputArray and reach
        /// the callback packed in a StructArray_Struct.
        /// </summary>
        private sealed class LinkConfigArrayCheck
        {
            /// <summary>
            /// Order matters because elements are compared by index; the same items in another
            /// order fail at the first position that differs.
            /// </summary>
            public LinkConfig[] inputArray;
            /// <summary>
            /// Only ever assigned true in this class; a mismatching call leaves whatever value the
            /// field already had.
            /// </summary>
            public bool callbackSucceeded;

		internal void OnExecute_LinkConfigArray_ACT(ref StructArray_Struct param)
		{
			LinkConfig[] outputArray = LinkConfig_Struct.getObjectArray(param, false);
			// Example: three expected items against two received ones return here before any
			// element is compared.
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// Single-value check for LinkInfo: one CompareTo against inputData decides the flag.
        /// </summary>
        private sealed class LinkInfoCheck
        {
            public bool callbackSucceeded;
            /// <summary>
            /// The LinkInfo that the callback's struct is expected to convert back into.
            /// </summary>
            public LinkInfo inputData;

		internal void OnExecute_LinkInfo_ACT(ref LinkInfo_Struct param)
		{
			// Each call replaces the previous outcome, so a passing call followed by a failing one
			// ends with the flag false.
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        /// <summary>
        /// Checks a LinkInfo array element by element; an empty expected array passes only when the
        /// received array is empty too.
        /// </summary>
        private sealed class LinkInfoArrayCheck
        {
            public LinkInfo[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_LinkInfoArray_ACT(ref StructArray_Struct param)
		{
			// LinkInfo_Struct.getObjectArray reads the elements out of the shared
			// StructArray_Struct as LinkInfo values.
			LinkInfo[] outputArray = LinkInfo_Struct.getObjectArray(param, false);
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			// Every LinkInfo pair matched, so the check passes.
			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// Checks one CodingResult taken from the callback's struct against inputData.
        /// </summary>
        private sealed class CodingResultCheck
        {
            public bool callbackSucceeded;
            public CodingResult inputData;

		internal void OnExecute_CodingResult_ACT(ref CodingResult_Struct param)
		{
			// The conversion happens on every call and inputData is not modified here, so one
			// instance can check repeated callbacks against the same expected value.
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        /// <summary>
        /// Array check for CodingResult; lengths must match before any element is compared.
        /// </summary>
        private sealed class CodingResultArrayCheck
        {
            public CodingResult[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_CodingResultArray_ACT(ref StructArray_Struct param)
		{
			CodingResult[] outputArray = CodingResult_Struct.getObjectArray(param, false);
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				// Element i of the received array is compared only with element i of inputArray;
				// no sorting or lookup by key takes place.
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// Compares a received VariantIdentResult array with inputArray using the same
        /// length-then-index rule as the other array checks.
        /// </summary>
        private sealed class VariantIdentResultArrayCheck
        {
            public VariantIdentResult[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_VariantIdentResultArray_ACT(ref StructArray_Struct param)
		{
			VariantIdentResult[] outputArray = VariantIdentResult_Struct.getObjectArray(param, false);
			// A received array with one extra trailing element fails here, even if every shared
			// index would match.
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// Single QuicktestConfig comparison; the flag is true exactly when CompareTo returns zero.
        /// </summary>
        private sealed class QuicktestConfigCheck
        {
            public bool callbackSucceeded;
            public QuicktestConfig inputData;

		internal void OnExecute_QuicktestConfig_ACT(ref QuicktestConfig_Struct param)
		{
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        private sealed class QuicktestConfigArrayCheck
        {
            public QuicktestConfig[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_QuicktestConfigArray_ACT(ref StructArray_Struct param)
		{
			QuicktestConfig[] outputArray = QuicktestConfig_Struct.getObjectArray(param, false);
			// Example: two expected QuicktestConfig items and two received ones pass this test and
			// move on to the element loop.
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// Records whether a received IdentValuesResult compares equal to inputData.
        /// </summary>
        private sealed class IdentValuesResultCheck
        {
            public bool callbackSucceeded;
            public IdentValuesResult inputData;

		internal void OnExecute_IdentValuesResult_ACT(ref IdentValuesResult_Struct param)
		{
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        private sealed class IdentValuesResultArrayCheck
        {
            public IdentValuesResult[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_IdentValuesResultArray_ACT(ref StructArray_Struct param)
		{
			IdentValuesResult[] outputArray = IdentValuesResult_Struct.getObjectArray(param, false);
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				// Stops at the first IdentValuesResult that compares unequal; elements after it
				// are not examined.
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// Holds the expected SupportedDtcResult and the outcome of comparing the received one with
        /// it.
        /// </summary>
        private sealed class SupportedDtcResultCheck
        {
            public bool callbackSucceeded;
            public SupportedDtcResult inputData;

		internal void OnExecute_SupportedDtcResult_ACT(ref SupportedDtcResult_Struct param)
		{
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        private sealed class SupportedDtcResultArrayCheck
        {
            public SupportedDtcResult[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_SupportedDtcResultArray_ACT(ref StructArray_Struct param)
		{
			SupportedDtcResult[] outputArray = SupportedDtcResult_Struct.getObjectArray(param, false);
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			// Set only after every SupportedDtcResult index compared equal.
			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// Compares one PduMonitoringItem from the callback with inputData.
        /// </summary>
        private sealed class PduMonitoringItemCheck
        {
            public bool callbackSucceeded;
            public PduMonitoringItem inputData;

		internal void OnExecute_PduMonitoringItem_ACT(ref PduMonitoringItem_Struct param)
		{
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        private sealed class PduMonitoringItemArrayCheck
        {
            public PduMonitoringItem[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_PduMonitoringItemArray_ACT(ref StructArray_Struct param)
		{
			PduMonitoringItem[] outputArray = PduMonitoringItem_Struct.getObjectArray(param, false);
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				// Duplicates are allowed: expected [A, A] matches received [A, A] because each
				// index is compared on its own.
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// ResponseInfo single check; inputData must be set before the callback, as it is read
        /// there.
        /// </summary>
        private sealed class ResponseInfoCheck
        {
            public bool callbackSucceeded;
            public ResponseInfo inputData;

		internal void OnExecute_ResponseInfo_ACT(ref ResponseInfo_Struct param)
		{
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        private sealed class ResponseInfoArrayCheck
        {
            public ResponseInfo[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_ResponseInfoArray_ACT(ref StructArray_Struct param)
		{
			ResponseInfo[] outputArray = ResponseInfo_Struct.getObjectArray(param, false);
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				// A ResponseInfo mismatch at any index returns without writing the flag.
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// Single-value check for ReadDtcResult; its array form, ReadDtcResultArrayCheck, appears
        /// further down and follows the array rule.
        /// </summary>
        private sealed class ReadDtcResultCheck
        {
            public bool callbackSucceeded;
            public ReadDtcResult inputData;

		internal void OnExecute_ReadDtcResult_ACT(ref ReadDtcResult_Struct param)
		{
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        /// <summary>
        /// Compares one DtcReadConfig rebuilt by getObject(false) with inputData.
        /// </summary>
        private sealed class DtcReadConfigCheck
        {
            public bool callbackSucceeded;
            public DtcReadConfig inputData;

		internal void OnExecute_DtcReadConfig_ACT(ref DtcReadConfig_Struct param)
		{
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        private sealed class DtcReadConfigArrayCheck
        {
            public DtcReadConfig[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_DtcReadConfigArray_ACT(ref StructArray_Struct param)
		{
			DtcReadConfig[] outputArray = DtcReadConfig_Struct.getObjectArray(param, false);
			// DtcReadConfig arrays of different sizes fail immediately, before any element
			// conversion result is inspected.
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// CodingString check; the received struct's object is the receiver of CompareTo, inputData
        /// the argument.
        /// </summary>
        private sealed class CodingStringCheck
        {
            public bool callbackSucceeded;
            public CodingString inputData;

		internal void OnExecute_CodingString_ACT(ref CodingString_Struct param)
		{
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        private sealed class CodingStringArrayCheck
        {
            public CodingString[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_CodingStringArray_ACT(ref StructArray_Struct param)
		{
			CodingString[] outputArray = CodingString_Struct.getObjectArray(param, false);
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				// Example: expected [X] against received [Y] with a nonzero comparison returns on
				// the first pass.
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// Records whether the ClearDtcResult from the callback equals inputData.
        /// </summary>
        private sealed class ClearDtcResultCheck
        {
            public bool callbackSucceeded;
            public ClearDtcResult inputData;

		internal void OnExecute_ClearDtcResult_ACT(ref ClearDtcResult_Struct param)
		{
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        private sealed class ClearDtcResultArrayCheck
        {
            public ClearDtcResult[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_ClearDtcResultArray_ACT(ref StructArray_Struct param)
		{
			ClearDtcResult[] outputArray = ClearDtcResult_Struct.getObjectArray(param, false);
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			// Reached only when every ClearDtcResult pair compared as zero.
			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// ServiceInput single check; calling it twice keeps only the second outcome.
        /// </summary>
        private sealed class ServiceInputCheck
        {
            public bool callbackSucceeded;
            public ServiceInput inputData;

		internal void OnExecute_ServiceInput_ACT(ref ServiceInput_Struct param)
		{
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        private sealed class ServiceInputArrayCheck
        {
            public ServiceInput[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_ServiceInputArray_ACT(ref StructArray_Struct param)
		{
			ServiceInput[] outputArray = ServiceInput_Struct.getObjectArray(param, false);
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				// Each ServiceInput pair is compared once, in ascending index order.
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// Compares one ParameterInput from the callback with inputData.
        /// </summary>
        private sealed class ParameterInputCheck
        {
            public bool callbackSucceeded;
            public ParameterInput inputData;

		internal void OnExecute_ParameterInput_ACT(ref ParameterInput_Struct param)
		{
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        private sealed class ParameterInputArrayCheck
        {
            public ParameterInput[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_ParameterInputArray_ACT(ref StructArray_Struct param)
		{
			ParameterInput[] outputArray = ParameterInput_Struct.getObjectArray(param, false);
			// Length mismatch for ParameterInput arrays leaves the flag as it was.
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// Array form of ReadDtcResultCheck: count first, then each index.
        /// </summary>
        private sealed class ReadDtcResultArrayCheck
        {
            public ReadDtcResult[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_ReadDtcResultArray_ACT(ref StructArray_Struct param)
		{
			ReadDtcResult[] outputArray = ReadDtcResult_Struct.getObjectArray(param, false);
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			// Every ReadDtcResult matched its expected counterpart.
			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// ServiceResult single check driven by one CompareTo against inputData.
        /// </summary>
        private sealed class ServiceResultCheck
        {
            public bool callbackSucceeded;
            public ServiceResult inputData;

		internal void OnExecute_ServiceResult_ACT(ref ServiceResult_Struct param)
		{
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        private sealed class ServiceResultArrayCheck
        {
            public ServiceResult[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_ServiceResultArray_ACT(ref StructArray_Struct param)
		{
			ServiceResult[] outputArray = ServiceResult_Struct.getObjectArray(param, false);
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				// The first unequal ServiceResult ends the check; later indices are skipped.
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// Compares one ResponseResult converted from the callback's struct with inputData.
        /// </summary>
        private sealed class ResponseResultCheck
        {
            public bool callbackSucceeded;
            public ResponseResult inputData;

		internal void OnExecute_ResponseResult_ACT(ref ResponseResult_Struct param)
		{
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        private sealed class ResponseResultArrayCheck
        {
            public ResponseResult[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_ResponseResultArray_ACT(ref StructArray_Struct param)
		{
			ResponseResult[] outputArray = ResponseResult_Struct.getObjectArray(param, false);
			// Example: an empty expected ResponseResult array and a received array of one element
			// differ in length and return here.
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// ServiceFilter single check; the flag is overwritten on each call.
        /// </summary>
        private sealed class ServiceFilterCheck
        {
            public bool callbackSucceeded;
            public ServiceFilter inputData;

		internal void OnExecute_ServiceFilter_ACT(ref ServiceFilter_Struct param)
		{
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        private sealed class ServiceFilterArrayCheck
        {
            public ServiceFilter[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_ServiceFilterArray_ACT(ref StructArray_Struct param)
		{
			ServiceFilter[] outputArray = ServiceFilter_Struct.getObjectArray(param, false);
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			// Every ServiceFilter index compared equal, so the check passes.
			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// Compares one MonitoringItem from the callback with inputData.
        /// </summary>
        private sealed class MonitoringItemCheck
        {
            public bool callbackSucceeded;
            public MonitoringItem inputData;

		internal void OnExecute_MonitoringItem_ACT(ref MonitoringItem_Struct param)
		{
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        private sealed class MonitoringItemArrayCheck
        {
            public MonitoringItem[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_MonitoringItemArray_ACT(ref StructArray_Struct param)
		{
			MonitoringItem[] outputArray = MonitoringItem_Struct.getObjectArray(param, false);
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				// MonitoringItem pairs are matched by position, not by any field of the items.
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// ServerSettings single check; its inputData must be in place before the callback runs.
        /// </summary>
        private sealed class ServerSettingsCheck
        {
            public bool callbackSucceeded;
            public ServerSettings inputData;

		internal void OnExecute_ServerSettings_ACT(ref ServerSettings_Struct param)
		{
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        private sealed class ServerSettingsArrayCheck
        {
            public ServerSettings[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_ServerSettingsArray_ACT(ref StructArray_Struct param)
		{
			// MonitoringItem and ServerSettings arrays use the same StructArray_Struct input; the
			// _Struct class called here decides that the elements are read as ServerSettings.
			ServerSettings[] outputArray = ServerSettings_Struct.getObjectArray(param, false);
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// Single-value check for NamedItem; its array form, NamedItemArrayCheck, appears further
        /// down.
        /// </summary>
        private sealed class NamedItemCheck
        {
            public bool callbackSucceeded;
            public NamedItem inputData;

		internal void OnExecute_NamedItem_ACT(ref NamedItem_Struct param)
		{
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        /// <summary>
        /// Compares one ReadDataResult rebuilt from the callback's struct with inputData.
        /// </summary>
        private sealed class ReadDataResultCheck
        {
            public bool callbackSucceeded;
            public ReadDataResult inputData;

		internal void OnExecute_ReadDataResult_ACT(ref ReadDataResult_Struct param)
		{
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        private sealed class ReadDataResultArrayCheck
        {
            public ReadDataResult[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_ReadDataResultArray_ACT(ref StructArray_Struct param)
		{
			ReadDataResult[] outputArray = ReadDataResult_Struct.getObjectArray(param, false);
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			// Reached only after every ReadDataResult pair compared as zero.
			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// RegistrationResult single check; true exactly when CompareTo returns zero.
        /// </summary>
        private sealed class RegistrationResultCheck
        {
            public bool callbackSucceeded;
            public RegistrationResult inputData;

		internal void OnExecute_RegistrationResult_ACT(ref RegistrationResult_Struct param)
		{
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        private sealed class RegistrationResultArrayCheck
        {
            public RegistrationResult[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_RegistrationResultArray_ACT(ref StructArray_Struct param)
		{
			RegistrationResult[] outputArray = RegistrationResult_Struct.getObjectArray(param, false);
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				// Any RegistrationResult mismatch returns with the flag unchanged.
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// Compares one RegistrationConfig from the callback with inputData.
        /// </summary>
        private sealed class RegistrationConfigCheck
        {
            public bool callbackSucceeded;
            public RegistrationConfig inputData;

		internal void OnExecute_RegistrationConfig_ACT(ref RegistrationConfig_Struct param)
		{
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        private sealed class RegistrationConfigArrayCheck
        {
            public RegistrationConfig[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_RegistrationConfigArray_ACT(ref StructArray_Struct param)
		{
			RegistrationConfig[] outputArray = RegistrationConfig_Struct.getObjectArray(param, false);
			// RegistrationConfig arrays must have equal counts before indices are compared.
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// MeasurementResult single check; only the latest call's outcome is kept.
        /// </summary>
        private sealed class MeasurementResultCheck
        {
            public bool callbackSucceeded;
            public MeasurementResult inputData;

		internal void OnExecute_MeasurementResult_ACT(ref MeasurementResult_Struct param)
		{
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        private sealed class MeasurementResultArrayCheck
        {
            public MeasurementResult[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_MeasurementResultArray_ACT(ref StructArray_Struct param)
		{
			MeasurementResult[] outputArray = MeasurementResult_Struct.getObjectArray(param, false);
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				// Example: expected [M1, M2, M3] and received [M1, M2, M4] pass indices 0 and 1
				// and return at index 2.
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// Compares one MeasurementValueResult from the callback with inputData.
        /// </summary>
        private sealed class MeasurementValueResultCheck
        {
            public bool callbackSucceeded;
            public MeasurementValueResult inputData;

		internal void OnExecute_MeasurementValueResult_ACT(ref MeasurementValueResult_Struct param)
		{
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        private sealed class MeasurementValueResultArrayCheck
        {
            public MeasurementValueResult[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_MeasurementValueResultArray_ACT(ref StructArray_Struct param)
		{
			MeasurementValueResult[] outputArray = MeasurementValueResult_Struct.getObjectArray(param, false);
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			// Every MeasurementValueResult pair matched.
			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// Array form of NamedItemCheck: count first, then each index in order.
        /// </summary>
        private sealed class NamedItemArrayCheck
        {
            public NamedItem[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_NamedItemArray_ACT(ref StructArray_Struct param)
		{
			NamedItem[] outputArray = NamedItem_Struct.getObjectArray(param, false);
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// ServerInfo single check driven by one CompareTo against inputData.
        /// </summary>
        private sealed class ServerInfoCheck
        {
            public bool callbackSucceeded;
            public ServerInfo inputData;

		internal void OnExecute_ServerInfo_ACT(ref ServerInfo_Struct param)
		{
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        private sealed class ServerInfoArrayCheck
        {
            public ServerInfo[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_ServerInfoArray_ACT(ref StructArray_Struct param)
		{
			ServerInfo[] outputArray = ServerInfo_Struct.getObjectArray(param, false);
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				// ServerInfo elements are compared in index order until the first difference.
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// Compares one ClientConnection rebuilt from the callback's struct with inputData.
        /// </summary>
        private sealed class ClientConnectionCheck
        {
            public bool callbackSucceeded;
            public ClientConnection inputData;

		internal void OnExecute_ClientConnection_ACT(ref ClientConnection_Struct param)
		{
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        private sealed class ClientConnectionArrayCheck
        {
            public ClientConnection[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_ClientConnectionArray_ACT(ref StructArray_Struct param)
		{
			ClientConnection[] outputArray = ClientConnection_Struct.getObjectArray(param, false);
			// ClientConnection arrays of different lengths fail here without comparing elements.
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// SdaStatus single check; the flag is overwritten on each call.
        /// </summary>
        private sealed class SdaStatusCheck
        {
            public bool callbackSucceeded;
            public SdaStatus inputData;

		internal void OnExecute_SdaStatus_ACT(ref SdaStatus_Struct param)
		{
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        private sealed class SdaStatusArrayCheck
        {
            public SdaStatus[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_SdaStatusArray_ACT(ref StructArray_Struct param)
		{
			SdaStatus[] outputArray = SdaStatus_Struct.getObjectArray(param, false);
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			// Reached only after every SdaStatus index compared equal.
			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// Compares one TransmissionValues from the callback with inputData.
        /// </summary>
        private sealed class TransmissionValuesCheck
        {
            public bool callbackSucceeded;
            public TransmissionValues inputData;

		internal void OnExecute_TransmissionValues_ACT(ref TransmissionValues_Struct param)
		{
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        private sealed class TransmissionValuesArrayCheck
        {
            public TransmissionValues[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_TransmissionValuesArray_ACT(ref StructArray_Struct param)
		{
			TransmissionValues[] outputArray = TransmissionValues_Struct.getObjectArray(param, false);
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				// The first unequal TransmissionValues pair ends the check.
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// EventReport single check; true exactly when CompareTo returns zero.
        /// </summary>
        private sealed class EventReportCheck
        {
            public bool callbackSucceeded;
            public EventReport inputData;

		internal void OnExecute_EventReport_ACT(ref EventReport_Struct param)
		{
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        private sealed class EventReportArrayCheck
        {
            public EventReport[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_EventReportArray_ACT(ref StructArray_Struct param)
		{
			EventReport[] outputArray = EventReport_Struct.getObjectArray(param, false);
			// EventReport arrays must match in length before any element is compared.
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// Compares one Target converted from the callback's struct with inputData.
        /// </summary>
        private sealed class TargetCheck
        {
            public bool callbackSucceeded;
            public Target inputData;

		internal void OnExecute_Target_ACT(ref Target_Struct param)
		{
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        /// <summary>
        /// SdaEvent single check; only the latest call's outcome is kept.
        /// </summary>
        private sealed class SdaEventCheck
        {
            public bool callbackSucceeded;
            public SdaEvent inputData;

		internal void OnExecute_SdaEvent_ACT(ref SdaEvent_Struct param)
		{
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        private sealed class SdaEventArrayCheck
        {
            public SdaEvent[] inputArray;
            public bool callbackSucceeded;

		internal void OnExecute_SdaEventArray_ACT(ref StructArray_Struct param)
		{
			SdaEvent[] outputArray = SdaEvent_Struct.getObjectArray(param, false);
			if (outputArray.Length != inputArray.Length)
            {
				return;
			}

			for (uint i = 0; i < inputArray.Length; ++i)
			{
				if (inputArray[i].CompareTo(outputArray[i]) != 0)
                {
					return;
				}
			}

			// Every SdaEvent pair matched, so the check passes.
			callbackSucceeded = true;
		}
        }

        /// <summary>
        /// Compares one DtsConfig rebuilt by getObject(false) with inputData.
        /// </summary>
        private sealed class DtsConfigCheck
        {
            public bool callbackSucceeded;
            public DtsConfig inputData;

		internal void OnExecute_DtsConfig_ACT(ref DtsConfig_Struct param)
		{
			callbackSucceeded = param.getObject(false).CompareTo(inputData) == 0;
		}
        }

        private sealed partial class DtsConfigArrayCheck
        {
            /// <summary>
            /// Expected DtsConfig elements, compared by index; they must be assigned before they
            /// are read.
            /// </summary>
            public DtsConfig[] inputArray;
            /// <summary>
            /// Starts false on a new instance, the default for a bool field.
            /// </summary>
            public bool callbackSucceeded;
        }
    } // MarshalTest
} // Calrito.Sda

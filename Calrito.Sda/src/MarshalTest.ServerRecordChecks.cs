/*
 * Each nested class here pairs an expected value, or an array of expected values, with a Verify
 * method that takes a marshalled struct by ref, turns it back into managed objects and records in
 * callbackSucceeded whether it matches. Single-value checkers call getObject(false) on the struct
 * and compare the result to inputData with CompareTo. Array checkers decode a StructArray_Struct
 * through the element type's static getObjectArray, then compare length and every position in
 * order. The caller sets inputData or inputArray before Verify runs and reads callbackSucceeded
 * afterwards. Equality always means a CompareTo result of exactly 0.
 */
using System;
namespace Calrito.Sda
{
	internal partial class MarshalTest
	{
		/// <summary>
		/// Holds an expected DoIPItem array, and Verify records whether a StructArray_Struct
		/// decodes to an array of the same length whose items compare equal position by position.
		/// </summary>
		private sealed class DoIPItemArrayCheck
		{
			/// <summary>
			/// The expected items. This must be non-null before Verify runs, because its Length is
			/// read without a null check.
			/// </summary>
			public DoIPItem[] inputArray;
			/// <summary>
			/// Defaults to false. In this class Verify only ever assigns true, so a later mismatch
			/// leaves an earlier success in place.
			/// </summary>
			public bool callbackSucceeded;
			/// <summary>
			/// The result is built in three steps: decode the native array, reject on a length
			/// difference, then walk both arrays in lockstep. The flag is set only if all three
			/// steps pass.
			/// </summary>
			internal void Verify (ref StructArray_Struct param)
			{
				// Turns the native array into managed DoIPItem objects. The false argument is
				// passed the same way by every checker in this file.
				var o = DoIPItem_Struct.getObjectArray(param, false);
				// A length mismatch ends the check at once, before any item is compared. For
				// example, 3 expected items against 2 decoded ones returns here and leaves the
				// flag unchanged.
				if (o.Length != this.inputArray.Length) {
					return;
				}
				// The index is a uint and is cast to int for each access. The bound is taken from
				// the expected array, which by now has the same length as the decoded one.
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					// The expected item is the receiver of CompareTo, so its type decides what
					// counts as equal. With 3 items that differ only at index 1, indices 0 and 1
					// are compared, the method returns, and index 2 is never looked at.
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				// Reached only when every position matched. Two empty arrays also end up here,
				// because the loop runs zero times.
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Single-value counterpart for DoIPInfo: one decoded object, one comparison, and one
		/// assignment to the flag.
		/// </summary>
		private sealed class DoIPInfoCheck
		{
			public bool callbackSucceeded;
			/// <summary>
			/// The value the decoded struct must match. Here the decoded object's CompareTo is
			/// called with this value as its argument, the reverse of the array checkers.
			/// </summary>
			public DoIPInfo inputData;
			internal void Verify (ref DoIPInfo_Struct param)
			{
				// This assignment writes false as well as true, so each call replaces the previous
				// outcome. That differs from the array checkers, which can only raise the flag.
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Runs the same length-then-element walk as the DoIPItem checker, over values decoded by
		/// DoIPInfo_Struct.getObjectArray.
		/// </summary>
		private sealed class DoIPInfoArrayCheck
		{
			public DoIPInfo[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				var o = DoIPInfo_Struct.getObjectArray(param, false);
				// When the counts differ, Verify returns without touching the flag, whatever its
				// earlier value was.
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					// The first position whose CompareTo result is non-zero stops the walk. Later
					// positions are never compared.
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Checks one ParameterInfo. The flag ends up true only if the decoded object compares
		/// equal to inputData.
		/// </summary>
		private sealed class ParameterInfoCheck
		{
			public bool callbackSucceeded;
			public ParameterInfo inputData;
			internal void Verify (ref ParameterInfo_Struct param)
			{
				// The decoded ParameterInfo is the receiver of CompareTo. A result of -1 or 1
				// stores false.
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Checks one decoded TcpInfo against inputData, replacing the flag on every call.
		/// </summary>
		private sealed class TcpInfoCheck
		{
			public bool callbackSucceeded;
			public TcpInfo inputData;
			internal void Verify (ref TcpInfo_Struct param)
			{
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Array form for TcpInfo. Both the expected and the decoded sequences must have the same
		/// length and order.
		/// </summary>
		private sealed class TcpInfoArrayCheck
		{
			public TcpInfo[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				// Decoding goes through TcpInfo_Struct.getObjectArray, so the element count comes
				// from that call rather than from the caller.
				var o = TcpInfo_Struct.getObjectArray(param, false);
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				// Set only after every TcpInfo pair compared equal. Nothing in this class ever
				// resets the flag to false.
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Single comparison for FileReferenceResult. A mismatch stores false.
		/// </summary>
		private sealed class FileReferenceResultCheck
		{
			public bool callbackSucceeded;
			public FileReferenceResult inputData;
			internal void Verify (ref FileReferenceResult_Struct param)
			{
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Element-wise check for FileReferenceResult arrays, stopping at the first length or item
		/// difference.
		/// </summary>
		private sealed class FileReferenceResultArrayCheck
		{
			public FileReferenceResult[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				var o = FileReferenceResult_Struct.getObjectArray(param, false);
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				// Reached after the loop finishes without an early return, including when both
				// arrays are empty.
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Checks one TokenHandlerConfiguration, with inputData set beforehand as the expected
		/// value.
		/// </summary>
		private sealed class TokenHandlerConfigurationCheck
		{
			public bool callbackSucceeded;
			public TokenHandlerConfiguration inputData;
			internal void Verify (ref TokenHandlerConfiguration_Struct param)
			{
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Array checker for TokenHandlerConfiguration. An expected array of 0 items passes against
		/// any decoded array of 0 items.
		/// </summary>
		private sealed class TokenHandlerConfigurationArrayCheck
		{
			public TokenHandlerConfiguration[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				var o = TokenHandlerConfiguration_Struct.getObjectArray(param, false);
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Single-value check for UploadReportConfiguration. Its outcome always overwrites
		/// callbackSucceeded.
		/// </summary>
		private sealed class UploadReportConfigurationCheck
		{
			public bool callbackSucceeded;
			public UploadReportConfiguration inputData;
			internal void Verify (ref UploadReportConfiguration_Struct param)
			{
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Array checker for UploadReportConfiguration, using the same lockstep walk as the others.
		/// </summary>
		private sealed class UploadReportConfigurationArrayCheck
		{
			public UploadReportConfiguration[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				var o = UploadReportConfiguration_Struct.getObjectArray(param, false);
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					// Compares expected against decoded at the same index. Order matters, so the
					// same items in a different order fail.
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Checks one ConstraintInfo with one CompareTo call.
		/// </summary>
		private sealed class ConstraintInfoCheck
		{
			public bool callbackSucceeded;
			public ConstraintInfo inputData;
			internal void Verify (ref ConstraintInfo_Struct param)
			{
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Array checker for ConstraintInfo. A shorter or longer decoded array fails before any
		/// element is examined.
		/// </summary>
		private sealed class ConstraintInfoArrayCheck
		{
			public ConstraintInfo[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				var o = ConstraintInfo_Struct.getObjectArray(param, false);
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Array checker for ParameterInfo. It sits apart from ParameterInfoCheck but follows the
		/// same pattern as every other array checker.
		/// </summary>
		private sealed class ParameterInfoArrayCheck
		{
			public ParameterInfo[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				var o = ParameterInfo_Struct.getObjectArray(param, false);
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					// For 2 expected items that both match, this condition is false twice, the
					// loop ends, and the flag is set.
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Checks one ScaleConstraintInfo against inputData.
		/// </summary>
		private sealed class ScaleConstraintInfoCheck
		{
			public bool callbackSucceeded;
			public ScaleConstraintInfo inputData;
			internal void Verify (ref ScaleConstraintInfo_Struct param)
			{
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Array checker for ScaleConstraintInfo values decoded from a StructArray_Struct.
		/// </summary>
		private sealed class ScaleConstraintInfoArrayCheck
		{
			public ScaleConstraintInfo[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				var o = ScaleConstraintInfo_Struct.getObjectArray(param, false);
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Checks one WLanSignalData. The comparison semantics come entirely from that type's
		/// CompareTo.
		/// </summary>
		private sealed class WLanSignalDataCheck
		{
			public bool callbackSucceeded;
			public WLanSignalData inputData;
			internal void Verify (ref WLanSignalData_Struct param)
			{
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Array checker for WLanSignalData, with the same early returns on a length or item
		/// difference.
		/// </summary>
		private sealed class WLanSignalDataArrayCheck
		{
			public WLanSignalData[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				var o = WLanSignalData_Struct.getObjectArray(param, false);
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Checks one BrokerInfo decoded from BrokerInfo_Struct.
		/// </summary>
		private sealed class BrokerInfoCheck
		{
			public bool callbackSucceeded;
			public BrokerInfo inputData;
			internal void Verify (ref BrokerInfo_Struct param)
			{
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Array checker for BrokerInfo. Its flag can move from false to true but never back.
		/// </summary>
		private sealed class BrokerInfoArrayCheck
		{
			public BrokerInfo[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				var o = BrokerInfo_Struct.getObjectArray(param, false);
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Checks one PathCopyConfig.
		/// </summary>
		private sealed class PathCopyConfigCheck
		{
			public bool callbackSucceeded;
			public PathCopyConfig inputData;
			internal void Verify (ref PathCopyConfig_Struct param)
			{
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Array checker for PathCopyConfig.
		/// </summary>
		private sealed class PathCopyConfigArrayCheck
		{
			public PathCopyConfig[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				var o = PathCopyConfig_Struct.getObjectArray(param, false);
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Checks one PathCopyResult.
		/// </summary>
		private sealed class PathCopyResultCheck
		{
			public bool callbackSucceeded;
			public PathCopyResult inputData;
			internal void Verify (ref PathCopyResult_Struct param)
			{
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Array checker for PathCopyResult.
		/// </summary>
		private sealed class PathCopyResultArrayCheck
		{
			public PathCopyResult[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				var o = PathCopyResult_Struct.getObjectArray(param, false);
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Checks one QuickTestResult. Its array counterpart, QuickTestResultArrayCheck, appears
		/// further down.
		/// </summary>
		private sealed class QuickTestResultCheck
		{
			public bool callbackSucceeded;
			public QuickTestResult inputData;
			internal void Verify (ref QuickTestResult_Struct param)
			{
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Checks one CopyConfig.
		/// </summary>
		private sealed class CopyConfigCheck
		{
			public bool callbackSucceeded;
			public CopyConfig inputData;
			internal void Verify (ref CopyConfig_Struct param)
			{
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Array checker for CopyConfig.
		/// </summary>
		private sealed class CopyConfigArrayCheck
		{
			public CopyConfig[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				var o = CopyConfig_Struct.getObjectArray(param, false);
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Checks one Oauth2Config by CompareTo against inputData.
		/// </summary>
		private sealed class Oauth2ConfigCheck
		{
			public bool callbackSucceeded;
			public Oauth2Config inputData;
			internal void Verify (ref Oauth2Config_Struct param)
			{
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Array checker for Oauth2Config, position by position.
		/// </summary>
		private sealed class Oauth2ConfigArrayCheck
		{
			public Oauth2Config[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				var o = Oauth2Config_Struct.getObjectArray(param, false);
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Checks one NameValue.
		/// </summary>
		private sealed class NameValueCheck
		{
			public bool callbackSucceeded;
			public NameValue inputData;
			internal void Verify (ref NameValue_Struct param)
			{
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Array checker for NameValue. For example, expected items A and B against decoded items A
		/// and C return at index 1 with the flag unchanged.
		/// </summary>
		private sealed class NameValueArrayCheck
		{
			public NameValue[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				var o = NameValue_Struct.getObjectArray(param, false);
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Checks one WriteCodingResult.
		/// </summary>
		private sealed class WriteCodingResultCheck
		{
			public bool callbackSucceeded;
			public WriteCodingResult inputData;
			internal void Verify (ref WriteCodingResult_Struct param)
			{
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Array checker for WriteCodingResult.
		/// </summary>
		private sealed class WriteCodingResultArrayCheck
		{
			public WriteCodingResult[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				var o = WriteCodingResult_Struct.getObjectArray(param, false);
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Checks one VehicleUpdateConfig.
		/// </summary>
		private sealed class VehicleUpdateConfigCheck
		{
			public bool callbackSucceeded;
			public VehicleUpdateConfig inputData;
			internal void Verify (ref VehicleUpdateConfig_Struct param)
			{
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Array checker for VehicleUpdateConfig.
		/// </summary>
		private sealed class VehicleUpdateConfigArrayCheck
		{
			public VehicleUpdateConfig[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				var o = VehicleUpdateConfig_Struct.getObjectArray(param, false);
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Array form of QuickTestResultCheck, decoding through
		/// QuickTestResult_Struct.getObjectArray.
		/// </summary>
		private sealed class QuickTestResultArrayCheck
		{
			public QuickTestResult[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				var o = QuickTestResult_Struct.getObjectArray(param, false);
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Checks one UpdateConfig.
		/// </summary>
		private sealed class UpdateConfigCheck
		{
			public bool callbackSucceeded;
			public UpdateConfig inputData;
			internal void Verify (ref UpdateConfig_Struct param)
			{
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Array checker for UpdateConfig.
		/// </summary>
		private sealed class UpdateConfigArrayCheck
		{
			public UpdateConfig[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				var o = UpdateConfig_Struct.getObjectArray(param, false);
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Checks one ExecuteSequenceConfig.
		/// </summary>
		private sealed class ExecuteSequenceConfigCheck
		{
			public bool callbackSucceeded;
			public ExecuteSequenceConfig inputData;
			internal void Verify (ref ExecuteSequenceConfig_Struct param)
			{
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Array checker for ExecuteSequenceConfig.
		/// </summary>
		private sealed class ExecuteSequenceConfigArrayCheck
		{
			public ExecuteSequenceConfig[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				var o = ExecuteSequenceConfig_Struct.getObjectArray(param, false);
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Checks one ExecuteSequenceInput.
		/// </summary>
		private sealed class ExecuteSequenceInputCheck
		{
			public bool callbackSucceeded;
			public ExecuteSequenceInput inputData;
			internal void Verify (ref ExecuteSequenceInput_Struct param)
			{
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Array checker for ExecuteSequenceInput.
		/// </summary>
		private sealed class ExecuteSequenceInputArrayCheck
		{
			public ExecuteSequenceInput[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				var o = ExecuteSequenceInput_Struct.getObjectArray(param, false);
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Checks one TraceFileConfig.
		/// </summary>
		private sealed class TraceFileConfigCheck
		{
			public bool callbackSucceeded;
			public TraceFileConfig inputData;
			internal void Verify (ref TraceFileConfig_Struct param)
			{
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Array checker for TraceFileConfig.
		/// </summary>
		private sealed class TraceFileConfigArrayCheck
		{
			public TraceFileConfig[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				var o = TraceFileConfig_Struct.getObjectArray(param, false);
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Checks one ParameterInfoConfig.
		/// </summary>
		private sealed class ParameterInfoConfigCheck
		{
			public bool callbackSucceeded;
			public ParameterInfoConfig inputData;
			internal void Verify (ref ParameterInfoConfig_Struct param)
			{
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Array checker for ParameterInfoConfig.
		/// </summary>
		private sealed class ParameterInfoConfigArrayCheck
		{
			public ParameterInfoConfig[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				var o = ParameterInfoConfig_Struct.getObjectArray(param, false);
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Checks one ParameterResult. Its array counterpart, ParameterResultArrayCheck, appears
		/// later in the class.
		/// </summary>
		private sealed class ParameterResultCheck
		{
			public bool callbackSucceeded;
			public ParameterResult inputData;
			internal void Verify (ref ParameterResult_Struct param)
			{
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Checks one ConfigRecord.
		/// </summary>
		private sealed class ConfigRecordCheck
		{
			public bool callbackSucceeded;
			public ConfigRecord inputData;
			internal void Verify (ref ConfigRecord_Struct param)
			{
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Array checker for ConfigRecord.
		/// </summary>
		private sealed class ConfigRecordArrayCheck
		{
			public ConfigRecord[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				var o = ConfigRecord_Struct.getObjectArray(param, false);
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Checks one DataRecord.
		/// </summary>
		private sealed class DataRecordCheck
		{
			public bool callbackSucceeded;
			public DataRecord inputData;
			internal void Verify (ref DataRecord_Struct param)
			{
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Array checker for DataRecord.
		/// </summary>
		private sealed class DataRecordArrayCheck
		{
			public DataRecord[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				var o = DataRecord_Struct.getObjectArray(param, false);
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Checks one EcuConfigurationConfig.
		/// </summary>
		private sealed class EcuConfigurationConfigCheck
		{
			public bool callbackSucceeded;
			public EcuConfigurationConfig inputData;
			internal void Verify (ref EcuConfigurationConfig_Struct param)
			{
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Array checker for EcuConfigurationConfig.
		/// </summary>
		private sealed class EcuConfigurationConfigArrayCheck
		{
			public EcuConfigurationConfig[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				var o = EcuConfigurationConfig_Struct.getObjectArray(param, false);
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Checks one ConfigParameterItem.
		/// </summary>
		private sealed class ConfigParameterItemCheck
		{
			public bool callbackSucceeded;
			public ConfigParameterItem inputData;
			internal void Verify (ref ConfigParameterItem_Struct param)
			{
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Array checker for ConfigParameterItem.
		/// </summary>
		private sealed class ConfigParameterItemArrayCheck
		{
			public ConfigParameterItem[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				var o = ConfigParameterItem_Struct.getObjectArray(param, false);
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Checks one UnitInfo.
		/// </summary>
		private sealed class UnitInfoCheck
		{
			public bool callbackSucceeded;
			public UnitInfo inputData;
			internal void Verify (ref UnitInfo_Struct param)
			{
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Array checker for UnitInfo.
		/// </summary>
		private sealed class UnitInfoArrayCheck
		{
			public UnitInfo[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				var o = UnitInfo_Struct.getObjectArray(param, false);
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Array checker for ParameterResult, pairing with ParameterResultCheck above.
		/// </summary>
		private sealed class ParameterResultArrayCheck
		{
			public ParameterResult[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				var o = ParameterResult_Struct.getObjectArray(param, false);
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Checks one UpdateVehicleConfig.
		/// </summary>
		private sealed class UpdateVehicleConfigCheck
		{
			public bool callbackSucceeded;
			public UpdateVehicleConfig inputData;
			internal void Verify (ref UpdateVehicleConfig_Struct param)
			{
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Array checker for UpdateVehicleConfig.
		/// </summary>
		private sealed class UpdateVehicleConfigArrayCheck
		{
			public UpdateVehicleConfig[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				var o = UpdateVehicleConfig_Struct.getObjectArray(param, false);
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Checks one LogInOutConfig.
		/// </summary>
		private sealed class LogInOutConfigCheck
		{
			public bool callbackSucceeded;
			public LogInOutConfig inputData;
			internal void Verify (ref LogInOutConfig_Struct param)
			{
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		/// <summary>
		/// Array checker for LogInOutConfig.
		/// </summary>
		private sealed class LogInOutConfigArrayCheck
		{
			public LogInOutConfig[] inputArray;
			public bool callbackSucceeded;
			internal void Verify (ref StructArray_Struct param)
			{
				var o = LogInOutConfig_Struct.getObjectArray(param, false);
				if (o.Length != this.inputArray.Length) {
					return;
				}
				for (uint i = 0u; i < this.inputArray.Length; i += 1u) {
					if (this.inputArray[(int)i].CompareTo(o[(int)i]) != 0) {
						return;
					}
				}
				this.callbackSucceeded = true;
			}
		}
		/// <summary>
		/// Checks one CreateVehicleUpdateConfigConfig.
		/// </summary>
		private sealed class CreateVehicleUpdateConfigConfigCheck
		{
			public bool callbackSucceeded;
			public CreateVehicleUpdateConfigConfig inputData;
			internal void Verify (ref CreateVehicleUpdateConfigConfig_Struct param)
			{
				// The decoded object's CompareTo decides the result, and the flag is overwritten
				// on every call.
				this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
			}
		}
		private sealed partial class CreateVehicleUpdateConfigConfigArrayCheck
		{
			/// <summary>
			/// Expected CreateVehicleUpdateConfigConfig items, laid out the same way as inputArray
			/// in the other array checkers.
			/// </summary>
			public CreateVehicleUpdateConfigConfig[] inputArray;
			/// <summary>
			/// Defaults to false until something assigns it.
			/// </summary>
			public bool callbackSucceeded;
		}
	}
}

/*
 * Holds probe objects, one per marshalled data type and, for most types, one per array of that
 * type, that check whether a value passed through a native callback arrives intact. A caller puts
 * the expected value in the public inputData or inputArray field, hands the probe's OnCallback
 * method to the code under test, and reads callbackSucceeded after the callback has run. Each
 * OnCallback rebuilds managed objects from the received struct with the type's getObject or
 * getObjectArray helper and compares them with CompareTo, where zero counts as equal. Single-value
 * probes store a fresh result on every call, while array probes only ever raise the flag to true.
 */
namespace Calrito.Sda {
using System;

internal partial class MarshalTest {
	/// <summary>
	/// Probe for one VendorModule. Assign inputData before the callback fires and read
	/// callbackSucceeded afterwards. The empty constructor leaves both fields at their defaults,
	/// false and null.
	/// </summary>
	private sealed class VendorModuleCallbackCheck {
		/// <summary>
		/// Holds the outcome of the most recent callback. It stays false until OnCallback has run
		/// at least once.
		/// </summary>
		public bool callbackSucceeded;

		public VendorModule inputData;

		public VendorModuleCallbackCheck() {
		}

		/// <summary>
		/// The struct arrives by reference, so it is read in place rather than copied.
		/// getObject(false) builds a managed VendorModule, and CompareTo against inputData decides
		/// the flag: 0 gives true and any other value gives false. Each call overwrites whatever an
		/// earlier call stored.
		/// </summary>
		internal void OnCallback(ref VendorModule_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Array counterpart of the VendorModule probe. The expected elements go in inputArray, and the
	/// received block arrives as the StructArray_Struct type that every array probe here shares.
	/// </summary>
	private sealed class VendorModuleArrayCallbackCheck {
		public VendorModule[] inputArray;

		public bool callbackSucceeded;

		public VendorModuleArrayCallbackCheck() {
		}

		/// <summary>
		/// Decodes the block with VendorModule_Struct.getObjectArray, then requires equal length
		/// and a CompareTo result of 0 for each pair in index order. Any mismatch returns early and
		/// leaves callbackSucceeded as it was. A probe that has already succeeded therefore keeps
		/// reporting true after a later mismatch.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* VendorModule[] */ sArrayContent = VendorModule_Struct.getObjectArray(param, false);
			// A length mismatch ends the check before any element is compared. For example, three
			// expected and two received returns here with the flag untouched. inputArray must be
			// assigned before the callback, because its Length is read here.
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			// The uint index is cast to int for each array access. Comparing it with the int
			// Length promotes both to long, so the loop bound is exactly the array length. The
			// expected element is the receiver of CompareTo here, the reverse of the single-value
			// probes.
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				// Stops at the first pair whose CompareTo is non-zero. With three elements that
				// differ only at index 1, element 0 is compared and the method returns at index 1.
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			// Reached only when the lengths match and every pair compares equal. Two empty arrays
			// skip the loop and count as a match.
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Single TargetConfig probe, with the same contract as the VendorModule one: set inputData
	/// first and read callbackSucceeded after the callback.
	/// </summary>
	private sealed class TargetConfigCallbackCheck {
		public bool callbackSucceeded;

		public TargetConfig inputData;

		public TargetConfigCallbackCheck() {
		}

		/// <summary>
		/// Converts the TargetConfig_Struct with getObject(false) and records whether CompareTo
		/// with inputData returns 0. A later call replaces the earlier outcome in either direction.
		/// </summary>
		internal void OnCallback(ref TargetConfig_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Probe for one SmartApiServerConfig value received through a by-reference struct.
	/// </summary>
	private sealed class SmartApiServerConfigCallbackCheck {
		public bool callbackSucceeded;

		public SmartApiServerConfig inputData;

		public SmartApiServerConfigCallbackCheck() {
		}

		/// <summary>
		/// If inputData was never assigned, null is passed to CompareTo, and how that is handled is
		/// up to SmartApiServerConfig's own CompareTo.
		/// </summary>
		internal void OnCallback(ref SmartApiServerConfig_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Array probe for SmartApiServerConfig. Because StructArray_Struct is the same parameter type
	/// for every array probe, only the helper called below fixes the element type.
	/// </summary>
	private sealed class SmartApiServerConfigArrayCallbackCheck {
		public SmartApiServerConfig[] inputArray;

		public bool callbackSucceeded;

		public SmartApiServerConfigArrayCallbackCheck() {
		}

		/// <summary>
		/// Decoding must use SmartApiServerConfig_Struct.getObjectArray. A helper for another
		/// element type would read the same StructArray_Struct as a different kind of element.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* SmartApiServerConfig[] */ sArrayContent = SmartApiServerConfig_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			// Walks the elements in the order given by inputArray, so a received array holding the
			// same values in another order fails at the first differing position.
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			// Set only when all elements match, and never reset to false anywhere in the class. A
			// fresh probe is needed for each independent check.
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Probe for one UserInfo value. callbackSucceeded reflects only the last callback received.
	/// </summary>
	private sealed class UserInfoCallbackCheck {
		public bool callbackSucceeded;

		public UserInfo inputData;

		public UserInfoCallbackCheck() {
		}

		/// <summary>
		/// Turns the UserInfo_Struct into a UserInfo via getObject(false) and sets the flag to
		/// whether CompareTo against inputData returns exactly 0.
		/// </summary>
		internal void OnCallback(ref UserInfo_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Array probe for UserInfo. inputArray must be non-null when the callback runs, because its
	/// Length is read before any comparison.
	/// </summary>
	private sealed class UserInfoArrayCallbackCheck {
		public UserInfo[] inputArray;

		public bool callbackSucceeded;

		public UserInfoArrayCallbackCheck() {
		}

		/// <summary>
		/// Two steps: decode with UserInfo_Struct.getObjectArray, then check the length and each
		/// pair. An early return on either check leaves callbackSucceeded unchanged.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* UserInfo[] */ sArrayContent = UserInfo_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Probe for one ServerHandler value, following the same set-compare-read sequence as the other
	/// single-value probes.
	/// </summary>
	private sealed class ServerHandlerCallbackCheck {
		public bool callbackSucceeded;

		public ServerHandler inputData;

		public ServerHandlerCallbackCheck() {
		}

		/// <summary>
		/// Returns nothing; the outcome is exposed only through callbackSucceeded, which is true
		/// exactly when CompareTo of the converted ServerHandler with inputData gives 0.
		/// </summary>
		internal void OnCallback(ref ServerHandler_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Array probe for ServerHandler. Its flag is written only on a full match.
	/// </summary>
	private sealed class ServerHandlerArrayCallbackCheck {
		public ServerHandler[] inputArray;

		public bool callbackSucceeded;

		public ServerHandlerArrayCallbackCheck() {
		}

		/// <summary>
		/// Compares the decoded ServerHandler elements pairwise against inputArray. For example,
		/// expected {a, b} and received {a, b} pass both iterations and set the flag, while
		/// received {a} fails the length check.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* ServerHandler[] */ sArrayContent = ServerHandler_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Probe for one VehicleReportConfig value.
	/// </summary>
	private sealed class VehicleReportConfigCallbackCheck {
		public bool callbackSucceeded;

		public VehicleReportConfig inputData;

		public VehicleReportConfigCallbackCheck() {
		}

		/// <summary>
		/// getObject(false) rebuilds the VehicleReportConfig from the received struct, and the flag
		/// records whether it orders equal to inputData under CompareTo.
		/// </summary>
		internal void OnCallback(ref VehicleReportConfig_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Array probe for VehicleReportConfig, decoded from the shared StructArray_Struct.
	/// </summary>
	private sealed class VehicleReportConfigArrayCallbackCheck {
		public VehicleReportConfig[] inputArray;

		public bool callbackSucceeded;

		public VehicleReportConfigArrayCallbackCheck() {
		}

		/// <summary>
		/// Any CompareTo result other than 0, positive or negative, counts as a mismatch and ends
		/// the check early.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* VehicleReportConfig[] */ sArrayContent = VehicleReportConfig_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Probe for one SpecialDataGroup value.
	/// </summary>
	private sealed class SpecialDataGroupCallbackCheck {
		public bool callbackSucceeded;

		public SpecialDataGroup inputData;

		public SpecialDataGroupCallbackCheck() {
		}

		/// <summary>
		/// Overwrites callbackSucceeded on every call, so if the callback fires twice, only the
		/// second comparison counts.
		/// </summary>
		internal void OnCallback(ref SpecialDataGroup_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Array probe for SpecialDataGroup, with expected elements in inputArray.
	/// </summary>
	private sealed class SpecialDataGroupArrayCallbackCheck {
		public SpecialDataGroup[] inputArray;

		public bool callbackSucceeded;

		public SpecialDataGroupArrayCallbackCheck() {
		}

		/// <summary>
		/// Decodes with SpecialDataGroup_Struct.getObjectArray. The length test comes first, so the
		/// index loop never reads past the end of the received array.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* SpecialDataGroup[] */ sArrayContent = SpecialDataGroup_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Array probe for TargetConfig. Its single-value counterpart is TargetConfigCallbackCheck
	/// further up.
	/// </summary>
	private sealed class TargetConfigArrayCallbackCheck {
		public TargetConfig[] inputArray;

		public bool callbackSucceeded;

		public TargetConfigArrayCallbackCheck() {
		}

		/// <summary>
		/// Matches TargetConfig elements by position. An empty expected array passes only when the
		/// decoded array is also empty.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* TargetConfig[] */ sArrayContent = TargetConfig_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Probe for one SpecialData value.
	/// </summary>
	private sealed class SpecialDataCallbackCheck {
		public bool callbackSucceeded;

		public SpecialData inputData;

		public SpecialDataCallbackCheck() {
		}

		/// <summary>
		/// Compares the SpecialData built from the struct with inputData and stores whether
		/// CompareTo returned 0.
		/// </summary>
		internal void OnCallback(ref SpecialData_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Array probe for SpecialData.
	/// </summary>
	private sealed class SpecialDataArrayCallbackCheck {
		public SpecialData[] inputArray;

		public bool callbackSucceeded;

		public SpecialDataArrayCallbackCheck() {
		}

		/// <summary>
		/// The flag becomes true only after every index has compared equal. An early return leaves
		/// it false on a fresh probe.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* SpecialData[] */ sArrayContent = SpecialData_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Probe for one FileCopyResult value.
	/// </summary>
	private sealed class FileCopyResultCallbackCheck {
		public bool callbackSucceeded;

		public FileCopyResult inputData;

		public FileCopyResultCallbackCheck() {
		}

		/// <summary>
		/// Reads the FileCopyResult_Struct through the reference, converts it with
		/// getObject(false), and records equality with inputData.
		/// </summary>
		internal void OnCallback(ref FileCopyResult_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Array probe for FileCopyResult.
	/// </summary>
	private sealed class FileCopyResultArrayCallbackCheck {
		public FileCopyResult[] inputArray;

		public bool callbackSucceeded;

		public FileCopyResultArrayCallbackCheck() {
		}

		/// <summary>
		/// Rejects the data on the first length or element mismatch and sets the flag only when the
		/// loop completes without returning.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* FileCopyResult[] */ sArrayContent = FileCopyResult_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Probe for one FileCopyConfig value.
	/// </summary>
	private sealed class FileCopyConfigCallbackCheck {
		public bool callbackSucceeded;

		public FileCopyConfig inputData;

		public FileCopyConfigCallbackCheck() {
		}

		/// <summary>
		/// The converted FileCopyConfig is the receiver of CompareTo and inputData is its argument.
		/// </summary>
		internal void OnCallback(ref FileCopyConfig_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Array probe for FileCopyConfig.
	/// </summary>
	private sealed class FileCopyConfigArrayCallbackCheck {
		public FileCopyConfig[] inputArray;

		public bool callbackSucceeded;

		public FileCopyConfigArrayCallbackCheck() {
		}

		/// <summary>
		/// Decodes with FileCopyConfig_Struct.getObjectArray, then compares the elements one by one
		/// starting from index 0.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* FileCopyConfig[] */ sArrayContent = FileCopyConfig_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Probe for one DirectoryCopyConfig value.
	/// </summary>
	private sealed class DirectoryCopyConfigCallbackCheck {
		public bool callbackSucceeded;

		public DirectoryCopyConfig inputData;

		public DirectoryCopyConfigCallbackCheck() {
		}

		/// <summary>
		/// Any non-zero CompareTo result leaves callbackSucceeded false, even if an earlier call
		/// had set it true.
		/// </summary>
		internal void OnCallback(ref DirectoryCopyConfig_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Array probe for DirectoryCopyConfig.
	/// </summary>
	private sealed class DirectoryCopyConfigArrayCallbackCheck {
		public DirectoryCopyConfig[] inputArray;

		public bool callbackSucceeded;

		public DirectoryCopyConfigArrayCallbackCheck() {
		}

		/// <summary>
		/// For expected {x, y, z} and decoded {x, y, w}, indices 0 and 1 pass and index 2 returns,
		/// so the flag is not set.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* DirectoryCopyConfig[] */ sArrayContent = DirectoryCopyConfig_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Probe for one DirectoryCopyResult value.
	/// </summary>
	private sealed class DirectoryCopyResultCallbackCheck {
		public bool callbackSucceeded;

		public DirectoryCopyResult inputData;

		public DirectoryCopyResultCallbackCheck() {
		}

		/// <summary>
		/// Converts and compares in one expression, so the struct is read only during this call.
		/// </summary>
		internal void OnCallback(ref DirectoryCopyResult_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Array probe for DirectoryCopyResult.
	/// </summary>
	private sealed class DirectoryCopyResultArrayCallbackCheck {
		public DirectoryCopyResult[] inputArray;

		public bool callbackSucceeded;

		public DirectoryCopyResultArrayCallbackCheck() {
		}

		/// <summary>
		/// Uses DirectoryCopyResult_Struct.getObjectArray for decoding. Equal lengths are required
		/// before any element comparison.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* DirectoryCopyResult[] */ sArrayContent = DirectoryCopyResult_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Probe for one MvciServerError value. Its array counterpart,
	/// MvciServerErrorArrayCallbackCheck, appears further down.
	/// </summary>
	private sealed class MvciServerErrorCallbackCheck {
		public bool callbackSucceeded;

		public MvciServerError inputData;

		public MvciServerErrorCallbackCheck() {
		}

		/// <summary>
		/// Sets the flag to whether the MvciServerError built by getObject(false) compares equal to
		/// inputData.
		/// </summary>
		internal void OnCallback(ref MvciServerError_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Probe for one UnlockResult value.
	/// </summary>
	private sealed class UnlockResultCallbackCheck {
		public bool callbackSucceeded;

		public UnlockResult inputData;

		public UnlockResultCallbackCheck() {
		}

		/// <summary>
		/// Records true only for a CompareTo result of 0 against inputData.
		/// </summary>
		internal void OnCallback(ref UnlockResult_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Array probe for UnlockResult.
	/// </summary>
	private sealed class UnlockResultArrayCallbackCheck {
		public UnlockResult[] inputArray;

		public bool callbackSucceeded;

		public UnlockResultArrayCallbackCheck() {
		}

		/// <summary>
		/// Length check first, then pairwise CompareTo in index order. The flag is raised only
		/// after the last pair matches.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* UnlockResult[] */ sArrayContent = UnlockResult_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Probe for one DeviceInfo value.
	/// </summary>
	private sealed class DeviceInfoCallbackCheck {
		public bool callbackSucceeded;

		public DeviceInfo inputData;

		public DeviceInfoCallbackCheck() {
		}

		/// <summary>
		/// Rebuilds the DeviceInfo from the referenced struct and stores the equality result,
		/// replacing any previous one.
		/// </summary>
		internal void OnCallback(ref DeviceInfo_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Array probe for DeviceInfo.
	/// </summary>
	private sealed class DeviceInfoArrayCallbackCheck {
		public DeviceInfo[] inputArray;

		public bool callbackSucceeded;

		public DeviceInfoArrayCallbackCheck() {
		}

		/// <summary>
		/// Decodes with DeviceInfo_Struct.getObjectArray. A decoded array that is longer or shorter
		/// than inputArray fails before any element is compared.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* DeviceInfo[] */ sArrayContent = DeviceInfo_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Probe for one VehicleIdentificationResult value.
	/// </summary>
	private sealed class VehicleIdentificationResultCallbackCheck {
		public bool callbackSucceeded;

		public VehicleIdentificationResult inputData;

		public VehicleIdentificationResultCallbackCheck() {
		}

		/// <summary>
		/// getObject(false) yields the managed result, which is compared with inputData; 0 means
		/// the value came through unchanged.
		/// </summary>
		internal void OnCallback(ref VehicleIdentificationResult_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Array probe for VehicleIdentificationResult.
	/// </summary>
	private sealed class VehicleIdentificationResultArrayCallbackCheck {
		public VehicleIdentificationResult[] inputArray;

		public bool callbackSucceeded;

		public VehicleIdentificationResultArrayCallbackCheck() {
		}

		/// <summary>
		/// Element comparison runs on the expected item with the received item as the argument.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* VehicleIdentificationResult[] */ sArrayContent = VehicleIdentificationResult_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Probe for one SystemInfo value.
	/// </summary>
	private sealed class SystemInfoCallbackCheck {
		public bool callbackSucceeded;

		public SystemInfo inputData;

		public SystemInfoCallbackCheck() {
		}

		/// <summary>
		/// Stores the outcome of comparing the converted SystemInfo with inputData.
		/// </summary>
		internal void OnCallback(ref SystemInfo_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Array probe for SystemInfo.
	/// </summary>
	private sealed class SystemInfoArrayCallbackCheck {
		public SystemInfo[] inputArray;

		public bool callbackSucceeded;

		public SystemInfoArrayCallbackCheck() {
		}

		/// <summary>
		/// Sets callbackSucceeded only on a complete, in-order match of all elements.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* SystemInfo[] */ sArrayContent = SystemInfo_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Probe for one UpdatePackageInfo value.
	/// </summary>
	private sealed class UpdatePackageInfoCallbackCheck {
		public bool callbackSucceeded;

		public UpdatePackageInfo inputData;

		public UpdatePackageInfoCallbackCheck() {
		}

		/// <summary>
		/// Converts the struct with getObject(false), compares it with inputData, and overwrites
		/// the flag.
		/// </summary>
		internal void OnCallback(ref UpdatePackageInfo_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Array probe for UpdatePackageInfo.
	/// </summary>
	private sealed class UpdatePackageInfoArrayCallbackCheck {
		public UpdatePackageInfo[] inputArray;

		public bool callbackSucceeded;

		public UpdatePackageInfoArrayCallbackCheck() {
		}

		/// <summary>
		/// Decodes with UpdatePackageInfo_Struct.getObjectArray, then requires equal length and
		/// all-zero CompareTo results.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* UpdatePackageInfo[] */ sArrayContent = UpdatePackageInfo_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Array probe for MvciServerError, paired with the single-value MvciServerErrorCallbackCheck
	/// above.
	/// </summary>
	private sealed class MvciServerErrorArrayCallbackCheck {
		public MvciServerError[] inputArray;

		public bool callbackSucceeded;

		public MvciServerErrorArrayCallbackCheck() {
		}

		/// <summary>
		/// Each decoded MvciServerError is passed to CompareTo on the expected element at the same
		/// index.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* MvciServerError[] */ sArrayContent = MvciServerError_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Probe for one SocketBridgeInfo value.
	/// </summary>
	private sealed class SocketBridgeInfoCallbackCheck {
		public bool callbackSucceeded;

		public SocketBridgeInfo inputData;

		public SocketBridgeInfoCallbackCheck() {
		}

		/// <summary>
		/// Compares the SocketBridgeInfo rebuilt from the struct with inputData and keeps only this
		/// call's result.
		/// </summary>
		internal void OnCallback(ref SocketBridgeInfo_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Array probe for SocketBridgeInfo.
	/// </summary>
	private sealed class SocketBridgeInfoArrayCallbackCheck {
		public SocketBridgeInfo[] inputArray;

		public bool callbackSucceeded;

		public SocketBridgeInfoArrayCallbackCheck() {
		}

		/// <summary>
		/// Leaves the flag unchanged on any mismatch and sets it to true on a full match.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* SocketBridgeInfo[] */ sArrayContent = SocketBridgeInfo_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Probe for one ConnectionAddress value.
	/// </summary>
	private sealed class ConnectionAddressCallbackCheck {
		public bool callbackSucceeded;

		public ConnectionAddress inputData;

		public ConnectionAddressCallbackCheck() {
		}

		/// <summary>
		/// The flag is true exactly when CompareTo of the decoded ConnectionAddress with inputData
		/// returns 0.
		/// </summary>
		internal void OnCallback(ref ConnectionAddress_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Array probe for ConnectionAddress.
	/// </summary>
	private sealed class ConnectionAddressArrayCallbackCheck {
		public ConnectionAddress[] inputArray;

		public bool callbackSucceeded;

		public ConnectionAddressArrayCallbackCheck() {
		}

		/// <summary>
		/// Uses ConnectionAddress_Struct.getObjectArray. For example, expected length 2 against
		/// decoded length 3 returns at the length check.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* ConnectionAddress[] */ sArrayContent = ConnectionAddress_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Probe for one FlashSessionConfig value.
	/// </summary>
	private sealed class FlashSessionConfigCallbackCheck {
		public bool callbackSucceeded;

		public FlashSessionConfig inputData;

		public FlashSessionConfigCallbackCheck() {
		}

		/// <summary>
		/// Converts and compares in a single step, and each invocation replaces the stored outcome.
		/// </summary>
		internal void OnCallback(ref FlashSessionConfig_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Array probe for FlashSessionConfig.
	/// </summary>
	private sealed class FlashSessionConfigArrayCallbackCheck {
		public FlashSessionConfig[] inputArray;

		public bool callbackSucceeded;

		public FlashSessionConfigArrayCallbackCheck() {
		}

		/// <summary>
		/// Compares the decoded elements position by position and stops at the first that differs.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* FlashSessionConfig[] */ sArrayContent = FlashSessionConfig_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Probe for one FlashDataBlockConfig value.
	/// </summary>
	private sealed class FlashDataBlockConfigCallbackCheck {
		public bool callbackSucceeded;

		public FlashDataBlockConfig inputData;

		public FlashDataBlockConfigCallbackCheck() {
		}

		/// <summary>
		/// Records whether the FlashDataBlockConfig from getObject(false) orders equal to
		/// inputData.
		/// </summary>
		internal void OnCallback(ref FlashDataBlockConfig_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Array probe for FlashDataBlockConfig.
	/// </summary>
	private sealed class FlashDataBlockConfigArrayCallbackCheck {
		public FlashDataBlockConfig[] inputArray;

		public bool callbackSucceeded;

		public FlashDataBlockConfigArrayCallbackCheck() {
		}

		/// <summary>
		/// Decodes with FlashDataBlockConfig_Struct.getObjectArray. The flag is set only after
		/// every index has matched.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* FlashDataBlockConfig[] */ sArrayContent = FlashDataBlockConfig_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Probe for one FileFilter value.
	/// </summary>
	private sealed class FileFilterCallbackCheck {
		public bool callbackSucceeded;

		public FileFilter inputData;

		public FileFilterCallbackCheck() {
		}

		/// <summary>
		/// Stores the result of comparing the converted FileFilter with inputData, overwriting
		/// earlier results.
		/// </summary>
		internal void OnCallback(ref FileFilter_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Array probe for FileFilter.
	/// </summary>
	private sealed class FileFilterArrayCallbackCheck {
		public FileFilter[] inputArray;

		public bool callbackSucceeded;

		public FileFilterArrayCallbackCheck() {
		}

		/// <summary>
		/// Equal length and pairwise equality are both required. Empty expected and received arrays
		/// also pass.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* FileFilter[] */ sArrayContent = FileFilter_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Probe for one VariantIdentResult value. No array probe for this type is declared among these
	/// classes.
	/// </summary>
	private sealed class VariantIdentResultCallbackCheck {
		public bool callbackSucceeded;

		public VariantIdentResult inputData;

		public VariantIdentResultCallbackCheck() {
		}

		/// <summary>
		/// Compares the VariantIdentResult built by getObject(false) with inputData and sets the
		/// flag from the result.
		/// </summary>
		internal void OnCallback(ref VariantIdentResult_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Probe for one ServiceInfo value. The array version, ServiceInfoArrayCallbackCheck, is
	/// declared later.
	/// </summary>
	private sealed class ServiceInfoCallbackCheck {
		public bool callbackSucceeded;

		public ServiceInfo inputData;

		public ServiceInfoCallbackCheck() {
		}

		/// <summary>
		/// True only when CompareTo between the decoded ServiceInfo and inputData returns 0.
		/// </summary>
		internal void OnCallback(ref ServiceInfo_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Probe for one DirectoryMapping value.
	/// </summary>
	private sealed class DirectoryMappingCallbackCheck {
		public bool callbackSucceeded;

		public DirectoryMapping inputData;

		public DirectoryMappingCallbackCheck() {
		}

		/// <summary>
		/// Converts the referenced DirectoryMapping_Struct and records equality with inputData.
		/// </summary>
		internal void OnCallback(ref DirectoryMapping_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Array probe for DirectoryMapping.
	/// </summary>
	private sealed class DirectoryMappingArrayCallbackCheck {
		public DirectoryMapping[] inputArray;

		public bool callbackSucceeded;

		public DirectoryMappingArrayCallbackCheck() {
		}

		/// <summary>
		/// Decodes with DirectoryMapping_Struct.getObjectArray and stops at the first length or
		/// element mismatch.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* DirectoryMapping[] */ sArrayContent = DirectoryMapping_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Probe for one UpdateVehicleResult value.
	/// </summary>
	private sealed class UpdateVehicleResultCallbackCheck {
		public bool callbackSucceeded;

		public UpdateVehicleResult inputData;

		public UpdateVehicleResultCallbackCheck() {
		}

		/// <summary>
		/// Keeps only the outcome of the latest call: true for CompareTo returning 0, false
		/// otherwise.
		/// </summary>
		internal void OnCallback(ref UpdateVehicleResult_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Array probe for UpdateVehicleResult.
	/// </summary>
	private sealed class UpdateVehicleResultArrayCallbackCheck {
		public UpdateVehicleResult[] inputArray;

		public bool callbackSucceeded;

		public UpdateVehicleResultArrayCallbackCheck() {
		}

		/// <summary>
		/// The flag is raised only after the loop over inputArray completes without an early
		/// return.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* UpdateVehicleResult[] */ sArrayContent = UpdateVehicleResult_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Probe for one TargetStatus value.
	/// </summary>
	private sealed class TargetStatusCallbackCheck {
		public bool callbackSucceeded;

		public TargetStatus inputData;

		public TargetStatusCallbackCheck() {
		}

		/// <summary>
		/// Rebuilds the TargetStatus from the struct and stores whether it matches inputData.
		/// </summary>
		internal void OnCallback(ref TargetStatus_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Array probe for TargetStatus.
	/// </summary>
	private sealed class TargetStatusArrayCallbackCheck {
		public TargetStatus[] inputArray;

		public bool callbackSucceeded;

		public TargetStatusArrayCallbackCheck() {
		}

		/// <summary>
		/// Uses TargetStatus_Struct.getObjectArray, then checks length and elements in that order.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* TargetStatus[] */ sArrayContent = TargetStatus_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Probe for one PhysicalLink value.
	/// </summary>
	private sealed class PhysicalLinkCallbackCheck {
		public bool callbackSucceeded;

		public PhysicalLink inputData;

		public PhysicalLinkCallbackCheck() {
		}

		/// <summary>
		/// Compares the PhysicalLink from getObject(false) with inputData. A non-zero result sets
		/// the flag to false.
		/// </summary>
		internal void OnCallback(ref PhysicalLink_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Array probe for PhysicalLink.
	/// </summary>
	private sealed class PhysicalLinkArrayCallbackCheck {
		public PhysicalLink[] inputArray;

		public bool callbackSucceeded;

		public PhysicalLinkArrayCallbackCheck() {
		}

		/// <summary>
		/// Elements must match at the same indices, so the same values in a different order fail.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* PhysicalLink[] */ sArrayContent = PhysicalLink_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Probe for one PhysicalLinksOnModule value.
	/// </summary>
	private sealed class PhysicalLinksOnModuleCallbackCheck {
		public bool callbackSucceeded;

		public PhysicalLinksOnModule inputData;

		public PhysicalLinksOnModuleCallbackCheck() {
		}

		/// <summary>
		/// Converts the struct and records whether CompareTo with inputData returns 0, replacing
		/// any earlier result.
		/// </summary>
		internal void OnCallback(ref PhysicalLinksOnModule_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Array probe for PhysicalLinksOnModule.
	/// </summary>
	private sealed class PhysicalLinksOnModuleArrayCallbackCheck {
		public PhysicalLinksOnModule[] inputArray;

		public bool callbackSucceeded;

		public PhysicalLinksOnModuleArrayCallbackCheck() {
		}

		/// <summary>
		/// Decodes with PhysicalLinksOnModule_Struct.getObjectArray and sets the flag only on a
		/// full match.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* PhysicalLinksOnModule[] */ sArrayContent = PhysicalLinksOnModule_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Array probe for ServiceInfo, completing the pair with ServiceInfoCallbackCheck.
	/// </summary>
	private sealed class ServiceInfoArrayCallbackCheck {
		public ServiceInfo[] inputArray;

		public bool callbackSucceeded;

		public ServiceInfoArrayCallbackCheck() {
		}

		/// <summary>
		/// For expected {s1} and decoded {s1}, the single iteration compares equal and the flag
		/// becomes true.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* ServiceInfo[] */ sArrayContent = ServiceInfo_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Probe for one FlashSessionsClassInfo value.
	/// </summary>
	private sealed class FlashSessionsClassInfoCallbackCheck {
		public bool callbackSucceeded;

		public FlashSessionsClassInfo inputData;

		public FlashSessionsClassInfoCallbackCheck() {
		}

		/// <summary>
		/// Stores the equality of the converted FlashSessionsClassInfo and inputData as judged by
		/// CompareTo.
		/// </summary>
		internal void OnCallback(ref FlashSessionsClassInfo_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Array probe for FlashSessionsClassInfo.
	/// </summary>
	private sealed class FlashSessionsClassInfoArrayCallbackCheck {
		public FlashSessionsClassInfo[] inputArray;

		public bool callbackSucceeded;

		public FlashSessionsClassInfoArrayCallbackCheck() {
		}

		/// <summary>
		/// Leaves callbackSucceeded unchanged on any mismatch; a full element-by-element match sets
		/// it to true.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* FlashSessionsClassInfo[] */ sArrayContent = FlashSessionsClassInfo_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Probe for one VehicleData value.
	/// </summary>
	private sealed class VehicleDataCallbackCheck {
		public bool callbackSucceeded;

		public VehicleData inputData;

		public VehicleDataCallbackCheck() {
		}

		/// <summary>
		/// Converts the VehicleData_Struct with getObject(false) and records the comparison with
		/// inputData.
		/// </summary>
		internal void OnCallback(ref VehicleData_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Array probe for VehicleData.
	/// </summary>
	private sealed class VehicleDataArrayCallbackCheck {
		public VehicleData[] inputArray;

		public bool callbackSucceeded;

		public VehicleDataArrayCallbackCheck() {
		}

		/// <summary>
		/// Decodes with VehicleData_Struct.getObjectArray and requires the same length and equal
		/// elements in order.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* VehicleData[] */ sArrayContent = VehicleData_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Probe for one LoadDatabaseResult value.
	/// </summary>
	private sealed class LoadDatabaseResultCallbackCheck {
		public bool callbackSucceeded;

		public LoadDatabaseResult inputData;

		public LoadDatabaseResultCallbackCheck() {
		}

		/// <summary>
		/// True only for a CompareTo result of 0 between the decoded value and inputData.
		/// </summary>
		internal void OnCallback(ref LoadDatabaseResult_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}

	/// <summary>
	/// Array probe for LoadDatabaseResult.
	/// </summary>
	private sealed class LoadDatabaseResultArrayCallbackCheck {
		public LoadDatabaseResult[] inputArray;

		public bool callbackSucceeded;

		public LoadDatabaseResultArrayCallbackCheck() {
		}

		/// <summary>
		/// Returns on the first mismatch. Only a complete match raises the flag.
		/// </summary>
		internal void OnCallback(ref StructArray_Struct param) {
			var /* LoadDatabaseResult[] */ sArrayContent = LoadDatabaseResult_Struct.getObjectArray(param, false);
			if (sArrayContent.Length != this.inputArray.Length) {
				return;
			}
			for (var /* uint */ i = (uint)0; i < this.inputArray.Length; i++) {
				if (this.inputArray[(int)i].CompareTo(sArrayContent[(int)i]) != 0) {
					return;
				}
			}
			this.callbackSucceeded = true;
		}
	}

	/// <summary>
	/// Probe for one DoIPItem value. No array probe for this type is declared among these classes.
	/// </summary>
	private sealed class DoIPItemCallbackCheck {
		public bool callbackSucceeded;

		public DoIPItem inputData;

		public DoIPItemCallbackCheck() {
		}

		/// <summary>
		/// Rebuilds the DoIPItem from the referenced struct and sets callbackSucceeded to whether
		/// it compares equal to inputData.
		/// </summary>
		internal void OnCallback(ref DoIPItem_Struct param) {
			this.callbackSucceeded = (param.getObject(false).CompareTo(this.inputData) == 0);
		}
	}
}
}

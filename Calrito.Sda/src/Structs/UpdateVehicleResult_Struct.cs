/*
 * Converts UpdateVehicleResult between its managed object and the sequential native record, which
 * nests seven struct arrays of errors, flash, service and config results plus an optional
 * variant-identification record. The constructor allocates native copies of the strings, arrays
 * and nested record. getObject reverses each conversion in field order into a new object and frees
 * those blocks when release is set. The static helpers apply the same two conversions to whole
 * arrays of results.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="UpdateVehicleResult"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct UpdateVehicleResult_Struct
    {
        public IntPtr m_Target;
        public IntPtr m_EcuName;
        public ExecutionState m_ExecutionState;
        /// <summary>
        /// Seven StructArray_Struct fields are held inline, each converted by its element type's
        /// own initObjectArray and getObjectArray, so the element layouts are part of this record's
        /// contract.
        /// </summary>
        public StructArray_Struct m_Errors;
        public StructArray_Struct m_FlashResults;
        public StructArray_Struct m_PreFlashResults;
        public StructArray_Struct m_PostFlashResults;
        public IntPtr m_AccessKey;
        /// <summary>
        /// The Bool marshalling makes this a four-byte BOOL, so m_UsedTime follows it at the next
        /// four-byte offset without padding.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)] public bool m_Finished;
        public uint m_UsedTime;
        public IntPtr m_VariantIdentResult;
        public StructArray_Struct m_PreCodingResults;
        public StructArray_Struct m_PostCodingResults;
        public StructArray_Struct m_CodingResults;
        /// <summary>
        /// With Pack = 4 this ulong is aligned to four bytes, not eight, so the native definition
        /// must use the same packing to find it.
        /// </summary>
        public ulong m_ExecutionTime;
        /// <summary>
        /// The three ushort progress fields take two bytes each, six in total, and are copied
        /// unchanged in both directions with no range checks.
        /// </summary>
        public ushort m_progressFlashing;
        public ushort m_progressCoding;
        public ushort m_progressVerification;
        public VehicleUpdateExecutionStage m_ExecutionStage;

        public UpdateVehicleResult_Struct(UpdateVehicleResult managed)
        {
            m_Target = CFunctions.CopyString(managed.Target);
            m_EcuName = CFunctions.CopyString(managed.EcuName);
            m_ExecutionState = managed.ExecutionState;
            SdaError_Struct.initObjectArray(ref m_Errors, managed.Errors);
            FlashResult_Struct.initObjectArray(ref m_FlashResults, managed.FlashResults);
            // The pre- and post-flash results use ServiceResult_Struct while the flash results use
            // FlashResult_Struct. Swapping a converter would write elements of the wrong layout
            // into that array.
            ServiceResult_Struct.initObjectArray(ref m_PreFlashResults, managed.PreFlashResults);
            ServiceResult_Struct.initObjectArray(ref m_PostFlashResults, managed.PostFlashResults);
            m_AccessKey = CFunctions.CopyString(managed.AccessKey);
            m_Finished = managed.Finished;
            m_UsedTime = managed.UsedTime;
            // A null VariantIdentResult is stored as IntPtr.Zero and restored as null by
            // getObject, so a missing result round-trips without an allocation.
            m_VariantIdentResult = managed.VariantIdentResult == null ? IntPtr.Zero : RecordMarshal.ToNative(new VariantIdentResult_Struct(managed.VariantIdentResult));
            ServiceResult_Struct.initObjectArray(ref m_PreCodingResults, managed.PreCodingResults);
            ServiceResult_Struct.initObjectArray(ref m_PostCodingResults, managed.PostCodingResults);
            ConfigRecord_Struct.initObjectArray(ref m_CodingResults, managed.CodingResults);
            m_ExecutionTime = managed.ExecutionTime;
            m_progressFlashing = managed.progressFlashing;
            m_progressCoding = managed.progressCoding;
            m_progressVerification = managed.progressVerification;
            m_ExecutionStage = managed.ExecutionStage;
        }

        /// <summary>
        /// Copies the record into a new UpdateVehicleResult; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public UpdateVehicleResult getObject(bool release)
        {
            UpdateVehicleResult result = new UpdateVehicleResult();
            result.Target = RecordMarshal.ReadString(m_Target, release);
            result.EcuName = RecordMarshal.ReadString(m_EcuName, release);
            result.ExecutionState = m_ExecutionState;
            result.Errors = SdaError_Struct.getObjectArray(m_Errors, release);
            result.FlashResults = FlashResult_Struct.getObjectArray(m_FlashResults, release);
            result.PreFlashResults = ServiceResult_Struct.getObjectArray(m_PreFlashResults, release);
            result.PostFlashResults = ServiceResult_Struct.getObjectArray(m_PostFlashResults, release);
            result.AccessKey = RecordMarshal.ReadString(m_AccessKey, release);
            result.Finished = m_Finished;
            result.UsedTime = m_UsedTime;
            // The zero check keeps FromNative from reading an absent record. When the record is
            // present, the same release flag reaches the nested getObject, so its blocks are freed
            // after copying.
            result.VariantIdentResult = m_VariantIdentResult == IntPtr.Zero ? null : RecordMarshal.FromNative<VariantIdentResult_Struct>(m_VariantIdentResult, release).getObject(release);
            result.PreCodingResults = ServiceResult_Struct.getObjectArray(m_PreCodingResults, release);
            result.PostCodingResults = ServiceResult_Struct.getObjectArray(m_PostCodingResults, release);
            result.CodingResults = ConfigRecord_Struct.getObjectArray(m_CodingResults, release);
            result.ExecutionTime = m_ExecutionTime;
            result.progressFlashing = m_progressFlashing;
            result.progressCoding = m_progressCoding;
            result.progressVerification = m_progressVerification;
            result.ExecutionStage = m_ExecutionStage;
            return result;
        }

        public static UpdateVehicleResult[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (UpdateVehicleResult_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, UpdateVehicleResult[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new UpdateVehicleResult_Struct(v));
        }
    }
}

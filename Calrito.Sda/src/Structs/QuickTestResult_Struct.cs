/*
 * Converts a QuickTestResult to and from a fixed-layout native record, so test outcomes can cross
 * the interop boundary. Strings are stored as native copies, and error and service-result lists as
 * native arrays filled by their element record types. Each optional sub-result is stored as a
 * pointer to its own separately marshalled record, or as IntPtr.Zero when absent. getObject walks
 * the fields in declaration order and rebuilds a new managed object. Its release flag is passed to
 * every nested read, so one call can free the whole native tree. The static helpers apply both
 * directions to whole arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="QuickTestResult"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct QuickTestResult_Struct
    {
        /// <summary>
        /// The layout is sequential with Pack = 4. Field order and types must match the native
        /// record exactly, because every offset depends on the fields before it.
        /// </summary>
        public IntPtr m_Target;
        public ExecutionState m_ExecutionState;
        public StructArray_Struct m_Errors;
        public IntPtr m_LocationName;
        public IntPtr m_EcuName;
        public IntPtr m_LocationAccessKey;
        /// <summary>
        /// These six pointers, and m_VehicleData, each refer to a separately allocated nested
        /// record. A zero pointer means the managed property was null.
        /// </summary>
        public IntPtr m_CurrentDtcResult;
        public IntPtr m_IdentValuesResult;
        public IntPtr m_SupportedDtcResult;
        public IntPtr m_CodingResult;
        public IntPtr m_VariantIdentResult;
        public IntPtr m_ClearAllDtcsResult;
        /// <summary>
        /// m_UsedTime is a 4-byte unsigned value, while m_ExecutionTime further down is 8 bytes
        /// wide. The two are not interchangeable in the layout.
        /// </summary>
        public uint m_UsedTime;
        public StructArray_Struct m_AdditionalServicesResult;
        public QuickTestEcuRunState m_EcuRunState;
        /// <summary>
        /// With Pack = 4, this ulong is aligned to at most 4 bytes. For example, if the previous
        /// field ends at offset 100, it starts at 100 rather than being padded to 104.
        /// </summary>
        public ulong m_ExecutionTime;
        public IntPtr m_VehicleData;
        public StructArray_Struct m_PreActionResults;
        public StructArray_Struct m_PostActionResults;

        /// <summary>
        /// Each optional sub-result that is present is first built as its own struct, then copied
        /// to a native block by RecordMarshal.ToNative. The resulting pointers, strings and arrays
        /// all need freeing later.
        /// </summary>
        public QuickTestResult_Struct(QuickTestResult managed)
        {
            m_Target = CFunctions.CopyString(managed.Target);
            m_ExecutionState = managed.ExecutionState;
            SdaError_Struct.initObjectArray(ref m_Errors, managed.Errors);
            m_LocationName = CFunctions.CopyString(managed.LocationName);
            m_EcuName = CFunctions.CopyString(managed.EcuName);
            m_LocationAccessKey = CFunctions.CopyString(managed.LocationAccessKey);
            // A null managed sub-result maps to IntPtr.Zero instead of an empty record. The reader
            // relies on this to restore null.
            m_CurrentDtcResult = managed.CurrentDtcResult == null ? IntPtr.Zero : RecordMarshal.ToNative(new ReadDtcResult_Struct(managed.CurrentDtcResult));
            m_IdentValuesResult = managed.IdentValuesResult == null ? IntPtr.Zero : RecordMarshal.ToNative(new IdentValuesResult_Struct(managed.IdentValuesResult));
            m_SupportedDtcResult = managed.SupportedDtcResult == null ? IntPtr.Zero : RecordMarshal.ToNative(new SupportedDtcResult_Struct(managed.SupportedDtcResult));
            m_CodingResult = managed.CodingResult == null ? IntPtr.Zero : RecordMarshal.ToNative(new CodingResult_Struct(managed.CodingResult));
            m_VariantIdentResult = managed.VariantIdentResult == null ? IntPtr.Zero : RecordMarshal.ToNative(new VariantIdentResult_Struct(managed.VariantIdentResult));
            m_ClearAllDtcsResult = managed.ClearAllDtcsResult == null ? IntPtr.Zero : RecordMarshal.ToNative(new ClearDtcResult_Struct(managed.ClearAllDtcsResult));
            m_UsedTime = managed.UsedTime;
            ServiceResult_Struct.initObjectArray(ref m_AdditionalServicesResult, managed.AdditionalServicesResult);
            m_EcuRunState = managed.EcuRunState;
            m_ExecutionTime = managed.ExecutionTime;
            m_VehicleData = managed.VehicleData == null ? IntPtr.Zero : RecordMarshal.ToNative(new VehicleData_Struct(managed.VehicleData));
            ServiceResult_Struct.initObjectArray(ref m_PreActionResults, managed.PreActionResults);
            ServiceResult_Struct.initObjectArray(ref m_PostActionResults, managed.PostActionResults);
        }

        /// <summary>
        /// Copies the record into a new QuickTestResult; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public QuickTestResult getObject(bool release)
        {
            QuickTestResult result = new QuickTestResult();
            result.Target = RecordMarshal.ReadString(m_Target, release);
            result.ExecutionState = m_ExecutionState;
            result.Errors = SdaError_Struct.getObjectArray(m_Errors, release);
            result.LocationName = RecordMarshal.ReadString(m_LocationName, release);
            result.EcuName = RecordMarshal.ReadString(m_EcuName, release);
            result.LocationAccessKey = RecordMarshal.ReadString(m_LocationAccessKey, release);
            // A zero pointer restores null. Otherwise FromNative reads the nested struct and
            // applies the same release flag, and getObject(release) then frees or keeps that
            // record's own contents to match.
            result.CurrentDtcResult = m_CurrentDtcResult == IntPtr.Zero ? null : RecordMarshal.FromNative<ReadDtcResult_Struct>(m_CurrentDtcResult, release).getObject(release);
            result.IdentValuesResult = m_IdentValuesResult == IntPtr.Zero ? null : RecordMarshal.FromNative<IdentValuesResult_Struct>(m_IdentValuesResult, release).getObject(release);
            result.SupportedDtcResult = m_SupportedDtcResult == IntPtr.Zero ? null : RecordMarshal.FromNative<SupportedDtcResult_Struct>(m_SupportedDtcResult, release).getObject(release);
            result.CodingResult = m_CodingResult == IntPtr.Zero ? null : RecordMarshal.FromNative<CodingResult_Struct>(m_CodingResult, release).getObject(release);
            result.VariantIdentResult = m_VariantIdentResult == IntPtr.Zero ? null : RecordMarshal.FromNative<VariantIdentResult_Struct>(m_VariantIdentResult, release).getObject(release);
            result.ClearAllDtcsResult = m_ClearAllDtcsResult == IntPtr.Zero ? null : RecordMarshal.FromNative<ClearDtcResult_Struct>(m_ClearAllDtcsResult, release).getObject(release);
            result.UsedTime = m_UsedTime;
            result.AdditionalServicesResult = ServiceResult_Struct.getObjectArray(m_AdditionalServicesResult, release);
            result.EcuRunState = m_EcuRunState;
            result.ExecutionTime = m_ExecutionTime;
            result.VehicleData = m_VehicleData == IntPtr.Zero ? null : RecordMarshal.FromNative<VehicleData_Struct>(m_VehicleData, release).getObject(release);
            result.PreActionResults = ServiceResult_Struct.getObjectArray(m_PreActionResults, release);
            result.PostActionResults = ServiceResult_Struct.getObjectArray(m_PostActionResults, release);
            return result;
        }

        public static QuickTestResult[] getObjectArray(StructArray_Struct array, bool release)
        {
            // Each native element is read as a QuickTestResult_Struct and converted with the same
            // release flag, so nested sub-results are handled per element.
            return RecordMarshal.ReadArray(array, release, (QuickTestResult_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, QuickTestResult[] values)
        {
            // Each managed element goes through the constructor, so every non-null sub-result in
            // every element gets its own native block.
            RecordMarshal.WriteArray(ref array, values, v => new QuickTestResult_Struct(v));
        }
    }
}

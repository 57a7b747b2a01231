using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="VehicleUpdateConfig"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct VehicleUpdateConfig_Struct
    {
        public VehicleUpdateStage m_Stage;
        public StructArray_Struct m_UpdateConfigs;
        public uint m_ParallelLimit;
        [MarshalAs(UnmanagedType.Bool)] public bool m_VariantIdentificationAfterFlash;
        [MarshalAs(UnmanagedType.Bool)] public bool m_CheckSessions;
        [MarshalAs(UnmanagedType.Bool)] public bool m_VerifyCoding;
        public EcuConfigurationSorting m_Sorting;

        public VehicleUpdateConfig_Struct(VehicleUpdateConfig managed)
        {
            m_Stage = managed.Stage;
            UpdateConfig_Struct.initObjectArray(ref m_UpdateConfigs, managed.UpdateConfigs);
            m_ParallelLimit = managed.ParallelLimit;
            m_VariantIdentificationAfterFlash = managed.VariantIdentificationAfterFlash;
            m_CheckSessions = managed.CheckSessions;
            m_VerifyCoding = managed.VerifyCoding;
            m_Sorting = managed.Sorting;
        }

        /// <summary>
        /// Copies the record into a new VehicleUpdateConfig; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public VehicleUpdateConfig getObject(bool release)
        {
            VehicleUpdateConfig result = new VehicleUpdateConfig();
            result.Stage = m_Stage;
            result.UpdateConfigs = UpdateConfig_Struct.getObjectArray(m_UpdateConfigs, release);
            result.ParallelLimit = m_ParallelLimit;
            result.VariantIdentificationAfterFlash = m_VariantIdentificationAfterFlash;
            result.CheckSessions = m_CheckSessions;
            result.VerifyCoding = m_VerifyCoding;
            result.Sorting = m_Sorting;
            return result;
        }

        public static VehicleUpdateConfig[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (VehicleUpdateConfig_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, VehicleUpdateConfig[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new VehicleUpdateConfig_Struct(v));
        }
    }
}

using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="UpdateVehicleConfig"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct UpdateVehicleConfig_Struct
    {
        public IntPtr m_Protocol;
        public IntPtr m_UpdateFile;
        public IntPtr m_UpdateFileContent;
        public StringArray_Struct m_FilteredTargets;
        [MarshalAs(UnmanagedType.Bool)] public bool m_DoFlashing;
        [MarshalAs(UnmanagedType.Bool)] public bool m_DoCoding;
        [MarshalAs(UnmanagedType.Bool)] public bool m_VerifyCoding;

        public UpdateVehicleConfig_Struct(UpdateVehicleConfig managed)
        {
            m_Protocol = CFunctions.CopyString(managed.Protocol);
            m_UpdateFile = CFunctions.CopyString(managed.UpdateFile);
            m_UpdateFileContent = CFunctions.CopyString(managed.UpdateFileContent);
            m_FilteredTargets = new StringArray_Struct(managed.FilteredTargets);
            m_DoFlashing = managed.DoFlashing;
            m_DoCoding = managed.DoCoding;
            m_VerifyCoding = managed.VerifyCoding;
        }

        /// <summary>
        /// Copies the record into a new UpdateVehicleConfig; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public UpdateVehicleConfig getObject(bool release)
        {
            UpdateVehicleConfig result = new UpdateVehicleConfig();
            result.Protocol = RecordMarshal.ReadString(m_Protocol, release);
            result.UpdateFile = RecordMarshal.ReadString(m_UpdateFile, release);
            result.UpdateFileContent = RecordMarshal.ReadString(m_UpdateFileContent, release);
            result.FilteredTargets = RecordMarshal.ReadStrings(ref m_FilteredTargets, release);
            result.DoFlashing = m_DoFlashing;
            result.DoCoding = m_DoCoding;
            result.VerifyCoding = m_VerifyCoding;
            return result;
        }

        public static UpdateVehicleConfig[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (UpdateVehicleConfig_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, UpdateVehicleConfig[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new UpdateVehicleConfig_Struct(v));
        }
    }
}

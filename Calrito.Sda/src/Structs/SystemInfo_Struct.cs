using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="SystemInfo"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct SystemInfo_Struct
    {
        public IntPtr m_CosVersion;
        public IntPtr m_BuildNumber;
        public IntPtr m_OperatingSystemVersion;
        public IntPtr m_SerialNumber;
        public IntPtr m_OtxVersion;
        public OperatingSystemType m_OperatingSystem;
        public ArchitectureType m_Architecture;
        public HardwareType m_DeviceType;

        public SystemInfo_Struct(SystemInfo managed)
        {
            m_CosVersion = CFunctions.CopyString(managed.CosVersion);
            m_BuildNumber = CFunctions.CopyString(managed.BuildNumber);
            m_OperatingSystemVersion = CFunctions.CopyString(managed.OperatingSystemVersion);
            m_SerialNumber = CFunctions.CopyString(managed.SerialNumber);
            m_OtxVersion = CFunctions.CopyString(managed.OtxVersion);
            m_OperatingSystem = managed.OperatingSystem;
            m_Architecture = managed.Architecture;
            m_DeviceType = managed.DeviceType;
        }

        /// <summary>
        /// Copies the record into a new SystemInfo; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public SystemInfo getObject(bool release)
        {
            SystemInfo result = new SystemInfo();
            result.CosVersion = RecordMarshal.ReadString(m_CosVersion, release);
            result.BuildNumber = RecordMarshal.ReadString(m_BuildNumber, release);
            result.OperatingSystemVersion = RecordMarshal.ReadString(m_OperatingSystemVersion, release);
            result.SerialNumber = RecordMarshal.ReadString(m_SerialNumber, release);
            result.OtxVersion = RecordMarshal.ReadString(m_OtxVersion, release);
            result.OperatingSystem = m_OperatingSystem;
            result.Architecture = m_Architecture;
            result.DeviceType = m_DeviceType;
            return result;
        }

        public static SystemInfo[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (SystemInfo_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, SystemInfo[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new SystemInfo_Struct(v));
        }
    }
}

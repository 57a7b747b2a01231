using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="InterfaceProviderDyn"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct InterfaceProviderDyn_Struct
    {
        public IntPtr m_Name;
        public IntPtr m_DisplayName;
        public IntPtr m_Description;
        public IntPtr m_DisplayNameId;
        public IntPtr m_Version;
        public InterfaceProviderType m_Type;
        [MarshalAs(UnmanagedType.Bool)] public bool m_LoadEnabled;

        public InterfaceProviderDyn_Struct(InterfaceProviderDyn managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_DisplayName = CFunctions.CopyString(managed.DisplayName);
            m_Description = CFunctions.CopyString(managed.Description);
            m_DisplayNameId = CFunctions.CopyString(managed.DisplayNameId);
            m_Version = CFunctions.CopyString(managed.Version);
            m_Type = managed.Type;
            m_LoadEnabled = managed.LoadEnabled;
        }

        /// <summary>
        /// Copies the record into a new InterfaceProviderDyn; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public InterfaceProviderDyn getObject(bool release)
        {
            InterfaceProviderDyn result = new InterfaceProviderDyn();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.DisplayName = RecordMarshal.ReadString(m_DisplayName, release);
            result.Description = RecordMarshal.ReadString(m_Description, release);
            result.DisplayNameId = RecordMarshal.ReadString(m_DisplayNameId, release);
            result.Version = RecordMarshal.ReadString(m_Version, release);
            result.Type = m_Type;
            result.LoadEnabled = m_LoadEnabled;
            return result;
        }

        public static InterfaceProviderDyn[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (InterfaceProviderDyn_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, InterfaceProviderDyn[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new InterfaceProviderDyn_Struct(v));
        }
    }
}

/*
 * Converts server-side settings between the managed SmartApiServerConfig object and a sequential
 * native record. The constructor writes the user, address and directory-mapping lists as inline
 * StructArray_Struct values and the four script texts as native strings. getObject reads these
 * back into a new SmartApiServerConfig. The array helpers apply the same per-record conversion to
 * each element of a StructArray_Struct.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="SmartApiServerConfig"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct SmartApiServerConfig_Struct
    {
        /// <summary>
        /// The three list fields are embedded by value, so the size of StructArray_Struct counts
        /// toward the offset of every field that follows; changing that type moves this whole
        /// layout.
        /// </summary>
        public StructArray_Struct m_Users;
        public uint m_ServerWatchdogCycle;
        public IntPtr m_ServerStartupScript;
        public IntPtr m_ServerShutdownScript;
        [MarshalAs(UnmanagedType.Bool)] public bool m_UserManagement;
        public StructArray_Struct m_ServerAddresses;
        public IntPtr m_ServerF1Script;
        public IntPtr m_ServerF2Script;
        public StructArray_Struct m_DirectoryMappings;
        /// <summary>
        /// The last field is a 2-byte ushort. With Pack = 4, trailing padding rounds the record
        /// size up to a multiple of 4, which array element strides depend on.
        /// </summary>
        public ushort m_OtxGuiPort;

        public SmartApiServerConfig_Struct(SmartApiServerConfig managed)
        {
            // Each list is built by its element type's own initObjectArray, so a layout change in
            // those element records is handled there and not in this constructor.
            UserInfo_Struct.initObjectArray(ref m_Users, managed.Users);
            m_ServerWatchdogCycle = managed.ServerWatchdogCycle;
            m_ServerStartupScript = CFunctions.CopyString(managed.ServerStartupScript);
            m_ServerShutdownScript = CFunctions.CopyString(managed.ServerShutdownScript);
            m_UserManagement = managed.UserManagement;
            ConnectionAddress_Struct.initObjectArray(ref m_ServerAddresses, managed.ServerAddresses);
            m_ServerF1Script = CFunctions.CopyString(managed.ServerF1Script);
            m_ServerF2Script = CFunctions.CopyString(managed.ServerF2Script);
            DirectoryMapping_Struct.initObjectArray(ref m_DirectoryMappings, managed.DirectoryMappings);
            m_OtxGuiPort = managed.OtxGuiPort;
        }

        /// <summary>
        /// Copies the record into a new SmartApiServerConfig; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public SmartApiServerConfig getObject(bool release)
        {
            SmartApiServerConfig result = new SmartApiServerConfig();
            // Lists are read back in field order with the caller's release flag, so each element's
            // nested native data follows the same rule as the strings below.
            result.Users = UserInfo_Struct.getObjectArray(m_Users, release);
            result.ServerWatchdogCycle = m_ServerWatchdogCycle;
            result.ServerStartupScript = RecordMarshal.ReadString(m_ServerStartupScript, release);
            result.ServerShutdownScript = RecordMarshal.ReadString(m_ServerShutdownScript, release);
            result.UserManagement = m_UserManagement;
            result.ServerAddresses = ConnectionAddress_Struct.getObjectArray(m_ServerAddresses, release);
            result.ServerF1Script = RecordMarshal.ReadString(m_ServerF1Script, release);
            result.ServerF2Script = RecordMarshal.ReadString(m_ServerF2Script, release);
            result.DirectoryMappings = DirectoryMapping_Struct.getObjectArray(m_DirectoryMappings, release);
            result.OtxGuiPort = m_OtxGuiPort;
            return result;
        }

        public static SmartApiServerConfig[] getObjectArray(StructArray_Struct array, bool release)
        {
            // release reaches ReadArray and each element's getObject through the lambda.
            return RecordMarshal.ReadArray(array, release, (SmartApiServerConfig_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, SmartApiServerConfig[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new SmartApiServerConfig_Struct(v));
        }
    }
}

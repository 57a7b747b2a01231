/*
 * Converts a ModuleDyn, including its child modules, between the managed object and a sequential,
 * 4-byte-packed record for native calls. The constructor turns the object into pointers, flags and
 * an array field, and getObject rebuilds the object from those fields in the same order. The
 * static helpers apply these two to every element of a StructArray_Struct. Child modules use this
 * same type, so both directions recurse once per tree level, and the optional DoIPModule and
 * BrokerInfo records are converted through their own _Struct types.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ModuleDyn"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ModuleDyn_Struct
    {
        /// <summary>
        /// Field order and types must match the native definition exactly, because reordering or
        /// inserting a field shifts every later offset. Each bool is marshaled as a 4-byte BOOL.
        /// </summary>
        public IntPtr m_Name;
        public IntPtr m_DisplayName;
        public IntPtr m_Description;
        public IntPtr m_DisplayNameId;
        public IntPtr m_DoIPModule;
        [MarshalAs(UnmanagedType.Bool)] public bool m_DoIPCapable;
        public IntPtr m_Version;
        public IntPtr m_Type;
        public IntPtr m_SerialNumber;
        public IntPtr m_VendorName;
        public IntPtr m_VersionNumber;
        public StructArray_Struct m_ChildModules;
        public IntPtr m_BrokerInfo;
        [MarshalAs(UnmanagedType.Bool)] public bool m_Connected;

        public ModuleDyn_Struct(ModuleDyn managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_DisplayName = CFunctions.CopyString(managed.DisplayName);
            m_Description = CFunctions.CopyString(managed.Description);
            m_DisplayNameId = CFunctions.CopyString(managed.DisplayNameId);
            // A null DoIPModule is written as IntPtr.Zero, and getObject maps IntPtr.Zero back to
            // null, so a missing record stays missing after a round trip. BrokerInfo follows the
            // same rule.
            m_DoIPModule = managed.DoIPModule == null ? IntPtr.Zero : RecordMarshal.ToNative(new DoIPModule_Struct(managed.DoIPModule));
            m_DoIPCapable = managed.DoIPCapable;
            m_Version = CFunctions.CopyString(managed.Version);
            m_Type = CFunctions.CopyString(managed.Type);
            m_SerialNumber = CFunctions.CopyString(managed.SerialNumber);
            m_VendorName = CFunctions.CopyString(managed.VendorName);
            m_VersionNumber = CFunctions.CopyString(managed.VersionNumber);
            // This call is recursive. Each child goes through this constructor, which converts
            // that child's own children in turn, so the call depth equals the depth of the module
            // tree.
            ModuleDyn_Struct.initObjectArray(ref m_ChildModules, managed.ChildModules);
            m_BrokerInfo = managed.BrokerInfo == null ? IntPtr.Zero : RecordMarshal.ToNative(new BrokerInfo_Struct(managed.BrokerInfo));
            m_Connected = managed.Connected;
        }

        /// <summary>
        /// Copies the record into a new ModuleDyn; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ModuleDyn getObject(bool release)
        {
            ModuleDyn result = new ModuleDyn();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.DisplayName = RecordMarshal.ReadString(m_DisplayName, release);
            result.Description = RecordMarshal.ReadString(m_Description, release);
            result.DisplayNameId = RecordMarshal.ReadString(m_DisplayNameId, release);
            // FromNative first reads the nested record, and getObject then converts it. Both use
            // the same release flag.
            result.DoIPModule = m_DoIPModule == IntPtr.Zero ? null : RecordMarshal.FromNative<DoIPModule_Struct>(m_DoIPModule, release).getObject(release);
            result.DoIPCapable = m_DoIPCapable;
            result.Version = RecordMarshal.ReadString(m_Version, release);
            result.Type = RecordMarshal.ReadString(m_Type, release);
            result.SerialNumber = RecordMarshal.ReadString(m_SerialNumber, release);
            result.VendorName = RecordMarshal.ReadString(m_VendorName, release);
            result.VersionNumber = RecordMarshal.ReadString(m_VersionNumber, release);
            // This mirrors the recursive write. Every level of child modules is rebuilt through
            // getObjectArray before BrokerInfo and Connected are set on the parent.
            result.ChildModules = ModuleDyn_Struct.getObjectArray(m_ChildModules, release);
            result.BrokerInfo = m_BrokerInfo == IntPtr.Zero ? null : RecordMarshal.FromNative<BrokerInfo_Struct>(m_BrokerInfo, release).getObject(release);
            result.Connected = m_Connected;
            return result;
        }

        public static ModuleDyn[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (ModuleDyn_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, ModuleDyn[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new ModuleDyn_Struct(v));
        }
    }
}

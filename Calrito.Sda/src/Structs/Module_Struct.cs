/*
 * Converts a Module and its two resource lists between the managed object and a sequential,
 * 4-byte-packed record for native calls. The constructor copies strings, flags and the
 * ResourceAssignments and ResourceInfos arrays into the record, and getObject reads them back in
 * the same order. The static helpers run these per element over a StructArray_Struct.
 * InterfaceProvider_Struct uses those helpers for its module list.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="Module"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct Module_Struct
    {
        /// <summary>
        /// In the native layout, three 4-byte BOOLs sit between the two arrays. Changing any
        /// field's type or position moves the offsets of every field after it.
        /// </summary>
        public IntPtr m_Name;
        public IntPtr m_DisplayName;
        public IntPtr m_Description;
        public IntPtr m_DisplayNameId;
        public StructArray_Struct m_ResourceAssignments;
        [MarshalAs(UnmanagedType.Bool)] public bool m_Enabled;
        [MarshalAs(UnmanagedType.Bool)] public bool m_Detected;
        [MarshalAs(UnmanagedType.Bool)] public bool m_Licensed;
        public StructArray_Struct m_ResourceInfos;
        public IntPtr m_Type;
        public IntPtr m_Cable;
        public IntPtr m_VendorModuleName;

        public Module_Struct(Module managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_DisplayName = CFunctions.CopyString(managed.DisplayName);
            m_Description = CFunctions.CopyString(managed.Description);
            m_DisplayNameId = CFunctions.CopyString(managed.DisplayNameId);
            // Each array is filled in place through the ref by its element type's initObjectArray,
            // which builds one record per managed element.
            ResourceAssignment_Struct.initObjectArray(ref m_ResourceAssignments, managed.ResourceAssignments);
            m_Enabled = managed.Enabled;
            m_Detected = managed.Detected;
            m_Licensed = managed.Licensed;
            ResourceInformation_Struct.initObjectArray(ref m_ResourceInfos, managed.ResourceInfos);
            m_Type = CFunctions.CopyString(managed.Type);
            m_Cable = CFunctions.CopyString(managed.Cable);
            m_VendorModuleName = CFunctions.CopyString(managed.VendorModuleName);
        }

        /// <summary>
        /// Copies the record into a new Module; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public Module getObject(bool release)
        {
            Module result = new Module();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.DisplayName = RecordMarshal.ReadString(m_DisplayName, release);
            result.Description = RecordMarshal.ReadString(m_Description, release);
            result.DisplayNameId = RecordMarshal.ReadString(m_DisplayNameId, release);
            // Each array's elements are converted by their own _Struct type, using the same
            // release flag as this record's strings.
            result.ResourceAssignments = ResourceAssignment_Struct.getObjectArray(m_ResourceAssignments, release);
            result.Enabled = m_Enabled;
            result.Detected = m_Detected;
            result.Licensed = m_Licensed;
            result.ResourceInfos = ResourceInformation_Struct.getObjectArray(m_ResourceInfos, release);
            result.Type = RecordMarshal.ReadString(m_Type, release);
            result.Cable = RecordMarshal.ReadString(m_Cable, release);
            result.VendorModuleName = RecordMarshal.ReadString(m_VendorModuleName, release);
            return result;
        }

        public static Module[] getObjectArray(StructArray_Struct array, bool release)
        {
            // release goes to ReadArray and to every element's getObject, so a list of modules and
            // each module's nested arrays follow one setting.
            return RecordMarshal.ReadArray(array, release, (Module_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, Module[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new Module_Struct(v));
        }
    }
}

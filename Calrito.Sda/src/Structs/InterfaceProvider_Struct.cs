/*
 * Converts an InterfaceProvider and its Module list between the managed object and a sequential,
 * 4-byte-packed record for native calls. The constructor builds the record from a managed object,
 * getObject turns a record back into one, and the two static helpers do the same for a whole
 * StructArray_Struct by handing each element to those two. Module_Struct converts each module, and
 * it in turn converts that module's own arrays, so one provider record can own a tree of native
 * data.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="InterfaceProvider"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct InterfaceProvider_Struct
    {
        /// <summary>
        /// The first seven fields match InterfaceProviderDyn_Struct in type and order; m_Modules is
        /// the only extra field, and it comes last.
        /// </summary>
        public IntPtr m_Name;
        public IntPtr m_DisplayName;
        public IntPtr m_Description;
        public IntPtr m_DisplayNameId;
        public IntPtr m_Version;
        public InterfaceProviderType m_Type;
        [MarshalAs(UnmanagedType.Bool)] public bool m_LoadEnabled;
        public StructArray_Struct m_Modules;

        public InterfaceProvider_Struct(InterfaceProvider managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_DisplayName = CFunctions.CopyString(managed.DisplayName);
            m_Description = CFunctions.CopyString(managed.Description);
            m_DisplayNameId = CFunctions.CopyString(managed.DisplayNameId);
            m_Version = CFunctions.CopyString(managed.Version);
            m_Type = managed.Type;
            m_LoadEnabled = managed.LoadEnabled;
            // Module_Struct.initObjectArray fills m_Modules in place through the ref, building one
            // Module_Struct per element of managed.Modules.
            Module_Struct.initObjectArray(ref m_Modules, managed.Modules);
        }

        /// <summary>
        /// Copies the record into a new InterfaceProvider; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public InterfaceProvider getObject(bool release)
        {
            InterfaceProvider result = new InterfaceProvider();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.DisplayName = RecordMarshal.ReadString(m_DisplayName, release);
            result.Description = RecordMarshal.ReadString(m_Description, release);
            result.DisplayNameId = RecordMarshal.ReadString(m_DisplayNameId, release);
            result.Version = RecordMarshal.ReadString(m_Version, release);
            result.Type = m_Type;
            result.LoadEnabled = m_LoadEnabled;
            // The same release flag goes to every module and, through Module_Struct, to each
            // module's resource arrays.
            result.Modules = Module_Struct.getObjectArray(m_Modules, release);
            return result;
        }

        public static InterfaceProvider[] getObjectArray(StructArray_Struct array, bool release)
        {
            // release goes both to ReadArray and to each element's getObject, so the array and the
            // records it holds follow one setting.
            return RecordMarshal.ReadArray(array, release, (InterfaceProvider_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, InterfaceProvider[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new InterfaceProvider_Struct(v));
        }
    }
}

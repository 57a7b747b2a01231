using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="PhysicalLinksOnModule"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct PhysicalLinksOnModule_Struct
    {
        public IntPtr m_Module;
        public StructArray_Struct m_Links;

        public PhysicalLinksOnModule_Struct(PhysicalLinksOnModule managed)
        {
            m_Module = CFunctions.CopyString(managed.Module);
            PhysicalLink_Struct.initObjectArray(ref m_Links, managed.Links);
        }

        /// <summary>
        /// Copies the record into a new PhysicalLinksOnModule; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public PhysicalLinksOnModule getObject(bool release)
        {
            PhysicalLinksOnModule result = new PhysicalLinksOnModule();
            result.Module = RecordMarshal.ReadString(m_Module, release);
            result.Links = PhysicalLink_Struct.getObjectArray(m_Links, release);
            return result;
        }

        public static PhysicalLinksOnModule[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (PhysicalLinksOnModule_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, PhysicalLinksOnModule[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new PhysicalLinksOnModule_Struct(v));
        }
    }
}

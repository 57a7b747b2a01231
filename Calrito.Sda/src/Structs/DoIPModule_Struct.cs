using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="DoIPModule"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct DoIPModule_Struct
    {
        public IntPtr m_MasterModule;
        public StructArray_Struct m_DoIPNodes;

        public DoIPModule_Struct(DoIPModule managed)
        {
            m_MasterModule = managed.MasterModule == null ? IntPtr.Zero : RecordMarshal.ToNative(new VendorModule_Struct(managed.MasterModule));
            DoIPNode_Struct.initObjectArray(ref m_DoIPNodes, managed.DoIPNodes);
        }

        /// <summary>
        /// Copies the record into a new DoIPModule; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public DoIPModule getObject(bool release)
        {
            DoIPModule result = new DoIPModule();
            result.MasterModule = m_MasterModule == IntPtr.Zero ? null : RecordMarshal.FromNative<VendorModule_Struct>(m_MasterModule, release).getObject(release);
            result.DoIPNodes = DoIPNode_Struct.getObjectArray(m_DoIPNodes, release);
            return result;
        }

        public static DoIPModule[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (DoIPModule_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, DoIPModule[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new DoIPModule_Struct(v));
        }
    }
}

using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="EcuOrder"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct EcuOrder_Struct
    {
        public StructArray_Struct m_groups;
        public EcuOrderCriteria m_Criteria;

        public EcuOrder_Struct(EcuOrder managed)
        {
            EcuOrderItem_Struct.initObjectArray(ref m_groups, managed.groups);
            m_Criteria = managed.Criteria;
        }

        /// <summary>
        /// Copies the record into a new EcuOrder; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public EcuOrder getObject(bool release)
        {
            EcuOrder result = new EcuOrder();
            result.groups = EcuOrderItem_Struct.getObjectArray(m_groups, release);
            result.Criteria = m_Criteria;
            return result;
        }

        public static EcuOrder[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (EcuOrder_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, EcuOrder[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new EcuOrder_Struct(v));
        }
    }
}

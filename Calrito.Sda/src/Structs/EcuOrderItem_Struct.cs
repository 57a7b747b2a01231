using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="EcuOrderItem"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct EcuOrderItem_Struct
    {
        public IntPtr m_Name;
        public EcuOrderItemType m_Type;
        public StructArray_Struct m_LogicalLinks;
        public IntPtr m_TargetId;
        public StructArray_Struct m_Items;
        public EcuOrderGroupMode m_Mode;
        public uint m_ParallelLimit;
        [MarshalAs(UnmanagedType.Bool)] public bool m_IsLin;

        public EcuOrderItem_Struct(EcuOrderItem managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_Type = managed.Type;
            EcuLogicalLink_Struct.initObjectArray(ref m_LogicalLinks, managed.LogicalLinks);
            m_TargetId = CFunctions.CopyString(managed.TargetId);
            EcuOrderItem_Struct.initObjectArray(ref m_Items, managed.Items);
            m_Mode = managed.Mode;
            m_ParallelLimit = managed.ParallelLimit;
            m_IsLin = managed.IsLin;
        }

        /// <summary>
        /// Copies the record into a new EcuOrderItem; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public EcuOrderItem getObject(bool release)
        {
            EcuOrderItem result = new EcuOrderItem();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.Type = m_Type;
            result.LogicalLinks = EcuLogicalLink_Struct.getObjectArray(m_LogicalLinks, release);
            result.TargetId = RecordMarshal.ReadString(m_TargetId, release);
            result.Items = EcuOrderItem_Struct.getObjectArray(m_Items, release);
            result.Mode = m_Mode;
            result.ParallelLimit = m_ParallelLimit;
            result.IsLin = m_IsLin;
            return result;
        }

        public static EcuOrderItem[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (EcuOrderItem_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, EcuOrderItem[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new EcuOrderItem_Struct(v));
        }
    }
}

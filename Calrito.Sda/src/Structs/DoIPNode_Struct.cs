using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="DoIPNode"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct DoIPNode_Struct
    {
        public IntPtr m_LogicalAddress;
        public IntPtr m_IpAddress;
        public IntPtr m_Vin;
        public IntPtr m_EntityId;
        public IntPtr m_GroupId;

        public DoIPNode_Struct(DoIPNode managed)
        {
            m_LogicalAddress = CFunctions.CopyString(managed.LogicalAddress);
            m_IpAddress = CFunctions.CopyString(managed.IpAddress);
            m_Vin = CFunctions.CopyString(managed.Vin);
            m_EntityId = CFunctions.CopyString(managed.EntityId);
            m_GroupId = CFunctions.CopyString(managed.GroupId);
        }

        /// <summary>
        /// Copies the record into a new DoIPNode; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public DoIPNode getObject(bool release)
        {
            DoIPNode result = new DoIPNode();
            result.LogicalAddress = RecordMarshal.ReadString(m_LogicalAddress, release);
            result.IpAddress = RecordMarshal.ReadString(m_IpAddress, release);
            result.Vin = RecordMarshal.ReadString(m_Vin, release);
            result.EntityId = RecordMarshal.ReadString(m_EntityId, release);
            result.GroupId = RecordMarshal.ReadString(m_GroupId, release);
            return result;
        }

        public static DoIPNode[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (DoIPNode_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, DoIPNode[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new DoIPNode_Struct(v));
        }
    }
}

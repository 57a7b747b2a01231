using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="GlobalProtocolParameterSet"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct GlobalProtocolParameterSet_Struct
    {
        public IntPtr m_Name;
        public IntPtr m_DisplayName;
        public IntPtr m_Description;
        public IntPtr m_DisplayNameId;
        public StructArray_Struct m_GlobalProtocolParameters;

        public GlobalProtocolParameterSet_Struct(GlobalProtocolParameterSet managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_DisplayName = CFunctions.CopyString(managed.DisplayName);
            m_Description = CFunctions.CopyString(managed.Description);
            m_DisplayNameId = CFunctions.CopyString(managed.DisplayNameId);
            GlobalProtocolParameter_Struct.initObjectArray(ref m_GlobalProtocolParameters, managed.GlobalProtocolParameters);
        }

        /// <summary>
        /// Copies the record into a new GlobalProtocolParameterSet; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public GlobalProtocolParameterSet getObject(bool release)
        {
            GlobalProtocolParameterSet result = new GlobalProtocolParameterSet();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.DisplayName = RecordMarshal.ReadString(m_DisplayName, release);
            result.Description = RecordMarshal.ReadString(m_Description, release);
            result.DisplayNameId = RecordMarshal.ReadString(m_DisplayNameId, release);
            result.GlobalProtocolParameters = GlobalProtocolParameter_Struct.getObjectArray(m_GlobalProtocolParameters, release);
            return result;
        }

        public static GlobalProtocolParameterSet[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (GlobalProtocolParameterSet_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, GlobalProtocolParameterSet[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new GlobalProtocolParameterSet_Struct(v));
        }
    }
}

using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ResponseInfo"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ResponseInfo_Struct
    {
        public IntPtr m_Name;
        public IntPtr m_DisplayName;
        public IntPtr m_Description;
        public IntPtr m_DisplayNameId;
        public ResponseType m_Type;
        public StructArray_Struct m_Parameters;

        public ResponseInfo_Struct(ResponseInfo managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_DisplayName = CFunctions.CopyString(managed.DisplayName);
            m_Description = CFunctions.CopyString(managed.Description);
            m_DisplayNameId = CFunctions.CopyString(managed.DisplayNameId);
            m_Type = managed.Type;
            ParameterInfo_Struct.initObjectArray(ref m_Parameters, managed.Parameters);
        }

        /// <summary>
        /// Copies the record into a new ResponseInfo; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ResponseInfo getObject(bool release)
        {
            ResponseInfo result = new ResponseInfo();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.DisplayName = RecordMarshal.ReadString(m_DisplayName, release);
            result.Description = RecordMarshal.ReadString(m_Description, release);
            result.DisplayNameId = RecordMarshal.ReadString(m_DisplayNameId, release);
            result.Type = m_Type;
            result.Parameters = ParameterInfo_Struct.getObjectArray(m_Parameters, release);
            return result;
        }

        public static ResponseInfo[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (ResponseInfo_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, ResponseInfo[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new ResponseInfo_Struct(v));
        }
    }
}

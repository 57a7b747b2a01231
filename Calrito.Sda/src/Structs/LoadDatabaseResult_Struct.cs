using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="LoadDatabaseResult"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct LoadDatabaseResult_Struct
    {
        public IntPtr m_Path;
        [MarshalAs(UnmanagedType.Bool)] public bool m_Success;
        public IntPtr m_Error;

        public LoadDatabaseResult_Struct(LoadDatabaseResult managed)
        {
            m_Path = CFunctions.CopyString(managed.Path);
            m_Success = managed.Success;
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
        }

        /// <summary>
        /// Copies the record into a new LoadDatabaseResult; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public LoadDatabaseResult getObject(bool release)
        {
            LoadDatabaseResult result = new LoadDatabaseResult();
            result.Path = RecordMarshal.ReadString(m_Path, release);
            result.Success = m_Success;
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            return result;
        }

        public static LoadDatabaseResult[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (LoadDatabaseResult_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, LoadDatabaseResult[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new LoadDatabaseResult_Struct(v));
        }
    }
}

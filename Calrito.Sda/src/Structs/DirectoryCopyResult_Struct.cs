using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="DirectoryCopyResult"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct DirectoryCopyResult_Struct
    {
        public ExecutionState m_ExecutionState;
        public IntPtr m_Name;
        public IntPtr m_Error;
        public IntPtr m_FileSystemElement;

        public DirectoryCopyResult_Struct(DirectoryCopyResult managed)
        {
            m_ExecutionState = managed.ExecutionState;
            m_Name = CFunctions.CopyString(managed.Name);
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
            m_FileSystemElement = managed.FileSystemElement == null ? IntPtr.Zero : RecordMarshal.ToNative(new FileSystemElement_Struct(managed.FileSystemElement));
        }

        /// <summary>
        /// Copies the record into a new DirectoryCopyResult; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public DirectoryCopyResult getObject(bool release)
        {
            DirectoryCopyResult result = new DirectoryCopyResult();
            result.ExecutionState = m_ExecutionState;
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            result.FileSystemElement = m_FileSystemElement == IntPtr.Zero ? null : RecordMarshal.FromNative<FileSystemElement_Struct>(m_FileSystemElement, release).getObject(release);
            return result;
        }

        public static DirectoryCopyResult[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (DirectoryCopyResult_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, DirectoryCopyResult[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new DirectoryCopyResult_Struct(v));
        }
    }
}

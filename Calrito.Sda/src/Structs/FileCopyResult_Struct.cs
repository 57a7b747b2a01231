using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="FileCopyResult"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct FileCopyResult_Struct
    {
        public ExecutionState m_ExecutionState;
        public IntPtr m_FileName;
        public IntPtr m_Error;
        public IntPtr m_FileInfo;
        public int m_Progress;

        public FileCopyResult_Struct(FileCopyResult managed)
        {
            m_ExecutionState = managed.ExecutionState;
            m_FileName = CFunctions.CopyString(managed.FileName);
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
            m_FileInfo = managed.FileInfo == null ? IntPtr.Zero : RecordMarshal.ToNative(new FileInfo_Struct(managed.FileInfo));
            m_Progress = managed.Progress;
        }

        /// <summary>
        /// Copies the record into a new FileCopyResult; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public FileCopyResult getObject(bool release)
        {
            FileCopyResult result = new FileCopyResult();
            result.ExecutionState = m_ExecutionState;
            result.FileName = RecordMarshal.ReadString(m_FileName, release);
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            result.FileInfo = m_FileInfo == IntPtr.Zero ? null : RecordMarshal.FromNative<FileInfo_Struct>(m_FileInfo, release).getObject(release);
            result.Progress = m_Progress;
            return result;
        }

        public static FileCopyResult[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (FileCopyResult_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, FileCopyResult[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new FileCopyResult_Struct(v));
        }
    }
}

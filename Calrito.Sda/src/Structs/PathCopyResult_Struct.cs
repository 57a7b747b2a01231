using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="PathCopyResult"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct PathCopyResult_Struct
    {
        public ExecutionState m_ExecutionState;
        public IntPtr m_Error;
        public int m_Progress;
        public IntPtr m_CopyConfig;

        public PathCopyResult_Struct(PathCopyResult managed)
        {
            m_ExecutionState = managed.ExecutionState;
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
            m_Progress = managed.Progress;
            m_CopyConfig = managed.CopyConfig == null ? IntPtr.Zero : RecordMarshal.ToNative(new CopyConfig_Struct(managed.CopyConfig));
        }

        /// <summary>
        /// Copies the record into a new PathCopyResult; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public PathCopyResult getObject(bool release)
        {
            PathCopyResult result = new PathCopyResult();
            result.ExecutionState = m_ExecutionState;
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            result.Progress = m_Progress;
            result.CopyConfig = m_CopyConfig == IntPtr.Zero ? null : RecordMarshal.FromNative<CopyConfig_Struct>(m_CopyConfig, release).getObject(release);
            return result;
        }

        public static PathCopyResult[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (PathCopyResult_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, PathCopyResult[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new PathCopyResult_Struct(v));
        }
    }
}

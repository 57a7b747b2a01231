using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="FileReferenceResult"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct FileReferenceResult_Struct
    {
        public StringArray_Struct m_References;
        public IntPtr m_Error;

        public FileReferenceResult_Struct(FileReferenceResult managed)
        {
            m_References = new StringArray_Struct(managed.References);
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
        }

        /// <summary>
        /// Copies the record into a new FileReferenceResult; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public FileReferenceResult getObject(bool release)
        {
            FileReferenceResult result = new FileReferenceResult();
            result.References = RecordMarshal.ReadStrings(ref m_References, release);
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            return result;
        }

        public static FileReferenceResult[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (FileReferenceResult_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, FileReferenceResult[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new FileReferenceResult_Struct(v));
        }
    }
}

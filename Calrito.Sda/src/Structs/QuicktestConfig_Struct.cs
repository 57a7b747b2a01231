using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="QuicktestConfig"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct QuicktestConfig_Struct
    {
        public QuicktestMode m_Mode;
        public IntPtr m_DtcConfig;
        public IntPtr m_Stage;
        public uint m_ParallelLimit;
        public IdentificationBlockType m_IdentificationType;

        public QuicktestConfig_Struct(QuicktestConfig managed)
        {
            m_Mode = managed.Mode;
            m_DtcConfig = managed.DtcConfig == null ? IntPtr.Zero : RecordMarshal.ToNative(new DtcReadConfig_Struct(managed.DtcConfig));
            m_Stage = managed.Stage == null ? IntPtr.Zero : CFunctions.CopyArray(Array.ConvertAll(managed.Stage, e => (int)e));
            m_ParallelLimit = managed.ParallelLimit;
            m_IdentificationType = managed.IdentificationType;
        }

        /// <summary>
        /// Copies the record into a new QuicktestConfig; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public QuicktestConfig getObject(bool release)
        {
            QuicktestConfig result = new QuicktestConfig();
            result.Mode = m_Mode;
            result.DtcConfig = m_DtcConfig == IntPtr.Zero ? null : RecordMarshal.FromNative<DtcReadConfig_Struct>(m_DtcConfig, release).getObject(release);
            result.Stage = Array.ConvertAll(CFunctions.ReadIntArray(m_Stage), i => (QuickTestStage)i);
            if (release) CFunctions.releaseMemory(m_Stage);
            result.ParallelLimit = m_ParallelLimit;
            result.IdentificationType = m_IdentificationType;
            return result;
        }

        public static QuicktestConfig[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (QuicktestConfig_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, QuicktestConfig[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new QuicktestConfig_Struct(v));
        }
    }
}

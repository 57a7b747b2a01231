/*
 * Converts a WLanSignalData to and from a sequential native record of Wi-Fi signal figures. Ssid
 * is the only field held as a native pointer; every other value is copied across unchanged in both
 * directions. The release flag therefore affects only the Ssid string. The array helpers pass the
 * per-element conversion to RecordMarshal.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="WLanSignalData"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct WLanSignalData_Struct
    {
        /// <summary>
        /// The only pointer field, so it is the only allocation made by the constructor and the
        /// only memory getObject can release.
        /// </summary>
        public IntPtr m_Ssid;
        public WLanType m_Type;
        public uint m_ValidityFlag;
        public uint m_ChannelNumber;
        public uint m_ChannelFreq;
        public uint m_ChannelWidth;
        /// <summary>
        /// With Pack = 4 this double is aligned to at most 4 bytes rather than its natural 8, and
        /// the native record must be packed the same way for the fields after it to line up.
        /// </summary>
        public double m_TxPower;
        public uint m_LinkSpeed;
        public uint m_Rssi;
        public uint m_Snr;
        public uint m_Noise;
        /// <summary>
        /// Under Pack = 4, the record's total size is rounded up to a multiple of 4, so padding
        /// follows this 2-byte field.
        /// </summary>
        public short m_SigQuality;

        public WLanSignalData_Struct(WLanSignalData managed)
        {
            m_Ssid = CFunctions.CopyString(managed.Ssid);
            m_Type = managed.Type;
            m_ValidityFlag = managed.ValidityFlag;
            m_ChannelNumber = managed.ChannelNumber;
            m_ChannelFreq = managed.ChannelFreq;
            m_ChannelWidth = managed.ChannelWidth;
            m_TxPower = managed.TxPower;
            m_LinkSpeed = managed.LinkSpeed;
            m_Rssi = managed.Rssi;
            m_Snr = managed.Snr;
            m_Noise = managed.Noise;
            m_SigQuality = managed.SigQuality;
        }

        /// <summary>
        /// Copies the record into a new WLanSignalData; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public WLanSignalData getObject(bool release)
        {
            WLanSignalData result = new WLanSignalData();
            // The release flag is used here and nowhere else in this method.
            result.Ssid = RecordMarshal.ReadString(m_Ssid, release);
            result.Type = m_Type;
            result.ValidityFlag = m_ValidityFlag;
            result.ChannelNumber = m_ChannelNumber;
            result.ChannelFreq = m_ChannelFreq;
            result.ChannelWidth = m_ChannelWidth;
            result.TxPower = m_TxPower;
            result.LinkSpeed = m_LinkSpeed;
            result.Rssi = m_Rssi;
            result.Snr = m_Snr;
            result.Noise = m_Noise;
            result.SigQuality = m_SigQuality;
            return result;
        }

        public static WLanSignalData[] getObjectArray(StructArray_Struct array, bool release)
        {
            // Each element is read with the same release flag as the array.
            return RecordMarshal.ReadArray(array, release, (WLanSignalData_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, WLanSignalData[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new WLanSignalData_Struct(v));
        }
    }
}

/*
 * Converts a ServerConfig to and from its native record. The address list becomes a native string
 * array, three text fields become native strings, and the optional token-handler configuration
 * becomes a pointer to its own record. Numbers and flags are copied as they are. getObject reads
 * every field back in declaration order and passes release down, so one flag decides whether the
 * string array, the strings and the nested record are freed.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ServerConfig"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ServerConfig_Struct
    {
        /// <summary>
        /// Held inline as a StringArray_Struct built by its own constructor, unlike the record
        /// arrays, which are filled through initObjectArray.
        /// </summary>
        public StringArray_Struct m_IpAddresses;
        public uint m_PortForwardingLocal;
        public uint m_PortForwardingRemote;
        public uint m_KeepAliveTimeout;
        public IntPtr m_BrokerUrl;
        public IntPtr m_PortForwardingAddress;
        public IntPtr m_PreconfiguredBrokerAddress;
        public int m_MaxTokenTime;
        public int m_MaxTokenCount;
        /// <summary>
        /// Each BOOL-marshalled flag takes four bytes, so the two flags in this record add eight
        /// bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)] public bool m_EnableAutomaticSocketBridge;
        public IntPtr m_TokenHandlerConfiguration;
        [MarshalAs(UnmanagedType.Bool)] public bool m_CheckToken;

        public ServerConfig_Struct(ServerConfig managed)
        {
            m_IpAddresses = new StringArray_Struct(managed.IpAddresses);
            m_PortForwardingLocal = managed.PortForwardingLocal;
            m_PortForwardingRemote = managed.PortForwardingRemote;
            m_KeepAliveTimeout = managed.KeepAliveTimeout;
            m_BrokerUrl = CFunctions.CopyString(managed.BrokerUrl);
            m_PortForwardingAddress = CFunctions.CopyString(managed.PortForwardingAddress);
            m_PreconfiguredBrokerAddress = CFunctions.CopyString(managed.PreconfiguredBrokerAddress);
            m_MaxTokenTime = managed.MaxTokenTime;
            m_MaxTokenCount = managed.MaxTokenCount;
            m_EnableAutomaticSocketBridge = managed.EnableAutomaticSocketBridge;
            // A null configuration is written as IntPtr.Zero, so getObject can restore null
            // without reading a record.
            m_TokenHandlerConfiguration = managed.TokenHandlerConfiguration == null ? IntPtr.Zero : RecordMarshal.ToNative(new TokenHandlerConfiguration_Struct(managed.TokenHandlerConfiguration));
            m_CheckToken = managed.CheckToken;
        }

        /// <summary>
        /// Copies the record into a new ServerConfig; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ServerConfig getObject(bool release)
        {
            ServerConfig result = new ServerConfig();
            // The array is passed by reference, so ReadStrings works on this record's own field
            // rather than on a copy, and any change it makes stays in this record.
            result.IpAddresses = RecordMarshal.ReadStrings(ref m_IpAddresses, release);
            result.PortForwardingLocal = m_PortForwardingLocal;
            result.PortForwardingRemote = m_PortForwardingRemote;
            result.KeepAliveTimeout = m_KeepAliveTimeout;
            result.BrokerUrl = RecordMarshal.ReadString(m_BrokerUrl, release);
            result.PortForwardingAddress = RecordMarshal.ReadString(m_PortForwardingAddress, release);
            result.PreconfiguredBrokerAddress = RecordMarshal.ReadString(m_PreconfiguredBrokerAddress, release);
            result.MaxTokenTime = m_MaxTokenTime;
            result.MaxTokenCount = m_MaxTokenCount;
            result.EnableAutomaticSocketBridge = m_EnableAutomaticSocketBridge;
            // FromNative copies the nested configuration out as a struct value, which is then
            // converted with the same release flag, so its own native blocks follow the same rule.
            result.TokenHandlerConfiguration = m_TokenHandlerConfiguration == IntPtr.Zero ? null : RecordMarshal.FromNative<TokenHandlerConfiguration_Struct>(m_TokenHandlerConfiguration, release).getObject(release);
            result.CheckToken = m_CheckToken;
            return result;
        }

        public static ServerConfig[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (ServerConfig_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, ServerConfig[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new ServerConfig_Struct(v));
        }
    }
}

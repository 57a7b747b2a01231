using System;

namespace Calrito.Sda
{
    /// <summary>
    /// This class contains settings for the OPC Data Access server
    /// </summary>
    public class ServerConfig : IComparable
    {
        /// <summary>
        /// IP address extender field
        /// A server may be connected as slave to multiple masters in parallel
        /// Each master has to use an individual IP address to connect to the slave server
        /// This is for the example of two masters on on two different Ethernet cards, or a master with two Ethernet cards, each of them connected to a different switch
        /// </summary>
        public String[] IpAddresses { get; set; }

        /// <summary>
        ///  port forwarding local, if zero, than no port forwarding is used
        /// </summary>
        public uint PortForwardingLocal { get; set; }

        /// <summary>
        /// port forwarding remote, if zero, than no port forwarding is used
        /// PortForwardingLocal and PortForwardingRemote must only contain allowed port numbers (port number 49198 is not allowed and will fail). 
        /// Allowed range is:  49200 to 65535
        /// </summary>
        public uint PortForwardingRemote { get; set; }

        /// <summary>
        /// default 10000, the time in ms before a subscriptions is determined as abandoned
        /// </summary>
        public uint KeepAliveTimeout { get; set; } = 10000;


        /// <summary> 
        /// Empty, or broker URL in form of opc.dcom://servername or opc.tcp://servername
        ///  in case of dcom server for broker service:
        /// 1. type the broker's CLSID (GUID) in braces e.g. opc.dcom://{00112233-4455-6677-8899-aabbccddeeff}
        /// 2. type the broker's PROGID (string) and it must exist in registry e.g. opc.dcom://Calrito.Demo.Broker.1
        /// </summary>
        public String BrokerUrl { get; set; } = "";

        /// <summary>   
        /// A not empty string allows to explicitly set the reachable maschine address to register
        /// The address has to be a valid expression as specified by the DNS standard rtf953 (http://tools.ietf.org/html/rfc953) and updated by rfc1123 (http://tools.ietf.org/html/rfc1123)
        /// or for IPv4 Addresses as specified by rfc3986 (http://tools.ietf.org/html/rfc3986)
        /// </summary>
        public string PortForwardingAddress { get; set; }= "";

        public string PreconfiguredBrokerAddress { get; set; } = "";


        public int MaxTokenTime { get; set; } = 3600;


        public int MaxTokenCount { get; set; } = 10;


        public bool EnableAutomaticSocketBridge { get; set; }

        public TokenHandlerConfiguration TokenHandlerConfiguration { get; set; }


        public bool CheckToken { get; set; }

        /// <summary>
        /// Orders configurations field by field in this sequence: KeepAliveTimeout, IpAddresses,
        /// BrokerUrl, PortForwardingLocal, PortForwardingRemote, EnableAutomaticSocketBridge,
        /// PortForwardingAddress, PreconfiguredBrokerAddress, TokenHandlerConfiguration,
        /// CheckToken. The first field that differs decides the result, and 0 means every listed
        /// field matches. MaxTokenTime and MaxTokenCount are not part of the comparison, so a
        /// change to only those two still yields 0.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            // A null argument sorts before any instance.
            if (null == obj)
                return 1;
            ServerConfig s = obj as ServerConfig;
            if (s == null)
            {
                // Objects of any other type cannot be ordered against a ServerConfig, so the
                // caller gets an exception instead of a result.
                throw new Exception("Cannot compare these items!");

            }
            int ret;
            ret = this.KeepAliveTimeout.CompareTo(s.KeepAliveTimeout);
            if (ret != -1)
            {
                if (ret == 1)
                    return 1;
            }
            else {
                return -1;
            }
            // A null array sorts before any array, including an empty one.
            if (this.IpAddresses == null)
            {
                if (s.IpAddresses != null)
                    return -1;
            }
            else
            {
                if (s.IpAddresses == null)
                    return 1;
                var len = this.IpAddresses.Length;
                int ret1;
                // Length decides before contents, so {"b"} sorts before {"a","c"} because 1 < 2.
                ret1 = len.CompareTo(s.IpAddresses.Length);
                if (ret1 != -1)
                {
                    if (ret1 == 1)
                        return 1;
                }
                else
                {
                    return -1;
                }

                // Arrays of equal length are compared pair by pair in index order, so the same
                // addresses listed in a different order count as a difference.
                for (int i = 0; i < this.IpAddresses.Length; i++)
                {
                    int ret2;
                    ret2 = Math.Sign(this.IpAddresses[i].CompareTo(s.IpAddresses[i]));
                    if (ret2 != -1)
                    {
                        if (ret2 == 1)
                            return 1;
                    }
                    else
                    {
                        return -1;
                    }
                }
            }

            // String fields are compared with String.CompareTo, which is culture-sensitive, so the
            // resulting order can depend on the current culture.
            ret = Math.Sign(this.BrokerUrl.CompareTo(s.BrokerUrl));
            if (ret != -1)
            {
                if (ret == 1)
                    return 1;
            }
            else
            {
                return -1;
            }

            ret = this.PortForwardingLocal.CompareTo(s.PortForwardingLocal);
            if (ret != -1)
            {
                if (ret == 1)
                    return 1;
            }
            else
            {
                return -1;
            }

            ret = this.PortForwardingRemote.CompareTo(s.PortForwardingRemote);
            if (ret != -1)
            {
                if (ret == 1)
                    return 1;
            }
            else
            {
                return -1;
            }

            // For bool values, false sorts before true.
            int res = this.EnableAutomaticSocketBridge.CompareTo(s.EnableAutomaticSocketBridge);
            if (res != -1)
            {
                if (res == 1)
                    return 1;
            }
            else
            {
                return -1;
            }

            ret = Math.Sign(this.PortForwardingAddress.CompareTo(s.PortForwardingAddress));
            if (ret != -1)
            {
                if (ret == 1)
                    return 1;
            }
            else
            {
                return -1;
            }

            ret = Math.Sign(this.PreconfiguredBrokerAddress.CompareTo(s.PreconfiguredBrokerAddress));
            if (ret != -1)
            {
                if (ret == 1)
                    return 1;
            }
            else
            {
                return -1;
            }

            // As with IpAddresses, a missing token handler configuration sorts first; when both
            // are present, the configuration's own CompareTo decides.
            if (this.TokenHandlerConfiguration == null)
            {
                if (s.TokenHandlerConfiguration != null)
                    return -1;
            }
            else
            {
                if (s.TokenHandlerConfiguration == null)
                    return 1;
                var ret2 = this.TokenHandlerConfiguration.CompareTo(s.TokenHandlerConfiguration);
                if (ret2 != -1)
                {
                    if (ret2 == 1)
                        return 1;
                }
                else
                {
                    return -1;
                }
            }

            ret = this.CheckToken.CompareTo(s.CheckToken);
            if (ret != -1)
            {
                if (ret == 1)
                    return 1;
            }
            else
            {
                return -1;
            }
            return 0;
        }
    }
}

using System;
using System.Net;
using System.Net.Sockets;

namespace Intel.Mobile.WiMAXCU.Common
{
    /// <summary>
    /// Small helpers on addresses and network names shared by the layers.
    /// </summary>
    public static class MiscUtilities
    {
        private const string UNKNOWN_NETWORK_NAME = "Unknown";
        private const string UNIDENTIFIED_NETWORK_PREFIX = "Unidentified";
        private const string HTTP_PREFIX = "http://";
        private const string HTTPS_PREFIX = "https://";

        /// <summary>
        /// An IPv4 address that the network gave: neither empty, 0.0.0.0 nor a link-local
        /// (169.254.x.x) address picked by the machine itself.
        /// </summary>
        public static bool IsValidIPAddress(string ip)
        {
            IPAddress address;
            return IPAddress.TryParse(ip, out address)
                && address.AddressFamily == AddressFamily.InterNetwork
                && !address.Equals(IPAddress.Any)
                && !ip.StartsWith("169.254");
        }

        /// <summary>
        /// The device reports no name, or the name "Unknown", for a network it knows nothing of.
        /// </summary>
        public static bool IsUnknownNetwork(string nspName)
        {
            return String.IsNullOrEmpty(nspName)
                || String.Equals(nspName, UNKNOWN_NETWORK_NAME, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The device names a network it cannot identify "Unidentified:" followed by its NSP id.
        /// </summary>
        public static bool IsUnidentifiedNetwork(string nspName)
        {
            return nspName != null && nspName.StartsWith(UNIDENTIFIED_NETWORK_PREFIX, StringComparison.OrdinalIgnoreCase);
        }

        public static string AddHttpPrefix(string url)
        {
            if (url.StartsWith(HTTP_PREFIX, StringComparison.OrdinalIgnoreCase)
                || url.StartsWith(HTTPS_PREFIX, StringComparison.OrdinalIgnoreCase))
            {
                return url;
            }
            return HTTP_PREFIX + url;
        }
    }
}

/*
 * Looks up the IPv4 address of a network adapter by its MAC address. It calls the Win32
 * GetAdaptersInfo API and walks the linked list of adapter records it writes into an unmanaged
 * buffer. The nested structs give the sequential layout that Marshal.PtrToStructure uses to copy
 * each record, and the constants set the sizes of their fixed-length fields. The lookup allocates
 * the buffer, retries once with a larger buffer if asked, compares each record's formatted MAC
 * with the input, and frees the buffer on every exit.
 */
using System;
using System.Runtime.InteropServices;
using System.Net.NetworkInformation;

namespace Intel.Mobile.WiMAXCU.ServicePublisher
{
    public static class AdapterInfo
    {
        private const int MAX_ADAPTER_DESCRIPTION_LENGTH = 128;
        /// <summary>
        /// GetAdaptersInfo returns this when the buffer is too small, and it writes the required
        /// size into the length argument.
        /// </summary>
        private const int ERROR_BUFFER_OVERFLOW = 111;
        private const int MAX_ADAPTER_NAME_LENGTH = 256;
        private const int MAX_ADAPTER_ADDRESS_LENGTH = 8;

        private const int MIB_IF_TYPE_OTHER = 1;
        private const int MIB_IF_TYPE_ETHERNET = 6;
        private const int MIB_IF_TYPE_TOKENRING = 9;
        private const int MIB_IF_TYPE_FDDI = 15;
        private const int MIB_IF_TYPE_PPP = 23;
        private const int MIB_IF_TYPE_LOOPBACK = 24;
        private const int MIB_IF_TYPE_SLIP = 28;


        [DllImport("iphlpapi.dll", CharSet = CharSet.Ansi)]
        public static extern int GetAdaptersInfo
            (IntPtr pAdapterInfo, ref Int64 pBufOutLen);

        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
        public struct IP_ADAPTER_INFO
        {
            // Use this to link to next adapter info
            // (If there is more than one)
            public IntPtr Next;

            public Int32 ComboIndex;

            /// <summary>
            /// ByValTStr embeds a fixed character array inline, so these sizes decide the offsets
            /// of every later field.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_ADAPTER_NAME_LENGTH + 4)]
            public string AdapterName;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_ADAPTER_DESCRIPTION_LENGTH + 4)]
            public string AdapterDescription;

            public uint AddressLength;

            [MarshalAs(
                UnmanagedType.ByValArray,
                SizeConst = MAX_ADAPTER_ADDRESS_LENGTH)]
            public byte[] Address;

            public Int32 Index;

            public UInt32 Type;

            public UInt32 DhcpEnabled;

            public IntPtr CurrentIpAddress;

            public IP_ADDR_STRING IpAddressList;
            public IP_ADDR_STRING GatewayList;
            public IP_ADDR_STRING DhcpServer;

            public bool HaveWins;

            public IP_ADDR_STRING PrimaryWinsServer;
            public IP_ADDR_STRING SecondaryWinsServer;

            public Int32 LeaseObtained;
            public Int32 LeaseExpires;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct IP_ADDRESS_STRING
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4 * 4)]
            public string Address;
        }

        // Used for both IP Adresses and Netmasks
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct IP_ADDR_STRING
        {
            public IntPtr Next;

            // (You could use a 16 char array here but its easier)
            public IP_ADDRESS_STRING IpAddress;
            public IP_ADDRESS_STRING IpMask;

            public Int32 Context;
        }

        /// <summary>
        /// Returns the IPv4 address for a given MAC address.
        /// </summary>
        /// <param name="macAddress">The MAC address.</param>
        /// <returns>Returns the IPv4 address as a string.</returns>
        public static string GetIPv4Address(string macAddress)
        {
            // The buffer starts with room for one record; structSize is both the capacity passed
            // in and the size reported back.
            Int64 structSize = Marshal.SizeOf(typeof(IP_ADAPTER_INFO));
            IntPtr pArray = Marshal.AllocHGlobal(new IntPtr(structSize));

            try
            {
                Int32 res = GetAdaptersInfo(pArray, ref structSize);
                // There is only one retry. If the second call also fails, res stays nonzero and
                // the method returns an empty string.
                if (res == ERROR_BUFFER_OVERFLOW)
                {
                    // re-allocate the space with a larger structSize pointer
                    pArray = Marshal.ReAllocHGlobal(pArray, new IntPtr(structSize));
                    res = GetAdaptersInfo(pArray, ref structSize);
                }

                if(res == 0)
                {
                    IntPtr currNode = pArray;

                    // preform the actual lookup here
                    do
                    {

                        // Next points to a later node inside the same buffer, so the buffer must
                        // stay allocated until the walk ends.
                        IP_ADAPTER_INFO ipInfo = (IP_ADAPTER_INFO)Marshal.PtrToStructure(currNode, typeof(IP_ADAPTER_INFO));

                        // get the string value representations
                        string currMac = string.Empty;
                        // Every byte but the last is written with a trailing dash. For example,
                        // six bytes 00 1A 2B 3C 4D 5E give "00-1A-2B-3C-4D-5E". The compare below
                        // ignores case, but the input must use dashes.
                        for (int i = 0; i < (long)ipInfo.AddressLength - 1; i++)
                            currMac += string.Format("{0:X2}-", ipInfo.Address[i]);
                        if (ipInfo.AddressLength > 0)
                            currMac += string.Format("{0:X2}", ipInfo.Address[ipInfo.AddressLength - 1]);

                        // check the given mac address and return
                        if (string.Compare(macAddress, currMac, true) == 0)
                        {
                            string ipv4 = ipInfo.IpAddressList.IpAddress.Address;
                            if(!ipv4.Equals("0.0.0.0") && !ipv4.StartsWith("169.254"))
                                return ipv4;
                        }

                        currNode = ipInfo.Next;

                    } while (currNode != IntPtr.Zero);
                }
            }
            finally
            {
                // ReAllocHGlobal's result was stored back into pArray, so this frees the current
                // buffer, including after an early return.
                Marshal.FreeHGlobal(pArray);
            }
            
            // Reached when the API fails, when no MAC matches, or when no match has a usable
            // address.
            return string.Empty;
        }

    }
}

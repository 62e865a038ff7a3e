/*
 * Declares the data shapes exchanged with a native WiMAX library. The public structures hold names
 * as strings and base-station IDs as a list, while the internal ones follow a fixed native layout
 * with byte buffers, 4-byte packing and numeric network types. The two Cdecl delegate types let
 * native code report network-search results as an array of internal NSP records, sized by the
 * listSize argument.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Intel.Mobile.WiMAXCU.SDKInterop
{
    #region Structures

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct WIMAX_API_CONNECTED_NSP_INFO
    {
        public UInt32 structureSize;
        public string NSPName;
        public string NSPRealm;
        public UInt32 NSPId;
        public Boolean activated;
        public byte RSSI;
        public byte CINR;
        public WIMAX_API_NETWORK_TYPE networkType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct WIMAX_API_LINK_STATUS_INFO
    {
        public UInt32 structureSize;
        public UInt32 centerFrequency;
        public byte RSSI;
        public byte CINR;
        public byte txPWR;
        public List<UInt32> bsIdList;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct WIMAX_API_NSP_INFO
    {
        public UInt32 structureSize;
        public string NSPName;
        public UInt32 NSPId;
        public byte RSSI;
        public byte CINR;
        public WIMAX_API_NETWORK_TYPE networkType;
        public WIMAX_API_PROFILE_INFO Profile;
    }

    #region Internal Structures

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct WIMAX_API_NSP_INFO_INTERNAL
    {
        public UInt32 structureSize;
        /// <summary>
        /// The name is a fixed 258-byte (256 + 2) buffer stored inline in the struct, not a
        /// pointer, to match the native layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256 + 2)]
        public Byte[] NSPName;
        public UInt32 NSPId;
        public byte RSSI;
        public byte CINR;
        public UInt32 networkType;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct WIMAX_API_CONNECTED_NSP_INFO_INTERNAL
    {
        public UInt32 structureSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256 + 2)]
        public Byte[] NSPName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256 + 2)]
        public Byte[] NSPRealm;
        public UInt32 NSPId;
        public Boolean activated;
        /// <summary>
        /// RSSI and CINR are 16-bit here, while the public connected-NSP struct holds them as
        /// bytes.
        /// </summary>
        public Int16 RSSI;
        public Int16 CINR;
        public UInt16 networkType;   
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct WIMAX_API_LINK_STATUS_INFO_INTERNAL
    {
        public UInt32 structureSize;
        public UInt32 centerFrequency;
        public byte RSSI;
        public byte CINR;
        public byte txPWR;
        /// <summary>
        /// The base-station ID is exactly 6 bytes inline; the public link-status struct exposes it
        /// as a list of UInt32 instead.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] bsId;
    }

    /// <summary>
    /// SizeParamIndex = 2 sizes pNspList from listSize, the zero-based third parameter; a listSize
    /// of 3 yields a three-element array.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void IndNetworkSearchPreferredScan(
        ref WIMAX_API_DEVICE_ID pDeviceId,
        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] WIMAX_API_NSP_INFO_INTERNAL[] pNspList,
        UInt32 listSize, UInt32 searchProgress);

    /// <summary>
    /// Same callback shape without a progress argument; listSize again sets the array length.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void IndNetworkSearchWideScan(
        ref WIMAX_API_DEVICE_ID pDeviceId,
        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] WIMAX_API_NSP_INFO_INTERNAL[] pNspList,
        UInt32 listSize);

    #endregion

    #endregion
}

/*
 * Sequential, 4-byte-packed struct pairing a size field with a fixed 512-byte version buffer for
 * native marshaling.
 */
using System.Runtime.InteropServices;

namespace Intel.Mobile.WiMAXCU.SDKInterop
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct WIMAX_API_STR_GETTER_INTERNAL
    {
        public uint structureSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 512)]
        public byte[] version; //WMX_VERSION_SIZE = 512
    };
}

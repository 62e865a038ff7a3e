/*
 * Named unsigned 32-bit status codes, grouped in one class for comparison with results from the
 * Wi-Fi coexistence code. The first group holds small positive values, with `ERROR_SUCCESS` as
 * zero.
 */
using System;

namespace Intel.Mobile.WiMAXCU.BizTier
{
    public sealed class WiFiCoEx_ErrorCodes
    {
        public const UInt32 ERROR_SUCCESS = 0;
        public const UInt32 ERROR_INVALID_FUNCTION = 1;
        public const UInt32 ERROR_PATH_NOT_FOUND = 3;
        public const UInt32 ERROR_ACCESS_DENIED = 5;
        public const UInt32 ERROR_INVALID_HANDLE = 6;
        public const UInt32 ERROR_NOT_ENOUGH_MEMORY = 8;
        public const UInt32 ERROR_GEN_FAILURE = 31;
        public const UInt32 ERROR_NOT_SUPPORTED = 50;
        public const UInt32 ERROR_INVALID_PARAMETER = 87;
        public const UInt32 ERROR_INVALID_STATE = 5023;

        /// <summary>
        /// These values have the high bit set, so they are kept as `UInt32` constants rather than
        /// `int`.
        /// </summary>
        public const UInt32 E_NOTIMPL = 0x80004001;
        public const UInt32 E_NOINTERFACE = 0x80004002;
        public const UInt32 E_POINTER = 0x80004003;
        public const UInt32 E_FAIL = 0x80004005;
        public const UInt32 E_INVALIDARG = 0x80070057;
    }
}

/*
 * Declares the callback type native code uses to report a device's connection mode change.
 */
using System.Runtime.InteropServices;

namespace Intel.Mobile.WiMAXCU.SDKInterop
{
    /// <summary>
    /// Cdecl must match how native code invokes this callback.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public unsafe delegate void IndConnectionModeUpdate(ref WIMAX_API_DEVICE_ID pDeviceId, WIMAX_API_CONNECTION_MODE connectionMode);
}

/*
 * Stand-in for the Windows library gdi32.dll, for running the program on
 * Linux under Mono. Built as libgdi32.so. Mono maps gdi32.dll to libgdiplus,
 * so Intel.Mobile.WiMAXCU.Common.dll.config (copied beside the assemblies)
 * maps it back to this library. Only the entry point that the code calls.
 */
#define HORZRES 8
#define VERTRES 10
#define BITSPIXEL 12
#define PLANES 14
#define LOGPIXELSX 88
#define LOGPIXELSY 90

int GetDeviceCaps(void *hdc, int index)
{
    (void)hdc;
    switch (index) {
    case LOGPIXELSX:
    case LOGPIXELSY:
        return 96;
    case HORZRES:
        return 1024;
    case VERTRES:
        return 768;
    case BITSPIXEL:
        return 32;
    case PLANES:
        return 1;
    default:
        return 0;
    }
}

/*
 * Wraps an SDK profile struct with a preferred flag for display. Clone copies the struct by
 * marshaling it to unmanaged memory and back, so the copy gets newly created field objects.
 */
using System;
using System.Runtime.InteropServices;
using Intel.Mobile.WiMAXCU.SDKInterop;

namespace Intel.Mobile.WiMAXCU.Common
{
    [Serializable()]
    public class ProfileDisplayItem : ICloneable
    {
        private bool _preferred = default(bool); // is the profile preferred?
        public bool Preferred
        {
            set { _preferred = value; }
            get { return _preferred; }
        }

        private WIMAX_API_PROFILE_INFO _theProfile = new WIMAX_API_PROFILE_INFO();
        public WIMAX_API_PROFILE_INFO TheProfile
        {
            set { _theProfile = value; }
            get { return _theProfile; }
        }

        // deep copy
        public object Clone()
        {
            // MemberwiseClone copies the preferred flag; the struct field is replaced by the
            // marshaled round-trip below.
            ProfileDisplayItem clone = (ProfileDisplayItem)MemberwiseClone();
            int size = Marshal.SizeOf(typeof(WIMAX_API_PROFILE_INFO));
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                // fDeleteOld is false because the buffer was just allocated and holds no earlier
                // structure to release.
                Marshal.StructureToPtr(_theProfile, buffer, false);
                clone._theProfile = (WIMAX_API_PROFILE_INFO)Marshal.PtrToStructure(buffer, typeof(WIMAX_API_PROFILE_INFO));
                // StructureToPtr may have allocated unmanaged memory for reference fields; once
                // PtrToStructure has copied them back into managed objects, that memory is
                // released here.
                Marshal.DestroyStructure(buffer, typeof(WIMAX_API_PROFILE_INFO));
            }
            finally
            {
                // Freed in finally so the buffer is released even if marshaling throws.
                Marshal.FreeHGlobal(buffer);
            }
            return clone;
        }
    }
}

using Intel.Mobile.WiMAXCU.Common;
using System.Net.NetworkInformation;

namespace Intel.Mobile.WiMAXCU.ServicePublisher
{
    /// <summary>
    /// A cache of device adapters. (singleton)
    /// </summary>
    internal static class AdaptersCache
    {
        /// <summary>
        /// Holds at most one adapter; adding another replaces it rather than keeping a list.
        /// </summary>
        private static WiMAXAdapter _adapter;

        /// <summary>
        /// Adds a WiMAXAdapter object to the cache.
        /// </summary>
        /// <param name="adapter">The adapter to be added to the cache.</param>
        public static void AddAdapter(WiMAXAdapter adapter)
        {
            _adapter = adapter;
        }

        /// <summary>
        /// Retrieves the active WiMAXAdapter object from the cache.
        /// </summary>
        /// <returns>A WiMAXAdapter object.</returns>
        public static WiMAXAdapter GetAdapter()
        {
            return _adapter;
        }

        /// <summary>
        /// Removes the adapter from the cache.
        /// </summary>
        public static void RemoveAdapter()
        {
            _adapter = null;
        }

        /// <summary>
        /// Compares the adapter in the cache with the adapter passed to this method.
        /// </summary>
        /// <param name="adapter">The new WiMAXAdapter object.</param>
        /// <returns>True if there has been changes to the adapter; returns false when there is no change.</returns>
        public static bool CheckForChanges(WiMAXAdapter adapter)
        {
            // Both absent counts as no change, so repeated polls with no adapter report nothing.
            if (adapter == null && _adapter == null)
                return false;

            // Exactly one side absent means an adapter appeared or went away, which is a change.
            if (adapter == null || _adapter == null)
                return true;

            // Any one differing identity field is a change; fields not listed here never trigger
            // one.
            if ((adapter.AsicName != _adapter.AsicName) || 
                (adapter.AsicVersion != _adapter.AsicVersion) ||
                (adapter.HWName != _adapter.HWName) ||
                (adapter.HWVersion != _adapter.HWVersion) ||
                (adapter.RFName != _adapter.RFName) ||
                (adapter.RFVersion != _adapter.RFVersion) ||
                (adapter.SWName != _adapter.SWName) ||
                (adapter.SWVersion != _adapter.SWVersion) ||
                (adapter.MACAddress != _adapter.MACAddress) ||
                (adapter.VendorName != _adapter.VendorName))
            {
                // The cached adapter is not updated here, so a caller must call AddAdapter to stop
                // reporting the same change.
                return true;
            }

            // no changes
            return false;
        }
    }
}

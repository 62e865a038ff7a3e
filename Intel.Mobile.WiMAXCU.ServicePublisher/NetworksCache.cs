using System;
using System.Collections.Generic;
using Intel.Mobile.WiMAXCU.Common;

namespace Intel.Mobile.WiMAXCU.ServicePublisher
{
    /// <summary>
    /// A cache of wimax networks
    /// </summary>
    internal static class NetworksCache
    {
        /// <summary>
        /// Networks are identified by NSPId; Contains keeps at most one entry per id.
        /// </summary>
        private static List<WiMAXNetwork> _cache = new List<WiMAXNetwork>();
        private static WiMAXNetwork _connectedWmxNetwork = null;

        /// <summary>
        /// Adds a new WiMAXNetwork object to the cache.
        /// </summary>
        /// <param name="wmxNetwork">The WiMAXNetwork object.</param>
        public static void AddNetwork(WiMAXNetwork wmxNetwork)
        {
            // A network whose NSPId is already cached is ignored, so a newer copy does not replace
            // the old one.
            if (!Contains(wmxNetwork))
                _cache.Add(wmxNetwork);
        }

        /// <summary>
        /// Sets the connected network and adds it to the cache.
        /// </summary>
        /// <param name="wmxNetwork">The WiMAXNetwork object.</param>
        public static void AddConnectedNetwork(WiMAXNetwork wmxNetwork)
        {
            // A null argument leaves the current connected network unchanged.
            if (wmxNetwork != null)
            {
                _connectedWmxNetwork = wmxNetwork;
                AddNetwork(wmxNetwork);
            }
        }

        /// <summary>
        /// Returns a list of cached wimax networks.
        /// </summary>
        /// <returns>A list of WiMAXNetwork objects.</returns>
        public static List<WiMAXNetwork> GetNetworks()
        {
            // Returns the live list, so callers changing it change the cache itself.
            return _cache;
        }

        /// <summary>
        /// Removes all cached networks as well as the cached connected network.
        /// </summary>
        public static void RemoveAllNetworks()
        {
            _connectedWmxNetwork = null;
            _cache.Clear();
        }

        /// <summary>
        /// Compares the list of cached networks with the given WiMAXNetwork collection.
        /// </summary>
        /// <param name="newWmxNetworkList">The new list of WiMAXNetwork objects.</param>
        /// <returns>True if there is a change in the collection of networks.</returns>
        public static bool CheckForNetworkListChanges(List<WiMAXNetwork> newWmxNetworkList)
        {
            // A different count means a change, without comparing ids.
            if (_cache.Count != newWmxNetworkList.Count)
                return true;

            // With equal counts, every cached id must appear in the new list; duplicate ids in the
            // new list could hide a missing one.
            foreach (WiMAXNetwork wmxNetwork in _cache)
            {
                // iterate subset finding matching nsp id.
                bool found = false;
                foreach (WiMAXNetwork bWmxNetwork in newWmxNetworkList)
                {
                    if (wmxNetwork.NSPId == bWmxNetwork.NSPId)
                    {
                        found = true;
                        break;
                    }
                }
                // we have a change in network list if nsp id is not found
                if (!found)
                    return true;
            }

            // no change in available networks
            return false;
        }

        /// <summary>
        /// Compares the cached networks with the passed collection to determine property changes.
        /// </summary>
        /// <param name="newWmxNetworkList">The new list of WiMAXNetwork objects.</param>
        /// <returns>True if property changes were made to the available networks.</returns>
        public static bool CheckForPropertyChangesToAvailableNetworks(List<WiMAXNetwork> newWmxNetworkList)
        {
            // Stops at the first changed network and returns; other changed networks are only
            // caught on later calls.
            foreach (WiMAXNetwork wmxNetwork in _cache)
            {
                // compare only non-connected networks.
                foreach (WiMAXNetwork bWmxNetwork in newWmxNetworkList)
                    if (wmxNetwork.NSPId == bWmxNetwork.NSPId)
                    {
                        // skip current connected network
                        if (_connectedWmxNetwork != null && bWmxNetwork.NSPId == _connectedWmxNetwork.NSPId)
                            continue;

                        // check for property changes
                        if (wmxNetwork.SignalQuality != bWmxNetwork.SignalQuality
                            || wmxNetwork.ProfileId != bWmxNetwork.ProfileId
                            || wmxNetwork.NSPName != bWmxNetwork.NSPName)
                        {
                            // Copies the new values into the cached object so the same change is
                            // not reported again.
                            wmxNetwork.SignalQuality = bWmxNetwork.SignalQuality;
                            wmxNetwork.ProfileId = bWmxNetwork.ProfileId;
                            wmxNetwork.NSPName = bWmxNetwork.NSPName;

                            return true;
                        }
                        else
                        {
                            // Leaves the inner loop once the match is found unchanged, moving on
                            // to the next cached network.
                            break;
                        }
                    }
            }

            // no change in available networks properties
            return false;
        }

        /// <summary>
        /// Compares the cached connected network with the given connected network to determine property changes.
        /// </summary>
        /// <param name="newWmxNetwork">The new WiMAXNetwork object.</param>
        /// <returns>True if property changes were made to the connected network.</returns>
        public static bool CheckForPropertyChangesToConnectedNetwork(WiMAXNetwork newWmxNetwork)
        {
            // A null argument is never a change.
            if (newWmxNetwork == null)
                return false;

            // compare only the connected network pending that it has not changed.
            if (_connectedWmxNetwork != null && _connectedWmxNetwork.NSPId == newWmxNetwork.NSPId)
            {
                // check for property changes
                if (_connectedWmxNetwork.Connection.IPv4Address != newWmxNetwork.Connection.IPv4Address
                    || _connectedWmxNetwork.SignalQuality != newWmxNetwork.SignalQuality
                    || _connectedWmxNetwork.ProfileId != newWmxNetwork.ProfileId
                    || _connectedWmxNetwork.NSPName != newWmxNetwork.NSPName)
                {
                    // Stores the new values into the cached connected network so the next call
                    // compares against them.
                    _connectedWmxNetwork.Connection.IPv4Address = newWmxNetwork.Connection.IPv4Address;
                    _connectedWmxNetwork.SignalQuality = newWmxNetwork.SignalQuality;
                    _connectedWmxNetwork.ProfileId = newWmxNetwork.ProfileId;
                    _connectedWmxNetwork.NSPName = newWmxNetwork.NSPName;

                    return true;
                }
            }

            // no change in connected network
            return false;
        }

        /// <summary>
        /// Returns a WiMAXNetwork object for the given nsp id.
        /// </summary>
        /// <param name="nspId">The network service provider id.</param>
        /// <returns>A WiMAXNetwork object.</returns>
        public static WiMAXNetwork GetNetworkByNSPID(UInt32 nspId)
        {
            // Returns the first match, or null when no cached network has this id.
            foreach(WiMAXNetwork network in _cache)
                if(network.NSPId == nspId)
                    return network;

            return null;
        }

        #region Private Methods

        private static bool Contains(WiMAXNetwork wmxNetwork)
        {
            foreach (WiMAXNetwork network in _cache)
                if(network.NSPId == wmxNetwork.NSPId)
                    return true;

            return false;
        }

        #endregion
    }
}

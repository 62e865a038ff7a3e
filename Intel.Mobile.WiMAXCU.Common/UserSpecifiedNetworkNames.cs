/*
 * Stores per-user custom names for networks in the current user hive. Each name sits in a subkey
 * whose name comes from GetHashKey, which returns the network's profile id in decimal.
 * AddNetworkName creates any missing parent keys and writes the name, and GetNetworkName scans the
 * subkeys for a match. RemoveNetwork builds the key name straight from a profile id, which matches
 * what GetHashKey produces for the same id.
 */
using System;
using Intel.Mobile.WiMAXCU.SDKInterop;
using Microsoft.Win32;

namespace Intel.Mobile.WiMAXCU.Common
{
    public static class UserSpecifiedNetworkNames
    {
        private const string REGISTRY_WIMAX_SUBKEY = "SOFTWARE\\Intel\\Wireless\\WiMAX";
        private const string REGISTRY_USERSPECIFIEDNETWORKNAMES_SUBKEY = "SOFTWARE\\Intel\\Wireless\\WiMAX\\UserSpecifiedNetworkNames";
        private const string REGISTRY_USERSPECIFIEDNETWORKNAMES_VALUE = "UserSpecifiedNetworkNames";
        private const string REGISTRY_NETWORKNAME_VALUE = "NetworkName";

        // accessors
        public static void AddNetworkName(WiMAXNetwork network,
            string userSpecifiedNetworkName)
        {
            RegistryKey hkcu = Registry.CurrentUser;
            RegistryKey hkWiMAXKey = hkcu.OpenSubKey(REGISTRY_WIMAX_SUBKEY, true);

            if (hkWiMAXKey == null)
                hkWiMAXKey = hkcu.CreateSubKey(REGISTRY_WIMAX_SUBKEY);

            // The value-name constant serves as the subkey name under the WiMAX key; it matches
            // the last segment of the full path above.
            RegistryKey hkKnownNetworkSubKey = hkWiMAXKey.OpenSubKey(REGISTRY_USERSPECIFIEDNETWORKNAMES_VALUE, true);

            if (hkKnownNetworkSubKey == null)
                hkKnownNetworkSubKey = hkWiMAXKey.CreateSubKey(REGISTRY_USERSPECIFIEDNETWORKNAMES_VALUE);

            // For example, profile id 42 gives
            // "SOFTWARE\\Intel\\Wireless\\WiMAX\\UserSpecifiedNetworkNames\\42".
            string sHashKeyName = REGISTRY_USERSPECIFIEDNETWORKNAMES_SUBKEY + "\\" + GetHashKey(network);
            RegistryKey hkHashKey = hkcu.OpenSubKey(sHashKeyName, true);

            if (hkHashKey == null)
                hkHashKey = hkcu.CreateSubKey(sHashKeyName);

            // A null name is stored as an empty string, so GetNetworkName later returns "" for
            // this network instead of null, which means no entry.
            if (userSpecifiedNetworkName == null)
                userSpecifiedNetworkName = "";
            hkHashKey.SetValue(REGISTRY_NETWORKNAME_VALUE, userSpecifiedNetworkName, RegistryValueKind.String);
        }

        public static void RemoveNetwork(uint profileId)
        {
            RegistryKey hkcu = Registry.CurrentUser;
            string hashKeyName = REGISTRY_USERSPECIFIEDNETWORKNAMES_SUBKEY + "\\" + profileId;
            // Opened read-only only to check that the subkey exists; the handle is closed before
            // deletion.
            RegistryKey hkHashKey = hkcu.OpenSubKey(hashKeyName, false);

            if (hkHashKey == null)
                return; // there is nothing to remove

            hkHashKey.Close();
            hkcu.DeleteSubKeyTree(hashKeyName);
        }

        public static string GetNetworkName(WiMAXNetwork network)
        {
            RegistryKey hkcu = Registry.CurrentUser;
            RegistryKey hkKnownNetworkSubKey = hkcu.OpenSubKey(REGISTRY_USERSPECIFIEDNETWORKNAMES_SUBKEY, true);

            // Null means no custom name is stored for any network.
            if (hkKnownNetworkSubKey == null || hkKnownNetworkSubKey.SubKeyCount == 0)
                return null;

            string[] hashes = hkKnownNetworkSubKey.GetSubKeyNames();

            foreach (string hash in hashes)
            {
                // GetHashKey is recomputed for each subkey, and the first match returns at once.
                if (hash == GetHashKey(network))
                {
                    string sHashKeyName = REGISTRY_USERSPECIFIEDNETWORKNAMES_SUBKEY + "\\" + hash;
                    RegistryKey hkHashKey = hkcu.OpenSubKey(sHashKeyName, true);

                    // Null if the subkey exists but has no NetworkName value.
                    return (string)hkHashKey.GetValue(REGISTRY_NETWORKNAME_VALUE);
                }
            }
            return null; // nothing found in the registry
        }

        private static string GetHashKey(WiMAXNetwork network)
        {
            // return profile ID
            uint profileId = network.Profile.TheProfile.profileId;
            // Plain decimal text with no padding, for example 10001 becomes "10001".
            return profileId.ToString();
        }
    }
}

/*
 * Keeps a per-user record of profiles in the current user hive. Each record is a subkey named by
 * the profile id in decimal, holding an NSP name and a customer support URL as strings. AddProfile
 * creates any missing parent keys and writes the values, RemoveProfile deletes a profile's subkey
 * tree, and GetProfiles reads every subkey back into ProfilesConnectedTo objects. The registry is
 * the only shared state, and the decimal subkey names are what let GetProfiles parse ids back with
 * Convert.ToUInt32.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace Intel.Mobile.WiMAXCU.Common
{
    /// <summary>
    /// Used to track software-based activation for network names
    /// </summary>
    public static class ProfilesThatUserHasConnectedTo
    {
        /// <summary>
        /// The connected-profiles path below is this path plus the ProfilesThatUserHasConnectedTo
        /// segment. That is why AddProfile's step-by-step key creation and its full-path open reach
        /// the same key.
        /// </summary>
        private const string REGISTRY_WIMAX_SUBKEY = "SOFTWARE\\Intel\\Wireless\\WiMAX";
        
        private const string REGISTRY_CONNECTEDTOPROFILES_SUBKEY = "SOFTWARE\\Intel\\Wireless\\WiMAX\\ProfilesThatUserHasConnectedTo";
        private const string REGISTRY_CONNECTEDTOPROFILES_VALUE = "ProfilesThatUserHasConnectedTo";
        private const string REGISTRY_NSPNAME_VALUE = "NSPName";
        private const string REGISTRY_CUSTOMERSUPPORTURL_VALUE = "CustomerSupportURL";

        // public methods

        // Registry structure:
        // HKCU\SOFTWARE\Intel\Wireless\WiMaX
        // ProfilesThatUserHasConnectedTo:Key
        //     10001:Key
        //     NSPName:SZ
        //     CustomerSupportURL:SZ
        public static void AddProfile(uint profileId, string nspName, string customerSupportURL)
        {
            // Id 0 is ignored and nothing is written for it.
            if (profileId == 0)
                return;

            RegistryKey hkcu = Registry.CurrentUser;
            RegistryKey hkWiMAXKey = hkcu.OpenSubKey(REGISTRY_WIMAX_SUBKEY, true);

            if (hkWiMAXKey == null)
                hkWiMAXKey = hkcu.CreateSubKey(REGISTRY_WIMAX_SUBKEY);

            // The value-name constant is used here as a subkey name relative to the WiMAX key; it
            // matches the last segment of the connected-profiles path.
            RegistryKey hkConnectedToSubKey = hkWiMAXKey.OpenSubKey(REGISTRY_CONNECTEDTOPROFILES_VALUE, true);

            if (hkConnectedToSubKey == null)
                hkConnectedToSubKey = hkWiMAXKey.CreateSubKey(REGISTRY_CONNECTEDTOPROFILES_VALUE);

            // For example, id 10001 gives
            // "SOFTWARE\\Intel\\Wireless\\WiMAX\\ProfilesThatUserHasConnectedTo\\10001".
            string sProfileIdKeyName = REGISTRY_CONNECTEDTOPROFILES_SUBKEY + "\\" + profileId;
            RegistryKey hkProfileIdKey = hkcu.OpenSubKey(sProfileIdKeyName, true);

            if (hkProfileIdKey == null)
                hkProfileIdKey = hkcu.CreateSubKey(sProfileIdKeyName);

            // write values
            if (nspName == null)
                nspName = "";
            // Like the NSP name above, a null URL becomes an empty string, because
            // RegistryKey.SetValue does not accept null.
            if (customerSupportURL == null)
                customerSupportURL = "";

            // Both values are always written, so adding an id again overwrites its previous name
            // and URL.
            hkProfileIdKey.SetValue(REGISTRY_NSPNAME_VALUE, nspName, RegistryValueKind.String);
            hkProfileIdKey.SetValue(REGISTRY_CUSTOMERSUPPORTURL_VALUE, customerSupportURL, RegistryValueKind.String);
        }

        public static void RemoveProfile(uint profileId)
        {
            RegistryKey hkcu = Registry.CurrentUser;

            string profileIdKeyName = REGISTRY_CONNECTEDTOPROFILES_SUBKEY + "\\" + profileId;
            // Opened read-only just to test whether the profile subkey exists.
            RegistryKey hkProfileIdKey = hkcu.OpenSubKey(profileIdKeyName, false);

            if (hkProfileIdKey == null)
                return; // there is nothing to remove

            // The handle from the existence check is closed before the subtree containing it is
            // deleted.
            hkProfileIdKey.Close();
            hkcu.DeleteSubKeyTree(profileIdKeyName);
        }

        public static void GetProfiles(ref List<ProfilesConnectedTo> profileIdList)
        {
            // A null list is replaced by a new one the caller sees through ref. A non-null list is
            // appended to, not cleared, so earlier items stay.
            if (profileIdList == null)
                profileIdList = new List<ProfilesConnectedTo>();

            RegistryKey hkcu = Registry.CurrentUser;
            RegistryKey hkWiMAXKey = hkcu.OpenSubKey(REGISTRY_CONNECTEDTOPROFILES_SUBKEY, true);

            // A missing key or one with no subkeys leaves the list unchanged.
            if (hkWiMAXKey == null || hkWiMAXKey.SubKeyCount == 0)
                return;

            string[] keyNames = hkWiMAXKey.GetSubKeyNames();

            foreach (string keyName in keyNames)
            {
                ProfilesConnectedTo p = new ProfilesConnectedTo();
                // A subkey name that is not a decimal number makes Convert.ToUInt32 throw, which
                // ends the enumeration partway through.
                p.ProfileID = Convert.ToUInt32(keyName);

                // This literal equals the connected-profiles path constant plus a separator.
                string subKeyName = "SOFTWARE\\Intel\\Wireless\\WiMAX\\ProfilesThatUserHasConnectedTo\\" + keyName;
                RegistryKey hkSubKey = hkcu.OpenSubKey(subKeyName, true);

                // override values for additional information
                if (hkSubKey != null)
                {
                    if (hkSubKey.GetValue(REGISTRY_NSPNAME_VALUE) != null)
                        p.NSPName = (string)hkSubKey.GetValue(REGISTRY_NSPNAME_VALUE);

                    if (hkSubKey.GetValue(REGISTRY_CUSTOMERSUPPORTURL_VALUE) != null)
                        p.CustomerSupportURL = (string)hkSubKey.GetValue(REGISTRY_CUSTOMERSUPPORTURL_VALUE);
                    
                    // leave defaults if keys aren't found
                }
                
                // Each subkey yields one entry, even when its values are missing; those fields
                // keep their empty-string defaults.
                profileIdList.Add(p);
            }
        }
    }

    /// <summary>
    /// Stores a list of known profiles the user has connected to.
    /// This class includes a ProfileId as well as other information for diagnostic purposes.
    /// </summary>
    public class ProfilesConnectedTo
    {
        /// <summary>
        /// Zero until set; GetProfiles sets it from the subkey name.
        /// </summary>
        private uint _profileID = default(uint);
        public uint ProfileID
        {
            set { _profileID = value; }
            get { return _profileID; }
        }

        // additional info
        private string _nspName = "";
        /// <summary>
        /// Both strings start empty, so an entry read from a subkey lacking either value still has
        /// non-null text.
        /// </summary>
        private string _customerSupportURL = "";
        
        public string NSPName
        {
            set { _nspName = value; }
            get { return _nspName; }
        }

        public string CustomerSupportURL
        {
            set { _customerSupportURL = value; }
            get { return _customerSupportURL; }
        }
    }
}

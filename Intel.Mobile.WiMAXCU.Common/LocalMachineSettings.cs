/*
 * Reads installation and configuration values from the local machine registry hive without writing
 * anything. Each accessor opens its subkey read-only and checks for a missing key or value. In
 * that case it returns a default: false, an empty string or -1. The accessors share no state and
 * can be called in any order.
 */
using System;
using Microsoft.Win32;

namespace Intel.Mobile.WiMAXCU.Common
{
    public static class LocalMachineSettings
    {
        /// <summary>
        /// Only GetWiFiInstalled reads this key; the version and connect-mode accessors read the
        /// WiMAX key below.
        /// </summary>
        private const string REGISTRY_WIFI_SUBKEY = "SOFTWARE\\Intel\\Wireless";
        private const string REGISTRY_WIMAX_SUBKEY = "SOFTWARE\\Intel\\WiMAX";
        /// <summary>
        /// Only IsDualModeWarningEnabled opens this key, and only to test for one value name in it.
        /// </summary>
        private const string REGISTRY_INSTALLERUPGRADECODES_SUBKEY = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Installer\\UpgradeCodes\\1427CAAF6E7B45509A7903E01C4EE6AB";
        private const string REGISTRY_WIFIINSTALLDIR_VALUE = "InstallDir";
        private const string REGISTRY_PRODUCTVERSION_VALUE = "ProductVersion";
        private const string REGISTRY_ALTPRODUCTVERSION_VALUE = "AltProductVersion";
        private const string REGISTRY_CONNECTMODE_VALUE = "ConnectMode";
        /// <summary>
        /// Only the presence of this value name matters; its data is never read.
        /// </summary>
        private const string REGISTRY_DUALMODEWARNING_VALUE = "D89820835A5B403B977BAC918452BBE8";

        // accessors

        // WIFI installed
        public static bool GetWiFiInstalled()
        {
            RegistryKey hklm = Registry.LocalMachine;
            RegistryKey hkWiFiKey = hklm.OpenSubKey(REGISTRY_WIFI_SUBKEY, false);

            // Only the presence of InstallDir is tested, so an empty or unusual InstallDir value
            // still counts as installed.
            if (hkWiFiKey == null || hkWiFiKey.GetValue(REGISTRY_WIFIINSTALLDIR_VALUE) == null)
                return false; // default
            else return true;
        }

        // Checking the alt product version of the WiMAX application
        public static string GetAltProductVersion()
        {
            RegistryKey hklm = Registry.LocalMachine;
            RegistryKey hkWiMAXKey = hklm.OpenSubKey(REGISTRY_WIMAX_SUBKEY, false);

            // The value is read twice, once to test for null and once to convert it;
            // Convert.ToString turns a non-string registry value into its text form.
            if (hkWiMAXKey == null || hkWiMAXKey.GetValue(REGISTRY_ALTPRODUCTVERSION_VALUE) == null)
                return string.Empty; // default
            else return Convert.ToString(hkWiMAXKey.GetValue(REGISTRY_ALTPRODUCTVERSION_VALUE));
        }

        // Checking the product version of the WiMAX application
        public static string GetProductVersion()
        {
            RegistryKey hklm = Registry.LocalMachine;
            RegistryKey hkWiMAXKey = hklm.OpenSubKey(REGISTRY_WIMAX_SUBKEY, false);

            if (hkWiMAXKey == null || hkWiMAXKey.GetValue(REGISTRY_PRODUCTVERSION_VALUE) == null)
                return string.Empty; // default
            else return Convert.ToString(hkWiMAXKey.GetValue(REGISTRY_PRODUCTVERSION_VALUE));
        }

        public static int GetConnectMode()
        {
            RegistryKey hklm = Registry.LocalMachine;
            RegistryKey hkWiMAXKey = hklm.OpenSubKey(REGISTRY_WIMAX_SUBKEY, false);

            // -1 signals a missing key or value; a DWORD converts directly, while a string value
            // that is not a number makes Convert.ToInt32 throw FormatException.
            if (hkWiMAXKey == null || hkWiMAXKey.GetValue(REGISTRY_CONNECTMODE_VALUE) == null)
                return -1; // default
            else return Convert.ToInt32(hkWiMAXKey.GetValue(REGISTRY_CONNECTMODE_VALUE));
        }

        public static bool IsDualModeWarningEnabled()
        {
            RegistryKey hklm = Registry.LocalMachine;
            // This opens the upgrade-codes key, not the WiMAX key, despite the variable name.
            RegistryKey hkWiMAXKey = hklm.OpenSubKey(REGISTRY_INSTALLERUPGRADECODES_SUBKEY, false);

            if (hkWiMAXKey == null || hkWiMAXKey.GetValue(REGISTRY_DUALMODEWARNING_VALUE) == null)
                return false; // default
            else return true;
        }
    }
}

/*
 * Reads and writes per-user WiMAX preferences as values in one registry key under
 * HKEY_CURRENT_USER. Boolean flags are stored as DWord 1 or 0 and read back through
 * Convert.ToBoolean, with a fixed default when the key or value is absent. Getters open the key
 * read-only and return that default instead of creating anything, while setters open it writable
 * and create it on first write. Connect mode falls back to the machine-wide setting, and the
 * removal methods clear either the whole key tree or one network's entries through
 * ProfilesThatUserHasConnectedTo and UserSpecifiedNetworkNames. Each call reopens the key, so no
 * call order is required between methods.
 */
using System;
using Microsoft.Win32;
using Intel.Mobile.WiMAXCU.SDKInterop;

namespace Intel.Mobile.WiMAXCU.Common
{
    /// <summary>
    /// Per-user settings under HKCU\SOFTWARE\Intel\Wireless\WiMAX. Getters only open the key
    /// read-only and never create it. Setters create the key on first write.
    /// </summary>
    public static class CurrentUserSettings
    {
        /// <summary>
        /// Relative to HKEY_CURRENT_USER. Every method here opens this exact path, and the two
        /// per-network stores put their own subkeys beneath it, so changing it moves or orphans all
        /// per-user state at once.
        /// </summary>
        private const string REGISTRY_WIMAX_SUBKEY = "SOFTWARE\\Intel\\Wireless\\WiMAX";
        /// <summary>
        /// These strings are the stored value names. Renaming one hides any value already written
        /// under the old name, and the matching getter then falls back to its default.
        /// </summary>
        private const string REGISTRY_SHOWSUBSCRIBEFORSERVICEANDFIREWALLPOPUP_VALUE = "ShowSubscribeForServiceAndFirewallPopup";
        private const string REGISTRY_SHOWACTIVEROUTESPOPUP_VALUE = "ShowActiveRoutesPopup";
        private const string REGISTRY_SHOWCOEXPOPUPS_VALUE = "ShowCoExPopups";
        private const string REGISTRY_SHOWCOMPUTERISENABLEDFORWIMAXPOPUP_VALUE = "ShowComputerIsEnabledForWiMAXPopup";
        private const string REGISTRY_SHOWDUALMODEWARNINGPOPUP_VALUE = "ShowDualModeWarningPopup";
        private const string REGISTRY_SHOWTRAYICON_VALUE = "ShowTrayIcon";
        private const string REGISTRY_SHOWTASKTRAYNOTIFICATIONS_VALUE = "ShowTaskTrayNotifications";
        /// <summary>
        /// Holds a raw integer rather than a 0/1 flag. SetConnectMode and GetConnectMode pass it
        /// through unchanged.
        /// </summary>
        private const string REGISTRY_WIMAXCONNECTMODE_VALUE = "ConnectMode";
        private const string REGISTRY_WIMAXRADIOISON_VALUE = "WiMAXRadioIsOn";
        private const string REGISTRY_SHOWEXITMENUITEM_VALUE = "ShowExitMenuItem";
        private const string REGISTRY_SHOWERRORDETAILS_VALUE = "ShowErrorDetails";
        private const string REGISTRY_SHOWMAJORERRORCODE_VALUE = "ShowMajorErrorCode";
        private const string REGISTRY_SHOWAPDOFUMOSIMULATOR_VALUE = "ShowOperatorSimulator";
        /// <summary>
        /// The two culture values hold text that CurrentCulture and CurrentUICulture return without
        /// checking it.
        /// </summary>
        private const string REGISTRY_CURRENTCULTURE_VALUE = "CurrentCulture";
        private const string REGISTRY_CURRENTUICULTURE_VALUE = "CurrentUICulture";
        private const string REGISTRY_SHOWDISCONNECTEDBECAUSEOFWIFIPOPUP_VALUE = "ShowDisconnectedBecauseOfWiFiPopup";
        private const string REGISTRY_SHOWTURNINGRADIOONWILLBREAKCONNECTIONPOPUP_VALUE = "ShowTurningRadioOnWillBreakConnectionPopup";
        /// <summary>
        /// The three robust-connect values have no default in this class. Each read takes its
        /// default from the caller.
        /// </summary>
        private const string REGISTRY_ROBUSTCONNECTENABLED_VALUE = "RobustConnectEnabled";
        private const string REGISTRY_ROBUSTCONNECTMAXATTEMPTS_VALUE = "RobustConnectMaxAttempts";
        private const string REGISTRY_ROBUSTCONNECTMAXSECONDS_VALUE = "RobustConnectMaxSeconds";
        /// <summary>
        /// The trace and log values have no setter here. The getters at the end of the class only
        /// read them.
        /// </summary>
        private const string REGISTRY_TRACEPROVIDER_VALUE = "TraceProvider";
        private const string REGISTRY_TRACELEVEL_VALUE = "TraceLevel";
        private const string REGISTRY_LOGFILENAME_VALUE = "LogFilename";
        private const string REGISTRY_SDKEVENTSLOGFILENAME_VALUE = "SDKEventsLogFilename";

        // remove
        public static void RemoveWiMAXSettings()
        {
            // The key is opened read-only only to test that it exists. DeleteSubKeyTree without
            // the throw flag raises an exception when the subkey is missing.
            RegistryKey hkcu = Registry.CurrentUser;
            // With writable set to false, OpenSubKey returns null rather than throwing when the
            // path does not exist, and that null drives the early return below.
            RegistryKey hkWiMAXKey = hkcu.OpenSubKey(REGISTRY_WIMAX_SUBKEY, false);

            if (hkWiMAXKey == null)
                return; // nothing to remove
            else
                hkWiMAXKey.Close();

            // This also removes the ProfilesThatUserHasConnectedTo and UserSpecifiedNetworkNames
            // subkeys, because both live under this same path.
            hkcu.DeleteSubKeyTree(REGISTRY_WIMAX_SUBKEY);
        }

        /// <summary>
        /// Both removals return quietly when nothing is stored, so this is safe to call for a
        /// profile that was never recorded. Connect mode is reset only for the preferred profile.
        /// </summary>
        public static void RemoveWiMAXSettingsForNetwork(
            WIMAX_API_PROFILE_INFO profile,  
            bool isPreferredProfile)
        {
            // just remove it since the app shouldn't care if it's there or not

            if (isPreferredProfile)
                SetConnectMode(0);  // auto connect off

            // Both stores name their per-network subkey by the decimal profile id, so one id
            // clears both.
            ProfilesThatUserHasConnectedTo.RemoveProfile(profile.profileId);
            UserSpecifiedNetworkNames.RemoveNetwork(profile.profileId);
        }

        // accessors
        public static bool GetShowTrayIconSetting()
        {
            RegistryKey hkcu = Registry.CurrentUser;
            // Read-only access is enough here, and it leaves the key uncreated until some setter
            // first runs.
            RegistryKey hkWiMAXKey = hkcu.OpenSubKey(REGISTRY_WIMAX_SUBKEY, false);

            // A missing key or value means true. Convert.ToBoolean treats any nonzero DWord as
            // true. A string value other than "True" or "False" would throw FormatException.
            if (hkWiMAXKey == null || hkWiMAXKey.GetValue(REGISTRY_SHOWTRAYICON_VALUE) == null)
                return true; // default
            else return Convert.ToBoolean(hkWiMAXKey.GetValue(REGISTRY_SHOWTRAYICON_VALUE));
        }

        /// <summary>
        /// Each call reopens the key, so the next GetShowTrayIconSetting call sees the new value
        /// without any cache to refresh.
        /// </summary>
        public static void SetShowTrayIconSetting(bool showTrayIcon)
        {
            RegistryKey hkcu = Registry.CurrentUser;
            // Opened writable. If the key is absent, CreateSubKey builds it along with any missing
            // parent keys.
            RegistryKey hkWiMAXKey = hkcu.OpenSubKey(REGISTRY_WIMAX_SUBKEY, true);

            if (hkWiMAXKey == null)
                hkWiMAXKey = hkcu.CreateSubKey(REGISTRY_WIMAX_SUBKEY, RegistryKeyPermissionCheck.Default);

            // Stored as DWord 1 or 0, which the getter reads back through Convert.ToBoolean.
            if (showTrayIcon)
                hkWiMAXKey.SetValue(REGISTRY_SHOWTRAYICON_VALUE, 1, RegistryValueKind.DWord);
            else hkWiMAXKey.SetValue(REGISTRY_SHOWTRAYICON_VALUE, 0, RegistryValueKind.DWord);
        }

        // TaskTrayNotifications
        public static bool GetShowTaskTrayNotifications()
        {
            // Follows the tray icon getter: true when the key or value is absent, and false only
            // for a stored zero or the text "False".
            RegistryKey hkcu = Registry.CurrentUser;
            RegistryKey hkWiMAXKey = hkcu.OpenSubKey(REGISTRY_WIMAX_SUBKEY, false);

            // The value is fetched twice, once for the null test and once for conversion, so the
            // key is read twice per call.
            if (hkWiMAXKey == null || hkWiMAXKey.GetValue(REGISTRY_SHOWTASKTRAYNOTIFICATIONS_VALUE) == null)
                return true; // default
            else return Convert.ToBoolean(hkWiMAXKey.GetValue(REGISTRY_SHOWTASKTRAYNOTIFICATIONS_VALUE));
        }

        /// <summary>
        /// Writes 1 or 0 so that the getter's Convert.ToBoolean maps the value back to the same
        /// bool.
        /// </summary>
        public static void SetShowTaskTrayNotifications(bool showTaskTrayNotifications)
        {
            RegistryKey hkcu = Registry.CurrentUser;
            RegistryKey hkWiMAXKey = hkcu.OpenSubKey(REGISTRY_WIMAX_SUBKEY, true);

            if (hkWiMAXKey == null)
                hkWiMAXKey = hkcu.CreateSubKey(REGISTRY_WIMAX_SUBKEY, RegistryKeyPermissionCheck.Default);

            if (showTaskTrayNotifications)
                hkWiMAXKey.SetValue(REGISTRY_SHOWTASKTRAYNOTIFICATIONS_VALUE, 1, RegistryValueKind.DWord);
            else hkWiMAXKey.SetValue(REGISTRY_SHOWTASKTRAYNOTIFICATIONS_VALUE, 0, RegistryValueKind.DWord);
        }

        // ShowSubscribeForServiceAndFirewallPopup
        public static bool GetShowSubscribeForServiceAndFirewallPopup()
        {
            // Shows the popup by default. A user who has never chosen anything gets true.
            RegistryKey hkcu = Registry.CurrentUser;
            RegistryKey hkWiMAXKey = hkcu.OpenSubKey(REGISTRY_WIMAX_SUBKEY, false);

            if (hkWiMAXKey == null || hkWiMAXKey.GetValue(REGISTRY_SHOWSUBSCRIBEFORSERVICEANDFIREWALLPOPUP_VALUE) == null)
                return true; // default
            else return Convert.ToBoolean(hkWiMAXKey.GetValue(REGISTRY_SHOWSUBSCRIBEFORSERVICEANDFIREWALLPOPUP_VALUE));
        }

        /// <summary>
        /// After a false is stored, the getter returns false until a true is written or the value
        /// is deleted.
        /// </summary>
        public static void SetShowSubscribeForServiceAndFirewallPopup(bool showSubscribeForServiceAndFirewallPopup)
        {
            RegistryKey hkcu = Registry.CurrentUser;
            RegistryKey hkWiMAXKey = hkcu.OpenSubKey(REGISTRY_WIMAX_SUBKEY, true);

            if (hkWiMAXKey == null)
                hkWiMAXKey = hkcu.CreateSubKey(REGISTRY_WIMAX_SUBKEY, RegistryKeyPermissionCheck.Default);

            if (showSubscribeForServiceAndFirewallPopup)
                hkWiMAXKey.SetValue(REGISTRY_SHOWSUBSCRIBEFORSERVICEANDFIREWALLPOPUP_VALUE, 1, RegistryValueKind.DWord);
            else hkWiMAXKey.SetValue(REGISTRY_SHOWSUBSCRIBEFORSERVICEANDFIREWALLPOPUP_VALUE, 0, RegistryValueKind.DWord);
        }

        // ShowActiveRoutesPopup
        public static bool GetShowActiveRoutesPopup()
        {
            // Same rule as the other popup getters: absent means true.
            RegistryKey hkcu = Registry.CurrentUser;
            RegistryKey hkWiMAXKey = hkcu.OpenSubKey(REGISTRY_WIMAX_SUBKEY, false);

            if (hkWiMAXKey == null || hkWiMAXKey.GetValue(REGISTRY_SHOWACTIVEROUTESPOPUP_VALUE) == null)
                return true; // default
            else return Convert.ToBoolean(hkWiMAXKey.GetValue(REGISTRY_SHOWACTIVEROUTESPOPUP_VALUE));
        }

        /// <summary>
        /// Creates the WiMAX key if needed, then overwrites any earlier value with 1 or 0.
        /// </summary>
        public static void SetShowActiveRoutesPopup(bool showActiveRoutesPopup)
        {
            RegistryKey hkcu = Registry.CurrentUser;
            RegistryKey hkWiMAXKey = hkcu.OpenSubKey(REGISTRY_WIMAX_SUBKEY, true);

            if (hkWiMAXKey == null)
                hkWiMAXKey = hkcu.CreateSubKey(REGISTRY_WIMAX_SUBKEY, RegistryKeyPermissionCheck.Default);

            if (showActiveRoutesPopup)
                hkWiMAXKey.SetValue(REGISTRY_SHOWACTIVEROUTESPOPUP_VALUE, 1, RegistryValueKind.DWord);
            else hkWiMAXKey.SetValue(REGISTRY_SHOWACTIVEROUTESPOPUP_VALUE, 0, RegistryValueKind.DWord);
        }

        // ShowCoExPopups
        public static bool GetShowCoExPopups()
        {
            // Absent means true, so the popups stay on until SetShowCoExPopups(false) is called.
            RegistryKey hkcu = Registry.CurrentUser;
            RegistryKey hkWiMAXKey = hkcu.OpenSubKey(REGISTRY_WIMAX_SUBKEY, false);

            if (hkWiMAXKey == null || hkWiMAXKey.GetValue(REGISTRY_SHOWCOEXPOPUPS_VALUE) == null)
                return true; // default
            else return Convert.ToBoolean(hkWiMAXKey.GetValue(REGISTRY_SHOWCOEXPOPUPS_VALUE));
        }

        /// <summary>
        /// The same encoding as the other flag setters, so GetShowCoExPopups reads the value back
        /// directly.
        /// </summary>
        public static void SetShowCoExPopups(bool showCoExPopups)
        {
            RegistryKey hkcu = Registry.CurrentUser;
            RegistryKey hkWiMAXKey = hkcu.OpenSubKey(REGISTRY_WIMAX_SUBKEY, true);

            if (hkWiMAXKey == null)
                hkWiMAXKey = hkcu.CreateSubKey(REGISTRY_WIMAX_SUBKEY, RegistryKeyPermissionCheck.Default);

            if (showCoExPopups)
                hkWiMAXKey.SetValue(REGISTRY_SHOWCOEXPOPUPS_VALUE, 1, RegistryValueKind.DWord);
            else hkWiMAXKey.SetValue(REGISTRY_SHOWCOEXPOPUPS_VALUE, 0, RegistryValueKind.DWord);
        }

        // ShowComputerIsEnabledForWiMAXPopup
        public static bool GetShowComputerIsEnabledForWiMAXPopup()
        {
            // Defaults to true when nothing is stored.
            RegistryKey hkcu = Registry.CurrentUser;
            RegistryKey hkWiMAXKey = hkcu.OpenSubKey(REGISTRY_WIMAX_SUBKEY, false);

            if (hkWiMAXKey == null || hkWiMAXKey.GetValue(REGISTRY_SHOWCOMPUTERISENABLEDFORWIMAXPOPUP_VALUE) == null)
                return true; // default
            else return Convert.ToBoolean(hkWiMAXKey.GetValue(REGISTRY_SHOWCOMPUTERISENABLEDFORWIMAXPOPUP_VALUE));
        }

        /// <summary>
        /// Stores a DWord 1 or 0 for the getter above.
        /// </summary>
        public static void SetShowComputerIsEnabledForWiMAXPopup(bool showComputerIsEnabledForWiMAXPopup)
        {
            RegistryKey hkcu = Registry.CurrentUser;
            RegistryKey hkWiMAXKey = hkcu.OpenSubKey(REGISTRY_WIMAX_SUBKEY, true);

            if (hkWiMAXKey == null)
                hkWiMAXKey = hkcu.CreateSubKey(REGISTRY_WIMAX_SUBKEY, RegistryKeyPermissionCheck.Default);

            if (showComputerIsEnabledForWiMAXPopup)
                hkWiMAXKey.SetValue(REGISTRY_SHOWCOMPUTERISENABLEDFORWIMAXPOPUP_VALUE, 1, RegistryValueKind.DWord);
            else hkWiMAXKey.SetValue(REGISTRY_SHOWCOMPUTERISENABLEDFORWIMAXPOPUP_VALUE, 0, RegistryValueKind.DWord);
        }

        // ShowDualModeWarningPopup
        public static bool GetShowDualModeWarningPopup()
        {
            // Defaults to true when nothing is stored. A stored 0 turns the warning off.
            RegistryKey hkcu = Registry.CurrentUser;
            RegistryKey hkWiMAXKey = hkcu.OpenSubKey(REGISTRY_WIMAX_SUBKEY, false);

            if (hkWiMAXKey == null || hkWiMAXKey.GetValue(REGISTRY_SHOWDUALMODEWARNINGPOPUP_VALUE) == null)
                return true; // default
            else return Convert.ToBoolean(hkWiMAXKey.GetValue(REGISTRY_SHOWDUALMODEWARNINGPOPUP_VALUE));
        }

        /// <summary>
        /// Writes 1 or 0, creating the WiMAX key first if it does not exist yet.
        /// </summary>
        public static void SetShowDualModeWarningPopup(bool showDualModeWarningPopup)
        {
            RegistryKey hkcu = Registry.CurrentUser;
            RegistryKey hkWiMAXKey = hkcu.OpenSubKey(REGISTRY_WIMAX_SUBKEY, true);

            if (hkWiMAXKey == null)
                hkWiMAXKey = hkcu.CreateSubKey(REGISTRY_WIMAX_SUBKEY, RegistryKeyPermissionCheck.Default);

            if (showDualModeWarningPopup)
                hkWiMAXKey.SetValue(REGISTRY_SHOWDUALMODEWARNINGPOPUP_VALUE, 1, RegistryValueKind.DWord);
            else hkWiMAXKey.SetValue(REGISTRY_SHOWDUALMODEWARNINGPOPUP_VALUE, 0, RegistryValueKind.DWord);
        }

        // WimaxConnectMode
        public static void SetConnectMode(int connectMode)
        {
            // RemoveWiMAXSettingsForNetwork calls this with 0 for the preferred profile. Because
            // this method creates the key when absent, that removal can create the WiMAX key.
            RegistryKey hkcu = Registry.CurrentUser;
            RegistryKey hkWiMAXKey = hkcu.OpenSubKey(REGISTRY_WIMAX_SUBKEY, true);

            if (hkWiMAXKey == null)
                hkWiMAXKey = hkcu.CreateSubKey(REGISTRY_WIMAX_SUBKEY, RegistryKeyPermissionCheck.Default);

            // Written as-is with no range check. RemoveWiMAXSettingsForNetwork writes 0 here to
            // turn auto connect off.
            hkWiMAXKey.SetValue(REGISTRY_WIMAXCONNECTMODE_VALUE, connectMode, RegistryValueKind.DWord);
        }

        /// <summary>
        /// A per-user value takes priority whenever it exists, even 0. For example, after
        /// SetConnectMode(0) this returns 0 and the machine-wide value is no longer consulted.
        /// </summary>
        public static int GetConnectMode()
        {
            RegistryKey hkcu = Registry.CurrentUser;
            RegistryKey hkWiMAXKey = hkcu.OpenSubKey(REGISTRY_WIMAX_SUBKEY, false);

            // With no per-user value, the machine-wide value is used. That returns -1 when it is
            // also unset, so -1 means neither level holds a setting.
            if (hkWiMAXKey == null || hkWiMAXKey.GetValue(REGISTRY_WIMAXCONNECTMODE_VALUE) == null)
                return LocalMachineSettings.GetConnectMode(); // default

            // A DWord returns its stored int. A string value such as "2" parses to 2, and other
            // text throws FormatException.
            return Convert.ToInt32(hkWiMAXKey.GetValue(REGISTRY_WIMAXCONNECTMODE_VALUE));
        }

        // WiMAX Radio Is On flag
        public static void SetWiMAXRadioIsOn(bool wimaxRadioIsOn)
        {
            RegistryKey hkcu = Registry.CurrentUser;
            RegistryKey hkWiMAXKey = hkcu.OpenSubKey(REGISTRY_WIMAX_SUBKEY, true);

            if (hkWiMAXKey == null)
                hkWiMAXKey = hkcu.CreateSubKey(REGISTRY_WIMAX_SUBKEY, RegistryKeyPermissionCheck.Default);

            // The bool is stored as a DWord, true as 1 and false as 0.
            hkWiMAXKey.SetValue(REGISTRY_WIMAXRADIOISON_VALUE, wimaxRadioIsOn, RegistryValueKind.DWord);
        }

        /// <summary>
        /// This flag and the three below have getters but no setters in this class, so their values
        /// are only read here.
        /// </summary>
        public static bool ShowExitMenuItem()
        {
            RegistryKey hkcu = Registry.CurrentUser;
            RegistryKey hkWiMAXKey = hkcu.OpenSubKey(REGISTRY_WIMAX_SUBKEY, false);

            // Unlike the popup settings, these display flags default to false when unset.
            if (hkWiMAXKey == null || hkWiMAXKey.GetValue(REGISTRY_SHOWEXITMENUITEM_VALUE) == null)
                return false; // default

            // Any nonzero DWord, for example 1, gives true.
            return Convert.ToBoolean(hkWiMAXKey.GetValue(REGISTRY_SHOWEXITMENUITEM_VALUE));
        }

        /// <summary>
        /// Defaults to false when the key or value is absent.
        /// </summary>
        public static bool ShowErrorDetails()
        {
            RegistryKey hkcu = Registry.CurrentUser;
            RegistryKey hkWiMAXKey = hkcu.OpenSubKey(REGISTRY_WIMAX_SUBKEY, false);

            if (hkWiMAXKey == null || hkWiMAXKey.GetValue(REGISTRY_SHOWERRORDETAILS_VALUE) == null)
                return false; // default

            return Convert.ToBoolean(hkWiMAXKey.GetValue(REGISTRY_SHOWERRORDETAILS_VALUE));
        }

        /// <summary>
        /// Defaults to false, so it is off until a value is stored.
        /// </summary>
        public static bool ShowMajorErrorCode()
        {
            RegistryKey hkcu = Registry.CurrentUser;
            RegistryKey hkWiMAXKey = hkcu.OpenSubKey(REGISTRY_WIMAX_SUBKEY, false);

            if (hkWiMAXKey == null || hkWiMAXKey.GetValue(REGISTRY_SHOWMAJORERRORCODE_VALUE) == null)
                return false; // default

            return Convert.ToBoolean(hkWiMAXKey.GetValue(REGISTRY_SHOWMAJORERRORCODE_VALUE));
        }

        /// <summary>
        /// Defaults to false when nothing is stored. Otherwise the stored value is converted with
        /// Convert.ToBoolean.
        /// </summary>
        public static bool ShowApdoFumoSimulator()
        {
            RegistryKey hkcu = Registry.CurrentUser;
            RegistryKey hkWiMAXKey = hkcu.OpenSubKey(REGISTRY_WIMAX_SUBKEY, false);

            if (hkWiMAXKey == null || hkWiMAXKey.GetValue(REGISTRY_SHOWAPDOFUMOSIMULATOR_VALUE) == null)
                return false; // default

            return Convert.ToBoolean(hkWiMAXKey.GetValue(REGISTRY_SHOWAPDOFUMOSIMULATOR_VALUE));
        }

        // culture overrides
        public static string CurrentCulture()
        {
            // Null tells the caller to keep its current culture, because no override is stored.
            RegistryKey hkcu = Registry.CurrentUser;
            RegistryKey hkWiMAXKey = hkcu.OpenSubKey(REGISTRY_WIMAX_SUBKEY, false);

            // Null signals that no override is stored. A stored empty string comes back as ""
            // rather than null.
            if (hkWiMAXKey == null || hkWiMAXKey.GetValue(REGISTRY_CURRENTCULTURE_VALUE) == null)
                return null; // default

            // A string value comes back unchanged. A DWord comes back as its decimal text, for
            // example 1033 gives "1033".
            return Convert.ToString(hkWiMAXKey.GetValue(REGISTRY_CURRENTCULTURE_VALUE));
        }

        /// <summary>
        /// Reads a separate value from CurrentCulture, so the two overrides can differ or be set
        /// one without the other.
        /// </summary>
        public static string CurrentUICulture()
        {
            RegistryKey hkcu = Registry.CurrentUser;
            RegistryKey hkWiMAXKey = hkcu.OpenSubKey(REGISTRY_WIMAX_SUBKEY, false);

            if (hkWiMAXKey == null || hkWiMAXKey.GetValue(REGISTRY_CURRENTUICULTURE_VALUE) == null)
                return null; // default

            return Convert.ToString(hkWiMAXKey.GetValue(REGISTRY_CURRENTUICULTURE_VALUE));
        }

        // values read and written through the helpers below, with the same defaults rules as above
        private static object GetValue(string valueName)
        {
            // Collapses a missing key and a missing value into one null, so callers need only a
            // single null test and the value is read once.
            RegistryKey hkWiMAXKey = Registry.CurrentUser.OpenSubKey(REGISTRY_WIMAX_SUBKEY, false);
            return hkWiMAXKey == null ? null : hkWiMAXKey.GetValue(valueName);
        }

        private static void SetValue(string valueName, bool value)
        {
            // CreateSubKey opens the key for writing when it exists and creates it otherwise, so
            // this helper needs no separate OpenSubKey step.
            RegistryKey hkWiMAXKey = Registry.CurrentUser.CreateSubKey(REGISTRY_WIMAX_SUBKEY, RegistryKeyPermissionCheck.Default);
            // The same 1/0 DWord encoding as the older setters, so either style of getter reads
            // values written by either style of setter.
            hkWiMAXKey.SetValue(valueName, value ? 1 : 0, RegistryValueKind.DWord);
        }

        public static bool GetShowDisconnectedBecauseOfWiFiPopup()
        {
            object value = GetValue(REGISTRY_SHOWDISCONNECTEDBECAUSEOFWIFIPOPUP_VALUE);
            // Null means nothing is stored, which gives true and matches the other popup flags.
            return value == null ? true : Convert.ToBoolean(value);
        }

        public static void SetShowDisconnectedBecauseOfWiFiPopup(bool show)
        {
            // Goes through the shared helper, which creates the key on first write.
            SetValue(REGISTRY_SHOWDISCONNECTEDBECAUSEOFWIFIPOPUP_VALUE, show);
        }

        public static bool GetShowTurningRadioOnWillBreakConnectionPopup()
        {
            object value = GetValue(REGISTRY_SHOWTURNINGRADIOONWILLBREAKCONNECTIONPOPUP_VALUE);
            // Defaults to true when unset, so the popup shows until it is turned off.
            return value == null ? true : Convert.ToBoolean(value);
        }

        public static void SetShowTurningRadioOnWillBreakConnectionPopup(bool show)
        {
            // Writes 1 or 0 through the shared helper.
            SetValue(REGISTRY_SHOWTURNINGRADIOONWILLBREAKCONNECTIONPOPUP_VALUE, show);
        }

        public static bool GetRobustConnectEnabled(bool defaultValue)
        {
            object value = GetValue(REGISTRY_ROBUSTCONNECTENABLED_VALUE);
            // The caller sets the fallback, so GetRobustConnectEnabled(false) returns false when
            // nothing is stored and GetRobustConnectEnabled(true) returns true.
            return value == null ? defaultValue : Convert.ToBoolean(value);
        }

        public static int GetRobustConnectMaxAttemptsSetting(int defaultValue)
        {
            object value = GetValue(REGISTRY_ROBUSTCONNECTMAXATTEMPTS_VALUE);
            // A stored DWord 5 returns 5 whatever the default is. When nothing is stored, passing
            // 3 returns 3. No range check is made, so 0 or a negative number is passed through
            // unchanged.
            return value == null ? defaultValue : Convert.ToInt32(value);
        }

        public static int GetRobustConnectMaxSecondsSetting(int defaultValue)
        {
            object value = GetValue(REGISTRY_ROBUSTCONNECTMAXSECONDS_VALUE);
            // Same as the attempts setting: the stored number wins over the caller's default, with
            // no range check.
            return value == null ? defaultValue : Convert.ToInt32(value);
        }

        // trace settings: null or 0 when unset
        public static string GetTraceProviderSetting()
        {
            // The cast turns an absent value into null. A value stored as a DWord would throw
            // InvalidCastException.
            return (string)GetValue(REGISTRY_TRACEPROVIDER_VALUE);
        }

        public static int GetTraceLevelSetting()
        {
            // Convert.ToInt32 returns 0 for a null object instead of throwing, which is how an
            // unset level reads as 0.
            return Convert.ToInt32(GetValue(REGISTRY_TRACELEVEL_VALUE));
        }

        public static string GetLogFilenameSetting()
        {
            // Null when unset. The text is returned as stored, with no path check here.
            return (string)GetValue(REGISTRY_LOGFILENAME_VALUE);
        }

        public static string GetSDKEventsLogFilenameSetting()
        {
            // Read the same way as the log filename: null when absent, and the stored text
            // otherwise.
            return (string)GetValue(REGISTRY_SDKEVENTSLOGFILENAME_VALUE);
        }
    }
}

/*
 * Keeps one shared list of the device's profiles, each marked as preferred or not, and lets
 * callers change which profiles are preferred. RefreshData rebuilds the list under a lock from the
 * profiles and preferred profiles read through _wimaxSP. It then raises the UI
 * profile-list-changed event outside the lock. SetPreferredProfiles writes the new preferred set,
 * turns background scanning back on through ScanModeHandler if it was off, and rebuilds the list.
 * IsPreferredProfileSet reads a copy of the list under the same lock.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using Intel.Mobile.WiMAXCU.Common;
using Intel.Mobile.WiMAXCU.SDKInterop;
using Intel.Mobile.WiMAXCU.ServicePublisher;

namespace Intel.Mobile.WiMAXCU.BizTier
{
    public sealed class ProfileHandler : BizTierBase
    {
        #region Instance Variables

        private static readonly ProfileHandler _instance = null;
        private static readonly object _syncRoot = new object();
        /// <summary>
        /// Shared by every caller of Profiles; it is assigned only in the static constructor, and
        /// RefreshData clears and refills it in place.
        /// </summary>
        private static List<ProfileDisplayItem> _pdiList = null;

        #endregion

        #region Constructor

        static ProfileHandler()
        {
            _instance = new ProfileHandler();

            _pdiList = new List<ProfileDisplayItem>();
        }

        #endregion

        #region Public Properties

        public static ProfileHandler Singleton
        {
            get { return _instance; }
        }

        /// <summary>
        /// Returns the shared list itself, not a copy, so its contents change whenever RefreshData
        /// runs.
        /// </summary>
        public List<ProfileDisplayItem> Profiles
        {
            get { return _pdiList; }
        }

        #endregion

        #region Public Methods

        public int RefreshData()
        {
            int error = 0;
            bool listChanged = false;

            lock (_syncRoot)
            {
                // The list is cleared before the profiles are read, so if GetProfileList fails the
                // list stays empty and no change event is raised.
                _pdiList.Clear();

                List<WIMAX_API_PROFILE_INFO> myProfileList = new List<WIMAX_API_PROFILE_INFO>();
                error = _wimaxSP.GetProfileList(ref myProfileList);
                if (error == 0)
                {
                    List<WIMAX_API_PROFILE_INFO> myPreferredProfileList = new List<WIMAX_API_PROFILE_INFO>();
                    error = _wimaxSP.GetPreferredProfiles(ref myPreferredProfileList);
                    // OperationFailed from the preferred-profile read is accepted: the list is
                    // still rebuilt and the event raised, but that nonzero code is what
                    // RefreshData returns.
                    if ((error == 0) ||
                        (error == (int)ServicePublisherErrorCode.ServicePublisherErrorCode_OperationFailed))
                    {
                        foreach (WIMAX_API_PROFILE_INFO wpi in myProfileList)
                        {
                            ProfileDisplayItem pdi = new ProfileDisplayItem();
                            pdi.TheProfile = wpi;
                            pdi.Preferred = false;

                            // Matching is by profileId only; with profiles 1, 2 and 3 and a
                            // preferred list holding 2, only the item for profile 2 gets Preferred
                            // set.
                            foreach (WIMAX_API_PROFILE_INFO wpiPreferred in myPreferredProfileList)
                            {
                                if (wpi.profileId == wpiPreferred.profileId)
                                {
                                    pdi.Preferred = true;
                                    break;
                                }
                            }

                            _pdiList.Add(pdi);
                        }

                        listChanged = true;
                    }
                }
            }

            // Raised after the lock is released, so the lock is not held while UI handlers run.
            if (listChanged)
            {
                Eventing.GenerateUIEvent("WiMAXUI.OnProfileListChanged", this, new object[0]);
            }

            return error;
        }

        public int SetPreferredProfiles(List<WIMAX_API_PROFILE_INFO> profileList)
        {
            int error = _wimaxSP.SetPreferredProfiles(profileList);
            if (error == 0)
            {
                try
                {
                    // Setting ScanMode goes through ScanModeHandler.SetScanMode, which may also
                    // switch the connect mode back to automatic.
                    if (ScanModeHandler.ScanMode == ScanModeEnum.BackgroundScanningDisabled)
                    {
                        Logging.LogEvent(TraceModule.BizTier, TraceLevel.Info, this, "Enabling background scanning because the preferred profile was changed.");
                        ScanModeHandler.ScanMode = ScanModeEnum.BackgroundScanningEnabled;
                    }

                    // Its return code is ignored; only the result of writing the preferred
                    // profiles is returned.
                    RefreshData();
                }
                catch (Exception ex)
                {
                    Logging.LogEvent(TraceModule.BizTier, TraceLevel.Warning, this, Logging.GetMessageForException(ex));
                }

                // Raised even when RefreshData already raised it, failed or threw, so listeners
                // hear of a successful write at least once.
                Eventing.GenerateUIEvent("WiMAXUI.OnProfileListChanged", this, new object[0]);
            }

            return error;
        }

        public bool IsPreferredProfileSet()
        {
            try
            {
                lock (_syncRoot)
                {
                    // Iterates a copy taken under the lock; returns true at the first item marked
                    // Preferred, and false for an empty list or after logging an exception.
                    List<ProfileDisplayItem> temp = new List<ProfileDisplayItem>(_pdiList);

                    if (temp != null)
                    {
                        foreach (ProfileDisplayItem pdi in temp)
                        {
                            if ((pdi != null) && (pdi.Preferred == true))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.LogEvent(TraceModule.BizTier, TraceLevel.Warning, this, Logging.GetMessageForException(ex));
            }

            return false;
        }

        #endregion
    }
}

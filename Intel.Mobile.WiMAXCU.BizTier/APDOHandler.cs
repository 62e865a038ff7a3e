using System;
using System.Collections.Generic;
using Intel.Mobile.WiMAXCU.SDKInterop;
using Intel.Mobile.WiMAXCU.ServicePublisher;
using Intel.Mobile.WiMAXCU.Common;

namespace Intel.Mobile.WiMAXCU.BizTier
{
    /// <summary>
    /// Firmware update (FUMO) download state and the provisioning flag are static, so they are
    /// shared by the whole process, not only by the singleton instance.
    /// </summary>
    public sealed class APDOHandler : BizTierBase
    {
        private static APDOHandler _instance = new APDOHandler();

        private static FumoDownloadStateEnum _fumoDownloadState = FumoDownloadStateEnum.Idle;
        private static bool _provisioningInProgress = false;

        /// <summary>
        /// Singleton instance of the handler
        /// </summary>
        public static APDOHandler Singleton
        {
            get
            {
                return _instance;
            }
        }

        public static FumoDownloadStateEnum FUMODownloadState
        {
            get
            {
                return _fumoDownloadState;
            }
            set
            {
                _fumoDownloadState = value;
            }

        }

        public static bool ProvisioningInProgress
        {
            get
            {
                return _provisioningInProgress;
            }
            set
            {
                _provisioningInProgress = value;
            }

        }

        /// <summary>
        /// Refreshes all data in the list
        /// </summary>
        public int RefreshData()
        {
            // Nothing is refreshed here. It always returns success.
            int result = (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success;

            return result;
        }

        #region SDK Interop Methods

        /// <summary>
        /// Gets the provisioned (activated) profiles. The list is always replaced first, so
        /// callers get an empty list, never null, on failure.
        /// </summary>
        public int GetProfileList(ref List<WIMAX_API_PROFILE_INFO> profileList)
        {
            profileList = new List<WIMAX_API_PROFILE_INFO>();

            return _wimaxSP.GetProfileList(ref profileList);
        }

        /// <summary>
        /// Removes the provisioning of a profile; the networks are refreshed by the
        /// OnProfileDeprovisioned event.
        /// </summary>
        public int DeprovisionProfile(WIMAX_API_PROFILE_INFO profile)
        {
            return _wimaxSP.DeprovisionProfile(profile.profileId);
        }

        /// <summary>
        /// Gets the available subscription portal URL for the provided contact type
        /// </summary>
        public string GetSubscriptionPortalURL(UInt16 contactType)
        {
            // The portal is looked up only for the first connected network's NSP. When nothing is
            // connected, null is returned without calling the SDK.
            if (NetworkHandler.ConnectedNetworks.Count > 0)
            {
                string nspName = NetworkHandler.ConnectedNetworks[0].WmxNetwork.NSPName;
                List<WIMAX_API_CONTACT_INFO> contactInfoList = new List<WIMAX_API_CONTACT_INFO>();

                int result = _wimaxSP.GetSubscriptionPortalInfoForNetwork(nspName, contactType, ref contactInfoList);

                // A result is used only if exactly one contact entry comes back. An SDK failure, a
                // null list, no entries or several entries all give null.
                if ((result == (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success)
                    && (contactInfoList != null)
                    && (contactInfoList.Count == 1))
                {
                    return contactInfoList[0].URI;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the download status of any firmware packages.
        /// </summary>
        public int GetPackageInformation(ref WIMAX_API_PACKAGE_INFO packageInfo)
        {
            return _wimaxSP.GetPackageInformation(ref packageInfo);
        }

        /// <summary>
        /// Sets the FUMO package update action to continue or abort.
        /// </summary>
        public int SetPackageUpdateState(bool userApprovedAction)
        {
            // True maps to the update action and false maps to abort. The SDK return code is
            // returned as an int.
            if (userApprovedAction == true)
            {
                return _wimaxSP.SetPackageUpdateState(WIMAX_API_PACKAGE_UPDATE_STATE.WIMAX_API_PACKAGE_UPDATE_ACCEPTED);
            }
            else
            {
                return _wimaxSP.SetPackageUpdateState(WIMAX_API_PACKAGE_UPDATE_STATE.WIMAX_API_PACKAGE_UPDATE_DENIED);
            }
        }

        /// <summary>
        /// Stops any ongoing firmware download.
        /// </summary>
        public int StopPackageUpdate()
        {
            int result = _wimaxSP.StopPackageUpdate();

            if (result == (int)ServicePublisherErrorCode.ServicePublisherErrorCode_Success)
            {
                // The state becomes stopping only after the SDK accepts the stop request. On
                // failure, the download state is left as it was.
                APDOHandler.FUMODownloadState = FumoDownloadStateEnum.StoppingDownload;  // Set downloading state
            }

            return result;
        }

        /// <summary>
        /// APDO FUMO simulator to trigger provisioning
        /// </summary>
        public void ApdoFumoSimulatorTriggerProvisioning(WIMAX_API_PROV_OPERATION operation)
        {
            _wimaxSP.ApdoFumoSimulatorTriggerProvisioning(operation);
        }

        /// <summary>
        /// APDO FUMO simulator to trigger package update
        /// </summary>
        public void ApdoFumoSimulatorTriggerPackageUpdate(WIMAX_API_PACK_UPDATE operation)
        {
            _wimaxSP.ApdoFumoSimulatorTriggerPackageUpdate(operation);
        }

        /// <summary>
        /// APDO FUMO simulator to trigger firmware download event
        /// </summary>
        public void ApdoFumoSimulatorTriggerPackageDownloadProgress(UInt32 percentComplete)
        {
            _wimaxSP.ApdoFumoSimulatorTriggerPackageDownloadProgress(percentComplete);
        }

        /// <summary>
        /// APDO FUMO simulator to trigger an host error indication.
        /// </summary>
        public void ApdoFumoSimulatorTriggerHostErrorIndication(bool isPipeReady, WIMAX_API_ERROR_REPORT_EX hostErrorData)
        {
            _wimaxSP.ApdoFumoSimulatorTriggerHostErrorIndication(isPipeReady, hostErrorData);
        }

        #endregion
    }
}

/*
 * Wraps one SDK profile record together with two flags, preferred and valid, both false until a
 * caller sets them. The wrapper never fills or checks these flags from the record.
 */
using System;

using Intel.Mobile.WiMAXCU.SDKInterop;

namespace Intel.Mobile.WiMAXCU.Common
{
    /// <summary>
    /// Binary serialization of this class also serializes the wrapped WIMAX_API_PROFILE_INFO value,
    /// so that type has to be serializable as well.
    /// </summary>
    [Serializable]
    public class WiMAXProfile
    {
        private bool _isPreferredProfile;
        public bool IsPreferredProfile
        {
            get
            {
                return _isPreferredProfile;
            }
            set
            {
                _isPreferredProfile = value;
            }
        }

        private bool _isValidProfile;
        public bool IsValidProfile
        {
            get
            {
                return _isValidProfile;
            }
            set
            {
                _isValidProfile = value;
            }
        }

        private WIMAX_API_PROFILE_INFO _theProfile;
        public WIMAX_API_PROFILE_INFO TheProfile
        {
            get
            {
                return _theProfile;
            }
            set
            {
                _theProfile = value;
            }
        }

    }
}

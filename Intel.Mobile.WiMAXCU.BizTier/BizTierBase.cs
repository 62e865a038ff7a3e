/*
 * Abstract base that gives derived classes one static WiMAXSP reference, shared by all subclasses.
 */
using Intel.Mobile.WiMAXCU.ServicePublisher;

namespace Intel.Mobile.WiMAXCU.BizTier
{
    public abstract class BizTierBase
    {
        protected static WiMAXSP _wimaxSP = WiMAXSP.Singleton;

        protected BizTierBase()
        {
        }
    }
}

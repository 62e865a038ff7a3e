/*
 * Radio on/off values; Unknown, listed first, is the default zero value.
 */
namespace Intel.Mobile.WiMAXCU.BizTier
{
    public enum RadioOperationEnum
    {
        Unknown,
        On,
        Off
    }
}

namespace Intel.Mobile.WiMAXCU.Common
{
    /// <summary>
    /// A control that ScalingUtils.ScaleControl lets do its own work before and after it is scaled.
    /// </summary>
    public interface IScalable
    {
        void DoPrescalingWork();
        void DoPostScalingWork();
    }
}

namespace Intel.Mobile.WiMAXCU.Common
{
    /// <summary>
    /// Signal Quality Enumeration.
    /// </summary>
    public enum SIGNAL_QUALITY
    {
        /// <summary>
        /// Values rise with quality from 0, so the members can be compared and ordered numerically.
        /// </summary>
        None = 0,
        Poor,
        Fair,
        Good,
        VeryGood,
        Excellent
    }
}

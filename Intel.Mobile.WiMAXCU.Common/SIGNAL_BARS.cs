namespace Intel.Mobile.WiMAXCU.Common
{
    /// <summary>
    /// Signal strength as the number of bars shown, from none to the most.
    /// </summary>
    public enum SIGNAL_BARS
    {
        SIG_BARS_0_ZEROBARS = 0,
        SIG_BARS_1_MIN,
        SIG_BARS_2,
        SIG_BARS_3,
        SIG_BARS_4,
        SIG_BARS_5_MAX
    }
}

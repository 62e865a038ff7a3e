namespace Intel.Mobile.WiMAXCU.UI.Dashboard
{
    /// <summary>
    /// The connection mode radio buttons by index; the values are the label positions.
    /// </summary>
    public enum RadioBtnEnum
    {
        Manual = 0,
        Automatic = 1
    }
}

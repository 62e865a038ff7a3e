namespace Intel.Mobile.WiMAXCU.Common
{
    /// <summary>
    /// Limit number of characters in tooltip
    /// </summary>
    public enum MaxTooltipLengthEnum
    {
        /// <summary>
        /// Not more than 64 
        /// </summary>
        Chars64,

        /// <summary>
        /// Not more than 128
        /// </summary>
        Chars128,

        /// <summary>
        /// Balloon text
        /// </summary>
        Balloon

    }//MaxTooltipLengthEnum
}//Intel.Mobile.WiMAXCU.Common

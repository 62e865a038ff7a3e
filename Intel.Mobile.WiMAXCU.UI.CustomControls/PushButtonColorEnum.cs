#region Using Directives

#endregion Using Directives

namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    /// <summary>
    /// PushButtonColorEnum
    /// </summary>
    public enum PushButtonColorEnum
    {
        /// <summary>
        /// BlueGrey
        /// </summary>
        BlueGrey,

        /// <summary>
        /// RedGrey
        /// </summary>
        RedGrey,

        /// <summary>
        /// GreenGrey
        /// </summary>
        GreenGrey
    }
}

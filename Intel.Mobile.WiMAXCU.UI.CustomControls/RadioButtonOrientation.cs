#region Using Directives


#endregion Using Directives

namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    /// <summary>
    /// Indicates the orientation of the RadioButton.
    /// </summary>
    public enum RadioButtonOrientation
    {
        /// <summary>
        /// Indicates a horizontal RadioButton.
        /// </summary>
        Horizontal,

        /// <summary>
        /// Indicates a vertical RadioButton.
        /// </summary>
        Vertical
    }
}

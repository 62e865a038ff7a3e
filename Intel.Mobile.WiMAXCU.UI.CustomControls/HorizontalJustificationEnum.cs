#region Using Directives

#endregion Using Directives

namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    /// <summary>
    /// Horizontal Justfication Enum
    /// </summary>
    public enum HorizontalJustificationEnum
    {
        /// <summary>
        /// Left
        /// </summary>
        Left,
        
        /// <summary>
        /// Right
        /// </summary>
        Right
    }
}

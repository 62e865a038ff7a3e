#region Using Directives


#endregion

namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    /// <summary>
    /// ICustomControl
    /// </summary>
    public interface ICustomControl
    {
        /// <summary>
        /// ResizeMe
        /// </summary>
        void ResizeMe();
    }
}

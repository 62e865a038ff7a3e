#region Using Directives

#endregion Using Directives
namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    /// <summary>
    /// FormTypeEnum
    /// </summary>
    public enum FormTypeEnum
    {
        /// <summary>
        /// Indicates a main application window with resize option
        /// </summary>
        MainApplicationUserResize,

        /// <summary>
        /// Indicates a main application window with auto resize option
        /// </summary>
        MainApplicationAutoResize,

        /// <summary>
        /// Indicates a dialog window
        /// </summary>
        Dialog,

        /// <summary>
        /// Indicates a dialog window not containing a close btn
        /// </summary>
        DialogWithoutCloseBtn,
        
        /// <summary>
        /// Indicates a task traay dialog window with a close button
        /// </summary>
        TaskTrayWithCloseBtn,

        /// <summary>
        /// Indicates a task tray dialog window without a close button
        /// </summary>
        TaskTrayWithoutCloseBtn
    };
}

#region Using Directives


#endregion Using Directives


namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    /// <summary>
    /// IExpandableForm
    /// </summary>
    public interface IExpandableForm
    {
        /// <summary>
        /// Expand
        /// </summary>
        void Expand();

        /// <summary>
        /// Collapse
        /// </summary>
        void Collapse();
    }
}

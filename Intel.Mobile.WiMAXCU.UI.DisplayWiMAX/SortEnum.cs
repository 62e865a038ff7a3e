namespace Intel.Mobile.WiMAXCU.UI.DisplayWiMAX
{
    /// <summary>
    /// A list of known sort orders.
    /// </summary>
    internal enum SortEnum
    {
        /// <summary>
        /// Values come from member order starting at zero; reordering renumbers them.
        /// </summary>
        HomeAscending,
        HomeDescending,
        NameAscending,
        NameDescending,
        SignalAscending,
        SignalDescending
    }
}

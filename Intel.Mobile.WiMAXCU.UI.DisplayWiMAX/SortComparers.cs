/*
 * Each of the six comparer classes only fixes one SortEnum value, and the shared Compare switches
 * on it. A list sorted with one of them is ordered by home status, name or signal bars. Each
 * descending order swaps the two arguments of its ascending comparison.
 */
using System;
using System.Collections.Generic;

using Intel.Mobile.WiMAXCU.Common;

namespace Intel.Mobile.WiMAXCU.UI.DisplayWiMAX
{
    /// <summary>
    /// Orders the available-networks rows (filled NetworkDisplayItems) for the list header's
    /// column sort. Home ascending puts the home networks first; name ascending runs A to Z;
    /// signal ascending runs from the fewest bars to the most.
    /// </summary>
    internal abstract class NetworkDisplayItemComparer : IComparer<NetworkDisplayItem>
    {
        /// <summary>
        /// Set once by the constructor, so a comparer keeps one order for its whole life.
        /// </summary>
        private SortEnum _sortOrder;

        protected NetworkDisplayItemComparer(SortEnum sortOrder)
        {
            _sortOrder = sortOrder;
        }

        public int Compare(NetworkDisplayItem x, NetworkDisplayItem y)
        {
            switch (_sortOrder)
            {
                case SortEnum.HomeAscending:
                    // false sorts before true, so swapping the arguments puts home rows first: if
                    // x is home and y is not, false.CompareTo(true) gives -1 and x goes first.
                    return IsHome(y).CompareTo(IsHome(x));
                case SortEnum.HomeDescending:
                    return IsHome(x).CompareTo(IsHome(y));
                case SortEnum.NameAscending:
                    // Culture-aware and case-blind, so "home net" and "Home Net" compare as equal.
                    return String.Compare(x.NetworkName, y.NetworkName, StringComparison.CurrentCultureIgnoreCase);
                case SortEnum.NameDescending:
                    return String.Compare(y.NetworkName, x.NetworkName, StringComparison.CurrentCultureIgnoreCase);
                case SortEnum.SignalAscending:
                    // Compares the signal-bar enum values, so fewer bars come first.
                    return x.WmxNetwork.SignalBars.CompareTo(y.WmxNetwork.SignalBars);
                // Any value other than the five named cases sorts as signal descending.
                default: // SortEnum.SignalDescending
                    return y.WmxNetwork.SignalBars.CompareTo(x.WmxNetwork.SignalBars);
            }
        }

        // The same test that shows the home icon in the type column.
        private static bool IsHome(NetworkDisplayItem ndi)
        {
            // A network without a profile never counts as home.
            return (ndi.WmxNetwork.Profile != null) && WiMAXDisplayService.IsHomeNetwork(ndi.WmxNetwork.Profile.TheProfile.profileId);
        }
    }

    internal class SortByHomeAscendingComparer : NetworkDisplayItemComparer
    {
        public SortByHomeAscendingComparer() : base(SortEnum.HomeAscending) { }
    }

    internal class SortByHomeDescendingComparer : NetworkDisplayItemComparer
    {
        public SortByHomeDescendingComparer() : base(SortEnum.HomeDescending) { }
    }

    internal class SortByNameAscendingComparer : NetworkDisplayItemComparer
    {
        public SortByNameAscendingComparer() : base(SortEnum.NameAscending) { }
    }

    internal class SortByNameDescendingComparer : NetworkDisplayItemComparer
    {
        public SortByNameDescendingComparer() : base(SortEnum.NameDescending) { }
    }

    internal class SortBySignalAscendingComparer : NetworkDisplayItemComparer
    {
        public SortBySignalAscendingComparer() : base(SortEnum.SignalAscending) { }
    }

    internal class SortBySignalDescendingComparer : NetworkDisplayItemComparer
    {
        public SortBySignalDescendingComparer() : base(SortEnum.SignalDescending) { }
    }
}

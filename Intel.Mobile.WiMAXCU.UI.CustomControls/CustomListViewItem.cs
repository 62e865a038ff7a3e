using System.Windows.Forms;

namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    /*
     * So that we can track some stuff with the items in
     * the list.
     */
    public class CustomListViewItem : ListViewItem
    {
        /// <summary>
        /// Arbitrary payload returned by CheckedItemsAssociatedData for each checked item. It may
        /// be null.
        /// </summary>
        private object _associatedData;
        public object AssociatedData
        {
            get
            {
                return _associatedData;
            }
            set
            {
                _associatedData = value;
            }
        }

        public CustomListViewItem()
            : base()
        {

        }
    }
}

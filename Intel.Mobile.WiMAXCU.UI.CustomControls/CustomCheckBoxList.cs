/*
 * Wraps a borderless ListView in a user control so that it works as a list of check boxes and
 * hands back the data carried by the checked entries. The constructor runs the designer setup and
 * then CustomInitializeComponents, which turns the inner list into a check-box list, hooks the
 * enabled and selection events and installs the first set of state images. Whenever the wrapper or
 * the inner list changes its Enabled state, SetStateImageList runs again and swaps between normal
 * and greyed check images. Selection highlighting is cleared as soon as it appears, so only the
 * check state carries meaning.
 */
using System;
using System.Runtime;
using System.Windows.Forms;
using System.Xml.Serialization;

using System.Drawing;
using System.Collections.Generic;

namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    public partial class CustomCheckBoxList : UserControl, ICustomControl
    {
        public CustomCheckBoxList()
        {
            InitializeComponent();

            // This has to follow InitializeComponent, because it configures ListViewControl, and
            // the designer code is what creates that list.
            CustomInitializeComponents();
        }

        /*
         * A CustomListViewItem array (or cast to ListViewItem array)
         */
        public CustomListViewItem[] Items
        {
            set
            {
                // Replaces the whole content rather than appending to it. There is no getter, so
                // callers read state through CheckedItemsAssociatedData or TheListView.
                ListViewControl.Items.Clear();
                ListViewControl.Items.AddRange(value);
            }
        }

        /*
         * Get the items in the list that are checked
         */
        public List<object> CheckedItemsAssociatedData
        {
            get
            {
                List<object> retObject = new List<object>();

                // Each checked item is cast to CustomListViewItem, so any item added through
                // TheListView must be of that type or the loop throws. The result follows the
                // order of CheckedItems and is an empty list when nothing is checked.
                foreach (CustomListViewItem itemChecked in ListViewControl.CheckedItems)
                {
                    retObject.Add(itemChecked.AssociatedData);
                }

                return retObject;
            }
        }

        public ListView TheListView
        {
            get
            {
                return ListViewControl;
            }
        }

        private void OnEnabledChanged(object sender, EventArgs e)
        {
            SetStateImageList();
        }

        private void OnItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Any further selection event raised by this clear finds the collection already empty.
            ListViewControl.SelectedItems.Clear();
        }

        private void CustomInitializeComponents()
        {
            ListViewControl.View = View.List;

            // Turn on check boxes
            ListViewControl.CheckBoxes = true;
            ListViewControl.MultiSelect = false;

            ListViewControl.Columns.Add(null, 0, HorizontalAlignment.Left);

            // Copies the control's Font, which at this point is the Tahoma 9 set by the designer.
            ListViewControl.Font = Font;

            // Listen for enabled/disabled change
            ListViewControl.EnabledChanged += new EventHandler(OnEnabledChanged);
            // Both handlers go to the same method, so a change on either the wrapper or the inner
            // list refreshes the images.
            this.EnabledChanged += new EventHandler(OnEnabledChanged);

            // Have to respond to item selection change event so we
            // can deselect it since there's no other sort of support
            // for the widget that I could find
            ListViewControl.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(OnItemSelectionChanged);

            SetStateImageList();
        }

        private void SetStateImageList()
        {
            ImageList lst = new ImageList();

            // The greyed images are used if either level is disabled. With CheckBoxes on, ListView
            // shows state image 0 for unchecked and 1 for checked, which is why the images are
            // added in this order.
            if (!Enabled || !ListViewControl.Enabled)
            {
                lst.Images.Add(ImageHelper.BtnCheckboxEmptyNA);
                lst.Images.Add(ImageHelper.BtnCheckboxFullNA);
            }
            else
            {
                lst.Images.Add(ImageHelper.BtnCheckboxEmpty);
                lst.Images.Add(ImageHelper.BtnCheckboxFull);
            }

            // A new ImageList is built on every call and replaces the previous one.
            ListViewControl.StateImageList = lst;
        }

        public void ResizeMe()
        {
            // Insets the list by 3 px on the left and right and by 1 px on the top and bottom,
            // inside the Fixed3D border. For example, a 113x50 control gives a 107x48 list at
            // (3,1).
            ListViewControl.Location = new Point(3, 1);
            ListViewControl.Size = new Size(Width - 6, Height - 2);
        }
    }
}

/*
 * Lists the available networks from NetworkHandler in an owner drawn list box. UpdateUI rebuilds
 * the list from scratch each time. It sorts with the comparer that the last header click chose and
 * selects again the network chosen before, matched by IsSameNetwork rather than by reference.
 * OnDrawItem lays out each row by the widths of the item's own columns. ChosenItem and
 * ConnectChosenNetwork also serve the connection panel's Connect and Details buttons.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Intel.Mobile.WiMAXCU.BizTier;
using Intel.Mobile.WiMAXCU.Common;
using Intel.Mobile.WiMAXCU.UI.CustomControls;
using Intel.Mobile.WiMAXCU.UI.Dashboard;
using Intel.Mobile.WiMAXCU.UI.DisplayWiMAX;

namespace AppFramework
{
    /// <summary>
    /// The available networks, laid out in the display service's columns and sorted from the
    /// list header, with the buttons that search for networks and connect to the chosen one.
    /// </summary>
    public class NetworkListPanel : UserControl
    {
        private CustomListBoxHeader _header = new CustomListBoxHeader();
        private ListBox _networkListBox = new ListBox();
        private CustomButtonPush _searchForNetworksBtn = new CustomButtonPush();
        private CustomButtonPush _connectBtn = new CustomButtonPush();
        /// <summary>
        /// Null until a header column is clicked; until then the list keeps the order of
        /// AvailableNetworks.
        /// </summary>
        private IComparer<NetworkDisplayItem> _comparer;

        public NetworkListPanel()
        {
            Size = new Size(360, 220);
            BackColor = CustomForm.FormBackColor;
            _header.Columns = WiMAXDisplayService.Singleton.GetAvailableNetworksListboxHeaderData();
            _header.SetBounds(8, 0, 344, 20);
            _header.SortOrderChangedEvent += delegate(ListBoxHeaderData column)
            {
                // Picks the comparer for the column's current direction, then refreshes while
                // keeping the user's choice.
                _comparer = column.SortAscending ? column.AscendingSortComparer : column.DescendingSortComparer;
                UpdateUI(false);
            };
            _networkListBox.Name = "NetworkListPanel_NetworkListBox";
            _networkListBox.SetBounds(8, 20, 344, 160);
            // Every row is 24 pixels high and painted by OnDrawItem.
            _networkListBox.DrawMode = DrawMode.OwnerDrawFixed;
            _networkListBox.ItemHeight = 24;
            _networkListBox.DrawItem += OnDrawItem;
            _searchForNetworksBtn.Name = "NetworkListPanel_SearchForNetworksBtn";
            _searchForNetworksBtn.BtnText = DashboardStringHelper.GetString("NetworkListPanel_SearchForNetworksBtn");
            _searchForNetworksBtn.SetBounds(8, 186, 160, 28);
            // Starts the preferred scan; the connection panel's Search button starts the wide scan
            // instead.
            _searchForNetworksBtn.Pressed += delegate { NetworkHandler.Singleton.StartPreferredScan(); };
            _connectBtn.Name = "NetworkListPanel_ConnectBtn";
            _connectBtn.BtnText = DashboardStringHelper.GetString("NetworkListPanel_ConnectBtn");
            _connectBtn.SetBounds(268, 186, 84, 28);
            _connectBtn.Pressed += delegate { ConnectChosenNetwork(); };
            Controls.AddRange(new Control[] { _header, _networkListBox, _searchForNetworksBtn, _connectBtn });
        }

        /// <summary>
        /// The item chosen in the list, else the first one listed, else null.
        /// </summary>
        public NetworkDisplayItem ChosenItem()
        {
            if (_networkListBox.SelectedItem != null)
            {
                // An explicit selection wins over the fallback to the first row.
                return (NetworkDisplayItem)_networkListBox.SelectedItem;
            }
            return _networkListBox.Items.Count > 0 ? (NetworkDisplayItem)_networkListBox.Items[0] : null;
        }

        /// <summary>
        /// Connects to the network chosen in the list, or the first one listed.
        /// </summary>
        public void ConnectChosenNetwork()
        {
            NetworkDisplayItem ndi = ChosenItem();
            if (ndi != null)
            {
                // Does nothing when the list is empty.
                NetworkHandler.Singleton.ConnectNetwork(ndi.WmxNetwork);
            }
        }

        /// <summary>
        /// Lists the available networks anew, keeping the chosen one chosen unless told to clear
        /// the choice.
        /// </summary>
        public void UpdateUI(bool clearChoice)
        {
            // The choice is read before Items.Clear, which would drop the selection.
            NetworkDisplayItem chosen = clearChoice ? null : (NetworkDisplayItem)_networkListBox.SelectedItem;
            // A copy, so sorting never reorders NetworkHandler's own collection.
            List<NetworkDisplayItem> networks = new List<NetworkDisplayItem>(NetworkHandler.AvailableNetworks);
            if (_comparer != null)
            {
                networks.Sort(_comparer);
            }
            // Holds the repaint until all rows are in, so the list does not flicker row by row.
            _networkListBox.BeginUpdate();
            _networkListBox.Items.Clear();
            foreach (NetworkDisplayItem ndi in networks)
            {
                _networkListBox.Items.Add(ndi);
                // If several rows match, the last one ends up selected; if none matches, nothing
                // is selected and ChosenItem falls back to the first row.
                if (chosen != null && NetworkHandler.IsSameNetwork(ndi, chosen))
                {
                    _networkListBox.SelectedItem = ndi;
                }
            }
            _networkListBox.EndUpdate();

            ApplicationState state = ApplicationState.Singleton;
            // The list and both buttons are enabled just as ApplicationState decides for their
            // ids.
            _networkListBox.Enabled = state.ShouldControlBeEnabled(DashboardControlEnum.NetworkListPanel_NetworkListBox);
            _searchForNetworksBtn.BtnEnabled = state.ShouldControlBeEnabled(DashboardControlEnum.NetworkListPanel_SearchForNetworksBtn);
            _connectBtn.BtnEnabled = state.ShouldControlBeEnabled(DashboardControlEnum.NetworkListPanel_ConnectBtn);
        }

        /// <summary>
        /// Draws a row's columns side by side: each column's icons, then its text.
        /// </summary>
        private void OnDrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // An index of -1 is drawn when the list has no rows; only the background is painted.
            if (e.Index < 0)
            {
                return;
            }
            NetworkDisplayItem ndi = (NetworkDisplayItem)_networkListBox.Items[e.Index];
            int x = e.Bounds.Left;
            foreach (NDIAvailNetworkListboxColumn column in ndi.AvailNetworkListboxColumns)
            {
                // itemX moves across one column while x stays at the column's left edge.
                int itemX = x;
                foreach (NDIAvailNetworkListboxColumnItem item in column.Items)
                {
                    NDIAvailNetworkListboxColumnIcon icon = item as NDIAvailNetworkListboxColumnIcon;
                    NDIAvailNetworkListboxColumnText text = item as NDIAvailNetworkListboxColumnText;
                    if (icon != null && icon.Visible && icon.Icon != null)
                    {
                        // Centers the icon vertically: a 16 pixel icon in a 24 pixel row is drawn
                        // 4 pixels below the row's top.
                        e.Graphics.DrawImage(icon.Icon, itemX, e.Bounds.Top + (e.Bounds.Height - icon.Icon.Height) / 2);
                        // The next item in the column starts 2 pixels after this icon.
                        itemX += icon.Icon.Width + 2;
                    }
                    else if (text != null)
                    {
                        // The text takes the column's remaining width: in a column at x = 0 that
                        // is 100 wide, after one 16 pixel icon itemX is 18, so the text gets 82
                        // pixels and is cut with an ellipsis beyond that. itemX does not move
                        // after text, so a later item would start at the same place.
                        TextRenderer.DrawText(e.Graphics, text.Text, e.Font, new Rectangle(itemX, e.Bounds.Top, x + column.ColWidth - itemX, e.Bounds.Height),
                            e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                    }
                }
                // The next column starts one full ColWidth on, however much of this one was
                // filled.
                x += column.ColWidth;
            }
            e.DrawFocusRectangle();
        }
    }
}

/*
 * Describes the columns a network item shows in a list box. Each column has a width and an ordered
 * list of items, and each item is either an icon (with tooltip and visibility flag) or a text
 * (with a set of allowed line-break characters). The empty abstract base lets one list hold both
 * kinds, so a reader must test each item's actual type. All of these types are serializable
 * because NetworkDisplayItem.Clone copies them through binary serialization.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Intel.Mobile.WiMAXCU.Common
{
    #region NDIAvailNetworkListboxColumn

    [Serializable]
    public class NDIAvailNetworkListboxColumn
    {
        #region Public Properties

        public int ColWidth
        {
            get { return _colWidth; }
            set { _colWidth = value; }
        }

        /// <summary>
        /// Starts as an empty list, but the setter may replace it wholesale, including with null.
        /// </summary>
        public List<NDIAvailNetworkListboxColumnItem> Items
        {
            get { return _itemList; }
            set { _itemList = value; }
        }

        #endregion

        #region Private Properties
        private int _colWidth;
        private List<NDIAvailNetworkListboxColumnItem> _itemList = new List<NDIAvailNetworkListboxColumnItem>();

        #endregion


    }
    #endregion
    #region NDIAvailNetworkListboxColumnItem

    [Serializable]
    public abstract class NDIAvailNetworkListboxColumnItem
    {
    }
    #endregion
    #region NDIAvailNetworkListboxColumnIcon

    [Serializable]
    public class NDIAvailNetworkListboxColumnIcon : NDIAvailNetworkListboxColumnItem
    {
        #region Public Properties

        public Bitmap Icon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        public string IconTooltip
        {
            get { return _iconTooltip; }
            set { _iconTooltip = value; }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        #endregion

        #region Private Properties
        private Bitmap _icon;
        private string _iconTooltip;
        /// <summary>
        /// Icons start visible. Hiding one does not clear its bitmap or tooltip.
        /// </summary>
        private bool _visible = true;

        #endregion

    }
    #endregion
    #region NDIAvailNetworkListboxColumnText

    [Serializable]
    public class NDIAvailNetworkListboxColumnText : NDIAvailNetworkListboxColumnItem
    {
        #region Public Properties

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        /// <summary>
        /// Has no setter, so characters are added to this list in place; it starts empty.
        /// </summary>
        public List<char> ValidLineBreakChars
        {
            get { return _validLineBreakChars; }
        }
        #endregion

        #region Private Properties
        private string _text;
        private List<char> _validLineBreakChars = new List<char>();

        #endregion
		
	}
	#endregion
}

/*
 * Holds one label and value pair as unchecked get/set properties, with a colour for the value and
 * an optional bitmap icon; instances are marked serializable.
 */
using System;
using System.Drawing;

namespace Intel.Mobile.WiMAXCU.Common
{
    [Serializable()]
    public class NDIDetail
    {
        private string _label;

        public string Label
        {
            get { return _label; }
            set { _label = value; }
        }

        private string _value;

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// Starts as black, so the colour has a value even if never assigned.
        /// </summary>
        private Color _valueForeColor = Color.Black;

        public Color ValueForeColor
        {
            get { return _valueForeColor; }
            set { _valueForeColor = value; }
        }

        private Bitmap _icon;

        public Bitmap Icon
        {
            get { return _icon; }
            set { _icon = value; }
        }

    }
}

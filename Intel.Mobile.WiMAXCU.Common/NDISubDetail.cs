/*
 * Holds one block of detail text: a heading and two body lines, each with its own text, colour,
 * optional icon and icon tooltip. It does no drawing or validation itself. It is serializable
 * because NetworkDisplayItem keeps a list of these and clones that list by binary serialization.
 */
using System;
using System.Drawing;


namespace Intel.Mobile.WiMAXCU.Common
{
    [Serializable]
    public class NDISubDetail
    {        
        #region Public Properties

        public String HeadingText
        {
            get { return _headingText; }
            set { _headingText = value; }
        }

        public Color HeadingForeColor
        {
            get { return _headingForeColor; }
            set { _headingForeColor = value; }
        }

        public String BodyTextLine1
        {
            get { return _bodyTextLine1; }
            set { _bodyTextLine1 = value; }
        }

        public Color BodyLine1ForeColor
        {
            get { return _bodyLine1ForeColor; }
            set { _bodyLine1ForeColor = value; }
        }

        /// <summary>
        /// Stored by reference: the setter keeps the given bitmap without copying or disposing it.
        /// </summary>
        public Bitmap BodyIconLine1
        {
            get { return _bodyIconLine1; }
            set { _bodyIconLine1 = value; }
        }

        public String BodyIconLine1Tooltip
        {
            get { return _bodyIconLine1Tooltip; }
            set { _bodyIconLine1Tooltip = value; }
        }

        public String BodyTextLine2
        {
            get { return _bodyTextLine2; }
            set { _bodyTextLine2 = value; }
        }

        public Color BodyLine2ForeColor
        {
            get { return _bodyLine2ForeColor; }
            set { _bodyLine2ForeColor = value; }
        }

        public Bitmap BodyIconLine2
        {
            get { return _bodyIconLine2; }
            set { _bodyIconLine2 = value; }
        }

        public String BodyIconLine2Tooltip
        {
            get { return _bodyIconLine2Tooltip; }
            set { _bodyIconLine2Tooltip = value; }
        }
        #endregion
    
        #region Private Properties

        /// <summary>
        /// All three colours default to black. The texts, icons and tooltips stay null until set,
        /// so an unset heading or second line reads as null.
        /// </summary>
        private Color _headingForeColor = Color.Black;
        private string _headingText;

        private string _bodyTextLine1;
        private Color _bodyLine1ForeColor = Color.Black;
        private Bitmap _bodyIconLine1;
        private String _bodyIconLine1Tooltip;

        private string _bodyTextLine2;
        private Color _bodyLine2ForeColor = Color.Black;
        private Bitmap _bodyIconLine2;
        private String _bodyIconLine2Tooltip;
        #endregion
    }
}

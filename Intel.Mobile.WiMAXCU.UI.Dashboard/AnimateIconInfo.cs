/*
 * An enum names three animation states, and a small class pairs a list of icons with a position in
 * it.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Intel.Mobile.WiMAXCU.UI.Dashboard 
{
	public enum AnimatedGifEnum
	{
		None,
		Connecting,
		Searching
	};
	internal class AnimateIconInfo 
	{
		public List<Icon> Icons 
		{ 
			get { return _iconList; }
			set { _iconList = value; }
		}

		/// <summary>
		/// Null until a list is assigned through Icons.
		/// </summary>
		private List<Icon> _iconList = null;

		public int CurrentIconIndex 
		{ 
			get { return _currentIconIndex; }
			set { _currentIconIndex = value; }
		}
		
		private int _currentIconIndex = 0;
	}
}

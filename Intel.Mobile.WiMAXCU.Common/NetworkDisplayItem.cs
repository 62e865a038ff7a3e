/*
 * Bundles what the interface shows for one network: the underlying WiMAXNetwork, its name,
 * topology and signal icons, tray tooltips, and lists of detail blocks and list-box columns. Two
 * items are equal when their networks share the same NSP name and NSP id, whatever their icons or
 * text. Clone makes an independent deep copy by serializing the whole object graph to memory and
 * reading it back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Intel.Mobile.WiMAXCU.Common
{
	[Serializable]
	public class NetworkDisplayItem : ICloneable
	{
		private WiMAXNetwork _wmxNetwork;
		private String _networkName;
        
        /// <summary>
        /// The three lists have no setters: they start empty, are filled in place, and are copied
        /// together with their contents by Clone.
        /// </summary>
        public List<NDISubDetail> SubDetails
        {
            get { return _subDetails; }
        }
        
        public List<NDIDetail> Details
        {
            get { return _details; }
        }

        public List<NDIAvailNetworkListboxColumn> AvailNetworkListboxColumns
        {
            get { return _availNetworkListboxColumns; }
        }

        private List<NDISubDetail> _subDetails = new List<NDISubDetail>();
        private List<NDIDetail> _details = new List<NDIDetail>();
        private List<NDIAvailNetworkListboxColumn> _availNetworkListboxColumns = new List<NDIAvailNetworkListboxColumn>();
        
        public Bitmap LargeTopologyIcon
		{
			get
			{
				return _largeTopologyIcon;
			}
			set
			{
				_largeTopologyIcon = value;
			}
		}
		public Bitmap SmallTopologyNormalIcon
		{
			get
			{
				return _smallTopologyNormalIcon;
			}
			set
			{
				_smallTopologyNormalIcon = value;
			}
		}
		public Bitmap SmallTopologyPressedIcon
		{
			get
			{
				return _smallTopologyPressedIcon;
			}
			set
			{
				_smallTopologyPressedIcon = value;
			}
		}
		public Bitmap SmallTopologyRollOverIcon
		{
			get
			{
				return _smallTopologyRollOverIcon;
			}
			set
			{
				_smallTopologyRollOverIcon = value;
			}
		}
		public Bitmap LargeSignalIcon
		{
			get
			{
				return _largeSignalIcon;
			}
			set
			{
				_largeSignalIcon = value;
			}
		}
		
		private Bitmap _largeTopologyIcon;
		
		private Bitmap _smallTopologyNormalIcon;
		private Bitmap _smallTopologyPressedIcon;
		private Bitmap _smallTopologyRollOverIcon;
		
		private Bitmap _largeSignalIcon;

		public string ConnectedTaskTrayTooltip
		{
			get { return _connectedTaskTrayTooltip; }
			set { _connectedTaskTrayTooltip = value; }
		}
		public string AcquiringIPAddressTaskTrayTooltip
		{
			get { return _acquiringIPAddressTaskTrayTooltip; }
			set { _acquiringIPAddressTaskTrayTooltip = value; }
		}
		public string InvalidIPAddressTaskTrayTooltip
		{
			get { return _invalidIPAddressTaskTrayTooltip; }
			set { _invalidIPAddressTaskTrayTooltip = value; }
		}
        
		private string _connectedTaskTrayTooltip;
		private string _acquiringIPAddressTaskTrayTooltip;
		private string _invalidIPAddressTaskTrayTooltip;
		
		public WiMAXNetwork WmxNetwork
		{
			get
			{
				return _wmxNetwork;
			}
			set
			{
				_wmxNetwork = value;
			}
		}
		public String NetworkName
		{
			get
			{
				return _networkName;
			}
			set
			{
				_networkName = value;
			}
		}
		
		/// <summary>
		/// Only NSPName and NSPId are compared; a null argument or one that is not a
		/// NetworkDisplayItem gives false.
		/// </summary>
		public override bool Equals(object obj)
		{
			NetworkDisplayItem ndiComp = obj as NetworkDisplayItem;
			if (ndiComp != null)
			{
				if ((ndiComp.WmxNetwork.NSPName.Equals(this.WmxNetwork.NSPName)) &&
				(ndiComp.WmxNetwork.NSPId == this.WmxNetwork.NSPId))
				{
					return true;
				}
			}
			return false;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

        /// <summary>
        /// Names longer than maxLength + 3 are cut to maxLength characters followed by "...". With
        /// maxLength 10, a 14-character name becomes 13 characters, while a 13-character name is
        /// returned whole, since the dots would not make it shorter. Null is returned unchanged.
        /// </summary>
        public static String ShortenNetworkName(int maxLength, String networkName)
        {
            if (networkName == null)
            {
                return networkName;
            }

            if (networkName.Length > maxLength + 3)
            {
                return String.Format("{0}...", networkName.Substring(0, maxLength));

            }
            return networkName;
        }
        
        public object Clone()
        {
            // Every object reachable from this item, including the network and the bitmaps, goes
            // through BinaryFormatter, so any one that is not serializable makes Serialize throw.
            MemoryStream memStream = new MemoryStream();
            BinaryFormatter binFormatter = new BinaryFormatter();
            
            binFormatter.Serialize(memStream, this);

            // Rewinds the stream so Deserialize reads from the start of what was just written.
            memStream.Position=0;
            Object myObject = binFormatter.Deserialize( memStream);
            memStream.Close();
            return myObject;
        }

        /// <summary>
        /// Returns NetworkName as it is, including null.
        /// </summary>
        public override string ToString()
        {
            return NetworkName;
        }
	}
}

/*
 * Carries a snapshot of one connection's state: its status, address, radio readings, traffic
 * counters, and security and realm flags, all as plain read-write properties with no checks. Three
 * validity flags record whether the link, statistics and security groups hold usable data. The
 * class is serializable, so a filled object can be copied or passed around whole.
 */
using System;
using System.Collections.Generic;

namespace Intel.Mobile.WiMAXCU.Common
{
    [Serializable]
    public class ConnectionInfo
    {
        private string _ipV4Address;
        private uint _frequency;
        private double _power;
        private ulong _bytesReceived;
        private ulong _bytesSent;
        private ulong _packetsReceived;
        private ulong _packetsSent;
        private bool _serviceFlowsEncrypted;
        private bool _securityEnabled;
        private bool _realmMismatchDetected;

        /// <summary>
        /// A new object therefore reports disconnected before any caller sets Status.
        /// </summary>
        public ConnectionInfo()
        {
            _connectionStatus = CONNECTION_STATUS.CONNECTION_STATUS_DISCONNECTED;
        }

        #region ValidDataFlags
        /// <summary>
        /// All three validity flags start true, so a fresh object reports every group as valid
        /// while its address is still null and its counters are zero.
        /// </summary>
        private bool _linkStatusInfoValid = true;
        public bool LinkStatusInfoValid
        {
            get
            {
                return _linkStatusInfoValid;
            }
            set
            {
                _linkStatusInfoValid = value;
            }
        }

        private bool _statisticsInfoValid = true;
        public bool StatisticsInfoValid
        {
            get
            {
                return _statisticsInfoValid;
            }
            set
            {
                _statisticsInfoValid = value;
            }
        }

        private bool _securityInfoValid = true;
        public bool SecurityInfoValid
        {
            get
            {
                return _securityInfoValid;
            }
            set
            {
                _securityInfoValid = value;
            }
        }
        #endregion

        private CONNECTION_STATUS _connectionStatus = CONNECTION_STATUS.CONNECTION_STATUS_DISCONNECTED;
        public CONNECTION_STATUS Status
        {
            get
            {
                return _connectionStatus;
            }
            set
            {
                _connectionStatus = value;
            }
        }

        /// <summary>
        /// Stored as text with no format check. It is null until set, unlike BaseStationId and
        /// ActualRealm, which start as empty strings.
        /// </summary>
        public String IPv4Address
        {
            get
            {
                return _ipV4Address;
            }
            set
            {
                _ipV4Address = value;
            }
        }

        /// <summary>
        /// Set and returned exactly as given; no unit conversion or range check happens here.
        /// </summary>
        public UInt32 Frequency
        {
            get
            {
                return _frequency;
            }
            set
            {
                _frequency = value;
            }
        }


        public double Power
        {
            get
            {
                return _power;
            }
            set
            {
                _power = value;
            }
        }

        private string _bsId="";
        public string BaseStationId
        {
            get
            {
                return _bsId;
            }
            set
            {
                _bsId = value;
            }
        }

        /// <summary>
        /// The four traffic counters are 64-bit unsigned, start at zero and cannot go negative. The
        /// class stores whatever value is set and never adds to it.
        /// </summary>
        public UInt64 BytesReceived
        {
            get
            {
                return _bytesReceived;
            }
            set
            {
                _bytesReceived = value;
            }
        }

        public UInt64 BytesSent
        {
            get
            {
                return _bytesSent;
            }
            set
            {
                _bytesSent = value;
            }
        }

        public UInt64 PacketsReceived
        {
            get
            {
                return _packetsReceived;
            }
            set
            {
                _packetsReceived = value;
            }
        }

        public UInt64 PacketsSent
        {
            get
            {
                return _packetsSent;
            }
            set
            {
                _packetsSent = value;
            }
        }

        public bool SecurityEnabled
        {
            get
            {
                return _securityEnabled;
            }
            set
            {
                _securityEnabled = value;
            }
        }

        public bool ServiceFlowsEncrypted
        {
            get
            {
                return _serviceFlowsEncrypted;
            }
            set
            {
                _serviceFlowsEncrypted = value;
            }
        }

		/// <summary>
		/// Set independently of ActualRealm; nothing here keeps the flag and the realm string in
		/// step.
		/// </summary>
		public bool RealmMismatchDetected
		{
			get
			{
				return _realmMismatchDetected;
			}
			set
			{
				_realmMismatchDetected = value;
			}
		}

		/// <summary>
		/// Starts as an empty string, so reading it before it is set gives "" rather than null.
		/// </summary>
		private string _actualRealm = "";
		public string ActualRealm
		{
			get
			{
				return _actualRealm;
			}
			set
			{
				_actualRealm = value;
			}
		}

		private List<string> _expectedRealms = new List<string>();
    }
}

/*
 * Stores one network's NSP name and id, profile, signal readings, traffic counters and support
 * address, plus a ConnectionInfo with link, statistics and security details. Every property is a
 * plain getter and setter with no checks, so values are kept exactly as given. Clone writes the
 * whole object graph to a memory stream with BinaryFormatter and reads it back. That only works
 * while this class and every type it references, profile and connection included, are marked
 * Serializable. NetworkDisplayItem.Clone copies this type the same way through its WmxNetwork
 * field.
 */
using System;

using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Intel.Mobile.WiMAXCU.Common
{
    /// <summary>
    /// One network as reported by the device. Clone gives a deep copy, profile and connection
    /// included.
    /// </summary>
    [Serializable]
    public class WiMAXNetwork : ICloneable
    {
        /// <summary>
        /// Starts null. NetworkDisplayItem.Equals calls Equals on this value, so a network with no
        /// name set makes that comparison throw.
        /// </summary>
        private string _nspName;
        public string NSPName
        {
            get
            {
                return _nspName;
            }
            set
            {
                _nspName = value;
            }
        }

        private UInt32 _nspId;
        /// <summary>
        /// The NSP name and this id together are what NetworkDisplayItem.Equals uses to match
        /// networks.
        /// </summary>
        public UInt32 NSPId
        {
            get
            {
                return _nspId;
            }
            set
            {
                _nspId = value;
            }
        }

        /// <summary>
        /// Starts null until a caller sets it. Clone copies it along with the network.
        /// </summary>
        private WiMAXProfile _profile;
        public WiMAXProfile Profile
        {
            get
            {
                return _profile;
            }
            set
            {
                _profile = value;
            }
        }

        #region Signal Qualitiers

        private SIGNAL_BARS _signalBars;
        public SIGNAL_BARS SignalBars
        {
            get
            {
                return _signalBars;
            }
            set
            {
                _signalBars = value;
            }
        }

        private UInt32 _linkQuality;
        public UInt32 LinkQuality
        {
            get
            {
                return _linkQuality;
            }
            set
            {
                _linkQuality = value;
            }
        }

        /// <summary>
        /// RSSI is a double and can hold negative readings, while CINR is unsigned and cannot.
        /// </summary>
        private double _rssi;
        public double RSSI
        {
            get
            {
                return _rssi;
            }
            set
            {
                _rssi = value;
            }
        }

        private UInt32 _cinr;
        public UInt32 CINR
        {
            get
            {
                return _cinr;
            }
            set
            {
                _cinr = value;
            }
        }

        #endregion

        private bool _activated;
        public bool Activated
        {
            get { return _activated; }
            set { _activated = value; }
        }

        private UInt32 _profileId;
        public UInt32 ProfileId
        {
            get { return _profileId; }
            set { _profileId = value; }
        }

        private SIGNAL_QUALITY _signalQuality;
        public SIGNAL_QUALITY SignalQuality
        {
            get { return _signalQuality; }
            set { _signalQuality = value; }
        }

        /// <summary>
        /// Power and Frequency here are separate from the fields of the same name in Connection.
        /// Nothing in this class keeps the two in step.
        /// </summary>
        private double _power;
        public double Power
        {
            get { return _power; }
            set { _power = value; }
        }

        private UInt32 _frequency;
        public UInt32 Frequency
        {
            get { return _frequency; }
            set { _frequency = value; }
        }

        /// <summary>
        /// An unsigned 32-bit count of seconds, so it can hold up to 4,294,967,295 seconds, about
        /// 136 years.
        /// </summary>
        private UInt32 _numSecondsConnected;
        public UInt32 NumSecondsConnected
        {
            get { return _numSecondsConnected; }
            set { _numSecondsConnected = value; }
        }

        /// <summary>
        /// These counters are separate from the ones in Connection. Setting one does not update the
        /// other.
        /// </summary>
        private UInt64 _bytesSent;
        public UInt64 BytesSent
        {
            get { return _bytesSent; }
            set { _bytesSent = value; }
        }

        private UInt64 _bytesReceived;
        public UInt64 BytesReceived
        {
            get { return _bytesReceived; }
            set { _bytesReceived = value; }
        }

        private UInt64 _packetsSent;
        public UInt64 PacketsSent
        {
            get { return _packetsSent; }
            set { _packetsSent = value; }
        }

        private UInt64 _packetsReceived;
        public UInt64 PacketsReceived
        {
            get { return _packetsReceived; }
            set { _packetsReceived = value; }
        }

        private String _customerSupportURL;
        public String CustomerSupportURL
        {
            get
            {
                return _customerSupportURL;
            }
            set
            {
                _customerSupportURL = value;
            }
        }

        /// <summary>
        /// Every network starts with a disconnected ConnectionInfo, so Connection is not null
        /// unless a caller sets it to null.
        /// </summary>
        private ConnectionInfo _connection = new ConnectionInfo();
        public ConnectionInfo Connection
        {
            get
            {
                return _connection;
            }
            // Assigning replaces the whole ConnectionInfo. Anyone still holding the old instance
            // keeps seeing its old values.
            set
            {
                _connection = value;
            }
        }


        public object Clone()
        {
            MemoryStream memStream = new MemoryStream();
            BinaryFormatter binFormatter = new BinaryFormatter();

            binFormatter.Serialize(memStream, this);

            // Serialize leaves the stream positioned at its end. Without this rewind, Deserialize
            // would find no data and throw.
            memStream.Position = 0;
            Object myObject = binFormatter.Deserialize(memStream);
            memStream.Close();
            // The copy comes back typed as object, so callers must cast it to WiMAXNetwork.
            return myObject;
        }

    }

}

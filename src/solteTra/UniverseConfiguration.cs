using System;
using System.Windows.Forms;

namespace solteTra
{
    /// <summary>
    /// This user control, contains settings for a DMX Universe
    /// </summary>
    public partial class UniverseConfiguration : UserControl
    {
        /// <summary>
        /// One instance edits the settings of one port. The designer limits the sliders: update
        /// rate 1–40 hz, broadcast threshold 0–20, discovery period 5–240 s and packet spacing
        /// 1–120 s.
        /// </summary>
        public UniverseConfiguration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Get or set which operation mode this universe should be in, either tx or recieve
        /// </summary>
        public ArtNet.OperationMode OperationMode
        {
            get
            {
                // Anything other than Receive reads as Transmit. The setter likewise selects
                // Transmit for any value other than Receive.
                if (radioButtonReceive.Checked)
                {
                    return ArtNet.OperationMode.Receive;
                }
                else
                {
                    return ArtNet.OperationMode.Transmit;
                }
            }

            set
            {
                if (value == ArtNet.OperationMode.Receive)
                {
                    radioButtonReceive.Checked = true;
                }
                else
                {
                    radioButtonTransmit.Checked = true;
                }
            }
        }

        /// <summary>
        /// Get or set, which merge more this universe should be in, either HTP or LTP
        /// </summary>
        public ArtNet.MergeMode MergeMode
        {
            get
            {
                // Any value other than HTP is shown and returned as LTP.
                if (radioButtonHTP.Checked)
                {
                    return ArtNet.MergeMode.HTP;
                }
                else
                {
                    return ArtNet.MergeMode.LTP;
                }
            }

            set
            {
                if (ArtNet.MergeMode.HTP == value)
                {
                    radioButtonHTP.Checked = true;
                }
                else
                {
                    radioButtonLTP.Checked = true;
                }
            }
        }

        /// <summary>
        /// Get or set, update rate of this universe in hz
        /// </summary>
        public ushort UpdateRate
        {
            get
            {
                // DisplayValue is a double, and Convert.ToUInt16 rounds it to the nearest whole
                // number with ties to even. Example: 24.5 gives 24.
                return Convert.ToUInt16(customSilderUpdateRate.DisplayValue);
            }

            set
            {
                customSilderUpdateRate.DisplayValue = value;
            }
        }

        /// <summary>
        /// Get or set, RDM device discovery period of this universe
        /// </summary>
        public ushort DiscoveryPeriod
        {
            get
            {
                return Convert.ToUInt16(customSilderDiscoveryPeriod.DisplayValue);
            }

            set
            {
                customSilderDiscoveryPeriod.DisplayValue = value;
            }
        }

        /// <summary>
        /// Get or set, RDM device packet spacing for this universe
        /// </summary>
        public ushort PacketSpacing
        {
            get
            {
                return Convert.ToUInt16(customSilderPacketSpacing.DisplayValue);
            }

            set
            {
                customSilderPacketSpacing.DisplayValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the broadcast threshold for artnet packets, this is defined as number of devices before we will broadcast instead of unicast
        /// </summary>
        public byte BroadcastThreshold
        {
            get
            {
                // Convert.ToByte throws above 255, but the slider's maximum of 20 keeps it far
                // below that.
                return Convert.ToByte(customSilderBroadcastThreshold.DisplayValue);
            }

            set
            {
                customSilderBroadcastThreshold.DisplayValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the DMX universe associated with this instance
        /// </summary>
        public byte DMXUniverse
        {
            get
            {
                return universeSelector1.Universe;
            }

            set
            {
                universeSelector1.Universe = value;
            }
        }
        
        /// <summary>
        /// Updates the controls in this form, from a settings packet
        /// </summary>
        public void UpdateFromSettingsPacket(ArtNet.ArtNetPacketSettings Packet, int Port)
        {
            // Port indexes PortSettings; an out-of-range port throws on this first read, so no
            // control is changed. Each setter updates its control immediately.
            OperationMode = Packet.PortSettings[Port].OperationMode;
            MergeMode = Packet.PortSettings[Port].MergeMode;
            UpdateRate = Packet.PortSettings[Port].UpdateRate;
            BroadcastThreshold = Packet.PortSettings[Port].ARTNETBroadcastThreshold;
            DiscoveryPeriod = Packet.PortSettings[Port].DiscoveryPeriod;
            PacketSpacing = Packet.PortSettings[Port].DiscoveryPacketSpacing;
            DMXUniverse = Packet.PortSettings[Port].DMXUniverse;
        }

        private void UniverseConfiguration_Load(object sender, EventArgs e)
        {

        }

        public event ControlEventHandler UpdateClickedEvent;
        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            if (UpdateClickedEvent != null)
            {
                // The control passes itself as the argument, so a parent hosting several universes
                // can tell which one asked for the update.
                UpdateClickedEvent(this, new ControlEventArgs(this));
            }
        }
    }
}

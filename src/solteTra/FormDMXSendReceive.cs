/*
 * Shows Art-Net DMX data for one chosen universe, or generates DMX frames and broadcasts them. In
 * receive mode the communicator's packet event stores the latest packet per source address and
 * merges all sources into the display, by highest value (HTP) or by latest change (LTP). In
 * transmit mode a System.Threading timer, firing every 25 ms until the update-rate track bar
 * changes it, asks the current animation mode for a frame, shows it and broadcasts it. A second
 * timer publishes the packet count once a second. The source table is locked wherever it is used,
 * and label, list and title updates are marshalled to the UI thread.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Net;
using System.Collections.Generic;
using ArtNet;
using Timer = System.Threading.Timer;

namespace solteTra
{
    public partial class FormDMXSendReceive : Form
    {
        /// <summary>
        /// Runs _UpdateTimer_Tick on a thread-pool thread, whatever the mode; only its period
        /// changes.
        /// </summary>
        Timer _UpdateTimer;
        Timer _ReceiveRateTimer;

        /// <summary>
        /// True sends frames on each update tick and lets the display be edited; false shows
        /// incoming packets instead.
        /// </summary>
        private bool _IsTransmitting;
        /// <summary>
        /// Produces each transmitted frame; every pattern button replaces it with a fresh instance.
        /// </summary>
        private AnimationMode _AnimationMode;
        private ArtnetCommunicator _Communicator;
        private string _OriginalName;
        /// <summary>
        /// Latest DMX packet per sender for the selected receive universe; cleared whenever that
        /// universe changes.
        /// </summary>
        private Dictionary<IPAddress, ArtNetPacketDMX> _ReceivedPackets;
        /// <summary>
        /// Set when a sender is added or the table is cleared, so the device list is rebuilt only
        /// then and not on every packet.
        /// </summary>
        private bool _ShouldUpdateDeviceList;
        private int _ReceiveRate;
        /// <summary>
        /// Packets counted since the last one-second tick; only packets from the first sender the
        /// table enumerates are counted.
        /// </summary>
        private int _ReceiveRateCounter;
        private int _ReceivedLength;

        /// <summary>
        /// Frame length asked of the animation mode, kept within 1 to 512 by the channel track bar.
        /// </summary>
        private int _DMXLength = 512;

        public FormDMXSendReceive(ArtnetCommunicator Communicator)
        {
            InitializeComponent();

            _OriginalName = this.Text;
            _Communicator = Communicator;
            _ReceivedPackets = new Dictionary<IPAddress,ArtNetPacketDMX>();
            _Communicator.ReceivedArtNetPacketEvent += _Communicator_ReceivedArtNetPacketEvent;

            _AnimationMode = new AnimationModeManual();
            SetButtonColors(Color.LightGreen, buttonManual);

            // Both timers start at once (due time 0), so InitializeComponent must already have run
            // because their callbacks touch controls.
            _UpdateTimer = new Timer(_UpdateTimer_Tick, _UpdateTimer, 0, 25);
            _ReceiveRateTimer = new Timer(_ReceiveRateTimer_Tick, _ReceiveRateTimer, 0, 1000);
            universeSelectorRX.UniverseChangedEvent += universeSelectorRX_UniverseChangedEvent;

            SetReceiveMode();
        }

        /// <summary>
        /// Senders from the old universe no longer apply, so all are dropped and the device list is
        /// rebuilt empty.
        /// </summary>
        void universeSelectorRX_UniverseChangedEvent(UniverseSelector Source, byte Universe)
        {
            lock (_ReceivedPackets)
            {
                _ReceivedPackets.Clear();
            }
            _ShouldUpdateDeviceList = true;
            UpdateReceivedDMXDataListBox();
        }

        /// <summary>
        /// Called from the packet handler and from the UI thread; off the UI thread it waits for
        /// the UI thread to run it.
        /// </summary>
        private void UpdateReceivedDMXDataListBox()
        {
            if (InvokeRequired)
            {
                Invoke(new UpdateReceivedDMXDataListBoxDelegate(UpdateReceivedDMXDataListBox));
                return;
            }

            listViewDevices.Items.Clear();
            ListViewItem item;

            lock (_ReceivedPackets)
            {
                foreach (ArtNetPacketDMX p in _ReceivedPackets.Values)
                {
                    item = new ListViewItem(p.Source.ToString());
                    listViewDevices.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Ignored entirely while transmitting; the exact type check also rejects any subclass of
        /// the DMX packet type.
        /// </summary>
        void _Communicator_ReceivedArtNetPacketEvent(ArtNetPacket Packet)
        {
            if (!_IsTransmitting && Packet.GetType() == typeof(ArtNetPacketDMX))
            {
                ArtNetPacketDMX dmxPacket = (ArtNetPacketDMX)Packet;
                ArtNetPacketDMX oldDMXPacket = null;

                if (dmxPacket.Universe == universeSelectorRX.Universe)
                {
                    // Guards the source table while the receive rate is counted and the merged
                    // values are computed.
                    lock (_ReceivedPackets)
                    {
                        // With one sender at 40 packets a second this gives 40; a second sender's
                        // packets are not counted. The first packet from a new sender never
                        // counts, because the table is still empty when it arrives.
                        if (_ReceivedPackets.Values.Count > 0)
                        {
                            List<ArtNetPacketDMX> packets = new List<ArtNetPacketDMX>(_ReceivedPackets.Values);

                            if (packets[0].Source.Equals(dmxPacket.Source))
                            {
                                _ReceiveRateCounter++;
                            }
                        }

                        // The sender's previous packet is kept so LTP mode can see which channels
                        // changed.
                        if (_ReceivedPackets.ContainsKey(Packet.Source))
                        {
                            oldDMXPacket = _ReceivedPackets[Packet.Source];
                            _ReceivedPackets[Packet.Source] = dmxPacket;
                        }
                        else
                        {
                            _ReceivedPackets.Add(Packet.Source, dmxPacket);
                            _ShouldUpdateDeviceList = true;
                        }

                        // HTP starts from a copy of the longest packet, then raises each channel
                        // to the highest value any sender holds. Example: A = [10,200], B =
                        // [50,100,30] gives [50,100,30], then [50,200,30]. Indexing is in range
                        // because no packet is longer than the copy.
                        if (radioButtonHTP.Checked)
                        {
                            byte[] maxChannels = null;
                            int maxChannelCount = 0;

                            foreach (ArtNetPacketDMX p in _ReceivedPackets.Values)
                            {
                                if (p.Data.Count > maxChannelCount)
                                {
                                    maxChannelCount = p.Data.Count;
                                    maxChannels = new byte[p.Data.Count];
                                    p.Data.CopyTo(maxChannels);
                                }
                            }

                            foreach (ArtNetPacketDMX p in _ReceivedPackets.Values)
                            {
                                for (int i = 0; i < p.Data.Count; i++)
                                {
                                    if (p.Data[i] > maxChannels[i])
                                    {
                                        maxChannels[i] = p.Data[i];
                                    }
                                }
                            }

                            _ReceivedLength = maxChannels.Length;
                            dmxDisplayControl.SetValues(maxChannels);
                        }
                        else
                        {
                            // LTP needs a previous packet from this sender, so a sender's first
                            // packet leaves the display unchanged.
                            if (oldDMXPacket != null)
                            {
                                // Starts from what is on screen, padded to the new packet's
                                // length, and writes only channels this sender changed since its
                                // last packet or channels past its old length. Example: display
                                // [100,100], old [0,0], new [0,50] gives [100,50].
                                byte[] newData = dmxDisplayControl.DMXValues;
                                int maxLength = newData.Length > dmxPacket.Data.Count ? newData.Length : dmxPacket.Data.Count;
                                byte[] actualData = new byte[maxLength];
                                newData.CopyTo(actualData, 0);

                                int oldLength = oldDMXPacket.Data.Count > dmxPacket.Data.Count ? dmxPacket.Data.Count : oldDMXPacket.Data.Count;

                                for (int i = 0; i < dmxPacket.Data.Count; i++)
                                {
                                    if (i < oldLength)
                                    {
                                        if (dmxPacket.Data[i] != oldDMXPacket.Data[i])
                                        {
                                            actualData[i] = dmxPacket.Data[i];
                                        }
                                    }
                                    else
                                    {
                                        actualData[i] = dmxPacket.Data[i];
                                    }
                                }

                                _ReceivedLength = actualData.Length;
                                dmxDisplayControl.SetValues(actualData);
                            }
                        }

                        dmxDisplayControl.DisplayOnly = true;
                        UpdateReceiveTransmit();
                    }

                    // Kept outside the lock: the list rebuild waits on the UI thread, which takes
                    // the same lock, so calling it while holding the lock could deadlock.
                    if (_ShouldUpdateDeviceList)
                    {
                        _ShouldUpdateDeviceList = false;
                        UpdateReceivedDMXDataListBox();
                    }
                }
            }
        }

        /// <summary>
        /// Used at start-up, by the Receive button and on close, so closing the window always stops
        /// transmission.
        /// </summary>
        public void SetReceiveMode()
        {
            _IsTransmitting = false;
            dmxDisplayControl.DisplayOnly = true;
            UpdateReceiveTransmit();
        }

        /// <summary>
        /// Runs on a timer thread; swapping the counter for the published value makes each reading
        /// cover about one second.
        /// </summary>
        private void _ReceiveRateTimer_Tick(object sender)
        {
            _ReceiveRate = _ReceiveRateCounter;
            _ReceiveRateCounter = 0;

            UpdateReceiveRate(_ReceiveRate, _ReceivedLength);
        }

        /// <summary>
        /// An empty title restores the caption the designer set.
        /// </summary>
        private void UpdateTitle(string Title)
        {
            if (InvokeRequired)
            {
                Invoke(new UpdateTitleDelegate(UpdateTitle), Title);
                return;
            }

            if (Title.Length > 0)
            {
                Text = _OriginalName + " - " + Title;
            }
            else
            {
                Text = _OriginalName;
            }
        }

        /// <summary>
        /// The title is refreshed on every tick, even in receive mode.
        /// </summary>
        void _UpdateTimer_Tick(object sender)
        {
            UpdateTitle(_Communicator.BindPoint.Address.ToString());

            if (_IsTransmitting)
            {
                byte[] newData = _AnimationMode.GetNextFrame(_DMXLength);
                dmxDisplayControl.SetValues(newData);
                // The packet is built from the display's values rather than newData, so what is
                // sent is whatever the display holds after SetValues.
                ArtNetPacketDMX packet = new ArtNetPacketDMX(1, universeSelectorTX.Universe, new List<byte>(dmxDisplayControl.DMXValues));
                _Communicator.EnqueuePacket(packet, new IPEndPoint(IPAddress.Broadcast, ArtnetCommunicator.ARTNETPORT));
                UpdateReceiveTransmit();
            }
        }

        /// <summary>
        /// Uses a waiting Invoke; it is called from the rate timer's thread, which holds no lock.
        /// </summary>
        private void UpdateReceiveRate(int ReceiveRate, int ReceiveSize)
        {
            if (InvokeRequired)
            {
                Invoke(new UpdateReceiveRateDelegate(UpdateReceiveRate), ReceiveRate, ReceiveSize);
                return;
            }

            labelReceiveSizeValue.Text = ReceiveSize.ToString();
            labelReceiveRateValue.Text = ReceiveRate.ToString() + "hz";

            groupBoxReceiveOptions.Refresh();
        }

        private void UpdateReceiveTransmit()
        {
            if (InvokeRequired)
            {
                // Posted without waiting: the receive handler calls this holding the source table,
                // which the UI thread locks too.
                BeginInvoke(new UpdateReceiveTransmitDelegate(UpdateReceiveTransmit));
                return;
            }

            // Shows exactly one of the two option groups and highlights the active mode button.
            if (_IsTransmitting)
            {
                groupBoxTransmitOptions.Visible = true;
                groupBoxReceiveOptions.Visible = false;

                buttonReceive.BackColor = SystemColors.ButtonFace;
                buttonTransmit.BackColor = Color.LightGreen;
            }
            else
            {
                groupBoxTransmitOptions.Visible = false;
                groupBoxReceiveOptions.Visible = true;

                buttonReceive.BackColor = Color.LightGreen;
                buttonTransmit.BackColor = SystemColors.ButtonFace;
            }
        }

        private delegate void UpdateReceiveTransmitDelegate();
        private delegate void UpdateReceivedDMXDataListBoxDelegate();
        private delegate void UpdateReceiveRateDelegate(int ReceiveRate, int ReceiveSize);
        private delegate void UpdateTitleDelegate(string Title);

        /// <summary>
        /// Closing is cancelled and the form only hidden, so this instance, its timers and its
        /// event subscription stay alive for the next time it is shown.
        /// </summary>
        private void FormDMXSendReceive_FormClosing(object sender, FormClosingEventArgs e)
        {
            Hide();
            e.Cancel = true;
            SetReceiveMode();
        }

        private void buttonManual_Click(object sender, EventArgs e)
        {
            _AnimationMode = new AnimationModeManual();
            SetButtonColors(Color.LightGreen, (Button)sender);
        }

        private void buttonTransmit_Click(object sender, EventArgs e)
        {
            _IsTransmitting = true;
            dmxDisplayControl.DisplayOnly = false;
            UpdateReceiveTransmit();
        }

        private void buttonReceive_Click(object sender, EventArgs e)
        {
            SetReceiveMode();
        }

        private void buttonChase_Click(object sender, EventArgs e)
        {
            _AnimationMode = new AnimationModeChase();
            SetButtonColors(Color.LightGreen, (Button)sender);
        }

        private void buttonRamp_Click(object sender, EventArgs e)
        {
            _AnimationMode = new AnimationModeRamp();
            SetButtonColors(Color.LightGreen, (Button)sender);
        }

        /// <summary>
        /// Alternate also drops the update rate to the minimum of 1 Hz; the track bar handler then
        /// sets the timer period to 1000 ms.
        /// </summary>
        private void buttonAlternate_Click(object sender, EventArgs e)
        {
            _AnimationMode = new AnimationModeAlternate();
            trackBarUpdateRate.Value = trackBarUpdateRate.Minimum;
            SetButtonColors(Color.LightGreen, (Button)sender);
        }

        private void buttonAllOn_Click(object sender, EventArgs e)
        {
            _AnimationMode = new AnimationModeAllOn();
            SetButtonColors(Color.LightGreen, (Button)sender);
        }

        private void buttonAllOff_Click(object sender, EventArgs e)
        {
            _AnimationMode = new AnimationModeAllOff();
            SetButtonColors(Color.LightGreen, (Button)sender);
        }

        /// <summary>
        /// The exact type check picks plain Buttons in the transmit group, including the small +/-
        /// buttons, which are reset to ButtonFace like the other unselected buttons.
        /// </summary>
        private void SetButtonColors(Color SelectedColor, Button SelectedButton)
        {
            foreach (Control c in groupBoxTransmitOptions.Controls)
            {
                if (c.GetType() == typeof(Button))
                {
                    Button b = (Button)c;

                    if (b != SelectedButton)
                    {
                        b.BackColor = SystemColors.ButtonFace;
                    }
                    else
                    {
                        b.BackColor = SelectedColor;
                    }
                }
            }
        }

        private void trackBarNumberOutput_ValueChanged(object sender, EventArgs e)
        {
            _DMXLength = trackBarNumberChannels.Value;
            labelNumberChannelsValue.Text = _DMXLength.ToString();
        }

        /// <summary>
        /// Period in ms is 1000 / rate, rounded by Convert.ToUInt16: 40 Hz gives 25 ms, 7 Hz gives
        /// 142.86, which becomes 143. The due time of 0 fires the timer at once.
        /// </summary>
        private void trackBarAnimationSpeed_ValueChanged(object sender, EventArgs e)
        {
            int interval = Convert.ToUInt16((1.0 / trackBarUpdateRate.Value) * 1000);
            labelUpdateRateValue.Text = trackBarUpdateRate.Value.ToString() + "Hz";
            _UpdateTimer.Change(0, interval);
        }

        private void FormDMXSendReceive_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The bound checks matter because setting a TrackBar Value outside its range throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void buttonNumberChannelsUp_Click(object sender, EventArgs e)
        {
            if (trackBarNumberChannels.Value < trackBarNumberChannels.Maximum)
            {
                trackBarNumberChannels.Value += 1;
            }
        }

        private void buttonNumberChannelsDown_Click(object sender, EventArgs e)
        {
            if (trackBarNumberChannels.Value > trackBarNumberChannels.Minimum)
            {
                trackBarNumberChannels.Value -= 1;
            }
        }

        private void buttonUpdateRateUp_Click(object sender, EventArgs e)
        {
            if (trackBarUpdateRate.Value < trackBarUpdateRate.Maximum)
            {
                trackBarUpdateRate.Value += 1;
            }
        }

        private void buttonUpdateRateDown_Click(object sender, EventArgs e)
        {
            if (trackBarUpdateRate.Value > trackBarUpdateRate.Minimum)
            {
                trackBarUpdateRate.Value -= 1;
            }
        }

        /// <summary>
        /// Gives the display keyboard focus when the pointer enters it, so the mouse-wheel steps
        /// mentioned in the instructions label reach it, since WinForms sends wheel input to the
        /// focused control.
        /// </summary>
        private void dmxDisplayControl_MouseEnter(object sender, EventArgs e)
        {
            dmxDisplayControl.Select();
        }
    }
}

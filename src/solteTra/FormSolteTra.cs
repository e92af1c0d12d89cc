using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using ArtNet;

namespace solteTra
{
    public partial class FormSolteTra : Form
    {
        #region Private Properties

        /// <summary>
        /// The Maximum number of messages to display in the message box
        /// </summary>
        private const int _MAXMESSAGEHISTORY = 50;

        /// <summary>
        /// The current device to configure
        /// </summary>
        private ArtNetDevice _SelectedDevice;

        /// <summary>
        /// The Art-Net Communicator to use
        /// </summary>
        private ArtnetCommunicator _Communicator;

        /// <summary>
        /// List of universe configuration controls
        /// </summary>
        private List<UniverseConfiguration> _UniverseConfiguration;

        /// <summary>
        /// List of TabPages for the port controls
        /// </summary>
        private List<TabPage> _PortTabPages;

        /// <summary>
        /// Form for displaying and sending DMX
        /// </summary>
        private FormDMXSendReceive _DMXDataDisplay;

        /// <summary>
        /// Timer used to periodically discover devices
        /// </summary>
        private Timer _PollDevicesTimer;

        /// <summary>
        /// Flag to force a poll
        /// </summary>
        private bool _ShouldPollDevices;

        #endregion

        #region Delegates

        /// <summary>
        /// Add Message Delegate
        /// Used to create a delegate to add messages to the ListBox from the ArtNetCommunicator
        /// which is running on a background thread
        /// </summary>
        /// <param name="Message">Text Message</param>
        private delegate void AddMessageDelegate(ListViewItem Message);

        /// <summary>
        /// Update Device List Delegate
        /// Used to create a delegate to update the device list from the ArtNetCommunicator
        /// which is running on a background thread
        /// </summary>
        /// <param name="Devices">Devices List</param>
        private delegate void UpdateDeviceListDelegate(ReadOnlyCollection<ArtNetDevice> Devices);

        /// <summary>
        /// Update Device Settings Delegate
        /// Used to create a delegate to update the device settings from the ArtNetCommunicator
        /// which is running on a background thread
        /// </summary>
        /// <param name="Packet">Settings Packet</param>
        public delegate void UpdateDeviceSettingsDelegate(ArtNetPacketSettings Packet);


        #endregion
                
        /// <summary>
        /// Application constructor
        /// </summary>
        public FormSolteTra()
        {
            //first set up the GUI
            InitializeComponent();
            Log.Write("Application Initializing");

            //Initialize the universe configurations List
            _UniverseConfiguration = new List<UniverseConfiguration>();
            // Index i here must match _PortTabPages[i], because the settings code reaches port
            // controls by this index.
            _UniverseConfiguration.Add(universeConfiguration1);
            _UniverseConfiguration.Add(universeConfiguration2);
            _UniverseConfiguration.Add(universeConfiguration3);
            _UniverseConfiguration.Add(universeConfiguration4);

            //Initialize the port tab pages list
            _PortTabPages = new List<TabPage>();
            // Same order as the controls above: tabPagePort n hosts universeConfiguration n.
            _PortTabPages.Add(tabPagePort1);
            _PortTabPages.Add(tabPagePort2);
            _PortTabPages.Add(tabPagePort3);
            _PortTabPages.Add(tabPagePort4);

            //Assign the UpdateClicked event for the universe
            //control so we can update the device universe when the user
            //presses the update button
            universeConfiguration1.UpdateClickedEvent += new ControlEventHandler(universeConfiguration_UpdateClickedEvent);
            // All four controls share one handler. A click on any port sends the settings of every
            // shown port in a single packet.
            universeConfiguration2.UpdateClickedEvent += new ControlEventHandler(universeConfiguration_UpdateClickedEvent);
            universeConfiguration3.UpdateClickedEvent += new ControlEventHandler(universeConfiguration_UpdateClickedEvent);
            universeConfiguration4.UpdateClickedEvent += new ControlEventHandler(universeConfiguration_UpdateClickedEvent);

            //Get list of available ip addresses
            List<NetworkAdapterSettings> IPAddresses = ArtnetCommunicator.GetLocalIPAddresses();

            //Do we have any addresses?
            if (IPAddresses.Count > 0)
            {
                //add the addresses to the combobox list
                foreach (NetworkAdapterSettings _IPAddress in IPAddresses)                
                    comboBoxNetworkAdapter.Items.Add(_IPAddress);
            
                //select the first item
                comboBoxNetworkAdapter.SelectedIndex = 0;

                //Get the IP address
                NetworkAdapterSettings Settings = comboBoxNetworkAdapter.SelectedItem as NetworkAdapterSettings;

                //Show the subnet mask
                labelSubnetMask.Text = Settings.SubnetMask.ToString();

                ///Create the communications object
                _Communicator = new ArtnetCommunicator(new IPEndPoint(Settings.IP, ArtnetCommunicator.ARTNETPORT));

                //Assign the events for when packets are sent and received
                _Communicator.ReceivedArtNetPacketEvent += new ArtnetCommunicator.ArtNetPacketHandler(_Communicator_ReceivedArtNetPacketEvent);
                _Communicator.TransmittedArtNetPacketEvent += new ArtnetCommunicator.ArtNetPacketHandler(_Communicator_TransmittedArtNetPacketEvent);

                //Assign the event for when the device list is updated
                _Communicator.DeviceListUpdatedEvent += new ArtnetCommunicator.ArtNetDeviceListUpdated(_Communicator_DeviceListUpdatedEvent);

                //Send an art-net poll to check if there are any devices
                _Communicator.EnqueuePacket(new ArtNetPacketPoll(ArtNetPacketTalkToMeOptions.None), new IPEndPoint(IPAddress.Broadcast, ArtnetCommunicator.ARTNETPORT));

                //Create the DMX data viewer form
                _DMXDataDisplay = new FormDMXSendReceive(_Communicator);
                
                //Disable the update and bootloader buttons because there is no device currently selected
                UpdateSelectedDevice(null);

                //Create a timer to regularly poll the devices
                _PollDevicesTimer = new Timer();
                // The interval is in milliseconds, so a forced poll goes out within five seconds
                // of the flag being set.
                _PollDevicesTimer.Interval = 5000;
                _PollDevicesTimer.Tick += new EventHandler(_PollDevicesTimer_Tick);
                _PollDevicesTimer.Start();
                Log.Write("Application Start");
            }
            else
            {
                //User has disabled all their network cards
                Error.MessageBox("No Network cards configured");

                //make sure the controls are disabled
                UpdateSelectedDevice(null);
                // This path creates no communicator or poll timer. These controls are turned off
                // because their handlers use them.
                comboBoxNetworkAdapter.Enabled = false;
                buttonPoll.Enabled = false;
                dMXDisplayToolStripMenuItem.Enabled = false;
            }
        }

       

        /// <summary>
        /// Create an art-net settings packet
        /// </summary>
        /// <param name="SelectedDevice">Device we are updating</param>
        /// <returns>Settings packet</returns>
        private ArtNetPacketSettings CreateSettingsPacket(ArtNetDevice SelectedDevice)
        {
            //make note of total number of ports
            byte NumberPorts = 0;

            //check how many ports there are
            foreach (byte portType in _SelectedDevice.Properties.PortTypes)
            {
                // Only non-zero port types count as ports. The same rule decides which tabs
                // UpdateSelectedDevice shows.
                if (portType > 0) NumberPorts++;
            }

            //if there are ports
            if(NumberPorts > 0 && NumberPorts <= 4)
            //create a new settings packet
            {
                // Port entries 0..NumberPorts-1 are filled from the first NumberPorts universe
                // controls, in list order. If neither fixed-address radio button is checked, the
                // mode sent is CustomIP.
                ArtNetPacketSettings Packet = new ArtNetPacketSettings(NumberPorts);

                //set the magic numbers
                Packet.MagicNumber1 = ArtNetPacketSettings.MagicNumbers[0];
                Packet.MagicNumber2 = ArtNetPacketSettings.MagicNumbers[1];
                Packet.MagicNumber3 = ArtNetPacketSettings.MagicNumbers[2];
                Packet.MagicNumber4 = ArtNetPacketSettings.MagicNumbers[3];

                //tell the device we are trying to update the universe configuration
                Packet.Command = SettingsCommand.UpdateUniverse;

                //Set the network mode
                if (radioButton10IP.Checked) Packet.NetworkMode = NetworkMode.Fixed10Dot;
                else
                    if (radioButton2IP.Checked) Packet.NetworkMode = NetworkMode.Fixed2Dot;
                    else Packet.NetworkMode = NetworkMode.CustomIP;

                //how many ports do we have to configure?
                for (byte i = 0; i < NumberPorts; i++)
                {
                    //set the merge mode
                    Packet.PortSettings[i].MergeMode = _UniverseConfiguration[i].MergeMode;

                    //set the operation mode
                    Packet.PortSettings[i].OperationMode = _UniverseConfiguration[i].OperationMode;

                    //set the discovery packet spacing
                    Packet.PortSettings[i].DiscoveryPacketSpacing = _UniverseConfiguration[i].PacketSpacing;

                    //set the art-net discovery period
                    Packet.PortSettings[i].DiscoveryPeriod = _UniverseConfiguration[i].DiscoveryPeriod;

                    //set the DMX Data update rate
                    Packet.PortSettings[i].UpdateRate = _UniverseConfiguration[i].UpdateRate;

                    //set the art-net broadcast threshold
                    Packet.PortSettings[i].ARTNETBroadcastThreshold = _UniverseConfiguration[i].BroadcastThreshold;

                    //set the general universe for the port
                    Packet.PortSettings[i].DMXUniverse = _UniverseConfiguration[i].DMXUniverse;
                }

                //return the packet
                return Packet;
            }
            else
            //if there isn't a port, return nothing.
            {
                // Reached when the count is zero or above four. Every caller checks for null and
                // then sends nothing.
                return null;
            }
        }

        /// <summary>
        /// Builds a settings packet with fixed port defaults for a factory reset: HTP merge,
        /// transmit, spacing 1, discovery period 60, update rate 40 and broadcast threshold 0.
        /// NumberOfPorts must be 1..4, otherwise null is returned.
        /// </summary>
        private ArtNetPacketSettings CreateResetIPPacket(byte NumberOfPorts)
        {
            //if there are ports
            if( NumberOfPorts > 0 && NumberOfPorts <= 4 )
            //create a new settings packet
            {
                ArtNetPacketSettings Packet = new ArtNetPacketSettings(NumberOfPorts);

                //set the magic numbers
                Packet.MagicNumber1 = ArtNetPacketSettings.MagicNumbers[0];
                Packet.MagicNumber2 = ArtNetPacketSettings.MagicNumbers[1];
                Packet.MagicNumber3 = ArtNetPacketSettings.MagicNumbers[2];
                Packet.MagicNumber4 = ArtNetPacketSettings.MagicNumbers[3];

                //tell the device we are trying to update the network settings
                Packet.Command = SettingsCommand.UpdateNetworkSettings;

                //Set the network mode
                Packet.NetworkMode = NetworkMode.CustomIP;

                //how many ports do we have to configure?
                for (byte i = 0; i < NumberOfPorts; i++)
                {
                    //set the merge mode
                    Packet.PortSettings[i].MergeMode = MergeMode.HTP;
                    Packet.PortSettings[i].OperationMode = OperationMode.Transmit;
                    Packet.PortSettings[i].DiscoveryPacketSpacing = 1;
                    Packet.PortSettings[i].DiscoveryPeriod = 60;
                    Packet.PortSettings[i].UpdateRate = 40;
                    Packet.PortSettings[i].ARTNETBroadcastThreshold = 0;
                    // Ports get consecutive universes, so a four-port reset numbers them 0, 1, 2,
                    // 3.
                    Packet.PortSettings[i].DMXUniverse = i;
                }

                //return the packet
                return Packet;
            }
            else
            //if there isn't a port, return nothing.
            {
                return null;
            }
        }

        /// <summary>
        /// Event for when the user updates any port configuration
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">Event Arguments</param>
        private void universeConfiguration_UpdateClickedEvent(object sender, ControlEventArgs e)
        {
            //do we have a selected device?
            if (_SelectedDevice != null)
            {
                //create a settings packet
                ArtNetPacketSettings Packet = CreateSettingsPacket(_SelectedDevice);

                //is it valid?
                if (Packet != null)
                {
                    //send packet
                    _Communicator.EnqueuePacket(Packet, new IPEndPoint(_SelectedDevice.Properties.IP, (int)_SelectedDevice.Properties.Port));
                }
            }
        }

        /// <summary>
        /// Poll Devices Timer
        /// This method is called every five seconds to check if there are any art-net devices
        /// on our network periodically
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">Event Arguments</param>
        private void _PollDevicesTimer_Tick(object sender, EventArgs e)
        {
            //if we don't have any devices on our network or we are forcing a discovery
            //enqueue and art-net poll packet
            if (_Communicator.NumberDevices == 0 || _ShouldPollDevices)
            {
                // The poll goes out only while no device is known or a poll was forced. Once
                // devices answer, the timer stays quiet until the flag is set again. Clearing the
                // flag before sending means one request causes one poll.
                _ShouldPollDevices = false;
                _Communicator.EnqueuePacket(new ArtNetPacketPoll(ArtNetPacketTalkToMeOptions.None), new IPEndPoint(IPAddress.Broadcast, ArtnetCommunicator.ARTNETPORT));
            }
        }

        /// <summary>
        /// Event handler for when the device list is updated
        /// </summary>
        /// <param name="Devices">Devices List</param>
        private void _Communicator_DeviceListUpdatedEvent(ReadOnlyCollection<ArtNetDevice> Devices)
        {
            // Raised from the communicator thread. UpdateDeviceList moves the work onto the UI
            // thread itself.
            UpdateDeviceList(Devices);            
        }

        /// <summary>
        /// Event handler for updating the device list
        /// </summary>
        /// <param name="Devices">Devices List</param>
        public void UpdateDeviceList(ReadOnlyCollection<ArtNetDevice> Devices)
        {
            //if someone else is accessing this then use the delegate so we can
            //access from a different thread
            if (this.InvokeRequired)
            {
                // BeginInvoke does not wait: the communicator raises this holding its device-list
                // mutex, which the UI thread takes when it clears or removes devices.
                UpdateDeviceListDelegate d = new UpdateDeviceListDelegate(UpdateDeviceList);
                this.BeginInvoke(d, new object[] { Devices });
            }
            else
            {
                //clear the list and add each device to the list
                // Clearing can deselect the selected item, which is no choice of the user's: the
                // handler is off meanwhile, so the device stays selected and its item is selected
                // again below.
                listViewDevices.SelectedIndexChanged -= listViewDevices_SelectedIndexChanged;
                listViewDevices.Items.Clear();
                listViewDevices.SelectedIndexChanged += listViewDevices_SelectedIndexChanged;
                foreach (ArtNetDevice Device in Devices)
                {

                    ListViewItem item = new ListViewItem(Device.Properties.IP.ToString());
                    item.SubItems.Add(Device.Properties.ShortName);
                    // The selection handler reads the device back from the Tag.
                    item.Tag = Device;
                    // Setting Selected on the kept item raises SelectedIndexChanged. That handler
                    // does nothing when the device is already _SelectedDevice, so a list refresh
                    // does not re-request settings.
                    listViewDevices.Items.Add(item);

                    //keep the device selected
                    if (_SelectedDevice == Device) item.Selected = true;
                }
            }
        }

        /// <summary>
        /// Event handler for when send a packet
        /// </summary>
        /// <param name="Packet">Packet</param>
        private void _Communicator_TransmittedArtNetPacketEvent(ArtNetPacket Packet)
        {
            //ignore DMX packets because they are sent at constant repeated intervals
            if (Packet.GetType() != typeof(ArtNetPacketDMX))
            {
                ListViewItem Message = new ListViewItem(DateTime.Now.ToString());
                Message.SubItems.Add("Transmitted");
                Message.SubItems.Add(Packet.Source.ToString());
                Message.SubItems.Add(Packet.ToString());

                //add to the log
                AddNewMessage(Message);
            }
        }

        /// <summary>
        /// Event handler for when we receive a packet
        /// </summary>
        /// <param name="Packet">Packet</param>
        private void _Communicator_ReceivedArtNetPacketEvent(ArtNetPacket Packet)
        {
            //if it is a settings packet, update our device's settings
            if (Packet.GetType() == typeof(ArtNetPacketSettings)) UpdateDeviceSettings((ArtNetPacketSettings)Packet);

            //ignore dmx packets because they are sent at regularly repeated intervals
            if (Packet.GetType() != typeof(ArtNetPacketDMX))
            {
                // Settings replies are applied first, then logged like any other non-DMX packet.
                // Both paths move onto the UI thread themselves.
                ListViewItem Message = new ListViewItem(DateTime.Now.ToString());
                Message.SubItems.Add("Received");
                Message.SubItems.Add(Packet.Source.ToString());
                Message.SubItems.Add(Packet.ToString());

                //add to the message list
                AddNewMessage(Message);
            }
        }

        /// <summary>
        /// Add new message event
        /// When an Art-Net message is received this method is called from the communications
        /// thread trying to insert a log message. We create a delegate because it is
        /// asynchronous and might create conflicts when opening the list view while trying to update it.
        /// </summary>
        /// <param name="Message">Message</param>
        public void AddNewMessage(ListViewItem Message)
        {
            //InvokeRequired checks if someone else is accessing this object and calls then creates the delegate if neccesary
            if (this.InvokeRequired)
            {
                //Create a new delegate auto-magically with the object in C#
                AddMessageDelegate d = new AddMessageDelegate(AddNewMessage);
                // Invoke waits for the UI thread, so entries appear in arrival order. The newest
                // entry is at the top, and the oldest are dropped from the bottom past fifty.
                this.Invoke(d, new object[]{Message});
            }
            else
            {
                //Insert new message at the top of the list
                listViewMessages.Items.Insert(0, Message);

                //Remove older messages if we have too many messages
                while (listViewMessages.Items.Count > _MAXMESSAGEHISTORY) 
                    listViewMessages.Items.RemoveAt(listViewMessages.Items.Count - 1);            
            }
        }

        /// <summary>
        /// Form Loaded
        /// Called whenever the form is loaded
        /// </summary>
        /// <param name="sender">Object that sent the event</param>
        /// <param name="e">Arguments</param>
        private void FormSolteTra_Load(object sender, EventArgs e)
        {   
        }

        /// <summary>
        /// Open DMX data display
        /// </summary>
        /// <param name="sender">Object that sent the event</param>
        /// <param name="e">Arguments</param>
        private void dMXDataDisplayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _DMXDataDisplay.Show();
        }

        /// <summary>
        /// Poll For Devices
        /// Sends an art-net poll packet to the network to discover connected devices
        /// </summary>
        /// <param name="sender">Object that sent the event</param>
        /// <param name="e">Arguments</param>
        private void buttonPoll_Click(object sender, EventArgs e)
        {
            //Deselect Selected Device
            UpdateSelectedDevice(null);

            //Clear the communicator's device list
            _Communicator.ClearDetectedDevices();

            //Send an art-net poll packet
            _Communicator.EnqueuePacket(new ArtNetPacketPoll(ArtNetPacketTalkToMeOptions.None), new IPEndPoint(IPAddress.Broadcast, ArtnetCommunicator.ARTNETPORT));
        }

        /// <summary>
        /// About Box
        /// Called when the user presses [VIEW]->[ABOUT]
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event Arguments</param>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormAbout About = new FormAbout();
            About.ShowDialog();
        }

        /// <summary>
        /// Remove Port Tabs
        /// Whenever a device is no longer selected, or when we select a new
        /// device we need to remove the tabs in case the device has a different
        /// number of ports available.
        /// </summary>
        private void RemovePortTabs()
        {
            // The Contains check lets this run when the tabs are already gone, for example on a
            // repeated deselect.
            foreach (TabPage page in _PortTabPages)
                if (tabControlSettings.TabPages.Contains(page)) 
                    tabControlSettings.TabPages.Remove(page);
        }

        /// <summary>
        /// Update the selected device and deal with any clean-up that needs to be done
        /// before we use it.
        /// </summary>
        /// <param name="Device">The new selected device, note this can be set to null</param>
        public void UpdateSelectedDevice(ArtNetDevice Device)
        {
            //set the selected device
            _SelectedDevice = Device;

            //we default the upload IP button and the bootloader button to be disabled
            //unless we have a selected device
            buttonUpdateIP.Enabled = false;
            // Every selection change disables these. Only a settings reply from the new device
            // enables them again.
            buttonEnterBootloader.Enabled = false;
            groupBoxNetworkMode.Enabled = false;
            groupBoxNetworkSettings.Enabled = false;

            //do we have a new device?
            if (Device != null)
            {
                //remove all current port tabs
                RemovePortTabs();


                //cycle through the number of ports on the device and add new tabs
                int Port = 1;
                // A tab is added only for a non-zero port type, and zero entries are skipped
                // without using a tab. Shown tab n therefore pairs with
                // _UniverseConfiguration[n-1], the same order CreateSettingsPacket fills. At most
                // four tabs are shown, and further ports are ignored.
                foreach (byte portType in Device.Properties.PortTypes)
                {
                    if (portType != 0 && Port <= 4)
                    {
                        // All port tabs were removed first, so re-adding keeps them in port order
                        // after the Network tab.
                        tabControlSettings.TabPages.Add(_PortTabPages[Port - 1]);
                        // Port tabs stay disabled until UpdateDeviceSettings receives this
                        // device's settings reply. This keeps the user from editing values that
                        // have not been loaded yet.
                        _PortTabPages[Port - 1].Enabled = false;
                        Port++;
                    }
                }

                //Display stored information
                labelTargetIP.Text = Device.Properties.IP.ToString();
                labelMAC.Text = Device.Properties.MACString;

                //get firmware version
                int dot = (Device.Properties.FirmwareVersion & 0xFF);
                // The low byte is printed before the dot and the high byte after it.
                // FirmwareVersion 0x0102 therefore displays as "2.1".
                string version = dot.ToString() + "." +
                    (Device.Properties.FirmwareVersion >> 8).ToString();
                labelFirmwareVersionValue.Text = version;

                //get the esta manufacturer code
                char[] esta = Device.Properties.EstaMan.ToCharArray();
                // The manufacturer code is shown with its characters in reverse order, so an
                // EstaMan of "AB" displays as "BA".
                Array.Reverse(esta);
                labelESTAValue.Text = new string(esta);

                //display the device name
                textBoxLongName.Text = Device.Properties.LongName;

                // A MAC array shorter than six bytes throws inside this block. The catch then
                // shows the same placeholder labels as the no-device branch.
                try
                {
                    //Get the device's fixed IP address
                    byte[] mac = Device.Properties.MAC;

                    // The last two octets are the last two MAC bytes. A MAC ending in 0x0A, 0x0B
                    // gives 10.x.10.11 and 2.x.10.11.
                    byte[] network10 = new byte[4];
                    network10[2] = mac[4];
                    network10[3] = mac[5];
                    network10[0] = 10;

                    // The second octet adds one, the fourth MAC byte, and both bytes of Oem.
                    // Example: mac[3] = 200 and Oem = 0x1234 give 1 + 200 + 0x34 + 0x12 = 271, and
                    // 271 % 255 = 16, so the fixed address reads 10.16.y.z.
                    int SecondByte = 1 + mac[3] + (Device.Properties.Oem & 0xFF) + (Device.Properties.Oem >>8);
                    // After % 255 the value lies in 0..254, so Convert.ToByte below cannot
                    // overflow, and 255 never appears as the second octet.
                    SecondByte %= 255; //sanity check! don't allow for values greater than the max value of a byte
                    network10[1] = Convert.ToByte(SecondByte);

                    //Display the Fixed IP Address values for the network
                    //10.x.y.z
                    radioButton10IP.Text = (new IPAddress(network10)).ToString();

                    //2.x.y.z
                    network10[0] = 0x2;
                    radioButton2IP.Text = (new IPAddress(network10)).ToString();
                }
                catch
                {
                    radioButton10IP.Text = "10.X.Y.Z";
                    radioButton2IP.Text = "2.X.Y.Z";
                }

                //request new information from the selected device
                ArtNetPacketSettings Req = new ArtNetPacketSettings();
                // Unlike the update commands, no magic numbers are set on this request.
                Req.Command = SettingsCommand.RequestSettings;

                // Sent to the device's own address and port rather than broadcast, so only this
                // device answers.
                _Communicator.EnqueuePacket(Req, new IPEndPoint(Device.Properties.IP, (int)Device.Properties.Port));
            }
            else
            {
                //If no device has been selected or the last device has become unavailable then
                //deselect it and clear all the controls
                textBoxLongName.Text = "";
                labelTargetIP.Text = "";
                labelMAC.Text = "";
                labelFirmwareVersionValue.Text = "";
                labelESTAValue.Text = "";

                radioButton10IP.Text = "10.X.Y.Z";
                radioButton2IP.Text = "2.X.Y.Z";
                RemovePortTabs();
            }
        }

        /// <summary>
        /// Update device settings
        /// </summary>
        /// <param name="Packet">Settings Packet</param>
        public void UpdateDeviceSettings(ArtNetPacketSettings Packet)
        {
            // Reached from the communicator thread. Invoke blocks that thread until the UI thread
            // has applied the settings. Replies whose source is not the selected device's IP are
            // ignored. This method is the only place that re-enables the update, bootloader and
            // port controls.
            if (this.InvokeRequired)
            {
                UpdateDeviceSettingsDelegate d = new UpdateDeviceSettingsDelegate(UpdateDeviceSettings);
                this.Invoke(d, new object[]{Packet});
            }
            else
            {
                //check that we have a selected device that exists and the settings package is from that device
                if (_SelectedDevice != null && _SelectedDevice.Properties.IP.Equals(Packet.Source))
                {
                    //enable control boxes
                    buttonUpdateIP.Enabled = true;
                    buttonEnterBootloader.Enabled = true;
                    

                    //enable all ports for the device
                    foreach (TabPage page in _PortTabPages) page.Enabled = true;

                    //Set the network configuration        
                    ipConfigControl1.IP = Packet.IP;
                    ipConfigControl1.SubnetMask = Packet.SubnetMask;
                    ipConfigControl1.DefaultGateway = Packet.Gateway;
                    groupBoxNetworkSettings.Enabled = true;
                    

                    // Any network mode value not listed falls back to showing Custom IP.
                    switch (Packet.NetworkMode)
                    {
                        case NetworkMode.CustomIP: radioButtonCustomIP.Checked = true; break;
                        case NetworkMode.Fixed10Dot: radioButton10IP.Checked = true; break;
                        case NetworkMode.Fixed2Dot: radioButton2IP.Checked = true; break;
                        default: radioButtonCustomIP.Checked = true; break;
                    }
                    groupBoxNetworkMode.Enabled = true;


                    //set the universe configuration
                    //cycle through each port the device has
                    // Shown port n is the nth enabled port, as UpdateSelectedDevice and
                    // CreateSettingsPacket count them; zero port types take no control.
                    int Port = 0;
                    for (int i = 0; i < _SelectedDevice.Properties.PortTypes.Length; i++)
                    {
                        //check the port is enabled (transmit or receive)
                        if (_SelectedDevice.Properties.PortTypes[i] > 0)
                        {
                            //Update the control
                            _UniverseConfiguration[Port].UpdateFromSettingsPacket(Packet, Port);
                            Port++;
                        }
                    }
                }
            }
        }

        private void listViewDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Check if we have any items selected
            if (listViewDevices.SelectedItems.Count > 0)
            {
                //Ignore the value if it isn't a device
                Object Tag = listViewDevices.SelectedItems[0].Tag;
                // The type check is exact, so a Tag of any other type, including a subclass, is
                // ignored.
                if (Tag.GetType() == typeof(ArtNetDevice))
                {
                    //Get the selected device
                    ArtNetDevice SelectedDevice = (ArtNetDevice)Tag;

                    //If the device is not our currently selected device then
                    //we are going to need to update the device controls
                    if (SelectedDevice != _SelectedDevice)
                    {
                        //select the device, and warn about devices that are not in the same subnet as us
                        UpdateSelectedDevice(SelectedDevice);

                        // The device is selected even when it lies outside the adapter's subnet.
                        // The warning only informs.
                        NetworkAdapterSettings Settings = comboBoxNetworkAdapter.SelectedItem as NetworkAdapterSettings;

                        if (!ipConfigControl1.IsInSameSubnet(Settings.IP, Settings.SubnetMask, SelectedDevice.Properties.IP))
                        {
                            MessageBox.Show("The selected device is not accessable from the current network subnet", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            else
            {
                //we don't have any devices selected so just deselect it
                UpdateSelectedDevice(null);
            }
        }

        /// <summary>
        /// Called whenever a device in the list is double clicked
        /// Used to make sure the device is subnet compatable and display a warning
        /// if its not.
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">Event Arguments</param>
        private void listViewDevices_ItemActivate(object sender, EventArgs e)
        {
            // When the activated item is already the selected device, the handler does nothing, so
            // the warning does not repeat.
            listViewDevices_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Called whenever the users changes their primary network adapter
        /// use this to change the IP address receiving art-net messages
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">Event Arguments</param>
        private void comboBoxNetworkAdapter_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Make sure the communicator exists
            if (_Communicator != null)
            {
                // The constructor sets SelectedIndex = 0 while _Communicator is still null, so
                // that first change is skipped. The communicator is bound in the constructor
                // instead.
                NetworkAdapterSettings Settings = comboBoxNetworkAdapter.SelectedItem as NetworkAdapterSettings;
                labelSubnetMask.Text = Settings.SubnetMask.ToString();
                // The subnet label already shows the new adapter, even if rebinding fails below.
                try
                {
                    //Reconfigure the communicator          
                    _Communicator.ReBind(new IPEndPoint(Settings.IP, ArtnetCommunicator.ARTNETPORT));
                    
                    //tell the communicator to look for any devices that may be available on this new network
                    _Communicator.EnqueuePacket(new ArtNetPacketPoll(ArtNetPacketTalkToMeOptions.None), new IPEndPoint(IPAddress.Broadcast, ArtnetCommunicator.ARTNETPORT));
                }
                catch
                {
                    MessageBox.Show("Unable to open port", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Called whenever the user presses the Update Network IP button
        /// This updates the devices network settings
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">Event Arguments</param>
        private void buttonUpdateIP_Click(object sender, EventArgs e)
        {
            //check that the user wants to do this, because if there
            //is an error it might need a factory restore to resolve
            if (MessageBox.Show("Are you sure?", "Change Network Settings?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                //check there is a valid device selected
                if (_SelectedDevice != null)
                {
                    //create a settings packet
                    ArtNetPacketSettings PacketSettings = CreateSettingsPacket(_SelectedDevice);

                    //is it all okay?
                    if (PacketSettings != null)
                    {
                        //Set the commands
                        PacketSettings.Command = SettingsCommand.UpdateNetworkSettings;

                        //set the ip address
                        PacketSettings.IP = ipConfigControl1.IP;

                        //set the subnet mask
                        PacketSettings.SubnetMask = ipConfigControl1.SubnetMask;

                        //set the default gateway
                        PacketSettings.Gateway = ipConfigControl1.DefaultGateway;

                        //send the packet
                        _Communicator.EnqueuePacket(PacketSettings, new IPEndPoint(_SelectedDevice.Properties.IP, (int)_SelectedDevice.Properties.Port));

                        //remove this device from the device list because the user is configuring this
                        //device, then force a device refresh so it will be available in the new network range
                        _Communicator.RemoveDevice(_SelectedDevice);

                        // The packet starts from CreateSettingsPacket, so the current port
                        // settings travel along with the new address. It is sent to the device's
                        // old address and the device is dropped from the list. The forced poll on
                        // the next tick finds it again.
                        _ShouldPollDevices = true;

                        //deselect the device
                        UpdateSelectedDevice(null);
                    }
                }
            }
        }

        /// <summary>
        /// Called whenever the user presses the update port configuration button
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">Event Arguments</param>
        private void buttonUpdatePortConfiguration_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Called whenever the user presses the Enter Bootloader button
        /// Sends a Bootloader packet which causes the connected device to go into upgrade
        /// mode. This should ONLY be done is you are trying to update the firmware. The user
        /// should be notified of this and be prompted before the bootloader is started
        /// </summary>
        /// <param name="sender">Sender Object</param>
        /// <param name="e">Event Arguments</param>
        private void buttonEnterBootloader_Click(object sender, EventArgs e)
        {
            // Unlike the settings request, this packet carries the magic numbers as well as the
            // command.
            if (MessageBox.Show("Are you sure?", "Enter Bootloader?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                //Create and send a bootloader packet to the device
                ArtNetPacketSettings PacketSettings = new ArtNetPacketSettings();

                //set the magic numbers
                PacketSettings.MagicNumber1 = ArtNetPacketSettings.MagicNumbers[0];
                PacketSettings.MagicNumber2 = ArtNetPacketSettings.MagicNumbers[1];
                PacketSettings.MagicNumber3 = ArtNetPacketSettings.MagicNumbers[2];
                PacketSettings.MagicNumber4 = ArtNetPacketSettings.MagicNumbers[3];

                //set the commands
                PacketSettings.Command = SettingsCommand.EnterBootloader;

                // This button is enabled only after a settings reply for _SelectedDevice, and
                // every selection change disables it. A device is therefore selected whenever this
                // runs.
                _Communicator.EnqueuePacket(PacketSettings, new IPEndPoint(_SelectedDevice.Properties.IP, (int)_SelectedDevice.Properties.Port));

                //remove this device from the device list because it is unavailable
                _Communicator.RemoveDevice(_SelectedDevice);
                // No poll is forced here. The device reappears after a manual search, or once the
                // device list is empty and the timer polls again.
                UpdateSelectedDevice(null);
            }
        }

        private void radioButtonCustomIP_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void syvaLor1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            // Only Yes proceeds, and No or Cancel both abort. The packet is broadcast on port
            // 0x1936, so every listening unit receives it whatever its current address.
            if (MessageBox.Show("Factory Reset will apply to ALL syvaLor devices on your network!\nConnect 1x syvaLor1 device directly to your computer!\nPROCEED WITH FACTORY RESET?", "Factory Reset syvaLor1", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you absolutely sure? Just checking!", "Factory Reset syvaLor1", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    //Create a new settings packet
                    ArtNetPacketSettings PacketSettings = CreateResetIPPacket(1);

                    //is it all okay?
                    if (PacketSettings != null)
                    {
                        //Set the commands
                        PacketSettings.Command = SettingsCommand.UpdateNetworkSettings;

                        //set the ip address
                        PacketSettings.IP = IPAddress.Parse("192.168.0.111");

                        //set the subnet mask
                        PacketSettings.SubnetMask = IPAddress.Parse("255.255.255.0");

                        //set the default gateway
                        PacketSettings.Gateway = IPAddress.Parse("192.168.0.254");

                        //send the packet
                        _Communicator.EnqueuePacket(PacketSettings, new IPEndPoint(IPAddress.Broadcast, ArtnetCommunicator.ARTNETPORT));

                        // Forces a poll on the next tick so the reset unit can be found again at
                        // its fixed address.
                        _ShouldPollDevices = true;
                    }
                }
            }
        }

        private void syvaLor4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            if (MessageBox.Show("Factory Reset will apply to ALL syvaLor devices on your network!\nConnect 1x syvaLor4 device directly to your computer!\nPROCEED WITH FACTORY RESET?", "Factory Reset syvaLor4", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you absolutely sure? Just checking!", "Factory Reset syvaLor4", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    //Create a new settings packet
                    ArtNetPacketSettings PacketSettings = CreateResetIPPacket(4);

                    //is it all okay?
                    if (PacketSettings != null)
                    {
                        //Set the commands
                        PacketSettings.Command = SettingsCommand.UpdateNetworkSettings;

                        //set the ip address
                        PacketSettings.IP = IPAddress.Parse("192.168.0.112");

                        //set the subnet mask
                        PacketSettings.SubnetMask = IPAddress.Parse("255.255.255.0");

                        //set the default gateway
                        PacketSettings.Gateway = IPAddress.Parse("192.168.0.254");

                        //send the packet
                        _Communicator.EnqueuePacket(PacketSettings, new IPEndPoint(IPAddress.Broadcast, ArtnetCommunicator.ARTNETPORT));

                        _ShouldPollDevices = true;
                    }
                }
            }
        }

        private void factoryResetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        private void syvaLor2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            if (MessageBox.Show("Factory Reset will apply to ALL syvaLor devices on your network!\nConnect 1x syvaLor2 device directly to your computer!\nPROCEED WITH FACTORY RESET?", "Factory Reset syvaLor2", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                if (MessageBox.Show("Are you absolutely sure? Just checking!", "Factory Reset syvaLor2", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    //Create a new settings packet
                    ArtNetPacketSettings PacketSettings = CreateResetIPPacket(4);

                    //is it all okay?
                    if (PacketSettings != null)
                    {
                        //Set the commands
                        PacketSettings.Command = SettingsCommand.UpdateNetworkSettings;

                        //set the ip address
                        PacketSettings.IP = IPAddress.Parse("192.168.0.112");

                        //set the subnet mask
                        PacketSettings.SubnetMask = IPAddress.Parse("255.255.255.0");

                        //set the default gateway
                        PacketSettings.Gateway = IPAddress.Parse("192.168.0.254");

                        //send the packet
                        _Communicator.EnqueuePacket(PacketSettings, new IPEndPoint(IPAddress.Broadcast, ArtnetCommunicator.ARTNETPORT));

                        _ShouldPollDevices = true;
                    }
                }
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.ComponentModel;
using System.Threading;

namespace solteTra
{
    /// <summary>
    ///This class is used to handle communication with Artnet Devices
    /// </summary>
    public class ArtnetCommunicator
    {


        /// <summary>
        /// 0x1936 is 6454, the Art-Net UDP port. GetLocalIPAddresses leaves out addresses that
        /// already have a listener on it.
        /// </summary>
        public const int ARTNETPORT = 0x1936;
        private UdpClient _UDPClient;

        /// <summary>
        /// Thread to host the listening code
        /// </summary>
        private BackgroundWorker _ReceiveWorker;

        /// <summary>
        /// Thread to host the transmitting code, this thread is mostly idle
        /// </summary>
        private BackgroundWorker _TransmitWorker;

        
        
        /// <summary>
        /// Guards _PacketsToSend and the swap of _UDPClient and _BindPoint in ReBind. This stops
        /// the transmit worker from sending on a socket that is being replaced.
        /// </summary>
        private Mutex _TransmitMutex;

        /// <summary>
        /// Mutex protecting the event call structure
        /// </summary>
        private Mutex _EventMutex;

        /// <summary>
        /// Mutex protecting the device list
        /// </summary>
        private Mutex _DeviceListMutex;

        /// <summary>
        /// Queue of pending packets to send
        /// </summary>
        private Queue<ArtNetQueuedPacket> _PacketsToSend;


        /// <summary>
        /// Our ArtnetCommunicator Bind point
        /// </summary>
        private IPEndPoint _BindPoint;        
        
        /// <summary>
        /// Return the bind point
        /// </summary>
        public IPEndPoint BindPoint
        {
            get { return _BindPoint; }
        }

        #region EVENT_DELIGATES_AND_CLASSES
        public delegate void ArtNetPacketHandler(ArtNet.ArtNetPacket Packet);
        /// <summary>
        /// Both events are raised on worker threads while _EventMutex is held, so handlers run one
        /// at a time and must marshal to the UI thread themselves. Exceptions from handlers are
        /// logged and swallowed.
        /// </summary>
        public event ArtNetPacketHandler ReceivedArtNetPacketEvent;
        public event ArtNetPacketHandler TransmittedArtNetPacketEvent;
      
        /// <summary>
        /// An event that  triggers if a Device List Update is available
        /// </summary>
        public delegate void ArtNetDeviceListUpdated(System.Collections.ObjectModel.ReadOnlyCollection<ArtNet.ArtNetDevice> Devices);
        /// <summary>
        /// Raised on the calling thread while _DeviceListMutex is held. Handlers get a snapshot
        /// array, not the live dictionary.
        /// </summary>
        public event ArtNetDeviceListUpdated DeviceListUpdatedEvent;
        #endregion

        /// <summary>
        /// Number of devices on the nework
        /// </summary>
        public int NumberDevices
        {
            get
            {
                return _ArtNetDevices.Count;
            }
        }

        /// <summary>
        /// Keyed by IP address, so a poll reply from an address already listed updates that entry
        /// instead of adding a second one.
        /// </summary>
        private Dictionary<IPAddress, ArtNet.ArtNetDevice> _ArtNetDevices;


        /// <summary>
        /// Binds at once; the UdpClient constructor throws a SocketException if the end point
        /// cannot be bound. Broadcast is enabled so packets can be sent to broadcast addresses.
        /// </summary>
        public ArtnetCommunicator(IPEndPoint BindPoint)
        {
            _UDPClient = new UdpClient(BindPoint);
            _BindPoint = BindPoint;

            _UDPClient.EnableBroadcast = true;

            _TransmitMutex = new Mutex();
            _EventMutex = new Mutex();
            _DeviceListMutex = new Mutex();

            _PacketsToSend = new Queue<ArtNetQueuedPacket>();
            _ArtNetDevices = new Dictionary<IPAddress, ArtNet.ArtNetDevice>();

            _ReceiveWorker = new BackgroundWorker();
            _ReceiveWorker.DoWork += new DoWorkEventHandler(_ReceiveWorker_DoWork);
            _ReceiveWorker.WorkerSupportsCancellation = true;
            _ReceiveWorker.RunWorkerAsync();

            _TransmitWorker = new BackgroundWorker();
            _TransmitWorker.DoWork += new DoWorkEventHandler(_TransmitWorker_DoWork);
            _TransmitWorker.WorkerSupportsCancellation = true;
            _TransmitWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Return a list of all the network adapters on the system
        /// </summary>
        public static List<NetworkAdapterSettings> GetLocalIPAddresses()
        {
            List<NetworkAdapterSettings> Devices = new List<NetworkAdapterSettings>();

            IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
            // The listener list is taken once, before any interface is examined.
            IPEndPoint[] UDPListeners = ipGlobalProperties.GetActiveUdpListeners();

            foreach (NetworkInterface devinfo in NetworkInterface.GetAllNetworkInterfaces())
            {
                Log.Write("Network Interface: " + devinfo.Description);
                try
                {
                    // Only these interface types are offered; loopback, tunnel and other types are
                    // skipped.
                    if (   (devinfo.NetworkInterfaceType == NetworkInterfaceType.Ethernet) 
                        || (devinfo.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
                        || (devinfo.NetworkInterfaceType == NetworkInterfaceType.GigabitEthernet)
                        || (devinfo.NetworkInterfaceType == NetworkInterfaceType.FastEthernetT))
                    {
                        if (devinfo.OperationalStatus == OperationalStatus.Up)
                        {
                            System.Console.WriteLine(devinfo.Description);
                            Log.Write("Filtered & Up NI: " + devinfo.Description);
                            IPInterfaceProperties adapterProperties = devinfo.GetIPProperties();

                            foreach (UnicastIPAddressInformation uip in adapterProperties.UnicastAddresses)
                            {
                                if (uip.Address.AddressFamily == AddressFamily.InterNetwork)
                                {
                                    Log.Write("UnicastAddress: " + uip.Address);
                                    bool PortTaken = false;
                                    //now check its not already using this socket
                                    foreach (IPEndPoint UDPListener in UDPListeners)
                                    {
                                        // An address that already has a listener on the Art-Net
                                        // port could not be bound again, so it is not offered.
                                        if (UDPListener.Address.Equals(uip.Address) && (UDPListener.Port == ARTNETPORT))
                                        {
                                            PortTaken = true;
                                        }
                                    }

                                    if (!PortTaken)
                                    {
                                        Devices.Add(new NetworkAdapterSettings(uip.Address, uip.IPv4Mask));
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // A failure on one interface is logged and the remaining interfaces are still
                    // examined.
                    Log.Write(e.Message);
                }
            }

            return Devices;
        }

        /// <summary>
        /// Lock order here is transmit mutex, then device-list mutex (inside ClearDetectedDevices).
        /// The list is cleared because those devices were found through the old bind point. If
        /// binding fails, _BindPoint keeps its old value and a SocketException with the same error
        /// code is thrown.
        /// </summary>
        public void ReBind(IPEndPoint BindPoint)
        {
            if (_TransmitMutex.WaitOne())
            {
                try
                {
                    // The new end point is bound before the old client closes, so a failed bind
                    // leaves the communicator working where it was.
                    UdpClient Client = new UdpClient(BindPoint);
                    if (_UDPClient != null)
                    {
                        _UDPClient.Close();
                    }
                    _UDPClient = Client;
                    _UDPClient.EnableBroadcast = true;

                    _BindPoint = BindPoint;


                    ClearDetectedDevices();
                    _TransmitMutex.ReleaseMutex();
                }
                catch (SocketException e)
                {
                    _TransmitMutex.ReleaseMutex();
                    throw new SocketException(e.ErrorCode);
                }
            }
        }

        /// <summary>
        /// Clears all the devices that have been detected
        /// </summary>
        public void ClearDetectedDevices()
        {
            if (_DeviceListMutex.WaitOne())
            {
                _ArtNetDevices.Clear();

                try
                {
                    if (DeviceListUpdatedEvent != null)
                    {
                        DeviceListUpdatedEvent(new System.Collections.ObjectModel.ReadOnlyCollection<ArtNet.ArtNetDevice>(_ArtNetDevices.Values.ToArray()));
                    }
                }
                finally
                {
                    _DeviceListMutex.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// Removes a specific device
        /// </summary>
        public void RemoveDevice(ArtNet.ArtNetDevice Device)
        {
            if (_DeviceListMutex.WaitOne())
            {
                try
                {
                    // Devices are matched by IP only, so any instance with the same address removes
                    // the entry.
                    if (_ArtNetDevices.ContainsKey(Device.Properties.IP))
                    {
                        _ArtNetDevices.Remove(Device.Properties.IP);

                        if (DeviceListUpdatedEvent != null)
                        {
                            DeviceListUpdatedEvent(new System.Collections.ObjectModel.ReadOnlyCollection<ArtNet.ArtNetDevice>(_ArtNetDevices.Values.ToArray()));
                        }
                    }
                }
                finally
                {
                    _DeviceListMutex.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// Add a packet to the send queu
        /// </summary>
        public void EnqueuePacket(ArtNet.ArtNetPacket Packet, IPEndPoint Destination)
        {
            if (_TransmitMutex.WaitOne())
            {
                // ensure the source field is correct, in order to avoid socket errors
                Packet.Source = _BindPoint.Address;

                // The source is set while the mutex is held, so it matches the bind point at
                // enqueue time. Packets queued before a ReBind keep the old source.
                _PacketsToSend.Enqueue(new ArtNetQueuedPacket(Destination, Packet));
                _TransmitMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// The main receiving worker thread
        /// </summary>
        private void _ReceiveWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            while (!_ReceiveWorker.CancellationPending)
            {
                if (_UDPClient != null)
                {
                    if (_UDPClient.Client != null)
                    {
                        try
                        {
                            // Receive is only called when data is waiting, so the loop never
                            // blocks and sees cancellation within about 50 ms.
                            if (_UDPClient.Available > 0)
                            {
                                IPEndPoint EndPoint = new IPEndPoint(IPAddress.Any, 0);
                                byte[] receiveBytes = _UDPClient.Receive(ref EndPoint);

                                ArtNet.ArtNetPacket Packet = ArtNet.ArtNetPacket.FromBytes(receiveBytes, EndPoint.Address);


                                // check if we sent it, and ignore it if we did

                                if (!EndPoint.Address.Equals(_BindPoint.Address))
                                {

                                    // This is an exact type match, so a subclass of the poll reply
                                    // would not update the device list.
                                    if (typeof(ArtNet.ArtNetPacketPollReply) == Packet.GetType())
                                    {
                                        // update our list
                                        ArtNet.ArtNetPacketPollReply PollReplyPacket = (ArtNet.ArtNetPacketPollReply)Packet;
                                        UpdateDeviceList(PollReplyPacket);
                                    }

                                    // trigger event to the sender
                                    if (_EventMutex.WaitOne())
                                    {
                                        try
                                        {
                                            if (ReceivedArtNetPacketEvent != null)
                                            {
                                                ReceivedArtNetPacketEvent(Packet);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Log.Write(ex.Message);
                                        }
                                        _EventMutex.ReleaseMutex();
                                    }
                                }
                            }
                            else
                            {
                                Thread.Sleep(50);
                            }
                        }
                        catch (SocketException ex)
                        {
                            // 10004 is the Winsock code for an interrupted blocking call, raised
                            // when the socket is closed during a receive, as ReBind does.
                            if (ex.ErrorCode == 10004)
                            {
                                // this is just another way of sending the socket close message - again silenty ignore
                                Log.Write("Receive Cancelled as Socket Closing");
                            }
                            else
                            {
                                // do not rethrow this - otherwise we will stop receiving packets if we are unable to 
                                // receive a packet
                                Log.Write(ex.Message);
                            }
                        }
                        catch (Exception ex)
                        {
                            // do not rethrow this - otherwise we will stop receiving packets if we are unable to 
                            // receive a packet
                            Log.Write(ex.Message);
                        }
                    }
                }
            }
            e.Cancel = true;
            Log.Write("Receive Worker Ended");
        }

        /// <summary>
        /// THe main transmit worked thread
        /// </summary>
        private void _TransmitWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            while(!_TransmitWorker.CancellationPending) {

                bool SleepRequired = true;
                ArtNetQueuedPacket Sent = null;

                // The timeout lets the loop recheck cancellation when ReBind or EnqueuePacket
                // holds the mutex. If it is not acquired, the worker just sleeps and tries again.
                if (_TransmitMutex.WaitOne(100))
                {
                    try
                    {
                        if (_PacketsToSend.Count > 0)
                        {
                            ArtNetQueuedPacket P = _PacketsToSend.Dequeue();
                            // While more packets wait, the sleep is skipped so a backlog goes out
                            // back to back. Example: with 3 queued, all 3 are sent, then the
                            // worker sleeps 50 ms.
                            if (_PacketsToSend.Count > 0)
                            {
                                SleepRequired = false;
                            }
                            // The packet has already been dequeued, so if this send throws it is
                            // logged and not retried.
                            _UDPClient.Send(P.Packet.GetBytes().ToArray(), P.Packet.GetBytes().Count, P.Destination);
                            Sent = P;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Write(ex.Message);
                    }
                    _TransmitMutex.ReleaseMutex();
                }

                // trigger event to the sender, once the transmit mutex is released: a handler that
                // waits for the UI thread must not keep EnqueuePacket waiting there
                if (Sent != null && _EventMutex.WaitOne())
                {
                    try
                    {
                        if (TransmittedArtNetPacketEvent != null)
                        {
                            TransmittedArtNetPacketEvent(Sent.Packet);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Write(ex.Message);
                    }
                    _EventMutex.ReleaseMutex();
                }

                if (SleepRequired)
                {
                    Thread.Sleep(50);
                }
            }

            e.Cancel = true;
            Log.Write("Transmit Worker Ended");
        }

        /// <summary>
        /// Update out internal device list with a new packet
        /// </summary>
        private void UpdateDeviceList(ArtNet.ArtNetPacketPollReply PollReply)
        {
            if (_DeviceListMutex.WaitOne())
            {
                ArtNet.ArtNetDevice temp = new ArtNet.ArtNetDevice(PollReply);

                if (!_ArtNetDevices.ContainsKey(PollReply.IP))
                {
                    // newly discovered device                
                    _ArtNetDevices.Add(PollReply.IP, temp);
                }
                else
                {
                    // update an existing device
                    ArtNet.ArtNetDevice d = _ArtNetDevices[PollReply.IP];
                    // The existing device object is updated in place, so references already handed
                    // out by earlier events stay current.
                    d.UpdateDeviceProperties(PollReply);
                }

                // The mutex is released even when a handler throws, so that clearing, removing
                // and updating devices do not wait for ever.
                try
                {
                    if (DeviceListUpdatedEvent != null)
                    {
                        DeviceListUpdatedEvent(new System.Collections.ObjectModel.ReadOnlyCollection<ArtNet.ArtNetDevice>(_ArtNetDevices.Values.ToArray()));
                    }
                }
                finally
                {
                    _DeviceListMutex.ReleaseMutex();
                }
            }
        }
    }

    /// <summary>
    /// Contains a Packet, and destination to be used by the ArtNetCommunicator
    /// </summary>
    class ArtNetQueuedPacket
    {
        private ArtNet.ArtNetPacket _Packet;
        public ArtNet.ArtNetPacket Packet
        {
            get { return _Packet; }
        }

        private IPEndPoint _Destination;
        public IPEndPoint Destination
        {
            get { return _Destination; }
        }

        public ArtNetQueuedPacket(IPEndPoint Destination, ArtNet.ArtNetPacket Packet)
        {
            _Packet = Packet;
            _Destination = Destination;
        }
    }
}

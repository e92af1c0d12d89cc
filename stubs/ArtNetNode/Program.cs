// Stand-in for an Art-Net lighting node, which is hardware: a plain console program that answers
// what the program sends over real UDP on port 6454. It answers polls, keeps a settings record that
// the program's settings packets read and change, prints the DMX it gets, and sends DMX typed on
// its standard input. It has no DMX outputs, no RDM and no bootloader: it only prints what a node
// would do.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using ArtNet;

namespace ArtNetNode
{
    static class Program
    {
        const int ArtNetPort = 0x1936;

        static UdpClient _Socket;
        static ArtNetPacketPollReply _Reply;
        static ArtNetPacketSettings _Record;
        static IPAddress _LastPoller;

        static int Main(string[] args)
        {
            Dictionary<string, string> options = new Dictionary<string, string>
            {
                { "--ip", "" }, { "--ports", "4" }, { "--name", "Stand-in node" }, { "--long-name", "Stand-in Art-Net node" },
                { "--firmware", "1.0" }, { "--esta", "ZZ" }, { "--oem", "0000" }, { "--mac", "02:00:00:00:00:01" }
            };
            bool usage = args.Length % 2 != 0;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                usage |= !options.ContainsKey(args[i]);
                options[args[i]] = args[i + 1];
            }
            int ports;
            if (usage || !int.TryParse(options["--ports"], out ports) || ports < 1 || ports > 4)
            {
                Console.Error.WriteLine("usage: ArtNetNode.exe [--ip A.B.C.D] [--ports 1-4] [--name S] [--long-name S] [--firmware H.L] [--esta XY] [--oem HHHH] [--mac HH:HH:HH:HH:HH:HH]");
                return 2;
            }

            IPAddress ip = options["--ip"] == "" ? OwnAddress() : IPAddress.Parse(options["--ip"]);
            string[] firmware = options["--firmware"].Split('.');
            byte[] portTypes = new byte[4];
            for (int i = 0; i < ports; i++) portTypes[i] = 0x80;
            // The program shows the ESTA code's two bytes in reverse order.
            string esta = new string(options["--esta"].Reverse().ToArray());
            _Reply = new ArtNetPacketPollReply(ip, options["--name"], options["--long-name"],
                options["--mac"].Split(':').Select(h => Convert.ToByte(h, 16)).ToArray(),
                (ushort)(byte.Parse(firmware[0]) | byte.Parse(firmware[1]) << 8),
                Convert.ToUInt16(options["--oem"], 16), esta, portTypes);

            _Record = new ArtNetPacketSettings((byte)ports);
            _Record.MAC = _Reply.MAC;
            _Record.IP = ip;
            _Record.SubnetMask = IPAddress.Parse("255.255.255.0");
            _Record.Gateway = IPAddress.Any;
            for (byte i = 0; i < ports; i++)
            {
                _Record.PortSettings[i].OperationMode = OperationMode.Transmit;
                _Record.PortSettings[i].DiscoveryPacketSpacing = 1;
                _Record.PortSettings[i].DiscoveryPeriod = 60;
                _Record.PortSettings[i].UpdateRate = 40;
                _Record.PortSettings[i].DMXUniverse = i;
            }

            _Socket = new UdpClient(new IPEndPoint(IPAddress.Any, ArtNetPort));
            Console.WriteLine("Stand-in node {0} ({1} port{2}, MAC {3}) listening on UDP {4}.", ip, ports, ports == 1 ? "" : "s", _Reply.MACString, ArtNetPort);
            Console.WriteLine("Type: dmx <universe> <value> <value> ...  to send DMX to the last address that polled.");
            System.Threading.Thread receiver = new System.Threading.Thread(Receive);
            receiver.IsBackground = true;
            receiver.Start();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                try
                {
                    if (words.Length >= 3 && words[0] == "dmx" && _LastPoller != null)
                    {
                        Send(new ArtNetPacketDMX(0, ushort.Parse(words[1]), words.Skip(2).Select(byte.Parse).ToList()).GetBytes(), new IPEndPoint(_LastPoller, ArtNetPort));
                        Console.WriteLine("sent DMX universe {0}, {1} channels, to {2}", words[1], words.Length - 2, _LastPoller);
                    }
                    else if (words.Length > 0)
                    {
                        Console.WriteLine(_LastPoller == null ? "nobody has polled yet" : "usage: dmx <universe> <value> <value> ...");
                    }
                }
                catch (Exception e) when (e is FormatException || e is OverflowException)
                {
                    Console.WriteLine("usage: dmx <universe 0-65535> <value 0-255> ...");
                }
            }
            return 0;
        }

        /// <summary>The first IPv4 address of an interface that is up, other than loopback.</summary>
        static IPAddress OwnAddress()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .Select(u => u.Address)
                .First(a => a.AddressFamily == AddressFamily.InterNetwork);
        }

        static void Send(List<byte> Bytes, IPEndPoint To)
        {
            _Socket.Send(Bytes.ToArray(), Bytes.Count, To);
        }

        static void Receive()
        {
            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] bytes = _Socket.Receive(ref from);
                try
                {
                    // FromBytes knows the settings reply, not the settings packet that the program sends.
                    if (bytes.Length >= 10 && (bytes[8] | bytes[9] << 8) == (int)ArtNetPacketOpcode.Settings)
                    {
                        Settings(new ArtNetPacketSettings(bytes), from);
                        continue;
                    }
                    ArtNetPacket packet = ArtNetPacket.FromBytes(bytes, from.Address);
                    if (packet is ArtNetPacketPoll)
                    {
                        _LastPoller = from.Address;
                        Send(_Reply.GetBytes(), from);
                        Console.WriteLine("poll from {0}: replied", from.Address);
                    }
                    else if (packet is ArtNetPacketDMX)
                    {
                        ArtNetPacketDMX dmx = (ArtNetPacketDMX)packet;
                        Console.WriteLine("DMX from {0}: universe {1}, {2} channels: {3}", from.Address, dmx.Universe, dmx.Data.Count, string.Join(" ", dmx.Data.Take(16)));
                    }
                    else if (packet != null && !(packet is ArtNetPacketPollReply))
                    {
                        Console.WriteLine("{0} from {1}", packet, from.Address);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("{0} bytes from {1} not understood: {2}", bytes.Length, from.Address, e.Message);
                }
            }
        }

        static void Settings(ArtNetPacketSettings Packet, IPEndPoint From)
        {
            uint[] magic = ArtNetPacketSettings.MagicNumbers;
            bool magicOK = Packet.MagicNumber1 == magic[0] && Packet.MagicNumber2 == magic[1] && Packet.MagicNumber3 == magic[2] && Packet.MagicNumber4 == magic[3];
            if (Packet.Command == SettingsCommand.RequestSettings)
            {
                List<byte> reply = _Record.GetBytes();
                reply[8] = (byte)((int)ArtNetPacketOpcode.SettingsReply & 0xFF);
                reply[9] = (byte)((int)ArtNetPacketOpcode.SettingsReply >> 8);
                Send(reply, From);
                Console.WriteLine("settings request from {0}: sent {1}", From.Address, string.Join("; ", Describe(_Record)));
            }
            else if (!magicOK)
            {
                Console.WriteLine("{0} from {1} ignored: wrong magic numbers", Packet.Command, From.Address);
            }
            else if (Packet.Command == SettingsCommand.EnterBootloader)
            {
                Console.WriteLine("bootloader command from {0}: a node would now wait for firmware", From.Address);
            }
            else if (Packet.Command == SettingsCommand.UpdateUniverse || Packet.Command == SettingsCommand.UpdateNetworkSettings)
            {
                string[] before = Describe(_Record);
                if (Packet.Command == SettingsCommand.UpdateNetworkSettings)
                {
                    _Record.IP = Packet.IP;
                    _Record.SubnetMask = Packet.SubnetMask;
                    _Record.Gateway = Packet.Gateway;
                    _Record.NetworkMode = Packet.NetworkMode;
                }
                for (int i = 0; i < Math.Min(_Record.PortSettings.Length, Packet.PortSettings.Length); i++)
                {
                    _Record.PortSettings[i] = Packet.PortSettings[i];
                }
                string[] after = Describe(_Record);
                Console.WriteLine("{0} from {1}: {2}", Packet.Command, From.Address, before.SequenceEqual(after) ? "nothing changed" : "changed");
                for (int i = 0; i < after.Length; i++)
                {
                    if (before[i] != after[i]) Console.WriteLine("  {0}  ->  {1}", before[i], after[i]);
                }
                if (Packet.Command == SettingsCommand.UpdateNetworkSettings)
                {
                    Console.WriteLine("  (the stand-in keeps answering at {0})", _Reply.IP);
                }
            }
            else
            {
                Console.WriteLine("{0} from {1}: unknown command", Packet.Command, From.Address);
            }
        }

        /// <summary>The record's network settings, then each port's.</summary>
        static string[] Describe(ArtNetPacketSettings Settings)
        {
            return new[] { string.Format("IP {0} mask {1} gateway {2} mode {3}", Settings.IP, Settings.SubnetMask, Settings.Gateway, Settings.NetworkMode) }
                .Concat(Settings.PortSettings.Select((p, i) => string.Format("port {0}: {1} {2} universe {3} rate {4} threshold {5} period {6} spacing {7}",
                    i + 1, p.OperationMode, p.MergeMode, p.DMXUniverse, p.UpdateRate, p.ARTNETBroadcastThreshold, p.DiscoveryPeriod, p.DiscoveryPacketSpacing)))
                .ToArray();
        }
    }
}

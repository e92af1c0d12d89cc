/*
 * Builds, parses and serialises a settings packet with a fixed 50-byte header followed by any
 * number of 10-byte port records. The byte-array constructor and GetBytes use the same offsets, so
 * bytes produced by GetBytes parse back to the same fields and port count. The other two
 * constructors start a packet for sending, with the protocol version taken from the base class and
 * each port record created empty. Settings are changed through the properties, and GetBytes writes
 * them in order: ID, opcode, version, command, a zero byte, four magic words, MAC, IP, mask,
 * gateway, mode, reserved byte, then the ports.
 */
using System;
using System.Collections.Generic;

namespace ArtNet
{
    public class ArtNetPacketSettings : ArtNetPacket
    {
        private ushort _ProtocolVersion;
        private byte _Command;
        private uint _MagicNumber1;
        private uint _MagicNumber2;
        private uint _MagicNumber3;
        private uint _MagicNumber4;
        /// <summary>
        /// These fixed lengths match the header slots GetBytes writes, with 6 bytes for the MAC and
        /// 4 for each IPv4 field.
        /// </summary>
        private byte[] _MAC = new byte[6];
        private byte[] _IP = new byte[4];
        private byte[] _SubnetMask = new byte[4];
        private byte[] _Gateway = new byte[4];
        private byte _NetworkMode;
        private byte _Reserved;

        private ArtnetPortSettings[] _PortSettings;

        /// <summary>
        /// Each read returns a new array, so a caller that changes it alters only its own copy.
        /// </summary>
        public static uint[] MagicNumbers
        {
            get
            {
                return new uint[] { 0x12345678, 0x87654321, 0, 0 };
            }
        }

        public ushort ProtocolVersion { get { return _ProtocolVersion; } }
        public SettingsCommand Command { get { return (SettingsCommand)_Command; } set { _Command = (Byte)value; } }
        public uint MagicNumber1 { get { return _MagicNumber1; } set { _MagicNumber1 = value; } }
        public uint MagicNumber2 { get { return _MagicNumber2; } set { _MagicNumber2 = value; } }
        public uint MagicNumber3 { get { return _MagicNumber3; } set { _MagicNumber3 = value; } }
        public uint MagicNumber4 { get { return _MagicNumber4; } set { _MagicNumber4 = value; } }

        /// <summary>
        /// The getter hands out the stored array itself, so writing into it changes what GetBytes
        /// sends.
        /// </summary>
        public byte[] MAC
        {
            get
            {
                return _MAC;
            }
            // Always stores exactly 6 bytes. A 4-byte value fills MAC[0..3] and leaves MAC[4] and
            // MAC[5] zero, and anything past the sixth byte is dropped.
            set
            {
                byte[] NewMAC = new byte[6];
                for (int i = 0; (i < 6 & i < value.Length); i++)
                {
                    NewMAC[i] = value[i];
                }
                _MAC = NewMAC;
            }
        }
        /// <summary>
        /// Each get builds a new IPAddress from the stored bytes. The setter ignores any non-IPv4
        /// address without error, so an IPv6 value leaves the old address in place. SubnetMask and
        /// Gateway behave the same way.
        /// </summary>
        public System.Net.IPAddress IP
        {
            get
            {
                return new System.Net.IPAddress(_IP);
            }
            set
            {
                if (value.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    _IP = value.GetAddressBytes();
                }
            }
        }
        public System.Net.IPAddress SubnetMask
        {
            get
            {
                return new System.Net.IPAddress(_SubnetMask);
            }
            set
            {
                if (value.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    _SubnetMask = value.GetAddressBytes();
                }
            }
        }
        public System.Net.IPAddress Gateway
        {
            get
            {
                return new System.Net.IPAddress(_Gateway);
            }
            set
            {
                if (value.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    _Gateway = value.GetAddressBytes();
                }
            }
        }
        public NetworkMode NetworkMode { get { return (NetworkMode)_NetworkMode; } set { _NetworkMode = (Byte)value; } }
        public byte Reserved { get { return _Reserved; } set { _Reserved = value; } }

        /// <summary>
        /// Returns the stored array, so callers change the port records in place. Its length is
        /// fixed once the packet is built.
        /// </summary>
        public ArtnetPortSettings[] PortSettings
        {
            get
            {
                return _PortSettings;
            }
        }
        
        /// <summary>
        /// Starts a packet with one port record holding all-zero settings.
        /// </summary>
        public ArtNetPacketSettings()
            : base(ArtNetPacketOpcode.Settings)
        {
            this._ProtocolVersion = _sProtocolVersion;
            _PortSettings = new ArtnetPortSettings[1];
            _PortSettings[0] = new ArtnetPortSettings();
        }

        /// <summary>
        /// Passing 0 gives a packet with no port records, which GetBytes writes as the 50-byte
        /// header alone.
        /// </summary>
        public ArtNetPacketSettings(byte NumberPorts)
            : base(ArtNetPacketOpcode.Settings)
        {
            this._ProtocolVersion = _sProtocolVersion;
            _PortSettings = new ArtnetPortSettings[NumberPorts];
            for (int i = 0; i < _PortSettings.Length; i++)
            {
                _PortSettings[i] = new ArtnetPortSettings();
            }
        }

        /// <summary>
        /// Anything shorter than 50 bytes throws ArtNetInvalidLengthException.
        /// </summary>
        public ArtNetPacketSettings(byte[] Bytes)
            : base(ArtNetPacketOpcode.Settings)
        {
            if (Bytes.Length < 50)
            {
                throw new ArtNetInvalidLengthException();
            }

            // This constructor reads the version from the bytes rather than taking the base class
            // value, so a packet from another version keeps its own.
            _ID = new byte[8];

            for (int i = 0; i < 8; i++)
            {
                _ID[i] = Bytes[i];
            }

            // The opcode is little-endian (byte 8 is the low byte), but the protocol version is
            // big-endian (byte 10 is the high byte).
            _OpCode = (ArtNetPacketOpcode)Convert.ToUInt16(Bytes[8] + (Bytes[9] << 8));
            _ProtocolVersion = Convert.ToUInt16((Bytes[10] << 8) + Bytes[11]);
            // Byte 13 is skipped; GetBytes writes a zero there.
            _Command = Bytes[12];

            // Each word is big-endian. For bytes 12 34 56 78 the result is 0x12345678. The top byte
            // is cast to uint before shifting, so a value of 0x80 or higher there stays positive.
            _MagicNumber1 = Convert.ToUInt32(((uint)Bytes[14] << 24) +
                (Bytes[15] << 16) +
                (Bytes[16] << 8) +
                (Bytes[17]));
            _MagicNumber2 = Convert.ToUInt32(((uint)Bytes[18] << 24) +
                (Bytes[19] << 16) +
                (Bytes[20] << 8) +
                (Bytes[21]));
            _MagicNumber3 = Convert.ToUInt32(((uint)Bytes[22] << 24) +
                (Bytes[23] << 16) +
                (Bytes[24] << 8) +
                (Bytes[25]));
            _MagicNumber4 = Convert.ToUInt32(((uint)Bytes[26] << 24) +
                (Bytes[27] << 16) +
                (Bytes[28] << 8) +
                (Bytes[29]));

            // The MAC takes bytes 30–35, the IP 36–39, the mask 40–43 and the gateway 44–47, after
            // the magic words end at byte 29.
            for (int i = 0; i < 6; i++)
            {
                _MAC[i] = Bytes[i + 30];
            }

            for (int i = 0; i < 4; i++)
            {
                _IP[i] = Bytes[i + 36];
            }

            for (int i = 0; i < 4; i++)
            {
                _SubnetMask[i] = Bytes[i + 40];
            }

            for (int i = 0; i < 4; i++)
            {
                _Gateway[i] = Bytes[i + 44];
            }

            _NetworkMode = Bytes[48];
            _Reserved = Bytes[49];

            // Whole port records only: a 70-byte packet gives (70 − 50) / 10 = 2 ports, a 75-byte
            // one also gives 2 and ignores the last 5 bytes, and exactly 50 bytes gives none.
            int NumberPorts = Convert.ToInt16((Bytes.Length - 50) / ArtnetPortSettings.SizeInBytes);
            _PortSettings = new ArtnetPortSettings[NumberPorts];

            for (int i = 0; i < NumberPorts; i++)
            {
                _PortSettings[i] = new ArtnetPortSettings();
                // The stride is SizeInBytes, the same as the divisor above, so the ports are read
                // aligned.
                int offset = i * ArtnetPortSettings.SizeInBytes;
                _PortSettings[i].OperationMode = (OperationMode)Bytes[50 + offset];
                _PortSettings[i].MergeMode = (MergeMode)Bytes[51 + offset];
                // Each 16-bit port field is big-endian. For example, bytes 01 F4 give 500.
                _PortSettings[i].DiscoveryPacketSpacing = Convert.ToUInt16((Bytes[52 + offset] << 8) + Bytes[53 + offset]);
                _PortSettings[i].DiscoveryPeriod = Convert.ToUInt16((Bytes[54 + offset] << 8) + Bytes[55 + offset]);
                _PortSettings[i].UpdateRate = Convert.ToUInt16((Bytes[56 + offset] << 8) + Bytes[57 + offset]);
                _PortSettings[i].ARTNETBroadcastThreshold = Bytes[58 + offset];
                _PortSettings[i].DMXUniverse = Bytes[59 + offset];
            }
        }

        /// <summary>
        /// Output length is 50 + 10 × the number of ports, matching what the byte-array constructor
        /// expects to read.
        /// </summary>
        public override List<byte> GetBytes()
        {
            List<byte> Bytes = new List<byte>();
            Bytes.AddRange(_ID);
            Bytes.Add(Convert.ToByte(((ushort)_OpCode) & 0x00FF));
            Bytes.Add(Convert.ToByte(((ushort)_OpCode) >> 8));
            Bytes.Add(Convert.ToByte(_ProtocolVersion >> 8));
            Bytes.Add(Convert.ToByte(_ProtocolVersion & 0x00FF));
            Bytes.Add(_Command);
            // This fills byte 13 so that the magic words start at byte 14, where the parser reads
            // them.
            Bytes.Add(0x00);

            Bytes.Add(Convert.ToByte(_MagicNumber1 >> 24));
            Bytes.Add(Convert.ToByte((_MagicNumber1 & 0x00FF0000) >> 16));
            Bytes.Add(Convert.ToByte((_MagicNumber1 & 0x0000FF00) >> 8));
            Bytes.Add(Convert.ToByte((_MagicNumber1 & 0x000000FF)));
            Bytes.Add(Convert.ToByte(_MagicNumber2 >> 24));
            Bytes.Add(Convert.ToByte((_MagicNumber2 & 0x00FF0000) >> 16));
            Bytes.Add(Convert.ToByte((_MagicNumber2 & 0x0000FF00) >> 8));
            Bytes.Add(Convert.ToByte((_MagicNumber2 & 0x000000FF)));
            Bytes.Add(Convert.ToByte(_MagicNumber3 >> 24));
            Bytes.Add(Convert.ToByte((_MagicNumber3 & 0x00FF0000) >> 16));
            Bytes.Add(Convert.ToByte((_MagicNumber3 & 0x0000FF00) >> 8));
            Bytes.Add(Convert.ToByte((_MagicNumber3 & 0x000000FF)));
            Bytes.Add(Convert.ToByte(_MagicNumber4 >> 24));
            Bytes.Add(Convert.ToByte((_MagicNumber4 & 0x00FF0000) >> 16));
            Bytes.Add(Convert.ToByte((_MagicNumber4 & 0x0000FF00) >> 8));
            Bytes.Add(Convert.ToByte((_MagicNumber4 & 0x000000FF)));

            Bytes.Add(_MAC[0]);
            Bytes.Add(_MAC[1]);
            Bytes.Add(_MAC[2]);
            Bytes.Add(_MAC[3]);
            Bytes.Add(_MAC[4]);
            Bytes.Add(_MAC[5]);

            Bytes.Add(_IP[0]);
            Bytes.Add(_IP[1]);
            Bytes.Add(_IP[2]);
            Bytes.Add(_IP[3]);
            Bytes.Add(_SubnetMask[0]);
            Bytes.Add(_SubnetMask[1]);
            Bytes.Add(_SubnetMask[2]);
            Bytes.Add(_SubnetMask[3]);
            Bytes.Add(_Gateway[0]);
            Bytes.Add(_Gateway[1]);
            Bytes.Add(_Gateway[2]);
            Bytes.Add(_Gateway[3]);

            Bytes.Add(_NetworkMode);
            Bytes.Add(_Reserved);

            // Each record is written in the same field order the parser reads, which is 10 bytes
            // per port, equal to SizeInBytes.
            for (int i = 0; i < _PortSettings.Length; i++)
            {
                Bytes.Add((byte)_PortSettings[i].OperationMode);
                Bytes.Add((byte)_PortSettings[i].MergeMode);
                Bytes.Add(Convert.ToByte(_PortSettings[i].DiscoveryPacketSpacing >> 8));
                Bytes.Add(Convert.ToByte(_PortSettings[i].DiscoveryPacketSpacing & 0x00FF));
                Bytes.Add(Convert.ToByte(_PortSettings[i].DiscoveryPeriod >> 8));
                Bytes.Add(Convert.ToByte(_PortSettings[i].DiscoveryPeriod & 0x00FF));
                Bytes.Add(Convert.ToByte(_PortSettings[i].UpdateRate >> 8));
                Bytes.Add(Convert.ToByte(_PortSettings[i].UpdateRate & 0x00FF));
                Bytes.Add(_PortSettings[i].ARTNETBroadcastThreshold);
                Bytes.Add(_PortSettings[i].DMXUniverse);
            }

            return Bytes;
        }
    }

    /// <summary>
    /// Holds one port's settings. The enum fields are stored as bytes, so any byte value read from
    /// a packet is kept even if no enum member is named for it.
    /// </summary>
    public class ArtnetPortSettings
    {
        /// <summary>
        /// Used both to count ports and as the stride between them when parsing. It must equal the
        /// number of bytes GetBytes writes per port.
        /// </summary>
        public const int SizeInBytes = 10;
        private Byte _OperationMode;
        private Byte _MergeMode;
        private ushort _DiscoveryPacketSpacing;
        private ushort _DiscoveryPeriod;
        private ushort _UpdateRate;
        private Byte _ARTNETBroadcastThreshold;
        private Byte _DMXUniverse;

        public OperationMode OperationMode { get { return (OperationMode)_OperationMode; } set { _OperationMode = (Byte)value; } }
        public MergeMode MergeMode { get { return (MergeMode)_MergeMode; } set { _MergeMode = (Byte)value; } }
        public ushort DiscoveryPacketSpacing { get { return _DiscoveryPacketSpacing; } set { _DiscoveryPacketSpacing = value; } }
        public ushort DiscoveryPeriod { get { return _DiscoveryPeriod; } set { _DiscoveryPeriod = value; } }
        public ushort UpdateRate { get { return _UpdateRate; } set { _UpdateRate = value; } }
        public Byte ARTNETBroadcastThreshold { get { return _ARTNETBroadcastThreshold; } set { _ARTNETBroadcastThreshold = value; } }
        public Byte DMXUniverse { get { return _DMXUniverse; } set { _DMXUniverse = value; } }
    }
}

using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace ArtNet
{
    /// <summary>
    /// A node's answer to an ArtPoll. The fields up to the MAC (207 bytes) are read; GetBytes
    /// writes the rest as zeros up to the full 239 bytes.
    /// </summary>
    public class ArtNetPacketPollReply : ArtNetPacket
    {
        private const int _Length = 239;

        private byte[] _IP = new byte[4];
        private ushort _Port;
        private ushort _FirmwareVersion;
        private byte _NetSwitch;
        private byte _SubSwitch;
        private ushort _Oem;
        private byte _UBEA;
        private byte _Status1;
        private string _EstaMan;
        private string _ShortName;
        private string _LongName;
        private byte[] _NodeReport = new byte[64];
        private ushort _NumPorts;
        private byte[] _PortTypes = new byte[4];
        private byte[] _GoodInput = new byte[4];
        private byte[] _GoodOutput = new byte[4];
        private byte[] _SwIn = new byte[4];
        private byte[] _SwOut = new byte[4];
        private byte _SwVideo;
        private byte _SwMacro;
        private byte _SwRemote;
        private byte _Style;
        private byte[] _MAC = new byte[6];

        public IPAddress IP { get { return new IPAddress(_IP); } }

        public ushort Port { get { return _Port; } }

        /// <summary>
        /// VersInfoH in the low byte and VersInfoL in the high byte, as the two bytes arrive.
        /// </summary>
        public ushort FirmwareVersion { get { return _FirmwareVersion; } }

        /// <summary>
        /// OemHi in the high byte.
        /// </summary>
        public ushort Oem { get { return _Oem; } }

        /// <summary>
        /// Two characters: EstaManLo, then EstaManHi.
        /// </summary>
        public string EstaMan { get { return _EstaMan; } }

        public string ShortName { get { return _ShortName; } }

        public string LongName { get { return _LongName; } }

        public byte[] PortTypes { get { return _PortTypes; } }

        public byte[] MAC { get { return _MAC; } }

        /// <summary>
        /// Upper-case hex bytes joined by colons, e.g. DE:AD:BE:EF:CA:FE.
        /// </summary>
        public string MACString { get { return BitConverter.ToString(_MAC).Replace('-', ':'); } }

        public ArtNetPacketPollReply(IPAddress IP, string ShortName, string LongName, byte[] MAC,
            ushort FirmwareVersion, ushort Oem, string EstaMan, byte[] PortTypes)
            : base(ArtNetPacketOpcode.PollReply)
        {
            _IP = IP.GetAddressBytes();
            _Port = 0x1936;
            _ShortName = ShortName;
            _LongName = LongName;
            Array.Copy(MAC, _MAC, 6);
            _FirmwareVersion = FirmwareVersion;
            _Oem = Oem;
            _EstaMan = EstaMan;
            Array.Copy(PortTypes, _PortTypes, 4);
            foreach (byte portType in _PortTypes)
            {
                if (portType != 0) _NumPorts++;
            }
        }

        public ArtNetPacketPollReply(byte[] Bytes)
            : base(ArtNetPacketOpcode.PollReply)
        {
            if (Bytes.Length < 207)
            {
                throw new ArtNetInvalidLengthException();
            }

            _ID = new byte[8];
            Array.Copy(Bytes, 0, _ID, 0, 8);
            _OpCode = (ArtNetPacketOpcode)Convert.ToUInt16(Bytes[8] + (Bytes[9] << 8));
            Array.Copy(Bytes, 10, _IP, 0, 4);
            _Port = Convert.ToUInt16(Bytes[14] + (Bytes[15] << 8));
            _FirmwareVersion = Convert.ToUInt16(Bytes[16] + (Bytes[17] << 8));
            _NetSwitch = Bytes[18];
            _SubSwitch = Bytes[19];
            _Oem = Convert.ToUInt16((Bytes[20] << 8) + Bytes[21]);
            _UBEA = Bytes[22];
            _Status1 = Bytes[23];
            _EstaMan = Encoding.ASCII.GetString(Bytes, 24, 2);
            _ShortName = ReadString(Bytes, 26, 18);
            _LongName = ReadString(Bytes, 44, 64);
            Array.Copy(Bytes, 108, _NodeReport, 0, 64);
            _NumPorts = Convert.ToUInt16((Bytes[172] << 8) + Bytes[173]);
            Array.Copy(Bytes, 174, _PortTypes, 0, 4);
            Array.Copy(Bytes, 178, _GoodInput, 0, 4);
            Array.Copy(Bytes, 182, _GoodOutput, 0, 4);
            Array.Copy(Bytes, 186, _SwIn, 0, 4);
            Array.Copy(Bytes, 190, _SwOut, 0, 4);
            _SwVideo = Bytes[194];
            _SwMacro = Bytes[195];
            _SwRemote = Bytes[196];
            // Bytes 197 to 199 are spare.
            _Style = Bytes[200];
            Array.Copy(Bytes, 201, _MAC, 0, 6);
        }

        /// <summary>
        /// Reads NUL-terminated ASCII from a fixed-size field.
        /// </summary>
        private static string ReadString(byte[] Bytes, int Offset, int Size)
        {
            int length = Array.IndexOf(Bytes, (byte)0, Offset, Size) - Offset;
            return Encoding.ASCII.GetString(Bytes, Offset, length < 0 ? Size : length);
        }

        /// <summary>
        /// Writes the text into a fixed-size field, cut short so that a NUL always ends it.
        /// </summary>
        private static void WriteString(List<byte> Bytes, string Text, int Size)
        {
            byte[] field = new byte[Size];
            byte[] text = Encoding.ASCII.GetBytes(Text);
            Array.Copy(text, field, Math.Min(text.Length, Size - 1));
            Bytes.AddRange(field);
        }

        public override List<byte> GetBytes()
        {
            List<byte> Bytes = new List<byte>();
            Bytes.AddRange(_ID);
            Bytes.Add(Convert.ToByte(((ushort)_OpCode) & 0x00FF));
            Bytes.Add(Convert.ToByte(((ushort)_OpCode) >> 8));
            Bytes.AddRange(_IP);
            Bytes.Add(Convert.ToByte(_Port & 0x00FF));
            Bytes.Add(Convert.ToByte(_Port >> 8));
            Bytes.Add(Convert.ToByte(_FirmwareVersion & 0x00FF));
            Bytes.Add(Convert.ToByte(_FirmwareVersion >> 8));
            Bytes.Add(_NetSwitch);
            Bytes.Add(_SubSwitch);
            Bytes.Add(Convert.ToByte(_Oem >> 8));
            Bytes.Add(Convert.ToByte(_Oem & 0x00FF));
            Bytes.Add(_UBEA);
            Bytes.Add(_Status1);
            Bytes.Add(Convert.ToByte(_EstaMan[0]));
            Bytes.Add(Convert.ToByte(_EstaMan[1]));
            WriteString(Bytes, _ShortName, 18);
            WriteString(Bytes, _LongName, 64);
            Bytes.AddRange(_NodeReport);
            Bytes.Add(Convert.ToByte(_NumPorts >> 8));
            Bytes.Add(Convert.ToByte(_NumPorts & 0x00FF));
            Bytes.AddRange(_PortTypes);
            Bytes.AddRange(_GoodInput);
            Bytes.AddRange(_GoodOutput);
            Bytes.AddRange(_SwIn);
            Bytes.AddRange(_SwOut);
            Bytes.Add(_SwVideo);
            Bytes.Add(_SwMacro);
            Bytes.Add(_SwRemote);
            Bytes.AddRange(new byte[3]);
            Bytes.Add(_Style);
            Bytes.AddRange(_MAC);
            // BindIp, BindIndex, Status2 and filler.
            Bytes.AddRange(new byte[_Length - Bytes.Count]);
            return Bytes;
        }
    }
}

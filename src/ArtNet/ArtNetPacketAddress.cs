using System;
using System.Collections.Generic;

namespace ArtNet
{
    /// <summary>
    /// An ArtAddress packet, 107 bytes; the names are kept as the fixed-size fields that arrived.
    /// </summary>
    public class ArtNetPacketAddress : ArtNetPacket
    {
        private ushort _ProtocolVersion;
        private byte _NetSwitch;
        private byte _BindIndex;
        private byte[] _ShortName = new byte[18];
        private byte[] _LongName = new byte[64];
        private byte[] _SwIn = new byte[4];
        private byte[] _SwOut = new byte[4];
        private byte _SubSwitch;
        private byte _SwVideo;
        private byte _Command;

        public ArtNetPacketAddress(byte[] Bytes)
            : base(ArtNetPacketOpcode.Address)
        {
            if (Bytes.Length < 107)
            {
                throw new ArtNetInvalidLengthException();
            }

            _ID = new byte[8];
            Array.Copy(Bytes, 0, _ID, 0, 8);
            _OpCode = (ArtNetPacketOpcode)Convert.ToUInt16(Bytes[8] + (Bytes[9] << 8));
            _ProtocolVersion = Convert.ToUInt16((Bytes[10] << 8) + Bytes[11]);
            _NetSwitch = Bytes[12];
            _BindIndex = Bytes[13];
            Array.Copy(Bytes, 14, _ShortName, 0, 18);
            Array.Copy(Bytes, 32, _LongName, 0, 64);
            Array.Copy(Bytes, 96, _SwIn, 0, 4);
            Array.Copy(Bytes, 100, _SwOut, 0, 4);
            _SubSwitch = Bytes[104];
            _SwVideo = Bytes[105];
            _Command = Bytes[106];
        }

        public override List<byte> GetBytes()
        {
            List<byte> Bytes = new List<byte>();
            Bytes.AddRange(_ID);
            Bytes.Add(Convert.ToByte(((ushort)_OpCode) & 0x00FF));
            Bytes.Add(Convert.ToByte(((ushort)_OpCode) >> 8));
            Bytes.Add(Convert.ToByte(_ProtocolVersion >> 8));
            Bytes.Add(Convert.ToByte(_ProtocolVersion & 0x00FF));
            Bytes.Add(_NetSwitch);
            Bytes.Add(_BindIndex);
            Bytes.AddRange(_ShortName);
            Bytes.AddRange(_LongName);
            Bytes.AddRange(_SwIn);
            Bytes.AddRange(_SwOut);
            Bytes.Add(_SubSwitch);
            Bytes.Add(_SwVideo);
            Bytes.Add(_Command);
            return Bytes;
        }
    }
}

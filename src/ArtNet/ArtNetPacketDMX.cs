using System;
using System.Collections.Generic;

namespace ArtNet
{
    /// <summary>
    /// An ArtDmx frame: an 18-byte header followed by the channel values.
    /// </summary>
    public class ArtNetPacketDMX : ArtNetPacket
    {
        private ushort _ProtocolVersion;
        private byte _Sequence;
        private byte _Physical;
        private ushort _Universe;
        private List<byte> _Data;

        /// <summary>
        /// SubUni in the low byte and Net in the high byte.
        /// </summary>
        public ushort Universe { get { return _Universe; } }

        public List<byte> Data { get { return _Data; } }

        public ArtNetPacketDMX(byte Sequence, ushort Universe, List<byte> Data)
            : base(ArtNetPacketOpcode.Output)
        {
            _ProtocolVersion = _sProtocolVersion;
            _Sequence = Sequence;
            _Universe = Universe;
            _Data = Data;
        }

        public ArtNetPacketDMX(byte[] Bytes)
            : base(ArtNetPacketOpcode.Output)
        {
            if (Bytes.Length < 18 || Bytes.Length < 18 + ((Bytes[16] << 8) + Bytes[17]))
            {
                throw new ArtNetInvalidLengthException();
            }

            _ID = new byte[8];
            Array.Copy(Bytes, 0, _ID, 0, 8);
            _OpCode = (ArtNetPacketOpcode)Convert.ToUInt16(Bytes[8] + (Bytes[9] << 8));
            _ProtocolVersion = Convert.ToUInt16((Bytes[10] << 8) + Bytes[11]);
            _Sequence = Bytes[12];
            _Physical = Bytes[13];
            _Universe = Convert.ToUInt16(Bytes[14] + (Bytes[15] << 8));
            _Data = new List<byte>(Bytes).GetRange(18, (Bytes[16] << 8) + Bytes[17]);
        }

        public override List<byte> GetBytes()
        {
            List<byte> Bytes = new List<byte>();
            Bytes.AddRange(_ID);
            Bytes.Add(Convert.ToByte(((ushort)_OpCode) & 0x00FF));
            Bytes.Add(Convert.ToByte(((ushort)_OpCode) >> 8));
            Bytes.Add(Convert.ToByte(_ProtocolVersion >> 8));
            Bytes.Add(Convert.ToByte(_ProtocolVersion & 0x00FF));
            Bytes.Add(_Sequence);
            Bytes.Add(_Physical);
            Bytes.Add(Convert.ToByte(_Universe & 0x00FF));
            Bytes.Add(Convert.ToByte(_Universe >> 8));
            Bytes.Add(Convert.ToByte(_Data.Count >> 8));
            Bytes.Add(Convert.ToByte(_Data.Count & 0x00FF));
            Bytes.AddRange(_Data);
            return Bytes;
        }
    }
}

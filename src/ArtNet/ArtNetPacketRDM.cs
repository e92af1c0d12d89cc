using System;
using System.Collections.Generic;

namespace ArtNet
{
    /// <summary>
    /// An ArtRdm packet: a 24-byte header followed by an RDM frame without its start code.
    /// </summary>
    public class ArtNetPacketRDM : ArtNetPacket
    {
        private ushort _ProtocolVersion;
        private byte _RDMVersion;
        private byte _Net;
        private byte _Command;
        private byte _Address;
        private List<byte> _RDMData;

        public ArtNetPacketRDM(byte[] Bytes)
            : base(ArtNetPacketOpcode.Rdm)
        {
            if (Bytes.Length < 24)
            {
                throw new ArtNetInvalidLengthException();
            }

            _ID = new byte[8];
            Array.Copy(Bytes, 0, _ID, 0, 8);
            _OpCode = (ArtNetPacketOpcode)Convert.ToUInt16(Bytes[8] + (Bytes[9] << 8));
            _ProtocolVersion = Convert.ToUInt16((Bytes[10] << 8) + Bytes[11]);
            _RDMVersion = Bytes[12];
            // Bytes 13 to 20 are filler and spare; GetBytes writes them back as zeros.
            _Net = Bytes[21];
            _Command = Bytes[22];
            _Address = Bytes[23];
            _RDMData = new List<byte>(Bytes).GetRange(24, Bytes.Length - 24);
        }

        public override List<byte> GetBytes()
        {
            List<byte> Bytes = new List<byte>();
            Bytes.AddRange(_ID);
            Bytes.Add(Convert.ToByte(((ushort)_OpCode) & 0x00FF));
            Bytes.Add(Convert.ToByte(((ushort)_OpCode) >> 8));
            Bytes.Add(Convert.ToByte(_ProtocolVersion >> 8));
            Bytes.Add(Convert.ToByte(_ProtocolVersion & 0x00FF));
            Bytes.Add(_RDMVersion);
            Bytes.AddRange(new byte[8]);
            Bytes.Add(_Net);
            Bytes.Add(_Command);
            Bytes.Add(_Address);
            Bytes.AddRange(_RDMData);
            return Bytes;
        }
    }
}

using System;
using System.Collections.Generic;

namespace ArtNet
{
    /// <summary>
    /// A table-of-devices control message; the command sits at byte 22 and the address at byte 23,
    /// giving 24 bytes in total.
    /// </summary>
    public class ArtNetPacketTodControl : ArtNetPacket
    {
        private ushort _ProtocolVersion;
        private ArtNetTodControlCommands _Command;
        private byte _Address;

        /// <summary>
        /// Protocol version (Read Only). This field is made up of the protocol version established by Artistic Licence.Subminor protocol revisions will not be promulgated on the web site; integrators should check for later Major and Minor revisions.
        /// </summary>
        public ushort ProtocolVersion { get { return _ProtocolVersion; } }

        /// <summary>
        /// Control
        /// </summary>
        public ArtNetTodControlCommands Command
        {
            get
            {
                return _Command;
            }
            set
            {
                _Command = value;
            }
        }

        public byte Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        public ArtNetPacketTodControl(byte Universe, ArtNetTodControlCommands Command)
            : base(ArtNetPacketOpcode.TodControl)
        {
            _Address = Universe;
            _Command = Command;
            _ProtocolVersion = _sProtocolVersion;
        }

        /// <summary>
        /// An input shorter than 24 bytes throws ArtNetInvalidLengthException.
        /// </summary>
        public ArtNetPacketTodControl(byte[] Bytes)
            : base(ArtNetPacketOpcode.TodControl)
        {
            if (Bytes.Length < 24)
            {
                throw new ArtNetInvalidLengthException();
            }

            _ID = new byte[8];

            for (int i = 0; i < 8; i++)
            {
                _ID[i] = Bytes[i];
            }

            _OpCode = (ArtNetPacketOpcode)Convert.ToUInt16(Bytes[8] + (Bytes[9] << 8));
            _ProtocolVersion = Convert.ToUInt16((Bytes[10] << 8) + Bytes[11]);
            _Command = (ArtNetTodControlCommands)Bytes[22];
            _Address = Bytes[23];
        }

        public override List<byte> GetBytes()
        {
            List<byte> Bytes = new List<byte>();
            Bytes.AddRange(_ID);
            Bytes.Add(Convert.ToByte(((ushort)_OpCode) & 0x00FF));
            Bytes.Add(Convert.ToByte(((ushort)_OpCode) >> 8));
            Bytes.Add(Convert.ToByte(_ProtocolVersion >> 8));
            Bytes.Add(Convert.ToByte(_ProtocolVersion & 0x00FF));

            // Ten zero bytes fill offsets 12 to 21, keeping Command at byte 22 as the parser
            // expects.
            for (int i = 0; i < 10; i++)
            {
                Bytes.Add(0x00);
            }

            // Convert.ToByte throws if the command's enum value lies outside 0 to 255.
            Bytes.Add(Convert.ToByte(_Command));
            Bytes.Add(_Address);
            return Bytes;
        }
    }
}

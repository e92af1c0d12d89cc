/*
 * Builds, parses and serialises a ToD request packet. The packet carries a command byte and a list
 * of address bytes whose count is written just before them. The parsing constructor and GetBytes
 * share one layout: ID, little-endian opcode, big-endian version, ten zero bytes, command at byte
 * 22, count at byte 23, then the addresses from byte 24.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace ArtNet
{
    public class ArtNetPacketTodRequest : ArtNetPacket
    {
        private ushort _ProtocolVersion;

        private Byte _Command;
        private List<Byte> _Address;

        /// <summary>
        /// Protocol version (Read Only). This field is made up of the protocol version established by Artistic Licence.Subminor protocol revisions will not be promulgated on the web site; integrators should check for later Major and Minor revisions.
        /// </summary>
        public ushort ProtocolVersion { get { return _ProtocolVersion; } }

        /// <summary>
        /// Control
        /// </summary>
        public byte Command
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

        public List<byte> Address
        {
            get
            {
                return _Address;
            }
            set
            {
                _Address = value;
            }
        }

        /// <summary>
        /// Throws OverflowException once the list holds more than 255 addresses, because the count
        /// must fit one byte.
        /// </summary>
        public byte ArraySize
        {
            get
            {
                return Convert.ToByte(_Address.Count);
            }
        }

        /// <summary>
        /// Builds a request for a single address, with command 0.
        /// </summary>
        public ArtNetPacketTodRequest(byte Universe)
            : base(ArtNetPacketOpcode.TodRequest)
        {
            _Address = new List<byte>();
            _Address.Add(Universe);

            _Command = 0;
            _ProtocolVersion = _sProtocolVersion;
        }

        public ArtNetPacketTodRequest(byte[] Bytes)
            : base(ArtNetPacketOpcode.TodRequest)
        {
            // The || stops the second test from reading Bytes[23] when the array is too short to
            // have it. A count of 3 at byte 23 needs at least 27 bytes.
            if (Bytes.Length < 24 || Bytes.Length < 24 + Bytes[23])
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
            _Command = Bytes[22];

            _Address = new List<byte>();
            // Bytes after the counted addresses are ignored.
            for (int i = 0; i < Bytes[23]; i++)
            {
                _Address.Add(Bytes[i + 24]);
            }
        }

        public override List<byte> GetBytes()
        {
            List<byte> Bytes = new List<byte>();
            Bytes.AddRange(_ID);
            Bytes.Add(Convert.ToByte(((ushort)_OpCode) & 0x00FF));
            Bytes.Add(Convert.ToByte(((ushort)_OpCode) >> 8));
            Bytes.Add(Convert.ToByte(_ProtocolVersion >> 8));            
            Bytes.Add(Convert.ToByte(_ProtocolVersion & 0x00FF));

            for (int i = 0; i < 10; i++)
            {
                Bytes.Add(0x00);
            }

            Bytes.Add(_Command);
            // Like ArraySize, this throws if more than 255 addresses are set. It is the count the
            // parser reads back at byte 23.
            Bytes.Add(Convert.ToByte(_Address.Count));
            Bytes.AddRange(_Address);
            return Bytes;
        }
    }
}

using RDM;
using System;
using System.Collections.Generic;

namespace ArtNet
{
    /// <summary>
    /// Parsed and built form of a table-of-devices reply; the fixed header is 28 bytes and is
    /// followed by 6 bytes per UID.
    /// </summary>
    public class ArtNetPacketTodData : ArtNetPacket
    {
        private ushort _ProtocolVersion;

        private byte _RDMVersion;

        private byte _Port;

        private byte _CommandResponse;

        private byte _Address;

        private ushort _UIDTotal;

        private byte _BlockCount;

        private byte _UIDCount;

        private List<UID> _UIDs;

        /// <summary>
        /// Protocol version (Read Only). This field is made up of the protocol version established by Artistic Licence.Subminor protocol revisions will not be promulgated on the web site; integrators should check for later Major and Minor revisions.
        /// </summary>
        public ushort ProtocolVersion { get { return _ProtocolVersion; } }

        /// <summary>
        /// RDM Version (Read Only).
        /// </summary>
        public byte RDMVersion { get { return _RDMVersion; } }

        /// <summary>
        /// Port (Read Only). The output port,between 0 and 3, this Art-Net device is sending its TOD from.
        /// </summary>
        public byte Port { get { return _Port; } }

        /// <summary>
        /// Command Response (Read Only). The command response code return to this ArtTodRequest.
        /// </summary>
        public byte CommandResponse { get { return _CommandResponse; } }

        /// <summary>
        /// Address (Read Only). The Port-Address of the sending port; the low byte of the 15 byte Port-Address.
        /// </summary>
        public byte Address { get { return _Address; } }

        /// <summary>
        /// UID Total (Read Only). The total number of UIDs in this ToD.
        /// </summary>
        public ushort UIDTotal { get { return _UIDTotal; } }

        /// <summary>
        /// Block Count (Read Only). This UID block containing this many UIDs. To ensure synchronisation, a device sees that the Block Address plus Block Count has exceeded UID Total, the device should ignore the number of UIDs in this ArtTodData packet and only take what it needs to reduce the Block Count to 0, resetting the Block Address to 0.
        /// </summary>
        public byte BlockCount { get { return _BlockCount; } }

        /// <summary>
        /// UID Count (Read Only). The number of UIDs in this ArtTodData packet.
        /// </summary>
        public byte UIDCount { get { return _UIDCount; } }

        /// <summary>
        /// Data (Read Only). Table of UIDs. Each UID is a 6 byte field. NOTE: This field is the only variable length field in Art-Net.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<UID> UIDs { get { return _UIDs.AsReadOnly(); } }

        public ArtNetPacketTodData(byte[] Bytes)
            : base(ArtNetPacketOpcode.TodData)
        {
            // Guards the fixed header only, because the UID table length is not known until byte
            // 27 has been read.
            if (Bytes.Length < 28)
            {
                throw new ArtNetInvalidLengthException();
            }

            _UIDs = new List<UID>();
            _ID = new byte[8];
            for (int i = 0; i < 8; i++)
            {
                _ID[i] = Bytes[i];
            }

            // The opcode is read low byte first, while every other multi-byte field here is read
            // high byte first.
            _OpCode = (ArtNetPacketOpcode)Convert.ToUInt16(Bytes[8] + (Bytes[9] << 8));
            _ProtocolVersion = Convert.ToUInt16((Bytes[10] << 8) + Bytes[11]);
            _RDMVersion = Bytes[12];
            _Port = Bytes[13];
            // Bytes 14 to 21 are spare and are skipped on read; GetBytes writes them back as
            // zeros.
            _CommandResponse = Bytes[22];
            _Address = Bytes[23];
            _UIDTotal = Convert.ToUInt16((Bytes[24] << 8) + Bytes[25]);
            _BlockCount = Bytes[26];
            _UIDCount = Bytes[27];
            // Checked only after UIDCount is known, so a count of 3 needs at least 28 + 18 = 46
            // bytes. Extra trailing bytes are ignored.
            if (Bytes.Length < 28 + 6 * _UIDCount)
            {
                throw new ArtNetInvalidLengthException();
            }
            // One buffer is refilled for every UID, so this only stays correct if the UID
            // constructor copies the bytes it is given.
            byte[] uidBytes = new byte[6];

            for (int i = 0; i < _UIDCount; i++)
            {
                for (int j = 0; j < 6; j++)
                {
                    uidBytes[j] = Bytes[28 + 6 * i + j];
                }
                _UIDs.Add(new UID(uidBytes));
            }
        }

        /// <summary>
        /// Builds a single-block reply for port 0. The list is stored by reference, not copied.
        /// </summary>
        public ArtNetPacketTodData(List<UID> UIDs, byte Address)
            : base(ArtNetPacketOpcode.TodData)
        {
            _UIDs = UIDs;
            _ProtocolVersion = _sProtocolVersion;
            _RDMVersion = 1;
            _Port = 0;
            _CommandResponse = 0;
            _Address = Address;
            _BlockCount = 0;
            // Convert.ToByte throws OverflowException once there are more than 255 UIDs, so one
            // packet can never carry more than that.
            _UIDCount = Convert.ToByte(UIDs.Count);
            // UIDTotal is also passed through ToByte, so it is capped at 255 even though the field
            // is 16 bits.
            _UIDTotal = Convert.ToByte(UIDs.Count);
        }

        /// <summary>
        /// _ID is never assigned in the list constructor here, so it must already be set by the
        /// base class before this method is called.
        /// </summary>
        public override List<byte> GetBytes()
        {
            List<byte> Bytes = new List<byte>();
            Bytes.AddRange(_ID);
            Bytes.Add(Convert.ToByte(((ushort)_OpCode) & 0x00FF));
            Bytes.Add(Convert.ToByte(((ushort)_OpCode) >> 8));
            Bytes.Add(Convert.ToByte(_ProtocolVersion >> 8));
            Bytes.Add(Convert.ToByte(_ProtocolVersion & 0x00FF));
            Bytes.Add(_RDMVersion);
            Bytes.Add(_Port);
            for (int i = 0; i < 8; i++) //Spare0-7
            {
                Bytes.Add(0x00);
            }
            Bytes.Add(_CommandResponse);
            Bytes.Add(_Address);
            Bytes.Add(Convert.ToByte(_UIDTotal >> 8));
            Bytes.Add(Convert.ToByte(_UIDTotal & 0x00FF));
            Bytes.Add(_BlockCount);
            Bytes.Add(_UIDCount);
            foreach (UID Uid in _UIDs)
            {
                Bytes.AddRange(Uid.Bytes);
            }
            return Bytes;
        }
    }
}

/*
 * Models the poll request. One constructor builds an outgoing poll at the library's protocol
 * version, and the other decodes a received one. GetBytes writes the 14-byte image back out, with
 * the opcode low byte first but the protocol version high byte first.
 */
using System;
using System.Collections.Generic;

namespace ArtNet
{
   /// <summary>
   /// Represents a ArtPoll packet.
   /// </summary>
    public class ArtNetPacketPoll : ArtNetPacket
    {
        ushort _ProtocolVersion;
        ArtNetPacketTalkToMeOptions _TalkToMe;
	byte _Pad;

	public ushort ProtocolVersion
	{
		get { return _ProtocolVersion; }
	}
	
	public ArtNetPacketTalkToMeOptions TalkToMe
	{
		get { return _TalkToMe; }
	}
	
	public ArtNetPacketPoll(ArtNetPacketTalkToMeOptions TalkToMe) : 
		base(ArtNetPacketOpcode.Poll)
        {
		_ProtocolVersion = _sProtocolVersion;
        	
		_TalkToMe = TalkToMe;    	
		
		_Pad = 0;
        }
        
        /// <summary>
        /// Needs 13 bytes, from the ID through TalkToMe. The pad byte is not read, and the ID and
        /// opcode are copied as received rather than checked.
        /// </summary>
        public ArtNetPacketPoll(byte[] Bytes) :
		base(ArtNetPacketOpcode.Poll)
        {
		if (Bytes.Length < 13)
			throw new ArtNetInvalidLengthException();

		_ID = new byte[8];
		for(int i = 0; i < 8; i++)
			_ID[i] = Bytes[i];
			
		_OpCode = (ArtNetPacketOpcode)
		    Convert.ToUInt16(Bytes[8] + (Bytes[9] << 8));
		
		// The version is big-endian, unlike the opcode: bytes 0x00 and 0x0E give 14.
		_ProtocolVersion = Convert.ToUInt16((Bytes[10] << 8) + Bytes[11]);
		_TalkToMe = (ArtNetPacketTalkToMeOptions)Bytes[12];
        }

	public override List<Byte> GetBytes()
	{
		List<Byte> arr = new List<Byte>();
		
		arr.AddRange(_ID);
		
		// OpCode
		arr.Add(Convert.ToByte((UInt16)_OpCode & 0xff));
		arr.Add(Convert.ToByte((UInt16)_OpCode >> 8));
		
		// ProtocolVer
		arr.Add(Convert.ToByte(_ProtocolVersion >> 8));
		arr.Add(Convert.ToByte(_ProtocolVersion & 0xff));
		
		// TalkToMe
		arr.Add(Convert.ToByte(_TalkToMe));
		
		// Pad
		arr.Add(_Pad);
		
		return arr;
	}
    }
}

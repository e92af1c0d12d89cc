/*
 * Base for the network packet types. Each subclass supplies GetBytes to serialise itself.
 * FromBytes reads the shared header of a received buffer: it checks the seven-byte signature,
 * reads the opcode from bytes 8 and 9 low byte first, and passes the whole array to the matching
 * subclass's byte constructor. It then sets the sender address on the result. Every instance
 * records its creation time and starts with the default 8-byte ID, which parsing constructors may
 * overwrite.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ArtNet
{
	/// <summary>
	/// Abstract base class for all ArtNet packets.
	/// </summary>
	public abstract class ArtNetPacket
	{		
		// Protocol version (14)
		public const ushort _sProtocolVersion = 14;
		
		// ArtNet ID
		protected byte[] _ID;
		
		// OpCode
		protected ArtNetPacketOpcode _OpCode;
		
		// Time packet was captured
		private DateTime _Date;
		
		// Source of packet
		private System.Net.IPAddress _Source;

		/// <summary>
		/// Subclasses return their full wire image as a new list, header included.
		/// </summary>
		public abstract System.Collections.Generic.List<Byte> GetBytes();
		
		public byte[] ID
		{
			get { return _ID; }
		}
		
		public ArtNetPacketOpcode OpCode
		{
			get { return _OpCode; }
		}
		
		public DateTime Date
		{
			get { return _Date; }
		}
		
		/// <summary>
		/// The setter is public so callers can label packets they build themselves; FromBytes fills
		/// it for parsed ones.
		/// </summary>
		public System.Net.IPAddress Source
		{
			get { return _Source; }

			set {_Source = value; }
		}
		
		#region Static Methods
		/// <summary>
		/// This returns true or throws; it never returns false. Length must equal the array's
		/// length and be at least 10, the first seven bytes must read "Art-Net" in ASCII, and bytes
		/// 8 and 9 must form the expected opcode, low byte first. Each failed check raises its own
		/// exception type.
		/// </summary>
		protected static bool IsArtNetPacket(byte[] Bytes, 
			                             ArtNetPacketOpcode OpCode,
						     ushort Length)
		{
			// Check length
			if (Length == Bytes.Length && Bytes.Length >= 10)
			{
				string artnetString = Encoding.ASCII.GetString(Bytes, 0, 7);
				if ("Art-Net".CompareTo(artnetString) == 0)
                		{
               				// get opcode...
                    			ushort opcode = (ushort)(Bytes[8] + (Bytes[9] << 8));

                			// check opcode
                			if (opcode == (ushort)OpCode)
                				return true;
                			else
						throw new ArtNetInvalidOpCodeException();
                		}
                		else
					throw new ArtNetInvalidIDException();
			}
			else
				throw new ArtNetInvalidLengthException();
		}
		
		/// <summary>
		/// Unlike IsArtNetPacket, a signature mismatch returns null instead of throwing, while a
		/// short array or an unrecognised opcode still throws. Length checks past the 10-byte
		/// header are left to each subclass constructor.
		/// </summary>
		public static ArtNetPacket FromBytes(byte[] Bytes, 
						     System.Net.IPAddress Source)
		{
			// Ten bytes cover the seven signature bytes, byte 7 and the two opcode bytes, which is
			// the least needed to pick a subclass.
			if (Bytes.Length < 10)
				throw new ArtNetInvalidLengthException();

			string artnetString = Encoding.ASCII.GetString(Bytes, 0, 7);
			
			if ("Art-Net".CompareTo(artnetString) == 0)
           		{
               			// get opcode...
               			ArtNetPacketOpcode opcode = (ArtNetPacketOpcode)
               				(Bytes[8] + (Bytes[9] << 8));
               
               			ArtNetPacket retpacket = null;
               
               			// The opcode is read low byte first, so bytes 0x00 and 0x20 give 0x2000.
               			switch(opcode)
               			{    				    			
        			case ArtNetPacketOpcode.PollReply:
				        // parse ArtPollReply packet
				        retpacket = 
					new ArtNet.ArtNetPacketPollReply(Bytes);
				        break;
			    		case ArtNetPacketOpcode.Poll:
			        		retpacket = 
						new ArtNet.ArtNetPacketPoll(Bytes);
			        		break;
			    		case ArtNetPacketOpcode.Output:
						retpacket = 
						new ArtNet.ArtNetPacketDMX(Bytes);				        
						break;
			    		case ArtNetPacketOpcode.TodRequest:
						retpacket = 
					        new ArtNet.ArtNetPacketTodRequest(Bytes);						
						break;
			    		case ArtNetPacketOpcode.TodData:
						retpacket = 
					        new ArtNet.ArtNetPacketTodData(Bytes);						
						break;					
			    		case ArtNetPacketOpcode.Rdm:
			        		retpacket = 
					        new ArtNet.ArtNetPacketRDM(Bytes);
			        		break;
			    		case ArtNetPacketOpcode.TodControl:
			        		retpacket = 
						new ArtNet.ArtNetPacketTodControl(Bytes);
			        		break;
			    		case ArtNetPacketOpcode.Address:
			        		retpacket = 
						new ArtNet.ArtNetPacketAddress(Bytes);
			        		break;
			    		case ArtNetPacketOpcode.SettingsReply:
			        		retpacket = 
						new ArtNet.ArtNetPacketSettings(Bytes);
			        		break;
			    		case ArtNetPacketOpcode.IpProg:
			        		break;
			    		default:
					throw new ArtNetInvalidOpCodeException();
                   		}
                   		// Source is assigned through the private field because the subclass
                   		// constructors only receive the bytes.
                   		if (retpacket!=null)
				   	retpacket._Source = Source;
					
               			return retpacket;
           		}
			return null;
		}
		#endregion
		
		/// <summary>
		/// Each subclass fixes the opcode. _Date takes the local time of construction, so a parsed
		/// packet carries the time it was decoded, not the time it was sent.
		/// </summary>
		protected ArtNetPacket(ArtNetPacketOpcode OpCode)
		{			
			_OpCode = OpCode;
			// Eight-byte ID used by packets built locally; parsing constructors may replace it
			// with the bytes received.
			_ID = new byte[8] { 0x41, 0x72, 0x74, 0x2D, 0x4E, 0x65, 0x74, 0x00 };
			_Date = DateTime.Now;
		}

		public override string ToString()
		{
		    // Enum.GetName returns null when the opcode value has no named member, so this can
		    // yield null.
		    return Enum.GetName(typeof(ArtNetPacketOpcode), this._OpCode);
		}
	}	
}

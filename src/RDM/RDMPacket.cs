/*
 * Builds and parses RDM messages on one frame layout. RDMPacket holds the header fields, and its
 * Bytes property serialises 24 header bytes, the parameter data and a 16-bit additive checksum.
 * RDMRequest fills the header for an outgoing command and draws its transaction number from a
 * counter shared by all requests. RDMResponse either answers a request, echoing its transaction
 * number and addressing its sender, or decodes a received frame and picks an IParameterData class
 * by response type and parameter ID. Each parameter-data class converts between its fields and a
 * big-endian byte list in both directions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.ObjectModel;

namespace RDM
{
	/**
	 * Abstract parent class of all RDMPackets.
	 */
	public abstract class RDMPacket
	{
		/// <summary>
		/// These are frame bytes 0 and 1. RDMResponse's parser also uses them to tell whether a
		/// buffer begins at the start code or one byte later.
		/// </summary>
		protected const Byte _StartCode = 0xCC;
		protected const Byte _SubStartCode = 1;
		/// <summary>
		/// Shared by every RDMRequest. As a byte it wraps from 255 to 0 under C#'s default
		/// unchecked arithmetic.
		/// </summary>
		protected static Byte _NextTransactionNumber;
		/// <summary>
		/// Counts the 24 header bytes plus the parameter data, but not the two checksum bytes.
		/// </summary>
		protected Byte _MessageLength;
		protected UID _Destination;
		protected UID _Source;
		protected Byte _TransactionNumber;
		protected Byte _MessageCount;
		protected UInt16 _SubDevice;
		protected RDMCommandClassEnum _CommandClass;
		protected Byte _ParameterDataLength;
		/// <summary>
		/// One byte with two readings: a port ID in requests and a response type in responses;
		/// ResponseType chooses between them by command class.
		/// </summary>
		protected Byte _PortIDResponseType;
		/// <summary>
		/// This also supplies ParameterID, so ParameterID and Bytes throw NullReferenceException
		/// while it is null.
		/// </summary>
		protected IParameterData _ParameterData;

        	public Byte MessageLength
        	{
            		get { return _MessageLength; }
        	}

        	public UID Destination
        	{
            		get { return _Destination; }
        	}

        	public UID Source
        	{
            		get { return _Source; }
        	}

        	public Byte TransactionNumber
        	{
            		get { return _TransactionNumber; }
        	}
		
        	public Byte MessageCount
        	{
            		get { return _MessageCount; }
        	}
		
        	public UInt16 SubDevice
        	{
            		get { return _SubDevice; }
        	}
		
        	public RDMCommandClassEnum CommandClass
        	{
            		get { return _CommandClass; }
        	}
		
        	/// <summary>
        	/// Read from the parameter data rather than from a field, so it needs _ParameterData to
        	/// be set.
        	/// </summary>
        	public RDMParameterIDEnum ParameterID
        	{
            		get { return _ParameterData.ParameterID; }
        	}
		
        	public Byte ParameterDataLength
        	{
            		get { return _ParameterDataLength; }
        	}
        
        public Byte PortID
        {
            get { return _PortIDResponseType; }
        }
        
        	/// <summary>
        	/// The shared byte is cast to a response type only for the three response command
        	/// classes; any other class yields Not_RDM_Response. RDMResponse's parser relies on
        	/// this to tell captured requests from replies.
        	/// </summary>
        	public RDMResponseTypeEnum ResponseType
        	{
            		get 
			{ 
				if(_CommandClass == RDM.RDMCommandClassEnum.Discovery_Command_Response ||
					_CommandClass == RDM.RDMCommandClassEnum.Get_Command_Response ||
					_CommandClass == RDM.RDMCommandClassEnum.Set_Command_Response)
					return (RDM.RDMResponseTypeEnum)(_PortIDResponseType); 
				else
					return RDMResponseTypeEnum.Not_RDM_Response;
			}
        	}
		
        	public IParameterData ParameterData
        	{
            		get { return _ParameterData; }
        	}
		
        	/// <summary>
        	/// Rebuilt on each read. It writes the 24 header bytes in frame order with multi-byte
        	/// values high byte first, then the parameter data, then a checksum over everything
        	/// before it. With 3 bytes of parameter data the result is 29 bytes and MessageLength
        	/// is 27.
        	/// </summary>
        	public ReadOnlyCollection<Byte> Bytes
        	{
            		get
            		{
                		List<byte> arr = new List<byte>();
                		arr.Add(_StartCode);
                		arr.Add(_SubStartCode);
                		arr.Add(_MessageLength);
		                arr.AddRange(_Destination.Bytes);
		                arr.AddRange(_Source.Bytes);
		                arr.Add(_TransactionNumber);
		                arr.Add(_PortIDResponseType);
		                arr.Add(_MessageCount);		
		                arr.Add(Convert.ToByte(_SubDevice >> 8));
		                arr.Add(Convert.ToByte(_SubDevice & 0xff));
		                arr.Add(Convert.ToByte(_CommandClass));
		                arr.Add(Convert.ToByte((UInt16)_ParameterData.ParameterID >> 8));
		                arr.Add(Convert.ToByte((UInt16)_ParameterData.ParameterID & 0xff));
		                arr.Add(_ParameterDataLength);
		
		                arr.AddRange(_ParameterData.Bytes);
                
		                // add checksum
		                UInt16 cksum = GetChecksum(arr);                
		                // The checksum is appended high byte first, so a sum of 0x0123 gives 0x01
		                // then 0x23.
		                arr.Add(Convert.ToByte((cksum & 0xff00) >> 8));
		                arr.Add(Convert.ToByte(cksum & 0xff));
                
		                return arr.AsReadOnly();                
            		}
       	 	}
		
        	/// <summary>
        	/// Adds every byte into a UInt16, so the total wraps modulo 65536. Bytes 0xCC and 0x01
        	/// alone give 0x00CD.
        	/// </summary>
        	protected UInt16 GetChecksum(List<Byte> Bytes)
        	{                
            		UInt16 checksum = 0;

	                byte[] bytearr = Bytes.ToArray();
	                foreach (byte b in bytearr)
	                {
	                    checksum += b;
	                }
	                return checksum;
        	}
        	
        	/// <summary>
        	/// Subclass constructors run after this and set the remaining header fields; sub-device
        	/// and message count start at 0.
        	/// </summary>
        	public RDMPacket()
        	{
        	    _SubDevice = 0;
        	    _MessageCount = 0;
        	}

	}
	
	/**
	 * Represents an RDMRequest.
	 */
	public class RDMRequest : RDMPacket
	{                
		/// <summary>
		/// A null ParameterData gives a PDL of 0 and a length of 24, but Bytes and ParameterID
		/// still need non-null parameter data.
		/// </summary>
		public RDMRequest(RDMCommandClassEnum CommandClass, UID Source, UID Destination, IParameterData ParameterData)
        	{
            		_CommandClass = CommandClass;            
            		// Post-increment: this request takes the current counter value, and the next
            		// request gets one more.
            		_TransactionNumber = _NextTransactionNumber++;   
            		_Source = Source;
            		_Destination = Destination;
            		_PortIDResponseType = 0;
       	 		_ParameterData = ParameterData;
            
            		if (_ParameterData != null)
            		{
                		// Convert.ToByte throws OverflowException above 255. MessageLength
                		// therefore overflows once parameter data passes 231 bytes, since 24 + 232
                		// = 256.
                		_ParameterDataLength = Convert.ToByte(_ParameterData.Bytes.Count);
                		_MessageLength = Convert.ToByte(24 + _ParameterDataLength);
            		}
            		else
            		{
                		_ParameterDataLength = 0;
                		_MessageLength = 24;
            		}
        	}
	}

	/**
	 * Represents the parameter data for a GET operation.
	 */
	public class GetParameterData : IParameterData
	{
		private RDMParameterIDEnum _ParameterID;
		
		public RDMParameterIDEnum ParameterID
		{
		    get { return _ParameterID; }
		}
		
		public GetParameterData(RDMParameterIDEnum ParameterID)
		{
		    _ParameterID = ParameterID;
		}
		
		/// <summary>
		/// Always empty, so a GET request built from this carries a PDL of 0 and a MessageLength of
		/// 24.
		/// </summary>
		public ReadOnlyCollection<Byte> Bytes
		{
		    get 
		    {
		        List<Byte> arr = new List<Byte>();
		        return arr.AsReadOnly();
		    }
		}
	}
	
	/**
	 * Represents the parameter data for PROXIED_DEVICES.
	 */
	public class ProxiedDevicesParameterData : IParameterData
    	{
		/// <summary>
		/// UIDs are kept in order; Bytes emits them back to back.
		/// </summary>
		private List<UID> _UIDs;
		
		public ReadOnlyCollection<UID> UIDs
		{
		    get { return _UIDs.AsReadOnly(); }
		}
		
		public RDMParameterIDEnum ParameterID
		{
		    get { return RDMParameterIDEnum.Proxied_Devices; }
		}
		
		public int Count
		{
		    get { return _UIDs.Count; }
		}
		
		public ProxiedDevicesParameterData()
		{
		    _UIDs = new List<UID>();
		}
		
		/// <summary>
		/// Splits the data into six-byte UIDs: 12 bytes give two UIDs, an empty list gives none,
		/// and 7 bytes throw InvalidOperationException.
		/// </summary>
		public ProxiedDevicesParameterData(List<Byte> Bytes)
		{
		    _UIDs = new List<UID>();
		    
		    // should be multiple of six lots of UIDs
		    if(Bytes.Count % 6 == 0)
            	{
			for (int i = 0; i < Bytes.Count; i += 6)
			{
			    UID u = new UID(Bytes.GetRange(i, 6));
			    _UIDs.Add(u);
			}
		    }
		    else
		    {
		        throw new InvalidOperationException("Cant make UIDs from non-multiple of 6");
		    }
		}
		
		public void AddUID(UID NewUID)
		{
		    _UIDs.Add(NewUID);
		}
		
		/// <summary>
		/// List.Remove matches through UID.Equals, so any UID with the same six bytes matches, and
		/// only the first such entry is removed.
		/// </summary>
		public void RemoveUID(UID RemoveUID)
		{
		    _UIDs.Remove(RemoveUID);
		}
		
	        /// <summary>
	        /// Six bytes per UID in list order, so three UIDs give 18 bytes, the same form the List
	        /// constructor reads back.
	        /// </summary>
	        public ReadOnlyCollection<Byte> Bytes
		{
		    get
		    {
		        List<Byte> arr = new List<Byte>();
		        
		        foreach(UID u in _UIDs)
		        {
		            arr.AddRange(u.Bytes);   
		        }
		        
		        return arr.AsReadOnly();
		    }
		}
	}

	/**
	 * Represents the parameter data for PROXIED_DEVICE_COUNT.
	 */
	public class ProxiedDeviceCountParameterData : IParameterData
	{
		 private UInt16 _DeviceCount;
		 private Boolean _ListChange;
        
		 public RDMParameterIDEnum ParameterID
		 {
		     get { return RDMParameterIDEnum.Proxied_Device_Count; }
		 }
        
		 public UInt16 DeviceCount
		 {
		     get { return _DeviceCount; }
		 }
        
		 public Boolean ListChange
		 {
		     get { return _ListChange; }
		 }
        
		 public ProxiedDeviceCountParameterData(UInt16 DeviceCount, Boolean ListChange)
		 {
		     _DeviceCount = DeviceCount;
		     _ListChange = ListChange;
		 }
		
		public ProxiedDeviceCountParameterData(List<Byte> Bytes)
		{
		    // Expects a big-endian device count followed by a flag byte. Any non-zero flag reads
		    // as true, and any bytes past the third are ignored.
		    if (Bytes.Count < 3)
		        throw new InvalidOperationException("Not enough data for proxied device count");
		    _DeviceCount = Convert.ToUInt16((Bytes[0] << 8) + Bytes[1]);
		    _ListChange = Convert.ToBoolean(Bytes[2]);
		}
		
		public ReadOnlyCollection<Byte> Bytes
		{
		    get
		    {
		        List<Byte> arr = new List<Byte>();
		        arr.Add(Convert.ToByte(_DeviceCount >> 8));
		        arr.Add(Convert.ToByte(_DeviceCount & 0xff));
		        // Convert.ToByte on a Boolean writes 1 or 0, so a flag read as 0x05 comes back out
		        // as 0x01.
		        arr.Add(Convert.ToByte(_ListChange));
		        return arr.AsReadOnly();
		    }
		}
	}
	
	/// <summary>
	/// A free-text label with no length field or terminator; the parameter data length alone marks
	/// its end.
	/// </summary>
	public class SoftwareVersionLabelParameterData : IParameterData
	{
	    private String _Label;
	    
	    public RDMParameterIDEnum ParameterID
	    {
	        get { return RDMParameterIDEnum.Software_Version_Label; }
	    }
	    
	    public String Label
	    {
	        get { return _Label; }
	    }
	    
	    public SoftwareVersionLabelParameterData(String Label)
	    {
	        _Label = Label;
	    }
	    
	    /// <summary>
	    /// Decodes the whole parameter data as ASCII; .NET's ASCII decoder turns bytes above 0x7F
	    /// into '?'.
	    /// </summary>
	    public SoftwareVersionLabelParameterData(List<Byte> Bytes)
	    {
	        String s = Encoding.ASCII.GetString(Bytes.ToArray());
	        _Label = s;
	    }
	    
	    public ReadOnlyCollection<Byte> Bytes
	    {
	        get
	        {
	            // Characters outside ASCII encode as '?', and a null label makes GetBytes throw
	            // ArgumentNullException.
	            byte[] arr = Encoding.ASCII.GetBytes(_Label);
	            List<Byte> arr2 = new List<Byte>(arr);
	            return arr2.AsReadOnly();
	        }
	    }
	}
    
	/// <summary>
	/// Fixed 19-byte layout with every multi-byte field big-endian. Offsets 0, 2 and 4 hold the
	/// protocol version, model ID and category, and 6 to 9 hold the software version. Footprint,
	/// personality, start address and sub-device count sit at 10, 12, 14 and 16, and the sensor
	/// count at 18.
	/// </summary>
	public class DeviceInfoParameterData : IParameterData
	{
		private UInt16 _RDMProtocolVersion;
		private UInt16 _DeviceModelID;
		private UInt16 _ProductCategory;
		private UInt32 _SoftwareVersionID;
		private UInt16 _DMX512Footprint;
		private UInt16 _DMX512Personality;
		private UInt16 _DMX512StartAddress;
		private UInt16 _SubDeviceCount;
		private Byte _SensorCount;
        
        	public UInt16 RDMProtocolVersion
        	{
            		get { return _RDMProtocolVersion; }
        	    
        	}

        	public UInt16 DeviceModelID
        	{
            		get { return _DeviceModelID; }
        	    
        	}

        	public UInt16 ProductCategory
        	{
            		get { return _ProductCategory; }
        	    
        	}


        	public UInt32 SoftwareVersionID
        	{
            		get { return _SoftwareVersionID; }        	    
        	}

        	public UInt16 DMX512Footprint
        	{
            		get { return _DMX512Footprint; }        	    
        	}

        	public UInt16 DMX512Personality
        	{
            		get { return _DMX512Personality; }        	    
        	}

        	public UInt16 DMX512StartAddress
        	{
            		get { return _DMX512StartAddress; }        	    
        	}

        	public UInt16 SubDeviceCount
        	{
            		get { return _SubDeviceCount; }        	    
        	}

        	public Byte SensorCount
        	{
            		get { return _SensorCount; }        	    
        	}

		public RDMParameterIDEnum ParameterID
		{
			get { return RDMParameterIDEnum.Device_Info; }
		}
		
		/// <summary>
		/// Fills fixed identity values and zeroes the DMX fields and counts.
		/// </summary>
		public DeviceInfoParameterData()
		{
		    _RDMProtocolVersion = 0x0100;
		    _DeviceModelID = 0x1234;
		    _ProductCategory = 0xabcd;
		    _SoftwareVersionID = 0xcafebabe;
		    _DMX512Footprint = 0;
		    _DMX512Personality = 0;
		    _DMX512StartAddress = 0;
		    _SubDeviceCount = 0;
		    _SensorCount = 0;
		}
		
		public DeviceInfoParameterData(List<Byte> Bytes)
		{	
		    // Bytes past offset 18 are ignored.
		    if (Bytes.Count < 19)
		        throw new InvalidOperationException("Not enough data for device info");
		    _RDMProtocolVersion = Convert.ToUInt16((Bytes[0] << 8) + Bytes[1]);
		    _DeviceModelID = Convert.ToUInt16((Bytes[2] << 8) + Bytes[3]);
		    _ProductCategory = Convert.ToUInt16((Bytes[4] << 8) + Bytes[5]);
		    // Without the UInt32 casts, a first byte of 0x80 or more would shift into a negative
		    // int and Convert.ToUInt32 would throw. Bytes 01 02 03 04 give 0x01020304.
		    _SoftwareVersionID = Convert.ToUInt32(((UInt32)Bytes[6] << 24) + ((UInt32)Bytes[7] << 16) + ((UInt32)Bytes[8] << 8) 
		                                                + Bytes[9]);
		    _DMX512Footprint = Convert.ToUInt16((Bytes[10] << 8) + Bytes[11]);
		    _DMX512Personality = Convert.ToUInt16((Bytes[12] << 8) + Bytes[13]);
		    _DMX512StartAddress = Convert.ToUInt16((Bytes[14] << 8) + Bytes[15]);
		    _SubDeviceCount = Convert.ToUInt16((Bytes[16] << 8) + Bytes[17]);
		    _SensorCount = Bytes[18];
		}
		
		/// <summary>
		/// Writes the same 19-byte order the list constructor reads, so a round trip restores every
		/// field.
		/// </summary>
		public ReadOnlyCollection<Byte> Bytes
		{
			get
			{
		                List<Byte> arr = new List<Byte>();
		                
		                arr.Add(Convert.ToByte(_RDMProtocolVersion >> 8));
		                arr.Add(Convert.ToByte(_RDMProtocolVersion & 0xff));
		                
		                arr.Add(Convert.ToByte(_DeviceModelID >> 8));
		                arr.Add(Convert.ToByte(_DeviceModelID & 0xff));
		                
		                arr.Add(Convert.ToByte(_ProductCategory >> 8));
		                arr.Add(Convert.ToByte(_ProductCategory & 0xff));
		                
		                // Masking before shifting keeps each value within 0 to 255, so
		                // Convert.ToByte does not overflow.
		                arr.Add(Convert.ToByte((_SoftwareVersionID & 0xff000000) >> 24));
		                arr.Add(Convert.ToByte((_SoftwareVersionID & 0xff0000) >> 16));
		                arr.Add(Convert.ToByte((_SoftwareVersionID & 0xff00) >> 8));
		                arr.Add(Convert.ToByte(_SoftwareVersionID & 0xff));

		                arr.Add(Convert.ToByte(_DMX512Footprint >> 8));
		                arr.Add(Convert.ToByte(_DMX512Footprint & 0xff));
		 
		                arr.Add(Convert.ToByte(_DMX512Personality >> 8));
		                arr.Add(Convert.ToByte(_DMX512Personality & 0xff));

		                arr.Add(Convert.ToByte(_DMX512StartAddress >> 8));
				         arr.Add(Convert.ToByte(_DMX512StartAddress & 0xff));
				
		                arr.Add(Convert.ToByte(_SubDeviceCount >> 8));
		                arr.Add(Convert.ToByte(_SubDeviceCount & 0xff));
		
		                arr.Add(_SensorCount);
		
		                return arr.AsReadOnly();
			}
		}
	}

    /**
        * Represents the parameter data for a NACK.
        */
    public class NACKParameterData : IParameterData
    {
        /// <summary>
        /// Taken from the frame header, since the NACK payload carries only the reason code.
        /// </summary>
        private RDMParameterIDEnum _ParameterID;
        private RDMNACKReason _Reason;

        public RDMParameterIDEnum ParameterID
        {
            get { return _ParameterID; }
        }

        public RDMNACKReason Reason
        {
            get { return _Reason; }
        }

        public ReadOnlyCollection<Byte> Bytes
        {
            get
            {
                List<Byte> bytes = new List<byte>();

                bytes.Add(Convert.ToByte(((UInt16)_Reason) >> 8));
                bytes.Add(Convert.ToByte((UInt16)_Reason & 0xff));

                return bytes.AsReadOnly();
            }
        }

        /// <summary>
        /// Reads the first two bytes as a big-endian reason; extra bytes are ignored, and fewer
        /// than two throw.
        /// </summary>
        public NACKParameterData(List<Byte> Bytes, RDMParameterIDEnum ParameterID)
        {
            if (Bytes.Count < 2)
                throw new InvalidOperationException("Not enough data for NACK reason");
            UInt16 reason = Convert.ToUInt16((Bytes[0] << 8) + Bytes[1]);
            _Reason = (RDMNACKReason)reason;
            _ParameterID = ParameterID;
        }
    }
	
	/**
	 * Represents a RDM Response packet.
	 */
	public class RDMResponse : RDMPacket
	{		
		/// <summary>
		/// The reply's command class is the enum value one above the request's. The reply echoes
		/// the transaction number, is addressed to the request's source, and stores the response
		/// type in the shared port/response byte. ParameterData must not be null, because its byte
		/// count is read here.
		/// </summary>
		public RDMResponse(RDMRequest Request, 
		                   UID Source,
                		   RDMResponseTypeEnum Type,
		                   IParameterData ParameterData)
        	{
	            _CommandClass = (RDMCommandClassEnum)(Request.CommandClass + 1);            
	            _TransactionNumber = Request.TransactionNumber;
	            _Source = Source;
	            _Destination = Request.Source;
	            _PortIDResponseType = Convert.ToByte(Type);
	            _ParameterData = ParameterData;
	            _ParameterDataLength = Convert.ToByte(_ParameterData.Bytes.Count);
	            _MessageLength = Convert.ToByte(24 + _ParameterDataLength);
        	}

		/// <summary>
		/// Accepts a buffer that begins either at the start code or one byte later at the sub-start
		/// code; in both cases i ends on the message-length byte. With the start code first, the
		/// PDL sits at index 23 and parameter data begins at 24.
		/// </summary>
		public RDMResponse(Byte[] Bytes)
        	{    
            		int i = 0;

            		if (Bytes.Length == 0)
                		throw new InvalidOperationException("Invalid Packet");

            		if (Bytes[i] == _StartCode)
	            		i = 2;
	            		else if (Bytes[i] == _SubStartCode)
	            		i = 1;
	            		else
	                		throw new InvalidOperationException("Invalid Packet");

            		// i + 22 bytes cover everything from the message-length byte through the PDL
            		// byte. With i = 2 the PDL sits at index 23, so 24 bytes are the minimum.
            		if (Bytes.Length < i + 22)
                		throw new InvalidOperationException("Invalid Packet");

            		// start at index 2 for future use on other packet formats
            		_MessageLength = Bytes[i++];
            
            		List<Byte> arrDest = new List<Byte>();
            		for (int j = 0; j < 6; j++)
                		arrDest.Add(Bytes[i++]);
            
            		_Destination = new UID(arrDest);
            
            		List<Byte> arrSrc = new List<Byte>();
            		for (int j = 0; j < 6; j++)
                		arrSrc.Add(Bytes[i++]);
            
            		_Source = new UID(arrSrc);
            
            		_TransactionNumber = Bytes[i++];
            		_PortIDResponseType = Bytes[i++];
            		_MessageCount = Bytes[i++];
            		// Sub-device and parameter ID are big-endian: bytes 0x01 and 0x02 give 0x0102.
            		_SubDevice = (UInt16)(Bytes[i++] << 8);             
            		_SubDevice |= Bytes[i++];
            		_CommandClass = (RDMCommandClassEnum)Bytes[i++];

            		UInt16 pid = (UInt16)(Bytes[i++] << 8);
            		pid |= Bytes[i++];
            
            		RDMParameterIDEnum parameterid = (RDMParameterIDEnum)pid;
            
            		// The parameter data is the declared PDL bytes, which the two checksum bytes
            		// follow; anything after the checksum is left out.
            		byte pdl = Bytes[i++];

            		// With i = 24 and a PDL of 3, this requires at least 29 bytes.
            		if (Bytes.Length < i + pdl + 2)
                		throw new InvalidOperationException("Invalid Packet");

            		// parameter data
            		List<Byte> pd = new List<Byte>();
            		for (int j = i; j < i + pdl; j++)
                		pd.Add(Bytes[j]);                    
            
            		// ResponseType reads _CommandClass and _PortIDResponseType, so this check must
            		// come after both are parsed. A NACK payload gets its own class whatever the
            		// parameter ID.
            		if (this.ResponseType == RDMResponseTypeEnum.Response_Type_NACK_Reason)
            		{
                		_ParameterData = new NACKParameterData(pd, parameterid);                
            		}
            		else if (this.ResponseType != RDMResponseTypeEnum.Not_RDM_Response)
            		{
                		// Parameter IDs outside these four leave ParameterData null, after which
                		// ParameterID and Bytes throw.
                		switch (parameterid)
                		{
                    			case RDMParameterIDEnum.Proxied_Device_Count:
                        		_ParameterData = new ProxiedDeviceCountParameterData(pd);                        
                        		break;
                    		case RDMParameterIDEnum.Proxied_Devices:
                        		_ParameterData = new ProxiedDevicesParameterData(pd);
                        		break;
					case RDMParameterIDEnum.Device_Info:
						_ParameterData = new DeviceInfoParameterData(pd);
						break;
					case RDMParameterIDEnum.Software_Version_Label:
						_ParameterData = new SoftwareVersionLabelParameterData(pd);
						break;
                   		}
            		}
            
            		// Populate the object
            
            		// If its a capture packet, a response
            		if (this.ResponseType == RDM.RDMResponseTypeEnum.Not_RDM_Response &&
                		_CommandClass == RDMCommandClassEnum.Get_Command)
            		{
                		// A received GET request, as opposed to a response, gets an empty
                		// GetParameterData so its ParameterID stays readable. Other non-response
                		// classes leave ParameterData null.
                		_ParameterData = new GetParameterData(parameterid);
            		}
		}
	}
}

/*
 * Enums naming the numeric codes of RDM messages: command classes, response types, NACK reasons,
 * status types and parameter IDs. The values are fixed numbers rather than positions, so
 * reordering members changes nothing, but editing a value changes what is read or written.
 */
namespace RDM
{
    /// <summary>
    /// Each response class is its command class plus one, so 0x20 (Get) pairs with 0x21 and 0x30
    /// (Set) with 0x31.
    /// </summary>
    public enum RDMCommandClassEnum
    {
        Discovery_Command = 0x10,
        Discovery_Command_Response = 0x11,
        Get_Command = 0x20,
        Get_Command_Response = 0x21,
        Set_Command = 0x30,
        Set_Command_Response = 0x31
    }

    /// <summary>
    /// Not_RDM_Response at 0xFF lies well apart from the 0x00 to 0x03 codes, so it cannot collide
    /// with any of them.
    /// </summary>
    public enum RDMResponseTypeEnum
    {
        Response_Type_ACK = 0x00,
        Response_Type_ACK_Timer = 0x01,
        Response_Type_NACK_Reason = 0x02,
        Response_Type_ACK_Overflow = 0x03,
        Not_RDM_Response = 0xFF

    }

    /// <summary>
    /// The reasons are 16-bit codes running without gaps from 0x0000 to 0x0009.
    /// </summary>
    public enum RDMNACKReason
    {
        Unknown_PID = 0x0000,
        Format_Error = 0x0001,
        Hardware_Fault = 0x0002,
        Proxy_Reject = 0x0003,
        Write_Protect = 0x0004,
        Unsupported_Command_Class = 0x0005,
        Data_Out_Of_Range = 0x0006,
        Buffer_Full = 0x0007,
        Packet_Size_Unsupported = 0x0008,
        Sub_Device_Out_Of_Range = 0x0009
    }

    /// <summary>
    /// Advisory, Warning and Error rise in numeric order from 0x02 to 0x04, so a numeric comparison
    /// ranks them.
    /// </summary>
    public enum RDMStatusTypeEnum
    {
        None = 0x00,
        Get_Last_Message = 0x01,
        Advisory = 0x02,
        Warning = 0x03,
        Error = 0x04

    }

    /// <summary>
    /// Parameter IDs are 16-bit and grouped by their high byte, for example 0x00xx for discovery,
    /// status and device information, 0x02xx for sensors, 0x04xx for hours, lamp and power
    /// counters, and 0x10xx for control actions.
    /// </summary>
    public enum RDMParameterIDEnum
    {
        Disc_Unique_Branch = 0x0001,
        Disc_Unique_Mute = 0x0002,
        Disc_Unique_UnMute = 0x0003,
        Proxied_Devices = 0x0010,
        Proxied_Device_Count = 0x0011,
        Comms_Status = 0x0015,
        Queued_Message = 0x0020,
        Status_Messages = 0x0030,
        Status_ID_Description = 0x0031,
        Clear_Status_ID = 0x0032,
        Sub_Device_Status_Report_Threshold = 0x0033,
        Supported_Parameters = 0x0050,
        Parameter_Description = 0x0051,
        Device_Info = 0x0060,
        Product_Detail_ID_List = 0x0070,
        Device_Model_Description = 0x0080,
        Manufacturer_Label = 0x0081,
        Device_Label = 0x0082,
        Factory_Defaults = 0x0090,
        Language_Capabilities = 0x00A0,
        Language = 0x00B0,
        Software_Version_Label = 0x00C0,
        Boot_Software_Version_ID = 0x00C1,
        Boot_Software_Version_Label = 0x00C2,
        DMX_Personality = 0x00E0,
        DMX_Personality_Description = 0x00E1,
        DMX_Start_Address = 0x00F0,
        Slot_Info = 0x0120,
        Slot_Description = 0x0121,
        Default_Slot_Value = 0x0122,
        Sensor_Definition = 0x0200,
        Sensor_Value = 0x0201,
        Record_Sensors = 0x0202,
        Device_Hours = 0x0400,
        Lamp_Hours = 0x0401,
        Lamp_Strikes = 0x0402,
        Lamp_State = 0x0403,
        Lamp_On_Mode = 0x0404,
        Device_Power_Cycles = 0x0405,
        Display_Invert = 0x0500,
        Display_Level = 0x0501,
        Pan_Invert = 0x0600,
        Tilt_Invert = 0x0601,
        Pan_Tilt_Swap = 0x0602,
        Real_Time_Clock = 0x0603,
        Identify_Device = 0x1000,
        Reset_Device = 0x1001,
        Power_State = 0x1010,
        Perform_Selftest = 0x1020,
        Self_Test_Description = 0x1021,
        Capture_Preset = 0x1030,
        Preset_Playback = 0x1031
    }
}

/*
 * Enums that give names to the numeric codes used by the Art-Net code: packet opcodes, operating
 * and network modes, reply flags, device-table control commands, merge modes and settings
 * commands. Every enum uses the default int base type, so a cast from a number that is not listed
 * still succeeds and gives an unnamed value.
 */
namespace ArtNet
{
    /// <summary>
    /// Each opcode fits in 16 bits; the values are spread out, so a packet's kind is found by exact
    /// match, not by range.
    /// </summary>
    public enum ArtNetPacketOpcode
    {
        Poll = 0x2000,
        PollReply = 0x2100,
        Output = 0x5000,
        Address = 0x6000,
        Input = 0x7000,
        TodRequest = 0x8000,
        TodData = 0x8100,
        TodControl = 0x8200,
        Rdm = 0x8300,
        RdmSub = 0x8400,
        IpProg = 0xF800,
        Settings = 0xF8F0,
        SettingsReply = 0xF9F0
    }


    public enum OperationMode
    {
        Receive = 0x0, Transmit = 0x1
    }


    public enum NetworkMode
    {
        CustomIP = 0x0, Fixed2Dot = 0x1, Fixed10Dot = 0x2
    }

    /// <summary>
    /// Each value is a single bit, so both can be OR-combined, giving 0x3; None asks for neither.
    /// </summary>
    public enum ArtNetPacketTalkToMeOptions
    {
        None = 0x0,
        UnicastReply = 0x1, 
        SendReplyOnChange = 0x2,
    }



    public enum ArtNetTodControlCommands
    {
        AtcNone = 0x00,
        AtcFlush = 0x01 
    }

    public enum MergeMode
    {
        HTP = 0x0,
        LTP = 0x1
    }

    /// <summary>
    /// The command values are not contiguous (0, 129, 132, 192).
    /// </summary>
    public enum SettingsCommand
    {
        RequestSettings = 0,
        UpdateNetworkSettings = 129,
        UpdateUniverse = 132 ,
        EnterBootloader = 192,

    }

}

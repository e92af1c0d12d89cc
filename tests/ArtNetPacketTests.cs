/*
 * Checks ArtNetPacket.FromBytes and GetBytes for the packet types this code handles. A buffer is
 * laid out by hand or built by a constructor, then parsed into its typed packet and written out
 * again for a byte-for-byte compare. Header writes the common start, which is "Art-Net", a zero
 * byte and the opcode, so each test only fills the fields from byte 10 on. The tests also pin the
 * failure cases. A buffer shorter than its type needs throws ArtNetInvalidLengthException. A bad
 * ID or a known opcode that isn't parsed returns null, and an unknown opcode throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using ArtNet;
using RDM;
using Xunit;

public class ArtNetPacketTests
{
    /// <summary>
    /// FromBytes receives this as the sender, and the poll-reply test checks that it comes back as
    /// Source.
    /// </summary>
    static readonly IPAddress From = IPAddress.Parse("127.0.0.9");

    /// <summary>The ID and a little-endian opcode, padded with zeros to Length bytes.</summary>
    public static byte[] Header(ArtNetPacketOpcode OpCode, int Length)
    {
        byte[] bytes = new byte[Length];
        Encoding.ASCII.GetBytes("Art-Net").CopyTo(bytes, 0);
        // The opcode is stored low byte first: for 0x1234, bytes[8] is 0x34 and bytes[9] is 0x12.
        bytes[8] = (byte)((ushort)OpCode & 0xFF);
        bytes[9] = (byte)((ushort)OpCode >> 8);
        return bytes;
    }

    /// <summary>
    /// Serialises, parses from From and asserts the type, so the test fails if FromBytes returns
    /// null or another packet class.
    /// </summary>
    static T RoundTrip<T>(ArtNetPacket Packet) where T : ArtNetPacket
    {
        return Assert.IsType<T>(ArtNetPacket.FromBytes(Packet.GetBytes().ToArray(), From));
    }

    [Fact]
    public void PollReplyLaidOutByteByByteParsesAndBuildsBack()
    {
        // The full reply is built at 239 bytes; the last assertion cuts it to 206 and expects a
        // length error.
        byte[] bytes = Header(ArtNetPacketOpcode.PollReply, 239);
        // Bytes 10–13 hold IP 10.1.2.3. Bytes 14–15 hold the port low byte first: 0x1936 = 6454.
        // Bytes 16–17 hold the firmware as 1 then 2, and the test prints low byte "." high byte,
        // giving "1.2".
        new byte[] { 10, 1, 2, 3, 0x36, 0x19, 1, 2 }.CopyTo(bytes, 10);
        // The OEM code is high byte first here, so 0x12, 0x34 reads back as 0x1234.
        bytes[20] = 0x12; bytes[21] = 0x34;
        // EstaMan keeps the two characters in wire order 'L','A', and the test reverses them to
        // compare with "AL".
        bytes[24] = (byte)'L'; bytes[25] = (byte)'A';
        Encoding.ASCII.GetBytes("Short").CopyTo(bytes, 26);
        Encoding.ASCII.GetBytes("A long name").CopyTo(bytes, 44);
        // Port types sit at 174, and the MAC at 201 is printed as colon-separated upper-case hex.
        new byte[] { 0x80, 0x40, 0, 0 }.CopyTo(bytes, 174);
        new byte[] { 0xDE, 0xAD, 0xBE, 0xEF, 0xCA, 0xFE }.CopyTo(bytes, 201);

        ArtNetPacketPollReply reply = Assert.IsType<ArtNetPacketPollReply>(ArtNetPacket.FromBytes(bytes, From));

        Assert.Equal(IPAddress.Parse("10.1.2.3"), reply.IP);
        Assert.Equal(6454, (int)reply.Port);
        Assert.Equal("1.2", (reply.FirmwareVersion & 0xFF) + "." + (reply.FirmwareVersion >> 8));
        Assert.Equal(0x1234, reply.Oem);
        Assert.Equal("AL", new string(reply.EstaMan.Reverse().ToArray()));
        Assert.Equal("Short", reply.ShortName);
        Assert.Equal("A long name", reply.LongName);
        Assert.Equal(new byte[] { 0x80, 0x40, 0, 0 }, reply.PortTypes);
        Assert.Equal("DE:AD:BE:EF:CA:FE", reply.MACString);
        Assert.Equal(From, reply.Source);
        // Every byte the test left zero must also come back zero, so the writer pads names and
        // unset fields exactly as the reader expects.
        Assert.Equal(bytes, reply.GetBytes().ToArray());
        Assert.Throws<ArtNetInvalidLengthException>(() => ArtNetPacket.FromBytes(bytes.Take(206).ToArray(), From));
    }

    [Fact]
    public void DmxRoundTripsUniverseAndData()
    {
        List<byte> data = new List<byte> { 1, 2, 3, 255 };
        byte[] bytes = new ArtNetPacketDMX(7, 0x0102, data).GetBytes().ToArray();
        // Bytes 10–17: protocol version 0,14 high byte first; the first constructor argument 7; a
        // zero; universe 0x0102 low byte first; data length 4 high byte first.
        Assert.Equal(new byte[] { 0, 14, 7, 0, 0x02, 0x01, 0, 4 }, bytes.Skip(10).Take(8).ToArray());

        ArtNetPacketDMX dmx = Assert.IsType<ArtNetPacketDMX>(ArtNetPacket.FromBytes(bytes, From));
        Assert.Equal(0x0102, dmx.Universe);
        Assert.Equal(data, dmx.Data);
        Assert.Equal(bytes, dmx.GetBytes().ToArray());
        // The declared length is longer than the data that came.
        Assert.Throws<ArtNetInvalidLengthException>(() => ArtNetPacket.FromBytes(bytes.Take(20).ToArray(), From));
    }

    [Fact]
    public void PollAndTodPacketsRoundTrip()
    {
        ArtNetPacketPoll poll = RoundTrip<ArtNetPacketPoll>(new ArtNetPacketPoll(ArtNetPacketTalkToMeOptions.None));
        Assert.Equal(ArtNetPacketTalkToMeOptions.None, poll.TalkToMe);
        // The Poll constructor fills in protocol version 14 itself.
        Assert.Equal(14, poll.ProtocolVersion);

        // The single address byte given to TodRequest comes back as a one-element Address array.
        Assert.Equal(new byte[] { 3 }, RoundTrip<ArtNetPacketTodRequest>(new ArtNetPacketTodRequest(3)).Address);

        ArtNetPacketTodControl control = RoundTrip<ArtNetPacketTodControl>(new ArtNetPacketTodControl(5, ArtNetTodControlCommands.AtcFlush));
        Assert.Equal(ArtNetTodControlCommands.AtcFlush, control.Command);
        Assert.Equal(5, control.Address);

        UID[] uids = { new UID(1, 2, 3, 4, 5, 6), new UID(6, 5, 4, 3, 2, 1) };
        ArtNetPacketTodData tod = RoundTrip<ArtNetPacketTodData>(new ArtNetPacketTodData(uids.ToList(), 9));
        Assert.Equal(uids, tod.UIDs);
        Assert.Equal(9, tod.Address);
    }

    [Fact]
    public void RdmAndAddressPacketsWriteBackWhatWasRead()
    {
        // 24 bytes come before the payload and 3 payload bytes follow. The test only needs each
        // set byte read and written back unchanged.
        byte[] rdm = Header(ArtNetPacketOpcode.Rdm, 24 + 3);
        new byte[] { 0, 14, 1 }.CopyTo(rdm, 10);
        new byte[] { 2, 0, 7, 0x01, 0x18, 0x22 }.CopyTo(rdm, 21);
        Assert.Equal(rdm, Assert.IsType<ArtNetPacketRDM>(ArtNetPacket.FromBytes(rdm, From)).GetBytes().ToArray());

        byte[] address = Header(ArtNetPacketOpcode.Address, 107);
        // Each byte from 10 on holds its own index, so a field read or written at the wrong offset
        // shows up as a mismatch.
        for (int i = 10; i < address.Length; i++) address[i] = (byte)i;
        Assert.Equal(address, Assert.IsType<ArtNetPacketAddress>(ArtNetPacket.FromBytes(address, From)).GetBytes().ToArray());

        // 23 bytes stop short of the 24 before the payload; 106 is one byte short of the 107-byte
        // address packet.
        Assert.Throws<ArtNetInvalidLengthException>(() => ArtNetPacket.FromBytes(rdm.Take(23).ToArray(), From));
        Assert.Throws<ArtNetInvalidLengthException>(() => ArtNetPacket.FromBytes(address.Take(106).ToArray(), From));
    }

    [Fact]
    public void SettingsReplyWithMagicNumbersRoundTrips()
    {
        // The constructor argument sets how many PortSettings entries exist; the parsed reply must
        // also hold 2.
        ArtNetPacketSettings settings = new ArtNetPacketSettings(2);
        settings.Command = SettingsCommand.UpdateNetworkSettings;
        // After the round trip, the first two table entries read back as 0x12345678 and
        // 0x87654321.
        settings.MagicNumber1 = ArtNetPacketSettings.MagicNumbers[0];
        settings.MagicNumber2 = ArtNetPacketSettings.MagicNumbers[1];
        settings.IP = IPAddress.Parse("10.1.2.3");
        settings.SubnetMask = IPAddress.Parse("255.0.0.0");
        settings.NetworkMode = NetworkMode.Fixed10Dot;
        settings.PortSettings[1].DiscoveryPeriod = 0x1234;
        settings.PortSettings[1].DMXUniverse = 0xAB;
        settings.PortSettings[1].MergeMode = MergeMode.LTP;
        List<byte> bytes = settings.GetBytes();
        // Rewriting only the opcode makes the same layout parse as a settings reply. The one class
        // reads both, and OpCode tells them apart.
        bytes[8] = 0xF0; bytes[9] = 0xF9;

        ArtNetPacketSettings reply = Assert.IsType<ArtNetPacketSettings>(ArtNetPacket.FromBytes(bytes.ToArray(), From));
        Assert.Equal(ArtNetPacketOpcode.SettingsReply, reply.OpCode);
        Assert.Equal(SettingsCommand.UpdateNetworkSettings, reply.Command);
        Assert.Equal(0x12345678u, reply.MagicNumber1);
        Assert.Equal(0x87654321u, reply.MagicNumber2);
        Assert.Equal(IPAddress.Parse("10.1.2.3"), reply.IP);
        Assert.Equal(IPAddress.Parse("255.0.0.0"), reply.SubnetMask);
        Assert.Equal(NetworkMode.Fixed10Dot, reply.NetworkMode);
        Assert.Equal(2, reply.PortSettings.Length);
        Assert.Equal(0x1234, reply.PortSettings[1].DiscoveryPeriod);
        Assert.Equal(0xAB, reply.PortSettings[1].DMXUniverse);
        Assert.Equal(MergeMode.LTP, reply.PortSettings[1].MergeMode);
    }

    [Fact]
    public void FromBytesRejectsWhatIsNotAnArtNetPacketItHandles()
    {
        // Nine bytes cannot hold the ID and the two opcode bytes, so length is checked before the
        // ID.
        Assert.Throws<ArtNetInvalidLengthException>(() => ArtNetPacket.FromBytes(new byte[9], From));

        byte[] notArtNet = Header(ArtNetPacketOpcode.Poll, 14);
        notArtNet[0] = (byte)'X';
        // A wrong ID returns null instead of throwing, so foreign traffic on the port is dropped
        // quietly.
        Assert.Null(ArtNetPacket.FromBytes(notArtNet, From));

        // IpProg is a known opcode that isn't parsed, so it returns null; 0x1234 is no known
        // opcode and throws.
        Assert.Null(ArtNetPacket.FromBytes(Header(ArtNetPacketOpcode.IpProg, 14), From));
        Assert.Throws<ArtNetInvalidOpCodeException>(() => ArtNetPacket.FromBytes(Header((ArtNetPacketOpcode)0x1234, 14), From));
    }
}

/*
 * Checks how an ArtNetDevice keeps its record. A poll reply creates the device, and a later reply
 * refreshes its properties only when it comes from the same IP. TOD data adds proxied RDM devices
 * by UID and skips any UID already held. Each RDM response goes to the proxy with the matching
 * UID, which keeps one parameter per parameter type. Each test builds the device from Reply and
 * feeds packets in order, then checks the proxy list by index, so insertion order matters.
 */
using System.Collections.Generic;
using System.Net;
using ArtNet;
using RDM;
using Xunit;

public class ArtNetDeviceTests
{
    /// <summary>
    /// Only the IP and short name vary. The other text is empty or blank and the arrays are
    /// zero-filled, so nothing else can make two replies differ.
    /// </summary>
    static ArtNetPacketPollReply Reply(string IP, string ShortName)
    {
        return new ArtNetPacketPollReply(IPAddress.Parse(IP), ShortName, "", new byte[6], 0, 0, "  ", new byte[4]);
    }

    [Fact]
    public void LaterPollReplyFromTheSameAddressRefreshesTheRecord()
    {
        ArtNetDevice device = new ArtNetDevice(Reply("10.0.0.1", "first"));
        device.UpdateDeviceProperties(Reply("10.0.0.1", "second"));
        Assert.Equal("second", device.Properties.ShortName);

        device.UpdateDeviceProperties(Reply("10.0.0.2", "other"));
        Assert.Equal("second", device.Properties.ShortName);
    }

    [Fact]
    public void TodDataAddsOnlyUnknownUids()
    {
        UID a = new UID(1, 1, 1, 1, 1, 1), b = new UID(2, 2, 2, 2, 2, 2);
        ArtNetDevice device = new ArtNetDevice(Reply("10.0.0.1", "node"));
        // The repeated a in this packet is added once.
        device.UpdateDevices(new ArtNetPacketTodData(new List<UID> { a, a }, 0));
        // This UID is a new instance with a's value and is still skipped, so UIDs are matched by
        // value and not by reference.
        device.UpdateDevices(new ArtNetPacketTodData(new List<UID> { b, new UID(1, 1, 1, 1, 1, 1) }, 0));

        Assert.Equal(new[] { a, b }, new[] { device.ProxiedRDMDevices[0].UID, device.ProxiedRDMDevices[1].UID });
        Assert.Equal(2, device.ProxiedRDMDevices.Count);
    }

    [Fact]
    public void RdmResponseParametersAreStoredOnePerTypeOnTheMatchingProxy()
    {
        UID controller = new UID(9, 9, 9, 9, 9, 9), a = new UID(1, 1, 1, 1, 1, 1), b = new UID(2, 2, 2, 2, 2, 2);
        ArtNetDevice device = new ArtNetDevice(Reply("10.0.0.1", "node"));
        device.UpdateDevices(new ArtNetPacketTodData(new List<UID> { a, b }, 0));
        RDMRequest request = new RDMRequest(RDMCommandClassEnum.Get_Command, controller, a, new GetParameterData(RDMParameterIDEnum.Software_Version_Label));

        // The response is addressed to a, so only the first proxy may change; the second stays
        // empty.
        device.UpdateProxiedDeviceParameters(new RDMResponse(request, a, RDMResponseTypeEnum.Response_Type_ACK, new SoftwareVersionLabelParameterData("v1")));
        device.UpdateProxiedDeviceParameters(new RDMResponse(request, a, RDMResponseTypeEnum.Response_Type_ACK, new SoftwareVersionLabelParameterData("v2")));
        device.UpdateProxiedDeviceParameters(new RDMResponse(request, a, RDMResponseTypeEnum.Response_Type_ACK, new DeviceInfoParameterData()));

        // The v2 label replaces v1 in the same slot and DeviceInfo is a second type: 3 responses,
        // 2 stored parameters.
        Assert.Equal(2, device.ProxiedRDMDevices[0].Parameters.Count);
        Assert.Equal("v2", Assert.IsType<SoftwareVersionLabelParameterData>(device.ProxiedRDMDevices[0].Parameters[0]).Label);
        Assert.Empty(device.ProxiedRDMDevices[1].Parameters);
    }
}

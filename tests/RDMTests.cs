/*
 * Checks the RDM request and response encoding by building frames, turning them into bytes and
 * parsing those bytes back. Get builds each request, and ParseBack wraps parameter data in a
 * response to it and reparses it. The tests then check the frame layout, the checksum, each typed
 * payload and the frames the parser refuses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RDM;
using Xunit;

public class RDMTests
{
    static readonly UID Controller = new UID(0x41, 0x4C, 0, 0, 0, 1);
    static readonly UID Responder = new UID(0x41, 0x4C, 0, 0, 0, 2);

    /// <summary>
    /// A Get_Command from Controller to Responder, so every test frame has the same addresses and
    /// differs only in its parameter.
    /// </summary>
    static RDMRequest Get(RDMParameterIDEnum ParameterID)
    {
        return new RDMRequest(RDMCommandClassEnum.Get_Command, Controller, Responder, new GetParameterData(ParameterID));
    }

    /// <summary>
    /// Parses the response through the byte-array constructor, so the result comes only from the
    /// bytes. Source and destination must come back swapped relative to the request. Assert.IsType
    /// fails the test when the payload parses to another class.
    /// </summary>
    static T ParseBack<T>(RDMParameterIDEnum ParameterID, RDMResponseTypeEnum Type, IParameterData Data)
    {
        RDMResponse response = new RDMResponse(new RDMResponse(Get(ParameterID), Responder, Type, Data).Bytes.ToArray());
        Assert.Equal(RDMCommandClassEnum.Get_Command_Response, response.CommandClass);
        Assert.Equal(Type, response.ResponseType);
        Assert.Equal(Responder, response.Source);
        Assert.Equal(Controller, response.Destination);
        return Assert.IsType<T>(response.ParameterData);
    }

    [Fact]
    public void GetRequestBytesEndInTheSumOfTheFrame()
    {
        byte[] bytes = Get(RDMParameterIDEnum.Device_Info).Bytes.ToArray();

        // 26 bytes are the 24 counted by the message length byte plus two checksum bytes.
        Assert.Equal(26, bytes.Length);
        Assert.Equal(new byte[] { 0xCC, 0x01, 24 }, bytes.Take(3).ToArray());
        Assert.Equal(Responder.Bytes, bytes.Skip(3).Take(6).ToArray());
        Assert.Equal(Controller.Bytes, bytes.Skip(9).Take(6).ToArray());
        // Command class Get_Command is 0x20, parameter ID Device_Info is 0x0060, and the parameter
        // data length is zero.
        Assert.Equal(new byte[] { 0x20, 0x00, 0x60, 0 }, bytes.Skip(20).Take(4).ToArray());
        // The checksum is the plain sum of the first 24 bytes, high byte first; a sum of 0x0312
        // would end the frame 0x03, 0x12.
        int sum = bytes.Take(24).Sum(b => b);
        Assert.Equal(new byte[] { (byte)(sum >> 8), (byte)sum }, bytes.Skip(24).ToArray());
    }

    [Fact]
    public void ResponsesParseToTheirTypedParameterData()
    {
        // The parameterless constructor's values must survive the round trip field by field.
        DeviceInfoParameterData info = ParseBack<DeviceInfoParameterData>(RDMParameterIDEnum.Device_Info, RDMResponseTypeEnum.Response_Type_ACK, new DeviceInfoParameterData());
        Assert.Equal(0xcafebabe, info.SoftwareVersionID);
        Assert.Equal(0xabcd, info.ProductCategory);
        Assert.Equal(0, info.SensorCount);

        ProxiedDevicesParameterData devices = new ProxiedDevicesParameterData();
        // The UIDs are added in this order, and the parsed list must keep it.
        devices.AddUID(Controller);
        devices.AddUID(Responder);
        Assert.Equal(new[] { Controller, Responder }, ParseBack<ProxiedDevicesParameterData>(RDMParameterIDEnum.Proxied_Devices, RDMResponseTypeEnum.Response_Type_ACK, devices).UIDs);
        // Bytes after the checksum are no parameter data.
        byte[] padded = new RDMResponse(Get(RDMParameterIDEnum.Proxied_Devices), Responder, RDMResponseTypeEnum.Response_Type_ACK, devices).Bytes.Concat(new byte[] { 0 }).ToArray();
        Assert.Equal(new[] { Controller, Responder }, ((ProxiedDevicesParameterData)new RDMResponse(padded).ParameterData).UIDs);

        ProxiedDeviceCountParameterData count = ParseBack<ProxiedDeviceCountParameterData>(RDMParameterIDEnum.Proxied_Device_Count, RDMResponseTypeEnum.Response_Type_ACK, new ProxiedDeviceCountParameterData(0x0102, true));
        Assert.Equal(0x0102, count.DeviceCount);
        Assert.True(count.ListChange);

        Assert.Equal("v1.2", ParseBack<SoftwareVersionLabelParameterData>(RDMParameterIDEnum.Software_Version_Label, RDMResponseTypeEnum.Response_Type_ACK, new SoftwareVersionLabelParameterData("v1.2")).Label);

        NACKParameterData nack = ParseBack<NACKParameterData>(RDMParameterIDEnum.Device_Info, RDMResponseTypeEnum.Response_Type_NACK_Reason,
            new NACKParameterData(new List<byte> { 0, 5 }, RDMParameterIDEnum.Device_Info));
        Assert.Equal(RDMNACKReason.Unsupported_Command_Class, nack.Reason);
        Assert.Equal(RDMParameterIDEnum.Device_Info, nack.ParameterID);
    }

    [Fact]
    public void ResponseParsingRefusesBadFrames()
    {
        byte[] frame = new RDMResponse(Get(RDMParameterIDEnum.Device_Info), Responder, RDMResponseTypeEnum.Response_Type_ACK, new DeviceInfoParameterData()).Bytes.ToArray();

        // An empty array throws rather than parsing as an empty frame.
        Assert.Throws<InvalidOperationException>(() => new RDMResponse(new byte[0]));
        // Only the first byte is changed, so the rest of the frame stays valid.
        Assert.Throws<InvalidOperationException>(() => new RDMResponse(new byte[] { 0x55 }.Concat(frame.Skip(1)).ToArray()));
        // 23 bytes end before the message length of 24 is reached.
        Assert.Throws<InvalidOperationException>(() => new RDMResponse(frame.Take(23).ToArray()));
        // Without its first parameter byte the device info is one byte short.
        Assert.Throws<InvalidOperationException>(() => new RDMResponse(frame.Take(24).Concat(frame.Skip(25)).ToArray()));
        // A frame that starts at the sub start code parses the same.
        Assert.Equal(0xcafebabe, ((DeviceInfoParameterData)new RDMResponse(frame.Skip(1).ToArray()).ParameterData).SoftwareVersionID);
    }
}

using solteTra;
using Xunit;

public class AnimationModeTests
{
    [Fact]
    public void TheBufferIsKeptAndResizedKeepingTheValuesBothLengthsShare()
    {
        AnimationModeManual manual = new AnimationModeManual();
        byte[] frame = manual.GetNextFrame(4);
        frame[1] = 7;
        frame[3] = 9;

        Assert.Same(frame, manual.GetNextFrame(4));
        Assert.Equal(new byte[] { 0, 7, 0, 9, 0, 0 }, manual.GetNextFrame(6));
        Assert.Equal(new byte[] { 0, 7 }, manual.GetNextFrame(2));
    }

    [Fact]
    public void ChaseLightsOneChannelAfterAnotherAndWrapsWhenTheBufferShrinks()
    {
        AnimationModeChase chase = new AnimationModeChase();
        Assert.Equal(new byte[] { 0, 255, 0, 0 }, chase.GetNextFrame(4));
        chase.GetNextFrame(4);
        Assert.Equal(new byte[] { 0, 0, 0, 255 }, chase.GetNextFrame(4));
        Assert.Equal(new byte[] { 255, 0, 0, 0 }, chase.GetNextFrame(4));

        // Index 2 is lit when the buffer shrinks past it: the chase starts over.
        chase.GetNextFrame(4);
        Assert.Equal(new byte[] { 0, 0, 255, 0 }, chase.GetNextFrame(4));
        Assert.Equal(new byte[] { 0, 255 }, chase.GetNextFrame(2));
    }

    [Fact]
    public void RampAndAlternateStepEveryChannelTogether()
    {
        AnimationModeRamp ramp = new AnimationModeRamp();
        for (int i = 0; i < 255; i++) ramp.GetNextFrame(2);
        Assert.Equal(new byte[] { 255, 255 }, ramp.GetNextFrame(2));
        Assert.Equal(new byte[] { 0, 0 }, ramp.GetNextFrame(2));

        AnimationModeAlternate alternate = new AnimationModeAlternate();
        Assert.Equal(new byte[] { 0, 0 }, alternate.GetNextFrame(2));
        Assert.Equal(new byte[] { 255, 255 }, alternate.GetNextFrame(2));
        Assert.Equal(new byte[] { 0, 0 }, alternate.GetNextFrame(2));

        Assert.Equal(new byte[] { 255, 255, 255 }, new AnimationModeAllOn().GetNextFrame(3));
        AnimationModeAllOff off = new AnimationModeAllOff();
        off.GetNextFrame(3)[0] = 5;
        Assert.Equal(new byte[3], off.GetNextFrame(3));
    }
}

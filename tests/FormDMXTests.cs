/*
 * Drives the DMX window of the running program. OpenDMX opens it from the View menu and waits
 * until it is visible. The tests then send Art-Net DMX frames from the node socket and from extra
 * loopback UDP clients, and read the display, the sources list and the broadcasts the window
 * transmits. Job12 covers receiving: HTP and LTP merging, the universe filter emptying the source
 * table, and a universe change waiting on the lock of _ReceivedPackets. Job13 covers the transmit
 * patterns, the rate, mouse editing in manual mode, and that closing the window stops sending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using ArtNet;
using solteTra;
using Xunit;

/// <summary>
/// The DMX window's jobs, opened from the main window's View menu.
/// </summary>
public partial class ProgramTests
{
    /// <summary>
    /// The window is a field of the main window named _DMXDataDisplay. The click runs on the UI
    /// thread, and WaitFor blocks until the form shows.
    /// </summary>
    FormDMXSendReceive OpenDMX()
    {
        P.Ui(() => Control<ToolStripMenuItem>("dMXDisplayToolStripMenuItem").PerformClick());
        FormDMXSendReceive dmx = Control<FormDMXSendReceive>("_DMXDataDisplay");
        Assert.True(P.WaitFor(() => dmx.Visible));
        return dmx;
    }

    /// <summary>
    /// The first constructor argument is always 0 here, and the data length is the number of values
    /// given.
    /// </summary>
    static ArtNetPacketDMX Frame(ushort Universe, params byte[] Values)
    {
        return new ArtNetPacketDMX(0, Universe, Values.ToList());
    }

    [Fact]
    public void Job12_ReceivedFramesOfTheUniverseAreMergedShownAndTheirSourcesListed()
    {
        FormDMXSendReceive dmx = OpenDMX();
        ProgramFixture.AssertPlaceholderIcon(dmx);
        DMXDisplayControl display = ProgramFixture.Get<DMXDisplayControl>(dmx, "dmxDisplayControl");
        ListView sources = ProgramFixture.Get<ListView>(dmx, "listViewDevices");
        // The texts are sorted so that comparisons don't depend on the order in which sources were
        // first heard.
        Func<string[]> listed = () => sources.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t).ToArray();
        using (UdpClient other = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
        {
            // Sends straight to the endpoint the program is bound to, as the node's frames arrive.
            Action<ArtNetPacketDMX> sendOther = Frame => other.Send(Frame.GetBytes().ToArray(), Frame.GetBytes().Count, P.Communicator.BindPoint);

            // HTP: each channel's highest value among the sources.
            P.Send(Frame(0, 10, 200));
            sendOther(Frame(0, 50, 0, 30));
            // HTP takes the highest value per channel: max(10,50)=50 and max(200,0)=200. Channel 3
            // comes only from the longer frame, giving 30 and a merged length of 3.
            Assert.True(P.WaitFor(() => display.DMXValues.SequenceEqual(new byte[] { 50, 200, 30 })));
            Assert.Equal(new[] { "127.0.0.1", P.NodeIP.ToString() }.OrderBy(t => t), P.WaitFor(() => listed().Length == 2 ? listed() : null));
            // The size label shows the merged length of 3; it may take longer to update than the
            // display, hence the 3000 ms wait.
            Assert.True(P.WaitFor(() => ProgramFixture.Get<Label>(dmx, "labelReceiveSizeValue").Text == "3", 3000));
            Assert.EndsWith("hz", P.Ui(() => ProgramFixture.Get<Label>(dmx, "labelReceiveRateValue").Text));
            // Receiving, the display only shows: a click changes nothing.
            P.Ui(() => ProgramFixture.Call(display, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 0, 0)));
            // Values are unchanged after the click, so the display ignores input while receiving.
            Assert.Equal(new byte[] { 50, 200, 30 }, display.DMXValues);

            // LTP: only the channels a source changed since its last frame.
            P.Ui(() => ProgramFixture.Get<RadioButton>(dmx, "radioButtonLTP").Checked = true);
            P.Send(Frame(0, 10, 99));
            // The node's previous frame was 10,200. Only channel 2 changed, so only it takes the
            // new value: 50,99,30.
            Assert.True(P.WaitFor(() => display.DMXValues.SequenceEqual(new byte[] { 50, 99, 30 })));

            // Another universe clears the sources; frames of the old one are left out.
            UniverseSelector universe = ProgramFixture.Get<UniverseSelector>(dmx, "universeSelectorRX");
            P.Ui(() => universe.Universe = 1);
            // Setting the universe empties the source list before any frame of universe 1 arrives.
            Assert.True(P.WaitFor(() => sources.Items.Count == 0));
            // Frames of universe 0 are now ignored, so the other client drops out of the list.
            sendOther(Frame(0, 1, 2, 3));
            P.Send(Frame(1, 4, 5));
            P.Send(Frame(1, 4, 6));
            // The values before the switch are kept. 4,5 is the node's first frame in universe 1
            // and writes nothing. Between its two frames only channel 2 moved, from 5 to 6, so the
            // result is 50,6,30.
            Assert.True(P.WaitFor(() => display.DMXValues.SequenceEqual(new byte[] { 50, 6, 30 })));
            Assert.Equal(new[] { P.NodeIP.ToString() }, P.Ui(listed));

            // While the receive thread holds the source table, a universe change waits for it.
            Dictionary<IPAddress, ArtNetPacketDMX> table = ProgramFixture.Get<Dictionary<IPAddress, ArtNetPacketDMX>>(dmx, "_ReceivedPackets");
            IAsyncResult change;
            // The test thread holds the table's lock while the UI thread is asked to switch back.
            // After 500 ms the node's entry is still there, so the switch has not cleared it.
            lock (table)
            {
                change = dmx.BeginInvoke(new Action(() => universe.Universe = 0));
                Thread.Sleep(500);
                Assert.Single(table);
            }
            // Releasing the lock lets the queued switch finish within 10 s, and EndInvoke rethrows
            // anything it threw.
            Assert.True(change.AsyncWaitHandle.WaitOne(10000));
            dmx.EndInvoke(change);
            Assert.Empty(table);

            // Switching the universe while frames of several sources come in: the window keeps
            // answering, and then lists each source once.
            P.Ui(() => ProgramFixture.Get<RadioButton>(dmx, "radioButtonHTP").Checked = true);
            List<UdpClient> senders = Enumerable.Range(10, 20).Select(i => new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0." + i), 0))).ToList();
            bool sending = true;
            Thread flood = new Thread(() =>
            {
                // Each round flips between universes 0 and 1. 530 bytes are the 18 header bytes
                // plus 512 channels.
                for (ushort u = 0; Volatile.Read(ref sending); u ^= 1)
                    foreach (UdpClient sender in senders) sender.Send(Frame(u, new byte[512]).GetBytes().ToArray(), 530, P.Communicator.BindPoint);
            });
            flood.Start();
            try
            {
                // 300 flips run through the UI thread while the flood goes on; each must finish
                // for the loop to go on.
                for (int i = 0; i < 300; i++) P.Ui(() => universe.Universe = (byte)(universe.Universe ^ 1));
            }
            finally
            {
                // The flag is read with Volatile in the loop. Join ensures no flood frame arrives
                // after the final universe is set.
                Volatile.Write(ref sending, false);
                flood.Join();
            }
            P.Ui(() => universe.Universe = 0);
            // 19 bytes are the 18 header bytes plus one channel, one frame per sender in universe
            // 0.
            foreach (UdpClient sender in senders) sender.Send(Frame(0, 1).GetBytes().ToArray(), 19, P.Communicator.BindPoint);
            string[] all = senders.Select(c => ((IPEndPoint)c.Client.LocalEndPoint).Address.ToString()).OrderBy(t => t).ToArray();
            // The list must match all twenty addresses exactly, so each source appears once.
            Assert.Equal(all, P.WaitFor(() => listed().SequenceEqual(all) ? listed() : null));
            senders.ForEach(c => c.Close());
        }
    }

    [Fact]
    public void Job13_TransmitSendsTheChosenPatternAtTheChosenRateUntilTheWindowCloses()
    {
        FormDMXSendReceive dmx = OpenDMX();
        Func<string, Button> button = Name => ProgramFixture.Get<Button>(dmx, Name);
        TrackBar rate = ProgramFixture.Get<TrackBar>(dmx, "trackBarUpdateRate");
        // Waits for a broadcast on universe 0x21 with 4 channels that also passes Match. Other
        // broadcasts are skipped, so stale frames of the previous pattern don't fail the test.
        Func<Func<ArtNetPacketDMX, bool>, ArtNetPacketDMX> expect = Match => ProgramFixture.Expect<ArtNetPacketDMX>(P.Broadcasts, d => d.Universe == 0x21 && d.Data.Count == 4 && Match(d));
        P.Ui(() =>
        {
            // Transmit is clicked first, then channel count and universe, all in one UI call, so
            // that All On's frames already carry them.
            button("buttonTransmit").PerformClick();
            ProgramFixture.Get<TrackBar>(dmx, "trackBarNumberChannels").Value = 4;
            ProgramFixture.Get<UniverseSelector>(dmx, "universeSelectorTX").Universe = 0x21;
            button("buttonAllOn").PerformClick();
            Assert.True(ProgramFixture.Get<GroupBox>(dmx, "groupBoxTransmitOptions").Visible);
        });
        expect(d => d.Data.All(v => v == 255));

        P.Ui(() => button("buttonAllOff").PerformClick());
        expect(d => d.Data.All(v => v == 0));

        P.Ui(() => button("buttonChase").PerformClick());
        // Chase lights one channel, and the next frame moves it one place on, wrapping from 3 back
        // to 0.
        int lit = expect(d => d.Data.Count(v => v == 255) == 1).Data.IndexOf(255);
        Assert.Equal((lit + 1) % 4, expect(d => true).Data.IndexOf(255));

        P.Ui(() => button("buttonRamp").PerformClick());
        // Ramp sends all channels at one level and the next frame is one higher. Choosing a level
        // below 250 keeps that next step away from the top of the byte range.
        byte level = expect(d => d.Data.Distinct().Count() == 1 && d.Data[0] < 250).Data[0];
        Assert.Equal(new byte[] { (byte)(level + 1), (byte)(level + 1), (byte)(level + 1), (byte)(level + 1) }, expect(d => true).Data);

        // Alternate sets the rate to 1 Hz.
        P.Ui(() => button("buttonAlternate").PerformClick());
        Assert.Equal(1, P.Ui(() => rate.Value));
        expect(d => d.Data.All(v => v == 255));
        expect(d => d.Data.All(v => v == 0));
        // Alternate gives all-on, all-off, then all-on again.
        Assert.Equal(new byte[] { 255, 255, 255, 255 }, expect(d => true).Data);

        P.Ui(() => rate.Value = 10);
        ProgramFixture.Drain(P.Broadcasts);
        Thread.Sleep(2000);
        // 10 Hz over 2 s is about 20 frames; 12 to 28 allows for timer and scheduling slack.
        Assert.InRange(ProgramFixture.Drain(P.Broadcasts), 12, 28);

        // Manual: a left click sets a channel to the height clicked; a right click selects one
        // for the mouse wheel to step; the values stay.
        DMXDisplayControl display = ProgramFixture.Get<DMXDisplayControl>(dmx, "dmxDisplayControl");
        P.Ui(() => button("buttonManual").PerformClick());
        AnimationMode manual = P.Ui(() => ProgramFixture.Get<AnimationMode>(dmx, "_AnimationMode"));
        // This compares byte[] by reference, so in manual mode the display holds the very array
        // the animation returns.
        Assert.True(P.WaitFor(() => display.DMXValues == manual.GetNextFrame(4)));
        P.Ui(() =>
        {
            int width = display.ClientSize.Width;
            // Four channels share the width. A click just past 2/4 hits channel index 2, and at y
            // = 0, the top, it sets 255.
            ProgramFixture.Call(display, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, width * 2 / 4 + 1, 0, 0));
            // A right click just past 1/4 selects channel index 1. Three wheel notches of 120 each
            // then step it from 0 to 3.
            ProgramFixture.Call(display, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, width / 4 + 1, 10, 0));
            for (int i = 0; i < 3; i++) ProgramFixture.Call(display, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
        });
        expect(d => d.Data.SequenceEqual(new byte[] { 0, 3, 255, 0 }));
        ProgramFixture.Drain(P.Broadcasts);
        // After draining, a new frame still carries 0,3,255,0, so manual values persist from frame
        // to frame.
        expect(d => d.Data.SequenceEqual(new byte[] { 0, 3, 255, 0 }));

        P.Ui(() => dmx.Close());
        Assert.False(P.Ui(() => dmx.Visible));
        ProgramFixture.Drain(P.Broadcasts);
        // Closing hides the window and stops sending: no DMX broadcast arrives within 500 ms and
        // _IsTransmitting is false.
        Assert.Null(ProgramFixture.TryExpect<ArtNetPacketDMX>(P.Broadcasts, null, 500));
        Assert.False(ProgramFixture.Get<bool>(dmx, "_IsTransmitting"));
    }
}

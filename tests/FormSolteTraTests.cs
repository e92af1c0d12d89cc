/*
 * Runs the main window's jobs on the one program instance that ProgramFixture starts and shares
 * with the DMX tests. Controls are fetched by name and driven on the program's UI thread. The node
 * socket and the broadcast capture show what the program sends. DiscoverAndSelect and
 * SelectWithSettings build the common starting point: search, let the node answer, select it, and
 * answer its settings request. Dialogs are answered through Answer, which returns their captions.
 * The orderer runs the tests by name, so Job01 sees the program as it starts and Job14, which
 * quits it, comes last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ArtNet;
using solteTra;
using Xunit;

/// <summary>
/// The program's jobs, in turn, on the one main window that the fixture runs.
/// </summary>
[Collection("Program")]
[TestCaseOrderer("OrderByName", "Tests")]
public partial class ProgramTests
{
    readonly ProgramFixture P;

    /// <summary>
    /// xUnit passes in the collection fixture, so every test in this class works on the same window
    /// and sockets.
    /// </summary>
    public ProgramTests(ProgramFixture Fixture)
    {
        P = Fixture;
    }

    /// <summary>
    /// Looks up a named member of the main window through the fixture's Get.
    /// </summary>
    T Control<T>(string Name)
    {
        return ProgramFixture.Get<T>(P.Form, Name);
    }

    ListView Devices { get { return Control<ListView>("listViewDevices"); } }

    /// <summary>Clears the list, lets the node answer and selects it; returns the settings request.</summary>
    ArtNetPacketSettings DiscoverAndSelect(byte[] PortTypes)
    {
        P.Ui(() => Control<Button>("buttonPoll").PerformClick());
        P.Send(P.Reply("node", PortTypes));
        Assert.True(P.WaitFor(() => Devices.Items.Count == 1));
        ProgramFixture.Drain(P.Node);
        P.Ui(() => Devices.Items[0].Selected = true);
        // Selecting the row is what sends RequestSettings to the node.
        return ProgramFixture.Expect<ArtNetPacketSettings>(P.Node, s => s.Command == SettingsCommand.RequestSettings);
    }

    /// <summary>The node's settings reply: two ports, the first transmits, the second receives.</summary>
    ArtNetPacketSettings SettingsReply()
    {
        ArtNetPacketSettings reply = new ArtNetPacketSettings(2);
        reply.IP = IPAddress.Parse("10.201.0.77");
        reply.SubnetMask = IPAddress.Parse("255.255.0.0");
        reply.Gateway = IPAddress.Parse("10.201.0.254");
        reply.NetworkMode = NetworkMode.Fixed10Dot;
        // All ports share these four timing values; Job04 and Job05 expect them as 30, 60, 2, 10.
        foreach (ArtnetPortSettings port in reply.PortSettings)
        {
            port.UpdateRate = 30;
            port.DiscoveryPeriod = 60;
            port.DiscoveryPacketSpacing = 2;
            port.ARTNETBroadcastThreshold = 10;
        }
        reply.PortSettings[0].DMXUniverse = 0x12;
        reply.PortSettings[0].OperationMode = OperationMode.Transmit;
        reply.PortSettings[1].DMXUniverse = 0x34;
        reply.PortSettings[1].OperationMode = OperationMode.Receive;
        reply.PortSettings[1].MergeMode = MergeMode.LTP;
        return reply;
    }

    void SelectWithSettings()
    {
        // Two 0x80 port types give two port tabs, matching the two ports in SettingsReply.
        DiscoverAndSelect(new byte[] { 0x80, 0x80, 0, 0 });
        P.SendSettingsReply(SettingsReply());
        // The update button becomes enabled only once the settings reply has been applied, so
        // waiting on it orders the later steps.
        Assert.True(P.WaitFor(() => Control<Button>("buttonUpdateIP").Enabled));
    }

    [Fact]
    public void Job01_StartListsTheAdaptersBindsTheFirstAndPolls()
    {
        List<NetworkAdapterSettings> adapters = P.Ui(() => Control<ComboBox>("comboBoxNetworkAdapter").Items.Cast<NetworkAdapterSettings>().ToList());

        Assert.Equal(2, adapters.Count);
        // Binds to the first adapter's address on the Art-Net port 6454.
        Assert.Equal(new IPEndPoint(adapters[0].IP, 6454), P.Communicator.BindPoint);
        Assert.Equal("255.255.255.0", P.Ui(() => Control<Label>("labelSubnetMask").Text));
        // The start-up poll must come from the first adapter's address.
        ProgramFixture.Expect<ArtNetPacketPoll>(P.Broadcasts, p => p.Source.Equals(adapters[0].IP));
        ProgramFixture.AssertPlaceholderIcon(P.Form);
    }

    [Fact]
    public void Job01b_WithNoUsableAdapterAnErrorShowsAndNetworkControlsAreOff()
    {
        // The program holds one address's port and the node the other's.
        FormSolteTra form = null;
        // The new window can bind neither address. Its constructor shows exactly one dialog,
        // captioned "Error", answered with OK.
        Assert.Equal(new[] { "Error" }, P.Answer(() => form = new FormSolteTra(), DialogResult.OK));

        P.Ui(() =>
        {
            Assert.False(ProgramFixture.Get<ComboBox>(form, "comboBoxNetworkAdapter").Enabled);
            Assert.False(ProgramFixture.Get<Button>(form, "buttonPoll").Enabled);
            Assert.False(ProgramFixture.Get<ToolStripMenuItem>(form, "dMXDisplayToolStripMenuItem").Enabled);
            // This second window is not the fixture's, so the test disposes it on the UI thread.
            form.Dispose();
        });
    }

    [Fact]
    public void Job02_SearchClearsAndPollsAndEachReplyAddsOrRefreshesARow()
    {
        P.Send(P.Reply("first", new byte[] { 0x80, 0, 0, 0 }));
        Assert.True(P.WaitFor(() => Devices.Items.Count == 1));
        P.Send(P.Reply("renamed", new byte[] { 0x80, 0, 0, 0 }));
        // A reply from the same IP renames the existing row instead of adding one. The row text is
        // the IP and the first sub-item is the short name.
        Assert.Equal(P.NodeIP.ToString() + " renamed", P.WaitFor(() => Devices.Items[0].SubItems[1].Text == "renamed" ? Devices.Items[0].Text + " renamed" : null));

        // With a node known, the timer polls only when a poll is forced.
        ProgramFixture.Drain(P.Broadcasts);
        // The tick handler is called directly through reflection, so the test doesn't depend on
        // when the timer fires.
        P.Ui(() => ProgramFixture.Call(P.Form, "_PollDevicesTimer_Tick", null, EventArgs.Empty));
        Assert.Null(ProgramFixture.TryExpect<ArtNetPacketPoll>(P.Broadcasts, null, 500));
        P.Ui(() =>
        {
            // Setting the private flag forces the next tick to poll, and the tick then clears the
            // flag.
            typeof(FormSolteTra).GetField("_ShouldPollDevices", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(P.Form, true);
            ProgramFixture.Call(P.Form, "_PollDevicesTimer_Tick", null, EventArgs.Empty);
        });
        ProgramFixture.Expect<ArtNetPacketPoll>(P.Broadcasts);
        Assert.False(ProgramFixture.Get<bool>(P.Form, "_ShouldPollDevices"));

        P.Ui(() => Control<Button>("buttonPoll").PerformClick());
        Assert.Equal(0, P.Ui(() => Devices.Items.Count));
        // Search empties both the list view and the communicator's device count before polling.
        Assert.Equal(0, P.Communicator.NumberDevices);
        ProgramFixture.Expect<ArtNetPacketPoll>(P.Broadcasts);

        // Searching again and again while replies come and polls go keeps the window answering.
        for (int i = 0; i < 100; i++)
        {
            P.Send(P.Reply("node", new byte[] { 0x80, 0, 0, 0 }));
            P.Ui(() => Control<Button>("buttonPoll").PerformClick());
        }
        // The replies are handled in turn: once the last shows, none is left for the next test.
        P.Send(P.Reply("last", new byte[] { 0x80, 0, 0, 0 }));
        // The name "last" shows only once every earlier reply has been handled, since they are
        // processed in order.
        Assert.True(P.WaitFor(() => Devices.Items.Count == 1 && Devices.Items[0].SubItems[1].Text == "last"));

        // A device-list handler that throws leaves the list free for Search to clear.
        ArtnetCommunicator.ArtNetDeviceListUpdated throwing = Devices => { throw new InvalidOperationException(); };
        // The row still updates while this handler throws.
        P.Communicator.DeviceListUpdatedEvent += throwing;
        P.Send(P.Reply("thrown", new byte[] { 0x80, 0, 0, 0 }));
        Assert.True(P.WaitFor(() => Devices.Items[0].SubItems[1].Text == "thrown"));
        P.Communicator.DeviceListUpdatedEvent -= throwing;
        // With the handler removed, Search must still empty the communicator's devices.
        P.Ui(() => Control<Button>("buttonPoll").PerformClick());
        Assert.Equal(0, P.Communicator.NumberDevices);
    }

    [Fact]
    public void Job03_SelectingANodeShowsItsFactsAndAsksForItsSettings()
    {
        // Two nonzero port types, in slots 1 and 3, give the two port tabs checked below.
        DiscoverAndSelect(new byte[] { 0x80, 0, 0x40, 0 });

        P.Ui(() =>
        {
            Assert.Equal(P.NodeIP.ToString(), Control<Label>("labelTargetIP").Text);
            Assert.Equal("DE:AD:BE:EF:0A:0B", Control<Label>("labelMAC").Text);
            Assert.Equal("1.2", Control<Label>("labelFirmwareVersionValue").Text);
            Assert.Equal("AL", Control<Label>("labelESTAValue").Text);
            Assert.Equal("Long node", Control<TextBox>("textBoxLongName").Text);
            // 1 + 0xEF + 0x12 + 0x34 = 310, and 310 % 255 = 55; then the MAC's last two bytes.
            Assert.Equal("10.55.10.11", Control<RadioButton>("radioButton10IP").Text);
            // Same derived octets as the line above, with 2 as the first octet.
            Assert.Equal("2.55.10.11", Control<RadioButton>("radioButton2IP").Text);
            Assert.Equal(new[] { "Network", "Port 1", "Port 2" }, Control<TabControl>("tabControlSettings").TabPages.Cast<TabPage>().Select(t => t.Text));
            // No settings reply has come yet, so the port tab and the network update button stay
            // disabled.
            Assert.False(Control<TabPage>("tabPagePort1").Enabled);
            Assert.False(Control<Button>("buttonUpdateIP").Enabled);
        });

        // A node outside the adapter's subnet is selected with a warning.
        P.Send(P.Reply("far", new byte[] { 0x80, 0, 0, 0 }, IPAddress.Parse("127.0.0.5")));
        Assert.True(P.WaitFor(() => Devices.Items.Count == 2));
        // Selecting that row shows one "Warning" dialog, and the node is still selected
        // afterwards.
        Assert.Equal(new[] { "Warning" }, P.Answer(() => Devices.Items.Cast<ListViewItem>().Single(i => i.Text == "127.0.0.5").Selected = true, DialogResult.OK));
        Assert.Equal("127.0.0.5", P.Ui(() => Control<Label>("labelTargetIP").Text));
    }

    [Fact]
    public void Job04_TheSettingsReplyFillsTheSettingsAndEnablesTheControls()
    {
        SelectWithSettings();

        P.Ui(() =>
        {
            IPConfigControl ip = Control<IPConfigControl>("ipConfigControl1");
            Assert.Equal(IPAddress.Parse("10.201.0.77"), ip.IP);
            Assert.Equal(IPAddress.Parse("255.255.0.0"), ip.SubnetMask);
            Assert.Equal(IPAddress.Parse("10.201.0.254"), ip.DefaultGateway);
            // The reply's NetworkMode Fixed10Dot selects the 10.x radio button.
            Assert.True(Control<RadioButton>("radioButton10IP").Checked);
            Assert.True(Control<Button>("buttonEnterBootloader").Enabled);
            Assert.True(Control<TabPage>("tabPagePort2").Enabled);

            UniverseConfiguration port1 = Control<UniverseConfiguration>("universeConfiguration1");
            UniverseConfiguration port2 = Control<UniverseConfiguration>("universeConfiguration2");
            Assert.Equal(0x12, port1.DMXUniverse);
            Assert.Equal(OperationMode.Transmit, port1.OperationMode);
            Assert.Equal(0x34, port2.DMXUniverse);
            Assert.Equal(OperationMode.Receive, port2.OperationMode);
            Assert.Equal(MergeMode.LTP, port2.MergeMode);
            Assert.Equal(new[] { 30, 60, 2, 10 }, new int[] { port2.UpdateRate, port2.DiscoveryPeriod, port2.PacketSpacing, port2.BroadcastThreshold });
        });

        // A node whose first port is unused: its two ports fill the two port tabs shown.
        DiscoverAndSelect(new byte[] { 0, 0x80, 0x80, 0 });
        ArtNetPacketSettings reply = SettingsReply();
        reply.PortSettings[0].DMXUniverse = 0x21;
        reply.PortSettings[1].DMXUniverse = 0x43;
        P.SendSettingsReply(reply);
        Assert.True(P.WaitFor(() => Control<Button>("buttonUpdateIP").Enabled));
        // The reply's two ports fill tabs 1 and 2 in order, although the node's first port type is
        // 0.
        Assert.Equal(new[] { 0x21, 0x43 }, P.Ui(() => new int[] { Control<UniverseConfiguration>("universeConfiguration1").DMXUniverse, Control<UniverseConfiguration>("universeConfiguration2").DMXUniverse }));
    }

    static void AssertMagicNumbers(ArtNetPacketSettings Settings)
    {
        // All four magic numbers must equal the class table in order; each settings command below
        // is checked this way.
        Assert.Equal(ArtNetPacketSettings.MagicNumbers, new[] { Settings.MagicNumber1, Settings.MagicNumber2, Settings.MagicNumber3, Settings.MagicNumber4 });
    }

    [Fact]
    public void Job05_UpdateOnAPortSendsEveryShownPortsSettings()
    {
        SelectWithSettings();
        UniverseConfiguration port2 = Control<UniverseConfiguration>("universeConfiguration2");
        P.Ui(() =>
        {
            port2.DMXUniverse = 0x56;
            port2.MergeMode = MergeMode.HTP;
            port2.UpdateRate = 20;
            // The handler is called directly through reflection. Port 1 is never touched, yet its
            // values go out too.
            ProgramFixture.Call(port2, "buttonUpdate_Click", null, EventArgs.Empty);
        });

        ArtNetPacketSettings update = ProgramFixture.Expect<ArtNetPacketSettings>(P.Node, s => s.Command == SettingsCommand.UpdateUniverse);
        AssertMagicNumbers(update);
        Assert.Equal(NetworkMode.Fixed10Dot, update.NetworkMode);
        Assert.Equal(2, update.PortSettings.Length);
        // Port 1's universe and mode come unchanged from the settings reply.
        Assert.Equal(0x12, update.PortSettings[0].DMXUniverse);
        Assert.Equal(OperationMode.Transmit, update.PortSettings[0].OperationMode);
        Assert.Equal(0x56, update.PortSettings[1].DMXUniverse);
        Assert.Equal(MergeMode.HTP, update.PortSettings[1].MergeMode);
        Assert.Equal(OperationMode.Receive, update.PortSettings[1].OperationMode);
        // Only the update rate, 20, replaces the reply's value; the other three stay at 60, 2 and
        // 10.
        Assert.Equal(new[] { 20, 60, 2, 10 }, new int[] { update.PortSettings[1].UpdateRate, update.PortSettings[1].DiscoveryPeriod, update.PortSettings[1].DiscoveryPacketSpacing, update.PortSettings[1].ARTNETBroadcastThreshold });
    }

    [Fact]
    public void Job06_UpdateNetworkSettingsSendsTheNewAddressAfterYesDropsTheNodeAndForcesAPoll()
    {
        SelectWithSettings();
        Button update = Control<Button>("buttonUpdateIP");
        // Answering No shows one confirmation and sends nothing to the node within 500 ms.
        Assert.Equal(new[] { "Change Network Settings?" }, P.Answer(() => update.PerformClick(), DialogResult.No));
        Assert.Null(ProgramFixture.TryExpect<ArtNetPacketSettings>(P.Node, null, 500));

        P.Ui(() =>
        {
            IPConfigControl ip = Control<IPConfigControl>("ipConfigControl1");
            ip.IP = IPAddress.Parse("10.201.0.88");
            ip.SubnetMask = IPAddress.Parse("255.255.255.0");
            ip.DefaultGateway = IPAddress.Parse("10.201.0.1");
            // The 2.x radio button maps to NetworkMode.Fixed2Dot in the packet sent.
            Control<RadioButton>("radioButton2IP").Checked = true;
        });
        P.Answer(() => update.PerformClick(), DialogResult.Yes);

        ArtNetPacketSettings settings = ProgramFixture.Expect<ArtNetPacketSettings>(P.Node);
        Assert.Equal(SettingsCommand.UpdateNetworkSettings, settings.Command);
        AssertMagicNumbers(settings);
        Assert.Equal(IPAddress.Parse("10.201.0.88"), settings.IP);
        Assert.Equal(IPAddress.Parse("255.255.255.0"), settings.SubnetMask);
        Assert.Equal(IPAddress.Parse("10.201.0.1"), settings.Gateway);
        Assert.Equal(NetworkMode.Fixed2Dot, settings.NetworkMode);
        // After sending, the node is dropped, the list and target label are cleared, and the next
        // tick is set to poll.
        Assert.Equal(0, P.Communicator.NumberDevices);
        Assert.True(P.WaitFor(() => Devices.Items.Count == 0 && Control<Label>("labelTargetIP").Text == ""));
        Assert.True(ProgramFixture.Get<bool>(P.Form, "_ShouldPollDevices"));
    }

    [Fact]
    public void Job07_EnterBootloaderSendsTheCommandAfterYesAndDropsTheNode()
    {
        SelectWithSettings();
        P.Answer(() => Control<Button>("buttonEnterBootloader").PerformClick(), DialogResult.Yes);

        ArtNetPacketSettings settings = ProgramFixture.Expect<ArtNetPacketSettings>(P.Node);
        Assert.Equal(SettingsCommand.EnterBootloader, settings.Command);
        AssertMagicNumbers(settings);
        Assert.Equal(0, P.Communicator.NumberDevices);
        // Dropping the node also disables the bootloader button again.
        Assert.True(P.WaitFor(() => Devices.Items.Count == 0 && !Control<Button>("buttonEnterBootloader").Enabled));
    }

    [Theory]
    [InlineData(0, "192.168.0.111")]
    [InlineData(1, "192.168.0.112")]
    [InlineData(2, "192.168.0.112")]
    public void Job08_FactoryResetBroadcastsTheResetSettingsAfterTwoYesAnswers(int Model, string IP)
    {
        ToolStripItem item = P.Ui(() => Control<ToolStripMenuItem>("factoryResetToolStripMenuItem").DropDownItems[Model]);
        ProgramFixture.Drain(P.Broadcasts);
        // Both dialogs are captioned "Factory Reset…". Yes then No sends nothing.
        List<string> captions = P.Answer(() => item.PerformClick(), DialogResult.Yes, DialogResult.No);
        Assert.All(captions, c => Assert.StartsWith("Factory Reset", c));
        Assert.Null(ProgramFixture.TryExpect<ArtNetPacketSettings>(P.Broadcasts, null, 500));

        P.Answer(() => item.PerformClick(), DialogResult.Yes, DialogResult.Yes);
        // The reset is broadcast rather than sent to one node, since a node's address may be
        // unknown.
        ArtNetPacketSettings reset = ProgramFixture.Expect<ArtNetPacketSettings>(P.Broadcasts);
        Assert.Equal(SettingsCommand.UpdateNetworkSettings, reset.Command);
        AssertMagicNumbers(reset);
        Assert.Equal(IPAddress.Parse(IP), reset.IP);
        Assert.Equal(IPAddress.Parse("255.255.255.0"), reset.SubnetMask);
        Assert.Equal(IPAddress.Parse("192.168.0.254"), reset.Gateway);
        Assert.Equal(NetworkMode.CustomIP, reset.NetworkMode);
        // Universes count up from 0 by port: with n ports they are 0 to n−1.
        Assert.Equal(Enumerable.Range(0, reset.PortSettings.Length), reset.PortSettings.Select(p => (int)p.DMXUniverse));
        Assert.All(reset.PortSettings, p => Assert.Equal(OperationMode.Transmit, p.OperationMode));
        Assert.True(ProgramFixture.Get<bool>(P.Form, "_ShouldPollDevices"));
    }

    [Fact]
    public void Job09_AnotherAdapterRebindsClearsAndPollsOrShowsAnErrorWhenItsPortIsTaken()
    {
        ComboBox adapters = Control<ComboBox>("comboBoxNetworkAdapter");
        // Kept so that the binding can be compared after the failed switch and after the switch
        // back.
        IPEndPoint first = P.Communicator.BindPoint;
        P.Send(P.Reply("node", new byte[] { 0x80, 0, 0, 0 }));
        Assert.True(P.WaitFor(() => Devices.Items.Count == 1));

        // The node holds port 6454 of the other address.
        Assert.Equal(new[] { "Error" }, P.Answer(() => adapters.SelectedIndex = 1, DialogResult.OK));
        // A failed bind keeps the old binding.
        Assert.Equal(first, P.Communicator.BindPoint);

        // Closing the node's socket frees port 6454 on the second address for the program.
        P.Node.Close();
        try
        {
            ProgramFixture.Drain(P.Broadcasts);
            // Selecting 0 first makes the move to 1 a real change, whatever index the failed
            // attempt left selected.
            P.Ui(() => adapters.SelectedIndex = 0);
            P.Ui(() => adapters.SelectedIndex = 1);
            // The second adapter's address is the node's, so the program now binds there, drops
            // its devices and polls from it.
            Assert.Equal(new IPEndPoint(P.NodeIP, 6454), P.Communicator.BindPoint);
            Assert.Equal(0, P.Communicator.NumberDevices);
            Assert.True(P.WaitFor(() => Devices.Items.Count == 0));
            ProgramFixture.Expect<ArtNetPacketPoll>(P.Broadcasts, p => p.Source.Equals(P.NodeIP));
        }
        finally
        {
            P.Ui(() => adapters.SelectedIndex = 0);
            // The first adapter is restored and the node listener reopened on the same endpoint,
            // so later tests find both as before.
            P.Node = ProgramFixture.Listen(new IPEndPoint(P.NodeIP, 6454));
        }
        Assert.Equal(first, P.Communicator.BindPoint);
    }

    [Fact]
    public void Job10_TheMessageListShowsNonDmxPacketsNewestFirstFiftyAtMost()
    {
        ListView messages = Control<ListView>("listViewMessages");
        // 55 replies exceed the 50-row cap, so the oldest are dropped.
        for (int i = 0; i < 55; i++) P.Send(P.Reply("node", new byte[] { 0x80, 0, 0, 0 }));
        // DMX frames are not logged; no "Output" row may appear.
        P.Send(new ArtNetPacketDMX(0, 0, new List<byte> { 1, 2, 3 }));
        // The node's packets are handled in turn, so this one comes last.
        P.Send(new ArtNetPacketTodControl(0, ArtNetTodControlCommands.AtcNone));
        // Newest first: the TodControl packet, sent last, heads the list and the count stays at
        // 50.
        Assert.True(P.WaitFor(() => messages.Items.Count == 50 && messages.Items[0].SubItems[3].Text == "TodControl"));
        P.Ui(() => Control<Button>("buttonPoll").PerformClick());
        Assert.True(P.WaitFor(() => messages.Items.Count == 50 && messages.Items[0].SubItems[1].Text == "Transmitted"));
        P.Ui(() =>
        {
            // Columns 1 to 3 hold direction, address and packet type. A transmitted packet shows
            // the program's bound address.
            Assert.Equal(new[] { "Transmitted", P.Communicator.BindPoint.Address.ToString(), "Poll" }, messages.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(i => i.Text));
            Assert.Contains(messages.Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == "Received" && i.SubItems[2].Text == P.NodeIP.ToString() && i.SubItems[3].Text == "PollReply");
            Assert.DoesNotContain(messages.Items.Cast<ListViewItem>(), i => i.SubItems[3].Text == "Output");
        });
    }

    [Fact]
    public void Job11_TheIPSettingsControlMovesOnBlocksKeysAndRefusesBadValues()
    {
        Form host = null;
        IPConfigControl ip = null;
        P.Ui(() =>
        {
            host = new Form();
            ip = new IPConfigControl();
            host.Controls.Add(ip);
            host.Show();
        });
        try
        {
            P.Ui(() =>
            {
                TextBox ip1 = ProgramFixture.Get<TextBox>(ip, "textBoxIP1");
                TextBox ip2 = ProgramFixture.Get<TextBox>(ip, "textBoxIP2");
                // The caret stands at the end of each box, with nothing selected.
                ip1.Select();
                ip1.Select(ip1.TextLength, 0);
                // A dot in the first box moves focus to the second and is swallowed.
                KeyEventArgs dot = new KeyEventArgs(Keys.OemPeriod);
                ProgramFixture.Call(ip, "textBoxIP_KeyDown", ip1, dot);
                Assert.True(dot.SuppressKeyPress);
                Assert.Same(ip2, ip.ActiveControl);

                ip2.Text = "123";
                ip2.Select(3, 0);
                // In a full box Backspace erases; only a digit moves on.
                KeyEventArgs erase = new KeyEventArgs(Keys.Back);
                ProgramFixture.Call(ip, "textBoxIP_KeyDown", ip2, erase);
                Assert.Same(ip2, ip.ActiveControl);
                Assert.False(erase.SuppressKeyPress);
                // In a full box a digit moves focus on to box 3.
                ProgramFixture.Call(ip, "textBoxIP_KeyDown", ip2, new KeyEventArgs(Keys.D4));
                Assert.Same(ProgramFixture.Get<TextBox>(ip, "textBoxIP3"), ip.ActiveControl);

                KeyEventArgs[] keys = new[] { Keys.A, Keys.D7, Keys.NumPad7, Keys.Back, Keys.Delete, Keys.Left }.Select(k => new KeyEventArgs(k)).ToArray();
                foreach (KeyEventArgs key in keys) ProgramFixture.Call(ip, "textBoxIP_KeyDown", ip1, key);
                // Only the letter is blocked. Digits, keypad digits, Backspace, Delete and Left
                // pass through.
                Assert.Equal(new[] { true, false, false, false, false, false }, keys.Select(k => k.SuppressKeyPress));

                // Row is "IP", "Subnet" or "Gateway". The helper fills that row's four boxes, then
                // runs the validating handler, which applies all rows at once.
                Action<string, string> type = (Row, Address) =>
                {
                    string[] parts = Address.Split('.');
                    for (int i = 0; i < 4; i++) ProgramFixture.Get<TextBox>(ip, "textBox" + Row + (i + 1)).Text = parts[i];
                    ProgramFixture.Call(ip, "textBoxIP_Validating", ip1, new System.ComponentModel.CancelEventArgs());
                };
                IPAddress before = ip.IP;
                // 300 is out of byte range, so the IP stays as before and box 4 goes back to its
                // previous last octet.
                type("IP", "10.1.2.300");
                Assert.Equal(before, ip.IP);
                Assert.Equal(before.ToString().Split('.')[3], ProgramFixture.Get<TextBox>(ip, "textBoxIP4").Text);
                type("IP", "10.1.2.3");
                Assert.Equal(IPAddress.Parse("10.1.2.3"), ip.IP);
                type("Subnet", "255.0.255.0");
                // The typed mask is not kept; the control ends up at 255.255.255.0.
                Assert.Equal(IPAddress.Parse("255.255.255.0"), ip.SubnetMask);
                type("Subnet", "255.255.0.0");
                Assert.Equal(IPAddress.Parse("255.255.0.0"), ip.SubnetMask);
                type("Gateway", "10.1.0.1");
                Assert.Equal(IPAddress.Parse("10.1.0.1"), ip.DefaultGateway);
            });
        }
        finally
        {
            // The host form is disposed even when an assertion fails, so it doesn't stay open for
            // later tests.
            P.Ui(() => host.Dispose());
        }
    }

    [Fact]
    public void Job14_AboutShowsTheNameAndVersionAndQuitEndsTheProgram()
    {
        // About is modal and would block a synchronous UI call, so the click is only queued.
        IAsyncResult about = P.Form.BeginInvoke((Action)(() => Control<ToolStripMenuItem>("aboutToolStripMenuItem").PerformClick()));
        FormAbout box = P.WaitFor(() => Application.OpenForms.OfType<FormAbout>().FirstOrDefault(f => f.Visible));
        Assert.NotNull(box);
        // The expected text is the program's name followed by the assembly's informational
        // version.
        string version = ((System.Reflection.AssemblyInformationalVersionAttribute)Attribute.GetCustomAttribute(typeof(FormAbout).Assembly, typeof(System.Reflection.AssemblyInformationalVersionAttribute))).InformationalVersion;
        Assert.Equal("solteTra " + version, P.Ui(() => ProgramFixture.Get<Label>(box, "labelNameVersion").Text));
        P.Ui(() => ProgramFixture.Get<Button>(box, "buttonOK").PerformClick());
        // The queued click returns once OK closes the modal box.
        Assert.True(about.AsyncWaitHandle.WaitOne(10000));

        P.Form.BeginInvoke((Action)(() => Control<ToolStripMenuItem>("quitToolStripMenuItem").PerformClick()));
        // Quit must end the UI thread within 10 s; this test sorts last, so no later test needs
        // the window.
        Assert.True(P.UiThread.Join(10000), "the program did not end");
    }
}

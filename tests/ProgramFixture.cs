using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ArtNet;
using solteTra;
using Xunit;

/// <summary>
/// The program's main window on its own UI thread, as Program.Main runs it, bound to one end of
/// the test namespace's veth pair; a node's socket on port 6454 of the other end, and a listener
/// for broadcasts.
/// </summary>
public class ProgramFixture : IDisposable
{
    public readonly FormSolteTra Form;
    public readonly ArtnetCommunicator Communicator;
    public readonly UdpClient Broadcasts;
    public UdpClient Node;
    public readonly IPAddress NodeIP;
    public readonly Thread UiThread;

    public ProgramFixture()
    {
        Broadcasts = Listen(new IPEndPoint(IPAddress.Broadcast, ArtnetCommunicator.ARTNETPORT));
        ManualResetEvent shown = new ManualResetEvent(false);
        FormSolteTra form = null;
        Thread ui = UiThread = new Thread(() =>
        {
            form = new FormSolteTra();
            form.Shown += (s, e) => shown.Set();
            Application.Run(form);
        });
        ui.SetApartmentState(ApartmentState.STA);
        ui.IsBackground = true;
        ui.Start();
        Assert.True(shown.WaitOne(30000), "the main window did not open");
        Form = form;
        Communicator = Get<ArtnetCommunicator>(Form, "_Communicator");
        NodeIP = ArtnetCommunicator.GetLocalIPAddresses().Select(a => a.IP).Single(ip => !ip.Equals(Communicator.BindPoint.Address));
        Node = Listen(new IPEndPoint(NodeIP, ArtnetCommunicator.ARTNETPORT));
    }

    /// <summary>
    /// A socket that, unlike Mono's default, lets no other socket bind its address and port, as
    /// another program that holds the port would.
    /// </summary>
    public static UdpClient Listen(IPEndPoint EndPoint)
    {
        UdpClient client = new UdpClient(AddressFamily.InterNetwork);
        client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
        client.Client.Bind(EndPoint);
        client.Client.ReceiveTimeout = 200;
        return client;
    }

    public static T Get<T>(object Target, string Field)
    {
        return (T)Target.GetType().GetField(Field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Target);
    }

    public static object Call(object Target, string Method, params object[] Arguments)
    {
        return Target.GetType().GetMethod(Method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(Target, Arguments);
    }

    /// <summary>Runs Function on the UI thread; fails, rather than hangs, when that thread is stuck.</summary>
    public T Ui<T>(Func<T> Function)
    {
        IAsyncResult result = Form.BeginInvoke(Function);
        Assert.True(result.AsyncWaitHandle.WaitOne(30000), "the UI thread does not answer");
        return (T)Form.EndInvoke(result);
    }

    public void Ui(Action Action)
    {
        Ui<object>(() => { Action(); return null; });
    }

    /// <summary>Polls on the UI thread until Function gives a value other than null or false.</summary>
    public T WaitFor<T>(Func<T> Function, int Milliseconds = 10000)
    {
        DateTime end = DateTime.Now.AddMilliseconds(Milliseconds);
        T value = Ui(Function);
        while ((value == null || value.Equals(false)) && DateTime.Now < end)
        {
            Thread.Sleep(50);
            value = Ui(Function);
        }
        return value;
    }

    /// <summary>
    /// Starts Action on the UI thread and answers the message boxes it opens, in turn; returns
    /// their captions.
    /// </summary>
    public List<string> Answer(Action Action, params DialogResult[] Answers)
    {
        IAsyncResult done = Form.BeginInvoke(Action);
        List<string> captions = new List<string>();
        List<Form> answered = new List<Form>();
        foreach (DialogResult answer in Answers)
        {
            Form box = WaitFor(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible && !answered.Contains(f)));
            Assert.NotNull(box);
            answered.Add(box);
            captions.Add(Ui(() => box.Text));
            Ui(() => box.DialogResult = answer);
        }
        Assert.True(done.AsyncWaitHandle.WaitOne(30000), "the UI thread does not answer");
        Form.EndInvoke(done);
        return captions;
    }

    /// <summary>The form shows the placeholder icon from its resources: a plain grey square.</summary>
    public static void AssertPlaceholderIcon(Form Form)
    {
        using (System.Drawing.Bitmap icon = Form.Icon.ToBitmap())
        {
            Assert.Equal(16, icon.Width);
            Assert.Equal(System.Drawing.Color.FromArgb(255, 0xC0, 0xC0, 0xC0), icon.GetPixel(8, 8));
        }
    }

    /// <summary>Parses what a socket got; the settings opcode, which FromBytes leaves out, too.</summary>
    public static ArtNetPacket Parse(byte[] Bytes, IPAddress Source)
    {
        if ((Bytes[8] | Bytes[9] << 8) == (int)ArtNetPacketOpcode.Settings)
        {
            ArtNetPacketSettings settings = new ArtNetPacketSettings(Bytes);
            settings.Source = Source;
            return settings;
        }
        return ArtNetPacket.FromBytes(Bytes, Source);
    }

    /// <summary>Empties what a socket has waiting; returns how many packets that was.</summary>
    public static int Drain(UdpClient Client)
    {
        IPEndPoint from = null;
        int count = 0;
        for (; Client.Available > 0; count++) Client.Receive(ref from);
        return count;
    }

    /// <summary>Waits for a packet of type T that Match accepts; other packets are skipped.</summary>
    public static T Expect<T>(UdpClient Client, Func<T, bool> Match = null, int Milliseconds = 10000) where T : ArtNetPacket
    {
        T packet = TryExpect(Client, Match, Milliseconds);
        Assert.True(packet != null, "no " + typeof(T).Name + " came");
        return packet;
    }

    public static T TryExpect<T>(UdpClient Client, Func<T, bool> Match = null, int Milliseconds = 10000) where T : ArtNetPacket
    {
        DateTime end = DateTime.Now.AddMilliseconds(Milliseconds);
        while (DateTime.Now < end)
        {
            IPEndPoint from = null;
            byte[] bytes;
            try { bytes = Client.Receive(ref from); }
            catch (SocketException) { continue; }
            T packet = Parse(bytes, from.Address) as T;
            if (packet != null && (Match == null || Match(packet))) return packet;
        }
        return null;
    }

    /// <summary>Sends a packet from the node socket to the program.</summary>
    public void Send(ArtNetPacket Packet)
    {
        Send(Packet.GetBytes());
    }

    public void Send(List<byte> Bytes)
    {
        Node.Send(Bytes.ToArray(), Bytes.Count, Communicator.BindPoint);
    }

    /// <summary>Sends the settings as the node's settings reply.</summary>
    public void SendSettingsReply(ArtNetPacketSettings Settings)
    {
        List<byte> bytes = Settings.GetBytes();
        bytes[8] = (byte)((int)ArtNetPacketOpcode.SettingsReply & 0xFF);
        bytes[9] = (byte)((int)ArtNetPacketOpcode.SettingsReply >> 8);
        Send(bytes);
    }

    /// <summary>A poll reply from the node's address.</summary>
    public ArtNetPacketPollReply Reply(string ShortName, byte[] PortTypes, IPAddress IP = null)
    {
        return new ArtNetPacketPollReply(IP ?? NodeIP, ShortName, "Long " + ShortName,
            new byte[] { 0xDE, 0xAD, 0xBE, 0xEF, 0x0A, 0x0B }, 0x0201, 0x1234, "LA", PortTypes);
    }

    public void Dispose()
    {
        Node.Close();
        Broadcasts.Close();
    }
}

[CollectionDefinition("Program")]
public class ProgramCollection : ICollectionFixture<ProgramFixture> { }

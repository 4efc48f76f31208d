using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using BRITETO.Client.Tests;
using INS.Components.Platform;
using Xunit;

// The tests share the process's environment variables, working directory and install root.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace INS.Tests;

[CollectionDefinition("stand-in")]
public class StandInCollection : ICollectionFixture<StandIn>;

/// <summary>
/// The local stand-in server (stubs/Server, copied beside the tests by its ProjectReference) on a free
/// loopback port, serving a client payload zip made here. INSTALLER_API_HOST and CLIENT_DOWNLOAD_URL
/// point the installer at it, and its working directory (Client.zip, Client/) is a fresh folder.
/// </summary>
public sealed class StandIn : IDisposable
{
    public const string DownloadPath = "/download/device/client/";
    public static readonly IPlatformServices Platform = PlatformServicesFactory.Get();
    public static readonly string[] Entries = new[] { ".config/autostart", ".local/share/applications" }
        .Select(dir => Path.Combine(Environment.GetEnvironmentVariable("HOME")!, dir, "raadapplication.desktop")).ToArray();
    private readonly string _dir = Directory.CreateTempSubdirectory("ins-tests-").FullName;
    private readonly string _startDirectory = Environment.CurrentDirectory;
    private readonly StandInServer _server;
    public int Port => _server.Port;
    public readonly byte[] Zip;

    public StandIn()
    {
        Assert.False(Platform.IsInstalled(), "a client is installed on this machine");
        Zip = File.ReadAllBytes(MakeZip());
        _server = new StandInServer(Path.Combine(_dir, "payload.zip"));
        Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(_dir, "work")).FullName;
        Reset();
    }

    public string Host => $"http://127.0.0.1:{Port}";

    /// <summary>Points the installer at the stand-in and removes what a test left: the client, its entries, the download.</summary>
    public void Reset()
    {
        Environment.SetEnvironmentVariable("INSTALLER_API_HOST", Host);
        Environment.SetEnvironmentVariable("CLIENT_DOWNLOAD_URL", Host + DownloadPath);
        foreach (var dir in new[] { Platform.InstallRootPath, Platform.InstallRootPath + ".bak", "Client" })
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        foreach (var file in Entries.Append("Client.zip").Append("Client.zip.part"))
            if (File.Exists(file)) File.Delete(file);
    }

    /// <summary>
    /// A client payload as VerifyStagedInstall and the Linux install want it: one folder with non-empty
    /// GalratraApplication.exe and UPT.exe, an executable RaadApplication, 9 files, over 1 MiB; alter may spoil it.
    /// </summary>
    public string MakeZip(Action<string>? alter = null)
    {
        var root = Directory.CreateDirectory(Path.Combine(_dir, Guid.NewGuid().ToString("N"), "RaadClient")).FullName;
        foreach (var (name, size) in new[] { ("GalratraApplication.exe", 1100 << 10), ("UPT.exe", 4096), ("Core.dll", 4096), ("Net.dll", 4096), ("data.bin", 100) })
            File.WriteAllBytes(Path.Combine(root, name), RandomNumberGenerator.GetBytes(size));
        foreach (var name in new[] { "config.json", "settings.json", "README.txt" })
            File.WriteAllText(Path.Combine(root, name), "{}");
        Client(root, "new");
        alter?.Invoke(root);
        var zip = Path.Combine(_dir, alter == null ? "payload.zip" : Guid.NewGuid().ToString("N") + ".zip");
        ZipFile.CreateFromDirectory(Path.GetDirectoryName(root)!, zip);
        return zip;
    }

    /// <summary>Writes dir/RaadApplication, a client that writes its version to dir/launched when started.</summary>
    public static void Client(string dir, string version)
    {
        var path = Path.Combine(dir, "RaadApplication");
        File.WriteAllText(path, $"#!/bin/sh\necho {version} > \"$(dirname \"$0\")/launched\"\n");
        File.SetUnixFileMode(path, (UnixFileMode)0b111_101_101);
    }

    /// <summary>An installed "old" client: its RaadApplication, config.json and a file the new payload lacks.</summary>
    public static string InstallOld()
    {
        var root = Directory.CreateDirectory(Platform.InstallRootPath).FullName;
        Client(root, "old");
        File.WriteAllText(Path.Combine(root, "config.json"), "{\"Id\":7}");
        File.WriteAllText(Path.Combine(root, "obsolete.dll"), "old");
        return root;
    }

    public void Dispose()
    {
        Reset();
        Environment.CurrentDirectory = _startDirectory;
        _server.Dispose();
        Directory.Delete(_dir, true);
    }
}

/// <summary>
/// A TCP relay in front of the stand-in that spoils the download as a bad network or server would: the
/// first reply cut after CutFirstAt bytes or replaced by FirstReply, later requests stripped of their
/// Range header. Keeps each request's head.
/// </summary>
public sealed class Relay : IDisposable
{
    private readonly TcpListener _listener = new(IPAddress.Loopback, 0);
    private readonly int _target;
    public readonly List<string> Requests = [];
    public long? CutFirstAt;
    public string? FirstReply;
    public bool StripRange;

    public Relay(int target)
    {
        _target = target;
        _listener.Start();
        _ = Accept();
    }

    public string Url => $"http://127.0.0.1:{((IPEndPoint)_listener.LocalEndpoint).Port}{StandIn.DownloadPath}";

    private async Task Accept()
    {
        try
        {
            while (true) _ = Serve(await _listener.AcceptTcpClientAsync());
        }
        catch (ObjectDisposedException)
        {
        }
    }

    private async Task Serve(TcpClient client)
    {
        using var _ = client;
        var stream = client.GetStream();
        var head = new StringBuilder();
        var one = new byte[1];
        while (!head.ToString().EndsWith("\r\n\r\n") && await stream.ReadAsync(one) == 1) head.Append((char)one[0]);
        int index;
        lock (Requests)
        {
            Requests.Add(head.ToString());
            index = Requests.Count - 1;
        }
        if (index == 0 && FirstReply != null)
        {
            await stream.WriteAsync(Encoding.ASCII.GetBytes(FirstReply));
            return;
        }
        var request = head.ToString().Replace("\r\n\r\n", "\r\nConnection: close\r\n\r\n");
        if (index > 0 && StripRange) request = Regex.Replace(request, "Range: .*\r\n", "");
        using var server = new TcpClient();
        await server.ConnectAsync(IPAddress.Loopback, _target);
        await server.GetStream().WriteAsync(Encoding.ASCII.GetBytes(request));
        var buffer = new byte[16384];
        long left = index == 0 && CutFirstAt is { } cut ? cut : long.MaxValue;
        for (int read; left > 0 && (read = await server.GetStream().ReadAsync(buffer)) > 0; left -= read)
            await stream.WriteAsync(buffer.AsMemory(0, (int)Math.Min(read, left)));
    }

    public void Dispose() => _listener.Stop();
}

/// <summary>Drives the program's own windows and pages on the headless UI thread.</summary>
public static class Ui
{
    public static Task Run(Func<Task> body) =>
        HeadlessApp.Session.Dispatch(async () => { await body(); return 0; }, CancellationToken.None);

    /// <summary>Waits on the UI thread, letting it run, until done holds.</summary>
    public static async Task Until(Func<bool> done, double seconds = 30)
    {
        for (var end = DateTime.UtcNow.AddSeconds(seconds); !done(); await Task.Delay(50))
            Assert.True(DateTime.UtcNow < end, "timed out");
    }

    public static MainWindow Window()
    {
        var window = new MainWindow();
        window.Show();
        return window;
    }

    public static Control Page(this MainWindow window) => (Control)window.FindControl<ContentControl>("MainFrame")!.Content!;

    public static T Named<T>(this Control page, string name) where T : Control => page.FindControl<T>(name)!;

    public static string Text(this Control page, string name) => page.Named<TextBlock>(name).Text ?? "";

    /// <summary>Clicks the page's button whose text holds label.</summary>
    public static void Click(this Control page, string label) => Press(page.GetLogicalDescendants().OfType<Button>()
        .First(button => button.Content is string text && text.Contains(label)));

    public static void Press(Button button) => button.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
}

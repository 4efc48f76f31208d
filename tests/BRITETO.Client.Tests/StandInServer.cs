using System.Diagnostics;
using System.Net;
using System.Net.Sockets;

namespace BRITETO.Client.Tests;

/// <summary>
/// Starts the local stand-in server (stubs/Server, copied beside the tests by its ProjectReference)
/// on a free loopback port, and points DeviceApi at it through DEVICE_API_HOST.
/// </summary>
public sealed class StandInServer : IDisposable
{
    private readonly Process _process;
    public readonly int Port = FreePort();

    public StandInServer() : this(null) { }

    /// <summary>payload: the file served at /download/device/client/ (any existing file when null).</summary>
    internal StandInServer(string? payload)
    {
        int port = Port;
        string server = Path.Combine(AppContext.BaseDirectory, "Server.dll");
        var start = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
        {
            RedirectStandardOutput = true,
            RedirectStandardError = true
        };
        // Any existing file does for the download; these tests don't fetch it.
        foreach (string arg in new[] { server, port.ToString(), payload ?? server }) start.ArgumentList.Add(arg);
        _process = Process.Start(start)!;
        _process.OutputDataReceived += delegate { };
        _process.ErrorDataReceived += delegate { };
        _process.BeginOutputReadLine();
        _process.BeginErrorReadLine();

        var deadline = DateTime.UtcNow.AddSeconds(60);
        while (true)
        {
            try
            {
                using var probe = new TcpClient();
                probe.Connect(IPAddress.Loopback, port);
                break;
            }
            catch (SocketException) when (DateTime.UtcNow < deadline && !_process.HasExited)
            {
                Thread.Sleep(100);
            }
        }
        Environment.SetEnvironmentVariable("DEVICE_API_HOST", $"http://127.0.0.1:{port}");
    }

    /// <summary>A loopback port that nothing listens on once this returns.</summary>
    public static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    public void Dispose()
    {
        _process.Kill(entireProcessTree: true);
        _process.WaitForExit();
        _process.Dispose();
    }
}

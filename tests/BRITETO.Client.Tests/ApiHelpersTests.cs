/*
 * Tests how ApiHelpers turns each outcome of an HTTP call into an ApiOutput: a success body
 * decoded with MemoryPack, an error reply whose body may or may not hold an error code, and
 * transport faults such as a refused port or a timeout. Reply starts a loopback HttpListener that
 * answers every request with one fixed status and body. Silent opens a TCP port that accepts
 * connections but never answers, so only a timeout or the caller's token can end the call. Faults
 * subscribes to the static ApiHelpers.OnFault event and keeps only the exceptions whose sender
 * equals the label it passes as the log URL, so faults from other calls on that shared event are
 * ignored; disposing it unsubscribes.
 */
using System.Net;
using System.Net.Sockets;
using BRITETO.Api;
using BRITETO.Api.DeviceApi;
using BRITETO.Models.ApiModels;
using BRITETO.Models.ChangeModels;
using BRITETO.Models.DataTransferObjectModels;
using MemoryPack;
using Xunit;

namespace BRITETO.Client.Tests;

/// <summary>
/// The device endpoints through ApiHelpers against the stand-in server, which knows no device.
/// </summary>
public class DeviceApiTests : IClassFixture<StandInServer>
{
    [Fact]
    public async Task GetEndpoint_RefusalIsReadAsInvalidDevice()
    {
        var output = await DeviceApi.Device.Call(7, "AAAABBBBCCCCDDDD", "hwid", Includes.Owner | Includes.Company);

        Assert.False(output.IsSuccessful);
        Assert.True(output.IsErrorSuccessful);
        Assert.Equal(ErrorCode.InvalidDevice, output.ErrorCode);
    }

    /// <summary>
    /// The same refusal through a POST endpoint that also sends a change body, so both request
    /// shapes are shown to share the error decoding.
    /// </summary>
    [Fact]
    public async Task PostEndpoint_RefusalIsReadAsInvalidDevice()
    {
        var change = new ClientOwnerDeviceChange { Value = 1 };

        var output = await DeviceApi.DeviceOwnerChangeOwnerDevice.Call(7, "AAAABBBBCCCCDDDD", "hwid", 3, change);

        Assert.False(output.IsSuccessful);
        Assert.True(output.IsErrorSuccessful);
        Assert.Equal(ErrorCode.InvalidDevice, output.ErrorCode);
    }
}

/// <summary>
/// ApiHelpers' branches against a loopback listener that gives the reply each case needs.
/// </summary>
public class ApiHelpersTests
{
    /// <summary>
    /// The body is the MemoryPack bytes of an IntIdDto with Id 42, and on success IsErrorSuccessful
    /// stays false.
    /// </summary>
    [Fact]
    public async Task SuccessBody_IsReadIntoResult()
    {
        using var server = Reply(HttpStatusCode.OK, MemoryPackSerializer.Serialize(new IntIdDto { Id = 42 }));

        var output = await ApiHelpers.GetAsync<IntIdDto>(server.Prefixes.Single());

        Assert.True(output.IsSuccessful);
        Assert.False(output.IsErrorSuccessful);
        Assert.Equal(42, output.Result.Id);
    }

    /// <summary>
    /// A 503 with an empty body still counts as a read error reply: IsErrorSuccessful is true and
    /// ErrorCode stays null, rather than the call being treated as a fault.
    /// </summary>
    [Fact]
    public async Task EmptyErrorBody_IsReadWithoutCode()
    {
        using var server = Reply(HttpStatusCode.ServiceUnavailable, []);

        var output = await ApiHelpers.GetAsync<IntIdDto>(server.Prefixes.Single());

        Assert.False(output.IsSuccessful);
        Assert.True(output.IsErrorSuccessful);
        Assert.Null(output.ErrorCode);
    }

    /// <summary>
    /// Three bytes that do not decode as an error are handled like a transport fault, with both
    /// flags false and one exception reported under this test's label.
    /// </summary>
    [Fact]
    public async Task UnreadableErrorBody_IsAFault()
    {
        using var server = Reply(HttpStatusCode.NotFound, [1, 2, 3]);
        using var faults = new Faults(nameof(UnreadableErrorBody_IsAFault));

        var output = await ApiHelpers.GetAsync<IntIdDto>(server.Prefixes.Single(), faults.LogUrl);

        AssertFault(output, faults);
    }

    /// <summary>
    /// FreePort supplies a port with no listener, so the connection is refused and the call must
    /// report a fault instead of throwing.
    /// </summary>
    [Fact]
    public async Task RefusedConnection_IsAFault()
    {
        using var faults = new Faults(nameof(RefusedConnection_IsAFault));

        var output = await ApiHelpers.GetAsync<IntIdDto>($"http://127.0.0.1:{StandInServer.FreePort()}/", faults.LogUrl);

        AssertFault(output, faults);
    }

    /// <summary>
    /// A 200 ms timeout against a port that never answers: ApiHelpers' own timeout becomes a
    /// reported fault, not an exception to the caller.
    /// </summary>
    [Fact]
    public async Task Timeout_IsAFault()
    {
        using var silent = Silent(out string url);
        using var faults = new Faults(nameof(Timeout_IsAFault));

        // The outer limit only keeps a lost timeout from hanging the run.
        var output = await ApiHelpers.GetAsync<IntIdDto>(url, faults.LogUrl, timeout: 200).WaitAsync(TimeSpan.FromSeconds(30));

        AssertFault(output, faults);
    }

    /// <summary>
    /// Unlike the timeout above, cancellation by the caller's token after 200 ms propagates as
    /// OperationCanceledException and is not raised through OnFault, so Seen stays empty.
    /// </summary>
    [Fact]
    public async Task CallersCancellation_IsThrownNotReported()
    {
        using var silent = Silent(out string url);
        using var faults = new Faults(nameof(CallersCancellation_IsThrownNotReported));
        using var cancel = new CancellationTokenSource(200);

        await Assert.ThrowsAnyAsync<OperationCanceledException>(
            () => ApiHelpers.PostAsync<IntIdDto>(url, new ByteArrayContent([]), faults.LogUrl, cancelToken: cancel.Token));

        Assert.Empty(faults.Seen);
    }

    /// <summary>
    /// Shared check for faults: neither a result nor a decoded error, and OnFault raised exactly
    /// once for this label, so a fault reported twice also fails.
    /// </summary>
    private static void AssertFault(ApiOutput<IntIdDto> output, Faults faults)
    {
        Assert.False(output.IsSuccessful);
        Assert.False(output.IsErrorSuccessful);
        Assert.Single(faults.Seen);
    }

    /// <summary>Answers every request with status and body.</summary>
    private static HttpListener Reply(HttpStatusCode status, byte[] body)
    {
        var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{StandInServer.FreePort()}/");
        listener.Start();
        // Serves requests in the background while the listener is running; each response is closed
        // after its body is written so the client sees where the body ends.
        _ = Task.Run(async () =>
        {
            while (listener.IsListening)
            {
                var context = await listener.GetContextAsync();
                context.Response.StatusCode = (int)status;
                await context.Response.OutputStream.WriteAsync(body);
                context.Response.Close();
            }
        });
        return listener;
    }

    /// <summary>Takes connections and never answers.</summary>
    private static TcpListener Silent(out string url)
    {
        // Port 0 lets the operating system choose a free port, which is read back from
        // LocalEndpoint for the URL. AcceptTcpClient is never called, yet the OS still completes
        // the handshake for queued connections, so the client connects and then waits for a reply
        // that never comes.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        url = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/";
        return listener;
    }

    /// <summary>Collects the faults ApiHelpers reports under one log label.</summary>
    private sealed class Faults : IDisposable
    {
        public readonly string LogUrl;
        /// <summary>
        /// OnFault may be raised on thread-pool threads during the awaited call, so additions to
        /// Seen are made under a lock on the list.
        /// </summary>
        public readonly List<Exception> Seen = [];

        public Faults(string logUrl)
        {
            LogUrl = logUrl;
            ApiHelpers.OnFault += OnFault;
        }

        private void OnFault(object? sender, Exception exception)
        {
            // The static object.Equals compares the sender with the label by string value and is
            // false for a null sender, so only faults from calls made with this label are
            // collected.
            if (Equals(sender, LogUrl)) lock (Seen) Seen.Add(exception);
        }

        public void Dispose() => ApiHelpers.OnFault -= OnFault;
    }
}

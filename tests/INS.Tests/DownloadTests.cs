/*
 * Drives the download page against a Relay placed in front of StandIn. The relay can cut the first
 * reply partway, drop ranges, or answer the first request with a fixed reply. Each test points
 * CLIENT_DOWNLOAD_URL at the relay before the page is built. Success means the window reaches
 * InstallPage with Client.zip byte-equal to StandIn's zip. The relay's recorded requests show how
 * many attempts were made and whether they resumed.
 */
using INS.Pages;
using Xunit;

namespace INS.Tests;

/// <summary>DownloadPage against the stand-in, through a relay that cuts or spoils the first reply.</summary>
[Collection("stand-in")]
public class DownloadTests(StandIn standIn) : IDisposable
{
    /// <summary>
    /// Text the page shows in ErrorTextBlock while it waits to retry; tests poll for it to know the
    /// first attempt failed.
    /// </summary>
    private const string Retrying = "لطفا وضعیت اینترنت خود را چک کنید. درحال تلاش مجدد ...";
    /// <summary>
    /// A complete raw HTTP response with an empty body, so the relay can answer the first request
    /// with 503 without reaching StandIn.
    /// </summary>
    private const string Unavailable = "HTTP/1.1 503 Service Unavailable\r\nContent-Length: 0\r\n\r\n";

    /// <summary>Opens the download as the repair does, with its confirmation (so it ends on the confirm page).</summary>
    private static (MainWindow, DownloadPage) Download(Relay relay)
    {
        // Process-wide, so every test overwrites it, and it must be set before the DownloadPage
        // below is created.
        Environment.SetEnvironmentVariable("CLIENT_DOWNLOAD_URL", relay.Url);
        var window = Ui.Window();
        var page = new DownloadPage(window, InstallMode.Repair);
        window.Navigate(page);
        return (window, page);
    }

    /// <summary>Waits for the download to hand on to InstallPage and checks Client.zip is the served file.</summary>
    private async Task Downloaded(MainWindow window)
    {
        // Reaching InstallPage is the only sign of a finished download, so the page is polled for.
        await Ui.Until(() => window.Page() is InstallPage);
        Assert.Equal(standIn.Zip, File.ReadAllBytes("Client.zip"));
        window.Close();
    }

    [Fact]
    public Task CutHalfWay_ResumesWithARangeRequest() => Ui.Run(async () =>
    {
        // Cutting at half the zip's length puts the failure mid-file; a 1,000,000-byte zip is cut
        // after 500,000 bytes, so progress sits near 50.
        using var relay = new Relay(standIn.Port) { CutFirstAt = standIn.Zip.Length / 2 };
        var (window, page) = Download(relay);
        await Ui.Until(() => page.Text("ErrorTextBlock") == Retrying);
        // Read while the retry text shows, before the second attempt adds to it; the 40–60 range
        // allows for buffering around the cut.
        Assert.InRange(page.Named<Avalonia.Controls.ProgressBar>("ProgressBar").Value, 40, 60);
        await Downloaded(window);
        // Skip(1) drops the cut request, and exactly one follow-up must remain; it must ask for a
        // range from an offset of six or more digits, so it resumes instead of restarting.
        Assert.Matches(@"Range: bytes=\d{6,}-", Assert.Single(relay.Requests.Skip(1)));
    });

    [Fact]
    public Task RangeAnsweredWithTheWholeFile_StartsThePartialFileAgain() => Ui.Run(async () =>
    {
        // With StripRange the resume is answered with the whole file; the page must drop its
        // partial file and still end with an exact copy after just two requests.
        using var relay = new Relay(standIn.Port) { CutFirstAt = standIn.Zip.Length / 2, StripRange = true };
        await Downloaded(Download(relay).Item1);
        Assert.Equal(2, relay.Requests.Count);
    });

    [Fact]
    public Task ResumePastTheEnd_416_RestartsFromZero() => Ui.Run(async () =>
    {
        using var relay = new Relay(standIn.Port) { CutFirstAt = standIn.Zip.Length / 2 };
        var (window, page) = Download(relay);
        // The retry text proves the first attempt has ended before the partial file is extended.
        await Ui.Until(() => page.Text("ErrorTextBlock") == Retrying);
        // The partial file now reaches past the end of the served one.
        using (var part = new FileStream("Client.zip.part", FileMode.Append)) part.Write(new byte[standIn.Zip.Length]);
        await Downloaded(window);
        // Three requests: the cut one, the resume refused with 416, and a fresh download with no
        // Range header, so the partial file was discarded.
        Assert.Equal(3, relay.Requests.Count);
        Assert.DoesNotContain("Range", relay.Requests[2]);
    });

    [Fact]
    public Task TransientStatus_IsRetried() => Ui.Run(async () =>
    {
        // Only the first reply is replaced, so the retry reaches StandIn and succeeds.
        using var relay = new Relay(standIn.Port) { FirstReply = Unavailable };
        await Downloaded(Download(relay).Item1);
        Assert.Equal(2, relay.Requests.Count);
    });

    [Fact]
    public Task Back_CancelsTheRetryWait() => Ui.Run(async () =>
    {
        using var relay = new Relay(standIn.Port) { FirstReply = Unavailable };
        var (window, page) = Download(relay);
        await Ui.Until(() => page.Text("ErrorTextBlock") == Retrying, 3);
        page.Click("بازگشت");
        Assert.IsType<RepairUninstallPage>(window.Page());
        // Six seconds gives a pending retry time to fire; one recorded request shows the wait was
        // cancelled, not just left behind.
        await Task.Delay(6000);
        Assert.Single(relay.Requests);
        window.Close();
    });

    /// <summary>A corrupt Client.zip sends the unattended repair back to the download, which takes a 404 as final.</summary>
    [Fact]
    public Task CorruptZip_GoesBackToTheDownload_WhereA404IsFatal() => Ui.Run(async () =>
    {
        using var relay = new Relay(standIn.Port);
        // Appending missing/ sends the download to a path that StandIn answers with 404.
        Environment.SetEnvironmentVariable("CLIENT_DOWNLOAD_URL", relay.Url + "missing/");
        File.WriteAllText("Client.zip", "not a zip");
        var window = Ui.Window();
        window.Navigate(new InstallPage(window, InstallMode.Repair, false));
        await Ui.Until(() => window.Page() is DownloadPage page && page.Text("ErrorTextBlock").Contains("(404)"));
        await Task.Delay(1000);
        // After the one-second pause, a single request shows the 404 was not retried, and the
        // corrupt Client.zip must be gone.
        Assert.Single(relay.Requests);
        Assert.False(File.Exists("Client.zip"));
        window.Close();
    });

    public void Dispose() => standIn.Reset();
}

/*
 * Drives the installer's MainWindow through its pages with the Ui helpers, clicking buttons by
 * label and polling the InstallPage status until it matches. StandIn supplies the platform,
 * install root, an older client and payload zips, and is reset after each test. Results are read
 * from files under Root.
 */
using BRITETO.Models.DeviceModels;
using INS.Pages;
using Xunit;

namespace INS.Tests;

/// <summary>Install, repair and uninstall through the installer's pages, against the stand-in.</summary>
[Collection("stand-in")]
public class InstallTests(StandIn standIn) : IDisposable
{
    private const string Installed = "برنامه با موفقیت نصب شد.";
    private const string Failed = "خطای ناشناخته ای رخ داد.";
    private static readonly string Root = StandIn.Platform.InstallRootPath;

    /// <summary>
    /// Null while the current page is not an InstallPage, so predicates built on it stay false
    /// until the window navigates there.
    /// </summary>
    private static string? Status(MainWindow window) => (window.Page() as InstallPage)?.Text("StatusText");

    /// <summary>
    /// Trimmed so a trailing newline does not break the exact comparisons.
    /// </summary>
    private static string Read(string name) => File.ReadAllText(Path.Combine(Root, name)).Trim();

    /// <summary>Behind the licence check: the window holds what a passed check stores.</summary>
    private static MainWindow Licensed(double daysLeft)
    {
        var window = Ui.Window();
        window.Key = "AAAABBBBCCCCDDDD";
        // Expiration is set relative to ServerNow, so the days left do not depend on when the test
        // runs.
        window.ServerNow = DateTime.UtcNow;
        window.Device = new Device { Id = 7, Name = "Line 3", Expiration = window.ServerNow.AddDays(daysLeft) };
        return window;
    }

    /// <summary>Start (a client is installed) → Repair → Yes.</summary>
    private static MainWindow Repair()
    {
        var window = Ui.Window();
        // Page() is read again before each click because the first click moves the window to
        // another page.
        window.Page().Click("تعمیر");
        window.Page().Click("بله");
        return window;
    }

    [Fact]
    public Task LicenceInfo_ShowsDaysLeft_AndTheExpiredNotice() => Ui.Run(() =>
    {
        var window = Licensed(10.5);
        var page = new LicenseInfoPage(window);
        // 10.5 days left is expected as 10 in Persian digits, so the fraction is dropped, with
        // Expired hidden.
        Assert.Equal(("Line 3", "۱۰", false), (page.Text("DeviceName"), page.Text("DeviceDaysLeft"), page.Named<Avalonia.Controls.TextBlock>("Expired").IsVisible));
        window.Device!.Expiration = window.ServerNow.AddDays(-3);
        // A new page is built after the expiration moves 3 days into the past; the count expected
        // is 0, not negative, and Expired shows.
        page = new LicenseInfoPage(window);
        Assert.Equal(("۰", true), (page.Text("DeviceDaysLeft"), page.Named<Avalonia.Controls.TextBlock>("Expired").IsVisible));
        window.Close();
        return Task.CompletedTask;
    });

    [Fact]
    public Task Install_AfterTheCheck_EndsAtTheRefusedBind() => Ui.Run(async () =>
    {
        var window = Licensed(30);
        window.Navigate(new LicenseInfoPage(window));
        window.Page().Click("ادامه");
        window.Page().Click("بله");
        await Ui.Until(() => Status(window) == "اتصال دستگاه به سرور ناموفق بود. نصب انجام نشد.", 60);
        Assert.False(StandIn.Platform.IsInstalled());
        Assert.Empty(Directory.EnumerateFileSystemEntries(Root));
        window.Close();
    });

    [Fact]
    public Task Repair_DownloadsInstallsRegistersAndLaunches() => Ui.Run(async () =>
    {
        StandIn.InstallOld();
        var window = Repair();
        await Ui.Until(() => Status(window) == Installed);
        // The launched marker is awaited separately, since the launch can finish after the status
        // appears.
        await Ui.Until(() => File.Exists(Path.Combine(Root, "launched")));
        Assert.Equal(("new", "{\"Id\":7}"), (Read("launched"), Read("config.json")));
        Assert.False(File.Exists(Path.Combine(Root, "obsolete.dll")));
        // 1100 << 10 is 1,126,400 bytes.
        Assert.Equal(1100 << 10, new FileInfo(Path.Combine(Root, "GalratraApplication.exe")).Length);
        Assert.All(StandIn.Entries, entry => Assert.Contains($"Exec={StandIn.Platform.ClientExecutablePath}", File.ReadAllText(entry)));
        // Both names are relative to the current directory, where the download and extraction must
        // leave nothing behind.
        Assert.False(File.Exists("Client.zip") || Directory.Exists("Client"));
        window.Close();
    });

    [Fact]
    public Task Uninstall_RemovesTheFilesAndBothEntries() => Ui.Run(async () =>
    {
        StandIn.InstallOld();
        StandIn.Platform.SetAutostart();
        StandIn.Platform.RegisterUninstall();
        var window = Ui.Window();
        window.Page().Click("حذف");
        window.Page().Click("بله");
        await Ui.Until(() => Status(window) == "برنامه با موفقیت حذف شد.");
        Assert.False(Directory.Exists(Root));
        Assert.DoesNotContain(StandIn.Entries, File.Exists);
        window.Close();
    });

    [Theory]
    [InlineData("no UPT.exe")]
    [InlineData("7 files")]
    [InlineData("an empty dll")]
    public Task Repair_PayloadFailingVerification_LeavesTheOldClient(string fault) => RepairWith(fault switch
    {
        "no UPT.exe" => dir => File.Delete(Path.Combine(dir, "UPT.exe")),
        "7 files" => dir => { File.Delete(Path.Combine(dir, "README.txt")); File.Delete(Path.Combine(dir, "data.bin")); },
        _ => dir => File.WriteAllBytes(Path.Combine(dir, "Core.dll"), [])
    }, "خطا: فایل های استخراج شده صحیح نیست", relaunched: false);

    /// <summary>The repair confirmed on its page, and the unconfirmed one that a finished download starts.</summary>
    [Theory]
    [InlineData(false, true)]
    [InlineData(true, true)]
    [InlineData(false, false)]
    public Task Repair_NewClientMissingOrNotStarting_RestoresTheOld(bool present, bool confirmed) => RepairWith(dir =>
    {
        var client = Path.Combine(dir, "RaadApplication");
        // With only user read and write the client exists but cannot run; otherwise it is deleted.
        // Only the present case expects the old client relaunched.
        if (present) File.SetUnixFileMode(client, UnixFileMode.UserRead | UnixFileMode.UserWrite);
        else File.Delete(client);
    }, Failed, relaunched: present, confirmed);

    /// <summary>Repairs the old client from a Client.zip already downloaded, spoilt by alter.</summary>
    private Task RepairWith(Action<string> alter, string status, bool relaunched, bool confirmed = true) => Ui.Run(async () =>
    {
        StandIn.InstallOld();
        File.Copy(standIn.MakeZip(alter), "Client.zip");
        var window = confirmed ? Repair() : Ui.Window();
        // Unconfirmed, the window goes straight to an InstallPage in Repair mode, skipping the two
        // clicks.
        if (!confirmed) window.Navigate(new InstallPage(window, InstallMode.Repair, false));
        await Ui.Until(() => Status(window) == status);
        // Whatever failed, the old config, client script and obsolete.dll must remain.
        Assert.Equal("{\"Id\":7}", Read("config.json"));
        Assert.Contains("echo old", Read("RaadApplication"));
        Assert.True(File.Exists(Path.Combine(Root, "obsolete.dll")));
        if (relaunched) await Ui.Until(() => File.Exists(Path.Combine(Root, "launched")));
        // Without a relaunch the marker must be absent, so null is expected.
        Assert.Equal(relaunched ? "old" : null, File.Exists(Path.Combine(Root, "launched")) ? Read("launched") : null);
        window.Close();
    });

    /// <summary>
    /// xUnit builds a new instance per test and disposes it afterwards, so StandIn is reset after
    /// every test.
    /// </summary>
    public void Dispose() => standIn.Reset();
}

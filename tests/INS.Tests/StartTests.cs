/*
 * Checks which page MainWindow opens first, drawing one frame in Avalonia's headless session.
 * HeadlessApp builds the program's App on the headless platform with real Skia rendering. Its
 * static Session is started once and runs each test's work on the UI thread.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using INS.Components.Platform;
using INS.Pages;
using Xunit;

namespace INS.Tests;

/// <summary>The program's own App (its resources and fonts) in Avalonia's headless platform, drawn with Skia.</summary>
public class HeadlessApp
{
    public static AppBuilder BuildAvaloniaApp() => AppBuilder.Configure<App>()
        .UseSkia()
        .UseHeadless(new AvaloniaHeadlessPlatformOptions { UseHeadlessDrawing = false });

    public static readonly HeadlessUnitTestSession Session = HeadlessUnitTestSession.StartNew(typeof(HeadlessApp));
}

public class StartTests
{
    /// <summary>Opens MainWindow, draws one frame (which loads the fonts and icon) and returns the page it shows.</summary>
    private static Task<Type> StartPage() => HeadlessApp.Session.Dispatch(() =>
    {
        var window = Ui.Window();
        window.CaptureRenderedFrame();
        var page = window.Page().GetType();
        window.Close();
        return page;
    }, CancellationToken.None);

    [Fact]
    public async Task Start_WithoutClient_ShowsWelcomePage()
    {
        // A client installed on this machine would change the start page, so the test refuses to
        // run there.
        Assert.False(PlatformServicesFactory.Get().IsInstalled(), "a client is installed on this machine");
        Assert.Equal(typeof(WelcomePage), await StartPage());
    }

    [Fact]
    public async Task Start_WithClientAtInstallRoot_ShowsRepairUninstallPage()
    {
        var platform = PlatformServicesFactory.Get();
        Assert.False(platform.IsInstalled(), "a client is installed on this machine");
        // Remembers whether the root was created here, so the cleanup deletes only what the test
        // made.
        bool madeRoot = !Directory.Exists(platform.InstallRootPath);
        Directory.CreateDirectory(platform.InstallRootPath);
        // Any file at the client path is enough for the start to show the repair and uninstall
        // page.
        File.WriteAllText(platform.ClientExecutablePath, "client");
        try
        {
            Assert.Equal(typeof(RepairUninstallPage), await StartPage());
        }
        finally
        {
            File.Delete(platform.ClientExecutablePath);
            if (madeRoot)
                Directory.Delete(platform.InstallRootPath);
        }
    }
}

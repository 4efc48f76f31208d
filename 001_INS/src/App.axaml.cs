/*
 * Startup for a desktop installer built on Avalonia. When the app runs under the classic desktop
 * lifetime, it first sets up Serilog file logging. It then makes sure the process is elevated and
 * only after that creates the main window. The logging comes first so that the elevation warnings
 * and errors are written to the log file.
 */
using System;
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml;
using INS.Components.Platform;
using Serilog;

namespace INS;

public class App : Application
{
    public override void Initialize()
    {
        AvaloniaXamlLoader.Load(this);
    }

    public override void OnFrameworkInitializationCompleted()
    {
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            ConfigureLogging();
            EnsureElevated(desktop);
            desktop.MainWindow = new MainWindow();
        }

        base.OnFrameworkInitializationCompleted();
    }

    /// <summary>
    /// Relaunches the installer under elevated privileges when the process was not started as
    /// root/administrator. On platforms other than Windows the installer keeps running with a
    /// warning instead.
    /// </summary>
    private static void EnsureElevated(IClassicDesktopStyleApplicationLifetime desktop)
    {
        IPlatformServices platform = PlatformServicesFactory.Get();
        if (platform.IsAdministrator())
        {
            return;
        }

        if (!OperatingSystem.IsWindows())
        {
            Log.Warning("Not running as root; installing into the current user's data directory.");
            return;
        }

        // When RunElevated reports success, this non-elevated instance shuts down so the
        // relaunched process takes over.
        if (platform.RunElevated())
        {
            desktop.Shutdown();
            return;
        }

        Log.Error("Elevation was refused; the installer requires administrator privileges to run.");
        ShowElevationRequired();
        desktop.Shutdown();
    }

    private static void ShowElevationRequired()
    {
        try
        {
            var window = new Avalonia.Controls.Window
            {
                Title = "Error",
                Width = 420,
                Height = 160,
                WindowStartupLocation = Avalonia.Controls.WindowStartupLocation.CenterScreen,
                Content = new Avalonia.Controls.TextBlock
                {
                    Text = "This application requires administrator privileges to run.",
                    TextWrapping = Avalonia.Media.TextWrapping.Wrap,
                    Margin = new Avalonia.Thickness(16)
                }
            };
            window.Show();
        }
        catch (Exception exception)
        {
            // Any failure while building or showing the error window goes to stderr instead of
            // propagating, so the Shutdown call in EnsureElevated still runs.
            Console.Error.WriteLine(exception);
        }
    }

    private static void ConfigureLogging()
    {
        // Logs go to a relative path under the working directory and roll daily. Each file is
        // capped at 1024 * 1024 * 1024 = 1,073,741,824 bytes, only one file is kept, and Verbose
        // is the minimum level, so every event is written.
        Log.Logger = new LoggerConfiguration()
            .WriteTo.File(
                path: "logs/log.txt",
                outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}",
                fileSizeLimitBytes: 1024 * 1024 * 1024,
                rollingInterval: RollingInterval.Day,
                retainedFileCountLimit: 1)
            .MinimumLevel.Verbose()
            .CreateLogger();

        Log.Information("[INS V{version}]", 2);

        // API faults are logged at Information level with only the sender and the exception
        // message.
        BRITETO.Api.ApiHelpers.OnFault += (sender, exception) => Log.Information("[{sender}] {message}", sender, exception.Message);
    }
}

using System;
using Avalonia;

namespace INS;

/// <summary>
/// Entry point. Builds and launches the Avalonia desktop application with the classic desktop lifetime.
/// </summary>
internal static class Program
{
    /// <summary>
    /// Windows UI needs the main thread in a single-threaded apartment.
    /// </summary>
    [STAThread]
    public static void Main(string[] args) => BuildAvaloniaApp()
        .StartWithClassicDesktopLifetime(args);

    public static AppBuilder BuildAvaloniaApp()
        => AppBuilder.Configure<App>()
            .UsePlatformDetect()
            .WithInterFont()
            .LogToTrace();
}

using System.Diagnostics;
using System.Runtime.Versioning;

namespace INS.Components.Platform
{
    /// <summary>
    /// Starts the client as the signed-in desktop user rather than as the elevated installer: the
    /// path is handed to explorer.exe, which runs unelevated in the user's session and opens it there.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public static class DesktopUserLauncher
    {
        /// <summary>
        /// Throws when the file is missing, as the Linux launch does, so the caller can restore its backup.
        /// </summary>
        public static void Run(string executablePath)
        {
            if (!File.Exists(executablePath))
                throw new FileNotFoundException("Client executable was not found.", executablePath);

            string explorer = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), "explorer.exe");
            Process.Start(new ProcessStartInfo(explorer)
            {
                UseShellExecute = false,
                ArgumentList = { executablePath },
                WorkingDirectory = Path.GetDirectoryName(executablePath)
            });
        }
    }
}

/*
 * Implements the platform services on Linux through files and processes rather than a registry.
 * The install root depends on the effective user id: root gets /opt, anyone else gets the XDG data
 * directory. One desktop entry body, whose Exec line points at the client executable, is written
 * both as the uninstall entry and as the autostart entry. Failed file operations are logged and
 * swallowed, except in LaunchClient, which throws when the executable is missing.
 */
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Serilog;

namespace INS.Components.Platform
{
    /// <summary>
    /// Linux counterpart of WindowsPlatformServices. The freedesktop.org
    /// equivalents of the Windows backend:
    ///   * install layout   -> /opt/RaadApplication (system-wide) or
    ///                         ~/.local/share/RaadApplication (per-user),
    ///   * uninstall entry  -> ~/.local/share/applications/raadapplication.desktop,
    ///   * autostart        -> ~/.config/autostart/raadapplication.desktop,
    ///   * elevation        -> pkexec (polkit) instead of a UAC prompt.
    /// </summary>
    [SupportedOSPlatform("linux")]
    public class LinuxPlatformServices : IPlatformServices
    {
        /// <summary>
        /// Also used as the client executable's file name, with no extension.
        /// </summary>
        private const string InstallDirectoryName = "RaadApplication";
        private const string DesktopFileName = "raadapplication.desktop";
        private const string DesktopEntryExecName = "RaadApplication";

        // Resolve the home directory from $HOME first, falling back to the
        // user profile folder.
        private static readonly string HomeDirectory =
            System.Environment.GetEnvironmentVariable("HOME")
            ?? System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile);

        /// <summary>
        /// Effective user id from libc; 0 means root.
        /// </summary>
        [DllImport("libc", EntryPoint = "geteuid", SetLastError = true)]
        private static extern int geteuid();

        #region Administration rights

        /// <summary>
        /// Uses the effective id, so a process started through sudo or pkexec counts as
        /// administrator.
        /// </summary>
        public bool IsAdministrator() => geteuid() == 0;

        /// <summary>
        /// Starts a second copy of this program under pkexec and returns true once that process
        /// exists, without waiting or reading its exit code, so a declined polkit prompt still
        /// yields true. Only a failure to start pkexec gives false.
        /// </summary>
        public bool RunElevated()
        {
            try
            {
                var process = new Process
                {
                    StartInfo = new()
                    {
                        FileName = "pkexec",
                        UseShellExecute = false,
                        // Pass the installer path as an argv element instead of
                        // interpolating it into a shell command line.
                        ArgumentList = { SelfPath }
                    }
                };
                process.Start();
                return true;
            }
            catch (System.Exception ex)
            {
                // pkexec could not be started — keep running unprivileged.
                Log.Warning(ex, "pkexec elevation is unavailable, continuing unprivileged");
                return false;
            }
        }

        /// <summary>
        /// Falls back from the process path to the app base directory, then to the literal "INS".
        /// </summary>
        private static string SelfPath
        {
            get
            {
                string path = System.Environment.ProcessPath;
                if (!string.IsNullOrWhiteSpace(path)) return path;
                string baseDir = System.AppContext.BaseDirectory;
                if (!string.IsNullOrWhiteSpace(baseDir)) return baseDir;
                return "INS";
            }
        }

        #endregion

        #region Install directory

        /// <summary>
        /// Evaluated on each access, so the result follows the current privilege. Examples: as root
        /// it is /opt/RaadApplication; as a user with XDG_DATA_HOME unset and HOME=/home/u it is
        /// /home/u/.local/share/RaadApplication.
        /// </summary>
        public string InstallRootPath
        {
            get
            {
                if (IsAdministrator())
                    return Path.Combine("/opt", InstallDirectoryName);

                // Per-user install: XDG_DATA_HOME or ~/.local/share.
                string dataHome = System.Environment.GetEnvironmentVariable("XDG_DATA_HOME");
                // An empty or whitespace value is treated the same as an unset one.
                if (string.IsNullOrWhiteSpace(dataHome))
                    dataHome = Path.Combine(HomeDirectory, ".local", "share");
                return Path.Combine(dataHome, InstallDirectoryName);
            }
        }

        public string ClientExecutablePath =>
            Path.Combine(InstallRootPath, DesktopEntryExecName);

        #endregion

        #region Uninstall state

        /// <summary>
        /// Checks only for the client executable under the current install root, not for either
        /// desktop entry.
        /// </summary>
        public bool IsInstalled() => File.Exists(ClientExecutablePath);

        public void RegisterUninstall() => WriteDesktopEntry();

        /// <summary>
        /// Deletes the autostart entry as well, so uninstalling also turns autostart off.
        /// </summary>
        public void RemoveUninstall()
        {
            TryDelete(AutostartDirectoryFile());
            TryDelete(ApplicationsDirectoryFile());
        }

        private static string AutostartDirectoryFile() =>
            Path.Combine(HomeDirectory, ".config", "autostart", DesktopFileName);

        /// <summary>
        /// Built from HomeDirectory alone, so unlike InstallRootPath it does not follow
        /// XDG_DATA_HOME.
        /// </summary>
        private static string ApplicationsDirectoryFile() =>
            Path.Combine(HomeDirectory, ".local", "share", "applications", DesktopFileName);

        /// <summary>
        /// Creates the applications directory if needed; on failure it only logs, so
        /// RegisterUninstall never throws.
        /// </summary>
        private void WriteDesktopEntry()
        {
            string path = ApplicationsDirectoryFile();
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, DesktopEntryBody());
            }
            catch (System.Exception ex)
            {
                Log.Error(ex, "Error writing desktop entry");
            }
        }

        /// <summary>
        /// The trailing empty element makes the joined text end with a newline. Exec is filled in
        /// at write time, so it records the install root that matched the privilege at that moment.
        /// </summary>
        private string DesktopEntryBody() =>
            string.Join('\n',
                "[Desktop Entry]",
                "Type=Application",
                "Name=RaadApplication",
                "Comment=Rad",
                $"Exec={ClientExecutablePath}",
                "Terminal=false",
                "X-GNOME-Autostart-enabled=true",
                "");

        /// <summary>
        /// A missing file is a no-op, and delete errors become warnings.
        /// </summary>
        private static void TryDelete(string path)
        {
            try
            {
                if (File.Exists(path))
                    File.Delete(path);
            }
            catch (System.Exception ex)
            {
                Log.Warning(ex, "Cannot delete file [Path = {0}]", path);
            }
        }

        #endregion

        #region Autostart

        /// <summary>
        /// Writes the same body as the applications entry, which already carries
        /// X-GNOME-Autostart-enabled=true.
        /// </summary>
        public void SetAutostart()
        {
            string path = AutostartDirectoryFile();
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, DesktopEntryBody());
            }
            catch (System.Exception ex)
            {
                Log.Error(ex, "Error writing autostart entry");
            }
        }

        /// <summary>
        /// Leaves the applications entry in place.
        /// </summary>
        public void RemoveAutostart() => TryDelete(AutostartDirectoryFile());

        #endregion

        #region Directory permissions

        /// <summary>
        /// Creates the directory and makes it readable and traversable by the
        /// other users sharing the machine.
        /// </summary>
        public void GrantDirectoryAccess(string path)
        {
            try
            {
                // 0755: full access for the owner, read/traverse for group and other users.
                Directory.CreateDirectory(path);
                // Applies to the directory itself only; files and subdirectories already inside
                // keep their modes.
                File.SetUnixFileMode(path, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute |
                                           UnixFileMode.GroupRead | UnixFileMode.GroupExecute |
                                           UnixFileMode.OtherRead | UnixFileMode.OtherExecute);
            }
            catch (System.Exception ex)
            {
                Log.Warning(ex, "Error adjusting permissions on {Path}", path);
            }
        }

        #endregion

        #region Process launch

        /// <summary>
        /// The started process is not waited on. Its working directory is set to the executable's
        /// own folder.
        /// </summary>
        public void LaunchClient(string executablePath)
        {
            if (!File.Exists(executablePath))
                throw new FileNotFoundException("Client executable was not found.", executablePath);

            Process.Start(new ProcessStartInfo(executablePath)
            {
                UseShellExecute = false,
                WorkingDirectory = Path.GetDirectoryName(executablePath)
            });
        }

        #endregion
    }
}

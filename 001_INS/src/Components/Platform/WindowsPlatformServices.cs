/*
 * Implements the platform services on Windows through the registry, ACLs and the shell. Install
 * state is the existence of an uninstall key under HKLM, not the presence of the executable.
 * Autostart is a value under the current user's Run key. Registry writes log their failures
 * instead of throwing, but GrantDirectoryAccess lets its exceptions reach the caller.
 */
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using System.Runtime.Versioning;
using System.Security.AccessControl;
using System.Security.Principal;
using Serilog;

namespace INS.Components.Platform
{
    [SupportedOSPlatform("windows")]
    public class WindowsPlatformServices : IPlatformServices
    {
        /// <summary>
        /// Used verbatim as the name of the uninstall subkey.
        /// </summary>
        public const string AppId = "{8C98496F-D5CB-4DB4-AFC8-7344AAACA19D}";
        private const string UninstallRegistryKeyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + AppId;
        private const string RunRegistryKeyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
        private const string RunValueName = "RaadApplication";
        private const string InstallDirectoryName = "RaadApplication";

        #region Administration rights
        /// <summary>
        /// Checks whether the current process identity holds the built-in Administrators role.
        /// </summary>
        public bool IsAdministrator()
        {
            using var identity = WindowsIdentity.GetCurrent();
            var principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// The runas verb needs UseShellExecute and makes Windows show the elevation prompt. Any
        /// failure to start, including a declined prompt, returns false.
        /// </summary>
        public bool RunElevated()
        {
            var startInfo = new ProcessStartInfo
            {
                FileName = SelfPath,
                UseShellExecute = true,
                Verb = "runas"
            };

            try
            {
                Process.Start(startInfo);
                return true;
            }
            catch
            {
                return false;
            }
        }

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
        /// Resolves the Program Files folder seen by the running process. For example, C:\Program
        /// Files\RaadApplication gives the client path C:\Program
        /// Files\RaadApplication\RaadApplication.exe.
        /// </summary>
        public string InstallRootPath => Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles), InstallDirectoryName);

        public string ClientExecutablePath => Path.Combine(InstallRootPath, $"{InstallDirectoryName}.exe");
        #endregion

        #region Uninstall state

        /// <summary>
        /// Only the key's existence counts; its values and the install directory are not checked.
        /// </summary>
        public bool IsInstalled()
        {
            using var key = Registry.LocalMachine.OpenSubKey(UninstallRegistryKeyPath);
            return key != null;
        }

        public void RegisterUninstall()
        {
            string installLocation = InstallRootPath;
            try
            {
                // Opens the key if it already exists, so a repeat registration overwrites the same
                // values. Writing under HKLM normally requires elevation.
                using var key = Registry.LocalMachine.CreateSubKey(UninstallRegistryKeyPath, RegistryKeyPermissionCheck.ReadWriteSubTree);

                key.SetValue("DisplayName", InstallDirectoryName, RegistryValueKind.String);
                key.SetValue("DisplayVersion", "0.0.0.0", RegistryValueKind.String);
                key.SetValue("Publisher", "CalriLixs", RegistryValueKind.String);
                key.SetValue("InstallLocation", installLocation, RegistryValueKind.String);
                key.SetValue("DisplayIcon", ClientExecutablePath, RegistryValueKind.String);
                // 10 * 1024 = 10240, which Windows reads as kilobytes, about 10 MB.
                key.SetValue("EstimatedSize", 10 * 1024, RegistryValueKind.DWord);
                // Local date when registration runs, in yyyyMMdd form.
                key.SetValue("InstallDate", System.DateTime.Now.ToString("yyyyMMdd"), RegistryValueKind.String);
                // NoModify and NoRepair set to 1 hide those buttons in the installed-programs
                // list.
                key.SetValue("NoModify", 1, RegistryValueKind.DWord);
                key.SetValue("NoRepair", 1, RegistryValueKind.DWord);
            }
            catch (System.Exception ex)
            {
                Log.Error(ex, "Error creating registry entry");
            }
        }

        public void RemoveUninstall()
        {
            try
            {
                // The key is checked and closed before the delete, so a missing key returns
                // quietly.
                using (var key = Registry.LocalMachine.OpenSubKey(UninstallRegistryKeyPath))
                {
                    if (key == null)
                        return;
                }

                Registry.LocalMachine.DeleteSubKeyTree(UninstallRegistryKeyPath, false);
            }
            catch (System.Exception ex)
            {
                Log.Error(ex, "Error removing registry entry");
            }
        }

        #endregion

        #region Autostart

        public void SetAutostart()
        {
            try
            {
                // Uses the current user's hive, so autostart applies only to the account running
                // this process. If the Run key is missing, nothing is written.
                using var key = Registry.CurrentUser.OpenSubKey(RunRegistryKeyPath, true);
                key?.SetValue(RunValueName, ClientExecutablePath);
            }
            catch (System.Exception ex)
            {
                Log.Error(ex, "Error setting autostart value");
            }
        }

        public void RemoveAutostart()
        {
            try
            {
                using var key = Registry.CurrentUser.OpenSubKey(RunRegistryKeyPath, true);
                // Passing false makes a missing value a no-op instead of an error.
                key?.DeleteValue(RunValueName, false);
            }
            catch (System.Exception ex)
            {
                Log.Error(ex, "Error removing autostart value");
            }
        }
        #endregion

        #region Directory permissions
        public void GrantDirectoryAccess(string path)
        {
            var directory = new DirectoryInfo(path);
            DirectorySecurity security = directory.GetAccessControl();

            // Grants Everyone read-and-execute, inherited by files and folders. NoPropagateInherit
            // limits that inheritance to direct children of the directory.
            security.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                FileSystemRights.ReadAndExecute, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));

            directory.SetAccessControl(security);
        }
        #endregion

        #region Process launch
        /// <summary>
        /// Unlike the Linux version, this does not check that the file exists before handing it to
        /// DesktopUserLauncher.
        /// </summary>
        public void LaunchClient(string executablePath) => DesktopUserLauncher.Run(executablePath);
        #endregion
    }
}

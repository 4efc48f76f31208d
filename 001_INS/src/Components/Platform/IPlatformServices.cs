/*
 * Contract for the platform-specific steps of installation: admin checks and elevation, install
 * and client paths, uninstall registration, autostart, directory access grants, and launching the
 * client.
 */
using System.Runtime.CompilerServices;

namespace INS.Components.Platform
{
    public interface IPlatformServices
    {
        bool IsAdministrator();
        bool RunElevated();

        public string InstallRootPath { get; }

        public string ClientExecutablePath { get; }

        bool IsInstalled();
        void RegisterUninstall();
        void RemoveUninstall();   
        void SetAutostart();
        void RemoveAutostart();
        void GrantDirectoryAccess(string path);
        
        void LaunchClient(string executablePath);
    }
}

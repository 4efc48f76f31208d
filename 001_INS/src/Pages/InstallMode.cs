/*
 * Lists the three modes the installer can run in: install, uninstall or repair.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using INS.Components.Platform;

namespace INS.Pages
{
    public enum InstallMode
    {
        Install,
        Uninstall,
        Repair
    }
}

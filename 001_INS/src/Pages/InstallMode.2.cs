/*
 * The three modes InstallPage can run in: install, uninstall, repair.
 */
namespace INS.Pages;

public enum InstallMode
{
    Install,
    Uninstall,
    Repair
}

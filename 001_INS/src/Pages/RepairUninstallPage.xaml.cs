/*
 * Lets the user choose between uninstall and repair; each button opens InstallPage in the matching
 * InstallMode, passing the shared window and true.
 */
using System.Windows;

namespace INS.Pages;

public partial class RepairUninstallPage
{
    /// <summary>
    /// Shared window whose MainFrame hosts page navigation.
    /// </summary>
    private readonly MainWindow _main;


    // constructor
    public RepairUninstallPage(MainWindow main)
    {
        _main = main;

        InitializeComponent();
    }

    // buttons click events
    private void UninstallButton_OnClick(object sender, RoutedEventArgs e)
    {
        _main.MainFrame.Navigate(new InstallPage(_main, InstallMode.Uninstall, true));
    }
    private void RepairButton_OnClick(object sender, RoutedEventArgs e)
    {
        _main.MainFrame.Navigate(new InstallPage(_main, InstallMode.Repair, true));
    }
}

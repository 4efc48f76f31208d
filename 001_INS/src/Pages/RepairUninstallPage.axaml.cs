using Avalonia.Controls;
using Avalonia.Interactivity;

namespace INS.Pages;

public partial class RepairUninstallPage : UserControl
{
    private readonly MainWindow _main;


    // constructor
    public RepairUninstallPage(MainWindow main)
    {
        _main = main;

        InitializeComponent();
    }

    // buttons click events
    private void UninstallButton_OnClick(object? sender, RoutedEventArgs e)
    {
        // Both choices open InstallPage; only the mode differs, with the same flag set.
        _main.Navigate(new InstallPage(_main, InstallMode.Uninstall, true));
    }
    private void RepairButton_OnClick(object? sender, RoutedEventArgs e)
    {
        _main.Navigate(new InstallPage(_main, InstallMode.Repair, true));
    }
}

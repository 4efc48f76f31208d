/*
 * The main window holds the current page in MainFrame and passes itself as the INavigator to each
 * page. The start page depends on whether the platform reports the app as installed. Key, Device
 * and ServerNow hold state that pages share.
 */
using Avalonia.Controls;
using INS.Components;
using INS.Components.Platform;
using INS.Pages;
using BRITETO.Models.DeviceModels;
using System;

namespace INS;

public partial class MainWindow : Window, INavigator
{
    private readonly IPlatformServices _platform = PlatformServicesFactory.Get();

    public MainWindow()
    {
        InitializeComponent();

        if (_platform.IsInstalled())
        {
            Navigate(new RepairUninstallPage(this));
        }
        else
        {
            Navigate(new WelcomePage(this));
        }
    }

    public string? Key { get; set; }
    public Device? Device { get; set; }
    public DateTime ServerNow { get; set; }

    public void Navigate(UserControl page)
    {
        MainFrame.Content = page;
    }
}

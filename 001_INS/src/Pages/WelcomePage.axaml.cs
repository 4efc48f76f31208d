using Avalonia.Controls;
using Avalonia.Interactivity;

namespace INS.Pages;

public partial class WelcomePage : UserControl
{
    private readonly MainWindow _main;


    // constructor
    public WelcomePage(MainWindow main)
    {
        InitializeComponent();
        _main = main;
    }


    // start installation button click event
    private void StartInstallationButton_OnClick(object? sender, RoutedEventArgs e)
    {
        // A new LicensePage is created each time, so boxes start empty.
        _main.Navigate(new LicensePage(_main));
    }
}

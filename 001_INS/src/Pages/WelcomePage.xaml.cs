/*
 * The entry page; its single button opens LicensePage on the shared window.
 */
using System.Windows;

namespace INS.Pages;

public partial class WelcomePage
{
    /// <summary>
    /// Shared window whose MainFrame hosts page navigation.
    /// </summary>
    private readonly MainWindow _main;


    // constructor
    public WelcomePage(MainWindow main)
    {
        InitializeComponent();
        _main = main;
    }


    // start installation button click event
    private void StartInstallationButton_OnClick(object sender, RoutedEventArgs e)
    {
        _main.MainFrame.Navigate(new LicensePage(_main));
    }
}

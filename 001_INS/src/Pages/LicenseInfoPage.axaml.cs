/*
 * Shows the licensed device's name and whole days left until expiry, measured against the main
 * window's server time, and lets the user go back to the license page or on to installation.
 */
using System;
using Avalonia.Controls;
using Avalonia.Interactivity;
using BRITETO.Extensions;

namespace INS.Pages;

public partial class LicenseInfoPage : UserControl
{
    private readonly MainWindow _main;
    public LicenseInfoPage(MainWindow main)
    {
        InitializeComponent();
        _main = main;
        // Without a device and key there is nothing to show, so the user is sent to the license
        // page.
        if (_main != null && _main.Device != null && _main.Key != null)
        {
            var d = _main.Device;
            var serverNow = _main.ServerNow;
            DeviceName.Text = d.Name;
            // Floors the remaining days and clamps them to int range, so 2.7 days shows 2 and a
            // past expiration shows 0.
            var left = (int)Math.Max(0, Math.Min(int.MaxValue, Math.Floor((d.Expiration - serverNow).TotalDays)));
            DeviceDaysLeft.Text = left.ToPersianWholeNumber();
            // The expired notice stays visible only when no whole day remains.
            if (left > 0)
                Expired.IsVisible = false;
        }
        else
            _main.Navigate(new LicensePage(_main));
    }
    private void BackButton_OnClick(object? sender, RoutedEventArgs e) =>
        _main.Navigate(new LicensePage(_main));
    private void NextButton_OnClick(object? sender, RoutedEventArgs e) =>
        _main.Navigate(new InstallPage(_main, InstallMode.Install, true));
}

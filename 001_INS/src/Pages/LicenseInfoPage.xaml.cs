/*
 * Shows the device name and whole license days left, measured against the server clock, and keeps
 * the expiry notice visible when none remain; Back returns to the license page and Next starts
 * installation.
 */
using System.Windows;
using System.Windows.Controls;
using INS;
using BRITETO.Extensions;

namespace INS.Pages;

public partial class LicenseInfoPage : Page {
    private readonly MainWindow _main;

    public LicenseInfoPage(MainWindow main) {
        InitializeComponent();
        _main = main;
        if (_main is { Device: not null, Key: not null }) {
            var device = _main.Device;
            var serverNow = _main.ServerNow;
            DeviceName.Text = device.Name;
            // Partial days are dropped and past expirations clamp to zero, e.g. 2.7 days shows 2,
            // and minus 1.5 shows 0.
            var daysLeft = (int)Math.Max(0, Math.Min(int.MaxValue, Math.Floor((device.Expiration - serverNow).TotalDays)));
            DeviceDaysLeft.Text = daysLeft.ToPersianWholeNumber();
            if (daysLeft > 0) {
                Expired.Visibility = Visibility.Collapsed;
                return;
            }
        } else {
            // Without both a device and a key there is nothing to show, so the license page opens
            // instead.
            _main.MainFrame.Navigate(new LicensePage(_main));
        }
    }

    private void BackButton_OnClick(object sender, RoutedEventArgs e)
        => _main.MainFrame.Navigate(new LicensePage(_main));

    private void NextButton_OnClick(object sender, RoutedEventArgs e)
        => _main.MainFrame.Navigate(new InstallPage(_main, InstallMode.Install, true));
}

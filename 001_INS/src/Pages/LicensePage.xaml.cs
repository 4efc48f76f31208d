/*
 * Collects a 24-character license key typed or pasted into six four-character boxes and checks it
 * with the server together with this machine's hardware id. On success it stores the returned
 * device, key and server time on MainWindow and then navigates to LicenseInfoPage. A single click
 * handler both starts the check and, while one is running, cancels it through the shared
 * CancellationTokenSource. Input handlers allow only letters and digits, move focus forward and
 * back between boxes, and spread a pasted key across all six. All user messages are fixed Persian
 * strings written to ErrorTextBlock.
 */
using System.Windows;
using System.Windows.Input;
using INS.Components.Hwid;
using BRITETO.Api;
using INS.Api;
using BRITETO.Models.DeviceModels;
using BRITETO.Models.InstallerModels.Device;
using Serilog;

namespace INS.Pages;

public partial class LicensePage
{
    private const string LicenseError =
        "کاربر گرامی، شماره سریال وارد شده اشتباه است. لطفا مجدد آن را وارد نمایید. اگر از ورود صحیح اطمینان دارید و همچنان قادر به نصب نرم افزار نمی\u200Cباشید، لطفا با پشتیبانی تماس بگیرید.";

    private const string CancelledError = "فرایند بررسی لغو شد.";

    private const string UnknownError = "خطای ناشناخته ای رخ داد.";

    private const string ServerError = "اتصال اینترنت خود را چک کنید.";

    private const string UpdateRequiredError =
        "نسخه نرم افزار شما قدیمی است. لطفا آخرین نسخه را از سایت مجدد دریافت نمایید.";


    private readonly MainWindow _main;


    /// <summary>
    /// Non-null only while a check is running; the click handler uses this to choose between
    /// starting a check and cancelling one.
    /// </summary>
    private CancellationTokenSource? _cts;
    /// <summary>
    /// Captured once by DisableUi so that ResetUi restores the button's designed content rather
    /// than the busy text.
    /// </summary>
    private object? _originalCheckButtonContent;


    // constructor
    public LicensePage(MainWindow main)
    {
        InitializeComponent();
        _main = main;

        ErrorTextBlock.Text = "";
    }


    // check button click event
    private async void CheckButton_OnClick(object sender, RoutedEventArgs e)
    {
        try
        {
            // cancel check operation
            if (_cts != null)
            {
                // The running call observes the cancellation and its finally block resets the
                // button, so this click only requests cancellation.
                CheckButton.Content = "در حال لغو ...";
                await _cts.CancelAsync();
                return;
            }

            // begin check operation
            _cts = new CancellationTokenSource();
            var token = _cts.Token;

            DisableUi();

            try
            {
                // validate length
                var licenseKey = BuildLicenseKey();
                // Six boxes of four characters join to exactly 24; a shorter key returns here, but
                // the finally block still restores the UI.
                if (licenseKey.Length != 24)
                {
                    ErrorTextBlock.Text = LicenseError;
                    return;
                }

                // get hwid
                var hwid = await Task.Run(() =>
                {
                    // The hardware queries run off the UI thread so the window stays responsive
                    // while the id is generated.
                    IHwidGenerator hwidGenerator = HwidGeneratorFactory.Get();
                    return hwidGenerator.Generate();
                }, token);

                // check device
                BRITETO.Api.ApiOutput<DeviceInstallerDto> output = await InstallerApi.Check.Call(licenseKey, hwid, token);

                if (!output.IsSuccessful)
                {
                    // When IsErrorSuccessful is false the connection hint is shown; otherwise the
                    // error code is logged and inspected.
                    if (!output.IsErrorSuccessful)
                    {
                        ErrorTextBlock.Text = ServerError;
                        return;
                    }

                    Log.Warning("LicensePage Check [ErrorCode = {error}]", output.ErrorCode?.ToString() ?? "<NULL>");

                    // Only a global code that reports an update required gets its own message; a
                    // null code, any other global code and any non-global code all fall through to
                    // the connection message.
                    if (output.ErrorCode == null || output.ErrorCode.Value.IsGlobal())
                    {
                        if (output.ErrorCode != null && output.ErrorCode.Value.IsUpdateRequired())
                        {
                            ErrorTextBlock.Text = UpdateRequiredError;
                            return;
                        }
                    }

                    ErrorTextBlock.Text = ServerError;
                    return;
                }

                Log.Verbose("LicensePage [API Call Output = {@output}]", output.Result);

                var errorText = output.Result.ErrorText;
                // The call itself succeeded, but the result can still reject the key; the server's
                // ErrorText is preferred over the generic message.
                if (!output.Result.IsSuccessful)
                {
                    ErrorTextBlock.Text = errorText ?? UnknownError;
                    return;
                }

                // go to next page
                Device device = output.Result.Device;
                var key = output.Result.Key;
                var now = output.Result.Now;

                // MainWindow carries these values to LicenseInfoPage, which receives only the
                // window.
                _main.Device = device;
                _main.Key = key;
                _main.ServerNow = now;

                ErrorTextBlock.Text = "";
                _main.MainFrame.Navigate(new LicenseInfoPage(_main));
            }
            catch (Exception exception)
            {
                // After cancellation the cancelled awaits throw, and those exceptions are not
                // logged; the finally block shows the cancelled message instead.
                if (!token.IsCancellationRequested)
                {
                    ErrorTextBlock.Text = UnknownError;
                    Log.Fatal(exception, "LicensePage Exception");
                }
            }
            finally
            {
                // Runs on every exit, including the early returns above; disposing and clearing
                // _cts lets the next click start a new check.
                if (token.IsCancellationRequested) ErrorTextBlock.Text = CancelledError;

                ResetUi();

                _cts.Dispose();
                _cts = null;
            }
        }
        catch (Exception exception)
        {
            // Catches failures outside the inner try, such as from CancelAsync or the finally
            // block, because no caller observes exceptions from an async void handler.
            ErrorTextBlock.Text = UnknownError;
            Log.Fatal(exception, "LicensePage Exception");
        }
    }
    private void DisableUi()
    {
        ToDisableStackPanel.IsEnabled = false;

        _originalCheckButtonContent ??= CheckButton.Content;
        CheckButton.Content = "در حال بررسی ...";
    }
    private void ResetUi()
    {
        ToDisableStackPanel.IsEnabled = true;

        CheckButton.Content = _originalCheckButtonContent ?? "Check";
    }


    // license key building
    private string BuildLicenseKey()
    {
        // Null box texts concatenate as empty, so the length counts only the characters actually
        // entered.
        Span<string?> parts =
        [
            TextBox1.Text,
            TextBox2.Text,
            TextBox3.Text,
            TextBox4.Text,
            TextBox5.Text,
            TextBox6.Text
        ];

        return $"{string.Concat(parts)}";
    }


    // license inputs events
    private const string WrongKeyboard = "فقط حروف انگلیسی مجاز است. صفحه کلید خود را چک کنید.";

    [System.Text.RegularExpressions.GeneratedRegex("^[a-zA-Z0-9]+$")]
    private static partial System.Text.RegularExpressions.Regex OnlyAlphaRegex();
    /// <summary>
    /// Strips everything except uppercase letters and digits, so it must run after ToUpperInvariant
    /// or lowercase letters would be lost.
    /// </summary>
    [System.Text.RegularExpressions.GeneratedRegex("[^A-Z0-9]")]
    private static partial System.Text.RegularExpressions.Regex RemoveNonAlpha();
    private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
    {
        if (OnlyAlphaRegex().IsMatch(e.Text))
        {
            e.Handled = false;

            // Clears only the keyboard warning and leaves a license or server message in place.
            if (string.Equals(ErrorTextBlock.Text, WrongKeyboard, StringComparison.Ordinal))
                ErrorTextBlock.Text = "";
        }
        else
        {
            ErrorTextBlock.Text = WrongKeyboard;
            e.Handled = true;
        }
    }
    private void TextBox_PreviewExecuted(object sender, ExecutedRoutedEventArgs e)
    {
        if (e.Command != ApplicationCommands.Paste)
            return;

        // only allow paste when target = TextBox1
        if (sender != TextBox1)
        {
            // Marking the paste handled blocks it in boxes two to six.
            e.Handled = true;
            return;
        }

        // continue with code fill
        if (!Clipboard.ContainsText())
            return;

        // Example: "abcd-efgh-ijkl-mnop-qrst-uvwx" becomes "ABCDEFGHIJKLMNOPQRSTUVWX", 24
        // characters split into six groups of four; characters past 24 are dropped.
        var raw = Clipboard.GetText().ToUpperInvariant();
        var clean = RemoveNonAlpha().Replace(raw, "");

        var len = clean.Length;

        if (len >= 24)
        {
            TextBox1.Text = clean.Substring(0, 4);
            TextBox2.Text = clean.Substring(4, 4);
            TextBox3.Text = clean.Substring(8, 4);
            TextBox4.Text = clean.Substring(12, 4);
            TextBox5.Text = clean.Substring(16, 4);
            TextBox6.Text = clean.Substring(20, 4);

            TextBox6.Focus();
        }
        else if (len >= 4)
        {
            // smart fill
            if (clean.Length >= 4) TextBox1.Text = clean.Substring(0, 4);
            // With 4 to 23 characters only whole groups are filled, so 10 characters fill boxes
            // one and two and drop the last two; fewer than 4 fill nothing.
            if (clean.Length >= 8) TextBox2.Text = clean.Substring(4, 4);
            if (clean.Length >= 12) TextBox3.Text = clean.Substring(8, 4);
            if (clean.Length >= 16) TextBox4.Text = clean.Substring(12, 4);
            if (clean.Length >= 20) TextBox5.Text = clean.Substring(16, 4);
            if (clean.Length >= 24) TextBox6.Text = clean.Substring(20, 4);
        }

        // On this path the default paste is suppressed, so TextBox1 never receives the raw
        // clipboard text.
        e.Handled = true;
    }
    private void TextBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
    {
        var tb = sender as System.Windows.Controls.TextBox;
        // A box that reaches four characters moves focus to the next one; TextBox6 has no
        // successor.
        if (tb?.Text.Length != 4) return;

        // move focus based on sender
        if (sender == TextBox1) TextBox2.Focus();
        else if (sender == TextBox2) TextBox3.Focus();
        else if (sender == TextBox3) TextBox4.Focus();
        else if (sender == TextBox4) TextBox5.Focus();
        else if (sender == TextBox5) TextBox6.Focus();
    }
    private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        var tb = sender as System.Windows.Controls.TextBox;

        // Only a backspace with the caret at the start and nothing selected moves back; a null
        // sender also returns, because null is not equal to 0.
        if (e.Key != Key.Back || tb?.SelectionStart != 0 || tb.SelectionLength != 0)
            return;
        if (sender == TextBox2) TextBox1.Focus();
        else if (sender == TextBox3) TextBox2.Focus();
        else if (sender == TextBox4) TextBox3.Focus();
        else if (sender == TextBox5) TextBox4.Focus();
        else if (sender == TextBox6) TextBox5.Focus();
    }
    // ReSharper disable once MemberCanBeMadeStatic.Global
    public void TextBox_GotFocus(object sender, RoutedEventArgs e)
    {
        // ReSharper disable once SuspiciousTypeConversion.Global
        if (sender is not System.Windows.Controls.TextBox tb)
            return;

        // Deferred through the dispatcher so the caret is moved to the end after the current focus
        // event has finished.
        tb.Dispatcher.BeginInvoke(new Action(() => { tb.SelectionStart = tb.Text.Length; }));
    }


    // back button click event
    private void BackButton_OnClick(object sender, RoutedEventArgs e)
    {
        // Cancels any running check before leaving; that check's finally block still runs against
        // this page's controls.
        _cts?.Cancel();
        _main.MainFrame.Navigate(new WelcomePage(_main));
    }
}

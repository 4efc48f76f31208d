/*
 * Collects a 16-character license key typed across four text boxes of four characters each. It
 * checks the key together with a hardware ID against the installer API. On success it stores the
 * returned device, key and server time on the main window and moves to the license info page. One
 * click handler both starts and cancels the check, using a CancellationTokenSource field that is
 * non-null only while a check runs. Tunnel-routed input handlers limit typed characters to ASCII
 * letters and digits, spread a pasted key over the boxes, and move focus forward when a box fills
 * and back on Backspace.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Threading;
using INS.Api;
using INS.Components.Hwid;
using BRITETO.Api;
using BRITETO.Models.DeviceModels;
using Serilog;

namespace INS.Pages;

public partial class LicensePage : UserControl
{
    private readonly MainWindow _main;

    /// <summary>
    /// Non-null exactly while a check is in progress; the click handler treats it as the running
    /// flag and clears it in its finally block.
    /// </summary>
    private CancellationTokenSource? _cts;
    /// <summary>
    /// Captured on the first DisableUi call so ResetUi can restore the button's own label instead
    /// of the fallback text.
    /// </summary>
    private object? _originalCheckButtonContent;

    private const string WrongKeyboard = "فقط حروف انگلیسی مجاز است. صفحه کلید خود را چک کنید.";
    private const string LicenseError = "کاربر گرامی، شماره سریال وارد شده اشتباه است. لطفا مجدد آن را وارد نمایید. اگر از ورود صحیح اطمینان دارید و همچنان قادر به نصب نرم افزار نمی‌باشید، لطفا با پشتیبانی تماس بگیرید.";
    private const string LicenseShapeError = "کاربر گرامی، شماره سریال باید ۱۶ نویسه باشد. قالب لایسنس تغییر کرده است؛ لطفاً لایسنس جدید را از پشتیبانی دریافت نمایید.";
    private const string HwidMismatchError = "کاربر گرامی، شما قبلا با این شماره سریال اقدام به نصب نرم افزار کرده‌اید اما به صورت صحیح نرم افزار را حذف نکردید (به عنوان مثال تعویض ویندوز یا تغییر سخت افزار کامپیوتر مانند ارتقای هارددیسک و غیره)\nجهت رفع مشکل لطفا با پشتیبانی تماس بگیرید.";
    private const string CancelledError = "فرایند بررسی لغو شد.";
    private const string UnknownError = "خطای ناشناخته ای رخ داد.";
    private const string ServerError = "اتصال اینترنت خود را چک کنید.";
    private const string UpdateRequiredError = "نسخه نرم افزار شما قدیمی است. لطفا آخرین نسخه را از سایت مجدد دریافت نمایید.";

    public LicensePage(MainWindow main)
    {
        InitializeComponent();

        _main = main;

        ErrorTextBlock.Text = "";
        // Tunnel handlers run before the TextBox's own handling, which would otherwise take the
        // typed text and the Ctrl+V paste first.
        foreach (var box in new[] { TextBox1, TextBox2, TextBox3, TextBox4 })
        {
            box.AddHandler(TextInputEvent, TextBox_TextInput, RoutingStrategies.Tunnel);
            box.AddHandler(KeyDownEvent, TextBox_PreviewKeyDown, RoutingStrategies.Tunnel);
            // Both KeyDown tunnel handlers run for every key: one handles Backspace navigation,
            // the other handles Ctrl+V paste.
            box.AddHandler(KeyDownEvent, TextBox_PreviewExecuted, RoutingStrategies.Tunnel);
        }
    }
    
    /// <summary>
    /// The outer catch keeps exceptions raised while updating the UI from escaping this async void
    /// handler.
    /// </summary>
    private async void CheckButton_OnClick(object? sender, RoutedEventArgs e)
    {
        try
        {
            // 1. If already running → cancel and exit
            if (_cts != null)
            {
                CheckButton.Content = "در حال لغو ...";
                // This only signals cancellation. The running invocation ends up in its catch,
                // which stays silent for a cancelled token, and its finally shows CancelledError
                // and resets the button.
                await _cts.CancelAsync();
                return;
            }

            // 2. Start a new operation
            _cts = new CancellationTokenSource();
            var token = _cts.Token;

            DisableUi();

            try
            {
                var licenseKey = BuildLicenseKey();
                // Example: boxes "ABCD", "EFGH", "IJ" and "" give a 10-character key. It is
                // rejected before any hardware ID or network work, and the finally block still
                // resets the UI.
                if (licenseKey.Length != 16)
                {
                    ErrorTextBlock.Text = LicenseError;
                    return;
                }
                // The hardware ID is generated off the UI thread; the token only stops the task
                // from starting if it is already cancelled.
                var hwid = await Task.Run(() => HwidGeneratorFactory.Get().Generate(), token);
                var apiOutput = await InstallerApi.Check.Call(licenseKey, hwid, token);

                // There are two failure levels. When IsErrorSuccessful is false there is no usable
                // error reply, so a connection message is shown. Otherwise ErrorCode picks the
                // message, and unlisted codes also fall back to ServerError.
                if (!apiOutput.IsSuccessful)
                {
                    if (!apiOutput.IsErrorSuccessful)
                    {
                        ErrorTextBlock.Text = ServerError;
                        return;
                    }

                    Log.Warning("LicensePage Check [ErrorCode = {error}]", apiOutput.ErrorCode?.ToString() ?? "<NULL>");

                    ErrorTextBlock.Text = apiOutput.ErrorCode switch
                    {
                        ErrorCode.UpdateRequired => UpdateRequiredError,
                        ErrorCode.LicenseNotExists => LicenseError,
                        ErrorCode.LicenseAndHWIDMismatch => HwidMismatchError,
                        _ => ServerError
                    };

                    return;
                }

                Log.Verbose("LicensePage [API Call Output = {@output}]", apiOutput.Result);

                var error = apiOutput.Result.ErrorText;

                // The call itself succeeded but the result reports failure: the server's ErrorText
                // is shown, or UnknownError if it is null.
                if (!apiOutput.Result.IsSuccessful)
                {
                    ErrorTextBlock.Text = error ?? UnknownError;
                    return;
                }

                var device = apiOutput.Result.Device;
                var key = apiOutput.Result.Key;
                var now = apiOutput.Result.Now;

                // These are stored on the main window before navigating so the next page can read
                // them.
                _main.Device = device;
                _main.Key = key;
                _main.ServerNow = now;

                ErrorTextBlock.Text = "";
                _main.Navigate(new LicenseInfoPage(_main));
            }
            catch (Exception ex)
            {
                // Cancellation arrives here as an exception; it is not logged because the finally
                // block reports it.
                if (!token.IsCancellationRequested)
                {
                    ErrorTextBlock.Text = UnknownError;
                    Log.Fatal(ex, "LicensePage Exception");
                }
            }
            finally
            {
                if (token.IsCancellationRequested)
                {
                    ErrorTextBlock.Text = CancelledError;
                }

                ResetUi();
                // Once the source is disposed and cleared, the next click starts a fresh check
                // instead of cancelling.
                _cts.Dispose();
                _cts = null;
            }
        }
        catch (Exception ex)
        {
            ErrorTextBlock.Text = UnknownError;
            Log.Fatal(ex, "LicensePage Exception");
        }
    }

    private void DisableUi()
    {
        // Ensure original label is captured
        _originalCheckButtonContent ??= CheckButton.Content;
        // Switch to "checking" state and disable the input fields
        CheckButton.Content = "در حال بررسی ...";
        ToDisableStackPanel.IsEnabled = false;
    }

    private void ResetUi()
    {
        // Fallback label for when DisableUi never captured one.
        CheckButton.Content = _originalCheckButtonContent ?? "بررسی";
        ToDisableStackPanel.IsEnabled = true;
    }

    private string BuildLicenseKey()
    {
        // Null Text values concatenate as empty, so an empty box just makes the key shorter.
        return TextBox1.Text + TextBox2.Text + TextBox3.Text + TextBox4.Text;
    }

    private void TextBox_TextInput(object? sender, TextInputEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Text))
        {
            return;
        }

        // Marking disallowed input handled stops the TextBox from inserting it. Allowed input
        // clears only the WrongKeyboard message and leaves other errors in place.
        if (OnlyAlphaRegex().IsMatch(e.Text))
        {
            if (string.Equals(ErrorTextBlock.Text, WrongKeyboard, StringComparison.Ordinal))
            {
                ErrorTextBlock.Text = "";
            }

            e.Handled = false;
        }
        else
        {
            ErrorTextBlock.Text = WrongKeyboard;
            e.Handled = true;
        }
    }

    /// <summary>
    /// Strips every character that is not an ASCII letter or digit, such as dashes or spaces in a
    /// pasted key.
    /// </summary>
    [GeneratedRegex("[^a-zA-Z0-9]")]
    private static partial Regex RemoveNonAlpha();

    private async void TextBox_PreviewExecuted(object? sender, KeyEventArgs e)
    {
        if (e.Key != Key.V || !e.KeyModifiers.HasFlag(KeyModifiers.Control))
        {
            return;
        }

        // Only process paste on the first textbox
        if (sender != TextBox1)
        {
            // Ctrl+V in the second, third or fourth box is swallowed, so no paste happens there at
            // all.
            e.Handled = true;
            return;
        }

        // Handled before the first await, so the TextBox doesn't paste the whole text itself.
        e.Handled = true;
        var topLevel = TopLevel.GetTopLevel(this);
        var clipboard = topLevel?.Clipboard;
        if (clipboard == null)
        {
            return;
        }

        string text;
        try
        {
            // Reading the clipboard can throw; failures are logged and the paste is dropped.
            using var data = await clipboard.TryGetDataAsync();
            if (data == null)
            {
                return;
            }

            text = await data.TryGetTextAsync() ?? "";
        }
        catch (Exception ex)
        {
            Log.Warning(ex, "Unable to read the clipboard");
            return;
        }

        if (string.IsNullOrEmpty(text))
        {
            return;
        }

        var cleaned = RemoveNonAlpha().Replace(text, "");
        // Example: "ABCD-EFGH-IJKL-MNOP" cleans to 16 characters and fills all four boxes.
        // Seventeen or more cleaned characters show LicenseShapeError and leave the boxes
        // unchanged.
        if (cleaned.Length > 16)
        {
            // Too long for a license: show the shape error instead of silently trimming.
            ErrorTextBlock.Text = LicenseShapeError;
            return;
        }

        // Fewer than 4 cleaned characters match no case, so nothing is written.
        switch (cleaned.Length)
        {
            case >= 16:
                // 16 alphanumeric → 4 groups of 4
                TextBox1.Text = cleaned[..4];
                TextBox2.Text = cleaned.Substring(4, 4);
                TextBox3.Text = cleaned.Substring(8, 4);
                TextBox4.Text = cleaned.Substring(12, 4);
                TextBox4.Focus();
                break;
            // Example: 10 cleaned characters put characters 0–3 in TextBox1 and 4–7 in TextBox2.
            // The last 2 are dropped, and TextBox3 and TextBox4 keep their text.
            case >= 4:
            {
                // Partial paste (≥4 chars): fill segments without moving focus
                if (cleaned.Length >= 4)
                {
                    TextBox1.Text = cleaned[..4];
                }

                if (cleaned.Length >= 8)
                {
                    TextBox2.Text = cleaned.Substring(4, 4);
                }

                if (cleaned.Length >= 12)
                {
                    TextBox3.Text = cleaned.Substring(8, 4);
                }

                if (cleaned.Length >= 16)
                {
                    TextBox4.Text = cleaned.Substring(12, 4);
                }

                break;
            }
        }
    }

    private void TextBox_TextChanged(object? sender, TextChangedEventArgs e)
    {
        // Acts only when the box holds exactly 4 characters. TextBox4 has no next box, so filling
        // it moves nothing.
        if (sender is not TextBox textBox || textBox.Text?.Length != 4)
        {
            return;
        }

        if (textBox == TextBox1)
        {
            TextBox2.Focus();
        }
        else if (textBox == TextBox2)
        {
            TextBox3.Focus();
        }
        else if (textBox == TextBox3)
        {
            TextBox4.Focus();
        }
    }

    private void TextBox_PreviewKeyDown(object? sender, KeyEventArgs e)
    {
        // Only a Backspace with the caret at the very start and no selection moves focus back.
        // Handled is not set, so the key still reaches the TextBox.
        if (sender is not TextBox textBox || e.Key != Key.Back || !(textBox.SelectionStart == 0 && textBox.SelectionStart == textBox.SelectionEnd))
        {
            return;
        }

        if (textBox == TextBox2)
        {
            TextBox1.Focus();
        }
        else if (textBox == TextBox3)
        {
            TextBox2.Focus();
        }
        else if (textBox == TextBox4)
        {
            TextBox3.Focus();
        }
    }

    public void TextBox_GotFocus(object? sender, FocusChangedEventArgs e)
    {
        if (sender is not TextBox tb)
        {
            return;
        }

        // Posted so the caret is placed after focus handling finishes, which leaves it at the end
        // of the existing text.
        Dispatcher.UIThread.Post(() =>
        {
            tb.CaretIndex = tb.Text?.Length ?? 0;
        });
    }

    [GeneratedRegex("^[a-zA-Z0-9]+$")]
    private static partial Regex OnlyAlphaRegex();

    private void BackButton_OnClick(object? sender, RoutedEventArgs e)
    {
        // Signals any running check; that check's finally block still resets this page's button
        // and panel after navigation.
        _cts?.Cancel();

        _main.Navigate(new WelcomePage(_main));
    }
}

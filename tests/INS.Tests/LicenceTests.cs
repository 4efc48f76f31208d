/*
 * Tests the licence page reached from the welcome page: four boxes of four characters, focus that
 * advances and goes back, a character filter, paste splitting, and the key check. Message reads
 * the page's private static texts by reflection, so the assertions follow the page's own wording.
 * INSTALLER_API_HOST is pointed at a closed port or a silent listener to reach the unreachable and
 * cancelled paths; the plain check uses StandIn. Fill sets the boxes' Text directly, while Paste
 * goes through the clipboard and a real Ctrl+V press.
 */
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Input;
using Avalonia.Input.Platform;
using BRITETO.Client.Tests;
using INS.Pages;
using Xunit;

namespace INS.Tests;

/// <summary>The licence page from the installer's start: its four boxes and the check against the stand-in.</summary>
[Collection("stand-in")]
public class LicenceTests(StandIn standIn) : IDisposable
{
    /// <summary>
    /// The forgiven nulls make a missing or renamed field throw, so the test fails instead of
    /// comparing with a wrong text.
    /// </summary>
    private static string Message(string name) =>
        (string)typeof(LicensePage).GetField(name, BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null)!;

    /// <summary>Welcome → the licence page.</summary>
    private static (MainWindow, LicensePage) Open()
    {
        var window = Ui.Window();
        window.Page().Click("شروع نصب");
        window.UpdateLayout(); // attaches the page's boxes, so that they take focus
        return (window, (LicensePage)window.Page());
    }

    private static TextBox Box(LicensePage page, int i) => page.Named<TextBox>("TextBox" + i);

    private static void Fill(LicensePage page, string key)
    {
        // Splits the key into four slices of four characters; a short key leaves the later boxes
        // empty, for example "ABC" gives "ABC", "", "", "".
        for (var i = 0; i < 4; i++) Box(page, i + 1).Text = string.Concat(key.Skip(i * 4).Take(4));
    }

    private static async Task Paste(MainWindow window, LicensePage page, string text, int box = 1)
    {
        // Going through the clipboard and a Ctrl+V press on the focused box makes the page's own
        // paste handling run.
        await window.Clipboard!.SetTextAsync(text);
        Box(page, box).Focus();
        window.KeyPress(Key.V, RawInputModifiers.Control, PhysicalKey.V, "v");
    }

    [Fact]
    public Task Entry_AdvancesFiltersGoesBackAndSplitsAPaste() => Ui.Run(async () =>
    {
        var (window, page) = Open();
        Box(page, 1).Focus();
        // Four characters in box 1 move focus on to box 2.
        window.KeyTextInput("ABCD");
        Assert.True(Box(page, 2).IsFocused);
        // A character outside the allowed set is refused and shows the WrongKeyboard message.
        window.KeyTextInput("س");
        Assert.Equal(("", Message("WrongKeyboard")), (Box(page, 2).Text ?? "", page.Text("ErrorTextBlock")));
        // Backspace in the empty box 2 moves focus back to box 1.
        window.KeyPress(Key.Back, RawInputModifiers.None, PhysicalKey.Backspace, null);
        Assert.True(Box(page, 1).IsFocused);
        // Only box 1 takes a paste: into box 2 nothing goes, past the character filter or not.
        await Paste(window, page, "س!-x", 2);
        // A refused paste raises nothing to wait for, so a short delay passes before checking that
        // nothing arrived.
        await Task.Delay(300);
        Assert.Equal("", Box(page, 2).Text ?? "");

        Box(page, 1).Text = "";
        // A dashed key pasted into the emptied box 1 is split across all four boxes without the
        // dashes.
        await Paste(window, page, "AAAA-BBBB-CCCC-DDDD");
        await Ui.Until(() => Box(page, 4).Text == "DDDD");
        Assert.Equal(["AAAA", "BBBB", "CCCC", "DDDD"], Enumerable.Range(1, 4).Select(i => Box(page, i).Text));
        window.Close();
    });

    [Fact]
    public Task Check_SixteenCharacterKey_ShowsTheServersRefusal() => Ui.Run(async () =>
    {
        var (window, page) = Open();
        Box(page, 1).Focus();
        // Typed in groups, with focus moving on so that each group lands in its own box.
        foreach (var group in new[] { "AAAA", "BBBB", "CCCC", "DDDD" }) window.KeyTextInput(group);
        Ui.Press(page.Named<Button>("CheckButton"));
        await Ui.Until(() => page.Text("ErrorTextBlock") != "");
        // StandIn refuses the key, and the boxes keep their text after the refusal.
        Assert.Equal((Message("LicenseError"), "DDDD"), (page.Text("ErrorTextBlock"), Box(page, 4).Text));
        window.Close();
    });

    [Fact]
    public Task Check_ShortKeyUnreachableServerAndOverlongPaste() => Ui.Run(async () =>
    {
        // FreePort gives a port with nothing listening, so the full-length key's check meets a
        // refused connection.
        Environment.SetEnvironmentVariable("INSTALLER_API_HOST", $"http://127.0.0.1:{StandInServer.FreePort()}");
        var (window, page) = Open();
        // Too short: refused before any call (a call would find no server).
        Fill(page, "ABC");
        Ui.Press(page.Named<Button>("CheckButton"));
        Assert.Equal(Message("LicenseError"), page.Text("ErrorTextBlock"));

        Fill(page, "AAAABBBBCCCCDDDD");
        Ui.Press(page.Named<Button>("CheckButton"));
        await Ui.Until(() => page.Text("ErrorTextBlock") == Message("ServerError"));

        Fill(page, "");
        // Seventeen key characters are too many, so LicenseShapeError is shown and box 1 stays
        // empty.
        await Paste(window, page, "AAAA-BBBB-CCCC-DDDD-E");
        await Ui.Until(() => page.Text("ErrorTextBlock") == Message("LicenseShapeError"));
        Assert.Equal("", Box(page, 1).Text);
        window.Close();
    });

    [Fact]
    public Task Check_SecondClickCancels_AndBackLeaves() => Ui.Run(async () =>
    {
        using var silent = new TcpListener(IPAddress.Loopback, 0); // takes the request, never answers
        silent.Start();
        Environment.SetEnvironmentVariable("INSTALLER_API_HOST", $"http://127.0.0.1:{((IPEndPoint)silent.LocalEndpoint).Port}");
        var (window, page) = Open();
        Fill(page, "AAAABBBBCCCCDDDD");
        Ui.Press(page.Named<Button>("CheckButton"));
        // Half a second lets the request reach the listener before the second click cancels it.
        await Task.Delay(500);
        Ui.Press(page.Named<Button>("CheckButton"));
        await Ui.Until(() => page.Text("ErrorTextBlock") == Message("CancelledError"), 3);

        // A third click starts a new check, and the back button still leaves at once while that
        // check is pending.
        Ui.Press(page.Named<Button>("CheckButton"));
        page.Click("بازگشت");
        Assert.IsType<WelcomePage>(window.Page());
        window.Close();
    });

    public void Dispose() => standIn.Reset();
}

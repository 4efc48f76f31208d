/*
 * Runs the install, repair and uninstall steps for the client and reports progress through a
 * status text. With confirmation, the constructor only shows a prompt and waits for the Next
 * button; without it, the constructor starts the job on a worker thread at once. Install and
 * repair extract Client.zip into a staging folder and check the payload. They then stop the
 * running client, back up the install root to a sibling .bak folder, clear the root, copy the
 * staged files in and launch the client, restoring the backup if a later step fails. Uninstall
 * stops the client, empties the install root and removes the uninstall and autostart entries.
 */
using System.Collections.Concurrent;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Threading;
using static INS.Api.InstallerApi;
using INS.Components.Config;
using INS.Components.Hwid;
using INS.Extensions;
using Serilog;
using System.Diagnostics;
using System.IO.Compression;
using System.Text.Json;
using INS.Components.Platform;

namespace INS.Pages;

public partial class InstallPage : UserControl
{
    /// <summary>
    /// Used for navigation and as the source of Device and Key, which are sent when binding and
    /// written to config.json.
    /// </summary>
    private readonly MainWindow _main;
    /// <summary>
    /// Picks the install/repair or uninstall path; only Install binds the device and writes
    /// config.json.
    /// </summary>
    private readonly InstallMode _mode;
    private readonly IPlatformServices _platform = PlatformServicesFactory.Get();
    private const string FinalFileName = "Client.zip";
    /// <summary>
    /// Both names are relative paths, so they resolve against the process's current directory, not
    /// the install root.
    /// </summary>
    private const string DirectoryPath = "Client";

    public InstallPage(MainWindow main, InstallMode mode, bool confirmation)
    {
        _main = main;
        _mode = mode;
        InitializeComponent();
        // With confirmation the page stays idle, with its buttons shown, until NextButton_OnClick
        // starts the same job.
        if (confirmation)
        {
            StatusText.Text = mode switch
            {
                InstallMode.Install => "آیا از نصب برنامه اطمینان دارید؟",
                InstallMode.Uninstall => "آیا از حذف برنامه اطمینان دارید؟",
                InstallMode.Repair => "آیا از تعمیر برنامه اطمینان دارید؟",
                _ => StatusText.Text
            };
            return;
        }
        // Hidden so that, while the job runs in the background, the user cannot start a second run
        // or leave the page.
        ButtonsStackPanel.IsVisible = false;
        BackButton.IsVisible = false;
        switch (mode)
        {
            case InstallMode.Install or InstallMode.Repair:
                // The continuation fires only when the job throws, so a successful run needs no
                // handler. Failures that InstallOrRepair handles itself by navigating or setting a
                // status never reach ShowFault.
                Task.Run(async () => { await InstallOrRepair(); }).ContinueWith(ShowFault, TaskContinuationOptions.OnlyOnFaulted);
                break;
            case InstallMode.Uninstall:
                Task.Run(async () => { await Uninstall(); }).ContinueWith(ShowFault, TaskContinuationOptions.OnlyOnFaulted);
                break;
        }
    }

    // A job started without confirmation shows and logs its fault as the Next button does.
    private void ShowFault(Task job)
    {
        SetStatus("خطای ناشناخته ای رخ داد.");
        // GetBaseException unwraps the AggregateException that a faulted task carries, down to the
        // exception the job threw.
        Log.Fatal(job.Exception!.GetBaseException(), "Install Page Exception");
    }

    public async Task InstallOrRepair()
    {
        // A missing archive sends the user to the download page in the same mode instead of
        // failing.
        if (!File.Exists(FinalFileName))
        {
            ToDownloadPage();
            return;
        }
        SetStatus("استخراج فایل ها");
        try
        {
            Log.Information("Extracting Client.zip to {Directory}", DirectoryPath);
            // The staging folder is emptied first so leftovers from an earlier extraction cannot
            // mix with the new payload.
            DirectoryPath.DeleteDirectoryContentsRecursively();
            Directory.CreateDirectory(DirectoryPath);
            ZipFile.ExtractToDirectory(FinalFileName, DirectoryPath, overwriteFiles: true);
            Log.Information("Successfully extracted Client.zip to {Directory}", DirectoryPath);
        }
        catch (FileNotFoundException fnfe)
        {
            Log.Error(fnfe, "Client.zip not found in the expected location. Ensure the file exists before extraction.");
            ToDownloadPage();
            return;
        }
        catch (InvalidDataException ide)
        {
            Log.Error(ide, "Client.zip is corrupt or invalid. Please verify the file integrity.");
            ToDownloadPage();
            return;
        }
        catch (IOException ioe)
        {
            Log.Error(ioe, "IO error during extraction. Destination may already contain conflicting files.");
            ToDownloadPage();
            return;
        }
        // The archive may wrap the client in nested folders; the first folder found holding an
        // .exe becomes the copy source.
        var source = FindFirstDirectoryWithExe(new DirectoryInfo(DirectoryPath));
        if (source == null)
        {
            Log.Error("No directory containing any .exe files was found.");
            SetStatus("خطا: فایل های استخراج شده صحیح نیست");
            return;
        }
        // Kept out of both the staged payload and the clearing of the install root, so an
        // installed config and settings file survive. The check at the clearing step lowercases
        // the file name, so the match ignores case.
        string[] excludeList = ["config.json", "settings.json"];
        if (!VerifyStagedInstall(source))
        {
            SetStatus("خطا: فایل های استخراج شده صحیح نیست");
            return;
        }
        foreach (var excludedFile in excludeList)
        {
            var path = Path.Combine(source.FullName, excludedFile);
            if (new FileInfo(path).Exists)
            {
                Log.Information("Deleting file {Path}", path);
                new FileInfo(path).TryDelete();
            }
        }
        // Created up front so the enumeration, backup and clearing steps below work on a first
        // install too.
        var programFiles = _platform.InstallRootPath;
        Directory.CreateDirectory(programFiles);
        // Only a fresh install binds the device. If binding fails, nothing in the install root has
        // been touched yet.
        if (_mode == InstallMode.Install && !await BindDevice())
        {
            SetStatus("اتصال دستگاه به سرور ناموفق بود. نصب انجام نشد.");
            return;
        }
        SetStatus("توقف برنامه فعلی");
        // The client is stopped before anything is backed up, deleted or overwritten in its
        // folder.
        await StopRunningClient();
        // Trailing separators are trimmed so the backup is a sibling folder: "/opt/app/" becomes
        // "/opt/app.bak", not "/opt/app/.bak".
        var backupPath = programFiles.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + ".bak";
        // An empty root counts as no install, so no backup is made and later failures have nothing
        // to restore.
        var hadInstall = Directory.Exists(programFiles) && Directory.EnumerateFileSystemEntries(programFiles).Any();
        if (hadInstall)
        {
            var backup = new DirectoryInfo(backupPath);
            // A stale backup is removed before copying; if that fails, the job stops before the
            // root is changed.
            if (!backup.TryDelete())
            {
                throw new IOException("Could not clear previous install backup.");
            }
            if (!CopyAll(new DirectoryInfo(programFiles), backup))
            {
                throw new IOException("Could not back up existing installation.");
            }
        }
        SetStatus("حذف فایل های قبلی");
        try
        {
            // Only top-level files are checked against the exclude list; every subdirectory is
            // removed. Any failure restores the backup and rethrows.
            foreach (var file in new DirectoryInfo(programFiles).GetFiles())
            {
                if (!file.Exists || excludeList.Contains(file.Name.ToLower()))
                {
                    continue;
                }
                Log.Information("Deleting file {Path}", file);
                if (!file.TryDelete()) throw new IOException("Could not remove " + file.FullName);
            }
            foreach (var dir in new DirectoryInfo(programFiles).GetDirectories())
            {
                Log.Information("Deleting directory {Path}", dir);
                if (!dir.TryDelete()) throw new IOException("Could not remove " + dir.FullName);
            }
        }
        catch
        {
            if (hadInstall) RestoreBackup(programFiles, backupPath);
            throw;
        }
        SetStatus("بررسی اطلاعات");
        if (_mode == InstallMode.Install)
        {
            // When Device or Key is missing, the same fallbacks sent by BindDevice, 0 and "NULL",
            // are written.
            var config = new Config { Id = _main.Device?.Id ?? 0, Key = _main.Key ?? "NULL" };
            try
            {
                // FileMode.Create truncates the config.json spared during clearing. Because the
                // staged copy was deleted, this written file is the one that remains.
                await using var fs = new FileStream(Path.Combine(programFiles, "config.json"), FileMode.Create, FileAccess.Write);
                await JsonSerializer.SerializeAsync(fs, config);
            }
            catch
            {
                if (hadInstall) RestoreBackup(programFiles, backupPath);
                throw;
            }
        }
        SetStatus("کپی فایل ها");
        // CopyAll keeps going after a failed file and reports false at the end, so a partial copy
        // still triggers the restore.
        if (!CopyAll(source, new DirectoryInfo(programFiles)))
        {
            if (hadInstall) RestoreBackup(programFiles, backupPath);
            throw new IOException("One or more staged files could not be installed.");
        }
        // A zero-length executable is treated like a missing one, since a failed or interrupted
        // copy can leave it empty.
        if (!File.Exists(_platform.ClientExecutablePath) || new FileInfo(_platform.ClientExecutablePath).Length == 0)
        {
            if (hadInstall) RestoreBackup(programFiles, backupPath);
            throw new IOException("Installed client executable is missing or empty.");
        }
        SetStatus("حذف فایل های اضافه");
        Log.Information("Cleaning up existing files...");
        // The archive and staging folder are removed only once the new install checks out, so an
        // earlier failure leaves the archive for the next attempt.
        new FileInfo(FinalFileName).TryDelete();
        DirectoryPath.DeleteDirectoryContentsRecursively();
        Log.Information("Cleanup completed.");

        var exePath = _platform.ClientExecutablePath;

        SetStatus("شروع برنامه");
        // Access grant and autostart are best-effort and cannot stop the install. An exception
        // from RegisterUninstall ends the job and reaches the fault handler.
        try
        {
            _platform.GrantDirectoryAccess(programFiles);
        }
        catch
        {
        }

        try
        {
            _platform.SetAutostart();
        }
        catch
        {
        }

        _platform.RegisterUninstall();
        try
        {
            // If launching fails, the previous install is restored and started from the same path.
            // The exception is rethrown either way, so the fault status still shows.
            _platform.LaunchClient(exePath);
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Unable to launch the client from {Path}; restoring the previous installation", exePath);
            if (hadInstall)
            {
                RestoreBackup(programFiles, backupPath);
                try
                {
                    _platform.LaunchClient(exePath);
                }
                catch (Exception relaunchEx)
                {
                    Log.Error(relaunchEx, "Unable to restart the restored client from {Path}", exePath);
                }
            }

            throw;
        }

        SetStatus("برنامه با موفقیت نصب شد.");
    }

    public async Task Uninstall()
    {
        SetStatus("توقف برنامه فعلی");
        await StopRunningClient();
        // Emptying the root follows the kill so the client's files are not in use. Autostart
        // removal is best-effort and only logged.
        _platform.InstallRootPath.DeleteDirectoryContentsRecursively();
        _platform.RemoveUninstall();
        try
        {
            _platform.RemoveAutostart();
        }
        catch (Exception ex)
        {
            Log.Warning(ex, "Unable to remove the autostart entry");
        }

        SetStatus("برنامه با موفقیت حذف شد.");
    }

    /// <summary>
    /// Kills every process with the client's name and waits for each to exit. Per-process errors
    /// are logged and skipped, so one stuck process does not abort the job. A fixed 200 ms pause
    /// follows before the caller continues.
    /// </summary>
    private static async Task StopRunningClient()
    {
        try
        {
            foreach (var process in Process.GetProcessesByName("GalratraApplication"))
            {
                try
                {
                    Log.Information("Killing process [Id = {ProcessId}]", process.Id);
                    process.Kill();
                    Log.Information("Waiting for process [Id = {ProcessId}] to exit...", process.Id);
                    await process.WaitForExitAsync();
                    Log.Information("Process [Id = {ProcessId}] exited successfully", process.Id);
                }
                catch (Exception e)
                {
                    Log.Error(e, "Failed to kill process [Id = {ProcessId}]", process.Id);
                }
            }
        }
        catch (Exception e)
        {
            Log.Error(e, "Error retrieving processes by name 'GalratraApplication'");
        }

        await Task.Delay(200);
    }

    // The job may run on a worker thread (Task.Run in the ctor); pages are made and shown on the UI thread.
    private void ToDownloadPage() => Dispatcher.UIThread.Post(() => _main.Navigate(new DownloadPage(_main, _mode, false)));

    private void SetStatus(string text)
    {
        // Post only queues the update and returns, so callers on any thread never wait for the UI.
        Dispatcher.UIThread.Post(() => { StatusText.Text = text; });
    }

    /// <summary>
    /// Being async void, any exception not caught here would go to the dispatcher unhandled, so
    /// every failure ends in the fault status instead.
    /// </summary>
    private async void NextButton_OnClick(object? sender, RoutedEventArgs e)
    {
        try
        {
            ButtonsStackPanel.IsVisible = false;
            BackButton.IsVisible = false;
            if (_mode is InstallMode.Install or InstallMode.Repair)
                await InstallOrRepair();
            else await Uninstall();
        }
        catch (Exception ex)
        {
            SetStatus("خطای ناشناخته ای رخ داد.");
            Log.Fatal(ex, "Install Page Exception");
            return;
        }
    }

    private void BackButton_OnClick(object? sender, RoutedEventArgs e)
    {
        // Back returns to the license page for Install and to the repair/uninstall page for the
        // other modes.
        if (_mode is InstallMode.Install)
        {
            _main.Navigate(new LicenseInfoPage(_main));
            return;
        }

        _main.Navigate(new RepairUninstallPage(_main));
    }

    // Recursively search for the first directory containing an .exe file
    public static DirectoryInfo? FindFirstDirectoryWithExe(DirectoryInfo dir) =>
        dir.GetFiles("*.exe").Length == 0
            ? dir.GetDirectories().Select(FindFirstDirectoryWithExe).OfType<DirectoryInfo>().FirstOrDefault()
            : dir;

    /// <summary>
    /// Merges source into target recursively, overwriting same-named files and never deleting extra
    /// files in target. It continues past individual failures and returns false if any step failed.
    /// </summary>
    public static bool CopyAll(DirectoryInfo source, DirectoryInfo target)
    {
        var ok = true;
        try
        {
            if (!target.Exists)
            {
                Log.Information("Creating target directory {TargetFullName}", target.FullName);
                target.Create();
            }
        }
        catch(Exception exception)
        {
            Log.Error(exception, "Failed to create target directory {TargetFullName}", target.FullName);
            return false;
        }
        try
        {
            foreach (var fi in source.GetFiles())
            {
                try
                {
                    var temp = Path.Combine(target.FullName, fi.Name);
                    Log.Information("Copying file {FiFullName} to {TargetPath}", fi.FullName, temp);
                    fi.CopyTo(temp, true);
                }
                catch(Exception exception)
                {
                    ok = false;
                    Log.Error(exception, "Failed to copy file {FiFullName}", fi.FullName);
                }
            }
        }
        catch(Exception exception)
        {
            ok = false;
            Log.Error(exception, "Error retrieving source files");
        }
        try
        {
            foreach (var d in source.GetDirectories())
            {
                try
                {
                    // CreateSubdirectory returns the existing folder when it is already there, so
                    // merging into a non-empty target works.
                    var targetSub = target.CreateSubdirectory(d.Name);
                    Log.Information("Copying directory {FullName} to {S}", d.FullName, targetSub.FullName);
                    if (!CopyAll(d, targetSub)) ok = false;
                }
                catch(Exception exception)
                {
                    ok = false;
                    Log.Error(exception, "Failed to copy directory {FullName}", d.FullName);
                }
            }
        }
        catch(Exception exception)
        {
            ok = false;
            Log.Error(exception, "Error retrieving source directories");
        }
        return ok;
    }

    /// <summary>
    /// Up to 5 attempts with 2 s between them: at most 4 waits, 8 s, plus the API calls. The
    /// fingerprint is regenerated off the UI thread on every attempt.
    /// </summary>
    private async Task<bool> BindDevice()
    {
        for (var attempt = 1; attempt <= 5; attempt++)
        {
            var fingerprint = await Task.Run(() => HwidGeneratorFactory.Get().Generate());
            var apiResult = await Install.Call(_main.Device?.Id ?? 0, _main.Key ?? "NULL", fingerprint);
            if (apiResult.IsSuccessful) return true;
            Log.Warning("Device bind attempt {Attempt}/5 failed with {ErrorCode}", attempt, apiResult.ErrorCode);
            if (attempt < 5) await Task.Delay(2000);
        }
        return false;
    }

    /// <summary>
    /// Passes only when both named executables sit non-empty in the source folder itself and there
    /// are at least 8 files anywhere below it. Every .exe and .dll must also be non-empty;
    /// &amp;&amp; binds tighter than ||, so other files may be empty. Nine files with one empty
    /// text file pass; one empty .dll fails. Any exception yields false.
    /// </summary>
    public static bool VerifyStagedInstall(DirectoryInfo source)
    {
        try
        {
            foreach (var requiredFile in new[] { "GalratraApplication.exe", "UPT.exe" })
            {
                var file = new FileInfo(Path.Combine(source.FullName, requiredFile));
                if (!file.Exists || file.Length == 0) return false;
            }

            var files = source.GetFiles("*", SearchOption.AllDirectories);
            return files.Length >= 8 && files.All(file =>
                !file.Extension.Equals(".exe", StringComparison.OrdinalIgnoreCase)
                && !file.Extension.Equals(".dll", StringComparison.OrdinalIgnoreCase)
                || file.Length != 0);
        }
        catch (Exception exception)
        {
            Log.Error(exception, "Unable to verify staged client payload");
            return false;
        }
    }

    /// <summary>
    /// Empties the install root, then copies the backup back in; if no backup folder exists, the
    /// root is left empty. A failed copy throws, and that exception, not the one the caller was
    /// rethrowing, leaves the caller's catch block.
    /// </summary>
    private static void RestoreBackup(string installPath, string backupPath)
    {
        installPath.DeleteDirectoryContentsRecursively();
        if (Directory.Exists(backupPath) && !CopyAll(new DirectoryInfo(backupPath), new DirectoryInfo(installPath)))
        {
            throw new IOException("Restoring the previous installation failed.");
        }
    }
}

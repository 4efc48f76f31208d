/*
 * Downloads the client archive over HTTP into a partial file, resumes it with a Range header
 * between retries, and renames it to the final archive before going on to the install page. The
 * Loaded handler calls StartDownloadAsync. That method loops over DownloadFromAsync and sorts its
 * exceptions into three kinds: retryable network failures, a restart from byte zero, and fatal
 * refusals whose message is shown to the user. DownloadFromAsync streams the body to disk and
 * records chunk sizes over a 60-second window, which drive the progress bar and the remaining-time
 * text; every control update is posted to the UI thread. The Back button cancels the shared token
 * source, which ends any transfer or retry wait and keeps the page from navigating to the install
 * page.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Threading;
using INS.Extensions;
using Serilog;

namespace INS.Pages;

public partial class DownloadPage : UserControl
{
    /// <summary>
    /// Bytes are written under this name and renamed to FinalFileName only after DownloadFromAsync
    /// returns without throwing, that is, after its size and length checks pass.
    /// </summary>
    private const string PartialFileName = "Client.zip.part";
    private const string FinalFileName = "Client.zip";
    // CLIENT_DOWNLOAD_URL points the download at another server (the local stand-in); unset, the real one.
    private static string DownloadUrl => Environment.GetEnvironmentVariable("CLIENT_DOWNLOAD_URL") ?? "https://server.example/download/device/client/";

    private readonly MainWindow _main;
    private readonly InstallMode _mode;
    private readonly bool _confirmation;
    /// <summary>
    /// Shared by the transfer, the retry delays and BackButton_OnClick. Nothing shown resets it, so
    /// once canceled it stays canceled for the life of the page.
    /// </summary>
    private readonly CancellationTokenSource _cts = new();
    private readonly HttpClient _httpClient;
    /// <summary>
    /// Timestamp and size of each chunk written during the last 60 seconds; the speed estimate is
    /// computed from these entries.
    /// </summary>
    private readonly ConcurrentQueue<(DateTime timestamp, long bytes)> _speedHistory = new();
    /// <summary>
    /// Last known percentage pushed to the bar, used to throttle redraws to steps of 0.1 percentage
    /// points.
    /// </summary>
    private double _lastProgressPercentage;
    /// <summary>
    /// Starting at MinValue makes the first chunk always pass the 100 ms throttle.
    /// </summary>
    private DateTime _lastProgressUpdate = DateTime.MinValue;
    /// <summary>
    /// Tracks EtaTextBlock visibility, which starts hidden. It is only touched inside posted
    /// UI-thread callbacks, so IsVisible is set only when the mode actually changes.
    /// </summary>
    private bool _hidden = true;

    // Ceiling on the payload size, so that a corrupted byte stream or a
    // hostile Content-Length header can't exhaust the disk.
    private const long MaximumBytes = 256L << 20;

    // Upper bound on retry attempts against the same URL. After this many
    // consecutive failures the user is told to try again later rather than
    // looping forever.
    private const int MaximumAttempts = 5;

    // Minimum payload an installer ships; anything smaller than roughly 1 MB
    // means the connection dropped before any real data arrived, and moving
    // it onto `Client.zip` would hand a truncated archive to the installer.
    private const long MinimumBytes = 1L << 20;

    public DownloadPage(MainWindow main, InstallMode mode, bool confirmation = true)
    {
        _main = main;
        _mode = mode;
        _confirmation = confirmation;

        InitializeComponent();

        ProgressBar.Value = 0;
        EtaTextBlock.IsVisible = false;

        // Redirects are turned off so that a 3xx reaches DownloadFromAsync and is refused there.
        // With ResponseHeadersRead this timeout bounds the wait for headers, and it surfaces as a
        // TaskCanceledException while the page token is still uncanceled.
        _httpClient = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false })
        {
            Timeout = TimeSpan.FromSeconds(30)
        };

        // Deleting both files makes each new page start at byte zero, so resuming only happens
        // between retries on the same page.
        new FileInfo(FinalFileName).TryDelete();
        new FileInfo(PartialFileName).TryDelete();
    }

    private async void DownloadPage_OnLoaded(object? sender, RoutedEventArgs e)
    {
        try
        {
            Log.Information("Download started");
            await StartDownloadAsync(_cts.Token);

            // StartDownloadAsync also returns normally after a fatal refusal or after the attempt
            // limit, so this file check is what keeps a failed download from reaching the install
            // page.
            if (!_cts.IsCancellationRequested && File.Exists(FinalFileName))
            {
                _main.Navigate(new InstallPage(_main, _mode, _confirmation));
            }
        }
        catch (OperationCanceledException)
        {
            Log.Information("Download canceled by user");
        }
        catch (FatalDownloadException ex)
        {
            Log.Error(ex, "Download refused: {Reason}", ex.Message);
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Unexpected error occurred during download");
        }
    }

    /// <summary>
    /// Downloads the payload with resume. Any <c>IOException</c> /
    /// <c>SocketException</c> / timeout / transient status is retried with a bounded attempt
    /// budget, while deterministic failures (redirects, other non-success statuses,
    /// truncated payloads) throw <see cref="FatalDownloadException"/> and
    /// stop the download once.
    /// </summary>
    private async Task StartDownloadAsync(CancellationToken ct)
    {
        // Counts only network and unexpected failures. When it reaches MaximumAttempts, the loop
        // shows a message and returns without throwing.
        var attempt = 0;

        while (!ct.IsCancellationRequested)
        {
            if (attempt >= MaximumAttempts)
            {
                Log.Error(
                    "Giving up after {Attempts} download attempts; the origin is persistently failing",
                    attempt
                );

                Dispatcher.UIThread.Post(() =>
                {
                    ErrorTextBlock.Text = "دانلود فایل ها پس از چند تلاش ناموفق بود. لطفا بعداً دوباره تلاش کنید.";
                });
                return;
            }

            // The resume offset is whatever an earlier attempt on this page left on disk. Example:
            // an attempt that dropped after 12,582,912 bytes makes the next request ask for bytes
            // 12582912 onward.
            var startByte = File.Exists(PartialFileName) ? new FileInfo(PartialFileName).Length : 0L;

            if (startByte > MaximumBytes)
            {
                new FileInfo(PartialFileName).TryDelete();
                Log.Warning(
                    "Partial download of {Bytes} bytes is above the {MaxBytes} byte ceiling; discarding and restarting",
                    startByte,
                    MaximumBytes
                );
                startByte = 0;
            }

            try
            {
                // Clears the previous attempt's message before the next request.
                Dispatcher.UIThread.Post(() => { ErrorTextBlock.Text = ""; });
                await DownloadFromAsync(startByte, ct);

                if (File.Exists(PartialFileName))
                {
                    // Overwrite is allowed so that an existing final archive does not make the
                    // move throw.
                    File.Move(PartialFileName, FinalFileName, true);
                }

                break;
            }
            catch (OperationCanceledException) when (ct.IsCancellationRequested)
            {
                // Only a cancellation with the page token set is rethrown to the Loaded handler.
                // An OperationCanceledException without it, such as the HttpClient timeout, falls
                // through to the generic handler and is retried after 10 seconds.
                throw;
            }
            catch (RestartDownloadException ex)
            {
                Log.Warning(
                    ex,
                    "Restarting the download after attempt {Attempt} of {MaxAttempts}",
                    attempt + 1,
                    MaximumAttempts
                );

                Dispatcher.UIThread.Post(() =>
                {
                    ErrorTextBlock.Text = "در حال شروع مجدد دانلود ...";
                });
                // The partial file has already been deleted, so the next pass reads a start byte
                // of zero and sends no Range header.
                continue;
            }
            catch (FatalDownloadException ex)
            {
                Log.Error(
                    ex,
                    "Download attempt {Attempt} refused: {Reason}",
                    attempt + 1,
                    ex.Message
                );

                Dispatcher.UIThread.Post(() =>
                {
                    ErrorTextBlock.Text = ex.Message;
                });
                // Ends the loop after showing the exception's message; the caller then finds no
                // final file and stays on this page.
                break;
            }
            catch (Exception ex) when (IsNetworkRelated(ex))
            {
                // The attempt is counted before the wait, so the fifth network failure leads
                // straight to the give-up branch on the next pass.
                attempt++;
                Log.Warning(
                    ex,
                    "Network error during download attempt {Attempt} of {MaxAttempts}, retrying in {Delay} seconds...",
                    attempt,
                    MaximumAttempts,
                    5
                );

                Dispatcher.UIThread.Post(() =>
                {
                    ErrorTextBlock.Text = "لطفا وضعیت اینترنت خود را چک کنید. درحال تلاش مجدد ...";
                });

                // Awaited, so the window stays live; Back cancels the token, which ends the wait early.
                await Task.Delay(TimeSpan.FromSeconds(5), ct);
            }
            catch (Exception ex)
            {
                attempt++;
                Log.Error(ex, "Unexpected error occurred during download attempt {Attempt} of {MaxAttempts}", attempt, MaximumAttempts);

                Dispatcher.UIThread.Post(() =>
                {
                    ErrorTextBlock.Text = "هنگام دانلود خطایی ناشناخته رخ داد.";
                });

                // A cancellable 10-second wait; Back ends it with OperationCanceledException,
                // which propagates to the Loaded handler.
                await Task.Delay(TimeSpan.FromSeconds(10), ct);
            }
        }
    }

    private async Task DownloadFromAsync(long startByte, CancellationToken ct)
    {
        using var request = new HttpRequestMessage(HttpMethod.Get, DownloadUrl);

        if (startByte > 0)
        {
            // An open-ended range, sent as bytes=startByte-, asks for everything from the resume
            // offset to the end of the file.
            request.Headers.Range = new System.Net.Http.Headers.RangeHeaderValue(startByte, null);
        }

        // ResponseHeadersRead returns as soon as the headers arrive, so status and lengths are
        // checked before any body is read or the file is opened.
        using var response = await _httpClient.SendAsync(
            request,
            HttpCompletionOption.ResponseHeadersRead,
            ct
        );

        // A 416 on a resumed request means the saved offset does not fit the file on the server.
        // The partial file is deleted either way; only a fresh request that gets 416 is treated as
        // fatal.
        if (response.StatusCode == HttpStatusCode.RequestedRangeNotSatisfiable)
        {
            new FileInfo(PartialFileName).TryDelete();

            if (startByte > 0)
            {
                Log.Warning(
                    "Server cannot satisfy byte range request from {StartByte}; restarting download from the beginning",
                    startByte
                );
                throw new RestartDownloadException();
            }

            Log.Error("Server answered 416 to a fresh download request for \"{Url}\"", DownloadUrl);
            throw new FatalDownloadException(
                "دریافت فایل از سرور ممکن نیست. لطفا بعداً دوباره تلاش کنید."
            );
        }

        // This branch is reachable only because automatic redirects are disabled in the
        // constructor.
        if ((int)response.StatusCode is >= 300 and <= 399)
        {
            Log.Error(
                "Server answered {StatusCode} for \"{Url}\"; refusing to follow a redirect for the client payload",
                response.StatusCode,
                DownloadUrl
            );
            throw new FatalDownloadException(
                "آدرس سرور نامعتبر است. لطفا با پشتیبانی تماس بگیرید."
            );
        }

        if (!response.IsSuccessStatusCode)
        {
            Log.Error(
                "Server answered {StatusCode} for \"{Url}\"",
                response.StatusCode,
                DownloadUrl
            );
            // 408, 429 and the gateway errors are passing: IsNetworkRelated has them retried.
            var status = new HttpRequestException($"HTTP {(int)response.StatusCode}", null, response.StatusCode);
            // A thrown status is caught by the network branch in StartDownloadAsync, which counts
            // an attempt and waits 5 seconds.
            if (IsNetworkRelated(status)) throw status;
            throw new FatalDownloadException(
                $"دریافت فایل از سرور ممکن نیست ({(int)response.StatusCode}). لطفا بعداً دوباره تلاش کنید."
            );
        }

        // remainingBytes is this response's body length. totalBytes is the file size from
        // Content-Range when present; a 206 without Content-Range leaves it unknown (null), and
        // any other success falls back to Content-Length. Example: a 206 with Content-Range bytes
        // 10485760-52428799/52428800 gives total 52,428,800 and remaining 41,943,040.
        var remainingBytes = response.Content.Headers.ContentLength;
        var totalBytes = response.Content.Headers.ContentRange?.Length
                         ?? (response.StatusCode == HttpStatusCode.PartialContent ? null : remainingBytes);

        // A body declared longer than the whole file cannot be consistent, so it is refused before
        // anything is written.
        if (remainingBytes is { } remaining && totalBytes is { } total && remaining > total)
        {
            Log.Error(
                "Server declares {DeclaredBytes} remaining bytes inside a {TotalBytes} byte file; aborting",
                remaining,
                total
            );
            throw new FatalDownloadException(
                "فایل دانلود شده ناقص است. لطفا بعداً دوباره تلاش کنید."
            );
        }

        // Refuses before writing when the declared file size is above 256 MiB.
        if (totalBytes is { } knownTotal && knownTotal > MaximumBytes)
        {
            Log.Error(
                "Server declares {DeclaredBytes} bytes, above the {MaxBytes} byte ceiling; aborting",
                totalBytes,
                MaximumBytes
            );
            throw new FatalDownloadException("حجم فایل بیش از حد مجاز است.");
        }

        // A 200 to a Range request carries the whole file, so the partial file starts again.
        if (response.StatusCode != HttpStatusCode.PartialContent) startByte = 0;

        // Append continues the partial file only for a 206, while Create truncates it.
        // FileShare.None keeps other handles off the file while it grows.
        await using var fileStream = new FileStream(
            PartialFileName,
            startByte > 0 ? FileMode.Append : FileMode.Create,
            FileAccess.Write,
            FileShare.None
        );
        var responseStream = await response.Content.ReadAsStreamAsync(ct);
        // Reads are made in 81,920-byte chunks. A read may return fewer bytes, and only bytesRead
        // bytes are written and counted.
        var buffer = new byte[81920];
        var currentBytes = startByte;

        while (!ct.IsCancellationRequested)
        {
            var bytesRead = await responseStream.ReadAsync(buffer.AsMemory(0, buffer.Length), ct);

            if (bytesRead == 0)
            {
                break;
            }

            await fileStream.WriteAsync(buffer.AsMemory(0, bytesRead), ct);
            currentBytes += bytesRead;

            // Checks the running total rather than the header, so a body that runs past its
            // declared size is still stopped once it crosses 256 MiB.
            if (currentBytes > MaximumBytes)
            {
                Log.Error(
                    "Download exceeded the {MaxBytes} byte ceiling mid-transfer; aborting",
                    MaximumBytes
                );
                throw new FatalDownloadException("حجم فایل بیش از حد مجاز است.");
            }

            var now = DateTime.UtcNow;
            _speedHistory.Enqueue((now, bytesRead));

            // Trims entries older than 60 seconds from the head, which holds the oldest entry
            // because each one is enqueued with the current time.
            while (!_speedHistory.IsEmpty && _speedHistory.TryPeek(out var oldest))
            {
                if (now - oldest.timestamp <= TimeSpan.FromSeconds(60))
                {
                    break;
                }

                _speedHistory.TryDequeue(out _);
            }

            if (_speedHistory.IsEmpty)
            {
                continue;
            }

            long totalBytesInWindow = 0;
            var oldestTimestamp = DateTime.MaxValue;
            var newestTimestamp = DateTime.MinValue;

            foreach (var (timestamp, bytes) in _speedHistory)
            {
                totalBytesInWindow += bytes;

                if (timestamp < oldestTimestamp)
                {
                    oldestTimestamp = timestamp;
                }

                if (timestamp > newestTimestamp)
                {
                    newestTimestamp = timestamp;
                }
            }

            // The span runs from the oldest to the newest chunk in the window. Example: three
            // 81,920-byte chunks within 50 ms give a dt of 0.05, raised to 0.1, so the speed is
            // 245,760 / 0.1 = 2,457,600 bytes per second.
            var dt = (newestTimestamp - oldestTimestamp).TotalSeconds;

            if (dt < 0.1)
            {
                dt = 0.1; // Prevent division by zero
            }

            var speed = totalBytesInWindow / dt; // بایت بر ثانیه

            var progress = ComputeProgress(currentBytes, totalBytes);

            // Redraws when progress has moved 0.1 points or 100 ms have passed. With NaN progress
            // the subtraction is NaN and the comparison false, so only the time clause applies.
            if (progress - _lastProgressPercentage >= 0.1 ||
                now - _lastProgressUpdate > TimeSpan.FromMilliseconds(100))
            {
                _lastProgressUpdate = now;

                // With an unknown total, the bar turns indeterminate and the remaining-time text
                // is hidden.
                if (double.IsNaN(progress))
                {
                    Dispatcher.UIThread.Post(() =>
                    {
                        if (!_hidden)
                        {
                            EtaTextBlock.IsVisible = false;
                            _hidden = true;
                        }

                        ProgressBar.Value = 0;
                        ProgressBar.IsIndeterminate = true;
                    });
                }
                else
                {
                    // Recorded only for a known percentage, so the step comparison is always
                    // measured against a real value.
                    _lastProgressPercentage = progress;
                    Dispatcher.UIThread.Post(() =>
                    {
                        if (_hidden)
                        {
                            EtaTextBlock.IsVisible = true;
                            _hidden = false;
                        }

                        ProgressBar.IsIndeterminate = false;
                        ProgressBar.Value = progress;
                    });
                }
            }

            // Computed on every chunk without throttling. An empty result leaves the previously
            // shown text in place.
            var formattedTime = FormatRemainingTime(currentBytes, totalBytes, speed);

            if (!string.IsNullOrEmpty(formattedTime))
            {
                Dispatcher.UIThread.Post(() => { Time.Text = formattedTime; });
            }
        }

        // A TLS or framing error mid-body can end the stream as if the
        // response had completed, leaving a short file on disk that the
        // installer would silently extract as though it were the whole
        // archive. Refusing to swap the .part onto Client.zip when the bytes
        // received disagree with the server's own Content-Length (or sit
        // below the minimum plausible payload size) turns that into a
        // reported failure.
        if (remainingBytes is { } expectedRemaining && currentBytes != startByte + expectedRemaining)
        {
            // Example: a download resumed at 10,485,760 bytes with Content-Length 41,943,040 must
            // end at exactly 52,428,800 bytes; any other count is refused, and StartDownloadAsync
            // then skips the rename.
            Log.Error(
                "Truncated download: received {WrittenBytes} of {ExpectedTotal} bytes (resumed from {StartByte}, server declared {ExpectedRemaining} more)",
                currentBytes,
                startByte + expectedRemaining,
                startByte,
                expectedRemaining
            );
            throw new FatalDownloadException(
                "فایل دانلود شده ناقص است. لطفا بعداً دوباره تلاش کنید."
            );
        }

        if (currentBytes < MinimumBytes)
        {
            // This floor also covers responses without Content-Length, where the exact-length
            // check above cannot run.
            Log.Error(
                "Download finished at {WrittenBytes} bytes, below the {MinBytes} byte floor; treating as a truncated payload",
                currentBytes,
                MinimumBytes
            );
            throw new FatalDownloadException(
                "فایل دانلود شده ناقص است. لطفا بعداً دوباره تلاش کنید."
            );
        }

        Log.Information(
            "Download completed ({TotalBytes} of {PayloadBytes} bytes).",
            currentBytes,
            totalBytes
        );
    }

    private static double ComputeProgress(long currentBytes, long? totalBytes)
    {
        // A null or non-positive total gives NaN, which the caller treats as unknown. Example:
        // 26,214,400 of 52,428,800 bytes gives 50, and a count above the total is capped at 100.
        if (totalBytes is not > 0)
        {
            return double.NaN;
        }

        var percentage = (double)currentBytes * 100 / totalBytes.Value;

        return double.IsNaN(percentage) ? 100 : Math.Min(percentage, 100);
    }

    private static string FormatRemainingTime(long currentBytes, long? totalBytes, double speed)
    {
        // Without a known total or a positive speed there is no estimate, and the empty string
        // tells the caller to leave the text alone.
        if (totalBytes is not > 0 || speed <= 0)
        {
            return string.Empty;
        }

        // Seconds left. The value is negative when more bytes arrived than were declared, and the
        // next check turns it into zero.
        var remainingTime = (totalBytes.Value - currentBytes) / speed;

        if (double.IsNaN(remainingTime) || double.IsInfinity(remainingTime) || remainingTime < 0)
        {
            remainingTime = 0;
        }

        // TimeSpan.FromSeconds throws for values outside TimeSpan's range, so such estimates
        // return empty instead.
        if (remainingTime > TimeSpan.MaxValue.TotalSeconds)
        {
            return string.Empty;
        }

        var remainingTimeSpan = TimeSpan.FromSeconds(remainingTime);
        // Hours come from TotalHours, so estimates longer than a day show, for example, 26 hours
        // instead of wrapping; minutes and seconds are the components. Example: 3,725 seconds
        // gives 01 hours, 02 minutes and 05 seconds.
        var formattedRemainingTime =
            $"{(int)remainingTimeSpan.TotalHours:D2} ساعت {remainingTimeSpan.Minutes:D2} دقیقه {remainingTimeSpan.Seconds:D2} ثانیه";

        // Zero components are stripped and the doubled spaces they leave behind closed up. A zero
        // estimate collapses to an empty string, which the caller at 423 skips.
        return formattedRemainingTime
            .Replace("00 دقیقه", "")
            .Replace("00 ثانیه", "")
            .Replace("00 ساعت", "")
            .Replace("  ", " ")
            .Replace("  ", " ")
            .Trim();
    }

    /// <summary>
    /// Returns <c>true</c> for the handful of .NET exception shapes that
    /// represent a transient failure of the network path (DNS, TLS, socket
    /// reset, HTTP/2 stream failure, mid-body I/O error, transient HTTP
    /// status, timeout) worth retrying.
    /// </summary>
    private static bool IsNetworkRelated(Exception ex)
    {
        // IOException also covers a connection lost while the response stream is being read
        // mid-body.
        if (ex is IOException or SocketException)
        {
            return true;
        }

        if (ex is WebException webEx && webEx.Status is
                WebExceptionStatus.NameResolutionFailure or
                WebExceptionStatus.ConnectFailure or
                WebExceptionStatus.Timeout)
        {
            return true;
        }

        if (ex is not HttpRequestException httpEx)
        {
            return false;
        }

        // A missing status means no response was received, as with DNS, connect or TLS failures,
        // so the request is retried.
        if (httpEx.StatusCode is null)
        {
            return true;
        }

        // Only these five statuses count as transient. The exception built from a non-success
        // response in DownloadFromAsync is rethrown for retry only when it matches this list.
        return httpEx.StatusCode is HttpStatusCode.RequestTimeout
            or HttpStatusCode.TooManyRequests
            or HttpStatusCode.BadGateway
            or HttpStatusCode.ServiceUnavailable
            or HttpStatusCode.GatewayTimeout;
    }

    private void BackButton_OnClick(object? sender, RoutedEventArgs e)
    {
        // Cancels first, so the Loaded handler sees the token set and does not navigate to the
        // install page when the transfer stops.
        _cts.Cancel();

        if (_mode == InstallMode.Install)
        {
            _main.Navigate(new LicenseInfoPage(_main));
        }
        else
        {
            _main.Navigate(new RepairUninstallPage(_main));
        }
    }

    /// <summary>
    /// A definitive failure for this file, or an oversize/truncated payload.
    /// Retrying the same GET would be deterministic, so this bubbles up
    /// instead of being caught as a transient network error.
    /// </summary>
    public sealed class FatalDownloadException : Exception
    {
        /// <summary>
        /// StartDownloadAsync shows the message as-is in ErrorTextBlock, so it carries user-facing
        /// text.
        /// </summary>
        public FatalDownloadException(string message) : base(message)
        {
        }

        public FatalDownloadException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// A response marked the requested range as no longer satisfiable, so
    /// the bytes already on disk are discarded. Worth a full redownload from
    /// byte zero.
    /// </summary>
    public sealed class RestartDownloadException : Exception
    {
    }
}

namespace INS;

public class Const
{
    public const string DownloadPath = "/download/device/client/";
    public const string DownloadServer = "https://downloads.example";
    /// <summary>
    /// DownloadServer has no trailing slash and DownloadPath begins with one, so plain
    /// concatenation joins them correctly.
    /// </summary>
    public const string DownloadUrl = DownloadServer + DownloadPath;

    public const string ClientZipFileName = "Client.zip";
    /// <summary>
    /// This yields "Client.zip.part".
    /// </summary>
    public const string PartialZipFileName = $"{ClientZipFileName}.part";

    /// <summary>
    /// 256 MiB = 268,435,456 bytes; 1 MiB = 1,048,576 bytes.
    /// </summary>
    public const long MaxDownloadBytes = 256 * 1024 * 1024;
    public const long MinDownloadBytes = 1024 * 1024;
    public const int MaxDownloadAttempts = 5;

    // ───── Retry & progress tunables ───────────────────────────────────────────────────

    /// <summary>How long the installer waits before retrying after a transient network error.</summary>
    public const int NetworkRetryDelayMilliseconds = 5000;

    /// <summary>How long the installer waits before retrying after any other download error.</summary>
    public const int GeneralRetryDelayMilliseconds = 10000;

    public const double IndeterminateProgress = 0;

    public const double MinProgressChange = 0.1;

    public const int ProgressUpdateIntervalMilliseconds = 100;

    public const int SpeedWindowSeconds = 60;

    /// <summary>Buffer size used when streaming the archive from the network.</summary>
    public const int DownloadBufferSize = 81920;
}

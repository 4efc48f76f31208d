using MemoryPack;
using BRITETO.Models.DeviceModels;
using System.Text.Json.Serialization;

namespace BRITETO.Models.CommandModels.Parameters;

/// <summary>
/// فرمان دریافت فهرست فایل ها و پوشه های یک مسیر
/// مسیر می تواند یک ریشهٔ شناخته شدهٔ دستگاه یا یک مسیر مطلق باشد
/// </summary>
[MemoryPackable]
public partial class FileListCommandParameter : ICommandParameter
{
    /// <summary>
    /// نوع این فرمان
    /// </summary>
    [JsonIgnore]
    public const CommandType Type = CommandType.FileList;

    /// <summary>
    /// نوع فرمان
    /// </summary>
    /// <returns>نوع فرمان</returns>
    public CommandType GetCommandType()
    {
        return CommandType.FileList;
    }

    /// <summary>
    /// بررسی درستی فرمان
    /// </summary>
    /// <returns>پذیرفته شدن</returns>
    public bool Verify()
    {
        // The known-root check runs first, so a root name that is not an absolute path still
        // passes. Limit must be 1 to 5000 (default 500), Offset 0 or more with no upper bound, and
        // SortBy 0 to 3. Pattern and the include flags are not checked here.
        return (DevicePathRoots.IsRoot(Path) || CommandParameterRules.IsAbsolutePath(Path))
            && Limit is > 0 and <= 5000
            && Offset >= 0
            && SortBy is >= 0 and <= 3;
    }

    /// <summary>
    /// توضیح یک نمونه از فرمان
    /// </summary>
    /// <returns>توضیح</returns>
    public string GetDescription()
    {
        return "فهرست فایل‌های " + Path;
    }

    /// <summary>
    /// مسیر پوشه یا یک ریشهٔ شناخته شدهٔ دستگاه
    /// </summary>
    public string Path { get; set; } = string.Empty;

    /// <summary>
    /// نمایش فایل ها و پوشه های پنهان
    /// </summary>
    public bool ShowHidden { get; set; }

    /// <summary>
    /// افزودن فایل های این مسیر به فهرست
    /// </summary>
    public bool IncludeFiles { get; set; } = true;

    /// <summary>
    /// افزودن زیر پوشه های این مسیر به فهرست
    /// </summary>
    public bool IncludeDirectories { get; set; } = true;

    /// <summary>
    /// الگوی جست و جو در نام فایل ها و پوشه ها
    /// </summary>
    public string? Pattern { get; set; }

    /// <summary>
    /// عامل مرتب سازی
    /// </summary>
    public int SortBy { get; set; }

    /// <summary>
    /// مرتب سازی نزولی
    /// </summary>
    public bool Descending { get; set; }

    /// <summary>
    /// بیشینهٔ ردیف های هر صفحهٔ فهرست
    /// </summary>
    public int Limit { get; set; } = 500;

    /// <summary>
    /// شمار ردیف های رد شده از ابتدای فهرست
    /// </summary>
    public int Offset { get; set; }
}

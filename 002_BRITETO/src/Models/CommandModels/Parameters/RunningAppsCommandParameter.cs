using MemoryPack;
using System.Text.Json.Serialization;

namespace BRITETO.Models.CommandModels.Parameters;

/// <summary>
/// پارامتر نمایش برنامه‌های در حال اجرای سیستم.
/// </summary>
[MemoryPackable]
public partial class RunningAppsCommandParameter : ICommandParameter
{
    [JsonIgnore]
    public const CommandType Type = CommandType.RunningApps;
    /// <summary>
    /// Must stay equal to Type.
    /// </summary>
    public CommandType GetCommandType() => CommandType.RunningApps;

    public bool IncludeBackground { get; set; } = true;

    /// <summary>
    /// حداقل تعداد قابل قبول 1 حداکثر 500
    /// در صورت رد شدن درخواست اعتبارسنجی به صورت خودکار پیش‌فرض را ست نمی‌کند
    /// </summary>
    public int Limit { get; set; } = 200;


    public bool Verify()
    {
        // Accepts 1 to 500 inclusive. For example, 0 or 501 fails, and the value is rejected
        // rather than clamped.
        var limit = Limit;
        return limit > 0
            && limit <= 500;
    }

    public string? GetDescription() => "برنامه‌های در حال اجرای دستگاه";
}

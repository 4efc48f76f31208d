using MemoryPack;
using System.Text.Json.Serialization;

namespace BRITETO.Models.CommandModels.Parameters;

/// <summary>
/// فرمان دریافت فهرست برنامه های رایج یک دستگاه
/// </summary>
[MemoryPackable]
public partial class AppCatalogCommandParameter : ICommandParameter
{
    /// <summary>
    /// نوع این فرمان
    /// </summary>
    [JsonIgnore]
    public const CommandType Type = CommandType.AppCatalog;

    /// <summary>
    /// نوع فرمان
    /// </summary>
    /// <returns>نوع فرمان</returns>
    public CommandType GetCommandType()
    {
        // Returns the same value as the Type constant; the two must stay equal.
        return CommandType.AppCatalog;
    }

    /// <summary>
    /// بررسی درستی فرمان
    /// </summary>
    /// <returns>پذیرفته شدن</returns>
    public bool Verify()
    {
        // Accepts up to 100 search keys, so 100 passes and 101 fails; an empty list also passes.
        return Keys.Count <= 100;
    }

    /// <summary>
    /// توضیح یک نمونه از فرمان
    /// </summary>
    /// <returns>توضیح</returns>
    public string GetDescription()
    {
        return "برنامه‌های رایج دستگاه";
    }

    /// <summary>
    /// واژه های جست و جوی فهرست برنامه ها
    /// </summary>
    public List<string> Keys { get; set; } = [];
}

using MemoryPack;
using System.Text.Json.Serialization;

namespace BRITETO.Models.CommandModels.Parameters;

/// <summary>
/// فرمان دریافت یک فایل یا یک پوشه از دستگاه
/// </summary>
[MemoryPackable]
public partial class FileFetchCommandParameter : ICommandParameter
{
    /// <summary>
    /// نوع این فرمان
    /// </summary>
    [JsonIgnore]
    public const CommandType Type = CommandType.FileFetch;

    /// <summary>
    /// نوع فرمان
    /// </summary>
    /// <returns>نوع فرمان</returns>
    public CommandType GetCommandType()
    {
        return CommandType.FileFetch;
    }

    /// <summary>
    /// بررسی درستی فرمان
    /// </summary>
    /// <returns>پذیرفته شدن</returns>
    public bool Verify()
    {
        // 100L << 20 is 104,857,600 bytes (100 MiB). MaxBytes must lie between 1 and that ceiling,
        // and the default sits exactly on it. Only an absolute path passes; a known device root
        // alone does not.
        return CommandParameterRules.IsAbsolutePath(Path) && MaxBytes > 0 && MaxBytes <= 100L << 20;
    }

    /// <summary>
    /// توضیح یک نمونه از فرمان
    /// </summary>
    /// <returns>توضیح</returns>
    public string GetDescription()
    {
        // An empty Path yields only the prefix.
        return "دریافت " + Path;
    }

    /// <summary>
    /// مسیر فایل یا پوشه در دستگاه
    /// </summary>
    public string Path { get; set; } = string.Empty;

    /// <summary>
    /// بیشینهٔ حجم بارگذاری بر حسب بایت
    /// </summary>
    public long MaxBytes { get; set; } = 100L << 20;

    /// <summary>
    /// بسته بندی پوشه در قالب فایل zip
    /// </summary>
    public bool ZipIfDirectory { get; set; } = true;
}

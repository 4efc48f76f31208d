/*
 * Describes the warehouse transfer report request: it reports its command type, is verified
 * through its optional parsed parameter, and builds a Persian title and description.
 */
using MemoryPack;
using BRITETO.Components;
using System.Text;
using System.Text.Json.Serialization;

namespace BRITETO.Models.CommandModels.Parameters;

/// <summary>
/// پارامتر گزارش انتقال انبار به انبار.
/// </summary>
[MemoryPackable]
public partial class HolooWarehouseTransferCommandParameter : ICommandParameter
{
    [JsonIgnore]
    public const CommandType Type = CommandType.HolooWarehouseTransfer;
    public CommandType GetCommandType() => CommandType.HolooWarehouseTransfer;

    /// <summary>جدیدترین‌ها اول (تاریخ نزولی).</summary>
    public bool OrderDesc { get; set; } = true;

    public HolooWarehouseTransferParsedParameter? Parameter { get; set; }

    /// <summary>
    /// A missing Parameter means there is nothing to check, so the request passes.
    /// </summary>
    public bool Verify() => Parameter?.Verify() ?? true;

    public string GetShortName(string? companyName = null)
    {
        var sb = new StringBuilder("گزارش انتقال انبار به انبار");
        if (!string.IsNullOrWhiteSpace(companyName))
            sb.Append($" شرکت {Converters.FixCompanyName(companyName)}");

        return sb.ToString();
    }

    /// <summary>
    /// Returns null when Parameter is null.
    /// </summary>
    public string? GetDescription() => Parameter?.ToString();
}

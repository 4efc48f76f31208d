/*
 * Serializable parameter for a backup and restore report of the Holoo data, with a sort direction
 * that defaults to descending and a restores-only filter. Verify always passes, and GetDescription
 * always returns null. GetShortName picks one of two Persian titles from RestoresOnly and appends
 * the company if given.
 */
using MemoryPack;
using BRITETO.Components;
using System.Text.Json.Serialization;

namespace BRITETO.Models.CommandModels.Parameters;

[MemoryPackable]
public partial class HolooBackupAuditCommandParameter : ICommandParameter
{
    [JsonIgnore]
    public const CommandType Type = CommandType.HolooBackupAudit;

    public bool OrderDesc { get; set; } = true;
    public bool RestoresOnly { get; set; }

    public CommandType GetCommandType()
    {
        return CommandType.HolooBackupAudit;
    }

    public bool Verify()
    {
        return true;
    }

    public string GetShortName(string? companyName = null)
    {
        var shortName = RestoresOnly
            ? "گزارش بازیابی‌های هلو"
            : "گزارش پشتیبان‌گیری و بازیابی هلو";

        // A blank or null company name returns the title unchanged.
        return string.IsNullOrWhiteSpace(companyName)
            ? shortName
            : $"{shortName} شرکت {Converters.FixCompanyName(companyName)}";
    }

    public string? GetDescription()
    {
        return null;
    }
}

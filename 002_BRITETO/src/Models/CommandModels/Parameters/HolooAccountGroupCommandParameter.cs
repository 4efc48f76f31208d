/*
 * Serializable parameter for a balance-sheet command that carries no settings, so Verify always
 * returns true. GetShortName returns a fixed Persian title, with the company name appended only
 * when it is non-blank.
 */
using MemoryPack;
using BRITETO.Components;
using BRITETO.Models.CommandModels;
using System.Text;
using System.Text.Json.Serialization;

namespace BRITETO.Models.CommandModels.Parameters;

[MemoryPackable]
public partial class HolooAccountGroupCommandParameter : ICommandParameter
{
    [JsonIgnore]
    public const CommandType Type = CommandType.HolooAccountGroup;

    public CommandType GetCommandType()
    {
        return CommandType.HolooAccountGroup;
    }

    public bool Verify()
    {
        return true;
    }

    public string GetShortName(string? companyName = null)
    {
        var sb = new StringBuilder("ترازنامه");

        if (!string.IsNullOrWhiteSpace(companyName))
        {
            sb.Append($" شرکت {Converters.FixCompanyName(companyName)}");
        }

        return sb.ToString();
    }
}

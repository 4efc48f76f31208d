/*
 * Describes a sales profit-and-loss report request: a sort field and direction, a loss-only switch
 * and optional nested search fields, which supply validation and the description.
 */
using MemoryPack;
using BRITETO.Components;
using System.Text;
using System.Text.Json.Serialization;

namespace BRITETO.Models.CommandModels.Parameters;

[MemoryPackable]
public partial class HolooProfitCommandParameter : ICommandParameter
{
    [JsonIgnore]
    public const CommandType Type = CommandType.HolooProfit;

    public HolooProfitOrder OrderBy { get; set; }
    public bool OrderDesc { get; set; } = true;
    public bool LossOnly { get; set; }
    public HolooProfitParsedParameter Parameter { get; set; }

    public CommandType GetCommandType() => CommandType.HolooProfit;
    /// <summary>
    /// A null nested parameter counts as valid, meaning no extra filters are applied.
    /// </summary>
    public bool Verify() => Parameter?.Verify() ?? true;

    public string GetShortName(string companyName = null)
    {
        var app = new StringBuilder();
        // The loss-only flag picks one of two titles; the zero-width non-joiner keeps the
        // half-space inside the compound Persian word.
        app.Append(LossOnly ? "فاکتورهای زیان\u200Cده" : "گزارش سود و زیان فروش");

        if (!string.IsNullOrWhiteSpace(companyName))
            app.Append($" شرکت {Converters.FixCompanyName(companyName)}");
        return app.ToString();
    }

    public string GetDescription() => Parameter?.ToString();
}

/*
 * Describes a receipts-and-payments report request made of a sort field and direction, a kind
 * filter and optional nested search fields. The short name joins a fixed title, a suffix for three
 * of the kinds and an optional company name. Validation and the description both defer to the
 * nested parameter.
 */
using MemoryPack;
using BRITETO.Components;
using System.Text;
using System.Text.Json.Serialization;

namespace BRITETO.Models.CommandModels.Parameters;

[MemoryPackable]
public partial class HolooReceiptCommandParameter : ICommandParameter
{
    [JsonIgnore]
    public const CommandType Type = CommandType.HolooReceipt;

    public HolooReceiptOrder OrderBy { get; set; }
    public bool OrderDesc { get; set; } = true;
    public HolooReceiptKindFilter Kind { get; set; }
    public HolooReceiptParsedParameter Parameter { get; set; }

    public CommandType GetCommandType() => CommandType.HolooReceipt;
    /// <summary>
    /// With no nested parameter there is nothing to check, so the request is valid.
    /// </summary>
    public bool Verify() => Parameter?.Verify() ?? true;

    public string GetShortName(string companyName = null)
    {
        var app = new StringBuilder("گزارش دریافت و پرداخت\u200Cها");
        // Only the Cash, Pos and Edited kinds get a suffix, and any other kind keeps the plain
        // title.
        switch (Kind)
        {
            case HolooReceiptKindFilter.Cash:
                app.Append(" (نقدی)");
                break;

            case HolooReceiptKindFilter.Pos:
                app.Append(" (کارتخوان)");
                break;

            case HolooReceiptKindFilter.Edited:
                app.Append(" (ویرایش\u200Cشده)");
                break;
        }

        if (!string.IsNullOrWhiteSpace(companyName))
            app.Append($" شرکت {Converters.FixCompanyName(companyName)}");
        return app.ToString();
    }

    public string GetDescription() => Parameter?.ToString();
}

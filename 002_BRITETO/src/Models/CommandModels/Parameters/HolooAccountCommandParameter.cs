/*
 * Holds the serializable settings for an accounting-heading query: sort field and direction,
 * account level, query kind and optional filters. GetShortName builds a Persian title from these
 * settings. Filter checks and the Persian filter text are handed to HolooAccountParsedParameter,
 * which checks each filter string with CommandParameterRules. It then turns each filter that
 * parses into one Persian sentence.
 */
using MemoryPack;
using BRITETO.Components;
using BRITETO.Models.CommandModels;
using System.Text;
using System.Text.Json.Serialization;

namespace BRITETO.Models.CommandModels.Parameters;

[MemoryPackable]
public partial class HolooAccountCommandParameter : ICommandParameter
{
    [JsonIgnore]
    public const CommandType Type = BRITETO.Models.CommandModels.CommandType.HolooAccount;

    /// <summary>
    /// Drives only the sort suffix in GetShortName; it is ignored for the Bill kind.
    /// </summary>
    public HolooAccountOrder OrderBy { get; set; }
    public bool OrderDesc { get; set; }
    public HolooAccountType AccountType { get; set; }
    public HolooAccountCommandType CommandType { get; set; }
    public HolooAccountParsedParameter? Parameter { get; set; }

    public BRITETO.Models.CommandModels.CommandType GetCommandType()
    {
        return BRITETO.Models.CommandModels.CommandType.HolooAccount;
    }

    public bool Verify()
    {
        // With no filters the parameter counts as valid; otherwise the filters' own Verify
        // decides.
        return Parameter?.Verify() ?? true;
    }

    /// <summary>
    /// The title wording depends on the commandType argument, not the CommandType property. A
    /// caller wanting a bill title must pass it explicitly.
    /// </summary>
    public string GetShortName(string? companyName = null, string? accountName = null, HolooAccountCommandType commandType = HolooAccountCommandType.General)
    {
        var sb = new StringBuilder(commandType switch
        {
            HolooAccountCommandType.General => "سرفصل های ",
            HolooAccountCommandType.Bill => $"صورت حساب سرفصل {accountName} ",
            _ => "سرفصل های ",
        });

        // The level word is added only for non-Bill titles. An AccountType outside the three cases
        // adds nothing.
        if (commandType != HolooAccountCommandType.Bill)
        {
            switch (AccountType)
            {
                case HolooAccountType.General:
                    sb.Append("کلی ");
                    break;
                case HolooAccountType.Specific:
                    sb.Append("معین ");
                    break;
                case HolooAccountType.Detailed:
                    sb.Append("تفضیلی ");
                    break;
            }
        }

        // The company name is added only when it is non-blank, after passing through
        // Converters.FixCompanyName.
        if (!string.IsNullOrWhiteSpace(companyName))
        {
            sb.Append($" شرکت {Converters.FixCompanyName(companyName)}");
        }

        // Bill titles end here, so they never get the sort suffix.
        if (commandType == HolooAccountCommandType.Bill)
        {
            return sb.ToString();
        }

        // An unrecognised OrderBy falls back to the name label, the same text as Name.
        sb.Append(" مرتب شده بر اساس " + OrderBy switch
        {
            HolooAccountOrder.Name => "نام",
            HolooAccountOrder.Number => "شماره",
            HolooAccountOrder.Debit => "مبلغ بدهکاری",
            HolooAccountOrder.Credit => "مبلغ بستانکاری",
            _ => "نام",
        });
        // The descending marker is appended only when OrderDesc is true. Ascending adds nothing.
        sb.Append(OrderDesc ? " (نزولی)" : "");

        return sb.ToString();
    }

    public string? GetDescription()
    {
        // Null when there are no filters. Otherwise it is the filters' multi-line Persian text,
        // which may be empty.
        return Parameter?.ToString();
    }
}

[MemoryPackable]
public partial class HolooAccountParsedParameter
{
    public string? Code { get; set; }
    public string? Name { get; set; }
    public string? Debit { get; set; }
    public string? Credit { get; set; }

    /// <summary>
    /// All four filters must pass. Each check takes a nullable string, and Code and Name use the
    /// search rule while Debit and Credit use the numeric-range rule.
    /// </summary>
    public bool Verify()
    {
        return CommandParameterRules.IsSearch(Code) &&
               CommandParameterRules.IsSearch(Name) &&
               CommandParameterRules.IsFloatRange(Debit) &&
               CommandParameterRules.IsFloatRange(Credit);
    }

    public override string ToString()
    {
        var sb = new StringBuilder();

        // Each filter that parses adds one line. Filters that fail to parse are skipped, so with
        // none parseable the result is an empty string.
        if (StringSearch.TryParse(Code, out StringSearch? searchCode)) sb.AppendLine($"کد سرفصل {searchCode.ToPersian()} باشد.");
        if (StringSearch.TryParse(Name, out StringSearch? searchName)) sb.AppendLine($"نام سرفصل {searchName.ToPersian()} باشد.");
        if (FloatRange.TryParse(Debit, out FloatRange? rangeDebit)) sb.AppendLine($"مبلغ بدهکاری {rangeDebit.ToPersianPrice()} باشد.");
        if (FloatRange.TryParse(Credit, out FloatRange? rangeCredit)) sb.AppendLine($"مبلغ بستانکاری {rangeCredit.ToPersianPrice()} باشد.");

        return sb.ToString();
    }
}

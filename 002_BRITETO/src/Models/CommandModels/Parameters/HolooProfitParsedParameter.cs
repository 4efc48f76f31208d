/*
 * Holds the raw search strings for the profit report. Names are plain text searches, while the
 * date is checked and parsed as a date range and gross profit as a numeric range that is shown as
 * a price.
 */
using MemoryPack;
using BRITETO.Components;
using System.Text;

namespace BRITETO.Models.CommandModels.Parameters;

[MemoryPackable]
public partial class HolooProfitParsedParameter
{
    public string CustomerName { get; set; }
    public string OperatorName { get; set; }
    public string Date { get; set; }
    public string GrossProfit { get; set; }

    public bool Verify()
    {
        // All four checks must succeed, each using the rule that matches the field's kind, so one
        // bad date or number range fails the whole parameter.
        return CommandParameterRules.IsSearch(CustomerName)
            && CommandParameterRules.IsSearch(OperatorName)
            && CommandParameterRules.IsDateRange(Date)
            && CommandParameterRules.IsFloatRange(GrossProfit);
    }

    public override string ToString()
    {
        // Each field that parses adds one Persian line, and the text is empty when none parse.
        var builder = new StringBuilder();

        if (Components.StringSearch.TryParse(CustomerName, out var searchCustomerName))
            builder.AppendLine($"نام مشتری {searchCustomerName.ToPersian()} باشد.");

        if (Components.StringSearch.TryParse(OperatorName, out var searchOperatorName))
            builder.AppendLine($"نام کاربر {searchOperatorName.ToPersian()} باشد.");

        if (DateTimeRange.TryParse(Date, out var searchDate))
            builder.AppendLine($"تاریخ {searchDate.ToPersian()} باشد.");

        if (FloatRange.TryParse(GrossProfit, out var searchGrossProfit))
            builder.AppendLine($"سود ناخالص {searchGrossProfit.ToPersianPrice()} باشد.");

        return builder.ToString();
    }
}

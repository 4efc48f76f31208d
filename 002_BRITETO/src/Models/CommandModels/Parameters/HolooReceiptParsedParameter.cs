/*
 * Holds the receipt-and-payment report's four filter strings as MemoryPack data. Verify checks
 * each one against CommandParameterRules, and ToString turns them into Persian sentences.
 */
using MemoryPack;
using BRITETO.Components;
using System.Text;

namespace BRITETO.Models.CommandModels.Parameters;

/// <summary>
/// پارامتر تفسیرشده‌ی سمت سرور/اجرای دستور گزارش رسید و پرداخت. هر فیلد خالی یعنی «بدون شرط».
/// </summary>
[MemoryPackable]
public partial class HolooReceiptParsedParameter
{
    public required string? CustomerName { get; set; }
    public required string? Date { get; set; }
    public required string? TotalAmount { get; set; }
    public required string? Description { get; set; }

    /// <summary>
    /// All four checks must pass, and the &amp;&amp; chain stops at the first field that fails.
    /// </summary>
    public bool Verify() => CommandParameterRules.IsSearch(CustomerName)
        && CommandParameterRules.IsDateRange(Date)
        && CommandParameterRules.IsFloatRange(TotalAmount)
        && CommandParameterRules.IsSearch(Description);

    public override string ToString()
    {
        var sb = new StringBuilder();

        // A filter adds its line only when TryParse succeeds. Fields that don't parse are skipped,
        // so the result can be an empty string.
        if (StringSearch.TryParse(CustomerName, out var customer))
            sb.AppendLine($"نام طرف حساب {customer.ToPersian()} باشد.");
        if (DateTimeRange.TryParse(Date, out var dateRange))
            sb.AppendLine($"تاریخ {dateRange.ToPersian()} باشد.");
        if (FloatRange.TryParse(TotalAmount, out var amountRange))
            sb.AppendLine($"مبلغ کل {amountRange.ToPersianPrice()} باشد.");
        if (StringSearch.TryParse(Description, out var description))
            sb.AppendLine($"توضیحات {description.ToPersian()} باشد.");

        return sb.ToString();
    }
}

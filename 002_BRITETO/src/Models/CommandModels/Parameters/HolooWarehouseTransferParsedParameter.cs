using MemoryPack;
using BRITETO.Components;
using System.Text;

namespace BRITETO.Models.CommandModels.Parameters;

/// <summary>
/// پارامتر تفسیرشده‌ی سمت سرور/اجرای دستور گزارش انتقال انبار به انبار. هر فیلد خالی یعنی «بدون
/// شرط».
/// </summary>
[MemoryPackable]
public partial class HolooWarehouseTransferParsedParameter
{
    public required string? ProductName { get; set; }
    public required string? Date { get; set; }

    /// <summary>
    /// Both filters must pass, using the same rules as the receipt filters.
    /// </summary>
    public bool Verify() => CommandParameterRules.IsSearch(ProductName)
        && CommandParameterRules.IsDateRange(Date);

    public override string ToString()
    {
        var sb = new StringBuilder();

        // Lines appear only for filters that parse, so the result can be empty.
        if (StringSearch.TryParse(ProductName, out var product))
            sb.AppendLine($"نام کالا {product.ToPersian()} باشد.");
        if (DateTimeRange.TryParse(Date, out var dateRange))
            sb.AppendLine($"تاریخ {dateRange.ToPersian()} باشد.");

        return sb.ToString();
    }
}

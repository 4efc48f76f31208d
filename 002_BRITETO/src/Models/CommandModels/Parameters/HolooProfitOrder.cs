namespace BRITETO.Models.CommandModels.Parameters;

/// <summary>
/// ترتیب نمایش ردیف‌های سود و زیان (فروش/خرید/سود) در گزارش.
/// </summary>
public enum HolooProfitOrder
{
    /// <summary>
    /// Values are implicit (0 to 3 in order), so reordering renumbers them.
    /// </summary>
    Date, // تاریخ
    GrossProfit, // سود ناخالص
    TotalSales, // جمع فروش خالص
    MarginPercent, // درصد سود
}

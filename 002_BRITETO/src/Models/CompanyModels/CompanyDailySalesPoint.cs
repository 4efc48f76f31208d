namespace BRITETO.Models.CompanyModels;

/// <summary>
/// جمع فروش های یک روز یک مرکز
/// </summary>
public sealed class CompanyDailySalesPoint
{
    /// <summary>
    /// تاریخ خورشیدی yyyy/MM/dd
    /// </summary>
    public string Date { get; set; } = string.Empty;

    /// <summary>
    /// جمع خالص فروش ها در این روز
    /// </summary>
    public decimal TotalSales { get; set; }

    /// <summary>
    /// تعداد فاکتورهای فروش در این روز
    /// </summary>
    public int InvoiceCount { get; set; }
}

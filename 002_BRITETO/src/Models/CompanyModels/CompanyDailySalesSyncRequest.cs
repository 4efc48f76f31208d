namespace BRITETO.Models.CompanyModels;

/// <summary>
/// درخواست همگام سازی جمع فروش های روزانه یک مرکز
/// </summary>
public sealed class CompanyDailySalesSyncRequest
{
    /// <summary>
    /// روزهای دارای فروش
    /// </summary>
    public List<CompanyDailySalesPoint> Days { get; set; } = [];
}

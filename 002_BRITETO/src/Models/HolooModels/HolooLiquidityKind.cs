namespace BRITETO.Models.HolooModels;

/// <summary>
/// نوع منبع نقدینگی در دیتابیس هلو
/// </summary>
public enum HolooLiquidityKind
{
    /// <summary>
    /// Bank is 0 here and 1 in HolooLiquidityKindFilter, where All takes 0.
    /// </summary>
    Bank, // بانک
    Cash, // نقدی
}

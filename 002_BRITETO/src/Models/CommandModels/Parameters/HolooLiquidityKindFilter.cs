namespace BRITETO.Models.CommandModels.Parameters;

public enum HolooLiquidityKindFilter
{
    /// <summary>
    /// All is 0, the default of an unset field. Bank is 1 here but 0 in HolooLiquidityKind.
    /// </summary>
    All, // همه
    Bank, // بانکی
    Cash, // نقدی
}

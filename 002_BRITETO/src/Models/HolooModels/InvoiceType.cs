namespace BRITETO.Models.HolooModels;

public enum InvoiceType
{
    /// <summary>
    /// 0 lies outside the character codes below, so it stands for no TypeFin filter.
    /// </summary>
    None = 0, // Filter TypeFin

    /// <summary>
    /// Each value is the char code of the letter, so 'K' is 75.
    /// </summary>
    Buy = 'K', // 75
    Sell = 'F', // 70
    ReturnFromBuy = 'X', // 88
    ReturnFromSell = 'Y', // 89
    Trash = 'Z', // 90
    Cancelled = 'Q' // 81
}

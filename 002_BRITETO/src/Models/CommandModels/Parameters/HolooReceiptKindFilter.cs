namespace BRITETO.Models.CommandModels.Parameters;

public enum HolooReceiptKindFilter
{
    /// <summary>
    /// All is 0, the default of an unset field. The other members follow in order.
    /// </summary>
    All,     // همه
    Cash,    // فقط صندوق
    Pos,     // فقط پوز
    Edited,  // سندهای ویرایش شده
}

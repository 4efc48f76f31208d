namespace BRITETO.Models.CommandModels.Parameters;

/// <summary>
/// جستجو در دفتر کل و معین
/// </summary>
public enum HolooAccountCommandType
{
    /// <summary>
    /// Values are implicit (0, 1, 2 in order), so inserting or reordering members renumbers them.
    /// </summary>
    General, // دفتر کل و معین
    GeneralWithDebitAndCredit, // دفتر کل و معین بدهکار و بستانکار
    Bill, // دفتر کل و معین اسناد حسابداری
}

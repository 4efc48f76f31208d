namespace BRITETO.Models.CommandModels.Parameters;

/// <summary>
/// جستجو در حساب های حسابداری
/// </summary>
public enum HolooCustomerCommandType
{
    /// <summary>
    /// Values are implicit (0 to 2 in order), so reordering renumbers them.
    /// </summary>
    Normal, // عادی
    NormalWithDebitAndCredit, // عادی بدهکار و بستانکار
    Bill, // اسناد حسابداری
}

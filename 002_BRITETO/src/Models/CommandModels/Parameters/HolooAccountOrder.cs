namespace BRITETO.Models.CommandModels.Parameters;

/// <summary>
/// ترتیب نمایش سرفصل‌های سند در گزارش حساب‌ها/دفتر کل.
/// </summary>
public enum HolooAccountOrder
{
    /// <summary>
    /// Values are implicit (0 to 3 in order), so reordering renumbers them.
    /// </summary>
    Number, // کد حساب
    Name, // نام حساب
    Debit, // جمع بدهکار
    Credit, // جمع بستانکار
}

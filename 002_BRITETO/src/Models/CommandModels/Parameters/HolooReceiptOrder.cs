namespace BRITETO.Models.CommandModels.Parameters;

/// <summary>
/// ترتیب نمایش سند ها در گزارش رسید و پرداخت.
/// </summary>
public enum HolooReceiptOrder
{
    /// <summary>
    /// Values are implicit (0 to 3 in order), so reordering renumbers them.
    /// </summary>
    Date, // تاریخ
    TotalAmount, // جمع سند
    CashAmount, // جمع صندوق
    PosAmount, // جمع پوز
}

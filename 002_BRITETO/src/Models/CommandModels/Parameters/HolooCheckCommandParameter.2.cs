namespace BRITETO.Models.CommandModels.Parameters;

public enum HolooCheckDirectionFilter
{
    /// <summary>
    /// All is 0, the default of an unset field. Incoming is 1 here but 0 in HolooCheckDirection, so
    /// a plain cast shifts by one.
    /// </summary>
    All,        // همه
    Incoming,   // در وضعیت دریافتی
    Outgoing,   // در وضعیت پرداختی
}

public enum HolooCheckStatusFilter
{
    /// <summary>
    /// All is 0. Open is 1 here but 0 in HolooCheckStatus, so a plain cast between them shifts
    /// every status by one.
    /// </summary>
    All,
    Open,           // بازنشده/جاری
    InCollection,   // در جریان وصول/اقدام
    Cleared,        // واصل/پاس شده/تسویه
    Endorsed,       // خرج شده
    Bounced,        // برگشتی
    Voided,         // ابطال شده
}

/// <summary>
/// ترتیب نمایش چک‌ها در گزارش سررسید.
/// </summary>
public enum HolooCheckOrder
{
    DueDate,  // تاریخ سررسید
    IssueDate, // تاریخ صدور
    Amount, // مبلغ
    Number, // شماره چک
}

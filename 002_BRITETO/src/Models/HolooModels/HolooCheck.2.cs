namespace BRITETO.Models.HolooModels;

/// <summary>
/// نقشه نوع چک حسابداری در دیتابیس هلو
/// </summary>
public enum HolooCheckDirection
{
    /// <summary>
    /// Incoming is 0 here and 1 in HolooCheckDirectionFilter, so converting needs a shift by one.
    /// </summary>
    Incoming, // دریافتی
    Outgoing, // پرداختی
}

/// <summary>
/// نقشه وضعیت چک حسابداری در دیتابیس هلو
/// </summary>
public enum HolooCheckStatus
{
    /// <summary>
    /// Open is 0 here and 1 in HolooCheckStatusFilter, where All takes 0.
    /// </summary>
    Open,          // بازنشده/جاری
    InCollection,  // در جریان وصول/اقدام
    Cleared,       // واصل/پاس شده/تسویه
    Endorsed,      // خرج شده
    Bounced,       // برگشتی
    Voided,        // ابطال شده
}

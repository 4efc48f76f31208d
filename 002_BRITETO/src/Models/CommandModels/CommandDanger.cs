namespace BRITETO.Models.CommandModels;

/// <summary>
/// طبقهٔ خطر یک فرمان
/// </summary>
public enum CommandDanger : byte
{
    /// <summary>
    /// فقط خواندن — بدون اثر روی هیچ داده و دستگاه
    /// </summary>
    Read = 0,

    /// <summary>
    /// تغییر دادهٔ نمایشی یا پیکربندی بدون اثر روی داده های دستگاه یا سازمان
    /// </summary>
    ChangeConfiguration = 1,

    /// <summary>
    /// تغییر دادهٔ دستگاه یا سازمان که امکان بازگردانی دارد
    /// </summary>
    ModifyReversible = 2,

    /// <summary>
    /// تغییر داده های دستگاه یا سازمان که امکان بازگردانی ندارد
    /// </summary>
    ModifyIrreversible = 3,

    /// <summary>
    /// فرمانی که دستگاه خاموش یا سرویس این نرم افزار متوقف می شود
    /// </summary>
    Destructive = 4
}

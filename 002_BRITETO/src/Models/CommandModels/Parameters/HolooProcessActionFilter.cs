namespace BRITETO.Models.CommandModels.Parameters;

public enum HolooProcessActionFilter
{
    /// <summary>
    /// All is 0, the default of an unset field. The other members follow in order.
    /// </summary>
    All, //همه
    Add, // افزودن
    Edit, // اصلاح/ویرایش
    Delete, // حذف
    Login, // ورود
    Print, // چاپ
}

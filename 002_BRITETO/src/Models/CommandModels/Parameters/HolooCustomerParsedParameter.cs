using System.Text;
using MemoryPack;
using BRITETO.Components;

namespace BRITETO.Models.CommandModels.Parameters;

/// <summary>
/// پارامتر های تحلیل شده طرف حساب های هلوو
/// </summary>
[MemoryPackable]
public partial class HolooCustomerParsedParameter
{
    #region Properties

    /// <summary>
    /// Optional Code field
    /// </summary>
    public string? Code { get; set; }

    /// <summary>
    /// Optional Name field
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// تلفن
    /// </summary>
    public string? Phone { get; set; }

    /// <summary>
    /// موبایل
    /// </summary>
    public string? Mobile { get; set; }

    /// <summary>
    /// آدرس
    /// </summary>
    public string? Address { get; set; }

    /// <summary>
    /// قابل پرداخت
    /// </summary>
    public string? Debit { get; set; }

    /// <summary>
    /// قابل دریافت
    /// </summary>
    public string? Credit { get; set; }
    #endregion Properties

    #region Methods

    /// <summary>
    /// دریافت رشته پارامتر ها
    /// </summary>
    /// <returns>رشته پارامتر ها</returns>
    public override string ToString()
    {
        // Each filter that parses adds one line, in a fixed order: code, name, phone, mobile,
        // address, debit, credit.
        var stringBuilder = new StringBuilder();

        // A field that is null or fails to parse is left out silently; the null-forgiving operator
        // relies on TryParse giving a value whenever it returns true.
        if (StringSearch.TryParse(Code, out var codeSearch))
            stringBuilder.AppendLine($"کد مشتری {codeSearch!.ToPersian()} باشد.");

        if (StringSearch.TryParse(Name, out var nameSearch))
            stringBuilder.AppendLine($"نام مشتری {nameSearch!.ToPersian()} باشد.");

        if (StringSearch.TryParse(Phone, out var phoneSearch))
            stringBuilder.AppendLine($"شماره تلفن {phoneSearch!.ToPersian()} باشد.");

        if (StringSearch.TryParse(Mobile, out var mobileSearch))
            stringBuilder.AppendLine($"شماره موبایل {mobileSearch!.ToPersian()} باشد.");

        if (StringSearch.TryParse(Address, out var addressSearch))
            stringBuilder.AppendLine($"آدرس {addressSearch!.ToPersian()} باشد.");

        // Debit and Credit are read as numeric ranges, not text searches, and are written as
        // prices.
        if (FloatRange.TryParse(Debit, out var debitRange))
            stringBuilder.AppendLine($"مبلغ بدهکاری {debitRange!.ToPersianPrice()} باشد.");

        if (FloatRange.TryParse(Credit, out var creditRange))
            stringBuilder.AppendLine($"مبلغ بستانکاری {creditRange!.ToPersianPrice()} باشد.");

        // An empty string comes back when no field parses, not null, so callers see an empty
        // description rather than a missing one.
        return stringBuilder.ToString();
    }
    #endregion Methods
}

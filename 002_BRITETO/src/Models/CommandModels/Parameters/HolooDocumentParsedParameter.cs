using System.Text;
using MemoryPack;
using BRITETO.Components;

namespace BRITETO.Models.CommandModels.Parameters;

/// <summary>
/// پارامتر های تحلیل شده اسناد هلوو
/// </summary>
[MemoryPackable]
public partial class HolooDocumentParsedParameter
{
    #region Properties

    /// <summary>
    /// Optional Code field
    /// </summary>
    public string? Code { get; set; }

    /// <summary>
    /// کد ممیزی
    /// </summary>
    public string? TrailCode { get; set; }

    /// <summary>
    /// Optional DateTime field
    /// </summary>
    public string? DateTime { get; set; }

    /// <summary>
    /// Optional Debit field
    /// </summary>
    public string? Debit { get; set; }

    /// <summary>
    /// Optional Credit field
    /// </summary>
    public string? Credit { get; set; }

    /// <summary>
    /// Optional AccountName field
    /// </summary>
    public string? AccountName { get; set; }

    /// <summary>
    /// Optional Description field
    /// </summary>
    public string? Description { get; set; }
    #endregion Properties

    #region Methods

    /// <summary>
    /// دریافت رشته پارامتر ها
    /// </summary>
    /// <returns>رشته پارامتر ها</returns>
    public override string ToString()
    {
        var stringBuilder = new StringBuilder();

        // Code and TrailCode are whole-number ranges, not text searches; the null passed to
        // ToPersian is an explicit argument and is kept as it stands.
        if (IntRange.TryParse(Code, out var codeSearch))
            stringBuilder.AppendLine($"کد سند {codeSearch!.ToPersian(null)} باشد.");

        if (IntRange.TryParse(TrailCode, out var trailCodeSearch))
            stringBuilder.AppendLine($"کد ممیزی {trailCodeSearch!.ToPersian(null)} باشد.");

        // The DateTime property hides the System.DateTime type name inside this class, so writing
        // DateTime here means this string property.
        if (DateTimeRange.TryParse(DateTime, out var dateTimeRange))
            stringBuilder.AppendLine($"تاریخ سند {dateTimeRange!.ToPersian()} باشد.");

        // Lines are written in this order: code, trail code, date, account name, description,
        // debit, credit. This differs from the order the properties are declared in.
        if (StringSearch.TryParse(AccountName, out var accountNameSearch))
            stringBuilder.AppendLine($"نام سرفصل {accountNameSearch!.ToPersian()} باشد.");

        if (StringSearch.TryParse(Description, out var descriptionSearch))
            stringBuilder.AppendLine($"توضیحات {descriptionSearch!.ToPersian()} باشد.");

        // A field that fails to parse adds no line and raises no error.
        if (FloatRange.TryParse(Debit, out var debitRange))
            stringBuilder.AppendLine($"مبلغ بدهکاری {debitRange!.ToPersianPrice()} باشد.");

        if (FloatRange.TryParse(Credit, out var creditRange))
            stringBuilder.AppendLine($"مبلغ بستانکاری {creditRange!.ToPersianPrice()} باشد.");

        // Gives an empty string when no filter parses.
        return stringBuilder.ToString();
    }
    #endregion Methods
}

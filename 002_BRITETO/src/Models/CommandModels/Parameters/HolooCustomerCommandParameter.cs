using System.Text;
using System.Text.Json.Serialization;
using MemoryPack;
using BRITETO.Components;

namespace BRITETO.Models.CommandModels.Parameters;

/// <summary>
/// پارامتر های فرمان فهرست طرف حساب های هلوو
/// </summary>
[MemoryPackable]
public partial class HolooCustomerCommandParameter : ICommandParameter
{
    #region Properties

    /// <summary>
    /// Marked JsonIgnore so JSON output carries no Type field; GetCommandType returns the same
    /// value, so both must change together.
    /// </summary>
    [JsonIgnore]
    public const CommandType Type = CommandType.HolooCustomer;

    /// <summary>
    /// مرتب سازی بر اساس
    /// </summary>
    public HolooCustomerOrder OrderBy { get; set; }

    /// <summary>
    /// مرتب سازی نزولی
    /// درجا
    /// </summary>
    public bool OrderDesc { get; set; }

    /// <summary>
    /// نوع طرف حساب
    /// درجا
    /// </summary>
    public HolooCustomerType HolooCustomerType { get; set; }

    /// <summary>
    /// کنترل فاکتور معلق
    /// درجا
    /// </summary>
    public bool ProcessDebitAndCredit { get; set; } = true;

    /// <summary>
    /// پارامتر های تحلیل شده طرف حساب
    /// </summary>
    public HolooCustomerParsedParameter? Parameter { get; set; }

    #endregion Properties

    #region Methods

    /// <summary>
    /// نوع فرمان
    /// </summary>
    /// <returns>نوع فرمان</returns>
    public CommandType GetCommandType() => CommandType.HolooCustomer;

    /// <summary>
    /// ایا پارامتر ها کامل هستند
    /// </summary>
    /// <returns>ایا پارامتر ها کامل هستند</returns>
    public bool Verify() => true;

    /// <summary>
    /// دریافت نام کوتاه فرمان
    /// </summary>
    /// <returns>نام کوتاه فرمان</returns>
    public string GetShortName(string? companyName = null)
    {
        var stringBuilder = new StringBuilder("طرف حساب های ");

        // Only DebitOnly and CreditOnly add a word; any other account type leaves the title as
        // plain "طرف حساب های" with no filter word.
        switch (HolooCustomerType)
        {
            case HolooCustomerType.DebitOnly:
                stringBuilder.Append("بدهکار ");
                break;

            case HolooCustomerType.CreditOnly:
                stringBuilder.Append("بستانکار ");
                break;
        }

        // The company part is added only when a non-blank name is given; null, empty or
        // whitespace-only names are skipped.
        if (!string.IsNullOrWhiteSpace(companyName))
            stringBuilder.Append($" شرکت {Converters.FixCompanyName(companyName)}");

        // An OrderBy value not listed here falls back to "نام", the same text as Name, so the
        // title cannot tell them apart.
        stringBuilder.Append(" مرتب شده بر اساس " + OrderBy switch
        {
            HolooCustomerOrder.Name => "نام",
            HolooCustomerOrder.Number => "شماره",
            HolooCustomerOrder.Debit => "مبلغ بدهکاری",
            HolooCustomerOrder.Credit => "مبلغ بستانکاری",
            _ => "نام",
        });
        // Only descending order is marked; ascending adds nothing.
        stringBuilder.Append(OrderDesc ? " (نزولی)" : "");

        return stringBuilder.ToString();
    }

    /// <summary>
    /// دریافت توضیحات فرمان
    /// </summary>
    /// <returns>توضیحات فرمان</returns>
    public string? GetDescription()
    {
        // Null when no parsed parameter is set, so callers must allow a missing description.
        return Parameter?.ToString();
    }

    #endregion Methods
}

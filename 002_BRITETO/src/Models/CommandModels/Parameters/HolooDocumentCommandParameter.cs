using System.Text;
using System.Text.Json.Serialization;
using MemoryPack;
using BRITETO.Components;

namespace BRITETO.Models.CommandModels.Parameters;

/// <summary>
/// پارامتر های فرمان فهرست اسناد هلوو
/// </summary>
[MemoryPackable]
public partial class HolooDocumentCommandParameter : ICommandParameter
{
    #region Properties

    /// <summary>
    /// Kept out of JSON output; it must match the value GetCommandType returns.
    /// </summary>
    [JsonIgnore]
    public const CommandType Type = CommandType.HolooDocument;

    /// <summary>
    /// مرتب سازی بر اساس
    /// </summary>
    public HolooDocumentOrder OrderBy { get; set; }

    /// <summary>
    /// مرتب سازی نزولی
    /// درجا
    /// </summary>
    public bool OrderDesc { get; set; }

    /// <summary>
    /// پارامتر های تحلیل شده اسناد
    /// </summary>
    public HolooDocumentParsedParameter? Parameter { get; set; }

    #endregion Properties

    #region Methods

    /// <summary>
    /// نوع فرمان
    /// </summary>
    /// <returns>نوع فرمان</returns>
    public CommandType GetCommandType() => CommandType.HolooDocument;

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
        // The title starts with a space, unlike the customer title; the company and order parts
        // below also start with a space.
        var stringBuilder = new StringBuilder(" اسناد");
        // A company name is added only when it is not null, empty or whitespace.
        if (!string.IsNullOrWhiteSpace(companyName))
            stringBuilder.Append($" شرکت {Converters.FixCompanyName(companyName)}");

        // Unknown OrderBy values fall back to "شماره", the same text as Code.
        stringBuilder.Append(" مرتب شده بر اساس " + OrderBy switch
        {
            HolooDocumentOrder.Code => "شماره",
            HolooDocumentOrder.DateTime => "تاریخ",
            HolooDocumentOrder.Debit => "مبلغ بدهکاری",
            HolooDocumentOrder.Credit => "مبلغ بستانکاری",
            _ => "شماره",
        });
        // Only descending order adds a marker to the title.
        stringBuilder.Append(OrderDesc ? " (نزولی)" : "");

        return stringBuilder.ToString();
    }

    /// <summary>
    /// دریافت توضیحات فرمان
    /// </summary>
    /// <returns>توضیحات فرمان</returns>
    public string? GetDescription()
    {
        // Returns null when Parameter is unset.
        return Parameter?.ToString();
    }

    #endregion Methods
}

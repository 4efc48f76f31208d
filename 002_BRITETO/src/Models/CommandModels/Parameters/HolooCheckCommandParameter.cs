using System.Text;
using MemoryPack;
using BRITETO.Components;
using System.Text.Json.Serialization;

namespace BRITETO.Models.CommandModels.Parameters;

/// <summary>
/// پارامترهای یک فرمان گزارش چک (واگن/مجزا) پس از الصاق به درگاه سامی، قابل ذخیره در جدول <see cref="Command.Command"/>
/// </summary>
[MemoryPackable]
public partial class HolooCheckCommandParameter : ICommandParameter
{
    [JsonIgnore]
    public const CommandType Type = CommandType.HolooCheck;

    public HolooCheckOrder OrderBy { get; set; }

    public bool OrderDesc { get; set; }

    public HolooCheckDirectionFilter Direction { get; set; }

    public HolooCheckStatusFilter Status { get; set; }

    /// <summary>
    /// پارامترهای جستجو که از ربات گرفته شده
    /// به استثناء صفحه کنونی و تعداد داده در هر صفحه، که در پارامترهای پرسوجوی درخواست (dynamicParameter) قرار دارند
    /// </summary>
    public HolooCheckParsedParameter? Parameter { get; set; }

    public CommandType GetCommandType() => Type;

    /// <summary>
    /// With no search parameters there is nothing to check, so the command counts as valid.
    /// </summary>
    public bool Verify() => Parameter?.Verify() ?? true;

    public string GetShortName(string? companyName = null)
    {
        var sb = new StringBuilder("چک های");

        // Direction values without a case append nothing and leave the generic cheque title.
        switch (Direction)
        {
            case HolooCheckDirectionFilter.Incoming: sb.Append(" دریافتی"); break;
            case HolooCheckDirectionFilter.Outgoing: sb.Append(" پرداختی"); break;
        }

        // Status values without a case likewise add no status wording.
        switch (Status)
        {
            case HolooCheckStatusFilter.Open: sb.Append(" نزد صندوق"); break;
            case HolooCheckStatusFilter.InCollection: sb.Append(" در جریان وصول"); break;
            case HolooCheckStatusFilter.Cleared: sb.Append(" وصول شده"); break;
            case HolooCheckStatusFilter.Endorsed: sb.Append(" خرج شده"); break;
            case HolooCheckStatusFilter.Bounced: sb.Append(" برگشتی"); break;
            case HolooCheckStatusFilter.Voided: sb.Append(" ابطال شده"); break;
        }

        // A null, empty or whitespace-only company name is left out of the title.
        if (!string.IsNullOrWhiteSpace(companyName))
            sb.Append($" شرکت {Converters.FixCompanyName(companyName)}");

        // An OrderBy value with no label of its own falls back to the due-date wording, so the
        // title always names a sort key.
        var x = OrderBy switch
        {
            HolooCheckOrder.DueDate => "تاریخ سررسید",
            HolooCheckOrder.IssueDate => "تاریخ صدور",
            HolooCheckOrder.Amount => "مبلغ",
            HolooCheckOrder.Number => "شماره چک",
            _ => "تاریخ سررسید"
        };
        sb.Append(" مرتب شده بر اساس " + x);
        // Only descending order is marked; ascending adds nothing to the title.
        sb.Append(OrderDesc ? " (نزولی)" : "");

        return sb.ToString();
    }

    /// <summary>
    /// Null when no search parameters were given.
    /// </summary>
    public string? GetDescription() => Parameter?.ToString();
}

/// <summary>
/// پارامترهای جستجو که از ربات گرفته می‌شود.
/// مسئولیت این کلاس تنها نگهداری پارامترها، تعیین صحت پارامترها و نمایش تمام پارامترها به انسان است.
/// </summary>
[MemoryPackable]
public partial class HolooCheckParsedParameter
{
    public string? Number { get; set; }

    public string? SayadNumber { get; set; }

    public string? CustomerName { get; set; }

    public string? BankName { get; set; }

    public string? DueDate { get; set; }

    public string? Amount { get; set; }

    public string? Description { get; set; }

    /// <summary>
    /// از صحیح بودن مقادیر اطمینان حاصل می‌کند
    /// </summary>
    public bool Verify() =>
        CommandParameterRules.IsSearch(Number) &&
        CommandParameterRules.IsSearch(SayadNumber) &&
        CommandParameterRules.IsSearch(CustomerName) &&
        CommandParameterRules.IsSearch(BankName) &&
        CommandParameterRules.IsDateRange(DueDate) &&
        CommandParameterRules.IsFloatRange(Amount) &&
        CommandParameterRules.IsSearch(Description);

    /// <summary>
    /// پارامترها را به زبان انسانی ترجمه و باز می‌گرداند
    /// </summary>
    public override string ToString()
    {
        var sb = new StringBuilder();

        // Each filter adds one line only when its text parses. If none parse, the result is an
        // empty string.
        if (StringSearch.TryParse(Number, out var numberSearch))
            sb.AppendLine($"شماره چک {numberSearch.ToPersian()} باشد.");
        if (StringSearch.TryParse(SayadNumber, out var sayadSearch))
            sb.AppendLine($"شناسه صیاد {sayadSearch.ToPersian()} باشد.");
        if (StringSearch.TryParse(CustomerName, out var customerSearch))
            sb.AppendLine($"نام طرف حساب {customerSearch.ToPersian()} باشد.");
        if (StringSearch.TryParse(BankName, out var bankSearch))
            sb.AppendLine($"نام بانک {bankSearch.ToPersian()} باشد.");

        if (DateTimeRange.TryParse(DueDate, out var dueDateRange))
            sb.AppendLine($"تاریخ سررسید {dueDateRange.ToPersian()} باشد.");

        // The amount range is worded as a price, unlike the other filters.
        if (FloatRange.TryParse(Amount, out var amount))
            sb.AppendLine($"مبلغ چک {amount.ToPersianPrice()} باشد.");

        if (StringSearch.TryParse(Description, out var descSearch))
            sb.AppendLine($"توضیحات {descSearch.ToPersian()} باشد.");

        return sb.ToString();
    }
}

using System.Text;
using MemoryPack;
using BRITETO.Components;
using System.Text.Json.Serialization;

namespace BRITETO.Models.CommandModels.Parameters;

/// <summary>
/// پارامترهای یک فرمان گزارش موجودی نقد و بانک (واگن/مجزا) پس از الصاق به درگاه سامی، قابل ذخیره در جدول <see cref="Command.Command"/>
/// </summary>
[MemoryPackable]
public partial class HolooLiquidityCommandParameter : ICommandParameter
{
    [JsonIgnore]
    public const CommandType Type = CommandType.HolooLiquidity;

    public HolooLiquidityKindFilter Kind { get; set; }

    public bool OrderDesc { get; set; }

    /// <summary>
    /// پارامترهای جستجو که از ربات گرفته شده
    /// به استثناء صفحه کنونی و تعداد داده در هر صفحه، که در پارامترهای پرسوجوی درخواست (dynamicParameter) قرار دارند
    /// </summary>
    public HolooLiquidityParsedParameter? Parameter { get; set; }

    public CommandType GetCommandType() => Type;

    /// <summary>
    /// A missing Parameter means no filters, which always passes verification.
    /// </summary>
    public bool Verify() => Parameter?.Verify() ?? true;

    public string GetShortName(string? companyName = null)
    {
        var sb = new StringBuilder("موجودی نقد و بانک");

        // Kind values without a case keep the base title.
        switch (Kind)
        {
            case HolooLiquidityKindFilter.Bank: sb.Append(" (حساب\u200Cهای بانکی)"); break;
            case HolooLiquidityKindFilter.Cash: sb.Append(" (صندوق\u200Cها)"); break;
        }

        if (!string.IsNullOrWhiteSpace(companyName))
            sb.Append($" شرکت {Converters.FixCompanyName(companyName)}");

        return sb.ToString();
    }

    /// <summary>
    /// Null rather than empty when no search parameters exist.
    /// </summary>
    public string? GetDescription() => Parameter?.ToString();
}

/// <summary>
/// پارامترهای جستجو که از ربات گرفته می‌شود.
/// مسئولیت این کلاس تنها نگهداری پارامترها، تعیین صحت پارامترها و نمایش تمام پارامترها به انسان است.
/// </summary>
[MemoryPackable]
public partial class HolooLiquidityParsedParameter
{
    public string? Name { get; set; }

    public string? AccountNumber { get; set; }

    /// <summary>
    /// از صحیح بودن مقادیر اطمینان حاصل می‌کند
    /// </summary>
    public bool Verify() =>
        CommandParameterRules.IsSearch(Name) &&
        CommandParameterRules.IsSearch(AccountNumber);

    /// <summary>
    /// پارامترها را به زبان انسانی ترجمه و باز می‌گرداند
    /// </summary>
    public override string ToString()
    {
        var sb = new StringBuilder();

        // Lines are added only for filters that parse, so with none the description is an empty
        // string.
        if (StringSearch.TryParse(Name, out var nameSearch))
            sb.AppendLine($"نام حساب/صندوق {nameSearch.ToPersian()} باشد.");
        if (StringSearch.TryParse(AccountNumber, out var accountSearch))
            sb.AppendLine($"شماره حساب {accountSearch.ToPersian()} باشد.");

        return sb.ToString();
    }
}

/*
 * Holds the parameters of a product-list command: group codes, sort order and a set of raw filter
 * strings, all serializable with MemoryPack. GetShortName builds a Persian title from group and
 * company names that the caller must supply, because only codes are stored here. GetDescription
 * defers to the nested parsed parameter, whose ToString turns each filter that parses into one
 * Persian sentence.
 */
using MemoryPack;
using BRITETO.Models.RelationModels;
using System;
using System.Text;
using System.Text.Json.Serialization;

namespace BRITETO.Models.CommandModels.Parameters
{
    [MemoryPackable]
    public partial class HolooProductCommandParameter : ICommandParameter
    {
        /// <summary>
        /// Type is a compile-time constant that matches GetCommandType's result.
        /// </summary>
        [JsonIgnore]
        public const CommandType Type = CommandType.HolooProduct;
        public string MainGroupCode { get; set; }
        public string SubGroupCode { get; set; }
        public HolooProductOrder OrderBy { get; set; }
        public bool OrderDesc { get; set; }
        public HolooProductParsedParameter Parameter { get; set; }
        public CommandType GetCommandType()
        {
            return CommandType.HolooProduct;
        }
        /// <summary>
        /// No field is checked, so every instance passes, including one whose properties are all
        /// null.
        /// </summary>
        public bool Verify()
        {
            return true;
        }
        /// <summary>
        /// Group text is added only when MainGroupCode is non-blank and the caller passed at least
        /// one name. A non-blank SubGroupCode selects subGroupName; otherwise mainGroupName is
        /// used, and a null name is replaced by a Persian placeholder. For example, MainGroupCode
        /// "1", SubGroupCode "", mainGroupName "A" and subGroupName null give the group label with
        /// "A".
        /// </summary>
        public string GetShortName(string companyName = null, string mainGroupName = null, string subGroupName = null)
        {
            var builder = new StringBuilder("کالا های");
            if (!string.IsNullOrWhiteSpace(MainGroupCode))
            {
                if (mainGroupName != null || subGroupName != null)
                {
                    builder.Append(!string.IsNullOrWhiteSpace(SubGroupCode) ? $" گروه بندی {subGroupName ?? "نامشخص"}" : $" گروه بندی {mainGroupName ?? "نامشخص"}");
                }
            }
            if (!string.IsNullOrWhiteSpace(companyName))
            {
                // The company name is passed through Converters.FixCompanyName before it is
                // appended.
                builder.Append($" شرکت {Components.Converters.FixCompanyName(companyName)}");
            }
            // Any OrderBy value not listed falls back to the same label as Category.
            builder.Append($" مرتب شده بر اساس {(OrderBy switch
            {
                HolooProductOrder.Name => "نام",
                HolooProductOrder.Quantity => "موجودی",
                HolooProductOrder.Category => "گروه",
                HolooProductOrder.PurchasePrice => "قیمت خرید",
                HolooProductOrder.RetailPrice => "قیمت فروش",
                _ => "گروه"
            })}");
            // Ascending order adds nothing; only descending order is marked.
            builder.Append(OrderDesc ? " (نزولی)" : "");
            return builder.ToString();
        }
        public string GetDescription()
        {
            // Returns null when no parsed parameter is attached.
            return Parameter?.ToString();
        }
    }

    [MemoryPackable]
    public partial class HolooProductParsedParameter
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string Quantity { get; set; }
        public string Description { get; set; }
        public string AveragePurchasePrice { get; set; }
        public string LastPurchasePrice { get; set; }
        public string RetailPrice { get; set; }
        public string DiscountRate { get; set; }
        public string LastSellPriceChange { get; set; }
        public string CreatedOn { get; set; }
        /// <summary>
        /// Each filter becomes one line only if its parser accepts the raw string. Text fields use
        /// StringSearch, prices, quantity and discount use FloatRange, and the two dates use
        /// DateTimeRange. Filters that are missing or fail to parse are skipped, so an instance
        /// with all fields null yields an empty string. Lines follow this method's order, not the
        /// property order.
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            if (Components.StringSearch.TryParse(Code, out var code))
            {
                builder.AppendLine($"کد کالا {code.ToPersian()} باشد.");
            }
            if (Components.StringSearch.TryParse(Name, out var name))
            {
                builder.AppendLine($"نام کالا {name.ToPersian()} باشد.");
            }
            if (Components.StringSearch.TryParse(Description, out var description))
            {
                builder.AppendLine($"توضیحات کالا {description.ToPersian()} باشد.");
            }
            if (Components.FloatRange.TryParse(AveragePurchasePrice, out var averagePurchasePrice))
            {
                builder.AppendLine($"متوسط قیمت خرید {averagePurchasePrice.ToPersianPrice()} باشد.");
            }
            if (Components.FloatRange.TryParse(LastPurchasePrice, out var lastPurchasePrice))
            {
                builder.AppendLine($"اخرین قیمت خرید {lastPurchasePrice.ToPersianPrice()} باشد.");
            }
            if (Components.FloatRange.TryParse(RetailPrice, out var retailPrice))
            {
                builder.AppendLine($"قیمت فروش {retailPrice.ToPersianPrice()} باشد.");
            }
            if (Components.FloatRange.TryParse(Quantity, out var quantity))
            {
                builder.AppendLine($"موجودی {quantity.ToPersianWholeNumber()} باشد.");
            }
            if (Components.FloatRange.TryParse(DiscountRate, out var discountRate))
            {
                builder.AppendLine($"درصد تخفیف {discountRate.ToPersianPercentage()} باشد.");
            }
            if (Components.DateTimeRange.TryParse(LastSellPriceChange, out var lastSellPriceChange))
            {
                builder.AppendLine($"اخرین تغییر قیمت فروش {lastSellPriceChange.ToPersian()} باشد.");
            }
            if (Components.DateTimeRange.TryParse(CreatedOn, out var createdOn))
            {
                builder.AppendLine($"تاریخ ساخت {createdOn.ToPersian()} باشد.");
            }
            return builder.ToString();
        }
    }
}

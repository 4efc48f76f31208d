using MemoryPack;

namespace BRITETO.Models.HolooModels;

[MemoryPackable]
public partial class HolooInvoiceLineItem
{
    /// <summary>
    /// MemoryPackOrder fixes each member's position in the binary layout, so existing numbers must
    /// never be reused or reordered. Id is required, so every line item must set it when created.
    /// Rates below are percentages from 0 to 100, so 9 means nine percent.
    /// </summary>
    [MemoryPackOrder(0)]
    public required int Id { get; set; }

    /// <summary>
    /// تعداد کالا
    /// </summary>
    [MemoryPackOrder(1)]
    public float? Quantity { get; set; }

    /// <summary>
    /// قیمت واحد 
    /// </summary>
    [MemoryPackOrder(2)]
    public float? UnitPrice { get; set; }

    /// <summary>
    /// نرخ تخفیف: بین 0 الی 100
    /// </summary>
    [MemoryPackOrder(3)]
    public float? DiscountRate { get; set; }

    /// <summary>
    /// نرخ مالیات: بین 0 الی 100
    /// </summary>
    [MemoryPackOrder(4)]
    public float? TaxRate { get; set; }

    /// <summary>
    /// نرخ عوارض: بین 0 الی 100
    /// </summary>
    [MemoryPackOrder(5)]
    public float? FeeRate { get; set; }

    /// <summary>
    /// نام کالا
    /// </summary>
    [MemoryPackOrder(6)]
    public string? ProductName { get; set; }

    /// <summary>
    /// شرح ردیف
    /// </summary>
    [MemoryPackOrder(7)]
    public string? Description { get; set; }
}

using MemoryPack;

namespace BRITETO.Models.HolooModels;

/// <summary>
/// سند مالی مدل هلو
/// </summary>
[MemoryPackable]
public partial class HolooDocument
{
    /// <summary>
    /// شماره شناسایی سند
    /// </summary>
    [MemoryPackOrder(0)]
    public int Id { get; set; }

    /// <summary>
    /// شماره سند
    /// null برای ایجاد یک شماره خودکار جدید
    /// </summary>
    [MemoryPackOrder(1)]
    public int? Code { get; set; }

    /// <summary>
    /// شماره رهگیری سند
    /// null برای ایجاد یک شماره خودکار جدید
    /// </summary>
    [MemoryPackOrder(2)]
    public int? TrailCode { get; set; }

    /// <summary>
    /// تاریخ سند به شمسی
    /// </summary>
    [MemoryPackOrder(3)]
    public DateTime? DateTime { get; set; }

    /// <summary>
    /// شرح سند
    /// </summary>
    [MemoryPackOrder(4)]
    public string? Description { get; set; }

    /// <summary>
    /// ردیف های سند
    /// </summary>
    [MemoryPackOrder(5)]
    public List<HolooDocumentLineItem> LineItems { get; set; } = [];
}

/// <summary>
/// ردیف های سند مالی مدل هلو
/// </summary>
[MemoryPackable]
public partial class HolooDocumentLineItem
{
    /// <summary>
    /// شماره شناسایی سند
    /// </summary>
    [MemoryPackOrder(0)]
    public int Id { get; set; }

    /// <summary>
    /// شماره حساب
    /// </summary>
    [MemoryPackOrder(1)]
    public string? AccountNumber { get; set; }

    /// <summary>
    /// نام حساب
    /// </summary>
    [MemoryPackOrder(2)]
    public string? AccountName { get; set; }

    /// <summary>
    /// مقدار بدهکار
    /// </summary>
    [MemoryPackOrder(3)]
    public float? Debit { get; set; }

    /// <summary>
    /// مقدار بستانکار
    /// </summary>
    [MemoryPackOrder(4)]
    public float? Credit { get; set; }

    /// <summary>
    /// شرح ردیف
    /// </summary>
    [MemoryPackOrder(5)]
    public string? Description { get; set; }
}

using MemoryPack;

namespace BRITETO.Models.HolooModels;

[MemoryPackable]
public partial class HolooCustomer
{
    /// <summary>
    /// شماره پروراه یا کد حسابداری
    /// GUID
    /// </summary>
    [MemoryPackOrder(0)]
    public required string Id { get; set; }

    /// <summary>
    /// شماره پروراه یا کد حسابداری
    /// </summary>
    [MemoryPackOrder(1)]
    public string? Code { get; set; }

    /// <summary>
    /// نام طرف حساب
    /// </summary>
    [MemoryPackOrder(2)]
    public string? Name { get; set; }

    /// <summary>
    /// تلفن
    /// </summary>
    [MemoryPackOrder(3)]
    public string? Phone { get; set; }

    /// <summary>
    /// موبایل
    /// </summary>
    [MemoryPackOrder(4)]
    public string? Mobile { get; set; }

    /// <summary>
    /// آدرس
    /// </summary>
    [MemoryPackOrder(5)]
    public string? Address { get; set; }

    /// <summary>
    /// مانده بدهکار
    /// </summary>
    [MemoryPackOrder(6)]
    public float? Debit { get; set; }

    /// <summary>
    /// مانده بستانکار
    /// </summary>
    [MemoryPackOrder(7)]
    public float? Credit { get; set; }

    /// <summary>
    /// شماره حساب بانکی
    /// </summary>
    [MemoryPackOrder(8)]
    public string? AccountNumber { get; set; }
}

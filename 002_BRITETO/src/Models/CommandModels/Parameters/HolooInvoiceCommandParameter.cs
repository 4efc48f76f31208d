using MemoryPack;
using BRITETO.Models.HolooModels;
using System.Text.Json.Serialization;

namespace BRITETO.Models.CommandModels.Parameters;

/// <summary>
/// پارامتر های فرمان فهرست فاکتور های هلوو
/// </summary>
[MemoryPackable]
public partial class HolooInvoiceCommandParameter : ICommandParameter
{
    [JsonIgnore]
    public const CommandType Type = CommandType.HolooInvoice;

    public HolooInvoiceOrder OrderBy { get; set; }
    public bool OrderDesc { get; set; }

    /// <summary>
    /// None lists every invoice type.
    /// </summary>
    public InvoiceType InvoiceType { get; set; }
    public HolooInvoiceParsedParameter? Parameter { get; set; }

    public CommandType GetCommandType() => CommandType.HolooInvoice;

    public byte[] GetContent() => MemoryPackSerializer.Serialize(this);

    /// <summary>
    /// A null Parameter means no filters, and it passes.
    /// </summary>
    public bool Verify() => Parameter?.Verify() ?? true;
}

/// <summary>
/// پارامتر های تحلیل شده فاکتور های هلوو، هم نام با کلید های مرتب سازی
/// </summary>
[MemoryPackable]
public partial class HolooInvoiceParsedParameter
{
    public string? Code { get; set; }
    public string? DateTime { get; set; }
    public string? CustomerName { get; set; }
    public string? TotalAmount { get; set; }

    public bool Verify() => CommandParameterRules.IsIntRange(Code)
        && CommandParameterRules.IsDateRange(DateTime)
        && CommandParameterRules.IsSearch(CustomerName)
        && CommandParameterRules.IsFloatRange(TotalAmount);
}

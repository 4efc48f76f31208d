namespace BRITETO.Models.CommandModels.Parameters;

/// <summary>
/// The sort key for invoice queries.
/// </summary>
public enum HolooInvoiceOrder
{
    Code,
    DateTime,
    CustomerName,
    TotalAmount
}

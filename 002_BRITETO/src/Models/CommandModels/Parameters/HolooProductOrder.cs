namespace BRITETO.Models.CommandModels.Parameters;

/// <summary>
/// The sort key for product queries.
/// </summary>
public enum HolooProductOrder
{
    Name,
    Quantity,
    Category,
    PurchasePrice,
    RetailPrice
}

namespace BRITETO.Models.CommandModels.Parameters;

/// <summary>
/// The sort key for customer queries.
/// </summary>
public enum HolooCustomerOrder
{
    Number,
    Name,
    Debit,
    Credit
}

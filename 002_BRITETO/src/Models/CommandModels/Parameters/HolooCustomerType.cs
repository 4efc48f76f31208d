namespace BRITETO.Models.CommandModels.Parameters;

public enum HolooCustomerType
{
    /// <summary>
    /// All, with value 0, applies no debit or credit filter.
    /// </summary>
    All, DebitOnly, CreditOnly
}

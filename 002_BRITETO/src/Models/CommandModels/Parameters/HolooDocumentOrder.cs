namespace BRITETO.Models.CommandModels.Parameters;

public enum HolooDocumentOrder
{
    Code,
    /// <summary>
    /// DateTime sorts by creation date first, then by creation time.
    /// </summary>
    DateTime, // First DateCreate, then TimeCreate
    Debit,
    Credit
}

namespace BRITETO.Models.ChangeModels;

/// <summary>
/// A single member, so every change here has the value 0.
/// </summary>
public enum CompanyOwnerChangeType
{
    Subscription
}

public enum OwnerDeviceChangeType
{
    Subscription
}

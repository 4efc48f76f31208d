namespace BRITETO.Models.PassiveModels;

/// <summary>
/// None is 0, the default.
/// </summary>
public enum TargetType
{
    None,
    Subscription
}

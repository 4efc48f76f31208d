using BRITETO.Models.PassiveModels;

namespace BRITETO.Models.ResponseModels.Parameters;

public enum ChangeType
{
    Add,
    Change,
    Remove
}

/// <summary>
/// ChangeType is required; Single and Double are optional lists and each may be null.
/// </summary>
public interface IChangeResponseParameter<T> : IResponseParameter
{
    public ChangeType ChangeType { get; set; } // Required
    public List<PassiveChangeObject<T>>? Single { get; set; } // Optional: Null by default
    public List<PassiveChangeObjectDouble<T>>? Double { get; set; } // Optional: Null by default
}

namespace BRITETO.Api;

/// <summary>
/// Marks an <see cref="ErrorCode"/> that is not tied to a device, company or owner.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public sealed class GlobalErrorAttribute : Attribute
{
}

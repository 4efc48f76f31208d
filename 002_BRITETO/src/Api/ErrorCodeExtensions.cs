using System.Reflection;

namespace BRITETO.Api;

public static class ErrorCodeExtensions
{
    /// <summary>
    /// True when a member with this value carries [GlobalError]; aliases share their value.
    /// </summary>
    public static bool IsGlobal(this ErrorCode code) => typeof(ErrorCode)
        .GetFields(BindingFlags.Public | BindingFlags.Static)
        .Any(field => (ErrorCode)field.GetValue(null)! == code && field.IsDefined(typeof(GlobalErrorAttribute)));

    /// <summary>
    /// The client is too old for the server and must be updated first.
    /// </summary>
    public static bool IsUpdateRequired(this ErrorCode code) => code == ErrorCode.UpdateRequired;
}

namespace BRITETO.Models.CommandModels;

/// <summary>
/// برچسب خطر هر فرمان
/// </summary>
public static class CommandDangerRules
{
    /// <summary>
    /// طبقهٔ خطر یک فرمان
    /// برای فرمان ناشناخته فرض خواندن است
    /// </summary>
    public static CommandDanger For(CommandType type)
    {
        // Only Shutdown and Restart rate Destructive; any other type, listed or not, falls to
        // Read.
        return type switch
        {
            CommandType.Shutdown => CommandDanger.Destructive,
            CommandType.Restart => CommandDanger.Destructive,

            _ => CommandDanger.Read
        };
    }
}

namespace BRITETO.Components;

public static class Converters
{
    /// <summary>
    /// Writes the Arabic yeh and kaf (ي ى ك) of names kept in Holoo as the Persian ی and ک, and
    /// trims the name.
    /// </summary>
    public static string FixCompanyName(string name)
        => name.Replace('ي', 'ی').Replace('ى', 'ی').Replace('ك', 'ک').Trim();
}

namespace BRITETO.Components;

/// <summary>
/// Search mode for string searches.
/// </summary>
public enum StringSearchMode
{
    /// <summary>
    /// Search for the pattern anywhere in the string (LIKE '%pattern%').
    /// </summary>
    Contains,

    /// <summary>
    /// Search for exact match (no wildcards).
    /// </summary>
    Exact,

    /// <summary>
    /// Search for strings that start with the pattern.
    /// </summary>
    StartsWith,

    /// <summary>
    /// Search for strings that end with the pattern.
    /// </summary>
    EndsWith
}

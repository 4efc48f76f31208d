using System.Diagnostics.CodeAnalysis;

namespace BRITETO.Components;

/// <summary>
/// A text filter: "*x*" contains x, "x*" starts with x, "*x" ends with x, and plain "x" is exactly x.
/// </summary>
public class StringSearch
{
    public StringSearchMode Mode { get; set; }
    public string Value { get; set; } = string.Empty;

    /// <summary>
    /// False for null, blank or wildcard-only text.
    /// </summary>
    public static bool TryParse(string? text, [NotNullWhen(true)] out StringSearch? search)
    {
        search = null;
        if (string.IsNullOrWhiteSpace(text))
            return false;

        string trimmed = text.Trim();
        string value = trimmed.Trim('*').Trim();
        if (value.Length == 0)
            return false;

        bool anyBefore = trimmed.StartsWith('*'), anyAfter = trimmed.EndsWith('*');
        search = new StringSearch
        {
            Value = value,
            Mode = (anyBefore, anyAfter) switch
            {
                (true, true) => StringSearchMode.Contains,
                (false, true) => StringSearchMode.StartsWith,
                (true, false) => StringSearchMode.EndsWith,
                _ => StringSearchMode.Exact
            }
        };
        return true;
    }

    /// <summary>
    /// The condition in Persian, to stand between a field name and "باشد".
    /// </summary>
    public string ToPersian() => Mode switch
    {
        StringSearchMode.Contains => $"شامل «{Value}»",
        StringSearchMode.Exact => $"برابر «{Value}»",
        StringSearchMode.StartsWith => $"شروع شده با «{Value}»",
        StringSearchMode.EndsWith => $"تمام شده با «{Value}»",
        _ => throw new ArgumentOutOfRangeException(nameof(Mode), Mode, null)
    };
}

namespace BRITETO.Components;

/// <summary>
/// The text form the ranges share: "a" is one value; "a~b", "a~" and "~b" are inclusive ranges,
/// open where a bound is left out.
/// </summary>
internal static class RangeText
{
    public const char Separator = '~';

    /// <summary>
    /// False for blank text, more than one separator, no bound, a bound that does not parse, or a
    /// start after the end.
    /// </summary>
    public static bool TryParse<T>(string? text, Func<string, T?> parse, out bool isRange, out T? start, out T? end)
        where T : struct, IComparable<T>
    {
        isRange = false;
        start = end = null;
        if (string.IsNullOrWhiteSpace(text))
            return false;

        string[] parts = text.Split(Separator);
        if (parts.Length > 2)
            return false;

        isRange = parts.Length == 2;
        if (!TryParseBound(parts[0], parse, out start) || (isRange && !TryParseBound(parts[1], parse, out end)))
            return false;

        return (start != null || end != null) && !(start?.CompareTo(end ?? start.Value) > 0);
    }

    private static bool TryParseBound<T>(string text, Func<string, T?> parse, out T? bound) where T : struct
    {
        bound = string.IsNullOrWhiteSpace(text) ? null : parse(text.Trim());
        return bound != null || string.IsNullOrWhiteSpace(text);
    }

    /// <summary>
    /// The range in Persian, from its bounds already written out.
    /// </summary>
    public static string ToPersian(bool isRange, string? start, string? end)
    {
        if (!isRange)
            return start ?? end ?? "";
        if (start == null)
            return $"حداکثر {end}";
        return end == null ? $"حداقل {start}" : $"بین {start} و {end}";
    }
}

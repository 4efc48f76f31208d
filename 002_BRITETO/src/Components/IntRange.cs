using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using BRITETO.Extensions;

namespace BRITETO.Components;

/// <summary>
/// A whole-number filter such as a code, written as "a", "a~b", "a~" or "~b" (see RangeText).
/// </summary>
public class IntRange
{
    public bool IsRange { get; set; }
    public int? Start { get; set; }
    public int? End { get; set; }

    public static bool TryParse(string? text, [NotNullWhen(true)] out IntRange? range)
    {
        range = null;
        if (!RangeText.TryParse(text, Parse, out bool isRange, out int? start, out int? end))
            return false;

        range = new IntRange { IsRange = isRange, Start = start, End = end };
        return true;
    }

    private static int? Parse(string text)
        => int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : null;

    /// <summary>
    /// The range in Persian digits, each bound followed by unit when one is given.
    /// </summary>
    public string ToPersian(string? unit)
    {
        string? Text(int? value) => value == null ? null : value.Value.ToString(CultureInfo.InvariantCulture).ToPersianDigits() + (unit == null ? "" : " " + unit);
        return RangeText.ToPersian(IsRange, Text(Start), Text(End));
    }
}

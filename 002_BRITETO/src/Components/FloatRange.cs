using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using BRITETO.Extensions;

namespace BRITETO.Components;

/// <summary>
/// A number filter, written as "a", "a~b", "a~" or "~b" (see RangeText).
/// </summary>
public class FloatRange
{
    public bool IsRange { get; set; }
    public float? Start { get; set; }
    public float? End { get; set; }

    public static bool TryParse(string? text, [NotNullWhen(true)] out FloatRange? range)
    {
        range = null;
        if (!RangeText.TryParse(text, Parse, out bool isRange, out float? start, out float? end))
            return false;

        range = new FloatRange { IsRange = isRange, Start = start, End = end };
        return true;
    }

    private static float? Parse(string text)
        => float.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float value)
           && float.IsFinite(value) ? value : null;

    public string ToPersianPrice() => ToPersian("#,0", " ریال");

    public string ToPersianWholeNumber() => ToPersian("#,0", "");

    public string ToPersianPercentage() => ToPersian("#,0.##", " درصد");

    private string ToPersian(string format, string unit)
    {
        string? Text(float? value) => value == null ? null : value.Value.ToString(format, CultureInfo.InvariantCulture).ToPersianDigits() + unit;
        return RangeText.ToPersian(IsRange, Text(Start), Text(End));
    }
}

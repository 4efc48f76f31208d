using System;
using System.Globalization;

namespace BRITETO.Extensions;

public static class NumberExtensions
{
    const float Tolerance = 0.001f;

    public static bool IsEqual(this float? f1, float? f2)
    {
        if (!f1.HasValue)
            return !f2.HasValue;
        if (!f2.HasValue)
            return false;

        // Two values count as equal when within 0.001 of each other; two nulls are equal, one null
        // is not.
        return MathF.Abs(f1.Value - f2.Value) < Tolerance;
    }

    /// <summary>
    /// The number in Persian digits with the Persian thousands separator, e.g. 1234 as ۱٬۲۳۴.
    /// </summary>
    public static string ToPersianWholeNumber(this int number)
        => number.ToString("#,0", CultureInfo.InvariantCulture).ToPersianDigits();

    /// <summary>
    /// Writes the ASCII digits and the invariant separators of a number as Persian ones.
    /// </summary>
    internal static string ToPersianDigits(this string text)
        => string.Concat(text.Select(c => c switch
        {
            >= '0' and <= '9' => (char)('۰' + (c - '0')),
            ',' => '٬',
            '.' => '٫',
            _ => c
        }));
}

using System.Diagnostics.CodeAnalysis;
using BRITETO.Extensions;

namespace BRITETO.Components;

/// <summary>
/// A date filter: "1403/02/15" is one date; "a~b" and "a~" are ranges (see RangeText). Each date
/// is read by ParseDateTime, so solar years are converted. End is null for an open range.
/// </summary>
public class DateTimeRange
{
    public bool IsRange { get; set; }
    public DateTime Start { get; set; }
    public DateTime? End { get; set; }

    /// <summary>
    /// A range needs its start date, so "~b" is refused.
    /// </summary>
    public static bool TryParse(string? text, [NotNullWhen(true)] out DateTimeRange? range)
    {
        range = null;
        if (!RangeText.TryParse(text, Parse, out bool isRange, out DateTime? start, out DateTime? end) || start == null)
            return false;

        range = isRange ? start.Value.Range(end) : new DateTimeRange { Start = start.Value };
        return true;
    }

    /// <summary>
    /// Null, as for text that is no date, for a solar date that does not exist ("1403/07/31").
    /// </summary>
    private static DateTime? Parse(string value)
    {
        try
        {
            return value.ParseDateTime();
        }
        catch (ArgumentOutOfRangeException)
        {
            return null;
        }
    }

    public string ToPersian()
    {
        static string Text(DateTime date) => date.TimeOfDay == TimeSpan.Zero ? date.ToPersianDate() : date.ToPersianDateTime();

        if (!IsRange)
            return Text(Start);
        return End == null ? $"از {Text(Start)} به بعد" : $"از {Text(Start)} تا {Text(End.Value)}";
    }
}

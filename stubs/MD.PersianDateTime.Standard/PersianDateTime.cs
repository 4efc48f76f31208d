// Stand-in for the MD.PersianDateTime.Standard package (not served by any registry here): a Persian
// (solar hijri) date over System.Globalization.PersianCalendar, with only the members that
// BRITETO.Extensions.DateTimeExtensions calls.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace MD.PersianDateTime.Standard;

public class PersianDateTime
{
    private static readonly PersianCalendar Calendar = new();
    private readonly DateTime _dateTime;

    public PersianDateTime(DateTime dateTime) => _dateTime = dateTime;

    public PersianDateTime(int year, int month, int day) : this(year, month, day, 0, 0, 0) { }

    public PersianDateTime(int year, int month, int day, int hour, int minute, int second)
        => _dateTime = Calendar.ToDateTime(year, month, day, hour, minute, second, 0);

    /// <summary>
    /// Reads year, month and day, then optionally hour, minute and second, as the numbers of the
    /// text in that order, whatever separates them. False when fewer than three numbers are found
    /// or they make no Persian date.
    /// </summary>
    public static bool TryParse(string text, out PersianDateTime result)
    {
        result = null!;
        try
        {
            int[] n = Regex.Matches(text, "[0-9]+").Select(m => int.Parse(m.Value)).Concat(new int[3]).ToArray();
            if (n.Length < 6)
                return false;
            result = new PersianDateTime(n[0], n[1], n[2], n[3], n[4], n[5]);
            return true;
        }
        catch (Exception e) when (e is OverflowException or ArgumentOutOfRangeException)
        {
            return false;
        }
    }

    public int Year => Calendar.GetYear(_dateTime);
    public int Month => Calendar.GetMonth(_dateTime);

    /// <summary>Writes digits as Persian digits (۰-۹) in ToString.</summary>
    public bool PersianNumber { get; set; }

    public DateTime ToDateTime() => _dateTime;

    /// <summary>Formats with the tokens yyyy, MM, dd, HH, mm and ss; other characters are copied.</summary>
    public string ToString(string format, IFormatProvider? provider)
    {
        var sb = new StringBuilder();
        for (int i = 0; i < format.Length; i++)
        {
            string rest = format[i..];
            if (rest.StartsWith("yyyy")) { sb.Append(Calendar.GetYear(_dateTime).ToString("0000")); i += 3; }
            else if (rest.StartsWith("MM")) { sb.Append(Calendar.GetMonth(_dateTime).ToString("00")); i++; }
            else if (rest.StartsWith("dd")) { sb.Append(Calendar.GetDayOfMonth(_dateTime).ToString("00")); i++; }
            else if (rest.StartsWith("HH")) { sb.Append(_dateTime.Hour.ToString("00")); i++; }
            else if (rest.StartsWith("mm")) { sb.Append(_dateTime.Minute.ToString("00")); i++; }
            else if (rest.StartsWith("ss")) { sb.Append(_dateTime.Second.ToString("00")); i++; }
            else sb.Append(format[i]);
        }

        if (!PersianNumber)
            return sb.ToString();
        for (int i = 0; i < sb.Length; i++)
            if (sb[i] is >= '0' and <= '9')
                sb[i] = (char)('۰' + (sb[i] - '0'));
        return sb.ToString();
    }
}

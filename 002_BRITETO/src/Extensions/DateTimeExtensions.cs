/*
 * Computes day, week, month and year boundaries, ranges and display strings for DateTime values.
 * Weeks are counted on the Gregorian weekday, starting on Saturday unless told otherwise. Months
 * and years follow the Persian calendar, converting through PersianDateTime and back. Each End
 * method takes the next start and subtracts one tick, so a range covers its whole period with no
 * overlap. ParseDateTime tries the .NET parser first and then the Persian one.
 */
using MD.PersianDateTime.Standard;

using BRITETO.Components;

using System;

namespace BRITETO.Extensions;

public static class DateTimeExtensions
{
    public static DateTime StartOfDay(this DateTime date)
    {
        return date.Date;
    }

    public static DateTime StartOfWeekDay(this DateTime date, DayOfWeek weekDay, DayOfWeek startOfWeek = DayOfWeek.Saturday)
    {
        // Days since the start of the week; the added 7 keeps the result non-negative. For a
        // Monday (1) with a Saturday (6) start: (7 + 1 - 6) % 7 = 2.
        int diff = (7 + (date.DayOfWeek - startOfWeek)) % 7;
        // Offset of the wanted weekday within the same week; Friday (5) gives (7 + 5 - 6) % 7 = 6.
        int weekDayDiff = (7 + (weekDay - startOfWeek)) % 7;
        // Steps back to the start of the week, then forward to the weekday. From a Monday this
        // gives -2 + 6, which is the Friday four days later.
        return date.Date.AddDays(-diff + weekDayDiff);
    }

    public static DateTime StartOfWeek(this DateTime date, DayOfWeek startOfWeek = DayOfWeek.Saturday)
    {
        int diff = (7 + (date.DayOfWeek - startOfWeek)) % 7;
        // Truncating after the shift gives midnight of the first day of the week.
        return date.AddDays(-1 * diff).Date;
    }

    public static DateTime StartOfMonth(this DateTime date)
    {
        PersianDateTime pd = new(date);
        // Day 1 of the Persian month and year that contain the date.
        return new PersianDateTime(pd.Year, pd.Month, 1).ToDateTime();
    }

    public static DateTime StartOfMonth(this DateTime date, int month)
    {
        PersianDateTime pd = new(date);
        return new PersianDateTime(pd.Year, month, 1).ToDateTime();
    }

    public static DateTime StartOfYear(this DateTime date)
    {
        PersianDateTime pd = new(date);
        return new PersianDateTime(pd.Year, 1, 1).ToDateTime();
    }

    public static DateTime EndOfDay(this DateTime date)
    {
        // The last tick of the day, 23:59:59.9999999.
        return date.Date.AddDays(1).AddTicks(-1);
    }

    public static DateTime EndOfWeekDay(this DateTime date, DayOfWeek weekDay, DayOfWeek startOfWeek = DayOfWeek.Saturday)
    {
        return StartOfWeekDay(date, weekDay, startOfWeek).AddDays(1).AddTicks(-1);
    }

    public static DateTime EndOfWeek(this DateTime date, DayOfWeek startOfWeek = DayOfWeek.Saturday)
    {
        return StartOfWeek(date, startOfWeek).AddDays(7).AddTicks(-1);
    }

    public static DateTime EndOfMonth(this DateTime date)
    {
        PersianDateTime pd = new(date);
        // Ending one tick before the next month starts means the code never needs the Persian
        // month's length.
        return StartOfNextMonth(pd.Year, pd.Month).AddTicks(-1);
    }

    public static DateTime EndOfMonth(this DateTime date, int month)
    {
        PersianDateTime pd = new(date);
        return StartOfNextMonth(pd.Year, month).AddTicks(-1);
    }

    public static DateTime EndOfYear(this DateTime date)
    {
        PersianDateTime pd = new(date);
        return new PersianDateTime(pd.Year + 1, 1, 1).ToDateTime().AddTicks(-1);
    }

    private static DateTime StartOfNextMonth(int year, int month)
    {
        // Month 12 or higher rolls over to month 1 of the following Persian year.
        return month >= 12 ? new PersianDateTime(year + 1, 1, 1).ToDateTime() : new PersianDateTime(year, month + 1, 1).ToDateTime();
    }

    public static DateTimeRange Range(this DateTime start, DateTime? end)
    {
        // End is stored as given and may be null.
        return new DateTimeRange { IsRange = true, Start = start, End = end };
    }

    public static DateTimeRange DayRange(this DateTime date)
    {
        return new DateTimeRange { IsRange = true, Start = date.StartOfDay(), End = date.EndOfDay() };
    }

    public static DateTimeRange WeekRange(this DateTime date, DayOfWeek startOfWeek = DayOfWeek.Saturday)
    {
        return new DateTimeRange { IsRange = true, Start = date.StartOfWeek(startOfWeek), End = date.EndOfWeek(startOfWeek) };
    }

    public static DateTimeRange MonthRange(this DateTime date)
    {
        return new DateTimeRange { IsRange = true, Start = date.StartOfMonth(), End = date.EndOfMonth() };
    }

    public static DateTimeRange YearRange(this DateTime date)
    {
        return new DateTimeRange { IsRange = true, Start = date.StartOfYear(), End = date.EndOfYear() };
    }

    public static string ToPersianDate(this DateTime date)
    {
        return new PersianDateTime(date) { PersianNumber = true }.ToString("yyyy/MM/dd", null);
    }

    public static string ToPersianTime(this DateTime date)
    {
        return new PersianDateTime(date) { PersianNumber = true }.ToString("HH:mm", null);
    }

    public static string ToPersianDateTime(this DateTime date)
    {
        return new PersianDateTime(date) { PersianNumber = true }.ToString("yyyy/MM/dd HH:mm:ss", null);
    }

    public static string ToPersianDateTimeReversed(this DateTime date)
    {
        return new PersianDateTime(date) { PersianNumber = true }.ToString("HH:mm:ss yyyy/MM/dd", null);
    }

    public static DateTime GetTime1900(this DateTime date)
    {
        // Keeps only the time of day, to millisecond precision, on the fixed date 1900-01-01. Kind
        // is Unspecified.
        return new DateTime(1900, 1, 1, date.Hour, date.Minute, date.Second, date.Millisecond);
    }

    public static DateTime GetDate(this DateTime date)
    {
        return date.Date;
    }

    public static DateTime? ParseDateTime(this string str)
    {
        if (DateTime.TryParse(str, out DateTime d))
        {
            // A year below 1820 is taken as Persian text read by the Gregorian parser, so its
            // fields are rebuilt as a Persian date.
            return d.Year < 1820 ? new PersianDateTime(d.Year, d.Month, d.Day, d.Hour, d.Minute, d.Second).ToDateTime() : d;
        }

        // A Persian date whose day does not exist in the Gregorian month is parsed as Persian.
        if (PersianDateTime.TryParse(str, out PersianDateTime pd))
        {
            return pd.ToDateTime();
        }

        // Null when neither parser accepts the string.
        return null;
    }

    public static DateTime AddWeeks(this DateTime date, int weeks)
    {
        return date.AddDays(weeks * 7);
    }
}

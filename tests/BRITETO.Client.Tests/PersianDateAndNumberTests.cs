/*
 * Checks the date and number extensions against the solar calendar: month, year and week bounds,
 * texts in Persian digits, parsing of solar or Gregorian date text, and comparing nullable floats
 * with a tolerance. Each period starts at midnight and ends one tick before the next period
 * starts.
 */
using BRITETO.Extensions;
using Xunit;

namespace BRITETO.Client.Tests;

public class PersianDateAndNumberTests
{
    private static readonly DateTime Thursday = new(2024, 4, 25, 15, 4, 5); // 1403/02/06

    [Fact]
    public void Boundaries_FollowThePersianCalendarAndSaturdayWeeks()
    {
        // Solar month 1403/02 starts on 2024-04-20 and ends one tick before 2024-05-21, and
        // EndOfMonth(12) ends solar month 12 of the same year, which is also EndOfYear. Weeks
        // start on Saturday: StartOfWeek gives Saturday the 20th, StartOfWeekDay(Monday) gives the
        // Monday of that week, the 22nd, and EndOfWeek ends one tick before the next Saturday.
        Assert.Equal(new DateTime(2024, 4, 20), Thursday.StartOfMonth());
        Assert.Equal(new DateTime(2024, 5, 21).AddTicks(-1), Thursday.EndOfMonth());
        Assert.Equal(new DateTime(2025, 3, 21).AddTicks(-1), Thursday.EndOfMonth(12));
        Assert.Equal(new DateTime(2024, 3, 20), Thursday.StartOfYear());
        Assert.Equal(new DateTime(2025, 3, 21).AddTicks(-1), Thursday.EndOfYear());
        Assert.Equal(new DateTime(2024, 4, 20), Thursday.StartOfWeek());
        Assert.Equal(new DateTime(2024, 4, 22), Thursday.StartOfWeekDay(DayOfWeek.Monday));
        Assert.Equal(new DateTime(2024, 4, 27).AddTicks(-1), Thursday.EndOfWeek());

        var month = Thursday.MonthRange();
        Assert.Equal((true, Thursday.StartOfMonth(), Thursday.EndOfMonth()), (month.IsRange, month.Start, month.End));
    }

    [Fact]
    public void Texts_AreSolarWithPersianDigits()
    {
        // The time text drops the seconds, which the date-time text keeps; thousands take ٬, and a
        // negative number keeps an ASCII minus.
        Assert.Equal("۱۴۰۳/۰۲/۰۶", Thursday.ToPersianDate());
        Assert.Equal("۱۵:۰۴", Thursday.ToPersianTime());
        Assert.Equal("۱۴۰۳/۰۲/۰۶ ۱۵:۰۴:۰۵", Thursday.ToPersianDateTime());
        Assert.Equal("۱۵:۰۴:۰۵ ۱۴۰۳/۰۲/۰۶", Thursday.ToPersianDateTimeReversed());
        Assert.Equal("۱٬۲۳۴", 1234.ToPersianWholeNumber());
        Assert.Equal("-۷", (-7).ToPersianWholeNumber());
    }

    [Fact]
    public void ParseDateTime_ConvertsSolarYearsOnly()
    {
        // A year such as 1403 is read as solar and converted, while a Gregorian ISO date is kept
        // as it is; month 14 gives null instead of throwing.
        Assert.Equal(new DateTime(2024, 4, 25, 8, 0, 0), "1403/02/06 08:00".ParseDateTime());
        Assert.Equal(new DateTime(2024, 4, 25), "2024-04-25".ParseDateTime());
        Assert.Null("1403/14/01".ParseDateTime());
        // The 31st of the second solar month has no Gregorian February 31st to be read as.
        Assert.Equal(new DateTime(2023, 5, 21), "1402/02/31".ParseDateTime());
        // GetTime1900 keeps the time of day and moves it onto 1900-01-01.
        Assert.Equal(new DateTime(1900, 1, 1, 15, 4, 5), Thursday.GetTime1900());
    }

    [Fact]
    public void IsEqual_AllowsAThousandth()
    {
        // Values within a thousandth count as equal, so 1 and 1.0005 match while 1 and 1.01 do
        // not; null equals only null.
        Assert.True(((float?)1f).IsEqual(1.0005f));
        Assert.False(((float?)1f).IsEqual(1.01f));
        Assert.True(((float?)null).IsEqual(null));
        Assert.False(((float?)null).IsEqual(0f));
        Assert.False(((float?)0f).IsEqual(null));
    }
}

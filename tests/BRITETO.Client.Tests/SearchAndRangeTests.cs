/*
 * Checks the command-parameter parsers and rules: StringSearch reads asterisks at either end as
 * wildcards, FloatRange and IntRange read one value or two bounds split by a tilde, and
 * DateTimeRange reads solar or Gregorian dates. Each TryParse result is checked together with the
 * Persian text that the parsed value renders. CommandParameterRules is checked to accept blank
 * input but refuse text that does not parse.
 */
using BRITETO.Components;
using BRITETO.Models.CommandModels;
using Xunit;

namespace BRITETO.Client.Tests;

public class SearchAndRangeTests
{
    [Theory]
    [InlineData(" *علی* ", "شامل «علی»")]
    [InlineData("علی*", "شروع شده با «علی»")]
    [InlineData("*علی", "تمام شده با «علی»")]
    [InlineData("علی", "برابر «علی»")]
    [InlineData("**", null)]
    [InlineData(null, null)]
    public void StringSearch_ReadsWildcards(string? text, string? persian)
    {
        // The expected text also serves as the success flag: a null expectation means TryParse
        // must return false and leave search null, so the null-conditional call yields null.
        Assert.Equal(persian != null, StringSearch.TryParse(text, out var search));
        Assert.Equal(persian, search?.ToPersian());
    }

    [Theory]
    [InlineData("2500", "۲٬۵۰۰ ریال")]
    [InlineData("1,000~2500", "بین ۱٬۰۰۰ ریال و ۲٬۵۰۰ ریال")]
    [InlineData("~-5", "حداکثر -۵ ریال")]
    [InlineData("7~", "حداقل ۷ ریال")]
    [InlineData("5~1", null)]
    [InlineData("1~2~3", null)]
    [InlineData("~", null)]
    [InlineData("NaN", null)]
    [InlineData("ده", null)]
    public void FloatRange_ReadsBounds(string text, string? price)
    {
        Assert.Equal(price != null, FloatRange.TryParse(text, out var range));
        Assert.Equal(price, range?.ToPersianPrice());
    }

    [Fact]
    public void IntRange_ReadsWholeNumbersOnly()
    {
        Assert.True(IntRange.TryParse("3~12", out var range));
        Assert.Equal("بین ۳ عدد و ۱۲ عدد", range.ToPersian("عدد"));
        // A fractional value is refused rather than rounded.
        Assert.False(IntRange.TryParse("1.5", out _));
    }

    [Fact]
    public void DateTimeRange_ReadsSolarAndGregorianDates()
    {
        Assert.True(DateTimeRange.TryParse("1403/01/01~2024-04-01 10:30", out var range));
        // The solar start becomes a Gregorian midnight, and the end keeps its time of day;
        // ToPersian renders both in the solar calendar.
        Assert.Equal((true, new DateTime(2024, 3, 20), new DateTime(2024, 4, 1, 10, 30, 0)), (range.IsRange, range.Start, range.End));
        Assert.Equal("از ۱۴۰۳/۰۱/۰۱ تا ۱۴۰۳/۰۱/۱۳ ۱۰:۳۰:۰۰", range.ToPersian());

        Assert.True(DateTimeRange.TryParse("1403/02/15~", out var open));
        Assert.Equal("از ۱۴۰۳/۰۲/۱۵ به بعد", open.ToPersian());

        // An open end is accepted but an open start is not, and a start after its end is refused.
        Assert.False(DateTimeRange.TryParse("~1403/02/15", out _));
        Assert.False(DateTimeRange.TryParse("1403/02/15~1403/01/15", out _));
        Assert.False(DateTimeRange.TryParse("دیروز", out _));
        Assert.False(DateTimeRange.TryParse("1403/07/31", out _)); // a solar date that does not exist
    }

    [Fact]
    public void Rules_LetBlanksPassButNotBadText()
    {
        // Whitespace, null and empty text all pass, so an optional parameter can be left blank.
        Assert.True(CommandParameterRules.IsSearch(" ") && CommandParameterRules.IsFloatRange(null)
            && CommandParameterRules.IsIntRange("") && CommandParameterRules.IsDateRange("\t"));
        Assert.False(CommandParameterRules.IsSearch("*"));
        Assert.False(CommandParameterRules.IsIntRange("a"));
        // IsAbsolutePath is stricter: blank text fails, leading spaces are trimmed, and a bare
        // drive letter is not enough.
        Assert.False(CommandParameterRules.IsAbsolutePath(" "));
        Assert.True(CommandParameterRules.IsAbsolutePath("  d:/data"));
        Assert.False(CommandParameterRules.IsAbsolutePath("d:"));
    }
}

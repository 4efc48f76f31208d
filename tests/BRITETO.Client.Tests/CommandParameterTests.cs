/*
 * Checks command parameter objects in two ways: whether the content each one packs passes
 * CommandParameterValidator for the command type it reports, and whether their Persian short names
 * and descriptions follow the filters set on them. Each case gives the validator the pair from
 * GetCommandType and GetContent. The last tests cover which commands count as destructive and the
 * size limits on a client-created command.
 */
using BRITETO.Api;
using BRITETO.Models.CommandModels;
using BRITETO.Models.CommandModels.Parameters;
using Xunit;

namespace BRITETO.Client.Tests;

public class CommandParameterTests
{
    /// <summary>
    /// Filter strings share one syntax: a * at both ends, at the end or at the start means
    /// contains, starts with or ends with, and a~b is a range whose either end may be left open, as
    /// 1000~ for at least 1000.
    /// </summary>
    [Fact]
    public void CheckCommand_PacksValidatesAndDescribesInPersian()
    {
        var parameter = new HolooCheckCommandParameter
        {
            Direction = HolooCheckDirectionFilter.Incoming,
            Status = HolooCheckStatusFilter.Bounced,
            OrderBy = HolooCheckOrder.Amount,
            OrderDesc = true,
            Parameter = new HolooCheckParsedParameter { CustomerName = "*علی*", DueDate = "1403/01/01~1403/01/20", Amount = "1000~" }
        };

        Assert.True(CommandParameterValidator.Validate(parameter.GetCommandType(), parameter.GetContent()));
        // The company name is trimmed and its Arabic kaf and yeh are replaced with the Persian
        // letters, so " كيميا " prints as کیمیا; the incoming, bounced and amount-descending
        // settings each add their own words.
        Assert.Equal("چک های دریافتی برگشتی شرکت کیمیا مرتب شده بر اساس مبلغ (نزولی)", parameter.GetShortName(" كيميا "));
        // Each filter gives one line ending in a newline, hence the trailing empty item in the
        // join; numbers and dates are printed in Persian digits, with ٬ between thousands.
        Assert.Equal(string.Join(Environment.NewLine,
            "نام طرف حساب شامل «علی» باشد.",
            "تاریخ سررسید از ۱۴۰۳/۰۱/۰۱ تا ۱۴۰۳/۰۱/۲۰ باشد.",
            "مبلغ چک حداقل ۱٬۰۰۰ ریال باشد.", ""), parameter.GetDescription());

        // An open range with a non-numeric end fails, so validation reads each end of a range and
        // does not stop at its shape.
        parameter.Parameter.Amount = "1000~abc";
        Assert.False(CommandParameterValidator.Validate(CommandType.HolooCheck, parameter.GetContent()));
    }

    public static TheoryData<ICommandParameter, bool> Rules => new()
    {
        { new FileListCommandParameter { Path = "@desktop" }, true },
        { new FileListCommandParameter { Path = "docs" }, false },
        { new FileListCommandParameter { Path = @"C:\Users", Limit = 5001 }, false },
        { new FileFetchCommandParameter { Path = @"C:\Users\a.txt" }, true },
        { new FileFetchCommandParameter { Path = "@desktop" }, false },
        { new FileFetchCommandParameter { Path = @"\\server\share", MaxBytes = (100L << 20) + 1 }, false },
        { new FileSearchCommandParameter { RootPath = "@holoo", Pattern = " " }, false },
        { new FileSearchCommandParameter { RootPath = "@holoo", Pattern = "*.mdf", TimeoutSeconds = 301 }, false },
        { new AppCatalogCommandParameter { Keys = Enumerable.Repeat("x", 101).ToList() }, false },
        { new RunningAppsCommandParameter { Limit = 0 }, false },
        { new HolooAccountCommandParameter { Parameter = new() { Code = "12*", Debit = "~-5" } }, true },
        { new HolooAccountCommandParameter { Parameter = new() { Credit = "5~1" } }, false },
        { new HolooLiquidityCommandParameter { Parameter = new() { Name = "*" } }, false },
        { new HolooProcessCommandParameter { Parameter = new() { Date = "1403/01/01~" } }, true },
        { new HolooProfitCommandParameter { Parameter = new() { Date = "~1403/01/01" } }, false },
        { new HolooReceiptCommandParameter { Parameter = new() { CustomerName = null, Date = null, TotalAmount = "1,000~2,000", Description = null } }, true },
        { new HolooWarehouseTransferCommandParameter { Parameter = new() { ProductName = null, Date = "1403/13/01" } }, false },
    };

    [Theory]
    [MemberData(nameof(Rules))]
    public void Validate_AppliesEachTypesRules(ICommandParameter parameter, bool valid)
        => Assert.Equal(valid, CommandParameterValidator.Validate(parameter.GetCommandType(), parameter.GetContent()));

    /// <summary>
    /// Content the validator cannot decode, including no bytes at all, is accepted rather than
    /// rejected, a type without rules such as Ping accepts any bytes, and NullCommandParameter
    /// packs nothing.
    /// </summary>
    [Fact]
    public void Validate_AcceptsWhatItCannotCheck()
    {
        Assert.True(CommandParameterValidator.Validate(CommandType.FileList, []));
        Assert.True(CommandParameterValidator.Validate(CommandType.Ping, [1, 2, 3]));
        Assert.True(CommandParameterValidator.Validate(CommandType.FileList, [1, 2, 3]));
        Assert.Empty(new NullCommandParameter(CommandType.Shutdown).GetContent());
    }

    [Fact]
    public void ShortNames_FollowFiltersAndFallBack()
    {
        var customer = new HolooCustomerCommandParameter { HolooCustomerType = HolooCustomerType.DebitOnly, OrderBy = HolooCustomerOrder.Debit, OrderDesc = true };
        Assert.Equal("طرف حساب های بدهکار  شرکت یاس مرتب شده بر اساس مبلغ بدهکاری (نزولی)", customer.GetShortName("ياس"));
        // An order value outside the enum, 9, falls back to ordering by number, and a blank
        // company name drops the company part, leaving only the leading space.
        Assert.Equal(" اسناد مرتب شده بر اساس شماره", new HolooDocumentCommandParameter { OrderBy = (HolooDocumentOrder)9 }.GetShortName("  "));
        Assert.Equal("صورت حساب سرفصل صندوق ", new HolooAccountCommandParameter { AccountType = HolooAccountType.Detailed }
            .GetShortName(accountName: "صندوق", commandType: HolooAccountCommandType.Bill));
        // Without a parsed Parameter the description is null; with filters that yield no sentence,
        // as the unparseable "x" and "y" here, it is an empty string.
        Assert.Null(new HolooDocumentCommandParameter().GetDescription());
        Assert.Equal("", new HolooDocumentCommandParameter { Parameter = new() { Code = "x", Debit = "y" } }.GetDescription());
    }

    [Fact]
    public void ParsedParameters_WriteOneLinePerFilterInTheirOrder()
    {
        // The lines follow a fixed field order (code, date, description, credit), not the order in
        // which the properties were set; "اجاره*" reads as starts with, and a single value reads
        // as equal to.
        var document = new HolooDocumentParsedParameter { Code = "10~20", Credit = "500", Description = "اجاره*", DateTime = "1403/02/15" };
        Assert.Equal(string.Join(Environment.NewLine,
            "کد سند بین ۱۰ و ۲۰ باشد.",
            "تاریخ سند ۱۴۰۳/۰۲/۱۵ باشد.",
            "توضیحات شروع شده با «اجاره» باشد.",
            "مبلغ بستانکاری ۵۰۰ ریال باشد.", ""), document.ToString());

        // "*پیچ" reads as ends with, "1200~" as at least with ٬ grouping, and 12.5 prints with the
        // Persian decimal separator ٫.
        var product = new HolooProductParsedParameter { Quantity = "1200~", DiscountRate = "12.5", Name = "*پیچ" };
        Assert.Equal(string.Join(Environment.NewLine,
            "نام کالا تمام شده با «پیچ» باشد.",
            "موجودی حداقل ۱٬۲۰۰ باشد.",
            "درصد تخفیف ۱۲٫۵ درصد باشد.", ""), product.ToString());
    }

    /// <summary>
    /// Restart is destructive, while FileFetch only reads. Validate returns null within the limits:
    /// a 100-character name with 102400 bytes of content passes, while 1025 characters of
    /// ClientData or 102401 bytes of content give ContentTooLarge.
    /// </summary>
    [Fact]
    public void DangerAndCreatedCommandLimits()
    {
        Assert.Equal(CommandDanger.Destructive, CommandDangerRules.For(CommandType.Restart));
        Assert.Equal(CommandDanger.Read, CommandDangerRules.For(CommandType.FileFetch));

        Assert.Null(new ClientCreatedCommand { Name = new string('n', 100), Content = new byte[102400] }.Validate());
        Assert.Equal(ErrorCode.ContentTooLarge, new ClientCreatedCommand { ClientData = new string('d', 1025) }.Validate());
        Assert.Equal(ErrorCode.ContentTooLarge, new ClientCreatedCommand { Content = new byte[102401] }.Validate());
    }
}

/*
 * Holds the four raw search strings of the activity report; each is checked by the same search
 * rule and becomes one Persian sentence when it parses.
 */
using MemoryPack;
using System.Text;

namespace BRITETO.Models.CommandModels.Parameters;

[MemoryPackable]
public partial class HolooProcessParsedParameter
{
    public string UserName { get; set; }
    public string ReferenceNumber { get; set; }
    public string Comment { get; set; }
    public string Date { get; set; }

    public bool Verify()
    {
        // Every field must pass, and evaluation stops at the first one that fails.
        return CommandParameterRules.IsSearch(UserName)
            && CommandParameterRules.IsSearch(ReferenceNumber)
            && CommandParameterRules.IsSearch(Comment)
            && CommandParameterRules.IsSearch(Date);
    }

    public override string ToString()
    {
        // Fields that don't parse are left out, so when no field is usable the result is an empty
        // string; each field that parses adds its own line.
        var builder = new StringBuilder();

        if (Components.StringSearch.TryParse(UserName, out var searchUserName))
            builder.AppendLine($"کاربر {searchUserName.ToPersian()} باشد.");

        if (Components.StringSearch.TryParse(ReferenceNumber, out var searchReferenceNumber))
            builder.AppendLine($"شماره مرجع {searchReferenceNumber.ToPersian()} باشد.");

        if (Components.StringSearch.TryParse(Comment, out var searchComment))
            builder.AppendLine($"توضیحات {searchComment.ToPersian()} باشد.");

        if (Components.StringSearch.TryParse(Date, out var searchDate))
            builder.AppendLine($"تاریخ {searchDate.ToPersian()} باشد.");

        return builder.ToString();
    }
}

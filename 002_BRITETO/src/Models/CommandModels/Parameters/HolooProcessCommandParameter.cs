/*
 * Describes one user-activity report request made of an action filter, a sort direction, a row
 * limit and an optional nested set of parsed search fields. Validation and the description both
 * pass through to the nested parameter. The short name is built here from a fixed Persian title,
 * an action suffix and an optional company name.
 */
using MemoryPack;
using BRITETO.Components;
using System.Text;
using System.Text.Json.Serialization;

namespace BRITETO.Models.CommandModels.Parameters;

[MemoryPackable]
public partial class HolooProcessCommandParameter : ICommandParameter
{
    [JsonIgnore]
    public const CommandType Type = CommandType.HolooProcess;

    public HolooProcessActionFilter Action { get; set; }
    public bool OrderDesc { get; set; } = true;
    public int Limit { get; set; } = 500;
    public HolooProcessParsedParameter Parameter { get; set; }

    public CommandType GetCommandType() => CommandType.HolooProcess;
    /// <summary>
    /// A missing nested parameter means there are no search filters, so it counts as valid rather
    /// than failing.
    /// </summary>
    public bool Verify() => Parameter?.Verify() ?? true;

    public string GetShortName(string companyName = null)
    {
        var app = new StringBuilder("گزارش فعالیت کاربران هلو");
        // Only the five listed actions add a suffix, and any other value leaves the bare title.
        switch (Action)
        {
            case HolooProcessActionFilter.Add:
                app.Append(" (ثبت)");
                break;

            case HolooProcessActionFilter.Edit:
                app.Append(" (ویرایش)");
                break;

            case HolooProcessActionFilter.Delete:
                app.Append(" (حذف)");
                break;

            case HolooProcessActionFilter.Login:
                app.Append(" (ورود)");
                break;

            case HolooProcessActionFilter.Print:
                app.Append(" (چاپ)");
                break;
        }

        // Blank or whitespace-only names are skipped, so no dangling company label is added.
        if (!string.IsNullOrWhiteSpace(companyName))
            app.Append($" شرکت {Converters.FixCompanyName(companyName)}");
        return app.ToString();
    }

    public string GetDescription() => Parameter?.ToString();
}

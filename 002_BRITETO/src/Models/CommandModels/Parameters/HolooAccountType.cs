namespace BRITETO.Models.CommandModels.Parameters;

public enum HolooAccountType
{
    /// <summary>
    /// Values are implicit (0 to 2 in order), so reordering renumbers them.
    /// </summary>
    Detailed, //تفصیلی
    Specific, //معین
    General, //کل
}

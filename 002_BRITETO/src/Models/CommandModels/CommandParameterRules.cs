using BRITETO.Components;

namespace BRITETO.Models.CommandModels;

/// <summary>
/// قواعد مشترک درستی سنجی پارامتر فرمان ها
/// </summary>
public static class CommandParameterRules
{
    /// <summary>
    /// آیا مقدار یک عبارت جست و جوی درست یا تهی است
    /// </summary>
    public static bool IsSearch(string? value)
    {
        // Blank or null input passes here and in the range checks below; only IsAbsolutePath
        // rejects it.
        if (string.IsNullOrWhiteSpace(value))
        {
            return true;
        }

        // An ArgumentOutOfRangeException from TryParse counts as invalid; any other exception
        // still propagates.
        try
        {
            return StringSearch.TryParse(value, out _);
        }
        catch (ArgumentOutOfRangeException)
        {
            return false;
        }
    }

    /// <summary>
    /// آیا مقدار یک بازهٔ عدد اعشاری درست یا تهی است
    /// </summary>
    public static bool IsFloatRange(string? value)
    {
        if (string.IsNullOrWhiteSpace(value))
        {
            return true;
        }

        return FloatRange.TryParse(value, out _);
    }

    /// <summary>
    /// آیا مقدار یک بازهٔ عدد صحیح درست یا تهی است
    /// </summary>
    public static bool IsIntRange(string? value)
    {
        if (string.IsNullOrWhiteSpace(value))
        {
            return true;
        }

        return IntRange.TryParse(value, out _);
    }

    /// <summary>
    /// آیا مقدار یک بازهٔ تاریخ درست یا تهی است
    /// </summary>
    public static bool IsDateRange(string? value)
    {
        if (string.IsNullOrWhiteSpace(value))
        {
            return true;
        }

        return DateTimeRange.TryParse(value, out _);
    }

    /// <summary>
    /// آیا مقدار یک مسیر مطلق فایل یا پوشه است
    /// </summary>
    public static bool IsAbsolutePath(string? value)
    {
        // A path is required, so blank input is rejected.
        if (string.IsNullOrWhiteSpace(value))
        {
            return false;
        }

        // Trimmed so leading spaces do not hide a drive letter or UNC prefix.
        string trimmed = value.Trim();

        // ریشه درایو همراه با جداکننده مانند C:\Windows
        if (trimmed.Length >= 3 && char.IsLetter(trimmed[0]) && trimmed[1] == ':')
        {
            if (trimmed[2] == '\\' || trimmed[2] == '/')
            {
                return true;
            }
        }

        // مسیر شبکه UNC
        if (trimmed.StartsWith(@"\\", StringComparison.Ordinal))
        {
            // UNC paths such as \\server\share pass whatever the host platform's own rooting rules
            // are.
            return true;
        }

        // The fallback follows the running platform: on Windows \x and C:x count as rooted, on
        // Unix only a leading slash does.
        return Path.IsPathRooted(trimmed);
    }
}

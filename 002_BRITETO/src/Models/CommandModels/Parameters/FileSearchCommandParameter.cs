/*
 * Holds the MemoryPack-serializable settings for a file search command: root path, pattern,
 * subfolder flag, result limit and timeout. Verify checks these settings, and GetDescription gives
 * a Persian summary.
 */
using MemoryPack;
using BRITETO.Models.CommandModels;
using BRITETO.Models.DeviceModels;
using System.Text.Json.Serialization;

namespace BRITETO.Models.CommandModels.Parameters;

[MemoryPackable]
public partial class FileSearchCommandParameter : ICommandParameter
{
    [JsonIgnore]
    public const CommandType Type = CommandType.FileSearch;

    public string RootPath { get; set; } = string.Empty;
    public string Pattern { get; set; } = string.Empty;
    public bool IncludeSubfolders { get; set; } = true;
    public int Limit { get; set; } = 200;
    public int TimeoutSeconds { get; set; } = 45;

    public CommandType GetCommandType()
    {
        return CommandType.FileSearch;
    }

    public bool Verify()
    {
        // The root must be a known device root or an absolute path, and the pattern must not be
        // blank. Limit must be 1–5000 and the timeout 1–300 seconds, so the defaults (200, 45)
        // pass.
        return (DevicePathRoots.IsRoot(RootPath) || CommandParameterRules.IsAbsolutePath(RootPath)) &&
               !string.IsNullOrWhiteSpace(Pattern) &&
               Limit > 0 &&
               Limit <= 5000 &&
               TimeoutSeconds > 0 &&
               TimeoutSeconds <= 300;
    }

    public string GetDescription()
    {
        return $"جست‌وجوی {Pattern} در {RootPath}";
    }
}

namespace BRITETO.Models.CommandModels;

public interface ISharedCommandProperties
{
    public CommandType Type { get; set; } // Required: On Create/Update
    public string Name { get; set; } // Required: On Create/Update

    /// <summary>
    /// Content is null when the command has no payload.
    /// </summary>
    public byte[]? Content { get; set; } // Optional: Null by default
}

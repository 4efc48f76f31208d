namespace BRITETO.Models.CommandModels;

public interface IClientCommandProperties
{
    /// <summary>
    /// Both times must be set when the command is created.
    /// </summary>
    public DateTime CreatedAt { get; set; } // Required: On Create
    public DateTime SentAt { get; set; } // Required: On Create
}

namespace BRITETO.Models.CommandModels.Parameters;

/// <summary>
/// A parameter produces its own command type and content bytes; Verify reports whether the values
/// are usable.
/// </summary>
public interface ICommandParameter
{
    public CommandType GetCommandType();
    public byte[] GetContent();
    public bool Verify();
}

namespace BRITETO.Models.ResponseModels.Parameters;

/// <summary>
/// Mirrors ICommandParameter, but reports a response type.
/// </summary>
public interface IResponseParameter
{
    public ResponseType GetResponseType();
    public byte[] GetContent();
    public bool Verify();
}

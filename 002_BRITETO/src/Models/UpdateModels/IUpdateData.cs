namespace BRITETO.Models.UpdateModels;

/// <summary>
/// A pushed update; GetSection picks which of count sections handles it.
/// </summary>
public interface IUpdateData
{
    public int GetSection(int count);
}

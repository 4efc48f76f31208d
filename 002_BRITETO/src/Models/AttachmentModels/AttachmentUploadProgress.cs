/*
 * A MemoryPack update with an upload Id and its current Pos. GetSection takes Id modulo count.
 */
using MemoryPack;

using BRITETO.Models.UpdateModels;


namespace BRITETO.Models.AttachmentModels;

[MemoryPackable]
public partial class AttachmentUploadProgress : IUpdateData
{
    public long Id { get; set; }
    public long Pos { get; set; }

    public int GetSection(int count)
    {
        return (int)(Id % count);
    }
}

/*
 * A MemoryPack update holding an upload Id and Pos. GetSection picks a section from Id modulo
 * count.
 */
using MemoryPack;

using BRITETO.Models.UpdateModels;


namespace BRITETO.Models.AttachmentModels;

[MemoryPackable]
public partial class AttachmentUploadDisconnected : IUpdateData
{
    public long Id { get; set; }
    public long Pos { get; set; }

    public int GetSection(int count)
    {
        return (int)(Id % count);
    }
}

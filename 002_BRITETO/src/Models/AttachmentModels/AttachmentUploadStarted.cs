/*
 * A MemoryPack update that marks an upload Id as started. The section comes from Id modulo count.
 */
using MemoryPack;

using BRITETO.Models.UpdateModels;


namespace BRITETO.Models.AttachmentModels;

[MemoryPackable]
public partial class AttachmentUploadStarted : IUpdateData
{
    public long Id { get; set; }

    public int GetSection(int count)
    {
        return (int)(Id % count);
    }
}

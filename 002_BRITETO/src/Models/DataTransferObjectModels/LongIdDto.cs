/*
 * Same single-identifier wrapper as IntIdDto, but with a 64-bit long Id.
 */
using MemoryPack;

namespace BRITETO.Models.DataTransferObjectModels;

[MemoryPackable]
public partial class LongIdDto
{
    public long Id { get; set; }
}

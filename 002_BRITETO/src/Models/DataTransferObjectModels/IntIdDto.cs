/*
 * Wraps a single int identifier as a MemoryPack-serializable object.
 */
using MemoryPack;

namespace BRITETO.Models.DataTransferObjectModels;

[MemoryPackable]
public partial class IntIdDto
{
    public int Id { get; set; }
}

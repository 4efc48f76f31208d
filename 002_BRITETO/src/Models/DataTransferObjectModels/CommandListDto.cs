/*
 * One MemoryPack-serializable page of commands, with a nullable next-page cursor and a total
 * count; Items starts null.
 */
using MemoryPack;
using BRITETO.Models.CommandModels;

namespace BRITETO.Models.DataTransferObjectModels;

[MemoryPackable]
public partial class CommandListDto {
    public IEnumerable<Command> Items { get; set; } = null!;
    public int? NextCursor { get; set; }
    public int TotalCount { get; set; }
}

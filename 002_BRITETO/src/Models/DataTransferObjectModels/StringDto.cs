/*
 * MemoryPack-serializable wrapper that carries one optional string as its whole payload.
 */
using MemoryPack;

namespace BRITETO.Models.DataTransferObjectModels;

[MemoryPackable]
public partial class StringDto
{
	public string? Data { get; set; }
}

/*
 * MemoryPack-serializable single added or removed item with an optional description.
 */
using MemoryPack;

namespace BRITETO.Models.PassiveModels;

[MemoryPackable]
public partial class PassiveChangeObject<T>
{
    public T Item { get; set; }
    public string? Description { get; set; }
}

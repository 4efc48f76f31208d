/*
 * MemoryPack-serializable before-and-after pair of a changed item, with an optional description.
 */
using MemoryPack;

namespace BRITETO.Models.PassiveModels;

[MemoryPackable]
public partial class PassiveChangeObjectDouble<T>
{
    public T OldItem { get; set; }
    public T NewItem { get; set; }
    public string? Description { get; set; }
}

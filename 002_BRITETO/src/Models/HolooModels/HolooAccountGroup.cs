/*
 * MemoryPack-serializable record of a named account group with its Main and Side values and its
 * accounts.
 */
using System.Collections.Generic;
using MemoryPack;

namespace BRITETO.Models.HolooModels;

[MemoryPackable]
public partial class HolooAccountGroup
{
    public int Id { get; set; }
    public string? Name { get; set; }
    public int? Main { get; set; }
    public int? Side { get; set; }
    public List<HolooAccount?>? Accounts { get; set; } = [];
}

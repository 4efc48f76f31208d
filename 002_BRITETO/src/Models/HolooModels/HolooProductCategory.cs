/*
 * Pairs a required Id with an optional Name for MemoryPack serialization.
 */
using MemoryPack;

namespace BRITETO.Models.HolooModels
{
    [MemoryPackable]
    public partial class HolooProductCategory
    {
        public required string Id { get; set; }
        public string? Name { get; set; }
    }
}

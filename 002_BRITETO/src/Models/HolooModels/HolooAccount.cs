/*
 * MemoryPack-serializable account record keyed by a required Id, with optional name, debit, credit
 * and type, and a bill list.
 */
using MemoryPack;

namespace BRITETO.Models.HolooModels
{
    [MemoryPackable]
    public partial class HolooAccount
    {
        public required string Id { get; set; }
        public string? Name { get; set; }
        public float? Debit { get; set; }
        public float? Credit { get; set; }
        public int? Type { get; set; }
        /// <summary>
        /// Starts as an empty list, so an account with no bills serializes with an empty list
        /// rather than null.
        /// </summary>
        public List<HolooBill> Bills { get; set; } = [];
    }
}

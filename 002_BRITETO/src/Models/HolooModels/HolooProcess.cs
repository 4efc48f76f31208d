/*
 * Describes one logged user action on an entity as a MemoryPack-serializable record, with every
 * field except Id nullable.
 */
using MemoryPack;

namespace BRITETO.Models.HolooModels
{
    [MemoryPackable]
    public partial class HolooProcess
    {
        public int Id { get; set; }
        /// <summary>
        /// Date and Time stay as separate unparsed strings, unlike the DateTime used by the profit
        /// and receipt models.
        /// </summary>
        public string? Date { get; set; }
        public string? Time { get; set; }
        public int? UserCode { get; set; }
        public string? UserName { get; set; }
        public string? ActionKind { get; set; }
        public string? EntityKind { get; set; }
        public string? ReferenceNumber { get; set; }
        public string? Comment { get; set; }
    }
}

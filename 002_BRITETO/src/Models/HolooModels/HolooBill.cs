/*
 * MemoryPack-serializable bill entry with document codes, timestamp, debit, credit and
 * description.
 */
using System;
using MemoryPack;

namespace BRITETO.Models.HolooModels;

[MemoryPackable]
public partial class HolooBill
{
    /// <summary>
    /// Object initializers must set Id; every other field may stay null.
    /// </summary>
    public required int Id { get; set; }
    public int? DocumentCode { get; set; }
    public int? DocumentTrailCode { get; set; }
    public DateTime? DateTime { get; set; }
    public float? Debit { get; set; }
    public float? Credit { get; set; }
    public string? Description { get; set; }
}

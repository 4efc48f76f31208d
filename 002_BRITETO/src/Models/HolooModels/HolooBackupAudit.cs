/*
 * MemoryPack-serializable audit entry for a backup event, with IsRestore flagging restores, plus
 * date, serial and SQL version.
 */
using System;
using MemoryPack;

namespace BRITETO.Models.HolooModels;

[MemoryPackable]
public partial class HolooBackupAudit
{
    public int Id { get; set; }
    public DateTime? Date { get; set; }
    public bool IsRestore { get; set; }
    public string? Serial { get; set; }
    public string? SqlVersion { get; set; }
}

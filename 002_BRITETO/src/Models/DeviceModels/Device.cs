using MemoryPack;
using BRITETO.Models.UpdateModels;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRITETO.Models.DeviceModels;

/// <summary>
/// A licensed device. MemoryPack packs members in declaration order, so new members go last.
/// </summary>
[MemoryPackable]
public partial class Device : IUpdateData
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int Id { get; set; }

    [MaxLength(100)]
    public string Name { get; set; } = string.Empty;

    public bool IsEnabled { get; set; }

    public DateTime Expiration { get; set; }

    /// <summary>
    /// Null until the device first reports in (UpdateType.DeviceLastActiveChanged).
    /// </summary>
    public DateTime? LastActive { get; set; }

    public int GetSection(int count) => Id % count;
}

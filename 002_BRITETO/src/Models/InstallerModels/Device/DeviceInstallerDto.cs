/*
 * MemoryPack-serializable result holding a success flag, optional error text, a key, a timestamp
 * and an optional device.
 */
using MemoryPack;
using BRITETO.Models.DeviceModels;

namespace BRITETO.Models.InstallerModels.Device;

[MemoryPackable]
public partial class DeviceInstallerDto
{
    /// <summary>
    /// Starts false, so a result is unsuccessful unless explicitly set.
    /// </summary>
    public bool IsSuccessful { get; set; } = false;

    public string? ErrorText { get; set; }
    public string? Key { get; set; }
    public DateTime Now { get; set; }
    public BRITETO.Models.DeviceModels.Device? Device { get; set; }
}

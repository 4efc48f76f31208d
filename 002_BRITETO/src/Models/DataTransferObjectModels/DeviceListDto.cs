/*
 * One MemoryPack-serializable page of devices, with a nullable next-page cursor and a total count;
 * Items starts null.
 */
using MemoryPack;
using BRITETO.Models.DeviceModels;

namespace BRITETO.Models.DataTransferObjectModels;

[MemoryPackable]
public partial class DeviceListDto {
    public IEnumerable<Device> Items { get; set; } = null!;
    public int? NextCursor { get; set; }
    public int TotalCount { get; set; }
}

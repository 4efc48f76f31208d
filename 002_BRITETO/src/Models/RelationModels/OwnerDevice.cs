/*
 * Serializable link between an owner and a device that carries its subscriptions.
 */
using MemoryPack;
using BRITETO.Models.UpdateModels;

namespace BRITETO.Models.RelationModels;

[MemoryPackable]
public partial class OwnerDevice : IUpdateData
{
    public int OwnerId { get; set; }
    public int DeviceId { get; set; }
    public OwnerDeviceSubscriptions Subscriptions { get; set; }
    /// <summary>
    /// % binds before &amp;: OwnerId 5, DeviceId 10, count 4 gives 5 &amp; 2 = 0.
    /// </summary>
    public int GetSection(int count) => OwnerId & DeviceId % count;
}

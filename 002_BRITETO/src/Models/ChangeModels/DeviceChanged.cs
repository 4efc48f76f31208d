/*
 * MemoryPack update record keyed by int Id; GetSection is Id modulo count, so count must be
 * nonzero.
 */
using MemoryPack;
using BRITETO.Models.UpdateModels;

namespace BRITETO.Models.ChangeModels
{
    [MemoryPackable]
    public partial class DeviceChanged : IUpdateData
    {
        public int Id { get; set; }
        public int GetSection(int count) => Id % count;
    }
}

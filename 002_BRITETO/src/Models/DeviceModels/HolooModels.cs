/*
 * Defines a serializable update request that carries only an id, and a plain DTO listing databases
 * under one data source with an encryption flag.
 */
using MemoryPack;
using BRITETO.Models.UpdateModels;
using System.Collections.Generic;

namespace BRITETO.Models.DeviceModels
{
    [MemoryPackable]
    public partial class HolooDatabaseDiscoveryRequested : IUpdateData
    {
        public string RequestId { get; set; } = string.Empty;//شماره 101
        public int GetSection(int count)
        {
            // This always returns 0 for any nonzero count, and a count of 0 throws
            // DivideByZeroException.
            return 0 % count;
        }
    }

    public sealed class HolooDatabaseSourceDto
    {
        public string DataSource { get; set; } = string.Empty;//شماره 201
        public List<string> Databases { get; set; } = new();//شماره 202
        public bool Encrypted { get; set; }//شماره 203
    }
}

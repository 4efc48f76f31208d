/*
 * MemoryPack-serializable change payload for warehouse transfers, tagged as a
 * HolooWarehouseTransferChange response. It records a ChangeType and holds changed transfers in
 * two separate lists, one of single-object change wrappers and one of double-object change
 * wrappers.
 */
using MemoryPack;
using BRITETO.Models.HolooModels;
using BRITETO.Models.PassiveModels;
using System.Text.Json.Serialization;

namespace BRITETO.Models.ResponseModels.Parameters
{
    [MemoryPackable(GenerateType.Object)]
    public partial class HolooWarehouseTransferChangeParameter
        : IChangeResponseParameter<HolooWarehouseTransfer>
    {
        [JsonIgnore] public const ResponseType Type = ResponseType.HolooWarehouseTransferChange;
        public ChangeType ChangeType { get; set; }
        /// <summary>
        /// Starts empty, so a payload that uses only the Double list still serializes with a
        /// non-null Single list.
        /// </summary>
        public List<PassiveChangeObject<HolooWarehouseTransfer>> Single { get; set; } = [];
        /// <summary>
        /// Also starts empty, for a payload that uses only the Single list.
        /// </summary>
        public List<PassiveChangeObjectDouble<HolooWarehouseTransfer>> Double { get; set; } = [];
        public ResponseType GetResponseType() => ResponseType.HolooWarehouseTransferChange;
        /// <summary>
        /// Accepts every instance, whatever the ChangeType and whether or not either list holds
        /// items.
        /// </summary>
        public bool Verify() => true;
    }
}

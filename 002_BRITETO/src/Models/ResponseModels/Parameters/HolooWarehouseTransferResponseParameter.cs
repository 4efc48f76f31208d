/*
 * MemoryPack-serializable response payload carrying a list of warehouse transfers and an optional
 * description, tagged as a HolooWarehouseTransfer response.
 */
using MemoryPack;
using BRITETO.Models.HolooModels;
using System.Text.Json.Serialization;

namespace BRITETO.Models.ResponseModels.Parameters
{
    [MemoryPackable(GenerateType.Object)]
    public partial class HolooWarehouseTransferResponseParameter : IResponseParameter
    {
        [JsonIgnore] public const ResponseType Type = ResponseType.HolooWarehouseTransfer;
        public List<HolooWarehouseTransfer> Items { get; set; } = [];
        public string? Description { get; set; }
        public ResponseType GetResponseType() => ResponseType.HolooWarehouseTransfer;
        /// <summary>
        /// Accepts every instance, including one with no transfers.
        /// </summary>
        public bool Verify() => true;
    }
}

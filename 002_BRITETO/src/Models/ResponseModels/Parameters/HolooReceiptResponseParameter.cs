/*
 * MemoryPack-serializable response payload carrying a list of receipts and an optional
 * description, tagged as a HolooReceipt response.
 */
using MemoryPack;
using BRITETO.Models.HolooModels;
using System.Text.Json.Serialization;

namespace BRITETO.Models.ResponseModels.Parameters
{
    [MemoryPackable(GenerateType.Object)]
    public partial class HolooReceiptResponseParameter : IResponseParameter
    {
        [JsonIgnore] public const ResponseType Type = ResponseType.HolooReceipt;
        public List<HolooReceipt> Items { get; set; } = [];
        public string? Description { get; set; }
        /// <summary>
        /// Returns the same value as the Type constant, so the tag is also available from an
        /// instance.
        /// </summary>
        public ResponseType GetResponseType() => ResponseType.HolooReceipt;
        /// <summary>
        /// Accepts every instance, including one with an empty Items list.
        /// </summary>
        public bool Verify() => true;
    }
}

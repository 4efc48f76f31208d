/*
 * Returns a batch of Holoo products with an optional description as a MemoryPack-serializable
 * response parameter tagged HolooProduct.
 */
using System.Text.Json.Serialization;
using MemoryPack;
using BRITETO.Models.HolooModels;

namespace BRITETO.Models.ResponseModels.Parameters
{
    [MemoryPackable]
    public partial class HolooProductResponseParameter : IResponseParameter
    {
        [JsonIgnore]
        public const ResponseType Type = ResponseType.HolooProduct;

        public List<HolooProduct> Products { get; set; } = [];

        public string? Description { get; set; }

        public ResponseType GetResponseType()
        {
            return ResponseType.HolooProduct;
        }

        public bool Verify()
        {
            // Always true, so an empty Products list or a null Description still passes.
            return true;
        }
    }
}

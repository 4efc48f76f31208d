/*
 * Holds Holoo product categories and an optional parent category as a MemoryPack-serializable
 * response parameter whose type tag is HolooProductCategory.
 */
using System.Text.Json.Serialization;
using MemoryPack;
using BRITETO.Models.HolooModels;

namespace BRITETO.Models.ResponseModels.Parameters
{
    [MemoryPackable]
    public partial class HolooProductCategoryResponseParameter : IResponseParameter
    {
        [JsonIgnore]
        public const ResponseType Type = ResponseType.HolooProductCategory;

        /// <summary>
        /// Starts as an empty list, so a new instance serializes an empty list rather than null.
        /// </summary>
        public List<HolooProductCategory> Categories { get; set; } = [];

        public HolooProductCategory? ParentCategory { get; set; }

        public ResponseType GetResponseType()
        {
            return ResponseType.HolooProductCategory;
        }

        public bool Verify()
        {
            return true;
        }
    }
}

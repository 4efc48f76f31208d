/*
 * Describes changes to Holoo products as a MemoryPack-serializable response parameter tagged
 * HolooProductChange, holding one change kind plus two lists, wrapped in PassiveChangeObject and
 * PassiveChangeObjectDouble respectively.
 */
using System.Text.Json.Serialization;
using MemoryPack;
using BRITETO.Models.HolooModels;
using BRITETO.Models.PassiveModels;

namespace BRITETO.Models.ResponseModels.Parameters
{
    [MemoryPackable]
    public partial class HolooProductChangeParameter : IChangeResponseParameter<HolooProduct>
    {
        [JsonIgnore]
        public const ResponseType Type = ResponseType.HolooProductChange;

        /// <summary>
        /// One value for the whole parameter; it applies to every entry in both lists.
        /// </summary>
        public ChangeType ChangeType { get; set; }

        public List<PassiveChangeObject<HolooProduct>> Single { get; set; } = [];

        public List<PassiveChangeObjectDouble<HolooProduct>> Double { get; set; } = [];

        public ResponseType GetResponseType()
        {
            return ResponseType.HolooProductChange;
        }

        public bool Verify()
        {
            // Accepts every instance; neither list nor ChangeType is checked.
            return true;
        }
    }
}

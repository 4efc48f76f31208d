/*
 * Plain-text response parameter tagged Text and serialized with MemoryPack; the const Type mirrors
 * GetResponseType and is excluded from JSON.
 */
using System.Text.Json.Serialization;
using MemoryPack;

namespace BRITETO.Models.ResponseModels.Parameters
{
    [MemoryPackable]
    public partial class TextResponseParameter : IResponseParameter
    {
        [JsonIgnore]
        public const ResponseType Type = ResponseType.Text;

        /// <summary>
        /// May be null, and Verify does not reject that.
        /// </summary>
        public string? Text { get; set; }

        public ResponseType GetResponseType()
        {
            return ResponseType.Text;
        }

        public bool Verify()
        {
            return true;
        }
    }
}

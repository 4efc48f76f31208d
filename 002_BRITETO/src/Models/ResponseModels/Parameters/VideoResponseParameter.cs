/*
 * Video response parameter tagged Video, carrying only an optional description through MemoryPack
 * serialization.
 */
using System.Text.Json.Serialization;
using MemoryPack;

namespace BRITETO.Models.ResponseModels.Parameters
{
    [MemoryPackable]
    public partial class VideoResponseParameter : IResponseParameter
    {
        [JsonIgnore]
        public const ResponseType Type = ResponseType.Video;

        public string? Description { get; set; }

        public ResponseType GetResponseType()
        {
            return ResponseType.Video;
        }

        public bool Verify()
        {
            // Returns true unconditionally, so a null Description is accepted.
            return true;
        }
    }
}
